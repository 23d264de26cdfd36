/*
 * Stores and retrieves binary resources for a protocol in one SQLite table, ZASOBY, reached
 * through the owning classProtokol's Execute, ExecuteScalar and ExecuteDataReader wrappers. Every
 * row is found by a text key built from an elementyZasobow name, sometimes with an object id and
 * sub-key appended, plus a display name, an optional description, an option string and the raw
 * bytes with an optional thumbnail. The constructor creates the table and seeds defaults when it
 * is empty; public methods then add, replace, extract, export, count and delete rows per resource
 * kind. Every write sets owner.isModified, and most take an undo label that is handed on to
 * owner.Execute.
 */
using ComponentFactory.Krypton.Toolkit;
using ICSharpCode.SharpZipLib.Zip;
using Schematic2Import;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;

namespace Foton3.DastawcyDanych.Protocol
{
    public class ProtocolZasoby
    {
        /// <summary>
        /// Member names become key prefixes through ToString(), e.g. Zalacznik gives keys such as
        /// "Zalacznik.42"; renaming a member changes the keys and makes rows that are already
        /// stored unreachable.
        /// </summary>
        enum elementyZasobow
        {
            AktyPrawne,
            TeoriaPomiarowa,
            Zalacznik
        }

        /// <summary>
        /// The values 1, 2, 4 and 8 are stored as decimal text joined by '|' (e.g. "8|1"), not
        /// OR-ed into one number, so readers split the string and parse each part.
        /// </summary>
        public enum optionsEnum
        {
            FullScreen=1,
            Image=2,
            Path=4,
            ProjectSS2=8
        }

        /// <summary>
        /// Read-only 1200 by 800 pixel size shared with other code through the class name.
        /// </summary>
        public static readonly System.Drawing.Size kolekcjaImageSize=new Size(1200,800);
        /// <summary>
        /// Read-only 1200 by 1700 pixel size shared with other code through the class name.
        /// </summary>
        public static readonly System.Drawing.Size fullScrenImageSize=new Size(1200,1700);

        /// <summary>
        /// Owning protocol that holds the database connection, undo handling and the isModified
        /// flag; it is set in the constructor before any query runs.
        /// </summary>
        classProtokol owner;

        /// <summary>
        /// Builds the ZASOBY table with an auto-assigned integer id and text and blob columns; IF
        /// NOT EXISTS lets the constructor run on a database that already has the table.
        /// </summary>
        private void CreateTable()
        {
            SQLiteCommand createtable = new SQLiteCommand();
            createtable.CommandText = "CREATE TABLE IF NOT EXISTS`ZASOBY`(ZASk_1_ID INTEGER PRIMARY KEY,ZAS_Key TEXT,ZAS_Name TEXT,ZAS_Description TEXT,ZAS_Options TEXT,ZAS_Value BLOB,ZAS_ValueMini BLOB);";
            // When the owner reports that creation failed, the exception stops construction, so no
            // instance exists without its table.
            if(!owner.CreateTable(createtable,"PROGRAM"))
            {
                throw new Exception("ProtocolZasoby.CreateTableSettings: Error in create table ZASOBY");
            }
        }

        /// <summary>
        /// Order matters: owner must be assigned before CreateTable, and the table must exist
        /// before ZasobyCount runs its query.
        /// </summary>
        public ProtocolZasoby(classProtokol _owner)
        {
            owner = _owner;
            CreateTable();

            // Seeds defaults only when the count is exactly 0; a failed count returns -1, which
            // skips seeding rather than filling a table whose state is unknown.
            if (ZasobyCount()==0)
            {
                ZaladujPoczatkoweZasoby();
            }
        }

        /// <summary>
        /// Schema upgrade hook: only version 2 needs work, adding the thumbnail column that
        /// CreateTable already includes for new tables; every other version returns true without
        /// touching the database.
        /// </summary>
        public bool Update(int fromVersion)
        {
            if (fromVersion == 2)
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "ALTER TABLE `ZASOBY` ADD COLUMN `ZAS_ValueMini` BLOB;";
                return owner.ExecuteNonQuery(cmd);
            }

            return true;
        }

       
        /// <summary>
        /// Załadowanie danych początkowych do Zasobów
        /// </summary>
        private void ZaladujPoczatkoweZasoby()
        {
            // The legal-acts file comes from the program-wide default settings path, and null as
            // the undo label marks this as an automatic step.
            AktyPrawneInsert(Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath(), null);
            CopyDefaultTeoriaPmiarowa();
        }

        /// <summary>
        /// Shortest overload: no options and no description; the file is read whole into memory and
        /// passed down the overload chain to the core insert.
        /// </summary>
        private bool InsertFile(string key,string name, string pathToFile, string undoString)
        {
            return InsertFile(key, null, name, pathToFile, undoString);
        }

        private bool InsertFile(string key,List <optionsEnum> options, string name, string pathToFile, string undoString)
        {
            // File.ReadAllBytes throws if the path is missing or unreadable; nothing in this chain
            // catches it, so callers see the exception.
            byte[] bArray = File.ReadAllBytes(pathToFile);
            return InsertFile(key,options, name,null, bArray, undoString);
        }

        /// <summary>
        /// Same as the overload above, but keeps a description and stores no thumbnail.
        /// </summary>
        private bool InsertFile(string key,List <optionsEnum> options, string name,string description, string pathToFile, string undoString)
        {
            byte[] bArray = File.ReadAllBytes(pathToFile);
            return InsertFile(key, options, name, description, bArray, null, undoString);
        }

        /// <summary>
        /// Stores the file bytes and a thumbnail; the thumbnail is re-encoded as PNG, so miniImage
        /// must not be null.
        /// </summary>
        private bool InsertFile(string key,List <optionsEnum> options, string name, string description, string pathToFile, Image miniImage, string undoString)
        {
            byte[] bArray = File.ReadAllBytes(pathToFile);
            MemoryStream ms = new MemoryStream();
            miniImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            byte[] miniArray = ms.ToArray();
            ms.Close();
            ms.Dispose();
            return InsertFile(key, options, name, description, bArray, miniArray, undoString);
        }

        /// <summary>
        /// Bridges byte-array callers to the core insert with no thumbnail.
        /// </summary>
        private bool InsertFile(string key,List <optionsEnum> options, string name, string desciription,byte[] byteArr, string undoString)
        {
            return InsertFile(key, options, name, desciription, byteArr, null,undoString);
        }

        /// <summary>
        /// Core insert: binds every column as a parameter, encodes the option list and runs the
        /// statement through the owner with the undo label.
        /// </summary>
        private bool InsertFile(string key,List <optionsEnum> options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            SQLiteCommand cmdZapis = new SQLiteCommand();
            cmdZapis.CommandText = "INSERT INTO `ZASOBY` (`ZAS_Key`,`ZAS_Name`,`ZAS_Description`,`ZAS_Options`,`ZAS_Value`,`ZAS_ValueMini`) VALUES (@ZAS_Key,@ZAS_Name,@ZAS_Description,@ZAS_Options,@ZAS_Value,@ZAS_ValueMini)";

            cmdZapis.Parameters.Add("@ZAS_Key", DbType.String);
            cmdZapis.Parameters["@ZAS_Key"].Value = key;

            cmdZapis.Parameters.Add("@ZAS_Name", DbType.String);
            cmdZapis.Parameters["@ZAS_Name"].Value = name;

            cmdZapis.Parameters.Add("@ZAS_Description", DbType.String);
            // Empty and null descriptions are both stored as SQL NULL; readers that call
            // ToString() on the column then get an empty string back.
            if(string.IsNullOrEmpty(desciription))
            {
                cmdZapis.Parameters["@ZAS_Description"].Value = null;
                cmdZapis.Parameters["@ZAS_Description"].IsNullable=true;
            }
            else
            {
                 cmdZapis.Parameters["@ZAS_Description"].Value = desciription;
            }

            // Option encoding example: [ProjectSS2, FullScreen] yields "8|1|", and Trim strips the
            // trailing separator to "8|1"; a null or empty list stores "".
            string opt="";
            if(options!=null)
            {
                 for (int ctrOpt = 0; ctrOpt < options.Count; ctrOpt++)
                {
                    opt+=((int)options[ctrOpt]).ToString()+"|";
                }
                opt=opt.Trim(new char[]{'|'});
            }

            cmdZapis.Parameters.Add("@ZAS_Options", DbType.String);
            cmdZapis.Parameters["@ZAS_Options"].Value = opt;

            // The size argument is the array length; a null byteArr throws here before anything is
            // written.
            cmdZapis.Parameters.Add("@ZAS_Value", DbType.Binary, byteArr.Length);
            cmdZapis.Parameters["@ZAS_Value"].Value = byteArr;

            // The thumbnail parameter is created in one of two places: here without a size when it
            // is null, or in the else branch below with its length, so it exists exactly once
            // either way.
            if(miniArray==null)
            {
                cmdZapis.Parameters.Add("@ZAS_ValueMini", DbType.Binary);
            }

             if(miniArray==null)
            {
                cmdZapis.Parameters["@ZAS_ValueMini"].Value = null;
                cmdZapis.Parameters["@ZAS_ValueMini"].IsNullable=true;
            }
            else
            {
                cmdZapis.Parameters.Add("@ZAS_ValueMini", DbType.Binary, miniArray.Length);
                cmdZapis.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }

            // Flags the protocol as changed before the write, so the flag is set even when Execute
            // then returns false.
            owner.isModified = true;
            return owner.Execute(cmdZapis,undoString);  //Wykonanie zapytania :-)
        }

        /// <summary>
        /// Dodanie nowego elementu do tabeli Zasoby
        /// </summary>
        /// <param name="undoString">jeśli null jest to automatyczny proces, jeśli cokolwiek innego, jest to proces interaktywny</param>
        public bool InsertFile(string key, string options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            SQLiteCommand cmdZapis = new SQLiteCommand();
            cmdZapis.CommandText = "INSERT INTO `ZASOBY` (`ZAS_Key`,`ZAS_Name`,`ZAS_Description`,`ZAS_Options`,`ZAS_Value`,`ZAS_ValueMini`) VALUES (@ZAS_Key,@ZAS_Name,@ZAS_Description,@ZAS_Options,@ZAS_Value,@ZAS_ValueMini)";

            cmdZapis.Parameters.Add("@ZAS_Key", DbType.String);
            cmdZapis.Parameters["@ZAS_Key"].Value = key;

            cmdZapis.Parameters.Add("@ZAS_Name", DbType.String);
            cmdZapis.Parameters["@ZAS_Name"].Value = name;

            cmdZapis.Parameters.Add("@ZAS_Description", DbType.String);
            if(string.IsNullOrEmpty(desciription))
            {
                cmdZapis.Parameters["@ZAS_Description"].Value = null;
                cmdZapis.Parameters["@ZAS_Description"].IsNullable=true;
            }
            else
            {
                 cmdZapis.Parameters["@ZAS_Description"].Value = desciription;
            }

            cmdZapis.Parameters.Add("@ZAS_Options", DbType.String);
            // Passed through without checks, so the caller must use the same '|'-separated numeric
            // format that GetZalacznikiForObiekt and ExportZalacznik parse.
            cmdZapis.Parameters["@ZAS_Options"].Value = options;

            cmdZapis.Parameters.Add("@ZAS_Value", DbType.Binary, byteArr.Length);
            cmdZapis.Parameters["@ZAS_Value"].Value = byteArr;

            if(miniArray==null)
            {
                cmdZapis.Parameters.Add("@ZAS_ValueMini", DbType.Binary);
            }

            if(miniArray==null)
            {
                cmdZapis.Parameters["@ZAS_ValueMini"].Value = null;
                cmdZapis.Parameters["@ZAS_ValueMini"].IsNullable=true;
            }
            else
            {
                cmdZapis.Parameters.Add("@ZAS_ValueMini", DbType.Binary, miniArray.Length);
                cmdZapis.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }

            owner.isModified = true;
            return owner.Execute(cmdZapis,undoString);  //Wykonanie zapytania :-)
        }

        /// <summary>
        /// Encodes the image as JPEG into memory and stores the bytes with no thumbnail; image
        /// attachments and object images go through this path.
        /// </summary>
        private bool InsertFile(string key,List <optionsEnum> options, string name, string description,Image obraz,string undoString)
        {
            MemoryStream f = new MemoryStream();
            obraz.Save(f, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] bufor = f.ToArray();
            return InsertFile(key, options, name, description, bufor, undoString);
        }

        /// <summary>
        /// Writes the stored bytes for a key to disk and returns the file path, or null when no
        /// byte value is found or an exception is logged.
        /// </summary>
        private string ExtractFile(string key,string specialPath)
        {
            string tmpFile;
            string fileName=null;
            // Falls back to the system temp folder when no folder is given or the folder does not
            // exist.
            if(string.IsNullOrEmpty(specialPath) || !Directory.Exists(specialPath))
            {
                tmpFile= System.IO.Path.GetTempPath();
            }
            else
            {
                tmpFile=specialPath;
            }

            try
            {
                SQLiteCommand selectName = new SQLiteCommand();
                // The name and the bytes are read with two separate scalar queries on the same
                // key; callers that delete before inserting keep a single row per key, so both
                // queries hit the same row.
                selectName.CommandText = "SELECT `ZAS_Name` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                selectName.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                selectName.Parameters["@ZAS_Key"].Value = key;

                object wynik = owner.ExecuteScalar(selectName);
                if(wynik is string)
                {
                    fileName=wynik.ToString();
                }

                SQLiteCommand selectValue = new SQLiteCommand();
                selectValue.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                selectValue.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                selectValue.Parameters["@ZAS_Key"].Value = key;

                wynik = owner.ExecuteScalar(selectValue);
                if ((wynik != null) && (wynik is byte[]))
                {
                    // File name choice example: key "AktyPrawne" with no stored name gives
                    // "<temp>AktyPrawne.tmp"; with stored name "akty.pdf" it gives
                    // "<temp>akty.pdf".
                    if (string.IsNullOrEmpty(fileName))
                    {
                        tmpFile = tmpFile+key + ".tmp";     //nadajemd typowa nazwe pliku
                    }
                    else
                    {
                        tmpFile+=fileName;
                    }

                        // An existing file with the same path is removed first, so every extract
                        // overwrites the previous copy; if the file is locked, Delete throws and
                        // the catch below logs it.
                        if(File.Exists(tmpFile)) 
                        {
                            File.Delete(tmpFile);    //jeżeli jest juz na dysku, ktoś go używa, to go usuwamy
                        }

                    File.WriteAllBytes(tmpFile, (byte[])wynik);
                    return tmpFile;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the key and target path, and the method falls through to
                // return null instead of throwing.
                Logger.WriteError("Protokol.Zasoby.ExtractFile(" + key + ") to [" + tmpFile + "]:" + ex.Message, true);
            }

            return null;
        }

        /// <summary>
        /// Answers whether at least one row has the key; a query failure or a non-long result is
        /// treated as false.
        /// </summary>
        private bool CheckExists(string key)
        {
            try
            {
                SQLiteCommand cmdZapis = new SQLiteCommand();
                cmdZapis.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                cmdZapis.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                cmdZapis.Parameters["@ZAS_Key"].Value = key;


                object zaw = owner.ExecuteScalar(cmdZapis);
                // COUNT(*) comes back from SQLite as a long, so any other type is treated as not
                // found.
                if (zaw is long)
                {
                    if((long)zaw==0)
                    {
                        return false;
                    }
                    else if((long)zaw>0)
                    {
                        return true;
                    }
                }
            }
            catch
            {}
            return false;
        }

         /// <summary>
         /// Counts rows with the given key; exceptions and unexpected result types give 0, so
         /// callers cannot tell an error from an empty result.
         /// </summary>
         private long GetCoutn(string key)
        {
            try
            {
                SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                _command.Parameters["@ZAS_Key"].Value=key;

                object zaw = owner.ExecuteScalar(_command);
                if (zaw is long)
                {
                    return (long)zaw;
                }
            }
            catch
            {}
            return 0;
        }

        /// <summary>
        /// Removes the rows that match both key and name, leaving other entries under the same key;
        /// attachments and certificates use this to replace one named item.
        /// </summary>
        private bool DeleteElement(string key,string name,string undoString)
        {
            try
            {
                SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";
                    
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                _command.Parameters["@ZAS_Key"].Value=key;
                
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Name", System.Data.DbType.String));
                _command.Parameters["@ZAS_Name"].Value=name;
                    
                owner.isModified = true;
                return owner.Execute(_command,undoString);  //Wykonanie zapytania :-)
             }
             catch(Exception ex)
             {
                 Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").(" + name + "):" + ex.Message, true);
             }
        
             return false;
        }

         /// <summary>
         /// Removes every row with the key, recording the undo label.
         /// </summary>
         private bool DeleteElement(string key,string undoString)
        {
            try
            {
                SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                    
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                _command.Parameters["@ZAS_Key"].Value=key;
                               
                owner.isModified = true;
                return owner.Execute(_command,undoString);  //Wykonanie zapytania :-)
             }
             catch(Exception ex)
             {
                 Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + ex.Message, true);
             }
        
             return false;
        }

        /// <summary>
        /// Same key-wide delete, but calls Execute without an undo label; the seeding and legal-act
        /// replacement paths use this overload.
        /// </summary>
        private bool DeleteElement(string key)
        {
            try
            {
                SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                    
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                _command.Parameters["@ZAS_Key"].Value=key;
                               
                owner.isModified = true;
                return owner.Execute(_command);
             }
             catch(Exception ex)
             {
                 Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + ex.Message, true);
             }
        
             return false;
        }

        /// <summary>
        /// Clears the whole ZASOBY table in one statement, with no undo label.
        /// </summary>
        public bool DeleteElement()
        {
            try
            {
                SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "DELETE FROM `ZASOBY`";                            
                owner.isModified = true;
                return owner.Execute(_command);  //Wykonanie zapytania :-)
             }
             catch(Exception ex)
             {
                 Logger.WriteError("Protokol.Zasoby.DeleteElement" + ex.Message, true);
             }
        
             return false;
        }

        /// <summary>
        /// Returns all columns of every row with the key as a DataTable filled by the owner, or
        /// null after a logged exception.
        /// </summary>
        private DataTable SelectElements(string key)
        {
            SQLiteDataAdapter adapter = null;
            DataTable Table;
            try
            {
                SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";
                                
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                _command.Parameters["@ZAS_Key"].Value=key;
                    
               Table = new DataTable();
               owner.Execute(_command, Table);
               
            }
            catch(Exception ex)
            {
                Table = null;
                Logger.WriteError("Protokol.Zasoby.SelectElements(" + key + "):" + ex.Message, true);
            }

            // adapter is never assigned in this method, so this block does nothing.
            if (adapter != null)
            {
                adapter.Dispose();
            }

            return Table;
        }

        /// <summary>
        /// Changes only the description of the rows matching key and name; bytes, options and
        /// thumbnail are kept, and no undo label is passed.
        /// </summary>
        private bool EditDescription(string key,string name,string description)
        {
            try
            {
                SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "UPDATE `ZASOBY` SET `ZAS_Description`=@ZAS_Description WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";

                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Description", System.Data.DbType.String));
                _command.Parameters["@ZAS_Description"].Value=description;
                   
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                _command.Parameters["@ZAS_Key"].Value=key;
                
                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Name", System.Data.DbType.String));
                _command.Parameters["@ZAS_Name"].Value=name;
                    
                owner.isModified = true;
                return owner.Execute(_command);  //Wykonanie zapytania :-)
             }
             catch(Exception ex)
             {
                 Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").(" + name + "):" + ex.Message, true);
             }
        
             return false;
        }

         /// <summary>
         /// Overwrites every column of the row with the given id, so the row keeps its id while
         /// key, name, options and both blobs are replaced; option encoding and NULL handling match
         /// the core insert.
         /// </summary>
         private bool ReplaceElement(long id,string key,List <optionsEnum> options, string name, string desciription, byte[] byteArr,byte[] miniArray, string undoString)
        {
            SQLiteCommand cmdZapis = new SQLiteCommand();
            cmdZapis.CommandText = "UPDATE `ZASOBY` SET `ZAS_Key`=@ZAS_Key, `ZAS_Name`=@ZAS_Name, `ZAS_Description`=@ZAS_Description, `ZAS_Options`=@ZAS_Options, `ZAS_Value`=@ZAS_Value, `ZAS_ValueMini`=@ZAS_ValueMini WHERE `ZASk_1_ID`=" + id.ToString() ;

            cmdZapis.Parameters.Add("@ZAS_Key", DbType.String);
            cmdZapis.Parameters["@ZAS_Key"].Value = key;

            cmdZapis.Parameters.Add("@ZAS_Name", DbType.String);
            cmdZapis.Parameters["@ZAS_Name"].Value = name;

            cmdZapis.Parameters.Add("@ZAS_Description", DbType.String);
            if(string.IsNullOrEmpty(desciription))
            {
                cmdZapis.Parameters["@ZAS_Description"].Value = null;
                cmdZapis.Parameters["@ZAS_Description"].IsNullable=true;
            }
            else
            {
                 cmdZapis.Parameters["@ZAS_Description"].Value = desciription;
            }

            string opt="";
            if(options!=null)
            {
                 for (int ctrOpt = 0; ctrOpt < options.Count; ctrOpt++)
                {
                    opt+=((int)options[ctrOpt]).ToString()+"|";
                }
                opt=opt.Trim(new char[]{'|'});
            }

            cmdZapis.Parameters.Add("@ZAS_Options", DbType.String);
            cmdZapis.Parameters["@ZAS_Options"].Value = opt;

            cmdZapis.Parameters.Add("@ZAS_Value", DbType.Binary, byteArr.Length);
            cmdZapis.Parameters["@ZAS_Value"].Value = byteArr;

            if(miniArray==null)
            {
                cmdZapis.Parameters.Add("@ZAS_ValueMini", DbType.Binary);
            }

            if(miniArray==null)
            {
                cmdZapis.Parameters["@ZAS_ValueMini"].Value = null;
                cmdZapis.Parameters["@ZAS_ValueMini"].IsNullable=true;
            }
            else
            {
                cmdZapis.Parameters.Add("@ZAS_ValueMini", DbType.Binary, miniArray.Length);
                cmdZapis.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }

            owner.isModified = true;
            return owner.Execute(cmdZapis,undoString);  //Wykonanie zapytania :-)
        }

          /// <summary>
          /// Total number of rows in ZASOBY; -1 means the query did not return a long.
          /// </summary>
          private long ZasobyCount()
        {
            SQLiteCommand _command = new SQLiteCommand();
            _command.CommandText = "SELECT Count(*) FROM `ZASOBY`;";

            object wynik=owner.ExecuteScalar(_command);

            if(wynik is long)
            {
                return (long)wynik;
            }

            return -1;
        }

         #region AktyPrawne

        /// <summary>
        /// Replaces the single legal-acts resource: an undo point is set first with a localized
        /// label, then every old row with the key is removed and the file is inserted under its own
        /// file name.
        /// </summary>
        public void AktyPrawneInsert(string path,string undoString)
        {
            string fileName=Path.GetFileName(path);
            owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo","ChangeAktyPrawne","ChangeAktyPrawne"));
            // Deleting first keeps one legal-acts row at most, so ExtractFile finds name and bytes
            // from the same entry.
            DeleteElement(elementyZasobow.AktyPrawne.ToString());
            InsertFile(elementyZasobow.AktyPrawne.ToString(), fileName, path, undoString);
        }

         /// <summary>
         /// Extracts the legal-acts file to the given folder or to temp; returns null if nothing is
         /// stored.
         /// </summary>
         public  string AktyPrawneExtract(string specificPath)
        {
            return ExtractFile(elementyZasobow.AktyPrawne.ToString(),specificPath);
        }

         #endregion
         #region TeoriaPomiarowa

         /// <summary>
         /// For each table type the resource provider writes a default RTF into temp; only types
         /// whose file exists replace the stored copy, under key "TeoriaPomiarowa.&lt;type&gt;" and
         /// name "&lt;type&gt;.rtf".
         /// </summary>
         public void CopyDefaultTeoriaPmiarowa()
         {
            foreach (TableAndElements tableAndElement in ProtocolClassTableAndElements.GetOnlyTable())
            {
                string path = foton3.resource.Zasoby.GetTeoriaPomiarowa(Path.GetTempPath(), tableAndElement.ToString());
                if (File.Exists(path))
                {
                    string key = elementyZasobow.TeoriaPomiarowa.ToString() + "." + tableAndElement.ToString();
                    // Removing the old row before insert keeps one theory document per measurement
                    // type.
                    DeleteElement(key);
                    InsertFile(key, tableAndElement.ToString() + ".rtf", path, null);
                }
            }
         }

         /// <summary>
         /// Replaces the stored theory RTF for one measurement type from a user file; a missing
         /// path leaves the stored copy untouched.
         /// </summary>
         public void InsertTeoriaPomiarowa(TableAndElements typPomiaru, string path)
         {
             if (File.Exists(path)==true)
             {
                 string key = elementyZasobow.TeoriaPomiarowa.ToString() + "." + typPomiaru.ToString();
                 DeleteElement(key);
                 InsertFile(key,typPomiaru.ToString()+".rtf", path, null);
             }
         }

         /// <summary>
         /// Key example: type Foo resolves to "TeoriaPomiarowa.Foo" and extracts as "Foo.rtf" into
         /// the given folder or temp.
         /// </summary>
         public string TeoriaPomiarowaExtract(TableAndElements typPomiaru, string path)
         {
             return ExtractFile(elementyZasobow.TeoriaPomiarowa.ToString() + "." + typPomiaru.ToString(), path);
         }

         /// <summary>
         /// True only when a row exists under the type's theory key; errors count as absent.
         /// </summary>
         public bool HasTeoriaPomiarowaFor(TableAndElements typElementu)
         {
             return CheckExists(elementyZasobow.TeoriaPomiarowa.ToString() + "." + typElementu.ToString());
         }
         #endregion
         #region Załączniki
         /// <summary>
         /// In-memory view of one stored row, filled by the readers below; value holds an Image for
         /// image rows, and for SS2 rows either the thumbnail Image or the raw compressed bytes,
         /// depending on the caller's flag.
         /// </summary>
         public class Zalacznik
         {
             public object value;
             public optionsEnum typ;
             public bool fullScreen;
             public string name;
             public string description;
             /// <summary>
             /// Row id from ZASk_1_ID, used later by ReplaceZalacznik and ExportZalacznik to
             /// address the exact row.
             /// </summary>
             public long id;
         }

        /// <summary>
        /// Zips one file into "&lt;temp&gt;&lt;name without extension&gt;.SS2" at compression level
        /// 9 and returns that path, or null on any failure.
        /// </summary>
        private string CompressFile(string plik)
        {
            ZipOutputStream zipOutputStream = null;
            FileStream sourceStream = null;
            string outFile = Path.GetTempPath() + Path.GetFileNameWithoutExtension(plik) + ".SS2";
            try
            {
                zipOutputStream = new ZipOutputStream(File.Create(outFile));
                zipOutputStream.SetLevel(9);
                sourceStream = new FileStream(plik, FileMode.Open, FileAccess.Read);

                // The entry is named with the path exactly as passed in; UncompressFile reads only
                // the first entry and ignores its name.
                ZipEntry entry = new ZipEntry(plik);
                entry.DateTime = DateTime.Now;
                zipOutputStream.PutNextEntry(entry);

                byte[] bArr = new byte[4096]; ;
                int size = 1;
                // size starts at 1 to enter the loop; the final Read returns 0, so the last Write
                // copies nothing and the loop ends.
                while (size > 0)
                {
                    size = sourceStream.Read(bArr, 0, bArr.Length);
                    zipOutputStream.Write(bArr, 0, size);
                }
                sourceStream.Close();
            }
            catch
            {
                if(sourceStream!=null)
                    sourceStream.Close();
                if (zipOutputStream != null)
                {
                    zipOutputStream.Close();
                    zipOutputStream.Dispose();
                }
                return null;
            }
            if (zipOutputStream != null)
                zipOutputStream.Close();
            zipOutputStream.Dispose();

            return outFile;
        }

        /// <summary>
        /// Unpacks the first entry of a zip file into outFile and returns outFile, or null after a
        /// logged error; any later entries are ignored.
        /// </summary>
        public string UncompressFile(string zipFile,string outFile)
        {
            ZipInputStream zipInputStream=null;
            FileStream fileStream = null;
             try
             {
                zipInputStream=new ZipInputStream(File.OpenRead(zipFile));
                // GetNextEntry positions the stream on the first entry's data; the loop below
                // reads until Read returns 0.
                zipInputStream.GetNextEntry();

               fileStream = File.Create(outFile);
                 int size = 2048;
                 byte[] bArr = new byte[2048];
                 while (true)
                 {
                     size = zipInputStream.Read(bArr, 0, bArr.Length);
                     if (size > 0)
                     {
                         fileStream.Write(bArr, 0, size);
                     }
                     else
                     {
                         break;
                     }
                 }
                return outFile;
             }
             catch(Exception ex)
             {
                Logger.WriteError("ProtocolZasoby.UncompressFile(" + zipFile + "," + outFile + "):" + ex.Message, true);
             }
             finally
             {
                 // The finally block closes both streams on success and on error, so outFile is
                 // fully flushed before the caller reads it.
                 if (fileStream != null)
                 {
                     fileStream.Close();
                     fileStream.Dispose();
                 }
                 if (zipInputStream != null)
                 {
                     zipInputStream.Close();
                     zipInputStream.Dispose();
                 }
             }
            return null;
        }

        /// <summary>
        /// Stores a schematic project as an attachment of the object: the file is zipped, its
        /// options become ProjectSS2 and optionally FullScreen, and the thumbnail goes into
        /// ZAS_ValueMini.
        /// </summary>
        public bool ZalacznikSS2ProjectAdd(long obiektID, string file, string name, string description, bool fullScreen,Image miniImage, string undoString)
        {           
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.ProjectSS2);
            if (fullScreen)
            {
                options.Add(optionsEnum.FullScreen);
            }
            // Compression happens before the delete, so a failed compression returns false and
            // leaves any older attachment with the same name in place.
            string file2 = CompressFile(file);
            if (string.IsNullOrEmpty(file2))
                return false;

            DeleteElement(key, name, undoString);
            // Only the delete carries the undo label; the insert then runs with null.
            undoString = null;

            return InsertFile(key, options, name, description, file2, miniImage, undoString);
        }

        /// <summary>
        /// Stores a file under the object's attachment key with its full path as the name and no
        /// options; there is no prior delete, so repeated calls add further rows under the same
        /// key.
        /// </summary>
        public bool ZalacznikPDFAdd(long obiektID, string file)
        {
          string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return InsertFile(key, file, file, null);
        }

        /// <summary>
        /// Adds an image attachment with Image and optionally FullScreen options, replacing an
        /// earlier attachment of the same object with the same name.
        /// </summary>
        public bool ZalacznikAdd(long obiektID, Image obraz, string name, string description, bool fullScreen, string undoString)
        {
         string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
         List<optionsEnum> options = new List<optionsEnum>();
         options.Add(optionsEnum.Image);
         if (fullScreen)
         {
             options.Add(optionsEnum.FullScreen);
         }  
            // As in the SS2 path, the undo label goes to the delete only, and the image is stored
            // as JPEG by the Image overload.
            DeleteElement(key,name,undoString);
            undoString = null;
            return InsertFile(key, options, name, description, obraz, undoString);
        }

         /// <summary>
         /// Updates the attachment row zalacznikID in place, keeping its id; the image is
         /// re-encoded as PNG and the thumbnail column is cleared.
         /// </summary>
         public bool ReplaceZalacznik(long zalacznikID,long obiektID, Image obrazek, string name, string description, bool fullScreen, string undoString)
        {
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.Image);
            if (fullScreen)
            {
               options.Add(optionsEnum.FullScreen);
            }
           
            MemoryStream f = new MemoryStream();
                obrazek.Save(f, System.Drawing.Imaging.ImageFormat.Png);
                byte[] bufor = f.ToArray();

            return ReplaceElement(zalacznikID,key, options, name, description, bufor, null, undoString);
        }

       /// <summary>
       /// Produces a preview for stored SS2 bytes: they go to a temp file, are unzipped to a fixed
       /// temp name, and the Schematic2Import reader supplies DiagramPreview; any failure yields
       /// null.
       /// </summary>
       public Image ZalacznikExtractFromSS2ToImage(byte[] arrayByte)
        {
            Image viewImage;
            try
            {
                MemoryStream oStream = new MemoryStream(arrayByte);
                string file1 = Path.GetTempFileName();
                File.WriteAllBytes(file1, oStream.ToArray());
                oStream.Close();
                oStream.Dispose();
                oStream = null;
                // The output name is fixed, so each call overwrites the previous extracted file
                // before reading it.
                string file2 = UncompressFile(file1, Path.GetTempPath() + "tmp_ss2.edd");
                Import importZalacznik = new Import(file2);
                viewImage = importZalacznik.DiagramPreview;
                // The temp files are deleted only on the success path; when an exception is thrown
                // the catch just returns null.
                File.Delete(file2);
                File.Delete(file1);
            }
            catch
            {
                viewImage = null;
            }

            return viewImage;
        }

         /// <summary>
         /// Loads every attachment row of the object and turns its option string into typ,
         /// fullScreen and value; keys such as "Zalacznik.42.board" from AddImageToObject do not
         /// match "Zalacznik.42" and are not returned.
         /// </summary>
         public List<Zalacznik> GetZalacznikiForObiekt(long obiektID, bool loadSS2ImageView)
        {
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            DataTable dtZalaczniki = SelectElements(key);
            List <Zalacznik> lZalacznikow = new List<Zalacznik>();
            for (int ctrwRows = 0; ctrwRows < dtZalaczniki.Rows.Count; ctrwRows++)
            {
                Zalacznik zalacznik = new Zalacznik();
                long dummy;
                // Rows whose id does not parse are skipped completely, so they are not added to
                // the list.
                if (long.TryParse(dtZalaczniki.Rows[ctrwRows]["ZASk_1_ID"].ToString(),out dummy))
                {
                    zalacznik.id = dummy;
                    // Example: "2|1" is split into "2" and "1"; 2 sets typ to Image and decodes
                    // the stored bytes, 1 sets fullScreen. An empty option string parses nothing
                    // and leaves typ and value at their defaults.
                    string[] zalacznikOption = dtZalaczniki.Rows[ctrwRows]["ZAS_Options"].ToString().Split(new char[] { '|' });
                    for (int ctrOpt = 0; ctrOpt < zalacznikOption.Length; ctrOpt++)
                    {
                         if (long.TryParse(zalacznikOption[ctrOpt],out dummy))
                         {
                             switch ((optionsEnum)(int)dummy)
                             {
                                 case optionsEnum.FullScreen: zalacznik.fullScreen = true; break;
                                 case optionsEnum.Image:
                                     zalacznik.typ = (optionsEnum)(int)dummy;
                                     if(zalacznik.typ==optionsEnum.Image)
                                     {
                                         // The image keeps its MemoryStream, which stays open
                                         // because GDI+ needs the source stream for the image's
                                         // lifetime.
                                         System.Drawing.Image imgObraz = System.Drawing.Image.FromStream(new MemoryStream((byte[])dtZalaczniki.Rows[ctrwRows]["ZAS_Value"]));
                                         zalacznik.value = imgObraz;
                                     }
                                     break;
                                 case optionsEnum.Path: zalacznik.typ = (optionsEnum)(int)dummy; break; 
                                 case optionsEnum.ProjectSS2:
                                 zalacznik.typ = (optionsEnum)(int)dummy;
                            
                                 if(zalacznik.typ==optionsEnum.ProjectSS2)
                                 {
                                     // With the flag, value is the PNG thumbnail from
                                     // ZAS_ValueMini; without it, value is a copy of the
                                     // compressed project bytes from ZAS_Value.
                                     if(loadSS2ImageView)
                                        {
                                             System.Drawing.Image imgObraz = System.Drawing.Image.FromStream(new MemoryStream((byte[])dtZalaczniki.Rows[ctrwRows]["ZAS_ValueMini"]));
                                              zalacznik.value = imgObraz;
                                        }
                                        else
                                        {
                                              MemoryStream imgZawartosc =new MemoryStream((byte[])dtZalaczniki.Rows[ctrwRows]["ZAS_Value"]);
                                              zalacznik.value = imgZawartosc.ToArray();
                                        }
                                 }
                                 break; 
                             }
                        }
                    }
                        // Name and description are set after all options are read; a NULL
                        // description becomes an empty string through ToString().
                        zalacznik.name = dtZalaczniki.Rows[ctrwRows]["ZAS_Name"].ToString();
                        zalacznik.description = dtZalaczniki.Rows[ctrwRows]["ZAS_Description"].ToString();
                        lZalacznikow.Add(zalacznik);
                }
            }
            return lZalacznikow;
        }

         /// <summary>
         /// Writes one attachment row, found by id, to a file and returns the written path, or null
         /// on error; images are saved through GDI+, SS2 projects are unzipped.
         /// </summary>
         public string ExportZalacznik(long zalacznikID, string exportToFile)
         {
             SQLiteDataReader _sqliteDataReader = null;
              string resultFile=null;

              try
              {
                  SQLiteCommand cmdZapis = new SQLiteCommand();
                  cmdZapis.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZASk_1_ID`=" + zalacznikID.ToString();
                  _sqliteDataReader = owner.ExecuteDataReader(cmdZapis);
                  
                 Zalacznik zalacznik=null;
                if (_sqliteDataReader!=null && _sqliteDataReader.Read())
                {
                    zalacznik = new Zalacznik();
                    // Parses the options the same way as GetZalacznikiForObiekt, but only records
                    // typ and fullScreen and does not decode any bytes yet.
                    string[] zalacznikOption = _sqliteDataReader["ZAS_Options"].ToString().Split(new char[] { '|' });
                    for (int ctrOpt = 0; ctrOpt < zalacznikOption.Length; ctrOpt++)
                    {
                        int dummy;

                         if (int.TryParse(zalacznikOption[ctrOpt],out dummy))
                         {
                             switch ((optionsEnum)dummy)
                             {
                                 case optionsEnum.FullScreen: zalacznik.fullScreen = true; break;
                                 case optionsEnum.Image: zalacznik.typ = (optionsEnum)dummy; break;
                                 case optionsEnum.Path: zalacznik.typ = (optionsEnum)dummy; break;  
                                 case optionsEnum.ProjectSS2: zalacznik.typ = (optionsEnum)dummy; break;  
                                 default: break;
                             }
                         }
                    }

                    zalacznik.name = _sqliteDataReader["ZAS_Name"].ToString();
                    zalacznik.description = _sqliteDataReader["ZAS_Description"].ToString();

                    // With no target or a missing folder, the base becomes the temp folder plus a
                    // separator, which leaves the file name part empty.
                    if (string.IsNullOrEmpty(exportToFile) || !Directory.Exists(Path.GetDirectoryName(exportToFile)))
                    {
                        exportToFile = Path.GetTempPath() + "\\";
                    }

                    // Example: "C:\out\pic.PNG" splits into "C:\out\", "pic.PNG" and ".PNG"; the
                    // extension test ignores case, so the PNG encoder is chosen.
                    string directoryName=Path.GetDirectoryName(exportToFile)+Path.DirectorySeparatorChar;
                    string fileName=Path.GetFileName(exportToFile);
                    string extension=Path.GetExtension(exportToFile);

                     if (zalacznik.typ == optionsEnum.Image)
                    {
                        System.Drawing.Image imgObraz = System.Drawing.Image.FromStream(new MemoryStream((byte[])_sqliteDataReader["ZAS_Value"]));

                        // The target extension picks the encoder (.png or .jpg, any case),
                        // whatever format the bytes were stored in.
                        if (string.Equals(extension, ".png", StringComparison.OrdinalIgnoreCase))
                        {
                          imgObraz.Save( directoryName+fileName,System.Drawing.Imaging.ImageFormat.Png );  
                        }
                        else if (string.Equals(extension, ".jpg", StringComparison.OrdinalIgnoreCase))
                        {
                          imgObraz.Save( directoryName+fileName,System.Drawing.Imaging.ImageFormat.Jpeg );  
                        }

                           imgObraz.Dispose();
                           imgObraz = null;
                           resultFile= directoryName+fileName;

                    }
                    else if (zalacznik.typ == optionsEnum.ProjectSS2 )
                    {
                        // SS2 bytes go through a temp file because UncompressFile reads from a
                        // path; the unzipped project lands at the requested target.
                        MemoryStream imgOutputStream = new MemoryStream((byte[])_sqliteDataReader["ZAS_Value"]);
                        zalacznik.value = imgOutputStream;
                        string file1 = Path.GetTempFileName();
                        File.WriteAllBytes(file1, imgOutputStream.ToArray());
                        resultFile = UncompressFile(file1, directoryName + fileName);
                    }
                    else
                    {
                            zalacznik = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolZasoby.ExportZalacznik(" + zalacznikID.ToString() + "):" + ex.Message, true);
                resultFile = null;
            }

         // The reader is closed on both success and failure before returning.
         if (_sqliteDataReader != null)
             {
                 _sqliteDataReader.Close();
                 _sqliteDataReader.Dispose();
             }
             GC.Collect();
            return resultFile;
         }

        /// <summary>
        /// Removes only the named attachment of the object and records the undo label.
        /// </summary>
        public bool ZalacznikDelete(long obiektID, string name, string undoString)
        {
             string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return DeleteElement(key,name,undoString);
        }

       
           /// <summary>
           /// Changes the description of the named attachment without touching its content.
           /// </summary>
           public bool ZalacznikEditDescription(long  obiektID,string name,string description)
          {
                  string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
                 return  EditDescription(key,name,description);
          }

           /// <summary>
           /// Number of rows under "Zalacznik.&lt;obiektID&gt;"; sub-keyed object images are not
           /// counted because the key must match exactly.
           /// </summary>
           public long ZalacznikiCount(long obiektID)
           {
             string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
             return   GetCoutn(key);
           }
        #endregion

           #region Obrazek w obiekcie, np obrazek tablicy rozdzielczej
           /// <summary>
           /// Loads a single image stored under "Zalacznik.&lt;obiektID&gt;.&lt;keyName&gt;", e.g.
           /// obiektID 42 and keyName "board" give "Zalacznik.42.board"; returns null when no bytes
           /// are found.
           /// </summary>
           public Image GetImageFromObiekt(long obiektID,string keyName)
            {
                 string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() +"."+keyName;
                SQLiteCommand _command = new SQLiteCommand();
                                _command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";
                                
                                _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                                _command.Parameters["@ZAS_Key"].Value=key;
                                    
                object wynik=owner.ExecuteScalar(_command,true);
                if(wynik is byte[])
                {
                                    MemoryStream buforZaw =new MemoryStream((byte[])wynik);

                                    Image obrazTmp =Image.FromStream(buforZaw);
                                    // Copying into a new Bitmap frees the result from the stream,
                                    // which is why the temporary image and the stream can be
                                    // disposed right after.
                                    Image obraz =new Bitmap(obrazTmp);
                                    obrazTmp.Dispose();
                                    buforZaw.Close();
                                    buforZaw.Dispose();
                                   return  obraz; //przekształcamy w obrazek
                }
                    return null;
            }

           /// <summary>
           /// dodanie obrazka do obiektu, np. obrazka tablicy rozdzielczej
           /// </summary>
           /// <param name="undoString">jeśli null jest to automatyczny proces, jeśli cokolwiek innego, jest to proces interaktywny</param>
           public bool AddImageToObject(long obiektID,string keyName,Image obraz, string undoString)
          {
             string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "." + keyName;

                DeleteElement(key, undoString);
                undoString = null;
                 return InsertFile(key, null, null, null, obraz, undoString);
          }

         /// <summary>
         /// Removes the sub-keyed image of the object, with the undo label.
         /// </summary>
         public void DeleteImageFromObject(long obiektID,string keyName,string undoString)
          {
                 string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "." + keyName;
                  DeleteElement(key, undoString);
         }
           #endregion
           #region Swiadectwa
           /// <summary>
           /// Member names are used as row keys directly, with no prefix, so all certificates of
           /// one type share one key and differ by name.
           /// </summary>
           public enum typSwiadectwa
           {
               swiadectwoWzorcowania,
               uprawnieniaPomiarowca
           }

           /// <summary>
           /// Stores a certificate under its type key with the owner id as name, so each owner
           /// keeps one certificate per type; options mark it as an image and optionally full
           /// screen.
           /// </summary>
           public bool SwiadectwoAdd(typSwiadectwa typ, byte[] obraz, long ownerID, string description, bool fullScreen, string undoString)
        {
         string key = typ.ToString();
         List<optionsEnum> options = new List<optionsEnum>();
         options.Add(optionsEnum.Image);
         if (fullScreen)
         {
             options.Add(optionsEnum.FullScreen);
         }  
            // The earlier certificate for this owner and type is removed first; the undo label
            // goes to the delete only.
            DeleteElement(key,ownerID.ToString(),undoString);
            undoString = null;
            return InsertFile(key, options, ownerID.ToString(), description, obraz, undoString);
        }

        /// <summary>
        /// Loads a certificate image by row id; bytes that GDI+ cannot decode bring up a localized
        /// error box and give null.
        /// </summary>
        public Image SwiadectwoGet(long id)
        {
           SQLiteCommand _command = new SQLiteCommand();
                _command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZASk_1_ID` = " + id.ToString();
                               
                object wynik=owner.ExecuteScalar(_command);
                if(wynik is byte[])
                {
                    // The stream is not closed because the returned image still depends on it.
                    MemoryStream buforZaw =new MemoryStream((byte[])wynik);
                    try
                    {
                        Image obraz =Image.FromStream(buforZaw);
                        return  obraz; //przekształcamy w obrazek
                    }
                    catch(Exception)
                    {
                        KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("frmImageGallery", "unknownFormatMessage", "unknownFormatMessage"), Program.interfaceLang.ReadString("frmImageGallery", "unknownFormat", "unknownFormat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    }
                }
                return null;
        }

            /// <summary>
            /// Funkcja sprawdza po modelu i numerze seryjnym czy w Bazie Danych znajduje się świadectwo wzorcowania
            /// </summary>
            internal long SwiadectwoGetId(typSwiadectwa typ, string producerOrName, string modelOrSurname, string snOrAddress)
            {
                              
                try
                {
                         SQLiteCommand _command = new SQLiteCommand();
                         _command.CommandText = "SELECT `SETk_1_ID` FROM `SettingShortTable` WHERE `SET_Key` = @SET_Key AND `SET_Value1` = @SET_Value1 AND `SET_Value2` = @SET_Value2 AND `SET_Value3` = @SET_Value3";
                         _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@SET_Key", System.Data.DbType.String));
                         _command.Parameters["@SET_Key"].Value = (typ==typSwiadectwa.swiadectwoWzorcowania ? "MIERNIKI" : "INSTALATORZY");
                         _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@SET_Value1", System.Data.DbType.String));
                         // Null arguments are bound as empty strings, because in SQL a NULL
                         // parameter never equals any stored value and the match would always
                         // fail.
                         _command.Parameters["@SET_Value1"].Value = producerOrName ?? string.Empty;
                         _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@SET_Value2", System.Data.DbType.String));
                         _command.Parameters["@SET_Value2"].Value = modelOrSurname ?? string.Empty;
                         _command.Parameters.Add(new System.Data.SQLite.SQLiteParameter("@SET_Value3", System.Data.DbType.String));
                         _command.Parameters["@SET_Value3"].Value = snOrAddress ?? string.Empty;
                            object wynik=owner.ExecuteScalar(_command);
                                                           
                        if(wynik is long)
                        {
                            long id= (long)wynik;
                            return id;
                        }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Protokol.Zasoby.SwiadectwoGetId(" + typ.ToString() + ").(" + modelOrSurname + "):" + ex.Message, true);
                }

                return -1;
            }

            /// <summary>
            /// Lists every certificate of the given type; only Image and Path options fill name and
            /// description, and an undecodable image shows an error box while the entry is still
            /// added with a null value.
            /// </summary>
            public List<Zalacznik> GetSwiadectwaForObiekt(typSwiadectwa typ)
            {
                string key = typ.ToString();
                DataTable dtZalaczniki = SelectElements(key);
                List<Zalacznik> lZalacznikow = new List<Zalacznik>();
                for (int ctrwRows = 0; ctrwRows < dtZalaczniki.Rows.Count; ctrwRows++)
                {
                    Zalacznik zalacznik = new Zalacznik();
                    string[] zalacznikOption = dtZalaczniki.Rows[ctrwRows]["ZAS_Options"].ToString().Split(new char[] { '|' });
                    for (int ctrOpt = 0; ctrOpt < zalacznikOption.Length; ctrOpt++)
                    {
                        int dummy;
                        if (int.TryParse(zalacznikOption[ctrOpt], out dummy))
                        {
                            switch ((optionsEnum)dummy)
                            {
                                // FullScreen is read but not used; every returned entry is marked
                                // full screen after the option loop.
                                case optionsEnum.FullScreen: break; //Tu nie ma nic, bo domoślnie jet false
                                case optionsEnum.Image:
                                    MemoryStream imgZaw = new MemoryStream((byte[])dtZalaczniki.Rows[ctrwRows]["ZAS_Value"]);
                                    try
                                    {
                                        System.Drawing.Image imgObraz = System.Drawing.Image.FromStream(imgZaw);
                                        zalacznik.value = imgObraz;
                                    }
                                    catch (Exception)
                                    {
                                        KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("frmImageGallery", "unknownFormatMessage", "unknownFormatMessage"), Program.interfaceLang.ReadString("frmImageGallery", "unknownFormat", "unknownFormat"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                                    }
                                    // typ is set to Image after the decode attempt, so a failed
                                    // decode still gives an Image entry whose value is null.
                                    zalacznik.typ = optionsEnum.Image;
                                    zalacznik.name = dtZalaczniki.Rows[ctrwRows]["ZAS_Name"].ToString();
                                    zalacznik.description = dtZalaczniki.Rows[ctrwRows]["ZAS_Description"].ToString();
                                    break;
                                case optionsEnum.Path:
                                    zalacznik.typ = optionsEnum.Path;
                                    zalacznik.name = dtZalaczniki.Rows[ctrwRows]["ZAS_Name"].ToString();
                                    zalacznik.description = dtZalaczniki.Rows[ctrwRows]["ZAS_Description"].ToString();
                                    break;
                                default: break;
                            }
                        }
                    }
                    zalacznik.fullScreen = true;
                    lZalacznikow.Add(zalacznik);
                }
                return lZalacznikow;
            }

        /// <summary>
        /// Removes the certificate of one owner for the type, with undo label.
        /// </summary>
        public bool SwiadectwoDelete(typSwiadectwa typ, long ownerID, string undoString)
        {
            string key = typ.ToString();
            return DeleteElement(key, ownerID.ToString(), undoString);
        }

        /// <summary>
        /// Removes every certificate of the type at once, without an undo label.
        /// </summary>
        public bool SwiadectwoDeleteAll(typSwiadectwa typ)
        {
            string key = typ.ToString();
            return DeleteElement(key);
        }

        /// <summary>
        /// Number of stored certificates of the type, or 0 when the count query fails.
        /// </summary>
        public long SwiadectwoCount(typSwiadectwa typ)
        {
            string key = typ.ToString();
            return GetCoutn(key);
        }
        #endregion
    }
}
