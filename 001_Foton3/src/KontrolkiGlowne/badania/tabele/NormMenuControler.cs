/*
 * Lets the user pick a norm, then a type within it, then a subtype, in three linked combos filled
 * from tables supplied by CalculateProtocol, plus a maintenance-factor box and a modded-intensity
 * checkbox. Every change goes through ValuesChanged, which writes the control's state into
 * m_calculate.NormSettings as a key/value string, has m_calculate recompute the required values,
 * rebuilds the grid of required-value rows and raises RequiredValuesChanged. The combos must be
 * filled in order (norm, then types, then subtypes), because each fill reads the id selected in
 * the combo before it. The m_loading flag keeps the combo handlers from cascading while combos are
 * refilled in code. Values typed into the required-value boxes are kept in m_customValues and
 * dropped whenever the norm, type or subtype changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using Foton3.Pomocnicze;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Wybór normy, typu i podtypu dla tabeli oraz wartości wymaganych (z możliwością własnych wartości),
    /// współczynnika utrzymania i natężenia zmodyfikowanego. Ustawienia mają postać "klucz\x01wartość\x02".
    /// </summary>
    public partial class NormMenuControler : UserControl
    {
        /// <summary>
        /// Combo item holding a row's id and its shown name; ToString supplies the text the combo
        /// displays.
        /// </summary>
        private class Pozycja
        {
            public string Id;
            public string Name;
            public override string ToString() { return Name; }
        }

        private CalculateProtocol m_calculate;
        private TableAndElements m_type;
        /// <summary>
        /// Set while combos are filled in code, so their SelectedIndexChanged handlers return at
        /// once instead of refilling and recalculating halfway through a fill.
        /// </summary>
        private bool m_loading;
        /// <summary>
        /// True only inside Init when a norm id was saved; FillCombo then leaves a combo with no
        /// saved id unselected instead of falling back to its first item.
        /// </summary>
        private bool m_init;
        /// <summary>
        /// Tag to user-entered text that differs from the norm value; loaded from
        /// SettingsCustomValue, written back by CustomValues, and cleared on every norm, type or
        /// subtype change.
        /// </summary>
        private Dictionary<string, string> m_customValues = new Dictionary<string, string>();
        /// <summary>
        /// Tags hidden through DisabledVisibilityInRequiredTableLayoutPanel, kept so that
        /// ShowRequiredValues, which recreates all row controls, hides them again.
        /// </summary>
        private List<string> m_hiddenTags = new List<string>();

        /// <summary>
        /// Raised last in ValuesChanged, after the required values have been recomputed and shown.
        /// </summary>
        public event EventHandler RequiredValuesChanged;

        public NormMenuControler(ref CalculateProtocol calculate, TableAndElements type)
        {
            Init(calculate, type);
        }

        /// <summary>
        /// Bez klasy obliczeniowej tabeli: ustawienia normy brane są z podanego ciągu.
        /// </summary>
        public NormMenuControler(TableAndElements type, string pattern)
        {
            Init(new CalculateProtocol(0, type, pattern), type);
        }

        private void Init(CalculateProtocol calculate, TableAndElements type)
        {
            InitializeComponent();
            m_calculate = calculate;
            m_type = type;
            ReloadLang();

            // Bez zapisanego wyboru lista wybiera pierwszą normę, jej pierwszy typ i jego pierwszy podtyp.
            m_loading = true;
            // Computed before any combo is filled, because FillCombo reads it to decide whether to
            // fall back to the first item.
            m_init = m_calculate.getSettingValue("SettingsNormId", "", CalculateProtocol.SettingsSource.Norm) != "";
            m_customValues = m_calculate.LoadRequiredValue(m_calculate.getSettingValue("SettingsCustomValue", "", CalculateProtocol.SettingsSource.Norm));
            checkBoxWspUtrzymania.Checked = m_calculate.isCheckedWspolczynnikUtrzymania;
            textBoxWspUtrzymania.Text = m_calculate.getSettingValue("ChangeCoefficientValue", "0,8", CalculateProtocol.SettingsSource.Norm);
            // An empty saved value also falls back to "0,8", not only a missing one.
            if (textBoxWspUtrzymania.Text == "") textBoxWspUtrzymania.Text = "0,8";
            textBoxWspUtrzymania.Enabled = checkBoxWspUtrzymania.Checked;
            checkBoxModded.Checked = m_calculate.UseModdedIntensity;
            FillCombo(comboBoxNorm, m_calculate.ProtocolNorms, "NORk_1_ID", "NOR_Name", m_calculate.getSettingValue("SettingsNormId", "", CalculateProtocol.SettingsSource.Norm));
            FillTypes(m_calculate.getSettingValue("SettingsTypeId", "", CalculateProtocol.SettingsSource.Norm));
            FillSubtypes(m_calculate.getSettingValue("SettingsSubtypeId", "", CalculateProtocol.SettingsSource.Norm));
            // True when nothing was saved but a norm was selected by default; only then is the
            // default selection pushed into the settings through ValuesChanged. Saved settings are
            // only displayed.
            bool chosen = !m_init && SelectedId(comboBoxNorm) != "";
            // Both flags are cleared before SetPattern and ValuesChanged, so that from now on user
            // changes trigger the handlers normally.
            m_loading = m_init = false;
            // Must run before ValuesChanged, because the RequiredIntensity value depends on
            // checkBoxModded.Visible, which SetPattern sets.
            SetPattern();
            if (chosen) ValuesChanged();
            else ShowRequiredValues();
        }

        public void ReloadLang()
        {
            labelNorm.Text = Program.interfaceLang.ReadString("NormMenuControler", "labelNorm", "Norma");
            labelType.Text = Program.interfaceLang.ReadString("NormMenuControler", "labelType", "Typ");
            labelSubtype.Text = Program.interfaceLang.ReadString("NormMenuControler", "labelSubtype", "Podtyp");
            checkBoxWspUtrzymania.Text = Program.interfaceLang.ReadString("NormMenuControler", "checkBoxWspUtrzymania", "Współczynnik utrzymania");
            checkBoxModded.Text = Program.interfaceLang.ReadString("NormMenuControler", "moddedIntensity", "moddedIntensity");
        }

        private string SelectedId(KryptonComboBox combo)
        {
            Pozycja item = combo.SelectedItem as Pozycja;
            // An empty string means no selection, which FillTypes and FillSubtypes turn into an
            // empty list.
            return item == null ? "" : item.Id;
        }

        /// <summary>
        /// Wypełnia listę i zaznacza pozycję o podanym id; bez niej (poza odczytem zapisanego wyboru) zaznacza pierwszą.
        /// </summary>
        private void FillCombo(KryptonComboBox combo, DataTable table, string idColumn, string nameColumn, string selectedId)
        {
            combo.Items.Clear();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    Pozycja item = new Pozycja() { Id = row[idColumn].ToString(), Name = row[nameColumn].ToString() };
                    combo.Items.Add(item);
                    if (item.Id == selectedId)
                        combo.SelectedItem = item;
                }
            }
            // Example: with m_init true and a saved type id of "", the type combo stays empty; a
            // saved id "7" missing from the table still falls back to index 0.
            if (combo.SelectedIndex < 0 && combo.Items.Count > 0 && (m_init == false || selectedId != ""))
                combo.SelectedIndex = 0;
        }

        private void FillTypes(string selectedId)
        {
            string normId = SelectedId(comboBoxNorm);
            FillCombo(comboBoxType, normId == "" ? null : m_calculate.getNormsType(normId), "TYPk_1_ID", "TYP_Name", selectedId);
        }

        private void FillSubtypes(string selectedId)
        {
            string typeId = SelectedId(comboBoxType);
            FillCombo(comboBoxSubtype, typeId == "" ? null : m_calculate.getSubType(typeId), "SUBk_1_ID", "SUB_Name", selectedId);
        }

        /// <summary>
        /// Wzorzec wartości wymaganych zależy od tego, czy wybrana norma ma włączone natężenie zmodyfikowane.
        /// </summary>
        private void SetPattern()
        {
            string normId = SelectedId(comboBoxNorm);
            DataRow norm = normId == "" ? null : Program.protokol.norms.NormsData_GetSingleNormData(normId);
            // Only the exact value "1" enables it; a missing norm row disables it as well.
            bool modEnabled = norm != null && norm["IsModEnabled"].ToString() == "1";
            m_calculate.normPatternToUse = modEnabled ? "ModEnabled" : "default";
            checkBoxModded.Visible = modEnabled;
        }

        /// <summary>
        /// The types and subtypes are refilled under m_loading with no id, so each falls to its
        /// first item without their own handlers running ValuesChanged first.
        /// </summary>
        private void comboBoxNorm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_loading) return;
            m_loading = true;
            FillTypes("");
            FillSubtypes("");
            m_loading = false;
            SetPattern();
            // Custom values belonged to the previous selection, so they are dropped before the
            // recalculation.
            m_customValues.Clear();
            ValuesChanged();
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_loading) return;
            m_loading = true;
            FillSubtypes("");
            m_loading = false;
            m_customValues.Clear();
            ValuesChanged();
        }

        private void comboBoxSubtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also returns while the norm or type handler refills this combo, so ValuesChanged
            // runs only once per user change.
            if (m_loading) return;
            m_customValues.Clear();
            ValuesChanged();
        }

        private void checkBoxWspUtrzymania_CheckedChanged(object sender, EventArgs e)
        {
            // The textbox is enabled or disabled even during loading; only the recalculation is
            // skipped.
            textBoxWspUtrzymania.Enabled = checkBoxWspUtrzymania.Checked;
            if (!m_loading) ValuesChanged();
        }

        private void textBoxWspUtrzymania_TextChanged(object sender, EventArgs e)
        {
            if (!m_loading) ValuesChanged();
        }

        private void checkBoxModded_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_loading) ValuesChanged();
        }

        /// <summary>
        /// Przekazuje ustawienia do klasy obliczeniowej, odświeża wartości wymagane i powiadamia tabelę.
        /// </summary>
        private void ValuesChanged()
        {
            // The pattern lists keys only, so DataInProtocol fills every one of them from
            // CurrentValue with the control's present state.
            m_calculate.NormSettings = DataInProtocol("SettingsNormId\u0001SettingsTypeId\u0001SettingsSubtypeId\u0001SettingsCustomValue\u0001CheckCoefficientValue\u0001ChangeCoefficientValue\u0001RequiredIntensity\u0001");
            // The recomputed m_calculate.RequiredValue is what ShowRequiredValues and the event
            // handlers then read.
            m_calculate.refreshRequiredValue(SelectedId(comboBoxSubtype), m_type, m_customValues);
            ShowRequiredValues();
            RequiredValuesChanged?.Invoke(this, EventArgs.Empty);
        }

        private string CustomValues()
        {
            StringBuilder stb = new StringBuilder();
            // Example: {"E":"300","U":"0,4"} gives "E/300#U/0,4#", in dictionary enumeration
            // order.
            foreach (KeyValuePair<string, string> kv in m_customValues)
                stb.Append(kv.Key).Append('/').Append(kv.Value).Append('#');
            return stb.ToString();
        }

        private string CurrentValue(string key, string value)
        {
            switch (key)
            {
                case "SettingsNormId": return SelectedId(comboBoxNorm);
                case "SettingsTypeId": return SelectedId(comboBoxType);
                case "SettingsSubtypeId": return SelectedId(comboBoxSubtype);
                case "SettingsCustomValue": return CustomValues();
                case "CheckCoefficientValue": return checkBoxWspUtrzymania.Checked ? "1" : "0";
                case "ChangeCoefficientValue": return textBoxWspUtrzymania.Text;
                // Gives "0" only when the checkbox is both visible and checked; while it is hidden
                // the result is "1" whatever its checked state.
                case "RequiredIntensity": return checkBoxModded.Visible && checkBoxModded.Checked ? "0" : "1";
                // Keys this control does not own keep the value given in the pattern.
                default: return value;
            }
        }

        /// <summary>
        /// Dla każdego klucza wzorca ("klucz\x01" lub "klucz\x01wartość\x02") zwraca "klucz\x01wartość\x02":
        /// klucze tej kontrolki z bieżącym stanem, pozostałe z wartością ze wzorca.
        /// </summary>
        public string DataInProtocol(string pattern)
        {
            StringBuilder stb = new StringBuilder();
            string[] tokens = pattern.Split('\u0002');
            foreach (string token in tokens)
            {
                string[] keys = token.Split('\u0001');
                // "A\x01B\x01" (same keys) or "A\x01value" (key with value)
                bool withValue = token.IndexOf('\u0001') > 0 && !token.EndsWith("\u0001");
                if (withValue && keys.Length == 2)
                {
                    stb.Append(keys[0]).Append('\u0001').Append(CurrentValue(keys[0], keys[1])).Append('\u0002');
                    continue;
                }
                foreach (string key in keys)
                {
                    if (key.Length > 0)
                        stb.Append(key).Append('\u0001').Append(CurrentValue(key, "")).Append('\u0002');
                }
            }
            return stb.ToString();
        }

        /// <summary>
        /// Wartości wymagane tabeli; indeksowana w tabelach do 6, dlatego brakujące pozycje uzupełnia
        /// warunek spełniony przez każdą wartość nieujemną.
        /// </summary>
        public List<RequiredValueCondition> RequiredValuesCollection
        {
            get
            {
                // A copy, so the padding never reaches m_calculate.RequiredValue.
                List<RequiredValueCondition> list = new List<RequiredValueCondition>(m_calculate.RequiredValue);
                // Example: 4 conditions from the norm get 3 placeholder "greater or equal 0"
                // entries, filling indices 0 to 6; a list already of 7 or more is returned
                // unchanged.
                while (list.Count < 7)
                    list.Add(new RequiredValueCondition("", RequiredValueCondition.ConditionType.GreaterOrEqual, 0, 0, "", ""));
                return list;
            }
        }

        public double WspUtrzymania
        {
            get { return m_calculate.WspolczynnikUtrzymania; }
        }

        public bool CheckRequirement(string tag, double value)
        {
            // The first condition with the tag decides; a tag with no condition gives false.
            foreach (RequiredValueCondition condition in m_calculate.RequiredValue)
            {
                if (condition.TagName == tag)
                    return condition.IsCorrect(value);
            }
            return false;
        }

        public void DisabledVisibilityInRequiredTableLayoutPanel(string tag, bool visible)
        {
            // Removing before adding keeps at most one entry per tag; the stored entry applies to
            // rows built later, the loop below to the rows shown now.
            m_hiddenTags.Remove(tag);
            if (!visible) m_hiddenTags.Add(tag);
            foreach (Control control in requiredTableLayoutPanel.Controls)
            {
                if (tag.Equals(control.Tag))
                    control.Visible = visible;
            }
        }

        /// <summary>
        /// Jeden wiersz na wartość wymaganą: opis, znak, wartość (z normy lub własna).
        /// </summary>
        private void ShowRequiredValues()
        {
            requiredTableLayoutPanel.SuspendLayout();
            requiredTableLayoutPanel.Controls.Clear();
            int line = 0;
            foreach (RequiredValueCondition condition in m_calculate.RequiredValue)
            {
                KryptonLabel labelName = new KryptonLabel() { Text = condition.Description, Tag = condition.TagName, AutoSize = true };
                KryptonLabel labelSign = new KryptonLabel() { Text = condition.ConditionString, Tag = condition.TagName, AutoSize = true };
                KryptonTextBox textValue = new KryptonTextBox() { Tag = condition.TagName, Width = 60 };
                // A non-empty RequredValue (the custom value) takes precedence over the norm's
                // ConditionValue.
                textValue.Text = condition.RequredValue != "" ? condition.RequredValue : condition.ConditionValue.ToString();
                // The value is taken only when the box loses focus, not on every keystroke.
                textValue.Leave += textValue_Leave;
                bool visible = !m_hiddenTags.Contains(condition.TagName);
                labelName.Visible = labelSign.Visible = textValue.Visible = visible;
                requiredTableLayoutPanel.Controls.Add(labelName, 0, line);
                requiredTableLayoutPanel.Controls.Add(labelSign, 1, line);
                requiredTableLayoutPanel.Controls.Add(textValue, 2, line);
                line++;
            }
            requiredTableLayoutPanel.ResumeLayout();
            // Nowe wiersze zmieniają rozmiar: układ jest przeliczany w górę, aż do okna tabeli.
            for (Control control = mainTableLayoutPanel; control != null; control = control.Parent)
                control.PerformLayout();
        }

        /// <summary>
        /// Wartość inna niż z normy zapisywana jest jako własna (SettingsCustomValue).
        /// </summary>
        private void textValue_Leave(object sender, EventArgs e)
        {
            Control textValue = (Control)sender;
            string tag = (string)textValue.Tag;
            RequiredValueCondition condition = m_calculate.RequiredValue.Find(x => x.TagName == tag);
            // A tag with no condition, for example after the list was recomputed, is ignored.
            if (condition == null) return;
            string text = textValue.Text.Trim();
            string previous;
            m_customValues.TryGetValue(tag, out previous);
            m_customValues.Remove(tag);
            // Kept as custom only when non-empty and different from the norm value both as text
            // and as a number from ConvertToDouble; otherwise any earlier custom value for the tag
            // is removed.
            if (text != "" && text != condition.ConditionValue.ToString() && KlasaPomocnicza.ConvertToDouble(text) != condition.ConditionValue)
                m_customValues.Add(tag, text);
            string current;
            m_customValues.TryGetValue(tag, out current);
            // Recalculates only when the stored custom value changed, so leaving an unchanged box
            // does not rebuild the whole panel, including the box itself.
            if (current != previous)
                ValuesChanged();
        }
    }
}
