/*
 * Keeps a schedule of tasks in a single SQLite table, opened once by the constructor and held on
 * one connection for the object's lifetime. GetHarmonogram filters rows for display, GetTask reads
 * one row by id, the LocaliseTask overloads look up an id from field values, and AddTask, EditTask
 * and DeleteTask change rows; most of these take one shared lock before touching the connection.
 * RuncheckNotification counts overdue and upcoming tasks on a background worker and passes both
 * counts to a callback. Dispose vacuums the file before closing it, and ClearDataBase deletes the
 * file and opens it again from scratch.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using System.ComponentModel;


namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    public class HarmonogramBase
    {
        /// <summary>
        /// Task kinds are stored as their integer value in HAR_Typ; All is used only as a filter
        /// value meaning "any kind", so GetHarmonogram adds no type condition for it.
        /// </summary>
        public enum TaskTyp
        {
            All = 0,
            Other = 1,
            NewTestProtocol = 2,
            MeterLegalisation = 3,
            UserEndPowers = 4
        }
        /// <summary>
        /// Full path of the database file, built once in the constructor and reused by OpenDatabase
        /// and ClearDataBase.
        /// </summary>
        string _PlikBazyFuses = null;
        public string PlikBazyFuses
        {
            get { return _PlikBazyFuses; }
        }

        private const string tableHarmonogram = "Harmonogram";

        /// <summary>
        /// The single connection every query runs on; it stays null if OpenDatabase fails before
        /// creating it.
        /// </summary>
        private SQLiteConnection _connection = null;

        /// <summary>
        /// Monitor lock shared by the query methods and the background notification worker, so
        /// commands on the one connection do not run at the same time.
        /// </summary>
        private readonly object _connectionLock = new object();

        private const string nazwaPliku = "Harmonogram.db5";       

        /// <summary>
        /// The folder is joined to the file name by plain concatenation, so katalogDanych must
        /// already end with a directory separator or the file lands beside the folder under a
        /// merged name.
        /// </summary>
        public HarmonogramBase(string katalogDanych)
        {
            _PlikBazyFuses = katalogDanych + nazwaPliku;
            OpenDatabase();
        }


        /// <summary>
        /// If the file is missing it is copied from the template under the program's DATA folder;
        /// when there is no template either, the connection creates an empty file, which is then
        /// given its attributes and a fresh table. Any failure is only logged, leaving the
        /// connection null or closed.
        /// </summary>
        private void OpenDatabase()
        {
            try
            {
                Boolean test = false;
                if (!File.Exists(_PlikBazyFuses))
                {
                    // A template copy already holds the table, so CreateStructure is not run on
                    // this branch.
                    if(File.Exists(Program.katalogEXE + "DATA\\Harmonogram.db5"))
                    {
                        File.Copy(Program.katalogEXE + "DATA\\Harmonogram.db5", _PlikBazyFuses, true);
                        ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                    }
                    else
                    {
                        // No file and no template: mark that a blank database has to be created
                        // and structured below.
                        test = true;
                    }

                }

                // Opening a connection on a path that does not exist makes SQLite create the file,
                // which is why the missing-file case still opens here.
                if (File.Exists(_PlikBazyFuses) || test)
                {
                    _connection = new SQLiteConnection("Data Source=" + _PlikBazyFuses + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;");
                    _connection.ParseViaFramework = true;
                    _connection.Open();
                }

                // The freshly created file is closed so its attributes can be set while no handle
                // is open, then reopened before the table is created.
                if (test)
                {
                    _connection.Close();
                    // The short pauses and message pumping give the file time to be released
                    // between closing, changing attributes and reopening.
                    Thread.Sleep(100);
                    Application.DoEvents();

                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                    Thread.Sleep(100);
                    Application.DoEvents();

                    _connection.Open();

                    CreateStructure();
                }
            }
            catch (System.Exception ex)
            {
                // Errors are logged rather than thrown, so a caller cannot tell from the
                // constructor whether the database is usable.
                Logger.WriteError("HarmonogramBase.OpenDatabase " + ex.Message, true);
            }           
        }

        /// <summary>
        /// Creates the one table the class uses; IF NOT EXISTS makes a repeated run a no-op on a
        /// file that already has it.
        /// </summary>
        private void CreateStructure()
        {            
            // HAR_Typ is declared TEXT, so SQLite stores the integer kind as text; comparisons
            // with an integer parameter still match because the column's text affinity is applied
            // to the parameter, and GetTask parses the text back to a number.
            string newDataSoureTable = "CREATE TABLE IF NOT EXISTS `Harmonogram` (HARk_1_ID INTEGER PRIMARY KEY,HAR_Typ TEXT,HAR_Date DATE,HAR_User TEXT,HAR_Adres TEXT,HAR_Description TEXT,HAR_Comments TEXT,HAR_Path TEXT);";
            
            SQLiteCommand cmd = new SQLiteCommand(_connection) {CommandText = newDataSoureTable};
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Tracks whether an explicit transaction is open, so BEGIN is never sent twice and COMMIT
        /// or ROLLBACK are only sent while one is active.
        /// </summary>
        Boolean transactionIsOn = false;

        private void BeginTransaction()
        {
            if (transactionIsOn == false)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("BEGIN TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                }
                transactionIsOn = true;
            }
        }

        private void CommitTransaction()
        {
            if (transactionIsOn == true)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("COMMIT TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                }
                transactionIsOn = false;
            }
        }

        private void RollBackTransaction()
        {
            if (transactionIsOn == true)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("ROLLBACK TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                }
                transactionIsOn = false;
            }
        }
        public void Defragmentacja()
        {
            SQLiteCommand cmd = new SQLiteCommand(_connection);
            try
            {
                cmd.CommandText = "PRAGMA read_uncommitted;";
                object scalar = cmd.ExecuteScalar();

                if (scalar is Int32)
                {
                    int countChanges = (int)scalar;
                    if (countChanges != 0)
                    {
                        cmd.CommandText = "COMMIT TRANSACTION";
                        cmd.ExecuteNonQuery();
                    }
                }

                // VACUUM rebuilds the whole file to drop free pages, so its cost grows with the
                // size of the database.
                cmd.CommandText = "VACUUM;";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "PRAGMA OPTIMIZE;";
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("HarmonogramBase.Defragmentacja:" + ex.Message,true);
            }
            finally
            {
                cmd?.Dispose();
            }

            
        }

        /// <summary>
        /// Runs Defragmentacja only while the connection is open, then closes and disposes it;
        /// setting the field to null makes a second call do nothing.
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
        /// Wipes all tasks by removing the file itself. The connection is closed first and
        /// collection plus message pumping let file handles be released before the delete;
        /// OpenDatabase then restores the template or builds an empty table. This method does not
        /// take the connection lock.
        /// </summary>
        public void ClearDataBase()
        {
            _connection.Close();
            GC.Collect();
            Application.DoEvents();
            File.Delete(_PlikBazyFuses);
            OpenDatabase();
        }       


        public DataTable GetHarmonogram(
                                    DateTime dataStart, 
                                    DateTime dataEnd, 
                                    DateTime oneDay,
                                    TaskTyp typ,
                                    string user,
                                    string adres,
                                    string description,
                                    string comments,
                                    string path)
        {
            DataTable tableData = new DataTable();

            SQLiteDataAdapter dataAdapter = null;
            SQLiteCommand dataCommand = null;
            // The lock covers the whole try/catch, so building and filling happen under it;
            // disposal below runs after the lock is released.
            lock (_connectionLock)
            try
            {
                dataCommand = new SQLiteCommand();
                dataCommand.Connection = _connection;
                dataCommand.CommandText = "";

                // A single day takes precedence: when oneDay is set, dataStart and dataEnd are
                // ignored.
                if (oneDay != DateTime.MinValue)
                {
                    if (dataCommand.CommandText.Length > 0)
                    {
                        dataCommand.CommandText += " AND ";
                    }
                    dataCommand.CommandText += "(`HAR_Date`=@HAR_Date)";
                    dataCommand.Parameters.Add("@HAR_Date", DbType.Date);
                    dataCommand.Parameters["@HAR_Date"].Value = oneDay;
                }
                else
                {
                    // Start and end bounds are independent and inclusive; either may be left open.
                    if (dataStart != DateTime.MinValue)
                    {
                        if (dataCommand.CommandText.Length > 0)
                        {
                            dataCommand.CommandText += " AND ";
                        }
                        dataCommand.CommandText += "(`HAR_Date`>=@HAR_DateStart)";
                        dataCommand.Parameters.Add("@HAR_DateStart", DbType.Date);
                        dataCommand.Parameters["@HAR_DateStart"].Value = dataStart;
                    }

                    if (dataEnd != DateTime.MaxValue)
                    {
                        if (dataCommand.CommandText.Length > 0)
                        {
                            dataCommand.CommandText += " AND ";
                        }
                        dataCommand.CommandText += "(`HAR_Date`<=@HAR_DateEnd)";
                        dataCommand.Parameters.Add("@HAR_DateEnd", DbType.Date);
                        dataCommand.Parameters["@HAR_DateEnd"].Value = dataEnd;
                    }
                }

                // The enum is bound as Int64 to match how AddTask and EditTask write the column.
                if (typ != TaskTyp.All)
                {
                    if (dataCommand.CommandText.Length > 0)
                    {
                        dataCommand.CommandText += " AND ";
                    }
                    dataCommand.CommandText += "(`HAR_Typ`=@HAR_Typ)";
                    dataCommand.Parameters.Add("@HAR_Typ", DbType.Int64);
                    dataCommand.Parameters["@HAR_Typ"].Value = (Int64)typ;
                }

                if(!string.IsNullOrEmpty(user))
                {
                    if (dataCommand.CommandText.Length > 0)
                    {
                        dataCommand.CommandText += " AND ";
                    }
                    dataCommand.CommandText += "(`HAR_User` LIKE @HAR_User)";
                    dataCommand.Parameters.Add("@HAR_User", DbType.String,user.Length+2);
                    // Text filters are substring matches: the value is wrapped in % wildcards for
                    // LIKE.
                    dataCommand.Parameters["@HAR_User"].Value = "%"+user+"%";
                }

                if (!string.IsNullOrEmpty(adres))
                {
                    if (dataCommand.CommandText.Length > 0)
                    {
                        dataCommand.CommandText += " AND ";
                    }
                    dataCommand.CommandText += "(`HAR_Adres` LIKE @HAR_Adres)";
                    dataCommand.Parameters.Add("@HAR_Adres", DbType.String,adres.Length);
                    dataCommand.Parameters["@HAR_Adres"].Value = "%" + adres + "%";
                }

                if (!string.IsNullOrEmpty(description))
                {
                    if (dataCommand.CommandText.Length > 0)
                    {
                        dataCommand.CommandText += " AND ";
                    }
                    dataCommand.CommandText += "(`HAR_Description` LIKE @HAR_Description)";
                    dataCommand.Parameters.Add("@HAR_Description", DbType.String, description.Length);
                    dataCommand.Parameters["@HAR_Description"].Value = "%" + description + "%";
                }

                if (!string.IsNullOrEmpty(path))
                {
                    if (dataCommand.CommandText.Length > 0)
                    {
                        dataCommand.CommandText += " AND ";
                    }
                    dataCommand.CommandText += "(`HAR_Path` LIKE @HAR_Path)";
                    dataCommand.Parameters.Add("@HAR_Path", DbType.String, path.Length);
                    dataCommand.Parameters["@HAR_Path"].Value = "%" + path + "%";
                }

                if (!string.IsNullOrEmpty(comments))
                {
                    if (dataCommand.CommandText.Length > 0)
                    {
                        dataCommand.CommandText += " AND ";
                    }
                    dataCommand.CommandText += "(`HAR_Comments` LIKE @HAR_Comments)";
                    dataCommand.Parameters.Add("@HAR_Comments", DbType.String,comments.Length);
                    dataCommand.Parameters["@HAR_Comments"].Value = "%" + comments + "%";
                }


                // Only a non-empty condition list gets a WHERE, so the query stays valid when no
                // filter is given.
                if (dataCommand.CommandText.Length > 0)
                {
                    dataCommand.CommandText = " WHERE (" + dataCommand.CommandText + ")";
                }

                // The conditions built so far are wrapped between the table name and the ordering,
                // which is why the command text is rebuilt rather than appended to.
                dataCommand.CommandText = "SELECT * FROM `" + tableHarmonogram + "`" + dataCommand.CommandText + " ORDER BY `HAR_Date`";
                dataAdapter = new SQLiteDataAdapter(dataCommand);

                dataAdapter.Fill(tableData);
            }
            catch (System.Exception ex)
            {
                // On failure the error is logged and the table is returned as far as it was
                // filled, often empty, so callers cannot tell an error from no matching rows.
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + ex.Message,true);
            }

            if (dataAdapter != null)
            {
                dataAdapter.Dispose();
            }

            if(dataCommand!= null)
            {
                dataCommand.Dispose();
            }


            return tableData;
        }

        /// <summary>
        /// Reads one task by id into the out parameters and returns true only when exactly one row
        /// matches. Otherwise the outs keep their defaults (Other, the current time, nulls) and
        /// false is returned.
        /// </summary>
        public Boolean GetTask(long id,
                                    out TaskTyp typ,
                                    out DateTime data,
                                    out string user,
                                    out string adres,
                                    out string description,
                                    out string comments,
                                    out string path)
        {
            DataTable tableData = new DataTable();

            SQLiteDataAdapter dataAdapter = null;
            SQLiteCommand dataCommand = null;



            // Out parameters get defaults up front because every exit path must have assigned
            // them.
            Boolean isOk = false;
            typ = TaskTyp.Other;
            data = DateTime.Now;
            user = null;
            adres = null;
            description = null;
            comments = null;
            path = null;

            lock (_connectionLock)
            try
            {
                dataCommand = new SQLiteCommand();
                dataCommand.Connection = _connection;
                // The id is a long, so its text form is only digits and an optional sign.
                dataCommand.CommandText = "SELECT * FROM `" + tableHarmonogram + "` WHERE `HARk_1_ID`=" + id.ToString();
                dataAdapter = new SQLiteDataAdapter(dataCommand);
                dataAdapter.Fill(tableData);

                if(tableData.Rows.Count == 1)
                {
                    // HAR_Typ comes back as text and is parsed to a number; a NULL or non-numeric
                    // value throws, which the catch turns into a false result.
                    typ = (TaskTyp)System.Int64.Parse(tableData.Rows[0]["HAR_Typ"].ToString());
                    data = DateTime.Parse(tableData.Rows[0]["HAR_Date"].ToString());
                    user = tableData.Rows[0]["HAR_User"].ToString();
                    adres = tableData.Rows[0]["HAR_Adres"].ToString();
                    description = tableData.Rows[0]["HAR_Description"].ToString();
                    comments = tableData.Rows[0]["HAR_Comments"].ToString();
                    path = tableData.Rows[0]["HAR_Path"].ToString();
                    isOk = true;
                }
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + ex.Message,true);
                isOk = false;
            }

            if (dataAdapter != null)
            {
                dataAdapter.Dispose();
            }

            if (dataCommand != null)
            {
                dataCommand.Dispose();
            }


            return isOk;
        }       


        /// <summary>
        /// Returns the id of a task whose description contains every one of the given fragments, or
        /// -1 when none matches. ExecuteScalar yields the first column of the first row only, so
        /// with several matches just one id comes back.
        /// </summary>
        public long LocaliseTask(
                                    string[] description)
        {
            SQLiteCommand cmdIdId = new SQLiteCommand();
            cmdIdId.Connection = _connection;

            cmdIdId.CommandText = "SELECT `HARk_1_ID` FROM `" + tableHarmonogram + "` WHERE ";

            string SQLWhere = "";
          
            // Each fragment gets its own numbered parameter, @HAR_Description0, @HAR_Description1
            // and so on, all combined with AND; a two-element array gives two LIKE conditions.
            for (int i = 0; i < description.Length; i++)
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }

                SQLWhere += "(`HAR_Description` LIKE @HAR_Description" + i.ToString() + ")";
                cmdIdId.Parameters.Add("@HAR_Description" + i.ToString(), DbType.String);
                cmdIdId.Parameters["@HAR_Description" + i.ToString()].Value = "%" + description[i] + "%";
            }


            cmdIdId.CommandText += "(" + SQLWhere + ")";
            object obj;
            lock (_connectionLock)
            {
                // The command is built outside the lock, and only its execution and disposal
                // happen under it.
                obj = cmdIdId.ExecuteScalar();
                cmdIdId.Dispose();
            }
           

            // A match yields the INTEGER PRIMARY KEY as Int64; no row gives null, which falls
            // through to -1.
            if (obj is Int64)
            {
                return (Int64)obj;
            }

            return -1;

        }


        /// <summary>
        /// Same lookup by substring on user, address and description; empty arguments are skipped
        /// and the remaining conditions are joined with AND. Returns the first matching id or -1.
        /// </summary>
        public long LocaliseTask(string name, 
                                    string adres, 
                                    string description)
        {
            SQLiteCommand cmdIdId = new SQLiteCommand();
            cmdIdId.Connection = _connection;

            cmdIdId.CommandText = "SELECT `HARk_1_ID` FROM `" + tableHarmonogram + "` WHERE ";

            string SQLWhere = "";
            if (!string.IsNullOrEmpty(name))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_User` LIKE @HAR_User)";
                cmdIdId.Parameters.Add("@HAR_User", DbType.String);
                cmdIdId.Parameters["@HAR_User"].Value = "%" + name + "%";
            }

            if (!string.IsNullOrEmpty(adres))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_Adres` LIKE @HAR_Adres)";
                cmdIdId.Parameters.Add("@HAR_Adres", DbType.String);
                // Carriage returns are removed from the address so it matches text stored by
                // AddTask and EditTask, which strip them too.
                cmdIdId.Parameters["@HAR_Adres"].Value = "%" + adres.Replace("\r", null) + "%";
            }

            if (!string.IsNullOrEmpty(description))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_Description` LIKE @HAR_Description)";
                cmdIdId.Parameters.Add("@HAR_Description", DbType.String);
                cmdIdId.Parameters["@HAR_Description"].Value = "%" + description + "%";
            }         

            cmdIdId.CommandText += "(" + SQLWhere + ")";
            object obj;
            lock (_connectionLock)
            {
                obj = cmdIdId.ExecuteScalar();
                cmdIdId.Dispose();
            }

            if (obj is Int64)
            {
                return (Int64)obj;
            }

            return -1;

        }

        /// <summary>
        /// Looks up a task by exact values rather than substrings: kind and date are always
        /// compared, and each non-empty string adds an equality test. The date is cut to its day
        /// part and carriage returns are removed to mirror how AddTask stores the same fields.
        /// Returns the first matching id or -1.
        /// </summary>
        public long LocaliseTask(
                                    TaskTyp typ,
                                    DateTime data,
                                    string user,
                                    string adres,
                                    string description,
                                    string comments,
                                    string path)
        {
            SQLiteCommand cmdIdId = new SQLiteCommand();
            cmdIdId.Connection = _connection;

            cmdIdId.CommandText = "SELECT `HARk_1_ID` FROM `" + tableHarmonogram + "` WHERE ";

            string SQLWhere = "";
            if (SQLWhere.Length > 0)
            {
                SQLWhere += " AND ";
            }
            // Kind and date are unconditional, so the WHERE clause is never empty in this
            // overload.
            SQLWhere += "(`HAR_Typ` = @HAR_Typ)";
            cmdIdId.Parameters.Add("@HAR_Typ", DbType.Int64);
            cmdIdId.Parameters["@HAR_Typ"].Value = (Int64)typ;


            if (SQLWhere.Length > 0)
            {
                SQLWhere += " AND ";
            }
            SQLWhere += "(`HAR_Date` = @HAR_Date)";
            cmdIdId.Parameters.Add("@HAR_Date", DbType.Date);
            // Only the day part is compared, matching AddTask and EditTask, which store data.Date.
            cmdIdId.Parameters["@HAR_Date"].Value = data.Date;

            if (!string.IsNullOrEmpty(user))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_User` = @HAR_User)";
                cmdIdId.Parameters.Add("@HAR_User", DbType.String,user.Length);
                cmdIdId.Parameters["@HAR_User"].Value = user.Replace("\r", null);
            }

            if (!string.IsNullOrEmpty(adres))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_Adres` = @HAR_Adres)";
                cmdIdId.Parameters.Add("@HAR_Adres", DbType.String);
                cmdIdId.Parameters["@HAR_Adres"].Value = adres.Replace("\r", null);
            }

            if (!string.IsNullOrEmpty(description))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_Description` = @HAR_Description)";
                cmdIdId.Parameters.Add("@HAR_Description", DbType.String);
                cmdIdId.Parameters["@HAR_Description"].Value = description.Replace("\r", null);
            }

            if (!string.IsNullOrEmpty(comments))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_Comments` = @HAR_Comments)";
                cmdIdId.Parameters.Add("@HAR_Comments", DbType.String);
                cmdIdId.Parameters["@HAR_Comments"].Value = comments.Replace("\r", null);
            }

            if (!string.IsNullOrEmpty(path))
            {
                if (SQLWhere.Length > 0)
                {
                    SQLWhere += " AND ";
                }
                SQLWhere += "(`HAR_Path` = @HAR_Path)";
                cmdIdId.Parameters.Add("@HAR_Path", DbType.String);
                cmdIdId.Parameters["@HAR_Path"].Value = path.Replace("\r", null);
            }

            cmdIdId.CommandText += "(" + SQLWhere + ")";
            object obj;
            lock (_connectionLock)
            {
                obj = cmdIdId.ExecuteScalar();
                cmdIdId.Dispose();
            }

            if (obj is Int64)
            {
                return (Int64)obj;
            }            

            return -1;

        }

        /// <summary>
        /// Fills offTime with the number of tasks dated today or earlier and inTime with tasks
        /// dated from today up to seven days ahead, both inclusive; a task dated today counts in
        /// both. Example: tasks dated yesterday, today, in three days and in ten days give offTime
        /// 2 and inTime 2. This method takes no lock itself; worker_DoWork holds it around the
        /// call.
        /// </summary>
        public void GetNotification(out long offTime,out long inTime)
        {           

            SQLiteCommand dataCommand = null;

            offTime = 0;
            inTime = 0;
            
            try
            {
                dataCommand = new SQLiteCommand();
                dataCommand.Connection = _connection;
                
               
                dataCommand.CommandText = "SELECT COUNT(*) FROM `" + tableHarmonogram + "` WHERE (`HAR_Date`<=@HAR_Date) ORDER BY `HAR_Date`";                
                dataCommand.Parameters.Add("@HAR_Date", DbType.Date);                
                dataCommand.Parameters["@HAR_Date"].Value = DateTime.Now.Date;

                object obj = dataCommand.ExecuteScalar();
                if (obj is Int64)
                {
                    offTime = (Int64)obj;
                }

                // The same command is reused, so the first query's parameter is cleared before the
                // second query's two parameters are added.
                dataCommand.Parameters.Clear();

                dataCommand.CommandText = "SELECT COUNT(*) FROM `" + tableHarmonogram + "` WHERE ((`HAR_Date`<=@HAR_Date1) AND (`HAR_Date`>=@HAR_Date2)) ORDER BY `HAR_Date`";
                dataCommand.Parameters.Add("@HAR_Date1", DbType.Date);
                dataCommand.Parameters["@HAR_Date1"].Value = DateTime.Now.AddDays(7).Date;
                dataCommand.Parameters.Add("@HAR_Date2", DbType.Date);
                dataCommand.Parameters["@HAR_Date2"].Value = DateTime.Now.Date;

                obj = dataCommand.ExecuteScalar();
                if (obj is Int64)
                {
                    inTime = (Int64)obj;
                }

            }
            catch (System.Exception ex)
            {
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + ex.Message,true);
            }

            if (dataCommand != null)
            {
                dataCommand.Dispose();
            }

        }


        /// <summary>
        /// Inserts one task and returns true, or logs the error and returns false. Every string
        /// argument must be non-null, since each one's Length is read; a null throws inside the try
        /// and yields false. The date is stored without its time part and carriage returns are
        /// removed from all fields except the path.
        /// </summary>
        public Boolean AddTask(
                                    TaskTyp typ,
                                    DateTime data,
                                    string user,
                                    string adres,
                                    string description,
                                    string comments,
                                    string path)
        {
            SQLiteCommand dataCommand = null;

            lock (_connectionLock)
            try
            {
                dataCommand = new SQLiteCommand();
                dataCommand.Connection = _connection;

                dataCommand.CommandText = "INSERT INTO `" + tableHarmonogram + "`" +
                                            "(`HAR_Typ`," +
                                            "`HAR_Date`," +
                                            "`HAR_User`,`HAR_Adres`,`HAR_Description`,`HAR_Comments`,`HAR_Path`) VALUES" +
                                            " (@HAR_Typ,@HAR_Date,@HAR_User,@HAR_Adres,@HAR_Description,@HAR_Comments,@HAR_Path)";

                dataCommand.Parameters.Add("@HAR_Typ", DbType.Int64);
                dataCommand.Parameters["@HAR_Typ"].Value = (Int64)typ;
                dataCommand.Parameters.Add("@HAR_Date", DbType.Date);
                // Dropping the time keeps stored dates comparable with the day-only values used by
                // the searches and notification counts.
                dataCommand.Parameters["@HAR_Date"].Value = data.Date;

                dataCommand.Parameters.Add("@HAR_User", DbType.String, user.Length);
                dataCommand.Parameters["@HAR_User"].Value = user.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Adres", DbType.String, adres.Length);
                dataCommand.Parameters["@HAR_Adres"].Value = adres.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Description", DbType.String, description.Length);
                dataCommand.Parameters["@HAR_Description"].Value = description.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Comments", DbType.String, comments.Length);
                dataCommand.Parameters["@HAR_Comments"].Value = comments.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Path", DbType.String, path.Length);
                dataCommand.Parameters["@HAR_Path"].Value = path;

               
                // The new id comes from the INTEGER PRIMARY KEY column and is not returned;
                // LocaliseTask can find it afterwards.
                dataCommand.ExecuteNonQuery();

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("HarmonogramBase.AddTask:" + ex.Message,true);
                return false;
            }
            finally
            {
                if (dataCommand != null)
                {
                    dataCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Overwrites every column of the row with the given id using the same value rules as
        /// AddTask. The affected row count is not checked, so a missing id still returns true; only
        /// an exception gives false.
        /// </summary>
        public Boolean EditTask(Int64 id,
                                    TaskTyp typ,
                                    DateTime data,
                                    string user,
                                    string adres,
                                    string description,
                                    string comments,
                                    string path)
        {
            SQLiteCommand dataCommand = null;

            lock (_connectionLock)
            try
            {
                dataCommand = new SQLiteCommand();
                dataCommand.Connection = _connection;

                dataCommand.CommandText = "UPDATE `" + tableHarmonogram + "` " +
                                            "SET `HAR_Typ` = @HAR_Typ," +
                                            "`HAR_Date` =@HAR_Date," +
                                            "`HAR_User` = @HAR_User," +
                                            "`HAR_Adres` = @HAR_Adres," +
                                            "`HAR_Description`= @HAR_Description," +
                                            "`HAR_Comments` = @HAR_Comments,"+
                                            "`HAR_Path` = @HAR_Path " +
                                            "WHERE `HARk_1_ID`=" + id.ToString();

                dataCommand.Parameters.Add("@HAR_Typ", DbType.Int64);
                dataCommand.Parameters["@HAR_Typ"].Value = (Int64)typ;
                dataCommand.Parameters.Add("@HAR_Date", DbType.Date); 
                dataCommand.Parameters["@HAR_Date"].Value = data.Date;

                dataCommand.Parameters.Add("@HAR_User", DbType.String,user.Length);
                dataCommand.Parameters["@HAR_User"].Value = user.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Adres", DbType.String, adres.Length);
                dataCommand.Parameters["@HAR_Adres"].Value = adres.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Description", DbType.String,description.Length);
                dataCommand.Parameters["@HAR_Description"].Value = description.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Comments", DbType.String, comments.Length);
                dataCommand.Parameters["@HAR_Comments"].Value = comments.Replace("\r", null);

                dataCommand.Parameters.Add("@HAR_Path", DbType.String, path.Length);
                dataCommand.Parameters["@HAR_Path"].Value = path;

                // All seven columns are written together, so a caller changing one field must pass
                // the current values of the others, for example from GetTask.
                dataCommand.ExecuteNonQuery();

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("HarmonogramBase.EditTask:" + ex.Message,true);
                return false;
            }
            finally
            {
                if (dataCommand != null)
                {
                    dataCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes the row with the given id; like EditTask, it returns true even when no row had
        /// that id.
        /// </summary>
        public Boolean DeleteTask(Int64 id)
        {
            SQLiteCommand dataCommand = new SQLiteCommand();

            lock (_connectionLock)
            try
            {

                dataCommand.Connection = _connection;

                dataCommand.CommandText = "DELETE FROM `" + tableHarmonogram + "` WHERE `HARk_1_ID`=" + id.ToString();     
                
                dataCommand.ExecuteNonQuery();                

                return true;
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("HarmonogramBase.GetHarmonogram:" + ex.Message,true);
                return false;
            }
            finally
            {
                if (dataCommand != null)
                {
                    dataCommand.Dispose();
                }
            }
        }

        /// <summary>
        /// Callback receiving the overdue count first and the upcoming count second.
        /// </summary>
        public delegate void DelegateCallbackNotification(long offTime, long onTime);
        /// <summary>
        /// Static, so it is shared by every instance; each RuncheckNotification call replaces the
        /// callback that any pending worker will invoke.
        /// </summary>
        static private DelegateCallbackNotification notificationEvent;
        /// <summary>
        /// Carries both counts from the worker thread to the completion handler through e.Result.
        /// </summary>
        struct eventNotificationData
        {
            public long outTimeElemntsCount;
            public long onTimeElementsCount;
        }
        /// <summary>
        /// Stores the callback and starts a new BackgroundWorker that computes the counts off the
        /// calling thread. When started from the WinForms UI thread, the completion handler, and so
        /// the callback, runs back on that thread.
        /// </summary>
        public void RuncheckNotification(DelegateCallbackNotification _callBackFunction)
        {
            notificationEvent = _callBackFunction;


            BackgroundWorker backgroundWorkerRunCheckNotyfication = new BackgroundWorker();
            backgroundWorkerRunCheckNotyfication.RunWorkerCompleted += worker_RunWorkerCompleted;
            backgroundWorkerRunCheckNotyfication.DoWork += worker_DoWork;
            backgroundWorkerRunCheckNotyfication.RunWorkerAsync();

        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            eventNotificationData data = new eventNotificationData();

            // GetNotification does not lock on its own, so the lock is taken here to keep it from
            // running alongside other queries on the shared connection.
            lock (_connectionLock)
            {
                GetNotification(out data.outTimeElemntsCount, out data.onTimeElementsCount);
            }

            e.Result = data;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The callback runs only when the work produced a result; if GetNotification's lock or
            // query threw, e.Result is not available and nothing is called. The worker is disposed
            // only on this path.
            if (notificationEvent != null && e.Result is eventNotificationData)
            {
                eventNotificationData data = (eventNotificationData)e.Result;
                notificationEvent.Invoke(data.outTimeElemntsCount, data.onTimeElementsCount);
                ((BackgroundWorker)sender).Dispose();
            }

        }
    }
}
