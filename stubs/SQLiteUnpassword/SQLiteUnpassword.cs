// Stand-in for the SQLiteUnpassword library (removes the password of old encrypted SQLite files before import):
// the legacy encryption codec is not available, so Unpassword only tells whether the file already opens as plain
// SQLite, and changes nothing.
using System;
using System.Data.SQLite;

namespace SQLiteUnpassword
{
    public static class SQLiteUnpassword
    {
        /// <summary>
        /// true when the file opens as plain (unencrypted) SQLite, false otherwise; the file is not changed.
        /// </summary>
        public static bool Unpassword(string dbFile, string exeDirectory)
        {
            try
            {
                using (SQLiteConnection polaczenie = new SQLiteConnection("Data Source=" + dbFile + ";FailIfMissing=True;Pooling=False;Read Only=True"))
                {
                    polaczenie.Open();
                    using (SQLiteCommand polecenie = new SQLiteCommand("SELECT count(*) FROM sqlite_master", polaczenie))
                        polecenie.ExecuteScalar();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
