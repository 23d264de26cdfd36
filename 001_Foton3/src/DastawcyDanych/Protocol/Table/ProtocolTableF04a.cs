/*
 * Creates, or confirms, the database table for one protocol type, whose columns are the base set
 * plus ColumnSymbol, ColumnTitleText, TAB_Em, ColumnOcena and ColumnUwagi. Whole-table
 * recalculation is forwarded to the form; field-level calculation is inherited unchanged.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF04a : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Extends the base column list with TEXT columns; the leading comma and trailing ")"
        /// complete the statement.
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
        /// Stores the form after the chained constructor has prepared the table.
        /// </summary>
        public ProtocolTableF04a(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws if TRECreateTable fails, so construction never completes without a table.
        /// </summary>
        public ProtocolTableF04a(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF04a;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF04a: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// A no-op without a form. A failed cast or any exception in CalculateValues is written to
        /// the log.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF04aForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF04aForm.CalculateField:" + ex.Message, true);
            }
        }
    }
}
