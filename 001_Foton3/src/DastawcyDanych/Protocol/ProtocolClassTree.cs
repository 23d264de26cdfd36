/*
 * Keeps a protocol's object tree in the Tree table through the owning classProtokol, which runs
 * all SQL, records undo points and is flagged as modified after each change. Rows are read with
 * Select and mapped to TreeObject by RowToObject. They are returned as single objects, as TreeNode
 * arrays for a view, or as root-first paths. Siblings are ordered by TRE_Index, and Insert and
 * DeleteObiect shift neighbouring indexes so the order keeps no gaps. CurrentTREk_1_ID holds the
 * selected element as text and turns assignments into ChangeCurrentTREk_1_ID or TreeOnClick
 * events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Foton3.DastawcyDanych.Protocol
{
    /// <summary>
    /// Drzewo obiektów protokołu, zapisane w tabeli `Tree` pliku protokołu.
    /// Pierwsze siedem kolumn ma ten sam układ co tabela `Tree` starszej wersji programu.
    /// </summary>
    public class ProtocolClassTree
    {
        /// <summary>
        /// Element drzewa. Serializowany przy kopiowaniu gałęzi do schowka.
        /// </summary>
        [Serializable]
        public class TreeObject
        {
            public long TREk_1_ID;
            public TreeElements Typ;
            public string name;
            public string description;
            public string nextDataTest;
            /// <summary>
            /// ID elementu nadrzędnego, 0 dla elementów głównych
            /// </summary>
            public long OwnerID;
        }

        public delegate void TreeChangeCurrentEventHandler(TreeObject currentObject);

        /// <summary>
        /// Zmiana aktualnego elementu: null zamyka widok, TREk_1_ID=-1 to strona definicji protokołu.
        /// </summary>
        public event TreeChangeCurrentEventHandler ChangeCurrentTREk_1_ID;

        /// <summary>
        /// Ponowne kliknięcie aktualnego elementu, sender to ID elementu (int).
        /// </summary>
        public event EventHandler TreeOnClick;

        private classProtokol owner;
        private string _currentTREk_1_ID = null;

        public ProtocolClassTree(classProtokol _owner, bool createDefaultTreeStructure)
        {
            owner = _owner;
            SQLiteCommand polecenie = new SQLiteCommand();
            polecenie.CommandText = "CREATE TABLE IF NOT EXISTS `Tree` (`TREk_1_ID` INTEGER PRIMARY KEY AUTOINCREMENT, `TRE_PARENcid` INTEGER, `TRE_GFXn` INTEGER, `TRE_Index` INTEGER, `TRE_Text` TEXT, `TRE_WHERE` TEXT, `TRE_WHEN` TEXT, `TRE_Typ` INTEGER);";
            // A failed table creation stops construction with an exception, so no instance exists
            // without a Tree table.
            if (!owner.CreateTable(polecenie, "PROGRAM"))
                throw new Exception("ProtocolClassTree: Error in create table Tree");
            // domyślna struktura nowego protokołu: jeden element główny o ID 1
            if (createDefaultTreeStructure)
                AddChild(0, InterfaceElementTyp(TreeElements.ROOT), 0, TreeElements.ROOT, null);
        }

        /// <summary>
        /// Wersja 1 protokołu nie zapisywała typu elementu drzewa.
        /// </summary>
        public bool UpdateStructure(int fromVersion)
        {
            // Only version 1 needs a change: the added TRE_Typ column gives every existing row the
            // HOME type. Any other version counts as current and returns true.
            if (fromVersion == 1)
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "ALTER TABLE `Tree` ADD COLUMN `TRE_Typ` INTEGER DEFAULT " + ((int)TreeElements.HOME).ToString() + ";";
                return owner.ExecuteNonQuery(cmd);
            }
            return true;
        }

        #region Odczyt
        private TreeObject RowToObject(DataRow row)
        {
            TreeObject obiekt = new TreeObject();
            obiekt.TREk_1_ID = Convert.ToInt64(row["TREk_1_ID"]);
            obiekt.OwnerID = Convert.ToInt64(row["TRE_PARENcid"]);
            obiekt.name = row["TRE_Text"].ToString();
            obiekt.description = row["TRE_WHERE"].ToString();
            // A NULL or non-text TRE_WHEN becomes null, and a NULL type is read as HOME, matching
            // the default of the upgraded column. TRE_GFXn and TRE_Index are not carried into the
            // object.
            obiekt.nextDataTest = row["TRE_WHEN"] is string ? (string)row["TRE_WHEN"] : null;
            obiekt.Typ = row["TRE_Typ"] is DBNull ? TreeElements.HOME : (TreeElements)Convert.ToInt32(row["TRE_Typ"]);
            return obiekt;
        }

        private DataTable Select(string where, long id)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // The where fragment is pasted into the SQL and must refer to its value as @id.
            // Ordering by TRE_Index and then by ID keeps siblings with equal indexes in a fixed
            // order.
            cmd.CommandText = "SELECT * FROM `Tree` WHERE " + where + " ORDER BY `TRE_Index`,`TREk_1_ID`";
            cmd.Parameters.Add("@id", DbType.Int64).Value = id;
            DataTable tabela = new DataTable();
            owner.Execute(cmd, tabela);
            cmd.Dispose();
            return tabela;
        }

        public TreeObject GetObjectFromTree(long TREk_1_ID)
        {
            DataTable tabela = Select("`TREk_1_ID`=@id", TREk_1_ID);
            // Returns null when no row has this ID.
            if (tabela.Rows.Count == 0)
                return null;
            return RowToObject(tabela.Rows[0]);
        }

        /// <summary>
        /// Węzły dzieci elementu: Name = ID, Text = nazwa, Tag = TreeObject, ImageKey = typ.
        /// </summary>
        public TreeNode[] GetNodsChildFor(long parentId)
        {
            DataTable tabela = Select("`TRE_PARENcid`=@id", parentId);
            // An element with no children gives an empty array, never null.
            TreeNode[] nody = new TreeNode[tabela.Rows.Count];
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                TreeObject obiekt = RowToObject(tabela.Rows[i]);
                nody[i] = new TreeNode(obiekt.name);
                nody[i].Name = obiekt.TREk_1_ID.ToString();
                nody[i].Tag = obiekt;
                nody[i].ImageKey = obiekt.Typ.ToString();
                nody[i].SelectedImageKey = nody[i].ImageKey;
            }
            return nody;
        }

        /// <summary>
        /// Ścieżka od elementu głównego do wskazanego elementu (włącznie).
        /// </summary>
        public List<TreeObject> GetFullPathTo(long TREk_1_ID)
        {
            List<TreeObject> sciezka = new List<TreeObject>();
            TreeObject obiekt = GetObjectFromTree(TREk_1_ID);
            // Walks up through OwnerID until it reaches 0 or an ID with no row. Each element is
            // inserted at the front so the root comes first: for 5 under 3 under 1 the list is 1,
            // 3, 5. An unknown ID gives an empty list.
            while (obiekt != null)
            {
                sciezka.Insert(0, obiekt);
                obiekt = obiekt.OwnerID > 0 ? GetObjectFromTree(obiekt.OwnerID) : null;
            }
            return sciezka;
        }

        public string GetFullStringPathTo(long TREk_1_ID)
        {
            List<string> nazwy = GetFullPathTo(TREk_1_ID).ConvertAll(o => o.name);
            // With Building, Floor and Room on the path the result is "Building / Floor / Room";
            // an unknown ID gives an empty string.
            return string.Join(" / ", nazwy.ToArray());
        }

        public long GetElementsCount()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM `Tree`";
            object ile = owner.ExecuteScalar(cmd);
            // Any result that is not a long counts as 0.
            return ile is long ? (long)ile : 0;
        }

        /// <summary>
        /// Data kolejnego badania elementu, a gdy jej nie ma - najbliższego elementu nadrzędnego, który ją ma.
        /// </summary>
        public string GetNextDataTestFromTree(long ownerId)
        {
            List<TreeObject> sciezka = GetFullPathTo(ownerId);
            // Searches from the element itself toward the root, so the nearest non-empty date
            // wins. If element 5 has none and its parent 3 has one, 3's date is returned; the
            // result is null when no element on the path has one.
            for (int i = sciezka.Count - 1; i >= 0; i--)
                if (!string.IsNullOrEmpty(sciezka[i].nextDataTest))
                    return sciezka[i].nextDataTest;
            return null;
        }

        public bool AnyElementsHasIndywidualDataNextTest()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // Rows with NULL in TRE_WHEN are not counted, because comparing NULL with '' is not
            // true in SQL.
            cmd.CommandText = "SELECT COUNT(*) FROM `Tree` WHERE `TRE_WHEN`<>''";
            object ile = owner.ExecuteScalar(cmd);
            return ile is long && (long)ile > 0;
        }

        public string InterfaceElementTyp(TreeElements typ)
        {
            // Falls back to the enum name when the language file has no entry for it.
            return Program.interfaceLang.ReadString("TreeElements", typ.ToString(), typ.ToString());
        }

        public string InterfaceElementDescription(TreeElements typ)
        {
            return Program.interfaceLang.ReadStringFromValue("TreeElements", typ.ToString(), "description", "");
        }
        #endregion

        #region Aktualny element
        /// <summary>
        /// "DEFINITION" - strona definicji, null - brak, inaczej ID elementu.
        /// Ponowne ustawienie tego samego elementu zgłasza TreeOnClick.
        /// </summary>
        public string CurrentTREk_1_ID
        {
            get { return _currentTREk_1_ID; }
            set
            {
                // Assigning the current value again fires TreeOnClick instead of a change, and
                // only for numeric IDs, so re-selecting "DEFINITION" or null raises nothing. The
                // ID is passed as an int sender.
                if (value == _currentTREk_1_ID)
                {
                    long id;
                    if (TreeOnClick != null && long.TryParse(value, out id))
                        TreeOnClick((int)id, EventArgs.Empty);
                    return;
                }
                // The new value is stored before checking for subscribers, so it is kept even when
                // nobody listens.
                _currentTREk_1_ID = value;
                if (ChangeCurrentTREk_1_ID == null)
                    return;
                if (value == null)
                    ChangeCurrentTREk_1_ID(null);
                else if (value == "DEFINITION")
                    ChangeCurrentTREk_1_ID(new TreeObject() { TREk_1_ID = -1, name = value });
                else
                    ChangeCurrentTREk_1_ID(GetObjectFromTree(long.Parse(value)));
            }
        }
        #endregion

        #region Zmiany
        /// <summary>
        /// Dodaje element na wskazanej pozycji wśród dzieci elementu nadrzędnego.
        /// </summary>
        public long AddChild(long parent, string name, int position, TreeElements typ, string undo)
        {
            // Inserts at the given position with graphic number 0 and no place or date.
            return Insert(parent, name, 0, position, typ, null, null, undo);
        }

        /// <summary>
        /// Dodaje element na końcu listy dzieci (format starszej wersji: numer grafiki, miejsce, termin).
        /// </summary>
        public long AddChild(long parent, string text, int gfx, TreeElements typ, string where, string when, string undo = null)
        {
            // Index -1 tells Insert to append after the existing children.
            return Insert(parent, text, gfx, -1, typ, where, when, undo);
        }

        private long Insert(long parent, string text, int gfx, int index, TreeElements typ, string where, string when, string undo)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            // For index 0 or more, the siblings at that index and after are first moved down one
            // place: children at 0, 1, 2 with a new one at 1 end as 0, new 1, 2, 3. For index
            // below 0, the new index equals the current child count, which is the end while
            // indexes run 0..n-1. The last statement returns the new row ID.
            cmd.CommandText = (index < 0 ? "" : "UPDATE `Tree` SET `TRE_Index`=`TRE_Index`+1 WHERE `TRE_PARENcid`=@parent AND `TRE_Index`>=@index;")
                + "INSERT INTO `Tree` (`TRE_PARENcid`,`TRE_GFXn`,`TRE_Index`,`TRE_Text`,`TRE_WHERE`,`TRE_WHEN`,`TRE_Typ`) VALUES (@parent,@gfx,"
                + (index < 0 ? "(SELECT COUNT(*) FROM `Tree` WHERE `TRE_PARENcid`=@parent)" : "@index")
                + ",@text,@where,@when,@typ);SELECT last_insert_rowid();";
            cmd.Parameters.Add("@parent", DbType.Int64).Value = parent;
            cmd.Parameters.Add("@gfx", DbType.Int32).Value = gfx;
            cmd.Parameters.Add("@index", DbType.Int32).Value = index;
            cmd.Parameters.Add("@text", DbType.String).Value = text;
            cmd.Parameters.Add("@where", DbType.String).Value = where;
            cmd.Parameters.Add("@when", DbType.String).Value = when;
            cmd.Parameters.Add("@typ", DbType.Int32).Value = (int)typ;
            object id;
            // The undo label goes to WykonajPolecenie with the command. The ID it returns is used
            // only when it is a long; otherwise the method returns -1.
            owner.WykonajPolecenie(cmd, undo, out id);
            cmd.Dispose();
            owner.isModified = true;
            return id is long ? (long)id : -1;
        }

        /// <summary>
        /// Usuwa element wraz z gałęzią i jej pomiarami; elementy rodzeństwa za pozycją index przesuwają się o jedną w górę.
        /// </summary>
        public void DeleteObiect(long TREk_1_ID, int parent, int index, string undo)
        {
            // The recursive query collects the element and all its descendants, e.g. 5 plus its
            // children 7 and 8 and theirs, and each statement below reuses it.
            const string galaz = "WITH RECURSIVE `sub`(`id`) AS (SELECT @id UNION ALL SELECT `TREk_1_ID` FROM `Tree`,`sub` WHERE `TRE_PARENcid`=`sub`.`id`) ";
            // The undo point is set only when a label is given, and it comes before any row is
            // removed.
            if (!string.IsNullOrEmpty(undo))
                owner.UNDOSetNewPoint(undo);
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Parameters.Add("@id", DbType.Int64).Value = TREk_1_ID;
            cmd.Parameters.Add("@parent", DbType.Int64).Value = parent;
            cmd.Parameters.Add("@index", DbType.Int32).Value = index;
            // Measurement rows are deleted first, from every table listed by
            // TableAndProtocolElements, by TAB_TreID. The recursive query finds descendants
            // through Tree, so once the tree rows are gone the branch could no longer be found.
            foreach (TableAndElements tabela in owner.TableAndProtocolElements.TableList())
            {
                cmd.CommandText = galaz + "DELETE FROM `" + tabela.ToString() + "` WHERE `TAB_TreID` IN (SELECT `id` FROM `sub`);";
                owner.ExecuteNonQuery(cmd);
            }
            cmd.CommandText = galaz + "DELETE FROM `Tree` WHERE `TREk_1_ID` IN (SELECT `id` FROM `sub`);";
            owner.ExecuteNonQuery(cmd);
            // Closes the gap among the remaining siblings: with indexes 0..3 and index 1 removed,
            // 2 and 3 become 1 and 2.
            cmd.CommandText = "UPDATE `Tree` SET `TRE_Index`=`TRE_Index`-1 WHERE `TRE_PARENcid`=@parent AND `TRE_Index`>@index;";
            owner.ExecuteNonQuery(cmd);
            cmd.Dispose();
            owner.isModified = true;
        }

        /// <summary>
        /// Zapis nazwy, opisu, daty kolejnego badania i typu elementu.
        /// </summary>
        public void EditMainPropertyChild(long TREk_1_ID, string name, string description, string nextDateTest, TreeElements typ)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "UPDATE `Tree` SET `TRE_Text`=@text,`TRE_WHERE`=@where,`TRE_WHEN`=@when,`TRE_Typ`=@typ WHERE `TREk_1_ID`=@id;";
            cmd.Parameters.Add("@id", DbType.Int64).Value = TREk_1_ID;
            cmd.Parameters.Add("@text", DbType.String).Value = name;
            cmd.Parameters.Add("@where", DbType.String).Value = description;
            cmd.Parameters.Add("@when", DbType.String).Value = nextDateTest;
            cmd.Parameters.Add("@typ", DbType.Int32).Value = (int)typ;
            // Runs through owner.Execute with a localized undo label in which %1% is replaced by
            // the new name.
            owner.Execute(cmd, Program.interfaceLang.ReadString("Undo", "EditTreeObject", "EditTreeObject").Replace("%1%", name));
            cmd.Dispose();
            owner.isModified = true;
        }
        #endregion
    }
}
