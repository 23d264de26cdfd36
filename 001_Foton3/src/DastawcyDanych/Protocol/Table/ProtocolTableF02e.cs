/*
 * Builds the schema and construction logic for a protocol table that has a TAB_Note column besides
 * TAB_Em and the shared columns. Construction makes sure the table exists, and whole-table
 * recalculation is forwarded to the form supplied to the two-argument constructor.
 */
using Foton3.KontrolkiGlowne.badania.tabele;
using System;

namespace Foton3.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableF02e : ProtocolTableBase
    {
        parentTableForm _parentTable;
        /// <summary>
        /// Base columns plus TEXT columns, with TAB_Note placed between TAB_Em and ColumnOcena; ")"
        /// closes the list here.
        /// </summary>
        protected override string createString()
        {
            string sql = base.createString();
            sql += ("," +
                 SpecyficzneKolumny.ColumnSymbol + " TEXT," +
                 SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                 "TAB_Em TEXT," +
                 "TAB_Note TEXT," +
                 SpecyficzneKolumny.ColumnOcena + " TEXT," +
                 SpecyficzneKolumny.ColumnUwagi + " TEXT"
                 );
            sql += (")");
            return sql;
        }

        /// <summary>
        /// Chains to the single-argument constructor, so the table exists before the form is
        /// stored.
        /// </summary>
        public ProtocolTableF02e(parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Sets TypProtokolu before TRECreateTable, and throws when creation fails.
        /// </summary>
        public ProtocolTableF02e(long TREk_1_ID) : base(TREk_1_ID)
        {
            this.TypProtokolu = TableAndElements.TableF02e;
            if (!this.TRECreateTable())
            {
                throw new Exception("ProtocolTableF02e: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Returns without doing anything when no form is attached. Errors from the cast or from
        /// CalculateValues are logged only.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                if (_parentTable != null) ((tableF02eForm)_parentTable).CalculateValues();
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableF02eForm.CalculateField:" + ex.Message, true);
            }
        }
    }
}
