/*
 * Keeps protocol-wide settings for an owning classProtokol in two SQLite tables: key/value text in
 * SettingShortString and multi-column rows in SettingShortTable. The constructor creates both
 * tables if missing, so later members can assume they exist. Scalar properties read and write
 * through the owner's SettingShortStringGet and SettingShortStringZapisz under a key built from
 * the class prefix, and return a fallback when nothing is stored. Meters and installers share
 * SettingShortTable and are told apart by SET_Key ('MIERNIKI' or 'INSTALATORZY'); their scanned
 * documents are held in owner.Zasoby against the row id. The attachment list is stored as several
 * SettingShortString rows under one key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Foton3.DastawcyDanych.Protocol
{
	public class ProtocolClassMainSettings
	{
		/// <summary>
		/// Every query, write and modified flag goes through this owner; it is checked for null in
		/// the constructor before any table work.
		/// </summary>
		classProtokol owner;
		/// <summary>
		/// Prefix for every stored key, so the Pogoda property is stored as
		/// "ProtocolClassMainSettings.Pogoda".
		/// </summary>
		private const string Key = "ProtocolClassMainSettings.";

		/// <summary>
		/// Throws if the owner is null, before CreateTableSettings runs, because that method calls
		/// the owner.
		/// </summary>
		public ProtocolClassMainSettings(classProtokol _owner)
		{
			owner = _owner;
			if (owner == null)
				throw new Exception("ProtocolClassMainSettings:Owner is null!");
			CreateTableSettings();
		}

		/// <summary>
		/// Creates both tables in the "PROGRAM" database through the owner and throws on either
		/// failure, so construction fails rather than leaving a missing table.
		/// </summary>
		private void CreateTableSettings()
		{
			// One command object is reused for both CREATE statements; only its text changes.
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "CREATE TABLE IF NOT EXISTS `SettingShortString` (SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value TEXT);";
			if (!owner.CreateTable(polecenie, "PROGRAM"))
				throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortString");
			// Starts the table with SET_Value1, and the loop below appends the rest.
			polecenie.CommandText = "CREATE TABLE IF NOT EXISTS `SettingShortTable` (SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT,SET_Value1 TEXT";
			// i runs from 2 to 9, so the table ends up with columns SET_Value1 to SET_Value9.
			for (int i = 2; i < 10; i++)
				polecenie.CommandText += ",SET_Value" + i + " TEXT";
			polecenie.CommandText += ");";
			if (!owner.CreateTable(polecenie, "PROGRAM"))
				throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortTable");

		}

		//parametry dla numeracji protokolu
		public string NumerProtokoluValue
		{
			// String settings return "" when the key has never been written.
			get { return owner.SettingShortStringGet(Key + "NumerProtokoluValue", ""); }
			set { owner.SettingShortStringZapisz(Key + "NumerProtokoluValue", value); }
		}

		public string NumerProtokoluMaska
		{
			get { return owner.SettingShortStringGet(Key + "NumerProtokoluMaska", ""); }
			set { owner.SettingShortStringZapisz(Key + "NumerProtokoluMaska", value); }
		}
		public string manualProtocolNumber
		{
			// The stored key is "ManualProtocolNumber", capitalised differently from the property
			// name, so search for that spelling in the database.
			get { return owner.SettingShortStringGet(Key + "ManualProtocolNumber", ""); }
			set { owner.SettingShortStringZapisz(Key + "ManualProtocolNumber", value); }
		}
		public string TytulProtokolu
		{
			// When no title is stored, the default comes from the interface language file
			// ("Other"/"protocolTitle"), so it follows the UI language until a title is saved.
			get { return owner.SettingShortStringGet(Key + "TytulProtokolu", Program.interfaceLang.ReadString("Other", "protocolTitle", "")); }
			set { owner.SettingShortStringZapisz(Key + "TytulProtokolu", value); }
		}

		/// <summary>
		/// Data kolejnych pomiarów
		/// </summary>
		public string DataKolejnychPomiarow
		{
			get { return owner.SettingShortStringGet(Key + "DataKolejnychPomiarow", ""); }
			set { owner.SettingShortStringZapisz(Key + "DataKolejnychPomiarow", value); }
		}
		public string DataPomiarow
		{
			get { return owner.SettingShortStringGet(Key + "DataPomiarow", ""); }
			set { owner.SettingShortStringZapisz(Key + "DataPomiarow", value); }
		}
		public string ProtocolLanguage
		{
			// Defaults to "PL" when unset.
			get { return owner.SettingShortStringGet(Key + "ProtocolLanguage", "PL"); }
			set { owner.SettingShortStringZapisz(Key + "ProtocolLanguage", value); }
		}

		public string Pogoda
		{
			get { return owner.SettingShortStringGet(Key + "Pogoda", ""); }
			set { owner.SettingShortStringZapisz(Key + "Pogoda", value); }
		}
		public string PrzyczynaPomiarow
		{
			get { return owner.SettingShortStringGet(Key + "PrzyczynaPomiarow", ""); }
			set { owner.SettingShortStringZapisz(Key + "PrzyczynaPomiarow", value); }
		}
		public string Wlasciciel
		{
			get { return owner.SettingShortStringGet(Key + "Wlasciciel", ""); }
			set { owner.SettingShortStringZapisz(Key + "Wlasciciel", value); }
		}

		public string Obiekt
		{
			get { return owner.SettingShortStringGet(Key + "Obiekt", ""); }
			set { owner.SettingShortStringZapisz(Key + "Obiekt", value); }
		}
		public string Orzeczenie
		{
			get { return owner.SettingShortStringGet(Key + "Orzeczenie", ""); }
			set { owner.SettingShortStringZapisz(Key + "Orzeczenie", value); }
		}
		public string UwagiGlobalne
		{
			get { return owner.SettingShortStringGet(Key + "UwagiGlobalne", ""); }
			set { owner.SettingShortStringZapisz(Key + "UwagiGlobalne", value); }
		}
		public string AktyPrawne
		{
			get { return owner.SettingShortStringGet(Key + "AktyPrawne", ""); }
			set { owner.SettingShortStringZapisz(Key + "AktyPrawne", value); }
		}

		public bool Instalacja1
		{
			// Values are written as bool.ToString() ("True"/"False"); a missing or unparsable
			// value makes TryParse leave value false.
			get { bool.TryParse(owner.SettingShortStringGet(Key + "Instalacja1", bool.FalseString), out bool value); return value; }
			set { owner.SettingShortStringZapisz(Key + "Instalacja1", value.ToString()); }
		}
		public bool Instalacja2
		{
			get { bool.TryParse(owner.SettingShortStringGet(Key + "Instalacja2", bool.FalseString), out bool value); return value; }
			set { owner.SettingShortStringZapisz(Key + "Instalacja2", value.ToString()); }
		}
		public bool Instalacja3
		{
			get { bool.TryParse(owner.SettingShortStringGet(Key + "Instalacja3", bool.FalseString), out bool value); return value; }
			set { owner.SettingShortStringZapisz(Key + "Instalacja3", value.ToString()); }
		}
		public bool Instalacja4
		{
			get { bool.TryParse(owner.SettingShortStringGet(Key + "Instalacja4", bool.FalseString), out bool value); return value; }
			set { owner.SettingShortStringZapisz(Key + "Instalacja4", value.ToString()); }
		}
		public string Inspektor
		{
			get { return owner.SettingShortStringGet(Key + "Inspektor", ""); }
			set { owner.SettingShortStringZapisz(Key + "Inspektor", value); }
		}
		public string OpisPrac
		{
			get { return owner.SettingShortStringGet(Key + "OpisPrac", ""); }
			set { owner.SettingShortStringZapisz(Key + "OpisPrac", value); }
		}
		public string UwagiDoOrzeczenia
		{
			get { return owner.SettingShortStringGet(Key + "UwagiDoOrzeczenia", ""); }
			set { owner.SettingShortStringZapisz(Key + "UwagiDoOrzeczenia", value); }
		}
		/// <summary>
		/// Computed on each read and never stored: it goes through Program.protokol, not owner, and
		/// lists the title of each table holding at least one data row, in TableList order.
		/// </summary>
		public List<string> WykonaneBadania
		{
			get
			{
				List<string> lista = new List<string>();
				TableAndElements[] tabele = Program.protokol.TableAndProtocolElements.TableList();
				for (int i = 0; i < tabele.Length; i++)
				{
					if (Program.protokol.TableAndProtocolElements.CheckCountDataInTable(tabele[i]) > 0)
					{
						lista.Add(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabele[i]));
					}
				}
				return lista;
			}
		}

		public DataTable MiernikiGet()
		{
			DataTable result = new DataTable();
			SQLiteCommand polecenie = new SQLiteCommand();
			// Columns are renamed to MIE_ aliases, and the LEFT JOIN keeps meters with no
			// calibration certificate, giving them a null MIE_Swiadectwo.
			polecenie.CommandText = "SELECT `SETk_1_ID` AS `MIEk_1_ID`,`SET_Value1` AS 'MIE_Producent',`SET_Value2` AS 'MIE_Model',`SET_Value3` AS 'MIE_SerialNumber',`ZASOBY`.`ZASk_1_ID` AS 'MIE_Swiadectwo' FROM `SettingShortTable` LEFT JOIN  `ZASOBY` ON (`ZASOBY`.`ZAS_Name`='MIEk_1_ID.SETk_1_ID'|`SettingShortTable`.`SETk_1_ID`) AND (`ZASOBY`.`ZAS_Key`='swiadectwoWzorcowania') WHERE `SET_Key`='MIERNIKI'";
			// A failed query makes the method return null rather than an empty table.
			if (!owner.Execute(polecenie, result))
				result = null;
			polecenie.Dispose();
			return result;
		}

		/// <summary>
		/// Counts meter rows; any scalar that is not a long (for example null on failure) gives 0.
		/// </summary>
		public long MiernikiCount()
		{
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "SELECT COUNT(*) FROM `SettingShortTable` WHERE `SET_Key`='MIERNIKI'";
			object tmp = owner.ExecuteScalar(polecenie);
			if (tmp is long)
				return (long)tmp;
			return 0;
		}
		/// <summary>
		/// The INSERT and last_insert_rowid() run in one command, so the new row id comes back as
		/// the scalar result. id stays -1 unless that id is a long and a certificate was passed, so
		/// a meter added without a certificate still reports -1. The modified flag is set whatever
		/// the outcome.
		/// </summary>
		public bool MiernikiAdd(string producent, string model, string serialNumber, byte[] swiadectwo, string undoLabel, out long id)
		{
			id = -1;
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`) VALUES ('MIERNIKI',@SET_Value1,@SET_Value2,@SET_Value3);SELECT last_insert_rowid();";
			polecenie.Parameters.Add("@SET_Value1", DbType.String); polecenie.Parameters["@SET_Value1"].Value = producent;
			polecenie.Parameters.Add("@SET_Value2", DbType.String); polecenie.Parameters["@SET_Value2"].Value = model;
			polecenie.Parameters.Add("@SET_Value3", DbType.String); polecenie.Parameters["@SET_Value3"].Value = serialNumber;
			object sqlite_id;
			bool wynik = owner.WykonajPolecenie(polecenie, undoLabel, out sqlite_id);
			if (sqlite_id is long && swiadectwo != null)
			{
				// The certificate caption is the localized label, a newline, then "producer -
				// model (SN: serial)".
				owner.Zasoby.SwiadectwoAdd(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania, swiadectwo, (long)sqlite_id, Program.interfaceLang.ReadString("Print", "calibrationCertificat", "calibrationCertificat") + "\n" + producent + " -  " + model + " (SN: " + serialNumber + ")", true, null);
				id = (long)sqlite_id;
			}
			owner.isModified = true;
			polecenie.Dispose();
			return wynik;
		}

		/// <summary>
		/// Removes the meter's calibration certificate from Zasoby first, then the row; the result
		/// reflects only the row delete.
		/// </summary>
		public bool MiernikiDelete(long MIEk_1_ID)
		{
			SQLiteCommand polecenie = new SQLiteCommand();
			owner.Zasoby.SwiadectwoDelete(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania, MIEk_1_ID, null);
			// The id is a long, so concatenating it puts only a number into the SQL text.
			polecenie.CommandText = "DELETE FROM `SettingShortTable` WHERE `SETk_1_ID`=" + MIEk_1_ID.ToString();
			bool result = owner.WykonajPolecenie(polecenie, (string)null);
			owner.isModified = true;
			return result;
		}

		public long InstalatorzyCount()
		{
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "SELECT COUNT(*) FROM `SettingShortTable` WHERE `SET_Key`='INSTALATORZY'";
			object tmp = owner.ExecuteScalar(polecenie);
			if (tmp is long)
				return (long)tmp;
			return 0;
		}
		/// <summary>
		/// Maps installer rows to OSO_ columns. SET_Value4 is not read, and the signature in
		/// SET_Value6 is cast to BLOB so it comes back as bytes. Returns null if the query fails.
		/// </summary>
		public DataTable InstalatorzyGet()
		{
			DataTable result = new DataTable();
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "SELECT `SETk_1_ID` AS `OSOk_1_ID`,`SET_Value1` AS 'OSO_Imie',`SET_Value2` AS 'OSO_Nazwisko',`SET_Value3` AS 'OSO_Adres',`SET_Value5` AS 'OSO_Stanowisko',CAST(`SET_Value6` AS BLOB)AS 'OSO_Podpis',`ZASOBY`.`ZASk_1_ID` AS 'OSO_Uprawnienia' FROM `SettingShortTable` LEFT JOIN  `ZASOBY` ON (`ZASOBY`.`ZAS_Name`='OSOk_1_ID.SETk_1_ID'|`SettingShortTable`.`SETk_1_ID`) AND (`ZASOBY`.`ZAS_Key`='uprawnieniaPomiarowca') WHERE `SET_Key`='INSTALATORZY'";
			if (!owner.Execute(polecenie, result))
				result = null;
			polecenie.Dispose();
			return result;
		}

		/// <summary>
		/// Deletes the stored qualification scan before the row itself.
		/// </summary>
		public bool InstalatorzyDelete(long OSOk_1_ID)
		{
			owner.Zasoby.SwiadectwoDelete(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, OSOk_1_ID, null);
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "DELETE FROM `SettingShortTable` WHERE `SETk_1_ID`=" + OSOk_1_ID.ToString();
			return owner.WykonajPolecenie(polecenie, (string)null);
		}
		/// <summary>
		/// Works like MiernikiAdd: id is set only when the insert returned a long id and a
		/// qualification scan was passed. SET_Value4 is left empty, matching InstalatorzyGet, which
		/// does not read it.
		/// </summary>
		internal bool InstalatorzyAdd(string imie, string nazwisko, string Adres, string stanowisko, byte[] podpis, byte[] skanUprawnien, string undoLabel, out long id)
		{
			id = -1;
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value5`,`SET_Value6`) VALUES ('INSTALATORZY',@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value5,@SET_Value6);SELECT last_insert_rowid();";
			polecenie.Parameters.Add("@SET_Value1", DbType.String); polecenie.Parameters["@SET_Value1"].Value = imie;
			polecenie.Parameters.Add("@SET_Value2", DbType.String); polecenie.Parameters["@SET_Value2"].Value = nazwisko;

			polecenie.Parameters.Add("@SET_Value3", DbType.String); polecenie.Parameters["@SET_Value3"].Value = Adres;
			polecenie.Parameters.Add("@SET_Value5", DbType.String); polecenie.Parameters["@SET_Value5"].Value = stanowisko;
			// A missing signature is written as an explicit NULL; otherwise the byte array goes in
			// as binary.
			polecenie.Parameters.Add("@SET_Value6", DbType.Binary); if (podpis == null) { polecenie.Parameters["@SET_Value6"].IsNullable = true; polecenie.Parameters["@SET_Value6"].Value = null; } else polecenie.Parameters["@SET_Value6"].Value = podpis;
			object sqlite_id;
			bool wynik = owner.WykonajPolecenie(polecenie, undoLabel, out sqlite_id);
			if (sqlite_id is long && skanUprawnien != null)
			{
				// The scan caption is the localized label followed by the installer's first and
				// last name.
				owner.Zasoby.SwiadectwoAdd(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, skanUprawnien, (long)sqlite_id, Program.interfaceLang.ReadString("Print", "SEPCertificat", "SEPCertificat") + "\ndla:  " + imie + " " + nazwisko, true, null);
				id = (long)sqlite_id;
			}
			owner.isModified = true;
			polecenie.Dispose();
			return wynik;
		}
		/// <summary>
		/// Pobierz listę dołączonych plików
		/// </summary>
		public DataTable AttachmentsGet()
		{
			// Returns one SET_Value column with one row per saved attachment, or null if the query
			// fails.
			DataTable result = new DataTable();
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "SELECT `SET_Value`  FROM `SettingShortString` WHERE `SET_Key`='" + Key + "Attachments'";
			if (!owner.Execute(polecenie, result))
				result = null;
			polecenie.Dispose();
			return result;
		}
		/// <summary>
		/// Zapisz listę dołączonych plików
		/// </summary>
		public bool AttachmentsSave(List<string> lista)
		{
			// Replaces the whole list: it clears first, then inserts each item as its own row. An
			// empty list just clears and returns true. If an insert fails, false is returned and
			// the items inserted before it stay saved.
			if (AttachmentsClear())
			{
				for (int i = 0; i < lista.Count; i++)
				{
					SQLiteCommand polecenie = new SQLiteCommand();
					// The key is taken from the class constant; only the file entry itself is
					// passed as a parameter.
					polecenie.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES ('" + Key + "Attachments',@SET_Value);";
					polecenie.Parameters.Add("@SET_Value", DbType.String); polecenie.Parameters["@SET_Value"].Value = lista[i];
					if (!owner.WykonajPolecenie(polecenie, (string)null))
						return false;
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Wyczyść listę dołączonych plików
		/// </summary>
		public bool AttachmentsClear()
		{
			// Deletes every row under the attachments key. The modified flag is set even if the
			// delete fails.
			SQLiteCommand polecenie = new SQLiteCommand();
			polecenie.CommandText = "DELETE FROM `SettingShortString` WHERE `SET_Key`='" + Key + "Attachments'";
			bool result = owner.WykonajPolecenie(polecenie, (string)null);
			owner.isModified = true;
			return result;
		}



	}
}
