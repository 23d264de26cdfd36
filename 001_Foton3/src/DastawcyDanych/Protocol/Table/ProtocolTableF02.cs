/*
 * Defines a protocol table with TAB_Middle and TAB_Center columns and generates default data for
 * rows added at the end or inserted before a given row. Each generated row is a copy of a template
 * dictionary from the base class, with its own TAB_Index and TAB_1 number and, when AutoSymbol is
 * on in the user settings, the next symbol. TableF02MeterClick switches both generators to paired
 * mode, where two consecutive rows share one index and number, and each generator clears the flag
 * before returning. Recalculation is handed to the form given to the two-argument constructor.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;
using System.Collections.Generic;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF02 : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Adds the table-specific TEXT columns after the base columns; the closing parenthesis of
        /// the column list is appended only here.
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();
            sql += ("," +
                 SpecyficzneKolumny.ColumnSymbol + " TEXT," +
                 SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                 "TAB_Middle TEXT," +
                 "TAB_Center TEXT," +
                 SpecyficzneKolumny.ColumnOcena + " TEXT," +
                 SpecyficzneKolumny.ColumnUwagi + " TEXT"
                 );
            sql += (")");
            return sql;
        }

        /// <summary>
        /// When true, the next call of either generator steps TAB_Index and TAB_1 once per two
        /// rows. Both generators set it back to false, so it lasts for one call only.
        /// </summary>
        public bool TableF02MeterClick { get; set; }

        /// <summary>
        /// Chains to the single-argument constructor, so the table type is set and the table
        /// created before the form is stored; without a form the calculation hooks do nothing.
        /// </summary>
        public ProtocolTableF02(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws when TRECreateTable reports failure, so no instance is returned without its
        /// table.
        /// </summary>
        public ProtocolTableF02(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF02;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF02: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Both hooks ignore their arguments and recalculate the whole form. A failed cast or an
        /// exception in CalculateValues is logged and swallowed.
        /// </summary>
        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (_parentTable != null) ((tableF02Form)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF02Form.CalculateField:" + ex.Message, true);
            }
        }

        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF02Form)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF02Form.CalculateField:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Divisor that groups rows in paired mode: with i / 2, rows 0 and 1 get offset 0 and rows
        /// 2 and 3 get offset 1.
        /// </summary>
        const int listOfColumnInTableF02 = 2;


        /// <summary>
        /// Builds count rows for the end of the table, numbering them from one past GetLastTAB_1.
        /// Example: if the last TAB_1 is 7 and count is 4, TAB_1 becomes 8, 9, 10, 11, or 8, 8, 9,
        /// 9 in paired mode. TAB_Index is offset from the template value in the same way. The
        /// template must hold TAB_Index as a boxed long, or the unboxing cast throws.
        /// </summary>
        public  override List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();
            long TAB_1_presnet_last = this.GetLastTAB_1() + 1;

            // This template is copied into a new dictionary for every row, so changing one row
            // leaves the others and the template untouched.
            Dictionary<string, object> dictionary = this.DictionaryForDataRowOnEnd(startDictionary);

            string lastSymbol = null;
            // lastSymbol stays null when AutoSymbol is off or no previous symbol is returned, and
            // then no row gets a symbol.
            if (Program.bazaDanych.userProgramSetting.AutoSymbol) lastSymbol = GetLastSybol();
            for (int i = 0; i < count; i++)
            {
                if (TableF02MeterClick)
                {
                    Dictionary<string, object> dictionary_data = new Dictionary<string, object>((IDictionary<string, object>)dictionary);
                    dictionary_data["TAB_Index"] = (object)((long)dictionary_data["TAB_Index"] + i / listOfColumnInTableF02);
                    // Every row added at the end starts with TAB_Evaluate set to 0.
                    dictionary_data["TAB_Evaluate"] = (object)0;
                    if (!dictionary_data.ContainsKey("TAB_1"))
                        dictionary_data.Add("TAB_1", (object)null);
                    dictionary_data["TAB_1"] = (object)(TAB_1_presnet_last + (i / listOfColumnInTableF02));
                    // The symbol advances once per generated row, even in paired mode, so the two
                    // rows of a pair get different symbols.
                    if (!string.IsNullOrEmpty(lastSymbol))
                    {
                        lastSymbol = TryGenerateNextSymbol(lastSymbol);
                        if (dictionary_data.ContainsKey(specyficzneKolumny.ColumnSymbol))
                            dictionary_data.Remove(specyficzneKolumny.ColumnSymbol);
                        dictionary_data.Add(SpecyficzneKolumny.ColumnSymbol, (object)lastSymbol);
                    }
                    data.Add(dictionary_data);
                }
                else
                {
                    Dictionary<string, object> dictionary_data = new Dictionary<string, object>((IDictionary<string, object>)dictionary);
                    dictionary_data["TAB_Index"] = (object)((long)dictionary_data["TAB_Index"] + i);
                    dictionary_data["TAB_Evaluate"] = (object)0;
                    if (!dictionary_data.ContainsKey("TAB_1"))
                        dictionary_data.Add("TAB_1", (object)null);
                    dictionary_data["TAB_1"] = (object)(TAB_1_presnet_last + i);
                    if (!string.IsNullOrEmpty(lastSymbol))
                    {
                        lastSymbol = TryGenerateNextSymbol(lastSymbol);
                        if (dictionary_data.ContainsKey(specyficzneKolumny.ColumnSymbol))
                            dictionary_data.Remove(specyficzneKolumny.ColumnSymbol);
                        dictionary_data.Add(SpecyficzneKolumny.ColumnSymbol, (object)lastSymbol);
                    }
                    data.Add(dictionary_data);
                }
            }
            TableF02MeterClick = false;
            return data;
        }

         /// <summary>
         /// Builds count rows to insert before currentRowIndex. They are numbered from the nearest
         /// row at or above it that holds a long TAB_1.
         /// </summary>
         public override List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(
          int currentRowIndex,
          int count,
          Dictionary<string, object> polaOgolne)
        {
            
            List<Dictionary<string, object>> data = new List<Dictionary<string, object>>();

            int search_currentRowIndex = -1;
            long TAB_1_next;
            // Walks upward from currentRowIndex. A long TAB_1 on the current row is reused as the
            // first number, a long TAB_1 found on an earlier row is incremented, and if no row
            // down to 0 has one, numbering starts at 1. Example: if row 3 has no number and row 2
            // has 5, the new rows start at 6; if row 3 itself has 5, they start at 5.
            do
            {
                search_currentRowIndex++;

                if (currentRowIndex - search_currentRowIndex >= 0)
                {
                    object obj = this.ValueNeed(currentRowIndex - search_currentRowIndex, "TAB_1");
                    if (obj is long)
                    {
                        TAB_1_next = (long)obj;
                        if (search_currentRowIndex >= 1) TAB_1_next++;
                        break;
                    }
                }
                else
                {
                    TAB_1_next = 1L;
                    break;
                }
            }
            while (true);
            
            // Template for the inserted rows; the symbol sequence starts from the symbol of the
            // element at currentRowIndex.
            Dictionary<string, object> dictionary = this.DictionaryForDataRowOnBefore(currentRowIndex, polaOgolne);
            string lastSymbol = null;
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
                lastSymbol = GetSybolForElement(currentRowIndex);
            for (int i = 0; i < count; i++)
            {
                // Paired mode works as in the end generator, with TAB_Index and TAB_1 advancing by
                // i / 2. TAB_Evaluate is not reset here, so it keeps the template's value.
                if (TableF02MeterClick)
                {
                    Dictionary<string, object> dictionary_data = new Dictionary<string, object>((IDictionary<string, object>)dictionary);
                    dictionary_data["TAB_Index"] = (object)((long)dictionary_data["TAB_Index"] + i / listOfColumnInTableF02);
                    dictionary_data["TAB_1"] = (object)(TAB_1_next + i / listOfColumnInTableF02);
                    if (!string.IsNullOrEmpty(lastSymbol))
                    {
                        lastSymbol = TryGenerateNextSymbol(lastSymbol);
                        dictionary_data.Add(SpecyficzneKolumny.ColumnSymbol, (object)lastSymbol);
                    }
                    data.Add(dictionary_data);
                }
                else
                {
                    Dictionary<string, object> dictionary_data = new Dictionary<string, object>((IDictionary<string, object>)dictionary);
                    dictionary_data["TAB_Index"] = (object)((long)dictionary_data["TAB_Index"] + i);
                    dictionary_data["TAB_1"] = (object)(TAB_1_next + i);
                    if (!string.IsNullOrEmpty(lastSymbol))
                    {
                        lastSymbol = TryGenerateNextSymbol(lastSymbol);
                        dictionary_data.Add(SpecyficzneKolumny.ColumnSymbol, (object)lastSymbol);
                    }
                    data.Add(dictionary_data);
                }
            }
            TableF02MeterClick = false;
            return data;
        }
    }
}
