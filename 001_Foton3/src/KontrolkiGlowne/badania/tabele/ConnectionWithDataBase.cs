#region KomentarzGorny

//Service class for connecting to the Data Base

#endregion KomentarzGorny

#region Using

using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Windows.Forms;

#endregion Using

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Wraps one SQLite connection to the norms database, opened in the constructor and shared by
    /// every query and change method. The data forms a four-level tree: NORMS rows are parents of
    /// TYPES rows (TYP_NormID), TYPES of SUBTYPES (SUB_TypeID), and SUBTYPES of REQUIREDVALUES
    /// (REQ_SubtypeID). The delete methods find child rows through subqueries on their parents, so
    /// they must run child-first: required values, then subtypes, then types, then the norm row.
    /// </summary>
    public class ConnectionWithDataBase : IDisposable
    {
        /// <summary>
        /// The single connection that every command and transaction in this class is created on. It
        /// is opened once in the constructor and used for the life of the object.
        /// </summary>
        private SQLiteConnection m_dbConnection;

        /// <summary>
        /// Set to true by the first call to Dispose(bool). Later calls see it already set and
        /// change nothing more.
        /// </summary>
        private bool IsDisposed = false;

        //Pole niezbędne do poprawnej funkcjonalności "Panelu Edytora Norm"
        private int normID;

        //Kolekcja ponieważ po kolei trzeba pobrać dane z podtypu,
        //a z tego są Wymagane Wartości do Norm
        private List<string> idSuccessivelyToDataRequiredForTheSubtype;

        //Properties
        public List<string> IdSuccessivelyToDataRequiredForTheSubtype
        {
            // Returns the field's list reference itself, so a caller that modifies the returned
            // list changes the instance held here.
            get { return  idSuccessivelyToDataRequiredForTheSubtype;}
        }

        /// <summary>
        /// Id of the norm that DownloadStandard copied into, read from last_insert_rowid() when
        /// that method starts. It stays 0 until DownloadStandard has run.
        /// </summary>
        public int NormID
        {
            get  { return normID;}
        }

        /// <summary>
        /// Runs a fresh last_insert_rowid() query on every read and returns it as text. For
        /// example, it gives "17" after an insert through m_dbConnection produced rowid 17.
        /// </summary>
        public string lastInsertRowID
        {
           get  {return this.LastInsertRowInDataTable().ToString(); }
        }

        /// <summary>
        /// Connection string filled by CreateConnectionStringForConnectWithDataBase. If the
        /// database file was not found, nothing is appended, and ConnectionDataBase then receives
        /// an empty string.
        /// </summary>
        private StringBuilder dataSource = new StringBuilder();

        /// <summary>
        /// The order matters: the connection string must be built before ConnectionDataBase reads
        /// dataSource to open the connection.
        /// </summary>
        public ConnectionWithDataBase()
        {
            this.CreateConnectionStringForConnectWithDataBase();
            this.ConnectionDataBase();
        }

        protected string pathToStandardFile
        {
            // Joins the configured data folder, the folder name returned by
            // Program.interfaceLang.WczytajJezyk(), and the fixed file name WszystkieNormyF.db5.
            // It is recomputed on each read, so a change to the setting or the language is picked
            // up the next time it is read.
            get { return Path.Combine(Program.adminProgramSetting.DataLocation, Program.interfaceLang.WczytajJezyk(), "WszystkieNormyF.db5"); }
        }

        /// <summary>
        /// The existence test always uses pathToStandardFile, whether or not DataLocationIsDefault
        /// is set.
        /// </summary>
        protected bool CheckIfFileExists()
        {

            if (System.IO.File.Exists(this.pathToStandardFile))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows a modal Krypton message box with an error icon and a single OK button. It is
        /// called when the database file is not found.
        /// </summary>
        protected void ShowErrorMessageDialog()
        {
            KryptonMessageBox.Show("testtest", "important information", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private bool CreateConnectionStringForConnectWithDataBase()
        {
            if (CheckIfFileExists())
            {
                // When DataLocationIsDefault is true, the file path includes the current language
                // folder. Otherwise it is DataLocation joined with the fixed relative path
                // "PL\\WszystkieNormyF.db5".
                dataSource
                  .Append("Data Source=")
                  .Append(
                     Program.adminProgramSetting.DataLocationIsDefault
                  ? (
                        this.pathToStandardFile
                    )
                  : (
                        Path.Combine(Program.adminProgramSetting.DataLocation, "PL\\WszystkieNormyF.db5")
                    ))
                  .Append(";")
                  .Append("Version=3;")
                  .Append("PRAGMA count_changes=OFF;")
                  .Append("PRAGMA temp_store=MEMORY;")
                  .Append("PRAGMA encoding=\"UTF-8\";")
                  .Append("PRAGMA locking_mode = EXCLUSIVE");
                // The appended string is used only by ConnectionDataBase, which the constructor
                // calls next.
                return true;
            }
            else
            {
                // The file is missing, so the user is told and dataSource stays empty.
                ShowErrorMessageDialog();
                return false;
            }
        }

        /// <summary>
        /// Creates the connection from the built string, passing true as the second constructor
        /// argument, and opens it.
        /// </summary>
        private void ConnectionDataBase()
        {
            try
            {
                m_dbConnection = new SQLiteConnection(dataSource.ToString(), true);
                m_dbConnection.Open();
            }
            catch (Exception)
            {
                // Any exception from creating or opening the connection is caught here and not
                // rethrown. A failed open therefore does not surface from the constructor; it
                // shows up later, when a method runs a command on this connection.
                m_dbConnection.Close();
            }
        }

        /// <summary>
        /// Returns every norm sorted by name, with columns NORk_1_ID, NOR_Name, NOR_Type and
        /// IsModEnabled.
        /// </summary>
        public DataTable GettingPatternNamesForCreatedStandards()
        {
            using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection)
            {
                CommandText = "SELECT NORk_1_ID, NOR_Name, NOR_Type, IsModEnabled FROM NORMS ORDER BY NOR_Name;"
            })
            {
                try
                {
                    // The adapter runs the SELECT and copies all result rows into the new table.
                    SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(myCommand);

                    DataTable table = new DataTable();
                    dataAdapter.Fill(table);
                    return table;
                }
                catch
                {
                    // Any failure gives an empty DataTable with no columns. Callers that read
                    // columns by name must allow for this.
                    return new DataTable();
                }
            }
        }

        /// <summary>
        /// Returns the types of one norm, with columns TYPk_1_ID, TYP_NormID, TYP_Name and
        /// AssigningTableToTypes.
        /// </summary>
        public DataTable DownloadTypesForSelectedNormsInEditedStandardComboBox(string TYP_NormID)
        {
            DataTable table = new DataTable();
            try
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection)
                {
                    CommandText = "SELECT TYPk_1_ID, TYP_NormID, TYP_Name, AssigningTableToTypes FROM TYPES WHERE TYP_NormID = @TYP_NormID;"
                })
                {
                    // The norm id is bound as the given string rather than written into the SQL
                    // text.
                    myCommand.Parameters.AddWithValue("@TYP_NormID", TYP_NormID);
                    SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(myCommand);
                    dataAdapter.Fill(table);
                    return table;
                }
            }
            catch
            {
                // On any exception the same table instance is returned, so the caller always gets
                // a non-null DataTable.
                return table;
            }
        }

        /// <summary>
        /// Returns the subtypes of one type. The argument is a type id, and it is matched against
        /// SUB_TypeID.
        /// </summary>
        public DataTable DownloadSubTypesForSelectedType(string TYPk_1_ID)
        {
            DataTable table = new DataTable();
            try
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection)
                {
                    CommandText = "SELECT SUBk_1_ID, SUB_TypeID, SUB_Name  FROM SUBTYPES WHERE SUB_TypeID = @SUB_TypeID;"
                })
                {
                    myCommand.Parameters.AddWithValue("@SUB_TypeID", TYPk_1_ID);
                    SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(myCommand);
                    dataAdapter.Fill(table);
                    return table;
                }
            }
            catch
            {
                // Errors are swallowed in the same way as in
                // DownloadTypesForSelectedNormsInEditedStandardComboBox.
                return table;
            }
        }

        /// <summary>
        /// Returns a subtype's required values sorted by REQ_Order ascending. This method has no
        /// catch, so database errors reach the caller.
        /// </summary>
        public DataTable DownloadRequiredValueForSelectedSubTypes(string SUBk_1_ID)
        {
            DataTable table = new DataTable();
            using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection)
            {
                CommandText = "SELECT REQk_1_ID, REQ_Description, REQ_Sign, REQ_Value FROM REQUIREDVALUES WHERE REQ_SubtypeID = @REQ_SubtypeID ORDER BY REQ_Order ASC;"
            })
            {
                myCommand.Parameters.AddWithValue("@REQ_SubtypeID", SUBk_1_ID);
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(myCommand);
                dataAdapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Copies the whole tree of the source norm TYP_NormID (its types, subtypes and required
        /// values) under the norm most recently inserted on this connection. It must be called
        /// right after AddNewNameToDataBase, with no other insert in between, so that
        /// last_insert_rowid() still points at the new norm. Example: new norm 12 copied from
        /// source norm 5 gives each type of norm 5 a twin with TYP_NormID 12, and each of their
        /// subtypes and values a twin under it.
        /// </summary>
        public void DownloadStandard(string TYP_NormID, bool isModEnabled)
        {
            //Jesli Użytkownik coś zmieni to wiemy ktora norma jest edytowana, a przy okazji mozliwosc dodania tej informacji pozniej
            normID = this.LastInsertRowInDataTable();

            // One transaction covers the update and every insert below. If any step throws, Commit
            // is never reached, and the finally block disposes the transaction with nothing
            // committed.
            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();

            try
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    // Every command created in this method is attached to this same transaction.
                    myCommand.Transaction = transaction;

                    //If it is a edit standard, with no modification then we must copy its modification status
                    if (!isModEnabled)
                    {
                        // When modification is off, the new norm takes its IsModEnabled value from
                        // the source norm. Example: if source norm 5 has 1, new norm 12 gets 1,
                        // even though AddNewNameToDataBase stored 0.
                        myCommand.CommandText = "UPDATE 'NORMS' SET IsModEnabled = (SELECT IsModEnabled FROM 'NORMS' WHERE NORk_1_ID = @SourceNormID) WHERE NORk_1_ID = @NewNormID;";
                        myCommand.Parameters.AddWithValue("@SourceNormID", TYP_NormID);
                        myCommand.Parameters.AddWithValue("@NewNormID", normID.ToString());
                        myCommand.ExecuteNonQuery();
                        // The parameters are cleared so that the next statement on this command
                        // starts with only its own parameters bound.
                        myCommand.Parameters.Clear();
                    }

                    // Reads the source norm's types. Each row drives one type copy in the loop
                    // below.
                    myCommand.CommandText = "SELECT TYPk_1_ID, TYP_Name, AssigningTableToTypes FROM TYPES WHERE TYP_NormID = @TYP_NormID;";
                    myCommand.Parameters.AddWithValue("@TYP_NormID", TYP_NormID);

                    // This reader stays open while the nested inserts run on the same connection
                    // and transaction.
                    using (SQLiteDataReader dataReader1 = myCommand.ExecuteReader())
                    {
                        while (dataReader1.Read())
                        {
                            string TYP_ID = dataReader1[0].ToString();
                            string TYP_Name = dataReader1[1].ToString();

                            string AssigningTableToTypes = dataReader1[2].ToString();

                            using (SQLiteCommand myCommand2 = new SQLiteCommand(m_dbConnection))
                            {
                                myCommand2.Transaction = transaction;
                                // Inserts a copy of the source type under the new norm id, keeping
                                // its name and its assigned-tables text.
                                myCommand2.CommandText = "INSERT INTO TYPES(TYP_NormID, TYP_NAME, AssigningTableToTypes) " +
                                                                     "VALUES(@TYP_NormID, @TYP_Name, @AssigningTableToTypes); ";
                                myCommand2.Parameters.AddWithValue("@TYP_NormID", normID.ToString());
                                myCommand2.Parameters.AddWithValue("@TYP_Name", TYP_Name);
                                myCommand2.Parameters.AddWithValue("@AssigningTableToTypes", AssigningTableToTypes);
                                myCommand2.ExecuteNonQuery();
                                myCommand2.Parameters.Clear();

                                // This must be read right after the type insert, before any
                                // subtype insert replaces last_insert_rowid(). Example: if the
                                // type insert got rowid 40, every subtype below is attached to 40.
                                int newIDType = this.LastInsertRowInDataTable();

                                using (SQLiteCommand myCommand3 = new SQLiteCommand(m_dbConnection))
                                {
                                    myCommand3.Transaction = transaction;
                                    // myCommand2 is reused for the subtype query; its insert
                                    // parameters were already cleared, so only @SUB_TypeID is
                                    // bound. The query reads the subtypes of the source type
                                    // TYP_ID, not of the new type.
                                    myCommand2.CommandText = "SELECT SUBk_1_ID, SUB_Name FROM SUBTYPES WHERE SUB_TypeID = @SUB_TypeID;"; //tutaj pobieramy subtypy z normy wzorcowej
                                    myCommand2.Parameters.AddWithValue("@SUB_TypeID", TYP_ID);

                                    using (SQLiteDataReader dataReader2 = myCommand2.ExecuteReader())
                                    {
                                        while (dataReader2.Read())
                                        {
                                            string SUB_ID = dataReader2[0].ToString();
                                            string SUB_Name = dataReader2[1].ToString();

                                            using (SQLiteCommand myCommand4 = new SQLiteCommand(m_dbConnection))
                                            {
                                                myCommand4.Transaction = transaction;
                                                myCommand4.CommandText = "INSERT INTO SUBTYPES(SUB_TypeID, SUB_Name) " +
                                                    "VALUES (@SUB_TypeID, @SUB_Name);";
                                                // The new subtype is attached to the newly inserted
                                                // type, not to the source type.
                                                myCommand4.Parameters.AddWithValue("@SUB_TypeID", newIDType.ToString());
                                                myCommand4.Parameters.AddWithValue("@SUB_Name", SUB_Name);

                                                myCommand4.ExecuteNonQuery();  //Dodawanie Podtypów

                                                // Captured before any required-value insert, for the
                                                // same reason as newIDType.
                                                int newIDSubtype = this.LastInsertRowInDataTable();

                                                SQLiteDataReader dataReader;

                                                using (SQLiteCommand myCommand5 = new SQLiteCommand(m_dbConnection))
                                                {
                                                    myCommand5.Transaction = transaction;
                                                    // Reads the source subtype's required values without
                                                    // ORDER BY. Because REQ_Order is copied explicitly,
                                                    // the order of reading does not matter for later
                                                    // sorted reads.
                                                    myCommand5.CommandText = "SELECT REQk_1_ID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order FROM REQUIREDVALUES WHERE REQ_SubtypeID = @REQ_SubtypeID;"; //tutaj pobieramy wymagane wartosci dla subtypu z normy wzorcowej
                                                    myCommand5.Parameters.AddWithValue("@REQ_SubtypeID", SUB_ID);

                                                    using (dataReader = myCommand5.ExecuteReader())
                                                    {
                                                        while (dataReader.Read())
                                                        {
                                                            var _ = dataReader[0].ToString();
                                                            string REQ_TagName = dataReader[1].ToString();
                                                            string REQ_Description = dataReader[2].ToString();
                                                            string REQ_Sign = dataReader[3].ToString();

                                                            // With modification enabled, four known tag names
                                                            // get a new localized description and a new
                                                            // REQ_Sign. Every other tag keeps the source
                                                            // description and sign. Example: a row tagged
                                                            // ROW_UGR is written with sign "4" and the text read
                                                            // from section ManualMeasurement, key
                                                            // ROW_UGR_ModEnabled.
                                                            if (isModEnabled)
                                                            {
                                                                switch (REQ_TagName)
                                                                {
                                                                    case "ROW_AverageE":
                                                                        // Program.Lang.ReadString is called with a section
                                                                        // name, a key, and a third string that repeats the
                                                                        // key.
                                                                        REQ_Description = Program.Lang.ReadString("NormMenuControler", "requiredIntensity", "requiredIntensity");
                                                                        REQ_Sign = (2).ToString();
                                                                        break;
                                                                    case "ROW_Ra":
                                                                        REQ_Description = Program.Lang.ReadString("ManualMeasurement", "ROW_Ra_ModEnabled", "ROW_Ra_ModEnabled");
                                                                        REQ_Sign = (2).ToString();
                                                                        break;
                                                                    case "ROW_UGR":
                                                                        REQ_Description = Program.Lang.ReadString("ManualMeasurement", "ROW_UGR_ModEnabled", "ROW_UGR_ModEnabled");
                                                                        REQ_Sign = (4).ToString();
                                                                        break;
                                                                    case "ROW_Uy":
                                                                        REQ_Description = Program.Lang.ReadString("NormMenuControler", "ROW_Uy_Task_ModEnabled", "ROW_Uy_Task_ModEnabled");
                                                                        REQ_Sign = (2).ToString();
                                                                        break;
                                                                }
                                                            }

                                                            // The value and order are copied unchanged, so the
                                                            // copied norm keeps the source's numbers.
                                                            string REQ_Order = dataReader[5].ToString();
                                                            string REQ_Value = dataReader[4].ToString();

                                                            using (SQLiteCommand myCommand6 = new SQLiteCommand(m_dbConnection))
                                                            {
                                                                myCommand6.Transaction = transaction;
                                                                // Each required value is inserted under
                                                                // newIDSubtype, using the tag, description and sign
                                                                // possibly changed above.
                                                                myCommand6.CommandText = "INSERT INTO REQUIREDVALUES(REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order) " +
                                                                              "VALUES(@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value, @REQ_Order);";
                                                                myCommand6.Parameters.AddWithValue("@REQ_SubtypeID", newIDSubtype.ToString());
                                                                myCommand6.Parameters.AddWithValue("@REQ_TagName", REQ_TagName);
                                                                myCommand6.Parameters.AddWithValue("@REQ_Description", REQ_Description);
                                                                myCommand6.Parameters.AddWithValue("@REQ_Sign", REQ_Sign);
                                                                myCommand6.Parameters.AddWithValue("@REQ_Value", REQ_Value);
                                                                myCommand6.Parameters.AddWithValue("@REQ_Order", REQ_Order);
                                                                myCommand6.ExecuteNonQuery();
                                                            }
                                                        }
                                                    }
                                                }

                                                // With modification enabled, one extra
                                                // ROW_ModAverageE row is added to each copied
                                                // subtype, after that subtype's copied rows.
                                                // Example: a source subtype with 3 required values
                                                // ends up with 4 in the copy.
                                                if (isModEnabled)
                                                {
                                                    using (SQLiteCommand myCommand7 = new SQLiteCommand(m_dbConnection))
                                                    {
                                                        myCommand7.Transaction = transaction;
                                                        myCommand7.CommandText = "INSERT INTO REQUIREDVALUES(REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order) " +
                                                                      "VALUES(@REQ_SubtypeID,'ROW_ModAverageE',@REQ_Description,'" + 2 + "','0','1');";
                                                        myCommand7.Parameters.AddWithValue("@REQ_SubtypeID", newIDSubtype.ToString());
                                                        myCommand7.Parameters.AddWithValue("@REQ_Description", Program.Lang.ReadString("NormMenuControler", "moddedIntensity", "moddedIntensity"));
                                                        myCommand7.ExecuteNonQuery();
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                // Commits only after every level of the tree has been copied without an exception.
                transaction.Commit();
            }
            finally
            {
                // Runs on both the success path and the error path, so the transaction is always
                // released.
                transaction.Dispose();
            }
        }

        //jest to use data base and select i count all
        private bool CheckResult(ref object result)
        {
            // Parses the scalar's text: "0" gives true, "3" gives false. Text that does not parse
            // leaves count at 0 and also gives true.
            int.TryParse(result.ToString(), out int count);
            if (count.Equals(0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when no norm has exactly this name, meaning the name can still be used for
        /// a new norm.
        /// </summary>
        public bool CheckingTheEnteredNameForCreatingStandard(string enteredName)
        {
            SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection)
            {
                CommandText = "SELECT COUNT(*) FROM NORMS WHERE NOR_Name = @NOR_Name;"
            };
            myCommand.Parameters.AddWithValue("@NOR_Name", enteredName);

            // COUNT(*) always returns one row, so the scalar has a value that CheckResult can
            // convert to text.
            object result = myCommand.ExecuteScalar();

            return this.CheckResult(ref result);
        }

        /// <summary>
        /// Returns the rowid of the most recent successful INSERT on this connection. It returns 0
        /// before any insert, and also when the 64-bit rowid is above int.MaxValue, because
        /// int.TryParse then fails.
        /// </summary>
        public int LastInsertRowInDataTable()
        {
            DbCommand myCommand = m_dbConnection.CreateCommand();
            myCommand.CommandText = "SELECT last_insert_rowid()";
            int.TryParse(myCommand.ExecuteScalar().ToString(), out int id);
            return id;
        }

        /// <summary>
        /// Inserts a norm row with NOR_IsLocked '1' and IsModEnabled stored as "1" or "0". Its
        /// rowid becomes the last_insert_rowid() that DownloadStandard reads next.
        /// </summary>
        public void AddNewNameToDataBase(string normName, bool isModEnabled)
        {
            // If the insert throws, the using block disposes the transaction without Commit, so no
            // row is written.
            using (SQLiteTransaction transaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = transaction;
                    myCommand.CommandText = "INSERT INTO NORMS(NOR_Name, NOR_IsLocked, IsModEnabled) VALUES(@NOR_Name,'1',@IsModEnabled);";
                    myCommand.Parameters.AddWithValue("@NOR_Name", normName);
                    myCommand.Parameters.AddWithValue("@IsModEnabled", (isModEnabled ? 1 : 0).ToString());
                    myCommand.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts one type under the given norm id, with its name and assigned-tables text, in its
        /// own transaction.
        /// </summary>
        public void DodawanieNowegoTypuDlaWybranejNormy(string idNormyDlaKtorejDodajemyTyp, string nazwaTypu, string przypisaneTabeleDlaTegoTypu)
        {
            using (SQLiteTransaction transaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = transaction;
                    myCommand.CommandText = "INSERT INTO TYPES(TYP_NormID, TYP_Name, AssigningTableToTypes )" +
                        "VALUES (@TYP_NormID, @TYP_Name, @AssigningTableToTypes);";
                    myCommand.Parameters.AddWithValue("@TYP_NormID", idNormyDlaKtorejDodajemyTyp);
                    myCommand.Parameters.AddWithValue("@TYP_Name", nazwaTypu);
                    myCommand.Parameters.AddWithValue("@AssigningTableToTypes", przypisaneTabeleDlaTegoTypu);
                    myCommand.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts one subtype under the given type id, in its own transaction.
        /// </summary>
        public void DodawaniePodtypuDlaWybranegoTypu(string idTypuDlaKtoregoDodajemyPodtyp, string nazwaDodawanegoPodtypu)
        {
            using (SQLiteTransaction transaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = transaction;
                    myCommand.CommandText = "INSERT INTO SUBTYPES(SUB_TypeID, SUB_Name)" +
                        "VALUES (@SUB_TypeID, @SUB_Name);";
                    myCommand.Parameters.AddWithValue("@SUB_TypeID", idTypuDlaKtoregoDodajemyPodtyp);
                    myCommand.Parameters.AddWithValue("@SUB_Name", nazwaDodawanegoPodtypu);
                    myCommand.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Inserts one REQUIREDVALUES row under the subtype for each dictionary value. The
        /// dictionary keys are not used, and REQ_Value is always written as '0'. An empty
        /// dictionary commits a transaction with no inserts.
        /// </summary>
        public void DodawanieWymaganychWartosciDlaUtworzonegoTypu(string iDPodtypu, Dictionary<string, RequiredValues> allRequiredValue)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    foreach (var element in allRequiredValue.Values)
                    {
                        // The same command and transaction are reused for every element.
                        myCommand.Transaction = dataTransaction;
                        myCommand.CommandText = "INSERT INTO REQUIREDVALUES(REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order)" +
                                        "VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign,'0', @REQ_Order);";
                        // Clearing is required because the command is reused. Without it, each
                        // iteration would add a second set of same-named parameters.
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@REQ_SubtypeID", iDPodtypu);
                        // Boxing to object lets the null check work whatever the property's type.
                        // A null property is stored as an empty string, and anything else is
                        // stored as its ToString() text.
                        myCommand.Parameters.AddWithValue("@REQ_TagName", (element.TagName as object)?.ToString() ?? string.Empty);
                        myCommand.Parameters.AddWithValue("@REQ_Description", (element.Description as object)?.ToString() ?? string.Empty);
                        myCommand.Parameters.AddWithValue("@REQ_Sign", (element.Sign as object)?.ToString() ?? string.Empty);
                        myCommand.Parameters.AddWithValue("@REQ_Order", (element.Order as object)?.ToString() ?? string.Empty);
                        myCommand.ExecuteNonQuery();
                    }
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Each key is a REQk_1_ID and each value is the new REQ_Value. A null value is written as
        /// an empty string. A key that matches no row updates nothing and raises no error.
        /// </summary>
        public void AktualizacjaWymaganychWartosciDlaDanegoPodtypu(Dictionary<string, string> kolecjaWymaganychWartosci)
        {
            ///Użylem slownika ponieważ jest to najprostsza forma wygodnego przechowywania danych i łatwego pobierania
            ///wartosci które trzeba updetować
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    foreach (var element in kolecjaWymaganychWartosci)
                    {
                        myCommand.Transaction = dataTransaction;
                        // The SQL text is the same for every element; only the two bound
                        // parameters change between iterations.
                        myCommand.CommandText = "UPDATE REQUIREDVALUES SET REQ_Value = @REQ_Value WHERE REQk_1_ID = @REQk_1_ID;";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@REQ_Value", element.Value ?? string.Empty);
                        myCommand.Parameters.AddWithValue("@REQk_1_ID", element.Key);
                        myCommand.ExecuteNonQuery();
                    }
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes every required value under every subtype of every type of the norm. It must run
        /// before UsuwanieWszystkichPodtypowDlaNormy and UsuwanieWszystkichTypowDlaNormy, because
        /// once those rows are gone the subqueries find nothing to delete.
        /// </summary>
        public void UsuwanieWszystkichWymaganychWartosciDlaNormy(string NORk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID  IN" +
                        "(SELECT SUBk_1_ID FROM SUBTYPES WHERE SUB_TypeID IN" +
                        "(SELECT TYPk_1_ID FROM TYPES WHERE TYP_NormID = @TYP_NormID));";
                    // A null id is bound as an empty string rather than as NULL.
                    myCommand.Parameters.AddWithValue("@TYP_NormID", NORk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes every subtype of the norm's types. It must run before
        /// UsuwanieWszystkichTypowDlaNormy, whose deleted rows this subquery relies on.
        /// </summary>
        public void UsuwanieWszystkichPodtypowDlaNormy(string NORk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM SUBTYPES WHERE SUB_TypeID IN " +
                        "(SELECT TYPk_1_ID FROM TYPES WHERE TYP_NormID = @TYP_NormID)";
                    myCommand.Parameters.AddWithValue("@TYP_NormID", NORk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes the norm's types. It belongs after the required-value and subtype deletes, and
        /// before UsuwanieNazwyWybranejNormy.
        /// </summary>
        public void UsuwanieWszystkichTypowDlaNormy(string NORk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM TYPES WHERE TYP_NormID = @TYP_NormID;";
                    myCommand.Parameters.AddWithValue("@TYP_NormID", NORk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes only the norm row. Its types, subtypes and values are removed only if the three
        /// methods above were called first.
        /// </summary>
        public void UsuwanieNazwyWybranejNormy(string NORk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM NORMS WHERE NORk_1_ID = @NORk_1_ID;";
                    myCommand.Parameters.AddWithValue("@NORk_1_ID", NORk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes the required values of one type's subtypes. The innermost SELECT returns the id
        /// only while that type row still exists, so this must run before UsuwanieWybranegoTypu.
        /// </summary>
        public void UsuwanieWymaganychwartosciDlaWybranegoTypu(string TYPk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID  IN" +
                                    "(SELECT SUBk_1_ID FROM SUBTYPES WHERE SUB_TypeID IN" +
                                    "(SELECT TYPk_1_ID FROM TYPES WHERE TYPk_1_ID = @TYPk_1_ID));";
                    myCommand.Parameters.AddWithValue("@TYPk_1_ID", TYPk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes the subtypes of one type. Like the method above, it depends on the type row
        /// still existing, so it comes before UsuwanieWybranegoTypu and after
        /// UsuwanieWymaganychwartosciDlaWybranegoTypu.
        /// </summary>
        public void UsuwaniePodtypowDlaDanegoTypu(string TYPk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM SUBTYPES WHERE SUB_TypeID IN " +
                        "(SELECT TYPk_1_ID FROM TYPES WHERE TYPk_1_ID = @TYPk_1_ID)";
                    myCommand.Parameters.AddWithValue("@TYPk_1_ID", TYPk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes a single type row by its own id. It should be the last step of the type-level
        /// deletes.
        /// </summary>
        public void UsuwanieWybranegoTypu(string TYPk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM TYPES WHERE TYPk_1_ID = @TYPk_1_ID;";
                    myCommand.Parameters.AddWithValue("@TYPk_1_ID", TYPk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes all required values of one subtype. It must run before UsuwanieWybranegoPodtypu
        /// if those rows are to be removed too.
        /// </summary>
        public void UsuwanieWymaganychWartosciDlaWybranegoPodtypu(string SUBk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID = @REQ_SubtypeID;";
                    myCommand.Parameters.AddWithValue("@REQ_SubtypeID", SUBk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Deletes a single subtype row by its id. Its required values are not touched here.
        /// </summary>
        public void UsuwanieWybranegoPodtypu(string SUBk_1_ID)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "DELETE FROM SUBTYPES WHERE SUBk_1_ID = @SUBk_1_ID;";
                    myCommand.Parameters.AddWithValue("@SUBk_1_ID", SUBk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Replaces the AssigningTableToTypes text of one type. A null new value is stored as an
        /// empty string.
        /// </summary>
        public void EdytowanieTabelPrzypisanychDoDanegoTypu(string TYPk_1_ID, string newValue)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "UPDATE TYPES SET AssigningTableToTypes = @AssigningTableToTypes WHERE TYPk_1_ID = @TYPk_1_ID;";
                    myCommand.Parameters.AddWithValue("@AssigningTableToTypes", newValue ?? string.Empty);
                    myCommand.Parameters.AddWithValue("@TYPk_1_ID", TYPk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Renames one type. A null name is stored as an empty string.
        /// </summary>
        public void ZmianaNazwyWybranegoTypu(string TYPk_1_ID, string newName)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "UPDATE TYPES SET TYP_Name = @TYP_Name WHERE TYPk_1_ID = @TYPk_1_ID;";
                    myCommand.Parameters.AddWithValue("@TYP_Name", newName ?? string.Empty);
                    myCommand.Parameters.AddWithValue("@TYPk_1_ID", TYPk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Renames one subtype. A null name is stored as an empty string.
        /// </summary>
        public void ZmianaNazwyWybranegoPodtypu(string SUBk_1_ID, string newName)
        {
            using (SQLiteTransaction dataTransaction = m_dbConnection.BeginTransaction())
            {
                using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
                {
                    myCommand.Transaction = dataTransaction;
                    myCommand.CommandText = "UPDATE SUBTYPES SET SUB_Name = @SUB_Name WHERE SUBk_1_ID = @SUBk_1_ID;";
                    myCommand.Parameters.AddWithValue("@SUB_Name", newName ?? string.Empty);
                    myCommand.Parameters.AddWithValue("@SUBk_1_ID", SUBk_1_ID ?? string.Empty);
                    myCommand.ExecuteNonQuery();
                }
                dataTransaction.Commit();
            }
        }

        /// <summary>
        /// Returns true when at least one norm has NOR_IsLocked '1'. That is the value
        /// AddNewNameToDataBase writes, so any norm created through this class counts.
        /// </summary>
        public bool SprawdzenieCzyBazaDanychPosiadaNormyMożliweDoEdycji()
        {
            DbCommand myCommand = m_dbConnection.CreateCommand();
            myCommand.CommandText = "SELECT COUNT(*) FROM NORMS WHERE NOR_IsLocked = '1';";
            // A result that does not parse leaves lockedNorms at 0, which gives false.
            int.TryParse(myCommand.ExecuteScalar().ToString(), out int lockedNorms);
            if (lockedNorms == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns true when the norm has at least one row in TYPES.
        /// </summary>
        public bool CzyWybranaNormaPosiadaTypy(string idNormy)
        {
            SQLiteCommand myCommand = m_dbConnection.CreateCommand();
            myCommand.CommandText = "SELECT COUNT(*) FROM TYPES WHERE TYP_NormID = @TYP_NormID;";
            myCommand.Parameters.AddWithValue("@TYP_NormID", idNormy ?? string.Empty);
            int.TryParse(myCommand.ExecuteScalar().ToString(), out int existingTyp);
            return (existingTyp != 0);
        }

        /// <summary>
        /// Counts the required values under the type's subtypes. A type that has subtypes but no
        /// required values still returns false.
        /// </summary>
        public bool SprawdzenieCzyDanyTypPosiadaPodtypyIWymaganeWartosci(string idTypu)
        {
            SQLiteCommand myCommand = m_dbConnection.CreateCommand();
            myCommand.CommandText = "SELECT COUNT(*) FROM REQUIREDVALUES WHERE REQ_SubtypeID  IN" +
                "(SELECT SUBk_1_ID FROM SUBTYPES WHERE SUB_TypeID IN" +
                "(SELECT TYPk_1_ID FROM TYPES WHERE TYPk_1_ID = @TYPk_1_ID));";
            myCommand.Parameters.AddWithValue("@TYPk_1_ID", idTypu ?? string.Empty);
            int.TryParse(myCommand.ExecuteScalar().ToString(), out int znaleziono);
            return (znaleziono != 0);
        }

        /// <summary>
        /// Returns the norms with NOR_IsLocked '1', with columns NORk_1_ID, NOR_Name and
        /// IsModEnabled. It has no catch, so database errors reach the caller.
        /// </summary>
        public DataTable PobranieKolekcjiNormEdytoalnych()
        {
            DataTable table = new DataTable();
            using (SQLiteCommand myCommand = new SQLiteCommand(m_dbConnection))
            {
                myCommand.CommandText = "SELECT NORk_1_ID, NOR_Name, IsModEnabled FROM NORMS WHERE NOR_IsLocked = '1';";
                SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(myCommand);
                dataAdapter.Fill(table);
                return table;
            }
        }

        #region DisposeFunction

        /// <summary>
        /// Runs Dispose(true), then tells the garbage collector to skip the finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The Disposing argument does not change what happens; only the IsDisposed flag is set,
        /// and only on the first call.
        /// </summary>
        protected void Dispose(bool Disposing)
        {
            if (!IsDisposed)
            {
                IsDisposed = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~ConnectionWithDataBase()
        {
            Dispose(false);
        }

        #endregion DisposeFunction

    }
}
