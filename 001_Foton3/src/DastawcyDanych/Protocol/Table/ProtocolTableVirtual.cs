/*
 * Simulates one row of a protocol table as a dictionary keyed by column name, so calculations can
 * run without a stored table. Every method ignores the row index. Reads return the stored value or
 * null, and writes overwrite the entry. Bulk updates store each value as a string and then call
 * CalculateTable.
 */
using System.Collections.Generic;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    class ProtocolTableVirtual : ProtocolTableBase
    {
        //ta klasa pozwala na wirtualna symulację wiersza pomiarów i prowadzenie z nią przeliczeń 
        Dictionary<string, object> pierwszyWiersz;
        public ProtocolTableVirtual(Dictionary<string, object> _pierwszyWiersz) : base(-1)
        {
            TypProtokolu = TableAndElements.NoTableTyp;
            pierwszyWiersz = _pierwszyWiersz;
        }

        /// <summary>
        /// Pierwszy wiersz wirtualnej tabeli
        /// </summary>
        public Dictionary<string, object> PierwszyWiersz { get => pierwszyWiersz; }

        /// <summary>
        /// A missing column yields null. For Text or OnlyValue columns, a value that parses as a
        /// decimal is converted from no prefix to the column's prefix and rounded to 2 decimal
        /// places. Any other value is returned as stored.
        /// </summary>
        public override object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            if (pierwszyWiersz.ContainsKey(opcjeKolumn.columnName))
            {
                object dataRow = pierwszyWiersz[opcjeKolumn.columnName];

                if (dataRow != null)
                {
                    if (opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        if (decimal.TryParse(dataRow.ToString(), out decimal result))
                            return decimal.Round(BraroraUnit.ConvertFromTo(result, EnumPrefix.NaN, opcjeKolumn.prefix), 2);
                    }
                }

                return dataRow;


            }
            return null;
        }

        public override object ValueNeed(int rows, string columnName)
        {
            if (pierwszyWiersz.ContainsKey(columnName))
            {
                return pierwszyWiersz[columnName];
            }
            return null;
        }

        /// <summary>
        /// Removing and then adding overwrites an existing key without the exception that Add would
        /// throw; undoString is not used.
        /// </summary>
        public override void ValuePush(int rows, string columnName, object value, string undoString)
        {
            if (pierwszyWiersz.ContainsKey(columnName))
                pierwszyWiersz.Remove(columnName);
            pierwszyWiersz.Add(columnName, value);
        }

        public override void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy,
            bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            // Only a list with exactly one row is applied; any other count changes nothing and
            // skips recalculation.
            if (ListNowychDanychWierszy.Count == 1)
            {
                foreach (var item in ListNowychDanychWierszy[0])
                {
                    // Values are stored as strings; a null value is stored as null.
                    this.ValuePush(updateRowIndex, item.Key, item.Value?.ToString(), null);
                }
                CalculateTable();
            }
        }

        /// <summary>
        /// Recalculates even when the dictionary is empty.
        /// </summary>
        public override void UpdateDataRow(int updateRowIndex, Dictionary<string, object> noweDaneWiersza,
            bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            foreach (var item in noweDaneWiersza)
            {
                this.ValuePush(updateRowIndex, item.Key, item.Value?.ToString(), null);
            }
            CalculateTable();
        }

    }
}
