/*
 * F09 table form variant that uses a ProtocolTableF09e and its own pass or fail evaluation. The ID
 * constructor builds the designer layout, places and groups the controls, calculates the table,
 * then enables the test point dialog with the PPoz filter. Calculate checks that the table exists,
 * takes the minimum and average of TAB_Em, and combines a norm check, a ratio requirement and
 * three manual rows into one verdict. It writes that verdict and the average to overallEvaluation.
 */
using Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Foton3.DastawcyDanych.Protocol.Table;
using System.Drawing;
using System.Windows.Forms;
using static Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF09eForm : tableF09Form
    {
        public tableF09eForm()
        {
            Name = "tableF09eForm";

            InitializeComponent();
            // Reads Program.mainForm to hide its calculate button, so the main form must exist
            // before this constructor runs.
            Program.mainForm.showHideBtnCalc(false);
        }
        public tableF09eForm(long TREk_1_ID)
            :base(TREk_1_ID)
        {
            Name = "tableF09eForm";

            InitializeComponent();

            AddElementsTomainLayoutPanel();

            AddingControlsToAppriopateGroupBox();

            protocolTable.CalculateTable();

            new ContextMenuOfResearchList();

            // These two are set only after CalculateTable, once the table is built.
            canShowTestPointDialog = true;
            filtrPunktowPomiarowych = enumFiltryPunktowPomirowych.PPoz;
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();

            protocolTable = new ProtocolTableF09e(this, _treeID);
        }

        /// <summary>
        /// Returns false without touching overallEvaluation when the table is missing. Otherwise a
        /// failed check clears allRight, but every check still runs, so the average and the verdict
        /// are always written.
        /// </summary>
        protected override bool Calculate()
        {
            string tableName = "TAB_Em";
            bool allRight = true;

            if (!ExistsTable())
            {
                return false;
            }

            double minimal = MinimalValue(tableName);
            double average = AverageValue(tableName);
            // Ratio of minimum to average: a minimum of 300 and an average of 500 give 0.6, which
            // is checked below against ROW_Uy. A zero average yields Infinity or NaN in double
            // division instead of throwing.
            double uoValue = minimal / average;

            // A true result here counts as a failure. The check uses the first required value's
            // condition and the norm's WspUtrzymania, both passed as strings.
            if (conditionFirstInFamillyTableR02FormBool(tableName, controlNorm.RequiredValuesCollection[0].WhichConditionValue.ToString(), controlNorm.WspUtrzymania.ToString()))
            {
                allRight = false;
            }

            if (!controlNorm.CheckRequirement("ROW_Uy", uoValue)) allRight = false;
            // Each manual row fails the evaluation only when its result is NieSpelnia, and any
            // other result leaves allRight unchanged.
            if (controlManualMeasurement.CheckResult("ROW_Ra") == KontrolkiGlowne.sumUp.MeasuredValue.NieSpelnia) allRight = false;
            if (controlManualMeasurement.CheckResult("ROW_LumOpr") == KontrolkiGlowne.sumUp.MeasuredValue.NieSpelnia) allRight = false;
            if (controlManualMeasurement.CheckResult("ROW_WorkingTime") == KontrolkiGlowne.sumUp.MeasuredValue.NieSpelnia) allRight = false;

            // The average is stored before the verdict, and both are written only after all checks
            // have run.
            overallEvaluation.SetResult("AverageE", average);
            overallEvaluation.SetResult(allRight);
            return allRight;
        }

        public override void Zamknij()
        {
            base.Zamknij();
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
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
            // tableF09dForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF09dForm";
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

        #endregion
    }
}
