/*
 * Keeps a SQLite table of legal-act texts (Content, IsReadOnly, IsVisible) in step with a model
 * database file called LegalActs.db5. One constructor copies that model into a data folder when
 * the data copy is missing, then opens the copy exclusively. Another adopts a caller's connection
 * and, if LegalActs is absent, fills it from the data-folder file. On update, read-only rows are
 * replaced by the model's rows, and each row's visibility is kept. Every write runs through shared
 * Begin/Commit/RollBackTransaction helpers guarded by one flag, so nested calls reuse or end the
 * same transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace Foton3.DastawcyDanych.BazaDanych.LegalActs
{
    /// <summary>
    /// Owns, or borrows, one SQLiteConnection. Most failures are swallowed after a rollback, so
    /// callers see null or 0 rather than exceptions.
    /// </summary>
    public class LegalActsDataHandler : IDisposable
    {
        #region Private Fields
        /// <summary>
        /// Either supplied by the caller or opened by the path-based constructor. Dispose closes
        /// and nulls it, and RestoreFactoryLegalActs replaces it.
        /// </summary>
        private SQLiteConnection _connection;
        private const string _fileName = "LegalActs.db5";
        /// <summary>
        /// Full path of the model LegalActs.db5. It is empty when the connection-only constructor
        /// was used, and ManualUpdate uses that to pick its update path.
        /// </summary>
        private string _modelFilePath;
        /// <summary>
        /// Full path of the data copy of LegalActs.db5. It is the file ATTACHed by
        /// CopyDataFromProgramDataToProtocol, SaveAsDefaultLegalActs and RestoreDefaultLegalActs.
        /// </summary>
        private string _legalActsFilePath;
        /// <summary>
        /// Tracks whether this class issued BEGIN without a matching COMMIT or ROLLBACK. All
        /// transaction helpers read and reset it, so a transaction opened by one method can be
        /// closed by another it calls.
        /// </summary>
        private bool transactionIsOn;
        #endregion

        #region Constructor
        /// <summary>
        /// With autoUpdate, creates and seeds LegalActs on the given connection only if the table
        /// does not exist yet. Existing rows are left alone.
        /// </summary>
        public LegalActsDataHandler(SQLiteConnection connection, bool autoUpdate = true)
        {
            _connection = connection;
            if (autoUpdate)
            {
                HandleLegalActsTable();
            }
        }

        /// <summary>
        /// Path.Combine supplies the separator, so modelPath needs no trailing slash here. This
        /// constructor sets no _legalActsFilePath, so an update only merges rows from the model
        /// file.
        /// </summary>
        public LegalActsDataHandler(SQLiteConnection connection, string modelPath, bool autoUpdate = true)
        {
            _connection = connection;
            _modelFilePath = Path.Combine(modelPath, _fileName).Replace('\\', Path.DirectorySeparatorChar);
            if (autoUpdate)
            {
                UpdateLegalActs();
            }
        }
        /// <summary>
        /// Opens its own connection on the data copy, creating that copy from the model first if it
        /// is missing.
        /// </summary>
        public LegalActsDataHandler(string databasePath, string modelPath, bool autoUpdate = true)
        {
            // Forces a trailing backslash before concatenation, and the Replace below turns it
            // into the platform separator. For example, "/var/data" becomes "/var/data\" plus
            // "LegalActs.db5", which gives "/var/data/LegalActs.db5".
            if (!databasePath.EndsWith("\\"))
            {
                databasePath += "\\";
            }
            if (!modelPath.EndsWith("\\"))
            {
                modelPath += "\\";
            }


            _legalActsFilePath = (databasePath + _fileName).Replace('\\', Path.DirectorySeparatorChar);
            _modelFilePath = (modelPath + _fileName).Replace('\\', Path.DirectorySeparatorChar);

            // The model is copied only when the data copy is absent, so an existing data copy is
            // never overwritten here.
            if (!File.Exists(_legalActsFilePath) && File.Exists(_modelFilePath))
            {
                File.Copy(_modelFilePath, _legalActsFilePath, true);
                ApplicationDataAndAccesInSystem.SetFileAttributes(_legalActsFilePath);
            }

            // The second constructor argument is the library's parseViaFramework flag.
            string connect = "Data Source=" + _legalActsFilePath + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
            _connection = new SQLiteConnection(connect, true);
            _connection.Open();
            // Ensures the table exists even if neither file existed and an empty database was just
            // created.
            CreateLegalActsTableIfNotExists();

            if (autoUpdate)
            {
                UpdateLegalActs();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The snapshot must be read before the delete, because the merge needs the old read-only
        /// rows to restore each IsVisible flag.
        /// </summary>
        private void UpdateLegalActs()
        {
            DataTable legalActsInProgramData = GetLegalActs();
            DeleteReadOnlyLegalActs();
            MergeAndMoveLegalActsFromProgramFilesToProgramData(legalActsInProgramData);
        }
        /// <summary>
        /// Callers can use this to re-run the same logic the constructor runs with autoUpdate.
        /// </summary>
        public void ManualUpdate()
        {
            if (string.IsNullOrEmpty(_modelFilePath))
            {
                HandleLegalActsTable();
                return;
            }
            UpdateLegalActs();
        }
        /// <summary>
        /// Re-inserts every model row, visible unless an old read-only row with equal Content was
        /// hidden. If the model cannot be attached or read, the old read-only rows are put back
        /// instead.
        /// </summary>
        private void MergeAndMoveLegalActsFromProgramFilesToProgramData(DataTable legalActsInProgramData)
        {
            // GetLegalActs returns null on failure, and in that case no visibility flags are
            // carried over.
            List<DataRow> legalActsInProgramFilesWhichWasReadOnly = legalActsInProgramData?.Select("IsReadOnly = '1'").ToList() ?? new List<DataRow>();
            bool modelLoaded = false;
            try
            {
                // The flag stays on across the loop, so the first AddLegalAct skips its BEGIN and
                // its COMMIT ends this transaction. Later inserts then each open and commit their
                // own.
                BeginTransaction();
                using (var executingCommand = new SQLiteCommand(_connection))
                {
                    executingCommand.CommandType = CommandType.Text;
                    executingCommand.CommandText = "ATTACH @Path AS LegalActsInProgramFiles";
                    executingCommand.Parameters.AddWithValue("@Path", _modelFilePath);
                    executingCommand.ExecuteNonQuery();
                    executingCommand.Parameters.Clear();
                    executingCommand.CommandText = "Select * From LegalActsInProgramFiles.LegalActs";
                    DataTable legalActsInProgramFiles = new DataTable();
                    using (var dataReaderOfSelect = executingCommand.ExecuteReader())
                    {
                        legalActsInProgramFiles.Load(dataReaderOfSelect);
                    }
                    // Marks the point after which the model's rows are known to have loaded.
                    // Failures before it trigger the restore in the catch block.
                    modelLoaded = true;

                    foreach (DataRow legalActInProgramFilesRow in legalActsInProgramFiles.Rows)
                    {
                        // Example: a model row "Act A" with IsReadOnly 1 matches an old read-only
                        // "Act A" stored with IsVisible 0, so it is re-added hidden. A new model
                        // row with no match defaults to visible.
                        bool isVisible = true;
                        foreach (DataRow row in legalActsInProgramFilesWhichWasReadOnly)
                        {
                            // Matching uses Content only. With duplicate texts, the first old row
                            // found supplies the flag.
                            if (row["Content"].Equals(legalActInProgramFilesRow["Content"]))
                            {
                                isVisible = Convert.ToBoolean(row["IsVisible"]);
                                break;
                            }
                        }
                        AddLegalAct(Convert.ToString(legalActInProgramFilesRow["Content"]), Convert.ToBoolean(legalActInProgramFilesRow["IsReadOnly"]), isVisible);
                    }

                    CommitTransaction();
                    // DETACH runs after the commit so that no transaction is open on the attached
                    // file. It is skipped if anything above threw.
                    executingCommand.CommandText = "DETACH DATABASE 'LegalActsInProgramFiles'";
                    executingCommand.ExecuteNonQuery();
                }

            }
            catch (Exception e)
            {
                RollBackTransaction();
                // Only when the model never loaded are the deleted read-only rows re-added with
                // their old visibility. If loading succeeded, the rows already inserted stay.
                if (!modelLoaded)
                {
                    foreach (DataRow row in legalActsInProgramFilesWhichWasReadOnly)
                    {
                        AddLegalAct(Convert.ToString(row["Content"]), true, Convert.ToBoolean(row["IsVisible"]));
                    }
                }
                Logger.WriteError("LegalActsDataHandler.MergeAndMoveLegalActsFromProgramFilesToProgramData:" + e.Message, true);
            }
        }
        /// <summary>
        /// Seeds only on first use: if LegalActs already exists on the shared connection, nothing
        /// is copied.
        /// </summary>
        private void HandleLegalActsTable()
        {
            if (!IsLegalActsTableExists())
            {
                CreateLegalActsTableIfNotExists();
                PrepareLegalActsFilePath();
                CopyDataFromProgramDataToProtocol();
            }
        }

        private bool IsLegalActsTableExists()
        {


            // Issues a bare COMMIT and ignores any error. This ends any transaction left open on
            // the connection before the check, without changing transactionIsOn.
            var command = new SQLiteCommand(_connection);
            command.CommandType = CommandType.Text;
            command.CommandText = "COMMIT TRANSACTION";
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception )
            {
            }


            try
            {

                BeginTransaction();
                command.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name='LegalActs';";

                using (var dataReader = command.ExecuteReader())
                {
                    // Any returned row means the table exists. The transaction is committed before
                    // returning true.
                    while (dataReader.Read())
                    {
                        CommitTransaction();
                        return true;
                    }
                }
                CommitTransaction();
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
            finally
            {
                command?.Dispose();
            }


            // Also reached when the query throws, so an error reads as "table missing" and leads
            // to creation and seeding.
            return false;
        }

        /// <summary>
        /// IF NOT EXISTS makes repeated calls harmless. Errors are rolled back and not reported.
        /// </summary>
        private void CreateLegalActsTableIfNotExists()
        {
            try
            {
                BeginTransaction();

                using (var command = new SQLiteCommand("CREATE TABLE IF NOT EXISTS 'LegalActs' (Id INTEGER PRIMARY KEY AUTOINCREMENT, Content TEXT, IsReadOnly INTEGER, IsVisible INTEGER)", _connection))
                {
                    command.CommandType = CommandType.Text;
                    command.ExecuteNonQuery();
                }
                CommitTransaction();
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
        }

        /// <summary>
        /// Appends every row of the data-folder file to the connection's LegalActs. Ids are not
        /// copied, so the target assigns new ones.
        /// </summary>
        private void CopyDataFromProgramDataToProtocol()
        {
            try
            {

                BeginTransaction();
                using (var command = new SQLiteCommand(_connection))
                {
                    command.CommandType = CommandType.Text;
                    command.CommandText = "ATTACH @Path AS LegalActsInProgramData";
                    command.Parameters.AddWithValue("@Path", _legalActsFilePath);
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    command.CommandText = "INSERT INTO LegalActs (Content, IsReadOnly, IsVisible) SELECT Content, IsReadOnly, IsVisible FROM LegalActsInProgramData.LegalActs";
                    command.ExecuteNonQuery();
                    CommitTransaction();
                    command.CommandText = "DETACH DATABASE 'LegalActsInProgramData'";
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                RollBackTransaction();

            }
        }

        /// <summary>
        /// Builds the data-folder path from two program-wide settings, in the same
        /// backslash-then-Replace form the constructor uses.
        /// </summary>
        private void PrepareLegalActsFilePath()
        {
            string legalActsDataFolderPath = Program.adminProgramSetting.DataLocation + Program.interfaceLang.WczytajJezyk();

            if (!legalActsDataFolderPath.EndsWith("\\"))
            {
                legalActsDataFolderPath += "\\";
            }
            _legalActsFilePath = (legalActsDataFolderPath + _fileName).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Wraps the name in double quotes and doubles any inner quote, so my"col becomes
        /// "my""col". Null becomes "".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns rows sorted by Content, or null if the query fails.
        /// </summary>
        public DataTable GetLegalActs()
        {

            try
            {
                using (var command = new SQLiteCommand(_connection))
                {
                    command.CommandText = "SELECT * FROM LegalActs ORDER BY Content";
                    using (var dataReader = command.ExecuteReader())
                    {
                        DataTable legalActs = new DataTable();
                        legalActs.Load(dataReader);
                        return legalActs;
                    }
                }
            }
            catch (Exception)
            {
                // Rolls back only if this class has a transaction open.
                RollBackTransaction();
            }
            return null;
        }

        /// <summary>
        /// Replaces all rows in the data-folder file with this connection's rows. Delete and insert
        /// share one transaction, so a failure leaves the file unchanged.
        /// </summary>
        internal void SaveAsDefaultLegalActs()
        {
            try
            {
                BeginTransaction();

                using (var modelDataBaseCommand = new SQLiteCommand(_connection))
                {
                    modelDataBaseCommand.CommandType = CommandType.Text;
                    modelDataBaseCommand.CommandText = "ATTACH @Path AS LegalActsInProgramData";
                    modelDataBaseCommand.Parameters.AddWithValue("@Path", _legalActsFilePath);
                    modelDataBaseCommand.ExecuteNonQuery();
                    modelDataBaseCommand.Parameters.Clear();
                    // The LegalActsInProgramData prefix limits the DELETE to the attached file,
                    // not the main table.
                    modelDataBaseCommand.CommandText = "DELETE FROM LegalActsInProgramData.LegalActs";
                    modelDataBaseCommand.ExecuteNonQuery();
                    modelDataBaseCommand.CommandText = "INSERT INTO LegalActsInProgramData.LegalActs (Content, IsReadOnly, IsVisible) SELECT Content, IsReadOnly, IsVisible FROM LegalActs";
                    modelDataBaseCommand.ExecuteNonQuery();
                    CommitTransaction();
                    modelDataBaseCommand.CommandText = "DETACH DATABASE 'LegalActsInProgramData'";
                    modelDataBaseCommand.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
        }

        /// <summary>
        /// Throws away all current rows by overwriting the data copy with the model file, then
        /// reopens the connection. The copy happens only when both files exist.
        /// </summary>
        internal void RestoreFactoryLegalActs()
        {
            _connection.Close();
            _connection.Dispose();
            // Forcing collection and finalizers releases lingering handles on the database file,
            // so File.Copy can overwrite it.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (File.Exists(_legalActsFilePath) && File.Exists(_modelFilePath))
            {
                File.Copy(_modelFilePath, _legalActsFilePath, true);
                ApplicationDataAndAccesInSystem.SetFileAttributes(_legalActsFilePath);
            }

            string connect = "Data Source=" + _legalActsFilePath + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
            _connection = new SQLiteConnection(connect, true);
            _connection.Open();
        }

        /// <summary>
        /// The reverse of SaveAsDefaultLegalActs: main-table rows are replaced by those in the
        /// data-folder file, all in one transaction.
        /// </summary>
        internal void RestoreDefaultLegalActs()
        {
            try
            {
                BeginTransaction();

                using (var modelDataBaseCommand = new SQLiteCommand(_connection))
                {
                    modelDataBaseCommand.CommandType = CommandType.Text;
                    modelDataBaseCommand.CommandText = "ATTACH @Path AS LegalActsInProgramData";
                    modelDataBaseCommand.Parameters.AddWithValue("@Path", _legalActsFilePath);
                    modelDataBaseCommand.ExecuteNonQuery();
                    modelDataBaseCommand.Parameters.Clear();
                    // An unprefixed LegalActs resolves to the main database, not the attached one.
                    modelDataBaseCommand.CommandText = "DELETE FROM LegalActs";
                    modelDataBaseCommand.ExecuteNonQuery();
                    modelDataBaseCommand.CommandText = "INSERT INTO LegalActs (Content, IsReadOnly, IsVisible) SELECT Content, IsReadOnly, IsVisible FROM LegalActsInProgramData.LegalActs";
                    modelDataBaseCommand.ExecuteNonQuery();
                    CommitTransaction();
                    modelDataBaseCommand.CommandText = "DETACH DATABASE 'LegalActsInProgramData'";
                    modelDataBaseCommand.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
        }
        /// <summary>
        /// Rewrites all three columns of the row with the given Id. An unknown Id updates nothing
        /// and raises no error.
        /// </summary>
        public void EditLegalAct(int id, string content, bool isReadOnly, bool isVisible)
        {
            try
            {
                BeginTransaction();
                using (var command = new SQLiteCommand(_connection))
                {
                    command.CommandText = "Update LegalActs Set Content = @Content, IsReadOnly = @IsReadOnly, IsVisible = @IsVisible Where Id = @Id;";
                    command.Parameters.Add("@Content", System.Data.DbType.String).Value = content;
                    command.Parameters.Add("@IsReadOnly", System.Data.DbType.Int32).Value = isReadOnly ? 1 : 0;
                    command.Parameters.Add("@IsVisible", System.Data.DbType.Int32).Value = isVisible ? 1 : 0;
                    command.Parameters.Add("@Id", System.Data.DbType.Int32).Value = id;
                    command.ExecuteNonQuery();
                }
                CommitTransaction();
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
        }

        internal void DeleteLegalAct(int id)
        {
            try
            {
                BeginTransaction();
                using (var command = new SQLiteCommand(_connection))
                {
                    command.CommandText = "Delete From LegalActs Where Id = @Id";
                    command.Parameters.Add("@Id", System.Data.DbType.Int32).Value = id;
                    command.ExecuteNonQuery();
                }
                CommitTransaction();
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
        }

        /// <summary>
        /// The comparison with the text '1' still matches integer 1 stored in the INTEGER column,
        /// because of SQLite's type affinity.
        /// </summary>
        internal void DeleteReadOnlyLegalActs()
        {
            try
            {
                BeginTransaction();
                using (var command = new SQLiteCommand(_connection))
                {
                    command.CommandText = "Delete From LegalActs Where IsReadOnly = '1'";
                    command.ExecuteNonQuery();
                }
                CommitTransaction();
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
        }
        /// <summary>
        /// Adds an integer column defaulting to 0. A column name that already exists makes ALTER
        /// fail, and the error is swallowed.
        /// </summary>
        public void AddColumn(string columnName)
        {
            try
            {
                BeginTransaction();
                using (var command = new SQLiteCommand(_connection))
                {
                    command.CommandText = "ALTER TABLE 'LegalActs' ADD COLUMN " + QuoteIdentifier(columnName) + " INT DEFAULT 0;";
                    command.ExecuteNonQuery();
                }
                CommitTransaction();
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
        }
        /// <summary>
        /// Returns the new row's Id, or 0 if the insert failed.
        /// </summary>
        public int AddLegalAct(string content, bool isReadOnly, bool isVisible)
        {
            try
            {
                // When a caller already has a transaction open, this BEGIN is skipped, and the
                // CommitTransaction below commits the caller's work as well.
                BeginTransaction();
                using (var command = new SQLiteCommand(_connection))
                {
                    command.CommandText = "INSERT INTO LegalActs (Content, IsReadOnly, IsVisible) VALUES (@Content, @IsReadOnly, @IsVisible);";

                    command.Parameters.Add("@Content", System.Data.DbType.String).Value = content;
                    command.Parameters.Add("@IsReadOnly", System.Data.DbType.Int32).Value = isReadOnly ? 1 : 0;
                    command.Parameters.Add("@IsVisible", System.Data.DbType.Int32).Value = isVisible ? 1 : 0;
                    command.ExecuteNonQuery();
                }
                CommitTransaction();
                // Read after the commit on the same connection, so it still reflects this insert.
                return LastInsertedRowId("LegalActs");
            }
            catch (Exception)
            {
                RollBackTransaction();
            }
            return 0;
        }
        /// <summary>
        /// last_insert_rowid() is per connection, not per table. The FROM clause only yields rows,
        /// and ExecuteScalar reads the first of them, so the table must have at least one row.
        /// </summary>
        public int LastInsertedRowId(string tableName)
        {
            var cmd = new SQLiteCommand(_connection);
            cmd.CommandText = "SELECT last_insert_rowid() FROM " + QuoteIdentifier(tableName) + ";";
            return Convert.ToInt32(cmd.ExecuteScalar().ToString());
        }
        #endregion
        #region Transaction
        /// <summary>
        /// Commits only when the flag says a transaction is open. The flag is cleared even if
        /// COMMIT throws.
        /// </summary>
        private void CommitTransaction()
        {
            try
            {
                if (transactionIsOn)
                {
                    var command = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                    command.ExecuteNonQuery();
                    command.Dispose();
                    transactionIsOn = false;
                }
            }
            catch (Exception)
            {
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Starts a transaction only when none is flagged. The flag is set even if BEGIN throws.
        /// </summary>
        private void BeginTransaction()
        {
            try
            {
                if (!transactionIsOn)
                {
                    var command = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                    command.ExecuteNonQuery();
                    command.Dispose();
                    transactionIsOn = true;
                }
            }
            catch (Exception)
            {
                transactionIsOn = true;
            }
        }

        /// <summary>
        /// Rolls back only when the flag says a transaction is open. The flag is cleared even if
        /// ROLLBACK throws.
        /// </summary>
        private void RollBackTransaction()
        {
            try
            {
                if (transactionIsOn)
                {
                    var command = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                    command.ExecuteNonQuery();
                    command.Dispose();
                    transactionIsOn = false;
                }
            }
            catch (Exception)
            {
                transactionIsOn = false;
            }
        }
        #endregion

        /// <summary>
        /// Compacts the database before closing, which happens only while the connection is open.
        /// Repeat calls do nothing once _connection is null.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    _connection.Close();
                }
                _connection.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// Commits any open transaction before VACUUM, since SQLite refuses to VACUUM inside a
        /// transaction. Errors are logged and never thrown.
        /// </summary>
        private void Defragmentacja()
        {
            SQLiteCommand cmd = new SQLiteCommand(_connection);
            try
            {

                //sprawdzanie czy transaction jest otwarta
                cmd.CommandText = "PRAGMA read_uncommitted;";
                object output = cmd.ExecuteScalar();
                if (output is Int32)
                {
                    int isOpen = (Int32)output;
                    if (isOpen != 0)
                    {
                        cmd.CommandText = "COMMIT TRANSACTION";
                        cmd.ExecuteNonQuery();
                    }
                }
                //dejragmentacja
                cmd.CommandText = "VACUUM;";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "PRAGMA OPTIMIZE;";
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.WriteError("LegalActsDataHandler.Defragmentacja:" + e.Message, true);
            }
            finally
            {
                cmd?.Dispose();
            }
        }
    }
}
