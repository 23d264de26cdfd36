/*
 * Two settings stores for the application. defaultSetting keeps named values through Napisy in an
 * XML file under the fixed section "default". It stores each value as text, parses it back with a
 * caller-supplied default, and is meant to be subclassed, with Save or Dispose writing the file.
 * defaultSettingSQLite keeps key/value text rows in a Settings table of a SQLite file in the
 * per-user, all-user or a manual folder. It creates the table and calls the overridable
 * FillDefaultSetting whenever the table is missing.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using System.Threading;

/// <summary>
/// Aby korzystać z tej klasy najlepiej dziedziczyć.
/// </summary>
public class defaultSetting : IDisposable
{
    /// <summary>
    /// All reads and writes go through this object; it is null after Dispose, so later Get or Set
    /// calls throw.
    /// </summary>
    private Napisy plikXML;
    private string section = "default";
    private string plik = "";
    /// <summary>
    /// For example, executable "App.exe" gives "settingApp.xml", so each executable in the same
    /// folder gets its own file.
    /// </summary>
    public static string GenerateFilesettingName()
    {
        string kat = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        return "setting" + kat + ".xml";
    }
    /// <summary>
    /// Publiczne dane
    /// </summary>
    public defaultSetting() : this(Directory.Application) { }
    /// <summary>
    /// Ustawienia użytkownika
    /// </summary>
    /// <param name="customFile">Lokalizacja pliku w której będzie szukany plik z domyślnymi ustawieniami.</param>
    public defaultSetting(string customFile)
    {
        // customFile is used as the complete file path; no folder or name is added.
        plik = customFile;
        plikXML = new Napisy(plik, true);
    }
    /// <summary>
    /// Inside this class, the name Directory refers to this enum and hides System.IO.Directory, so
    /// any folder check here needs the full System.IO name.
    /// </summary>
    public enum Directory
    {
        Application = 0,
        AllUser = 1,
        CurrentUser = 2
    }
    /// <summary>
    /// User and all-user paths end with a backslash after GetFullPath. The executable folder gets a
    /// trailing separator added, so a name appended to it lands inside the folder.
    /// </summary>
    protected static string GeneratePath(Directory lokalizacja)
    {
        string kat;
        switch (lokalizacja)
        {
            case Directory.CurrentUser:
                kat = Path.GetFullPath(Application.UserAppDataPath + @"\..\");
                break;
            case Directory.AllUser:
                kat = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
                break;

            case Directory.Application:
            default:
                kat = Path.GetDirectoryName(Application.ExecutablePath) + @"\";
                break;
        }
        return kat;
    }
    /// <summary>
    /// Same folder as GeneratePath(Directory.AllUser).
    /// </summary>
    public static string GeneratePath()
    {
        return Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
    }
    public defaultSetting(Directory lokalziacja)
    {
        // For example, AllUser with "App.exe" gives the parent of CommonAppDataPath followed by
        // "settingApp.xml".
        plik = GeneratePath(lokalziacja) + GenerateFilesettingName();
        plikXML = new Napisy(plik, true);
    }

    public static string fileLocalisation(Directory lokalziacja)
    {
        return GeneratePath(lokalziacja) + GenerateFilesettingName();
    }
    protected void Delete(string name)
    {
        plikXML.DeletePoleWSekcji(section, name);
    }
    protected void Set(string name, string value)
    {
        plikXML.WriteString(section, name, value);
    }
    protected void Set(string name, int value)
    {
        Set(name, value.ToString());
    }
    /// <summary>
    /// Numbers are formatted here and parsed in Get with the current culture, so a file reads back
    /// as written only while the culture stays the same.
    /// </summary>
    protected void Set(string name, double value)
    {
        Set(name, value.ToString());
    }
    protected void Set(string name, float value)
    {
        Set(name, value.ToString());
    }
    protected void Set(string name, bool value)
    {
        Set(name, value.ToString());
    }
    /// <summary>
    /// A null or empty dictionary writes nothing; otherwise each pair is written under the field
    /// name through WriteExString.
    /// </summary>
    protected void Set(string name, Dictionary<string, string> value)
    {
        if (value?.Count > 0)
        {
            foreach (string key in value.Keys)
            {
                plikXML.WriteExString(section, name, key, value[key]);
            }
        }
    }

    /// <summary>
    /// Returns one entry per key of keyAndDefalutValue, either the stored value or its default. For
    /// ReportStyleTableDetails, a default starting with "=IIf" is a template: key_0 and key_1 are
    /// read and put in place of %STYL_0% and %STYL_1%. E.g. Color with nothing stored turns
    /// "=IIf(c,%STYL_0%,%STYL_1%)" into "=IIf(c,Black,Red)". Template keys other than Color,
    /// FontWeight and FontStyle leave both parts null and are left out.
    /// </summary>
    protected Dictionary<string, string> Get(string name, Dictionary<string, string> keyAndDefalutValue)
    {
        Dictionary<string, string> output = new Dictionary<string, string>();
        foreach (string key in keyAndDefalutValue.Keys)
        {
            string value;
            if(name == "ReportStyleTableDetails" && keyAndDefalutValue[key].StartsWith("=IIf"))
            {
                string defaultSetting_0 = null;
                string defaultSetting_1 = null;
                value = keyAndDefalutValue[key];
                switch (key)
                {
                    case "Color":
                        defaultSetting_0 = plikXML.ReadStringExactValue(section, name, key + "_0", "Black");
                        defaultSetting_1 = plikXML.ReadStringExactValue(section, name, key + "_1", "Red");
                        break;
                    case "FontWeight":
                        defaultSetting_0 = plikXML.ReadStringExactValue(section, name, key + "_0", "Normal");
                        defaultSetting_1 = plikXML.ReadStringExactValue(section, name, key + "_1", "Normal");
                        break;
                    case "FontStyle":
                        defaultSetting_0 = plikXML.ReadStringExactValue(section, name, key + "_0", "Normal");
                        defaultSetting_1 = plikXML.ReadStringExactValue(section, name, key + "_1", "Normal");
                        break;
                }
                if (defaultSetting_0 != null && defaultSetting_1 != null)
                {
                    output.Add(key, value.Replace("%STYL_0%", defaultSetting_0).Replace("%STYL_1%", defaultSetting_1));
                }
            }
            else
            {
                value = plikXML.ReadStringExactValue(section, name, key, keyAndDefalutValue[key]);
                output.Add(key, value);
            }
        }
            return output;
    }
    protected string Get(string name, string defaultValue)
    {
        return plikXML.ReadString(section, name, defaultValue);
    }
    protected string Get(string name, string defaultValue, bool format)
    {
        return plikXML.ReadString(section, name, defaultValue, format);
    }
    /// <summary>
    /// Reads the text with an empty default, so a missing or unparsable value such as "12a" returns
    /// defaultValue.
    /// </summary>
    protected int Get(string name, int defaultValue)
    {
        int result;
        string value = Get(name, "");
        if (int.TryParse(value, out result)) { return result; }
        return defaultValue;
    }
    protected double Get(string name, double defaultValue)
    {
        double result;
        string value = Get(name, "");
        if (double.TryParse(value, out result)) { return result; }
        return defaultValue;
    }
    protected float Get(string name, float defaultValue)
    {
        float result;
        string value = Get(name, "");
        if (float.TryParse(value, out result)) { return result; }
        return defaultValue;
    }
    protected bool Get(string name, bool defaultValue)
    {
        bool result;
        string value = Get(name, "");
        if (bool.TryParse(value, out result)) { return result; }
        return defaultValue;
    }

    public Dictionary<string, string> GetAllValues(string section, string field)
    {
        return plikXML.ReadeAllValues(section, field);
    }
    public Dictionary<string, string> GetAllValues(string field)
    {
        return plikXML.ReadeAllValues(field);
    }
    public void SetAllValues(string section, string field, List<string> values)
    {
        plikXML.WriteAllValues(section, field, values);
    }

    public void SetAllValues(string field, List<string> values)
    {
        plikXML.WriteAllValues(field, values, true);
    }

    /// <summary>
    /// Existence is checked before saving, since saving may create the file; only a newly created
    /// file gets the access rule.
    /// </summary>
    public virtual void Save()
    {
        bool isFileExists =  File.Exists(plik);
        plikXML.Save();
        if(isFileExists == false)
        {
            ApplicationDataAndAccesInSystem.SetFileAttributes(plik);
        }
    }

    /// <summary>
    /// Saves and drops plikXML; a second Dispose does nothing because plikXML is then null.
    /// </summary>
    public virtual void Dispose()
    {
        if (plikXML != null)
        {
            Save();
            plikXML = null;
        }
    }
}

public class defaultSettingSQLite : IDisposable
{
    public readonly static string tableName = "Settings";
    /// <summary>
    /// SET_Key is UNIQUE, which AddValue relies on for INSERT OR IGNORE and OR REPLACE. The other
    /// SQL in this class names the Settings table literally rather than through tableName.
    /// </summary>
    public static string polecenieStruktury = "CREATE TABLE IF NOT EXISTS `" + tableName + "`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT)";
    private string _KatalogRoboczyDanych;
    private bool _customLocalisation;
    private string _manualLocalisationPath;
    /// <summary>
    /// Opened by Load and closed by Dispose. If Load fails it stays null or unopened, and every
    /// later query fails and is only logged.
    /// </summary>
    protected SQLiteConnection _connection;
    /// <summary>
    /// Tracks only transactions begun through TransactionStart. It blocks a nested BEGIN and makes
    /// Stop and Rollback do nothing when none is held.
    /// </summary>
    protected bool transactionIsHold = false;

    /// <summary>
    /// Tworzy obiekt klasy defaultSettingSQLite i wczytuje dane z pliku.
    /// </summary>
    public defaultSettingSQLite(bool customLocalisation, string manualLocalisation)
    {
        _customLocalisation = customLocalisation;
        _manualLocalisationPath = manualLocalisation;
        // Load can call the virtual FillDefaultSetting, so an override in a derived class runs
        // before that class's constructor body; only its field initializers have run by then.
        Load();
    }
    public defaultSettingSQLite(bool customLocalisation, string manualLocalisation, bool noAutoLoad)
    {
        _customLocalisation = customLocalisation;
        _manualLocalisationPath = manualLocalisation;
        // noAutoLoad true defers Load so a derived class can call it after its own constructor
        // work.
        if (!noAutoLoad)
        {
            Load();
        }
    }

    /// <summary>
    /// Ładuje dane z pliku. Otwiera połączenie z baza danych. 
    /// Jeżeli będzie ustawiony dataBaseManualLocalisationDir to wszystkie inne ustawienia nie są brane pod uwagę.
    /// </summary>
    protected void Load()
    {
        try
        {
            // Existence is checked before Open because opening creates the file.
            bool newCreateFile = !File.Exists(plik());
            _connection = new SQLiteConnection("Data Source=" + plik() + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";", true);
            _connection.Open();
            // For a new file, the access rule is set while the connection is closed, after a 200
            // ms pause, and the connection is then reopened.
            if (newCreateFile)
            {
                _connection.Close();
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(200);
                ApplicationDataAndAccesInSystem.SetFileAttributes(plik());
                _connection.Open();
            }
            // The table is built, and FillDefaultSetting run, whenever the table is missing.
            BuildStructureIfNeed();
        }
        catch (Exception er)
        {
            Logger.LogError("defaultSettingSQLite.Load " + plik() + " " + er.Message);
        }
    }

    /// <summary>
    /// Builds the database path and, as a side effect, stores its folder in _KatalogRoboczyDanych,
    /// so KatalogRoboczyDanych is null until Load calls this. A manual path wins over
    /// customLocalisation and must end with a separator, e.g. "D:\data\" gives
    /// "D:\data\settingApp.db".
    /// </summary>
    private string plik()
    {
        string MyFile;
        if (!string.IsNullOrEmpty(_manualLocalisationPath))
        {
            MyFile = _manualLocalisationPath;
        }
        else if (_customLocalisation)
        {
            MyFile = Path.GetFullPath(Application.LocalUserAppDataPath + @"\..\");
        }
        else
        {
            MyFile = Path.GetFullPath(Application.CommonAppDataPath + @"\..\");
        }

        _KatalogRoboczyDanych = MyFile;

        MyFile += GenerateFileName();
        return MyFile;
    }

    public string KatalogRoboczyDanych
    {
        get { return _KatalogRoboczyDanych; }
    }

    public static string GenerateFileName()
    {
        string kat = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        return "setting" + kat + ".db";
    }


    /// <summary>
    /// Counts sqlite_master rows with the given name; a zero count, a null result, an empty name or
    /// any error returns false.
    /// </summary>
    private bool TableExist(string tableName)
    {
        try
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }

            SQLiteCommand cmdTableExist = new SQLiteCommand()
            {
                CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name",
                Parameters =
                {
                    { "@name", System.Data.DbType.String, 255 }
                }
            };
            cmdTableExist.Parameters["@name"].Value = tableName;
            cmdTableExist.Connection = _connection;
            object retval = cmdTableExist.ExecuteScalar();
            if (retval == null)
            {
                return false;
            }
            if (retval.ToString() == "0")
            {
                return false;
            }
            return true;
        }
        catch (Exception er)
        {
            Logger.LogError("defaultSettingSQLite.TableExist('" + tableName + "'):" + er.Message);
            return false;
        }
    }

    /// <summary>
    /// Sprawdza czy struktura bazy istnieje i odpowiednio ją tworzy jeżeli zajdzie taka potrzeba. 
    /// Podczas każdego startu sprawdza czy wszystko jest zbudowane.
    /// </summary>
    protected bool BuildStructureIfNeed()
    {
        // Returns true only when the table was created by this call. If FillDefaultSetting throws,
        // the error is logged and false is returned even though the table exists.
        if (!TableExist("Settings"))
        {
            try
            {
                SQLiteCommand cmdCreateStructure = new SQLiteCommand();
                cmdCreateStructure.Connection = _connection;
                cmdCreateStructure.CommandText = polecenieStruktury;
                cmdCreateStructure.ExecuteNonQuery();
                cmdCreateStructure.Dispose();
                FillDefaultSetting();
                return true;
            }
            catch (Exception er)
            {
                Logger.LogError("defaultSettingSQLite.BuildStructureIfNeed:" + er.Message);
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Empty hook for derived classes to insert default rows right after the table is created.
    /// </summary>
    public virtual void FillDefaultSetting()
    { }

    public virtual void ClearSetting()
    {
        // Drop and recreate run in one transaction, and recreation refills defaults through
        // FillDefaultSetting. The transaction ends before Defragmentacja because SQLite rejects
        // VACUUM inside a transaction. If a transaction was already held, this start does nothing
        // and the stop below commits it.
        TransactionStart();
        new SQLiteCommand() { CommandText = "DROP TABLE `" + defaultSettingSQLite.tableName + "`", Connection = _connection }.ExecuteNonQuery();
        Thread.Sleep(500);
        BuildStructureIfNeed();
        Thread.Sleep(500);
        TransactionStop();
        Defragmentacja();
    }


    public void Defragmentacja()
    {
        SQLiteCommand defragTranasactionCmd = new SQLiteCommand(_connection);
        try
        {
            defragTranasactionCmd.CommandText = "PRAGMA read_uncommitted;";
            object obj = defragTranasactionCmd.ExecuteScalar();
            if (obj is int res)
            {
                if (res != 0)
                {
                    defragTranasactionCmd.CommandText = "COMMIT TRANSACTION";
                    defragTranasactionCmd.ExecuteNonQuery();
                }
            }


            defragTranasactionCmd.CommandText = "VACUUM;";
            defragTranasactionCmd.ExecuteNonQuery();
            defragTranasactionCmd.CommandText = "PRAGMA OPTIMIZE;";
            defragTranasactionCmd.ExecuteNonQuery();

            return;
        }
        catch (Exception er)
        {
            Logger.LogError("defaultSettingSQLite.Defragmentacja:" + er.Message);
        }
        finally
        {
            defragTranasactionCmd?.Dispose();
        }
    }

    #region Odczyt danych tablicy Settings
    /// <summary>
    /// Returns defaultValue when the key is missing or the query fails; a stored SQL NULL comes
    /// back as an empty string.
    /// </summary>
    public string GetValue(string key, string defaultValue)
    {
        SQLiteCommand cmd = null;
        string retValue = defaultValue;
        try
        {
            cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            cmd.CommandText = "SELECT `SET_Value` FROM `Settings` WHERE (`SET_Key`=@SET_Key)";
            cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
            cmd.Parameters["@SET_Key"].Value = key;

            object retVal = cmd.ExecuteScalar();
            if (retVal != null)
            {
                retValue = retVal.ToString();
            }
            else
            {
                retValue = defaultValue;
            }
        }
        catch (Exception er)
        {
            if (key == null) { key = "[null]"; }
            if (defaultValue == null) { defaultValue = "[null]"; }
            Logger.LogError("defaultSettingSQLite.GetValue(" + key + "," + defaultValue + "):" + er.Message);
        }
        cmd?.Dispose();
        return retValue;
    }

    public int GetIntValue(string key, int defaultValue)
    {
        int result;
        // null is passed as the default, so a missing key, an empty value or text such as "12a"
        // all give defaultValue. The decimal and float readers parse with the current culture.
        string value = GetValue(key, null);
        if (string.IsNullOrEmpty(value) || int.TryParse(value, out result) == false)
        {
            result = defaultValue;
        }
        return result;
    }

    public decimal GetDecimalValue(string key, decimal defaultValue)
    {
        decimal result;
        string value = GetValue(key, null);
        if (string.IsNullOrEmpty(value) || decimal.TryParse(value, out result) == false)
        {
            result = defaultValue;
        }
        return result;
    }

    public float GetFloatValue(string key, float defaultValue)
    {
        float result;
        string value = GetValue(key, null);
        if (string.IsNullOrEmpty(value) || float.TryParse(value, out result) == false)
        {
            result = defaultValue;
        }
        return result;
    }

    public bool GetBoolValue(string key, bool defaultValue)
    {
        bool result;
        string value = GetValue(key, null);
        if (string.IsNullOrEmpty(value) || bool.TryParse(value, out result) == false)
        {
            result = defaultValue;
        }
        return result;
    }
    #endregion

    #region Zapis danych do tablicy Settings
    public void AddValue(string key, string value)
    {
        AddValue(key, value, false);
    }
    public void SetValue(string key, string value)
    {
        AddValue(key, value, true);
    }
    /// <summary>
    /// With owerrideIfExists, the key is deleted first and then inserted with OR REPLACE; without
    /// it, OR IGNORE keeps an existing value. A key starting or ending with % makes that delete a
    /// pattern match, so SetValue("%a", v) first removes every key ending in "a". A null value
    /// throws at value.Length and is only logged.
    /// </summary>
    public void AddValue(string key, string value, bool owerrideIfExists)
    {
        SQLiteCommand cmd = null;
        try
        {
            cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            if (owerrideIfExists)
            {
                DeleteValue(key);
            }
            cmd.CommandText = "INSERT ";
            if (owerrideIfExists)
            {
                cmd.CommandText += "OR REPLACE ";
            }
            else
            {
                cmd.CommandText += "OR IGNORE ";
            }
            cmd.CommandText += "INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
            cmd.Parameters["@SET_Key"].Value = key;
            cmd.Parameters.Add("@SET_Value", System.Data.DbType.String, value.Length);
            cmd.Parameters["@SET_Value"].Value = value;
            cmd.ExecuteNonQuery();
        }
        catch (Exception er)
        {
            Logger.LogError("defaultSettingSQLite.SetValue(" + key + "," + value + "):" + er.Message);
        }
        cmd?.Dispose();
    }

    public void DeleteValue(string key)
    {
        SQLiteCommand cmd = null;
        try
        {
            cmd = new SQLiteCommand();
            cmd.Connection = _connection;
            // A leading or trailing % switches to LIKE, e.g. "Report%" deletes every key starting
            // with Report, ignoring ASCII case; other keys must match exactly. A null key throws
            // here and is only logged.
            if (key.StartsWith("%") || key.EndsWith("%"))
            {
                cmd.CommandText = "DELETE FROM `Settings` WHERE (`SET_Key` LIKE @SET_Key)";
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
            }
            else
            {
                cmd.CommandText = "DELETE FROM `Settings` WHERE (`SET_Key`=@SET_Key)";
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
            }
            cmd.ExecuteNonQuery();
        }
        catch (Exception er)
        {
            Logger.LogError("defaultSettingSQLite.DeleteValue(" + key + "):" + er.Message);
        }
        cmd?.Dispose();
    }
    #endregion

    #region Transakcja dla operacji
    /// <summary>
    /// Informuje o tym czy jest aktywna już transakcja.
    /// </summary>
    public bool TransactionHold { get { return this.transactionIsHold; } }
    /// <summary>
    /// Włącza transakcję dla łączenia wszystkiego w jedno. Można później użyc metod wycofującej zmiany lub zakończenia tranzakcji.
    /// NAlezy używać jak się dadzą bo potrafi sporo pamięci zeżreć.
    /// </summary>
    public void TransactionStart()
    {
        // The flag is set only after BEGIN succeeds, so a failed start leaves it false and the
        // next call tries again.
        if (transactionIsHold)
        {
            return;
        }
        try
        {
            new SQLiteCommand()
            {
                Connection = _connection,
                CommandText = " BEGIN TRANSACTION;"
            }.ExecuteNonQuery();
            transactionIsHold = true;
        }
        catch (Exception er) { Logger.LogError("defaultSettingSQLite.TransactionStart:" + er.Message); }
    }
    /// <summary>
    /// Wyłącza transakcję i zatwierdza wszystkie wcześniejsze zmiany.
    /// </summary>
    public void TransactionStop()
    {
        // END TRANSACTION commits; with no held transaction, nothing is sent.
        if (transactionIsHold == false)
        {
            return;
        }
        try
        {
            new SQLiteCommand()
            {
                Connection = _connection,
                CommandText = " END TRANSACTION;"
            }.ExecuteNonQuery();
            transactionIsHold = false;
        }
        catch (Exception er) { Logger.LogError("defaultSettingSQLite.TransactionStop:" + er.Message); }
    }
    /// <summary>
    /// Wyłącza transakcję a wcześniejsze zmiany wycofuje jeżeli nie była wyłączona transakcja.
    /// </summary>
    public void TransactionRolback()
    {
        if (transactionIsHold == false)
        {
            return;
        }
        try
        {
            new SQLiteCommand()
            {
                Connection = _connection,
                CommandText = "ROLLBACK TRANSACTION;"
            }.ExecuteNonQuery();
            transactionIsHold = false;
        }
        catch (Exception er) { Logger.LogError("defaultSettingSQLite.TransactionRollback:" + er.Message); }
    }
    #endregion

    /// <summary>
    /// Runs Defragmentacja before closing; a transaction still held is not committed by this
    /// method.
    /// </summary>
    public void Dispose()
    {
        Defragmentacja();
        _connection?.Close();
        _connection?.Dispose();
        _connection = null;
    }
}
