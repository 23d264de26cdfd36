/*
 * Stores issued invoices in two SQLite tables, a header table and an item table linked by the
 * header's row id, in a file under the data directory. ClassDaneFaktury carries one invoice in
 * memory: header fields plus an item DataTable whose columns match the item table. The constructor
 * creates both tables if absent. GetListaFaktur lists headers, GetFaktura loads one invoice with
 * its items, and DodanieFaktury writes one in a single transaction, replacing any invoice with the
 * same "N/year" text number. Read and write errors are logged and not rethrown, so callers get
 * empty data or an unchanged database instead of an exception.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Dane jednej faktury: nagłówek i tabela towarów (kolumny ilości, ceny, wartości i VAT są typu decimal)
    /// </summary>
    public class ClassDaneFaktury
    {
        public string sprzedawca = "", nabywca = "", formaPlatnosci = "", terminPlatnosci = "", numerProtokolu = "";
        /// <summary>
        /// New invoices default to the current year and today's dates, and GetFaktura overwrites
        /// these only when a row is found.
        /// </summary>
        public int numerFaktury, year = DateTime.Now.Year;
        public DateTime dataWystawienia = DateTime.Now, dataSprzedazy = DateTime.Now;
        public decimal sumaNetto;
        /// <summary>
        /// The constructor gives these columns the same names as the item table, so the data
        /// adapter in GetFaktura fills them by name and DodanieFaktury reads them back by name.
        /// </summary>
        public DataTable towary = new DataTable();

        public ClassDaneFaktury()
        {
            towary.Columns.Add("FATk_1_ID", typeof(long));
            towary.Columns.Add("FAK_ID", typeof(long));
            towary.Columns.Add("FAT_Towar", typeof(string));
            towary.Columns.Add("FAT_Ilosc", typeof(decimal));
            towary.Columns.Add("FAT_JM", typeof(string));
            towary.Columns.Add("FAT_Cena", typeof(decimal));
            towary.Columns.Add("FAT_Wartosc", typeof(decimal));
            towary.Columns.Add("FAT_VAT", typeof(decimal));
        }
    }

    /// <summary>
    /// Baza wystawionych faktur (plik faktury.db5 w katalogu danych programu)
    /// </summary>
    public class classBazaFaktur : IDisposable
    {
        private const string nazwaPliku = "faktury.db5";
        private SQLiteConnection _connection = null;

        public classBazaFaktur(string katalogDanych)
        {
            // The file name is appended directly, so katalogDanych must end with a directory
            // separator.
            _connection = new SQLiteConnection("Data Source=" + (katalogDanych + nazwaPliku).Replace('\\', System.IO.Path.DirectorySeparatorChar) + ";Version=3;", true);
            _connection.Open();
            SQLiteCommand com = new SQLiteCommand(_connection);
            // Both statements run in one command. FAK_ID in the item table holds the header's
            // FAKk_1_ID, which is what ties items to their invoice.
            com.CommandText = "CREATE TABLE IF NOT EXISTS `FAKTURY` (FAKk_1_ID INTEGER PRIMARY KEY,FAK_Number TEXT,FAK_NumerFaktury INTEGER,FAK_Year INTEGER," +
                "FAK_FromDay DATE,FAK_DataSprzedazy DATE,FAK_Sprzedawca TEXT,FAK_Nabywca TEXT,FAK_FormaPlatnosci TEXT,FAK_TerminPlatnosci TEXT," +
                "FAK_NumerProtokolu TEXT,FAK_SumaNetto DECIMAL);" +
                "CREATE TABLE IF NOT EXISTS `FAKTURY_TOWARY` (FATk_1_ID INTEGER PRIMARY KEY,FAK_ID INTEGER,FAT_Towar TEXT,FAT_Ilosc DECIMAL,FAT_JM TEXT," +
                "FAT_Cena DECIMAL,FAT_Wartosc DECIMAL,FAT_VAT DECIMAL);";
            com.ExecuteNonQuery();
            com.Dispose();
        }

        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// Lista faktur; puste teksty i DateTime.MinValue nie filtrują
        /// </summary>
        public object GetListaFaktur(string odbiorca, string numer, DateTime od, DateTime @do)
        {
            DataTable ret = new DataTable();
            try
            {
                SQLiteCommand com = new SQLiteCommand(_connection);
                // A condition is appended only for each non-empty filter, after the fixed "1=1",
                // so every condition can start with AND. For example, odbiorca "Kow" alone gives
                // WHERE 1=1 AND FAK_Nabywca LIKE '%Kow%'.
                string where = "";
                if (!string.IsNullOrEmpty(odbiorca))
                {
                    where += " AND `FAK_Nabywca` LIKE @odbiorca";
                    com.Parameters.Add("@odbiorca", DbType.String).Value = "%" + odbiorca + "%";
                }
                if (!string.IsNullOrEmpty(numer))
                {
                    where += " AND `FAK_Number` LIKE @numer";
                    com.Parameters.Add("@numer", DbType.String).Value = "%" + numer + "%";
                }
                // DateTime.MinValue means no bound. Given bounds are cut to whole days, and both
                // ends are inclusive.
                if (od != DateTime.MinValue)
                {
                    where += " AND `FAK_FromDay`>=@od";
                    com.Parameters.Add("@od", DbType.Date).Value = od.Date;
                }
                if (@do != DateTime.MinValue)
                {
                    where += " AND `FAK_FromDay`<=@do";
                    com.Parameters.Add("@do", DbType.Date).Value = @do.Date;
                }
                com.CommandText = "SELECT * FROM `FAKTURY` WHERE 1=1" + where + " ORDER BY `FAK_Year`,`FAK_NumerFaktury`";
                new SQLiteDataAdapter(com).Fill(ret);
            }
            catch (Exception ex)
            {
                // On any error the table is returned with whatever rows were filled so far,
                // usually none, so the caller sees an empty list rather than an exception.
                Logger.WriteError("classBazaFaktur.GetListaFaktur:" + ex.Message, true);
            }
            return ret;
        }

        public ClassDaneFaktury GetFaktura(long id)
        {
            ClassDaneFaktury dane = new ClassDaneFaktury();
            try
            {
                DataTable tab = new DataTable();
                SQLiteCommand com = new SQLiteCommand("SELECT * FROM `FAKTURY` WHERE `FAKk_1_ID`=@id", _connection);
                com.Parameters.Add("@id", DbType.Int64).Value = id;
                new SQLiteDataAdapter(com).Fill(tab);
                // An unknown id yields a fresh object with default values and an empty item table,
                // not null.
                if (tab.Rows.Count == 0)
                    return dane;
                DataRow r = tab.Rows[0];
                dane.numerFaktury = Convert.ToInt32(r["FAK_NumerFaktury"]);
                dane.year = Convert.ToInt32(r["FAK_Year"]);
                dane.dataWystawienia = Convert.ToDateTime(r["FAK_FromDay"]);
                dane.dataSprzedazy = Convert.ToDateTime(r["FAK_DataSprzedazy"]);
                dane.sprzedawca = r["FAK_Sprzedawca"].ToString();
                dane.nabywca = r["FAK_Nabywca"].ToString();
                dane.formaPlatnosci = r["FAK_FormaPlatnosci"].ToString();
                dane.terminPlatnosci = r["FAK_TerminPlatnosci"].ToString();
                dane.numerProtokolu = r["FAK_NumerProtokolu"].ToString();
                dane.sumaNetto = Convert.ToDecimal(r["FAK_SumaNetto"]);
                // The @id parameter from the header query is reused, so items are selected by
                // FAK_ID equal to the invoice's row id, in insertion order.
                com.CommandText = "SELECT * FROM `FAKTURY_TOWARY` WHERE `FAK_ID`=@id ORDER BY `FATk_1_ID`";
                new SQLiteDataAdapter(com).Fill(dane.towary);
            }
            catch (Exception ex)
            {
                Logger.WriteError("classBazaFaktur.GetFaktura:" + ex.Message, true);
            }
            return dane;
        }

        /// <summary>
        /// Zapisuje fakturę; faktura o tym samym numerze "N/YYYY" jest zastępowana
        /// </summary>
        public void DodanieFaktury(ClassDaneFaktury dane)
        {
            // The text number joins number and year: numerFaktury 7 with year Y gives "7/Y". This
            // text is the key for replacing an existing invoice.
            string numer = dane.numerFaktury.ToString() + "/" + dane.year.ToString();
            SQLiteTransaction tr = _connection.BeginTransaction();
            try
            {
                SQLiteCommand com = new SQLiteCommand(_connection);
                com.Parameters.Add("@numer", DbType.String).Value = numer;
                // Items of any invoice with the same text number are deleted first, while their
                // header still exists for the subquery, and then the header itself. The saved
                // invoice therefore always gets a new row id.
                com.CommandText = "DELETE FROM `FAKTURY_TOWARY` WHERE `FAK_ID` IN (SELECT `FAKk_1_ID` FROM `FAKTURY` WHERE `FAK_Number`=@numer);" +
                    "DELETE FROM `FAKTURY` WHERE `FAK_Number`=@numer;";
                com.ExecuteNonQuery();
                com.CommandText = "INSERT INTO `FAKTURY` (`FAK_Number`,`FAK_NumerFaktury`,`FAK_Year`,`FAK_FromDay`,`FAK_DataSprzedazy`,`FAK_Sprzedawca`,`FAK_Nabywca`," +
                    "`FAK_FormaPlatnosci`,`FAK_TerminPlatnosci`,`FAK_NumerProtokolu`,`FAK_SumaNetto`) VALUES (@numer,@nr,@year,@od,@sprz,@sprzedawca,@nabywca,@forma,@termin,@protokol,@suma)";
                com.Parameters.Add("@nr", DbType.Int32).Value = dane.numerFaktury;
                com.Parameters.Add("@year", DbType.Int32).Value = dane.year;
                com.Parameters.Add("@od", DbType.Date).Value = dane.dataWystawienia.Date;
                com.Parameters.Add("@sprz", DbType.Date).Value = dane.dataSprzedazy.Date;
                com.Parameters.Add("@sprzedawca", DbType.String).Value = dane.sprzedawca;
                com.Parameters.Add("@nabywca", DbType.String).Value = dane.nabywca;
                com.Parameters.Add("@forma", DbType.String).Value = dane.formaPlatnosci;
                com.Parameters.Add("@termin", DbType.String).Value = dane.terminPlatnosci;
                com.Parameters.Add("@protokol", DbType.String).Value = dane.numerProtokolu;
                com.Parameters.Add("@suma", DbType.Decimal).Value = dane.sumaNetto;
                com.ExecuteNonQuery();
                // The new header's row id becomes FAK_ID for every item row below.
                long id = _connection.LastInsertRowId;
                // Header parameters are cleared so only item parameters are bound in the loop. The
                // loop clears again because each row rebinds all seven.
                com.Parameters.Clear();
                com.CommandText = "INSERT INTO `FAKTURY_TOWARY` (`FAK_ID`,`FAT_Towar`,`FAT_Ilosc`,`FAT_JM`,`FAT_Cena`,`FAT_Wartosc`,`FAT_VAT`) VALUES (@id,@towar,@ilosc,@jm,@cena,@wartosc,@vat)";
                foreach (DataRow r in dane.towary.Rows)
                {
                    // Rows deleted in the DataTable are skipped, since reading values from a
                    // deleted row throws.
                    if (r.RowState == DataRowState.Deleted)
                        continue;
                    com.Parameters.Clear();
                    com.Parameters.Add("@id", DbType.Int64).Value = id;
                    com.Parameters.Add("@towar", DbType.String).Value = r["FAT_Towar"];
                    com.Parameters.Add("@ilosc", DbType.Decimal).Value = r["FAT_Ilosc"];
                    com.Parameters.Add("@jm", DbType.String).Value = r["FAT_JM"];
                    com.Parameters.Add("@cena", DbType.Decimal).Value = r["FAT_Cena"];
                    com.Parameters.Add("@wartosc", DbType.Decimal).Value = r["FAT_Wartosc"];
                    com.Parameters.Add("@vat", DbType.Decimal).Value = r["FAT_VAT"];
                    com.ExecuteNonQuery();
                }
                tr.Commit();
            }
            catch (Exception ex)
            {
                // Any failure undoes the deletes and inserts together, so an older invoice with
                // the same number survives a failed save. The error is logged, not rethrown.
                tr.Rollback();
                Logger.WriteError("classBazaFaktur.DodanieFaktury:" + ex.Message, true);
            }
        }

        public bool CheckExistFaktura(string numer)
        {
            // numer is compared exactly with the stored "N/year" text, not with the integer
            // number.
            SQLiteCommand com = new SQLiteCommand("SELECT COUNT(*) FROM `FAKTURY` WHERE `FAK_Number`=@numer", _connection);
            com.Parameters.Add("@numer", DbType.String).Value = numer;
            return Convert.ToInt64(com.ExecuteScalar()) > 0;
        }

        /// <summary>
        /// Kolejny numer faktury w bieżącym roku
        /// </summary>
        public int NumerKolejnejFaktury
        {
            get
            {
                // The next number is based on the current clock year, not on any invoice's year
                // field. With no invoices this year it gives 1, and with a highest number of 41 it
                // gives 42.
                SQLiteCommand com = new SQLiteCommand("SELECT MAX(`FAK_NumerFaktury`) FROM `FAKTURY` WHERE `FAK_Year`=@year", _connection);
                com.Parameters.Add("@year", DbType.Int32).Value = DateTime.Now.Year;
                object obj = com.ExecuteScalar();
                return (obj == null || obj is DBNull) ? 1 : Convert.ToInt32(obj) + 1;
            }
        }
    }
}
