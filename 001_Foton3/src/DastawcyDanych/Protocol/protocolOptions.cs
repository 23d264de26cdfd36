/*
 * Stores and reads a protocol file's key/value settings in its SQLite Settings table, and brings
 * an opened protocol's settings and norm tables up to the program's settings version. The
 * constructor takes one of two paths. A new protocol gets a rebuilt Settings table filled with the
 * program's defaults. An existing one goes through UpdateIfNeed, which compares its stored
 * VersionSettin with the program's and runs each versioned step it is behind on. Keys are
 * dot-joined strings such as table.treeID.control, and most readers log a failed query and turn
 * it, or a missing key, into null or a caller's default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.Properties;
using BraroRa;

namespace Foton3.DastawcyDanych.Protocol
{
    /// <summary>
    /// Every query runs through owner, either through its wrapper methods or through its
    /// Conneciton, so an instance is tied to one open protocol. The constructor starts the
    /// create-or-migrate work at once.
    /// </summary>
    public class protocolOptions
    {
        /// <summary>
        /// Protocol whose database this class reads and writes; it is also the object whose
        /// isModified flag the setters raise.
        /// </summary>
        private classProtokol owner;

        /// <summary>
        /// Name of the settings table, set only by CreateStructure. It stays null until that runs,
        /// which the existing-protocol path never does, and is then only used in the SetValue log
        /// line.
        /// </summary>
        private string tableName;

        /// <summary>
        /// Wersja struktury %Protocol% w postaci %int% gdzie residuum to naliczone kolejne wersje
        /// </summary>
        public int ProtocolVersionStructure
        {
            // Reads back -1 when the key is missing or its text is not an integer; the setter
            // stores the number as its decimal string.
            get { return GetValue("ProtocolVersionStructure", -1); }
            set { SetValue("ProtocolVersionStructure", value.ToString()); }
        }


        /// <summary>
        /// Drops Settings, recreates it with the program's structure command and stamps it with the
        /// program's current VersionSettin. A protocol made this way therefore reads as up to date
        /// when UpdateIfNeed next opens it.
        /// </summary>
        private void CreateStructure()
        {
            var command = new SQLiteCommand();
            command.CommandText = "DROP TABLE IF EXISTS `Settings`";
            // Dropping first means any settings already in the file are discarded before the new
            // structure is created; the same parameterless command is then reused with new text.
            owner.ExecuteNonQuery(command);


            command.CommandText = defaultSettingSQLite.polecenieStruktury;
            // tableName has to be set here because importSettingsFromProgram builds its INSERT
            // target from it right after this method returns.
            tableName = defaultSettingSQLite.tableName;
            owner.ExecuteNonQuery(command);

            SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
            command.Dispose();
        }

        /// <summary>
        /// Pobiera wartość ustawienia o przekazanym kluczu
        /// </summary>
        /// <param name="key">Klucz ustawienia</param>
        /// <returns></returns>
        public string GetValue(string key)
        {
            // Any exception, including one from the owner's ExecuteScalar, is logged with the key
            // and becomes a null result, so callers cannot tell a failed read from a missing key.
            try
            {
                var command = new SQLiteCommand();
                command.CommandText = "SELECT `SET_Value` FROM `Settings` WHERE (`SET_Key`=@SET_Key)";
                command.Parameters.Add("@SET_Key", DbType.String);
                command.Parameters["@SET_Key"].Value = key;
                // A null scalar result, as for a key that has no row, falls through to the final
                // return null.
                var retValue = owner.ExecuteScalar(command);
                command.Dispose();
                command = null;

                if (retValue != null)
                    return retValue.ToString();
            }
            catch (Exception e)
            {
                // A null key is swapped for a visible marker so the log line shows it instead of
                // an empty gap.
                if (key == null) key = "[null]";
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + e.Message, true);
            }

            return null;
        }

        /// <summary>
        /// Pobiera wszystkie ustawienia dla <paramref name="tabela"/>.<paramref name="id"/> o przekazanym kluczu
        /// </summary>
        /// <param name="tabela">Pierszy element ustawienia Tabela</param>
        /// <param name="id">ID</param>
        /// <returns>DataTable z ustawieniami</returns>
        public DataTable getAllCustomValues(string tabela, string id)
        {
            try
            {
                DataTable retDataTable = new DataTable();
                // The pattern matches every key under one table and id: for tabela "TableF03a" and
                // id "5" it is "TableF03a.5.%". In SQLite's LIKE an underscore in either part
                // would also match any single character.
                string key = tabela + "." + id + ".%";
                // Unlike the other readers, this one builds its command from owner's connection
                // and fills a DataTable with every column of the matching rows.
                var command = owner.Conneciton.CreateCommand();
                command.CommandText = "Select * FROM `Settings` where `SET_KEY` LIKE @SET_Key;";
                command.Parameters.Add("@SET_Key", DbType.String);
                command.Parameters["@SET_Key"].Value = key;
                var adapter = new SQLiteDataAdapter(command);
                adapter.Fill(retDataTable);
                return retDataTable;
            }
            catch (Exception e)
            {   
                // A failure is logged and the method returns null rather than an empty table, so
                // callers need a null check.
                Logger.WriteError("protocolOptions getAllCustomValues Fail :(" + e.Message, true);
            }

            return null;
        }

        /// <summary>
        /// Pobiera wartość ustawienia o przekazanym kluczu, w przypadku braku ustawienia zwraca wartość domyślną.
        /// </summary>
        /// <param name="key">Klucz ustawienia</param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetValue(string key, string defaultValue)
        {
            // Only a null from the one-argument GetValue, meaning a missing key or a failed read,
            // gives the default. A stored empty string is returned as it is, which UpdateIfNeed
            // relies on when it passes string.Empty.
            var retValue = GetValue(key);
            if (retValue == null) retValue = defaultValue;
            return retValue;
        }

        /// <summary>
        /// Pobiera wartość ustawienia o przekazanym kluczu jako int
        /// </summary>
        /// <param name="key">Klucz ustawienia</param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int GetValue(string key, int defaultValue)
        {
            var retValue = GetValue(key);
            if (retValue == null)
                return defaultValue;
            int intValue;
            // A missing key and text that int.TryParse rejects both give the default. For example,
            // stored "12" gives 12, while "12.5" or "abc" give defaultValue.
            if (!int.TryParse(retValue, out intValue)) return defaultValue;
            return intValue;
        }

        /// <summary>
        /// Pobiera wartość ustawienia o przekazanym kluczu jako bool
        /// </summary>
        /// <param name="key">Klucz ustawienia</param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public bool GetValue(string key, bool defaultValue)
        {
            var retValue = GetValue(key);
            if (retValue == null)
                return defaultValue;
            bool boolValue;
            // bool.TryParse accepts "True" or "false" in any letter case, so stored "1" or "yes"
            // fall back to defaultValue.
            if (!bool.TryParse(retValue, out boolValue)) return defaultValue;
            return boolValue;
        }

        /// <summary>
        /// Ustawia wartość ustawienia
        /// </summary>
        /// <param name="key">Klucz ustawienia</param>
        /// <param name="value">Wartość</param>
        public void SetValue(string key, string value)
        {
            SQLiteCommand command = null;

            try
            {
                command = new SQLiteCommand();
                // INSERT OR REPLACE updates in place only when the new row clashes with a unique
                // constraint. Overwriting therefore depends on SET_Key being unique in the table
                // built by the structure command.
                command.CommandText = "INSERT OR REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                command.Parameters.Add("@SET_Key", DbType.String);
                command.Parameters["@SET_Key"].Value = key;
                command.Parameters.Add("@SET_Value", DbType.String);
                command.Parameters["@SET_Value"].Value = value;
                // Writes an info log entry with the table name and key whenever the value equals
                // the type-name text that DataRowView.ToString returns.
                if (value == "System.Data.DataRowView") {
                    Logger.LogInfo("ProtocolOptions.SetValue: " + tableName + " - value = " + value + " & key = " + key);
                }
                owner.Execute(command);
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so the caller gets no sign that the value
                // was not saved.
                if (key == null) key = "[null]";
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + e.Message, true);
            }

            // Disposed after the try so the command is released whether or not Execute threw. The
            // null check covers an exception raised before the command existed.
            command?.Dispose();
        }

        /// <summary>
        /// Usuwa wartość ustawienia
        /// </summary>
        /// <param name="key">Klucz ustawienia</param>
        public void DeleteValue(string key)
        {
            SQLiteCommand command = null;

            try
            {
                command = new SQLiteCommand();
                // Matches the key exactly with '=', not LIKE, so no wildcard applies. Deleting a
                // key that has no row does nothing.
                command.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` = @SET_Key";
                command.Parameters.Add("@SET_Key", DbType.String);
                command.Parameters["@SET_Key"].Value = key;
                owner.Execute(command);
            }
            catch (Exception e)
            {
                if (key == null) key = "[null]";
                Logger.WriteError("defaultSettingSQLite.DeleteValue(" + key + "):" + e.Message, true);
            }

            command?.Dispose();
        }

        /// <summary>
        /// Ustawia nową szerokość kolumny
        /// </summary>
        /// <param name="tableName">Nazwa tabeli</param>
        /// <param name="opcje">Dane kolumny</param>
        public void SetColumnWidth(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                // The protocol is marked modified before the write, so the flag is raised even if
                // the conversion or the write then fails.
                owner.isModified = true;

                // Builds keys of the form table.column.width: for table X and column Name the key
                // is "X.Name.width". The pixel width passes through BraroRaTools.ConvertPixelXToMM
                // and is stored as its ToString text.
                string key = tableName.ToString() + "." + opcje.columnName + ".";
                SetValue(key + "width", BraroRaTools.ConvertPixelXToMM(opcje.width).ToString());
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user in a message box instead of being logged.
                KryptonMessageBox.Show("protocolOptions.SetColumnWidth: "+ex.Message);
            }
        }

        /// <summary>
        /// Importuje ustawienia z programu do protokołu (tylko dla podanej wartości)
        /// </summary>
        /// <param name="tableName"></param>
        public void ImportFromProgramSettingForTable(TableAndElements tableName)
        {
            // Copies one table's program defaults over the protocol's. Rows whose keys start with
            // "table." are removed, the defaults are inserted, and the table title key is synced
            // separately. A null default table stops the method before anything is changed or
            // marked modified.
            var dataTable = Program.bazaDanych.defaultProtocolSetting.GetDefaultSettingForTable(tableName);
            if (dataTable == null) throw new Exception("Can't load default setting to protocol from program!");
            owner.isModified = true;
            var _SQLiteCommand = new SQLiteCommand();
            try
            {

                _SQLiteCommand.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` LIKE @SET_Key";
                _SQLiteCommand.Parameters.Add("@SET_Key", DbType.String);
                // For table X the pattern is "X.%", so every key with that prefix is removed,
                // including column widths and per-tree control values.
                _SQLiteCommand.Parameters["@SET_Key"].Value = tableName.ToString() + ".%";
                // A false result from the delete is turned into an exception, which the catch
                // below rewraps, so no inserts run on top of rows that were not deleted.
                if (!owner.ExecuteNonQuery(_SQLiteCommand)) throw new Exception();
                _SQLiteCommand.Parameters.Clear();
                // Plain INSERT relies on the prefix delete above having cleared the keys being
                // inserted. The same parameter objects are reused and only their values change per
                // row.
                _SQLiteCommand.CommandText = "INSERT INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                _SQLiteCommand.Parameters.Add("@SET_Key", DbType.String);
                _SQLiteCommand.Parameters.Add("@SET_Value", DbType.String);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    _SQLiteCommand.Parameters["@SET_Key"].Value = dataTable.Rows[i]["SET_Key"].ToString();
                    _SQLiteCommand.Parameters["@SET_Value"].Value = dataTable.Rows[i]["SET_Value"].ToString();
                    // The return value of each insert is ignored, unlike the delete's.
                    owner.ExecuteNonQuery(_SQLiteCommand);
                }

                // The title key starts with "TableAndElements." rather than the table name, so the
                // prefix delete leaves it alone and it is handled here. An empty or missing
                // program title deletes it; any other title is copied.
                string tableTitleKey = "TableAndElements." + Enum.GetName(typeof(TableAndElements), tableName) + ".Title";
                string tableTitleValue = Program.bazaDanych.defaultProtocolSetting.GetValue(tableTitleKey, null);
                if (string.IsNullOrEmpty(tableTitleValue))
                {
                    DeleteValue(tableTitleKey);
                }
                else
                {
                    SetValue(tableTitleKey, tableTitleValue);
                }


            }
            catch (Exception ex)
            {
                // Every failure leaves as a new plain Exception that carries only the original
                // message.
                throw new Exception("Error in ImportFromProgramSettingForTable: " + ex.Message);
            }
        }

        /// <summary>
        /// Pobiera datę kolejnego badania dla tabeli
        /// </summary>
        /// <param name="treeID"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public string GetNextDataTestForTable(long treeID, TableAndElements tableName)
        {
            // Key order here is TableNextTestDate.treeID.table, unlike the table.treeID.control
            // order used for custom controls. For tree 7 and table X the key is
            // "TableNextTestDate.7.X", and a missing date comes back as null.
            string key = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();
            return GetValue(key);
        }

        /// <summary>
        /// Ustawia datę kolejnego badania dla tabeli
        /// </summary>
        /// <param name="treeID"></param>
        /// <param name="tableName"></param>
        /// <param name="nextDate"></param>
        public void SetNextDataTestForTable(long treeID, TableAndElements tableName, string nextDate)
        {
            string key = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();
            owner.isModified = true;
            // A null or empty date removes the key rather than storing empty text, so the absence
            // of the key means "no next date". The modified flag is raised in both cases.
            if (string.IsNullOrEmpty(nextDate))
            {
                DeleteValue(key);
                return;
            }

            SetValue(key, nextDate);
        }

        /// <summary>
        /// Ustawia Tekst dla danego TableID i elementu
        /// </summary>
        /// <param name="treeID"></param>
        /// <param name="tableName"></param>
        /// <param name="controlName"></param>
        /// <param name="value"></param>
        public void SetCustomControlValue(long treeID, TableAndElements tableName, string controlName, string value)
        {
            // For tree 7, table X and control Label the key is "X.7.Label". Null or empty text
            // deletes the key, as for next-test dates.
            string key = tableName.ToString() + "." + treeID.ToString() + "." + controlName;

            owner.isModified = true;
            if (string.IsNullOrEmpty(value))
            {
                DeleteValue(key);
                return;
            }

            SetValue(key, value);
        }

        /// <summary>
        /// Zwraca ustawienie dla danych TableID i elementu
        /// </summary>
        /// <param name="treeID"></param>
        /// <param name="tableName"></param>
        /// <param name="controlName"></param>
        public string GetCustomControlValue(long treeID, TableAndElements tableName, string controlName)
        {
            // Reads the key SetCustomControlValue writes. It returns null when the value is unset,
            // because that setter never stores empty text.
            string key = tableName.ToString() + "." + treeID.ToString() + "." + controlName;
            return GetValue(key);
        }

        /// <summary>
        /// Zwraca wszystkie ustawienia dla TableName i TableID
        /// </summary>
        /// <param name="treeID"></param>
        /// <param name="tableName"></param>
        public DataTable GetAllCustomControlValue(long treeID, TableAndElements tableName)
        {
            // For tree 7 and table X the pattern is "X.7.%". It matches "X.7.Label" but not
            // "X.70.Label", because the dot after the id is literal.
            string key = tableName.ToString() + "." + treeID.ToString() + ".%";

            try
            {
                // Only SET_Value is selected, so the returned table has one column and no key
                // showing which control a value came from. With no ORDER BY, rows come in whatever
                // order SQLite yields.
                var command = new SQLiteCommand
                {
                    CommandText = "SELECT `SET_Value` FROM `Settings` WHERE (`SET_Key` Like @SET_Key)",
                    Parameters = { { "@SET_Key", DbType.String } }
                };

                command.Parameters["@SET_Key"].Value = key;
                command.Connection = owner.Conneciton;
                var adapter = new SQLiteDataAdapter(command);
                DataTable retValue = new DataTable();
                adapter.Fill(retValue);
                adapter.Dispose();
                command.Dispose();
                return retValue;

            }
            catch (Exception e)
            {
                if (key == null) key = "[null]";
                Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + e.Message, true);
            }

            return null;
        }

        /// <summary>
        /// Checks whether a next-test date is saved for any of the given tables. The % stands in
        /// the tree-id position of the key, so a date saved under any tree id counts. It returns
        /// true at the first table with a count above zero and false for an empty list. A failing
        /// query for one table is ignored and the next table is tried.
        /// </summary>
        public bool ExistsNextDataTestForAnyTableInTreeElement(List<TableAndElements> listaTabel)
        {
            for (int i = 0; i < listaTabel.Count; i++)
            {
                string key = "TableNextTestDate.%." + listaTabel[i].ToString();
                try
                {

                    var command = new SQLiteCommand();
                    command.CommandText = "SELECT COUNT(*) FROM `Settings` WHERE (`SET_Key` LIKE @SET_Key)";
                    command.Parameters.Add("@SET_Key", DbType.String);
                    command.Parameters["@SET_Key"].Value = key;
                    var retValue = owner.ExecuteScalar(command);
                    command.Dispose();
                    command = null;

                    // COUNT(*) is taken as a long; any other result type counts as no match.
                    if (retValue is Int64 && ((long)retValue) > 0)
                        return true;
                }
                catch (Exception)
                {}
            }
            return false;
        }

        /// <summary>
        /// With createNew the Settings table is rebuilt from program defaults; otherwise the
        /// existing file is checked and migrated. Both happen during construction, so a caller gets
        /// the instance only after that work finishes, or the exception escapes.
        /// </summary>
        public protocolOptions(classProtokol _owner, bool createNew)
        {
            owner = _owner;
            if (createNew)
            {
                importSettingsFromProgram();
            }
            else
            {
                UpdateIfNeed();
            }
        }

        /// <summary>
        /// Rebuilds Settings and fills it with every program default. An undo save point is taken
        /// before any change. The drop-and-create runs in one transaction and the bulk insert in a
        /// second. Throws when the program defaults cannot be loaded.
        /// </summary>
        public void importSettingsFromProgram()
        {
            owner.UNDOSaveAllPoint();
            var _SQLiteCommand = new SQLiteCommand();
            _SQLiteCommand.CommandText = "BEGIN TRANSACTION;";
            owner.ExecuteNonQuery(_SQLiteCommand);

            CreateStructure();


            _SQLiteCommand.CommandText = "END TRANSACTION;";
            owner.ExecuteNonQuery(_SQLiteCommand);


            _SQLiteCommand.CommandText = "BEGIN TRANSACTION;";
            owner.ExecuteNonQuery(_SQLiteCommand);
            // Defaults are read only after the new structure exists, and the INSERT target comes
            // from tableName, which CreateStructure has just set.
            var dataTable = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
            if (dataTable == null) throw new Exception("Can't load default setting to protocol from program!");
            // One command is reused for every row: its two parameters are added once and only
            // their values change per row, all inside the second transaction.
            _SQLiteCommand.CommandText = "INSERT INTO `" + tableName + "` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            _SQLiteCommand.Parameters.Add("@SET_Key", DbType.String);
            _SQLiteCommand.Parameters.Add("@SET_Value", DbType.String);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                _SQLiteCommand.Parameters["@SET_Key"].Value = dataTable.Rows[i]["SET_Key"].ToString();
                _SQLiteCommand.Parameters["@SET_Value"].Value = dataTable.Rows[i]["SET_Value"].ToString();
                owner.ExecuteNonQuery(_SQLiteCommand);
            }
            _SQLiteCommand.CommandText = "END TRANSACTION;";
            owner.ExecuteNonQuery(_SQLiteCommand);
        }

        /// <summary>
        /// Migrates an existing protocol. A missing or unreadable VersionSettin counts as 0, so
        /// such a file runs every step. When behind, it first refreshes settings from program
        /// defaults, then runs steps gated on the stored version (11, 13 to 17, then 18 to 20), and
        /// only then stores the program's version. A file newer than the program is not migrated.
        /// Last, whatever the version, a NORMS table lacking IsModEnabled triggers the 18 to 20
        /// steps.
        /// </summary>
        private void UpdateIfNeed()
        {
            int protocolVersion = this.GetValue("VersionSettin", 0);
            if (protocolVersion < Program.bazaDanych.defaultProtocolSetting.VersionSettin)
            {
                using (var _SQLiteCommand = owner.Conneciton.CreateCommand())
                {

                    _SQLiteCommand.CommandText = "";
                    owner.ExecuteNonQuery(_SQLiteCommand);
                }

           
                // Every program default is compared with the value stored under the same key in
                // this protocol.
                var dataTable = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
                

                // The status text comes from the interface language file, with %1% replaced by the
                // protocol's file name.
                string filename = Program.interfaceLang.ReadString(Program.mainForm.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", System.IO.Path.GetFileName(owner.FileName));
                decimal iterator = 0;
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Reading with string.Empty as the default folds a missing key and an empty
                    // stored value into the "" case, which writes the default.
                    string tmpValue = GetValue(dataTable.Rows[i]["SET_Key"].ToString(), string.Empty);
                    switch (tmpValue)
                    {
                        case "":
                            SetValue(dataTable.Rows[i]["SET_Key"].ToString(), dataTable.Rows[i]["SET_Value"].ToString());
                            break;
                        default:

                            // Otherwise the default is written only if the key text contains the
                            // stored value, or if the key ends with "lock". For key
                            // "X.Name.width", a stored "25" is kept, while a stored "width" would
                            // be reset to the default.
                            if (dataTable.Rows[i]["SET_Key"].ToString().Contains(tmpValue))
                            {
                                SetValue(dataTable.Rows[i]["SET_Key"].ToString(), dataTable.Rows[i]["SET_Value"].ToString());
                                break;
                            }
                            string TMPkluczKKKKKKKKKOLUMN = dataTable.Rows[i]["SET_Key"].ToString();
                            if (TMPkluczKKKKKKKKKOLUMN.EndsWith("lock"))
                            {
                                string TMPkluczValue = dataTable.Rows[i]["SET_Value"].ToString();
                                SetValue(TMPkluczKKKKKKKKKOLUMN, TMPkluczValue);
                            }
                            break;
                    }

                    // The status bar is refreshed once every 101 rows, because the counter is
                    // incremented before the test and reset to 0 after a refresh. With 1000 rows
                    // the first refresh comes at i = 100 and shows 100/1000 as "10%"; the next
                    // comes at i = 201 and shows "20%".
                    iterator++;
                    if (iterator > 100)
                    {
                        Program.mainForm.ShowStatusBarText(filename + " - " + (((decimal)i / dataTable.Rows.Count).ToString("P0")));
                        iterator = 0;
                    }
                }

                using (var _SQLiteCommand = owner.Conneciton.CreateCommand())
                {
                    _SQLiteCommand.CommandText = "END TRANSACTION;";
                    owner.ExecuteNonQuery(_SQLiteCommand);
                }

                var cmd = owner.Conneciton.CreateCommand();
                // The TableF03 split below runs only when that table still exists and the stored
                // version is below 11.
                cmd.CommandText = "SELECT Count(*) FROM main.sqlite_master where type ='table' and name='TableF03';";
                var x = cmd.ExecuteScalar();
                // If the count cannot be read or parsed as an int, the split is skipped without
                // error.
                if (x != null)
                {
                    int tmp;
                    if (int.TryParse(x.ToString(), out tmp))
                    {
                        if (tmp > 0 && protocolVersion < 11)
                        {
                            cmd.CommandText = "BEGIN TRANSACTION";
                            cmd.ExecuteNonQuery();
                            // Creates the three tables that take over TableF03's rows, all with
                            // the same columns. IF NOT EXISTS lets them already be present.
                            cmd.CommandText = "CREATE TABLE IF NOT EXISTS `TableF03a`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "CREATE TABLE IF NOT EXISTS `TableF03b`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "CREATE TABLE IF NOT EXISTS `TableF03c`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                            cmd.ExecuteNonQuery();

                            DataTable dtUnikalne = new DataTable();
                            // Each tree id is handled on its own: its rows are read in TAB_Index
                            // order and split at three header rows found by their TAB_Name.
                            cmd.CommandText = "Select DISTINCT `TAB_TreID` from `TableF03`;";
                            var FAdapter = new SQLiteDataAdapter(cmd);
                            FAdapter.Fill(dtUnikalne);
                            foreach (DataRow drTreeIDs in dtUnikalne.Rows)
                            {
                                DataTable dtFilteredF06 = new DataTable();
                                cmd.CommandText = "Select * from `TableF03` where `TAB_TreID` = " + drTreeIDs["TAB_TreID"].ToString() + " order by `TAB_Index`";
                                var FFAdapter = new SQLiteDataAdapter(cmd);
                                FFAdapter.Fill(dtFilteredF06);
                                // Each tree id must have all three header rows. An empty Select
                                // result makes the [0] index throw, and nothing in this method
                                // catches it.
                                int TabIndexStart1 = int.Parse(dtFilteredF06.Select("TAB_Name = 'Obszar zadania'")[0]["TAB_Index"].ToString());
                                int TabIndexStart2 = int.Parse(dtFilteredF06.Select("TAB_Name ='Obszar bezp. otoczenia'")[0]["TAB_Index"].ToString());
                                int TabIndexStart3 = int.Parse(dtFilteredF06.Select("TAB_Name ='Obszar tła'")[0]["TAB_Index"].ToString());
                                int newTabIndex = 0;
                                bool stage2 = false;
                                // The three Basic* settings of the old table are copied to each
                                // new table for the same tree id. ExecuteScalar returns null when
                                // a key is missing, and that null is saved as it is.
                                cmd.CommandText = "Select `SET_Value` from `Settings` where `SET_Key` = 'TableF03." +
                                                  drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingNormId'";
                                object x2 = cmd.ExecuteScalar();
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingNormId", x2?.ToString());
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingNormId", x2?.ToString());
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingNormId", x2?.ToString());


                                cmd.CommandText = "Select `SET_Value` from `Settings` where `SET_Key` = 'TableF03." +
                                                  drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingTypeId'";
                                x2 = cmd.ExecuteScalar();
                               SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingTypeId", x2?.ToString());
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingTypeId", x2?.ToString());
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingTypeId", x2?.ToString());


                                cmd.CommandText = "Select `SET_Value` from `Settings` where `SET_Key` = 'TableF03." +
                                                  drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingSubtypeId'";
                                x2 = cmd.ExecuteScalar();
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingSubtypeId", x2?.ToString());
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingSubtypeId", x2?.ToString());
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".BasicSettingSubtypeId", x2?.ToString());

                                foreach (DataRow drF06Rows in dtFilteredF06.Rows)
                                {
                                    // Parameters are cleared per row because each insert adds its
                                    // own six.
                                    cmd.Parameters.Clear();
                                    var Tab = (Int64)drF06Rows["TAB_Index"];
                                    // Rows strictly between the first and second header go to
                                    // TableF03a, rows between the second and third go to
                                    // TableF03b, and rows after the third go to TableF03c. Header
                                    // rows and anything before the first header are not copied.
                                    if (Tab > TabIndexStart1 && Tab < TabIndexStart2)
                                    {
                                        // newTabIndex goes both into TAB_Index, written into the
                                        // SQL text, and into TAB_1 through @tab. TAB_RowTyp is
                                        // always 1.
                                        cmd.CommandText = "Insert into `TableF03a` (`TAB_TreID`,`TAB_RowTyp`,`TAB_Index`,`TAB_1` ,`TAB_Name`,`TAB_Em`,`TAB_Evaluate`,`TAB_Warnings`) values(@id,1," + newTabIndex.ToString() + ",@tab,@name,@em,@eval,@warnings);";
                                        cmd.Parameters.Add("@tab", DbType.Int64).Value = newTabIndex;
                                        cmd.Parameters.Add("@id", DbType.Int64).Value = drF06Rows["TAB_TreID"];
                                        cmd.Parameters.Add("@name", DbType.String).Value = drF06Rows["TAB_Name"].ToString();
                                        cmd.Parameters.Add("@em", DbType.String).Value = drF06Rows["TAB_Em"].ToString();
                                        cmd.Parameters.Add("@eval", DbType.String).Value = drF06Rows["TAB_Evaluate"].ToString();
                                        cmd.Parameters.Add("@warnings", DbType.String).Value = drF06Rows["TAB_Warnings"].ToString();
                                        cmd.ExecuteNonQuery();
                                    }
                                    else if (Tab > TabIndexStart2 && Tab < TabIndexStart3)
                                    {
                                        // The counter restarts at 0 on the first row of the second
                                        // area, and again on the first row of the third if the
                                        // second had rows. Trace with headers at TAB_Index 0, 3
                                        // and 5 and data at 1, 2, 4 and 6: rows 1 and 2 go to
                                        // TableF03a as 1 and 2, row 4 goes to TableF03b as 0, and
                                        // row 6 goes to TableF03c as 0.
                                        if (newTabIndex > 0 && !stage2)
                                        {
                                            newTabIndex = 0;
                                            stage2 = true;
                                        }
                                        cmd.CommandText = "Insert into `TableF03b` (`TAB_TreID`,`TAB_RowTyp`,`TAB_Index`,`TAB_1` ,`TAB_Name`,`TAB_Em`,`TAB_Evaluate`,`TAB_Warnings`) values(@id,1," + newTabIndex.ToString() + ",@tab,@name,@em,@eval,@warnings);";
                                        cmd.Parameters.Add("@id", DbType.Int64).Value = drF06Rows["TAB_TreID"];
                                        cmd.Parameters.Add("@tab", DbType.Int64).Value = newTabIndex;
                                        cmd.Parameters.Add("@name", DbType.String).Value = drF06Rows["TAB_Name"].ToString();
                                        cmd.Parameters.Add("@em", DbType.String).Value = drF06Rows["TAB_Em"].ToString();
                                        cmd.Parameters.Add("@eval", DbType.String).Value = drF06Rows["TAB_Evaluate"].ToString();
                                        cmd.Parameters.Add("@warnings", DbType.String).Value = drF06Rows["TAB_Warnings"].ToString();
                                        cmd.ExecuteNonQuery();
                                    }
                                    else if (Tab > TabIndexStart3)
                                    {
                                        // If no row reached TableF03b, stage2 is still false and
                                        // TableF03c continues the running count instead of
                                        // restarting.
                                        if (newTabIndex > 0 & stage2)
                                        {
                                            newTabIndex = 0;
                                            stage2 = false;
                                        }
                                        cmd.CommandText = "Insert into `TableF03c` (`TAB_TreID`,`TAB_RowTyp`,`TAB_Index`,`TAB_1` ,`TAB_Name`,`TAB_Em`,`TAB_Evaluate`,`TAB_Warnings`) values(@id,1," + newTabIndex.ToString() + ",@tab,@name,@em,@eval,@warnings);";
                                        cmd.Parameters.Add("@id", DbType.Int64).Value = drF06Rows["TAB_TreID"];
                                        cmd.Parameters.Add("@tab", DbType.Int64).Value = newTabIndex;
                                        cmd.Parameters.Add("@name", DbType.String).Value = drF06Rows["TAB_Name"].ToString();
                                        cmd.Parameters.Add("@em", DbType.String).Value = drF06Rows["TAB_Em"].ToString();
                                        cmd.Parameters.Add("@eval", DbType.String).Value = drF06Rows["TAB_Evaluate"].ToString();
                                        cmd.Parameters.Add("@warnings", DbType.String).Value = drF06Rows["TAB_Warnings"].ToString();
                                        cmd.ExecuteNonQuery();
                                    }
                                    // The counter advances for every row, copied or not, so
                                    // skipped header rows still use up a number.
                                    newTabIndex++;
                                }


                                // Old per-area values carry their area key as a prefix, which is
                                // stripped before saving under the new table's key. For example,
                                // "area1ROW_AverageE;X" becomes "X". A missing key gives null
                                // here, which is saved as it is.
                                string x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area1ROW_AverageE");
                                x3 = x3?.Replace("area1ROW_AverageE;", "");
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_AverageE", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area2ROW_AverageE");
                                x3 = x3?.Replace("area2ROW_AverageE;", "");
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_AverageE", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area3ROW_AverageE");
                                x3 = x3?.Replace("area3ROW_AverageE;", "");
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_AverageE", x3);


                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area1ROW_Uy");
                                x3 = x3?.Replace("area1ROW_Uy;", "");
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Uy", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area2ROW_Uy");
                                x3 = x3?.Replace("area2ROW_Uy;", "");
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Uy", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area3ROW_Uy");
                                x3 = x3?.Replace("area3ROW_Uy;", "");
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Uy", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area1ROW_UGR");
                                x3 = x3?.Replace("area1ROW_UGR;", "");
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_UGR", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area2ROW_UGR");
                                x3 = x3?.Replace("area2ROW_UGR;", "");
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_UGR", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area3ROW_UGR");
                                x3 = x3?.Replace("area3ROW_UGR;", "");
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_UGR", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area1ROW_Ra");
                                x3 = x3?.Replace("area1ROW_Ra;", "");
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Ra", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area2ROW_Ra");
                                x3 = x3?.Replace("area2ROW_Ra;", "");
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Ra", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area3ROW_Ra");
                                x3 = x3?.Replace("area3ROW_Ra;", "");
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Ra", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area1ROW_LumOpr");
                                x3 = x3?.Replace("area1ROW_LumOpr;", "");
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_LumOpr", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area2ROW_LumOpr");
                                x3 = x3?.Replace("area2ROW_LumOpr;", "");
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_LumOpr", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area3ROW_LumOpr");
                                x3 = x3?.Replace("area3ROW_LumOpr;", "");
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_LumOpr", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area1ROW_Evaluate");
                                x3 = x3?.Replace("area1ROW_Evaluate;", "");
                                SetValue("TableF03a." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Evaluate", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area2ROW_Evaluate");
                                x3 = x3?.Replace("area2ROW_Evaluate;", "");
                                SetValue("TableF03b." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Evaluate", x3);

                                x3 = GetValue("TableF03." + drTreeIDs["TAB_TreID"].ToString() + ".area3ROW_Evaluate");
                                x3 = x3?.Replace("area3ROW_Evaluate;", "");
                                SetValue("TableF03c." + drTreeIDs["TAB_TreID"].ToString() + ".ROW_Evaluate", x3);

                            }


                            // These deletions come after the loop because the loop still reads the
                            // old TableF03 rows and TableF03.* settings. Keys for TableF03a and
                            // its siblings survive the settings delete, because that pattern needs
                            // the dot directly after TableF03.
                            cmd.CommandText = "Delete From `TableF03`";
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "DROP TABLE `TableF03`";
                            cmd.ExecuteNonQuery();


                            cmd.CommandText = "Delete From `Settings` where `SET_Key` like 'TableF03.%'";
                            cmd.ExecuteNonQuery();


                            cmd.CommandText = "END TRANSACTION;";
                            cmd.ExecuteNonQuery();
                        }
                    }
                }


                if (protocolVersion < 13)
                {
                    // Replaces the whole AssigningTableToTypes list with a fixed one for norm 1's
                    // types other than type 200; this runs for any stored version below 13.
                    cmd.CommandText = "Update TYPES SET AssigningTableToTypes = '[3];[14];[15];[37];[38];[43];[44];' WHERE TYP_NormID = '1' AND TYPk_1_ID != 200";
                    cmd.ExecuteNonQuery();
                }

                //zwieksza do 14 - Lista norm i normyPrzejsciowNaOdbiorze
                if (protocolVersion < 14)
                {
                    
                    // UpdateNorms edits NORMS, TYPES, SUBTYPES and REQUIREDVALUES through cmd. The
                    // legal acts lines that follow act on Program.protokol's connection, not on
                    // owner's.
                    UpdateNorms(cmd);
                    Program.protokol.legalActs = new Foton3.DastawcyDanych.BazaDanych.LegalActs.LegalActsDataHandler(Program.protokol.Conneciton, true);
                    Program.protokol.legalActs.AddLegalAct("WR-D-41-4 Wytyczne projektowania infrastruktury dla pieszych. Część 4: Projektowanie oświetlenia przejść dla pieszych", true, true);
                }
                if (protocolVersion < 15)
                {
                    // The steps for 15, 16 and 17 each hand Program.protokol's connection to a
                    // ProgramNormsDataHandler routine; a file below 15 runs all three in order.
                    Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.InsertNormsDatabase_v10(Program.protokol.Conneciton);
                    Program.protokol.legalActs = new Foton3.DastawcyDanych.BazaDanych.LegalActs.LegalActsDataHandler(Program.protokol.Conneciton, true);
                    Program.protokol.legalActs.AddLegalAct("PN-84 E-02035 Urządzenia elektroenergetyczne. Oświetlenie elektryczne obiektów energetycznych.", true, true);
                }
                if (protocolVersion < 16)
                {
                    Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.FixReqValuesForFireProtection(Program.protokol.Conneciton);
                }
                if (protocolVersion < 17)
                {
                    Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.FixMissingNormTypesForPN_EN_12464_2(Program.protokol.Conneciton);
                }

                // Receives the originally stored version, so only the 18 to 20 steps this file is
                // behind on run.
                Do18to20versions(protocolVersion);

                
                // w nowej kazdej wersji po wszystkim bedzie
                SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
                // The version was stamped only after every step above returned, so an exception in
                // any step leaves the old number and the migration runs again on the next open.
                owner.isModified = true;
            }
            else if (protocolVersion > Program.bazaDanych.defaultProtocolSetting.VersionSettin)
            {
                // A file saved by a newer program is left unchanged; answering Yes only starts the
                // program update dialog.
                if(KryptonMessageBox.Show(Program.Lang.ReadString("Other", "neuerRaportenDetection", "Update required"), "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    About.About.RunFrmUpdate(Program.Lang.WczytajJezyk(), About.About.Programs.Program, System.Windows.Forms.Application.ProductVersion);
                }
            }
            // Runs whenever an existing protocol is opened, after either branch. A NORMS table
            // without IsModEnabled gets the 18, 19 and 20 steps even when its stored version is
            // current.
            if (!Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.NormsData_ColumnExists(owner.Conneciton, "NORMS", "IsModEnabled")) // Dodanie "Modernizacja"
            {
                Do18to20versions(17);
            }
        }

        /// <summary>
        /// Runs, in that order, each of the steps for versions 18, 19 and 20 that currentVersion is
        /// below; passing 17 runs all three.
        /// </summary>
        private void Do18to20versions(int currentVersion)
        {
            if (currentVersion < 18)
            {
                // Builds a new legal acts handler from the language-specific DATA folder under the
                // program's directory and runs its manual update against Program.protokol's
                // connection.
                Program.protokol.legalActs = new Foton3.DastawcyDanych.BazaDanych.LegalActs.LegalActsDataHandler(Program.protokol.Conneciton, Program.katalogEXE + @"DATA\" + Program.interfaceLang.WczytajJezyk(), false);
                Program.protokol.legalActs.ManualUpdate();

                try
                {
                    Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.UpdateNormsDatabase_v14(owner.Conneciton);
                }
                catch(Exception)
                {
                    // Wpis może wystąpić przy tworzeniu nowego protokołu, ale to nie jest błąd
                }
            }
            if (currentVersion < 19)
            {
                // The renames and the norm rebuild run only when REQUIREDVALUES lacks
                // AssigningTableToTypes. A file that already has that column skips this step even
                // if its version is lower.
                if (!Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.NormsData_ColumnExists(owner.Conneciton, "REQUIREDVALUES", "AssigningTableToTypes"))
                {
                    using (var _cmd = owner.Conneciton.CreateCommand())
                    {
                        // Several UPDATE statements share one CommandText, and System.Data.SQLite
                        // runs each statement in the text in turn. Each replaces a bare norm name
                        // with a longer name that carries a suffix.
                        _cmd.CommandText = "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 12464-2:2014-05' WHERE NOR_Name = 'PN-EN 12464-2';";
                        _cmd.CommandText += "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 12464-1:2012' WHERE NOR_Name = 'PN-EN 12464-1';";
                        _cmd.CommandText += "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 1838:2013-11' WHERE NOR_Name = 'PN-EN 1838';";

                        _cmd.CommandText += "UPDATE 'NORMS' SET NOR_Name = 'PN-EN 12193:2008' WHERE NOR_Name = 'PN-EN-12193-2008';";

                        _cmd.ExecuteNonQuery();
                        owner.ExecuteNonQuery(_cmd);
                    }
                    // W poniższym zostaje zaktualizowana baza norm/typów/podtypów
                    Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.RedoForProtocolDeleteAndInsertNormsDatabase_v9(owner.Conneciton);
                    Foton3.DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler.UpdateNormsDatabase_v14(owner.Conneciton);
                }
            }
            if (currentVersion < 20)
            {
                // Step 20 loads the saved type and subtype settings, all of TYPES and all of
                // SUBTYPES into memory once. The checks below query these copies, so writes made
                // in the loop do not change them.
                var settingsIDs = new DataTable();
                using (var cmd = owner.Conneciton.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM 'Settings' WHERE (`SET_Key` LIKE '%.SettingsTypeId' OR `SET_Key` LIKE '%.SettingsSubtypeId');";
                    var adapt = new SQLiteDataAdapter(cmd);
                    adapt.Fill(settingsIDs);
                }
                var typesFromNorm = new DataTable(); // Do porównania
                using (var cmd = owner.Conneciton.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM 'TYPES';";
                    var adapt = new SQLiteDataAdapter(cmd);
                    adapt.Fill(typesFromNorm);
                }
                var subtypesFromNorm = new DataTable(); // Do porównania
                using (var cmd = owner.Conneciton.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM 'SUBTYPES';";
                    var adapt = new SQLiteDataAdapter(cmd);
                    adapt.Fill(subtypesFromNorm);
                }

                using (var cmd = owner.Conneciton.CreateCommand())
                {
                    try
                    {
                        var modifiedProtocols  = new DataTable();
                        // Each SettingsNormId key has the form table.treeID.SettingsNormId and
                        // names one table of one tree element whose saved type and subtype are
                        // checked against that norm.
                        cmd.CommandText = "SELECT * FROM 'Settings' WHERE `SET_Key` LIKE '%.SettingsNormId';";
                        var adapt = new SQLiteDataAdapter(cmd);
                        adapt.Fill(modifiedProtocols);

                        System.Text.StringBuilder modifiedObjects = new System.Text.StringBuilder();
                        // All writes run in one transaction. Any exception reaches the catch below
                        // before Commit, so disposing the transaction rolls every write back and
                        // the error is only logged.
                        using (var transaction = owner.Conneciton.BeginTransaction())
                        {
                            cmd.Transaction = transaction;

                            foreach (System.Data.DataRow item in modifiedProtocols.Rows)
                            {
                                string[] keyTypes = item["SET_Key"].ToString().Split('.');
                                // The first key part must be a TableAndElements name, the second
                                // an integer, and the value an integer norm id. Otherwise parsing
                                // throws and the whole step is rolled back.
                                TableAndElements TType = (TableAndElements)Enum.Parse(typeof(TableAndElements), keyTypes[0]);
                                int protocolID = int.Parse(keyTypes[1]);
                                int normFromProtocol = int.Parse(item["SET_Value"].ToString());

                                // The rows are ordered by SETk_1_ID descending. Further down, the
                                // subtype and type rows are picked by their key suffix.
                                DataRow[] typeData1 = settingsIDs.Select("SET_Key LIKE '" + keyTypes[0] + "." + keyTypes[1] + ".SettingsSubtypeId' OR SET_Key LIKE '" + keyTypes[0] + "." + keyTypes[1] + ".SettingsTypeId'", "SETk_1_ID DESC");
                                // Unless both type and subtype are saved, the lowest-id type of
                                // this norm assigned to this table is saved, together with that
                                // type's lowest-id subtype.
                                if (typeData1.Length < 2)
                                {
                                    // In the DataTable filter, [[] and []] stand for literal
                                    // brackets, so for table value 14 the list must contain
                                    // "[14]": it matches "[3];[14];" but not "[140];".
                                    // CopyToDataTable throws when nothing matches, so a norm with
                                    // no type for this table aborts and rolls back the whole step.
                                    DataTable newTypes = typesFromNorm.Select(
                                        string.Format("TYP_NormID ={0} AND AssigningTableToTypes LIKE '%[[]{1}[]]%'", normFromProtocol, (int)TType),
                                        "TYPk_1_ID ASC").CopyToDataTable();
                                    // Values are formatted straight into the SQL text. INSERT OR
                                    // REPLACE adds the missing key or overwrites the one already
                                    // there.
                                    cmd.CommandText = string.Format("INSERT OR REPLACE INTO 'Settings' (`SET_KEY`,`SET_Value`) VALUES ('{0}.{1}.SettingsTypeId',{2});", TType.ToString(), protocolID, newTypes.Rows[0]["TYPk_1_ID"]);
                                    cmd.ExecuteNonQuery();
                                    // The subtype saved is the lowest-id subtype of the chosen
                                    // type; a type without subtypes makes CopyToDataTable throw.
                                    DataTable newSubtypes = subtypesFromNorm.Select(String.Format("SUB_TypeID ={0}", newTypes.Rows[0]["TYPk_1_ID"]),
                                        "SUBk_1_ID ASC").CopyToDataTable();
                                    cmd.CommandText = string.Format("INSERT OR REPLACE INTO 'Settings' (`SET_KEY`,`SET_Value`) VALUES ('{0}.{1}.SettingsSubtypeId',{2});", TType.ToString(), protocolID, newSubtypes.Rows[0]["SUBk_1_ID"]);
                                    cmd.ExecuteNonQuery();

                                    // Only tree ids with a non-empty path are listed in the
                                    // report. An entry is the path plus the table's localized
                                    // name, with the enum name as fallback.
                                    string fullpath = owner.ObiectTree.GetFullStringPathTo(protocolID);
                                    if (!string.IsNullOrEmpty(fullpath))
                                    {
                                        modifiedObjects.AppendLine(fullpath + " - " + Program.interfaceLang.ReadString("TableAndElements", Enum.GetName(typeof(TableAndElements), TType), Enum.GetName(typeof(TableAndElements), TType)));
                                    }

                                    newSubtypes.Dispose();
                                }
                                else
                                {
                                    // Each row is picked by its key suffix, ignoring letter case,
                                    // since both rows share the same table and id prefix.
                                    DataRow typeDataNorm = Array.Find(typeData1, r => r["SET_Key"].ToString().EndsWith(".SettingsSubtypeId", StringComparison.OrdinalIgnoreCase));
                                    DataRow typeData2 = Array.Find(typeData1, r => r["SET_Key"].ToString().EndsWith(".SettingsTypeId", StringComparison.OrdinalIgnoreCase));
                                    ValidateTypeAndSubtype(cmd, TType, normFromProtocol, int.Parse(typeData2["SET_Value"].ToString()), int.Parse(typeDataNorm["SET_Value"].ToString()), protocolID, typesFromNorm, subtypesFromNorm, modifiedObjects);
                                    // DoEvents lets the window process messages between protocols
                                    // during a long run.
                                    System.Windows.Forms.Application.DoEvents();
                                }
                            }

                            transaction.Commit();
                        }

                        // When anything was changed, the list is written to a .txt file beside the
                        // protocol with the same base name, replacing any earlier one. It is
                        // written in UTF-8 with a 1 << 16 = 65536 character buffer, and the user
                        // is then warned.
                        if (modifiedObjects.Length > 0)
                        {
                            string txtFilename = System.IO.Path.GetFileNameWithoutExtension(Program.protokol.FileName);
                            using (var writer = new System.IO.StreamWriter(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Program.protokol.FileName), txtFilename + ".txt"), false, System.Text.Encoding.UTF8, 1 << 16))
                            {
                                writer.Write(modifiedObjects.ToString());
                            }

                            KryptonMessageBox.Show(Program.Lang.ReadString("Other", "typesOrSubtypesDeletionDetection", "Attention - certain norm types or subtypes removed"), "Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    catch(Exception ex)
                    {
                        // Errors from the whole step end here, including parse and selection
                        // failures, and are only logged.
                        Logger.LogError(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Checks one saved type and subtype against the norm's types for this table and corrects
        /// them with UPDATEs on the caller's transaction. If the type is not allowed, both are
        /// reset to the lowest-id allowed type and its lowest-id subtype. If only the subtype does
        /// not belong to the type, the type's lowest-id subtype is taken. Each change appends a
        /// line to modifiedObjects when the tree path is known.
        /// </summary>
        private void ValidateTypeAndSubtype(SQLiteCommand cmd, TableAndElements table, int normId, int typeId, int subtypeId, int TrekID, DataTable types, DataTable subtypes, System.Text.StringBuilder modifiedObjects)
        {
            // CopyToDataTable throws if the norm has no type for this table, and the caller's
            // catch then rolls back the whole step.
            DataTable newTypes = types.Select(
                   string.Format("TYP_NormID ={0} AND AssigningTableToTypes LIKE '%[[]{1}[]]%'", normId, (int)table),
                   "TYPk_1_ID ASC").CopyToDataTable();
            if (newTypes.Select(string.Format("TYPk_1_ID ={0}", typeId)).Length == 0)
            {
                // Ustaw Typ i podtyp TYPE
                cmd.CommandText = string.Format("UPDATE 'Settings' SET `SET_Value` = {0} WHERE `SET_KEY` = '{1}.{2}.SettingsTypeId';", newTypes.Rows[0]["TYPk_1_ID"], table.ToString(), TrekID);
                cmd.ExecuteNonQuery();
                DataTable newSubtypes = subtypes.Select(String.Format("SUB_TypeID ={0}", newTypes.Rows[0]["TYPk_1_ID"]),
                    "SUBk_1_ID ASC").CopyToDataTable();
                cmd.CommandText = string.Format("UPDATE 'Settings' SET `SET_Value` = {0} WHERE `SET_KEY` = '{1}.{2}.SettingsSubtypeId';", newSubtypes.Rows[0]["SUBk_1_ID"], table.ToString(), TrekID);
                cmd.ExecuteNonQuery();

                string fullpath = owner.ObiectTree.GetFullStringPathTo(TrekID);
                if (!string.IsNullOrEmpty(fullpath))
                {
                    modifiedObjects.AppendLine(fullpath + " - " + Program.interfaceLang.ReadString("TableAndElements", Enum.GetName(typeof(TableAndElements), table), Enum.GetName(typeof(TableAndElements), table)));
                }

                newSubtypes.Dispose();
            }
            else
            {
                // If the saved type has no subtypes at all, CopyToDataTable throws and the caller
                // rolls the step back.
                DataTable newSubypes = subtypes.Select(
                    string.Format("SUB_TypeID ={0}", typeId),
                    "SUBk_1_ID ASC").CopyToDataTable();
                // A subtype that belongs to the saved type is left as it is and nothing is
                // reported.
                if (newSubypes.Select(string.Format("SUBk_1_ID ={0}", subtypeId)).Length == 0)
                {
                    cmd.CommandText = string.Format("UPDATE 'Settings' SET `SET_Value` = {0} WHERE `SET_KEY` = '{1}.{2}.SettingsSubtypeId';", newSubypes.Rows[0]["SUBk_1_ID"], table.ToString(), TrekID);
                    cmd.ExecuteNonQuery();

                    string fullpath = owner.ObiectTree.GetFullStringPathTo(TrekID);
                    if (!string.IsNullOrEmpty(fullpath))
                    {
                        modifiedObjects.AppendLine(fullpath + " - " + Program.interfaceLang.ReadString("TableAndElements", Enum.GetName(typeof(TableAndElements), table), Enum.GetName(typeof(TableAndElements), table)));
                    }
                }
                newSubypes.Dispose();
            }

            newTypes.Dispose();
        }

        /// <summary>
        /// Runs UpdateNew and then InsertNewNorms on the same command, in that order.
        /// </summary>
        private void UpdateNorms(SQLiteCommand cmd)
        {
            UpdateNew(cmd);
            InsertNewNorms(cmd);
        }

        private void UpdateNorms_v17(SQLiteCommand cmd)
        {
            cmd.CommandText = "INSERT INTO 'NORMS' ('NOR_Name','NOR_Type','NOR_IsLocked') VALUES ('PN-EN 12464-1: 2022','','0')";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_NAME = 'PN-EN 12464-1: 2022'";
            int p123;
            if (!int.TryParse(cmd.ExecuteScalar().ToString(), out p123)) return;


        }

        /// <summary>
        /// Adds norm WR-D-41-4 with three types, then adds five subtypes with required values under
        /// each type.
        /// </summary>
        private void InsertNewNorms(SQLiteCommand cmd)
        {
            cmd.CommandText = "INSERT INTO 'NORMS' ('NOR_Name','NOR_Type','NOR_IsLocked') VALUES ('WR-D-41-4','','0')";
            cmd.ExecuteNonQuery();
            // The new norm's id is read back by name. ExecuteScalar yields the first row's id if
            // several rows share that name, and an unparsable id ends the method before any type
            // is added.
            cmd.CommandText = "SELECT NORk_1_ID FROM 'NORMS' WHERE NOR_NAME = 'WR-D-41-4'";
            int k;
            if (!int.TryParse(cmd.ExecuteScalar().ToString(), out k)) return;

            // Three INSERTs share one CommandText, and each type gets its own
            // AssigningTableToTypes list.
            cmd.CommandText = string.Format("INSERT INTO 'TYPES' ('TYP_NormID','TYP_Name','AssigningTableToTypes') VALUES ('{0}','Pionowa','[48];[49];');", k);
            cmd.CommandText += string.Format("INSERT INTO 'TYPES' ('TYP_NormID','TYP_Name','AssigningTableToTypes') VALUES ('{0}','Pozioma','[47];');", k);
            cmd.CommandText += string.Format("INSERT INTO 'TYPES' ('TYP_NormID','TYP_Name','AssigningTableToTypes') VALUES ('{0}','Punkty A,B,C,D,E,F','[50];[51];');", k);
            cmd.ExecuteNonQuery();

            // Dodaj typ (Pionowa) podrzędny
            cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Pionowa')", k);
            // Each type id is looked up by norm id and name; a type that is not found is skipped
            // without error.
            object res = cmd.ExecuteScalar();
            int p;
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                // Each call passes five E values, one per subtype PC1 to PC5, plus a uniformity
                // value shared by all five.
                AddNormTypePrzejscia(cmd, "Pionowa", p, "0,35", new string[]{"75","50","35","25","15"});
            }
            // Dodaj typ (Pozioma) podrzędny
            cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Pozioma')", k);
            res = cmd.ExecuteScalar();
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                AddNormTypePrzejscia(cmd, "Pozioma", p, "0,40", new string[] { "75", "50", "35", "25", "15" });
            }
            // Dodaj typ (Punkty) podrzędny
            cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Punkty A,B,C,D,E,F')", k);
            res = cmd.ExecuteScalar();
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                // Passing null as the uniformity value gives each of these subtypes only a
                // ROW_AverageE requirement.
                AddNormTypePrzejscia(cmd, "Punkty", p, null, new string[] { "5,0", "4,0", "4,0", "3,0", "2,0" });
            }
        }

        /// <summary>
        /// Adds subtypes PC1 to PC5 under typeId. For the k-th subtype it inserts the subtype,
        /// reads its id back and adds a ROW_AverageE requirement with eValues[k-1]. When
        /// rownomiernoscValue is non-empty it also adds a ROW_Uy requirement with that value.
        /// eValues therefore needs at least five entries.
        /// </summary>
        private void AddNormTypePrzejscia(SQLiteCommand cmd, string typ_name, int typeId, string rownomiernoscValue, string[] eValues)
        {
            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','PC1')", typeId);
            cmd.ExecuteNonQuery();
            // The lookup text is set here but runs only after the marker choice below, which does
            // not touch cmd.
            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC1'", typeId);

            // typ_name picks the description markers. The defaults apply to any other name,
            // "Pionowa" swaps both markers, and "Punkty" swaps only the E marker.
            string marker_E = "Eh[lx]";
            string marker_Uo = "Uoh";
            switch (typ_name)
            {
                case "Pionowa":
                    marker_Uo = "Uov";
                    marker_E = "Ev[lx]";
                    break;
                case "Punkty":
                    marker_E = "Evmin (A,B,C,D,E,F)";
                    break;
            }
            // A null or empty uniformity value skips the ROW_Uy insert for all five subtypes.
            bool hasRownomiernosc = !string.IsNullOrEmpty(rownomiernoscValue);


            // If the subtype id cannot be read back, that subtype gets no requirements and the
            // next subtype is still added.
            object res = cmd.ExecuteScalar();
            int p;
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                // For "Pionowa" with eValues[0] "75" and uniformity "0,35", PC1 gets ROW_AverageE
                // "75" described with Ev[lx], plus ROW_Uy "0,35" described with Uov.
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')", p, marker_E, eValues[0]);
                cmd.ExecuteNonQuery();
                if (hasRownomiernosc)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność {1}','2','{2}','1')", p, marker_Uo, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }

            // The same insert, read-back and requirement pattern repeats for PC2 to PC5, each
            // using the next eValues entry.
            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','PC2')", typeId);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC2'", typeId);

            res = cmd.ExecuteScalar();
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')", p, marker_E, eValues[1]);
                cmd.ExecuteNonQuery();
                if (hasRownomiernosc)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność {1}','2','{2}','1')", p, marker_Uo, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }

            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','PC3')", typeId);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC3'", typeId);

            res = cmd.ExecuteScalar();
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')", p, marker_E, eValues[2]);
                cmd.ExecuteNonQuery();
                if (hasRownomiernosc)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność {1}','2',' {2} ','1')", p, marker_Uo, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }

            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','PC4')", typeId);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC4'", typeId);

            res = cmd.ExecuteScalar();
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')", p, marker_E, eValues[3]);
                cmd.ExecuteNonQuery();
                if (hasRownomiernosc)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność {1}','2',' {2} ','1')", p, marker_Uo, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }

            cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','PC5')", typeId);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'PC5'", typeId);

            res = cmd.ExecuteScalar();
            if (res != null && int.TryParse(res.ToString(), out p))
            {
                cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia {1}','2','{2}','1')", p, marker_E, eValues[4]);
                cmd.ExecuteNonQuery();
                if (hasRownomiernosc)
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność {1}','2',' {2} ','1')", p, marker_Uo, rownomiernoscValue);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Renames the type 'Siatkówka' to 'Siatkówka (na zewnątrz)' and adds 'Siatkówka
        /// (wewnątrz)' under the same norm, with three subtypes and their required values. Every
        /// exit, the early ones included, sets the Config row Version to '8'.
        /// </summary>
        private void UpdateNew(SQLiteCommand cmd)
        {
            cmd.CommandText = "SELECT TYP_NormID FROM 'TYPES' WHERE TYP_Name = 'Siatkówka'";
            // If no type has exactly the name 'Siatkówka', or its norm id does not parse, nothing
            // else changes. Because the rename below removes that name, a second run takes this
            // exit and adds nothing twice.
            object result = cmd.ExecuteScalar();
            if (result == null)
            {
                cmd.CommandText = "UPDATE 'Config' SET CON_Value = '8' WHERE CON_Key = 'Version'";
                cmd.ExecuteNonQuery();
                return;
            }

            int id;
            if (!int.TryParse(result.ToString(), out id))
            {
                cmd.CommandText = "UPDATE 'Config' SET CON_Value = '8' WHERE CON_Key = 'Version'";
                cmd.ExecuteNonQuery();
                return;
            }

            // rename siatkówka
            cmd.CommandText = "UPDATE 'TYPES' SET TYP_Name = 'Siatkówka (na zewnątrz)' WHERE TYP_Name = 'Siatkówka'";
            cmd.ExecuteNonQuery();

            // add type indoor
            cmd.CommandText = string.Format("INSERT INTO 'TYPES' ('TYP_NormID','TYP_Name','AssigningTableToTypes') VALUES ('{0}','Siatkówka (wewnątrz)','[29];[31];')", id);
            cmd.ExecuteNonQuery();

            // add subtypes indoor
            cmd.CommandText = string.Format("SELECT TYPk_1_ID FROM 'TYPES' WHERE (TYP_NormID = '{0}' AND TYP_Name = 'Siatkówka (wewnątrz)')", id);
            object sres = cmd.ExecuteScalar();
            int sid;
            if (sres != null && int.TryParse(sres.ToString(), out sid))
            {
                // Each class subtype gets four requirements, ROW_AverageE, ROW_Uy, ROW_Ra and
                // ROW_GR, with orders 1 to 4. Klasa 1 and Klasa 2 differ only in ROW_AverageE;
                // Klasa 3 uses different values for all four.
                cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','Klasa 1')", sid);
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'Klasa 1'", sid);
                object spTres = cmd.ExecuteScalar();
                int spId;
                // A subtype whose id cannot be read back gets no requirements, and the next class
                // is still added.
                if (spTres != null && int.TryParse(spTres.ToString(), out spId))
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','750','1')", spId);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność Uy','2','0,7','2')", spId);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Ra','Wskaźnik oddawania barw Ra','2','60','3')", spId);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_GR','Ocena olśnienia','2','50','4')", spId);
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','Klasa 2')", sid);
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'Klasa 2'", sid);
                object spTres2 = cmd.ExecuteScalar();
                int spId2;
                if (spTres2 != null && int.TryParse(spTres2.ToString(), out spId2))
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','500','1')", spId2);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność Uy','2','0,7','2')", spId2);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Ra','Wskaźnik oddawania barw Ra','2','60','3')", spId2);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_GR','Ocena olśnienia','2','50','4')", spId2);
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = string.Format("INSERT INTO 'SUBTYPES' ('SUB_TypeID','SUB_Name') VALUES ('{0}','Klasa 3')", sid);
                cmd.ExecuteNonQuery();
                cmd.CommandText = string.Format("SELECT SUBk_1_ID FROM 'SUBTYPES' WHERE SUB_TypeID = '{0}' AND SUB_Name = 'Klasa 3'", sid);
                object spTres3 = cmd.ExecuteScalar();
                int spId3;
                if (spTres3 != null && int.TryParse(spTres3.ToString(), out spId3))
                {
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_AverageE','Natężenie oświetlenia Em[lx]','2','200','1')", spId3);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Uy','Równomierność Uy','2','0,5','2')", spId3);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_Ra','Wskaźnik oddawania barw Ra','2','20','3')", spId3);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = string.Format("INSERT INTO 'REQUIREDVALUES' ('REQ_SubtypeID','REQ_TagName','REQ_Description','REQ_Sign','REQ_Value','REQ_Order') VALUES ('{0}','ROW_GR','Ocena olśnienia','2','55','4')", spId3);
                    cmd.ExecuteNonQuery();
                }
            }
            cmd.CommandText = "UPDATE 'Config' SET CON_Value = '8' WHERE CON_Key = 'Version'";
            cmd.ExecuteNonQuery();
        }
    }
}
