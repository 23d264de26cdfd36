/*
 * Hosts the F05b protocol table and overrides Calculate to judge it from the TAB_Em column.
 * Uniformity is the minimum divided by the average, and the table passes only if the WspUtrzymania
 * condition does not trip and the norm accepts the uniformity for ROW_Uy. The ID constructor
 * places the norm, manual measurement and evaluation controls, labels them from the tableF05Form
 * section and calculates once.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
	public class tableF05bForm : parentTableForm
	{
		private IContainer components = null;

		public tableF05bForm()
		{
			InitializeComponent();
			Program.mainForm.showHideBtnCalc(true);
			((Control)basicMeasurementGroupBox).Visible = false;
		}

		public tableF05bForm(long TREk_1_ID)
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
			protocolTable = new ProtocolTableF05b(this, _treeID);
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
			((HeaderValuesBase)basicMeasurementGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF05Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			((HeaderValuesBase)settingsGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF05Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			((HeaderValuesBase)sumUpGroupBox.Values).Heading = Program.interfaceLang.ReadString("tableF05Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
		}

		protected override bool Calculate()
		{
			string columnName = "TAB_Em";
			bool result = true;
			// With no table, false is returned before anything is written to overallEvaluation.
			if (!ExistsTable())
			{
				return false;
			}
			double minimalValue = MinimalValue(columnName);
			double averageValue = AverageValue(columnName);
			// This is double division, so an average of 0 yields Infinity or NaN instead of an
			// exception; for example, a minimum of 150 and an average of 200 give 0.75.
			double uniformity = minimalValue / averageValue;
			if (conditionFirstInFamillyTableR02FormBool(columnName, controlNorm.RequiredValuesCollection[0].WhichConditionValue.ToString(), controlNorm.WspUtrzymania.ToString()))
			{
				result = false;
			}
			// Both checks always run, so either one on its own can turn result to false.
			if (!controlNorm.CheckRequirement("ROW_Uy", uniformity))
			{
				result = false;
			}
			overallEvaluation.SetResult("AverageE", averageValue);
			overallEvaluation.SetResult("Uy", uniformity);
			overallEvaluation.SetResult(result);
			return result;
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
			((UserControl)this).Name = "tableF05bForm";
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
