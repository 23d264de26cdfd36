/*
 * Evaluation classes for the F09 family of lighting protocols. The base class checks the minimum
 * illuminance of the point table. F09a instead checks the average scaled by the maintenance factor
 * and the uniformity. F09d and F09e keep that evaluation and change only the reported tags or the
 * table. All of them finish with ManualResults, which fails on any "Nie spełnia" entry.
 */
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.badania
{
    /// <summary>
    /// Obliczenia dla punktów A..F (F09b, F09c): najmniejsze natężenie w punktach wobec wartości wymaganej
    /// </summary>
    class CalculateF09Protocol : CalculateProtocol
    {
        /// <summary>
        /// The caller supplies the table, as this class has no fixed one.
        /// </summary>
        public CalculateF09Protocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, table, normSettings) { }
        public override string[] ManualTags()
        {
            return new string[] { "ROW_Ra", "ROW_LumOpr", "ROW_WorkingTime", "ROW_WorkingTime_Hour" };
        }

        public override string[] OverallTags()
        {
            return new string[] { "Emin" };
        }

        public override bool overallEvaluate()
        {
            if (CheckRequirement("ROW_AverageE", MinimalValue("TAB_Em")) == false)
                return false;

            return ManualResults();
        }

        /// <summary>
        /// Shared by the subclasses; an empty selection counts as a pass, and ROW_WorkingTime_Hour
        /// is not checked here.
        /// </summary>
        protected bool ManualResults()
        {
            if (getSettingValue("ROW_Ra") == "Nie spełnia") return false;
            if (getSettingValue("ROW_LumOpr") == "Nie spełnia") return false;
            if (getSettingValue("ROW_WorkingTime") == "Nie spełnia") return false;
            return true;
        }
    }

    /// <summary>
    /// Natężenie poziome (F09a): średnie natężenie Eh i równomierność Uoh
    /// </summary>
    class CalculateF09aProtocol : CalculateF09Protocol
    {
        public CalculateF09aProtocol(long TREk_1_ID, string normSettings) : this(TREk_1_ID, normSettings, TableAndElements.TableF09a) { }
        /// <summary>
        /// Lets CalculateF09dProtocol and CalculateF09eProtocol reuse this evaluation with their
        /// own table.
        /// </summary>
        protected CalculateF09aProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, normSettings, table) { }

        public override string[] OverallTags()
        {
            return new string[] { "AverageEhsr", "Uoh" };
        }

        public override bool overallEvaluate()
        {
            string tableNameWaya = "TAB_Em";

            double Emin = MinimalValue(tableNameWaya);
            double Eaverage = AverageValue(tableNameWaya);

            if (CheckRequirement("ROW_AverageE", Eaverage * WspolczynnikUtrzymania) == false)
                return false;

            // Uniformity Emin / Eaverage, for example 250 / 500 = 0.5, is checked against the
            // ROW_Uy requirement without the maintenance factor.
            if (CheckRequirement("ROW_Uy", Emin / Eaverage) == false)
                return false;

            return ManualResults();
        }
    }

    /// <summary>
    /// Natężenie pionowe (F09d): średnie natężenie Ev i równomierność Uov
    /// </summary>
    class CalculateF09dProtocol : CalculateF09aProtocol
    {
        /// <summary>
        /// Inherits the whole evaluation and the manual tags from F09a; only the overall tags
        /// differ.
        /// </summary>
        public CalculateF09dProtocol(long TREk_1_ID, string normSettings) : this(TREk_1_ID, normSettings, TableAndElements.TableF09d) { }
        protected CalculateF09dProtocol(long TREk_1_ID, string normSettings, TableAndElements table) : base(TREk_1_ID, normSettings, table) { }

        public override string[] OverallTags()
        {
            return new string[] { "AverageEvsr", "Uov" };
        }
    }

    /// <summary>
    /// Natężenie pionowe (F09e), jak dla F09d
    /// </summary>
    class CalculateF09eProtocol : CalculateF09dProtocol
    {
        /// <summary>
        /// Calls F09d's protected constructor, so F09e keeps F09d's tags and evaluation but runs
        /// them on TableF09e.
        /// </summary>
        public CalculateF09eProtocol(long TREk_1_ID, string normSettings) : base(TREk_1_ID, normSettings, TableAndElements.TableF09e) { }
    }
}
