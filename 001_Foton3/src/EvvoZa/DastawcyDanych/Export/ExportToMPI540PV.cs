/*
 * Exports one client and its element tree into a SQLite file whose Settings rows name the model
 * 'MPI-540-PV'. BeginExport runs the steps in a fixed order: the inherited file creation plus this
 * class's tables, two Settings rows, a root Tree row for the client with its address details in
 * TreeValue, and then the base class's tree import of the client's elements under that root id.
 * Tree rows are linked only through idParentNode, so each insert must hand back its new idNode
 * before any child row can be written. CreateTreeElement, an override of the base hook, inserts
 * one such row and returns its id.
 */
using System;
using Foton3.DastawcyDanych.Export;
using Foton3.Pomocnicze;
using Reader5.SendStructure;
using System.Data.SQLite;
using SQLite = System.Data.SQLite.SQLiteCommand;

namespace EvvoZa.DastawcyDanych.Export
{
	class ExportToMPI540PV : ExportToMPI
	{

		/* ****************************  KONSTRUKTOR  *************************/
		public ExportToMPI540PV(Klient klient) : base(klient) { }

		/* ****************************   METODY    ***************************/
		internal override void BeginExport()
		{
			// Order matters: tables must exist before rows are written, and the client node must
			// be inserted first, as its idNode is the parent that the tree import below uses.
			CreateSQLiteFile();
			InitSettings();
			long rootId = ImportFirstNode();
			ImportTreeNodes(Klient.elementy, rootId);
		}

		protected override void CreateSQLiteFile()
		{
			// The tables are created only after the inherited step. IF NOT EXISTS means a second
			// call on an existing file leaves its tables and rows in place.
			base.CreateSQLiteFile();
			using (SQLite command = SQLiteConnection.CreateCommand())
			{
				//Tworzenie tabal		
				ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS  `Measurement`  (`idMeasurement` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,  `idNode`	INTEGER,  `typeMeasurement` TEXT,  `evaluate` TEXT,  `dateTime` DATETIME NOT NULL)");
				ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `MeasurementValue`  (`idMeasurement` INTEGER NOT NULL,  `property` TEXT,  `value` TEXT)");
				ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `Settings`  (`property` TEXT NOT NULL,  `value` TEXT)");
				// idParentNode is NOT NULL, so the root row stores -1 as its parent instead of
				// NULL.
				ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `Tree`  (`idNode` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,  `idParentNode` INTEGER NOT NULL,  `typeNode` INTEGER NOT NULL,  `shortName` TEXT,  `name` TEXT,  `dateTime` DATETIME)");
				ExecuteNonQuery(command, "CREATE TABLE IF NOT EXISTS `TreeValue`  (`idNode` INTEGER NOT NULL,  `property` TEXT,  `value` TEXT)");
			}
		}
		private void InitSettings()
		{
			using (SQLite command = SQLiteConnection.CreateCommand())
			{
				// Settings has no unique key, so OR REPLACE never meets a conflict here and each
				// call appends a row.
				ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'version' , '1' )");
				ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'meterModel' , 'MPI-540-PV' )");
			}
		}
		private long ImportFirstNode()
		{
			using (SQLite command = SQLiteConnection.CreateCommand())
			{
				// No idNode is supplied, so AUTOINCREMENT gives the root a new id on every run.
				// Both shortName and name take the same GetName() value.
				command.CommandText = "INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName , name , dateTime ) Values ( '-1' , '0' , @shortName , @name  , @dateTime )";
				command.Parameters.Add("@shortName", System.Data.DbType.String).Value = GetName();
				command.Parameters.Add("@name", System.Data.DbType.String).Value = GetName();
				command.Parameters.Add("@dateTime", System.Data.DbType.DateTime).Value = DateTime.Now;
				command.ExecuteNonQuery();
				// last_insert_rowid() reports the last insert on this connection, so it must run
				// right after the Tree insert and before any other insert. SQLite returns it as a
				// 64-bit integer, which is why the cast to long is used.
				command.CommandText = "select last_insert_rowid()";
				long rootId = (long)command.ExecuteScalar();
				// The client's fields are stored against numeric property codes, all hung on the
				// root id and written through the same command object.
				ImportTreeValue(command, rootId, "3", Klient.Adress);
				ImportTreeValue(command, rootId, "2", Klient.ZipCode);
				ImportTreeValue(command, rootId, "4", Klient.Description);
				ImportTreeValue(command, rootId, "5", Klient.Number);
				ImportTreeValue(command, rootId, "1", Klient.City);
				return rootId;
			}


		}
		private void ImportTreeValue(System.Data.SQLite.SQLiteCommand command, long idNode, string property, string value)
		{
			command.CommandText = "INSERT OR REPLACE INTO `TreeValue` ( idNode , property , value ) Values ( @idNode , @property , @value)";
			command.Parameters.Add("@idNode", System.Data.DbType.Int64).Value = idNode;
			command.Parameters.Add("@property", System.Data.DbType.String).Value = property;
			// A null field is stored as an empty string, so this method never writes NULL into
			// value.
			command.Parameters.Add("@value", System.Data.DbType.String).Value = value == null ? string.Empty : value;
			command.ExecuteNonQuery();
		}

		/// <summary>
		/// Each node is stamped with the current local time. The returned idNode is the parent id
		/// for that node's own children.
		/// </summary>
		protected override long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
		{
			using (SQLite command = SQLiteConnection.CreateCommand())
			{
				command.CommandText = "INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName, name , dateTime ) Values ( @idParentNode , @typeNode , @shortName, @name  , @dateTime )";
				command.Parameters.Add("@idParentNode", System.Data.DbType.Int64).Value = parentId;
				command.Parameters.Add("@typeNode", System.Data.DbType.Int32).Value = typeNode;
				command.Parameters.Add("@shortName", System.Data.DbType.String).Value = shortName;
				command.Parameters.Add("@name", System.Data.DbType.String).Value = name;
				command.Parameters.Add("@dateTime", System.Data.DbType.DateTime).Value = DateTime.Now;
				command.ExecuteNonQuery();
				command.CommandText = "select last_insert_rowid()";
				return (long)command.ExecuteScalar();
			}
		}
	}
}
