/*
 * Defines a protocol table that adds TAB_Area and TAB_Post columns before TAB_Em in the shared
 * layout, and creates the table on construction if needed. Whole-table recalculation is forwarded
 * to the form, and only when one was supplied.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF05b : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Column order after the base list: symbol, title text, TAB_Area, TAB_Post, TAB_Em, then
        /// ColumnOcena and ColumnUwagi, all TEXT. The closing parenthesis is added here.
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();
            sql += ("," +
                 SpecyficzneKolumny.ColumnSymbol + " TEXT," +
                 SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                 "TAB_Area TEXT," +
                 "TAB_Post TEXT," +
                 "TAB_Em TEXT," +
                 SpecyficzneKolumny.ColumnOcena + " TEXT," +
                 SpecyficzneKolumny.ColumnUwagi + " TEXT"
                 );
            sql += (")");
            return sql;
        }

        /// <summary>
        /// Chains to the single-argument constructor so the table is ready before the form is
        /// stored.
        /// </summary>
        public ProtocolTableF05b(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws when the table is missing and cannot be created.
        /// </summary>
        public ProtocolTableF05b(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF05b;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF05b: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// No-op without a form. Failures in the cast or in CalculateValues are logged and
        /// swallowed.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF05bForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF05bForm.CalculateField:" + ex.Message, true);
            }
        }
    }
}
