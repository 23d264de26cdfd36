/*
 * Evaluates lighting measurement protocols, with one subclass of CalculateProtocol per protocol
 * form, each bound to a TableAndElements value that is either fixed or supplied by the caller.
 * Each subclass declares the rows filled in by hand (ManualTags) and the summary tags it works out
 * (OverallTags), and overrides overallEvaluate to return one pass/fail verdict. Most evaluations
 * take the minimum and average of a measurement table through base helpers, or read ready summary
 * tags through overallTagsValue. They derive values such as Uy, pass them to CheckRequirement
 * against named requirement rows, then read manual verdicts through getSettingValue, returning
 * false at the first failure. Several forms gate their checks, printed columns and printed tags on
 * the same NumberCheckBox states, and map summary tags to requirement rows in
 * tagRequredNameTranslate.
 */
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.Protocol;
using System;

namespace Foton3.KontrolkiGlowne.badania
{
    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF02eProtocol : CalculateProtocol
    {
        /// <summary>
        /// Binds this evaluator to TableAndElements.TableF02e and passes the id and normSettings
        /// unchanged to the base constructor.
        /// </summary>
        public CalculateF02eProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF02e, normSettings) { }
        public override string[] ManualTags()
        {
            // Rows entered by hand; overallEvaluate reads two of them, ROW_LumOpr and
            // ROW_WorkingTime, as verdict strings.
            return new string[] { "ROW_LumOpr", "ROW_WorkingTime", "ROW_WorkingTime_Hour" };
        }

        public override string[] OverallTags()
        {
            // The only summary tag this form declares.
            return new string[] { "Emin" };
        }

        /// <summary>
        /// Runs one numeric requirement check on TAB_Em, then two manual verdicts, and returns
        /// false at the first that fails.
        /// </summary>
        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";
            string tagValueWaya = "ROW_AverageE";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            // The numeric check runs first, so when it fails neither manual verdict is read.
            if (CheckRequirement(tagValueWaya, Emin) == false)
                return false;

            // A manual row fails the protocol only when its value is exactly the string "Nie
            // spełnia"; any other value lets evaluation go on to the next check.
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;
            if (getSettingValue("ROW_WorkingTime") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF02Protocol : CalculateProtocol
    {
        /// <summary>
        /// Same construction pattern, fixed to TableAndElements.TableF02.
        /// </summary>
        public CalculateF02Protocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF02, normSettings) { }
        public override string[] ManualTags()
        {
            // Rows entered by hand for this form; overallEvaluate also reads ROW_UGR and
            // ROW_LumOpr through getSettingValue.
            return new string[] { "ROW_Ra", "ROW_WorkingTime", "ROW_WorkingTime_Hour" };
        }

        public override string[] OverallTags()
        {
            // Summary tags declared for this form; overallEvaluate reads MiddleWay itself through
            // overallTagsValue.
            return new string[] { "MiddleWay", "IntensityMiddle", "EMaxOverMinMiddle" };
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: two TAB_MIDDLE values against
        /// ROW_IntensityMiddle, four manual verdicts, the MiddleWay and IntensityCenter tags that
        /// must equal zero, and finally the Emax to Emin ratio. Reaching the end means all nine
        /// checks passed.
        /// </summary>
        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_MIDDLE";
            string tableNameCenter = "TAB_CENTER";

            // The ratio check below uses the maximum over the minimum.
            double Emin = MinimalValue(tableNameWaya);
            // Both extremes are read before any check so the closing ratio test uses the same
            // table. Example: Emax 800 and Emin 20 give 40, which passes because only values above
            // 40 fail, while Emax 900 gives 45 and fails. An Emin of 0 with a positive Emax gives
            // positive infinity, which fails.
            double Emax = MaximalValue(tableNameWaya);
            // The average comes from the AverageIntensity summary tag of TAB_MIDDLE, not from
            // AverageValue, while the minimum and maximum come from the table helpers.
            if (CheckRequirement("ROW_IntensityMiddle", overallTagsValue("AverageIntensity", tableNameWaya)) == false)
                return false;
            if (CheckRequirement("ROW_IntensityMiddle", Emin) == false)
                return false;
            // The manual verdicts are read only after both numeric checks have passed; each
            // compares against the exact string "Nie spełnia".
            if (getSettingValue("ROW_UGR") == "Nie spełnia") return false;
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;
            if (getSettingValue("ROW_WorkingTime") == "Nie spełnia") return false;

            //Pozioma środkowa powinna być 0!
            if (overallTagsValue("MiddleWay", tableNameWaya) != 0) { return false; }
            //Pionowa środkowa powinna być 0!
            if (overallTagsValue("IntensityCenter", tableNameCenter) != 0) { return false; }
            //Stosunek Emax do Emin powinien być <40 dla przekroju środkowego
            if (Emax / Emin > 40) { return false; }

            // The two zero tests read TAB_MIDDLE and TAB_CENTER, so both tables feed the verdict.
            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF03aProtocol : CalculateProtocol
    {
        /// <summary>
        /// The table comes from the caller instead of being fixed, so one class can serve several
        /// tables with the same rules.
        /// </summary>
        public CalculateF03aProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, table, normSettings) { }
        public override string[] ManualTags()
        {
            // The three manual rows listed here are the same three that overallEvaluate reads as
            // verdicts.
            return new string[] { "ROW_UGR", "ROW_Ra", "ROW_LumOpr" };
        }

        public override string[] OverallTags()
        {
            // UseModdedIntensity chooses which average tag is listed. overallEvaluate uses the
            // same flag to choose the matching requirement row, so both places must change
            // together.
            return new string[] { UseModdedIntensity ? "ModAverageE" : "AverageE", "Uy" };
        }

        /// <summary>
        /// Two numeric checks on TAB_Em, scaled average first and then Uy, followed by three manual
        /// verdicts.
        /// </summary>
        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            // Uy is minimum over average. Example: minimum 300 and average 500 give Uy 0.6. An
            // average of 0 gives infinity or NaN instead of an exception.
            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            // The average is multiplied by WspolczynnikUtrzymania before comparison: an average of
            // 500 with a factor of 0.8 is checked as 400. Uy below is checked as computed from the
            // unscaled minimum and average.
            if (CheckRequirement(UseModdedIntensity ? "ROW_ModAverageE" : "ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            // Manual verdicts are read only once both numeric checks have passed.
            if (getSettingValue("ROW_UGR") == "Nie spełnia") return false;
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF03bProtocol : CalculateProtocol
    {
        /// <summary>
        /// Table supplied by the caller, as in CalculateF03aProtocol.
        /// </summary>
        public CalculateF03bProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, table, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_UGR", "ROW_Ra", "ROW_LumOpr" };
        }

        public override string[] OverallTags()
        {
            // The tag name depends on UseModdedIntensity at the moment of the call, not at
            // construction.
            return new string[] { UseModdedIntensity ? "ModAverageE" : "AverageE", "Uy" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            // Uy is minimum over average, as in the other variants of this group.
            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            // With UseModdedIntensity set, the same scaled average is compared with
            // ROW_ModAverageE instead of ROW_AverageE; only the requirement row changes, not the
            // value.
            if (CheckRequirement(UseModdedIntensity ? "ROW_ModAverageE" : "ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            // Any manual row equal to "Nie spełnia" fails the protocol; the order of these lines
            // only affects which rows get read.
            if (getSettingValue("ROW_UGR") == "Nie spełnia") return false;
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF03cProtocol : CalculateProtocol
    {
        /// <summary>
        /// Table supplied by the caller, as in CalculateF03aProtocol.
        /// </summary>
        public CalculateF03cProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, table, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_UGR", "ROW_Ra", "ROW_LumOpr" };
        }

        public override string[] OverallTags()
        {
            return new string[] { UseModdedIntensity ? "ModAverageE" : "AverageE", "Uy" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            // Uy is minimum over average, as in the other variants of this group.
            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            // Scaling and row choice match the F03a and F03b forms: the scaled average is checked
            // against the row picked by UseModdedIntensity.
            if (CheckRequirement(UseModdedIntensity ? "ROW_ModAverageE" : "ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            // Uy is compared unscaled; a failure here skips the manual verdicts below.
            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            if (getSettingValue("ROW_UGR") == "Nie spełnia") return false;
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF04aProtocol : CalculateProtocol
    {
        /// <summary>
        /// Table supplied by the caller.
        /// </summary>
        public CalculateF04aProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, table, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_UGR", "ROW_Ra", "ROW_LumOpr" };
        }

        public override string[] OverallTags()
        {
            // Unlike the neighbouring variants, this form always lists AverageE and has no
            // UseModdedIntensity switch.
            return new string[] { "AverageE", "Uy" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            // The scaled average is always checked against ROW_AverageE here, whatever
            // UseModdedIntensity holds.
            if (CheckRequirement("ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            if (getSettingValue("ROW_UGR") == "Nie spełnia") return false;
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF04bProtocol : CalculateProtocol
    {
        /// <summary>
        /// Table supplied by the caller.
        /// </summary>
        public CalculateF04bProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, table, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_UGR", "ROW_Ra", "ROW_LumOpr" };
        }

        public override string[] OverallTags()
        {
            return new string[] { UseModdedIntensity ? "ModAverageE" : "AverageE", "Uy" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            // As in the F03 forms, UseModdedIntensity picks the requirement row for the scaled
            // average, and OverallTags picks the matching tag with the same flag.
            if (CheckRequirement(UseModdedIntensity ? "ROW_ModAverageE" : "ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            if (getSettingValue("ROW_UGR") == "Nie spełnia") return false;
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF05bProtocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF05b.
        /// </summary>
        public CalculateF05bProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF05b, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_FTi" };
        }

        public override string[] OverallTags()
        {
            return new string[] { "AverageE", "Uy" };
        }

        /// <summary>
        /// Only the two numeric checks decide this verdict; no manual row is read here.
        /// </summary>
        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            // Average scaled by WspolczynnikUtrzymania, Uy compared as computed.
            if (CheckRequirement("ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF05cProtocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF05c.
        /// </summary>
        public CalculateF05cProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF05c, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_FTi" };
        }

        public override string[] OverallTags()
        {
            // These four tag names also appear in tagRequredNameTranslate and OverallTagsToPrint,
            // so renaming one means changing all three places.
            return new string[] { "AverageEF05c", "MinimalEF05c", "MininamalIlluminationF05c", "MininamalIlluminationEscF05c" };
        }

        public override bool overallEvaluate()
        {
            // The ROW_FTi verdict is checked first and does not depend on any checkbox.
            if (getSettingValue("ROW_FTi") == "Nie spełnia") return false;

            // NumberCheckBox0 enables the average and minimum pair. Both values come from summary
            // tags read with an empty table name, not from the table helpers.
            if (getSettingsCheckBoxState("NumberCheckBox0", false)) { 
                double minE = overallTagsValue("MinimalEF05c", "");
                double avgE = overallTagsValue("AverageEF05c", "");
    
                // Only the average is scaled: an average of 250 with a factor of 0.8 is checked as
                // 200, while the minimum is compared as read.
                if (CheckRequirement("ROW_AverageE", avgE * WspolczynnikUtrzymania) == false)
                    return false;
    
                if (CheckRequirement("ROW_EMin", minE) == false)
                    return false;
            }
            
            // NumberCheckBox1 enables the ROW_Emin_Vertical check alone.
            if (getSettingsCheckBoxState("NumberCheckBox1", false))
            {
                if (CheckRequirement("ROW_Emin_Vertical", overallTagsValue("MininamalIlluminationF05c", "")) == false)
                    return false;
            }

            // NumberCheckBox2 enables the ROW_Emin_Semi_Cylindrical check alone.
            if (getSettingsCheckBoxState("NumberCheckBox2", false))
            {
                if (CheckRequirement("ROW_Emin_Semi_Cylindrical", overallTagsValue("MininamalIlluminationEscF05c", "")) == false)
                    return false;
            }

            // With all three boxes off, only the ROW_FTi verdict can fail the protocol.
            return true;
        }

        /// <summary>
        /// Maps each of the four summary tags to the requirement row that overallEvaluate checks it
        /// against; any other tag falls through to the base mapping.
        /// </summary>
        public override string tagRequredNameTranslate(string requiredTag)
        {
            if (requiredTag == "AverageEF05c") return "ROW_AverageE";
            if (requiredTag == "MinimalEF05c") return "ROW_EMin";
            if (requiredTag == "MininamalIlluminationF05c") return "ROW_Emin_Vertical";
            if (requiredTag == "MininamalIlluminationEscF05c") return "ROW_Emin_Semi_Cylindrical";
            return base.tagRequredNameTranslate(requiredTag);
        }

        /// <summary>
        /// Columns TAB_Em, TAB_Em1 and TAB_Em2 are printed only when the same box that enables
        /// their check is set, so printing and evaluation stay in step; other names go to the base.
        /// </summary>
        public override bool isPrintedColumn(String name)
        {
            if ("TAB_Em" == name) return getSettingsCheckBoxState("NumberCheckBox0", false);
            if ("TAB_Em1" == name) return getSettingsCheckBoxState("NumberCheckBox1", false);
            if ("TAB_Em2" == name) return getSettingsCheckBoxState("NumberCheckBox2", false);
            return base.isPrintedColumn(name);
        }

        /// <summary>
        /// Builds the printed tag list in a fixed order, with the average before the minimum. When
        /// no box is set it returns an empty array.
        /// </summary>
        public override string[] OverallTagsToPrint()
        {
            System.Collections.Generic.List<string> retList = new System.Collections.Generic.List<string>();

            if (getSettingsCheckBoxState("NumberCheckBox0", false))
            {
                retList.Add("AverageEF05c");
                retList.Add("MinimalEF05c");
            }

            if (getSettingsCheckBoxState("NumberCheckBox1", false))
                retList.Add("MininamalIlluminationF05c");

            if (getSettingsCheckBoxState("NumberCheckBox2", false))
                retList.Add("MininamalIlluminationEscF05c");

            return retList.ToArray();
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF05fProtocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF05f.
        /// </summary>
        public CalculateF05fProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF05f, normSettings) { }
        public override string[] ManualTags()
        {
            // No manual rows, so the verdict rests on the numeric checks alone.
            return new string[] { };
        }

        public override string[] OverallTags()
        {
            return new string[] { "AverageE", "Uy" };
        }

        /// <summary>
        /// Same pair of checks as the F05b form: scaled average, then unscaled Uy, both from
        /// TAB_Em.
        /// </summary>
        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            double Uy = Emin / Eaverage;

            if (CheckRequirement("ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF05gProtocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF05g.
        /// </summary>
        public CalculateF05gProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF05g, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { };
        }

        public override string[] OverallTags()
        {
            return new string[] { "EMin" };
        }

        /// <summary>
        /// Only the minimum of TAB_Em decides this form; no average or uniformity is computed.
        /// </summary>
        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";
            double Emin = MinimalValue(tableNameWaya);

            // The minimum is scaled before comparison: Emin 50 with a factor of 0.8 is checked as
            // 40.
            if (CheckRequirement("ROW_EMin", Emin * WspolczynnikUtrzymania) == false)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF05hProtocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF05h.
        /// </summary>
        public CalculateF05hProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF05h, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { };
        }

        public override string[] OverallTags()
        {
            return new string[] { "EMin" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";
            double Emin = MinimalValue(tableNameWaya);

            // Same single scaled-minimum check as the F05g form.
            if (CheckRequirement("ROW_EMin", Emin * WspolczynnikUtrzymania) == false)
                return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia - drogi 
    /// </summary>
    class CalculateF05Protocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF05.
        /// </summary>
        public CalculateF05Protocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF05, normSettings) { }

        public override string[] ManualTags()
        {
            // Both manual rows are read as verdicts after the three numeric checks.
            return new string[] { "ROW_RoadsideLighting", "ROW_ThresholdIncrease" };
        }

        public override string[] OverallTags()
        {
            return new string[] { "AverageLuminanceValue", "UniformityUl", "UniformityUo" };
        }

        public override bool overallEvaluate()
        {
            // All three values are summary tags of TAB_EmLine read through overallTagsValue;
            // nothing is computed from raw points here.
            double lsr = overallTagsValue("AverageLuminanceValue", "TAB_EmLine");
            double uo = overallTagsValue("UniformityUo", "TAB_EmLine");
            double ul = overallTagsValue("UniformityUl", "TAB_EmLine");

            // Only the average luminance is scaled by WspolczynnikUtrzymania; the two uniformity
            // values are compared as read.
            if (CheckRequirement("ROW_Lsr", lsr * WspolczynnikUtrzymania) == false) return false;
            if (CheckRequirement("ROW_Uo", uo) == false) return false;
            if (CheckRequirement("ROW_Ul", ul) == false) return false;

            // A "Nie spełnia" in either row fails the protocol; swapping these lines changes which
            // rows are read, not the result.
            if (getSettingValue("ROW_ThresholdIncrease") == "Nie spełnia") return false;
            if (getSettingValue("ROW_RoadsideLighting") == "Nie spełnia") return false;

            return true;
        }

        /// <summary>
        /// Maps the three summary tags to the requirement rows used in overallEvaluate; other tags
        /// go to the base mapping.
        /// </summary>
        public override string tagRequredNameTranslate(string requiredTag)
        {
            if (requiredTag == "AverageLuminanceValue") return "ROW_Lsr";
            if (requiredTag == "UniformityUo") return "ROW_Uo";
            if (requiredTag == "UniformityUl") return "ROW_Ul";
            return base.tagRequredNameTranslate(requiredTag);
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF06aProtocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF06a.
        /// </summary>
        public CalculateF06aProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF06a, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_Ra", "ROW_ActionTime" };
        }

        public override string[] OverallTags()
        {
            return new string[] { "AverageE", "Uy" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            // Example: minimum 150 and average 300 give Uy 0.5.
            double Uy = Emin / Eaverage;

            // The average is scaled before comparison and Uy is not, as in the F03 forms.
            if (CheckRequirement("ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            // Manual verdicts for ROW_Ra and ROW_ActionTime come after both numeric checks.
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_ActionTime") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF06bProtocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF06b.
        /// </summary>
        public CalculateF06bProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF06b, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { };
        }

        public override string[] OverallTags()
        {
            // Four average and Uy pairs, one per table TAB_Em to TAB_Em3, with suffixes 1 to 3
            // matching NumberCheckBox1 to NumberCheckBox3.
            return new string[] { "AverageE", "Uy" , "AverageE1", "Uy1", "AverageE2", "Uy2", "AverageE3", "Uy3"};
        }

        /// <summary>
        /// Each set checkbox enables one table's pair of checks; every table is compared against
        /// the same ROW_AverageE and ROW_Uy rows.
        /// </summary>
        public override bool overallEvaluate()
        {
            if (getSettingsCheckBoxState("NumberCheckBox0", false))
            {
                // Values come from summary tags and are compared as read, without the
                // WspolczynnikUtrzymania scaling that the F06a form applies.
                double Eaverage = overallTagsValue("AverageE", "TAB_Em");
                double Uy = overallTagsValue("Uy", "TAB_Em");

                if (CheckRequirement("ROW_AverageE", Eaverage) == false)
                    return false;

                if (CheckRequirement("ROW_Uy", Uy) == false)
                    return false;
            }
            // Second table; its block runs only if no earlier enabled table has already failed.
            if (getSettingsCheckBoxState("NumberCheckBox1", false))
            {
                double Eaverage = overallTagsValue("AverageE1", "TAB_Em1");
                double Uy = overallTagsValue("Uy1", "TAB_Em1");

                if (CheckRequirement("ROW_AverageE", Eaverage) == false)
                    return false;

                if (CheckRequirement("ROW_Uy", Uy) == false)
                    return false;
            }

            // Third table, gated by NumberCheckBox2.
            if (getSettingsCheckBoxState("NumberCheckBox2", false))
            {
                double Eaverage = overallTagsValue("AverageE2", "TAB_Em2");
                double Uy = overallTagsValue("Uy2", "TAB_Em2");

                if (CheckRequirement("ROW_AverageE", Eaverage) == false)
                    return false;

                if (CheckRequirement("ROW_Uy", Uy) == false)
                    return false;
            }

            // Fourth table, gated by NumberCheckBox3.
            if (getSettingsCheckBoxState("NumberCheckBox3", false))
            {
                double Eaverage = overallTagsValue("AverageE3", "TAB_Em3");
                double Uy = overallTagsValue("Uy3", "TAB_Em3");

                if (CheckRequirement("ROW_AverageE", Eaverage) == false)
                    return false;

                if (CheckRequirement("ROW_Uy", Uy) == false)
                    return false;
            }


            // With no box set, none of the checks run and the protocol passes.
            return true;
        }

        /// <summary>
        /// Each table column is printed only when the box enabling its checks is set; other names
        /// go to the base.
        /// </summary>
        public override bool isPrintedColumn(String name)
        {
            switch (name)
            {
                case "TAB_Em": return getSettingsCheckBoxState("NumberCheckBox0", false);
                case "TAB_Em1": return getSettingsCheckBoxState("NumberCheckBox1", false);
                case "TAB_Em2": return getSettingsCheckBoxState("NumberCheckBox2", false);
                case "TAB_Em3": return getSettingsCheckBoxState("NumberCheckBox3", false);
                default: return base.isPrintedColumn(name);
            }
        }

        /// <summary>
        /// Adds tag pairs in table order, keeping each average next to its Uy; it returns an empty
        /// array when no box is set.
        /// </summary>
        public override string[] OverallTagsToPrint()
        {
            System.Collections.Generic.List<string> retList = new System.Collections.Generic.List<string>();

            if (getSettingsCheckBoxState("NumberCheckBox0", false))
            {
                retList.Add("AverageE");
                retList.Add("Uy");
            }
            if (getSettingsCheckBoxState("NumberCheckBox1", false))
            {
                retList.Add("AverageE1");
                retList.Add("Uy1");
            }

            if (getSettingsCheckBoxState("NumberCheckBox2", false))
            {
                retList.Add("AverageE2");
                retList.Add("Uy2");
            }

            if (getSettingsCheckBoxState("NumberCheckBox3", false))
            {
                retList.Add("AverageE3");
                retList.Add("Uy3");
            }

            return retList.ToArray();
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF06Protocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF06.
        /// </summary>
        public CalculateF06Protocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF06, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_Ra" };
        }

        public override string[] OverallTags()
        {
            return new string[] { "AverageE", "Uy" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);
            // Uy comes from the unscaled minimum and average of TAB_Em.
            double Uy = Emin / Eaverage;

            if (CheckRequirement("ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            // The only manual verdict on this form, read after both numeric checks pass.
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF07Protocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF07.
        /// </summary>
        public CalculateF07Protocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF07, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { };
        }
        public override string[] OverallTags()
        {
            // Seven tags in box order: the tag at position i pairs with NumberCheckBox i, with
            // requirement row "ROW_" plus the tag, and with one TAB_Em column.
            return new string[] { "MaxEBuldingBS", "MAXEBuldingDP", "MAXLBuldingBS", "MAXLBuldingDP", "ULR", "LumB", "LumS" };
        }

        /// <summary>
        /// Each box gates one independent check with its value read from a summary tag using an
        /// empty table name; the first failing enabled check returns false.
        /// </summary>
        public override bool overallEvaluate()
        {
            if (getSettingsCheckBoxState("NumberCheckBox0", false))
                if (CheckRequirement("ROW_MaxEBuldingBS", overallTagsValue("MaxEBuldingBS", "")) == false)
                    return false;

            if (getSettingsCheckBoxState("NumberCheckBox1", false))
                if (CheckRequirement("ROW_MAXEBuldingDP", overallTagsValue("MAXEBuldingDP", "")) == false)
                    return false;

            if (getSettingsCheckBoxState("NumberCheckBox2", false))
                if (CheckRequirement("ROW_MAXLBuldingBS", overallTagsValue("MAXLBuldingBS", "")) == false)
                    return false;

            if (getSettingsCheckBoxState("NumberCheckBox3", false))
                if (CheckRequirement("ROW_MAXLBuldingDP", overallTagsValue("MAXLBuldingDP", "")) == false)
                    return false;

            if (getSettingsCheckBoxState("NumberCheckBox4", false))
                if (CheckRequirement("ROW_ULR", overallTagsValue("ULR", "")) == false)
                    return false;

            if (getSettingsCheckBoxState("NumberCheckBox5", false))
                if (CheckRequirement("ROW_LumB", overallTagsValue("LumB", "")) == false)
                    return false;

            if (getSettingsCheckBoxState("NumberCheckBox6", false))
                if (CheckRequirement("ROW_LumS", overallTagsValue("LumS", "")) == false)
                    return false;

            // With no box set, nothing is checked and the protocol passes.
            return true;
        }

        /// <summary>
        /// The column at index i, TAB_Em for 0 and TAB_Em1 to TAB_Em6 after it, prints only when
        /// NumberCheckBox i is set, matching the checks in overallEvaluate.
        /// </summary>
        public override bool isPrintedColumn(String name)
        {
            switch (name)
            {
                case "TAB_Em": return getSettingsCheckBoxState("NumberCheckBox0", false);
                case "TAB_Em1": return getSettingsCheckBoxState("NumberCheckBox1", false);
                case "TAB_Em2": return getSettingsCheckBoxState("NumberCheckBox2", false);
                case "TAB_Em3": return getSettingsCheckBoxState("NumberCheckBox3", false);
                case "TAB_Em4": return getSettingsCheckBoxState("NumberCheckBox4", false);
                case "TAB_Em5": return getSettingsCheckBoxState("NumberCheckBox5", false);
                case "TAB_Em6": return getSettingsCheckBoxState("NumberCheckBox6", false);
                default: return base.isPrintedColumn(name);
            }
        }

        /// <summary>
        /// Adds one tag per set box in box order; it returns an empty array when none is set.
        /// </summary>
        public override string[] OverallTagsToPrint()
        {
            System.Collections.Generic.List<string> retList = new System.Collections.Generic.List<string>();

            if (getSettingsCheckBoxState("NumberCheckBox0", false))
                retList.Add("MaxEBuldingBS");

            if (getSettingsCheckBoxState("NumberCheckBox1", false))
                retList.Add("MAXEBuldingDP");

            if (getSettingsCheckBoxState("NumberCheckBox2", false))
                retList.Add("MAXLBuldingBS");

            if (getSettingsCheckBoxState("NumberCheckBox3", false))
                retList.Add("MAXLBuldingDP");

            if (getSettingsCheckBoxState("NumberCheckBox4", false))
                retList.Add("ULR");

            if (getSettingsCheckBoxState("NumberCheckBox5", false))
                retList.Add("LumB");

            if (getSettingsCheckBoxState("NumberCheckBox6", false))
                retList.Add("LumS");

            return retList.ToArray();
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia
    /// </summary>
    class CalculateF08Protocol : CalculateProtocol
    {
        /// <summary>
        /// Fixed to TableAndElements.TableF08.
        /// </summary>
        public CalculateF08Protocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF08, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { };
        }

        public override string[] OverallTags()
        {
            return new string[] { "LUMINANCE" };
        }

        public override bool overallEvaluate()
        {
            string tableNamefacade1 = "TAB_Em";
            // The luminance is a summary tag of TAB_Em rather than a value computed here.
            double luminance = overallTagsValue("LUMINANCE", tableNamefacade1);

            // Compared as read, without WspolczynnikUtrzymania scaling; this single check decides
            // the verdict.
            if (CheckRequirement("ROW_LUMINANCE", luminance) == false)
                return false;

            return true;
        }
    }
}
