/*
 * Gives row-level access to one protocol table in the program's SQLite database, limited to the
 * rows of one tree element (TREk_1_ID) and one table type (TypProtokolu). A static factory picks
 * the subclass for a type. ReLoadRow loads the row ID list into tabelaPowiazan and gives CacheRow
 * one null slot per row, and ValueNeed then fills that cache lazily, in blocks around the row
 * being read; ReLoadRow must run first, because until then ValueNeed returns an empty string. The
 * Generate… and DictionaryFor… methods build column dictionaries for new data or title rows. The
 * Add, Insert and Update methods pass those dictionaries, with an undo label, to
 * Program.protokol.TableAndProtocolElements, and the update paths clear the cache slot they
 * touched. Static statistics methods run COUNT queries over whole tables and append summary rows
 * to a caller's DataTable.
 */
using Foton3.KontrolkiGlowne.statystykiFaktury;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableBase
    {
        /// <summary>
        /// Values stored in the row-type column. DataRow (1) and TitleRow (2) match the literals 1L
        /// and 2L that the dictionary builders write. Because the underlying type is long, a boxed
        /// long read back from SQLite can be unboxed straight to this enum.
        /// </summary>
        [Flags]
        public enum rowType : long { NaN = 0L, DataRow = 1L, TitleRow = 2L };

        /// <summary>
        /// Tree element whose rows this instance reads and writes. It is passed to every database
        /// call, and it stays -1 when the parameterless constructor is used.
        /// </summary>
        public long TREk_1_ID { get { return _TREk_1_ID; } }

        /// <summary>
        /// Table type. Its ToString() is used as the SQL table name in createString and in the
        /// statistics queries, and the database layer receives it with every call.
        /// </summary>
        public TableAndElements TypProtokolu = TableAndElements.NoTableTyp;

        /// <summary>
        /// Leaves _TREk_1_ID at its initializer value of -1.
        /// </summary>
        public ProtocolTableBase() { }

        public ProtocolTableBase(long TREk_1_ID) { this._TREk_1_ID = TREk_1_ID; }

        /// <summary>
        /// Looked up on every read, so it follows later changes to TypProtokolu.
        /// </summary>
        public string ProtocolTitle { get { return Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TypProtokolu); } }

        #region Fabryka
        /// <summary>
        /// Maps each listed table type to its subclass and passes the element ID through. Any other
        /// value, NoTableTyp included, yields null, so callers must check the result.
        /// </summary>
        public static ProtocolTableBase CreateProtocolTable(TableAndElements typ, long TREk_1_ID)
        {
            switch (typ)
            {
                case TableAndElements.TableF01: return new ProtocolTableF01(TREk_1_ID);
                case TableAndElements.TableF02: return new ProtocolTableF02(TREk_1_ID);
                case TableAndElements.TableF02b: return new ProtocolTableF02b(TREk_1_ID);
                case TableAndElements.TableF02c: return new ProtocolTableF02c(TREk_1_ID);
                case TableAndElements.TableF02d: return new ProtocolTableF02d(TREk_1_ID);
                case TableAndElements.TableF02e: return new ProtocolTableF02e(TREk_1_ID);
                case TableAndElements.TableF09a: return new ProtocolTableF09a(TREk_1_ID);
                case TableAndElements.TableF09b: return new ProtocolTableF09b(TREk_1_ID);
                case TableAndElements.TableF09c: return new ProtocolTableF09c(TREk_1_ID);
                case TableAndElements.TableF09d: return new ProtocolTableF09d(TREk_1_ID);
                case TableAndElements.TableF09e: return new ProtocolTableF09e(TREk_1_ID);
                case TableAndElements.TableF03a: return new ProtocolTableF03a(TREk_1_ID);
                case TableAndElements.TableF03b: return new ProtocolTableF03b(TREk_1_ID);
                case TableAndElements.TableF03c: return new ProtocolTableF03c(TREk_1_ID);
                case TableAndElements.TableF04a: return new ProtocolTableF04a(TREk_1_ID);
                case TableAndElements.TableF04b: return new ProtocolTableF04b(TREk_1_ID);
                case TableAndElements.TableF05: return new ProtocolTableF05(TREk_1_ID);
                case TableAndElements.TableF05b: return new ProtocolTableF05b(TREk_1_ID);
                case TableAndElements.TableF05c: return new ProtocolTableF05c(TREk_1_ID);
                case TableAndElements.TableF05g: return new ProtocolTableF05g(TREk_1_ID);
                case TableAndElements.TableF05h: return new ProtocolTableF05h(TREk_1_ID);
                case TableAndElements.TableF05f: return new ProtocolTableF05f(TREk_1_ID);
                case TableAndElements.TableF06: return new ProtocolTableF06(TREk_1_ID);
                case TableAndElements.TableF06a: return new ProtocolTableF06a(TREk_1_ID);
                case TableAndElements.TableF06b: return new ProtocolTableF06b(TREk_1_ID);
                case TableAndElements.TableF07: return new ProtocolTableF07(TREk_1_ID);
                case TableAndElements.TableF01GOR: return new ProtocolTableF01GOR(TREk_1_ID);
                case TableAndElements.TableF03aGOR: return new ProtocolTableF03aGOR(TREk_1_ID);
                case TableAndElements.TableF03bGOR: return new ProtocolTableF03bGOR(TREk_1_ID);
                case TableAndElements.TableF03cGOR: return new ProtocolTableF03cGOR(TREk_1_ID);
                case TableAndElements.TableF04aGOR: return new ProtocolTableF04aGOR(TREk_1_ID);
                case TableAndElements.TableF04bGOR: return new ProtocolTableF04bGOR(TREk_1_ID);
                case TableAndElements.TableF01ENE: return new ProtocolTableF01ENE(TREk_1_ID);
                case TableAndElements.TableF03aENE: return new ProtocolTableF03aENE(TREk_1_ID);
                case TableAndElements.TableF03bENE: return new ProtocolTableF03bENE(TREk_1_ID);
                case TableAndElements.TableF03cENE: return new ProtocolTableF03cENE(TREk_1_ID);
                case TableAndElements.TableF04aENE: return new ProtocolTableF04aENE(TREk_1_ID);
                case TableAndElements.TableF04bENE: return new ProtocolTableF04bENE(TREk_1_ID);
                case TableAndElements.TableF08: return new ProtocolTableF08(TREk_1_ID);
                default: return null;
            }
        }
        #endregion

        /// <summary>
        /// -1 marks an instance built without an element ID.
        /// </summary>
        protected long _TREk_1_ID = -1;
        /// <summary>
        /// Created on first use of the SpecyficzneKolumny property. Code that reads this field
        /// directly, such as DictionaryForDataRowOnAfter, DictionaryForTitleRowOnBefore and
        /// MoveRows, depends on some earlier call having gone through the property.
        /// </summary>
        protected SpecificColumnNameClass specyficzneKolumny;
        public SpecificColumnNameClass SpecyficzneKolumny
        {
            get
            {
                // Built from TypProtokolu at first access. If TypProtokolu is set later, the
                // column names already built are not rebuilt.
                if (specyficzneKolumny == null)
                    specyficzneKolumny = new SpecificColumnNameClass(TypProtokolu);
                return specyficzneKolumny;
            }
        }

        public Dictionary<String, ColumnSetup> columnOptions;

        /// <summary>
        /// Row ID list for the current element, reloaded by ReLoadRow. Column 0 holds the primary
        /// keys that addToCache uses to fetch full rows, and its row order defines the row indexes
        /// used throughout the class.
        /// </summary>
        protected DataTable tabelaPowiazan = null;

        /// <summary>
        /// One slot per row of tabelaPowiazan. Null means the row is not loaded yet; ValueNeed
        /// fills slots in blocks, and each update sets its slot back to null so the next read comes
        /// from the database.
        /// </summary>
        protected List<DataRow> CacheRow;
        /// <summary>
        /// Radius, in rows, of the window ValueNeed considers when it loads a missing row into the
        /// cache.
        /// </summary>
        const int delta = 100;
        static int i = 0;

        #region metody główne - tworzenie odczytywanie aktualizacja baza danych
        #region Przygotowanie bazy danych


        /// <summary>
        /// Appends TAB_1 to the list of columns the database layer is asked to recalculate on
        /// insert or delete. The list is passed by ref so that a null list can be replaced with a
        /// new one; overrides can add their own columns.
        /// </summary>
        protected virtual void GenerateExtraFieldToRecalculate(ref List<string> lista)
        {
            if (lista == null)
                lista = new List<string>();
            lista.Add("TAB_1");
        }

        /// <summary>
        /// Finds the TAB_1 number of the last row that has one, walking up from the bottom. Title
        /// rows or empty values do not read as long and are skipped. Example: with 5 rows, where
        /// rows 3 and 4 are titles and row 2 has TAB_1 = 7, the result is 7. If no row holds a
        /// long, or the table is empty, the result is 0.
        /// </summary>
        protected long GetLastTAB_1()
        {
            if (tabelaPowiazan.Rows.Count == 0)
                return 0;
            object dok = null;
            int i = 0;
            while (!(dok is long))
            {
                i++;
                if (i > tabelaPowiazan.Rows.Count)
                {
                    dok = 0L;
                    break;
                }
                dok = ValueNeed(tabelaPowiazan.Rows.Count - i, "TAB_1");
            }
            return (long)dok;
        }
        /// <summary>
        /// Symbol of the last row, or null when the table is empty, the last row is a title or the
        /// value is null. A SQL NULL comes back as DBNull, whose ToString() is "", and callers
        /// treat that as no symbol through IsNullOrEmpty.
        /// </summary>
        protected virtual string GetLastSybol()
        {
            if (tabelaPowiazan.Rows.Count == 0)
                return null;
            if (GetRowType(tabelaPowiazan.Rows.Count - 1) == rowType.TitleRow)
                return null;
            object symbol = ValueNeed(tabelaPowiazan.Rows.Count - 1, SpecyficzneKolumny.ColumnSymbol);
            if (symbol != null)
                return symbol.ToString();
            return null;
        }
        /// <summary>
        /// Reads the row above rowIndex, so passing currentRowIndex + 1 gives the symbol of
        /// currentRowIndex itself. For rowIndex 0 it reads row -1; ValueNeed returns "" there, the
        /// type is NaN, and the result is "".
        /// </summary>
        protected virtual string GetSybolForElement(int rowIndex)
        {
            if (tabelaPowiazan.Rows.Count == 0)
                return null;
            if (GetRowType(rowIndex - 1) == rowType.TitleRow)
                return null;
            object symbol = ValueNeed(rowIndex - 1, SpecyficzneKolumny.ColumnSymbol);
            if (symbol != null)
                return symbol.ToString();
            return null;
        }

        /// <summary>
        /// Opening of the CREATE TABLE statement with the columns shared by every protocol table.
        /// The column list stays open after TAB_ImportFrom, so an override can append further
        /// columns to it.
        /// </summary>
        protected virtual string createString()
        {
            return "CREATE TABLE IF NOT EXISTS `" + TypProtokolu.ToString() + "`" + //nazwa tablicy
                "(TABk_1_ID INTEGER PRIMARY KEY" + //ID wpisu
                ",TAB_TreID INTEGER" + //ID wskazujące na element w drzewku
                ",TAB_RowTyp INTEGER" + //Typ Wiersza - czy to tabela czy jak często odczytywane dane czyli wiersze czy tytuły
                ",TAB_Index INTEGER" + //do sortowania wierszy
                ",TAB_1 INTEGER" +
                ",TAB_ImportFrom TEXT";
        }
        /// <summary>
        /// Short-circuits: CreateTable runs only when TableExist reports the table missing. The
        /// result is true if the table already existed or creation succeeded.
        /// </summary>
        protected bool TRECreateTable()
        {
            return Program.protokol.TableExist(TypProtokolu.ToString()) || Program.protokol.TableAndProtocolElements.CreateTable(createString());
        }
        /// <summary>
        /// Returns the database layer's result for adding the column unchanged.
        /// </summary>
        public bool AddNewColumnInTheTable(string tableName, string newColumnName)
        {
            if (Program.protokol.TableAndProtocolElements.AddColumnInTable(tableName, newColumnName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static int ReturnCountTreID(string tableName, string treID)
        {
            // Passes the table name and element ID straight to the database layer and returns its
            // count.
            return Program.protokol.TableAndProtocolElements.ReturnCountTreIDInProtocol(tableName, treID);
        }
        #region sameNumberOfTag
        public int SameNumberOfTagInstances(TableAndElements tableName, string patternName)
        {
            return Program.protokol.TableAndProtocolElements.SameNumberOfTagInstancesSQLite(tableName, patternName);
        }
        /// <summary>
        /// True for any nonzero result of the same query as SameNumberOfTagInstances, a negative
        /// one included.
        /// </summary>
        public static bool SameNumberOfTag(TableAndElements tableName, string patternName)
        {
            if (Program.protokol.TableAndProtocolElements.SameNumberOfTagInstancesSQLite(tableName, patternName) != 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region NumberOfColumns
        /// <summary>
        /// Stores a column count per table and element through the database layer.
        /// ReturnNumberOfColumnsInDB reads it back as a string.
        /// </summary>
        public void SaveNumberOfColumnsInProtocol(TableAndElements tableName, string treID, int numberOfColumns)
        {
            Program.protokol.TableAndProtocolElements.SaveNumberOfColumnsInDataBase(tableName, treID, numberOfColumns);
        }
        public static string ReturnNumberOfColumnsInDB(TableAndElements tableName, string treID)
        {
            return Program.protokol.TableAndProtocolElements.ReturnNumberOfColumnsInDataBase(tableName, treID);
        }
        #endregion
        protected bool IncludeNormsInProtocolFile(TableAndElements tableName, string treID)
        {
            return true;
        }
        /// <summary>
        /// Forwards one loop value and the chosen PerformedDatabaseOperation to the database layer,
        /// and returns the decimal it computes for that column and element.
        /// </summary>
        public decimal DatabaseOperationsInTheProtocolProtocolTableBase(TableAndElements tableName, string columnName, string treID, int loopValue, PerformedDatabaseOperation selectedAction)
        {
            return Program.protokol.TableAndProtocolElements.DatabaseOperationsInTheProtocol(tableName, columnName, treID, loopValue, selectedAction);
        }

        protected void LoadNormsFromProtocolFile()
        {

        }
        protected bool CompareNorm()
        {
            return true;
        }
        #region LoadSql
        /// <summary>
        /// Metoda do przeliczania pola (FBZ)
        /// </summary>
        /// <param name="column1"></param>
        /// <param name="column2"></param>
        /// <param name="liczba"></param>
        /// <returns></returns>
        public virtual int GetCalculatedValue1(string column1, string column2, string liczba)
        {
            // Counts rows of this element and table that meet a two-column condition evaluated by
            // the database layer, against the given number.
            int count = 0;
            // Any exception from the database layer is shown to the user and 0 is returned, so a
            // caller cannot tell a failure from a real zero count.
            try
            {
                count = Program.protokol.TableAndProtocolElements.centerBeltGreaterOrequalThanMiddleBeltCheckedCondition(TREk_1_ID, TypProtokolu, column1, column2, liczba);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return count;
        }
        /// <summary>
        /// taka sama dla wiersza C-2
        /// metoda do przeliczania Nieruchomego obiektu ?, Wspélvczynnik utrzymania Roboczego   warunki R0 R1
        /// </summary>
        /// <param name="column"></param>
        /// <param name="conditionvalue"></param>
        /// <param name="WspUtrzymania"></param>
        /// <returns></returns>
        public virtual int GetCalculatedValue2(string column, string conditionvalue, string WspUtrzymania)
        {
            // Same pattern as GetCalculatedValue1: the condition on column, conditionvalue and
            // WspUtrzymania is evaluated in the database layer for this element and table, and a
            // failure is shown in a message box and reported as 0.
            int count = 0;
            try
            {
                count = Program.protokol.TableAndProtocolElements.conditionFirstInFamillyTableR02Form(TREk_1_ID, TypProtokolu, column, conditionvalue, WspUtrzymania);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return count;
        }


        /// <summary>
        /// metoda do przeliczania
        /// </summary>
        /// <param name="column"></param>
        /// <param name="TypeOfCount">  in this case type of count is not add</param>
        /// <returns></returns>
        public virtual double GetCalculatedValue(string column, string TypeOfCount)
        {
            // TypeOfCount names the aggregate (min, max or average) that CountMinMaxAvg computes
            // over the column for this element. A failure is shown to the user and returns 0.
            double count = 0;
            try
            {
                count = Program.protokol.TableAndProtocolElements.CountMinMaxAvg(TREk_1_ID, TypProtokolu, column, TypeOfCount);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }



            return count;
        }

        public virtual double GetValueForTableR02c(string subTypeValue)
        {
            // Unlike the other calculated values, this lookup receives neither the element ID nor
            // the table type, only subTypeValue. A failure gives 0 after a message box.
            double count = 0;
            try
            {
                count = Program.protokol.TableAndProtocolElements.GetValueREQ_ValueForTableR02c(subTypeValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            return count;
        }

        public virtual bool HasANyNegativeEvaluate()
        {
            // Asks the database layer whether any row of this element and table carries a negative
            // evaluation.
            return Program.protokol.TableAndProtocolElements.HasAnyNegativeEvaluate(TREk_1_ID, TypProtokolu);
        }


        public virtual bool ExistsTable()
        {
            // Checks in the database for the table named by TypProtokolu.
            return Program.protokol.TableAndProtocolElements.CheckIfTableExists(TypProtokolu);
        }

        /// <summary>
        /// Must run before any cell is read or written. It replaces the ID list and discards every
        /// cached row, so earlier row objects are no longer used. Example: 250 rows gives a
        /// CacheRow of 250 null slots, and the method returns 250.
        /// </summary>
        public int ReLoadRow()
        {
            tabelaPowiazan = Program.protokol.TableAndProtocolElements.LoadRowsLinkTable(TypProtokolu, _TREk_1_ID);
            CacheRow = new List<DataRow>();
            // Adds placeholder nulls so that index access works at once and null marks a row as
            // not yet loaded.
            CacheRow.AddRange(new DataRow[tabelaPowiazan.Rows.Count]);
            return tabelaPowiazan.Rows.Count;
        }


        public DataTable ReLoadRowDataSource()
        {
            // Returns the element's full table as a new DataTable, independent of the row cache.
            return Program.protokol.TableAndProtocolElements.LoadFullTable(TypProtokolu, _TREk_1_ID);
        }

        /// <summary>
        /// Fetches rows startIndex..endIndex (inclusive) by primary key and stores them in
        /// CacheRow, in the order LoadRows returns them, starting at startIndex. This relies on
        /// LoadRows returning the rows in the same order as the IDs. If fewer rows come back, the
        /// remaining slots stay null.
        /// </summary>
        protected void addToCache(int startIndex, int endIndex)
        {
            // Inclusive range, so 400..500 gives 101 IDs.
            int[] IDs = new int[endIndex - startIndex + 1];
            int j = 0;
            for (int i = startIndex; i <= endIndex; i++)
            {
                IDs[j] = Convert.ToInt32(tabelaPowiazan.Rows[i][0]);
                j++;
            }
            DataTable t = Program.protokol.TableAndProtocolElements.LoadRows(TypProtokolu, _TREk_1_ID, IDs);
            j = startIndex;
            for (int i = 0; i < t.Rows.Count; i++)
            {
                CacheRow[j] = t.Rows[i];
                j++;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Zwraca numer indexu ostatniego wiersza
        /// </summary>
        protected long LastIndex
        {
            // TAB_Index of the last row, or -1 when that value is not a long. For an empty table
            // ValueNeed(-1, ...) returns "", so -1 results, and DictionaryForDataRowOnEnd gives
            // the first row index 0.
            get
            {
                object d = ValueNeed(tabelaPowiazan.Rows.Count - 1, "TAB_Index");
                if (d is long) return (long)d;
                else return -1;
            }
        }
        /// <summary>
        /// Variant used when drawing columns that have setup options. TAB_Note is not read from the
        /// database: it is derived from TAB_Evaluate, where 1 shows the localized TAB_YES text, any
        /// larger integer shows TAB_NO, and anything else (for example "0" or "") shows the raw
        /// evaluate text.
        /// </summary>
        public virtual object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            if (opcjeKolumn.columnName == "TAB_Note")
            {
                int i;
                // ValueNeed returns a non-null object here, because the column name is not empty;
                // a SQL NULL arrives as DBNull and becomes "".
                string s = ValueNeed(rows, "TAB_Evaluate").ToString();
                Boolean b = int.TryParse(s, out i);
                if (b && i == 1)
                {
                    s = Program.interfaceLang.ReadString("TablePoint", "TAB_YES", "");
                }
                else if (b && i > 1)
                {
                    s = s = Program.interfaceLang.ReadString("TablePoint", "TAB_NO", "");
                }
                return s;
            }
            // Other columns: a decimal is passed through as is. For Text, Value, OnlyValue and
            // Fuses columns, a non-null value whose text parses as a decimal in the current
            // culture is returned as a decimal, so "230" becomes 230m. Anything that does not
            // parse is returned as read.
            object o = ValueNeed(rows, opcjeKolumn.columnName);
            if (o is decimal) { return o; }
            if (o != null && (opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Value || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Fuses))
            {
                decimal d;
                if (decimal.TryParse(o.ToString(), out d))
                {
                    return d;
                }
            }
            return o;
        }
        /// <summary>
        /// Zwrucenie obiektu zawierającego wartość z protokołu
        /// w związku z tym że używana jest listView z typem virtualMode wartości do wyświetlenia 
        /// są zwracane dopiero w trakcie procesu rysowania  
        /// </summary>
        /// <param name="rows">Numer wiersza do odczytania</param>
        /// <param name="kolumnName">Nazwa kolumny do odczytania</param>
        /// <returns></returns>
        public virtual object ValueNeed(int rows, string kolumnName)
        {
            // Cell read used by the virtual-mode list while drawing. On a cache miss it loads a
            // block of rows that ends at the requested row and then returns the cell. A SQL NULL
            // comes back as DBNull, and a missing row or a failure comes back as "".
            try
            {
                // An empty column name is the only case that returns null instead of "".
                if (String.IsNullOrEmpty(kolumnName))
                {
                    return null;
                }
                // Out-of-range indexes, and any call before ReLoadRow, read as "". Callers such as
                // GetRowType rely on this to stop at the table edges.
                if (CacheRow == null || rows < 0 || rows >= CacheRow.Count)
                {
                    return "";
                }

                // Window for the miss. The start is the first null slot among the 100 rows before
                // the requested row, or 0 when the requested row is 100 or less. The end is the
                // last row when the requested row is within 100 rows of the end; otherwise the
                // search starts at the requested slot, which is itself null, so the end is the
                // requested row. Example with 1000 empty slots: row 500 loads 400..500, row 30
                // loads 0..30, and with 150 rows, row 120 loads 20..149.
                if (CacheRow[rows] == null)
                {
                    int indexStart = rows - delta;
                    if (indexStart <= 0)
                    {
                        indexStart = 0;
                    }
                    else
                    {
                        indexStart = CacheRow.FindIndex(indexStart, delta, wiersz => wiersz == null);
                        if (indexStart < 0)
                            indexStart = rows;
                    }
                    int indexEnd = rows + delta;
                    if (indexEnd >= CacheRow.Count)
                    {
                        indexEnd = CacheRow.Count - 1;
                    }
                    else
                    {
                        indexEnd = CacheRow.FindIndex(rows, delta, wiersz => wiersz == null);
                    }
                    addToCache(indexStart, indexEnd);
                }
                // Can still be null when the block fetch returned fewer rows than asked for; the
                // method then falls through to "".
                DataRow row = CacheRow[rows];

                if (row != null)
                {
                    // An unknown column name throws inside the DataRow indexer and ends in the
                    // message box below.
                    return row[kolumnName];
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and reported as an empty cell, never thrown to
                // the list control.
                MessageBox.Show(ex.Message);
            }
            return "";
        }


        /// <summary>
        /// Metoda do wpisania zmian w komórkach listView
        /// </summary>
        /// <param name="rows">Wiersz to aktualizacji</param>
        /// <param name="columnName">Nazwa kolumny</param>
        /// <param name="value">Wartość do wpisania</param>
        /// <param name="undoString">Nazwa zmiany do dodania do listy poprzednich czynności</param>
        public virtual void ValuePush(int rows, string columnName, object value, string undoString)
        {
            // The row's primary key is read through the cache. If the row cannot be read,
            // ValueNeed gives "", int.Parse throws, and the message box is shown without any
            // write.
            try
            {
                int TABk_1_ID = int.Parse(ValueNeed(rows, "TABk_1_ID").ToString());
                Dictionary<string, object> newData = new Dictionary<string, object>();
                newData.Add(columnName, value);
                Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, TABk_1_ID, newData, undoString);
                // Clears only this slot, so the next ValueNeed for the row reloads it with the
                // stored value.
                CacheRow[rows] = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// SQLite INTEGER columns arrive as long and map directly onto rowType. DBNull, or the ""
        /// returned for indexes outside the table, yields NaN. Example: GetRowType(-1) is NaN.
        /// </summary>
        public rowType GetRowType(int rowIndex)
        {
            Object typr = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameRowTyp);
            if (typr is long)
                return (rowType)typr;
            return rowType.NaN;
        }
        /// <summary>
        /// Row count as of the last ReLoadRow. Rows inserted since then are not counted until
        /// ReLoadRow runs again, and reading this before any ReLoadRow throws because CacheRow is
        /// still null.
        /// </summary>
        public int RowCount
        {
            get
            {
                return CacheRow.Count;
            }
        }

        /// <summary>
        /// Only the evaluation codes 3 and 4 are passed out; every other value, including a missing
        /// row, becomes 0. The remark is the stored text, or "" for NULL or for a row outside the
        /// table.
        /// </summary>
        public void GetWorningFromRow(int rowIndex, out long offEvaluate, out String uwaga)
        {
            object evaluate = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
            if (evaluate != null)
            {
                if (evaluate.ToString() == "3")
                    offEvaluate = 3L;
                else if (evaluate.ToString() == "4")
                    offEvaluate = 4L;
                else
                    offEvaluate = 0L;
            }
            else
                offEvaluate = 0L;

            uwaga = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnUwagi).ToString();
        }
        /// <summary>
        /// Pozwala na dołożenie oceny do komórki (Powinno działac tyko na C i K)
        /// </summary>
        public void SetWorningToRow(int rowIndex, String value, long offEvaluate)
        {
            string s = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(SpecyficzneKolumny.ColumnUwagi, value);
            dane.Add(SpecyficzneKolumny.ColumnOcena, offEvaluate);
            UpdateDataRow(rowIndex, dane, false, null, s);
        }
        /// <summary>
        /// Pozwala na dołożenie oceny do komórki (Powinno działac tyko na C i K)
        /// </summary>
        public void SetWorningToRow(int rowIndex, String value)
        {
            string s = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(SpecyficzneKolumny.ColumnUwagi, value);
            UpdateDataRow(rowIndex, dane, false, null, s);
        }

        #region Generowanie pustych danych do nowych czy nadpisywaniem rekordów

        /// <summary>
        /// Works on a copy, so the caller's dictionary is not changed. It forces the data-row type
        /// 1, sets the element ID, and sets the index to one past the last row. Dictionary.Add
        /// throws if the start dictionary already holds the tree-ID or index key.
        /// </summary>
        protected virtual Dictionary<String, Object> DictionaryForDataRowOnEnd(Dictionary<String, Object> startDictionary)
        {
            Dictionary<String, Object> dane;
            if (startDictionary == null)
                dane = new Dictionary<string, object>();
            else
                dane = new Dictionary<string, object>(startDictionary);
            dane.Add(SpecyficzneKolumny.ColumnTreeID, TREk_1_ID);
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp))
                dane.Remove(SpecyficzneKolumny.ColumnNameRowTyp);
            dane.Add(SpecyficzneKolumny.ColumnNameRowTyp, 1L);
            dane.Add(SpecyficzneKolumny.ColumnNameTAB_Index, LastIndex + 1L);
            return dane;
        }
        /// <summary>
        /// The index is the current row's TAB_Index, not the next one:
        /// GenerateDefaultDataToNewDataRowAfter adds j + 1 per new row. The cast throws when the
        /// current row's index is not a long, for example a row outside the table. This method
        /// reads the specyficzneKolumny field directly.
        /// </summary>
        protected virtual Dictionary<String, Object> DictionaryForDataRowOnAfter(int currentRowIndex, Dictionary<String, Object> startDictionary)
        {
            Dictionary<String, Object> dane;
            if (startDictionary == null)
                dane = new Dictionary<string, object>();
            else
                dane = new Dictionary<string, object>(startDictionary);

            if (dane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
                dane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            if (dane.ContainsKey("TAB_TreID"))
                dane.Remove("TAB_TreID");
            if (dane.ContainsKey(specyficzneKolumny.ColumnNameTAB_Index))
                dane.Remove(specyficzneKolumny.ColumnNameTAB_Index);
            dane.Add("TAB_TreID", TREk_1_ID);
            dane.Add(specyficzneKolumny.ColumnNameRowTyp, 1L);
            dane.Add("TAB_Index", (long)((long)ValueNeed(currentRowIndex, "TAB_Index")));
            return dane;
        }
        /// <summary>
        /// Gives the new row the current row's own TAB_Index, so it takes that position. When
        /// currentRowIndex is past the last row, the stored value is "" and the caller handles that
        /// case. TAB_TreID is added without removing it first, so a start dictionary that contains
        /// it throws.
        /// </summary>
        protected virtual Dictionary<String, Object> DictionaryForDataRowOnBefore(int currentRowIndex, Dictionary<String, Object> startDictionary)
        {
            try
            {
                Dictionary<String, Object> dane;
                if (startDictionary == null)
                    dane = new Dictionary<string, object>();
                else
                    dane = new Dictionary<string, object>(startDictionary);
                dane.Add("TAB_TreID", TREk_1_ID);
                if (dane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
                    dane.Remove(specyficzneKolumny.ColumnNameRowTyp);
                dane.Add("TAB_RowTyp", 1L);
                dane.Add("TAB_Index", ValueNeed(currentRowIndex, "TAB_Index"));
                return dane;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds count data rows that continue after the last row. Example: last TAB_Index 9, last
        /// TAB_1 4, last symbol "L7", count 3 gives indexes 10, 11, 12, TAB_1 values 5, 6, 7 and
        /// symbols L8, L9, L10. A count of 0 gives an empty list.
        /// </summary>
        public virtual List<Dictionary<String, Object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            List<Dictionary<String, Object>> list = new List<Dictionary<string, object>>();
            // Next free number after the last numbered row. Title rows without TAB_1 are skipped
            // by GetLastTAB_1.
            long TAB_1 = GetLastTAB_1() + 1;

            Dictionary<String, Object> dane = DictionaryForDataRowOnEnd(startDictionary);
            string symbol = null;
            // Symbols are continued only when the user setting allows it and the last row is a
            // data row with a symbol.
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
                symbol = GetLastSybol();

            for (int i = 0; i < count; i++)
            {
                // Each new row gets its own dictionary, so changing one entry does not affect the
                // others.
                Dictionary<String, Object> newDane = new Dictionary<string, object>(dane);
                newDane["TAB_Index"] = ((long)newDane["TAB_Index"]) + i;
                newDane["TAB_Evaluate"] = 0;
                if (!newDane.ContainsKey("TAB_1"))
                    newDane.Add("TAB_1", null);
                newDane["TAB_1"] = TAB_1 + i;

                if (!String.IsNullOrEmpty(symbol))
                {
                    // Advanced before use, so the first new row gets the successor of the last
                    // existing symbol.
                    symbol = TryGenerateNextSymbol(symbol);
                    if (newDane.ContainsKey(specyficzneKolumny.ColumnSymbol))
                        newDane.Remove(specyficzneKolumny.ColumnSymbol);
                    newDane.Add(SpecyficzneKolumny.ColumnSymbol, symbol);
                }
                list.Add(newDane);
            }
            return list;
        }

        /// <summary>
        /// Numbers the new rows after the nearest row at or above currentRowIndex that has a TAB_1.
        /// Example: the current row is a title and the row above has TAB_1 3, so the new rows get
        /// 4, 5 and so on. With no such row the base is 0 and numbering starts at 1.
        /// </summary>
        public virtual List<Dictionary<String, Object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            List<Dictionary<String, Object>> list = new List<Dictionary<string, object>>();
            int i = -1;
            long TAB_1 = 0;
            object TAB_1Tmp = null;
            do
            {
                i++;
                if (currentRowIndex - i < 0)
                    break;
                TAB_1Tmp = ValueNeed(currentRowIndex - i, "TAB_1");
            }
            while (!(TAB_1Tmp is long));
            if (TAB_1Tmp is long)
                TAB_1 = (long)TAB_1Tmp;
            TAB_1++;

            Dictionary<String, Object> dane = DictionaryForDataRowOnAfter(currentRowIndex, polaOgolne);
            string symbol = null;
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
                symbol = GetSybolForElement(currentRowIndex + 1);

            for (int j = 0; j < count; j++)
            {
                Dictionary<String, Object> newDane = new Dictionary<string, object>(dane);
                // The current row's index plus j + 1 puts the rows directly below it: current
                // index 7, count 2 gives 8 and 9.
                newDane["TAB_Index"] = ((long)newDane["TAB_Index"]) + j + 1;
                newDane["TAB_1"] = TAB_1 + j;
                if (!String.IsNullOrEmpty(symbol))
                {
                    symbol = TryGenerateNextSymbol(symbol);
                    // Uses Add, so polaOgolne must not already contain the symbol column, or the
                    // call throws.
                    newDane.Add(SpecyficzneKolumny.ColumnSymbol, symbol);
                }
                list.Add(newDane);
            }
            return list;
        }
        public virtual List<Dictionary<String, Object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, null);
        }

        /// <summary>
        /// TAB_1 comes from the nearest numbered row at or above currentRowIndex. When that is the
        /// current row itself (i == 0), the new rows take over its number, because they are placed
        /// before it; when it is a row above, the next number is used. Example: the current row has
        /// TAB_1 6 gives 6, 7; the current row is a title and the row above has 6 gives 7, 8. With
        /// no numbered row the base stays 1.
        /// </summary>
        public virtual List<Dictionary<String, Object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            List<Dictionary<String, Object>> list = new List<Dictionary<string, object>>();
            int i = -1;
            long TAB_1 = 1;
            object TAB_1Tmp = null;
            do
            {
                i++;
                if (currentRowIndex - i < 0)
                    break;
                TAB_1Tmp = ValueNeed(currentRowIndex - i, "TAB_1");
            }
            while (!(TAB_1Tmp is long));
            if (TAB_1Tmp is long)
            {
                TAB_1 = (long)TAB_1Tmp;
                if (i >= 1)
                    TAB_1++;
            }
            Dictionary<String, Object> dane = DictionaryForDataRowOnBefore(currentRowIndex, polaOgolne);
            string symbol = null;
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
                symbol = GetSybolForElement(currentRowIndex);

            for (int j = 0; j < count; j++)
            {                
                Dictionary<String, Object> newDane = new Dictionary<string, object>(dane);
                // When the current row's index reads as empty text (an index past the last row
                // gives ""), the new rows are indexed 0, 1, 2 instead of the current index plus j.
                newDane["TAB_Index"] = newDane["TAB_Index"].ToString().Length != 0 ? ((long)newDane["TAB_Index"]) + j : j;
                newDane["TAB_1"] = TAB_1 + j;
                if (!String.IsNullOrEmpty(symbol))
                {
                    symbol = TryGenerateNextSymbol(symbol);
                    newDane.Add(SpecyficzneKolumny.ColumnSymbol, symbol);
                }
                list.Add(newDane);
            }
            return list;
        }

        /// <summary>
        /// Unlike the data-row builders, this changes and returns the passed dictionary itself.
        /// Every key is added with Add, so none of them may already be present.
        /// </summary>
        public virtual Dictionary<String, Object> DictionaryForTitleRowOnEnd(Dictionary<String, Object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            dane.Add("TAB_TreID", TREk_1_ID);
            dane.Add("TAB_RowTyp", 2L);
            dane.Add("TAB_Index", LastIndex + 1L);
            return dane;
        }
        public virtual Dictionary<String, Object> DictionaryForTitleRowOnAfter(int currentRowIndex, Dictionary<String, Object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            dane.Add("TAB_TreID", TREk_1_ID);
            dane.Add("TAB_RowTyp", 2L);
            // One past the current row's index puts the title directly below it. The cast requires
            // the current row to have a long index.
            dane.Add("TAB_Index", ((long)ValueNeed(currentRowIndex, "TAB_Index") + 1L));
            return dane;
        }
        /// <summary>
        /// The row-type key is removed before it is added, so a dictionary copied from a data row
        /// can be reused. TAB_TreID and TAB_Index must still be absent.
        /// </summary>
        public virtual Dictionary<String, Object> DictionaryForTitleRowOnBefore(int currentRowIndex, Dictionary<String, Object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            dane.Add("TAB_TreID", TREk_1_ID);
            if (dane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
                dane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            dane.Add(specyficzneKolumny.ColumnNameRowTyp, 2L);
            dane.Add("TAB_Index", ((long)ValueNeed(currentRowIndex, "TAB_Index")));
            return dane;
        }
        #endregion
        #region Manipulacja na tabel
        /// <summary>
        /// Appends the rows without running CalculateTable. The AsCopy and single-row overloads
        /// below recalculate afterwards.
        /// </summary>
        public void AddDataRowToEnd(List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }
        public void AddDataRowToEndAsCopy(List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
            CalculateTable();
        }
        public void AddDataRowToEnd(Dictionary<string, object> wierszDanych, string undoString)
        {
            List<Dictionary<string, object>> listaWierszyDanych = new List<Dictionary<string, object>>();
            listaWierszyDanych.Add(wierszDanych);
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
            CalculateTable();
        }

        /// <summary>
        /// Passes fieldToRecalculate exactly as given, TAB_1 not added, and does not recalculate.
        /// The AsCopy and single-row overloads add TAB_1 and call CalculateTable.
        /// </summary>
        public virtual void InsertDataRow(List<String> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
        }
        public virtual void InsertDataRowAsCopy(List<String> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
            CalculateTable();
        }
        public virtual void InsertDataRow(List<string> fieldToRecalculate, Dictionary<string, object> wierszDanych, string undoString)
        {
            List<Dictionary<string, object>> listaWierszyDanych = new List<Dictionary<string, object>>();
            listaWierszyDanych.Add(wierszDanych);
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
            CalculateTable();
        }

        public virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<String, Object>> ListNowychDanychWierszy, Boolean updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            bool AddRow = false;
            // Overwrites consecutive rows starting at updateRowIndex. It stops at the first row
            // whose type differs from the dictionary's, adding nothing. Once the table ends, the
            // dictionaries not yet applied are inserted. Each dictionary's row-type value must be
            // a boxed long, or the enum unboxing throws.
            for (int j = 0; j < ListNowychDanychWierszy.Count; j++)
            {
                if (updateRowIndex + j >= CacheRow.Count)
                {
                    AddRow = true;
                    // Drops the dictionaries already written so only the overflow is inserted.
                    // Example: 10 rows, start at 8, 4 dictionaries: rows 8 and 9 are updated and
                    // dictionaries 2 and 3 are inserted.
                    for (int i = j - 1; i > -1; i--)
                        ListNowychDanychWierszy.RemoveAt(i);
                    break;
                }
                else if ((rowType)ListNowychDanychWierszy[j][SpecyficzneKolumny.ColumnNameRowTyp] != GetRowType(updateRowIndex + j))
                {
                    AddRow = false;
                    break;
                }
                UpdateDataRow(updateRowIndex + j, ListNowychDanychWierszy[j], updateOnlyEmpty, updateIfNoEmpty, undoString);
                // After the first write the label is cleared, so the insert below also gets null
                // when any row was updated.
                if (undoString != null)
                    undoString = null;
            }
            if (AddRow)
            {
                InsertDataRow(null, ListNowychDanychWierszy, undoString);
            }
        }

        /// <summary>
        /// Update na tyle komórek ile to możliwe jak za mało to dodaj reszte rekordów 
        /// </summary>
        /// <param name="updateRowIndex"></param>
        /// <param name="ListNowychDanychWierszy"></param>
        /// <param name="count"></param>
        /// <param name="updateOnlyEmpty"></param>
        /// <param name="updateIfNoEmpty"></param>
        /// <param name="undoString"></param>
        /// <returns>zwraca ilość wiersze dodanych</returns>
        public virtual int UpdateDataRow(int updateRowIndex, List<Dictionary<String, Object>> ListNowychDanychWierszy, int count, Boolean updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            // Applies the list cyclically to count rows: two dictionaries with count 5 apply d0,
            // d1, d0, d1, d0. At the first row past the end, at a title dictionary, or at a
            // row-type mismatch, it switches to inserting, and it stays in that mode for the rest
            // of the count.
            int j = 0;
            bool AddDataRow = false;
            bool AddRowAfter = false;
            int count2 = 0;
            for (int i = 0; i < count; i++)
            {
                if (!AddDataRow)
                {
                    if (updateRowIndex >= CacheRow.Count)
                    {
                        AddDataRow = true;
                        AddRowAfter = true;
                        // The returned count2 is the number of rows handled after the switch to
                        // inserting: count 5 with the table ending at i = 3 returns 2. It stays 0
                        // if every row was updated.
                        count2 = count - i;
                    }
                    else if ((rowType)ListNowychDanychWierszy[j][SpecyficzneKolumny.ColumnNameRowTyp] == rowType.TitleRow)
                    {
                        AddDataRow = true;
                        AddRowAfter = false;
                        count2 = count - i;
                    }
                    else if ((rowType)ListNowychDanychWierszy[j][SpecyficzneKolumny.ColumnNameRowTyp] != GetRowType(updateRowIndex))
                    {
                        AddDataRow = true;
                        AddRowAfter = false;
                        count2 = count - i;
                    }
                }

                if (AddDataRow)
                {
                    rowType rowTyp = (rowType)ListNowychDanychWierszy[j][specyficzneKolumny.ColumnNameRowTyp];
                    // Past the end the new row is appended with end-of-table defaults; otherwise
                    // it is inserted before updateRowIndex. Each insert goes through the
                    // single-row InsertDataRow, so CalculateTable runs once per inserted row.
                    if (AddRowAfter)
                    {
                        Dictionary<String, Object> test;
                        if (rowTyp == rowType.DataRow)
                            test = GenerateDefaultDataToNewRowOnEnd(1, ListNowychDanychWierszy[j])[0];
                        else
                            test = DictionaryForTitleRowOnEnd(ListNowychDanychWierszy[j]);
                        InsertDataRow(null, test, undoString);
                    }
                    else
                    {
                        Dictionary<String, Object> test;
                        if (rowTyp == rowType.DataRow)
                            test = GenerateDefaultDataToNewDataRowBefore(updateRowIndex, 1, ListNowychDanychWierszy[j])[0];
                        else
                            test = DictionaryForTitleRowOnBefore(updateRowIndex, ListNowychDanychWierszy[j]);
                        InsertDataRow(null, test, undoString);
                    }


                }
                else
                {
                    // A copy is passed because the single-row update removes keys when
                    // updateOnlyEmpty is set. Without the copy, the next cycle of the list would
                    // lose those keys.
                    Dictionary<string, object> test = new Dictionary<string, object>(ListNowychDanychWierszy[j]);
                    UpdateDataRow(updateRowIndex, test, updateOnlyEmpty, updateIfNoEmpty, undoString);
                }
                undoString = null;
                updateRowIndex++;
                j++;
                if (j >= ListNowychDanychWierszy.Count)
                    j = 0;
            }
            return count2;
        }
        public virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<String, Object>> ListNowychDanychWierszy, Boolean updateOnlyEmpty, string undoString)
        {
            // Plain one-to-one overwrite: no row-type check and no inserting past the end, with
            // updateIfNoEmpty passed as null.
            for (int j = 0; j < ListNowychDanychWierszy.Count; j++)
            {
                UpdateDataRow(updateRowIndex + j, ListNowychDanychWierszy[j], updateOnlyEmpty, null, undoString);
                undoString = null;//Ważne by zastosować to po pierwsze zmianie wierszu 
            }
        }

        public virtual void UpdateDataRow(int updateRowIndex, Dictionary<String, Object> noweDaneWiersza, Boolean updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {

            // Keeps only the fields whose stored value is blank, unless the field is named in
            // updateIfNoEmpty. Example: {A:"x", B:"y"} on a row with A = "5" and B empty writes
            // only B. This removes keys from the caller's dictionary.
            if (updateOnlyEmpty)
            {
                List<string> loop = new List<string>(noweDaneWiersza.Keys);
                if (updateIfNoEmpty == null)
                    updateIfNoEmpty = new List<string>();

                foreach (string a in loop)
                {
                    if (!updateIfNoEmpty.Contains(a) && !String.IsNullOrWhiteSpace(ValueNeed(updateRowIndex, a).ToString()))
                    {
                        noweDaneWiersza.Remove(a);
                    }
                }
            }

            // When nothing is left to write, no database call is made, no undo entry is created
            // and the cache is left untouched.
            if (noweDaneWiersza.Count == 0)
                return;


            int TABk_1_ID = int.Parse(ValueNeed(updateRowIndex, "TABk_1_ID").ToString());
            // Keeps an "SS" marker in the row-info column. Writing exactly "SS" strips any "\nSS"
            // from the stored text and appends one, so "abc" becomes "abc\nSS" and "abc\nSS" stays
            // the same. Writing other text appends "\nSS" when the stored text contained "SS": new
            // "def" over "abc\nSS" gives "def\nSS".
            if (noweDaneWiersza.ContainsKey(SpecyficzneKolumny.ColumnRowInfo))
            {
                object row_info = ValueNeed(updateRowIndex, specyficzneKolumny.ColumnRowInfo);
                if (row_info != null)
                {
                    String ss = row_info.ToString();
                    if (noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] == "SS")
                    {
                        ss = ss.Replace("\nSS", null);
                        noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] = ss + "\nSS";
                    }
                    else
                    {
                        if (ss.Contains("SS"))
                            ss = "\nSS";
                        else
                            ss = "";
                        noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] = noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] + ss;
                    }
                }
            }
            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, TABk_1_ID, noweDaneWiersza, undoString);
            // Forces the next read of this row to reload it, so the list shows the written values.
            CacheRow[updateRowIndex] = null;
        }

        /// <summary>
        /// Writes the title row. With updateGroup, it also copies the remaining fields, minus the
        /// title text and symbol, onto each following data row until a non-data row; reading past
        /// the end gives NaN, which ends the loop. The removals change the caller's dictionary, and
        /// the group rows are written with a null undo label.
        /// </summary>
        public virtual void UpdateTitleRow(int updateRowIndex, Dictionary<string, object> noweDane, bool updateGroup, string undoString)
        {
            int TABk_1_ID = int.Parse(ValueNeed(updateRowIndex, "TABk_1_ID").ToString());
            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, TABk_1_ID, noweDane, undoString);
            CacheRow[updateRowIndex] = null;
            if (updateGroup)
            {
                updateRowIndex++;
                noweDane.Remove(SpecyficzneKolumny.ColumnTitleText);
                noweDane.Remove(SpecyficzneKolumny.ColumnSymbol);
                while (GetRowType(updateRowIndex) == rowType.DataRow)
                {
                    UpdateDataRow(updateRowIndex, new Dictionary<string, object>(noweDane), false, null, null);
                    updateRowIndex++;
                }
            }
        }

        /// <summary>
        /// Usuneięcie wierszy poprzez podanie ID
        /// </summary>
        /// <param name="listaDoUsuniecia"></param>
        /// <param name="fieldToRecalculate"></param>
        /// <param name="undoString"></param>
        public virtual void DeleteRows(List<ProtocolClassTableAndElements.paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string undoString)
        {
            // TAB_1 is added to the columns to recalculate, so the remaining rows can be
            // renumbered.
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, listaDoUsuniecia, fieldToRecalculate, undoString);
        }
        public virtual void DeleteAllRows(string undoString)
        {
            // Clears every row of this element in this table, with no recalculation list.
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, undoString);
        }
        #endregion
        #region Incrementacja symboli
        /// <summary>
        /// Increments the trailing digits. "L7" becomes "L8", "A09" becomes "A10", "A99" becomes
        /// "A100" and "12" becomes "13". Leading zeros are lost once parsed: "A007" becomes "A8". A
        /// symbol without trailing digits, such as "Pole", or digits too large for Int32, comes
        /// back unchanged.
        /// </summary>
        public string TryGenerateNextSymbol(string oldSymbol)
        {
            if (String.IsNullOrEmpty(oldSymbol))
                return null;
            int i = oldSymbol.Length - 1;
            while (i > -1 && Char.IsNumber(oldSymbol, i))
            {
                i--;
            }
            String s = oldSymbol.Substring(0, i + 1);
            int liczba;
            if (Int32.TryParse(oldSymbol.Substring(i + 1), out liczba))
            {
                oldSymbol = s + (liczba + 1).ToString();
            }
            return oldSymbol;
        }
        #endregion
        #endregion
        #region Metody do kalkulacji wartości w tablicach

        /// <summary>
        /// False for title rows. The row type is taken from the dictionary when it holds one,
        /// compared as the text "2"; otherwise it is read from the stored row when rowIndex is not
        /// negative. In that case the stored value must be a long, or the cast throws, so rowIndex
        /// must be a loaded row or -1.
        /// </summary>
        public bool CanCalculateRow(int rowIndex, Dictionary<string, object> dane)
        {
            bool doAct = true;
            object test;
            if (dane.TryGetValue(SpecyficzneKolumny.ColumnNameRowTyp, out test))
            {
                if (test.ToString() == ((int)rowType.TitleRow).ToString())
                    doAct = false;
            }
            else if (rowIndex > -1 && ((long)ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameRowTyp)) == (int)rowType.TitleRow)
                doAct = false;

            return doAct;
        }

        /// <summary>
        /// Returns false when the evaluation, either given in the dictionary or stored, is 3 or 4.
        /// An empty evaluation in the dictionary is removed from it and the method returns true
        /// without looking at the stored row.
        /// </summary>
        public bool CanCalculateEvaluate(int rowIndex, Dictionary<string, object> dane)
        {
            object obj;
            if (dane.TryGetValue(SpecyficzneKolumny.ColumnOcena, out obj))
            {
                if (obj.ToString() == "3")
                    return false;
                else if (obj.ToString() == "4")
                    return false;
                else if (obj.ToString().Length == 0)
                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
            }
            else if (rowIndex > -1)
            {
                object test = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
                if (test != null)
                {
                    if (test.ToString() == "3" || test.ToString() == "4")
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Does nothing in this class. The copy-insert and single-row add paths call it after
        /// writing, so subclasses can recompute derived values.
        /// </summary>
        public virtual void CalculateTable()
        { }
        public virtual void CalculateField(int rowIndex, Dictionary<String, Object> dane)
        { }
        /// <summary>
        /// Applies each dictionary against the same rowIndex, not one row per dictionary.
        /// </summary>
        public void CalculateField(int rowIndex, List<Dictionary<String, Object>> listaDanych)
        {
            for (int i = 0; i < listaDanych.Count; i++)
                CalculateField(rowIndex, listaDanych[i]);
        }
        #endregion

        #region Statystyki
        /// <summary>
        /// Counts data rows with non-empty title text across the whole table, not just one element.
        /// When there are any, it appends a title row with the table's title and a row holding the
        /// count. Columns are created only for a table without columns, so several table types can
        /// append to one shared result table.
        /// </summary>
        public static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);

            SQLiteCommand sqC = new SQLiteCommand();
            sqC.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
            object d = Program.protokol.ExecuteScalar(sqC);

            if (d is long)
            {
                long count = (long)d;
                if (count <= 0)
                    return;
                if (tabela == null)
                    tabela = new DataTable();
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                DataRow r = tabela.NewRow();
                r["TAB_RowTyp"] = (int)rowType.TitleRow;
                r["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(r);

                r = tabela.NewRow();
                r["TAB_RowTyp"] = (int)rowType.DataRow;
                r["TAB_TableTyp"] = (int)typ;
                r["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                r["TAB_1"] = d;
                tabela.Rows.Add(r);
            }
        }
        /// <summary>
        /// Appends up to four rows for a table type: a title and a measurement count (TAB_InfoTyp
        /// 1), a count of rows with remarks or evaluation 3 or 4 (TAB_InfoTyp 5), and an object
        /// count (TAB_InfoTyp 6).
        /// </summary>
        public static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);
            List<String> nazwyKolumn = new List<string>();

            SQLiteCommand sqC;
            Int64 dlugosc = 0;

            object d = null;
            if (tabela == null)
                tabela = new DataTable();
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            // F05 is counted per column instead of per row. Each column outside the bookkeeping
            // list adds the number of rows where its value is true in SQLite's numeric sense.
            // Example: columns with 3 and 4 such rows give 7.
            if (typ == TableAndElements.TableF05)
            {
                sqC = new SQLiteCommand();
                sqC.CommandText = @"SELECT * FROM " + typ.ToString();
                SQLiteDataReader drr = Program.protokol.ExecuteDataReader(sqC);
                for (int i = 0; i < drr.FieldCount; i++)
                {
                    nazwyKolumn.Add(drr.GetName(i));
                }
                List<String> nameToRemove = new List<string> { "TAB_Name", "TAB_1", "TABk_1_ID", "TAB_TreID", "TAB_RowTyp", "TAB_1", "TAB_Index", "TAB_ImportFrom", "TAB_ImportFrom", "TAB_Symbol", "TAB_Area", "TAB_Post", "TAB_NumberOfColumns", "TAB_Evaluate", "TAB_Warnings" };
                nazwyKolumn.RemoveAll(t => nameToRemove.Contains(t));
                for (int i = 0; i < nazwyKolumn.Count; i++)
                {
                    sqC = new SQLiteCommand();
                    sqC.CommandText = "SELECT SUM(CASE WHEN " + nazwyKolumn[i] + " THEN 1 ELSE 0 END) as " + nazwyKolumn[i] + " FROM " + typ.ToString();
                    d = Program.protokol.ExecuteScalar(sqC);
                    // SUM over an empty table is NULL and comes back as DBNull, so that column
                    // adds nothing.
                    if (!(d is DBNull))
                    {
                        dlugosc += (long)d;
                    }
                }
            }
            else
            {
                sqC = new SQLiteCommand();
                sqC.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
                d = Program.protokol.ExecuteScalar(sqC);

            }


            // For F05, the measurement row is written when the total over all columns is positive.
            if (typ == TableAndElements.TableF05 ? dlugosc > 0L : (d is long && (long)d > 0L))
            {
                DataRow r = tabela.NewRow();
                r["TAB_RowTyp"] = (int)rowType.TitleRow;
                r["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(r);

                r = tabela.NewRow();
                r["TAB_RowTyp"] = (int)rowType.DataRow;
                r["TAB_TableTyp"] = (int)typ;
                r["TAB_InfoTyp"] = 1;
                r["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                if (typ == TableAndElements.TableF05)
                {
                    r["TAB_1"] = dlugosc;
                }
                else
                {
                    r["TAB_1"] = d;
                }
                tabela.Rows.Add(r);
            }
            if (typ == TableAndElements.TableF05)
            {
                sqC = new SQLiteCommand();
                // AND binds tighter than OR in SQL, so this counts (data row AND remark not empty)
                // OR evaluation 3 OR evaluation 4. The non-F05 query below also requires title
                // text in its first part.
                sqC.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND `" + specyficzneKolumny.ColumnUwagi + "`<>'' AND `" + specyficzneKolumny.ColumnUwagi + "` IS NOT NULL OR `" + specyficzneKolumny.ColumnOcena + "` = 3 OR `" + specyficzneKolumny.ColumnOcena + "` = 4";

            }
            else
            {
                sqC = new SQLiteCommand();
                sqC.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND `" + specyficzneKolumny.ColumnTitleText + "`<>'' AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND `" + specyficzneKolumny.ColumnUwagi + "`<>'' AND `" + specyficzneKolumny.ColumnUwagi + "` IS NOT NULL OR `" + specyficzneKolumny.ColumnOcena + "` = 3 OR `" + specyficzneKolumny.ColumnOcena + "` = 4";
            }
            object test = Program.protokol.ExecuteScalar(sqC);
            if (test is long)
            {
                long count = (long)test;
                if (count > 0)
                {
                    DataRow r = tabela.NewRow();
                    r = tabela.NewRow();
                    r["TAB_RowTyp"] = (int)rowType.DataRow;
                    r["TAB_TableTyp"] = (int)typ;
                    r["TAB_InfoTyp"] = 5;
                    r["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                    r["TAB_1"] = test;
                    tabela.Rows.Add(r);
                }
            }

            // In auto mode, a tree with elements selects the distinct-element count (b) and an
            // empty tree selects the title-row count (a). Otherwise both come from user settings
            // and can be added together.
            bool b = false;
            bool a = false;
            long count2 = 0;
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 0L)
                {
                    b = true;
                }
                else
                {
                    a = true;
                }
            }
            else
            {
                b = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                a = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            if (b)
            {
                if (typ == TableAndElements.TableF05)
                {
                    sqC = new SQLiteCommand();
                    sqC.CommandText = "SELECT COUNT(DISTINCT `" + specyficzneKolumny.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString();

                }
                else
                {
                    // Reuses the command object from the remarks query above and replaces only its
                    // text.
                    sqC.CommandText = "SELECT COUNT(DISTINCT `" + specyficzneKolumny.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
                }
                test = Program.protokol.ExecuteScalar(sqC);
                if (test is long && (long)test > 0L)
                {
                    count2 += (long)test;
                }
            }
            if (a)
            {
                // Counts title rows of the whole table, which are added to count2 when positive.
                sqC.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.TitleRow).ToString();
                test = Program.protokol.ExecuteScalar(sqC);
                if (test is long && (long)test > 0L)
                {
                    count2 += (long)test;
                }
            }
            if (count2 > 0L)
            {
                DataRow r = tabela.NewRow();
                r = tabela.NewRow();
                r["TAB_RowTyp"] = (int)rowType.DataRow;
                r["TAB_TableTyp"] = (int)typ;
                r["TAB_InfoTyp"] = 6;
                r["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                r["TAB_1"] = count2;
                tabela.Rows.Add(r);

            }

        }
        public static String[] getColumnsName(TableAndElements typ)
        {
            List<string> columnNames = new List<string>();
            using (SQLiteCommand command = new SQLiteCommand())
            {
                command.CommandText = "select column_name from information_schema.columns where table_name = `" + typ.ToString() + "`";
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columnNames.Add(reader.GetString(0));
                    }
                }
            }
            return columnNames.ToArray();
        }

        /// <summary>
        /// Counts distinct tree elements that have data rows in any existing protocol table, with
        /// non-empty title text required except in F05. It returns 0 when the settings do not
        /// select tree-based counting.
        /// </summary>
        public static Int64 GetNumberOfTestedObjects()
        {
            List<TableAndElements> tab = new List<TableAndElements>();
            foreach (TableAndElements a in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (Program.protokol.TableExist(a.ToString()))
                    tab.Add(a);
            }
            SQLiteCommand sqC = new SQLiteCommand();
            Object test = null;
            Int64 count = 0;


            bool b = false;
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 0L)
                {
                    b = true;
                }
            }
            else
            {
                b = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
            }
            if (b)
            {

                String sqlCommand = "SELECT COUNT(DISTINCT TAB_TreID) FROM";

                Regex pattern = new Regex(@"(\s+(UNION)\s*)$");

                foreach (TableAndElements a in tab)
                {
                    SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(tab[tab.IndexOf(a)]);
                    // The title-text filter is dropped only for the F05 table.
                    if (a == TableAndElements.TableF05)
                    {
                        // Each table adds its SELECT to a static list on frmStatystykiProtocol;
                        // this method only appends to that list.
                        Foton3.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol._lstOfCommmandText.Add(@"SELECT `" + specyficzneKolumny.ColumnTreeID + "` FROM `" + a.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString());
                        MakeCommandText(Foton3.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol._lstOfCommmandText);
                    }
                    else
                    {
                        Foton3.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol._lstOfCommmandText.Add(@"SELECT `" + specyficzneKolumny.ColumnTreeID + "` FROM `" + a.ToString() + "` WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND (`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND `" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)");
                        MakeCommandText(Foton3.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol._lstOfCommmandText);
                    }
                }

                if (Foton3.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol._lstOfCommmandText != null && Foton3.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol._lstOfCommmandText.Count != 0)
                {
                    // The joined text ends with " UNION ", and the regex removes it. The result,
                    // wrapped in COUNT(DISTINCT TAB_TreID), is a union, which removes duplicate
                    // IDs, so an element present in several tables counts once.
                    String newCommandText = pattern.Replace(MakeCommandText(Foton3.KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol._lstOfCommmandText), "");
                    String valueStatistics = sqlCommand + "( " + newCommandText + ")";
                    sqC.CommandText = valueStatistics;
                    test = Program.protokol.ExecuteScalar(sqC);
                }



                if (test is long && (long)test > 0L)
                {
                    count += (long)test;
                }
            }

            return count;

        }

        /// <summary>
        /// Concatenates every entry followed by " UNION ", giving for example "SELECT a UNION
        /// SELECT b UNION ".
        /// </summary>
        private static string MakeCommandText(List<string> _lstOfCommmandText)
        {
            string _commandText = "";

            foreach (string kod in _lstOfCommmandText)
            {
                _commandText += _lstOfCommmandText[_lstOfCommmandText.IndexOf(kod)] + " UNION ";
            }

            return _commandText;
        }
        #endregion
        /// <summary>
        /// Metoda do przesuwania rzeczy
        /// </summary>
        /// <param name="up">Kierunek przesuwania</param>
        /// <param name="segmenty">dane na przesuwania</param>
        /// <param name="undoString">nazwa rollbacku</param>
        /// <returns>Zwraca true jak się udało przesunąć</returns>
        public virtual bool MoveRows(bool up, List<ProtocolClassTableAndElements.moveSegment> segmenty, string undoString)
        {

            // Passes the specyficzneKolumny field directly, so the column names must already have
            // been created through the property.
            return Program.protokol.TableAndProtocolElements.MoveRows(TREk_1_ID, TypProtokolu, up, segmenty, specyficzneKolumny, undoString);
        }


        #region Metody do tablicy remarks to to do on test
        public string loadRemarktToTest()
        {
            try
            {
                // Reads the value stored under "RemarksToTest" for this element and table. Any
                // exception is swallowed and an empty string is returned.
                return Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, TypProtokolu, "RemarksToTest");
            }
            catch (Exception)
            {
            }

            return "";
        }

        public void saveRemarksToTest(string value)
        {
            // Writes under the same element, table and key that loadRemarktToTest reads.
            Program.protokol.ustawienia.SetCustomControlValue(_TREk_1_ID, TypProtokolu, "RemarksToTest", value);
        }
        #endregion
    }
}
