/*
 * Displays one protocol table backed by ProtocolTableF03a inside the inherited parentTableForm
 * layout. The id-taking constructor places the inherited norm, evaluation and manual-measurement
 * controls, sets group box headings and computes the table. The parameterless constructor passes
 * true to showHideBtnCalc, where the F02 forms pass false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Foton3.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF03aForm : parentTableForm
    {
        IContainer components;

        public tableF03aForm()
        {
            InitializeComponent();
            Program.mainForm.showHideBtnCalc(true);
        }

        /// <summary>
        /// CalculateTable is the last step, after the controls sit in their group boxes and the
        /// headings are set, and it relies on protocolTable from LoadProtocolTable.
        /// </summary>
        public tableF03aForm(long TREk_1_ID)
            :base(TREk_1_ID)
        {
            InitializeComponent();
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();
            protocolTable.CalculateTable();

            ContextMenuOfResearchList cmorl = new ContextMenuOfResearchList();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableF03a(this, _treeID);
        }

        protected void AddingControlsToAppriopateGroupBox()
        {
            this.settingsGroupBox.Panel.Controls.Add(controlNorm);
            this.sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
            this.basicMeasurementGroupBox.Panel.Controls.Add(controlManualMeasurement);
        }

        protected void SettingOfHeadersMainControls()
        {
            // Only the three group box headings come from the tableF03Form section, which the F03c
            // form shares. PanelGorny's heading is not set here, unlike in the F02 forms.
            ReloadLang();
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF03Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF03Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF03Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }

        /// <summary>
        /// Only refreshes overallEvaluation; it does not rerun the protocol table calculation.
        /// </summary>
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
            // Disposes the container only on an explicit Dispose call and only when it exists.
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
            // tableF03aForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF03aForm";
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
