/*
 * Hosts the F04a protocol table in the layout shared by parentTableForm. The ID constructor builds
 * the layout, moves the norm, manual measurement and overall evaluation controls into their group
 * boxes, sets their headings from the interface language file, computes the table once and creates
 * the research-list context menu. LoadProtocolTable supplies the ProtocolTableF04a bound to this
 * form and the tree ID. The parameterless constructor only lays out the form and shows the
 * calculate button, and creates no table.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
	public class tableF04aForm : parentTableForm
	{
		private IContainer components = null;

		public tableF04aForm()
		{
			InitializeComponent();
			Program.mainForm.showHideBtnCalc(true);
		}

		public tableF04aForm(long TREk_1_ID)
			: base(TREk_1_ID)
		{
			InitializeComponent();
			AddElementsTomainLayoutPanel();
			AddingControlsToAppriopateGroupBox();
			SettingOfHeadersMainControls();
			// Needs protocolTable to be set by this point, which this class does only in
			// LoadProtocolTable; the controls and headings are already in place before this first
			// calculation.
			protocolTable.CalculateTable();
			new ContextMenuOfResearchList();
		}

		protected override void LoadProtocolTable()
		{
			base.LoadProtocolTable();
			protocolTable = new ProtocolTableF04a(this, _treeID);
		}

		protected void AddingControlsToAppriopateGroupBox()
		{
			((Control)settingsGroupBox.Panel).Controls.Add((Control)controlNorm);
			((Control)sumUpGroupBox.Panel).Controls.Add((Control)overallEvaluation);
			((Control)basicMeasurementGroupBox.Panel).Controls.Add((Control)controlManualMeasurement);
		}

		protected void SettingOfHeadersMainControls()
		{
			ReloadLang();
			((HeaderValuesBase)settingsGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF04Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			((HeaderValuesBase)basicMeasurementGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF04Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			((HeaderValuesBase)sumUpGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF04Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
		}

		public void CalculateValues()
		{
			overallEvaluation.refreshValues();
		}

		public override void Zamknij()
		{
			base.Zamknij();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((ISupportInitialize)PanelGorny).BeginInit();
			((ISupportInitialize)PanelGorny.Panel).BeginInit();
			((Control)PanelGorny).SuspendLayout();
			((ISupportInitialize)sideGroupHeaderPanel).BeginInit();
			((ISupportInitialize)sideGroupHeaderPanel.Panel).BeginInit();
			((Control)sideGroupHeaderPanel).SuspendLayout();
			((Control)this).SuspendLayout();
			((Control)PanelGorny).Size = new System.Drawing.Size(292, 71);
			((HeaderValuesBase)PanelGorny.ValuesPrimary).Heading = "HeaderGroup";
			((HeaderValuesBase)PanelGorny.ValuesPrimary).Image = (Image)(object)Resources.information_16;
			((HeaderValuesBase)PanelGorny.ValuesSecondary).Heading = "";
			((Control)sideGroupHeaderPanel).Location = new System.Drawing.Point(292, 0);
			((HeaderValuesBase)sideGroupHeaderPanel.ValuesPrimary).Image = null;
			((ContainerControl)this).AutoScaleDimensions = new SizeF(6f, 13f);
			((ContainerControl)this).AutoScaleMode = AutoScaleMode.Font;
			((UserControl)this).Name = "tableF04aForm";
			((Control)this).Size = new System.Drawing.Size(723, 579);
			((ISupportInitialize)PanelGorny.Panel).EndInit();
			((ISupportInitialize)PanelGorny).EndInit();
			((Control)PanelGorny).ResumeLayout(false);
			((ISupportInitialize)sideGroupHeaderPanel.Panel).EndInit();
			((ISupportInitialize)sideGroupHeaderPanel).EndInit();
			((Control)sideGroupHeaderPanel).ResumeLayout(false);
			((Control)this).ResumeLayout(false);
			((Control)this).PerformLayout();
		}
	}
}
