/*
 * Defines a protocol table with TAB_Em and the shared symbol, title, ColumnOcena and ColumnUwagi
 * columns, and ensures the table exists on construction. Per-field and whole-table calculation
 * both call the form's CalculateValues, so a change to any field recomputes the whole form. When
 * no form is attached both hooks are no-ops.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;
using System.Collections.Generic;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF03b : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Concatenates the extra TEXT columns onto the base list; this method also writes the
        /// closing parenthesis.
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
        /// Chained construction: the table is created or checked first, and the form is stored
        /// after that.
        /// </summary>
        public ProtocolTableF03b(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws if the table neither exists nor can be created.
        /// </summary>
        public ProtocolTableF03b(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF03b;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF03b: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// The row index and field data are ignored, and the whole form is recalculated. Exceptions
        /// from the cast or the calculation are logged only.
        /// </summary>
        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (_parentTable != null) ((tableF03bForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF03aForm.CalculateField:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Runs the same full recalculation as CalculateField, with the same exception handling.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF03bForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF03bForm.CalculateField:" + ex.Message, true);
            }
        }
    }
}
