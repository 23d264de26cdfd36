/*
 * Shows an F-06a measurement table backed by a ProtocolTableF06a for the given tree ID. After the
 * base constructor, the ID constructor lays out the main panel and places the norm, overall
 * evaluation and manual measurement controls into their group boxes. It then sets headings and
 * calculates the table. Apart from the protocol table class it matches the F-06 form, including
 * the heading texts it reads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;
using Foton3.Properties;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa odpowiadająca za formularze typu F-06a
    /// </summary>
    public class tableF06aForm : parentTableForm
    {
        #region Components
        private IContainer components;
        #endregion

        public tableF06aForm()
        {
            InitializeComponent();
            // The parameterless constructor shows the main form's calculation button.
            Program.mainForm.showHideBtnCalc(true);
        }

        /// <summary>
        /// Konstruktor tworzący tabelę F-06a
        /// </summary>
        public tableF06aForm(long TREk_1_ID) : base(TREk_1_ID)
        {
            InitializeComponent();
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();   // zmiana języka menu
            // Needs protocolTable to hold the F-06a table, which this class assigns only in
            // LoadProtocolTable.
            protocolTable.CalculateTable();
            new ContextMenuOfResearchList();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            // Runs after the base step, so this assignment is the one that remains.
            protocolTable = new ProtocolTableF06a(this, _treeID);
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

            // Texts come from the tableF06Form section, so F-06a shows the same headings as F-06.
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF06Form", "PanelGorny", "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF06Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF06Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF06Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }

        public void CalculateValues()
        {
            // Refreshes only the overall evaluation; the table is not recalculated here.
            overallEvaluation.refreshValues();
        }

        public override void Zamknij()
        {
            base.Zamknij();
        }

        private void MainFormClass_print(object sender, EventArgs e)
        {
            // A print event on this handler closes the form.
            Zamknij();
        }

        /// <summary>
        ///     Metoda dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not from the finalizer;
            // base cleanup runs either way.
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
            // PanelGorny.ValuesPrimary
            // 
            PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            PanelGorny.ValuesPrimary.Image = Resources.information_16;
            PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel.ValuesPrimary
            // 
            sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // tableF06aForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableF06aForm";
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
