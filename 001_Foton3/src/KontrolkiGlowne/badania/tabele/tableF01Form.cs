/*
 * Provides the table form for the F01 protocol on top of parentTableForm. The constructor that
 * takes a tree ID runs the designer layout, moves the norm, manual-measurement and
 * overall-evaluation controls into their group-box panels, sets localized headings and then
 * calculates the protocol table. LoadProtocolTable gives the form a ProtocolTableF01 built for
 * this form and _treeID. CalculateValues refreshes only the overall evaluation.
 */
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.DastawcyDanych;
using System;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class tableF01Form
        : parentTableForm
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public tableF01Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        public tableF01Form(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Steps run in this order: layout, placing controls, headings, then table calculation;
            // protocolTable must already hold a table when CalculateTable is called here.
            InitializeComponent();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();
            this.protocolTable.CalculateTable();
            ContextMenuOfResearchList contextMenu = new ContextMenuOfResearchList();
        }

        /// <summary>
        /// Ładuje tablice
        /// </summary>
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            // The F01 table is assigned after the base loading step, so this is the table
            // protocolTable holds once the method returns.
            this.protocolTable = new ProtocolTableF01(this, _treeID);
        }

        /// <summary>
        /// Przypisuje kontrolki z plikow tabel bezposrednio na panele
        /// </summary>
        protected void AddingControlsToAppriopateGroupBox()
        {
            // Each control goes into the Panel of its group box, not into the group box itself.
            this.settingsGroupBox.Panel.Controls.Add(this.controlNorm);
            this.sumUpGroupBox.Panel.Controls.Add(this.overallEvaluation);
            this.basicMeasurementGroupBox.Panel.Controls.Add(this.controlManualMeasurement);
        }

        /// <summary>
        /// Ustawia naglowki potrzebnych kontrolek
        /// </summary>
        protected void SettingOfHeadersMainControls()
        {
            // Languages are reloaded first, then each heading is read from the tableF01Form
            // section with one key per group box.
            this.ReloadLang();
            this.settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF01Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            this.basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF01Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF01Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");

        }


        public void CalculateValues()
        {
            // Only the overall evaluation is refreshed here; the protocol table itself is not
            // recalculated.
            this.overallEvaluation.refreshValues();
        }

        public override void Zamknij()
        {

            base.Zamknij();
        }

        protected void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }
    }
}
