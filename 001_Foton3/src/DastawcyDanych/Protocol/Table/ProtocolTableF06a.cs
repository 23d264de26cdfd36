/*
 * Defines a protocol table with TAB_Em and the shared columns; the class has no access modifier,
 * so it is internal to its assembly. On construction it ensures the table exists. Both calculation
 * hooks call the attached form's CalculateValues, recalculating everything on any field change,
 * and do nothing when no form was supplied.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;
using System.Collections.Generic;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    class ProtocolTableF06a : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Appends TEXT columns to the base list after a comma; the closing parenthesis is written
        /// only here.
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
        /// The table is prepared by the chained constructor before the form reference is saved.
        /// </summary>
        public ProtocolTableF06a(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Throws when TRECreateTable returns false.
        /// </summary>
        public ProtocolTableF06a(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF06a;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableR06a: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// The arguments are not used; any field change leads to a full recalculation. A failed
        /// cast or an exception from CalculateValues is logged, not rethrown.
        /// </summary>
        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (_parentTable != null) ((tableF06aForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR06Form.CalculateField:" + ex.Message, true);
            }
        }

        /// <summary>
        /// The same full recalculation as CalculateField, with the same logging of failures.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF06aForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR06aForm.CalculateField:" + ex.Message, true);
            }
        }
    }

}
