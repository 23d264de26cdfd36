/*
 * Declares the columns of one protocol table type, which are the base set plus symbol, title text,
 * TAB_Em, ColumnOcena and ColumnUwagi, and creates the table on construction if needed.
 * Whole-table recalculation goes to the attached form; per-field calculation is inherited
 * unchanged.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF02d : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Appends TEXT columns after a joining comma; this override also supplies the closing
        /// parenthesis.
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();
            sql += ("," +
                 SpecyficzneKolumny.ColumnSymbol + " TEXT," +
                 SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                 "TAB_Em TEXT," +
                 SpecyficzneKolumny.ColumnOcena + " TEXT," +
                 SpecyficzneKolumny.ColumnUwagi + " TEXT"
                 );
            sql += (")");
            return sql;
        }

        /// <summary>
        /// The chained constructor runs first, so the table exists before the form reference is
        /// kept.
        /// </summary>
        public ProtocolTableF02d(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws when the table is missing and cannot be created, leaving no half-built instance.
        /// </summary>
        public ProtocolTableF02d(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF02d;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF02d: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Skipped when no form was supplied. Any exception, including a failed cast to the form
        /// type, is logged and not rethrown.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF02dForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF02dForm.CalculateField:" + ex.Message, true);
            }
        }
    }
}
