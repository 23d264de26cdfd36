/*
 * Keeps a SQLite file of lighting norms as a four-level tree: NORMS, TYPES, SUBTYPES and
 * REQUIREDVALUES, linked by parent id columns, plus a Config table with a Version row. The
 * path-based constructor copies or creates the user file, then compares its Version with the model
 * file's. When the user file is older, numbered upgrade steps rebuild, insert or patch the
 * built-in norms, with transactions tracked by a flag. Whole norms move as DataSets:
 * NormsData_GetCopyOfNorm reads one norm and its children into four named tables, and
 * AddNormInternal, UpdateNormInternal and RemoveNorm write such a tree back, remapping parent ids
 * to the new keys. Most of the remaining lookups and edits on the open connection log their errors
 * and return null rather than throw, and LoadParameters turns one subtype's required values into a
 * NormParameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Globalization;

using Foton3.Properties;

namespace Foton3.DastawcyDanych.BazaDanych.NormsData
{
    public class ProgramNormsDataHandler : IDisposable
    {
        /// <summary>
        /// Shared by every instance. NormsData_GetNormsListForNormType sets it to true when its
        /// query throws and back to false after a successful read, so callers can tell a failed
        /// read from an empty result.
        /// </summary>
        public static bool gettingNormsCrashed;
        /// <summary>
        /// Set only by the path constructor, to the directory with its trailing backslash plus
        /// _fileName. It stays null when the instance wraps a connection that is passed in.
        /// </summary>
        string _normsDataFilePath;
        public string NormsDataFilePath
        {
            get
            {
                return _normsDataFilePath;
            }
        }


        /// <summary>
        /// The connection used by every instance query, by the transaction methods and by Dispose.
        /// The path constructor replaces it at its very end with a new connection to the same file.
        /// </summary>
        SQLiteConnection _connection = null;
        /// <summary>
        /// The connection read by NormsData_GetTypesNormId. When a connection is passed in, it is
        /// the same object as _connection. After the path constructor it is null until
        /// UpdateNormsDatabase or DeleteAndInsertNormsDatabase_v9 opens the model file into it.
        /// </summary>
        SQLiteConnection _connectionProgramFiles = null;
        /// <summary>
        /// One file name shared by the user copy, the model copy, and the installed-data paths that
        /// UpdateNormsDatabase_v14 and RedoForProtocolDeleteAndInsertNormsDatabase_v9 build from
        /// the language folder.
        /// </summary>
        const string _fileName = "WszystkieNormyF.db5";
        /// <summary>
        /// The full path of the model copy: the model directory plus _fileName. It is the source
        /// for the first-run copy, for the version comparison in CheckVersion, and for the rebuild
        /// steps.
        /// </summary>
        string _modelFilePath = null;

        /// <summary>
        /// The Version that CheckVersion reads from the model file's Config. It stays 0 when that
        /// read fails, which keeps UpateIfNeed from upgrading. At the end of an upgrade,
        /// UpdateVersionInConfig writes this number into the user file.
        /// </summary>
        private long programFilesFileVersion = 0;
        /// <summary>
        /// Starts at 2. CreateStructure writes this starting value as the Version of a file it has
        /// just created. CheckVersion then overwrites it with whatever the user file stores, and
        /// UpateIfNeed compares the result with programFilesFileVersion.
        /// </summary>
        private long thisFileVersion = 2;

        
        /// <summary>
        /// Wraps a connection that the caller has already opened. This constructor copies no file
        /// and checks no structure or version, and it points both connection fields at the same
        /// object, so NormsData_GetTypesNormId reads from this connection too.
        /// </summary>
        public ProgramNormsDataHandler(SQLiteConnection connection)
        {
            _connection = connection;
            _connectionProgramFiles = connection;
        }

        /// <summary>
        /// The steps must run in this order: the file must exist (copied or created) before Open,
        /// the tables must exist before CheckVersion queries Config, and both versions must be
        /// known before UpateIfNeed picks its steps.
        /// </summary>
        public ProgramNormsDataHandler(string dataBaseLocalisation, string modelPath)
        {
            // Both directories get a trailing backslash so that plain concatenation gives a file
            // path. For example, "Data" becomes "Data\" and the file path becomes
            // "Data\WszystkieNormyF.db5"; a directory already ending in a backslash is left as it
            // is.
            if (!dataBaseLocalisation.EndsWith("\\"))
            {
                dataBaseLocalisation += "\\";
            }
            if (!modelPath.EndsWith("\\"))
            {
                modelPath += "\\";
            }

            _normsDataFilePath = dataBaseLocalisation + _fileName;
            _modelFilePath = modelPath + _fileName;
            bool necessityForFirstRun = false;
            // When the user file is missing, it is copied from the model copy, overwriting
            // allowed. With no model copy either, the file is flagged so that the empty database
            // that Open creates gets its tables from CreateStructure.
            if(!File.Exists(_normsDataFilePath))
            {
                if (File.Exists(_modelFilePath))
                {
                    File.Copy(_modelFilePath, _normsDataFilePath, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_normsDataFilePath);
                }
                else
                {
                    necessityForFirstRun = true;
                }
            }
            // A second check after the copy branch: whenever the path still has no file at this
            // point, the first-run flag is set.
            if(!File.Exists(_normsDataFilePath)) necessityForFirstRun = true;

            // The same string is reused for the final connection at the end of the constructor, so
            // both connections open the same file with the same text.
            string connectionString = 
                "Data Source=" + _normsDataFilePath + 
                ";Version=3;" +
                "PRAGMA count_changes=OFF;" +
                "PRAGMA temp_store=MEMORY;" +
                "PRAGMA encoding = \"UTF-8\";" +
                "PRAGMA locking_mode = EXCLUSIVE;";

            // The second argument is the provider's parseViaFramework flag, which hands the
            // connection string to the framework's own parser instead of the provider's.
            _connection = new SQLiteConnection(connectionString, true);
            _connection.Open();
            
            // On a first run the connection is closed,
            // ApplicationDataAndAccesInSystem.SetFileAttributes is applied to the new file between
            // two 100 ms pauses that also pump window messages, and the connection is then
            // reopened before the tables are created.
            if (necessityForFirstRun)
            {
                _connection.Close();
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_normsDataFilePath);
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                // Opening connection again with overwritten file.
                _connection.Open();
                // CreateStructure opens and commits its own transaction, so the tables and the
                // Version row exist before CheckVersion reads Config.
                CreateStructure();
            }

            // Fills thisFileVersion and programFilesFileVersion. A failed read only logs and
            // leaves the earlier values in place.
            CheckVersion();

            // Runs upgrade steps only when the user file's version is lower than the model's. Its
            // own failures are logged and rolled back here rather than thrown to the caller of the
            // constructor.
            UpateIfNeed();

            // From here on, every instance method works through this new connection to the same
            // file, not through the one used during setup.
            _connection = new SQLiteConnection(connectionString, true);
            _connection.Open();
        }


        /// <summary>
        /// this function removes norm from database by its id
        /// </summary>
        /// <param name="normId"></param>
        public void RemoveNorm(string normId)
        {
            // BeginTransaction does nothing if a transaction is already open. The
            // CommitTransaction at the end then commits that outer transaction too, so this method
            // also commits whatever its caller had pending.
            this.BeginTransaction();
            // A snapshot of the whole tree is read first, because each delete below is keyed on a
            // parent id. The snapshot keeps the child ids available while the rows are being
            // removed.
            DataSet normData = this.NormsData_GetCopyOfNorm(normId);

            // Deletes run bottom-up: required values per subtype, subtypes per type, types per
            // norm, and the norm row last. Each Remove method logs and swallows its own error, so
            // one failed delete does not stop the later ones or the commit.
            foreach (DataRow subtypeRow in normData.Tables["SUBTYPES"].Rows)
            {
                this.NormsData_RemoveRequiredValuesForSubtype(subtypeRow["SUBk_1_ID"].ToString());
            }

            foreach (DataRow typeRow in normData.Tables["TYPES"].Rows)
            {
                this.NormsData_RemoveSubtypesForType(typeRow["TYPk_1_ID"].ToString());
            }

            foreach (DataRow normRow in normData.Tables["NORMS"].Rows)
            {
                this.NormsData_RemoveTypesForNorm(normRow["NORk_1_ID"].ToString());
            }

            // For an id that does not exist, the snapshot tables are empty, so only this delete
            // runs and it matches no row.
            this.NormsData_RemoveNorm(normId);

            this.CommitTransaction();
        }

        /// <summary>
        /// last_insert_rowid() belongs to the connection, not to a table. tableName only decides
        /// how many rows the SELECT returns (one per row of that table), and ExecuteScalar keeps
        /// the first, so the result is the rowid of the most recent INSERT on conn, whichever table
        /// received it.
        /// </summary>
        public static string LastInsertedRowId(string tableName, SQLiteConnection conn)
        {
            var cmd = new SQLiteCommand(conn);
            cmd.CommandText = $"SELECT last_insert_rowid() FROM {tableName};";
            return cmd.ExecuteScalar().ToString();
        }

        /// <summary>
        /// This function adds norm from dataset to local database.
        /// </summary>
        /// <param name="dataSet"></param>
        /// <returns>Id of the last inserted norm</returns>
        public string AddNorm(DataSet dataSet)
        {
            // Inserts the whole tree of every norm in dataSet inside one transaction. If any
            // insert throws, the error is logged, the pending work is rolled back and null is
            // returned.
            try
            {
                BeginTransaction();

                AddNormInternal(dataSet, _connection);
                
                CommitTransaction();
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
                RollBackTransaction();
                return null;
            }

            // After the commit this is the rowid of the most recent insert on the connection,
            // whichever table received it. A norm that has types, subtypes and required values
            // therefore yields the id of a REQUIREDVALUES row here.
            return LastInsertedRowId("NORMS", _connection);
        }

        /// <summary>
        /// Copies every norm in dataSet into conn under new keys. For each NORMS row it inserts the
        /// norm and reads the new id. It then inserts the TYPES rows whose TYP_NormID equals the
        /// source norm id under that new id, and goes down the same way to SUBTYPES and
        /// REQUIREDVALUES. For example, source norm 5 with type 12 might become norm 40 with type
        /// 97, and subtypes whose SUB_TypeID is 12 are written with 97. No transaction is opened
        /// here; the callers supply one.
        /// </summary>
        public static void AddNormInternal(DataSet dataSet, SQLiteConnection conn, params string[] newNormNames)
        {
            // Schema probes on the target file. The NORMS and REQUIREDVALUES inserts name
            // IsModEnabled and AssigningTableToTypes only when conn's tables already have those
            // columns, so the same code writes into files that lack them.
            bool activeStructureContainsAssignigningTablesToTypes = NormsData_ColumnExists(conn, "REQUIREDVALUES", "AssigningTableToTypes");
            bool activeStructureContainsIsModEnabled = NormsData_ColumnExists(conn, "NORMS", "IsModEnabled");

            // Each of the four commands is prepared once with typed parameters and then reused for
            // every row, with only the parameter values changing.
            SQLiteCommand normInsert = new SQLiteCommand(conn);
            if (activeStructureContainsIsModEnabled)
            {
                normInsert.CommandText = "INSERT INTO NORMS (NOR_Name, NOR_Type, NOR_IsLocked, IsModEnabled) VALUES (@NOR_Name, @NOR_Type, @NOR_IsLocked, @IsModEnabled);";
            }
            else
            {
                normInsert.CommandText = "INSERT INTO NORMS (NOR_Name, NOR_Type, NOR_IsLocked) VALUES (@NOR_Name, @NOR_Type, @NOR_IsLocked);";
            }

            normInsert.Parameters.Add("@NOR_Name", DbType.String);
            normInsert.Parameters.Add("@NOR_Type", DbType.String);
            normInsert.Parameters.Add("@NOR_IsLocked", DbType.String);
            if (activeStructureContainsIsModEnabled)
            {
                normInsert.Parameters.Add("@IsModEnabled", DbType.String);
            }

            // Unlike the other tables, the TYPES insert always names AssigningTableToTypes, a
            // column that CreateStructure includes in TYPES.
            SQLiteCommand typeInsert = new SQLiteCommand(conn);
            typeInsert.CommandText = "INSERT INTO TYPES (TYP_NormID, TYP_Name,AssigningTableToTypes) VALUES (@TYP_NormID, @TYP_Name, @AssigningTableToTypes);";
            typeInsert.Parameters.Add("@TYP_Name", DbType.String);
            typeInsert.Parameters.Add("@TYP_NormID", DbType.String);
            typeInsert.Parameters.Add("@AssigningTableToTypes", DbType.String);

            SQLiteCommand subtypeInsert = new SQLiteCommand(conn);
            subtypeInsert.CommandText = "INSERT INTO SUBTYPES (SUB_TypeID, SUB_Name) VALUES (@SUB_TypeID, @SUB_Name);";
            subtypeInsert.Parameters.Add("@SUB_Name", DbType.String);
            subtypeInsert.Parameters.Add("@SUB_TypeID", DbType.String);

            SQLiteCommand reqvalInsert = new SQLiteCommand(conn);
            if (activeStructureContainsAssignigningTablesToTypes)
            {
                reqvalInsert.CommandText = "INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value,REQ_Order,AssigningTableToTypes) VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value, @REQ_Order,@AssigningTableToTypes);";
            }
            else
            {
                reqvalInsert.CommandText = "INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value,REQ_Order) VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value, @REQ_Order);";
            }

            reqvalInsert.Parameters.Add("@REQ_SubtypeID", DbType.String);
            reqvalInsert.Parameters.Add("@REQ_TagName", DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Description", DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Sign", DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Value", DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Order", DbType.String);

            if (activeStructureContainsAssignigningTablesToTypes)
            {
                reqvalInsert.Parameters.Add("@AssigningTableToTypes", DbType.String);
            }

            int normsRowsCnt = 0;
            // Each source NORMS row is handled on its own. normsRowsCnt counts these rows so that
            // newNormNames can be applied by position.
            foreach (DataRow normRow in dataSet.Tables["NORMS"].Rows)
            {
                // newNormNames renames norms by position. With names {"A"} and two NORMS rows, the
                // first row is inserted as "A" and the second keeps its NOR_Name. When no names
                // are passed, the params array is empty and every name is kept.
                normInsert.Parameters["@NOR_Name"].Value = newNormNames != null && normsRowsCnt < newNormNames.Length ? newNormNames[normsRowsCnt] : normRow["NOR_Name"].ToString();
                normInsert.Parameters["@NOR_Type"].Value = normRow["NOR_Type"].ToString();
                normInsert.Parameters["@NOR_IsLocked"].Value = normRow["NOR_IsLocked"].ToString();
                if (activeStructureContainsIsModEnabled)
                {
                    // A source table without an IsModEnabled column gives "0" when the target has
                    // the column.
                    normInsert.Parameters["@IsModEnabled"].Value = normRow.Table.Columns.Contains("IsModEnabled") ? normRow["IsModEnabled"].ToString() : "0";
                }
                normInsert.ExecuteNonQuery();
                
                // The new id is read straight after each insert, before any child insert moves
                // last_insert_rowid on, so the children get the right parent.
                String insertedNormNo = LastInsertedRowId("NORMS", conn);

                // DataTable.Select filters only the in-memory dataSet, comparing TYP_NormID with
                // the source norm id written as a quoted literal. Rows already in the database are
                // never matched.
                foreach (DataRow typeRow in dataSet.Tables["TYPES"].Select("TYP_NormID = '" + normRow["NORk_1_ID"].ToString() + "'"))
                {
                    typeInsert.Parameters["@TYP_Name"].Value = typeRow["TYP_Name"].ToString();
                    // ToString on DBNull gives an empty string, so a type whose assignment is
                    // missing is stored as "" and not as NULL.
                    typeInsert.Parameters["@AssigningTableToTypes"].Value = typeRow["AssigningTableToTypes"].ToString();
                    typeInsert.Parameters["@TYP_NormID"].Value = insertedNormNo;
                    typeInsert.ExecuteNonQuery();
                    String insertedTypeTypeId = LastInsertedRowId("TYPES", conn);

                    // The filter uses the source type id from the dataSet, while the subtype is
                    // written with insertedTypeTypeId, the id the type received in conn.
                    foreach (DataRow subTypeRow in dataSet.Tables["SUBTYPES"].Select("SUB_TypeID = '" + typeRow["TYPk_1_ID"].ToString() + "'"))
                    {
                        subtypeInsert.Parameters["@SUB_Name"].Value = subTypeRow["SUB_Name"].ToString();
                        subtypeInsert.Parameters["@SUB_TypeID"].Value = insertedTypeTypeId;
                        subtypeInsert.ExecuteNonQuery();
                        String insertedSubtypeId = LastInsertedRowId("SUBTYPES", conn);

                        // The required values are matched on the source subtype id and written
                        // under the subtype's new id, in dataSet row order.
                        foreach (DataRow reqValRow in dataSet.Tables["REQUIREDVALUES"].Select("REQ_SubtypeID = '" + subTypeRow["SUBk_1_ID"].ToString() + "'"))
                        {
                            reqvalInsert.Parameters["@REQ_TagName"].Value = reqValRow["REQ_TagName"].ToString();
                            reqvalInsert.Parameters["@REQ_Description"].Value = reqValRow["REQ_Description"].ToString();
                            reqvalInsert.Parameters["@REQ_Sign"].Value = reqValRow["REQ_Sign"].ToString();
                            reqvalInsert.Parameters["@REQ_Value"].Value = reqValRow["REQ_Value"].ToString();
                            reqvalInsert.Parameters["@REQ_Order"].Value = reqValRow["REQ_Order"].ToString();
                            reqvalInsert.Parameters["@REQ_SubtypeID"].Value = insertedSubtypeId;

                            if (activeStructureContainsAssignigningTablesToTypes)
                            {
                                // A DBNull assignment is passed as a null parameter rather than
                                // being turned into text the way TYPES values are above.
                                if (reqValRow["AssigningTableToTypes"] is DBNull)
                                {
                                    reqvalInsert.Parameters["@AssigningTableToTypes"].Value = null;
                                }
                                else
                                {
                                    reqvalInsert.Parameters["@AssigningTableToTypes"].Value = reqValRow["AssigningTableToTypes"].ToString();
                                }
                            }

                            reqvalInsert.ExecuteNonQuery();
                        }
                    }
                }

                // Advanced after the whole tree of this norm is written, so the next NORMS row
                // takes the next name in newNormNames.
                normsRowsCnt++;
            }
        }

        /// <summary>
        /// Overwrites an existing local norm with data from updatedNorms, matched by NOR_Name. It
        /// loads the local copy to learn the local ids, then issues UPDATE statements; nothing is
        /// inserted. If no local norm has that name, ExecuteScalar returns null, Convert.ToString
        /// makes that "", the copy has no NORMS rows, and the loop below never runs.
        /// </summary>
        public static void UpdateNormInternal(DataRow incomingRow, DataSet updatedNorms, SQLiteConnection conn, params string[] newNormNames)
        {
            SQLiteCommand localIdCmd = new SQLiteCommand("SELECT NORk_1_ID FROM NORMS WHERE NOR_Name=@norName;", conn);
            localIdCmd.Parameters.AddWithValue("@norName", incomingRow["NOR_Name"].ToString());
            DataSet localNorm = NormsData_GetCopyOfNorm(Convert.ToString(localIdCmd.ExecuteScalar()), conn);

            // Same schema probes as in AddNormInternal, so the UPDATE statements name IsModEnabled
            // and AssigningTableToTypes only when conn has those columns.
            bool activeStructureContainsAssignigningTablesToTypes = NormsData_ColumnExists(conn, "REQUIREDVALUES", "AssigningTableToTypes");
            bool activeStructureContainsIsModEnabled = NormsData_ColumnExists(conn, "NORMS", "IsModEnabled");

            SQLiteCommand normInsert = new SQLiteCommand(conn);
            if (activeStructureContainsIsModEnabled)
            {
                normInsert.CommandText = "UPDATE NORMS SET " +
                                                            "NOR_Type=@NOR_Type, " +
                                                            "NOR_IsLocked=@NOR_IsLocked, " +
                                                            "IsModEnabled=@IsModEnabled " +
                                                        "WHERE NOR_Name=@NOR_Name;";
            }
            else
            {
                normInsert.CommandText = "UPDATE NORMS SET " +
                                                            "NOR_Type=@NOR_Type, " +
                                                            "NOR_IsLocked=@NOR_IsLocked " +
                                                        "WHERE NOR_Name=@NOR_Name;";
            }

            normInsert.Parameters.Add("@NOR_Name", System.Data.DbType.String);
            normInsert.Parameters.Add("@NOR_Type", System.Data.DbType.String);
            normInsert.Parameters.Add("@NOR_IsLocked", System.Data.DbType.String);
            if (activeStructureContainsIsModEnabled)
            {
                normInsert.Parameters.Add("@IsModEnabled", System.Data.DbType.String);
            }

            SQLiteCommand typeInsert = new SQLiteCommand(conn);
            // The UPDATE statements are keyed on parent ids: TYPES by TYP_NormID, SUBTYPES by
            // SUB_TypeID, REQUIREDVALUES by REQ_SubtypeID. Each one therefore applies to every row
            // under that parent.
            typeInsert.CommandText = "UPDATE TYPES SET " +
                                                        "TYP_Name=@TYP_Name, " +
                                                        "AssigningTableToTypes=@AssigningTableToTypes " +
                                                    "WHERE TYP_NormID=@TYP_NormID;";
            typeInsert.Parameters.Add("@TYP_Name", System.Data.DbType.String);
            typeInsert.Parameters.Add("@TYP_NormID", System.Data.DbType.String);
            typeInsert.Parameters.Add("@AssigningTableToTypes", System.Data.DbType.String);

            SQLiteCommand subtypeInsert = new SQLiteCommand(conn);
            subtypeInsert.CommandText = "UPDATE SUBTYPES SET SUB_Name=@SUB_Name WHERE SUB_TypeID=@SUB_TypeID;";
            subtypeInsert.Parameters.Add("@SUB_Name", System.Data.DbType.String);
            subtypeInsert.Parameters.Add("@SUB_TypeID", System.Data.DbType.String);

            SQLiteCommand reqvalInsert = new SQLiteCommand(conn);
            if (activeStructureContainsAssignigningTablesToTypes)
            {
                reqvalInsert.CommandText = "UPDATE REQUIREDVALUES SET " +
                                                                "REQ_TagName=@REQ_TagName, " +
                                                                "REQ_Description=@REQ_Description, " +
                                                                "REQ_Sign=@REQ_Sign, " +
                                                                "REQ_Value=@REQ_Value," +
                                                                "REQ_Order=@REQ_Order," +
                                                                "AssigningTableToTypes=@AssigningTableToTypes " +
                                                        "WHERE REQ_SubtypeID=@REQ_SubtypeID;";
            }
            else
            {
                reqvalInsert.CommandText = "UPDATE REQUIREDVALUES SET " +
                                                                "REQ_TagName=@REQ_TagName, " +
                                                                "REQ_Description=@REQ_Description, " +
                                                                "REQ_Sign=@REQ_Sign, " +
                                                                "REQ_Value=@REQ_Value," +
                                                                "REQ_Order=@REQ_Order " +
                                                        "WHERE REQ_SubtypeID=@REQ_SubtypeID;";
            }

            reqvalInsert.Parameters.Add("@REQ_SubtypeID", System.Data.DbType.String);
            reqvalInsert.Parameters.Add("@REQ_TagName", System.Data.DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Description", System.Data.DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Sign", System.Data.DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Value", System.Data.DbType.String);
            reqvalInsert.Parameters.Add("@REQ_Order", System.Data.DbType.String);

            if (activeStructureContainsAssignigningTablesToTypes)
            {
                reqvalInsert.Parameters.Add("@AssigningTableToTypes", System.Data.DbType.String);
            }

            int normsRowsCnt = 0;
            // The loop runs over the local NORMS rows found by name, but the values come from
            // incomingRow, and normsRowsCnt indexes newNormNames as in AddNormInternal.
            foreach (DataRow normRow in localNorm.Tables["NORMS"].Rows)
            {

                normInsert.Parameters["@NOR_Name"].Value = newNormNames != null && normsRowsCnt < newNormNames.Length ? newNormNames[normsRowsCnt] : incomingRow["NOR_Name"].ToString();
                normInsert.Parameters["@NOR_Type"].Value = incomingRow["NOR_Type"].ToString();
                normInsert.Parameters["@NOR_IsLocked"].Value = incomingRow["NOR_IsLocked"].ToString();
                if (activeStructureContainsIsModEnabled)
                {
                    normInsert.Parameters["@IsModEnabled"].Value = incomingRow["IsModEnabled"].ToString();
                }
                normInsert.ExecuteNonQuery();

                // The child rows are taken from updatedNorms using the incoming norm's ids and
                // written against local ids: types under the local norm id.
                foreach (DataRow typeRow in updatedNorms.Tables["TYPES"].Select("TYP_NormID = '" + incomingRow["NORk_1_ID"].ToString() + "'"))
                {
                    typeInsert.Parameters["@TYP_Name"].Value = typeRow["TYP_Name"].ToString();
                    typeInsert.Parameters["@AssigningTableToTypes"].Value = typeRow["AssigningTableToTypes"].ToString();
                    typeInsert.Parameters["@TYP_NormID"].Value = normRow["NORk_1_ID"].ToString();
                    typeInsert.ExecuteNonQuery();

                    foreach (DataRow subTypeRow in updatedNorms.Tables["SUBTYPES"].Select("SUB_TypeID = '" + typeRow["TYPk_1_ID"].ToString() + "'"))
                    {
                        subtypeInsert.Parameters["@SUB_Name"].Value = subTypeRow["SUB_Name"].ToString();
                        // The subtype update targets the first local type of this norm, found in
                        // the local copy.
                        subtypeInsert.Parameters["@SUB_TypeID"].Value = localNorm.Tables["TYPES"].Select("TYP_NormID = '" + normRow["NORk_1_ID"].ToString() + "'")[0]["TYPk_1_ID"].ToString();
                        subtypeInsert.ExecuteNonQuery();

                        foreach (DataRow reqValRow in updatedNorms.Tables["REQUIREDVALUES"].Select("REQ_SubtypeID = '" + subTypeRow["SUBk_1_ID"].ToString() + "'"))
                        {
                            reqvalInsert.Parameters["@REQ_TagName"].Value = reqValRow["REQ_TagName"].ToString();
                            reqvalInsert.Parameters["@REQ_Description"].Value = reqValRow["REQ_Description"].ToString();
                            reqvalInsert.Parameters["@REQ_Sign"].Value = reqValRow["REQ_Sign"].ToString();
                            reqvalInsert.Parameters["@REQ_Value"].Value = reqValRow["REQ_Value"].ToString();
                            reqvalInsert.Parameters["@REQ_Order"].Value = reqValRow["REQ_Order"].ToString();
                            // The required values target the first local subtype under the type id
                            // chosen for the subtype update above.
                            reqvalInsert.Parameters["@REQ_SubtypeID"].Value = localNorm.Tables["SUBTYPES"].Select("SUB_TypeID = '" + subtypeInsert.Parameters["@SUB_TypeID"].Value.ToString() + "'")[0]["SUBk_1_ID"].ToString();
                            if (activeStructureContainsAssignigningTablesToTypes)
                            {
                                if (reqValRow["AssigningTableToTypes"] is DBNull)
                                {
                                    reqvalInsert.Parameters["@AssigningTableToTypes"].Value = null;
                                }
                                else
                                {
                                    reqvalInsert.Parameters["@AssigningTableToTypes"].Value = reqValRow["AssigningTableToTypes"].ToString();
                                }
                            }

                            reqvalInsert.ExecuteNonQuery();
                        }
                    }
                }
                normsRowsCnt++;
            }
        }

        /// <summary>
        /// Replaces a norm by deleting it and inserting the dataSet's version, so the norm comes
        /// back under a new id. Only the id of the first NORMS row is used for the delete.
        /// </summary>
        public void UpdateDatabaseWithDataSet(DataSet dataSet)
        {
            String NOR_Id = dataSet.Tables["NORMS"].Rows[0]["NORk_1_ID"].ToString();

            // RemoveNorm commits before AddNorm begins, so the delete and the insert run as
            // separate transactions. AddNorm's return value, null on failure, is not used here.
            this.RemoveNorm(NOR_Id);
            this.AddNorm(dataSet);
        }

        /// <summary>
        /// Creates Config and the six norm and template tables when they are missing, all in one
        /// transaction. CREATE TABLE IF NOT EXISTS leaves an existing table and its columns as they
        /// are, and the Version row is added only when none exists, so running this on an existing
        /// file adds nothing that is already there.
        /// </summary>
        public void CreateStructure()
        {
            this.BeginTransaction();

            SQLiteCommand cmdCreateTable;
            string createCommandText = "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            cmdCreateTable = new SQLiteCommand(_connection);
            cmdCreateTable.CommandText = createCommandText;
            // The Version row is written once, when the Config table has none yet.
            cmdCreateTable.ExecuteNonQuery();
            cmdCreateTable.CommandText = "SELECT COUNT(*) FROM `Config` WHERE `CON_Key`='Version';";
            if (Convert.ToInt64(cmdCreateTable.ExecuteScalar()) == 0)
            {
                // The inserted Version is thisFileVersion, which is still its starting value 2
                // when the constructor calls this method before CheckVersion.
                cmdCreateTable.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + thisFileVersion.ToString() + "')";
                cmdCreateTable.ExecuteNonQuery();
            }

            // A NORMS table created here already has IsModEnabled, and REQUIREDVALUES below
            // already has AssigningTableToTypes, so a new file passes the column probes in
            // AddNormInternal and in the upgrade steps.
            createCommandText = "CREATE TABLE IF NOT EXISTS `NORMS` (NORk_1_ID INTEGER PRIMARY KEY,NOR_Name TEXT,NOR_Type TEXT,NOR_IsLocked TEXT,IsModEnabled INTEGER);";
            cmdCreateTable = new SQLiteCommand(_connection);
            cmdCreateTable.CommandText = createCommandText;
            cmdCreateTable.ExecuteNonQuery();

            createCommandText = "CREATE TABLE IF NOT EXISTS `TYPES` (TYPk_1_ID INTEGER PRIMARY KEY,TYP_NormID INTEGER,TYP_Name TEXT,AssigningTableToTypes TEXT);";
            cmdCreateTable = new SQLiteCommand(_connection);
            cmdCreateTable.CommandText = createCommandText;
            cmdCreateTable.ExecuteNonQuery();

            // The template tables are created empty. REQ_TEMPLATE is the source that
            // NormsData_GetProgramRequiredValuesTemplate and
            // NormsData_GetAllRequiredValuesTemplate read from.
            createCommandText = "CREATE TABLE IF NOT EXISTS `TYP_TEMPLATE` (TYPTEMk_1_ID INTEGER PRIMARY KEY,TYPTEM_Name TEXT);";
            cmdCreateTable = new SQLiteCommand(_connection);
            cmdCreateTable.CommandText = createCommandText;
            cmdCreateTable.ExecuteNonQuery();

            createCommandText = "CREATE TABLE IF NOT EXISTS `SUBTYPES` (SUBk_1_ID INTEGER PRIMARY KEY,SUB_TypeID INTEGER,SUB_Name TEXT);";
            cmdCreateTable = new SQLiteCommand(_connection);
            cmdCreateTable.CommandText = createCommandText;
            cmdCreateTable.ExecuteNonQuery();

            createCommandText = "CREATE TABLE IF NOT EXISTS `REQ_TEMPLATE` (REQTEMk_1_ID INTEGER PRIMARY KEY,REQTEM_TagName TEXT,REQTEM_Description TEXT,REQTEM_Sign TEXT,REQTEM_Value TEXT,REQTEM_Order TEXT);";
            cmdCreateTable = new SQLiteCommand(_connection);
            cmdCreateTable.CommandText = createCommandText;
            cmdCreateTable.ExecuteNonQuery();

            createCommandText = "CREATE TABLE IF NOT EXISTS `REQUIREDVALUES` (REQk_1_ID INTEGER PRIMARY KEY,REQ_SubtypeID INTEGER,REQ_TagName TEXT,REQ_Description TEXT,REQ_Sign TEXT,REQ_Value TEXT,REQ_Order TEXT,AssigningTableToTypes TEXT);";
            cmdCreateTable = new SQLiteCommand(_connection);
            cmdCreateTable.CommandText = createCommandText;
            cmdCreateTable.ExecuteNonQuery();
            cmdCreateTable.Dispose();

            this.CommitTransaction();
        }

        /// <summary>
        /// Reads the Version of both files. Any exception in the outer block is logged and
        /// swallowed, leaving the version fields at whatever they held before the failing step.
        /// </summary>
        private void CheckVersion()
        {
            try
            {
                // If Config has no Version row, ExecuteScalar returns null and ToString throws.
                // The outer catch then logs the error, and both versions keep their earlier
                // values.
                SQLiteCommand getVersionCommand = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';");
                getVersionCommand.Connection = _connection;
                // long.TryParse writes 0 to its out variable when the stored text is not a number,
                // so a malformed Version reads as 0.
                long.TryParse(getVersionCommand.ExecuteScalar().ToString(), out thisFileVersion);
                SQLiteConnection programFilesConnection = null;

                try
                {
                    // When the model file is missing, programFilesConnection stays null. The
                    // command at the end then has no connection and throws,
                    // programFilesFileVersion stays 0, and no upgrade runs.
                    if (File.Exists(_modelFilePath))
                    {
                        programFilesConnection = new SQLiteConnection();
                        programFilesConnection.ConnectionString = "Data Source=" + _modelFilePath +
                                 ";Version=3;" +
                                 "PRAGMA count_changes=OFF;" +
                                 "PRAGMA temp_store=MEMORY;" +
                                 "PRAGMA encoding = \"UTF-8\";" +
                                 "PRAGMA locking_mode = EXCLUSIVE;";
                        // Sets the same parseViaFramework behaviour that the other connections get
                        // through the constructor flag.
                        programFilesConnection.ParseViaFramework = true;
                        programFilesConnection.Open();
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex);
                }

                getVersionCommand = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';");
                getVersionCommand.Connection = programFilesConnection;
                // Reads the model Version in the same way; non-numeric text gives 0.
                long.TryParse(getVersionCommand.ExecuteScalar().ToString(), out programFilesFileVersion);
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
        }

        /// <summary>
        /// Expects cmd to be a query whose first column holds subtype ids. The adapter fills a
        /// table from it, and the same command object is then reused to run one UPDATE per id,
        /// setting REQ_Sign to 2 on that subtype's ROW_AverageE row.
        /// </summary>
        private static void UpdateNormsSign(SQLiteCommand cmd)
        {
            using (var dataTable = new DataTable())
            {
                using (var listOfSubtypeIdsAdapter = new SQLiteDataAdapter(cmd))
                {
                    listOfSubtypeIdsAdapter.Fill(dataTable);

                    foreach (var row in dataTable.Rows)
                    {
                        object subtypeIdObj = ((DataRow)row)[0];
                        // Null and DBNull ids are skipped. long.Parse on the others throws if an
                        // id is not numeric.
                        if (subtypeIdObj != null && subtypeIdObj.GetType() != typeof(DBNull))
                        {
                            long subtypeIdLong = long.Parse(subtypeIdObj.ToString());
                            cmd.CommandText = "UPDATE `REQUIREDVALUES` SET `REQ_Sign` = 2 WHERE `REQ_TagName` = 'ROW_AverageE' AND `REQ_SubtypeID` = " + subtypeIdLong.ToString();
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each block runs when the user file's version is below its threshold, so a file several
        /// versions behind runs every later block in order. For example, user 10 and model 14 runs
        /// the &lt;11, &lt;12, &lt;13 and &lt;14 blocks. Nothing runs when the versions are equal
        /// or the user file is newer.
        /// </summary>
        private void UpateIfNeed()
        {
            try
            {
                // If the versions match, nothing runs. A user file newer than the model also fails
                // the check below, so it is left unchanged too.
                if (thisFileVersion == programFilesFileVersion) return;
                if (thisFileVersion < programFilesFileVersion)
                {
                    // Opens a transaction, and UpdateNormsDatabase appends the model's norms. Its
                    // call to NormsData_UpdateTableTypes commits this transaction before the
                    // version is written.
                    if (thisFileVersion < 8)
                    {
                        BeginTransaction();
                        UpdateNormsDatabase();
                        System.Windows.Forms.Application.DoEvents();
                    }
                    // InsertNewNorms and UpdateNew run without a BeginTransaction of their own, so
                    // their statements commit one by one unless a transaction is already open.
                    if (thisFileVersion < 9)
                    {
                        InsertNewNorms();
                        UpdateNew();
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // DeleteAndInsertNormsDatabase_v9 ends with CommitTransaction, so everything
                    // done so far is committed there.
                    if (thisFileVersion < 10)
                    {
                        DeleteAndInsertNormsDatabase_v9();
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // BeginTransaction does nothing while the flag is set, so the <11, <12 and <13
                    // blocks share one transaction whenever it is still open.
                    if (thisFileVersion < 11)
                    {
                        BeginTransaction();
                        InsertNormsDatabase_v10(_connection);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    if (thisFileVersion < 12)
                    {
                        BeginTransaction();
                        FixReqValuesForFireProtection(_connection);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // Checks what the earlier steps should have produced and repeats only the
                    // missing parts, then applies the fire-protection and missing-types fixes
                    // again.
                    if (thisFileVersion < 13)
                    {
                        BeginTransaction();

                        if(!CheckIfBuiltIn_WR_D_NormExist())
                        { 
                            InsertNewNorms();
                            UpdateNew();
                        }

                        if (!CheckIfAssignTableToTypesColumnExist())
                        {
                            DeleteAndInsertNormsDatabase_v9();
                        }

                        if (!CheckIfBuiltIn_PN_84_NormExist())
                        {
                            InsertNormsDatabase_v10(_connection);
                        }

                        // Deleting the two tag rows a second time finds nothing to delete, so this
                        // call changes nothing when the <12 block has already run.
                        FixReqValuesForFireProtection(_connection);

                        // This method inserts its five types and their subtypes on every run in
                        // which it finds the norm.
                        FixMissingNormTypesForPN_EN_12464_2(_connection);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // UpdateNormsDatabase_v14 can return early when neither of its two norm names
                    // is present, before its renames and its import.
                    if (thisFileVersion < 14)
                    {
                        UpdateNormsDatabase_v14(_connection);
                        System.Windows.Forms.Application.DoEvents();
                    }

                    // Writes the model's version to Config and commits. This replaces the '8' that
                    // UpdateNew writes and the '9' that DeleteAndInsertNormsDatabase_v9 writes.
                    this.UpdateVersionInConfig();
                    this.CommitTransaction();
                }
            }
            catch(Exception ex)
            {
                // Undoes only what is still pending. Steps that were already committed inside
                // DeleteAndInsertNormsDatabase_v9 or NormsData_UpdateTableTypes stay in the file.
                Logger.WriteError(ex);
                RollBackTransaction();
            }
        }

        /// <summary>
        /// Adds one subtype with two required values under the first type found with the given
        /// name, searching every norm. If there is no such type, or its id does not parse, nothing
        /// is written.
        /// </summary>
        internal static void FixMissingSubtype(SQLiteCommand cmd)
        {
            cmd.CommandText = "SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_Name = 'Wysypy przenośników taśmowych otwartych')";
            object typeIdObj = cmd.ExecuteScalar();
            if (typeIdObj != null)
            {
                int typeId;
                if (int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    // Values are formatted straight into the SQL text. The new subtype's id is
                    // then found again by type id and name, so a second subtype with the same name
                    // would make that lookup return the first one.
                    cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','Wysypy przenośników taśmowych otwartych')", typeId);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'Wysypy przenośników taśmowych otwartych'", typeId);
                    object subtypeIdObj = cmd.ExecuteScalar();
                    if (subtypeIdObj != null)
                    {
                        int subtypeId;
                        if (int.TryParse(subtypeIdObj.ToString(), out subtypeId))
                        {
                            // Two INSERT statements are joined in one CommandText and run by one
                            // ExecuteNonQuery: ROW_AverageE with value 30 (order 1) and ROW_Uy
                            // with "0,40" (order 2).
                            cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                                "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                                " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','30','1');",
                                subtypeId);

                            cmd.CommandText += string.Format("INSERT INTO 'REQUIREDVALUES' " +
                                "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                                " VALUES ('{0}','ROW_Uy','Równomierność Uy','2','0,40','2');",
                                subtypeId);

                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the norm by name and returns if it is absent: a null ExecuteScalar gives null
        /// through ?., and TryParse then fails. Otherwise it inserts five types with the same
        /// assignment string, looks each one up by norm id and name, and fills it with subtypes
        /// through AddNormTypeEnergetic.
        /// </summary>
        internal static void FixMissingNormTypesForPN_EN_12464_2(SQLiteConnection connection)
        {
            string[] typesToGet = new string[]{
                "Ogólne strefy ruchu w miejscach pracy na zewnątrz",
                "Porty lotnicze",
                "Tartaki",
                "Stocznie i doki",
                "Instalacje wodne i oczyszczalnie"
            };

            using (SQLiteCommand cmd = new SQLiteCommand(connection))
            {
                cmd.CommandText = "SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_NAME = 'PN-EN 12464-2'";
                int normId;
                if (!int.TryParse(cmd.ExecuteScalar()?.ToString(), out normId))
                {
                    return;
                }

                // The INSERTs are appended to one CommandText so that a single ExecuteNonQuery
                // creates all five types.
                cmd.CommandText = "";
                foreach (string typeToGet in typesToGet)
                {
                    cmd.CommandText += string.Format("INSERT INTO 'TYPES' " +
                        "('TYP_NormID','TYP_Name','AssigningTableToTypes')" +
                        " VALUES ('{0}','{1}','[3];[14];[15];[37];[38];[43];[44];');",
                        normId, typeToGet);
                }
                cmd.ExecuteNonQuery();

                // Each type is looked up by norm id and name. If a lookup fails, that type gets no
                // subtypes and the method moves on to the next one.
                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[0]);
                object typeIdObj = cmd.ExecuteScalar();
                int typeId;
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Drogi wyłącznie dla pieszych", typeId, "0,25", "5", "50", "20");
                    AddNormTypeEnergetic(cmd, "Strefy ruchu dla wolno poruszających się pojazdów (max 10km/h)", typeId, "0,40", "10", "50", "20");
                    // The arguments are uniformity, illuminance, UGR and Ra. Here they store Uy
                    // "0,40", E 20, UGR 45 and Ra 20; the named Ra argument has the same effect as
                    // passing it by position.
                    AddNormTypeEnergetic(cmd, "Normalny ruch pojazdów (max 40 km/h)", typeId, "0,40", "20", "45", Ra: "20");
                    AddNormTypeEnergetic(cmd, "Przejścia dla pieszych, zawracanie pojazdów, punkty załadunku i rozładunku pojazdów", typeId, "0,40", "50", "50", "20");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[1]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Przedpole hangaru", typeId, "0,10", "20", "55", "20");
                    AddNormTypeEnergetic(cmd, "Przedpole terminalu", typeId, "0,20", "30", "50", "40");
                    AddNormTypeEnergetic(cmd, "Strefy lądowania", typeId, "0,20", "50", "50", "40");
                    AddNormTypeEnergetic(cmd, "Stacja paliw", typeId, "0,20", "50", "50", "40");
                    AddNormTypeEnergetic(cmd, "Stanowiska konserwacji samlotów", typeId, "0,50", "200", "45", "60");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[2]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Operacje z drewnem na lądzie i w wodzie, taśmociągi z trocinami i wiórami", typeId, "0,25", "20", "55", "20");
                    AddNormTypeEnergetic(cmd, "Sortowanie drewna na lądzie lub w wodzie, punkty rozładowywania drewna, punkty ładowania tarcicy, mechaniczne podnoszenie do taśmociągu z drewnem, stertowanie", typeId, "0,40", "50", "50", "20");
                    // Without a Ra argument the default "40" is stored, so this subtype gets Uy
                    // "0,40", E 100, UGR 45 and Ra 40.
                    AddNormTypeEnergetic(cmd, "Czytanie adresów i oznaczeń na tarcicy", typeId, "0,40", "100", "45");
                    AddNormTypeEnergetic(cmd, "Sortowanie i pakowanie", typeId, "0,50", "200", "45");
                    AddNormTypeEnergetic(cmd, "Podawanie do maszyn odkorowujacych i do rąbania", typeId, "0,50", "300", "45", "60");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[3]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Ogólne oświetlenie stoczni, miejsca magazynowania towarów prefabrykowanych", typeId, "0,25", "20", "55", "40");
                    AddNormTypeEnergetic(cmd, "Krótkoterminowy załadunek dużych jednostek", typeId, "0,25", "20", "55", "20");
                    AddNormTypeEnergetic(cmd, "Czyszczenie kadłuba statku", typeId, "0,25", "50", "50", "20");
                    AddNormTypeEnergetic(cmd, "Malowanie i spawanie kadłuba statku", typeId, "0,40", "100", "45", "60");
                    AddNormTypeEnergetic(cmd, "Montaż komponentów elektrycznych i mechanicznych", typeId, "0,50", "200", "45", "60");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[4]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Operowanie narzędziami serwisowymi, obsługa ręcznych zaworów, uruchamianie i zatrzymywanie silników, instalacje przesyłowe i urządzienia grabiące", typeId, "0,40", "50", "45", "20");
                    AddNormTypeEnergetic(cmd, "Operowanie chemikaliami, sprawdzania nieszczelności, zmienianie pomp, ogólne prace serwisowe, odczytywanie przyrządów", typeId, "0,40", "100", "45", "40");
                    AddNormTypeEnergetic(cmd, "Naprawa silników i urządzeń elektrycznych", typeId, "0,50", "200", "45", "60");
                }
            }
        }

        /// <summary>
        /// Inserts a norm row with NOR_IsLocked '0' every time it runs, then reads the id of a row
        /// with that name. It adds 21 types in one batch, all with the same assignment string,
        /// fills each type with subtypes, and finishes with FixMissingSubtype on the same command.
        /// </summary>
        internal static void InsertNormsDatabase_v10(SQLiteConnection connection)
        {
            string[] typesToGet = new string[]{
                "Urządzenia nawęglania",
                "Urządzenia odżużlania i odpopielania",
                "Pompownie w obiegu podstawowym (wody chłodzącej, wody przeciwpożarowej, bagrowe), zmiękczalnia wody",
                "Pompownie pomocnicze",
                "Zbiorniki na zewnątrz budynków",
                "Chłodnie wentylatorowe",
                "Tunele technologiczne i kablowe",
                "Budynek główny elektrowni i elektrociepłowni - maszynownia",
                "Budynek główny elektrowni, elektrociepłowni, ciepłowni - kotłownia",
                "Nastawnie cieplne i elektryczne w elektrowniach, elektrociepłowniach, ciepłowniach, elektrowniach wodnych i stacjach elektroenergetycznych ze stałą obsługą i w pomieszczeniach dyspozycji mocy",
                "Nastawnie w stacjach elektroenergetycznych bez obsługi, dyspozytornie w budynkach pomocniczych",
                "Pomieszczenia przekaźników, liczników i urządzeń telekomunikacyjncych",
                "Centrale telefoniczne",
                "Rozdzielnie i stacje wnętrzowe ze stałą obsługą",
                "Rozdzielnie i stacje wnętrzowe wszystkich napięć - bez stałej obsługi",
                "Akumulatornie i kwasownie",
                "Stacje sprężarkowe i wentylatornie",
                "Rozdzielnie napowietrzne i stanowiska transformatorów",
                "Gospodarka olejowa",
                "Elektrolizernia",
                "Elektrownie wodne"
            };

            using (SQLiteCommand cmd = new SQLiteCommand(connection))
            {
                // The norm is inserted without checking whether one with this name already exists.
                // The v13 step calls this method only after CheckIfBuiltIn_PN_84_NormExist finds
                // none.
                cmd.CommandText = "INSERT INTO 'NORMS' " +
                    "('NOR_Name','NOR_Type','NOR_IsLocked')" +
                    " VALUES ('PN-84 E-02035','','0')";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_NAME = 'PN-84 E-02035'";
                int normId;
                // The row was inserted just above, so the lookup finds a row here.
                if (!int.TryParse(cmd.ExecuteScalar().ToString(), out normId))
                {
                    return;
                }

                // The INSERTs are joined into one CommandText and run by one ExecuteNonQuery,
                // creating the 21 types in order.
                cmd.CommandText = "";
                foreach (string typeToGet in typesToGet)
                {
                    cmd.CommandText += string.Format("INSERT INTO 'TYPES' " +
                        "('TYP_NormID','TYP_Name','AssigningTableToTypes')" +
                        " VALUES ('{0}','{1}','[3];[6];[7];[8];[14];[15];[39];[40];[41];[42];[43];[44];');",
                        normId, typeToGet);
                }
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[0]);
                object typeIdObj = cmd.ExecuteScalar();
                int typeId;
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    // Only uniformity and illuminance are given, so UGR and Ra take the defaults
                    // 19 and 40. This subtype gets E 100, Uy "0,40", Ra 40 and UGR 19.
                    AddNormTypeEnergetic(cmd, "Przenośniki taśmowe stałe, na taśmach i rolkach", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Przenośniki rewersyjne, stanowiska napędów przenosników, urządzenia napinające, kruszarki węglowe", typeId, "0,4", "200");
                    AddNormTypeEnergetic(cmd, "Przejścia obsługi i nadzoru", typeId, "0,40", "75");
                    AddNormTypeEnergetic(cmd, "Przejścia komunikacyjne, korytarze, klatki schodowe", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Wywrotnica wagonowa - hala główna na kracie w podłodze", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Przenośniki taśmowe poza budynkami", typeId, "0,40", "20");
                    AddNormTypeEnergetic(cmd, "Ładowarki, wyładowarki na placach węglowych, rozładowarki na torach poza budynkami", typeId, "0,4", "50");
                    AddNormTypeEnergetic(cmd, "Składowisko węgla", typeId, "0,40", "5");
                    AddNormTypeEnergetic(cmd, "Rozmrażalnia wagonów - tunel promienników", typeId, "0,40", "50");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[1]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Stacja wysyłkowa popiołu napędy i armatura", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stacja wysyłkowa popiołu podesty i przejścia", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Elektrofiltr stanowiska napędów i armatur pod elektrofiltrem", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Elektrofiltr podesty, poziomy na elektrofiltrze na zewnątrz budynków", typeId, "0,40", "20");
                    AddNormTypeEnergetic(cmd, "Zbiornik retencyjny popiołu stanowiska przenośników taśmowych, przenośników ślimakowych, wyładowanie na wagony i samochody", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Zbiornik retencyjny popiołu pozostałe poziomy i pomieszczenia technologiczne", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Zbiornik retencyjny popiołu podesty, przejścia, korytarze, klatki schodowem", typeId, "0,40", "50");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[2]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Główna hala pomp - stanowiska pomp i armatur", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Główna hala pomp - stanowiska zbiorników", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Główna hala pomp - drogi i przejścia", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Hala główna - tablice sterownicze, technologiczne (na miernikach) i wskaźniki", typeId, "0,65", "300");
                    AddNormTypeEnergetic(cmd, "Poziomy pomocnicze z armaturą i rurociągami", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Przejścia, korytarze, klatki schodowe", typeId, "0,40", "50");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[3]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Hala pomp", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Poziomy pomocnicze z armaturą i rurociągami", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Tunele rurociągów, komory", typeId, "0,40", "20");
                    AddNormTypeEnergetic(cmd, "Wskaźniki, manometry, tablice sterownicze", typeId, "0,65", "200");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[4]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Pomieszczenia wewnętrzne z armaturą", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Przestrzenie na zewnątrz budynków, podesty, przejścia i stanowiska armatur", typeId, "0,40", "20");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[5]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Pomieszczenia z armaturą i rurociągami", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Podesty, przejścia, stanowiska armatur na zewnątrz budynków", typeId, "0,40", "20");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[6]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Tunele technologiczne bez armatur", typeId, "0,40", "20");
                    AddNormTypeEnergetic(cmd, "Stanowiska zaworów i armatur", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Tunele i pomieszczenia kablowe", typeId, "0,40", "20");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[7]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Poziom obsługi turbozespołów na stanowisku turbozespołu i koło niego", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Poziom obsługi turbozespołów tablice technologiczne, wskaźniki, punkty pomiarowe", typeId, "0,65", "300");
                    AddNormTypeEnergetic(cmd, "Poziom obsługi turbozespołów pozostałe części poziomu obsługi turbozespołu", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Poziom +/- 0,0 m pole odkładcze", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Poziom +/- 0,0 m główne przejścia i drogi transportowe", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Poziom +/- 0,0 m przejścia w obrębie fundamentu turbozespołu", typeId, "0,40", "75");
                    AddNormTypeEnergetic(cmd, "Poziom +/- 0,0 m tablice i wskaźniki gospodarki wodorowej generatora, tablice sterownicze w pomieszczeniach urządzeń wzbudzania generatora", typeId, "0,65", "300");
                    AddNormTypeEnergetic(cmd, "Poziom +/- 0,0 m podesty technologiczne", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Poziom +/- 0,0 m stanowiska prostowników wzbudzania generatora", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Poziom kondensacji i regeneracji stanowiska pomp i armatury", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Poziom kondensacji i regeneracji stanowiska wymienników, kondensatorów, stacji redukcyjnych i innych urządzeń", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Poziom kondensacji i regeneracji przejścia ", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Poziomy pomocnicze z rurociągami i armaturą stanowiska armatur", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Poziomy pomocnicze z rurociągami i armaturą przejścia", typeId, "0,40", "50");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[8]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Główne drogi transportowe", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Drogi i przejścia mniej uczęszczane", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Tablice technologiczne, wskaźniki", typeId, "0,65", "300");
                    AddNormTypeEnergetic(cmd, "Stanowiska urządzeń napędów armatur, napędów automatyki", typeId, "0,65", "150");
                    AddNormTypeEnergetic(cmd, "Stanowiska młynów, wentylatorów podmuchu", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Obszary pod kotłem. Urządzenia odżużlania", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowiska podajników", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowiska podgrzewaczy powietrza", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Podesty przykotłowe, klatki schodowe", typeId, "0,40", "50");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[9]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "W całym pomieszczeniu", typeId, "0,65", "200");
                    AddNormTypeEnergetic(cmd, "Na pulpitach sterowniczych (na wskaźnikach i przyrządach pomiarowych)", typeId, "0,65", "500");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[10]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "W całym pomieszczeniu", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Na pulpitach sterowniczych i tablicach sterowniczych (na wskaźnikach i przyrządach pomiarowych)", typeId, "0,65", "300");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[11]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "W przejścisach między szafami", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Na elewacji szaf", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Na wskaźnikach i przyrządach pomiarowych", typeId, "0,65", "300");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[12]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Sala stojaków central automatycznych - w przejściach", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Sala stojaków central automatycznych - na stojakach", typeId, "0,40", "200");
                    AddNormTypeEnergetic(cmd, "Sala stojaków centrali dalekopisów - w całym pomieszczeniu", typeId, "0,40", "200");
                    AddNormTypeEnergetic(cmd, "Sala stojaków centrali dalekopisów - na stanowiskach", typeId, "0,65", "300");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[13]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Z urządzeniami typu osłoniętego korytarz obsługi na elewacjach", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami typu osłoniętego korytarz obsługi - przejścia", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami typu osłoniętego korytarz obsługi przejścia z tyłu za szafami", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz obsługi - przejścia", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz nadzoru - przejścia", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz obsługi - na elewacji szaf", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz nadzoru - na aparatach", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego stanowiska urządzeń (transformatory, dławiki, kondensatory, prostowniki itd.)", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Pojednycze wskaźniki, oddzielne tablice rozdzielcze i sterownicze - na elewacjach i aparatach", typeId, "0,65", "200");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[14]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Z urządzeniami typu osłoniętego korytarz obsługi na elewacjach", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami typu osłoniętego korytarz obsługi - przejścia", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami typu osłoniętego korytarz obsługi przejścia z tyłu za szafami", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz obsługi - przejścia", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz nadzoru - przejścia", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz obsługi - na elewacji szaf", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego korytarz nadzoru - na aparatach", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Z urządzeniami rozdzielczymi typu otwartego stanowiska urządzeń (transformatory, dławiki, kondensatory, prostowniki itd.)", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Pojednycze wskaźniki, oddzielne tablice rozdzielcze i sterownicze - na elewacjach i aparatach", typeId, "0,65", "200");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[15]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Przejścia między akumulatorami", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Na akumulatorach i innych urządzeniach", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Kwasownie", typeId, "0,40", "150");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[16]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Stanowiska sprężarek i wentylatorów", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Przejścia", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Tablice technologiczne", typeId, "0,65", "200");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[17]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Rozdzielnie napowietrzne - przejścia i drogi", typeId, "0,40", "10");
                    AddNormTypeEnergetic(cmd, "Stanowiska transformatorów", typeId, "0,40", "20");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[18]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Stanowiska pomp olejowych i agregatów wirówkowych", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Magazyny olejów i smarów", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Zbiorniki na zewnątrz budynku - podesty, bloki schodowe", typeId, "0,40", "20");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[19]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Stanowisko elektrolizera", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowisko przygotowania elektrolitu", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowisko sprężarek wodoru", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowisko sprężarek tlenu", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Napełnianie butli wodoru", typeId, "0,40", "200");
                    AddNormTypeEnergetic(cmd, "Przejścia pomiędzy stanowiskami w pomieszczeniach, korytarze, klatki schodowe", typeId, "0,40", "50");
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = '{1}')",
                    normId, typesToGet[20]);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypeEnergetic(cmd, "Hala główna maszynowni", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowiska pomp w pompowni", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Urządzenia wzbudzania", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowiska sprężarek w sprężarkowni", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Stanowiska pomp w pompowni przecieków", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Stanowiska klap motylowych", typeId, "0,40", "100");
                    AddNormTypeEnergetic(cmd, "Poziomy przyturbinowe", typeId, "0,40", "150");
                    AddNormTypeEnergetic(cmd, "Korona jazu lub zapory (na zewnątrz)", typeId, "0,40", "20");
                    AddNormTypeEnergetic(cmd, "Drogi główne, główne przejścia oraz przejścia między stanowiskami pracy, jak również części pomieszczeń bez urządzeń", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Korytarze, klatki schodowe, drogi i przejścia pomocnicze", typeId, "0,40", "50");
                    AddNormTypeEnergetic(cmd, "Tablice sterownicze turbozespołu (na wskaźnikach)", typeId, "0,65", "500");
                    AddNormTypeEnergetic(cmd, "Poziom generatora", typeId, "0,40", "100");
                }

                // FixMissingSubtype finds its type by name across every norm, not by this norm's
                // id.
                FixMissingSubtype(cmd);
            }
        }

        /// <summary>
        /// Removes the ROW_Ra and ROW_Uy rows from the first subtype with the given name. Running
        /// it again finds nothing more to delete.
        /// </summary>
        internal static void FixReqValuesForFireProtection(SQLiteConnection connection)
        {
            using (var cmd = new SQLiteCommand(connection))
            {
                // SQLite compares column names without regard to case, so SUB_NAME here refers to
                // the SUB_Name column.
                cmd.CommandText = @"SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_NAME = 'Awaryjne oświetlenie PPOŻ'";
                object subtypeIdObj = cmd.ExecuteScalar();
                int subtypeId;
                if (!int.TryParse(subtypeIdObj.ToString(), out subtypeId))
                {
                    return;
                }

                // subtypeIdObj, the raw lookup result, is formatted into the text rather than the
                // parsed subtypeId, so the value is compared as a quoted string.
                cmd.CommandText = string.Format(@"DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID = '{0}' AND REQ_TagName = 'ROW_Ra'", subtypeIdObj);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format(@"DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID = '{0}' AND REQ_TagName = 'ROW_Uy'", subtypeIdObj);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts one subtype under typeId and its four required values: ROW_AverageE with sign 2
        /// and order 1, ROW_Uy with sign 2 and order 2, ROW_Ra with sign 1 and order 3, and ROW_UGR
        /// with sign 3 and order 4. The values are stored as text with comma decimals, which
        /// LoadParameters turns into floats.
        /// </summary>
        private static void AddNormTypeEnergetic(SQLiteCommand cmd, string sub_name, int typeId, string rownomiernoscValue, string intensity, string UGR = "19", string Ra = "40")
        {
            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','{1}')",
                        typeId, sub_name);
            cmd.ExecuteNonQuery();

            // The new subtype is found again by type id and name. A second subtype with the same
            // name under the same type would make this return the first one.
            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = '{1}'",
                typeId, sub_name);
            object subtypeIdObj = cmd.ExecuteScalar();
            int subtypeId;
            if (subtypeIdObj != null && int.TryParse(subtypeIdObj.ToString(), out subtypeId))
            {
                // The four INSERT statements are joined into one CommandText and run by a single
                // ExecuteNonQuery below. If the subtype id is not found, none of them runs.
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                                "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                                " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','{1}','1');",
                                subtypeId, intensity);

                cmd.CommandText += string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_Uy','Równomierność Uy','2','{1}','2');",
                    subtypeId, rownomiernoscValue);

                cmd.CommandText += string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_Ra','Wskaźnik oddawania barw Ra','1','{1}','3');",
                    subtypeId, Ra);

                cmd.CommandText += string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_UGR','Ujednolicona ocena olśnienia UGR','3','{1}','4');",
                    subtypeId, UGR);

                cmd.ExecuteNonQuery();
            }
        }       

        /// <summary>
        /// Adds IsModEnabled when missing, rewrites the ROW_Uy rows of one norm, renames four
        /// norms, and imports a further norm from the installed data file when the user file lacks
        /// it.
        /// </summary>
        internal static void UpdateNormsDatabase_v14(SQLiteConnection connection)
        {
            using(var cmd = new SQLiteCommand(connection))
            {
                // With DEFAULT 0, norms that already exist read 0 in the new column.
                if (!NormsData_ColumnExists(connection, "NORMS", "IsModEnabled")) 
                {
                    cmd.CommandText = "ALTER TABLE 'NORMS' ADD COLUMN IsModEnabled INT DEFAULT 0;";
                    cmd.ExecuteNonQuery();
                }

                // Either of the two names matches, and ExecuteScalar returns the first id found.
                // If neither name exists, the method returns before the renames and the import
                // below.
                cmd.CommandText = @"SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_NAME IN ('PN-EN 12464-1','PN-EN 12464-1:2012')";
                object normId_12464_1 = cmd.ExecuteScalar();
                int parsed_12464_1;
                bool parseResult = int.TryParse(normId_12464_1?.ToString(), out parsed_12464_1);

                if (!parseResult)
                {
                    return;
                }

                cmd.CommandText = "";

                // Reads that norm's tree from this connection; only its REQUIREDVALUES rows are
                // used.
                DataSet ds = NormsData_GetCopyOfNorm(parsed_12464_1.ToString(), connection);
                foreach (DataRow dr in ds.Tables["REQUIREDVALUES"].Rows)
                {
                    if (dr["REQ_TagName"].ToString() == "ROW_Uy")
                    {
                        // Rows whose assignment is "[8]" or "[7]" are deleted, and rows with no
                        // assignment get a new description. DBNull.ToString() gives "", so a NULL
                        // value takes the middle branch, whose UPDATE matches only
                        // AssigningTableToTypes IS NULL. Any other value is left alone.
                        string assigningSymbol = dr["AssigningTableToTypes"]?.ToString();

                        if (assigningSymbol == "[8]")
                        {
                            cmd.CommandText += $"DELETE FROM 'REQUIREDVALUES' WHERE REQ_SubtypeID = '{dr["REQ_SubtypeID"]}' AND REQ_TagName = 'ROW_Uy' AND AssigningTableToTypes = '[8]';";
                        }
                        else if (string.IsNullOrEmpty(assigningSymbol))
                        {
                            cmd.CommandText += $"UPDATE 'REQUIREDVALUES' SET REQ_Description = 'Równomierność obszaru zadania Uy' WHERE REQ_SubtypeID = '{dr["REQ_SubtypeID"]}' AND REQ_TagName = 'ROW_Uy' AND AssigningTableToTypes IS NULL;";
                        }
                        else if (assigningSymbol == "[7]")
                        {
                            cmd.CommandText += $"DELETE FROM 'REQUIREDVALUES' WHERE REQ_SubtypeID = '{dr["REQ_SubtypeID"]}' AND REQ_TagName = 'ROW_Uy' AND AssigningTableToTypes = '[7]';";
                        }
                    }
                }

                ds.Dispose();

                // The batch runs only if at least one statement was added to it.
                if (!string.IsNullOrEmpty(cmd.CommandText)) 
                {
                    cmd.ExecuteNonQuery();
                }

                // Four renames are joined in one CommandText. A statement whose old name matches
                // no row changes nothing, so running this block again is harmless.
                cmd.CommandText = "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 12464-2:2014-05' WHERE NOR_Name = 'PN-EN 12464-2';";

                cmd.CommandText += "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 12464-1:2012' WHERE NOR_Name = 'PN-EN 12464-1';";

                cmd.CommandText += "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 1838:2013-11' WHERE NOR_Name = 'PN-EN 1838';";

                cmd.CommandText += "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 12193:2008' WHERE NOR_Name = 'PN-EN-12193-2008';";

                cmd.ExecuteNonQuery();

                // The import below runs only when COUNT(*) for that name is 0.
                cmd.CommandText = @"SELECT COUNT(*) FROM 'NORMS' WHERE NOR_NAME = 'PN-EN 12464-1:2022'";
                object count_12464_1_2022 = cmd.ExecuteScalar();
                int parsed_12464_1_2022;
                parseResult = int.TryParse(count_12464_1_2022?.ToString(), out parsed_12464_1_2022);

                if (count_12464_1_2022 == null || (parseResult == true && parsed_12464_1_2022 == 0)) 
                {
                    // The source is not _modelFilePath but the installed data file in the 32-bit
                    // program files folder, under the language subfolder given by
                    // Program.Lang.WczytajJezyk().
                    string connectionString = "Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) +
                                    "\\Foton 3\\Data\\" + Program.Lang.WczytajJezyk() + $"\\{_fileName};Version=3;" + "PRAGMA count_changes=OFF;" +
                                    "PRAGMA temp_store=MEMORY;" +
                                    "PRAGMA encoding = \"UTF-8\";" +
                                    "PRAGMA locking_mode = EXCLUSIVE;";

                    // Opens a second connection, to the installed file, alongside connection. The
                    // norm is read from that file and written through connection.
                    SQLiteConnection normsDatabaseConnection = new SQLiteConnection(connectionString, true);
                    normsDatabaseConnection.Open();

                    using (SQLiteCommand cmd2 = new SQLiteCommand(normsDatabaseConnection))
                    {
                        cmd2.CommandText = @"SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_Name = 'PN-EN 12464-1:2022'";
                        normId_12464_1 = cmd2.ExecuteScalar();

                        // If the installed file lacks the norm, the method returns without
                        // importing anything.
                        if (!int.TryParse(normId_12464_1?.ToString(), out parsed_12464_1))
                        {
                            return; 
                        }

                        ds = NormsData_GetCopyOfNorm(parsed_12464_1.ToString(), normsDatabaseConnection);
                        // AddNormInternal appends the norm with new ids inside whatever
                        // transaction is open on connection.
                        AddNormInternal(ds, connection);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a row with this name and NOR_IsLocked 0 exists. The v13 step uses it
        /// to decide whether InsertNewNorms and UpdateNew must run again.
        /// </summary>
        internal bool CheckIfBuiltIn_WR_D_NormExist()
        {
            using(var cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = @"SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_Name = 'WR-D-41-4' AND NOR_IsLocked = 0";
                var dbReadout = cmd.ExecuteScalar();
                return dbReadout != null;
            }
        }

        /// <summary>
        /// Same test for the norm that InsertNormsDatabase_v10 creates; the v13 step calls that
        /// method again when this returns false.
        /// </summary>
        internal bool CheckIfBuiltIn_PN_84_NormExist()
        {
            using (var cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = @"SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_Name = 'PN-84 E-02035' AND NOR_IsLocked = 0";
                var dbReadout = cmd.ExecuteScalar();
                return dbReadout != null;
            }
        }

        /// <summary>
        /// Inserts one norm with three types and gives each type five subtypes, PC1 to PC5, through
        /// AddNormTypePrzejscia.
        /// </summary>
        private void InsertNewNorms()
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                // The insert does not check for an existing row with this name. The SELECT below
                // then takes an id from a row with this name.
                cmd.CommandText = "INSERT INTO 'NORMS' " +
                    "('NOR_Name','NOR_Type','NOR_IsLocked')" +
                    " VALUES ('WR-D-41-4','','0')";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_Name = 'WR-D-41-4'";
                int normId;
                if (!int.TryParse(cmd.ExecuteScalar().ToString(), out normId))
                {
                    return;
                }

                // Three INSERTs are joined in one CommandText, each with its own assignment
                // string.
                cmd.CommandText = string.Format("INSERT INTO 'TYPES' " +
                    "('TYP_NormID','TYP_Name','AssigningTableToTypes')" +
                    " VALUES ('{0}','Pionowa','[48];[49];');",
                    normId);
                cmd.CommandText += string.Format("INSERT INTO 'TYPES' " +
                    "('TYP_NormID','TYP_Name','AssigningTableToTypes')" +
                    " VALUES ('{0}','Pozioma','[47];');", normId);
                cmd.CommandText += string.Format("INSERT INTO 'TYPES' " +
                    "('TYP_NormID','TYP_Name','AssigningTableToTypes')" +
                    " VALUES ('{0}','Punkty A,B,C,D,E,F','[50];[51];');", normId);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Pionowa')",
                    normId);
                object typeIdObj = cmd.ExecuteScalar();
                int typeId;
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    // Entry i of the array goes to subtype PC(i+1): PC1 gets 75, PC2 50, PC3 35,
                    // PC4 25 and PC5 15, and every one of them also gets Uy "0,35".
                    AddNormTypePrzejscia(cmd, "Pionowa", typeId, "0,35", new string[] {
                        "75",
                        "50",
                        "35",
                        "25",
                        "15"
                    });
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Pozioma')",
                    normId);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    AddNormTypePrzejscia(cmd, "Pozioma", typeId, "0,40", new string[] {
                        "75",
                        "50",
                        "35",
                        "25",
                        "15"
                    });
                }

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Punkty A,B,C,D,E,F')",
                    normId);
                typeIdObj = cmd.ExecuteScalar();
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    // A null uniformity means these five subtypes get an illuminance row only,
                    // with the values 5,0, 4,0, 4,0, 3,0 and 2,0.
                    AddNormTypePrzejscia(cmd, "Punkty", typeId, null, new string[] {
                        "5,0",
                        "4,0",
                        "4,0",
                        "3,0",
                        "2,0"
                    });
                }
            }
        }

        /// <summary>
        /// Creates subtypes PC1 to PC5 under typeId. Each gets ROW_AverageE from eValues[0] to
        /// eValues[4], plus a ROW_Uy row when rownomiernoscValue is not empty. eValues must hold at
        /// least five entries; indexes 0 to 4 are read.
        /// </summary>
        private void AddNormTypePrzejscia(SQLiteCommand cmd, string typ_name, int typeId, string rownomiernoscValue, string[] eValues)
        {
            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','PC1')",
                        typeId);
            cmd.ExecuteNonQuery();

            // The SELECT text is set here and executed after the label switch, which does not
            // touch cmd.
            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC1'", typeId);

            string eFirstText = "Eh[lx]";
            string uText = "Uoh";
            // "Pionowa" switches both labels to Ev[lx] and Uov. "Punkty" changes only the
            // illuminance label. Any other name, "Pozioma" included, keeps Eh[lx] and Uoh.
            switch (typ_name)
            {
                case "Pionowa":
                    uText = "Uov";
                    eFirstText = "Ev[lx]";
                    break;
                case "Punkty":
                    eFirstText = "Evmin (A,B,C,D,E,F)";
                    break;
                default:
                    break;
            }

            // Decides, for all five subtypes at once, whether ROW_Uy rows are written.
            bool isThereUValue = !string.IsNullOrEmpty(rownomiernoscValue);


            object subtypeIdObj = cmd.ExecuteScalar();
            int subtypeId;
            if (subtypeIdObj != null && int.TryParse(subtypeIdObj.ToString(), out subtypeId))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')",
                    subtypeId, eFirstText, eValues[0]);
                cmd.ExecuteNonQuery();

                if (isThereUValue)
                {
                    // The ROW_Uy row uses REQ_Order '1', the same order as the illuminance row.
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                        "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                        " VALUES ('{0}','ROW_Uy','Równomierność {1}','2','{2}','1')",
                        subtypeId, uText, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }


            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','PC2')",
                        typeId);
            cmd.ExecuteNonQuery();

            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC2'", typeId);

            subtypeIdObj = cmd.ExecuteScalar();
            if (subtypeIdObj != null && int.TryParse(subtypeIdObj.ToString(), out subtypeId))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')",
                    subtypeId, eFirstText, eValues[1]);
                cmd.ExecuteNonQuery();

                if (isThereUValue)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                        "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                        " VALUES ('{0}','ROW_Uy','Równomierność {1}','2','{2}','1')",
                        subtypeId, uText, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }


            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','PC3')",
                        typeId);
            cmd.ExecuteNonQuery();

            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC3'", typeId);
            subtypeIdObj = cmd.ExecuteScalar();
            if (subtypeIdObj != null && int.TryParse(subtypeIdObj.ToString(), out subtypeId))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')",
                    subtypeId, eFirstText, eValues[2]);
                cmd.ExecuteNonQuery();

                if (isThereUValue)
                {
                    // For PC3 to PC5 the value is written with a space on each side, for example "
                    // 0,35 ". float.Parse in LoadParameters accepts whitespace around a number.
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                        "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                        " VALUES ('{0}','ROW_Uy','Równomierność {1}','2',' {2} ','1')",
                        subtypeId, uText, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }


            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','PC4')",
                        typeId);
            cmd.ExecuteNonQuery();

            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC4'", typeId);
            subtypeIdObj = cmd.ExecuteScalar();
            if (subtypeIdObj != null && int.TryParse(subtypeIdObj.ToString(), out subtypeId))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')",
                    subtypeId, eFirstText, eValues[3]);
                cmd.ExecuteNonQuery();

                if (isThereUValue)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                        "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                        " VALUES ('{0}','ROW_Uy','Równomierność {1}','2',' {2} ','1')",
                        subtypeId, uText, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }


            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','PC5')",
                        typeId);
            cmd.ExecuteNonQuery();

            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC5'", typeId);
            subtypeIdObj = cmd.ExecuteScalar();
            if (subtypeIdObj != null && int.TryParse(subtypeIdObj.ToString(), out subtypeId))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                    "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                    " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')",
                    subtypeId, eFirstText, eValues[4]);
                cmd.ExecuteNonQuery();

                if (isThereUValue)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                        "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                        " VALUES ('{0}','ROW_Uy','Równomierność {1}','2',' {2} ','1')",
                        subtypeId, uText, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Finds the norm that owns the type named 'Siatkówka'. If there is none, it only sets the
        /// Version to 8. Otherwise it renames that type, adds a second type under the same norm
        /// with three subtypes of four values each, and then sets the Version to 8.
        /// </summary>
        private void UpdateNew()
        {
            using (SQLiteCommand cmd = new SQLiteCommand(_connection))
            {
                cmd.CommandText = "SELECT TYP_NormID FROM 'TYPES' WHERE TYP_Name = 'Siatkówka'";
                int normId;
                var normIdObj = cmd.ExecuteScalar();
                if (normIdObj == null || !int.TryParse(normIdObj.ToString(), out normId))
                {
                    // UpateIfNeed later overwrites this '8' through UpdateVersionInConfig when the
                    // upgrade reaches its end.
                    cmd.CommandText = "UPDATE 'Config' SET CON_Value = '8' WHERE CON_Key = 'Version'";
                    cmd.ExecuteNonQuery();
                    return;
                }

                // The UPDATE renames every type that has the old name, while normId comes from
                // whichever row ExecuteScalar returned.
                cmd.CommandText = "UPDATE 'TYPES' SET TYP_Name = 'Siatkówka (na zewnątrz)' WHERE TYP_Name = 'Siatkówka'";
                cmd.ExecuteNonQuery();

                // The new type is stored with the assignment string '[29];[31];' under normId.
                cmd.CommandText = string.Format("INSERT INTO 'TYPES' " +
                    "('TYP_NormID','TYP_Name','AssigningTableToTypes')" +
                    " VALUES ('{0}','Siatkówka (wewnątrz)','[29];[31];')",
                    normId);
                cmd.ExecuteNonQuery();

                cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Siatkówka (wewnątrz)')", normId);
                object typeIdObj = cmd.ExecuteScalar();
                int typeId;
                if (typeIdObj != null && int.TryParse(typeIdObj.ToString(), out typeId))
                {
                    cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','Klasa 1')",
                        typeId);
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'Klasa 1'", typeId);
                    object subtypeIdObj = cmd.ExecuteScalar();
                    int subtypeId;
                    if (subtypeIdObj != null && int.TryParse(subtypeIdObj.ToString(), out subtypeId))
                    {
                        // The three subtypes store E 750, 500 and 200, Uy 0,7, 0,7 and 0,5, Ra 60,
                        // 60 and 20, and ROW_GR 50, 50 and 55, all with sign 2.
                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','750','1')",
                            subtypeId);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_Uy','Równomierność Uy','2','0,7','2')",
                            subtypeId);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_Ra','Wskaźnik oddawania barw Ra','2','60','3')",
                            subtypeId);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_GR','Ocena olśnienia','2','50','4')",
                            subtypeId);
                        cmd.ExecuteNonQuery();
                    }


                    cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','Klasa 2')",
                        typeId);
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'Klasa 2'", typeId);
                    object subtypeIdObj2 = cmd.ExecuteScalar();
                    int subtypeId2;
                    if (subtypeIdObj2 != null && int.TryParse(subtypeIdObj2.ToString(), out subtypeId2))
                    {
                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','500','1')",
                            subtypeId2);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_Uy','Równomierność Uy','2','0,7','2')",
                            subtypeId2);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_Ra','Wskaźnik oddawania barw Ra','2','60','3')",
                            subtypeId2);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_GR','Ocena olśnienia','2','50','4')",
                            subtypeId2);
                        cmd.ExecuteNonQuery();
                    }


                    cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' " +
                        "('SUB_TypeID','SUB_Name')" +
                        " VALUES ('{0}','Klasa 3')",
                        typeId);
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'Klasa 3'", typeId);
                    object subtypeIdObj3 = cmd.ExecuteScalar();
                    int subtypeId3;
                    if (subtypeIdObj3 != null && int.TryParse(subtypeIdObj3.ToString(), out subtypeId3))
                    {
                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','200','1')",
                            subtypeId3);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_Uy','Równomierność Uy','2','0,5','2')",
                            subtypeId3);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_Ra','Wskaźnik oddawania barw Ra','2','20','3')",
                            subtypeId3);
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' " +
                            "('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order')" +
                            " VALUES ('{0}','ROW_GR','Ocena olśnienia','2','55','4')",
                            subtypeId3);
                        cmd.ExecuteNonQuery();
                    }

                }

                // Written after the insertions as well as on the early return, so both paths leave
                // Config at '8'.
                cmd.CommandText = "UPDATE 'Config' SET CON_Value = '8' WHERE CON_Key = 'Version'";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Points _connectionProgramFiles at the model file, appends the model's norms, copies the
        /// type assignment string from the model's norm 1, and writes the model's version.
        /// </summary>
        public void UpdateNormsDatabase()
        {
            _connectionProgramFiles = ConnectionToUserDatabase(_modelFilePath);
            // Appends every model norm with NOR_IsLocked 0 without matching names.
            // DeleteAndInsertNormsDatabase_v9, by contrast, deletes those rows before making its
            // own copy.
            CopyNormsFromOneDatabaseToAnother(_connection, _connectionProgramFiles);
            // Relies on _connectionProgramFiles having just been set, since
            // NormsData_GetTypesNormId reads from it. It also commits the open transaction.
            UpdateNormsType();
            UpdateVersionInConfig();
        }

        /// <summary>
        /// Returns true when REQUIREDVALUES in the user file has an AssigningTableToTypes column.
        /// </summary>
        internal bool CheckIfAssignTableToTypesColumnExist()
        {
            return NormsData_ColumnExists(_connection,"REQUIREDVALUES","AssigningTableToTypes");
        }

        /// <summary>
        /// Adds AssigningTableToTypes if it is missing. It then removes every norm tree with
        /// NOR_IsLocked '0', copies those norms fresh from the model, writes Version 9 and commits.
        /// Norms with other NOR_IsLocked values are left as they are. If the ALTER fails, the
        /// method logs and returns before changing anything else.
        /// </summary>
        public void DeleteAndInsertNormsDatabase_v9()
        {
            _connectionProgramFiles = ConnectionToUserDatabase(_modelFilePath);
            // This is necessairy prior to CopryNormsFromOneDatabaseToAnother

            try
            {
                // The ALTER runs only when the column is missing, so running this step again does
                // not try to add the column twice.
                if ((_connection != null) && (!NormsData_ColumnExists(_connection, "REQUIREDVALUES", "AssigningTableToTypes")))
                {
                    SQLiteCommand alterTableCommand = new SQLiteCommand("ALTER TABLE 'REQUIREDVALUES' ADD COLUMN 'AssigningTableToTypes' TEXT;", _connection);
                    alterTableCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem aktualizacji alter table.\nFunkcja: DeleteAndInsertNormsDatabase_v9\n" +
                                  "MESSAGE:" + ex.Message + "\n" + 
                                  "SOURCE:" + ex.Source, true);
                return;
            }

           
            // Deletes run children first, because each delete finds its rows through parent rows
            // with NOR_IsLocked '0'. Deleting NORMS first would leave these subqueries with
            // nothing to match.
            NormsDataRemoveRequiredValuesForSubtypesForLockedNorms(_connection);
            NormsDataRemoveSubtypesForTypesForLockedNorms(_connection);
            NormsDataRemoveTypesForLockedNorm(_connection);
            NormsDataRemoveNormsForLockedNorms(_connection);
            // The copy comes from the model connection opened above into _connectionProgramFiles.
            CopyNormsFromOneDatabaseToAnother(_connection, _connectionProgramFiles);

            using (SQLiteCommand command = new SQLiteCommand(_connection))
            {
                // Writes '9' before committing. UpateIfNeed replaces it with the model's version
                // at the end of the upgrade.
                command.CommandText = "UPDATE 'Config' SET CON_Value = '9' WHERE CON_Key = 'Version'";
                command.ExecuteNonQuery();
            }
            CommitTransaction();
        }

        /// <summary>
        /// Runs the same column check on the given connection, then merges norms from the installed
        /// data file without deleting anything: norms with matching names are updated, the others
        /// are added. No transaction is started and no version is written here.
        /// </summary>
        public static void RedoForProtocolDeleteAndInsertNormsDatabase_v9(SQLiteConnection connection)
        {
            // The source path is built from Program.katalogEXE, the DATA folder, the interface
            // language folder and _fileName.
            SQLiteConnection commonNormsDatabaseConnection = ConnectionToUserDatabase(Program.katalogEXE + "DATA\\" + Program.interfaceLang.WczytajJezyk() + $"\\{_fileName}");

            try
            {
                if ((connection != null) && (!NormsData_ColumnExists(connection, "REQUIREDVALUES", "AssigningTableToTypes")))
                {
                    SQLiteCommand alterTableCommand = new SQLiteCommand("ALTER TABLE 'REQUIREDVALUES' ADD COLUMN 'AssigningTableToTypes' TEXT;", connection);
                    alterTableCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem aktualizacji alter table.\nFunkcja: DeleteAndInsertNormsDatabase_v9\n" +
                                  "MESSAGE:" + ex.Message + "\n" +
                                  "SOURCE:" + ex.Source, true);
                return;
            }


            // Compare CopyNormsFromOneDatabaseToAnother, which appends without looking at names.
            NondestructiveCopyNormsFromOneDatabaseToAnother(connection, commonNormsDatabaseConnection);
        }
        
        /// <summary>
        /// Opens whatever existing file the path names; it is used here for both the model file and
        /// the installed file. The caller receives the open connection, and none of the callers
        /// here close it.
        /// </summary>
        public static SQLiteConnection ConnectionToUserDatabase(string modelFilePath)
        {
            try
            {
                if (File.Exists(modelFilePath))
                {
                    SQLiteConnection programFilesConnection = new SQLiteConnection("Data Source=" + modelFilePath +
                             ";Version=3;" +
                             "PRAGMA count_changes=OFF;" +
                             "PRAGMA temp_store=MEMORY;" +
                             "PRAGMA encoding = \"UTF-8\";" +
                             "PRAGMA locking_mode = EXCLUSIVE;", true);
                    
                    programFilesConnection.Open();
                    return programFilesConnection;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dostępem do bazy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            // Returns null when the file is missing, and also when opening it throws, in which
            // case the error is logged.
            return null;
        }

        /// <summary>
        /// For each model norm with NOR_IsLocked 0, reads its tree. A norm whose name already
        /// exists locally is updated in place and removed from the fetched NORMS table.
        /// AddNormInternal then inserts what remains, and because it reaches children through NORMS
        /// rows, the removed norm's types are skipped. For example, if the model holds X and Y and
        /// the user file holds X, then X is updated and Y is appended.
        /// </summary>
        public static void NondestructiveCopyNormsFromOneDatabaseToAnother(SQLiteConnection connection, SQLiteConnection programFilesConnection)
        {
            // I iterate over all locked norms 
            DataTable listOfAllButUserNorms = NormsData_GetLockedNormsList(programFilesConnection);
            // Collects the rows to remove; they are removed after the loop so the NORMS table is
            // not changed while it is being enumerated.
            List<DataRow> normRowsToBeDeleted = new List<DataRow>();

            foreach (DataRow lockedNormRow in listOfAllButUserNorms.Rows) 
            {
                // ItemArray[0] is NORk_1_ID, the first column of NORMS as CreateStructure defines
                // it.
                DataSet fetchedNorm = NormsData_GetCopyOfNorm(lockedNormRow.ItemArray[0].ToString(), programFilesConnection);
                SQLiteCommand cmd = new SQLiteCommand(connection);

                foreach (DataRow dr in fetchedNorm.Tables["NORMS"].Rows)
                {
                    cmd.CommandText = "SELECT NORk_1_ID FROM NORMS WHERE `NOR_Name`=@norName;";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@norName", dr["NOR_Name"].ToString());
                    object normRowExists = cmd.ExecuteScalar();
                    // The name counts as present locally when the lookup returns an integer id.
                    if (normRowExists != null && (normRowExists is Int64 || normRowExists is Int32))
                    {
                        normRowsToBeDeleted.Add(dr);
                        UpdateNormInternal(dr, fetchedNorm, connection);
                    }
                }

                foreach (DataRow dr in normRowsToBeDeleted) 
                {
                    fetchedNorm.Tables["NORMS"].Rows.Remove(dr);
                }

                // The list is cleared after each norm so that rows from one fetched DataSet are
                // never removed from the next.
                AddNormInternal(fetchedNorm, connection);
                normRowsToBeDeleted.Clear();
            }
        }

        /// <summary>
        /// Appends the tree of every model norm with NOR_IsLocked 0 through AddNormInternal,
        /// without checking for norms of the same name.
        /// </summary>
        public static void CopyNormsFromOneDatabaseToAnother(SQLiteConnection connection, SQLiteConnection programFilesConnection)
        {
            DataTable listOfAllButUserNorms = NormsData_GetLockedNormsList(programFilesConnection);
            foreach (DataRow dr in listOfAllButUserNorms.Rows)
            {
                DataSet normDataToAdd = NormsData_GetCopyOfNorm(dr.ItemArray[0].ToString(), programFilesConnection);
                AddNormInternal(normDataToAdd, connection);
            }
        }

        /// <summary>
        /// Copies in chunks of 16384 bytes until Read returns 0. Both streams are left open, with
        /// the input read to its end.
        /// </summary>
        private static void CopyTo(Stream input, Stream output)
        {
            byte[] buffer = new byte[16384];
            int bytesRead;
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

        /// <summary>
        /// Reads the model's types for norm id "1" and applies the assignment string of the first
        /// row to the local types of the same norm id. If there are no rows, Rows[0] throws.
        /// </summary>
        public void UpdateNormsType()
        {
            DataTable dateToUpdate = this.NormsData_GetTypesNormId("1");
            // ItemArray[1] and [3] are TYP_NormID and AssigningTableToTypes, following the column
            // order CreateStructure uses for TYPES.
            this.NormsData_UpdateTableTypes(dateToUpdate.Rows[0].ItemArray[1].ToString(), dateToUpdate.Rows[0].ItemArray[3].ToString());
        }

        /// <summary>
        /// Sets AssigningTableToTypes on every local type of normId except the one with TYPk_1_ID
        /// 200, then commits the current transaction.
        /// </summary>
        public string NormsData_UpdateTableTypes(String normId, string typeAssign)
        {
            // ExecuteCommandWithParameters runs the UPDATE through an adapter Fill; the DataTable
            // it returns is empty and ignored.
            string executeCommand = "Update TYPES SET AssigningTableToTypes = @typeAssign WHERE TYP_NormID = @normId AND TYPk_1_ID != 200";
            this.ExecuteCommandWithParameters(executeCommand,
                new SQLiteParameter("@typeAssign") { Value = typeAssign },
                new SQLiteParameter("@normId") { Value = normId });
            // An UPDATE does not change last_insert_rowid, so the returned value is whatever the
            // latest INSERT on this connection produced.
            this.CommitTransaction();
            return LastInsertedRowId("TYPES", _connection);
        }

        /// <summary>
        /// Copies programFilesFileVersion into the Version row of the user file, with the number
        /// written into the SQL text.
        /// </summary>
        public void UpdateVersionInConfig()
        {
                SQLiteCommand ss = new SQLiteCommand("Update `Config` Set `CON_Value` = '" + programFilesFileVersion.ToString() + "' where `CON_Key` ='Version';", _connection);
                ss.ExecuteNonQuery();
        }

        #region Transactions
        
        /// <summary>
        /// The flag reflects only BeginTransaction, CommitTransaction and RollBackTransaction. The
        /// raw COMMIT that Defragmentacja can issue leaves it unchanged.
        /// </summary>
        public bool IsTransactionOn
        {
            get
            {
                return transactionIsOn;
            }
        }
        private bool transactionIsOn = false;


        /// <summary>
        /// Keeps at most one BEGIN pending. A nested call joins the open transaction, and the first
        /// CommitTransaction ends it for everyone.
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                // Returning early here is what makes nested calls in RemoveNorm, AddNorm and the
                // upgrade steps join one transaction.
                if (transactionIsOn) return;
                SQLiteCommand cmd = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                transactionIsOn = true;
            }
            catch(Exception)
            {
                // The flag is set even when BEGIN fails, so a later commit or rollback still sends
                // its statement.
                transactionIsOn = true;
            }
        }

        /// <summary>
        /// Does nothing when no transaction is flagged. The flag is cleared even if COMMIT throws.
        /// </summary>
        public void CommitTransaction()
        {
            try
            {
                if (!transactionIsOn) return;
                SQLiteCommand cmd = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                transactionIsOn = false;
            }
            catch(Exception)
            {
                // Clearing the flag on failure lets the next BeginTransaction issue a fresh BEGIN.
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Does nothing when no transaction is flagged; otherwise it undoes all pending statements
        /// and clears the flag, even if ROLLBACK throws.
        /// </summary>
        public void RollBackTransaction()
        {
            try
            {
                if (!transactionIsOn) return;
                SQLiteCommand cmd = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                transactionIsOn = false;
            }
            catch(Exception)
            {
                transactionIsOn = false;
            }
        }

        #endregion



        /// <summary>
        /// This function clears whole database. Can be used to create blank database
        /// </summary>
        public void ClearAll()
        {
            // Deletes every row from the four norm tables and leaves Config and the template
            // tables alone. Each DELETE commits on its own unless a transaction is already open.
            // Any failure is logged under a message prefix that names Defragmentacja.
            try
            {
                SQLiteCommand cmdCLEAR = new SQLiteCommand();
                cmdCLEAR.Connection = _connection;
                cmdCLEAR.CommandText = "DELETE FROM `NORMS`;";
                cmdCLEAR.ExecuteNonQuery();
                cmdCLEAR.CommandText = "DELETE FROM `TYPES`;";
                cmdCLEAR.ExecuteNonQuery();
                cmdCLEAR.CommandText = "DELETE FROM `SUBTYPES`;";
                cmdCLEAR.ExecuteNonQuery();
                cmdCLEAR.CommandText = "DELETE FROM `REQUIREDVALUES`;";
                cmdCLEAR.ExecuteNonQuery();
                cmdCLEAR.Dispose();
                // Compacts the file after the deletes.
                Defragmentacja();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }
        }

        /// <summary>
        /// SQLite Vacuum has huge amount of free space... We need to defragment this somehow...
        /// </summary>
        public void Defragmentacja()
        {
            SQLiteCommand command = new SQLiteCommand(_connection);
            try
            {
                // SQLite refuses VACUUM inside an open transaction, so a raw COMMIT is issued
                // first when read_uncommitted reads as a non-zero Int32.
                command.CommandText = "PRAGMA read_uncommitted;";
                object readUncommittedObj = command.ExecuteScalar();
                if (readUncommittedObj is Int32)
                {
                    int readUncommittedValue = (Int32)readUncommittedObj;

                    if (readUncommittedValue != 0)
                    {
                        command.CommandText = "COMMIT TRANSACTION";
                        command.ExecuteNonQuery();
                    }
                }

                command.CommandText = "VACUUM;";
                command.ExecuteNonQuery();
                command.CommandText = "PRAGMA OPTIMIZE;";
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                Logger.WriteError("ProgramNormsDataHandler.Defragmentacja:" + ex.Message, true);
            }

            if (command != null)
            {
                command.Dispose();
                command = null;
            }
        }

        /// <summary>
        /// Compacts the file before closing when the connection is open, then disposes it and sets
        /// the field to null, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    this.Defragmentacja();
                    _connection.Close();
                }
                _connection.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// This function gets from database specified norm as dataset of norm,types,subtypes and requiredvalues
        /// </summary>
        /// <param name="normId"></param>
        /// <returns></returns>
        public DataSet NormsData_GetCopyOfNorm(string normId)
        {
            // Reads the tree from this instance's _connection.
            return NormsData_GetCopyOfNorm(normId, _connection);
        }

        /// <summary>
        /// Returns a DataSet with tables named NORMS, TYPES, SUBTYPES and REQUIREDVALUES, the names
        /// that AddNormInternal, UpdateNormInternal and RemoveNorm look up. An unknown id gives
        /// four empty tables. A null connection or a query error gives null, the latter also
        /// logged.
        /// </summary>
        public static DataSet NormsData_GetCopyOfNorm(string normId, SQLiteConnection conn)
        {
            if (conn == null)
            {
                return null;
            }

            try
            {
                DataSet result = new DataSet();

                // The NORMS table holds at most the one row whose key matches normId.
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT * FROM NORMS WHERE NORk_1_ID=@normId;", conn);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                dataTable.TableName = "NORMS";
                result.Tables.Add(dataTable);

                dataTable = new DataTable();
                sqlCmd = new SQLiteCommand("SELECT * FROM TYPES WHERE TYP_NormID=@normId;", conn);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                dataTable.TableName = "TYPES";
                result.Tables.Add(dataTable);

                dataTable = new DataTable();
                // NORMS appears in FROM without a join condition, so each subtype comes back once
                // per NORMS row. DISTINCT folds the repeats into one row.
                sqlCmd = new SQLiteCommand("SELECT DISTINCT SUBTYPES.* FROM SUBTYPES, TYPES, NORMS WHERE SUB_TypeID = TYPk_1_ID AND TYP_NormID =@normId;", conn);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                dataTable.TableName = "SUBTYPES";
                result.Tables.Add(dataTable);

                dataTable = new DataTable();
                // Same pattern one level down: required values reach the norm through their
                // subtype and type, and DISTINCT removes the repeats caused by the unjoined NORMS.
                sqlCmd = new SQLiteCommand("SELECT DISTINCT REQUIREDVALUES.* FROM REQUIREDVALUES, SUBTYPES, TYPES, NORMS WHERE REQ_SubtypeID = SUBk_1_ID AND SUB_TypeID = TYPk_1_ID AND TYP_NormID =@normId;", conn);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                dataTable.TableName = "REQUIREDVALUES";
                result.Tables.Add(dataTable);

                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem w operacjach na bazie norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns one row per required value of the norm, with the type id and name and the
        /// subtype columns beside it. A type or subtype without required values produces no row.
        /// </summary>
        public DataTable NormsData_GetRequiredValues(string normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT TYPES.TYPk_1_ID, TYP_Name, SUBTYPES.*, REQUIREDVALUES.* FROM NORMS, TYPES, SUBTYPES, REQUIREDVALUES WHERE NORk_1_ID=@normId AND TYP_NormID = NORk_1_ID AND SUB_TypeID = TYPk_1_ID AND REQ_SubtypeID = SUBk_1_ID;", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns every NORMS row with all columns, in the order SQLite returns them.
        /// </summary>
        public DataTable NormsData_GetNormsList()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM NORMS;", _connection));
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Reads the norms with NORk_1_ID of at least 1 and NOR_IsLocked 0. These are the rows that
        /// the copy and rebuild methods treat as built-in.
        /// </summary>
        public static DataTable NormsData_GetLockedNormsList(SQLiteConnection programFilesConnection)
        {
            if (programFilesConnection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM NORMS WHERE NORk_1_ID >=1 AND NOR_IsLocked=0;", programFilesConnection));
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Sprawdza, czy norma po podanym ID jest zablokowana
        /// </summary>
        /// <param name="NormId"></param>
        /// <returns></returns>
        public bool NormsData_IsLock(String NormId)
        {
            // Only 1 returns true. A value of 0, any other number, text that does not parse, or a
            // missing norm all return false.
            SQLiteCommand cmd = new SQLiteCommand("SELECT NOR_IsLocked FROM NORMS WHERE NORk_1_ID =@normId;", _connection);
            cmd.Parameters.AddWithValue("@normId", NormId);
            object x = cmd.ExecuteScalar();
            int result;
            if (x != null && int.TryParse(x.ToString(),out result))
            {
                switch (result)
                {
                    case 0:
                        return false;
                    case 1:
                        return true;

                    default:
                        break;
                }
            }
            return false;

        }

        /// <summary>
        /// Pozwala odczytać pełną nazwę normy ze zmiennej normID
        /// </summary>
        /// <param name="normID"></param>
        /// <returns>Nazwę normy lub null w wypadku błędu</returns>
        public string NormData_GetNormName(String normID)
        {
            // Returns null when there is no connection, when the id is empty, when no row matches,
            // when the value is not text, and after an error is logged.
            if (_connection == null)
            {
                return null;
            }

            try
            {
                if (String.IsNullOrEmpty(normID)) return null;
                SQLiteCommand getCMD = new SQLiteCommand("SELECT `NOR_Name` FROM `NORMS` WHERE `NORk_1_ID`=@normId", _connection);
                getCMD.Parameters.AddWithValue("@normId", normID);
                object cmdResult = getCMD.ExecuteScalar();
                if (cmdResult is String)
                {
                    return cmdResult.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }

            return null;
        }

        /// <summary>
        /// Returns norm type name... Like Baseball or Aerodome...
        /// </summary>
        /// <param name="normTypID"></param>
        /// <returns></returns>
        public String NormData_GetNormType(String normTypID)
        {
            // Returns the type name for a TYPk_1_ID, or null when the id is empty, the row is
            // missing, the value is not a string, or the query fails.
            if (_connection == null)
            {
                return null;
            }
            try
            {
                if (!String.IsNullOrEmpty(normTypID))
                {
                    SQLiteCommand getCMD = new SQLiteCommand("SELECT `TYP_Name` FROM `TYPES` WHERE `TYPk_1_ID`=@typeId", _connection);
                    getCMD.Parameters.AddWithValue("@typeId", normTypID);
                    object cmdResult = getCMD.ExecuteScalar();
                    if (cmdResult is String)
                    {
                        return cmdResult.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typow.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }

            return null;
        }

        /// <summary>
        /// Reads from _connectionProgramFiles, not _connection, and returns null while that field
        /// is still null, as it is after the path constructor until a rebuild step sets it.
        /// </summary>
        public DataTable NormsData_GetTypesNormId(String normID)
        {
            if (_connectionProgramFiles == null)
            {
                return null;
            }

            try
            {
                DataTable result = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT * FROM 'TYPES' WHERE `TYP_NormID`=@normId", _connectionProgramFiles);
                sqlCmd.Parameters.AddWithValue("@normId", normID);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns norm subtype name... Like Siatkówka...
        /// </summary>
        /// <param name="normSubTypID"></param>
        /// <returns></returns>
        public String NormData_GetNormSubType(String normSubTypID)
        {
            // Returns the subtype name for a SUBk_1_ID, with the same null cases as
            // NormData_GetNormType.
            if (_connection == null)
            {
                return null;
            }
            try
            {
                if (!String.IsNullOrEmpty(normSubTypID))
                {
                    SQLiteCommand getCMD = new SQLiteCommand("SELECT `SUB_Name` FROM `SUBTYPES` WHERE `SUBk_1_ID`=@subtypeId", _connection);
                    getCMD.Parameters.AddWithValue("@subtypeId", normSubTypID);
                    object cmdResult = getCMD.ExecuteScalar();
                    if (cmdResult is String)
                    {
                        return cmdResult.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typow.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }

            return null;
        }


        /// <summary>
        /// Lists the norms that have at least one type whose assignment string contains "[n]". The
        /// WHERE clause on TYPES drops norms without a matching type despite the LEFT JOIN, and
        /// DISTINCT gives one row per norm however many types match.
        /// </summary>
        public DataTable NormsData_GetNormsListForNormType(string tableType)
        {
            if (_connection == null)
            {
                return null;
            }

            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT DISTINCT NORMS.NORk_1_ID, NORMS.NOR_Name, NORMS.IsModEnabled " +
                                        " FROM NORMS LEFT JOIN TYPES ON NORMS.NORk_1_ID = TYPES.TYP_NormID " +
                                       "WHERE TYPES.AssigningTableToTypes LIKE @tableType " +
                                       "ORDER BY NORMS.NOR_Name ASC;", _connection);
                // SQLite LIKE treats only % and _ as wildcards, so the brackets are literal. With
                // tableType "3", "%[3]%" matches "[3];[14];" but not "[37];".
                sqlCmd.Parameters.AddWithValue("@tableType", "%[" + tableType + "]%");
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                // The static flag records how this query ended, for every instance.
                gettingNormsCrashed = false;
                return dataTable;
            }
            catch (Exception ex)
            {
                gettingNormsCrashed = true;
                Logger.WriteError("Problem z odczytem listy norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Removes NORMS rows with NOR_IsLocked '0'. In DeleteAndInsertNormsDatabase_v9 it runs
        /// after their children, which it cannot reach itself.
        /// </summary>
        public static void NormsDataRemoveNormsForLockedNorms(SQLiteConnection connection)
        {
            if (connection != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM NORMS WHERE NOR_IsLocked ='0';", connection);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu normy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Deletes only the norm row. RemoveNorm deletes the children first.
        /// </summary>
        public void NormsData_RemoveNorm(String normId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM NORMS WHERE NORk_1_ID =@normId;", _connection);
                    cmd.Parameters.AddWithValue("@normId", normId);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu normy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Returns every REQUIREDVALUES row from every norm.
        /// </summary>
        public DataTable NormsData_GetRequiredValuesList()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM REQUIREDVALUES;", _connection));
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy wymogów danych norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns the types of one norm whose assignment string contains "[tableType]", with the
        /// default "0" giving "%[0]%". A NULL assignment, as written by NormsData_InsertIntoTypes,
        /// never matches LIKE.
        /// </summary>
        public DataTable NormsData_GetTypesForNorm(String normId, String tableType = "0")
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT TYPk_1_ID, TYP_Name FROM TYPES " +
                   "WHERE TYP_NormID =@normId AND AssigningTableToTypes LIKE @tableType; ", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                sqlCmd.Parameters.AddWithValue("@tableType", "%[" + tableType + "]%");
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Runs the same query as NormsData_GetTypesForNorm and returns the same columns.
        /// </summary>
        public DataTable NormsData_GetNorm(String normId, String tableType = "0")
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT TYPk_1_ID, TYP_Name FROM TYPES " +
                   "WHERE TYP_NormID =@normId AND AssigningTableToTypes LIKE @tableType; ", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                sqlCmd.Parameters.AddWithValue("@tableType", "%[" + tableType + "]%");
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Substring search on type names. A % or _ typed in "like" acts as a wildcard, and
        /// SQLite's LIKE ignores case only for ASCII letters.
        /// </summary>
        public DataTable NormsData_GetTypesForNormAndName(string normId, string like)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT TYPk_1_ID, TYP_Name FROM TYPES WHERE TYP_NormID =@normId and TYP_Name Like @name;", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                sqlCmd.Parameters.Add("@name", DbType.String).Value = "%" + like + "%";
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Removes the types of every norm with NOR_IsLocked '0'. The norm rows must still exist
        /// for the subquery to find them.
        /// </summary>
        public static void NormsDataRemoveTypesForLockedNorm(SQLiteConnection connection)
        {
            if (connection != null)
            {
                try
                {
                    // Types of norms with NOR_IsLocked = '0' are treated as built-in and removed in
                    // the v9 rebuild.
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM TYPES WHERE TYP_NormID IN (SELECT NORk_1_ID FROM NORMS WHERE NOR_IsLocked ='0');", connection);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Deletes every type of one norm; RemoveNorm calls it after the subtypes are gone.
        /// </summary>
        public void NormsData_RemoveTypesForNorm(String normId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM TYPES WHERE TYP_NormID =@normId;", _connection);
                    cmd.Parameters.AddWithValue("@normId", normId);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu listy typów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Returns the id and name of each subtype under one type.
        /// </summary>
        public DataTable NormsData_GetSubtypesForType(String typeId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT SUBk_1_ID, SUB_Name FROM SUBTYPES WHERE SUB_TypeID =@typeId;", _connection);
                sqlCmd.Parameters.AddWithValue("@typeId", typeId);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns one row per tag for a subtype, from rows whose assignment is exactly "[code]"
        /// for tableTyp or is NULL. The code is the enum's integer value, so a value of 8 gives
        /// '[8]'. This is an equality test, not LIKE, so a multi-code string such as "[7];[8];"
        /// does not match.
        /// </summary>
        public DataTable Requiredvalue_forSubType(string subtypeID, Protocol.TableAndElements tableTyp)
        {
            if (_connection == null) return null;
            try
            {
                DataTable dt = new DataTable();
                // SQLite sorts NULL lowest, so ORDER BY AssigningTableToTypes DESC puts
                // table-specific rows before unassigned ones in the inner query. GROUP BY
                // REQ_TagName then leaves one row per tag, and the outer query orders the result
                // by REQ_Order.
                SQLiteCommand sqlCmd = new SQLiteCommand
                                               ("SELECT * FROM ( " +
                                                        "SELECT * FROM REQUIREDVALUES " +
                                                        "WHERE REQ_SubtypeID = @subtypeId" +
                                                         " AND (AssigningTableToTypes='[" + ((int)tableTyp).ToString() + "]' OR AssigningTableToTypes is null) " +
                                                         "ORDER BY AssigningTableToTypes DESC ,CAST(REQ_Order AS INTEGER)" +
                                                     ") GROUP BY REQ_TagName " +
                                             "ORDER BY REQ_Order" ,_connection);
                sqlCmd.Parameters.AddWithValue("@subtypeId", subtypeID);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dt);
                return dt;
            }
            catch(Exception ex)
            {
                Logger.WriteError("Problem z odczytaniem listy wamaganych wartośc. \nMESSAGE: " + ex.Message + "\nSource:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Searches the subtype names of one norm and returns each match with its type name and id.
        /// The note on wildcards and case in NormsData_GetTypesForNormAndName applies here too.
        /// </summary>
        public DataTable NormsData_GetSubtypesForTypeAndText(string like, string normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT SUBk_1_ID, SUB_Name, TYP_Name, TYPk_1_ID " +
                                                        " FROM SUBTYPES, TYPES WHERE SUB_TYPEID = TYPk_1_ID AND " +
                                                        "TYP_NormID = @normId and SUB_Name Like @name;", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                sqlCmd.Parameters.Add("@name", DbType.String).Value = "%" + like + "%";
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns every subtype of every type of one norm, with the type name and id, despite the
        /// method's singular name.
        /// </summary>
        public DataTable NormsData_GetAllSubtypesForType(String normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT SUBk_1_ID, SUB_Name, TYP_Name, TYPk_1_ID " +
                                                        " FROM SUBTYPES, TYPES WHERE SUB_TYPEID = TYPk_1_ID AND " +
                                                        "TYP_NormID = @normId;", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns one row per subtype of the norm, with the norm, type and subtype ids and names.
        /// Types without subtypes are left out.
        /// </summary>
        public DataTable GetAllInformationAboutNormFromTheDataBase(String normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT NORk_1_ID, NOR_Name, TYPk_1_ID, TYP_Name, SUBk_1_ID, SUB_Name " +
                                        "FROM NORMS, TYPES, SUBTYPES " +
                                        "WHERE  NORk_1_ID = @normId " +
                                        "AND TYP_NormID=NORk_1_ID " +
                                        "AND SUB_TYPEID = TYPk_1_ID;", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// The same join, keeping only the rows where the type name or the subtype name contains
        /// the pattern.
        /// </summary>
        public DataTable GetAllNormFromDBWhichContainPattern(String normId, String pattern)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {

                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT NORk_1_ID, NOR_Name, TYPk_1_ID, TYP_Name, SUBk_1_ID, SUB_Name " +
                                        "FROM NORMS, TYPES, SUBTYPES " +
                                        "WHERE  NORk_1_ID = @normId " +
                                        "AND TYP_NormID=NORk_1_ID " +
                                        "AND SUB_TYPEID = TYPk_1_ID " +
                                        "AND (TYP_Name LIKE @pattern OR SUB_Name LIKE @pattern) ;", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                sqlCmd.Parameters.AddWithValue("@pattern", "%" + pattern + "%");
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Removes the subtypes of every norm with NOR_IsLocked '0' through two nested subqueries,
        /// which is why it must run before the types and norms are deleted.
        /// </summary>
        public static void NormsDataRemoveSubtypesForTypesForLockedNorms(SQLiteConnection connection)
        {
            if (connection != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM SUBTYPES WHERE SUB_TypeID IN (SELECT TYPk_1_ID FROM TYPES WHERE TYP_NormID IN (SELECT NORk_1_ID FROM NORMS WHERE NOR_IsLocked ='0'));", connection);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Deletes every subtype of one type; RemoveNorm calls it after that type's required values
        /// are gone.
        /// </summary>
        public void NormsData_RemoveSubtypesForType(String typeId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM SUBTYPES WHERE SUB_TypeID =@typeId;", _connection);
                    cmd.Parameters.AddWithValue("@typeId", typeId);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Reads the required values stored under the subtype id equal to the integer value of
        /// TableAndElements.AreaSumUp, and returns the first one after changing its tag, its
        /// description (from the language file) and its value in memory. Nothing is written to the
        /// database. If there is no row, Rows[0] throws, and the catch logs and returns null.
        /// </summary>
        public DataRow AddLumOpr()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM REQUIREDVALUES WHERE REQ_SubtypeID ='" + (((int)Protocol.TableAndElements.AreaSumUp).ToString())
                                                       + "' Order by REQ_Order;", _connection));
                dataAdapter.Fill(dataTable);
                dataTable.Rows[0]["REQ_TagName"] = "ROW_LumOpr";
                dataTable.Rows[0]["REQ_Description"] = Program.Lang.ReadString("AreaSumUp", "ROW_LumOpr", "");
                dataTable.Rows[0]["REQ_Value"] = "";
                return dataTable.Rows[0];
            }
            catch (Exception ex)
            {
                Logger.WriteError("Add Lum OPR fail.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// REQ_Order is a TEXT column, so the ordering compares text.
        /// </summary>
        public DataTable NormsData_GetRequiredValuesForSubtype(String subtypeId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT * FROM REQUIREDVALUES WHERE REQ_SubtypeID =@subtypeId Order by REQ_Order;", _connection);
                sqlCmd.Parameters.AddWithValue("@subtypeId", subtypeId);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Returns every row of REQ_TEMPLATE with all columns.
        /// </summary>
        public DataTable NormsData_GetAllRequiredValuesTemplate()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM REQ_TEMPLATE ;", _connection));
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }
        /// <summary>
        /// Removes the required values of every norm with NOR_IsLocked '0', going up three levels
        /// of subqueries, which is why this delete runs first in DeleteAndInsertNormsDatabase_v9.
        /// </summary>
        public static void NormsDataRemoveRequiredValuesForSubtypesForLockedNorms(SQLiteConnection connection)
        {
            if (connection != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID IN(SELECT SUBk_1_ID FROM SUBTYPES WHERE SUB_TypeID IN(SELECT TYPk_1_ID FROM TYPES WHERE TYP_NormID IN (SELECT NORk_1_ID FROM NORMS WHERE NOR_IsLocked ='0')));", connection);
                    cmd.ExecuteNonQuery();
                }

                catch (Exception ex)
                {
                    Logger.WriteError("Problem z usuwaniem wymaganej wartości z bazy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Deletes every required value of one subtype; RemoveNorm calls it first, for each subtype
        /// in its snapshot.
        /// </summary>
        public void NormsData_RemoveRequiredValuesForSubtype(String subtypeId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand("DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID =@subtypeId;", _connection);
                    cmd.Parameters.AddWithValue("@subtypeId", subtypeId);
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z usuwaniem wymaganej wartości z bazy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Returns the norm's row, or null when the norm is missing, the connection is null, or the
        /// query fails.
        /// </summary>
        public DataRow NormsData_GetSingleNormData(String normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand("SELECT * FROM NORMS WHERE NORk_1_ID=@normId;", _connection);
                sqlCmd.Parameters.AddWithValue("@normId", normId);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    return dataTable.Rows[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych o normie.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }


        /// <summary>
        /// Runs any SQL text through an adapter. A statement without a result set returns an empty
        /// table, and errors return null after logging.
        /// </summary>
        public DataTable NormsData_ExecuteCommand(String commandString)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(new SQLiteCommand(commandString, _connection));
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Runs a parameterized statement the same way. The parameters are added to a new command
        /// on each call.
        /// </summary>
        private DataTable ExecuteCommandWithParameters(String commandString, params SQLiteParameter[] parameters)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCmd = new SQLiteCommand(commandString, _connection);
                sqlCmd.Parameters.AddRange(parameters);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sqlCmd);
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Deletes one required value by its primary key; errors are logged and swallowed.
        /// </summary>
        public void NormsData_DeleteReqValues(string id)
        {
            try
            {
                if (_connection == null)
                {
                    return;
                }
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM REQUIREDVALUES WHERE REQk_1_ID = @id;", _connection);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);

            }
        }

        /// <summary>
        /// Sets the sign and value of one required value by its key. If no row matches, the "Brak
        /// Updatu" exception reaches the caller; other errors are only logged.
        /// </summary>
        public void NormsData_UpdateRequiredValues(string id, string sign, string value, string area)
        {
            try
            {
                if (_connection == null)
                {
                    return;
                }
                SQLiteCommand cmd = new SQLiteCommand("UPDATE REQUIREDVALUES SET REQ_Sign = @sign, REQ_Value = @value WHERE REQk_1_ID = @id;", _connection);
                cmd.Parameters.AddWithValue("@sign", sign);
                cmd.Parameters.AddWithValue("@value", value);
                cmd.Parameters.AddWithValue("@id", id);
                // Zero affected rows means the id was not found, and that case is the only failure
                // passed on to the caller.
                if (cmd.ExecuteNonQuery() == 0) throw new Exception("Brak Updatu");
            }
            catch (Exception ex)
            {
                // The exception is matched by its message text to tell it apart from errors that
                // are only logged.
                if (ex.Message.Equals("Brak Updatu"))
                    throw ex;
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);

            }
        }

        /// <summary>
        /// Checks if specified column exists in specified database table.
        /// </summary>
        /// <param name="connection">SQLiteConnection</param>
        /// <param name="tableName">SQLite database table name</param>
        /// <param name="columnName">target column name</param>
        /// <returns>True if column exists. False otherwise</returns>
        public static bool NormsData_ColumnExists(SQLiteConnection connection, string tableName, string columnName)
        {
            // FIND COLUMN
            SQLiteCommand command = connection.CreateCommand();
            command.CommandText = string.Format("PRAGMA table_info('" + tableName + "')");
            SQLiteDataReader reader = command.ExecuteReader();
            int nameIndex = reader.GetOrdinal("Name");
            while (reader.Read())
            {
                // COLUMN EXISTS RETURN TRUE
                if (reader.GetString(nameIndex).Equals(columnName))
                {
                    reader.Close();
                    reader = null;
                    return true;
                }
            }
            // COLUMN NOT FOUND RETURN FALSE
            reader.Close();
            reader = null;
            return false;
        }

        /// <summary>
        /// Returns true when the connection exists and the column is already there or has just been
        /// added. Returns false when there is no connection or the ALTER fails, which is logged.
        /// </summary>
        public bool NormsData_UpdateRequiredValues_AlterAddcolumn(string columnName)
        {
            try
            {
                if (_connection != null)
                {
                    if ((!NormsData_ColumnExists(_connection, "REQUIREDVALUES", columnName)))
                    {
                        SQLiteCommand alterTableCommand = new SQLiteCommand("ALTER TABLE 'REQUIREDVALUES' ADD COLUMN '" + columnName + "' TEXT;", _connection);
                        alterTableCommand.ExecuteNonQuery();
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem aktualizacji alter table.\nFunkcja: NormsData_UpdateRequiredValues_AlterAddcolumn\n" +
                                  "MESSAGE:" + ex.Message + "\n" + 
                                  "SOURCE:" + ex.Source, true);
            }

            return false;
        }

        /// <summary>
        /// Passing true for open stores NOR_IsLocked "1", which NormsData_IsLock reads as true.
        /// Such norms fall outside GetLockedNormsList and the rebuild deletes, which select
        /// NOR_IsLocked 0. The id of the new norm is returned.
        /// </summary>
        public String NormsData_InsertIntoNorms(String name, String normType, Boolean open)
        {
            String cmd = "INSERT INTO NORMS (NOR_Name, NOR_Type, NOR_IsLocked) VALUES (@name, @normType, @isLocked);";
            this.ExecuteCommandWithParameters(cmd,
                new SQLiteParameter("@name") { Value = name },
                new SQLiteParameter("@normType") { Value = normType },
                new SQLiteParameter("@isLocked") { Value = open ? "1" : "0" });
            return LastInsertedRowId("NORMS", _connection);
        }

        /// <summary>
        /// The type is stored with a NULL AssigningTableToTypes, so the LIKE filters in
        /// NormsData_GetTypesForNorm and NormsData_GetNormsListForNormType do not find it.
        /// </summary>
        public String NormsData_InsertIntoTypes(String normId, String typeName)
        {
            String cmd = "INSERT INTO TYPES (TYP_NormID, TYP_Name) VALUES (@normId, @typeName);";
            this.ExecuteCommandWithParameters(cmd,
                new SQLiteParameter("@normId") { Value = normId },
                new SQLiteParameter("@typeName") { Value = typeName });
            return LastInsertedRowId("TYPES", _connection);
        }

        public String NormsData_InsertIntoSubTypes(String selectedType, String subtypeName)
        {
            String cmd = "INSERT INTO SUBTYPES (SUB_TypeID, SUB_Name) VALUES (@typeId, @subtypeName);";
            this.ExecuteCommandWithParameters(cmd,
                new SQLiteParameter("@typeId") { Value = selectedType },
                new SQLiteParameter("@subtypeName") { Value = subtypeName });
            // last_insert_rowid is connection-wide, so this returns the new subtype's id, provided
            // TYPES has at least one row to select over.
            return LastInsertedRowId("TYPES", _connection);
        }

        /// <summary>
        /// The query reads every REQ_TEMPLATE row, with the normType argument not included in the
        /// SQL.
        /// </summary>
        public DataTable NormsData_GetProgramRequiredValuesTemplate(String normType)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(new SQLiteCommand(
                    "SELECT REQTEM_TagName, REQTEM_Description, REQTEM_Sign, REQTEM_Value, REQTEM_Order"
                    + " FROM REQ_TEMPLATE;", _connection));
                dataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z generowaniem wymaganych wartosci dla podtypu.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        public void NormsData_GetIdForSubtypeByName(String subName, String norm)
        {
        }

        /// <summary>
        /// Copies every template row as a required value of subtypeId, one insert per row. The
        /// template is read through Program.bazaDanych.normsDatabase, while the inserts go through
        /// this instance's connection.
        /// </summary>
        public void NormsData_GenerateRequiredValuesFromProgramTemplate(String subtypeId, String normType)
        {
            if (_connection != null)
            {
                try
                {
                    DataTable templateDataTable = Program.bazaDanych.normsDatabase.NormsData_GetProgramRequiredValuesTemplate(normType);
                    SQLiteCommand insertCmd = new SQLiteCommand(_connection);
                    insertCmd.CommandText = "INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order) VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value,@REQ_Order);";
                    insertCmd.Parameters.Add("@REQ_SubtypeID", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_TagName", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Description", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Sign", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Value", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Order", System.Data.DbType.String);
                    foreach (DataRow dataRow in templateDataTable.Rows)
                    {
                        insertCmd.Parameters["@REQ_TagName"].Value = dataRow["REQTEM_TagName"].ToString();
                        insertCmd.Parameters["@REQ_Description"].Value = dataRow["REQTEM_Description"].ToString();
                        insertCmd.Parameters["@REQ_Sign"].Value = dataRow["REQTEM_Sign"].ToString();
                        insertCmd.Parameters["@REQ_Value"].Value = dataRow["REQTEM_Value"].ToString();
                        // DataRow looks up column names without regard to case when there is no
                        // exact match, so "REQTEM_ORDER" finds REQTEM_Order.
                        insertCmd.Parameters["@REQ_Order"].Value = dataRow["REQTEM_ORDER"].ToString();
                        insertCmd.Parameters["@REQ_SubtypeID"].Value = subtypeId;
                        insertCmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z generowaniem wymaganych wartosci dla podtypu.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Inserts, for subtypeId, only the template rows whose description equals valueTmp. No
        /// match inserts nothing, and several matches insert several rows.
        /// </summary>
        public void NormsData_AddDeletedRequiredValuesFromProgramTemplate(String subtypeId, String normType, String valueTmp)
        {
            if (_connection != null)
            {
                try
                {
                    DataTable templateDataTable = Program.bazaDanych.normsDatabase.NormsData_GetAllRequiredValuesTemplate();
                    SQLiteCommand insertCmd = new SQLiteCommand(_connection);
                    insertCmd.CommandText = "INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order) VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value,@REQ_Order);";
                    insertCmd.Parameters.Add("@REQ_SubtypeID", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_TagName", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Description", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Sign", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Value", System.Data.DbType.String);
                    insertCmd.Parameters.Add("@REQ_Order", System.Data.DbType.String);
                    foreach (DataRow dataRow in templateDataTable.Rows)
                    {
                        // The match is an exact, case-sensitive comparison of descriptions.
                        if (dataRow["REQTEM_Description"].ToString().Equals(valueTmp))
                        {
                            insertCmd.Parameters["@REQ_TagName"].Value = dataRow["REQTEM_TagName"].ToString();
                            insertCmd.Parameters["@REQ_Description"].Value = dataRow["REQTEM_Description"].ToString();
                            insertCmd.Parameters["@REQ_Sign"].Value = dataRow["REQTEM_Sign"].ToString();
                            insertCmd.Parameters["@REQ_Value"].Value = dataRow["REQTEM_Value"].ToString();
                            insertCmd.Parameters["@REQ_Order"].Value = dataRow["REQTEM_ORDER"].ToString();
                            insertCmd.Parameters["@REQ_SubtypeID"].Value = subtypeId;
                            insertCmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z generowaniem wymaganych wartosci dla podtypu.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                }
            }
        }

        /// <summary>
        /// Builds a NormParameter from the names of the norm, type and subtype and from the
        /// required values that Requiredvalue_forSubType picks for tableTyp. The name lookups can
        /// return null, which is stored as it is. Parse failures in the loop are not caught here.
        /// </summary>
        public NormParameter LoadParameters(int normID, int typID, int subTypID, Protocol.TableAndElements tableTyp)
        {
            NormParameter normParameters = new NormParameter();

            normParameters.NormID = normID;
            // Each name is looked up by its id turned into text, because the lookup methods take
            // strings.
            normParameters.NormName = this.NormData_GetNormName(normID.ToString());
            normParameters.TypID = typID;
            normParameters.TypName = this.NormData_GetNormType(typID.ToString());
            normParameters.SubTypeID = subTypID;
            normParameters.SubTypeName = this.NormData_GetNormSubType(subTypID.ToString());

            // A null result from a failed query would reach the loop below unchecked.
            DataTable requiredValuesDataTable = this.Requiredvalue_forSubType(subTypID.ToString(), tableTyp);
            for (int i = 0; i < requiredValuesDataTable.Rows.Count; i++)
            {
                NormParameter.RequiredValues reqVal = new NormParameter.RequiredValues();
                // Every required value gets its primary key as ReqID.
                reqVal.ReqID = Int32.Parse(requiredValuesDataTable.Rows[i]["REQk_1_ID"].ToString());
                // Enum.Parse matches the stored tag case-sensitively, so a tag that is not in
                // RequiredValueType throws to the caller.
                reqVal.typ = (NormParameter.RequiredValues.RequiredValueType)
                    Enum.Parse(typeof(NormParameter.RequiredValues.RequiredValueType),
                        requiredValuesDataTable.Rows[i]["REQ_TagName"].ToString());
                reqVal.RequiredValueName = requiredValuesDataTable.Rows[i]["REQ_Description"].ToString();
                // The stored sign text is parsed as an integer and cast to the Sign enum; the
                // numbers written by the insert methods (1, 2 and 3) become enum values this way.
                reqVal.REQ_Sign = (NormParameter.RequiredValues.Sign)int.Parse(requiredValuesDataTable.Rows[i]["REQ_Sign"].ToString());
                // A stored comma is read as the decimal separator, so "0,40" reads as 0.4 under
                // any culture.
                reqVal.Value = float.Parse(requiredValuesDataTable.Rows[i]["REQ_Value"].ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                // REQ_Order must hold an integer in text form, or int.Parse throws.
                reqVal.Order = int.Parse(requiredValuesDataTable.Rows[i]["REQ_Order"].ToString());
                normParameters.values.Add(reqVal);
            }

            return normParameters;
        }

    }
}
