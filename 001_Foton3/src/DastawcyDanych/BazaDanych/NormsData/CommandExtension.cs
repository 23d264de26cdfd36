/*
 * Executes an insert, then returns the rowid that SQLite assigned to the inserted row.
 */
using System.Data.SQLite;

namespace Foton3.DastawcyDanych.BazaDanych.NormsData
{
    public static class CommandExtension
    {
        public static long InsertValues(SQLiteCommand cmd)
        {
            cmd.ExecuteNonQuery();
            // Replaces the insert text, so the caller's command no longer holds the insert
            // afterwards.
            cmd.CommandText = "SELECT last_insert_rowid();";
            return (long)cmd.ExecuteScalar();        
        }

    }
   
}
