/*
 * Shows an F-06b measurement table in which four measurement columns, TAB_Em to TAB_Em3, can each
 * be switched on or off with checkboxes in checkBoxesLayoutPanel. The constructor restores each
 * checkbox from the saved settings in m_calculate and hides the columns that are off. On each
 * later change, DisableColumnInTable keeps the grid, the overall evaluation and the stored norm
 * settings in step. On import, AddRowToTable merges consecutive incoming rows so each output row
 * fills all enabled columns before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;
using Foton3.Properties;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa odpowiadająca za formularze typu F-06b
    /// </summary>
    public class tableF06bForm : parentTableForm
    {
        #region Components
        private IContainer components;
        #endregion

        public tableF06bForm()
        {
            InitializeComponent();
            // The parameterless constructor shows the main form's calculation button.
            Program.mainForm.showHideBtnCalc(true);
        }

        /// <summary>
        /// Konstruktor tworzący tabelę F-06b
        /// </summary>
        public tableF06bForm(long TREk_1_ID) : base(TREk_1_ID)
        {
            InitializeComponent();
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();   // zmiana języka menu

            // Set before the loop because DisableColumnInTable and both settings builders
            // enumerate this field.
            control = checkBoxesLayoutPanel;
            // The foreach casts every child to KryptonCheckBox, so any other control in this panel
            // throws InvalidCastException.
            foreach (KryptonCheckBox c in control.Controls)
            {
                // Each box takes its saved state, with false passed as the second argument.
                c.Checked = m_calculate.getSettingsCheckBoxState(c.Name, false);
                if (c.Checked == false)
                {
                    // Only unchecked boxes are processed here, so columns that are on keep their
                    // current visibility.
                    DisableColumnInTable(c.Name, c.Checked);
                }
            }

            protocolTable.CalculateTable();
            new ContextMenuOfResearchList();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF06b(this, _treeID);
        }

        /// <summary>
        /// Adds the column-properties control after the base layout; CreateColumnProperties reads
        /// TypProtokolu, so protocolTable must already be assigned.
        /// </summary>
        protected override void AddElementsTomainLayoutPanel()
        {
            base.AddElementsTomainLayoutPanel();
            CreateColumnProperties(protocolTable.TypProtokolu);
            mainLayoutPanel.Controls.Add(setColumnProperties);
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
        /// Maps checkbox NumberCheckBoxN to grid column TAB_EmN (N = 0 gives TAB_Em) and to the
        /// matching AverageE and Uy items of the overall evaluation. It then stores new norm
        /// settings and refreshes the summary. The result joins column name and visibility with a
        /// semicolon, e.g. NumberCheckBox2 with false gives TAB_Em2;False, or is empty when the
        /// change is refused.
        /// </summary>
        protected override string DisableColumnInTable(string name, bool visible)
        {
            string answer = "";
            // Refuses to leave every measurement off. If no box is checked, the named box is
            // checked again and nothing else changes; e.g. unchecking NumberCheckBox1 while it is
            // the only checked box re-checks it and returns an empty answer.
            if (checkIfAllCheckBoxesIsNotChecked(name)) return answer;

            switch (name)
            {
                case "NumberCheckBox0":
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    answer = "TAB_Em;" + visible;
                    overallEvaluation.setVisible("AverageE", visible);
                    overallEvaluation.setVisible("Uy", visible);
                    break;

                case "NumberCheckBox1":
                    dataGridView.Columns["TAB_Em1"].Visible = visible;
                    answer = "TAB_Em1;" + visible;
                    overallEvaluation.setVisible("AverageE1", visible);
                    overallEvaluation.setVisible("Uy1", visible);
                    break;

                case "NumberCheckBox2":
                    dataGridView.Columns["TAB_Em2"].Visible = visible;
                    answer = "TAB_Em2;" + visible;
                    overallEvaluation.setVisible("AverageE2", visible);
                    overallEvaluation.setVisible("Uy2", visible);
                    break;
                case "NumberCheckBox3":
                    dataGridView.Columns["TAB_Em3"].Visible = visible;
                    answer = "TAB_Em3;" + visible;
                    overallEvaluation.setVisible("AverageE3", visible);
                    overallEvaluation.setVisible("Uy3", visible);
                    break;

                // Any other name is handled like NumberCheckBox0.
                default:
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    answer = "TAB_Em;" + visible;
                    overallEvaluation.setVisible("AverageE", visible);
                    overallEvaluation.setVisible("Uy", visible);
                    break;
            }

            // Runs before the settings string is built, since that string reads each checkbox's
            // Checked value.
            CheckBoxSetCheckedPosition(visible, name, control);
            // Stores the rebuilt settings string in the calculation object before the summary is
            // refreshed.
            m_calculate.NormSettings = createSettingsValues();
            overallEvaluation.refreshValues();

            return answer;
        }

        private bool checkIfAllCheckBoxesIsNotChecked(string name)
        {
            // Returns true when no checkbox in the panel is checked, and then checks the box named
            // name again; otherwise returns false and changes nothing.
            control = checkBoxesLayoutPanel;
            bool pustyWstawic = true;
            foreach (KryptonCheckBox c in control.Controls)
            {
                if (c.Checked) pustyWstawic = false;
            }

            if (pustyWstawic)
            {
                foreach (KryptonCheckBox c in control.Controls)
                {
                    if (c.Name == name)
                    {
                        c.Checked = true;
                    }
                }
            }
            return pustyWstawic;
        }


        /// <summary>
        /// Metoda pobiera wszystkie dane z poszczególnych kontrolek i zapisuje w odpowiedni sposób w zmiennej typu string
        /// </summary>
        /// <returns></returns>
        private string createSettingsValues()
        {
            // The string holds the norm control's data, then for each checkbox its name, char 1,
            // True or False, and char 2; e.g. a checked NumberCheckBox0 adds NumberCheckBox0, char
            // 1, True, char 2.
            StringBuilder settingsValues = new StringBuilder();

            settingsValues.Append(controlNorm.DataInProtocol(ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern()));

            foreach (Control check in control.Controls)
            {
                // Explicit cast: a child that is not a KryptonCheckBox throws here.
                KryptonCheckBox controlCheck = (KryptonCheckBox)check;

                settingsValues.Append(controlCheck.Name).Append((char)1).Append(controlCheck.Checked.ToString()).Append((char)2);
            }
            return settingsValues.ToString();
        }

        /// <summary>
        /// Metoda spradza, czy danych kolumn nie ma w bazie danych
        /// </summary>
        /// <param name="name"> Nazwa kolumny którą chcę sprazwdzić </param>
        /// <param name="dict"> Tablica z asocjacjami wartości do zapisania w bazie danych</param>
        /// <returns></returns>
        private bool isFillField(string name, Dictionary<string, object> dict)
        {
            // A column that is not enabled counts as filled, so merging never waits for it; an
            // enabled column counts as filled only once the row holds its key.
            if (!checkIfContains(name)) return true;
            return dict.ContainsKey(name);
        }

        /// <summary>
        /// Metoda sprawdza czy dany pomiar powinien być brany pod uwagę przy zapisywaniu do bazy danych
        /// </summary>
        /// <param name="name"> Nazwa kolumny którą chcę sprazwdzić </param>
        /// <returns></returns>
        private bool checkIfContains(string name)
        {
            // The enabled list is rebuilt from the saved settings on every call and compared with
            // ordinal String.Equals.
            List<string> column = getColumnName();
            foreach (String item in column)
            {
                if (String.Equals(item, name))
                {
                    return true;
                }
            }
            return false;
        }

        protected override List<Dictionary<string, object>> AddRowToTable(List<Dictionary<string, object>> values, string undoString, string name)
        {
            List<Dictionary<string, object>> concentratedValues = new List<Dictionary<string, object>>();

            // With no measurement enabled the base receives an empty list, so none of the incoming
            // rows are added.
            if (getColumnName().Count == 0) //brak zaznaczonych pomiarów
            {
                return base.AddRowToTable(concentratedValues, undoString, name);
            }

            int actualIndex = 0;
            int index = 0;
            if (values.Count > 0)
            {
                // Output numbering starts from the first incoming row's TAB_1, which is parsed, so
                // a non-numeric value throws; e.g. TAB_1 = 5 gives index 4. Later TAB_1 values
                // only feed TAB_ImportFrom.
                index = Int32.Parse(values[0]["TAB_1"].ToString()) - 1;
            }

            foreach (var item in values)
            {
                // A new output row starts when the current slot has none. Example: TAB_Em and
                // TAB_Em1 enabled, rows 5, 6, 7 carrying a, b, c. Row 5 starts output row 1 with
                // TAB_Em = a. Row 6 adds TAB_Em1 = b and appends " i 6" to TAB_ImportFrom, filling
                // both columns. Row 7 then starts output row 2 (TAB_1 = 6, TAB_Index = 5) holding
                // only TAB_Em = c.
                if (concentratedValues.Count != actualIndex + 1)
                {

                    var value = item["TAB_Em"].ToString();
                    // The incoming dictionary itself becomes the output row; its value moves to
                    // the first enabled column, in the order TAB_Em, TAB_Em1, TAB_Em2, TAB_Em3.
                    item.Remove("TAB_Em");

                    if (checkIfContains("TAB_Em"))
                    {
                        item.Add("TAB_Em", value);
                    }
                    else if (checkIfContains("TAB_Em1"))
                    {
                        item.Add("TAB_Em1", value);
                    }
                    else if (checkIfContains("TAB_Em2"))
                    {
                        item.Add("TAB_Em2", value);
                    }
                    else if (checkIfContains("TAB_Em3"))
                    {
                        item.Add("TAB_Em3", value);
                    }

                    item.Remove("TAB_1");
                    // Each key is removed before Add because Dictionary.Add throws on an existing
                    // key.
                    item.Add("TAB_1", index + 1);

                    item.Remove("TAB_Index");
                    item.Add("TAB_Index", index);

                    concentratedValues.Add(item);
                }
                else if (!isFillField("TAB_Em", concentratedValues[actualIndex]))
                {
                    // Later rows only give their TAB_Em value to the next unfilled enabled column
                    // of the current output row; the order of these branches sets the fill order.
                    concentratedValues[actualIndex].Add("TAB_Em", item["TAB_Em"].ToString());

                    item.Remove("TAB_ImportFrom");
                    // The output row must already hold TAB_ImportFrom, or the indexer throws; the
                    // key gathers the source TAB_1 values joined with " i ".
                    var value = concentratedValues[actualIndex]["TAB_ImportFrom"].ToString() + " i " + item["TAB_1"];
                    concentratedValues[actualIndex].Remove("TAB_ImportFrom");
                    concentratedValues[actualIndex].Add("TAB_ImportFrom", value);
                }
                else if (!isFillField("TAB_Em1", concentratedValues[actualIndex]))
                {
                    concentratedValues[actualIndex].Add("TAB_Em1", item["TAB_Em"].ToString());

                    var value = concentratedValues[actualIndex]["TAB_ImportFrom"].ToString() + " i " + item["TAB_1"];
                    concentratedValues[actualIndex].Remove("TAB_ImportFrom");
                    concentratedValues[actualIndex].Add("TAB_ImportFrom", value);
                }
                else if (!isFillField("TAB_Em2", concentratedValues[actualIndex]))
                {
                    concentratedValues[actualIndex].Add("TAB_Em2", item["TAB_Em"].ToString());

                    item.Remove("TAB_ImportFrom");
                    var value = concentratedValues[actualIndex]["TAB_ImportFrom"].ToString() + " i " + item["TAB_1"];
                    concentratedValues[actualIndex].Remove("TAB_ImportFrom");
                    concentratedValues[actualIndex].Add("TAB_ImportFrom", value);
                }
                else if (!isFillField("TAB_Em3", concentratedValues[actualIndex]))
                {
                    concentratedValues[actualIndex].Add("TAB_Em3", item["TAB_Em"].ToString());

                    item.Remove("TAB_ImportFrom");
                    var value = concentratedValues[actualIndex]["TAB_ImportFrom"].ToString() + " i " + item["TAB_1"];
                    concentratedValues[actualIndex].Remove("TAB_ImportFrom");
                    concentratedValues[actualIndex].Add("TAB_ImportFrom", value);
                }

                // The next incoming row starts a new output row only when every enabled column is
                // filled; with a single enabled column this happens after each row, giving one
                // output row per input row.
                if (isFillField("TAB_Em", concentratedValues[actualIndex]) &&
                    isFillField("TAB_Em1", concentratedValues[actualIndex]) &&
                    isFillField("TAB_Em2", concentratedValues[actualIndex]) &&
                    isFillField("TAB_Em3", concentratedValues[actualIndex]))
                {
                    actualIndex++;
                    index++;
                }
            }
            // The last output row may still have some enabled columns empty.
            return base.AddRowToTable(concentratedValues, undoString, name);
        }

        /// <summary>
        /// Metoda pobiera informacje o tym które pomiary są włączone i zwraca kolumny w protokole   
        /// </summary>
        /// <returns> Lista wszytskich widocztnych przy żniu obecnie pomiarów </returns>
        private List<string> getColumnName()
        {
            List<string> result = new List<string>();

            // Reads the states saved in m_calculate, not the Checked values of the panel's
            // checkboxes.
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox0", false)) result.Add("TAB_Em");
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox1", false)) result.Add("TAB_Em1");
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox2", false)) result.Add("TAB_Em2");
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox3", false)) result.Add("TAB_Em3");

            return result;
        }


        /// <summary>
        ///     Metoda zmieniająca opisy grupców.
        /// </summary>
        protected void SettingOfHeadersMainControls()
        {
            ReloadLang();
            // Headings come from the tableF06Form section, shared with the F-06 form.
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF06Form", "PanelGorny", "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF06Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF06Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF06Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }

        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }

        /// <summary>
        /// Metoda wypisująca do protokołu ustawienia które pomiary mają się znaleźć w oknie historii pomiarów
        /// </summary>
        protected override string InitializationOfItemsForWriting()
        {
            // Same layout as createSettingsValues, with the manual measurement data appended at
            // the end.
            StringBuilder settingsValues = new StringBuilder();

            settingsValues.Append(controlNorm.DataInProtocol(ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern()));

            // Relies on control already pointing at the checkbox panel, as the constructor
            // arranges.
            foreach (Control check in control.Controls)
            {
                KryptonCheckBox controlCheck = (KryptonCheckBox)check;

                settingsValues.Append(controlCheck.Name).Append((char)1).Append(controlCheck.Checked.ToString()).Append((char)2);
            }
            settingsValues.Append(controlManualMeasurement.DataToWriteFromManualMeasurement);

            return settingsValues.ToString();
        }

        public override void Zamknij()
        {
            base.Zamknij();
        }

        /// <summary>
        ///     Metoda dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            // tableF06bForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableF06bForm";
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
