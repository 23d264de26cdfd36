/*
 * Shows the protocol's object tree and keeps its selection in step with
 * Program.protokol.ObiectTree.CurrentTREk_1_ID in both directions. LoadTree rebuilds the whole
 * view: a fixed DEFINITION node first, then the nodes that GetNodsChildFor returns, added
 * recursively from parent 0, and afterwards it selects the current id again. The context menu
 * handlers change the protocol first and then call LoadTree. Copy stores a whole branch with its
 * table rows and report settings in a static clipboard, and paste rebuilds that branch under the
 * selected object after opening a single undo point.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.navigationBar
{
    /// <summary>
    /// Drzewo obiektów protokołu w pasku nawigacji. Pierwszy węzeł to strona definicji protokołu.
    /// </summary>
    public partial class obiektTreeView : UserControl
    {
        /// <summary>
        /// Serves as the node key, which Nodes.Find searches by, and also as the lookup key for the
        /// node's localized text.
        /// </summary>
        private const string DEFINITION = "DEFINITION";
        /// <summary>
        /// Skopiowana gałąź, wspólna dla wszystkich protokołów otwieranych w programie.
        /// </summary>
        private static treeClipboardStructureClass schowek;
        /// <summary>
        /// True only while ZaznaczWezel changes the selection, so a selection made from the
        /// protocol side is not written back.
        /// </summary>
        private bool zmianaZProtokolu = false;

        public obiektTreeView()
        {
            InitializeComponent();
            foreach (TreeElements typ in Enum.GetValues(typeof(TreeElements)))
            {
                // Images are keyed by enum name, and types with no resource image are simply
                // skipped. ImageList scales the added images to its 16×16 size.
                Image img = foton3.resource.Zasoby.LoadImage("TreeViewObject._32." + typ.ToString() + ".png");
                if (img != null)
                    imageList1.Images.Add(typ.ToString(), img);
            }
            LoadLang();
            LoadTree();
            // Any change of the current object elsewhere moves the selection here.
            Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += ObiectTree_ChangeCurrentTREk_1_ID;
        }

        public void LoadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            foreach (ToolStripItem item in contextMenu.Items)
                item.Text = Program.interfaceLang.ReadString(this.Name, item.Name, item.Name);
            // Only the DEFINITION node is renamed, because the other nodes get their text from the
            // protocol.
            if (treeView1.Nodes.ContainsKey(DEFINITION))
                treeView1.Nodes[DEFINITION].Text = Program.interfaceLang.ReadString(this.Name, DEFINITION, DEFINITION);
        }

        /// <summary>
        /// Po cofnięciu zmian drzewo i bieżący widok są wczytywane ponownie z protokołu.
        /// </summary>
        public void ReloadAfterUndo()
        {
            LoadTree();
            // When oknoDziecka is null, only the tree is reloaded.
            Program.mainForm.kontrolkaChild.oknoDziecka?.RefreshAfterUndo();
        }

        private void LoadTree()
        {
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            // DEFINITION is always added first, so it sits at index 0 of the top level; the
            // position math in menuAdd_Click and menuDelete_Click relies on this.
            treeView1.Nodes.Add(DEFINITION, Program.interfaceLang.ReadString(this.Name, DEFINITION, DEFINITION));
            AddChildren(treeView1.Nodes, 0);
            treeView1.ExpandAll();
            treeView1.EndUpdate();
            // Clearing the nodes drops the selection, so the current id is searched for again by
            // node Name.
            ZaznaczWezel(Program.protokol.ObiectTree.CurrentTREk_1_ID);
        }

        private void AddChildren(TreeNodeCollection nody, long parentId)
        {
            // Each node carries its TreeObject in Tag. Top-level objects are the children of 0,
            // and the recursion stops at objects that have no children.
            foreach (TreeNode nod in Program.protokol.ObiectTree.GetNodsChildFor(parentId))
            {
                nody.Add(nod);
                AddChildren(nod.Nodes, ((ProtocolClassTree.TreeObject)nod.Tag).TREk_1_ID);
            }
        }

        private void ZaznaczWezel(string klucz)
        {
            zmianaZProtokolu = true;
            // Find searches every level. A null or unknown key clears the selection, so DEFINITION
            // is not selected when nothing is current.
            TreeNode[] nody = klucz == null ? new TreeNode[0] : treeView1.Nodes.Find(klucz, true);
            treeView1.SelectedNode = nody.Length > 0 ? nody[0] : null;
            zmianaZProtokolu = false;
        }

        private void ObiectTree_ChangeCurrentTREk_1_ID(ProtocolClassTree.TreeObject currentObject)
        {
            ZaznaczWezel(Program.protokol.ObiectTree.CurrentTREk_1_ID);
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click also selects the node, so the context menu acts on the clicked node;
            // only a left click makes it the current object.
            treeView1.SelectedNode = e.Node;
            if (e.Button == MouseButtons.Left)
                Program.protokol.ObiectTree.CurrentTREk_1_ID = e.Node.Name;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Mouse clicks are handled in NodeMouseClick, so here only keyboard navigation changes
            // the current object. Choosing DEFINITION this way sets the id to "DEFINITION".
            if (!zmianaZProtokolu && e.Action == TreeViewAction.ByKeyboard)
                Program.protokol.ObiectTree.CurrentTREk_1_ID = e.Node.Name;
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            menuEdit_Click(sender, e);
        }

        private ProtocolClassTree.TreeObject Zaznaczony
        {
            // Null both when nothing is selected and for DEFINITION, whose Tag is not a
            // TreeObject, so the menu treats DEFINITION as no selection.
            get { return treeView1.SelectedNode?.Tag as ProtocolClassTree.TreeObject; }
        }

        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            menuEdit.Enabled = menuDelete.Enabled = menuCopy.Enabled = Zaznaczony != null;
            menuPaste.Enabled = schowek != null;
        }

        private void menuAdd_Click(object sender, EventArgs e)
        {
            long parentId = Zaznaczony == null ? 0 : Zaznaczony.TREk_1_ID;
            // With no selection the count of top-level nodes includes DEFINITION. For DEFINITION
            // plus three objects the position is 3, just after the last object; under a selected
            // node the new child goes after its existing children.
            int pozycja = Zaznaczony == null ? treeView1.Nodes.Count - 1 : treeView1.SelectedNode.Nodes.Count;
            long id = Program.protokol.ObiectTree.AddChild(parentId, Program.protokol.ObiectTree.InterfaceElementTyp(TreeElements.Obiect), pozycja, TreeElements.Obiect,
                Program.interfaceLang.ReadString("Undo", "AddTreeObject", "AddTreeObject"));
            // Anulowanie edycji nowego elementu cofa jego dodanie.
            if (!frmEditTreeObject.EditObject((int)id, Cursor.Position))
                Program.protokol.UNDORollbackLast();
            // The tree is reloaded after an edit or a rollback, and the new id becomes current
            // only if the object survived.
            LoadTree();
            if (Program.protokol.ObiectTree.GetObjectFromTree(id) != null)
                Program.protokol.ObiectTree.CurrentTREk_1_ID = id.ToString();
        }

        private void menuEdit_Click(object sender, EventArgs e)
        {
            if (Zaznaczony == null)
                return;
            // The tree is rebuilt only when the edit dialog returns true.
            if (frmEditTreeObject.EditObject((int)Zaznaczony.TREk_1_ID, Cursor.Position))
                LoadTree();
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            ProtocolClassTree.TreeObject obiekt = Zaznaczony;
            if (obiekt == null || KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "confirmDelete", "confirmDelete").Replace("%1%", obiekt.name),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // Top-level objects share their collection with DEFINITION, so a node at index 1 there
            // is position 0 among its siblings.
            int pozycja = treeView1.SelectedNode.Index - (obiekt.OwnerID == 0 ? 1 : 0);
            // Usunięcie elementu pokazywanego (lub jego przodka) zamyka jego widok.
            TreeNode[] aktualny = treeView1.Nodes.Find(Program.protokol.ObiectTree.CurrentTREk_1_ID ?? DEFINITION, true);
            // When nothing is current the search falls back to DEFINITION, which never equals a
            // selected object, so the current id is kept.
            for (TreeNode nod = aktualny.Length > 0 ? aktualny[0] : null; nod != null; nod = nod.Parent)
                if (nod == treeView1.SelectedNode)
                    Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
            Program.protokol.ObiectTree.DeleteObiect(obiekt.TREk_1_ID, (int)obiekt.OwnerID, pozycja,
                Program.interfaceLang.ReadString("Undo", "DeleteTreeObject", "DeleteTreeObject").Replace("%1%", obiekt.name));
            LoadTree();
        }

        private void menuCopy_Click(object sender, EventArgs e)
        {
            if (Zaznaczony == null)
                return;
            // The clipboard is static, so every instance shares it. It holds a snapshot, and later
            // changes to the source branch do not reach it.
            schowek = new treeClipboardStructureClass();
            schowek.root = Kopiuj(treeView1.SelectedNode, -1);
        }

        private treeClipboardStructureClass.Element Kopiuj(TreeNode nod, long parentId)
        {
            ProtocolClassTree.TreeObject obiekt = (ProtocolClassTree.TreeObject)nod.Tag;
            treeClipboardStructureClass.Element element = new treeClipboardStructureClass.Element(parentId, obiekt);
            // Every table the protocol knows is checked for this object. Tables with no rows and
            // empty or missing settings are left out.
            foreach (TableAndElements tabela in Program.protokol.TableAndProtocolElements.TableList())
            {
                DataTable wyniki = Program.protokol.TableAndProtocolElements.LoadFullTable(tabela, obiekt.TREk_1_ID);
                if (wyniki.Rows.Count > 0)
                    element.wyniki.Add(tabela, wyniki);
                DataTable ustawienia = Program.protokol.ustawienia.getAllCustomValues(tabela.ToString(), obiekt.TREk_1_ID.ToString());
                if (ustawienia != null && ustawienia.Rows.Count > 0)
                    element.raportSettings.Add(tabela, ustawienia);
            }
            foreach (TreeNode dziecko in nod.Nodes)
                element.Children.Add(Kopiuj(dziecko, obiekt.TREk_1_ID));
            return element;
        }

        private void menuPaste_Click(object sender, EventArgs e)
        {
            if (schowek == null)
                return;
            // One undo point is opened before the whole recursive paste starts.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "PasteTreeObject", "PasteTreeObject").Replace("%1%", schowek.root.obiekt.name));
            // With no selection, or with DEFINITION selected, the branch is pasted at the top
            // level (parent 0).
            long id = Wklej(schowek.root, Zaznaczony == null ? 0 : Zaznaczony.TREk_1_ID);
            LoadTree();
            Program.protokol.ObiectTree.CurrentTREk_1_ID = id.ToString();
        }

        private long Wklej(treeClipboardStructureClass.Element element, long parentId)
        {
            ProtocolClassTree.TreeObject obiekt = element.obiekt;
            long id = Program.protokol.ObiectTree.AddChild(parentId, obiekt.name, 0, obiekt.Typ, obiekt.description, obiekt.nextDataTest);
            foreach (var wyniki in element.wyniki)
            {
                // tabela powstaje przy pierwszym użyciu, gdy wklejamy do innego protokołu
                DastawcyDanych.Protocol.Table.ProtocolTableBase.CreateProtocolTable(wyniki.Key, id);
                // A copy is passed so the clipboard's tables stay unchanged for later pastes.
                Program.protokol.TableAndProtocolElements.AddRow(id, wyniki.Key, wyniki.Value.Copy(), null);
            }
            foreach (var ustawienia in element.raportSettings)
                foreach (DataRow wiersz in ustawienia.Value.Rows)
                    Program.protokol.ustawienia.SetValue(wiersz["SET_Key"].ToString().Replace(ustawienia.Key.ToString() + "." + obiekt.TREk_1_ID.ToString() + ".",
                        ustawienia.Key.ToString() + "." + id.ToString() + "."), wiersz["SET_Value"].ToString());
            foreach (treeClipboardStructureClass.Element dziecko in element.Children)
                Wklej(dziecko, id);
            return id;
        }
    }
}
