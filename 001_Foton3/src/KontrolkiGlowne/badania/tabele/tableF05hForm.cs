/*
 * Hosts the F05h protocol table with only the norm and overall evaluation controls, leaving the
 * basic measurement group box hidden. Unlike its F05 siblings it has no parameterless constructor,
 * so it is always built around a tree ID. The constructor lays out the form, places the controls,
 * labels the boxes from the tableF05Form section, calculates the table once and creates the
 * research-list context menu.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
	public class tableF05hForm : parentTableForm
	{
		private IContainer components = null;

		public tableF05hForm(long TREk_1_ID)
			: base(TREk_1_ID)
		{
			InitializeComponent();
			AddElementsTomainLayoutPanel();
			AddingControlsToAppriopateGroupBox();
			SettingOfHeadersMainControls();
			protocolTable.CalculateTable();
			new ContextMenuOfResearchList();
		}

		protected override void LoadProtocolTable()
		{
			base.LoadProtocolTable();
			protocolTable = new ProtocolTableF05h(this, _treeID);
		}

		protected void AddingControlsToAppriopateGroupBox()
		{
			((Control)settingsGroupBox.Panel).Controls.Add((Control)controlNorm);
			((Control)sumUpGroupBox.Panel).Controls.Add((Control)overallEvaluation);
		}

		protected void SettingOfHeadersMainControls()
		{
			ReloadLang();
			((Control)basicMeasurementGroupBox).Visible = false;
			((HeaderValuesBase)settingsGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF05Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			((HeaderValuesBase)sumUpGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF05Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
		}

		public void CalculateValues()
		{
			overallEvaluation.refreshValues();
		}

		public override void Zamknij()
		{
			base.Zamknij();
		}

		/// <summary>
		/// Event handler with the standard signature; it ignores its arguments and closes the view
		/// through Zamknij.
		/// </summary>
		private void MainFormClass_print(object sender, EventArgs e)
		{
			Zamknij();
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
			((UserControl)this).Name = "tableF05hForm";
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
