/*
 * Defines a protocol table with seven measurement columns, TAB_Em and TAB_Em1 to TAB_Em6, in
 * addition to the shared symbol, title, ColumnOcena and ColumnUwagi columns. Construction ensures
 * the table exists, and whole-table recalculation goes to the attached form; per-field calculation
 * is inherited unchanged.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF07 : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// All added columns are TEXT and follow the base list after a comma; this override
        /// supplies the closing parenthesis.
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
                 "TAB_Em4 TEXT," +
                 "TAB_Em5 TEXT," +
                 "TAB_Em6 TEXT," +
                 SpecyficzneKolumny.ColumnOcena + " TEXT," +
                 SpecyficzneKolumny.ColumnUwagi + " TEXT"

                 );
            sql += (")");
            return sql;
        }

        /// <summary>
        /// Chained construction prepares the table first and stores the form afterwards.
        /// </summary>
        public ProtocolTableF07(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws when TRECreateTable reports failure.
        /// </summary>
        public ProtocolTableF07(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF07;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF07: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Skipped without a form. Cast errors and exceptions from CalculateValues are logged only.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF07Form)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF07Form.CalculateField:" + ex.Message, true);
            }
        }
    }

}
