/*
 * Stores measuring points, named groups of points and group membership in an SQLite file; if that
 * file is missing on first use, a template is copied. Points and groups carry a filter code,
 * stored as the enum's integer in text form, and code 0 makes an entry visible under every filter.
 * Membership rows pair a group id with a point id, and the rowid order of that table gives the
 * order of a group's elements, so one point may appear in a group more than once. The connection
 * stays open from construction until Dispose, and the same object drives frmPunktyPomiarowe for
 * editing and for picking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// Baza punktów pomiarowych i ich grup (plik point.db5 katalogu danych języka)
    /// </summary>
    public class classPunktyPomiarowe : IDisposable
    {
        /// <summary>
        /// Filtr punktów: All - punkt dla każdej tabeli, PPoz - oświetlenie przeciwpożarowe/awaryjne
        /// </summary>
        public enum enumFiltryPunktowPomirowych
        {
            /// <summary>
            /// Stored as the text "0"; rows with it appear under every filter.
            /// </summary>
            All = 0,
            PPoz = 1
        }

        /// <summary>
        /// Wynik wyboru: metodSelect 1 - pojedynczy punkt (punktName, numeracja od numericStart), 2 - grupa (groupName, groupElements)
        /// </summary>
        public class CallbackPunktyPomiarowe
        {
            /// <summary>
            /// 1 means punktName, count and numericStart are filled; 2 means groupName,
            /// groupElements and count are filled.
            /// </summary>
            public int metodSelect;
            public string punktName;
            public string groupName;
            public List<string> groupElements = new List<string>();
            /// <summary>
            /// Number of rows to fill: for a group it is the element count, and for a point it is
            /// the number chosen in the dialog.
            /// </summary>
            public int count;
            public int numericStart;
            public bool fillOnlyEmpty;
            public bool addAsNewRow;
        }

        private const string nazwaPliku = "point.db5";
        private SQLiteConnection _connection = null;

        public classPunktyPomiarowe(string katalogDanych, string katalogWzorca)
        {
            // katalogDanych is joined without a separator, so it must already end with one, while
            // katalogWzorca gets a backslash added; backslashes then become the platform's
            // separator.
            string plik = (katalogDanych + nazwaPliku).Replace('\\', Path.DirectorySeparatorChar);
            string wzorzec = (katalogWzorca + "\\" + nazwaPliku).Replace('\\', Path.DirectorySeparatorChar);
            // The template is copied only when the data file is missing, so an existing file is
            // never overwritten.
            if (!File.Exists(plik) && File.Exists(wzorzec))
            {
                File.Copy(wzorzec, plik, true);
                ApplicationDataAndAccesInSystem.SetFileAttributes(plik);
            }
            _connection = new SQLiteConnection("Data Source=" + plik + ";Version=3;", true);
            _connection.Open();
            SQLiteCommand com = new SQLiteCommand(_connection);
            // IF NOT EXISTS leaves tables from a copied or existing file and their data untouched,
            // and creates them in an empty file.
            com.CommandText = "CREATE TABLE IF NOT EXISTS `PUNKTYPOMIAROWE` (PUNk_1_ID INTEGER PRIMARY KEY,PUN_Name TEXT,PUN_Filtr TEXT);" +
                "CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE` (GRUk_1_ID INTEGER PRIMARY KEY,GRU_Name TEXT,GRU_Filtr TEXT,GRU_Default INTEGER);" +
                "CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE_merge` (GRU_ID INTEGER,GRMk_1_ID INTEGER);";
            com.ExecuteNonQuery();
            com.Dispose();
        }

        public void Dispose()
        {
            // A second call does nothing; after Dispose, the other methods have no connection to
            // use.
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }

        private DataTable Select(string sql, enumFiltryPunktowPomirowych filtr, long id)
        {
            DataTable ret = new DataTable();
            SQLiteCommand com = new SQLiteCommand(sql, _connection);
            // Both parameters are always bound, even when the SQL uses only one; the filter is
            // passed as its integer text so it compares with the text columns.
            com.Parameters.Add("@filtr", DbType.String).Value = ((int)filtr).ToString();
            com.Parameters.Add("@id", DbType.Int64).Value = id;
            new SQLiteDataAdapter(com).Fill(ret);
            return ret;
        }

        private long Execute(string sql, string name, enumFiltryPunktowPomirowych filtr, long id)
        {
            SQLiteCommand com = new SQLiteCommand(sql, _connection);
            com.Parameters.Add("@name", DbType.String).Value = name;
            com.Parameters.Add("@filtr", DbType.String).Value = ((int)filtr).ToString();
            com.Parameters.Add("@id", DbType.Int64).Value = id;
            com.ExecuteNonQuery();
            // LastInsertRowId is the new row's id only after an INSERT; for other statements it
            // still reports the last insert on this connection, and callers ignore it.
            return _connection.LastInsertRowId;
        }

        /// <summary>
        /// Punkty dla filtra (All pokazuje wszystkie, inny filtr - swoje i wspólne)
        /// </summary>
        public DataTable PunktyPomiarowe_GetPunkty(enumFiltryPunktowPomirowych filtr)
        {
            // With PPoz, @filtr is "1", so rows coded "1" or "0" are returned; with All, the first
            // condition is true for every row.
            return Select("SELECT * FROM `PUNKTYPOMIAROWE` WHERE @filtr='0' OR `PUN_Filtr`=@filtr OR `PUN_Filtr`='0' ORDER BY `PUN_Name`", filtr, 0);
        }

        public DataTable PunktyPomiarowe_GetGrupy(enumFiltryPunktowPomirowych filtr)
        {
            return Select("SELECT * FROM `GRUPYPOMIAROWE` WHERE @filtr='0' OR `GRU_Filtr`=@filtr OR `GRU_Filtr`='0' ORDER BY `GRU_Name`", filtr, 0);
        }

        /// <summary>
        /// Nazwy punktów grupy w kolejności dodania
        /// </summary>
        public List<string> PunktyPomiarowe_GetElementyGrupy(long nrGrupy)
        {
            List<string> ret = new List<string>();
            // The join with the membership table, ordered by its rowid, returns names in the order
            // they were added, with repeated points repeated.
            foreach (DataRow r in Select("SELECT `PUNKTYPOMIAROWE`.`PUN_Name` FROM `GRUPYPOMIAROWE_merge`,`PUNKTYPOMIAROWE` WHERE `GRUPYPOMIAROWE_merge`.`GRU_ID`=@id " +
                "AND `GRUPYPOMIAROWE_merge`.`GRMk_1_ID`=`PUNKTYPOMIAROWE`.`PUNk_1_ID` ORDER BY `GRUPYPOMIAROWE_merge`.`rowid`", enumFiltryPunktowPomirowych.All, nrGrupy).Rows)
                ret.Add(r[0].ToString());
            return ret;
        }

        public long PunktyPomiarowe_DodajPunkt(enumFiltryPunktowPomirowych filtr, string nazwa)
        {
            return Execute("INSERT INTO `PUNKTYPOMIAROWE` (`PUN_Name`,`PUN_Filtr`) VALUES (@name,@filtr)", nazwa, filtr, 0);
        }

        public long PunktyPomiarowe_DodajGrupe(enumFiltryPunktowPomirowych filtr, string nazwa, bool isDefault)
        {
            // isDefault is placed in the SQL as the literal 1 or 0.
            return Execute("INSERT INTO `GRUPYPOMIAROWE` (`GRU_Name`,`GRU_Filtr`,`GRU_Default`) VALUES (@name,@filtr," + (isDefault ? "1" : "0") + ")", nazwa, filtr, 0);
        }

        /// <summary>
        /// Dodaje do grupy punkt o podanej nazwie (gdy go nie ma, zostaje dodany jako wspólny)
        /// </summary>
        public void PunktyPomiarowe_DodajElementDoGrupy(long nrGrupy, string nazwa)
        {
            SQLiteCommand com = new SQLiteCommand("SELECT `PUNk_1_ID` FROM `PUNKTYPOMIAROWE` WHERE `PUN_Name`=@name", _connection);
            com.Parameters.Add("@name", DbType.String).Value = nazwa;
            object obj = com.ExecuteScalar();
            // ExecuteScalar gives the id of the first row with that name; an INTEGER column comes
            // back as long, so anything else means no such point, and a new shared (All) point is
            // created.
            long idPunktu = obj is long ? (long)obj : PunktyPomiarowe_DodajPunkt(enumFiltryPunktowPomirowych.All, nazwa);
            // The group id binds to @id and the point id is written into the SQL; @name is bound
            // but unused here. Each call adds a row, so adding the same point twice lists it
            // twice.
            Execute("INSERT INTO `GRUPYPOMIAROWE_merge` (`GRU_ID`,`GRMk_1_ID`) VALUES (@id," + idPunktu.ToString() + ")", nazwa, enumFiltryPunktowPomirowych.All, nrGrupy);
        }

        public void PunktyPomiarowe_UsunPunkt(long id)
        {
            // Membership rows go first, so no group keeps a reference to the deleted point.
            Execute("DELETE FROM `GRUPYPOMIAROWE_merge` WHERE `GRMk_1_ID`=@id;DELETE FROM `PUNKTYPOMIAROWE` WHERE `PUNk_1_ID`=@id", null, enumFiltryPunktowPomirowych.All, id);
        }

        public void PunktyPomiarowe_UsunGrupe(long id)
        {
            Execute("DELETE FROM `GRUPYPOMIAROWE_merge` WHERE `GRU_ID`=@id;DELETE FROM `GRUPYPOMIAROWE` WHERE `GRUk_1_ID`=@id", null, enumFiltryPunktowPomirowych.All, id);
        }

        /// <summary>
        /// Usuwa z grupy ostatnie wystąpienie punktu o podanej nazwie
        /// </summary>
        public void PunktyPomiarowe_UsunElementZGrupy(long nrGrupy, string nazwa)
        {
            // MAX(rowid) picks the most recently added occurrence of the name, so each call
            // removes one copy of a repeated point.
            Execute("DELETE FROM `GRUPYPOMIAROWE_merge` WHERE `rowid`=(SELECT MAX(`GRUPYPOMIAROWE_merge`.`rowid`) FROM `GRUPYPOMIAROWE_merge`,`PUNKTYPOMIAROWE` " +
                "WHERE `GRU_ID`=@id AND `GRMk_1_ID`=`PUNk_1_ID` AND `PUN_Name`=@name)", nazwa, enumFiltryPunktowPomirowych.All, nrGrupy);
        }

        public void PunktyPomiarowe_ShowToEditDataBase()
        {
            // Edit mode shows every filter and has no animation callback.
            frmPunktyPomiarowe frm = new frmPunktyPomiarowe(this, enumFiltryPunktowPomirowych.All, null, true);
            frm.ShowDialog(Program.mainForm);
            frm.Dispose();
        }

        /// <summary>
        /// Okno wyboru punktu lub grupy nad wskazaną komórką; null gdy anulowano
        /// </summary>
        public CallbackPunktyPomiarowe PunktyPomiarowe_ShowSelectPunkty(enumFiltryPunktowPomirowych filtr, string currentText, frmPunktyPomiarowe.DelegatAnimacji animacja, Rectangle screenRect, bool preZaznaczenie)
        {
            frmPunktyPomiarowe frm = new frmPunktyPomiarowe(this, filtr, animacja, false);
            frm.StartPosition = FormStartPosition.Manual;
            // Places the dialog's top-left corner at the bottom-left of the given screen
            // rectangle, just below the cell.
            frm.Location = new Point(screenRect.Left, screenRect.Bottom);
            if (preZaznaczenie)
                frm.Zaznacz(currentText);
            // Only OK yields a result; Cancel or closing the window returns null. wynik is read
            // before the form is disposed.
            CallbackPunktyPomiarowe ret = frm.ShowDialog(Program.mainForm) == DialogResult.OK ? frm.wynik : null;
            frm.Dispose();
            return ret;
        }
    }
}
