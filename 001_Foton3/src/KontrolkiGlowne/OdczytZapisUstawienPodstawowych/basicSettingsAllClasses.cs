/*
 * Builds and saves per-table settings strings kept in the protocol for one record ID and table
 * type. A settings object is made through LoadFromProtocolCreateTable or directly. Its constructor
 * takes a 0x01-delimited key list from GetBasicValueFromProtocol, looks up each key through
 * Program.protokol.ustawienia and keeps the result as key 0x01 value 0x02 records in
 * basicSettingControlNorm. Derived classes can add keys, and the checkbox-based F05c family also
 * builds basicSettingTopPanel from the direct KryptonCheckBox children of a supplied control.
 * getSettingValue reads one value back out of such a string, and SaveSettings writes the records
 * back to the protocol.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using Foton3.KontrolkiGlowne.badania.tabele;
using System.Collections.Generic;


namespace Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych
{

    /// <summary>
    /// Base holder for one table's settings; each instance fills basicSettingControlNorm while it
    /// is being constructed, so the extra keys from a derived GetBasicValueFromProtocol override
    /// are loaded before the derived constructor body runs.
    /// </summary>
    public class basicSettingsAllClasses
    {
        private Int64 _trek_1_ID;
        private TableAndElements _typeProtocol;
        /// <summary>
        /// Top-panel settings string; it stays null unless a derived constructor assigns it, as
        /// settingsForTableF05c does.
        /// </summary>
        protected string basicSettingTopPanel = null;
        /// <summary>
        /// Loaded norm settings in the form key 0x01 value 0x02, repeated once per key; filled by
        /// the base constructor.
        /// </summary>
        protected string basicSettingControlNorm;


        /// <summary>
        /// Picks the settings class by table type: TableF02 gets the ENPL checkbox key, TableF02c
        /// gets the search-row key, and every other type gets generalSettingsForTables; the
        /// control-based F05c classes are not created here.
        /// </summary>
        public static basicSettingsAllClasses LoadFromProtocolCreateTable(
            TableAndElements tableType, Int64 TREk_1_ID,Control control = null )
        {
                switch (tableType)
                {
                    case TableAndElements.TableF02:
                        return new settingsForTableR02(TREk_1_ID, tableType);
                    case TableAndElements.TableF02c:
                        return new settingsForTableR02c(TREk_1_ID, tableType);


                    default:
                        return new generalSettingsForTables(TREk_1_ID, tableType);
                }
            
        }

        public basicSettingsAllClasses( Int64 TREk_1_ID ,TableAndElements typeProtocol)
        {
            // GetBasicValueFromProtocol is virtual and is called from the base constructor, so the
            // most-derived override runs while the derived class's own fields are still
            // unassigned; overrides must not depend on that state.
            basicSettingControlNorm = LoadSettingsFromProtocol(TREk_1_ID, typeProtocol, GetBasicValueFromProtocol());
        }

        #region load

        /// <summary>
        /// Each key is followed by 0x01, so the pattern always ends with a trailing delimiter;
        /// LoadSettingsFromProtocol depends on that delimiter.
        /// </summary>
        protected virtual string GetBasicValueFromProtocol()
        {
            StringBuilder stringBuild = new StringBuilder();
            stringBuild.Append("SettingsNormId").Append((char)0x01);
            stringBuild.Append("SettingsTypeId").Append((char)0x01);
            stringBuild.Append("SettingsSubtypeId").Append((char)0x01);
            stringBuild.Append("SettingsWarnings").Append((char)0x01);
            stringBuild.Append("SettingsCustomValue").Append((char)0x01);
            stringBuild.Append("CheckCoefficientValue").Append((char)0x01);
            stringBuild.Append("ChangeCoefficientValue").Append((char)0x01);
            stringBuild.Append("RequiredIntensity").Append((char)0x01);
            return stringBuild.ToString();
        }

        /// <summary>
        /// Column key pattern for the top panel; the base has none, and loading an empty pattern
        /// gives an empty string.
        /// </summary>
        protected virtual string GetColumnValueFromProtocol()
        {
            return "";
        }

        protected virtual string LoadSettingsFromProtocol(Int64 _trek_1_ID, TableAndElements _typeProtocol, string patternFromProtocol)
        {
            // The trailing 0x01 leaves an empty last token, which the Length - 1 bound skips; for
            // example "A\x01B\x01" splits into A, B and "", giving "A\x01valA\x02B\x01valB\x02".
            // An empty pattern splits into one token and gives an empty result.
            string[] tokenPatterns = patternFromProtocol.Split((char)0x01);
            StringBuilder strBld = new StringBuilder();
            for (int i = 0; i < tokenPatterns.Length - 1; i++)
            {
                string val = Program.protokol.ustawienia.GetCustomControlValue(_trek_1_ID, _typeProtocol, tokenPatterns[i]);
                strBld.Append(tokenPatterns[i]).Append((char)0x01).Append(val).Append((char)0x02);
            }

            return strBld.ToString();
        }
        #endregion load

        #region save 

        protected virtual void SaveSettings(Int64 _trek_1_ID, TableAndElements _typeProtocol, string settingsFromSave)
        {
            // Expects the layout built by LoadSettingsFromProtocol; the trailing 0x02 leaves an
            // empty record with one part, which is skipped like any record that does not have
            // exactly one 0x01.
            string[] tokenSettings = settingsFromSave.Split((char)0x02);
            foreach (var setting in tokenSettings)
            {
                string[] kv = setting.Split((char)0x01);
                if (kv.Length == 2)
                {
                    // An empty value is stored as null rather than as an empty string.
                    if (kv[1] != null && kv[1].Length > 0)
                        Program.protokol.ustawienia.SetCustomControlValue(_trek_1_ID, _typeProtocol, kv[0], kv[1]);
                    else
                        Program.protokol.ustawienia.SetCustomControlValue(_trek_1_ID, _typeProtocol, kv[0], null);
                }
            }

        }
        #endregion save

        /// <summary>
        /// Collects only the direct children of the control that are KryptonCheckBox, in Controls
        /// order; nested checkboxes are not searched. The index in this list is what ties each
        /// checkbox to ColumnNumber{i}. A null control throws.
        /// </summary>
        protected virtual List<object> CreateListOfObjectToCompute(Control control)
        {
            List<object> list = new List<object>();

            for (int i = 0; i < control.Controls.Count; i++)
            {
                if (control.Controls[i] is KryptonCheckBox)
                    list.Add(control.Controls[i]);
            } return list;

        }


        /// <summary>
        /// Unikalny wzorzec dla Norm ustawień dla każdej tabeli klasy dziedziczące powinny nadpisać tą metodę.
        /// </summary>
        /// <returns></returns>
        public virtual string ControlNormBasicSettingsPattern()
        {
            return basicSettingControlNorm;
        }

        /// <summary>
        /// Scans every record and keeps the value of the last one whose key matches and whose value
        /// is non-empty; if none matches, the result is an empty string and defaultValue is not
        /// used. defaultValue is returned only for a matching key that is not listed in the switch.
        /// Example: key "SettingsNormId" in "SettingsNormId\x015\x02SettingsTypeId\x01\x02" returns
        /// "5".
        /// </summary>
        public string getSettingValue(string key, string defaultValue, string settingsParametr)
        {
            string value = "";
            string[] settings = settingsParametr.Split((char)0x02);  // dzieli settingsParametr na tablice stringów ze wszystkiego co po 0x02
            foreach (string setting in settings)
            {
                string[] kv = setting.Split((char)0x01);    // dzieli każdy settingsParametr' na pod stringi
                if (kv.Length == 2 && kv[1] != null && kv[1].Length > 0 && kv[0] == key)
                {
                    switch (kv[0])
                    {
                        case "SettingsNormId":
                            value = kv[1];
                            break;
                        case "SettingsTypeId":
                            value = kv[1];
                            break;
                        case "SettingsSubtypeId":
                            value = kv[1];
                            break;
                        case "SettingsWarnings":
                            value = kv[1];
                            break;
                        case "CheckCoefficientValue":
                            value = kv[1];
                            break;
                        case "ChangeCoefficientValue":
                            // Only this key's value goes through KlasaPomocnicza.ChangeDotOnComma;
                            // every other listed key returns the stored text unchanged.
                            value = KlasaPomocnicza.ChangeDotOnComma(kv[1]);
                            break;
                        case "SettingsCustomValue":
                            value = kv[1];
                            break;
                        case "CheckBoxForChangingStandardsENPL":
                            value = kv[1];
                            break;
                        case "CurrentRowInbwrSearch":
                            value = kv[1];
                            break;
                        case "RequiredIntensity":
                            value = kv[1];
                            break;

                        default:
                            value = defaultValue;
                            break;
                    }
                }


            }
            return value;
        }

        /// <summary>
        /// tą metodę trzeba przypisać do okna w ktorym jest Pn / EN
        /// </summary>
        /// <returns></returns>
        public virtual string TopPanelBasicSettingsPattern()
        {
            // The base has no top-panel pattern; generalSettingsForTables and settingsForTableF05c
            // return basicSettingTopPanel instead.
            return "";

        }

        public virtual void SaveSettingsInProtocol(Int64 _trek_1_ID, TableAndElements _typeProtocol, string test)
        {
            // Writes each complete record in test back to the protocol through SaveSettings.
            SaveSettings(_trek_1_ID, _typeProtocol, test);
        }

        /// <summary>
        /// tą różna wartość w dziedziczacych klasach dla częsci protokołów
        /// </summary>
        /// <returns></returns>
        public virtual string SettingsFromPanelGorny()
        {
            return "";
        }
    }




    //**********************************************************************************


    /// <summary>
    /// Ustawienia ogólne dla tabel.
    /// </summary>

    public class generalSettingsForTables : basicSettingsAllClasses
    {
        private Int64 _trek_1_ID;
        private TableAndElements _typeProtocol;

        public generalSettingsForTables(Int64 TREk_1_ID, TableAndElements typeProtocol)
            : base(TREk_1_ID, typeProtocol)
        {
            this._trek_1_ID = TREk_1_ID;
            this._typeProtocol = typeProtocol;
        }

        public override string TopPanelBasicSettingsPattern()
        {
            // basicSettingTopPanel is never assigned in this class, so this returns null.
            return basicSettingTopPanel;

        }
    }

    




    //******************************
    public class settingsForTableR02 : basicSettingsAllClasses
    {
        private Int64 _trek_1_ID;
        private TableAndElements _typeProtocol;


        public settingsForTableR02(Int64 TREk_1_ID, TableAndElements typeProtocol) : base(TREk_1_ID, typeProtocol)
        {

            _trek_1_ID = TREk_1_ID;
            _typeProtocol = typeProtocol;
        }

        protected override string GetBasicValueFromProtocol()
        {
            // Adds one key after the base keys and keeps the trailing 0x01; because the base
            // constructor calls this override, basicSettingControlNorm for F02 tables also holds
            // CheckBoxForChangingStandardsENPL.
            return base.GetBasicValueFromProtocol() + "CheckBoxForChangingStandardsENPL" + (char)0x01;
        }


        /// <summary>
        /// Public copy of the base loading loop, so outside callers can load any 0x01-terminated
        /// key pattern for a given record and table type.
        /// </summary>
        public string LoadSettings(Int64 _trek_1_ID, TableAndElements _typeProtocol, string patternFromProtocol)
        {
            string[] tokenPatterns = patternFromProtocol.Split((char)0x01);
            StringBuilder strBld = new StringBuilder();
            for (int i = 0; i < tokenPatterns.Length - 1; i++)
            {
                string val = Program.protokol.ustawienia.GetCustomControlValue(_trek_1_ID, _typeProtocol, tokenPatterns[i]);
                strBld.Append(tokenPatterns[i]).Append((char)0x01).Append(val).Append((char)0x02);
            }

            return strBld.ToString();
        }

    }

    //********************************
    public class settingsForTableR02c : basicSettingsAllClasses
    {
        private Int64 _trek_1_ID;
        private TableAndElements _typeProtocol;

        public settingsForTableR02c(Int64 TREk_1_ID, TableAndElements typeProtocol)
            : base(TREk_1_ID, typeProtocol)
        {
            _trek_1_ID = TREk_1_ID;
            _typeProtocol = typeProtocol;
        }

        protected override string GetBasicValueFromProtocol()
        {
            // Adds CurrentRowInbwrSearch to the keys loaded for F02c tables, in the same way the
            // R02 class adds its checkbox key.
            return base.GetBasicValueFromProtocol() + "CurrentRowInbwrSearch" + (char)0x01;
        }

    }



    /// <summary>
    /// Settings for tables that have a row of column checkboxes inside a supplied control; F06b and
    /// F07 derive from it and add nothing.
    /// </summary>
    public class settingsForTableF05c : basicSettingsAllClasses
    {
        protected Int64 _trek_1_ID;
        protected TableAndElements _typeProtocol;
        protected Control _control;

        public settingsForTableF05c(Int64 TREk_1_ID, TableAndElements typeProtocol, Control control)
            : base(TREk_1_ID, typeProtocol)
        {
            _trek_1_ID = TREk_1_ID;
            _typeProtocol = typeProtocol;
            _control = control;
            // Runs after _control is assigned because GetColumnValueFromProtocol reads the
            // checkboxes from it; the base constructor does not call that method, so the control
            // is not needed earlier.
            basicSettingTopPanel = LoadSettingsFromProtocol(TREk_1_ID, typeProtocol, GetColumnValueFromProtocol());
        }


        protected override string GetColumnValueFromProtocol()
        {
            //tworzy listę obiektów
            List<object> list = CreateListOfObjectToCompute(_control);
            // The capacity is only a starting estimate; the builder grows as needed.
            StringBuilder stringBuild = new StringBuilder(("ColumnNumber".Length + 2) * list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                // For three checkboxes this gives
                // "ColumnNumber0\x01ColumnNumber1\x01ColumnNumber2\x01", which again ends in 0x01.
                stringBuild.Append("ColumnNumber").Append(i.ToString()).Append((char)0x01); // 0x01 -delimiter
            }
            return stringBuild.ToString();
        }

        /// <summary>
        /// Metoda tworzy string w celu zapisania w protokole.
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public string CreateDataForSaveInProtocol(string settings)
        {
            // Pairs the i-th token with the i-th checkbox, so settings must have no more tokens
            // than the control has direct checkbox children, or list[i] throws; the trailing empty
            // token is skipped.
            List<object> list = CreateListOfObjectToCompute(_control);
            string zapiszNaProtokol = "";
            string[] tokenSettings = settings.Split((char)0x01);
            for (int i = 0; i < tokenSettings.Length - 1; i++)
            {
                zapiszNaProtokol += SaveSelectParam(list[i], tokenSettings[i]);
            } return zapiszNaProtokol;
        }

        public string SaveSelectParam(object obj, string paramName)
        {
            string str = "";
            StringBuilder stringBuild = new StringBuilder();
            if (obj is KryptonCheckBox)
            {
                KryptonCheckBox check = (KryptonCheckBox)obj;
                if (check.Checked == true)
                {
                    // The record layout here is name 0x02 checkbox name ; Checked 0x01, with 0x02
                    // and 0x01 in the reverse roles of the records LoadSettingsFromProtocol
                    // builds; for example "ColumnNumber0\x02chkA;True\x01".
                    str = stringBuild.Append(paramName).Append((char)0x02).Append(check.Name).Append(';').Append(check.Checked).Append((char)0x01).ToString();
                }
                else
                {
                    str = stringBuild.Append(paramName).Append((char)0x02).Append(check.Name).Append(';').Append(check.Checked).Append((char)0x01).ToString();
                }
            }
            // Objects that are not KryptonCheckBox add an empty string.
            return str;
        }

        public override string TopPanelBasicSettingsPattern()
        {
            return basicSettingTopPanel;
        }

        public override string SettingsFromPanelGorny()
        {
            // Rebuilds the column pattern from the current controls and encodes each checkbox's
            // current Checked state, so the result shows the panel as it is at call time, not the
            // loaded basicSettingTopPanel.
            return CreateDataForSaveInProtocol(GetColumnValueFromProtocol());
        }
    }
    public class settingsForTableF06b : settingsForTableF05c
    {
        public settingsForTableF06b(Int64 TREk_1_ID, TableAndElements typeProtocol, Control control)
            : base(TREk_1_ID, typeProtocol, control)
        {
        }
    }
    public class settingsForTableF07 : settingsForTableF06b
    {
        public settingsForTableF07(Int64 TREk_1_ID, TableAndElements typeProtocol, Control control)
            : base(TREk_1_ID, typeProtocol, control)
        {
        }

    }

}
