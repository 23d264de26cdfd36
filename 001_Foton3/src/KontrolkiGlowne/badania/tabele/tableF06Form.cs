/*
 * Shows an F-06 measurement table backed by a ProtocolTableF06 for the given tree ID. After the
 * base constructor, the ID constructor lays out the main panel and places the norm, overall
 * evaluation and manual measurement controls in their group boxes. It then sets headings from the
 * tableF06Form section and calculates the table. A separate helper builds the protocol table, its
 * saved settings and the norm control in one pass, each step depending on the one before.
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
    /// Klasa odpowiadająca za formularze typu F-06
    /// </summary>
    public class tableF06Form : parentTableForm
    {
        #region Components
        private IContainer components;
        #endregion

        public tableF06Form()
        {
            InitializeComponent();
            // The parameterless constructor shows the main form's calculation button.
            Program.mainForm.showHideBtnCalc(true);
        }

        /// <summary>
        /// Konstruktor tworzący tabelę F-06
        /// </summary>
        public tableF06Form(long TREk_1_ID) : base(TREk_1_ID)
        {
            InitializeComponent();
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();   // zmiana języka menu
            // Needs protocolTable to already hold the F-06 table, which this class assigns in
            // LoadProtocolTable.
            protocolTable.CalculateTable();
            new ContextMenuOfResearchList();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            // Assigned after the base call, so the F-06 table replaces anything the base set.
            protocolTable = new ProtocolTableF06(this, _treeID);
        }

        /// <summary>
        /// Works from the ID passed in rather than from _treeID.
        /// </summary>
        protected void InitializationOfAppriopateObjects(long TREk_1_ID)
        {
            // Created first because its TypProtokolu is needed by both following steps.
            protocolTable = new ProtocolTableF06(this, TREk_1_ID);
            // Settings are loaded for this protocol type and ID, and must exist before the norm
            // control below reads its pattern from them.
            ISaveItemsToTheProtocol = basicSettingsAllClasses.LoadFromProtocolCreateTable(protocolTable.TypProtokolu, TREk_1_ID);

            // Replaces controlNorm with a control built from the protocol type and the pattern
            // taken from the settings just loaded.
            controlNorm = new NormMenuControler(protocolTable.TypProtokolu, ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern());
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
            // A print event on this handler closes the form through Zamknij.
            Zamknij();
        }

        /// <summary>
        ///     Metoda dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, not from the finalizer;
            // base cleanup runs in both cases.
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
            // tableF06Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableF06Form";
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
