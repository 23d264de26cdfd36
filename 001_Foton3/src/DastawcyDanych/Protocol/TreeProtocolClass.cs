/*
 * Enumerations for the protocol definition tree: node kinds, research groups, measurement table
 * types with fixed numeric ids, and aggregate database operations. There is also a small
 * name-and-label pair for undo points.
 */
namespace Foton3.DastawcyDanych.Protocol
{
    #region Typy wyliczeniowe

    /// <summary>
    /// Lista węzłów drzewa definicji protokołu.
    /// </summary>
    public enum TreeElements
    {
        ROOT,
        HOME,
        Obiect
    }

    /// <summary>
    /// There is no Group8, so the implicit numbering gives Group9 the value 8.
    /// </summary>
    public enum ResearchGroup
    {
        Group0,
        Group1,
        Group2,
        Group3,
        Group4,
        Group5,
        Group6,
        Group7,
        Group9
    }

    /// <summary>
    /// The values are explicit and out of order, with gaps (5, 13, 18–20 and 24–28 unused). For
    /// example, TableF05 is 46 while TableF05c is 16. Any conversion to or from integers depends on
    /// these exact numbers, so entries must not be renumbered.
    /// </summary>
    public enum TableAndElements
    {
        NoTableTyp = 0,
        DEFINITION = 1,
        MainInfo = 2,
        TableF01 = 3,
        TableF02 = 4,
        TableF03a = 6,
        TableF03b = 7,
        TableF03c = 8,
        TableF02b = 9,
        TableF02c = 10,
        TableF02d = 11,
        TableF02e = 12,
        TableF04a = 14,
        TableF04b = 15,
        TableF05 = 46,
        TableF05b = 17,
        TableF05c = 16,
        TableF05f = 21,
        TableF05g = 22,
        TableF05h = 23,
        TableF06 = 29,
        TableF06a = 30,
        TableF06b = 31,
        TableF07 = 32,
        TableF01GOR = 33,
        TableF03aGOR = 34,
        TableF03bGOR = 35,
        TableF03cGOR = 36,
        TableF04aGOR = 37,
        TableF04bGOR = 38,
        TableF01ENE = 39,
        TableF03aENE = 40,
        TableF03bENE = 41,
        TableF03cENE = 42,
        TableF04aENE = 43,
        TableF04bENE = 44,
        TableF08 = 45,
        TableF09a = 47,
        TableF09b = 50,
        TableF09c = 51,
        TableF09d = 48,
        TableF09e = 49,
        AreaSumUp = 52,
    }

    /// <summary>
    /// Implicitly numbered 0 to 6 in declaration order.
    /// </summary>
    public enum PerformedDatabaseOperation
    {
        AverageOfTheTable,
        MinimumFromTheTable,
        MaximumFromTheTable,
        MinimunFromTheColumn,
        AverageFromTheColumn,
        MINSQL,
        MAXSQL
    }
    #endregion Typy wyliczeniowe

    /// <summary>
    /// A value type, so assigning it copies both strings' references.
    /// </summary>
    internal struct UndoPoint
    {
        public string name;
        public string label;
    }
}
