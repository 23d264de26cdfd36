/*
 * Displays one protocol table inside the inherited parentTableForm layout, like the F02c variant
 * but backed by ProtocolTableF02d. The id-taking constructor fills the group boxes with the
 * inherited norm, evaluation and manual-measurement controls, sets headings from the shared F02
 * language section and computes the table. An event handler closes the view through Zamknij.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Foton3.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using System.Dynamic;
using Foton3.KontrolkiGlowne.sumUp;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF02dForm : parentTableForm
    {
        IContainer components;

        public tableF02dForm()
        {
            InitializeComponent();
            Program.mainForm.showHideBtnCalc(false);
        }

        /// <summary>
        /// InitializeComponent runs before the controls are added, and CalculateTable runs last.
        /// CalculateTable needs protocolTable non-null, and its only assignment here is in
        /// LoadProtocolTable.
        /// </summary>
        public tableF02dForm(long TREk_1_ID)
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
            // The base method runs first, then protocolTable is set to an F02d table bound to this
            // form and _treeID.
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableF02d(this, _treeID);
        }

        protected void AddingControlsToAppriopateGroupBox()
        {
            this.settingsGroupBox.Panel.Controls.Add(controlNorm);
            this.sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
            this.basicMeasurementGroupBox.Panel.Controls.Add(controlManualMeasurement);
        }

        protected void SettingOfHeadersMainControls()
        {
            // Headings are read under the tableF02Form section, the same keys the F02c and F02e
            // forms use, so editing those entries changes all three.
            ReloadLang();
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF02Form", "PanelGorny", "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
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
        /// Handler with the standard event signature; any sender and arguments simply close the
        /// view through Zamknij.
        /// </summary>
        private void MainFormClass_print(System.Object sender, System.EventArgs e)
        {
            Zamknij();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container only on an explicit Dispose rather than from a finalizer, and
            // only when one exists.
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
            // tableF02dForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF02dForm";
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
