/*
 * Connects a protocol document, reached through the classProtokol owner, with the SQLite tables
 * named after TableAndElements members and with the protocol and program settings that describe
 * those tables. Static helpers turn each ResearchGroup into an ordered list of tables and a group
 * number, and the constructor uses them to fill grupyPomiarow. Instance methods resolve table
 * titles and descriptions through three layers of settings, count and aggregate measurement values
 * for one tree object (TAB_TreID), and load rows into DataTables ordered by TAB_Index. The editing
 * methods insert, update, delete and move rows, shifting TAB_Index and the listed numbering
 * columns to match, opening undo points on the owner and setting owner.isModified. Every SQL
 * statement goes through the owner's Execute, ExecuteScalar or ExecuteNonQuery, and the comment
 * report walks the object tree from the children of object 0 down through all descendants.
 */
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.badania.tabele;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Foton3.DastawcyDanych.Protocol
{
  /// <summary>
  /// Tablice z elementami dokumentu protokołu
  /// </summary>
  public class ProtocolClassTableAndElements
  {
    /// <summary>
    /// Indetyfikator w pliku CFG
    /// </summary>
    private const string Key = "TableAndElements";
    /// <summary>
    /// Właściciel obiektu - w którym obiekcie dostępne są parametry do przetwarzania
    /// </summary>
    private classProtokol owner;

    /// <summary>
    /// Pobranie nazwy tabeli na podstawie stałej
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static string TableName(TableAndElements element)
    {
      // Enum.GetName yields the member name, which doubles as the SQLite table name in the queries
      // below; for a value that is not a declared member it returns null.
      return Enum.GetName(typeof(TableAndElements), element);
    }

    /// <summary>
    /// Collects every ResearchGroup value in the order Enum.GetValues returns them, which is sorted
    /// by underlying value; PrepareProtocolGroupTestNowa iterates this list to build the group map.
    /// </summary>
    public static List<ResearchGroup> CreateAllResearchGroup()
    {
      List<ResearchGroup> research = new List<ResearchGroup>();
      foreach (var item in Enum.GetValues(typeof(ResearchGroup)))
      {
        research.Add((ResearchGroup)item);
      }
      return research;
    }
    /// <summary>
    /// Returns exactly what CreatePatternForTest returns for the same group, a new list on each
    /// call.
    /// </summary>
    public static List<TableAndElements> Test(ResearchGroup badanie)
    {
      return CreatePatternForTest(badanie);
    }


    /// <summary>
    /// Lists the tables that make up one research group, in the order that group presents them.
    /// Each call builds a fresh list, so callers may change it without affecting later calls.
    /// </summary>
    public static List<TableAndElements> CreatePatternForTest(ResearchGroup badanie)
    {
      List<TableAndElements> test = new List<TableAndElements>();
      switch (badanie)
      {
        case ResearchGroup.Group0:
          test.Add(TableAndElements.TableF01);
          test.Add(TableAndElements.TableF03a);
          test.Add(TableAndElements.TableF03b);
          test.Add(TableAndElements.TableF03c);
          test.Add(TableAndElements.TableF04a);
          test.Add(TableAndElements.TableF04b);
          break;
        case ResearchGroup.Group1:
          test.Add(TableAndElements.TableF02);
          test.Add(TableAndElements.TableF02b);
          test.Add(TableAndElements.TableF02c);
          test.Add(TableAndElements.TableF02d);
          test.Add(TableAndElements.TableF02e);
          break;
        // The order here is TableF05, TableF05c, TableF05b and then f, g, h, not alphabetical;
        // Group.elementy receives the tables in this same order.
        case ResearchGroup.Group2:
          test.Add(TableAndElements.TableF05);
          test.Add(TableAndElements.TableF05c);
          test.Add(TableAndElements.TableF05b);
          test.Add(TableAndElements.TableF05f);
          test.Add(TableAndElements.TableF05g);
          test.Add(TableAndElements.TableF05h);
          break;
        case ResearchGroup.Group3:
          test.Add(TableAndElements.TableF06);
          test.Add(TableAndElements.TableF06a);
          test.Add(TableAndElements.TableF06b);
          break;
        case ResearchGroup.Group4:
          test.Add(TableAndElements.TableF07);
          break;
        // Group7 holds only TableF08; GetNumberOfGroup maps it to key 7, so it sorts after Group6
        // in grupyPomiarow even though its case comes before Group5 here.
        case ResearchGroup.Group7:
          test.Add(TableAndElements.TableF08);
          break;
        case ResearchGroup.Group5:
          test.Add(TableAndElements.TableF01GOR);
          test.Add(TableAndElements.TableF03aGOR);
          test.Add(TableAndElements.TableF03bGOR);
          test.Add(TableAndElements.TableF03cGOR);
          test.Add(TableAndElements.TableF04aGOR);
          test.Add(TableAndElements.TableF04bGOR);
          break;
        case ResearchGroup.Group6:
          test.Add(TableAndElements.TableF01ENE);
          test.Add(TableAndElements.TableF03aENE);
          test.Add(TableAndElements.TableF03bENE);
          test.Add(TableAndElements.TableF03cENE);
          test.Add(TableAndElements.TableF04aENE);
          test.Add(TableAndElements.TableF04bENE);
          break;
        // Group9 gathers all five TableF09 tables, while GetTableGroup spreads the same tables
        // over groups 0 and 1; the two mappings are independent and feed different group builders.
        case ResearchGroup.Group9:
          test.Add(TableAndElements.TableF09a);
          test.Add(TableAndElements.TableF09b);
          test.Add(TableAndElements.TableF09c);
          test.Add(TableAndElements.TableF09d);
          test.Add(TableAndElements.TableF09e);
          break;

        // Any ResearchGroup value not listed in the switch gets an empty list, which leaves that
        // group out of grupyPomiarow.
        default:
          break;
      }
      return test;
    }
    /// <summary>
    /// Zrzut tabeli pomiarowych
    /// </summary>
    /// <returns></returns>
    public static TableAndElements[] GetOnlyTable()
    {
      // Keeps every TableAndElements member except DEFINITION, MainInfo, NoTableTyp and AreaSumUp,
      // in Enum.GetValues order; GetUwagiFromTestRow uses this set when given null, and
      // PrepareProtocolGroup groups it.
      var tmp = new List<TableAndElements>();
      foreach (TableAndElements item in Enum.GetValues(typeof(TableAndElements)))
      {
        if (item == TableAndElements.DEFINITION) continue;
        if (item == TableAndElements.MainInfo) continue;
        if (item == TableAndElements.NoTableTyp || item == TableAndElements.AreaSumUp) continue;
        tmp.Add(item);
      }
      return tmp.ToArray();
    }

    /// <summary>
    /// Maps a research group to the integer key used in grupyPomiarow. The numbers follow the
    /// member suffixes, so Group9 gives 9 and no listed group gives 8.
    /// </summary>
    public static int GetNumberOfGroup(ResearchGroup researchgroup)
    {
      switch (researchgroup)
      {
        case ResearchGroup.Group0:
          return (int)0;
        case ResearchGroup.Group1:
          return (int)1;
        case ResearchGroup.Group2:
          return (int)2;
        case ResearchGroup.Group3:
          return (int)3;
        case ResearchGroup.Group4:
          return (int)4;
        case ResearchGroup.Group5:
          return (int)5;
        case ResearchGroup.Group6:
          return (int)6;
        case ResearchGroup.Group7:
          return (int)7;
        case ResearchGroup.Group9:
          return (int)9;
        default:
          break;
      }
      // Any value not listed falls through to 1, so such a group would merge into the key of
      // Group1 rather than get its own entry.
      return (int)1;
    }

    /// <summary>
    /// Maps one table to a group number for PrepareProtocolGroup. Unlike CreatePatternForTest, the
    /// TableF09 tables are split here: a, b and c return 0, d and e return 1.
    /// </summary>
    public static int GetTableGroup(TableAndElements table)
    {
      switch (table)
      {
        case TableAndElements.TableF01:
        case TableAndElements.TableF03a:
        case TableAndElements.TableF03b:
        case TableAndElements.TableF03c:
        case TableAndElements.TableF04a:
        case TableAndElements.TableF04b:
        case TableAndElements.TableF09a:
        case TableAndElements.TableF09b:
        case TableAndElements.TableF09c:
          return 0;
        case TableAndElements.TableF02:
        case TableAndElements.TableF02b:
        case TableAndElements.TableF02c:
        case TableAndElements.TableF02d:
        case TableAndElements.TableF02e:
        case TableAndElements.TableF09d:
        case TableAndElements.TableF09e:
          return 1;
        case TableAndElements.TableF05c:
        case TableAndElements.TableF05b:
        case TableAndElements.TableF05f:
        case TableAndElements.TableF05g:
        case TableAndElements.TableF05h:
        case TableAndElements.TableF05:
          return 2;
        case TableAndElements.TableF06:
        case TableAndElements.TableF06a:
        case TableAndElements.TableF06b:
          return 3;
        case TableAndElements.TableF07:
          return 4;
        default:
          break;
      }
      // Every table not listed, such as TableF08 or the GOR and ENE variants, lands in group 1.
      return 1;
    }




    #region Inicjalizacja klasy
    /// <summary>
    /// Inicjalizacja klasy z danymi dokumentu
    /// </summary>
    public ProtocolClassTableAndElements(classProtokol _owner)
    {
      // The owner is stored first, then grupyPomiarow is built; that build reads only enum data
      // and the language file, so it runs before the check below, which rejects a null owner with
      // an exception.
      owner = _owner;
      PrepareProtocolGroupTestNowa();
      if (owner == null) throw new Exception("ProtocolClassTableAndObject:Owner is null!");
    }

    /// <summary>
    /// Keyed by group number and sorted ascending; each Group carries its tables in elementy.
    /// Filled in the constructor and replaced wholesale whenever PrepareProtocolGroupTestNowa or
    /// PrepareProtocolGroup runs.
    /// </summary>
    public SortedDictionary<int, Group> grupyPomiarow;
    #endregion

    #region Upgrade, aktualizacja struktury dokumentu
    /// <summary>
    /// Uaktualnienie tablic
    /// </summary>
    /// <param name="currentVersion"></param>
    /// <returns>True - wszytsko okay</returns>
    public bool UpdateStructure(int currentVersion)
    {
      // Accepts any version number and reports success without touching the database.
      return true;
    }
    #endregion

    #region Nazwa elemntu
    /// <summary>
    /// Nazwa tabeli
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public string TableAndObjectElements_Title(TableAndElements element)
    {
      // The key has the form TableAndElements.<member>.Title, for example
      // TableAndElements.TableF02.Title, and is shared with TableAndObjectElements_SetTitle, so a
      // title written there is found first here.
      var configKey = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Title";
      string tytul = owner.ustawienia.GetValue(configKey); //ustawienia na formatce konfiguracji tabeli
      if (string.IsNullOrEmpty(tytul))
      {
        // Second layer, consulted only when the protocol's own settings give null or an empty
        // string.
        tytul = Program.bazaDanych.userProgramSetting.GetValue(configKey, null); //ustawienia programu użytkownika w CFG
        if (string.IsNullOrEmpty(tytul))
        {
          // Last layer reads the language file under the Key section with the member name as both
          // entry and default, so an absent entry still yields a non-empty title such as TableF02.
          tytul = Program.interfaceLang.ReadString(Key, Enum.GetName(typeof(TableAndElements), element), Enum.GetName(typeof(TableAndElements), element));
        }
      }
      return tytul;
    }

    /// <summary>
    /// Nadpisuje tytuł
    /// </summary>
    /// <param name="element"></param>
    /// <param name="newTitle"></param>
    public void TableAndObjectElements_SetTitle(TableAndElements element, string newTitle)
    {
      // Writes only to the protocol settings, the first layer read by
      // TableAndObjectElements_Title. Setting an empty string makes the title fall back to the
      // program setting or language file again, because the reader treats empty like missing.
      var configKey = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Title";
      owner.ustawienia.SetValue(configKey, newTitle);
    }

    /// <summary>
    /// Opis dodatkowy do tabeli, mówiący o czym informuje dana tabela.
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public string TableAndObjectElements_Description(TableAndElements element)
    {
      // Same three-layer lookup as the title but with a .Description key; the first layer goes
      // through owner.SettingShortStringGet rather than owner.ustawienia, and the language layer
      // reads the description value of the member's entry.
      var configKey = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Description";
      string tytul = owner.SettingShortStringGet(configKey, null); //ustawienia na formatce konfiguracji tabeli
      if (string.IsNullOrEmpty(tytul))
      {
        tytul = Program.bazaDanych.userProgramSetting.GetValue(configKey, null); //ustawienia programu użytkownika w CFG
        if (string.IsNullOrEmpty(tytul))
        {
          tytul = Program.interfaceLang.ReadStringFromValue(Key, Enum.GetName(typeof(TableAndElements), element), "description", Enum.GetName(typeof(TableAndElements), element));
        }
      }
      return tytul;
    }
    #endregion

    #region Metody w podporządkowaniu protokołu



    /// <summary> 
    /// Sprawdzanie ilość danych w tabeli
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public int CheckCountDataInTableForTRE_ID(TableAndElements element, long TREk_1_ID)
    {
      // Returns the row count for one object, or 0 whenever the table is absent, the count is null
      // or not an integer, or any exception occurs; callers cannot tell these cases apart. The
      // command is disposed in finally on every path.
      SQLiteCommand cmd = new SQLiteCommand();
      try
      {
        string tableName = ProtocolClassTableAndElements.TableName(element);
        // Existence is checked through sqlite_master first, so counting a table that was never
        // created ends in 0 instead of a database error.
        cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name='" + tableName + "';";
        if (owner.ExecuteScalar(cmd, true) != null)
        {
          // The same command object is reused: its text is replaced and the object ID parameter is
          // added only for the count.
          cmd.CommandText = "SELECT COUNT(*) FROM `" + tableName + "` WHERE `TAB_TreID`=@TAB_TreID";
          cmd.Parameters.Add("@TAB_TreID", DbType.Int64);
          cmd.Parameters["@TAB_TreID"].Value = TREk_1_ID;
          var wynik = owner.ExecuteScalar(cmd, true); //dla testów z sumowania w TT nie ma potrzeby powiadamiania o braku obiektu w protokole
          if (wynik != null)
          {
            int metryka;
            if (!Int32.TryParse(wynik.ToString(), out metryka))
              return 0;
            return metryka;
          }
        }
      }
      catch
      {
      }
      finally
      {
        if (cmd != null) cmd.Dispose();
      }
      return 0;
    }

    /// <summary>
    /// Sprawdzanie ilość danych w tabeli
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public int CheckCountDataInTable(TableAndElements element)
    {
      // Counts rows of the whole table across all objects, with no TAB_TreID filter; any failure,
      // including a missing table, returns 0.
      try
      {
        SQLiteCommand cmd = new SQLiteCommand();
        cmd.CommandText = " SELECT COUNT(*) FROM `" + TableName(element) + "`;";
        object wynik = owner.ExecuteScalar(cmd, true);
        cmd.Dispose();
        if (wynik != null)
        {
          int metryka;
          if (!Int32.TryParse(wynik.ToString(), out metryka))
            return 0;
          return metryka;
        }
      }
      catch
      {
      }
      return 0;
    }

    /// <summary>
    /// Tworzenie tabeli
    /// </summary>
    /// <param name="commandText"></param>
    /// <returns>True - gdy poprawnie się wykonano zapytanie</returns>
    public bool CreateTable(string commandText)
    {
      // Runs whatever statement text the caller supplies; the document is marked modified only
      // when owner.ExecuteNonQuery reports success.
      SQLiteCommand command = new SQLiteCommand();
      command.CommandText = commandText;
      bool status = owner.ExecuteNonQuery(command);
      if (status)
      {
        owner.isModified = true;
      }
      return status;
    }

    /// <summary>
    /// Dodawanie kolumny w tabeli
    /// </summary>
    /// <param name="tableName">Nazwa tabeli</param>
    /// <param name="newColumnName">Tytuł dodawanej kolumny w tabeli</param>
    /// <returns></returns>
    public bool AddColumnInTable(string tableName, string newColumnName)
    {
      SQLiteCommand command = new SQLiteCommand();
      // The new column has type TEXT; the table and column names are placed into the statement as
      // given.
      command.CommandText = "ALTER TABLE " + tableName + " ADD " + newColumnName + " TEXT"; 
      bool status = owner.ExecuteNonQuery(command);
      if (status)
      {
        owner.isModified = true;
      }

      return status;
    }

    /// <summary>
    /// Zwraca liczbę TRE_ID w protokole
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="treID"></param>
    /// <returns></returns>
    public int ReturnCountTreIDInProtocol(String tableName, String treID)
    {
      var licznik = 0;
      SQLiteCommand command = new SQLiteCommand();
      // Counts rows of the given table belonging to treID; the string treID is bound to an Int64
      // parameter.
      command.CommandText = "SELECT COUNT(*) FROM " + tableName + " WHERE TAB_TreID = @TAB_TreID;";
      command.Parameters.Add("@TAB_TreID", DbType.Int64);
      command.Parameters["@TAB_TreID"].Value = treID;
      // licznik stays 0 when the scalar text is not an integer.
      Int32.TryParse(owner.ExecuteScalar(command).ToString(), out licznik);
      return licznik;
    }

    /// <summary>
    /// Liczenie szukanych tekstow za pomocą wyrażeń regularnych w poleceniu utworzenia tabeli - SQLite
    /// </summary>
    /// <param name="tableName">Nazwa tabeli, np. TableF02</param>
    /// <param name="patternName">Wyrażenie regularne</param>
    /// <returns></returns>
    public int SameNumberOfTagInstancesSQLite(TableAndElements tableName, String patternName)
    {
      // Fetches the table's CREATE TABLE text, which SQLite keeps in the sql column of
      // sqlite_master, and counts how often patternName matches it, e.g. how many column names in
      // the definition follow one pattern.
      SQLiteCommand command = new SQLiteCommand();
      command.CommandText = "SELECT sql FROM sqlite_master WHERE tbl_name = '" + tableName.ToString() + "' AND type = 'table';";
      return Regex.Matches(owner.ExecuteScalar(command).ToString(), patternName).Count;
    }

    /// <summary>
    /// Save number of columns in the database (for table F02, F02b, F02c, F02d, F02e, F05, F08)
    /// </summary>
    /// <param name="numberOfColumns"></param>
    /// <param name="tableName"></param>
    /// <param name="treID"></param>
    public void SaveNumberOfColumnsInDataBase(TableAndElements tableName, String treID, int numberOfColumns)
    {
      SQLiteCommand command = new SQLiteCommand();
      // Stores the count as quoted text in TAB_NumberOfColumns on every row of the object, so
      // ReturnNumberOfColumnsInDataBase can read it back from whichever row comes first.
      command.CommandText = "UPDATE " + tableName.ToString() + " SET TAB_NumberOfColumns = '" + numberOfColumns.ToString() + "' WHERE TAB_TreID = @TAB_TreID;";
      command.Parameters.Add("@TAB_TreID", DbType.Int64);
      command.Parameters["@TAB_TreID"].Value = treID;
      if (owner.ExecuteNonQuery(command))
      {
        owner.isModified = true;
      }
    }

    /// <summary>
    /// Return the number of columns saved in the database, default value 0 (for table F02, F02b, F02c, F02d, F02e, F05, F08)
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="treID"></param>
    /// <returns></returns>
    public String ReturnNumberOfColumnsInDataBase(TableAndElements tableName, String treID)
    {
      SQLiteCommand command = new SQLiteCommand();
      command.CommandText = "SELECT TAB_NumberOfColumns FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
      command.Parameters.Add("@TAB_TreID", DbType.Int64);
      command.Parameters["@TAB_TreID"].Value = treID;
      // ExecuteScalar yields the value from the first row found for the object; a null result
      // becomes String.Empty.
      var result = owner.ExecuteScalar(command);
      if (result != null)
        return result.ToString();
      return String.Empty;

    }

    /// <summary>
    /// Wykonywanie operacji na bazie danych protokołu
    /// </summary>
    /// <param name="tableName"></param>
    /// <param name="columnName"></param>
    /// <param name="treID"></param>
    /// <param name="loopValue"></param>
    /// <param name="selectedAction"></param>
    /// <returns></returns>
    public decimal DatabaseOperationsInTheProtocol(TableAndElements tableName, String columnName, String treID, int loopValue, PerformedDatabaseOperation selectedAction)
    {
      // Runs one of four aggregate modes over the numbered columns columnName1 to
      // columnName<loopValue> of the object's rows and returns one decimal; any other mode returns
      // 0. For TableF05 with columnName Line the columns are TAB_EmLine1, TAB_EmLine2 and so on;
      // elsewhere columnName is the prefix itself. Commas in cell text are replaced by dots before
      // CAST, so values stored with either separator are read as numbers.
      decimal data = 0;
      switch (selectedAction)
      {
        case PerformedDatabaseOperation.AverageOfTheTable:
          //WARIANTU AverageOfTheTable szukamy lokalizacja i punkty pomiarowe
          decimal wynik = 0;
          decimal dzielnik = 0;
          for (int i = 1; i <= loopValue; i++)
          {
            SQLiteCommand command = new SQLiteCommand();
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = treID;
            if (tableName.ToString() == "TableF05" && columnName == "Line") //TableF05 i Line
            {
              command.CommandText = "SELECT SUM(CAST(REPLACE(TAB_Em" + columnName + i.ToString() + " ,',','.')as decimal (18,2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
              string wynik1 = owner.ExecuteScalar(command).ToString();
              // COUNT of a quoted string literal counts every row matching TAB_TreID, not only
              // non-null cells, so the same row count comes back for each column i.
              command.CommandText = "SELECT COUNT('TAB_Em" + columnName + i.ToString() + "') FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
              string wynik2 = owner.ExecuteScalar(command).ToString();
              wynik += KlasaPomocnicza.StringCastDecimal(wynik1.ToString());
              // dzielnik is overwritten, not accumulated, so after the loop it holds the row count
              // from the last column.
              dzielnik = KlasaPomocnicza.StringCastDecimal(wynik2.ToString());
            }
            else
            {
              command.CommandText = "SELECT SUM(CAST(REPLACE(" + columnName + i.ToString() + " ,',','.')as decimal (18,2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
              string wynik1 = owner.ExecuteScalar(command).ToString();
              command.CommandText = "SELECT COUNT('TAB_Em" + columnName + i.ToString() + "') FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
              string wynik2 = owner.ExecuteScalar(command).ToString();
              wynik += KlasaPomocnicza.StringCastDecimal(wynik1.ToString());
              dzielnik = KlasaPomocnicza.StringCastDecimal(wynik2.ToString());
            }
          }
          if (wynik != 0 && dzielnik != 0)
          {
            // Sum of all column totals divided by rows times columns, rounded to five places.
            // Example: loopValue 2, 4 rows, column sums 10 and 20 give 30 / (4 * 2) = 3.75. A zero
            // total or zero count yields 0.
            data = Math.Round(wynik / (dzielnik * loopValue), 5);
          }
          else
          {
            data = 0;
          }
          break;

        case PerformedDatabaseOperation.MinimumFromTheTable:
          //WARIANTU MinimumFromTheTable szukamy lokalizacja i punkty pomiarowe
          List<decimal> minFromTable = new List<decimal>();
          for (int i = 1; i <= loopValue; i++)
          {
            SQLiteCommand command = new SQLiteCommand();
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = treID;
            //TableF05 i Line
            if (tableName.ToString() == "TableF05" && columnName == "Line")
            {
              command.CommandText = "SELECT MIN(CAST(REPLACE(TAB_Em" + columnName + i.ToString() + ", ',', '.') as decimal(18, 2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID;";
              object wartoscMin = owner.ExecuteScalar(command);
              decimal wartoscEm = 0;
              // A DBNull from MIN, which SQL gives when no row matches, is recorded as 0 and then
              // becomes the minimum below.
              if (!(wartoscMin is DBNull))
              {
                // The text goes through KlasaPomocnicza.ChangeDotOnComma and is then parsed by
                // Convert.ToDecimal using the current culture.
                wartoscEm = Convert.ToDecimal(KlasaPomocnicza.ChangeDotOnComma(wartoscMin.ToString()));
              }
              minFromTable.Add(wartoscEm);
            }
            else
            {
              command.CommandText = "SELECT MIN(CAST(REPLACE(" + columnName + i.ToString() + ", ',', '.') as decimal(18, 2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID;";
              object wartosc = owner.ExecuteScalar(command);
              decimal wartoscEm = 0;
              if (!(wartosc is DBNull))
              {
                wartoscEm = Convert.ToDecimal(KlasaPomocnicza.ChangeDotOnComma(wartosc.ToString()));
              }
              minFromTable.Add(wartoscEm);
            }
          }
          // Precondition: loopValue of at least 1, since an empty list makes index 0 throw
          // ArgumentOutOfRangeException. Sorting and taking the first item gives the smallest
          // per-column minimum.
          minFromTable.Sort();       //Sortujemy otrzymaną tablicę w kolejności od najmniejszej do największej
          data = minFromTable[0];
          break;

        case PerformedDatabaseOperation.MaximumFromTheTable:
          //WARIANTU MaximumFromTheTable szukamy lokalizacja i punkty pomiarowe
          List<decimal> maxFromTable = new List<decimal>();
          for (int i = 1; i <= loopValue; i++)
          {
            SQLiteCommand command = new SQLiteCommand();
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = treID;
            //TableF05 i Line
            if (tableName.ToString() == "TableF05" && columnName == "Line")
            {
              command.CommandText = "SELECT MAX(CAST(REPLACE(TAB_Em" + columnName + i.ToString() + ", ',', '.') as decimal(18, 2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID;";
              object wartoscMax = owner.ExecuteScalar(command);
              decimal wartoscEm = 0;
              if (!(wartoscMax is DBNull))
              {
                wartoscEm = Convert.ToDecimal(KlasaPomocnicza.ChangeDotOnComma(wartoscMax.ToString()));
              }
              maxFromTable.Add(wartoscEm);
            }
            else
            {
              command.CommandText = "SELECT MAX(CAST(REPLACE(" + columnName + i.ToString() + ", ',', '.') as decimal(18, 2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID;";
              object wartosc = owner.ExecuteScalar(command);
              decimal wartoscEm = 0;
              if (!(wartosc is DBNull))
              {
                wartoscEm = Convert.ToDecimal(KlasaPomocnicza.ChangeDotOnComma(wartosc.ToString()));
              }
              maxFromTable.Add(wartoscEm);
            }
          }
          maxFromTable.Sort();        //Sortujemy otrzymaną tablicę w kolejności od najmniejszej do największej
          // Mirrors the minimum branch: each column's MAX, DBNull recorded as 0, then the last
          // element after sorting is the largest; loopValue below 1 leaves the list empty and this
          // index throws.
          data = maxFromTable[maxFromTable.Count - 1];  //bierzemy ostatni element z wartościami
          break;

        // For each column the ratio of its minimum to its average is computed, rounded to five
        // places, and the smallest ratio across columns is returned. Example: minimum 200 and
        // average 250 give 0.8, which wins over a column with ratio 0.9.
        case PerformedDatabaseOperation.MinimunFromTheColumn:
          //WARIANT MinimunFromTheColumn szukamy średniej wartości w kolumnach na wszystkich lokalizacjach np. Em1
          List<decimal> listaSrednichZKolumn = new List<decimal>();
          for (int i = 1; i <= loopValue; i++)
          {
            decimal srednia = 0;
            decimal wartoscEMDodatkowa = 0;

            // Two passes per column: y == 0 reads MIN into wartoscEMDodatkowa, y == 1 reads AVG
            // into srednia; both restart at 0 for every column.
            for (int y = 0; y < 2; y++)
            {
              if (y == 0)
              {
                SQLiteCommand command = new SQLiteCommand();
                command.Parameters.Add("@TAB_TreID", DbType.Int64);
                command.Parameters["@TAB_TreID"].Value = treID;
                //TableF05 i Line
                if (tableName.ToString() == "TableF05" && columnName == "Line")
                {
                  command.CommandText = "SELECT MIN(CAST(REPLACE(TAB_Em" + columnName + i.ToString() + " ,',','.')as decimal(18,2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
                }
                else
                {
                  command.CommandText = "SELECT MIN(CAST(REPLACE(" + columnName + i.ToString() + " ,',','.')as decimal(18,2))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
                }
                object wartosc = owner.ExecuteScalar(command);
                if (!(wartosc is DBNull))
                {
                  wartoscEMDodatkowa = Convert.ToDecimal(KlasaPomocnicza.ChangeDotOnComma(wartosc.ToString()));
                }
              }
              else
              {
                SQLiteCommand command = new SQLiteCommand();
                command.Parameters.Add("@TAB_TreID", DbType.Int64);
                command.Parameters["@TAB_TreID"].Value = treID;
                //TableF05 i Line
                if (tableName.ToString() == "TableF05" && columnName == "Line")
                {
                  command.CommandText = "SELECT AVG((REPLACE(TAB_Em" + columnName + i.ToString() + " ,',','.'))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
                }
                else
                {
                  command.CommandText = "SELECT AVG((REPLACE(" + columnName + i.ToString() + " ,',','.'))) FROM " + tableName.ToString() + " WHERE TAB_TreID = @TAB_TreID; ";
                }
                object wartosc = owner.ExecuteScalar(command);
                if (!(wartosc is DBNull))
                {
                  srednia = KlasaPomocnicza.StringCastDecimal(wartosc.ToString());
                }
              }
            }
            // A zero minimum or zero average records 0 for that column, which then becomes the
            // smallest ratio returned.
            if (wartoscEMDodatkowa != 0 && srednia != 0)
            {
              listaSrednichZKolumn.Add(Math.Round(wartoscEMDodatkowa / srednia, 5));
            }
            else
            {
              listaSrednichZKolumn.Add(0);
            }
          }
          listaSrednichZKolumn.Sort();        //Sortujemy otrzymaną tablicę w kolejności od najmniejszej do największej
          // Requires loopValue of at least 1; with no columns the list is empty and index 0
          // throws.
          data = listaSrednichZKolumn[0];       //bierzemy pierwszy element z wartościami
          break;

      }
      return data;
    }


    /// <summary>
    ///  Czy podana tabela istnieje w bazie danych.
    /// </summary>
    /// <param name="tabela"></param>
    /// <returns></returns>
    public bool TableExists(TableAndElements tabela)
    {
      // Looks the name up in sqlite_master through a bound parameter and confirms that the
      // returned name equals the member name; any exception or missing result gives false.
      try
      {
        SQLiteCommand command = new SQLiteCommand();
        command.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' AND `name`=@name;";
        command.Parameters.Add("@name", DbType.String, tabela.ToString().Length);
        command.Parameters["@name"].Value = tabela.ToString();
        var wynik = owner.ExecuteScalar(command);
        command.Dispose();
        if (wynik != null)
        {
          if (wynik.ToString() == tabela.ToString())
            return true;
        }
      }
      catch
      {
      }
      return false;
    }


    /// <summary>
    /// Wylistowanie wszystkich tabel w obiekcie
    /// </summary>
    /// <returns></returns>
    public TableAndElements[] TableList()
    {
      // Returns existing tables in name order, keeping only names that match a TableAndElements
      // member exactly; Enum.IsDefined with a string is case-sensitive, so other SQLite tables and
      // differently cased names are skipped. On an exception it returns whatever was collected
      // before it.
      var ret = new List<TableAndElements>();
      try
      {
        SQLiteCommand command = new SQLiteCommand();
        command.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' ORDER BY `name`;";
        var tabela = new DataTable();
        owner.Execute(command, tabela);
        command.Dispose();
        for (var wiersz = 0; wiersz < tabela.Rows.Count; wiersz++)
        {
          var elementName = tabela.Rows[wiersz]["name"].ToString();
          if (Enum.IsDefined(typeof(TableAndElements), elementName))
          {
            ret.Add((TableAndElements)Enum.Parse(typeof(TableAndElements), elementName));
          }
        }
      }
      catch
      {
      }
      return ret.ToArray();
    }

    /// <summary>
    /// Pobranie ID wierszy - TABk_1_ID na potrzeby budowy stromki w podprotokole, aby tylko kolumna TABk_1_ID
    /// </summary>
    /// <param name="element"></param>
    /// <param name="TRE_Id"></param>
    /// <returns></returns>
    public DataTable LoadRowsLinkTable(TableAndElements element, long TRE_Id)
    {
      // Returns a single TABk_1_ID column, cast to INTEGER, for the object's rows in TAB_Index
      // order.
      SQLiteCommand command = new SQLiteCommand();
      //wyszukanie wszystkich rekordów z określonej tabeli (jest możliwość by tabela nie istniała, wtedy zwrócony będzie pusty zestaw DataTable), 
      //a w określonym obiekcie
      command.CommandText = "SELECT CAST(`TABk_1_ID` AS INTEGER) AS 'TABk_1_ID' FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
      command.Parameters.Add("@TAB_TreID", DbType.Int64);
      command.Parameters["@TAB_TreID"].Value = TRE_Id;

      //Wyszukanie tylko wierszy spełniające warunki
      var tabela = new DataTable();
      owner.Execute(command, tabela);
      return tabela; //może zwrócić błąd, ponieważ nie zostaną stworzone nazwy kolumn, jeśli nie będzie rekordów w strukturze AUTO
    }

    /// <summary>
    /// Pobranie wszystkich danych z table "element"
    /// </summary>
    /// <param name="element"></param>
    /// <param name="TRE_Id"></param>
    /// <returns></returns>
    public DataTable LoadFullTable(TableAndElements element, long TRE_Id)
    {
      // All columns of the object's rows, ordered by TAB_Index.
      SQLiteCommand command = new SQLiteCommand();
      //wyszukanie wszystkich rekordów z określonej tabeli (jest możliwość by tabela nie istniała, wtedy zwrócony będzie pusty zestaw DataTable), 
      //a w określonym obiekcie
      command.CommandText = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
      command.Parameters.Add("@TAB_TreID", DbType.Int64);
      command.Parameters["@TAB_TreID"].Value = TRE_Id;

      //Wyszukanie tylko wierszy spełniające warunki
      var tabela = new DataTable();
      owner.Execute(command, tabela);
      return tabela;
    }


    /// <summary>
    /// Pobranie wskazanych wierszy, w podanej kolejności
    /// </summary>
    /// <param name="element">Tabela</param>
    /// <param name="TRE_Id">Identyfikator obiektu</param>
    /// <param name="tablicaIndexow">Tablica TABk_1_ID wierszy. Nie jest wymagane zachowanie kolejności wierszy.</param>
    /// <returns></returns>
    public DataTable LoadRows(TableAndElements element, long TRE_Id, int[] tablicaIndexow)
    {
      DataTable tabela = new DataTable();
      StringBuilder query = new StringBuilder();
      // Row IDs are written into the IN list as integers; the result always follows TAB_Index
      // whatever order tablicaIndexow has. Example: {7, 3} yields IN (7,3) and the rows come back
      // by their TAB_Index.
      query.Append("SELECT * FROM `").Append(element.ToString()).Append("` WHERE `TAB_TreID`=@TAB_TreID AND `TABk_1_ID` IN (");
      for (int i = 0; i < tablicaIndexow.Length; i++)
      {
        if (i > 0) query.Append(',');
        query.Append(tablicaIndexow[i].ToString());
      }
      query.Append(") ORDER BY `TAB_Index`");

      var cmd = new SQLiteCommand();
      cmd.CommandText = query.ToString();
      cmd.Parameters.Add("@TAB_TreID", DbType.Int32);
      cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
      owner.Execute(cmd, tabela);
      return tabela;
    }

    /// <summary>
    /// Pobranie wierszy z informacją: nazwa grupy badań, które są grupami tematycznymi
    /// </summary>
    /// <param name="element">Tabela</param>
    /// <param name="TRE_Id">Identyfikator obiektu</param>
    /// <param name="titleTypSymbol">Typ wierszy do pobrania</param>
    /// <returns></returns>
    public DataTable LoadTitleRows(TableAndElements element, long TRE_Id
      , ProtocolTableBase.rowType titleTypSymbol)
    {
      DataTable tabela = new DataTable();
      SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(element);
      // Keeps only rows whose row-type column equals the integer value of titleTypSymbol; the
      // row-type and index column names come from SpecificColumnNameClass for this table.
      string query = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID`=@TAB_TreID AND `"
        + specyficzneKolumny.ColumnNameRowTyp + "`=" + ((int)titleTypSymbol).ToString() + " ORDER BY `" + specyficzneKolumny.ColumnNameTAB_Index + "`";
      var cmd = new SQLiteCommand();
      cmd.CommandText = query;
      cmd.Parameters.Add("@TAB_TreID", DbType.Int32);
      cmd.Parameters["@TAB_TreID"].Value = TRE_Id;
      owner.Execute(cmd, tabela);
      return tabela;
    }

    /// <summary>
    /// Pobranie wszystkich danych z table "element" dla rozkazu SendStructure
    /// </summary>
    /// <param name="element"></param>
    /// <param name="TRE_Id"></param>
    /// <returns></returns>
    public DataTable LoadFullTableForSendStrucutre(TableAndElements element, long TRE_Id)
    {
      SQLiteCommand command = new SQLiteCommand();
      SpecificColumnNameClass klasaSpecyficznychKolumn = new SpecificColumnNameClass(element);
      //wyszukanie wszystkich rekordów z określonej tabeli (jest możliwość by tabela nie istniała, wtedy zwrócony będzie pusty zestaw DataTable), 
      //a w określonym obiekcie
      command.CommandText = "SELECT `TAB_RowTyp`,`" + klasaSpecyficznychKolumn.ColumnTitleText + "` AS 'TAB_Name' FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
      command.Parameters.Add("@TAB_TreID", DbType.Int64);
      command.Parameters["@TAB_TreID"].Value = TRE_Id;

      //Wyszukanie tylko wierszy spełniające warunki
      var tabela = new DataTable();
      owner.Execute(command, tabela);
      return tabela;
    }

    /// <summary>
    /// Wyliczanie statystyk, które potem są zapisywane i wyświetlane w protokole okienku o zestawieniu wyników
    /// </summary>
    /// <param name="typ"></param>
    /// <param name="tabela"></param>
    public void GetStatystykiForFaktura(TableAndElements typ
      , DataTable tabela)
    {
      // Both statistics methods pass straight through to static ProtocolTableBase methods and use
      // no state of this instance.
      ProtocolTableBase.FillStatisticForFactura(typ, tabela);
    }

    /// <summary>
    /// Wyliczanie statystyk dla Protokołu
    /// </summary>
    /// <param name="typ"></param>
    /// <param name="tabela"></param>
    public void GetStatystykiProtocol(TableAndElements typ
      , DataTable tabela)
    {
      ProtocolTableBase.FillStatisticProtocol(typ, tabela);
    }

    /// <summary>
    /// Zwraca tablicę zawierającą tytuły widocznych kolumn dla tabeli.
    /// </summary>
    /// <param name="table">Nazwa tabeli w ustawieniach protokołu.</param>
    /// <returns></returns>
    public string[] GetColumnsList(string table)
    {
      // With an empty column name the key is table..ColumnList, e.g. TableF02..ColumnList. The
      // stored text is split on line feeds; an empty setting gives an array holding one empty
      // string.
      var ret = LoadTableConfigValue(table, "", "ColumnList", "");
      return ret.Split('\n');
    }

    /// <summary>
    /// Static cache shared by every instance for the process lifetime: a section is read from the
    /// language file on its first request only, so later edits to that section are not picked up.
    /// </summary>
    private static Dictionary<string, DataTable> tabeleComboBox = new Dictionary<string, DataTable>();
    public DataTable LoadTableFunctionToComboBox(string Name)
    {
      if (!tabeleComboBox.ContainsKey(Name))
      {
        DataTable result = new DataTable();
        // Columns added without a type are string columns, so Key holds i as text, which
        // GetValueForComboBoxColumn compares against.
        result.Columns.Add("Key");
        result.Columns.Add("Value");
        result.Columns.Add("Description");
        var iloscWierszyWPliku = Program.interfaceLang.langfile.GetSectionItemsCount(Name);
        for (int i = 0; i < iloscWierszyWPliku; i++)
        {
          var wiersz = result.NewRow();
          var wartosci = Program.interfaceLang.langfile.ReadeAllValues(Name, i);
          // Items that return null are skipped but i still advances, so keys can have gaps, e.g.
          // 0, 2, 3 when item 1 is missing; Key is the item's position in the section, not the row
          // number.
          if (wartosci == null) continue;
          wiersz["Key"] = i;
          wiersz["Value"] = wartosci["value"];
          wiersz["Description"] = wartosci["description"];
          result.Rows.Add(wiersz);
        }
        tabeleComboBox.Add(Name, result);
      }
      // Returns the cached DataTable itself, so every caller and every bound combo box column
      // shares one instance.
      return tabeleComboBox[Name];
    }

    /// <summary>
    /// Pobiera wartość z komóreczki
    /// </summary>
    /// <param name="comboBoxName"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public string GetValueForComboBoxColumn(string comboBoxName, string value)
    {
      // Linear search by Key text; returns the display value, or an empty string when value
      // matches no key.
      DataTable Values = LoadTableFunctionToComboBox(comboBoxName);
      int IloscWierszy = Values.Rows.Count;
      for (int i = 0; i < IloscWierszy; i++)
      {
        if (Values.Rows[i]["Key"].ToString() == value)
        {
          return Values.Rows[i]["Value"].ToString();
        }
      }
      return "";
    }

    public void SetFieldToComboBox(string Name, DataGridViewComboBoxColumn kolumna)
    {
      var tabela = LoadTableFunctionToComboBox(Name);
      // Binding uses Key as the stored cell value and Value as the shown text, matching the
      // columns built in LoadTableFunctionToComboBox.
      kolumna.DataSource = tabela;
      kolumna.ValueMember = "Key";
      kolumna.DisplayMember = "Value";
    }

    /// <summary>
    /// Pobieranie konfiguracji profilu edycji dla wiersza
    /// </summary>
    /// <param name="_tabletype"></param>
    /// <returns></returns>
    public List<ColumnSetup> LoadColumnsOptions(TableAndElements _tabletype)
    {
      // Builds column setups in list order: the technical columns whose caption is their own name,
      // then TAB_Symbol and the row label columns, then the table's own result columns, and
      // TAB_Evaluate last.
      List<ColumnSetup> ret = new List<ColumnSetup>();
      //Pierwsza grupa budująca dane w wierszu
      ret.Add(new ColumnSetup("TABk_1_ID", "TABk_1_ID", false, true, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
      ret.Add(new ColumnSetup("TAB_TreID", "TAB_TreID", false, true, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
      ret.Add(new ColumnSetup("TAB_RowTyp", "TAB_RowTyp", false, true, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
      ret.Add(new ColumnSetup("TAB_Index", "TAB_Index", false, true, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));

      ret.Add(new ColumnSetup("TAB_ImportFrom", "TAB_ImportFrom", false, true, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
      ret.Add(new ColumnSetup("TAB_Warnings", "TAB_Warnings", false, true, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
      ret.Add(new ColumnSetup("TAB_Symbol", Program.Lang.ReadString("parentTableForm", "TAB_Symbol", "TAB_Symbol"), false, false, 13, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.Text, EnumUnit.NaN, "", ""));
      // TableF05 gets its own TAB_1 setup and no TAB_Name; its switch case below adds nothing, so
      // TAB_Evaluate directly follows TAB_1 for that table.
      if (_tabletype == TableAndElements.TableF05)
      {
        ret.Add(new ColumnSetup("TAB_1", Program.Lang.ReadString("parentTableForm", "TAB_1", "TAB_1"), true, false, 10, 1, 0, false, true, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
      }
      else
      {
        ret.Add(new ColumnSetup("TAB_1", Program.Lang.ReadString("parentTableForm", "TAB_1", "TAB_1"), true, false, 10, 1, 0, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
        ret.Add(new ColumnSetup("TAB_Name", Program.Lang.ReadString("parentTableForm", "TAB_Name", "TAB_Name"), true, true, 40, 1, 1, false, true, -1, ColumnSetup.EnumTypKolumny.PunktPomirowy, EnumUnit.NaN, "", ""));
      }

      //Druga grupa - indywidualne kolumny wyników i pozostałe dane.
      switch (_tabletype)
      {
        // Captions for table-specific columns come from a language section named after the table,
        // falling back to the column name.
        case TableAndElements.TableF02:
          ret.Add(new ColumnSetup("TAB_Middle", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Middle", "TAB_Middle"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Center", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Center", "TAB_Center"), true, true, 30, 2, 3, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
        case TableAndElements.TableF05b:
          ret.Add(new ColumnSetup("TAB_Area", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Area", "TAB_Area"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          ret.Add(new ColumnSetup("TAB_Post", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Post", "TAB_Post"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
        case TableAndElements.TableF05c:
          ret.Add(new ColumnSetup("TAB_Post", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Post", "TAB_Post"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          ret.Add(new ColumnSetup("TAB_Area", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Area", "TAB_Area"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em1", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em1", "TAB_Em1"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em2", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em2", "TAB_Em2"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
        case TableAndElements.TableF05g: //wyjscie
        case TableAndElements.TableF09a:
        case TableAndElements.TableF09d:
        case TableAndElements.TableF09e:
        case TableAndElements.TableF09b:
        case TableAndElements.TableF09c:
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
        case TableAndElements.TableF05f:
          ret.Add(new ColumnSetup("TAB_Area", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Area", "TAB_Area"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          ret.Add(new ColumnSetup("TAB_Post", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Post", "TAB_Post"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
        case TableAndElements.TableF05h:
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Area", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Area", "TAB_Area"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          ret.Add(new ColumnSetup("TAB_Post", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Post", "TAB_Post"), false, false, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
          break;
        case TableAndElements.TableF06b:
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em1", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em1", "TAB_Em1"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em2", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em2", "TAB_Em2"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em3", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em3", "TAB_Em3"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
        case TableAndElements.TableF07:
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em1", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em1", "TAB_Em1"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em2", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em2", "TAB_Em2"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em3", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em3", "TAB_Em3"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em4", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em4", "TAB_Em4"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em5", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em5", "TAB_Em5"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          ret.Add(new ColumnSetup("TAB_Em6", Program.Lang.ReadString(_tabletype.ToString(), "TAB_Em6", "TAB_Em6"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
        // TableF08 is the only table in this switch whose value column uses EnumUnit.cd_m2; the
        // other value columns use lx.
        case TableAndElements.TableF08:
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString("parentTableForm", "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.cd_m2, "0.00", ""));
          break;
        case TableAndElements.TableF05:
          break;
        // Any table without its own case gets one TAB_Em column captioned from the parentTableForm
        // section.
        default:
          ret.Add(new ColumnSetup("TAB_Em", Program.Lang.ReadString("parentTableForm", "TAB_Em", "TAB_Em"), true, true, 30, 2, 2, true, true, 20, ColumnSetup.EnumTypKolumny.Value, EnumUnit.lx, "0.00", ""));
          break;
      }
      //Ewaluacja, kolumna pomocnicza
      ret.Add(new ColumnSetup("TAB_Evaluate", "TAB_Evaluate", false, true, 0, 0, -1, false, false, -1, ColumnSetup.EnumTypKolumny.NaN, EnumUnit.NaN, "", ""));
      return ret;
    }

    public string LoadTableConfigValue(string tableName, string columnsName, string key, string defaultValue)
    {
      // The settings key joins the three parts with dots, table.column.key, and is read from the
      // protocol settings with defaultValue as the fallback.
      var ret = owner.ustawienia.GetValue(tableName + "." + columnsName + "." + key, defaultValue);
      return ret;
    }

    /// <summary>
    /// Counts all rows of the object, without the evaluation filter used by the other counting
    /// methods; on failure it shows the message in a MessageBox and returns 0.
    /// </summary>
    public int CountOfMeasurementPoints(long TREk_1_ID, TableAndElements type)
    {
      try
      {
        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(type);

        int metryka;
        SQLiteCommand command = new SQLiteCommand();
        // Counts the rows of the table that belong to the given object.
        command.CommandText = "SELECT COUNT(*) FROM " + type.ToString() + " WHERE TAB_TreID = @TAB_TreID;";
        command.Parameters.Add("@TAB_TreID", DbType.Int64);
        command.Parameters["@TAB_TreID"].Value = TREk_1_ID;
        // metryka stays 0 when the result text is not an integer.
        Int32.TryParse(owner.ExecuteScalar(command).ToString(), out metryka);
        return metryka;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return 0;
      }
    }

    /// <summary>
    /// typObl is placed directly as the SQL function name, so MIN, MAX or AVG select the aggregate.
    /// Rows whose evaluation column equals 3 are left out, rows with a NULL evaluation are kept.
    /// </summary>
    public double CountMinMaxAvg(long TREk_1_ID, TableAndElements typ, string column, string typObl)
    {
      try
      {
        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);

        double metryka;
        SQLiteCommand command = new SQLiteCommand();
        // CAST to UNSIGNED REAL gives REAL affinity in SQLite because the type name contains REAL,
        // so the dot-normalised text becomes a floating value.
        command.CommandText = "SELECT " + typObl + "(CAST((REPLACE(" + column + ",',','.')) AS UNSIGNED REAL)) FROM "
          + typ.ToString() + " WHERE (" + specyficzneKolumny.ColumnOcena + " <> 3 OR  " + specyficzneKolumny.ColumnOcena + " IS NULL)  " //wyrażenie filtrujące, nie mierzone punkty pomiarowe
          + "AND TAB_TreID == " + TREk_1_ID.ToString();
        // Dots in the result become commas before Double.TryParse with the current culture; e.g.
        // 412.5 is parsed as 412,5. An empty or unreadable result leaves 0.
        Double.TryParse(owner.ExecuteScalar(command).ToString().Replace('.', ','), out metryka);
        return metryka;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return 0;
      }
    }

    /// <summary>
    /// Pobieranie wartości REQ_Value dla S02. Subtype jest stale upsortowany i zależnie, że będą zwracone rekordy jak rekomenduje norma
    /// </summary>
    /// <param name="subTypeValue">SubType z analizy R02 TableF05c -> TAB_Post</param>
    /// <returns></returns>
    public double GetValueREQ_ValueForTableR02c(string subTypeValue)
    {
      try
      {
        double metryka;
        SQLiteCommand command = new SQLiteCommand();
        // Reads the required value for one subtype from REQUIREDVALUES, taking the entry whose
        // REQ_Order is 1.
        command.CommandText = "SELECT REQ_Value "
          + " FROM  REQUIREDVALUES "
          + " WHERE REQ_SubtypeID = @REQ_SubtypeID AND " //wyrażenie filtrujące, dla podtypu R02
          + " REQ_Order = 1 ;"; //wyrażenie filtrujące, dla podtypu R02. Patent jest taki, że dla połączenia istnieją w dwóch zależnościach, gdy jest to 1, to znaczy że pierwszym lanka dla podtypu jest główna - wymagana wartością.
        command.Parameters.Add("@REQ_SubtypeID", DbType.Int64);
        command.Parameters["@REQ_SubtypeID"].Value = subTypeValue;

        object wynik = owner.ExecuteScalar(command);
        if (wynik != null)
        {
          Double.TryParse(wynik.ToString().Replace('.', ','), out metryka);
          return metryka;
        }
        // NaN marks a missing row, whereas a parse failure leaves 0 and an exception also returns
        // 0 after the MessageBox, so only NaN signals that no entry exists.
        return Double.NaN;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return 0;
      }
    }

    /// <summary>
    /// Czy Wartość Właściwa strefy Centralnej opaski jest większa lub równa Wartości Właściwej Strefy Środkowej przemnożonej przez Wymagany Współczynnik Utrzymania.
    /// </summary>
    /// <param name="TREk_1_ID">Ident obiektu. By wiedzieć, z którego bloku to pobrać.</param>
    /// <param name="typ">Typ pomiaru. By wiedzieć, który protkół wybrać.</param>
    /// <param name="columnMiddle">Nazwa kolumny protkołu wiersza centrum 1 np. TAB_Middle</param>
    /// <param name="columnCenter">Nazwa kolumny protkołu wiersza centrum 1 np. TAB_Center</param>
    /// <param name="liczba">Wymagana liczba z specyfikacji, zazwyczaj 0.9 odpowiednio przerobiona, zanim dojdzie do tego miejsca. Ciąg liczbowy nie może zawierać spacji.</param>
    /// <returns>Ilość wierszy spełniających warunki</returns>
    public int centerBeltGreaterOrequalThanMiddleBeltCheckedCondition(long TREk_1_ID, TableAndElements typ, string columnMiddle, string columnCenter, string liczba)
    {

      try
      {
        // The factor passes through KlasaPomocnicza.AlwaysSaveNumberAsDot and is bound as text for
        // the multiplication in SQL.
        string wsp = (KlasaPomocnicza.AlwaysSaveNumberAsDot(liczba));
        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);

        int metryka;
        SQLiteCommand command = new SQLiteCommand();
        // Counts the object's rows, evaluation 3 excluded, where the center value is below factor
        // times the middle value, i.e. rows that fail the condition. Example: factor 0.9, middle
        // 500, center 440 gives 440 < 450, so the row counts; center 460 does not.
        command.CommandText = "SELECT COUNT(*) FROM " + typ.ToString() + " WHERE (CAST(REPLACE(" + columnCenter + ",',','.') AS UNSIGNED REAL)) < (CAST(@wsp*REPLACE(" + columnMiddle + ",',','.') AS UNSIGNED REAL))" //Przykład wyrażenia CAST(TAB_Center AS UNSIGNED REAL)<CAST(1,25*TAB_Middle AS UNSIGNED REAL)
          + " AND " // wyrażenie filtrujące, nie mierzone punkty pomiarowe
          + " (" + specyficzneKolumny.ColumnOcena + " <> 3 OR  " + specyficzneKolumny.ColumnOcena + " IS NULL)" //wyrażenie filtrujące, nie mierzone punkty pomiarowe
          + " AND TAB_TreID == " + TREk_1_ID.ToString();
        command.Parameters.Add("@wsp", DbType.String);
        command.Parameters["@wsp"].Value = wsp;

        Int32.TryParse(owner.ExecuteScalar(command).ToString(), out metryka);
        return metryka;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return 0;
      }
    }

    public int CheckEmptyOfColumnCenter(long TREK_1_ID, TableAndElements typ, string columnName)
    {
      try
      {
        int metryka;
        SQLiteCommand command = new SQLiteCommand();
        // Only SQL NULL counts as empty here; a cell holding an empty string is not counted.
        command.CommandText = "SELECT COUNT(*) FROM " + typ.ToString() + " WHERE " + columnName + " IS NULL AND TAB_TreID == " + TREK_1_ID.ToString();

        Int32.TryParse(owner.ExecuteScalar(command).ToString(), out metryka);
        return metryka;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return 0;
      }
    }

    /// <summary>
    /// Jeżeli nie jest spełniony warunek:
    ///   w(Em) ≥wU o d
    ///   gdzie wU o d jest wymaganą wartością utrzymania,
    ///   tzn.: jeżeli   "(CAST(TAB_Em AS UNSIGNED INTEGER))< 450"
    /// </summary>
    /// <param name="TREk_1_ID"></param>
    /// <param name="typ"></param>
    /// <param name="column"></param>
    /// <param name="conditionvalue"></param>
    /// <param name="WspUtrzymania"></param>
    /// <returns></returns>
    public int conditionFirstInFamillyTableR02Form(long TREk_1_ID, TableAndElements typ, string column, string conditionvalue, string WspUtrzymania)
    {
      try
      {
        int metryka;
        // Both numbers go through KlasaPomocnicza.AlwaysSaveNumberAsDot and are bound as text
        // parameters.
        string CondValue = (KlasaPomocnicza.AlwaysSaveNumberAsDot(conditionvalue));
        string WspUtrz = (KlasaPomocnicza.AlwaysSaveNumberAsDot(WspUtrzymania));

        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);
        SQLiteCommand command = new SQLiteCommand();
        // The product is cast with an INTEGER type name, which truncates it before comparing with
        // CondValue. Example: value 420 with factor 1.1 gives 462, below 500, so the row counts;
        // rows with evaluation 3 are excluded.
        command.CommandText = command.CommandText = "SELECT COUNT(*) FROM" //Kolejność poleceń -> SELECT, FROM, WHERE, GROUP BY, HAVING, ORDER BY, LIMIT/OFFSET, FETCH
          + " " + typ.ToString() //Tabela
          + " WHERE " //Warunek
          + " (CAST(" + column + " * @WspUtrz AS UNSIGNED INTEGER)) "// Specjalne rzutowanie na liczbę bez zmiennoprzecinkową
          + " < @CondValue" // "(CAST(TAB_Em AS UNSIGNED INTEGER))< 500" lub "(CAST(TAB_Em *  1,1 AS UNSIGNED INTEGER))< 500"
          + " AND " // wyrażenie filtrujące, nie mierzone punkty pomiarowe
          + " (" + specyficzneKolumny.ColumnOcena + " <> 3 OR  " + specyficzneKolumny.ColumnOcena + " IS NULL)" // Filtr patent, nie mierzone punkty pomiarowe
          + " AND TAB_TreID == " + TREk_1_ID.ToString();
        command.Parameters.Add("@WspUtrz", DbType.String);
        command.Parameters["@WspUtrz"].Value = WspUtrz;
        command.Parameters.Add("@CondValue", DbType.String);
        command.Parameters["@CondValue"].Value = CondValue;

        Int32.TryParse(owner.ExecuteScalar(command).ToString(), out metryka);
        return metryka;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return 0;
      }
    }

    /// <summary>
    /// Sprawdzenie, czy tabela podana w parametrze istnieje
    /// </summary>
    /// <param name="typ">Typ tabeli</param>
    /// <returns>True - istnieje</returns>
    public bool CheckIfTableExists(TableAndElements typ)
    {
      try
      {
        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);

        SQLiteCommand command = new SQLiteCommand();
        command.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name='" + typ.ToString() + "'";
        // Compares the returned name with the member name; any exception ends in false.
        if (owner.ExecuteScalar(command).ToString().Equals(typ.ToString()))
        {
          return true;
        }
        return false;
      }
      catch (Exception)
      {

        return false;
      }
    }

    /// <summary>
    /// Sprawdza w tabeli podanej w parametrze, czy istnieją pomiary, których wartość ewaluacji wynosi 4. Te pomiary są brane pod uwagę przy metodzie oceny.
    /// Testowane struktury: R02, R04a, R05a
    /// </summary>
    /// <param name="TREk_1_ID"></param>
    /// <param name="typ">Przekazana tabela strutury, dla której będzie policzone wyrażenie</param>
    /// <returns>Rozstrzygniene, tak - nie</returns>
    /// 
    public bool HasAnyNegativeEvaluate(long TREk_1_ID, TableAndElements typ)
    {
      try
      {
        int metryka;

        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);
        SQLiteCommand command = new SQLiteCommand();
        // Counts the object's rows whose evaluation column equals 4 and reports true as soon as
        // one exists. On error the message is shown and false returned, the same answer as finding
        // none.
        command.CommandText = "SELECT COUNT ( " + specyficzneKolumny.ColumnOcena + ") FROM[" + typ.ToString() + "] where " // Wartosc kolumny Ewaluacji
          + specyficzneKolumny.ColumnOcena + " == 4" // Czy jest wartość ewaluacji równa 4
          + " AND TAB_TreID == " + TREk_1_ID.ToString();
        Int32.TryParse(owner.ExecuteScalar(command).ToString().Replace('.', ','), out metryka);
        if (metryka > 0)
        {
          return true;
        }
        return false;
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
        return false;
      }
    }

    public int GetLastIntValue(int TREk_1_ID, TableAndElements typ, string field)
    {
      SQLiteCommand command = new SQLiteCommand();
      // MAX over the object's rows. int.MinValue is the sentinel for no value: with no rows the
      // NULL result does not parse, which keeps that case distinct from a real 0.
      command.CommandText = "SELECT MAX(`" + field + "`) FROM `" + typ.ToString() + "` WHERE (`TAB_TreID`=" + TREk_1_ID.ToString() + ")";
      object obj = owner.ExecuteScalar(command);
      int wartosc;
      if (obj != null && int.TryParse(obj.ToString(), out wartosc))
        return wartosc;
      return int.MinValue;
    }

    /// <summary>
    /// Inserts each dictionary as one row of the object, in list order. TABk_1_ID and TAB_TreID are
    /// removed from the caller's dictionaries, and TAB_TreID is written from TREk_1_ID as a literal
    /// first column.
    /// </summary>
    public void AddRow(long TREk_1_ID, TableAndElements typ, List<Dictionary<string, object>> dane, string undoText)
    {
      // One undo point is opened for the whole batch, before the first insert, so a failing row
      // can roll back to it.
      if (!string.IsNullOrEmpty(undoText))
        owner.UNDOSetNewPoint(undoText);
      for (int i = 0; i < dane.Count; i++)
      {
        SQLiteCommand command = new SQLiteCommand();
        if (dane[i].ContainsKey("TABk_1_ID"))
          dane[i].Remove("TABk_1_ID");
        if (dane[i].ContainsKey("TAB_TreID"))
          dane[i].Remove("TAB_TreID");

        //budowanie zapytania
        command.CommandText = "INSERT INTO `" + typ.ToString() + "`";
        StringBuilder nazwyKolumn = new StringBuilder("`TAB_TreID`");
        StringBuilder wartosciKolumn = new StringBuilder(TREk_1_ID.ToString());
        foreach (KeyValuePair<string, object> iVarCol in dane[i])
        {
          nazwyKolumn.Append(",`").Append(iVarCol.Key).Append('`');
          wartosciKolumn.Append(",@").Append(iVarCol.Key);
          //parametry wartości
          if (iVarCol.Value is int || iVarCol.Value is long)
          {
            // Integers bind as Int64; null and DBNull are stored as empty strings rather than
            // NULL; every other value binds as text.
            command.Parameters.Add("@" + iVarCol.Key, DbType.Int64);
            command.Parameters["@" + iVarCol.Key].Value = iVarCol.Value;
          }
          else if (iVarCol.Value == null || iVarCol.Value is DBNull)
          {
            command.Parameters.Add("@" + iVarCol.Key, DbType.String);
            command.Parameters["@" + iVarCol.Key].Value = "";
          }
          else
          {
            command.Parameters.Add("@" + iVarCol.Key, DbType.String);
            command.Parameters["@" + iVarCol.Key].Value = iVarCol.Value;
          }
        }

        // A dictionary left empty after the removals produces no statement, but the document is
        // still marked modified.
        if (command.Parameters.Count > 0)
        {
          //wysłanie do bazy danych
          command.CommandText += "(" + nazwyKolumn + ") VALUES (" + wartosciKolumn + ")";
          // On failure owner.UNDORollbackTo is called with the last UNDOList index, only when an
          // undo point was opened; the error is logged and the loop continues with the next row.
          if (!owner.ExecuteNonQuery(command))
          {
            if (!string.IsNullOrEmpty(undoText))
              owner.UNDORollbackTo(owner.UNDOList.Count - 1);
            Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + ") - nie udało się wykonać.", true);
          }
        }
        command.Dispose();
        owner.isModified = true;
      }
    }

    /// <summary>
    /// Same insertion as the list overload, but column names come from the DataTable, and the
    /// TABk_1_ID and TAB_TreID columns are removed from the caller's table itself before the loop.
    /// </summary>
    public void AddRow(long TREk_1_ID, TableAndElements typ, DataTable dane, string undoText)
    {
      if (!string.IsNullOrEmpty(undoText))
        owner.UNDOSetNewPoint(undoText);
      if (dane.Columns.IndexOf("TABk_1_ID") > -1)
        dane.Columns.Remove("TABk_1_ID");
      if (dane.Columns.IndexOf("TAB_TreID") > -1)
        dane.Columns.Remove("TAB_TreID");

      for (int i = 0; i < dane.Rows.Count; i++)
      {
        SQLiteCommand command = new SQLiteCommand();
        //budowanie zapytania
        command.CommandText = "INSERT INTO `" + typ.ToString() + "`";
        StringBuilder nazwyKolumn = new StringBuilder("`TAB_TreID`");
        StringBuilder wartosciKolumn = new StringBuilder(TREk_1_ID.ToString());
        for (int j = 0; j < dane.Columns.Count; j++)
        {
          string colName = dane.Columns[j].ColumnName;
          object colValue = dane.Rows[i][j];
          nazwyKolumn.Append(",`").Append(colName).Append('`');
          wartosciKolumn.Append(",@").Append(colName);
          //parametry wartości
          if (colValue.GetType() == typeof(int) || colValue.GetType() == typeof(long))
          {
            command.Parameters.Add("@" + colName, DbType.Int64);
            command.Parameters["@" + colName].Value = colValue;
          }
          else if (colValue == null || colValue is DBNull)
          {
            // Null and DBNull cells are written as empty strings; DataTable cells hold DBNull for
            // missing values.
            command.Parameters.Add("@" + colName, DbType.String);
            command.Parameters["@" + colName].Value = "";
          }
          else
          {
            command.Parameters.Add("@" + colName, DbType.String);
            command.Parameters["@" + colName].Value = colValue;
          }
        }

        if (command.Parameters.Count > 0)
        {
          //wysłanie do bazy danych
          command.CommandText += "(" + nazwyKolumn + ") VALUES (" + wartosciKolumn + ")";
          if (!owner.ExecuteNonQuery(command))
          {
            if (!string.IsNullOrEmpty(undoText))
              owner.UNDORollbackTo(owner.UNDOList.Count - 1);
            Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Rows.Count.ToString() + ") - nie udało się wykonać.", true);
          }
        }
        command.Dispose();
        owner.isModified = true;
      }
    }

    /// <summary>
    /// Inserts dane as a block starting at the TAB_Index of its first dictionary. Precondition:
    /// dane has at least one entry and the first holds TAB_Index and TAB_TreID, which scope the
    /// shifts; the inserted rows themselves carry TREk_1_ID.
    /// </summary>
    public void InsertRow(long TREk_1_ID, TableAndElements typ, List<string> fieldToRecalculate
      , List<Dictionary<string, object>> dane, string undoText)
    {
      if (!string.IsNullOrEmpty(undoText))
        owner.UNDOSetNewPoint(undoText);
      string indeks = dane[0]["TAB_Index"].ToString();
      string treId = dane[0]["TAB_TreID"].ToString();

      //przesunięcie indeksów w dół
      SQLiteCommand command = new SQLiteCommand();
      // Opens a gap: every row of the object at or after indeks moves down by dane.Count. Example:
      // inserting 3 rows at index 5 moves rows 5, 6, ... to 8, 9, ....
      command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`+" + dane.Count.ToString()
          + " WHERE ((TAB_TreID = " + treId + ") AND (TAB_Index>= " + indeks + "))";
      owner.ExecuteNonQuery(command);
      command.Dispose();

      //przenumerowanie wskazanych pól
      if (fieldToRecalculate == null) fieldToRecalculate = new List<string>();
      // Only new rows whose TAB_RowTyp equals DataRow count toward renumbering, so title rows
      // inserted alongside do not advance the numbering fields.
      int licznikDoPrzeliczenia = 0;
      for (int i = 0; i < dane.Count; i++)
      {
        if (dane[i]["TAB_RowTyp"].ToString() == ((int)ProtocolTableBase.rowType.DataRow).ToString())//Porównanie z DataRow
          licznikDoPrzeliczenia++;
      }

      for (int i = 0; i < fieldToRecalculate.Count; i++)
      {
        command = new SQLiteCommand();
        // Each listed field grows by that count on the shifted rows with a non-null value, so rows
        // without a number stay NULL. The filter still matches because the shift above only raised
        // TAB_Index. Example: 2 data rows among 3 inserted turn numbers 4, 5 after the gap into 6,
        // 7.
        command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[i] + "`=`" + fieldToRecalculate[i] + "`+" + licznikDoPrzeliczenia.ToString()
                  + " WHERE ((TAB_TreID = " + treId + ") AND (TAB_Index>= " + indeks + ") AND (`" + fieldToRecalculate[i] + "` IS NOT NULL))";
        owner.ExecuteNonQuery(command);
        command.Dispose();
      };

      //wpisanie nowyh danych
      for (int j = 0; j < dane.Count; j++)
      {
        command = new SQLiteCommand();
        //budowanie zapytania
        command.CommandText = "INSERT INTO `" + typ.ToString() + "` ";
        // Keys are removed from the caller's dictionaries as in AddRow; the TAB_Index in each
        // dictionary is written as given, and the gap above offers dane.Count free positions
        // starting at indeks.
        if (dane[j].ContainsKey("TABk_1_ID"))
          dane[j].Remove("TABk_1_ID");
        if (dane[j].ContainsKey("TAB_TreID"))
          dane[j].Remove("TAB_TreID");

        StringBuilder nazwyKolumn = new StringBuilder("`TAB_TreID`");
        StringBuilder wartosciKolumn = new StringBuilder(TREk_1_ID.ToString());
        foreach (KeyValuePair<string, object> iVarCol in dane[j])
        {
          nazwyKolumn.Append(",`").Append(iVarCol.Key).Append('`');
          wartosciKolumn.Append(",@").Append(iVarCol.Key);
          //parametry wartości
          if (iVarCol.Value is int || iVarCol.Value is long)
          {
            command.Parameters.Add("@" + iVarCol.Key, DbType.Int64);
            command.Parameters["@" + iVarCol.Key].Value = iVarCol.Value;
          }
          else if (iVarCol.Value == null || iVarCol.Value is DBNull)
          {
            command.Parameters.Add("@" + iVarCol.Key, DbType.String);
            command.Parameters["@" + iVarCol.Key].Value = "";
          }
          else
          {
            command.Parameters.Add("@" + iVarCol.Key, DbType.String);
            command.Parameters["@" + iVarCol.Key].Value = iVarCol.Value;
          }
        }

        if (command.Parameters.Count > 0)
        {
          //wysłanie do bazy danych
          command.CommandText += "(" + nazwyKolumn + ") VALUES (" + wartosciKolumn + ")";
          //Table F05c - warning 
          try
          {
            if (!owner.ExecuteNonQuery(command))
            {
              if (!string.IsNullOrEmpty(undoText))
                owner.UNDORollbackTo(owner.UNDOList.Count - 1);
              Logger.WriteError("ProtocolClassTableAndElements.InsertRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + ") - nie udało się wykonać.", true);
            }
          }
          catch (Exception)
          {
            throw;
          }
        }
        command.Dispose();
        owner.isModified = true;
      }
    }

    /// <summary>
    /// Updates one row, identified by TAB_TreID and TABk_1_ID, setting each dictionary key as a
    /// column; int binds as Int32, long as Int64, anything else as text with null turned into an
    /// empty string.
    /// </summary>
    public void UpdateRow(long TREk_1_ID, TableAndElements typ, int TABk_1_ID, Dictionary<string, object> dane, string undoText)
    {
      if (!string.IsNullOrEmpty(undoText))
        owner.UNDOSetNewPoint(undoText);
      SQLiteCommand command = new SQLiteCommand();
      //budowanie zapytania
      command.CommandText = "UPDATE `" + typ.ToString() + "` SET ";
      // dane.Count * 6 is only an initial capacity for the SET list.
      StringBuilder param = new StringBuilder(dane.Count * 6);
      foreach (KeyValuePair<string, object> iVarCol in dane)
      {
        if (param.Length > 0)
          param.Append(',');
        param.Append('`').Append(iVarCol.Key).Append("`=@").Append(iVarCol.Key);

        if (iVarCol.Value is int)
        {
          command.Parameters.Add("@" + iVarCol.Key, DbType.Int32);
          command.Parameters["@" + iVarCol.Key].Value = iVarCol.Value;
        }
        else if (iVarCol.Value is long)
        {
          command.Parameters.Add("@" + iVarCol.Key, DbType.Int64);
          command.Parameters["@" + iVarCol.Key].Value = iVarCol.Value;
        }
        else
        {
          command.Parameters.Add("@" + iVarCol.Key, DbType.String);
          command.Parameters["@" + iVarCol.Key].Value = iVarCol.Value ?? "";
        }
      }

      if (command.Parameters.Count > 0)
      {
        //wysłanie do bazy danych
        command.CommandText += param + " WHERE ((`TAB_TreID` = " + TREk_1_ID.ToString() + ") AND (`TABk_1_ID`=" + TABk_1_ID.ToString() + "))";
        if (!owner.ExecuteNonQuery(command))
        {
          if (!string.IsNullOrEmpty(undoText))
            owner.UNDORollbackTo(owner.UNDOList.Count - 1);
          Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + ") - nie udało się wykonać.", true);
        }
      }

      command.Dispose();
      owner.isModified = true;
    }

    /// <summary>
    /// Describes one selected row for DeleteRows: its selection position, TABk_1_ID, TAB_Index and
    /// row type. Equality and ordering look only at rowIndex, so entries for different rows with
    /// the same selection position compare equal.
    /// </summary>
    public struct paraIdTypWiersza : IEquatable<paraIdTypWiersza>, IComparable<paraIdTypWiersza>
    {
      /// <summary>
      /// Kolejność w zaznaczeniu
      /// </summary>
      public int rowIndex;
      /// <summary>
      /// TABk_1_ID
      /// </summary>
      public long id;

      /// <summary>
      /// TAB_Index
      /// </summary>
      public long index;

      /// <summary>
      /// TAB_RowTyp
      /// </summary>
      public ProtocolTableBase.rowType typ;
      /// <summary>
      /// Inicjalizacja struktury
      /// </summary>
      /// <param name="_rowIndex">Kolejność w zaznaczeniu</param>
      /// <param name="_id">TABk_1_ID</param>
      /// <param name="_index">TAB_Index</param>
      /// <param name="_typ">TAB_RowTyp</param>
      public paraIdTypWiersza(int _rowIndex, long _id, long _index, ProtocolTableBase.rowType _typ)
      {
        rowIndex = _rowIndex;
        id = _id;
        typ = _typ;
        index = _index;
      }

      public bool Equals(paraIdTypWiersza other)
      {
        return (other.rowIndex == this.rowIndex);
      }

      public int CompareTo(paraIdTypWiersza other)
      {
        return rowIndex.CompareTo(other.rowIndex);
      }
    }
    /// <summary>
    /// Deletes the selected rows and closes the gaps. Title rows go first, one at a time, each
    /// lowering TAB_Index of later rows by 1. The remaining data rows are grouped into runs of
    /// consecutive TAB_Index, each run deleted in one statement, after which TAB_Index and every
    /// field in fieldToRecalculate drop by the run length on rows from the run's start onward.
    /// </summary>
    public void DeleteRows(long TREk_1_ID, TableAndElements typ, List<paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string UndoString)
    {
      if (fieldToRecalculate == null) fieldToRecalculate = new List<string>();
      // TAB_Index is appended, last, to the caller's list or to a new list when null, so it shifts
      // together with the other numbering fields.
      fieldToRecalculate.Add("TAB_Index");
      SQLiteCommand command = new SQLiteCommand();

      //Usunięcie nagłówków wierszy i przenumerowanie indeksów
      for (int i = listaDoUsuniecia.Count - 1; i >= 0; i--)
        if (listaDoUsuniecia[i].typ == ProtocolTableBase.rowType.TitleRow)
        {//Porównanie z TitleRow
          //usuń wiersz
          command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString() + " AND `TAB_RowTyp` = " + ((int)ProtocolTableBase.rowType.TitleRow).ToString() + " AND `TABk_1_ID` = " + listaDoUsuniecia[i].id.ToString();
          // Only the first executed deletion receives UndoString; it is then set to null, so later
          // statements pass no undo text.
          owner.Execute(command, UndoString);
          UndoString = null;
          //przenumeruj resztę
          command = new SQLiteCommand();
          // Shifts every later row of the object up by one to fill the slot left by the title row;
          // the loop runs backwards so the RemoveAt that follows does not shift entries still to
          // be visited.
          command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`-1 WHERE ((TAB_TreID = " + TREk_1_ID.ToString()
            + ") AND (TAB_Index>= " + listaDoUsuniecia[i].index.ToString() + ") AND (`TAB_Index` IS NOT NULL))";
          owner.ExecuteNonQuery(command);

          //skasuj ze struktury
          listaDoUsuniecia.RemoveAt(i);
        }

      //Znalezienie wierszy do usunięcia pogrupowanych w segmenty, które kasujemy
      List<paraIdTypWiersza> segment = new List<paraIdTypWiersza>();
      StringBuilder usun;
      for (int i = 0; i < listaDoUsuniecia.Count; i++)
      {
        segment.Add(listaDoUsuniecia[i]);
        // A run ends at the last entry or where the next entry's index is not exactly one higher,
        // which assumes the list is ordered by index. Example: indexes 3, 4, 5, 8 give runs
        // {3,4,5} and {8}.
        if ((i >= listaDoUsuniecia.Count - 1) || (listaDoUsuniecia[i].index + 1 != listaDoUsuniecia[i + 1].index))
        {//Komórki są rozdzielone - należy wykonać operacje
         //Usunięcie wskazanego segmentu z tabeli
          command = new SQLiteCommand();
          usun = new StringBuilder("DELETE FROM `" + typ.ToString() + "` WHERE");
          usun.Append("`TAB_TreID` = ").Append(TREk_1_ID.ToString());
          usun.Append(" AND `TAB_RowTyp` = ").Append(((int)ProtocolTableBase.rowType.DataRow).ToString());//Porównanie
          usun.Append(" AND `TABk_1_ID` IN (");
          for (int j = 0; j < segment.Count; j++)
          {
            if (j > 0) usun.Append(',');
            usun.Append(segment[j].id.ToString());
          }
          usun.Append(")");
          command.CommandText = usun.ToString();
          // MIN(TAB_Index) of the run is read before the delete, since the rows are gone
          // afterwards. It reflects shifts made by earlier runs, which the stored index does not:
          // after deleting {3,4,5}, the row stored as 8 sits at 5.
          SQLiteCommand zapytanieIndeksu = new SQLiteCommand();
          zapytanieIndeksu.CommandText = usun.ToString().Replace("DELETE FROM", "SELECT MIN(`TAB_Index`) FROM");
          object biezacyIndeks = owner.ExecuteScalar(zapytanieIndeksu);
          owner.Execute(command, UndoString);
          UndoString = null;
          //komórki, nieusunięte należy przenumerować
          string zakresOd = (biezacyIndeks != null && !(biezacyIndeks is DBNull)) ? biezacyIndeks.ToString() : segment[0].index.ToString();
          string zakresDo = segment[segment.Count - 1].index.ToString();
          //przelicz wartości
          for (int j = 0; j < fieldToRecalculate.Count; j++)
          {
            command = new SQLiteCommand();
            // Lowers each field by the run length on rows at or after zakresOd with a non-null
            // value. Example: run {3,4,5} moves rows 6, 7, 8 to 3, 4, 5; the next run {8} then
            // starts at 5 and lowers later rows by 1.
            command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[j] + "`=`" + fieldToRecalculate[j]
              + "`-" + segment.Count.ToString() + " WHERE ((`TAB_TreID` = " + TREk_1_ID.ToString() + ") AND (`TAB_Index`>= " + zakresOd
              + ") AND (`" + fieldToRecalculate[j] + "` IS NOT NULL))";
            owner.ExecuteNonQuery(command);
          }
          //usuwanie i przenumerowanie zakończone
          //wyczyszczenie segmentu
          segment.Clear();
        }
      }
      // Marked modified once, after all runs, even when the list was empty.
      owner.isModified = true;
    }

    /// <summary>
    /// Removes every row of the object from the table in one statement, passing UndoString with it.
    /// </summary>
    public void DeleteRows(long TREk_1_ID, TableAndElements typ, string UndoString)
    {
      SQLiteCommand command = new SQLiteCommand();
      command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
      owner.Execute(command, UndoString);
      owner.isModified = true;
    }

    /// <summary>
    /// Same statement as DeleteRows with three arguments: all rows of the object in the table.
    /// </summary>
    public void DeleteElement(long TREk_1_ID, TableAndElements typ, string UndoString)
    {
      SQLiteCommand command = new SQLiteCommand();
      command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
      owner.Execute(command, UndoString);
      owner.isModified = true;
    }

    /// <summary>
    /// Parametry zamiany wierszy - ramka początkowa (moveRowsCount)
    /// </summary>
    public class moveSegment
    {
      /// <summary>
      /// idSasiada is the TABk_1_ID of the neighbour row that trades places with the block, -1
      /// until set; typSasiada decides whether number columns are shifted too.
      /// </summary>
      public long idSasiada = -1;
      public ProtocolTableBase.rowType typSasiada;
      public string idMoveRowList = "";
      /// <summary>
      /// testRowCount is the amount by which the neighbour's number column shifts; this class never
      /// changes it, so it stays 0 unless the caller sets it.
      /// </summary>
      public int testRowCount = 0;
      public int moveRowsCount;

      /// <summary>
      /// Appends an ID to the comma-separated list used in IN clauses and increments moveRowsCount
      /// per ID. Example: adding 12 then 15 gives 12,15 and a count of 2.
      /// </summary>
      public void AddMovedIDList(long id)
      {
        if (idMoveRowList.Length > 0) idMoveRowList += ",";
        idMoveRowList += id.ToString();
        moveRowsCount++;
      }

    }
    /// <summary>
    /// Swaps each block of selected rows with its neighbour, one step up or down. For each segment
    /// the block's TAB_Index moves by 1, the neighbour's moves the opposite way by the block size,
    /// and when the neighbour is a data row the number columns shift likewise. Example up: a block
    /// at 4, 5 with neighbour at 3 becomes 3, 4 and the neighbour 5.
    /// </summary>
    public bool MoveRows(long TREk_1_ID, TableAndElements typ, bool up, List<moveSegment> segmenty
              , SpecificColumnNameClass specyficzneKolumny, string undoText)
    {
      if (!string.IsNullOrEmpty(undoText))
        owner.UNDOSetNewPoint(undoText);
      SQLiteCommand command = new SQLiteCommand();
      for (int i = 0; i < segmenty.Count; i++)
      {
        //Zamiana wartości pola indeksu
        StringBuilder query = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
        if (up)
          query.Append('`').Append(specyficzneKolumny.ColumnNameTAB_Index).Append("` = `").Append(specyficzneKolumny.ColumnNameTAB_Index).Append("`- 1 ");
        else
          query.Append('`').Append(specyficzneKolumny.ColumnNameTAB_Index).Append("` = `").Append(specyficzneKolumny.ColumnNameTAB_Index).Append("`+ 1 ");
        query.Append(" WHERE `").Append(specyficzneKolumny.ColumnNameTABk_1_ID).Append("` IN (").Append(segmenty[i].idMoveRowList).Append(")");
        command.CommandText = query.ToString();
        // The first failing statement calls UNDORollbackLast when an undo point was opened, logs
        // which step failed, and returns false without processing later segments.
        if (!owner.ExecuteNonQuery(command))
        {
          if (!string.IsNullOrEmpty(undoText))
            owner.UNDORollbackLast();
          Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString()
            + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok1.", true);
          command.Dispose();
          return false;
        }
        //przenumerowanie wierszy pod indeksem
        if (segmenty[i].typSasiada == ProtocolTableBase.rowType.DataRow)
        {
          //wierszy z liczbami
          query = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
          if (up)
            query.Append('`').Append(specyficzneKolumny.ColumnNo).Append("` = `").Append(specyficzneKolumny.ColumnNo).Append("`- 1 ");
          else
            query.Append('`').Append(specyficzneKolumny.ColumnNo).Append("` = `").Append(specyficzneKolumny.ColumnNo).Append("`+ 1 ");
          query.Append(" WHERE `").Append(specyficzneKolumny.ColumnNameTABk_1_ID).Append("` IN (").Append(segmenty[i].idMoveRowList).Append(")");
          // Only data rows of the block change number; title rows in it keep theirs.
          query.Append(" AND `").Append(specyficzneKolumny.ColumnNameRowTyp).Append("`=").Append((long)ProtocolTableBase.rowType.DataRow);
          command.CommandText = query.ToString();
          if (!owner.ExecuteNonQuery(command))
          {
            if (!string.IsNullOrEmpty(undoText))
              owner.UNDORollbackLast();
            Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString()
              + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok1A.", true);
            command.Dispose();
            return false;
          }
        }
        //kolejność indeksów
        command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`= `TAB_Index`";
        if (up)
          command.CommandText += "+";
        else
          command.CommandText += "-";
        // The neighbour jumps over the whole block: moveRowsCount positions, opposite to the
        // block's move.
        command.CommandText += segmenty[i].moveRowsCount.ToString(); //spasował o ramkę
        command.CommandText += " WHERE `TABk_1_ID`=" + segmenty[i].idSasiada.ToString();
        if (!owner.ExecuteNonQuery(command))
        {
          if (!string.IsNullOrEmpty(undoText))
            owner.UNDORollbackLast();
          Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString()
            + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok2.", true);
          command.Dispose();
          return false;
        }
        if (segmenty[i].typSasiada == ProtocolTableBase.rowType.DataRow)
        {
          //dla wierszy z liczbami
          command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + specyficzneKolumny.ColumnNo + "`= `" + specyficzneKolumny.ColumnNo + "`";
          if (up)
            command.CommandText += "+";
          else
            command.CommandText += "-";
          // The neighbour's number changes by testRowCount, opposite to the block's one-step
          // shift.
          command.CommandText += segmenty[i].testRowCount.ToString(); //spasował o ramkę
          command.CommandText += " WHERE `" + specyficzneKolumny.ColumnNameTABk_1_ID + "`=" + segmenty[i].idSasiada.ToString();
          if (!owner.ExecuteNonQuery(command))
          {
            if (!string.IsNullOrEmpty(undoText))
              owner.UNDORollbackLast();
            Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString()
              + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok2A.", true);
            command.Dispose();
            return false;
          }
        }
      }
      // Reached only when every segment's statements succeeded.
      owner.isModified = true;
      return true;
    }
    #endregion

    #region Inne informacje

    public void SaveData(TableAndElements typ, long TREk_1_ID, string name, string value)
    {
      // Per-object values live in the protocol short settings under
      // TableAndElements.<table>.<object id>.<name>, e.g. TableAndElements.TableF02.15.name;
      // LoadData reads the same key with null as default.
      owner.SettingShortStringZapisz("TableAndElements." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + name, value);
    }

    public string LoadData(TableAndElements typ, long TREk_1_ID, string name)
    {
      return owner.SettingShortStringGet("TableAndElements." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + name, null);
    }
    #endregion


    #region IElementList


    /// <summary>
    /// Alternative grouping by GetTableGroup over all measurement tables; grupyPomiarow is
    /// replaced, with tables in Enum.GetValues order inside each group.
    /// </summary>
    private void PrepareProtocolGroup()
    {
      grupyPomiarow = new SortedDictionary<int, Group>();
      foreach (TableAndElements item in GetOnlyTable())
        if (int.TryParse(GetTableGroup(item).ToString(), out int data_id))
        {
          if (grupyPomiarow.TryGetValue(data_id, out Group grupa))
          {
            grupa.elementy.Add(item);
          }
          else
          {
            // Group labels come from the language file section Group, entry Group<number>,
            // defaulting to that same text, e.g. Group3.
            Group nowa_grupa = new Group(data_id, Program.interfaceLang.ReadString("Group", "Group" + data_id.ToString(), "Group" + data_id.ToString()));
            nowa_grupa.elementy.Add(item);
            grupyPomiarow.Add(data_id, nowa_grupa);
          }
        }
    }

    /// <summary>
    /// Przygotowuje grupy dla Nowego Testu 
    /// </summary>
    /// <returns></returns>
    public SortedDictionary<int, Group> PrepareProtocolGroupTestNowa()
    {
      // Rebuilds grupyPomiarow from the research groups: each group's pattern tables go under
      // GetNumberOfGroup of that group, in pattern order. Groups with an empty pattern create no
      // entry. The map is also returned.
      grupyPomiarow = new SortedDictionary<int, Group>();
      foreach (ResearchGroup item in CreateAllResearchGroup())
      {
        var test = CreatePatternForTest(item);
        for (int i = 0; i < test.Count; i++)
        {
          // Parsing the text of an int always succeeds, so this test never skips a table; it only
          // supplies data_id.
          if (int.TryParse(GetNumberOfGroup(item).ToString(), out int data_id))
          {
            // Research groups mapping to the same number would share one Group, their tables
            // appended in ResearchGroup order.
            if (grupyPomiarow.TryGetValue(data_id, out Group grupa))
            {
              grupa.elementy.Add(test[i]);
            }
            else
            {
              Group nowa_grupa = new Group(data_id, Program.interfaceLang.ReadString("Group"
                , "Group" + data_id.ToString(), "Group" + data_id.ToString()));
              nowa_grupa.elementy.Add(test[i]);
              grupyPomiarow.Add(data_id, nowa_grupa);
            }
          }
        }
      }

      return grupyPomiarow;
    }
    #endregion

    #region Uwagi
    /// <summary>
    /// Z testu wyszukuje na wskazanych formatkach uwag - aby oznaczyć je w treści testu
    /// </summary>
    /// <param name="tabele">Tablica tabel, które będą analizowane. null, to wszystkie.</param>
    /// <returns></returns>
    public DataTable GetUwagiFromTestRow(List<TableAndElements> tabele)
    {
      // Untyped columns, so all values are held as text. UWA_RowTyp marks the row kind the code
      // writes: 0 for an object header, 1 for a table title and 2 for a comment row copied from a
      // table.
      DataTable tabelaUwagi = new DataTable();
      tabelaUwagi.BeginInit();
      tabelaUwagi.Columns.Add("TAB_TreID");
      tabelaUwagi.Columns.Add("UWA_TableTyp");
      tabelaUwagi.Columns.Add("UWA_RowTyp");
      tabelaUwagi.Columns.Add("UWA_No");
      tabelaUwagi.Columns.Add("UWA_Symbol");
      tabelaUwagi.Columns.Add("UWA_Name");
      tabelaUwagi.Columns.Add("UWA_Comments");
      tabelaUwagi.EndInit();

      //Inicjalizacja, jeżeli null, to cały test do wybrania
      if (tabele == null)
      {
        // Null selects every measurement table from GetOnlyTable. The list is then pruned
        // backwards of tables the protocol lacks, which changes a list passed in by the caller.
        tabele = new List<TableAndElements>();
        tabele.AddRange(GetOnlyTable());
      }
      //Wyciągamy tylko te tabele, które istnieją w protokole
      for (int i = tabele.Count - 1; i > -1; i--)
        if (!owner.TableExist(tabele[i].ToString())) tabele.RemoveAt(i);

      tabelaUwagi.BeginLoadData();
      //Dla tylko i wyłącznie rodzeństwa, dla obiektu 0
      var dzieci = Program.protokol.ObiectTree.GetNodsChildFor(0);
      // Starts at the children of object 0; object 0 itself is not examined.
      AnalizeUwagiForChildren(dzieci, tabelaUwagi, tabele);
      tabelaUwagi.EndLoadData();
      return tabelaUwagi;
    }

    private void AnalizeUwagiForChildren(TreeNode[] dzieci, DataTable tabelaUwagi, List<TableAndElements> tabele)
    {
      for (int i = 0; i < dzieci.Length; i++)
      {
        var child = dzieci[i];
        // Depth-first walk: each object's comments are gathered before those of its children, so
        // an object's rows precede its descendants' in the result.
        GetUwagiDlaObiektu((ProtocolClassTree.TreeObject)child.Tag, tabelaUwagi, tabele);
        var subChilds = Program.protokol.ObiectTree.GetNodsChildFor(((ProtocolClassTree.TreeObject)child.Tag).TREk_1_ID);
        AnalizeUwagiForChildren(subChilds, tabelaUwagi, tabele);
      }
    }

    /// <summary>
    /// Pobranie danych uwag dla wskazanego obiektu w wskazanych tabelach.
    /// </summary>
    /// <param name="objekt">Obiekt, którego tabele będą analizowane</param>
    /// <param name="tabelaUwag">Docelowa tabela uwag, gdzie będą dołączane rekordy</param>
    /// <param name="tabele">Dopuszczale tabele dla rozpatrywanego pomiaru</param>
    private void GetUwagiDlaObiektu(ProtocolClassTree.TreeObject objekt, DataTable tabelaUwag, List<TableAndElements> tabele)
    {
      // Set once the object's header row is added, so each object gets at most one header however
      // many tables hold comments.
      bool dotarloCoś = false;//znacznik czy dodano token obiektu w tabeli uwag
      for (int j = 0; j < tabele.Count; j++)
      {
        SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(tabele[j]);
        var query = new SQLiteCommand();
        // Selects the object's rows with a comment, aliasing table-specific columns to the UWA_
        // names so ImportRow, which matches columns by name, can copy them; table type and row
        // type 2 are literal constants. The test <>'' leaves out both empty and NULL comments, as
        // a comparison with NULL is not true.
        query.CommandText = "SELECT `TAB_TreID`,'"
          + ((int)tabele[j]).ToString()
          + "' AS `UWA_TableTyp`,'2' AS `UWA_RowTyp`,`"
          + specyficzneKolumny.ColumnNo
          + "` AS `UWA_No`,`"
          + specyficzneKolumny.ColumnSymbol
          + "` AS `UWA_Symbol`,`"
          + specyficzneKolumny.ColumnTitleText
          + "` AS `UWA_Name`,`"
          + specyficzneKolumny.ColumnUwagi
          + "` AS `UWA_Comments` FROM `" + tabele[j].ToString()
          + "` WHERE `" + specyficzneKolumny.ColumnTreeID
          + "`=" + objekt.TREk_1_ID.ToString()
          + " AND `" + specyficzneKolumny.ColumnUwagi
          + "`<>'' ORDER BY `" + specyficzneKolumny.ColumnNo + "`";
        DataTable table = new DataTable();
        // Tables with no commented row for this object add nothing, not even a title row.
        if (owner.Execute(query, table) && table.Rows.Count > 0)
        {
          DataRow wiersz;
          if (!dotarloCoś)
          {//tutaj zapisuje element obiektu 0
            wiersz = tabelaUwag.NewRow();
            wiersz["TAB_TreID"] = objekt.TREk_1_ID;
            wiersz["UWA_TableTyp"] = (int)tabele[j];
            wiersz["UWA_RowTyp"] = "0";
            wiersz["UWA_No"] = -1;
            wiersz["UWA_Name"] = owner.ObiectTree.GetFullStringPathTo(objekt.TREk_1_ID);
            tabelaUwag.Rows.Add(wiersz);
            dotarloCoś = true;
          }
          //dodawanie elementu tytułu
          wiersz = tabelaUwag.NewRow();
          wiersz["TAB_TreID"] = objekt.TREk_1_ID;
          wiersz["UWA_TableTyp"] = (int)tabele[j];
          wiersz["UWA_RowTyp"] = "1";
          wiersz["UWA_No"] = 0;
          wiersz["UWA_Name"] = TableAndObjectElements_Title(tabele[j]);
          tabelaUwag.Rows.Add(wiersz);
          //Scalenie tabel
          for (int h = 0; h < table.Rows.Count; h++)
          {
            tabelaUwag.ImportRow(table.Rows[h]);
          }
        }
      }
    }
    #endregion

    #region Specificzne dla testów

    /// <summary>
    /// Analiza czy jest jakiś odstęp między kolejnymi pomiarami testu
    /// </summary>
    /// <param name="tabele"></param>
    /// <returns></returns>
    public bool HasAnyNextSpecificTestDate(List<TableAndElements> tabele)
    {
      // Ignores tabele and always reports false.
      return false;
    }
    #endregion
  }
}
