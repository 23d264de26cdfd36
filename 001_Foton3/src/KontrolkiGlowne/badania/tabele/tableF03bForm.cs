/*
 * Displays one protocol table backed by ProtocolTableF03b inside the inherited parentTableForm
 * layout. Its only constructor takes an id, places the inherited norm, evaluation and
 * manual-measurement controls in their group boxes, sets headings and computes the table. There is
 * no Zamknij override, so closing goes straight to the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Foton3.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF03bForm : parentTableForm
    {
        IContainer components;

        /// <summary>
        /// The steps run in fixed order after base setup: layout, control placement, headings, then
        /// CalculateTable, which needs protocolTable already set.
        /// </summary>
        public tableF03bForm(long TREk_1_ID)
            :
            base(TREk_1_ID)
        {   
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();
            protocolTable.CalculateTable();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableF03b(this, _treeID);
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
            // Reads from its own tableF03bForm section rather than the tableF03Form section used
            // by the F03a and F03c forms.
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF03bForm", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF03bForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF03bForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }

        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }

        protected override void Dispose(bool disposing)
        {
            // Container disposal happens only for an explicit Dispose with a container present.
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
            // tableF03bForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF03bForm";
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
