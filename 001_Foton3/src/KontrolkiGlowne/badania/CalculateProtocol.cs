/*
 * Computes the overall values of a measurement protocol and checks them against required values
 * taken from norms. An instance is built for one measurement id and one table type. It keeps two
 * settings strings: the norm settings passed in, and manual settings built from saved control
 * values, both in the key/value record format that getSettingValue parses. overallTagsValue maps a
 * result tag to a minimum, maximum, average or ratio over a table column, read through
 * Program.protokol, and scales averages by the maintenance factor. RequiredValue lazily builds
 * RequiredValueCondition objects from norm rows, saved user values and per-type corrections, and
 * CheckRequirement tests values against them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;
using Foton3.KontrolkiGlowne.badania.tabele;
using Foton3.Pomocnicze;

namespace Foton3.KontrolkiGlowne.badania
{
    /// <summary>
    /// Klasa bazowa dla klas obliczeniowych protokołów
    /// </summary>
    public class CalculateProtocol
    {
        public bool isNorm_PN_EN_12464_1;

        private string m_normSetings;
        private string m_manualSettings;
        private long m_trek_1_ID;
        private TableAndElements m_type;
        /// <summary>
        /// Null until RequiredValue first builds it; refreshRequiredValue replaces it on every
        /// call.
        /// </summary>
        private List<RequiredValueCondition> m_requiredValue;
        public TableAndElements Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// Separators of the settings format. Each record is key, m_splitCharOne, value,
        /// m_splitCharTwo, as written by ManualValues and read by getSettingValue.
        /// </summary>
        private char m_splitCharOne = (char)0x1;
        private char m_splitCharTwo = (char)0x2;

        /// <summary>
        /// -1 means no value was set, so the getter asks the database on every read. Any other set
        /// value is returned as is, and setting -1 again restores the query.
        /// </summary>
        private int m_lineNumberTableF05 = -1;
        public int LineNumberTableF05
        {
            get
            {
                if (m_lineNumberTableF05 != -1)
                {
                    return m_lineNumberTableF05;
                }
                int result;
                // A column count that does not parse as an integer yields 0, which makes the F05
                // cases of overallTagsValue fall through to return 0.
                if(Int32.TryParse(Program.protokol.TableAndProtocolElements.ReturnNumberOfColumnsInDataBase(TableAndElements.TableF05,
                    m_trek_1_ID.ToString()), out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                m_lineNumberTableF05 = value;
            }
        }

        /// <summary>
        /// Turns a tag into the row tag form used by required-value rows, e.g. "Uy" becomes
        /// "ROW_Uy", the form refreshRequiredValue compares against.
        /// </summary>
        public virtual string tagRequredNameTranslate(string requiredTag)
        {
            return "ROW_"+requiredTag;
        }

        public virtual bool isPrintedColumn(string name)
        {
            return true;
        }

        /// <summary>
        /// ManualValues reads the control values of these tags into the manual settings string.
        /// </summary>
        public virtual string[] ManualTags()
        {
            return new string[] { "ROW_UGR", "ROW_Ra", "ROW_LumOpr" };
        }

        public virtual string[] OverallTags()
        {
            return new string[] { "AverageE", "Uy" };
        }

        public virtual string[] OverallTagsToPrint()
        {
            return OverallTags();
        }

        public string normPatternToUse = "default";

        /// <summary>
        /// Builds the manual settings string for this measurement id and type: each tag, separator
        /// one, its control value, separator two, then the next tag. A tag gets a record whatever
        /// GetCustomControlValue returns for it.
        /// </summary>
        private string ManualValues()
        {
            StringBuilder stb = new StringBuilder();
            foreach (string tag in ManualTags())
            {
                string val = Program.protokol.ustawienia.GetCustomControlValue(this.m_trek_1_ID, this.m_type, tag);
                stb.Append(tag).Append(this.m_splitCharOne).Append(val).Append(this.m_splitCharTwo);
            }
            return stb.ToString();
        }

        /// <summary>
        /// normSettings must be a non-null string, because getSettingValue calls Contains on it.
        /// The manualSettings argument is stored but then replaced by ManualValues(), so the manual
        /// source always holds the saved control values. The id and type are assigned before that
        /// call because ManualValues reads them.
        /// </summary>
        public CalculateProtocol(long TREk_1_ID, TableAndElements type, string normSettings, string manualSettings = "")
        {
            this.m_type = type;
            this.m_normSetings = normSettings;
            this.m_manualSettings = manualSettings;
            this.m_trek_1_ID = TREk_1_ID;
            this.m_manualSettings = ManualValues();
        }

        /// <summary>
        /// Znajduje wartość dla powierzchni obliczeniowej o podanym tagu
        /// </summary>
        /// <param name="tag">Nazwa tagu</param>
        /// <param name="columnName">Wartość domyślna z pamięci programu- będzie używana tylko w reczi gdy nie znajdzie się odpowiedni tag w private switch</param>
        /// <returns></returns>
        public double overallTagsValue(string tag, string columnName)
        {
            // Any tag not listed here ends in the final return 0, and so does any exception thrown
            // inside a case. The statistics helpers catch their own errors, show a message and
            // give 0.
            try
            {
                switch (tag)
                {
                    // Averages are multiplied by the maintenance factor: an average of 500 with a
                    // factor of 0.8 gives 400, and with the factor switched off the factor is 1,
                    // so 500 is returned. On F07 and F06b tables the numbered tags read their own
                    // column through tableColumnName.
                    case "ModAverageE":
                    case "AverageEhsr":
                    case "AverageEvsr":
                    case "AverageE":
                    case "AverageE1":
                    case "AverageE2":
                    case "AverageE3":
                    case "AverageIntensity":
                        columnName=tableColumnName(tag, columnName);
                        return AverageValue(columnName) * WspolczynnikUtrzymania;
                    // Uniformity is the minimum over the average of the same column, without the
                    // maintenance factor, e.g. a minimum of 300 and an average of 500 give 0.6.
                    case "Uy":
                    case "Uy1":
                    case "Uy2":
                    case "Uy3":
                    case "Uoh":
                    case "Uov":
                        {
                            columnName = tableColumnName(tag, columnName);
                            double min = MinimalValue(columnName);
                            double avg = AverageValue(columnName);
                            return min / avg;
                        }
                    // These report the column maximum. Only the building tags and ULR, LumB and
                    // LumS are remapped, and only on F07 or F06b.
                    case "LUMINANCE":
                    case "ULR":
                    case "MaxEBuldingBS":
                    case "MAXEBuldingDP":
                    case "MAXLBuldingBS":
                    case "MAXLBuldingDP":
                    case "LumB":
                    case "LumS":
                        return MaximalValue(tableColumnName(tag, columnName));
                    case "EMin":
                        return MinimalValue(columnName);
                    // Ratio of the maximum to the minimum of the given column, e.g. 600 over 200
                    // gives 3.
                    case "EmaxEmin":
                    case "EMaxOverMinMiddle":
                        return MaximalValue(columnName) / MinimalValue(columnName);
                    // The threshold is passed as the text "0,5", written with a decimal comma.
                    case "MiddleWay":
                        return Program.protokol.TableAndProtocolElements.centerBeltGreaterOrequalThanMiddleBeltCheckedCondition(m_trek_1_ID, m_type, 
                            "TAB_MIDDLE","TAB_CENTER","0,5");
                    case "Emin":
                        return MinimalValue(columnName);
                    // The F05 cases run only when LineNumberTableF05 is non-zero; otherwise they
                    // break out of the switch and the method returns 0. The database average is a
                    // decimal converted to double through its string form, then scaled by the
                    // maintenance factor.
                    case "AverageLuminanceValue":
                        if (LineNumberTableF05 != 0)
                        {
                            decimal averageValue = Program.protokol.TableAndProtocolElements.DatabaseOperationsInTheProtocol(
                            m_type, columnName, m_trek_1_ID.ToString(), LineNumberTableF05, PerformedDatabaseOperation.AverageOfTheTable);
                            return KlasaPomocnicza.ConvertToDouble(averageValue.ToString()) * WspolczynnikUtrzymania;
                        }
                        break;
                    // Minimum over average of the F05 table, rounded to two places, e.g. 180 / 240
                    // gives 0.75.
                    case "UniformityUo":
                        if (LineNumberTableF05 != 0)
                        {
                            decimal averageValue = Program.protokol.TableAndProtocolElements.DatabaseOperationsInTheProtocol(
                            m_type, columnName, m_trek_1_ID.ToString(), LineNumberTableF05, PerformedDatabaseOperation.AverageOfTheTable);
                            decimal minimalValue = Program.protokol.TableAndProtocolElements.DatabaseOperationsInTheProtocol(
                            m_type, columnName, m_trek_1_ID.ToString(), LineNumberTableF05, PerformedDatabaseOperation.MinimumFromTheTable);
                            return Math.Round(KlasaPomocnicza.ConvertToDouble(minimalValue.ToString()) / KlasaPomocnicza.ConvertToDouble(averageValue.ToString()), 2);
                        }
                        break;
                    case "UniformityUl":
                        if (LineNumberTableF05 != 0)
                        {
                            return KlasaPomocnicza.ConvertToDouble(Program.protokol.TableAndProtocolElements.DatabaseOperationsInTheProtocol(
                                m_type, columnName, m_trek_1_ID.ToString(), LineNumberTableF05, PerformedDatabaseOperation.MinimunFromTheColumn).ToString());
                        }
                        break;
                    // The F05c tags ignore columnName and read fixed columns.
                    case "AverageEF05c":
                        return AverageValue("TAB_Em");
                    case "MinimalEF05c":
                        return MinimalValue("TAB_Em");
                    case "MininamalIlluminationF05c":
                        return MinimalValue("TAB_Em1");
                    case "MininamalIlluminationEscF05c":
                        return MinimalValue("TAB_Em2");
                    //Formularz wyliczania natężenia oświetlenia-środek
                    case "IntensityMiddle":
                        return MinimalValue("TAB_Middle");
                    case "IntensityCenter":
                        columnName = tableColumnName(tag, columnName);
                        return Program.protokol.TableAndProtocolElements.CheckEmptyOfColumnCenter(
                            m_trek_1_ID, m_type, columnName);
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Zamienia nazwy kolumn w tabelach dla formularza od badań magazynu i przemysłu
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private string tableColumnName(string tag, string columnName)
        {
            // Column names are remapped only for F07 and F06b tables. For every other type, and
            // for any tag not listed here, the caller's columnName is returned unchanged. E.g. on
            // F07, AverageE2 and Uy2 both read TAB_Em2.
            if (m_type != TableAndElements.TableF07 && m_type != TableAndElements.TableF06b)
            {
                return columnName;
            }
            if ("MaxEBuldingBS" == tag) return "TAB_Em";
            if ("MAXEBuldingDP" == tag || "AverageE1" == tag || "Uy1"==tag) return "TAB_Em1";
            if ("MAXLBuldingBS" == tag || "AverageE2" == tag || "Uy2" == tag) return "TAB_Em2";
            if ("MAXLBuldingDP" == tag || "AverageE3" == tag || "Uy3" == tag) return "TAB_Em3";
            if ("ULR" == tag) return "TAB_Em4";
            if ("LumB" == tag) return "TAB_Em5";
            if ("LumS" == tag) return "TAB_Em6";
            return columnName;
        }

        /// <summary>
        /// Sprawdza czy wszystkie powierzchnie obliczeniowe spełniają normę
        /// </summary>
        /// <returns></returns>
        public virtual bool overallEvaluate()
        {
            return false;
        }

        #region SetingsObiekt parser

        /// <summary>
        /// Selects which settings string getSettingValue parses: the norm settings given to the
        /// constructor, or the manual string built by ManualValues.
        /// </summary>
        public enum SettingsSource
        {
            Norm,
            Manual
        }

        /// <summary>
        /// Replacing the norm settings leaves the cached RequiredValue list as it is;
        /// refreshRequiredValue rebuilds it.
        /// </summary>
        public string NormSettings
        {
            set
            {
                m_normSetings = value;
            }
        }

        public string ManualSettings
        {
            set
            {
                m_manualSettings = value;
            }
        }

        /// <summary>
        /// The maintenance factor is used only when CheckCoefficientValue is exactly "1"; otherwise
        /// it is 1 and values stay unscaled. The stored value passes through ChangeDotOnComma in
        /// getSettingValue and is then parsed by decimal.TryParse with the current culture. Text
        /// that fails to parse leaves 0, which turns every scaled average into 0.
        /// </summary>
        public double WspolczynnikUtrzymania
        {
            get
            {
                string showWspolczynnikUtrzymania = getSettingValue("CheckCoefficientValue", "", SettingsSource.Norm);
                string wspolczynnikUtrzymania = getSettingValue("ChangeCoefficientValue", "", SettingsSource.Norm);
                if (showWspolczynnikUtrzymania == "1")
                {
                    decimal result;
                    decimal.TryParse(wspolczynnikUtrzymania, out result);
                    return Convert.ToDouble(result);
                }
                return 1d;
            }
        }

        public bool isCheckedWspolczynnikUtrzymania
        {
            get
            {
                return "1" == getSettingValue("CheckCoefficientValue", "", SettingsSource.Norm);
            }
        }

        /// <summary>
        /// True only when RequiredIntensity is exactly "0"; a missing key yields "" and so gives
        /// false.
        /// </summary>
        public bool UseModdedIntensity
        {
            get
            {
                return "0" == getSettingValue("RequiredIntensity", "", SettingsSource.Norm);
            }
        }

        /// <summary>
        /// The table type is passed as its integer enum value in text form.
        /// </summary>
        public DataTable ProtocolNorms
        {
            get
            {
                return Program.protokol.norms.NormsData_GetNormsListForNormType(
                    KlasaPomocnicza.EnumTo<int>(this.m_type).ToString());
            }
        }

        public DataTable getNormsType(string normID)
        {
            return Program.protokol.norms.NormsData_GetTypesForNorm(normID,
                KlasaPomocnicza.EnumTo<int>(this.m_type).ToString());
        }
        /// <summary>
        /// Szuka podtypów dla aktualnego typu
        /// </summary>
        /// <param name="typeID">ID-Norm_NormSub_NormType</param>
        /// <returns></returns>
        public DataTable getSubType(string typeID)
        {
            return Program.protokol.norms.NormsData_GetSubtypesForType(typeID);
        }

        /// <summary>
        /// Returns the stored id for the key as an int, or 0 when the key is missing, empty or not
        /// an integer, or when reading throws.
        /// </summary>
        public int selectedNormsId(string key)
        {
            try
            {
                string id = getSettingValue(key, "", SettingsSource.Norm);
                int result;
                if (id != null && id.Length > 0 && Int32.TryParse(id, out result))
                {
                    return result;
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Value of a manual tag (ManualTags), "" when not set.
        /// </summary>
        public string getSettingValue(string key)
        {
            return getSettingValue(key, "", SettingsSource.Manual);
        }

        /// <summary>
        /// Example with records "Uy&lt;1&gt;0.4&lt;2&gt;Uy1&lt;1&gt;0.5&lt;2&gt;" (separators shown
        /// as &lt;1&gt; and &lt;2&gt;) and key "Uy": both records contain "Uy", so the loop keeps
        /// the one whose name equals the key and returns its value 0.4 after ChangeDotOnComma. A
        /// key that occurs nowhere in the string returns defaultValue at once.
        /// </summary>
        public string getSettingValue(string key, string defaultValue, SettingsSource source)
        {
            string parsedString = source == SettingsSource.Manual ? this.m_manualSettings : this.m_normSetings;
            if (!parsedString.Contains(key))
            {
                return defaultValue;
            }
            // Splitting on separator two gives one entry per record.
            var spl_key = new List<string>(parsedString.Split(new char[] { m_splitCharTwo }));
            List<string> spll_name_1 = spl_key.FindAll(x => x.Contains(key));
            string name_1 = "";
            // A single record containing the key is used directly. With several, only a record
            // whose name equals the key exactly is kept, and if more than one does, the last one
            // wins.
            if(spll_name_1.Count == 1)
            {
                name_1 = spll_name_1[0];
            }
            else if (spll_name_1.Count > 0)
            {
                //czyszczenie kluczy czyli usuwanie klucza:data jeżeli klucz i drugi klucz zawierają się w sobie
                //np.: poprzedni-aktualny
                foreach (string item in spll_name_1)
                {
                    string[] spl_val = item.Split(new char[] { m_splitCharOne });
                    if(spl_val.Length==2 && spl_val[0]==key)
                    {
                        name_1 = item;
                    }
                }
            }
            // The chosen record must split into exactly a name and a value. Anything else,
            // including the case where no record was chosen, yields defaultValue.
            string[] spl_1 = name_1.Split(new char[] { m_splitCharOne });
            if (spl_1.Length != 2)
            {
                return defaultValue;
            }
            // SettingsWarnings values are returned raw; every other value goes through
            // ChangeDotOnComma.
            if (spl_1[0] == "SettingsWarnings")
            {
                return spl_1[1];
            }
            return KlasaPomocnicza.ChangeDotOnComma(spl_1[1]);
        }

        /// <summary>
        /// With getOnlyFromSettings, or when the norm string lacks the name, the saved control
        /// value is used. Otherwise the norm value is used, with "true" as its default. Text that
        /// is not a bool, and any exception, gives true.
        /// </summary>
        public bool getSettingsCheckBoxState(string name, bool getOnlyFromSettings = false)
        {
            try
            {
                string result = "true";
                if (getOnlyFromSettings)
                {
                    result = Program.protokol.ustawienia.GetCustomControlValue(m_trek_1_ID, m_type, name);
                }
                else
                {
                    result = this.m_normSetings.Contains(name) ?
        getSettingValue(name, result, SettingsSource.Norm) :
        Program.protokol.ustawienia.GetCustomControlValue(m_trek_1_ID, m_type, name);
                }
                bool value = false;
                if (Boolean.TryParse(result, out value))
                {
                    return value;
                }
                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        #endregion

        #region Wartości wymagane
        /// <summary>
        /// Built on first access and then cached. A missing SettingsSubtypeId gives an empty list;
        /// otherwise refreshRequiredValue loads the list. normPatternToUse is read during that
        /// build, so a later change has no effect until refreshRequiredValue runs again.
        /// </summary>
        public List<RequiredValueCondition> RequiredValue
        {
            get
            {
                if (this.m_requiredValue == null)
                {
                    string key = getSettingValue("SettingsSubtypeId", "", SettingsSource.Norm);
                    this.m_requiredValue = (key == "") ? new List<RequiredValueCondition>() : refreshRequiredValue(key, this.m_type, null);
                }
                return this.m_requiredValue;
            }
        }

        /// <summary>
        /// The first condition with exactly this tag decides. A tag with no condition counts as not
        /// met.
        /// </summary>
        protected bool CheckRequirement(string tagName, double value)
        {
            foreach(RequiredValueCondition condition in RequiredValue)
            {
                if (condition.TagName.Equals(tagName))
                {
                    return condition.IsCorrect(value);
                }
            }
            return false;
        }

        /// <summary>
        /// Szuka wymaganych nasryceń na podstawie typu kalkulacji i typu pomiaru
        /// </summary>
        /// <param name="subTypeValue"></param>
        /// <param name="tableTyp"></param>
        /// <returns></returns>
        public List<RequiredValueCondition> refreshRequiredValue(string subTypeValue, TableAndElements tableTyp, Dictionary<string,string> savedRequiredValue=null)
        {
            // When no saved values are passed, they come from the SettingsCustomValue norm
            // setting, in LoadRequiredValue's tag/value format. A non-empty dictionary passed in
            // is used as given.
            if (savedRequiredValue == null || savedRequiredValue.Count == 0)
            {
                savedRequiredValue = LoadRequiredValue(getSettingValue("SettingsCustomValue", "", SettingsSource.Norm));
            }
            // The cache is replaced here, so calling this method directly also changes what
            // RequiredValue returns.
            m_requiredValue = new List<RequiredValueCondition>();
            DataTable requiredValueTable = Program.protokol.norms.Requiredvalue_forSubType(subTypeValue, tableTyp);
            DataTable requiredValueAfterCorrect = CheckingCorrectnessOfRequiredValuesLoad(requiredValueTable);
            if (requiredValueAfterCorrect == null)
            {
                return null;
            }
            foreach (DataRow rowRequiredValue in requiredValueAfterCorrect.Rows)
            {
                // Rows that the pattern check in CheckingCorrectnessOfRequiredValuesLoad marked
                // false are skipped.
                if (KlasaPomocnicza.ConvertObjectTo<bool>(rowRequiredValue["Participation"]))
                {
                    string requiredTag = rowRequiredValue["REQ_TagName"].ToString();
                    string currentRequiredValue = "";
                    if(savedRequiredValue.ContainsKey(requiredTag))
                    {
                        currentRequiredValue = KlasaPomocnicza.ChangeDotOnComma(savedRequiredValue[requiredTag]);
                    }
                    /*
                     1-Greater
        2-Greater or equal
        3-Lesser
        4-Lesser or equal
        5-Equal  
                     */
                    int sign;
                    // A sign that does not parse leaves 0 and, like any value outside 1..4, falls
                    // to Equal. A required value that does not parse leaves 0.
                    int.TryParse(rowRequiredValue["REQ_sign"].ToString(), out sign);
                    double requiredVal;
                    double.TryParse(KlasaPomocnicza.ChangeDotOnComma(rowRequiredValue["REQ_Value"].ToString()), out requiredVal);
                    // Required average illuminance and uniformity are corrected per table type,
                    // e.g. on TableF04b a norm value of 300 becomes 75, and any Uy requirement
                    // becomes 0.4.
                    if(requiredTag == "ROW_AverageE" || requiredTag == "ROW_ModAverageE")
                    {
                        requiredVal = calculateReqValue(requiredVal);
                    }else if(requiredTag == "ROW_Uy")
                    {
                        requiredVal = correctUy(requiredVal);
                    }
                    double userRequired;
                    // userRequired is 0 when the tag has no saved value or the value does not
                    // parse. The raw saved text is also passed into the condition.
                    double.TryParse(currentRequiredValue, out userRequired);
                    RequiredValueCondition.ConditionType whichCondition;
                    switch (sign)
                    {
                        case 1:
                            whichCondition = RequiredValueCondition.ConditionType.Greater;
                            break;
                        case 2:
                            whichCondition = RequiredValueCondition.ConditionType.GreaterOrEqual;
                            break;
                        case 3:
                            whichCondition = RequiredValueCondition.ConditionType.Lesser;
                            break;
                        case 4:
                            whichCondition = RequiredValueCondition.ConditionType.LesserOrEqual;
                            break;
                        default:
                            whichCondition = RequiredValueCondition.ConditionType.Equal;
                            break;
                    }
                    m_requiredValue.Add(new RequiredValueCondition(requiredTag,
                        whichCondition, requiredVal, userRequired,
                        rowRequiredValue["REQ_Description"].ToString(), currentRequiredValue));
                }
            }
            return m_requiredValue;
        }

        /// <summary>
        /// Uy requirement per table family: F03b and F04b variants get 0.4, F03c variants get 0.1,
        /// and all other types keep the norm value.
        /// </summary>
        private double correctUy(double value)
        {
            switch (this.m_type)
            {
                case TableAndElements.TableF03b:
                case TableAndElements.TableF03bGOR:
                case TableAndElements.TableF03bENE:
                    return 0.4;
                case TableAndElements.TableF03c:
                case TableAndElements.TableF03cGOR:
                case TableAndElements.TableF03cENE:
                    return 0.1;
                case TableAndElements.TableF04b:
                case TableAndElements.TableF04bGOR:
                case TableAndElements.TableF04bENE:
                    return 0.4;
                default:
                    return value;
            }
        }

        private double calculateReqValue(double value)
        {
            switch (this.m_type)
            {
                case TableAndElements.TableF03b:
                case TableAndElements.TableF03bGOR:
                case TableAndElements.TableF03bENE:
                    return correctRequiredValueBezOtoczenia(value);
                case TableAndElements.TableF03c:
                case TableAndElements.TableF03cGOR:
                case TableAndElements.TableF03cENE:
                    return correctRequiredTla(value);
                case TableAndElements.TableF04b:
                case TableAndElements.TableF04bGOR:
                case TableAndElements.TableF04bENE:
                    return correctRequiredOtoczenieZew(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// Steps a requirement down one level: values up to 150 stay unchanged, 200 becomes 150,
        /// 300 becomes 200, 500 becomes 300, and any other value above 150 (e.g. 250 or 750)
        /// becomes 500.
        /// </summary>
        private double correctRequiredValueBezOtoczenia(double value)
        {
            if (value <= 150)
                return value;
            if (value == 200)
                return 150;
            if (value == 300)
                return 200;
            if (value == 500)
                return 300;
            return 500;
        }

        /// <summary>
        /// One third of the stepped value, rounded to two places: 500 steps to 300 and gives 100,
        /// while 100 stays 100 and gives 33.33.
        /// </summary>
        private double correctRequiredTla(double value)
        {
            return Math.Round(correctRequiredValueBezOtoczenia(value) / 3, 2);
        }

        /// <summary>
        /// Maps a requirement as follows: below 50 gives 0, 50 to 100 gives 20, 150 gives 30, 200
        /// gives 50, 300 gives 75, and anything else (e.g. 120 or 500) gives 100.
        /// </summary>
        private double correctRequiredOtoczenieZew(double value)
        {
            if (value < 50)
                return 0;
            if (value <= 100)
                return 20;
            if (value == 150)
                return 30;
            if (value == 200)
                return 50;
            if (value == 300)
                return 75;
            return 100;
        }

        /// <summary>
        /// Returns a copy with an added Participation column, one flag per row, set by the pattern
        /// check for this type and normPatternToUse. The copy keeps row order, so index i addresses
        /// the same row in both tables.
        /// </summary>
        private DataTable CheckingCorrectnessOfRequiredValuesLoad(DataTable dataTable)
        {
            DataTable newDataTable = dataTable.Copy();
            DataColumn column = new DataColumn();
            column.ColumnName = "Participation";
            newDataTable.Columns.Add(column);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                if (Program.wzorzec.OrForGivenKeyListContainAppropriateValue(
                    this.m_type, dataTable.Rows[i]["REQ_TagName"].ToString(), normPatternToUse))
                {
                    newDataTable.Rows[i]["Participation"] = true;
                }
                else
                {
                    newDataTable.Rows[i]["Participation"] = false;
                }
            }
            return newDataTable;
        }

        /// <summary>
        /// różni się od starego działania tym, że pobiera wartości z bazy a nie wykonuje obliczenia
        /// </summary>
        /// <param name="_requiredvalue"></param>
        public Dictionary<string, string> LoadRequiredValue(string _requiredvalue)
        {
            // Expects "tag/value" pairs, each ended by '#'. The loop stops before the last piece,
            // which is whatever follows the final '#'. So "ROW_Uy/0.4#ROW_AverageE/500#" gives two
            // entries, while without the trailing '#' the last pair is dropped. An empty string
            // gives no entries; a repeated tag makes Add throw, and a piece without '/' throws on
            // pole[1].
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string[] requiredvalue = _requiredvalue.Split('#');
            for (int i = 0; i <= requiredvalue.Length - 2; i++)
            {
                string[] pole = requiredvalue[i].Split('/');
                dict.Add(pole[0], pole[1]);
            }
            return dict;
        }
        #endregion

        #region Wartości wyliczane

        /// <summary>
        /// Shared path of the statistics helpers below, which pass MIN, MAX, AVG, COUNT or SUM. An
        /// exception is shown in a message box and 0 is returned, so to callers a failed query
        /// looks like a zero value.
        /// </summary>
        private double GetCalculatedValue(string column, string TypeOfCount)
        {
            double value = 0;
            try
            {
                value = Program.protokol.TableAndProtocolElements.CountMinMaxAvg(m_trek_1_ID, m_type, column, TypeOfCount);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return value;
        }

        /// <summary>
        /// Passes the condition value of the first RequiredValue entry and the maintenance factor
        /// as text. With an empty list the index throws, the message is shown, and 0 is returned.
        /// </summary>
        protected double GetCalculatedValue2(string column)
        {
            double value = 0;
            try
            {
                value = Program.protokol.TableAndProtocolElements.conditionFirstInFamillyTableR02Form(m_trek_1_ID, m_type, 
                    column, this.RequiredValue[0].WhichConditionValue.ToString(), WspolczynnikUtrzymania.ToString());
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return value;
        }

        protected double MinimalValue(string column)
        {
            return GetCalculatedValue(column, "MIN");
        }

        protected double MaximalValue(string column)
        {
            return GetCalculatedValue(column, "MAX");
        }

        protected double AverageValue(string column)
        {
            return GetCalculatedValue(column, "AVG");
        }

        protected double CountValues(string column)
        {
            return GetCalculatedValue(column, "COUNT");
        }

        protected double SumValues(string column)
        {
            return GetCalculatedValue(column, "SUM");
        }

        #endregion
    }
}
