/*
 * Defines a protocol table with four measurement columns, TAB_Em and TAB_Em1 to TAB_Em3, between
 * the shared title and ColumnOcena columns. The table is created on construction if it is missing.
 * Whole-table recalculation is forwarded to the form when one is attached.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF06b: ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Adds the four TAB_Em columns and the shared columns as TEXT after the base list, and
        /// closes it with ")".
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();
            sql += ("," +
                 SpecyficzneKolumny.ColumnSymbol + " TEXT," +
                 SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                 "TAB_Em TEXT," +
                 "TAB_Em1 TEXT," +
                 "TAB_Em2 TEXT," +
                 "TAB_Em3 TEXT," +
                 SpecyficzneKolumny.ColumnOcena + " TEXT," +
                 SpecyficzneKolumny.ColumnUwagi + " TEXT"

                 );
            sql += (")");
            return sql;
        }

        /// <summary>
        /// Stores the form after the chained constructor has set the table type and ensured the
        /// table exists.
        /// </summary>
        public ProtocolTableF06b(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws if the table cannot be created.
        /// </summary>
        public ProtocolTableF06b(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF06b;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF06b: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Does nothing without a form. A failed cast or an error in CalculateValues is logged and
        /// does not propagate.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF06bForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF06bForm.CalculateField:" + ex.Message, true);
            }
        }
    }
}
