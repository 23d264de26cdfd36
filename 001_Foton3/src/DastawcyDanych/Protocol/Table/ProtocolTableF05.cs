/*
 * Defines the protocol table classes that describe per-protocol measurement tables. Most of them
 * extend the base column definition text with their own SQL-style columns, tag the instance with a
 * TableAndElements value and make sure the table exists, throwing from the constructor if it
 * cannot be created. Each of these can be linked to a parentTableForm, and CalculateTable hands
 * the recalculation to that object's CalculateValues after casting it to the expected type,
 * logging any failure instead of propagating it. The two-argument constructors chain to the
 * one-argument ones, so the table check always finishes before the parent link is stored. Two
 * classes declare no members and rely on ProtocolTableBase alone.
 */
using System;
using Foton3.KontrolkiGlowne.badania.tabele;
using System.Collections.Generic;
    
namespace Foton3.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Przechowuje dane tabeli F09a
    /// </summary>
    public class ProtocolTableF09a : ProtocolTableBase
    {
        /// <summary>
        /// Builds the column definition text by extending the base list with five TEXT columns: the
        /// ColumnSymbol and ColumnTitleText constants, TAB_Em, then ColumnOcena and ColumnUwagi.
        /// For a base text B the result is B + ",&lt;ColumnSymbol&gt; TEXT,&lt;ColumnTitleText&gt;
        /// TEXT,TAB_Em TEXT,&lt;ColumnOcena&gt; TEXT,&lt;ColumnUwagi&gt; TEXT)".
        /// </summary>
        protected override string createString()
        {
            // The comma is appended directly to the base text, so the base part has to end right
            // after a column definition with the list still open; an empty base text would make
            // the result start with a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // This override is what closes the column list; without this line the opening
            // parenthesis from the base part stays unbalanced.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Stays null unless the two-argument constructor is used; while it is null CalculateTable
        /// does nothing.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk1
        /// </summary>
        /// <param name="parentTable">Tabela-rodzic która używa tego protokołu</param>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09a(parentTableForm parentTable, long TREk_1_ID) 
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk1
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09a(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Assigned before TRECreateTable runs, so anything that call reads from TypProtokolu
            // already holds this table's value.
            TypProtokolu = TableAndElements.TableF09a;
            // A false result aborts construction with an exception, so no instance is returned for
            // a table that neither exists nor could be created.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF09a: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculation lives in the parent form, not here; with no parent linked the call returns
        /// without doing anything.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // The cast assumes the parent is a tableF09aForm; any other parentTableForm type
                // raises InvalidCastException, which the catch below turns into a log entry.
                if (_parentTable != null) ((tableF09aForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Only the exception message is logged and nothing is rethrown, so the caller
                // continues as if the calculation had finished.
                Logger.WriteError("tableF09a.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli F09b
    /// </summary>
    public class ProtocolTableF09b : ProtocolTableBase
    {

        /// <summary>
        /// Same five-column layout as ProtocolTableF09a; the two classes differ only in the
        /// protocol type and in the form type used for calculation.
        /// </summary>
        protected override string createString()
        {
            // Calls base.createString() first, so the shared leading columns always come before
            // the table-specific ones.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the column list that the base text leaves open.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Optional link to the owning form; null unless supplied through the two-argument
        /// constructor.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk2
        /// </summary>
        /// <param name="parentTable">Tabela-rodzic która używa tego protokołu</param>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09b(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk2
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09b(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Marks this instance as TableF09b before the table check, keeping the same order as
            // the other classes here.
            TypProtokolu = TableAndElements.TableF09b;
            // When TRECreateTable returns false the exception below is thrown, so the constructor
            // never completes for a missing table.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF09b: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculates through the parent form rather than computing values in this class.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Requires the parent to be a tableF09bForm; a mismatched type is caught and
                // logged like any error thrown by CalculateValues.
                if (_parentTable != null) ((tableF09bForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the message and lets execution continue; the exception's type and stack are
                // not recorded.
                Logger.WriteError("tableF09b.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli F09c
    /// </summary>
    public class ProtocolTableF09c : ProtocolTableBase
    {

        /// <summary>
        /// Column text for F09c: base columns followed by the same five TEXT columns as F09a and
        /// F09b, closed with a parenthesis.
        /// </summary>
        protected override string createString()
        {
            // Starts from the base column text plus a separating comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Ends the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Set only after the chained constructor has returned successfully.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Runs the one-argument constructor first, so the protocol type is set and the table
        /// exists before the parent reference is stored; if that constructor throws, this
        /// assignment never happens.
        /// </summary>
        public ProtocolTableF09c(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk3
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09c(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Protocol type for this table, set before TRECreateTable is called.
            TypProtokolu = TableAndElements.TableF09c;
            // Failure to find or create the table is treated as fatal for construction.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF09c: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Delegates to tableF09cForm.CalculateValues when a parent is linked.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // The null check skips instances built without a parent; a wrong parent type is
                // caught below.
                if (_parentTable != null) ((tableF09cForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Errors from the cast or from CalculateValues end here and are not passed on.
                Logger.WriteError("tableF09c.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R01ENG
    /// </summary>
    public class ProtocolTableF01ENE : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF01ENE with the common five TEXT columns after the base ones.
        /// </summary>
        protected override string createString()
        {
            // The base text is extended with a comma, so its column list must still be open at
            // this point.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closing parenthesis for the whole column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Remains null for objects built with only the measurement index.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Chains to the one-argument constructor, which sets TypProtokolu and checks the table,
        /// then stores the parent.
        /// </summary>
        public ProtocolTableF01ENE(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk1
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF01ENE(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Selects the TableF01ENE protocol type before the table is checked.
            TypProtokolu = TableAndElements.TableF01ENE;
            // The constructor throws instead of returning an object without a usable table.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF01ENE: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Forwards recalculation to the linked parent, which is cast to tableR01ENE.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Does nothing without a parent; a parent of another type fails the cast and is
                // only logged.
                if (_parentTable != null) ((tableR01ENE)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Swallows the exception after logging its message.
                Logger.WriteError("tableF01ENE.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R01GOR
    /// </summary>
    public class ProtocolTableF01GOR : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF01GOR; identical in layout to the F01ENE version.
        /// </summary>
        protected override string createString()
        {
            // Base column text first, then a comma before the specific columns.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list opened in the base text.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent reference used only by CalculateTable.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Table setup through the chained constructor comes before the parent assignment, so a
        /// failed setup leaves no object to attach to.
        /// </summary>
        public ProtocolTableF01GOR(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk1
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF01GOR(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Protocol type must be set before TRECreateTable.
            TypProtokolu = TableAndElements.TableF01GOR;
            // Throws when the table is missing and cannot be created.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF01GOR: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculation goes through tableF01GORForm.CalculateValues.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Skipped when no parent was given; the cast requires a tableF01GORForm.
                if (_parentTable != null) ((tableF01GORForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Failures are logged with their message only and not rethrown.
                Logger.WriteError("tableF01GOR.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli F09d
    /// </summary>
    public class ProtocolTableF09d : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF09d: base columns, then the five TEXT columns shared by most
        /// classes here.
        /// </summary>
        protected override string createString()
        {
            // Comma separates the base columns from the ones added below.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Null when the object comes from the one-argument constructor.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Dodaje nowy protokół do tabeli F09d
        /// </summary>
        /// <param name="parentTable">Tabela-rodzic która używa tego protokołu</param>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09d(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09d(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Sets TableF09d as the protocol type ahead of the table check.
            TypProtokolu = TableAndElements.TableF09d;
            // A false result makes construction fail with an exception.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF09d: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Hands the recalculation to the linked tableF09dForm.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // The null check keeps parentless instances from calling into a form; type
                // mismatches are caught.
                if (_parentTable != null) ((tableF09dForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Errors are written to the log and then ignored.
                Logger.WriteError("tableF09d.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R09e
    /// </summary>
    public class ProtocolTableF09e : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF09e; unlike its F09 siblings it adds a TAB_Note TEXT column
        /// between TAB_Em and the ColumnOcena column, giving six specific columns.
        /// </summary>
        protected override string createString()
        {
            // Base columns come first, followed by a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",TAB_Note TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the column list after the six added columns.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent form link, empty unless set by the two-argument constructor.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Chained constructor runs the table setup first and only then stores the parent.
        /// </summary>
        public ProtocolTableF09e(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TREk7
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF09e(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Marks the instance as TableF09e before creation of the table is attempted.
            TypProtokolu = TableAndElements.TableF09e;
            // Construction stops with an exception when the table cannot be provided.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF09e: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculation is delegated to tableF09eForm.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Calls CalculateValues only when a parent is present and of the expected type;
                // otherwise the cast exception is caught.
                if (_parentTable != null) ((tableF09eForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the message and continues without rethrowing.
                Logger.WriteError("tableF02gForm.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R03aENG
    /// </summary>
    public class ProtocolTableF03aENE : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF03aENE with the common five TEXT columns.
        /// </summary>
        protected override string createString()
        {
            // Extends the base column text with a comma before the specific columns.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Link to the owning form; null means CalculateTable is a no-op.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Delegates to the one-argument constructor before storing the parent, so the table check
        /// always comes first.
        /// </summary>
        public ProtocolTableF03aENE(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd1
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF03aENE(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Protocol type for the table check that follows.
            TypProtokolu = TableAndElements.TableF03aENE;
            // The check's false result is turned into an exception, so callers never receive an
            // instance without a table.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF03aENE: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculates via the parent form cast to tableF03aENE.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // No parent means no work; a parent of the wrong class ends in the catch.
                if (_parentTable != null) ((tableF03aENE)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Only the message text reaches the log.
                Logger.WriteError("tableF03aENE.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R03aGOR
    /// </summary>
    public class ProtocolTableF03aGOR : ProtocolTableBase
    {
        /// <summary>
        /// Column text for TableF03aGOR, same layout as the F03aENE variant.
        /// </summary>
        protected override string createString()
        {
            // Base columns first, then a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closing parenthesis for the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent reference for CalculateTable, null by default.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Parent is stored only after the chained constructor has set the type and checked the
        /// table.
        /// </summary>
        public ProtocolTableF03aGOR(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd1
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF03aGOR(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Set before TRECreateTable so the check runs for TableF03aGOR.
            TypProtokolu = TableAndElements.TableF03aGOR;
            // Throws when the table is absent and cannot be created.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF03aGOR: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Delegates recalculation to tableF03aGOR.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Guarded by the null check; the cast fails for any other parent class.
                if (_parentTable != null) ((tableF03aGOR)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Exception is logged and then discarded.
                Logger.WriteError("tableF03aGOR.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R03bGOR
    /// </summary>
    public class ProtocolTableF03bENE : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF03bENE using the common five TEXT columns.
        /// </summary>
        protected override string createString()
        {
            // Comma joins the base column text to the specific part.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Empty until the two-argument constructor assigns it.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Runs type assignment and table setup through the chained constructor, then links the
        /// parent.
        /// </summary>
        public ProtocolTableF03bENE(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd2
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF03bENE(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Uses the TableF03bENE protocol type for the table check.
            TypProtokolu = TableAndElements.TableF03bENE;
            // Construction fails with an exception if TRECreateTable returns false.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF03bGOR: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Forwards the calculation to the parent cast to tableF03bENE.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Skipped for parentless instances; cast errors are caught below.
                if (_parentTable != null) ((tableF03bENE)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the exception message without rethrowing.
                Logger.WriteError("tableF03bGOR.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R03bGOR
    /// </summary>
    public class ProtocolTableF03bGOR : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF03bGOR; same columns as TableF03bENE.
        /// </summary>
        protected override string createString()
        {
            // Starts from the base column text followed by a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Ends the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent form link, used only for recalculation.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Parent is assigned after the chained constructor has checked the table.
        /// </summary>
        public ProtocolTableF03bGOR(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd2
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF03bGOR(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Protocol type assigned before the table check.
            TypProtokolu = TableAndElements.TableF03bGOR;
            // A missing, uncreatable table stops construction.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF03bGOR: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Calls CalculateValues on the parent cast to tableF03bGOR.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Runs only with a parent present; a wrong type is logged through the catch.
                if (_parentTable != null) ((tableF03bGOR)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Message is logged and the exception is not passed on.
                Logger.WriteError("tableF03bGOR.CalculateField:" + e.Message, true);
            }
        }

    }

    /// <summary>
    /// Przechowuje dane tabeli R03cENE
    /// </summary>
    public class ProtocolTableF03cENE : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF03cENE with the common five TEXT columns after the base columns.
        /// </summary>
        protected override string createString()
        {
            // Base text plus separating comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Null unless a parent was passed in.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Chained constructor first, parent assignment second.
        /// </summary>
        public ProtocolTableF03cENE(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd3
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF03cENE(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF03cENE protocol type, needed before TRECreateTable.
            TypProtokolu = TableAndElements.TableF03cENE;
            // Throws when the table cannot be made available.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF03cENE: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Delegates recalculation to tableF03cENE.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Null parent skips the call; mismatched type is caught.
                if (_parentTable != null) ((tableF03cENE)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs and continues.
                Logger.WriteError("tableF03cENE.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R03cGOR
    /// </summary>
    public class ProtocolTableF03cGOR : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF03cGOR, the GOR counterpart of TableF03cENE with identical
        /// columns.
        /// </summary>
        protected override string createString()
        {
            // Appends a comma to the base column text.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Link to the owning form for CalculateTable.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Stores the parent only once table setup in the chained constructor has succeeded.
        /// </summary>
        public ProtocolTableF03cGOR(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd3
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF03cGOR(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Sets the protocol type for the table check.
            TypProtokolu = TableAndElements.TableF03cGOR;
            // Throws rather than keep an instance without a table.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF03cGOR: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Uses tableF03cGOR.CalculateValues for recalculation.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Guarded by the null check; the cast needs a tableF03cGOR parent.
                if (_parentTable != null) ((tableF03cGOR)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Only the message is recorded; the exception goes no further.
                Logger.WriteError("tableF03cGOR.CalculateField:" + e.Message, true);
            }
        }
    }


    /// <summary>
    /// Przechowuje dane tabeli F04aENE
    /// </summary>
    public class ProtocolTableF04aENE : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF04aENE with the five common TEXT columns.
        /// </summary>
        protected override string createString()
        {
            // Base columns, then a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closing parenthesis.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Null unless set through the two-argument constructor.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Chains to the one-argument constructor, then links the parent form.
        /// </summary>
        public ProtocolTableF04aENE(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd4
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF04aENE(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Protocol type set ahead of TRECreateTable.
            TypProtokolu = TableAndElements.TableF04aENE;
            // Failed table setup aborts construction.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF04aENE: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculation is delegated to tableF04aENE.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Runs only when a parent exists; a cast failure is logged below.
                if (_parentTable != null) ((tableF04aENE)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the message without rethrowing.
                Logger.WriteError("tableF04aENE.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli F04aGOR
    /// </summary>
    public class ProtocolTableF04aGOR : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF04aGOR, same layout as TableF04aENE.
        /// </summary>
        protected override string createString()
        {
            // Base text joined with a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent reference, null by default.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Parent is stored after the chained constructor has set the type and verified the table.
        /// </summary>
        public ProtocolTableF04aGOR(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd4
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF04aGOR(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF04aGOR protocol type for the check below.
            TypProtokolu = TableAndElements.TableF04aGOR;
            // Throws when the table is unavailable.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF04aGOR: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Forwards recalculation to tableF04aGOR.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Skipped without a parent; any exception is caught.
                if (_parentTable != null) ((tableF04aGOR)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logged by message only.
                Logger.WriteError("tableF04aGOR.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli F04bENE
    /// </summary>
    public class ProtocolTableF04bENE : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF04bENE using the common five TEXT columns.
        /// </summary>
        protected override string createString()
        {
            // Base columns followed by a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Ends the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Empty unless a parent was supplied.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Table setup runs in the chained constructor before the parent is linked.
        /// </summary>
        public ProtocolTableF04bENE(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF04bENE(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Sets TableF04bENE before the table check.
            TypProtokolu = TableAndElements.TableF04bENE;
            // A false result from TRECreateTable throws.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF04ENE: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Delegates to tableF04bENE.CalculateValues.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // No parent, no call; a wrong parent type lands in the catch.
                if (_parentTable != null) ((tableF04bENE)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Exception message is logged and the call returns normally.
                Logger.WriteError("tableF04bENE.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli F04bGOR
    /// </summary>
    public class ProtocolTableF04bGOR : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF04bGOR, matching TableF04bENE.
        /// </summary>
        protected override string createString()
        {
            // Base text plus comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent reference for recalculation.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Parent is assigned only after the chained constructor completes.
        /// </summary>
        public ProtocolTableF04bGOR(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF04bGOR(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF04bGOR protocol type for the table check.
            TypProtokolu = TableAndElements.TableF04bGOR;
            // Stops construction if the table cannot be created.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF04GOR: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculation through tableF04bGOR.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Null check first; cast failures are caught.
                if (_parentTable != null) ((tableF04bGOR)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the message; nothing is rethrown.
                Logger.WriteError("tableF04bGOR.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R05
    /// </summary>
    public class ProtocolTableF05 : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF05: TAB_Area and TAB_Post replace TAB_Em, and TAB_NumberOfColumns
        /// is the only INTEGER column in these definitions; all the others are TEXT.
        /// </summary>
        protected override string createString()
        {
            // Base columns first, then a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Area TEXT" +
                $",TAB_Post TEXT" +
                $",TAB_NumberOfColumns INTEGER" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the column list after the seven added columns.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Null unless the two-argument constructor set it.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Chained constructor sets the type and checks the table before the parent is stored.
        /// </summary>
        public ProtocolTableF05(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF05(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF05 protocol type, assigned before TRECreateTable.
            TypProtokolu = TableAndElements.TableF05;
            // Throws when the table is missing and cannot be created.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF05: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Delegates recalculation to tableF05Form.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Skipped without a parent; a parent of another type fails the cast and is caught.
                if (_parentTable != null) ((tableF05Form)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Only the message is logged.
                Logger.WriteError("tableF05Form.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R05e
    /// </summary>
    public class ProtocolTableF05e : ProtocolTableBase
    {
    }

    /// <summary>
    /// Przechowuje dane tabeli R05d
    /// </summary>
    public class ProtocolTableF05d : ProtocolTableBase
    {
    }



    /// <summary>
    /// Przechowuje dane tabeli R05c
    /// </summary>
    public class ProtocolTableF05c : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF05c: TAB_Area, TAB_Post and three TAB_Em columns (TAB_Em, TAB_Em1,
        /// TAB_Em2) between the title and ColumnOcena, nine specific columns in all.
        /// </summary>
        protected override string createString()
        {
            // Base column text, then a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Area TEXT" +
                $",TAB_Post TEXT" +
                $",TAB_Em TEXT" +
                $",TAB_Em1 TEXT" +
                $",TAB_Em2 TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list after the nine added columns.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent link used by both CalculateField and CalculateTable.
        /// </summary>
        parentTableForm _parentTable = null;

        /// <summary>
        /// Parent is stored after the chained constructor has verified the table.
        /// </summary>
        public ProtocolTableF05c(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF05c(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF05c protocol type for the table check.
            TypProtokolu = TableAndElements.TableF05c;
            // A false result aborts construction.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableR05c: Table not exist and can't create.";
                throw new Exception(info);
            }
        }


        /// <summary>
        /// rowIndex and dane are not used; a single field change recalculates the whole form
        /// through the same CalculateValues call as CalculateTable.
        /// </summary>
        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Same guarded cast to tableF05cForm as in CalculateTable, so an unlinked instance
                // does nothing here either.
                if (_parentTable != null) ((tableF05cForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the exception message without rethrowing.
                Logger.WriteError("tableR05cForm.CalculateField:" + e.Message, true);
            }
        }

        /// <summary>
        /// Full-table recalculation via tableF05cForm.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Runs only with a parent present; a wrong type is caught.
                if (_parentTable != null) ((tableF05cForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Message logged, exception discarded.
                Logger.WriteError("tableR05cForm.CalculateField:" + e.Message, true);
            }   
        }
    }


    /// <summary>
    /// Przechowuje dane tabeli R05h
    /// </summary>
    public class ProtocolTableF05h : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF05h: TAB_Area, TAB_Post and TAB_Em between the title and
        /// ColumnOcena.
        /// </summary>
        protected override string createString()
        {
            // Base text joined with a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Area TEXT" +
                $",TAB_Post TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the list.
            stringList += ")";
            return stringList;
        }  
        /// <summary>
        /// Null unless given through the two-argument constructor.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Links the parent once the chained constructor has set up the table.
        /// </summary>
        public ProtocolTableF05h(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF05h(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF05h protocol type for the check below.
            TypProtokolu = TableAndElements.TableF05h;
            // Throws when TRECreateTable reports failure.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF05h: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Delegates recalculation to tableF05hForm.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Null parent skips the call; cast errors are caught.
                if (_parentTable != null) ((tableF05hForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the message and returns normally.
                Logger.WriteError("tableF05gForm.CalculateField:" + e.Message, true);
            }
        }
    }


    /// <summary>
    /// Przechowuje dane tabeli R05g
    /// </summary>
    public class ProtocolTableF05g : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF05g; unlike the other F05 variants it uses the common five-column
        /// layout without TAB_Area or TAB_Post.
        /// </summary>
        protected override string createString()
        {
            // Base columns followed by a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Ends the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent form link, null by default.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Parent is stored after table setup in the chained constructor.
        /// </summary>
        public ProtocolTableF05g(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF05g(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF05g protocol type set before the table check.
            TypProtokolu = TableAndElements.TableF05g;
            // Construction fails if the table cannot be created.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF05g: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Recalculation through tableF05gForm.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Guarded by the null check; the cast needs a tableF05gForm parent.
                if (_parentTable != null) ((tableF05gForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Only the exception message is logged.
                Logger.WriteError("tableF05gForm.CalculateField:" + e.Message, true);
            }
        }
    }

    /// <summary>
    /// Przechowuje dane tabeli R05f
    /// </summary>
    public class ProtocolTableF05f : ProtocolTableBase
    {

        /// <summary>
        /// Column text for TableF05f, with the same columns as TableF05h: TAB_Area, TAB_Post and
        /// TAB_Em after the title.
        /// </summary>
        protected override string createString()
        {
            // Base column text plus a comma.
            string stringList = base.createString() + ",";
            stringList +=
                $"{SpecyficzneKolumny.ColumnSymbol} TEXT" +
                $",{SpecyficzneKolumny.ColumnTitleText} TEXT" +
                $",TAB_Area TEXT" +
                $",TAB_Post TEXT" +
                $",TAB_Em TEXT" +
                $",{SpecyficzneKolumny.ColumnOcena} TEXT" +
                $",{SpecyficzneKolumny.ColumnUwagi} TEXT";
            // Closes the column list.
            stringList += ")";
            return stringList;
        }
        /// <summary>
        /// Parent reference for CalculateTable; null unless supplied.
        /// </summary>
        parentTableForm _parentTable = null;
        /// <summary>
        /// Chained constructor runs first, so the parent is linked only to an instance whose table
        /// exists.
        /// </summary>
        public ProtocolTableF05f(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID) { _parentTable = parentTable; }

        /// <summary>
        /// Dodaje nowy protokół do tabeli TRECmd5
        /// </summary>
        /// <param name="TREk_1_ID">Index pomiaru w głównej tabeli</param>
        public ProtocolTableF05f(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableF05f protocol type assigned before TRECreateTable.
            TypProtokolu = TableAndElements.TableF05f;
            // A false result stops construction with an exception.
            if (!TRECreateTable())
            {
                string info = "ProtocolTableF05f: Table not exist and can't create.";
                throw new Exception(info);
            }
        }

        /// <summary>
        /// Delegates recalculation to tableF05fForm.
        /// </summary>
        public override void CalculateTable()
        {
            try
            {
                // Does nothing without a parent; a parent of another type fails the cast and is
                // caught.
                if (_parentTable != null) ((tableF05fForm)_parentTable).CalculateValues();
            }
            catch (Exception e)
            {
                // Logs the message and lets the caller continue.
                Logger.WriteError("tableF05fForm.CalculateField:" + e.Message, true);
            }
        }
    }
}
