/*
 * Table form for the F05c protocol with three illuminance columns, TAB_Em, TAB_Em1 and TAB_Em2,
 * each shown or hidden through a checkbox whose name DisableColumnInTable maps to that column. At
 * construction each checkbox takes its stored state, defaulting to checked, and hiding a column
 * also hides its norm rows and evaluation entries, then re-serializes the settings into
 * m_calculate.NormSettings. AddRowToTable2 merges imported measurement rows so that consecutive
 * inputs fill the enabled columns of one table row. SetColorForRow paints a row red when any
 * filled column falls below its required value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.DastawcyDanych.Protocol;
using System.Drawing;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class tableF05cForm : parentTableForm
    {
        public tableF05cForm()
        {
            InitializeComponent();
            // Unlike tableF05Form, the parameterless constructor passes true to showHideBtnCalc.
            Program.mainForm.showHideBtnCalc(true);
        }
        public tableF05cForm(long TREk_1_ID) : base(TREk_1_ID)
        {
            InitializeComponent();
            // The group box is hidden, but controlManualMeasurement is still placed in it below
            // and still feeds the serialized settings.
            basicMeasurementGroupBox.Visible = false;

            AddElementsTomainLayoutPanel();
            // control must point at checkBoxesLayoutPanel before the loop below;
            // DisableColumnInTable, createSettingsValues and InitializationOfItemsForWriting all
            // iterate over it.
            control = checkBoxesLayoutPanel;
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();
            // Every child of the panel is cast to KryptonCheckBox, so any other control type there
            // throws InvalidCastException. Each box takes its stored state, defaulting to checked,
            // and an unchecked box has its column hidden at once.
            foreach (Control c in control.Controls)
            {
                KryptonCheckBox a = (KryptonCheckBox)c;
                a.Checked = m_calculate.getSettingsCheckBoxState(a.Name, true);
                if (!a.Checked)
                    DisableColumnInTable(a.Name, a.Checked);
            }
            // Runs only after every column's visibility has been set from the stored states.
            protocolTable.CalculateTable();
            ContextMenuOfResearchList kol = new ContextMenuOfResearchList();
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF05c(this,_treeID);
        }
        #region Inicjializacja głównych elementów interfejsu

        protected override void AddElementsTomainLayoutPanel()
        {
            base.AddElementsTomainLayoutPanel();
            // CreateColumnProperties runs for this table type before setColumnProperties is added
            // to the main layout.
            CreateColumnProperties(protocolTable.TypProtokolu);
            mainLayoutPanel.Controls.Add(setColumnProperties);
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
            // Reads from the tableF05Form language section, so this form shows the same headings
            // as tableF05Form.
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF05Form", "PanelGorny", "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF05Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF05Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF05Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
        }
        #endregion

        /// <summary>
        /// Returns a column;visibility string such as TAB_Em1;False, or an empty string when the
        /// guard below fires. Each known checkbox name toggles one column along with its norm rows
        /// and evaluation entries; any other name toggles TAB_Em alone.
        /// </summary>
        protected override string DisableColumnInTable(string name, bool visible)
        {
            string setting = "";
            // When no box is checked, the named box is checked again and nothing is hidden, so at
            // least one column stays visible.
            if (checkIfAllCheckBoxesIsNotChecked(name)) { return setting; }
            switch (name)
            {
                case "NumberCheckBox0":
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_AverageE", visible);
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_EMin", visible);
                    overallEvaluation.setVisible("AverageEF05c", visible);
                    overallEvaluation.setVisible("MinimalEF05c", visible);
                    setting = "TAB_Em;" + visible.ToString();
                    break;
                case "NumberCheckBox1":
                    dataGridView.Columns["TAB_Em1"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_Emin_Vertical", visible);
                    overallEvaluation.setVisible("MininamalIlluminationF05c", visible);
                    setting = "TAB_Em1;" + visible.ToString();
                    break;
                case "NumberCheckBox2":
                    dataGridView.Columns["TAB_Em2"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_Emin_Semi_Cylindrical", visible);
                    overallEvaluation.setVisible("MininamalIlluminationEscF05c", visible);
                    setting = "TAB_Em2;" + visible.ToString();
                    break;
                default:
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    setting = "TAB_Em;" + visible.ToString();
                    break;
            }
            // After the switch, the checkbox position, the serialized norm settings in m_calculate
            // and the evaluation are brought in line with the change.
            CheckBoxSetCheckedPosition(visible, name, control);
            m_calculate.NormSettings = createSettingsValues();
            overallEvaluation.refreshValues();
            return setting;
        }
        /// <summary>
        /// Sprawdzanie, czy check checkbox jest zaznaczony, jeżeli na pozycji jest false, automatycznie zaznaczamy go
        /// </summary>
        private bool checkIfAllCheckBoxesIsNotChecked(string name)
        {
            // An empty panel counts as all unchecked. If no box carries the given name, none is
            // re-checked but true is still returned.
            control = checkBoxesLayoutPanel;
            bool empty = true;
            foreach (Control c in control.Controls)
            {
                if (((KryptonCheckBox)c).Checked) empty = false;
            }
            if (empty)
            {
                foreach (Control c in control.Controls)
                {
                    KryptonCheckBox a = (KryptonCheckBox)c;
                    if (a.Name == name)
                    {
                        a.Checked = true;
                    }
                }
            }
            return empty;
        }

        /// <summary>
        /// Builds output rows that each hold one TAB_Middle value per enabled column, in the order
        /// TAB_Em, TAB_Em1, TAB_Em2, renumbering TAB_1 and TAB_Index consecutively from the first
        /// input. The merged list goes to the base AddRowToTable.
        /// </summary>
        protected List<Dictionary<string, object>> AddRowToTable2(List<Dictionary<string, object>> values, string undoString, string name)
        {
            List<Dictionary<string, object>> listOfValues = new List<Dictionary<string, object>>();
            // With no enabled column, the base receives an empty list and every incoming row is
            // dropped.
            if (getColumnName().Count == 0)
            {
                return base.AddRowToTable(listOfValues, undoString, name);
            }
            int idx = 0;
            int elementTab1 = 0;
            if (values.Count > 0)
            {
                // Numbering starts from the first incoming TAB_1, and int.Parse throws if that
                // value is not an integer.
                elementTab1 = int.Parse(values[0]["TAB_1"].ToString()) - 1;
            }
            foreach (Dictionary<string, object> dictionaryRow in values)
            {
                // Count differs from idx + 1 when no output row is open. The incoming dictionary
                // itself then becomes the new row: its TAB_Middle moves to the first enabled
                // column, and a missing TAB_Middle gives an empty value.
                if (listOfValues.Count != idx + 1)
                {
                    string value = "";
                    if (dictionaryRow.ContainsKey("TAB_Middle"))
                    {
                        value = dictionaryRow["TAB_Middle"].ToString();
                        dictionaryRow.Remove("TAB_Middle");
                    }
                    if (checkIfContains("TAB_Em"))
                    {
                        // Dictionary.Add throws ArgumentException if the incoming row already
                        // holds this key; the same holds for the two branches below.
                        dictionaryRow.Add("TAB_Em", value);
                    }
                    else if (checkIfContains("TAB_Em1"))
                    {
                        dictionaryRow.Add("TAB_Em1", value);
                    }
                    else if (checkIfContains("TAB_Em2"))
                    {
                        dictionaryRow.Add("TAB_Em2", value);
                    }
                    dictionaryRow.Remove("TAB_1");
                    dictionaryRow.Add("TAB_1", elementTab1+1);
                    dictionaryRow.Remove("TAB_Index");
                    dictionaryRow.Add("TAB_Index", elementTab1);
                    listOfValues.Add(dictionaryRow);
                }
                else
                {
                    // Otherwise the next unfilled enabled column of the open row takes this
                    // input's TAB_Middle, which must be present. The input's TAB_1 is appended to
                    // the row's TAB_ImportFrom after " i ".
                    if (!isFillField("TAB_Em", listOfValues[idx]))
                    {
                        listOfValues[idx].Add("TAB_Em", dictionaryRow["TAB_Middle"].ToString());
                        dictionaryRow.Remove("TAB_ImportFrom");
                        var pomiarFrom = listOfValues[idx]["TAB_ImportFrom"].ToString() + " i " + dictionaryRow["TAB_1"];
                        listOfValues[idx].Remove("TAB_ImportFrom");
                        listOfValues[idx].Add("TAB_ImportFrom", pomiarFrom);
                    }
                    else if (!isFillField("TAB_Em1", listOfValues[idx]))
                    {
                        listOfValues[idx].Add("TAB_Em1", dictionaryRow["TAB_Middle"].ToString());
                        var pomiarFrom = listOfValues[idx]["TAB_ImportFrom"].ToString() + " i " + dictionaryRow["TAB_1"];
                        listOfValues[idx].Remove("TAB_ImportFrom");
                        listOfValues[idx].Add("TAB_ImportFrom", pomiarFrom);
                    }
                    else if (!isFillField("TAB_Em2", listOfValues[idx]))
                    {
                        listOfValues[idx].Add("TAB_Em2", dictionaryRow["TAB_Middle"].ToString());
                        dictionaryRow.Remove("TAB_ImportFrom");
                        var pomiarFrom = listOfValues[idx]["TAB_ImportFrom"].ToString() + " i " + dictionaryRow["TAB_1"];
                        listOfValues[idx].Remove("TAB_ImportFrom");
                        listOfValues[idx].Add("TAB_ImportFrom", pomiarFrom);
                    }
                }
                // A row closes once every enabled column is filled. With all three enabled and
                // inputs TAB_1 = 5, 6, 7, 8, inputs 5 to 7 form the row TAB_1 5, TAB_Index 4, and
                // input 8 opens the row TAB_1 6. A row still partly filled at the end is passed on
                // as well.
                if (isFillField("TAB_Em",listOfValues[idx])&& isFillField("TAB_Em1", listOfValues[idx]) && isFillField("TAB_Em2", listOfValues[idx]))
                {
                    idx++;
                    elementTab1++;
                }
            }
            return base.AddRowToTable(listOfValues, undoString, name);
        }
        /// <summary>
        /// A disabled column counts as filled, so a row closes after as many inputs as there are
        /// enabled columns.
        /// </summary>
        private bool isFillField(string name, Dictionary<string, object> dict)
        {
            if (!checkIfContains(name)) return true;
            return dict.ContainsKey(name);
        }
        /// <summary>
        /// Reads the stored settings with a default of true, not the live checkbox state. Order:
        /// TAB_Em, TAB_Em1, TAB_Em2.
        /// </summary>
        private List<string> getColumnName()
        {
            List<string> a = new List<string>();
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox0", true)) { a.Add("TAB_Em"); }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox1", true)) { a.Add("TAB_Em1"); }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox2", true)) { a.Add("TAB_Em2"); }
            return a;
        }
        /// <summary>
        /// Goes back to the stored settings through getColumnName on every call.
        /// </summary>
        private bool checkIfContains(string name)
        {
            foreach (string a in getColumnName())
            {
                if (string.Equals(a, name)) return true;
            }
            return false;
        }
        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }
        /// <summary>
        /// Inicjalizacja metody, która zbiera wszystkie wartości z ControlNorm i ich zapisywanie jako string oraz zapisywanie kolumn kontroli horyzontalnej, wertykalnej i pólwalcowej (CheckBox)
        /// </summary>
        /// <returns>String którego zawartość jest reprezentowana w postaci: Nazwa;Wartość{\u0001}Nazwa;Wartość{\u0002}, gdzie u0001 i u0002 są separatorami np. \u0001 dzieli daną reprezentację stringową, gdzie
        /// nazwa to element nad którym zaszła modyfikacja oraz jego wartość tą nazwę reprezentuje, a \u0002 to separator wszystkich kontrolek NameColumns w których znajduje się nazwa oraz jej wartość.</returns>
        protected override string InitializationOfItemsForWriting()
        {
            // Produces the same content as createSettingsValues, with the manual measurement data
            // appended last.
            StringBuilder s = new StringBuilder();
            s.Append(controlNorm.DataInProtocol(ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern()));
            foreach (Control c in control.Controls)
            {
                KryptonCheckBox a = (KryptonCheckBox)c;
                s.Append(a.Name).Append('\u0001').Append(a.Checked.ToString()).Append('\u0002');
            }
            s.Append(controlManualMeasurement.DataToWriteFromManualMeasurement);
            return s.ToString();
        }
        private string createSettingsValues()
        {
            // Norm settings and checkbox states only, without the manual part;
            // DisableColumnInTable and valuesChanged store this in m_calculate.NormSettings.
            StringBuilder s = new StringBuilder();
            s.Append(controlNorm.DataInProtocol(ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern()));
            foreach (Control c in control.Controls)
            {
                KryptonCheckBox a = (KryptonCheckBox)c;
                s.Append(a.Name).Append('\u0001').Append(a.Checked.ToString()).Append('\u0002');
            }
            return s.ToString();
        }
        protected override void valuesChanged(object sender, EventArgs e)
        {
            // Norm and manual settings are stored in separate m_calculate fields before the
            // evaluation is refreshed.
            m_calculate.NormSettings = createSettingsValues();
            m_calculate.ManualSettings = controlManualMeasurement.DataToWriteFromManualMeasurement;
            overallEvaluation.refreshValues();
        }

        public override void Zamknij()
        {
            // Closes only through the base; unlike tableF05Form, no column count is saved here.
            base.Zamknij();
        }
        protected override void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor)
        {
            base.SetColorForRow(e, out textColor, out backgroundColor);
            // A failed parse leaves 0, so non-empty text that is not a number compares below any
            // positive required value.
            String a = CheckIfdataGridViewContainAtLeastOneRow(e, "TAB_Em");
            float.TryParse(a, out float aa);
            String b = CheckIfdataGridViewContainAtLeastOneRow(e, "TAB_Em1");
            float.TryParse(b, out float aab);
            String c = CheckIfdataGridViewContainAtLeastOneRow(e, "TAB_Em2");
            float.TryParse(c, out float aac);
            // The base colors are kept only when all three strings are empty. A null string also
            // passes this test, because null?.Length compares unequal to 0.
            if (a?.Length != 0 || b?.Length != 0 || c?.Length != 0)
            {
                // Because && binds tighter than ||, each column is checked against its own
                // threshold: TAB_Em against RequiredValue[1], TAB_Em1 against [3] and TAB_Em2
                // against [4]. For example, [1] = 20 with TAB_Em = 15.5 gives red, and all
                // non-empty values at or above their thresholds give white.
                if (aa < m_calculate.RequiredValue[1].WhichConditionValue && a?.Length != 0 || aab < m_calculate.RequiredValue[3].WhichConditionValue && b?.Length != 0 || aac < m_calculate.RequiredValue[4].WhichConditionValue && c?.Length != 0)
                {
                    backgroundColor = Color.Red;
                }
                else
                {
                    backgroundColor = Color.White;
                }
            }
        }
    }
}
