/*
 * Handlers for the main form's table-editing ribbon: adding data and title rows, delete, copy,
 * cut, paste, moving rows up or down, and duplicating rows. Each one checks that formaZTabela is
 * set and then forwards the request to a method on it, so no table is changed when it is null. The
 * add-row handlers take the row count either from the ribbon button itself (one row) or from the
 * drop-down that addRowSubMenu_Opening rebuilds on every opening. The paste button's Enabled state
 * follows the clipboard through the clipboard-viewer messages handled in WndProc. Checkbox options
 * for paste and for row duplication are stored in userProgramSetting when changed and read back
 * from it.
 */
using System;
using System.Windows.Forms;
using Foton3;
using ComponentFactory.Krypton.Toolkit;
using Foton3.KontrolkiGlowne;
using Foton3.DastawcyDanych.BazaDanych;
using ComponentFactory.Krypton.Ribbon;
using System.ComponentModel;
using Foton3.DastawcyDanych.BazaDanych.NormsData;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;

namespace Foton3
{
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Rebuilds the drop-down of an add-row ribbon button each time it opens, choosing the
        /// click handler by matching the caller's Tag against the Tags of buttonAddNewRow,
        /// buttonAddNewDataRowAfter and buttonAddNewDataRowBefore. If the caller matches none of
        /// them, the menu is left as it was.
        /// </summary>
        void addRowSubMenu_Opening(object sender, CancelEventArgs e)
        {
            // Continues only when the menu was opened from a ribbon group button, because the
            // button's captions and image are used to build the items.
            if (sender is KryptonContextMenu && ((KryptonContextMenu)sender).Caller is KryptonRibbonGroupButton)
            {
                KryptonContextMenu contextMenu = (KryptonContextMenu)sender;
                if (contextMenu.Caller is KryptonRibbonGroupButton)
                {
                    KryptonRibbonGroupButton ribbonButton = (KryptonRibbonGroupButton)contextMenu.Caller;
                    // Buttons are matched by their Tag text, not by reference.
                    if (ribbonButton.Tag.ToString() == buttonAddNewRow.Tag.ToString())
                    {
                        // The old items are discarded before new ones are added, so repeated
                        // openings do not stack copies or subscribe handlers twice on the same
                        // item.
                        contextMenu.Items.Clear();
                        // Everything goes into a single group at Items[0]; the click handlers
                        // later look up the clicked item's position inside that group.
                        contextMenu.Items.Add(new KryptonContextMenuItems());
                        ((KryptonContextMenuItems)contextMenu.Items[0]).StandardStyle = false;

                        // The first three items are the fixed counts 2, 5 and 10, in that order,
                        // and the click handler maps their positions 0, 1 and 2 to those counts,
                        // so changing the order here changes the number of rows added.
                        KryptonContextMenuItem item = new KryptonContextMenuItem();
                        // ExtraText carries the button caption and Text the short multiplier,
                        // drawn near and far by the two alignment settings below.
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x2";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        // Subscribing after Add instead of before, as in the x5 and x10 items,
                        // makes no difference, because the handler only runs on a later click.
                        item.Click += AddNewRow_Click;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);

                        item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x5";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRow_Click;

                        item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x10";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRow_Click;

                        // The fourth item has no multiplier; it lands at position 3, which reaches
                        // the default branch of the handler and asks for the count in a dialog.
                        item = new KryptonContextMenuItem();
                        item.Text = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2 + "...";
                        item.Image = ribbonButton.ImageLarge;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRow_Click;
                    }
                    else if (ribbonButton.Tag.ToString() == buttonAddNewDataRowAfter.Tag.ToString())
                    {
                        // Same layout as the plain add-row menu; only the click handler differs,
                        // inserting after the current row.
                        contextMenu.Items.Clear();
                        contextMenu.Items.Add(new KryptonContextMenuItems());
                        ((KryptonContextMenuItems)contextMenu.Items[0]).StandardStyle = false;

                        KryptonContextMenuItem item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x2";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        item.Click += AddNewRowAfter_Click;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);

                        item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x5";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRowAfter_Click;

                        item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x10";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRowAfter_Click;

                        item = new KryptonContextMenuItem();
                        item.Text = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2 + "...";
                        item.Image = ribbonButton.ImageLarge;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRowAfter_Click;
                    }
                    else if (ribbonButton.Tag.ToString() == buttonAddNewDataRowBefore.Tag.ToString())
                    {
                        // Same layout again, wired to the handler that inserts before the current
                        // row.
                        contextMenu.Items.Clear();
                        contextMenu.Items.Add(new KryptonContextMenuItems());
                        ((KryptonContextMenuItems)contextMenu.Items[0]).StandardStyle = false;

                        KryptonContextMenuItem item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x2";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        item.Click += AddNewRowBefore_Click;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);

                        item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x5";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRowBefore_Click;

                        item = new KryptonContextMenuItem();
                        item.ExtraText = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2;
                        item.Text = " x10";
                        item.Image = ribbonButton.ImageLarge;
                        item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRowBefore_Click;

                        item = new KryptonContextMenuItem();
                        item.Text = ribbonButton.TextLine1 + " " + ribbonButton.TextLine2 + "...";
                        item.Image = ribbonButton.ImageLarge;
                        ((KryptonContextMenuItems)contextMenu.Items[0]).Items.Add(item);
                        item.Click += AddNewRowBefore_Click;
                    }
                }
            }
        }

        /// <summary>
        /// Adds data rows at the end of the table. A click on the ribbon button itself adds one
        /// row, while a menu item adds 2, 5 or 10 rows or a number entered by the user. Nothing
        /// happens while gettingNormsCrashed is set.
        /// </summary>
        void AddNewRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null || ProgramNormsDataHandler.gettingNormsCrashed) { return; }

            if (sender is KryptonRibbonGroupButton)
            {
                formaZTabela.AddNewDataRowInEndTable(1);
            }
            else if (sender is KryptonContextMenuItem)
            {
                // IndexOf gives the clicked item's position in the group built by
                // addRowSubMenu_Opening; an item not found there returns -1, which also falls into
                // the default branch.
                int index = ((KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
                switch (index)
                {
                    case 0: formaZTabela.AddNewDataRowInEndTable(2); break;
                    case 1: formaZTabela.AddNewDataRowInEndTable(5); break;
                    case 2: formaZTabela.AddNewDataRowInEndTable(10); break;
                    default:
                        // Passed by ref, so the dialog can replace it; the value is used only when
                        // SetIlosc returns true, and a cancelled dialog adds nothing.
                        int ilosc = 11; //wiekszy niz trzeba
                        bool fiksedCount = false;
                        // For TableF01 protocols the third argument of SetIlosc is true; the other
                        // add-row handlers always pass false.
                        if (formaZTabela.protocolTable.TypProtokolu == Foton3.DastawcyDanych.Protocol.TableAndElements.TableF01)
                        {
                            fiksedCount = true;
                        }
                        // The clicked item's Text becomes the dialog text; for this item it is the
                        // button caption followed by "...".
                        if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text, fiksedCount))
                        {
                            formaZTabela.AddNewDataRowInEndTable(ilosc);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same count mapping as AddNewRow_Click (button 1; items 2, 5, 10 or dialog), but rows go
        /// after the current row and the dialog is never given the fixed-count flag.
        /// </summary>
        void AddNewRowAfter_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null || ProgramNormsDataHandler.gettingNormsCrashed) { return; }

            if (sender is KryptonRibbonGroupButton)
            {
                formaZTabela.AddNewDataRowAfterCurrentRow(1);
            }
            else if (sender is KryptonContextMenuItem)
            {
                // Positions come from addRowSubMenu as well, and the opening handler builds the
                // after-row menu in the same order, so position 1 still means 5 rows.
                int index = ((KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
                switch (index)
                {
                    case 0: formaZTabela.AddNewDataRowAfterCurrentRow(2); break;
                    case 1: formaZTabela.AddNewDataRowAfterCurrentRow(5); break;
                    case 2: formaZTabela.AddNewDataRowAfterCurrentRow(10); break;
                    default:
                        int ilosc = 11; //wiekszy niz trzeba
                        if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text, false))
                        {
                            formaZTabela.AddNewDataRowAfterCurrentRow(ilosc);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors AddNewRowAfter_Click, inserting before the current row; for example the x10 item
        /// sits at position 2 and calls AddNewDataRowBeforeCurrentRow(10).
        /// </summary>
        void AddNewRowBefore_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null || ProgramNormsDataHandler.gettingNormsCrashed) { return; }

            if (sender is KryptonRibbonGroupButton)
            {
                formaZTabela.AddNewDataRowBeforeCurrentRow(1);
            }
            else if (sender is KryptonContextMenuItem)
            {
                int index = ((KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
                switch (index)
                {
                    case 0: formaZTabela.AddNewDataRowBeforeCurrentRow(2); break;
                    case 1: formaZTabela.AddNewDataRowBeforeCurrentRow(5); break;
                    case 2: formaZTabela.AddNewDataRowBeforeCurrentRow(10); break;
                    default:
                        int ilosc = 11; //wiekszy niz trzeba
                        if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text, false))
                        {
                            formaZTabela.AddNewDataRowBeforeCurrentRow(ilosc);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Title-row handlers skip the gettingNormsCrashed check that the data-row handlers make
        /// and add exactly one row each.
        /// </summary>
        private void buttonAddTitleOnEnd_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.AddNewTitleRowInEndTable();
        }

        private void buttonAddTitleBefore_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.AddNewTitleRowBeforeCurrentRow();
        }

        private void buttonAddTitleAfter_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.AddNewTitleRowAfterCurrentRow();
        }

        [System.Diagnostics.DebuggerStepThrough]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                //zmiana boardu
                case 0x308:
                    // Updates the paste button first, then passes the same message to
                    // nextClipboardViewer so the next viewer in the chain is notified too.
                    RefreshClippboardData();
                    SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    break;
                //Remove a Window from the ClipBoard Viewer Chain
                case 0x30D:
                    // When the window leaving the chain is this form's direct successor, the link
                    // is replaced instead of forwarded; otherwise the message travels further down
                    // the chain.
                    if (m.WParam == nextClipboardViewer)
                    {
                        // wParam is the window being removed; the next viewer in the chain is lParam.
                        nextClipboardViewer = m.LParam;
                    }
                    else
                    {
                        SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    }
                    break;
                default:
                    // Cases handled above return without calling the base procedure.
                    base.WndProc(ref m);
                    break;
            }
        }

        void RefreshClippboardData()
        {
            // Called on each clipboard change, so the paste button tracks the clipboard without
            // polling.
            buttonPast.Enabled = ClipboardContainsTableData();
        }

        public bool ClipboardContainsTableData()
        {
            // Reads the names of every format on the clipboard and returns true if any name starts
            // with the application's protocol-data prefix or with "Text". "Text" itself matches,
            // but "UnicodeText" does not, because StartsWith checks only the beginning. The loop
            // keeps going after a match; the result is the same either way.
            string[] formaty = Clipboard.GetDataObject().GetFormats();
            bool wynik = false;

            foreach (string s in formaty)
            {
                if (s.StartsWith("TelbetorPE5.protocolData")) { wynik = true; }
                if (s.StartsWith("Text")) { wynik = true; }
            }
            return wynik;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.DeleteRows();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.Copy();
        }

        private void buttonCut_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.Cut();
        }

        private void buttonPast_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.Past(1);
        }

        private void past2_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.Past(2);
        }

        private void past3_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.Past(3);
        }

        /// <summary>
        /// Prepares the paste drop-down from what formaZTabela.AnalizaSchowka reports and cancels
        /// the opening when there is no table or when the result is none of the three recognised
        /// strings.
        /// </summary>
        private void contextMenuPast_Opening(object sender, CancelEventArgs e)
        {
            if (formaZTabela == null)
            {
                e.Cancel = true; return;
            }

            // The same two menu items are relabelled per clipboard kind. For full-row data,
            // menuPast2 reads pastOnEnd and menuPast3 reads pastAsCell; for cell selections or
            // Unicode text, menuPast2 reads pastAsNewRow and menuPast3 reads pastOnEnd. The click
            // handlers still call Past(2) or Past(3), and formaZTabela decides what each mode
            // does.
            string analizaSchowka = formaZTabela.AnalizaSchowka();
            if (analizaSchowka == "TelbetorPE5.protocolData.FullRowSelect")
            {
                menuPast2.Text = Program.interfaceLang.ReadString(Name, "pastOnEnd", "pastOnEnd");
                menuPast3.Text = Program.interfaceLang.ReadString(Name, "pastAsCell", "pastAsCell");
            }
            else if (analizaSchowka == "TelbetorPE5.protocolData.CellSelect")
            {
                menuPast2.Text = Program.interfaceLang.ReadString(Name, "pastAsNewRow", "pastAsNewRow");
                menuPast3.Text = Program.interfaceLang.ReadString(Name, "pastOnEnd", "pastOnEnd");
            }
            else if (analizaSchowka == "UnicodeText")
            {
                menuPast2.Text = Program.interfaceLang.ReadString(Name, "pastAsNewRow", "pastAsNewRow");
                menuPast3.Text = Program.interfaceLang.ReadString(Name, "pastOnEnd", "pastOnEnd");
            }
            else
            {
                e.Cancel = true;
                return;
            }

            //opcje pastOnlyIfEmpty
            pastOnlyIfEmpty.Text = Program.interfaceLang.ReadString(Name, pastOnlyIfEmpty.Tag.ToString(), pastOnlyIfEmpty.Tag.ToString());
            // The handler is detached while the stored value is loaded, so showing the menu does
            // not write the same setting straight back; it is attached again right after.
            pastOnlyIfEmpty.CheckedChanged -= pastOnlyIfEmpty_CheckedChanged;
            pastOnlyIfEmpty.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);
            pastOnlyIfEmpty.CheckedChanged += pastOnlyIfEmpty_CheckedChanged;

            showClipboard.Text = Program.interfaceLang.ReadString(Name, showClipboard.Tag.ToString(), showClipboard.Tag.ToString());
        }

        /// <summary>
        /// Saves the checkbox state each time the user toggles it; the next opening of the paste
        /// menu reads it back.
        /// </summary>
        private void pastOnlyIfEmpty_CheckedChanged(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, pastOnlyIfEmpty.Checked);
        }


        private void buttonUpRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.UpRow();
        }

        private void buttonDownRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            formaZTabela.DownRow();
        }

        private void buttonDoubleRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            // The checkbox states are read at click time and passed as the third and fourth
            // arguments; the count is 1 and the second argument is false.
            formaZTabela.DoubleRow(1, false, contexDoubleRowAsNewRow.Checked, contextDoubleRowOnlyEmptyCell.Checked);
        }

        private void contextMenuDobleRow_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Calls the button handler with null arguments, which is harmless because that handler
        /// does not use sender or e.
        /// </summary>
        public void doubleRow_Click(object sender, EventArgs e)
        {
            buttonDoubleRow_Click(null, null);
        }

        /// <summary>
        /// Duplicates the current row a user-chosen number of times, starting the dialog at 2 with
        /// the fixed-count flag true. Before duplicating it reloads both checkboxes from the stored
        /// settings, so their values match userProgramSetting even if the menu changed them without
        /// saving.
        /// </summary>
        public void doubleMany_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            int ilosc = 2;
            // Requires sender to be a KryptonContextMenuItem, because its Text is used as the
            // dialog text.
            if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text, true))
            {
                contexDoubleRowAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, false);
                contextDoubleRowOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, false);
                formaZTabela.DoubleRow(ilosc, false, contexDoubleRowAsNewRow.Checked, contextDoubleRowOnlyEmptyCell.Checked);
            }
        }

        private void contexDoubleRowAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing "as new row" disables the only-empty-cell option, and the setting is saved
            // at once. Unchecking enables the option again.
            contextDoubleRowOnlyEmptyCell.Enabled = !contexDoubleRowAsNewRow.Checked;
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, contexDoubleRowAsNewRow.Checked);
        }

        private void contextDoubleRowOnlyEmptyCell_CheckedChanged(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, contextDoubleRowOnlyEmptyCell.Checked);
        }

        /// <summary>
        /// Appends duplicates at the end of the table. The flags true, true, false are fixed here
        /// and do not depend on either checkbox; the dialog starts at 2 and gets false for the
        /// fixed-count flag.
        /// </summary>
        public void doubleManyOnEnd_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null) { return; }
            int ilosc = 2;
            if (frmIlosc.SetIlosc(ref ilosc, ((KryptonContextMenuItem)sender).Text, false))
            {
                formaZTabela.DoubleRow(ilosc, true, true, false);
            }
        }
    }
}
