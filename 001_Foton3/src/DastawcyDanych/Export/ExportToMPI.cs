/*
 * Exports a client's structure tree to a SQLite file in the temp folder.
 * ExportToMPI540.BeginExport runs the steps in order. It opens the connection and creates the
 * tables, then writes fixed settings. Next it inserts a root node carrying the client's address
 * values. Finally it walks the client's elements depth first, inserting one Tree row per element
 * and per test point, with each new row id becoming the parent of the rows below it.
 * SQLiteController holds the one connection that every step shares, so CreateSQLiteFile must run
 * before any insert.
 */
using static Foton3.DastawcyDanych.Protocol.classProtokol;
using Reader5.SendStructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Foton3.DastawcyDanych.Export
{
    /// <summary>
    /// Base for exports. It keeps the client and walks the tree. Each row is written by
    /// CreateTreeElement, which a subclass overrides; without an override every insert yields id 0,
    /// so all nodes would get parent 0.
    /// </summary>
    abstract class ExportToMPI : SQLiteController
    {
        protected Klient Klient { get; private set; }
        public string PathToSQLiteFile {get; private set;}
        /// <summary>
        /// Counter for test points that have no symbol. It starts at 1 and grows across the whole
        /// export of this instance, so three unnamed points in different branches get "1", "2" and
        /// "3".
        /// </summary>
        int _pointCounter = 1;


        public ExportToMPI(Klient klient)
        {
            Klient = klient;
        }

        internal abstract void BeginExport();

        private void OpenConnectionWithSQLite()
        {
            string name = GetName();
            name = Program.protokol.ReplaceSpecialCharacters(name);
            // The file is named after the client with special characters replaced, so exporting
            // the same client again opens the same file.
            this.PathToSQLiteFile = System.IO.Path.GetTempPath() + "\\" + name + ".client";
            this.SQLiteConnection = EstablishConnection(PathToSQLiteFile);
            SQLiteConnection.Open();
        }

        public void CloseConnection()
        {
            SQLiteConnection.Close();
        }

        public string GetName()
        {
            // An empty client name falls back to "DefaultClient", which names both the file and
            // the root node.
            if (!Klient.Name.Equals(string.Empty))
            {
                return Klient.Name;
            }
            else
            {
                return ("DefaultClient");
            }
        }
        /// <summary>
        /// Only opens the connection; the override calls this first and then creates the tables on
        /// it.
        /// </summary>
        protected virtual void CreateSQLiteFile()
        {
            OpenConnectionWithSQLite();
        }
        /// <summary>
        /// Each test point becomes an Obiekt-type node under parentId. The short name is the
        /// point's own symbol if set, otherwise the next counter value.
        /// </summary>
        protected void CreateMeasurementPoints(List<MPI540TestPoint> measurementPoints, long parentId)
        {
            for (int i = 0; i < measurementPoints.Count; i++)
            {
							string symbol;
							if (!string.IsNullOrEmpty(measurementPoints[i].symbol))
							{
								symbol = measurementPoints[i].symbol;
							}else symbol = (_pointCounter++).ToString();
							CreateTreeElement(parentId, (int)TypNode.Obiekt, measurementPoints[i].name, symbol);
            }


        }

        /// <summary>
        /// For each element, a Mont-type node is inserted with its Text as both name and short
        /// name. The test points found by the element's Key are added under it, then its children
        /// are added recursively with the new id as parent. Null or empty children end the
        /// recursion.
        /// </summary>
        protected void ImportTreeNodes(List<StructureElement> elements, long parentId)
        {
            foreach (var item in elements)
            {
                long key = CreateTreeElement(parentId, (int)TypNode.Mont, item.Text, item.Text);
                CreateMeasurementPoints(Program.protokol.GetAllTestPoinfOfObiectMPI540(item.Key), key);
                if (item.children != null)
                {
                    if (item.children.Count > 0)
                    {
                        ImportTreeNodes(item.children, key);
                    }
                }
            }
        }

        protected virtual long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
        {
            return 0;
        }
    }

    class ExportToMPI540 : ExportToMPI
    {
        public ExportToMPI540(Klient klient) : base(klient)
        {

        }

        internal override void BeginExport()
        {
            // The steps must run in this order: tables first, then settings, then the root node,
            // whose id is the parent of all top-level elements.
            CreateSQLiteFile();
            InitSettings();
            long rootId = ImportFirstNode();
            ImportTreeNodes(Klient.elementy, rootId);
        }
        /// <summary>
        /// Tables use IF NOT EXISTS, so running again against an existing file keeps its tables and
        /// rows.
        /// </summary>
        protected override void CreateSQLiteFile()
        {
            base.CreateSQLiteFile();
            SQLiteCommand command;
            using (command = this.SQLiteConnection.CreateCommand())
            {
                // One command is reused for every statement; ExecuteNonQuery replaces its text
                // each time.
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS  `Measurement`  (`idMeasurement` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,  `idNode`	INTEGER,  `typeMeasurement` TEXT,  `evaluate` TEXT,  `dateTime` DATETIME NOT NULL)");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `MeasurementValue`  (`idMeasurement` INTEGER NOT NULL,  `property` TEXT,  `value` TEXT)");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `Settings`  (`property` TEXT NOT NULL,  `value` TEXT)");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `Tree`  (`idNode` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,  `idParentNode` INTEGER NOT NULL,  `typeNode` INTEGER NOT NULL,  `shortName` TEXT,  `name` TEXT,  `dateTime` DATETIME)");
                ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `TreeValue`  (`idNode` INTEGER NOT NULL,  `property` TEXT,  `value` TEXT)");
            }
        }
        private void InitSettings()
        {
            SQLiteCommand command;
            using (command = this.SQLiteConnection.CreateCommand())
            {
                // Two fixed pairs record the file format version and the meter model.
                ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'version' , '1' )");
                ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'meterModel' , 'MPI-540' )");
            }
        }
        private long ImportFirstNode()
        {
            SQLiteCommand command;
            using (command = this.SQLiteConnection.CreateCommand())
            {
                // The root gets parent -1 and type 0, marking it as the top of the tree.
                command.CommandText = "INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName , name , dateTime ) Values ( '-1' , '0' , @shortName , @name  , @dateTime )";
                command.Parameters.Add("@shortName", DbType.String).Value = "";
                command.Parameters.Add("@name", DbType.String).Value = GetName();
                command.Parameters.Add("@dateTime", DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();
                // last_insert_rowid on the same connection returns the id of the row just
                // inserted; SQLite returns it as Int64, hence the cast to long.
                command.CommandText = "select last_insert_rowid()";
                long rootId = (long)command.ExecuteScalar();
														// The client's address fields are stored as numbered
														// properties of the root node.
														ImportTreeValue(command, rootId, "3", Klient.Adress);
                ImportTreeValue(command, rootId, "2", Klient.ZipCode);
                ImportTreeValue(command, rootId, "4", Klient.Description);
                ImportTreeValue(command, rootId, "5", Klient.Number);
                ImportTreeValue(command, rootId, "1", Klient.City);
                return rootId;
            }

        }
        /// <summary>
        /// Parameters are cleared first because the command still holds those of the previous
        /// insert. A null value is stored as an empty string.
        /// </summary>
        private void ImportTreeValue(SQLiteCommand command, long idNode, string property, string value)
        {
            command.Parameters.Clear();
            command.CommandText = "INSERT OR REPLACE INTO `TreeValue` ( idNode , property , value ) Values ( @idNode , @property , @value)";
            command.Parameters.Add("@idNode", DbType.Int64).Value = idNode;
            command.Parameters.Add("@property", DbType.String).Value = property;
            command.Parameters.Add("@value", DbType.String).Value = value == null ? string.Empty : value;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts one node with the current time and returns its new idNode, which callers use as
        /// the parent of the nodes beneath it.
        /// </summary>
        protected override long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
        {
            SQLiteCommand command;
            using (command = this.SQLiteConnection.CreateCommand())
            {
                command.CommandText = "INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName, name , dateTime ) Values ( @idParentNode , @typeNode , @shortName, @name  , @dateTime )";
                command.Parameters.Add("@idParentNode", DbType.Int64).Value = parentId;
                command.Parameters.Add("@typeNode", DbType.Int32).Value = typeNode;
                command.Parameters.Add("@shortName", DbType.String).Value = shortName;
                command.Parameters.Add("@name", DbType.String).Value = name;
                command.Parameters.Add("@dateTime", DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();
                command.CommandText = "select last_insert_rowid()";
                return (long)command.ExecuteScalar();
            }

        }
    }

    /// <summary>
    /// Holds the single connection shared by the exporter's methods, plus helpers to open, run
    /// statements on and release it.
    /// </summary>
    abstract class SQLiteController
    {
        internal SQLiteConnection SQLiteConnection { get; set; }

        protected SQLiteConnection EstablishConnection(string path)
        {
            return new SQLiteConnection("Data Source=" + path + "; Version=3;datetimekind=Utc;", true);
        }

        /// <summary>
        /// Acts only on a connection that is not already closed. After close and dispose, clearing
        /// all pools and forcing collection with finalizers releases any file handles still held.
        /// </summary>
        internal void DisposeConnection()
        {
            if (SQLiteConnection != null && SQLiteConnection.State != ConnectionState.Closed)
            {
                SQLiteConnection.Close();
                SQLiteConnection.Dispose();
                SQLiteConnection = null;
                SQLiteConnection.ClearAllPools();
                RunGC();
            }
        }

        protected void RunGC()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Runs a plain-text statement without parameters; used for the schema and the fixed
        /// inserts.
        /// </summary>
        protected void ExecuteNonQuery(SQLiteCommand command, string query)
        {
            command.CommandText = query;
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
        }
    }
}
