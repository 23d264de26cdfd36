/*
 * Displays one protocol table backed by ProtocolTableF02e and overrides Calculate to decide a pass
 * or fail verdict. Calculate reads the TAB_Em table's minimum and average and derives their ratio.
 * It then checks a norm condition, the ratio requirement and three manual measurement rows, and
 * writes the average and the verdict to overallEvaluation. The id-taking constructor also enables
 * the test point dialog and sets the measuring point filter to PPoz.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Foton3.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Foton3.KontrolkiGlowne.sumUp;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF02eForm : parentTableForm
    {
        IContainer components;

        public tableF02eForm()
        {
            InitializeComponent();
            Program.mainForm.showHideBtnCalc(false);
        }

        public tableF02eForm(long TREk_1_ID)
            :
            base(TREk_1_ID)
        {
            InitializeComponent();
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();
            protocolTable.CalculateTable();
            
            ContextMenuOfResearchList cmorl = new ContextMenuOfResearchList();

            // Both fields are set after CalculateTable, so the constructor's first calculation
            // runs before the dialog flag and the PPoz filter take these values.
            canShowTestPointDialog = true;
            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PPoz;
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableF02e(this, _treeID);
        }

        protected void AddingControlsToAppriopateGroupBox()
        {
            this.settingsGroupBox.Panel.Controls.Add(controlNorm);
            this.sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
            this.basicMeasurementGroupBox.Panel.Controls.Add(controlManualMeasurement);
        }

        protected void SettingOfHeadersMainControls()
        {
            ReloadLang();
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF02Form", "PanelGorny", "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }

        /// <summary>
        /// Every check runs even after one fails, and result only moves from true to false. A
        /// missing table returns false at once without writing anything to overallEvaluation.
        /// </summary>
        protected override bool Calculate()
        {
            string table_ = "TAB_Em";
            bool result = true;

            if (!ExistsTable())
                return false;

            double minE = MinimalValue(table_);
            double averageE = AverageValue(table_);
            // Ratio of minimum to average, for example min 300 and average 400 give 0.75. An
            // average of zero gives Infinity, or NaN when the minimum is also zero.
            double Uy = minE / averageE;

            // A true return from this helper marks failure. It indexes the first required value,
            // so RequiredValuesCollection must hold at least one entry here.
            if (conditionFirstInFamillyTableR02FormBool(table_, controlNorm.RequiredValuesCollection[0].WhichConditionValue.ToString(), controlNorm.WspUtrzymania.ToString()))
                result = false;

            if (!controlNorm.CheckRequirement("ROW_Uy", Uy))
                result = false;
            
            // wczytanie wyników z zakładki Pomiary Uzytkownika
            if (controlManualMeasurement.CheckResult("ROW_Ra") == MeasuredValue.NieSpelnia)
                result = false;

            // For each manual row only a NieSpelnia outcome fails the verdict; any other result
            // leaves it unchanged.
            if (controlManualMeasurement.CheckResult("ROW_LumOpr") == MeasuredValue.NieSpelnia)
                result = false;

            if (controlManualMeasurement.CheckResult("ROW_WorkingTime") == MeasuredValue.NieSpelnia)
                result = false;

            // The average is stored before the verdict, and both are written whether the checks
            // passed or failed.
            overallEvaluation.SetResult("AverageE", averageE);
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

        private void MainFormClass_print(System.Object sender, System.EventArgs e)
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
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).BeginInit();
            this.sideGroupHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Size = new System.Drawing.Size(292, 71);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::Foton3.Properties.Resources.information_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            this.sideGroupHeaderPanel.Location = new System.Drawing.Point(292, 0);
            this.sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // tableF02eForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF02eForm";
            this.Size = new System.Drawing.Size(723, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).EndInit();
            this.sideGroupHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
