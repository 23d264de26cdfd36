/*
 * Keeps one protocol as a SQLite file and handles its whole life: creating it, opening it,
 * migrating its schema, saving, closing, and running commands against it. In normal mode, Open
 * copies the file to a sibling working copy (path plus "_") and connects to that copy. Save and
 * Close(true) then move the copy's contents back over the original. Component handlers (tree,
 * options, norms, tables, resources, legal acts) are built on this instance, and each routes its
 * SQL through the Execute helpers. Undo calls are passed to an UndoEngine that exists only while a
 * connection is open. The key/value settings table and the export structure for meters read from
 * the same connection.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using static Reader5.ReaderSettings;
using Reader5.SendStructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Foton3.DastawcyDanych.BazaDanych.LangData;
using Foton3.DastawcyDanych.BazaDanych.LegalActs;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;

namespace Foton3.DastawcyDanych.Protocol
{




    /// <summary>
    /// One instance is bound to one file path. CreateNew or Open must run before any member that
    /// touches _Connection, saveObject or the handler fields.
    /// </summary>
    public class classProtokol
    {
        /// <summary>
        /// Set to true only when Close could not delete the working copy. Callers can read it
        /// through FileUsed.
        /// </summary>
        private bool _fileUsed = false;
        public bool FileUsed
        {
            get { return _fileUsed; }
        }

        /// <summary>
        /// Created in Open on the live connection and set to null by Close. The UNDO wrappers with
        /// a null check do nothing while it is null.
        /// </summary>
        private UndoEngine saveObject = null;

        private SQLiteConnection _Connection;
        public SQLiteConnection Conneciton
        {
            get { return _Connection; }
        }


        /// <summary>
        /// Schema version read from the options during Open. -1 means no version was found, and the
        /// migration chain moves it one step at a time toward actualVersionProtocol.
        /// </summary>
        private int _fileVersion = -1;
        /// <summary>
        /// Path of the original protocol file. SaveAs replaces it, and PlikKopi is always derived
        /// from it.
        /// </summary>
        private string plik;

        public string FileName
        {
            get { return plik; }
        }

        /// <summary>
        /// Set by setting writes, migrations and CreateNew. It is cleared only after a successful
        /// Save or SaveAs, not after a failed file replacement.
        /// </summary>
        public bool isModified = false;

        /// <summary>
        /// Target version of the migration chain in Open and the version stamped on files made by
        /// CreateNew. Raising it needs a matching migration step in Open.
        /// </summary>
        private const int actualVersionProtocol = 5;

        /// <summary>
        /// informacje główne protokołu
        /// </summary>
        public ProtocolClassMainSettings mainInformationData = null;

        /// <summary>
        /// Ustawienia protokołu
        /// </summary>
        public protocolOptions ustawienia = null;

        /// <summary>
        /// klasa z danymi do protokołu parametrów loskichużytkownika
        /// </summary>
        public ProtocolNormsDataHandler norms = null;

        /// <summary>
        /// drzewo obiektu do protokołu
        /// </summary>
        public ProtocolClassTree ObiectTree = null;

        /// <summary>
        /// dane tabel i wpisanych do nich elementów
        /// </summary>
        public ProtocolClassTableAndElements TableAndProtocolElements = null;

        /// <summary>
        /// obsługa zasobów (obrazów w protokole)
        /// </summary>
        public ProtocolZasoby Zasoby = null;

        /// <summary>
        /// Ożsługa bazy dancych aktów prawnych ważnych dla protokołu
        /// </summary>
        public LegalActsDataHandler legalActs = null;


        /// <summary>
        /// Only stores the path. No file or connection is touched until CreateNew or Open is
        /// called.
        /// </summary>
        public classProtokol(string _plik)
        {
            plik = _plik;
        }

        /// <summary>
        /// Sprawdzenie czy dana tabela istnieje w bazie danych
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool TableExist(string tableName)
        {
            // COUNT(*) on sqlite_master matches any schema object with this name (table, index,
            // view or trigger), not only tables.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name";
            cmd.Parameters.Add("@name", DbType.String, 255).Value = tableName;
            object exist = ExecuteScalar(cmd);

            // ExecuteScalar returns null when the query throws, for example with no open
            // connection, so a failure reads as "table missing".
            if (exist == null)
                return false;

            // The count arrives as a boxed integer, and comparing its text against "0" works
            // whatever its exact numeric type is.
            if (exist.ToString() == "0")
                return false;

            return true;
        }

        #region UNDO

        /// <summary>
        /// Ustawia punkt powrotu, do którego można się cofnąć
        /// </summary>
        /// <param name="label">Nazwa punktu powrotu, która pojawi się, w momencie cofnięcia się do tego punktu</param>
        public void UNDOSetNewPoint(string label)
        {
            // Does nothing before Open or after Close, because saveObject is null then.
            if (saveObject != null)
                saveObject.CreateNewUndoPoint(label);
        }

        /// <summary>
        /// Ustawia punkt powrotu, do którego można się cofnąć
        /// </summary>
        /// <param name="label">Nazwa punktu powrotu, która pojawi się, w momencie cofnięcia się do tego punktu</param>
        public void UNDOSetNewPoint(string label, bool cancelIfLastIsSame)
        {
            if (saveObject != null)
            {
                if (cancelIfLastIsSame)
                {
                    // With cancelIfLastIsSame, a label equal to the newest undo text adds no
                    // point, so repeated edits of one kind collapse into one undo entry.
                    if (saveObject.CompareLastUndoText(label))
                        return;
                }
                saveObject.CreateNewUndoPoint(label);
            }
        }

        public List<string> UNDOList
        {
            get
            {
                // Without an engine the list is empty, not null, so UI code can bind to it at any
                // time.
                if (saveObject != null)
                    return saveObject.GetUndoList();
                return new List<string>();
            }
        }

        public bool UNDORollbackTo(int undoKey)
        {
            // Unlike UNDOSetNewPoint, this has no null check: it may be called only while a
            // protocol is open.
            return saveObject.Undo(undoKey);
        }

        /// <summary>
        /// Cofnięcie się do ostatniego punktu powrotu
        /// </summary>
        /// <returns>TRUE jeśli się udało cofnąć</returns>
        public bool UNDORollbackLast()
        {
            // Requires an open protocol. saveObject is dereferenced without a check.
            return saveObject.UndoLast();
        }
        public bool UNDOSaveAllPoint()
        {
            // Requires an open protocol. Commits every pending undo point through the engine.
            return saveObject.CommitAll();

        }
        #endregion

        /// <summary>
        /// Generuje nowy numer z jego strutury na podstawie przedrostka oraz danego numeru
        /// </summary>
        /// <param name="struktora">struktura zawierająca które elementy są wymagane w numerze</param>
        /// <param name="przedrostek">uzupełniony przedrostek</param>
        /// <param name="numer">uzupełniony numer</param>
        /// <returns></returns>
        public static string GenerujNowyNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            // Each placeholder is replaced wherever it appears in the structure. Placeholders
            // missing from the structure are simply left out of the result.
            string nowyNumer = struktora;

            for (int i = przedrostek.Length - 1; i >= 0; i--)
            {
            }


            // %%%1%%% becomes the prefix unchanged.
            nowyNumer = nowyNumer.Replace("%%%1%%%", przedrostek);

            int numerInt;
            string numerytostring;
            // An integer number is zero-padded to at least four digits: "7" becomes "0007", "123"
            // becomes "0123", and "12345" stays as it is. Text that is not an integer is inserted
            // as given.
            if (int.TryParse(numer, out numerInt))
            {
                numerytostring = numerInt.ToString("D4");
            }
            else
                numerytostring = numer;

            for (int i = numerytostring.Length - 1; i >= 0; i--)
            {
            }
            // %%%2%%% receives the padded or raw number.
            nowyNumer = nowyNumer.Replace("%%%2%%%", numerytostring);

            // %%%3%%% always gets the current four-digit calendar year from the local clock, not a
            // year stored in the protocol.
            string rok = DateTime.Now.Year.ToString();
            for (int i = rok.Length - 1; i >= 0; i--)
            {
            }

            nowyNumer = nowyNumer.Replace("%%%3%%%", rok);
            return nowyNumer;
        }

        /// <summary>
        /// Generuje GENERUJĄCĄ maskę numeru na podstawie struktury na przedrostka oraz danego numeru
        /// </summary>
        /// <param name="struktora">struktura zawierająca które elementy są wymagane w numerze</param>
        /// <param name="przedrostek">uzupełniony przedrostek</param>
        /// <param name="numer">numer protkołu, który nie jest potrzebny, bo maska jest stała dla przedrostka</param>
        /// <returns></returns>
        public static string GenerujMaskeNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            string maskaNowyNumer = struktora;

            // Walking from the last character backwards keeps earlier indices valid while
            // backslashes are inserted. For "AB": i=1 gives "A\B", then i=0 gives "\A\B".
            for (int i = przedrostek.Length - 1; i >= 0; i--)
            {
                //każdy znak przedrostka poprzedzony backslashem, aby był stałym tekstem maski
                przedrostek = przedrostek.Insert(i, "\\");
            }


            maskaNowyNumer = maskaNowyNumer.Replace("%%%1%%%", przedrostek);


            // The number part becomes four '#' slots regardless of the numer argument, so the mask
            // depends only on structure, prefix and year.
            maskaNowyNumer = maskaNowyNumer.Replace("%%%2%%%", "####");

            string rok = DateTime.Now.Year.ToString();
            for (int i = rok.Length - 1; i >= 0; i--)
            {
                //każdy znak roku poprzedzony backslashem, aby był stałym tekstem maski
                rok = rok.Insert(i, "\\");
            }

            maskaNowyNumer = maskaNowyNumer.Replace("%%%3%%%", rok);
            return maskaNowyNumer;
        }

        /// <summary>
        /// Obsługa wygenerowania nowego numeru pomotkołu i jego zapisanie jeśli nastąpiła zmiana
        /// </summary>
        public void WygenerujIZapiszNowyNumerProtokolu()
        {
            // Defaults apply when the user settings hold no value: structure "%%%1%%% - %%%2%%% -
            // %%%3%%%", prefix "RAP", next number 1. With those, number 7 yields "RAP - 0007 - "
            // followed by the current year.
            string Struktura = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberProtocolMask, "%%%1%%% - %%%2%%% - %%%3%%%");
            string przedrostek = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "RAP");
            int numer = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 1);

            string NumerProtokoluMaska = GenerujMaskeNumerProtokolu(Struktura, przedrostek, numer.ToString());
            string nowyNumerProtkołu = GenerujNowyNumerProtokolu(Struktura, przedrostek,
                numer.ToString());

            // The stored counter moves on as soon as a number is generated, before the protocol is
            // saved. A number is therefore used up even if this protocol is later discarded.
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.NumberNextProtocol, numer+1);
            mainInformationData.NumerProtokoluValue = nowyNumerProtkołu;
            mainInformationData.NumerProtokoluMaska = NumerProtokoluMaska;
        }

        /// <summary>
        /// Ścieżka je pliku kopii pliku protokołu
        /// </summary>
        string PlikKopi
        {
            // The working copy sits next to the original with one extra underscore, e.g.
            // "report.db" gives "report.db_".
            get { return plik + "_"; }
        }
        /// <summary>
        /// Sprawdza czy istnieje plik kopii, który może istnieć, jeśli nie wyłączono poprawnie pliku
        /// </summary>
        /// <returns></returns>
        public bool ExistsCopyProtocol()
        {
            // A leftover working copy means a previous session did not reach Close. Open in normal
            // mode will try to delete it.
            return File.Exists(PlikKopi);
        }

        public bool CreateNew()
        {
            return CreateNew(false, true);
        }
        /// <summary>
        /// Utworzenie nowego pliku protokołu
        /// </summary>
        public bool CreateNew(bool notGenerateNewNumber, bool createDefaultTreeStructure)
        {
            // Any exception in creation is logged with SQLite codes when available, and false is
            // returned. The file may then be left partly built.
            try
            {
                //usunięcie pliku jeśli istnieje, zabezpieczenie jeśli plik istnieje, ale jest pusty, aby go nadpisać na nowy


                if (File.Exists(plik))
                    File.Delete(plik);

                // Connects to the original path directly, which creates a new empty database file.
                // The working-copy scheme begins only in the Open call at the end.
                _Connection = new SQLiteConnection("" +
                    "Data Source=" + plik + ";" +
                    "Version=3;" +
                    "PRAGMA count_changes=OFF;" +
                    "PRAGMA temp_store=MEMORY;" +
                    "PRAGMA encoding = \"UTF-8\";" +
                    "PRAGMA locking_mode = EXCLUSIVE;" +
                    "UseUTF8Encoding=True;",
                    true);

                _Connection.Open();
                // An undo engine is needed during creation because the handlers below write their
                // initial tables through it.
                saveObject = new UndoEngine(_Connection);

                mainInformationData = new ProtocolClassMainSettings(this);
                // Handlers must be built after the connection is open. The
                // true/createDefaultTreeStructure flags make them create their tables and default
                // content instead of reading existing ones.
                ObiectTree = new ProtocolClassTree(this, createDefaultTreeStructure);
                ustawienia = new protocolOptions(this, true);
                norms = new ProtocolNormsDataHandler(this, true);

                // Stamps the new file with actualVersionProtocol, so the later Open finds no
                // migration to run.
                ustawienia.ProtocolVersionStructure = classProtokol.actualVersionProtocol;
                TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                Zasoby = new ProtocolZasoby(this);
                legalActs = new Foton3.DastawcyDanych.BazaDanych.LegalActs.LegalActsDataHandler(_Connection, true);
                // CreateNew(false, true), the parameterless form, always generates a number and
                // advances the stored counter.
                if (!notGenerateNewNumber)
                    WygenerujIZapiszNowyNumerProtokolu();

                mainInformationData.ProtocolLanguage = Program.Lang.WczytajJezyk();
                mainInformationData.TytulProtokolu = Program.bazaDanych.defaultProtocolSetting.GetValue(userLangProgramSettingClass.settingElement.protocolTitle, Program.interfaceLang.ReadString("Other", "protocolTitle", ""));

                // Marked modified while the defaults are written. It is cleared again after
                // CommitAll below.
                isModified = true;

                //rozpoczęcie transakcji
                try
                {
                    // Errors from BEGIN TRANSACTION are swallowed. ExecuteNonQuery also catches
                    // them itself and only logs them.
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.CommandText = "BEGIN TRANSACTION;";
                    ExecuteNonQuery(cmd);
                }
                catch (Exception)
                {

                }

                // Pending undo points are committed, and the engine is dropped before closing, so
                // the Open call below starts with a fresh engine whose ChangeUndoList event is
                // wired.
                saveObject.CommitAll();
                isModified = false;
                saveObject = null;


                _Connection.Close();
                // asNew=true skips the version check. fastOpen=false still makes the working copy
                // and builds every handler, so the caller ends with a normal open protocol.
                return Open(false, true, false);

            }
            catch (Exception ex)
            {
                Logger.WriteError("===================================", true);
                Logger.WriteError("CreateNew: file:[" + plik + "]", true);
                Logger.WriteError("CreateNew: error: " + ex.Message, true);
                Logger.WriteError("CreateNew: source: " + ex.Source, true);
                Logger.WriteError("CreateNew: stackTrace: " + ex.StackTrace, true);
                // SQLite result and error codes are logged only for SQLiteException. Other
                // exceptions log message, source and stack trace only.
                if (ex is SQLiteException)
                {
                    Logger.WriteError("CreateNew: SQLResultCode: " + (ex as System.Data.SQLite.SQLiteException).ResultCode.ToString(), true);
                    Logger.WriteError("CreateNew: SQLErrorCode: " + (ex as System.Data.SQLite.SQLiteException).ErrorCode.ToString(), true);
                }
                Logger.WriteError("===================================", true);
                return false;
            }
        }

        /// <summary>
        /// Defragmentacja bazy danych
        /// </summary>
        public void Defragmentacja()
        {
            // Runs a garbage collection before the SQL work so that undisposed objects from
            // earlier commands can be finalized first.
            GC.Collect();
            using (var cmd = new SQLiteCommand(_Connection))
            {
                try
                {
                    // Sprawdzenie, czy jest aktywna transakcja
                    cmd.CommandText = "PRAGMA read_uncommitted;";
                    object result = cmd.ExecuteScalar();
                    // SQLite refuses VACUUM inside a transaction, which is why a commit is
                    // attempted first.
                    if (result is int transactionStatus && transactionStatus != 0)
                    {
                        // Jeśli jest aktywna transakcja, zatwierdź ją
                        cmd.CommandText = "COMMIT TRANSACTION";
                        cmd.ExecuteNonQuery();
                    }

                    // Usunięcia nieużywanej pamięci oraz kopiowania bazy w celu "skompresowania" danych
                    cmd.CommandText = "VACUUM;";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "PRAGMA OPTIMIZE;";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("HarmonogramBase.Defragmentacja:" + ex.Message, true);
                }
            }

            // Pauses half a second and pumps the UI message queue before the caller closes or
            // copies files.
            Thread.Sleep(500);
            Application.DoEvents();

        }

        /// <summary>
        /// Builds the same settings text that CreateNew writes inline. Open and SaveAs use it so
        /// that connections to the original and to the working copy match.
        /// </summary>
        private string generateConnectionString(string plik)
        {
            return "Data Source=" + plik + ";" +
               "Version=3;" +
               "PRAGMA count_changes=OFF;" +
               "PRAGMA temp_store=MEMORY;" +
               "PRAGMA encoding = \"UTF-8\";" +
               "PRAGMA locking_mode = EXCLUSIVE;" +
               "UseUTF8Encoding=True;";
        }

        /// <summary>
        /// Otwarcie protokołu
        /// </summary>
        /// <returns>TRUE jeśli udało się otworzyć protokół</returns>
        public bool Open(bool openCopyIfExist, bool asNew, bool fastOpen)
        {
            // Set only when the file is newer than this program and the user agrees to see the
            // update window after the protocol is closed.
            bool showUpdateFirstWindow = false;
            bool result = false;
            try
            {
                // Normal open works on a working copy. fastOpen connects straight to the original
                // and skips the copy and all handlers except mainInformationData.
                if (!fastOpen)
                {

                    // Deleting an existing working copy throws if another process still holds it.
                    // In that case Open returns false before anything else is changed.
                    try
                    {
                        //Byś mogła sprawdzi czy plik jest otwarty, jeśli tak zostanie zgłoszony wyjątek
                        System.IO.File.Delete(PlikKopi);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    Thread.Sleep(500);
                    Application.DoEvents();
                    Program.mainForm.Cursor = Cursors.WaitCursor;
                    // Any earlier connection is closed and disposed before copying, so the
                    // original file is not held open while it is duplicated.
                    if (_Connection != null)
                    {
                        _Connection.Close();
                        _Connection.Dispose();
                        _Connection = null;
                    }
                    // From here on, all edits go into PlikKopi. The original changes only when
                    // Save, SaveAs or Close(true) writes the copy back.
                    System.IO.File.Copy(plik, PlikKopi);
                    Thread.Sleep(500);
                    Application.DoEvents();
                    Program.mainForm.Cursor = Cursors.WaitCursor;
                    //Otwórz kopie wczytanego pliku
                    _Connection = new SQLiteConnection(generateConnectionString(PlikKopi), true);
                }
                else
                {// OPEN FAST
                    // Fast open writes straight into the original file, and no working copy is
                    // created or removed here.
                    _Connection = new SQLiteConnection(generateConnectionString(plik), true);
                }

                _Connection.Open();
                // The engine is bound to the new connection, and its list-change event updates the
                // main form's undo list.
                saveObject = new UndoEngine(_Connection);
                saveObject.ChangeUndoList += saveObject_ChangeUndoList;
                mainInformationData = new ProtocolClassMainSettings(this);

                Program.mainForm.Cursor = Cursors.WaitCursor;

                // Each handler reads its existing tables (create flag false). The cursor is reset
                // to WaitCursor between steps, so it stays busy while each one loads.
                if (!fastOpen)
                    ObiectTree = new ProtocolClassTree(this, false);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen)
                    ustawienia = new protocolOptions(this, false);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen)
                    norms = new ProtocolNormsDataHandler(this, false);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen)
                    Zasoby = new ProtocolZasoby(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen)
                    legalActs = new Foton3.DastawcyDanych.BazaDanych.LegalActs.LegalActsDataHandler(_Connection, true);
                Program.mainForm.Cursor = Cursors.WaitCursor;

                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen)
                    TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;


                // A protocol just created by CreateNew is already at the current version, so the
                // migration check is skipped.
                if (asNew)
                {
                    result = true;
                }
                else if (!fastOpen)
                {
                    //sprawdzenie czy protokół wymaga przebudowy
                    _fileVersion = ustawienia.ProtocolVersionStructure;
                    // -1 means the options held no structure version. The file is treated as
                    // unreadable and closed without saving.
                    if (_fileVersion == -1)
                    { Close(false); return false; }
                    // The migrations run as a chain. Each block raises _fileVersion, so the next
                    // block runs in turn: a version-2 file runs the table and resource update,
                    // then the version-3 step, then the norms column step, ending at 5.
                    if (_fileVersion < actualVersionProtocol)
                    {

                        // Version 1 needs only the tree structure updated. Any failed step closes
                        // the protocol without saving, so the original file keeps its old
                        // structure.
                        if (_fileVersion == 1)
                        {
                            if (!ObiectTree.UpdateStructure(_fileVersion))
                            { Close(false); return false; }
                            ustawienia.ProtocolVersionStructure = 2;
                            _fileVersion = 2;
                            result = true;
                        }

                        // Version 2 to 3 updates both the table elements and the resources. Both
                        // must succeed before the stored version is raised.
                        if (_fileVersion == 2)
                        {
                            if (!TableAndProtocolElements.UpdateStructure(_fileVersion))
                            { Close(false); return false; }
                            if (!Zasoby.Update(_fileVersion))
                            { Close(false); return false; }
                            ustawienia.ProtocolVersionStructure = 3;
                            _fileVersion = 3;
                            result = true;
                        }
                        // Version 3 to 4 only raises the stored version. No data changes are
                        // needed for this step.
                        if (_fileVersion == 3)
                        {
                            //żadne działania odnośnie ostatnich aktów prawnych, bo nie istniało to w wersji 2 poniżej
                            ustawienia.ProtocolVersionStructure = 4;
                            _fileVersion = 4;
                            result = true;
                        }
                        // Version 4 to 5 adds the AssigningTableToTypes column to the norms data.
                        if (_fileVersion == 4)
                        {
                            if (!norms.NormsData_UpdateRequiredValues_AlterAddcolumn("AssigningTableToTypes"))
                            { Close(false); return false; }
                            ustawienia.ProtocolVersionStructure = 5;
                            _fileVersion = 5;
                            result = true;
                        }
                        // Migrated files are marked modified so that the new structure gets saved.
                        // A version such as 0 matches no block, leaves result false, and is closed
                        // below.
                        isModified = true;
                        //zakończenie przebudowy struktury
                    }
                    else if (_fileVersion > actualVersionProtocol)
                    {
                        // A file from a newer program version is never opened. Only the user's
                        // answer decides whether the update window appears after closing.
                        if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "protocolIsNewVersion", "protocolIsNewVersion"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            showUpdateFirstWindow = true;
                        result = false;
                    }
                    else
                        result = true;
                }
                else
                    result = true;

                // Every failing path ends here with the connection closed. The update window is
                // shown only after Close, so the file is released first.
                if (!result)
                {
                    Close(false);
                    if (showUpdateFirstWindow)
                    {
                        Program.mainForm.UpdateWindowShow();
                    }
                }
            }
            catch (Exception ex)
            {

                // After an exception the connection reference is dropped without being closed. The
                // error is shown to the user, logged, and false is returned.
                _Connection = null;
                MessageBox.Show("Open: " + ex.Message);
                Logger.WriteError("Open: " + ex.Message, true);
                Logger.WriteError("Open: stackTrace: " + ex.StackTrace, true);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Passes the engine's current undo item count straight to the main form.
        /// </summary>
        void saveObject_ChangeUndoList(int itemsCount)
        {
            Program.mainForm.UndoListchange(itemsCount);
        }

        /// <summary>
        /// Zapis protokołu
        /// </summary>
        public void Save()
        {

            // Does nothing unless a connection is open, for example after Close or a failed Open.
            if (_Connection?.State == ConnectionState.Open)
            {
                // Pending undo points are committed first, so the file written back holds every
                // change.
                if (saveObject != null)
                    saveObject.CommitAll();
                // Ends a transaction left open, such as the one started in CreateNew. Errors, for
                // example when no transaction is active, are ignored.
                SQLiteCommand cmd = new SQLiteCommand();
                try
                {
                    cmd.CommandText = "COMMIT TRANSACTION;";
                    ExecuteNonQuery(cmd);
                }
                catch (Exception)
                {
                    // ignored
                }
                finally
                {
                    cmd.Dispose();
                }

                // Defragmentacja runs while the connection is still open. The connection must then
                // be closed before the file can be replaced.
                Defragmentacja();
                _Connection.Close();
                Application.DoEvents();
                Thread.Sleep(500);
                // Runs finalizers so that no unreleased SQLite objects keep the working copy
                // locked during the file operations below.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                try
                {
                    // In normal mode, Replace moves the copy's contents over the original, keeps
                    // the previous original as plik + "_backup" and removes the copy. The copy is
                    // then recreated from the saved file so editing can go on.
                    if (System.IO.File.Exists(plik))
                    {
                        // In fast mode there is no working copy. The original was edited directly,
                        // so only a new copy is made from it.
                        if (File.Exists(PlikKopi))
                        {
                            System.IO.File.Replace(PlikKopi, plik, plik + "_backup", true);
                        }
                        System.IO.File.Copy(plik, PlikKopi);
                    }
                    else
                    {
                        // If the original is missing, the working copy is copied out to recreate
                        // it, and the working copy stays in place.
                        System.IO.File.Copy(PlikKopi, plik, true);
                    }

                }
                catch (Exception ex)
                {
                    // On failure, isModified stays true and the error is shown and logged. The
                    // connection is reopened only if the original still exists.
                    Logger.ShowErrorWindow(Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message);
                    Logger.WriteError("Save:" + ex.Message, true);

                    if (System.IO.File.Exists(plik))
                    {
                        _Connection.Open();
                    }
                    return;
                }
                // The connection string still names the same file as before, so reopening
                // continues on the working copy in normal mode.
                isModified = false;
                _Connection.Open();
            }
        }

        /// <summary>
        /// Saving to the current path behaves exactly like Save. Any other path moves the working
        /// state to the new file.
        /// </summary>
        public void SaveAs(string newFile)
        {
            // Comparison is by exact string, so a path differing only in case or form goes down
            // the copy route.
            if (newFile == plik)
            {
                Save();
                return;
            }
            if (_Connection?.State == ConnectionState.Open)
            {
                if (saveObject != null)
                    saveObject.CommitAll();
                // No COMMIT TRANSACTION is sent here, unlike in Save. Undo points are committed
                // and the database compacted before the connection closes.
                Defragmentacja();
                Conneciton.Close();
                Application.DoEvents();
                Thread.Sleep(500);
                // The working copy's contents become the new file, and the old working copy is
                // removed. The original file at the old path is left as it was on disk.
                if (File.Exists(PlikKopi))
                {
                    System.IO.File.Copy(PlikKopi, newFile, true);
                    System.IO.File.Delete(PlikKopi);
                }
                // From this point plik and PlikKopi refer to the new file and its own working
                // copy.
                plik = newFile;
                System.IO.File.Copy(plik, PlikKopi);
                // The same connection object is pointed at the new working copy and reopened, so
                // handlers keep their reference to it.
                Conneciton.ConnectionString = generateConnectionString(PlikKopi);
                Conneciton.Open();
                // The new path is added to the list of recently opened files.
                Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                isModified = false;
            }
        }

        /// <summary>
        /// Close(true) writes the working copy back over the original. Close(false) drops it,
        /// leaving the original as it was at the last save.
        /// </summary>
        public void Close(bool saveChange)
        {
            // The copy-back and cleanup run only with an open connection. Otherwise, only the
            // final dispose and garbage-collection steps below run.
            if (_Connection?.State == ConnectionState.Open)
            {
                // Only ustawienia and Zasoby are cleared. The other handler fields keep their
                // objects, which refer to a connection that is about to close.
                ustawienia = null;
                Zasoby = null;
                if (saveObject != null)
                {
                    // The engine is closed with the same commit choice as saveChange.
                    if (saveChange)
                        saveObject.Close(true);
                    else
                        saveObject.Close(false);
                    saveObject = null;
                }

                // Compacting is done only when saving, because the compacted working copy is what
                // replaces the original.
                if (saveChange) Defragmentacja();
                if (_Connection != null)
                {
                    _Connection.Close();
                    _Connection.Dispose();
                    _Connection = null;
                }

                // Before Replace, the original is copied to a temporary file. If Replace or
                // deleting the copy fails, that temporary file is copied back over the original.
                if (saveChange && File.Exists(PlikKopi))
                {
                    string tmp = Path.GetTempFileName();

                    System.IO.File.Copy(plik, tmp, true);

                    try
                    {
                        Application.DoEvents();
                        Thread.Sleep(500);

                        try
                        {
                            // Replace moves the working copy over the original and keeps the old
                            // original as plik + "_backup". The copy normally no longer exists
                            // afterwards, and the delete covers the case where it still does.
                            System.IO.File.Replace(PlikKopi, plik, plik + "_backup", true);
                            if (File.Exists(PlikKopi))
                                File.Delete(PlikKopi);
                        }
                        catch (Exception ex)
                        {
                            Logger.ShowErrorWindow(Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message);
                            Logger.WriteError("CLOSE REPLACE AND DELETE:" + ex.Message, true);
                            // Rethrows the error after showing it, so the outer catch can restore
                            // the original from the temporary file.
                            throw ex;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteError("Close:" + ex.Message, true);
                        // Restores the original from the temporary file and returns, leaving the
                        // working copy in place.
                        System.IO.File.Copy(tmp, plik, true);
                        File.Delete(tmp);
                        return;
                    }

                    if (File.Exists(tmp))
                        File.Delete(tmp);
                }
                try
                {
                    // This runs after a successful save and on Close(false). A failure here only
                    // warns the user and sets _fileUsed, and the close still counts as finished.
                    if (File.Exists(PlikKopi))
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        File.Delete(PlikKopi);
                    }
                }
                catch (Exception ex)
                {
                    KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message, Application.ProductName, MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    Logger.WriteError(ex.Message, true);
                    _fileUsed = true;
                }
            }
            // Covers calls made when the connection exists but is not open, such as after a failed
            // open or save.
            if (_Connection != null)
            {
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        /// <summary>
        /// Runs one DDL command inside its own undo point and commits it at once. On failure it
        /// logs the SQL, calls UndoLast and returns false.
        /// </summary>
        public bool CreateTable(SQLiteCommand cmd, string transactionName)
        {
            try
            {
                // Every helper sets the command's connection itself, so callers build commands
                // without one.
                cmd.Connection = _Connection;
                if (saveObject != null)
                {
                    saveObject.CreateNewUndoPoint(transactionName);
                }
                cmd.ExecuteNonQuery();
                if (saveObject != null)
                {
                    // CommitAll commits every pending undo point, including ones created by
                    // earlier edits, not only the point created here.
                    saveObject.CommitAll();
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("CreateTable-sql=" + cmd.CommandText + " :" + ex.Message, true);
                // UndoLast is called only if an engine exists. Without one, the failed command has
                // no undo step.
                if (saveObject != null)
                {
                    saveObject.UndoLast();
                }
                return false;
            }
        }

        /// <summary>
        /// The undo point is created only for a non-empty label. An exception calls UndoLast only
        /// when that point was created.
        /// </summary>
        public bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel, out object odp)
        {
            try
            {

                // ExecuteScalar here also runs writes. odp gets the first column of the first row,
                // or null when the statement returns no rows.
                cmd.Connection = _Connection;
                if (saveObject != null && !string.IsNullOrEmpty(transacrionLabel))
                {
                    saveObject.CreateNewUndoPoint(transacrionLabel);
                }
                odp = cmd.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                // Matches the condition that created the point, so a labelless call never undoes a
                // point it did not create.
                if (saveObject != null && !string.IsNullOrEmpty(transacrionLabel))
                {
                    saveObject.UndoLast();
                }
                odp = null;
                return false;
            }
        }
        /// <summary>
        /// Same as the three-argument form, with the scalar result thrown away.
        /// </summary>
        public bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel)
        {
            object odp;
            return WykonajPolecenie(cmd, transacrionLabel, out odp);
        }
        /// <summary>
        /// Logs errors. Use the two-argument form with runAsTry=true to probe quietly.
        /// </summary>
        public object ExecuteScalar(SQLiteCommand cmd)
        {
            return ExecuteScalar(cmd, false);
        }
        /// <summary>
        /// Returns null on failure, which callers cannot tell apart from a query that found no row.
        /// TableExist relies on that null.
        /// </summary>
        public object ExecuteScalar(SQLiteCommand cmd, bool runAsTry)
        {
            try
            {
                cmd.Connection = _Connection;
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // runAsTry silences the log only. The return value is null either way.
                if (!runAsTry)
                    Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return null;
            }
        }

        /// <summary>
        /// Runs with no undo point. Returns false after logging if the command throws.
        /// </summary>
        public bool ExecuteNonQuery(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ExecuteNonQuery=" + cmd.CommandText + " :" + ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Runs a non-query without an undo point.
        /// </summary>
        public bool Execute(SQLiteCommand cmd)
        {
            return Execute(cmd, null, null);
        }

        public bool Execute(SQLiteCommand cmd, string undoText)
        {
            return Execute(cmd, null, undoText);
        }
        public bool Execute(SQLiteCommand cmd, DataTable tabela)
        {
            return Execute(cmd, tabela, null);
        }
        /// <summary>
        /// Fills tabela through a data adapter when one is given, otherwise runs a non-query. An
        /// undo point is created only for a non-empty undoText.
        /// </summary>
        public bool Execute(SQLiteCommand cmd, DataTable tabela, string undoText)
        {
            try
            {
                SQLiteDataAdapter adapter = null;
                cmd.Connection = _Connection;
                // If the command then fails, no UndoLast is called, unlike in WykonajPolecenie.
                // The point created here stays in the engine.
                if (saveObject != null && !string.IsNullOrEmpty(undoText))
                {
                    saveObject.CreateNewUndoPoint(undoText);
                }
                // The adapter appends rows to tabela, so a table that already has rows is
                // extended, not replaced.
                if (tabela == null)
                    cmd.ExecuteNonQuery();
                else
                {
                    adapter = new SQLiteDataAdapter(cmd);
                    adapter.Fill(tabela);
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                    adapter = null;
                }
                cmd = null;
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// The caller owns the returned reader and must close it. null means the command failed and
        /// the error was logged.
        /// </summary>
        public SQLiteDataReader ExecuteDataReader(SQLiteCommand cmd)
        {

            try
            {
                cmd.Connection = _Connection;
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return null;
            }
        }


        /// <summary>
        /// Writes a setting as a delete followed by an insert, so a key ends with a single row
        /// holding the new value. An empty or null key writes nothing and returns false.
        /// </summary>
        public bool SettingShortStringZapisz(string key, string value)
        {
            bool result = false;
            try
            {

                // An empty key is rejected before any SQL runs.
                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = _Connection,
                        CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };

                    cmd.Parameters["@SET_Key"].Value = key;

                    // Removes every existing row for the key, so duplicate keys left by
                    // SettingShortStringAdd are cleared as well.
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    // Parameters are rebuilt because the insert needs both the key and the value.
                    // The value parameter is declared with size 255.
                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.Parameters.Add("@SET_Value", DbType.String, 255);
                    cmd.Parameters["@SET_Value"].Value = value;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    result = true;
                    isModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],value:[" + value + "]): " + ex.Message, true);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Inserts a row without deleting first, so an existing key is not replaced. Whether a
        /// second row is accepted depends on the table's constraints.
        /// </summary>
        public bool SettingShortStringAdd(string key, string value)
        {
            bool result = false;
            try
            {

                if (!string.IsNullOrEmpty(key))
                {
                    // Object-initializer form: the key parameter is declared here, and the value
                    // parameter is added after.
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = _Connection,
                        CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };

                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.Parameters.Add("@SET_Value", DbType.String, 255);
                    cmd.Parameters["@SET_Value"].Value = value;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    result = true;
                    isModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],value:[" + value + "]): " + ex.Message, true);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Binary form of the setter. The stream's contents are stored as a BLOB under the
        /// same key scheme.
        /// </summary>
        public bool SettingShortStringZapisz(string key, MemoryStream strumien)
        {
            // An empty or null key returns false without reading the stream.
            bool result = false;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {

                    // MemoryStream.ToArray copies the whole buffer whatever the stream's current
                    // Position is.
                    byte[] data = strumien.ToArray();

                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = _Connection,
                        CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };

                    cmd.Parameters["@SET_Key"].Value = key;

                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    // The value parameter is sized to the exact byte count and sent as binary, so
                    // SQLite stores it as a BLOB in the same SET_Value column.
                    cmd.Parameters.Add("@SET_Value", DbType.Binary, data.Length);
                    cmd.Parameters["@SET_Value"].Value = data;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    result = true;
                    isModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ZapiszSettingLongString(key:[" + key + "],value.length:" + strumien.Length.ToString() + "): " + ex.Message,
                    true);
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Returns defaultValue for an empty key, a missing row or any error. A stored NULL comes
        /// back as "", because DBNull turns into an empty string.
        /// </summary>
        public string SettingShortStringGet(string key, string defaultValue)
        {
            string result = defaultValue;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = _Connection,
                        CommandText = "SELECT `SET_Value` FROM `SettingShortString` WHERE `SET_Key`=@SET_Key",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };

                    cmd.Parameters["@SET_Key"].Value = key;

                    // ExecuteScalar gives null when no row matches. That null is what lets the
                    // typed overloads tell a missing key from a stored value.
                    object odp = cmd.ExecuteScalar();
                    cmd.Dispose();
                    // With duplicate rows for one key, the value comes from whichever row SQLite
                    // returns first.
                    if (odp != null)
                    {
                        result = odp.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("GetSettingShortString(Key:[" + key + "]):" + ex.Message, true);
                result = defaultValue;
            }
            return result;
        }
        /// <summary>
        /// Passing null as the default lets a missing key come back as null. Stored text that does
        /// not parse as an int also gives defaultValue.
        /// </summary>
        public int SettingShortStringGet(string key, int defaultValue)
        {
            // A stored "12" gives 12, while "12.5" or "" fall back to defaultValue.
            string result = SettingShortStringGet(key, null);
            if (result == null)
                return defaultValue;
            int d;
            if (!int.TryParse(result, out d))
                d = defaultValue;
            return d;
        }
        public bool SettingShortStringGet(string key, bool defaultValue)
        {
            string result = SettingShortStringGet(key, null);
            if (result == null)
                return defaultValue;
            bool d;
            if (!bool.TryParse(result, out d))
                d = defaultValue;
            return d;
        }
        public double SettingShortStringGet(string key, double defaultValue)
        {
            string result = SettingShortStringGet(key, null);
            if (result == null)
                return defaultValue;
            double d;
            // double.TryParse uses the current culture, so the decimal separator must match the
            // culture the value was written in.
            if (!double.TryParse(result, out d))
                d = defaultValue;
            return d;
        }

        /// <summary>
        /// With like=true, the key is a SQL LIKE pattern and the caller must supply '%' or '_'
        /// wildcards. Otherwise the match is exact.
        /// </summary>
        public bool SettingShortStringExistKey(string key, bool like)
        {
            bool result = false;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = _Connection;
                    cmd.CommandText = "SELECT COUNT(*) FROM `SettingShortString`  WHERE ";
                    // The key is passed as a parameter in both modes. Only the comparison operator
                    // differs.
                    if (like)
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    else
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    object ile = cmd.ExecuteScalar();
                    cmd.Dispose();
                    if (ile != null)
                    {
                        int iloscRows;
                        if (int.TryParse(ile.ToString(), out iloscRows))
                        {
                            // Any matching row counts. Errors and empty keys give false.
                            if (iloscRows > 0)
                                return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like.ToString() + "): " + ex.Message,
                    true);
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Returns true when the statement runs, even if no row matched. An empty key deletes
        /// nothing and returns false.
        /// </summary>
        public bool SettingStringDelete(string key, bool like)
        {
            bool result = false;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = _Connection;
                    cmd.CommandText = "DELETE FROM `SettingShortString` WHERE ";
                    if (like)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                        // In LIKE mode the parameter size is the pattern's length. In exact mode
                        // it is 255.
                        cmd.Parameters.Add("@SET_Key", DbType.String, key.Length);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                        cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    // isModified is set even when nothing was deleted.
                    result = true;
                    isModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],like:[" + like.ToString() + "]): " + ex.Message,
                    true);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Loads matching settings into a dictionary. The pattern's fixed text, with '%' signs
        /// removed, is stripped out of each returned key.
        /// </summary>
        public Dictionary<string, string> LoadToDictionaryWithKeySettingShort(string key, bool like)
        {
            SQLiteCommand cmd = null;
            SQLiteDataReader dataReader = null;
            Dictionary<string, string> list = new Dictionary<string, string>();
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    cmd = new SQLiteCommand();
                    cmd.Connection = _Connection;
                    cmd.CommandText = "SELECT `SET_Key`,`SET_Value` FROM `SettingShortString`  WHERE ";
                    if (like)
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    else
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    // Reads rows in the order SQLite returns them. An empty or null key skips the
                    // query and returns an empty dictionary.
                    dataReader = cmd.ExecuteReader();
                    // Done after the query has run. It removes every '%' so the remaining fixed
                    // text can be cut out of the keys.
                    key = key.Replace("%", null);

                    while (dataReader.Read())
                    {
                        // Pattern "Col_%" with rows "Col_1" and "Col_2" gives keys "1" and "2".
                        // Two keys that reduce to the same text make Add throw, and the exception
                        // is logged and the rows read so far are returned.
                        list.Add(dataReader.GetString(0).Replace(key, null), dataReader.GetString(1));
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like.ToString() + "): " + ex.Message,
                    true);
            }
            // Reader and command are released whether the loop finished or an exception was
            // logged.
            if (dataReader != null)
            {
                dataReader.Close();
                dataReader.Dispose();
            }
            if (cmd != null)
            {
                cmd.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Turns text into a plain alphanumeric ASCII token usable in file names. "Łódź 1" becomes
        /// "odz1": accents are dropped, letters without a decomposition such as Ł are lost, and
        /// spaces are removed.
        /// </summary>
        public string ReplaceSpecialCharacters(string tekst)
        {

            // FormD splits letters like "ó" into a base letter plus a combining mark, and the loop
            // below keeps everything but those marks.
            string normalizedString = tekst.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();

            foreach (char c in normalizedString)
            {
                // Only NonSpacingMark characters are dropped. Letters that have no decomposition
                // pass through and are handled by the ASCII step.
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            // Scal pozostałe znaki, a następnie ponownie sformatuj ciąg do postaci FormC
            string withoutDiacritics = stringBuilder.ToString().Normalize(NormalizationForm.FormC);
            // Konwersja tekstu na format bez polskich znaków
            byte[] bytes = Encoding.ASCII.GetBytes(withoutDiacritics);
            // Encoding.ASCII turns every character outside ASCII into '?', which the next steps
            // remove.
            string withoutPolishCharacters = Encoding.UTF8.GetString(bytes);


            // Usunięcie obcych znaków z tekstu, które mogą pojawić się w nazwie pliku
            string niedopuszczone = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars()) + " ";
            // Removes invalid file-name and path characters and spaces one by one. The regex below
            // then keeps only A–Z, a–z and 0–9.
            foreach (char znak in niedopuszczone)
            {
                withoutPolishCharacters = withoutPolishCharacters.Replace(znak.ToString(), "");
            }


            // Usunięcie wszelkich innych niepoprawnych znaków, które mogą się pojawić jako znaki systemowe
            withoutPolishCharacters = Regex.Replace(withoutPolishCharacters, @"[^a-zA-Z0-9]", "");


            // Input with no usable characters, e.g. "ŁŁ" or "!!!", falls back to "DEFAULT_CLIENT".
            if (string.IsNullOrEmpty(withoutPolishCharacters))
                withoutPolishCharacters = "DEFAULT_CLIENT";

            return withoutPolishCharacters;
        }



        /// <summary>
        /// Zwaraca obiekt kilienta, z elementami drzewa i ewentualnymi listami testów do wygenerowania
        /// </summary>
        /// <returns></returns>
        internal Klient GetklientStructure(MeterModel meterModel)
        {
            // The object description is split on '\n'. Only its first four lines are used, missing
            // lines stay "", and further lines are ignored.
            string[] obiekts = mainInformationData.Obiekt.Split('\n');
            string obiekt1 = "";
            string obiekt2 = "";
            string obiekt3 = "";
            string obiekt4 = "";

            if (obiekts.Length > 0) obiekt1 = obiekts[0];
            if (obiekts.Length > 1) obiekt2 = obiekts[1];
            if (obiekts.Length > 2) obiekt3 = obiekts[2];
            if (obiekts.Length > 3) obiekt4 = obiekts[3];



            // The compatibility flags are reloaded on every call. The depth warning in
            // generateKlientChildren therefore appears at most once per meter type per call, if
            // that flag is set.
            shoComunicat540 = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI540, false);
            shoComunicat540PV = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI540PV, false);
            shoComunicat = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI530, false);


            // Children start from the tree's root (parent null), so the whole tree is walked depth
            // first.
            return new Klient("", obiekt1, "", obiekt2, obiekt3, obiekt4)
            {
                elementy = generateKlientChildren(null, meterModel)
            };

        }

        /// <summary>
        /// One-shot flags: generateKlientChildren clears a flag after showing its message, so later
        /// too-deep branches in the same walk are cut off without another message.
        /// </summary>
        bool shoComunicat540;
        bool shoComunicat540PV;
        bool shoComunicat;

        /// <summary>
        /// Wygenerowanie listy elementów klietna na podstawie elementu nadrzędnego
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private List<StructureElement> generateKlientChildren(StructureElement parent, MeterModel meterModel)
        {

            // poziom obsługiwany przez miernik wynosi 3, większy nie jest obsługiwany
            List<StructureElement> listElementów = new List<StructureElement>();

            // For MPI530, MPI540 and MPI502 the recursion stops at any parent whose Level is above
            // 3 and returns an empty list. Deeper nodes are left out of the structure. Other meter
            // models have no depth limit.
            if (parent?.Level > 3 && meterModel == MeterModel.MPI530)
            {
                if (shoComunicat)
                {
                    KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI530ErrorTreeStructureLevel", "compatibleMPI530ErrorTreeStructureLevel").Replace("%1%", parent?.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    shoComunicat = false;
                }
                return listElementów;
            }
            if (parent?.Level > 3 && meterModel == MeterModel.MPI540)
            {
                if (shoComunicat540)
                {
                    KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI540ErrorTreeStructureLevel", "compatibleMPI540ErrorTreeStructureLevel").Replace("%1%", parent?.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    shoComunicat540 = false;
                }
                return listElementów;
            }
            if (parent?.Level > 3 && meterModel == MeterModel.MPI502)
            {
                if (shoComunicat540PV)
                {
                    KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI540PVErrorTreeStructureLevel", "compatibleMPI540ErrorTreeStructureLevel").Replace("%1%", parent?.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    shoComunicat540PV = false;
                }
                return listElementów;
            }

            int parentKey;
            // The root is queried with key 0. A parent whose Key is not an integer also falls back
            // to 0, which lists the root children again under that parent.
            if (parent == null || !int.TryParse(parent.Key, out parentKey))
                parentKey = 0;
            // Children are read from the tree of Program.protokol, not from this instance's
            // ObiectTree. Both must be the same protocol for the result to match the file.
            var nody = Program.protokol.ObiectTree.GetNodsChildFor(parentKey);
            foreach (var nod in nody)
            {
                StructureElement element = new StructureElement(parent, nod.Name, nod.Text, null, null);
                listElementów.Add(element);
                // Recursion sets children before returning, so each element carries its complete
                // subtree within the depth limit.
                element.children = generateKlientChildren(element, meterModel);
            }

            return listElementów;
        }

        /// <summary>
        /// Lists test points of one tree object as text lines. Each table with rows adds a header
        /// "(n)Title", with n the table's enum value, then one line per row, with section rows
        /// (TAB_RowTyp 2) prefixed "T:".
        /// </summary>
        public List<string> GetAllTestPoinfOfObiect(string key)
        {
            List<string> lista = new List<string>();
            long keyID;
            // A key that is not a whole number gives an empty list without touching the database.
            if (long.TryParse(key, out keyID))
            {
                foreach (TableAndElements tab in TableAndProtocolElements.TableList())
                {
                    if (TableAndProtocolElements.TableExists(tab))
                    {
                        DataTable tabela = TableAndProtocolElements.LoadFullTableForSendStrucutre(tab, keyID);
                        if (tabela.Rows.Count > 0)
                        {
                            // The numeric enum value in brackets lets the receiver tell tables
                            // apart even when titles repeat.
                            lista.Add("(" + ((int)tab).ToString() + ")" + TableAndProtocolElements.TableAndObjectElements_Title(tab));
                            for (int i = 0; i < tabela.Rows.Count; i++)
                            {
                                // The cast needs TAB_RowTyp to come back as a 64-bit integer,
                                // which is how SQLite integer columns are loaded.
                                if ((long)tabela.Rows[i]["TAB_RowTyp"] == 2)
                                {
                                    lista.Add("T:" + tabela.Rows[i]["TAB_Name"]);
                                }
                                else
                                {
                                    lista.Add(tabela.Rows[i]["TAB_Name"].ToString());
                                }
                            }
                        }
                    }
                }
            }
            return lista;
        }
        /// <summary>
        /// Same walk as GetAllTestPoinfOfObiect, but it returns only ordinary rows as name/symbol
        /// pairs, without table headers or section rows.
        /// </summary>
        internal List<MPI540TestPoint> GetAllTestPoinfOfObiectMPI540(string key)
        {
            List<MPI540TestPoint> lista = new List<MPI540TestPoint>();
            long keyID;
            if (long.TryParse(key, out keyID))
            {
                foreach (TableAndElements tab in TableAndProtocolElements.TableList())
                {
                    if (TableAndProtocolElements.TableExists(tab))
                    {
                        DataTable tabela = TableAndProtocolElements.LoadFullTableForSendStrucutre(tab, keyID);
                        if (tabela.Rows.Count > 0)
                        {
                            for (int i = 0; i < tabela.Rows.Count; i++)
                            {

                                // Rows of type 2 are skipped here, not prefixed.
                                if ((long)tabela.Rows[i]["TAB_RowTyp"] != 2)
                                {
                                    MPI540TestPoint point = new MPI540TestPoint();
                                    point.symbol = "";
                                    // Tables without a TAB_Symbol column give an empty symbol.
                                    if (tabela.Columns.Contains("TAB_Symbol"))
                                    {
                                        point.symbol = tabela.Rows[i]["TAB_Symbol"].ToString();
                                    }
                                    point.name = tabela.Rows[i]["TAB_Name"].ToString();
                                    lista.Add(point);
                                }

                            }
                        }
                    }
                }
            }
            return lista;
        }



        /// <summary>
        /// Plain holder for one test point sent to an MPI540-type meter: the symbol, which may be
        /// empty, and the display name.
        /// </summary>
        internal class MPI540TestPoint
        {
            internal string symbol;
            internal string name;

        }
    }

}
