/*
 * Defines a protocol table whose columns are the base columns plus ColumnSymbol, ColumnTitleText,
 * TAB_EM, ColumnOcena and ColumnUwagi, all TEXT. Table recalculation is handed to the form passed
 * to the two-argument constructor. Only CalculateTable is overridden, so per-field calculation
 * keeps the base behaviour.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF02b : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// The leading comma joins these columns to the base list, and the closing parenthesis is
        /// added only here.
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();
            sql += ("," +
                 SpecyficzneKolumny.ColumnSymbol + " TEXT," +
                 SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                 "TAB_EM TEXT," +
                 SpecyficzneKolumny.ColumnOcena + " TEXT," +
                 SpecyficzneKolumny.ColumnUwagi + " TEXT"
                 );
            sql += (")");
            return sql;
        }

        /// <summary>
        /// Stores the form only after the chained constructor has set the table type and ensured
        /// the table exists.
        /// </summary>
        public ProtocolTableF02b(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Failure to create the table throws, so no instance is returned without a usable table.
        /// </summary>
        public ProtocolTableF02b(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF02b;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF02b: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Does nothing without a form. A form of the wrong type or an exception in CalculateValues
        /// is logged instead of propagated.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF02bForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF02bForm.CalculateTable:" + ex.Message, true);
            }
        }
    }
}
