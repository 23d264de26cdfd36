/*
 * Shows an F-02b measurement table as a parentTableForm backed by a ProtocolTableF02b for the
 * given tree ID. After the base constructor, the ID constructor lays out the main panel and places
 * the norm, overall evaluation and manual measurement controls into their group boxes. It then
 * sets localized headings and asks the protocol table to calculate. In this class only
 * LoadProtocolTable assigns protocolTable, so that override must have run before CalculateTable is
 * reached.
 */
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;
using Foton3.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa odpowiadająca za formularze typu F-02b
    /// </summary>
    public class tableF02bForm : parentTableForm
    {
        #region Components
        private IContainer components;
        #endregion

        public tableF02bForm()
        {
            InitializeComponent();
            // The parameterless constructor hides the main form's calculation button, while the
            // F-06 family shows it.
            Program.mainForm.showHideBtnCalc(false);
        }

        /// <summary>
        /// Konstruktor tworzący tabelę F-02b
        /// </summary>
        public tableF02bForm(long TREk_1_ID) : base(TREk_1_ID)
        {
            InitializeComponent();
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();   // zmiana języka menu
            // Runs only after every control is placed and labelled, and needs protocolTable to
            // already hold the F-02b table.
            protocolTable.CalculateTable();
            // The menu object is created but not kept in any field here.
            new ContextMenuOfResearchList();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            // Assigned after the base step, so the F-02b table replaces whatever the base may have
            // set.
            protocolTable = new ProtocolTableF02b(this, _treeID);
        }

        /// <summary>
        /// Metoda przypisuje poszczególne kontrolki do odpowiadających im grupców
        /// </summary>
        protected void AddingControlsToAppriopateGroupBox()
        {
            settingsGroupBox.Panel.Controls.Add(controlNorm);
            sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
            basicMeasurementGroupBox.Panel.Controls.Add(controlManualMeasurement);
        }

        /// <summary>
        ///     Metoda zmieniająca opisy grupców.
        /// </summary>
        protected void SettingOfHeadersMainControls()
        {
            ReloadLang();

            // Headings are read from the tableF02Form section, so this form shows the texts stored
            // under that section.
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF02Form", "PanelGorny", "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }

        public void CalculateValues()
        {
            // Refreshes only the overall evaluation; the table itself is not recalculated here.
            overallEvaluation.refreshValues();
        }

        public override void Zamknij()
        {
            base.Zamknij();
        }

        protected void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        ///     Metoda dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, so managed components are
            // left alone and only the base cleanup runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Metoda odpowiadająca za zainicjowanie wszystkich kontrolek używanych na formie
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)PanelGorny).BeginInit();
            ((ISupportInitialize)PanelGorny.Panel).BeginInit();
            PanelGorny.SuspendLayout();
            ((ISupportInitialize)sideGroupHeaderPanel).BeginInit();
            ((ISupportInitialize)sideGroupHeaderPanel.Panel).BeginInit();
            sideGroupHeaderPanel.SuspendLayout();
            SuspendLayout();
            // 
            // PanelGorny
            // 
            PanelGorny.Size = new System.Drawing.Size(292, 71);
            // 
            // PanelGorny.ValuesPrimary
            // 
            PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            PanelGorny.ValuesPrimary.Image = Resources.information_16;
            PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            sideGroupHeaderPanel.Location = new System.Drawing.Point(292, 0);
            // 
            // sideGroupHeaderPanel.ValuesPrimary
            // 
            sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // tableF02bForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableF02bForm";
            Size = new System.Drawing.Size(723, 579);
            ((ISupportInitialize)PanelGorny.Panel).EndInit();
            ((ISupportInitialize)PanelGorny).EndInit();
            PanelGorny.ResumeLayout(false);
            ((ISupportInitialize)sideGroupHeaderPanel.Panel).EndInit();
            ((ISupportInitialize)sideGroupHeaderPanel).EndInit();
            sideGroupHeaderPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
