/*
 * Keeps named lists of phrases in one SQLite table, where each row pairs a list name with one
 * phrase, in a file under the given data directory. The constructor opens the connection and
 * creates the table if absent, so every other method needs a constructed, undisposed instance. All
 * reads go through the filtered query, which both the plain list and the duplicate check in the
 * add method reuse. One optional transaction can wrap several changes, and Dispose rolls back
 * anything not committed before closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Foton3.DastawcyDanych.BazaDanych.Slowniki
{
    /// <summary>
    /// Słowniki fraz (formy płatności, uwagi ...) zapisane w pliku slowniki.db5 katalogu danych języka
    /// </summary>
    public class classSlowniki : IDisposable
    {
        private const string nazwaPliku = "slowniki.db5";
        private SQLiteConnection _connection = null;
        private SQLiteTransaction transaction = null;

        public classSlowniki(string katalogDanych)
        {
            // The file name is appended directly, so katalogDanych must already end with a
            // separator. Backslashes are then turned into the platform's separator so the same
            // path works on other systems.
            _connection = new SQLiteConnection("Data Source=" + (katalogDanych + nazwaPliku).Replace('\\', System.IO.Path.DirectorySeparatorChar) + ";Version=3;", true);
            _connection.Open();
            SQLiteCommand com = new SQLiteCommand("CREATE TABLE IF NOT EXISTS `SLOWNIKI` (SLOk_1_ID INTEGER PRIMARY KEY,SLO_Name TEXT,SLO_Value TEXT)", _connection);
            com.ExecuteNonQuery();
            com.Dispose();
        }

        /// <summary>
        /// Wszystkie frazy słownika w kolejności alfabetycznej
        /// </summary>
        public string[] DajSlownik(string nazwa)
        {
            List<string> ret = new List<string>();
            // A null filter becomes "%%", which matches every non-null phrase, so this returns the
            // whole list sorted by value.
            foreach (DataRow r in DajSlownik(nazwa, null).Rows)
                ret.Add(r[0].ToString());
            return ret.ToArray();
        }

        /// <summary>
        /// Frazy słownika zawierające tekst filtra (pusty filtr = wszystkie)
        /// </summary>
        public DataTable DajSlownik(string nazwa, string filtr)
        {
            DataTable ret = new DataTable();
            SQLiteCommand com = new SQLiteCommand("SELECT `SLO_Value` FROM `SLOWNIKI` WHERE `SLO_Name`=@name AND `SLO_Value` LIKE @filtr ORDER BY `SLO_Value`", _connection);
            com.Parameters.Add("@name", DbType.String).Value = nazwa;
            // The filter is wrapped in wildcards for a substring match: "got" becomes "%got%" and
            // matches "gotówka".
            com.Parameters.Add("@filtr", DbType.String).Value = "%" + filtr + "%";
            new SQLiteDataAdapter(com).Fill(ret);
            return ret;
        }

        /// <summary>
        /// Dodaje frazę, jeżeli nie jest pusta i nie ma jej jeszcze w słowniku
        /// </summary>
        public void DodajDoSlownika(string nazwa, string wartosc)
        {
            // Duplicates are found by an exact, case-sensitive comparison against the full list,
            // so "Przelew" and "przelew" are stored as two phrases.
            if (string.IsNullOrEmpty(wartosc) || Array.IndexOf(DajSlownik(nazwa), wartosc) > -1)
                return;
            SQLiteCommand com = new SQLiteCommand("INSERT INTO `SLOWNIKI` (`SLO_Name`,`SLO_Value`) VALUES (@name,@value)", _connection);
            com.Parameters.Add("@name", DbType.String).Value = nazwa;
            com.Parameters.Add("@value", DbType.String).Value = wartosc;
            com.ExecuteNonQuery();
        }

        public void UsunZeSlownika(string nazwa, string wartosc)
        {
            SQLiteCommand com = new SQLiteCommand("DELETE FROM `SLOWNIKI` WHERE `SLO_Name`=@name AND `SLO_Value`=@value", _connection);
            com.Parameters.Add("@name", DbType.String).Value = nazwa;
            com.Parameters.Add("@value", DbType.String).Value = wartosc;
            com.ExecuteNonQuery();
        }

        public void BeginTransaction()
        {
            // Only one transaction is held. A second call while one is open does nothing, so later
            // changes join the outer transaction.
            if (transaction == null)
                transaction = _connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            if (transaction != null)
                transaction.Commit();
            // The field is cleared even when nothing was open, so the next BeginTransaction always
            // starts a new one.
            transaction = null;
        }

        public void RollBackTransaction()
        {
            if (transaction != null)
                transaction.Rollback();
            transaction = null;
        }

        public void Dispose()
        {
            // Uncommitted changes are discarded before the connection closes.
            RollBackTransaction();
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }
    }
}
