/*
 * Table form for the F05 protocol that adds a variable number of TAB_EmLine measurement columns to
 * the configured ones. The line count comes from a value stored per TRE id when one exists,
 * otherwise from the constructor argument; inicializeTable appends that many columns before the
 * grid, layout and headers are built. Zamknij stores the count when none was read and the grid has
 * rows, and LoadColumnList builds the same column list statically without a form instance. The
 * form also places the shared norm, evaluation and manual-measurement controls, sets localized
 * headings and hands its methods to oknoDanychSS as data callbacks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class tableF05Form : parentTableForm
    {
        /// <summary>
        /// Assigned only after inicializeTable, which works from its argument rather than this
        /// field; stays 1 with the parameterless constructor.
        /// </summary>
        private int m_lineNumber = 1;
        /// <summary>
        /// Raw count read from the stored entry in inicializeTable, and null when that branch is
        /// not taken. Zamknij saves a count only while this is null or empty, so a count read here
        /// is not written again by this form.
        /// </summary>
        private string returnNumberOfColumns;
        public tableF05Form()
        {
            InitializeComponent();
            // The parameterless constructor passes false to showHideBtnCalc, while tableF05cForm
            // passes true.
            Program.mainForm.showHideBtnCalc(false);
        }

        public tableF05Form(long TREk_1_ID, int lineNumber) : base(TREk_1_ID)
        {
            InitializeComponent();
            // The line columns are added first, so the layout, header and CalculateTable steps
            // that follow see the full TAB_EmLine set.
            inicializeTable(lineNumber);
            m_lineNumber = lineNumber;
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();
            protocolTable.CalculateTable();
            ContextMenuOfResearchList kol = new ContextMenuOfResearchList();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            // Runs after the base load, then binds protocolTable to an F05 table for this form and
            // _treeID.
            protocolTable = new ProtocolTableF05(this, _treeID);
        }


        protected void AddingControlsToAppriopateGroupBox()
        {
            settingsGroupBox.Panel.Controls.Add(controlNorm);
            sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
            basicMeasurementGroupBox.Panel.Controls.Add(controlManualMeasurement);
        }
        protected void SettingOfHeadersMainControls()
        {
            ReloadLang();
            // Each heading is read by key from the tableF05Form section of interfaceLang.
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF05Form", "PanelGorny", "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF05Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF05Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF05Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }

        public static void AddToList(ref List<ColumnSetup> lista, int countProtocolTableR05ContainTagTAB_EmLine, TableAndElements typProtokolu)
        {
            // Appends columns TAB_EmLine1 to TAB_EmLineN; for N = 3 that is TAB_EmLine1,
            // TAB_EmLine2 and TAB_EmLine3. A zero or negative count adds nothing. Header text is
            // read from the language section named after typProtokolu.
            if (countProtocolTableR05ContainTagTAB_EmLine != 0)
                for (int i = 1; i <= countProtocolTableR05ContainTagTAB_EmLine; i++)
                {
                    lista.Add(new ColumnSetup("TAB_EmLine" + i, Program.Lang.ReadString(typProtokolu.ToString(), "TAB_EmLine" + i, "TAB_EmLine" + i),
                            true, true, 30, 2, i + 1, true, true, 15, ColumnSetup.EnumTypKolumny.Value, EnumUnit.NaN, "0.00", ""));
                }
        }



        public static void LoadColumnList(out List<ColumnSetup> lista, long TREk_1_ID)
        {
            // Static counterpart of inicializeTable: starts from the configured TableF05 columns
            // and appends line columns only when the count stored for this TRE id parses as an
            // integer; otherwise the list comes back unchanged.
            lista = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(TableAndElements.TableF05);
            if (int.TryParse(ReturnNumberOfColumnsIn(TableAndElements.TableF05, TREk_1_ID.ToString()), out int countProtocolTableR05ContainTagTAB_EmLine))
            {
                AddToList(ref lista, countProtocolTableR05ContainTagTAB_EmLine, TableAndElements.TableF05);
            }
        }

        private void inicializeTable(int lineNumber)
        {
            // The configured columns are always loaded first, then one of three cases decides the
            // line count.
            List<ColumnSetup> lista = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(protocolTable.TypProtokolu);
            bool countProtocolTableR05ContainTagTAB_EmLine1 = SameNumberOfTagParentTableForm(protocolTable.TypProtokolu, "TAB_EmLine");
            bool trypGetTreIdInProtocol = ReturnCountTreIDFromProtocol(protocolTable.TypProtokolu, protocolTable.TREk_1_ID.ToString());
            // No TAB_EmLine tag found and no stored entry for this TRE id: lineNumber is used, and
            // the columns are also registered in the protocol through AddColumnInProtocol.
            if (!countProtocolTableR05ContainTagTAB_EmLine1 && !trypGetTreIdInProtocol)
            {
                AddToList(ref lista, lineNumber, protocolTable.TypProtokolu);
                AddColumnInProtocol(protocolTable.TypProtokolu, lineNumber, "TAB_EmLine");
                m_calculate.LineNumberTableF05 = lineNumber;
                initialiseControl(lista);
            }
            else if (trypGetTreIdInProtocol)
            {
                // A stored entry exists, so its count takes precedence over lineNumber; a value
                // that does not parse becomes 0.
                returnNumberOfColumns = ReturnNumberOfColumnsIn(protocolTable.TypProtokolu, protocolTable.TREk_1_ID.ToString());
                int.TryParse(returnNumberOfColumns, out int lineKorygowane);
                // An empty string skips column setup entirely. A null value passes this test,
                // because null?.Length compares unequal to 0, and then adds no line columns since
                // the parsed count is 0.
                if (returnNumberOfColumns?.Length != 0)
                {
                    AddToList(ref lista, lineKorygowane, protocolTable.TypProtokolu);
                    m_calculate.LineNumberTableF05 = lineKorygowane;
                    initialiseControl(lista);
                }
              
            }
            else if (countProtocolTableR05ContainTagTAB_EmLine1 && !trypGetTreIdInProtocol)
            {
                // Tag present but no stored entry: the list goes through refreshTest before
                // lineNumber columns are appended.
                refreshTest(ref lista, lineNumber, protocolTable.TypProtokolu);
                AddToList(ref lista, lineNumber, protocolTable.TypProtokolu);
                m_calculate.LineNumberTableF05 = lineNumber;
                initialiseControl(lista);
            }
        }
        /// <summary>
        /// Returns the index of the first TAB_Em column, or 0 when there is none, so a result of 0
        /// does not tell those two cases apart.
        /// </summary>
        private int RemoveElementOfListTypeColumnSetup(ref List<ColumnSetup> test)
        {
            int index = 0;
            for (int j = 0; j < test.Count; j++)
            {
                if (test[j].columnName == "TAB_Em")
                {
                    return j;
                }
            }
            return index;
        }
        /// <summary>
        /// Counts grid columns whose name contains TAB_EmLine as a substring; TAB_EmLine1,
        /// TAB_EmLine2 and TAB_EmLine10 give 3.
        /// </summary>
        private int Tab_EmLine(ref DataGridViewPE5 dataGridView)
        {
            int i = 0;
            for (int j = 0; j < dataGridView.Columns.Count; j++)
            {
                if (dataGridView.Columns[j].Name.Contains("TAB_EmLine"))
                {
                    i = i + 1;
                }
            }

            return i;
        }



        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }
        /// <summary>
        /// Nadpisana funkcja do zamykania formularza, ze względu na zapisywanie się numeru na liście/ kolumn
        /// </summary>
        public override void Zamknij()
        {
            // The line count is saved for this TRE id only when the grid has rows and no stored
            // count was read, and always before the base close runs.
            if (dataGridView.Rows.Count != 0)
            {
                if (returnNumberOfColumns?.Length == 0 || returnNumberOfColumns == null)
                {
                    SaveNumberOfColumnsInProtocolDB(protocolTable.TypProtokolu, protocolTable.TREk_1_ID.ToString(), m_calculate.LineNumberTableF05);
                }
            }
            base.Zamknij();
        }
      
        #region Implementacja danych do metody CzyMoznaWyslacDane oraz WklejPomiar
        /// <summary>
        /// Assigns this form's methods as the oknoDanychSS callbacks, and sets the target columns
        /// for incoming values from GenerateColumnListForValueFromSS.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = DodajDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = KopiujKomorkiZSS;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = NadpiszDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = WstawDaneZSS;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = GenerateColumnListForValueFromSS();
        }
        #endregion
    }
}
