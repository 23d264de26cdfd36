/*
 * Copies data from an SQLite database file made by another program version into the current
 * protocol held by ImportDataFromFoton2.protocolFromFoton3. An instance opens the file, or a
 * temporary copy of it when the file has no Config object, and offers readers that fill DataTables
 * from its tables. The static Convert methods each take an instance, call one reader and add every
 * row it returns to the current protocol. Callers create the instance, run the conversions while
 * it is open, then Dispose it, which closes the connection and deletes any temporary copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;


using SQLiteUnpassword;

using Foton3.DastawcyDanych;
using Foton3.KontrolkiGlowne.frmStartUp;
using foton3.resource;

namespace Foton3.KontrolkiGlowne.importDanych
{
	class ImporterDataFromOtherVersion : IDisposable
	{
		/// <summary>
		/// Connection to either the given file or its _temp copy; the constructor path replaces it
		/// when a copy is made, and Dispose sets it to null.
		/// </summary>
		SQLiteConnection _connection;
		public ImporterDataFromOtherVersion(string plik)
        {
			SQLiteConnection(plik);
		}
		
		/// <summary>
		/// Set only when the file was copied; it tells Dispose that m_tempFilePath must be deleted.
		/// </summary>
		private bool m_isChangable = false;
		/// <summary>
		/// The given path with _temp appended, e.g. data.db becomes data.db_temp; it stays empty
		/// when no copy is made.
		/// </summary>
		string m_tempFilePath = string.Empty;
		
		/// <summary>
		/// Looks the name up in sqlite_master, which lists tables, indexes, views and triggers
		/// alike, so any object with that name counts. Returns false for a null or empty name, a
		/// null or zero count, and any exception, which is logged.
		/// </summary>
		private bool TableExist(string tableName)
		{
			try
			{
				if (string.IsNullOrEmpty(tableName))
				{
					return false;
				}
				SQLiteCommand comm = new SQLiteCommand()
				{
					CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name",
					Parameters = { { "@name", DbType.String, 255 } }
				};

				comm.Parameters["@name"].Value = tableName;
				comm.Connection = _connection;

				object result = comm.ExecuteScalar();

				if (result == null)
				{
					return false;
				}
				if (result.ToString() == "0")
				{
					return false;
				}
				return true;
			}catch (Exception err)
			{
				Logger.LogError("bazaFuses.TableExist('"+tableName+"'):"+err.Message);
				return false;
			}
		}

		/// <summary>
		/// Passes the file to SQLiteUnpassword.Unpassword, then opens it with an exclusive locking
		/// mode. When no Config object is found, the connection is closed and the file is copied
		/// over any earlier _temp copy, so all later reads go to the copy. The parameter is a local
		/// string, so the caller's path is unchanged.
		/// </summary>
		public void SQLiteConnection(string plik)
        {
			SQLiteUnpassword.SQLiteUnpassword.Unpassword(plik, MainFormClass.AppExecutablePath);

			_connection = new SQLiteConnection(
			"Data Source=" + plik + ";" +
			"PRAGMA count_changes=OFF;" +
			"Version = 3;" +
			@"PRAGMA temp_store=MEMORY;" +
			@"PRAGMA encoding = ""UTF-8"";" +
			@"PRAGMA locking_mode = EXCLUSIVE;" +
			@"UseUTF8Encoding=True;", true);

			_connection.Open();

			if (TableExist("Config") == false)
			{
				_connection.Close();
				m_isChangable = true;

				string s1 = plik;
				plik += "_temp";
				m_tempFilePath = plik;

				File.Copy(s1, plik, true);
				ApplicationDataAndAccesInSystem.SetFileAttributes(plik);

				_connection = new SQLiteConnection(
				"Data Source=" + plik + ";" +
				"PRAGMA count_changes=OFF;" +
				"Version = 3;" +
				@"PRAGMA temp_store=MEMORY;" +
				@"PRAGMA encoding = ""UTF-8"";" +
				@"PRAGMA locking_mode = EXCLUSIVE;" +
				@"UseUTF8Encoding=True;", true);

				System.Data.SQLite.SQLiteConnection.ClearAllPools();

				_connection.Open();
			}
        }

		/// <summary>
		/// Does nothing when already disposed, so a second call is harmless. The temporary copy is
		/// deleted only after its connection has been closed and disposed.
		/// </summary>
		public void Dispose()
        {
			if (_connection != null)
            {
				_connection.Close();
				_connection.Dispose();
				_connection = null;
				GC.Collect();
				if (m_isChangable)
                {
					File.Delete(m_tempFilePath);
                }
            }
        }

		/// <summary>
		/// Copies each SettingShortString row into the current protocol's settings, taking the key
		/// from column 1 and the value from column 2; column 0 is not read.
		/// </summary>
		public static void ConvertDefintions(ImporterDataFromOtherVersion protocolFromOtherVersion)
        {
             DataTable tableSettingShortString =  protocolFromOtherVersion.GetFromSettingShortString();

			for (int i=0;i< tableSettingShortString.Rows.Count; i++)
            {
				DataRow row = tableSettingShortString.Rows[i];
				string key = row[1].ToString();
				string value = row[2].ToString();
				ImportDataFromFoton2.protocolFromFoton3.SettingShortStringAdd(key, value);
			}

		}

		public static void ConvertTree(ImporterDataFromOtherVersion protocolFromOtherVersion)
        {
			DataTable tableTree = protocolFromOtherVersion.GetFromTree();
			// The null check comes before the delete, so the existing tree is kept when the Tree
			// table cannot be read.
			if (tableTree == null)
				return;
			// Maps each old row ID to the ID the current protocol assigned when that row was
			// added.
			Dictionary<long, long>relationshipIDs = new Dictionary<long, long>();


			//Usuń wszystkie struktury
			ImportDataFromFoton2.protocolFromFoton3.ObiectTree.DeleteObiect(1, 0, 0, null);

			// Rows are ordered so that a parent is added before its children. A row whose parent
			// is not in the table goes to the root (0).
			foreach (DataRow row in OrderParentsFirst(tableTree)) 
			{
				// An ID that cannot be parsed becomes 0, which is also the root ID passed to
				// AddChild.
				long.TryParse(row[0].ToString(), out long TREk_ID);
				long.TryParse(row[1].ToString(), out long TRE_PARENcid);
				string TRE_Text = row[4].ToString();
				int.TryParse(row[2].ToString(), out int TRE_GFXn);
				string TRE_WHERE = row[5].ToString();
				string TRE_WHEN = row[6].ToString();

				// Every imported element gets the HOME type; column 3 is not read.
				DastawcyDanych.Protocol.TreeElements type = DastawcyDanych.Protocol.TreeElements.HOME;

				long addedID;
				//Przypisuje nowe ID dla starego ID
				if (relationshipIDs.ContainsKey(TRE_PARENcid))
				{
					addedID = ImportDataFromFoton2.protocolFromFoton3.ObiectTree.AddChild(relationshipIDs[TRE_PARENcid], TRE_Text, TRE_GFXn, type, TRE_WHERE, TRE_WHEN, null);
					// The check keeps the first mapping when an old ID repeats.
					if (relationshipIDs.ContainsKey(TREk_ID) == false)
						relationshipIDs.Add(TREk_ID, addedID);
				}else
				{
					// Example: rows (id 5, parent 0) then (id 7, parent 5). Row 5 has no mapped
					// parent, so it goes under 0 and receives a new ID, say 12, giving 5→12. Row 7
					// then finds 5 and is added under 12. A row that is its own parent is not
					// mapped yet when it is checked, so it also lands here.
					addedID = ImportDataFromFoton2.protocolFromFoton3.ObiectTree.AddChild(0, TRE_Text, TRE_GFXn, type, TRE_WHERE, TRE_WHEN, null);
					relationshipIDs.Add(TREk_ID, addedID);

				}				
			}
		}

		/// <summary>
		/// Sorts the rows in passes. In each pass a row moves to the output when its parent is
		/// itself, is absent from the table, or is already placed, and placement counts at once
		/// within the pass. Example: rows (3, parent 2), (2, parent 1), (1, parent 9) place 1 in
		/// pass one, 2 in pass two and 3 in pass three. Rows in a cycle, such as 4→5 and 5→4, are
		/// never placed.
		/// </summary>
		private static List<DataRow> OrderParentsFirst(DataTable table)
		{
			HashSet<long> allIDs = new HashSet<long>();
			List<DataRow> pending = new List<DataRow>();
			foreach (DataRow row in table.Rows)
			{
				long.TryParse(row[0].ToString(), out long id);
				allIDs.Add(id);
				pending.Add(row);
			}
			HashSet<long> placed = new HashSet<long>();
			List<DataRow> ordered = new List<DataRow>();
			while (pending.Count > 0)
			{
				List<DataRow> next = new List<DataRow>();
				foreach (DataRow row in pending)
				{
					long.TryParse(row[0].ToString(), out long id);
					long.TryParse(row[1].ToString(), out long parent);
					if (parent == id || !allIDs.Contains(parent) || placed.Contains(parent))
					{
						ordered.Add(row);
						placed.Add(id);
					}
					else
						next.Add(row);
				}
				// No row was placed in this pass, so the rest can never be placed; they are
				// appended in their current order and the loop ends.
				if (next.Count == pending.Count)
				{
					ordered.AddRange(next);
					break;
				}
				pending = next;
			}
			return ordered;
		}

		/// <summary>
		/// The aliased query fixes the columns: 1 to 4 are first name, surname, address and
		/// position, and 5 is the signature. A signature that is not a byte array, such as DBNull,
		/// becomes null, and no QR code is passed.
		/// </summary>
		public static void ConvertPersonPerformingTheMeasurement(ImporterDataFromOtherVersion protocolFromOtherVersion)
        {
			DataTable tablePersonPerformingTheMeasurement = protocolFromOtherVersion.GetPersonPerformingTheMeasurementFromSettingShortTable();

			for (int i=0;i< tablePersonPerformingTheMeasurement.Rows.Count; i++)
            {
				DataRow row = tablePersonPerformingTheMeasurement.Rows[i];
				string imie = row[1].ToString();
				string nazwisko = row[2].ToString();
				string adres = row[3].ToString();
				string stanowisko = row[4].ToString();
				byte[] podpis = (row[5] is byte[]) ? (byte[])row[5] : null;
				byte[] qr = null;

				ImportDataFromFoton2.protocolFromFoton3.mainInformationData.InstalatorzyAdd(imie, nazwisko, adres, stanowisko, podpis, qr, null, out _);
			}
		}

		/// <summary>
		/// The reader uses SELECT *, so the indices follow SettingShortTable's column order. Column
		/// 2 is passed as the name, column 3 as the producer and column 4 as the equipment, and no
		/// serial number is given.
		/// </summary>
		public static void ConvertMeters(ImporterDataFromOtherVersion protocolFromOtherVersion)
		{
			DataTable tableMeters = protocolFromOtherVersion.GetMetersFromSettingShortTable();

			for (int i = 0; i < tableMeters.Rows.Count; i++)
			{
				DataRow row = tableMeters.Rows[i];
				string nazwa = row[2].ToString();
				string producent = row[3].ToString();
				string wyposazenie = row[4].ToString();
				byte[] liczbaSeryjna = null;

				ImportDataFromFoton2.protocolFromFoton3.mainInformationData.MiernikiAdd(producent, nazwa, wyposazenie, liczbaSeryjna, null, out _);
			}
		}

		/// <summary>
		/// As in ConvertTree, the null check comes before the delete, so existing attachments are
		/// kept when ZASOBY cannot be read. Columns 1 to 5 are the name, description, group,
		/// extension and file content.
		/// </summary>
		public static void ConvertAttachments(ImporterDataFromOtherVersion protocolFromOtherVersion)
        {
			DataTable tableAttachments = protocolFromOtherVersion.GetAttachmentsFromResources();
			if (tableAttachments == null)
				return;

			//Usuwamy wszystkie załączniki
			ImportDataFromFoton2.protocolFromFoton3.Zasoby.DeleteElement();
			for (int i=0;i< tableAttachments.Rows.Count; i++)
            {
				DataRow row = tableAttachments.Rows[i];
				string plik_nazwa = row[1].ToString();
				string plik_dlugi_opis = row[2].ToString();
				string plik_grupa = row[3].ToString();
				string rozszerzenie = row[4].ToString();
				// A row whose BLOB column is NULL gets an empty array.
				byte[] blob = (row[5] as byte[]) ?? new byte[0];
				byte[] qr = null;

				ImportDataFromFoton2.protocolFromFoton3.Zasoby.InsertFile(plik_nazwa, rozszerzenie, plik_dlugi_opis, plik_grupa, blob, qr, null);
			}
        }

		/// <summary>
		/// Fills a new DataTable. On any exception it closes the connection, logs the message and
		/// source, and returns null; the other readers below handle errors the same way.
		/// </summary>
		private DataTable GetAttachmentsFromResources()
		{
			DataTable tablePersonPerformingTheMeasurement = new DataTable();
			try
			{
				SQLiteDataAdapter sda = new SQLiteDataAdapter(new SQLiteCommand(@"SELECT * FROM `ZASOBY`", _connection));
				sda.Fill(tablePersonPerformingTheMeasurement);
			}
			catch (Exception err)
			{
				_connection.Close();

				Logger.WriteError(
					"Problem z odczytem danych." +
					"\nMESSAGE:" + err.Message +
					"\nSOURCE:" + err.Source,true);
				return null;
			}

			return tablePersonPerformingTheMeasurement;
        }

		public DataTable GetMetersFromSettingShortTable()
		{
			DataTable tableMeters = new DataTable();
			try
			{
				// Returns only rows whose SET_Key is MIERNIKI.
				SQLiteDataAdapter sda = new SQLiteDataAdapter(new SQLiteCommand(@"SELECT * FROM `SettingShortTable` WHERE `SET_Key`='MIERNIKI'", _connection));
				sda.Fill(tableMeters);
			}
			catch (Exception err)
			{
				_connection.Close();

				Logger.WriteError(
					"Problem z odczytem danych." +
					"\nMESSAGE:" + err.Message +
					"\nSOURCE:" + err.Source,true);
				return null;
			}

			return tableMeters;
		}

		public DataTable GetPersonPerformingTheMeasurementFromSettingShortTable()
        {
			DataTable tablePersonPerformingTheMeasurement = new DataTable();
			try
			{
				// Aliases SET_Value1 to SET_Value6 as person fields and skips SET_Value4.
				// SET_Value6 is cast to BLOB so the adapter can give it as the byte array that
				// ConvertPersonPerformingTheMeasurement checks for.
				SQLiteDataAdapter sda = new SQLiteDataAdapter(new SQLiteCommand(
					"SELECT" +
					"`SETk_1_ID` AS `OSOk_1_ID`," +
					"`SET_Value1` AS 'OSO_Imie'," +
					"`SET_Value2` AS 'OSO_Nazwisko'," +
					"`SET_Value3` AS 'OSO_Adres'," +
					"`SET_Value5` AS 'OSO_Stanowisko'," +
					"CAST(`SET_Value6` AS BLOB)AS 'OSO_Podpis'" +
					"FROM `SettingShortTable` WHERE `SET_Key`='INSTALATORZY'", _connection));
				sda.Fill(tablePersonPerformingTheMeasurement);
			}catch(Exception err)
            {
				_connection.Close();

				Logger.WriteError(
					"Problem z odczytem danych."+
					"\nMESSAGE:"+err.Message+
					"\nSOURCE:"+err.Source,true);
				return null;
			}

			return tablePersonPerformingTheMeasurement;
		}

		public DataTable GetFromTree()
        {
			DataTable tableTree = new DataTable();
			try
			{
				SQLiteDataAdapter sda = new SQLiteDataAdapter(new SQLiteCommand(@"SELECT * FROM `Tree`", _connection));
				sda.Fill(tableTree);
			}
			catch (Exception err)
			{
				_connection.Close();

				Logger.WriteError(
					"Problem z odczytem danych." +
					"\nMESSAGE:" + err.Message +
					"\nSOURCE:" + err.Source,true);
				return null;
			}

			return tableTree;
		}

		/// <summary>
		/// Runs whatever SQL the caller gives. Unlike the other readers it has no catch, so
		/// exceptions reach the caller.
		/// </summary>
		public DataTable GetElements(string sql)
		{
			DataTable table = new DataTable();
			new SQLiteDataAdapter(new SQLiteCommand(sql, _connection)).Fill(table);
			return table;
		}

		public DataTable GetFromSettingShortString()
        {
			DataTable tableSettingShortString = new DataTable();
			try
			{
				SQLiteDataAdapter sda = new SQLiteDataAdapter(new SQLiteCommand(@"SELECT * FROM `SettingShortString`", _connection));
				sda.Fill(tableSettingShortString);
			}
			catch (Exception err)
			{
				_connection.Close();

				Logger.WriteError(
					"Problem z odczytem danych." +
					"\nMESSAGE:" + err.Message +
					"\nSOURCE:" + err.Source,true);
				return null;
			}

			return tableSettingShortString;
		}

	}
}
