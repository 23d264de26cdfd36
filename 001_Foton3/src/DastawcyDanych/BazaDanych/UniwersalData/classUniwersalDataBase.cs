//**************************************************************************************//
#region Using directives

using System;
using System.Data;
using System.IO;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;

#endregion

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Wraps one SQLite file holding owners, their measurement places, meters and persons, all
    /// reached through the single _connection field. The constructor finds, seeds or creates the
    /// file, and the public methods then run parameterised SQL on that connection. changeDataSource
    /// can point the connection at another program's file of the same name. Most methods catch
    /// their own exceptions and report failure as false, -1, null or an empty table instead of
    /// throwing. Dispose compacts the open file before closing it.
    /// </summary>
    public class classUniwersalDataBase : IDisposable
    {
        /// <summary>
        /// ścieżka do bazy danych, w której znajdują się informacje na temat klientów i osób
        /// </summary>
        private string _PlikBazyDanych;
        /// <summary>
        /// Returns the main file path fixed in the constructor; changeDataSource opens other files
        /// without changing this value, so it does not tell which file is currently open.
        /// </summary>
        public string PlikBazyDanych
        {
            get
            {
                return _PlikBazyDanych;
            }
        }
      
        /// <summary>
        /// The one connection shared by every query method. The constructor opens it,
        /// changeDataSource closes it and reopens it on another file, and Dispose sets it to null.
        /// After that, methods that test it for null return null, false or -1, and the others fail
        /// inside their try blocks and report the error.
        /// </summary>
        private SQLiteConnection _connection = null;

        /// <summary>
        /// Set by BeginTransaction and cleared by CommitTransaction or RollBackTransaction, so a
        /// second Begin while one is open sends nothing, and a Commit or Rollback with none open
        /// sends nothing. The flag changes only after the SQL statement has run without throwing.
        /// </summary>
        private bool transactionIsOn;
     
        /// <summary>
        /// funkcja sprawdza czy istnieje tabela o nazwie tableName w wskazanej bazie danych (dane w konekcji)
        /// </summary>
        private bool TableExist(string tableName)
        {
            try
            {
                // A null or empty name returns false without querying the database.
                if (string.IsNullOrEmpty(tableName))
                    return false;
                SQLiteCommand com = new SQLiteCommand();
                // sqlite_master lists tables, indexes, views and triggers alike, so any schema
                // object with this name counts; only the name is compared.
                com.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name";
                com.Parameters.Add("@name", DbType.String,255).Value = tableName;
                com.Connection = _connection;
                Object res = com.ExecuteScalar();
                if (res == null)
                    return false;
                // COUNT(*) comes back as an integer whose text is "0" when nothing matches; any
                // other count, including more than one match, yields true.
                if (res.ToString() == "0")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Errors, for example from a closed connection or an unreadable file, are logged
                // and treated as a missing table; in the constructor that sends an existing file
                // through SQLiteUnpassword.
                Logger.LogError("bazaFuses.TableExist('" + tableName + "'):" + ex.Message);
                return false;
            }
        }

        private string BuildConnectionString(string dataBaseFilePath)
        {
            // The main file and every file opened by changeDataSource get this same settings
            // string; CheckVersion writes an equal string inline for the bundled copy. The path is
            // inserted as written, with no quoting.
            return "Data Source=" + dataBaseFilePath + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
        }
        #region public classUniwersalDataBase(string katalogDanych)
        // Katalogi                                                                                                                                                                
        
        private const string nazwaPliku = "uniwersalData.db5";
        /// <summary>
        /// ścieżka do pliku bazy danych znajdujący się w folderze programu 
        /// (w razie gdyby nie udało się utworzyć bazy w lokalizacji podanej przez użytkownika)
        /// </summary>
        string plikWorcowy;
        /// <summary>
        /// Both start at -1, meaning no version was read. CreateStructure sets thisFileVersion to 3
        /// for a new file. CheckVersion overwrites it from the Config table of the main file and
        /// fills programFilesFileVersion from the copy under the program's DATA folder, setting
        /// that one back to -1 when reading fails.
        /// </summary>
        private long thisFileVersion = -1, programFilesFileVersion = -1;
        /// <summary>
        /// funkcja sprawdza czy baza danych jest utworzona i sprawdza czy jest najnowsza
        /// (jezlei nie jest najnowsza to uaktualnia!)
        /// i łączy się z plikiem bazy danych
        /// </summary>
        /// <param name="katalogDanych">ścieżka do folderu z bazą danych</param>
        public classUniwersalDataBase(string katalogDanych)
        {
            // The bundled copy lives in the DATA subfolder of Program.katalogEXE, so katalogEXE
            // must already end with a path separator.
            plikWorcowy = Program.katalogEXE + "DATA\\" + nazwaPliku;
            _PlikBazyDanych = katalogDanych + nazwaPliku;
            bool noBase = false;
            // A missing main file is seeded from the bundled copy when that exists. In that case
            // noBase stays false and the copied tables and Version row are used as they are,
            // without CreateStructure.
            if (!File.Exists(_PlikBazyDanych) && File.Exists(plikWorcowy))
            {
                File.Copy(plikWorcowy, _PlikBazyDanych, true);
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
            }
            // Only when neither the main file nor the bundled copy exists is a new empty database
            // built further down.
            if (!File.Exists(_PlikBazyDanych))
            {
                noBase = true;
            }
            
            // The second argument is parseViaFramework, the same setting CheckVersion applies to
            // the bundled file.
            _connection = new SQLiteConnection(BuildConnectionString(_PlikBazyDanych), true);
            // When the file does not exist, opening makes SQLite create it empty. The existence
            // checks above must therefore run before this call, or noBase could never become true.
            _connection.Open();
            // try to unpassword
            if (!noBase && !TableExist("Config"))
            {
                // An existing file whose Config table cannot be found is closed and all pools are
                // cleared so this process holds no handle to it. It is then passed to
                // SQLiteUnpassword.Unpassword together with the executable path, and reopened.
                _connection.Close();
                SQLiteConnection.ClearAllPools();
                SQLiteUnpassword.SQLiteUnpassword.Unpassword(_PlikBazyDanych, MainFormClass.AppExecutablePath);
                _connection.Open();
            }

            // For a newly created file, the connection is closed while
            // ApplicationDataAndAccesInSystem sets the file's attributes, with short pauses and
            // message pumping around that call. The connection is then reopened so CreateStructure
            // can build the tables.
            if (noBase)
            {
                _connection.Close();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
                Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                CreateStructure();
            }
            // Runs after CreateStructure so a new file already holds its Version row. The first
            // query in CheckVersion sits outside its try block, so a main file with no Config
            // table makes the constructor throw at this point.
            CheckVersion();
            UpateIfNeed();
        }




        #region private void CreateStructure()
        /// <summary>
        /// Funkcja tworzy strukturę bazy danych
        /// </summary>
        private void CreateStructure()
        {
            // create tables

            // config
            string commandString = "CREATE TABLE IF NOT EXISTS `Config` (" +
                "CONk_1_ID INTEGER " +
                "PRIMARY KEY" +
                ",CON_Key TEXT" +
                ",CON_Value TEXT" +
                ");";
            
            // Config is a key/value table; the only key this class writes is Version.
            SQLiteCommand con = new SQLiteCommand(_connection);
            con.CommandText = commandString;
            con.ExecuteNonQuery();

            // save database version
            thisFileVersion = 3;
            // The version is written as text, and CheckVersion accepts both integer and text. The
            // insert is unconditional, but the constructor calls CreateStructure only when noBase
            // is true, so a file gets exactly one Version row.
            con.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + thisFileVersion.ToString() + "')";
            con.ExecuteNonQuery();

            // create Company table
            commandString = "CREATE TABLE IF NOT EXISTS `Wlasciciele` (" +
                "WLAk_1_ID INTEGER " +
                "PRIMARY KEY" +
                ",WLA_Nazwa TEXT" +
                ",WLA_ShortNazwa TEXT" +
                ",WLA_NIP TEXT" +
                ",WLA_Adres TEXT" +
                ",WLA_MiastoIKod TEXT" +
                ",WLA_Telefon TEXT" +
                ",WLA_FAX TEXT" +
                ",WLA_Email TEXT" +
                ",WLA_WWW TEXT" +
                ",WLA_Opis TEXT" +
                ");";
            
            // Owners table; its WLAk_1_ID is the value stored in MiejscaPomiarowe.WLA_ID.
            SQLiteCommand com = new SQLiteCommand(_connection);
            com.CommandText = commandString;
            com.ExecuteNonQuery();            
            // obiekty factory                                                                                  
            commandString = "CREATE TABLE IF NOT EXISTS `MiejscaPomiarowe` (" +
                "MIEk_1_ID INTEGER " +
                "PRIMARY KEY" +
                ",WLA_ID INTEGER" +
                ",MIE_Nazwa TEXT" +
                ",MIE_ShortNazwa TEXT" +
                ",MIE_Adres TEXT" +
                ",MIE_MiastoIKod TEXT" +
                ",MIE_Telefon TEXT" +
                ",MIE_FAX TEXT" +
                ",MIE_Email TEXT" +
                ",MIE_WWW TEXT" +
                ",MIE_Opis TEXT" +
                ");";

            
            // Measurement places. WLA_ID links each row to an owner without a declared foreign
            // key, so UsunWlasiciela and UsunWlasiciele delete the dependent places themselves.
            SQLiteCommand com3 = new SQLiteCommand(_connection);
            com3.CommandText = commandString;
            com3.ExecuteNonQuery();

            // create meters table                                                                                  
            commandString = "CREATE TABLE IF NOT EXISTS `MIERNIKI` (" +
            "MIEk_1_ID INTEGER " +
            "PRIMARY KEY" +
            ",MIE_Producent TEXT" +
            ",MIE_Nazwa TEXT" +
            ",MIE_SN TEXT" +
            ",MIE_PIN TEXT" +
            ",MIE_DateCalibration DATE" +
            ",MIE_CalibrationDocument BLOB" +
            ");";
          
            // Meters table. Its columns reuse the MIE prefix and the MIEk_1_ID key name of
            // MiejscaPomiarowe, so a query must name its table to tell them apart. DodajMiernik
            // and EdytujMiernik fill the date column and the byte array column.
            SQLiteCommand com4 = new SQLiteCommand(_connection);
            com4.CommandText = commandString;
            com4.ExecuteNonQuery();
            // create OSOBY table                                                                                  
            commandString = "CREATE TABLE IF NOT EXISTS `OSOBY` (" +
            "OSOk_1_ID INTEGER " +
            "PRIMARY KEY" +
            ",OSO_Imie TEXT" +
            ",OSO_Nazwisko TEXT" +
            ",OSO_Adres TEXT" +
            ",OSO_Stanowisko TEXT" +
            ",OSO_Podpis BLOB" +
            ",OSO_Uprawnienia BLOB" +
            ");";

            // Persons table, with two BLOB columns filled from byte arrays by DodajOsobe and
            // EdytujOsobe under their 256-byte rule.
            SQLiteCommand com1h = new SQLiteCommand(_connection);
            com1h.CommandText = commandString;
            com1h.ExecuteNonQuery();
            com1h.Dispose();

        }
        #endregion
        #region private void CheckVersion()
        /// <summary>
        /// funkcja sprawdza wersję bazy danych oraz wersję w instalku programu
        /// </summary>
        private void CheckVersion()
        {

            // Reads the Version value of the main file that the constructor has just opened.
            SQLiteCommand com = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';", _connection);
            object obj = com.ExecuteScalar();
            // The value may come back as a long (integer storage) or as text, which is how
            // CreateStructure writes it. Text is parsed, so "3" becomes 3. A missing row or
            // unparsable text leaves thisFileVersion unchanged.
            if (obj is long)
                thisFileVersion = (long)obj;
            else
            {
                long version;
                if (obj != null && long.TryParse(obj.ToString(), out version))
                    thisFileVersion = version;
            }

            SQLiteConnection connection = null;
            try
            {
                // The bundled copy is read only if it exists; otherwise programFilesFileVersion
                // keeps the value it already had.
                if (File.Exists(plikWorcowy))
                {
                    connection = new SQLiteConnection();
                    connection.ConnectionString = "Data Source=" + plikWorcowy
                      + ";Version=3;"
                      + "PRAGMA count_changes=OFF;"
                      + "PRAGMA temp_store=MEMORY;"
                      + "PRAGMA encoding = \"UTF-8\";"
                      + "PRAGMA locking_mode = EXCLUSIVE;";
                    connection.ParseViaFramework = true; // Allow URI-Style filenames
                    connection.Open();

                    com = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';", connection);
                    obj = com.ExecuteScalar();
                    if (obj is long)
                        programFilesFileVersion = (long)obj;
                    else
                    {
                        long version;
                        if (obj != null && long.TryParse(obj.ToString(), out version))
                            programFilesFileVersion = version;
                    }
                    // The temporary connection is closed and disposed before leaving, so the
                    // bundled file is released once its version has been read.
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // A failure while reading the bundled copy is logged, its version is marked
                // unknown (-1), and the temporary connection is closed and disposed. The shared
                // _connection is not touched on this path.
                Logger.WriteError("classUniwersalDataBase.CheckVersion:" + ex.Message, true);
                programFilesFileVersion = -1;
                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                        connection.Close();
                    connection.Dispose();
                }
                GC.Collect();
            }

        }
        #endregion
        #region private void UpateIfNeed()
        private void UpateIfNeed()
        {
      

        }     
        #endregion
        #endregion
        #region public methods
        #region Transaction
        /// <summary>
        /// Sends BEGIN only when no transaction is recorded as open, so nested calls fold into one
        /// transaction.
        /// </summary>
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand com = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                com.ExecuteNonQuery(); com.Dispose();
                transactionIsOn = true;
            }
        }
        /// <summary>
        /// Commits only when BeginTransaction started a transaction; otherwise nothing is sent.
        /// </summary>
        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand com = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                com.ExecuteNonQuery(); com.Dispose();
                transactionIsOn = false;
            }
        }
        /// <summary>
        /// Rolls back only when a transaction is recorded as open; otherwise nothing is sent.
        /// </summary>
        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand com = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                com.ExecuteNonQuery(); com.Dispose();
                transactionIsOn = false;
            }
        }
        #endregion
        #region Defragmentacja
        /// <summary>
        /// funkcja dokonuje czyszczenia pustych przestrzeni po usuniętych rekordów z bazy danych
        /// </summary>
        public void Defragmentacja()
        {
            SQLiteCommand com = new SQLiteCommand(_connection);
            try
            {
                com.CommandText = "PRAGMA read_uncommitted;";
                object res = com.ExecuteScalar();
                int varint;
                if (res is int)
                {
                    varint = (int)res;
                    if (varint != 0)
                    {
                        com.CommandText = "COMMIT TRANSACTION";
                        com.ExecuteNonQuery();
                    }
                }
                // VACUUM rebuilds the file to drop the space left by deleted rows. SQLite refuses
                // it while a transaction is open on the connection, and that error ends up in the
                // catch block below.
                com.CommandText = "VACUUM;";
                com.ExecuteNonQuery();
                com.CommandText = "PRAGMA OPTIMIZE;";
                com.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Errors are logged and never rethrown, so Dispose always goes on to close the
                // connection after calling this method.
                Logger.WriteError("classUniwersalDataBase.Defragmentacja:" + ex.Message, true);
            }
            finally
            {
                if (com != null)
                    com.Dispose();
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// funkcja zwalnia niepotrzebne zasoby i zamyka połączenie z bazą danych
        /// </summary>
        public void Dispose()
        {
            // A second call does nothing because _connection is null after the first call.
            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    // Compaction runs on every Dispose with an open connection, so closing can
                    // take as long as a VACUUM of the whole file. This also applies when
                    // changeDataSource has pointed the connection at another program's file.
                    Defragmentacja();
                    _connection.Close();
                }
                _connection.Dispose();
                _connection = null;
            }
        }
        #endregion

        /// <summary>
        /// funkcja zwraca informacje z tabeli "Firmy"
        /// </summary>
        /// <param name="nameFiltr">filtr do wyszukania konkretnej firmy</param>
        /// <returns>zwraca tabelę jako DataTable</returns>
        #region public DataTable DajFirmy(String nameFiltr)
        public DataTable DajFirmy(String nameFiltr)
        {

            // Errors are shown to the user in a message box rather than logged, and the table is
            // returned anyway, empty or partly filled.
            var fir = new DataTable();
            try
            {
                SQLiteCommand com = new SQLiteCommand();
                com.Connection = _connection;
                string query = "SELECT * FROM `Wlasciciele`";
                // A null or empty filter returns every owner. Otherwise the text is wrapped in %
                // so it matches anywhere in the name or the address: "kow" becomes "%kow%". Any %
                // or _ inside the filter keeps its LIKE meaning.
                if (!String.IsNullOrEmpty(nameFiltr))
                {
                    query = query + " WHERE `WLA_Nazwa` LIKE @WLA_Nazwa OR `WLA_Adres` LIKE @WLA_QUERY";
                    com.Parameters.Add("@WLA_Nazwa", DbType.String, 255).Value = "%" + nameFiltr + "%";
                    com.Parameters.Add("@WLA_QUERY", DbType.String, 255).Value = "%" + nameFiltr + "%";
                }
                // Sorting by name applies with and without a filter.
                query = query + " ORDER BY `WLA_Nazwa`";
                com.CommandText = query;
                var da = new SQLiteDataAdapter(com);
                da.Fill(fir);
                da.Dispose();
                com.Dispose();
                com = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return fir;
        }
        #endregion

        /// <summary>
        /// funkcja zwraca informacje z tabeli "Obiekty" dla wskazanej firmy
        /// </summary>
        /// <param name="FIRk_1_ID">identyfikator firmy</param>
        /// <param name="searchQuery">filtr do wyszukania obiektu</param>
        /// <returns>zwraca tabelę jako DataTable</returns>
        #region public DataTable DajObiektyFirmy(int FIRk_1_ID, String searchQuery)
        public DataTable DajObiektyFirmy(int FIRk_1_ID, String searchQuery)
        {
            var fir = new DataTable();
            try
            {
                // A negative owner id returns an empty table without running a query.
                if (FIRk_1_ID > -1)
                {
                    var com = new SQLiteCommand();
                    com.Connection = _connection;
                    string query = "SELECT * FROM `MiejscaPomiarowe`";
                    query = query + " WHERE `WLA_ID`=@WLA_ID AND (`MIE_Nazwa` LIKE @srch OR `MIE_Adres` LIKE @srch2)";
                    com.Parameters.Add("@WLA_ID", DbType.Int32).Value = FIRk_1_ID;
                    // The search condition is always applied. A null or empty search becomes "%%",
                    // which matches any non-NULL text, so places whose name and address are both
                    // NULL are left out even then. There is no ORDER BY, so rows come back in
                    // SQLite's own order.
                    com.Parameters.Add("@srch", DbType.String).Value = "%" + searchQuery + "%";
                    com.Parameters.Add("@srch2", DbType.String).Value = "%" + searchQuery + "%";
                    com.CommandText = query;
                    var da = new SQLiteDataAdapter(com);
                    da.Fill(fir);
                    da.Dispose();
                    com.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return fir;
        }
        #endregion
        #region public DataTable DajObiektyFirmy(int FIRk_1_ID)
        /// <summary>
        /// funkcja zwraca informacje z tabeli "Obiekty" dla wskazanej firmy
        /// </summary>
        /// <param name="FIRk_1_ID">identyfikator firmy</param>
        /// <returns>zwraca tabelę jako DataTable</returns>
        public DataTable DajObiektyFirmy(int FIRk_1_ID)
        {
            var fir = new DataTable();
            try
            {
                // Same owner lookup with no search condition, so this overload also returns places
                // whose name and address are NULL.
                if (FIRk_1_ID > -1)
                {
                    var com = new SQLiteCommand();
                    com.Connection = _connection;
                    string query = "SELECT * FROM `MiejscaPomiarowe`";
                    query = query + " WHERE `WLA_ID`=@WLA_ID";
                    com.Parameters.Add("@WLA_ID", DbType.Int32).Value = FIRk_1_ID;
                    com.CommandText = query;
                    var da = new SQLiteDataAdapter(com);
                    da.Fill(fir);
                    da.Dispose();
                    com.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return fir;

        }
        #endregion

        #region Wlasciciele
        /// <summary>
        /// funkcja służy do wpisania właściciela do bazy danych
        /// </summary>
        /// <returns>zwraca identyfikator dodanego właściciela lub -1 jeżeli nie udało się wpisać danych</returns>
        #region public long DodajWlasciciel(string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        public long DodajWlasciciel(string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        {

            try
            {
                // The Length of every argument except adres is read, so a null in any of them
                // throws; the exception is caught and logged, and -1 is returned. Only adres may
                // be null, and it is then stored as NULL.
                var com = new SQLiteCommand("INSERT  INTO `Wlasciciele` (`WLA_Nazwa`,`WLA_ShortNazwa`,`WLA_Adres`,`WLA_MiastoIKod`,`WLA_Telefon`,`WLA_FAX`,`WLA_Email`,`WLA_WWW`,`WLA_Opis`,`WLA_NIP`) VALUES (@WLA_Nazwa,@WLA_ShortNazwa,@WLA_Adres,@WLA_MiastoIKod,@WLA_Telefon,@WLA_FAX,@WLA_Email,@WLA_WWW,@WLA_Opis,@WLA_NIP)", _connection);
                com.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length).Value = nazwa;
                com.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length).Value = shortNazwa;
                com.Parameters.Add("@WLA_Adres", DbType.String, 255).Value = adres;
                com.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length).Value = miastoIKod;
                com.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length).Value = telefon;
                com.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length).Value = FAX;
                com.Parameters.Add("@WLA_Email", DbType.String, Email.Length).Value = Email;
                com.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length).Value = WWW;
                com.Parameters.Add("@WLA_Opis", DbType.String, opis.Length).Value = opis;
                com.Parameters.Add("@WLA_NIP", DbType.String, nip.Length).Value = nip;
                com.ExecuteNonQuery();
                // The same command runs on the same connection right after the insert, so
                // last_insert_rowid returns the WLAk_1_ID just assigned. The parameters are
                // cleared first because this query has none.
                com.CommandText = "SELECT last_insert_rowid();";
                com.Parameters.Clear();
                var rows = com.ExecuteScalar();
                // SQLite returns the rowid as a long; any other result type gives -1.
                if(rows is long)
                    return (long)rows;
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem firmy w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }
        #endregion
        /// <summary>
        /// funkcja służy do edytowania właściciela
        /// </summary>
        /// <returns>zwraca true jeżeli udało się edytować</returns>
        #region public bool EdytujWlasciciela(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        public bool EdytujWlasciciela(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        {
            try
            {
                // Unlike DodajWlasciciel, this method also reads the Length of adres, so every
                // string argument must be non-null here. A null is caught and logged, and false is
                // returned.
                var com = new SQLiteCommand("UPDATE `Wlasciciele` SET `WLA_Nazwa`=@WLA_Nazwa,`WLA_ShortNazwa`=@WLA_ShortNazwa,`WLA_Adres`=@WLA_Adres,`WLA_MiastoIKod`=@WLA_MiastoIKod,`WLA_Telefon`=@WLA_Telefon,`WLA_FAX`=@WLA_FAX,`WLA_Email`=@WLA_Email,`WLA_WWW`=@WLA_WWW,`WLA_Opis`=@WLA_Opis,`WLA_NIP`=@WLA_NIP WHERE `WLAk_1_ID`=@WLAk_1_ID", _connection);
                com.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length).Value = nazwa;
                com.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length).Value = shortNazwa;
                com.Parameters.Add("@WLA_Adres", DbType.String, adres.Length).Value = adres;
                com.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length).Value = miastoIKod;
                com.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length).Value = telefon;
                com.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length).Value = FAX;
                com.Parameters.Add("@WLA_Email", DbType.String, Email.Length).Value = Email;
                com.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length).Value = WWW;
                com.Parameters.Add("@WLA_Opis", DbType.String, opis.Length).Value = opis;
                com.Parameters.Add("@WLA_NIP", DbType.String, nip.Length).Value = nip;
                // The id is bound as text. The INTEGER affinity of the key column converts numeric
                // text before comparing, so "12" matches row 12.
                com.Parameters.Add("@WLAk_1_ID", DbType.String).Value = id;
                com.ExecuteNonQuery();
                // true is returned whenever no exception occurs, including when no row has that
                // id.
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja właściciela w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// funkcja służy do usunięcia właściciela z bazy danych
        /// </summary>
        /// <returns>zwraca true jeżli udało się usunąć</returns>
        #region public bool UsunWlasiciela(string id)
        public bool UsunWlasiciela(string id)
        {
            try
            {
                // Deletes the owner first and then its places, reusing the @id parameter for the
                // second statement. The two deletes are not in a transaction, so if the second one
                // throws, the owner is already gone, its places remain and false is returned.
                var com = new SQLiteCommand("DELETE FROM `Wlasciciele` WHERE `WLAk_1_ID`=@id", _connection);
                com.Parameters.Add("@id", DbType.String).Value = id;
                com.ExecuteNonQuery();
                com.CommandText = "DELETE FROM `MiejscaPomiarowe` WHERE `WLA_ID`=@id";
                com.ExecuteNonQuery();
                // true also when the id matched nothing.
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// funkcja służy do usunięcia wszystkich właścicieli z bazy danych
        /// </summary>
        /// <returns>zwraca true jeżli udało się usunąć</returns>
        #region public bool UsunWlasciele()
        public bool UsunWlasiciele()
        {
            try
            {
                // Deletes all places before all owners; each statement takes effect on its own.
                var com = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe`", _connection);
                com.ExecuteNonQuery();
                com.CommandText = "DELETE FROM `Wlasciciele`";
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion
        #endregion

        #region miejsce pomiarowe
        /// <summary>
        /// funkcja służy do wpisania miejsca pomiarowego do bazy danych
        /// </summary>
        /// <returns>zwraca true jeżeli udało się wpisać</returns>
        #region public bool DodajMiejsce(string WLA_ID, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        public bool DodajMiejsce(string WLA_ID, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            try
            {
                // WLA_ID arrives as a string. The INTEGER affinity of the column stores numeric
                // text such as "7" as the integer 7, so DajObiektyFirmy(7) finds the row. Nothing
                // checks that an owner with that id exists.
                var com = new SQLiteCommand("INSERT  INTO `MiejscaPomiarowe` (`WLA_ID`,`MIE_Nazwa`,`MIE_ShortNazwa`,`MIE_Adres`,`MIE_MiastoIKod`,`MIE_Telefon`,`MIE_FAX`,`MIE_Email`,`MIE_WWW`,`MIE_Opis`) VALUES (@WLA_ID,@MIE_Nazwa,@MIE_ShortNazwa,@MIE_Adres,@MIE_MiastoIKod,@MIE_Telefon,@MIE_FAX,@MIE_Email,@MIE_WWW,@MIE_Opis)", _connection);
                com.Parameters.Add("@WLA_ID", DbType.String, 255).Value = WLA_ID;
                com.Parameters.Add("@MIE_Nazwa", DbType.String, 255).Value = nazwa;
                com.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255).Value = shortNazwa;
                com.Parameters.Add("@MIE_Adres", DbType.String, 255).Value = adres;
                com.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255).Value = miastoIKod;
                com.Parameters.Add("@MIE_Telefon", DbType.String, 255).Value = telefon;
                com.Parameters.Add("@MIE_FAX", DbType.String, 255).Value = FAX;
                com.Parameters.Add("@MIE_Email", DbType.String, 255).Value = Email;
                com.Parameters.Add("@MIE_WWW", DbType.String, 255).Value = WWW;
                com.Parameters.Add("@MIE_Opis", DbType.String, 255).Value = opis;
                com.ExecuteNonQuery();
                // Unlike DodajWlasciciel, the new row id is not returned.
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// funkcja służy do edytowania miejsca pomiarowego
        /// </summary>
        /// <returns>zwraca true jeżeli udało się </returns>
        #region public bool EdytujMiejsce(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        public bool EdytujMiejsce(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            try
            {
                // WLA_ID is not part of the update, so an edited place keeps its owner. The row is
                // chosen by MIEk_1_ID bound as text, which the INTEGER key converts for the
                // comparison.
                var com = new SQLiteCommand("UPDATE `MiejscaPomiarowe` SET `MIE_Nazwa`=@MIE_Nazwa,`MIE_ShortNazwa`=@MIE_ShortNazwa,`MIE_Adres`=@MIE_Adres,`MIE_MiastoIKod`=@MIE_MiastoIKod,`MIE_Telefon`=@MIE_Telefon,`MIE_FAX`=@MIE_FAX,`MIE_Email`=@MIE_Email,`MIE_WWW`=@MIE_WWW,`MIE_Opis`=@MIE_Opis WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                com.Parameters.Add("@MIE_Nazwa", DbType.String, 255).Value = nazwa;
                com.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255).Value = shortNazwa;
                com.Parameters.Add("@MIE_Adres", DbType.String, 255).Value = adres;
                com.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255).Value = miastoIKod;
                com.Parameters.Add("@MIE_Telefon", DbType.String, 255).Value = telefon;
                com.Parameters.Add("@MIE_FAX", DbType.String, 255).Value = FAX;
                com.Parameters.Add("@MIE_Email", DbType.String, 255).Value = Email;
                com.Parameters.Add("@MIE_WWW", DbType.String, 255).Value = WWW;
                com.Parameters.Add("@MIE_Opis", DbType.String, 255).Value = opis;
                com.Parameters.Add("@MIEk_1_ID", DbType.String).Value = id;
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion

        #region FindPathToProgram()

        private string FindPathToProgram(string programName)
        {
            // Looks in the machine-wide Uninstall registry key for a subkey named programName and
            // returns its InstallLocation value.
            RegistryKey sk1 = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall");
            try
            {
                // A null anywhere along the way (no Uninstall key, no such subkey, no
                // InstallLocation value) throws NullReferenceException. The empty catch turns that
                // into the empty string returned below.
                return sk1.OpenSubKey(programName).GetValue("InstallLocation").ToString();
            }
            catch
            {
            }
            return "";
        }
        #endregion
        #region public bool changeDataSource(classUniwersalDataBase.enumDataSourceProgram source)
        /// <summary>
        /// Every handled case closes the shared connection first. If the target file is missing,
        /// false is returned and the connection stays closed, so later queries fail until a call
        /// that opens a file succeeds, for example with Foton3.
        /// </summary>
        public bool changeDataSource(classUniwersalDataBase.enumDataSourceProgram source)
        {
            try
            {
                switch (source)
                {
                    // Foton3 reopens the main file from _PlikBazyDanych, which undoes an earlier
                    // switch to another program's file.
                    case enumDataSourceProgram.Foton3:
                        {
                            _connection.Close();
                            _connection.ConnectionString = BuildConnectionString(_PlikBazyDanych);
                            _connection.Open();

                        }
                        break;
      
                    case enumDataSourceProgram.TelbetorPE5:
                        {
                            _connection.Close();
                            // The other program's data folder is found by taking the parent of
                            // this application's common data folder and replacing "Foton3" in the
                            // path with the enum name. Example: "...\Foton3\" becomes
                            // "...\TelbetorPE5\". This works only if the path contains "Foton3".
                            string adres = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
                            adres = adres.Replace("Foton3", source.ToString());
                            adres += nazwaPliku;
                            // Only an existing file is opened; opening a missing path would make
                            // SQLite create an empty one there.
                            if (File.Exists(adres))
                            {
                                _connection.ConnectionString = BuildConnectionString(adres);
                                _connection.Open();
                                TableExist("Config");
                                return true;
                            }
                            else return false;
                        }
                    // EvvoZa starts from the same folder as TelbetorPE5, with "Foton3" replaced by
                    // "EvvoZa" in the path.
                    case enumDataSourceProgram.EvvoZa:
                        {
                            _connection.Close();
                            string adres = Path.GetFullPath(Application.CommonAppDataPath + "\\..\\");
                            adres = adres.Replace("Foton3", source.ToString());

                            var locationFile = adres + "newLocalizationFile.txt";
                            if (File.Exists(locationFile))
                            {
                                string content = File.ReadAllText(locationFile).Trim();
                                if (!string.IsNullOrEmpty(content))
                                    adres = content;
                            }
                            adres = Path.Combine(adres, nazwaPliku);
                            if (File.Exists(adres))
                            {
                                _connection.ConnectionString = BuildConnectionString(adres);
                                _connection.Open();
                                TableExist("Config");
                                return true;
                            }
                            else return false;
                        }
                }
                // An enum value with no case, such as Foton2, leaves the connection as it was and
                // still returns true.
                return true;
            }
            catch { return false; }

        }
        #endregion
        /// <summary>
        /// funkcja służy do usunięcia miejsca pomiarowego z bazy
        /// </summary>
        /// <returns>zwraca true jeżli udało się usunąć</returns>
        #region public bool UsunMiejsce(string id)
        public bool UsunMiejsce(string id)
        {
            try
            {
                // Deletes from MiejscaPomiarowe only; a meter in MIERNIKI with the same MIEk_1_ID
                // is not touched. true is returned even when nothing matched.
                var com = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe` WHERE `MIEk_1_ID`=@id", _connection);
                com.Parameters.Add("@id", DbType.String).Value = id;
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miejsca pomiarowego z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion
        #endregion

        #region OSOBY
        // USTAWIENIA TABELI Z OSOBAMI

        #region DajOsoby
        /// <summary>
        /// Funkcja zwraca tabele danych Pomiarowców
        /// </summary>
        /// <returns></returns>
        public DataTable DajOsoby(string filtr)
        {
            // Returns null rather than an empty table when the connection is gone or the query
            // fails, so callers must test for null.
            if (_connection == null)
                return null;
            try
            {
                var ret = new DataTable();
                string query = "SELECT `OSOk_1_ID`, `OSO_Imie`, `OSO_Nazwisko`, `OSO_Adres`, `OSO_Stanowisko`, `OSO_Podpis`, `OSO_Uprawnienia` FROM `OSOBY`";
                var com = new SQLiteCommand();
                com.Connection = _connection;
                // One %filter% parameter is matched against surname, first name and position. A
                // null or empty filter lists everyone, with no ORDER BY.
                if (filtr != null && filtr.Length > 0)
                {
                    query += " WHERE ((`OSO_Nazwisko` LIKE @filtr) OR (`OSO_Imie` LIKE @filtr) OR (`OSO_Stanowisko` LIKE @filtr))";
                    com.Parameters.Add("@filtr", DbType.String).Value = "%" + filtr + "%";
                }
                com.CommandText = query;

                var da = new SQLiteDataAdapter(com);
                da.Fill(ret);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Osoby.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }
        #endregion

        #region DajOsobe bool DajOsobe(int id, out string imie, out string nazwisko, out string adres, out string stanowisko, out byte[] podpis, out byte[] skanUprawnien)
        /// <summary>
        /// Funkcja zwraca true jeżeli udało się znajdzieć pomiarowca podanego po ID
        /// </summary>
        public bool DajOsobe(long id, out string imie, out string nazwisko, out string adres, out string stanowisko, out byte[] podpis, out byte[] skanUprawnien)
        {
            // All outputs are set first, so they hold null on every path where no row is read.
            imie = null;
            nazwisko = null;
            adres = null;
            stanowisko = null;
            podpis = null;
            skanUprawnien = null;
            if (_connection == null)
                return false;
            SQLiteDataReader reader = null;
            bool ret = false;
            try
            {
                // The numeric id goes straight into the SQL text. `Osoby` here and `OSOBY` in
                // CreateStructure are the same table, because SQLite table names ignore case.
                var com = new SQLiteCommand("SELECT * FROM `Osoby` WHERE `OSOk_1_ID`=" + id, _connection);
                reader = com.ExecuteReader();
                if (reader != null && reader.Read())
                {
                    // A NULL column comes back as DBNull, not String, so each text output becomes
                    // an empty string in that case. Only the two BLOB outputs stay null when the
                    // column holds no byte array.
                    if (reader["OSO_Imie"] is String)
                        imie = reader["OSO_Imie"].ToString();
                    else
                        imie = "";

                    if (reader["OSO_Nazwisko"] is String)
                        nazwisko = reader["OSO_Nazwisko"].ToString();
                    else
                        nazwisko = "";

                    if (reader["OSO_Adres"] is String)
                        adres = reader["OSO_Adres"].ToString();
                    else
                        adres = "";

                    if (reader["OSO_Stanowisko"] is String)
                        stanowisko = reader["OSO_Stanowisko"].ToString();
                    else
                        stanowisko = "";

                    if (reader["OSO_Podpis"] is byte[])
                        podpis = (byte[])reader["OSO_Podpis"];
                    else
                        podpis = null;

                    if (reader["OSO_Uprawnienia"] is byte[])
                        skanUprawnien = (byte[])reader["OSO_Uprawnienia"];
                    else
                        skanUprawnien = null;
                    // true only after a row has been read; an unknown id or an exception leaves
                    // false.
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            // The reader is closed and disposed on every path, including after an exception.
            if (reader != null)
            {
                if (!reader.IsClosed)
                    reader.Close();
                reader.Dispose();
            }
            return ret;
        }
        public bool DajOsobe(string imie, string nazwisko, out long id, out string adres, out string stanowisko, out byte[] podpis, out byte[] skanUprawnien)
        {
            // id starts at -1, which UpdateOsobaInMainBase returns unchanged when no person
            // matches.
            id = -1;
            adres = null;
            stanowisko = null;
            podpis = null;
            skanUprawnien = null;
            if (_connection == null)
                return false;
            SQLiteDataReader reader = null;
            bool ret = false;
            try
            {
                // Both names must match exactly and case-sensitively. When several rows match,
                // only the first row read is returned.
                var com = new SQLiteCommand("SELECT * FROM `Osoby` WHERE ((`OSO_Imie` = @OSO_Imie) AND (`OSO_Nazwisko` = @OSO_Nazwisko))", _connection);
                // imie and nazwisko must not be null, since their Length is read; the exception is
                // logged and false is returned.
                com.Parameters.Add("@OSO_Imie", DbType.String, imie.Length).Value = imie;
                com.Parameters.Add("@OSO_Nazwisko", DbType.String, nazwisko.Length).Value = nazwisko;
                reader = com.ExecuteReader();
                if (reader != null && reader.Read())
                {
                    // The key column is INTEGER PRIMARY KEY and comes back as a long, which is the
                    // type the cast expects.
                    id = (long)reader["OSOk_1_ID"];
                    if (reader["OSO_Adres"] is String)
                        adres = reader["OSO_Adres"].ToString();
                    else
                        adres = "";

                    if (reader["OSO_Stanowisko"] is String)
                        stanowisko = reader["OSO_Stanowisko"].ToString();
                    else
                        stanowisko = "";

                    if (reader["OSO_Podpis"] is byte[])
                        podpis = (byte[])reader["OSO_Podpis"];
                    else
                        podpis = null;

                    if (reader["OSO_Uprawnienia"] is byte[])
                        skanUprawnien = (byte[])reader["OSO_Uprawnienia"];
                    else
                        skanUprawnien = null;
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            if (reader != null)
            {
                if (!reader.IsClosed)
                    reader.Close();
                reader.Dispose();
            }
            return ret;
        }
        #endregion

        #region DodajOsobe bool DodajOsobe(string nazwisko, string imie, string adres, string stanowisko, byte[] podpis, byte[] swiadectwoUprawnien)
        /// <summary>
        /// Funkcja zwraca true jeżeli udało się dodać osobę do bazy danych.
        /// </summary>
        public bool DodajOsobe(string nazwisko, string imie, string adres, string stanowisko, byte[] podpis, byte[] swiadectwoUprawnien)
        {
            try
            {
                // The argument order is surname first, then first name, unlike DajOsobe.
                var com = new SQLiteCommand("INSERT  INTO `OSOBY` (`OSO_Nazwisko`,`OSO_Adres`,`OSO_Imie`,`OSO_Stanowisko`,`OSO_Podpis`,`OSO_Uprawnienia`) VALUES (@OSO_Nazwisko,@OSO_Adres,@OSO_Imie,@OSO_Stanowisko,@OSO_Podpis,@OSO_Uprawnienia)", _connection);
                com.Parameters.Add("@OSO_Nazwisko", DbType.String, 255).Value = nazwisko;
                com.Parameters.Add("@OSO_Adres", DbType.String, 255).Value = adres;
                com.Parameters.Add("@OSO_Imie", DbType.String, 255).Value = imie;
                com.Parameters.Add("@OSO_Stanowisko", DbType.String, 255).Value = stanowisko;
                // A null array, or one of 256 bytes or fewer, is stored as NULL; only larger
                // arrays are saved. Example: a 200-byte signature is dropped, while a 300-byte one
                // is stored whole.
                if (podpis == null || podpis.Length <= 256)
                {
                    com.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    com.Parameters["@OSO_Podpis"].Value = null;
                    com.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                    com.Parameters["@OSO_Podpis"].Value = podpis;
                }

                // The same 256-byte rule applies to the qualifications scan.
                if (swiadectwoUprawnien == null || swiadectwoUprawnien.Length <= 256)
                {
                    com.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    com.Parameters["@OSO_Uprawnienia"].Value = null;
                    com.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                    com.Parameters["@OSO_Uprawnienia"].Value = swiadectwoUprawnien;
                }
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem osoby:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion

        #region EdytujOsobe

        /// <summary>
        /// Every column of the row is overwritten, both BLOBs included. Passing null or a small
        /// array therefore clears a stored signature or scan, and callers must pass the current
        /// arrays to keep them.
        /// </summary>
        public bool EdytujOsobe(string id, string nazwisko, string imie, string adres, string stanowisko, byte[] podpis, byte[] swiadectwoUprawnien)
        {
            try
            {
                var com = new SQLiteCommand("UPDATE `OSOBY` SET `OSO_Nazwisko`=@OSO_Nazwisko,`OSO_Adres`=@OSO_Adres,`OSO_Imie`=@OSO_Imie,`OSO_Stanowisko`=@OSO_Stanowisko,`OSO_Podpis`=@OSO_Podpis,`OSO_Uprawnienia`=@OSO_Uprawnienia WHERE `OSOk_1_ID`=@OSOk_1_ID", _connection);
                com.Parameters.Add("@OSO_Nazwisko", DbType.String, 255).Value = nazwisko;
                com.Parameters.Add("@OSO_Adres", DbType.String, 255).Value = adres;
                com.Parameters.Add("@OSO_Imie", DbType.String, 255).Value = imie;
                com.Parameters.Add("@OSO_Stanowisko", DbType.String, 255).Value = stanowisko;
                // Same threshold as DodajOsobe: an array of 256 bytes or fewer becomes NULL.
                if (podpis == null || podpis.Length <= 256)
                {
                    com.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    com.Parameters["@OSO_Podpis"].Value = null;
                    com.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                    com.Parameters["@OSO_Podpis"].Value = podpis;
                }

                if (swiadectwoUprawnien == null || swiadectwoUprawnien.Length <= 256)
                {
                    com.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    com.Parameters["@OSO_Uprawnienia"].Value = null;
                    com.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                    com.Parameters["@OSO_Uprawnienia"].Value = swiadectwoUprawnien;
                }
                // The id is bound as text and converted by the INTEGER key column for the
                // comparison.
                com.Parameters.Add("@OSOk_1_ID", DbType.String).Value = id;
                com.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja osoby w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Funkcja pozwala edytować i uaktualnić dane w bazie głównej, funkcja zwraca -1 jeżeli nie udało się uaktualnić danych
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="imie"></param>
        /// <param name="nazwisko"></param>
        /// <returns></returns>
        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko)
        {
            // Opens the edit dialog with its OK button disabled.
            return UpdateOsobaInMainBase(parent, imie, nazwisko, false);
        }
        /// <summary>
        /// Funkcja pozwala edytować i uaktualnić dane w bazie głównej, funkcja zwraca -1 jeżeli nie udało się uaktualnić danych
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="imie"></param>
        /// <param name="nazwisko"></param>
        /// <returns></returns>
        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, bool okEnable)
        {
            long id;
            string adres;
            string stanowisko;
            byte[] podpis, uprawnienia;
            // Looks the person up by exact first name and surname. When nobody matches, no dialog
            // is shown and -1 is returned.
            if (DajOsobe(imie, nazwisko, out id, out adres, out stanowisko, out podpis, out uprawnienia))
            {
                // The dialog is filled from the stored row and put in edit mode, with its captions
                // read from Program.interfaceLang.
                var pom = new frmDodajPomiarowca();
                pom.ID = id.ToString();
                pom.imie = imie;
                pom.nazwisko = nazwisko;
                pom.adres = adres;
                pom.stanowisko = stanowisko;
                pom.podpis = podpis;
                pom.skanUprawnien = uprawnienia;
                pom.trybEdit = true;
                pom.SetButton(Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobe", "EdytujOsobe"), Properties.Resources.edit_32,
                    Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobeTytul", "EdytujOsobeTytul"));
                // okEnable decides whether the OK button starts enabled.
                pom.ribbonButtonOK.Enabled = okEnable;
                if (pom.ShowDialog(parent) == DialogResult.OK)
                {
                    // The save goes through Program.bazaDanych.Zasoby rather than through this
                    // instance. A successful save returns the dialog's ID parsed as a long, a
                    // failed save returns the id found earlier, and closing the dialog any other
                    // way returns -2.
                    if (Program.bazaDanych.Zasoby.EdytujOsobe(pom.ID, pom.nazwisko, pom.imie, pom.adres, pom.stanowisko, pom.podpis, pom.skanUprawnien))
                        return long.Parse(pom.ID);
                }
                else
                    id = -2;
            }
            return id;
        }
        #endregion

        #region usuwanie osób

        /// <summary>
        /// Funkcja zwraca true jeżeli udało się usunąć wybraną osobę z bazy
        /// </summary>
        public bool UsunOsobe(string id)
        {
            try
            {
                // The id is bound as text; true is returned even when no row matched.
                var com = new SQLiteCommand("DELETE FROM `OSOBY` WHERE `OSOk_1_ID`=@id", _connection);
                com.Parameters.Add("@id", DbType.String).Value = id;
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem osoby z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        /// <summary>
        /// Funkcja zwraca true jeżeli udało się usunąć wszystkie osoby z bazy danych
        /// </summary>
        public bool UsunOsoby()
        {
            try
            {
                // Deletes every person in one statement.
                var com = new SQLiteCommand("DELETE FROM `OSOBY`", _connection);
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich osób z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion      
        #endregion

        #region // USTAWIENIA TABELI Z MIERNIKAMI  

        #region usuwanie mierników

        /// <summary>
        /// Funkcja zwraca true jeżeli udało się usunąć wybrany miernik z bazy
        /// </summary>
        public bool UsunMiernik(string id)
        {
            try
            {
                // Deletes from MIERNIKI only; a measurement place with the same MIEk_1_ID is not
                // touched.
                var com = new SQLiteCommand("DELETE FROM `MIERNIKI` WHERE `MIEk_1_ID`=@id", _connection);
                com.Parameters.Add("@id", DbType.String).Value = id;
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miernika z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        /// <summary>
        /// Funkcja zwraca true jeżeli udało się usunąć wszystkie mierniki z bazy danych
        /// </summary>
        public bool UsunMierniki()
        {
            try
            {
                // Deletes every meter in one statement.
                var com = new SQLiteCommand("DELETE FROM `MIERNIKI`", _connection);
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich mierników z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion

        #region DAJ MIERNIKI
        /// <summary>
        /// funkcja zwraca tabele mierników oraz umożliwia nakładanie filtra na tabele
        /// </summary>
        public DataTable DajMierniki(string filtr)
        {
            // Like DajOsoby, this returns null rather than an empty table when the connection is
            // gone or the query fails.
            if (_connection == null)
                return null;
            try
            {
                var ret = new DataTable();
                string query = "SELECT * FROM `MIERNIKI`";
                var com = new SQLiteCommand();
                com.Connection = _connection;
                // One %filter% parameter is matched against name, producer and serial number. The
                // result is always sorted by producer, then name, then serial number.
                if (filtr != null && filtr.Length > 0)
                {
                    query += " WHERE ((`MIE_Nazwa` LIKE @filtr) OR (`MIE_Producent` LIKE @filtr) OR (`MIE_SN` LIKE @filtr))";
                    com.Parameters.Add("@filtr", DbType.String).Value = "%" + filtr + "%";
                }
                query += " ORDER BY `MIE_Producent`,`MIE_Nazwa`,`MIE_SN`";
                com.CommandText = query;
                var da = new SQLiteDataAdapter(com);
                da.Fill(ret);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Mierników.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }
        #endregion

        #region EDYTUJ MIERNIK I UPDATE DO BAZY DANYCH
        /// <summary>
        /// Funkcja pozwala edytować i uaktualnić dane w bazie głównej, funkcja zwraca -1 jeżeli nie udało się uaktualnić danych
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="producent"></param>
        /// <param name="name"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public long UpdateMeterInMainBase(Form parent, string producent, string name, string serialNumber)
        {
            // Opens the edit dialog with its OK button disabled.
            return UpdateMeterInMainBase(parent, producent, name, serialNumber, false);
        }
        /// <summary>
        /// Funkcja pozwala edytować i uaktualnić dane w bazie głównej, funkcja zwraca -1 jeżeli nie udało się uaktualnić danych
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="producent"></param>
        /// <param name="name"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public long UpdateMeterInMainBase(Form parent, string producent, string name, string serialNumber, bool okEnable)
        {
            long id;
            string pin;
            DateTime data;
            byte[] list;
            // Producer, name and serial number must all match exactly. When no meter matches, no
            // dialog is shown and -1 is returned.
            if (GetMeter(producent, name, serialNumber, out id, out pin, out data, out list))
            {
                var mr = new frmDodajMiernik();
                mr.ID = id.ToString();
                mr.producent = producent;
                mr.nazwa = name;
                mr.SN = serialNumber;
                mr.PIN = pin;
                // SetDataWzorcowania receives DateTime.MinValue when the row has no calibration
                // date.
                mr.SetDataWzorcowania(data);
                mr.swiadectwo = list;
                mr.trybEdit = true;
                mr.SetButton(Program.interfaceLang.ReadString("frmMierniki", "EdytujMiernik", "EdytujMiernik"), Properties.Resources.edit_32,
                    Program.interfaceLang.ReadString("frmMierniki", "EdytujMiernikTytul", "EdytujMiernikTytul"));
                mr.ribbonButton1.Enabled = okEnable;
                if (mr.ShowDialog(parent) == DialogResult.OK)
                {
                    // A successful save returns the dialog's ID parsed as a long, and a failed
                    // save returns the id found. Closing the dialog any other way returns -1, the
                    // same value as not found.
                    if (Program.bazaDanych.Zasoby.EdytujMiernik(mr.ID, mr.producent, mr.nazwa, mr.SN, mr.PIN, mr.GetDataWzorcowania(), mr.swiadectwo))
                        return long.Parse(mr.ID);
                }
                else
                    id = -1;
            }
            return id;
        }
        #endregion

        /// <summary>
        /// Funkcja sprawdza czy istnieje taki miernik i zwraca jego ID
        /// </summary>
        public long LocaliseMeterID(string producent, string name, string serialNumber)
        {
            if (_connection == null)
                return -1;
            try
            {
                // Returns the key of the first meter whose name, producer and serial number all
                // match exactly, or -1 when none matches or the query fails. producent must not be
                // null, because its Length is read for all three parameters.
                var com = new SQLiteCommand("SELECT `MIEk_1_ID` FROM `MIERNIKI` WHERE ((`MIE_Nazwa` = @MIE_Nazwa) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))", _connection);
                com.Parameters.Add("@MIE_Nazwa", DbType.String, producent.Length).Value = name;
                com.Parameters.Add("@MIE_Producent", DbType.String, producent.Length).Value = producent;
                com.Parameters.Add("@MIE_SN", DbType.String, producent.Length).Value = serialNumber;
                var obj = com.ExecuteScalar();
                if(obj is long)
                    return (long)obj;
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Mierników.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }
        #region GET MIERNIK
        public bool GetMeter(string producent, string name, string serialNumber, out long id, out string pin, out DateTime dataWzorcowania, out byte[] swiadectwo)
        {
            // Outputs are preset to -1, null and DateTime.MinValue so they hold these values
            // whenever no row is read.
            id = -1;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;
            if (_connection == null)
                return false;
            bool ret = false;
            SQLiteDataReader reader = null;
            try
            {
                // Same exact three-field match as LocaliseMeterID; with duplicates, only the first
                // row read is returned.
                var com = new SQLiteCommand("SELECT * FROM `MIERNIKI` WHERE ((`MIE_Nazwa` = @MIE_Nazwa) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))", _connection);
                com.Parameters.Add("@MIE_Nazwa", DbType.String, producent.Length).Value = name;
                com.Parameters.Add("@MIE_Producent", DbType.String, producent.Length).Value = producent;
                com.Parameters.Add("@MIE_SN", DbType.String, producent.Length).Value = serialNumber;
                reader = com.ExecuteReader();
                if (reader != null && reader.Read())
                {
                    id = (Int64)reader["MIEk_1_ID"];
                    if (reader["MIE_PIN"] is String)
                        pin = reader["MIE_PIN"].ToString();
                    else
                        pin = "";

                    // Anything other than a DateTime, including NULL, yields DateTime.MinValue.
                    // That is the same value DodajMiernik and EdytujMiernik store as NULL, so the
                    // value round-trips.
                    if (reader["MIE_DateCalibration"] is DateTime)
                        dataWzorcowania = (DateTime)reader["MIE_DateCalibration"];
                    else
                        dataWzorcowania = DateTime.MinValue;

                    // A NULL document column gives a null array.
                    if (reader["MIE_CalibrationDocument"] is byte[])
                        swiadectwo = (byte[])reader["MIE_CalibrationDocument"];
                    else
                        swiadectwo = null;
                    ret = true;
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            if (reader != null)
            {
                if (!reader.IsClosed)
                    reader.Close();
                reader.Dispose();
            }
            return ret;
        }
        /// <summary>
        /// Looks a meter up by its key instead of by producer, name and serial number; all outputs
        /// are preset so they hold empty values when no row is found.
        /// </summary>
        public bool GetMeter(Int64 id, out string producent, out string name, out string serialNumber, out string pin, out DateTime dataWzorcowania, out byte[] swiadectwo)
        {
            producent = null;
            name = null;
            serialNumber = null;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;
            if (_connection == null)
                return false;
            bool ret = false;
            SQLiteDataReader reader = null;
            try
            {
                var com = new SQLiteCommand("SELECT * FROM `MIERNIKI` WHERE (`MIEk_1_ID` = @MIEk_1_ID)", _connection);
                // The key is bound as Int64, so the comparison is numeric.
                com.Parameters.Add("@MIEk_1_ID", DbType.Int64).Value = id;
                reader = com.ExecuteReader();
                if (reader != null && reader.Read())
                {
                    id = (Int64)reader["MIEk_1_ID"];
                    if (reader["MIE_Producent"] is String)
                        producent = reader["MIE_Producent"].ToString();
                    else
                        producent = "";
                    if (reader["MIE_Nazwa"] is String)
                        name = reader["MIE_Nazwa"].ToString();
                    else
                        name = "";
                    if (reader["MIE_SN"] is String)
                        serialNumber = reader["MIE_SN"].ToString();
                    else
                        serialNumber = "";
                    if (reader["MIE_PIN"] is String)
                        pin = reader["MIE_PIN"].ToString();
                    else
                        pin = "";

                    if (reader["MIE_DateCalibration"] is DateTime)
                        dataWzorcowania = (DateTime)reader["MIE_DateCalibration"];
                    else
                        dataWzorcowania = DateTime.MinValue;

                    if (reader["MIE_CalibrationDocument"] is byte[])
                        swiadectwo = (byte[])reader["MIE_CalibrationDocument"];
                    else
                        swiadectwo = null;

                    ret = true;
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            if (reader != null)
            {
                if (!reader.IsClosed)
                    reader.Close();
                reader.Dispose();
            }
            return ret;
        }

        #endregion


        #region DODAJ MIERNIK
        /// <summary>
        /// Funkcja zwraca true jeżeli udało się dodać miernik do bazy danych.
        /// </summary>
        public bool DodajMiernik(string producent, string nazwa, string sn, string pin, DateTime dataKolejengoWzorcowania, byte[] swiadectwoWzorcowania)
        {
            try
            {
                // Text fields are stored as given; a null becomes NULL.
                var com = new SQLiteCommand("INSERT  INTO `MIERNIKI` (`MIE_Producent`,`MIE_Nazwa`,`MIE_SN`,`MIE_PIN`,`MIE_DateCalibration`,`MIE_CalibrationDocument`) VALUES (@MIE_Producent,@MIE_Nazwa,@MIE_SN,@MIE_PIN,@MIE_DateCalibration,@MIE_CalibrationDocument)", _connection);
                com.Parameters.Add("@MIE_Producent", DbType.String, 255).Value = producent;
                com.Parameters.Add("@MIE_Nazwa", DbType.String, 255).Value = nazwa;
                com.Parameters.Add("@MIE_SN", DbType.String, 255).Value = sn;
                com.Parameters.Add("@MIE_PIN", DbType.String, 255).Value = pin;
                // DateTime.MinValue means no date and is stored as NULL. Any other value keeps
                // only its date part, so a time of day is dropped.
                if (dataKolejengoWzorcowania == DateTime.MinValue)
                {
                    com.Parameters.Add("@MIE_DateCalibration", DbType.String);
                    com.Parameters["@MIE_DateCalibration"].Value = null;
                    com.Parameters["@MIE_DateCalibration"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    com.Parameters["@MIE_DateCalibration"].Value = dataKolejengoWzorcowania.Date;
                }
                // A null document is stored as NULL. Unlike the person BLOBs, any non-null array
                // is stored whatever its size.
                if (swiadectwoWzorcowania == null)
                {
                    com.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    com.Parameters["@MIE_CalibrationDocument"].Value = null;
                    com.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    com.Parameters["@MIE_CalibrationDocument"].Value = swiadectwoWzorcowania;
                }
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem Miernika:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion

        #region EDYTUJ MIERNIK
        public bool EdytujMiernik(string id, string producent, string nazwa, string sn, string pin, DateTime dataKolejengoWzorcowania, byte[] swiadectwoWzorcowania)
        {
            try
            {
                // Every column is overwritten, so a MinValue date or a null document clears what
                // was stored before.
                var com = new SQLiteCommand("UPDATE `MIERNIKI` SET `MIE_Producent`=@MIE_Producent,`MIE_Nazwa`=@MIE_Nazwa,`MIE_SN`=@MIE_SN,`MIE_PIN`=@MIE_PIN,`MIE_DateCalibration`=@MIE_DateCalibration,`MIE_CalibrationDocument`=@MIE_CalibrationDocument WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                com.Parameters.Add("@MIE_Producent", DbType.String, 255).Value = producent;
                com.Parameters.Add("@MIE_Nazwa", DbType.String, 255).Value = nazwa;
                com.Parameters.Add("@MIE_SN", DbType.String, 255).Value = sn;
                com.Parameters.Add("@MIE_PIN", DbType.String, 255).Value = pin;

                // DateTime.MinValue is written as NULL; any other value keeps only its date part.
                if (dataKolejengoWzorcowania == DateTime.MinValue)
                {
                    com.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    com.Parameters["@MIE_DateCalibration"].Value = null;
                    com.Parameters["@MIE_DateCalibration"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    com.Parameters["@MIE_DateCalibration"].Value = dataKolejengoWzorcowania.Date;
                }

                if (swiadectwoWzorcowania == null)
                {
                    com.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    com.Parameters["@MIE_CalibrationDocument"].Value = null;
                    com.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                }
                else
                {
                    com.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    com.Parameters["@MIE_CalibrationDocument"].Value = swiadectwoWzorcowania;
                }
                // The id is bound as text and converted by the INTEGER key column for the
                // comparison.
                com.Parameters.Add("@MIEk_1_ID", DbType.String).Value = id;
                com.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miernika w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        #endregion
        #endregion
        #endregion

        #region Public Enums
        /// <summary>
        /// enuemrator dostępnych dostawców danych
        /// </summary>
        public enum enumDataSourceProgram
        {
            /// <summary>
            /// changeDataSource uses the member names as folder names through ToString, so renaming
            /// TelbetorPE5 or EvvoZa changes the folder it searches. Foton2 has no case there and
            /// leaves the connection unchanged.
            /// </summary>
            Foton3=0,
            TelbetorPE5,
            EvvoZa,
            Foton2
        }
        #endregion
    }

}
