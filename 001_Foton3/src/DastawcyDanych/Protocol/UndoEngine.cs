/*
 * Keeps a stack of named SQLite savepoints on one connection, so edits can be rolled back step by
 * step. CreateNewUndoPoint runs SAVEPOINT and pushes an entry. Undo rolls back to a chosen entry
 * and drops it and every later one. CommitAll runs COMMIT and empties the stack, and Close chooses
 * between that and a full rollback. Each successful change raises ChangeUndoList with the new
 * count, while failures are logged and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
namespace Foton3.DastawcyDanych.Protocol
{
    public class UndoEngine
    {
        /// <summary>
        /// Ordered oldest first, so an index here is also the savepoint's depth on the connection.
        /// </summary>
        private List<UndoPoint> savePoints;
        /// <summary>
        /// Static, so the counter is shared by all instances and savepoint names do not repeat
        /// within the process.
        /// </summary>
        private static ulong undoPointID;
        public delegate void ChangeUndoListDelegate(int itemsCount);
        public event ChangeUndoListDelegate ChangeUndoList;
        private SQLiteConnection _connection;
        public UndoEngine(SQLiteConnection connection)
        {
            savePoints = new List<UndoPoint>();
            this._connection = connection;
        }

        public void Close(bool commit)
        {
            if (commit)
            {
                CommitAll();
            }
            else
            {
                // With an empty stack Undo(0) returns false and no rollback is issued.
                Undo(0);
            }
        }
        public bool CreateNewUndoPoint(string label)
        {
            UndoPoint undoPoint = new UndoPoint();
            // The name is built from the counter before it is incremented, so the first call gives
            // "undo0" and the next gives "undo1".
            undoPoint.name = "undo" + (undoPointID).ToString();
            undoPointID++;
            undoPoint.label = label;
            SQLiteCommand sqlCommand = null;
            try
            {
                sqlCommand = new SQLiteCommand();
                sqlCommand.CommandText = "SAVEPOINT " + undoPoint.name;
                sqlCommand.Connection = _connection;
                sqlCommand.ExecuteNonQuery();
                // The entry is pushed only after SAVEPOINT succeeds, so the list never names a
                // savepoint that the connection lacks.
                savePoints.Add(undoPoint);
                if (ChangeUndoList != null)
                {
                    ChangeUndoList(savePoints.Count);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("UndoEngine.CreateNewUndoPoint:" + ex.Message, true);
                return false;
            }
            finally
            {
                sqlCommand?.Dispose();
            }
        }
        public bool CommitAll()
        {
            SQLiteCommand sqlCommand = null;
            try
            {
                sqlCommand = new SQLiteCommand();
                sqlCommand.CommandText = "COMMIT";
                sqlCommand.Connection = _connection;
                sqlCommand.ExecuteNonQuery();
                // The list is cleared only when COMMIT succeeds; on failure the error is logged
                // and false is returned.
                savePoints.Clear();
                ChangeUndoList?.Invoke(savePoints.Count);
            }
            catch (Exception ex)
            {
                Logger.WriteError("UndoEngine.CommitAll:" + ex.Message, true);
                return false;
            }
            finally
            {
                sqlCommand?.Dispose();
            }
            return true;
        }

        public bool Undo(int index)
        {
            // Guards empty and out-of-range input, so UndoLast on an empty stack (index -1)
            // returns false.
            if (index < 0 || index >= savePoints.Count)
                return false;
            SQLiteCommand sqlCommand = null;
            try
            {
                sqlCommand = new SQLiteCommand();
                sqlCommand.Connection = _connection;
                sqlCommand.CommandText = "ROLLBACK TO SAVEPOINT " + savePoints[index].name;
                sqlCommand.ExecuteNonQuery();
                // Removes the target entry and all newer ones: with 5 entries and index 2, entries
                // 2 to 4 go and 2 remain.
                while (savePoints.Count > index)
                {
                    savePoints.RemoveAt(index);
                }
                if (ChangeUndoList != null)
                {
                    ChangeUndoList(savePoints.Count);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteError("UndoEngine.Undo:" + e.Message, true);
                return false;
            }
            finally
            {
                sqlCommand?.Dispose();
            }
        }

        public bool UndoAll()
        {
            return Undo(0);
        }

        public bool UndoLast()
        {
            // Rolls back to the newest savepoint, which undoes only the changes made since it was
            // created.
            return Undo(savePoints.Count - 1);
        }

        public List<string> GetUndoList()
        {
            List<string> list = new List<string>();
            // Builds a new list of labels, oldest first, so callers can't alter the internal stack
            // through it.
            for (int i = 0; i < savePoints.Count; i++)
            {
                list.Add(savePoints[i].label);
            }
            return list;
        }

        public bool CompareLastUndoText(string newString)
        {
            if (savePoints.Count > 0)
            {
                // Case-sensitive string equality on the newest label; an empty stack always gives
                // false.
                if (savePoints[savePoints.Count - 1].label == newString)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
