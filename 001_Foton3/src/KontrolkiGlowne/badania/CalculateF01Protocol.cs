/*
 * Evaluation classes for the lighting protocols F01 and F02b to F02d, built on CalculateProtocol.
 * Each class names its manually entered tags and the tags reported as overall results. Each has an
 * overallEvaluate that checks measured values against requirements, then fails if any manual
 * result is "Nie spełnia". Protected constructors that take a table let a subclass reuse a
 * parent's evaluation with its own table.
 */
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.badania
{
    /// <summary>
    /// Obliczenia układu oświetlenia (F01 i jego odmiany GOR/ENE): te same wymagania co dla F03a
    /// </summary>
    class CalculateF01Protocol : CalculateF03aProtocol
    {
        /// <summary>
        /// Passes its table straight to CalculateF03aProtocol and adds nothing, so F01 and its
        /// variants are evaluated exactly as F03a.
        /// </summary>
        public CalculateF01Protocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, normSettings, table) { }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia: każdy punkt musi mieć co najmniej wartość wymaganą (minimum tabeli)
    /// </summary>
    class CalculateF02bProtocol : CalculateProtocol
    {
        public CalculateF02bProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, TableAndElements.TableF02b, normSettings) { }
        public override string[] ManualTags()
        {
            // Only tags without "_Hour" become pass/fail choices; ROW_WorkingTime_Hour holds a
            // number of hours and is not checked in overallEvaluate.
            return new string[] { "ROW_LumOpr", "ROW_WorkingTime", "ROW_WorkingTime_Hour" };
        }

        public override string[] OverallTags()
        {
            return new string[] { "Emin" };
        }

        public override bool overallEvaluate()
        {
            // The table minimum is compared against the ROW_AverageE requirement; a failing check
            // returns before the manual results are read.
            if (CheckRequirement("ROW_AverageE", MinimalValue("TAB_EM")) == false)
                return false;

            // Only the exact text "Nie spełnia" fails; an empty or unset manual result passes.
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;
            if (getSettingValue("ROW_WorkingTime") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia: średnie natężenie (ze współczynnikiem utrzymania) i równomierność
    /// </summary>
    class CalculateF02cProtocol : CalculateProtocol
    {
        public CalculateF02cProtocol(long TREk_1_ID, string normSettings) : this(TREk_1_ID, normSettings, TableAndElements.TableF02c) { }
        /// <summary>
        /// Used by CalculateF02dProtocol to run this same evaluation on TableF02d.
        /// </summary>
        protected CalculateF02cProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, table, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_Ra", "ROW_LumOpr", "ROW_WorkingTime", "ROW_WorkingTime_Hour" };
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
            // Uniformity is minimum over average, for example Emin 300 and Eaverage 400 give Uy
            // 0.75.
            double Uy = Emin / Eaverage;

            // The average is scaled by the maintenance factor first, for example 400 with a factor
            // of 0.8 is checked as 320.
            if (CheckRequirement("ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            if (CheckRequirement("ROW_Uy", Uy) == false)
                return false;

            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;
            if (getSettingValue("ROW_WorkingTime") == "Nie spełnia") return false;

            return true;
        }
    }

    /// <summary>
    /// Obliczenia układu oświetlenia, jak dla F02c
    /// </summary>
    class CalculateF02dProtocol : CalculateF02cProtocol
    {
        public CalculateF02dProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, normSettings, TableAndElements.TableF02d) { }
    }
}
