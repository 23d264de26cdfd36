/*
 * Displays one protocol table inside the inherited parentTableForm layout. The id-taking
 * constructor puts the inherited norm, overall-evaluation and manual-measurement controls into
 * their group boxes and sets localized headings. It then has the ProtocolTableF02c built in
 * LoadProtocolTable compute the table. The parameterless constructor only applies designer
 * settings and passes false to showHideBtnCalc.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Foton3.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using System.Dynamic;
using Foton3.KontrolkiGlowne.sumUp;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF02cForm : parentTableForm
    {
        IContainer components;

        public tableF02cForm()
        {
            InitializeComponent();
            Program.mainForm.showHideBtnCalc(false);
        }

        /// <summary>
        /// Base setup with the id runs first, and CalculateTable comes last. CalculateTable needs
        /// protocolTable already assigned, and this class assigns it only in LoadProtocolTable.
        /// </summary>
        public tableF02cForm(long TREk_1_ID)
            :
            base(TREk_1_ID)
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
            // Assigned after the base call, so this F02c table overrides whatever the base method
            // left in protocolTable.
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableF02c(this, _treeID);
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
        /// Floors the norm value at 15: 12.0 gives 15.0, 20.0 stays 20.0, and NaN fails the
        /// comparison and gives 15.0.
        /// </summary>
        protected double judgeCondition(double conditionFromSelectedNorm)
        {
            return (conditionFromSelectedNorm >= 15.0) ? conditionFromSelectedNorm : 15.0;
        }

        /// <summary>
        /// True when value1 is at least value2, so equal values pass; any NaN operand yields false.
        /// </summary>
        protected bool comparasionTwoValue(double value1, double value2)
        {
            return value1 >= value2;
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

        /// <summary>
        /// sideGroupHeaderPanel starts at x 292, the width given to PanelGorny, so it sits right
        /// beside it. The Begin/EndInit and Suspend/ResumeLayout pairs batch these changes into one
        /// layout pass.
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
            // tableF02cForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF02cForm";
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
