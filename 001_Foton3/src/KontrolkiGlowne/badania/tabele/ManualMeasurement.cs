/*
 * Builds one row per manual tag of a CalculateProtocol, each with a label and a value control
 * preloaded from getSettingValue. The value control is a pass/fail combo, or a text box of hours
 * for tags ending in "_Hour". Controls are found later by their Tag: the bare tag name for value
 * controls, and the tag plus "Name" for labels. Any edit raises MeasurementChanged.
 * DataToWriteFromManualMeasurement serialises the current values, and CheckResult maps a single
 * value to a MeasuredValue.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.KontrolkiGlowne.sumUp;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Wyniki wpisywane ręcznie (ManualTags klasy obliczeniowej): "Spełnia" / "Nie spełnia",
    /// a dla znaczników "_Hour" liczba godzin. Zapis w postaci "klucz\x01wartość\x02".
    /// </summary>
    public partial class ManualMeasurement : UserControl
    {
        private const string Spelnia = "Spełnia";
        private const string NieSpelnia = "Nie spełnia";

        private CalculateProtocol m_calculate;

        public event EventHandler MeasurementChanged;

        public ManualMeasurement(ref CalculateProtocol calculate)
        {
            InitializeComponent();
            m_calculate = calculate;
            loadConfig();
        }

        private void loadConfig()
        {
            int line = 0;
            // Under the "ModEnabled" pattern the label key gets a suffix; when the suffixed key
            // gives null, the plain key is read, with the tag itself as the last fallback.
            string suffix = m_calculate.normPatternToUse == "ModEnabled" ? "_ModEnabled" : "";
            foreach (string tag in m_calculate.ManualTags())
            {
                // The "Name" suffix keeps labels apart from value controls, which carry the bare
                // tag.
                KryptonLabel labelName = new KryptonLabel() { AutoSize = true, Tag = tag + "Name" };
                labelName.Text = Program.interfaceLang.ReadString("ManualMeasurement", tag + suffix, null)
                    ?? Program.interfaceLang.ReadString("ManualMeasurement", tag, tag);
                Control value;
                if (tag.EndsWith("_Hour"))
                {
                    value = new KryptonTextBox() { Width = 60 };
                    value.Text = m_calculate.getSettingValue(tag);
                    value.TextChanged += value_Changed;
                }
                else
                {
                    KryptonComboBox combo = new KryptonComboBox() { Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
                    // The empty first item stands for a result not yet given.
                    combo.Items.AddRange(new object[] { "", Spelnia, NieSpelnia });
                    combo.SelectedItem = m_calculate.getSettingValue(tag);
                    combo.SelectedIndexChanged += value_Changed;
                    value = combo;
                }
                // ValueOf finds the control by this tag when values are read or serialised.
                value.Tag = tag;
                tableLayoutPanel.Controls.Add(labelName, 0, line);
                tableLayoutPanel.Controls.Add(value, 1, line);
                line++;
            }
        }

        private void value_Changed(object sender, EventArgs e)
        {
            MeasurementChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Po zmianie normy opisy mogą zależeć od wzorca (np. "_ModEnabled"); wartości zostają.
        /// </summary>
        public void refreshLang()
        {
            string suffix = m_calculate.normPatternToUse == "ModEnabled" ? "_ModEnabled" : "";
            foreach (Control control in tableLayoutPanel.Controls)
            {
                string tag = control.Tag as string;
                if (control is KryptonLabel && tag != null && tag.EndsWith("Name"))
                {
                    // Strips the four characters of "Name" to get back the original tag.
                    tag = tag.Substring(0, tag.Length - 4);
                    control.Text = Program.interfaceLang.ReadString("ManualMeasurement", tag + suffix, null)
                        ?? Program.interfaceLang.ReadString("ManualMeasurement", tag, tag);
                }
            }
        }

        private string ValueOf(string tag)
        {
            foreach (Control control in tableLayoutPanel.Controls)
            {
                // Labels are skipped; an unknown tag, or a combo with nothing selected, yields "".
                if (!(control is KryptonLabel) && tag.Equals(control.Tag))
                    return control is KryptonComboBox ? (((KryptonComboBox)control).SelectedItem as string ?? "") : control.Text;
            }
            return "";
        }

        public string DataToWriteFromManualMeasurement
        {
            get
            {
                StringBuilder stb = new StringBuilder();
                foreach (string tag in m_calculate.ManualTags())
                    stb.Append(tag).Append((char)0x01).Append(ValueOf(tag)).Append((char)0x02);
                return stb.ToString();
            }
        }

        public MeasuredValue CheckResult(string tag)
        {
            // Anything but the two exact texts, including "" and hour counts, gives NieSprawdzono.
            switch (ValueOf(tag))
            {
                case Spelnia: return MeasuredValue.Spelnia;
                case NieSpelnia: return MeasuredValue.NieSpelnia;
                default: return MeasuredValue.NieSprawdzono;
            }
        }
    }
}
