/*
 * Routes the protocol grid's keyboard, mouse, context-menu and timer events into `protocolTable`,
 * which holds the rows, and then refreshes the grid or reloads its rows. Keystrokes are sorted
 * first by row type and then by the column's `ColumnSetup` type: they toggle a checkbox, open a
 * combo or measuring-point selector, edit a title row, or start plain text editing. Many changes
 * set an undo point through `Program.protokol` before writing to the model. After a change, the
 * grid can move on by itself to the next editable cell. That step may start editing 100 ms later
 * through the shared `opuzniacz` timer, and every handler is detached from the timer before one is
 * attached. The control also registers its delegates with the two meter data windows and removes
 * them again, and it looks up meter-to-table mappings in `powiazania`.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;
using Foton3.KontrolkiGlowne.importDanych;
using Reader5;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Opens the point selector over the current cell, then writes the result as rows. The
        /// first generated row goes into the current row. Any further rows are either inserted or
        /// written over the rows below. The current cell must not be null when this is called.
        /// </summary>
        private void SelectPunktPomiarowy(string punktyPomiaroweColumnName)
        {
            dataGridView.SuspendLayout();
            // Remembers the column and row so the same cell can be selected again after rows have
            // been inserted above or below it.
            Point currentCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            this.Cursor = Cursors.WaitCursor;

            bool preZaznaczenie = true;

            classPunktyPomiarowe.CallbackPunktyPomiarowe selected = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowSelectPunkty(
                filtrPunktowPomiarowych, dataGridView.CurrentCell.FormattedValue.ToString(),
                new frmPunktyPomiarowe.DelegatAnimacji(funkcjaAnimacji),
                GetCellRectangleOnScreen(),
                preZaznaczenie);
            // Once the dialog closes, the highlight shrinks back to the current cell alone. During
            // the dialog the callback may have selected several cells.
            funkcjaAnimacji(1, false);
            // A null result means the dialog was cancelled, so only the layout and the cursor are
            // restored.
            if (selected == null)
            {
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
                return;
            }

            List<Dictionary<string, object>> newRows;
            // Null means no undo point has been opened yet. It becomes an empty string once the
            // group title row has been inserted with its own undo label, so the block further down
            // opens no second point.
            string UNDOsetPoint = null;
            if (selected.metodSelect == 2 && selected.groupName?.Length > 0)
            {
                UNDOsetPoint = Program.interfaceLang.ReadString("Undo", "addGroupPunkty", "addGroupPunkty").Replace("%1%", selected.groupName);

                // A group selection with a name first adds a title row before the current row,
                // carrying the group name as its title text.
                Dictionary<string, object> newTitle = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex, GetWarunkiOgolne());
                newTitle.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, selected.groupName);
                protocolTable.InsertDataRow(null, newTitle, UNDOsetPoint);
                UNDOsetPoint = "";
                protocolTable.ReLoadRow();
                // Adds one grid row so the grid's row count stays in step with the model's new
                // title row.
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, 1);
            }

            // Produces `selected.count` rows of default data relative to the current row. Only
            // their point column is filled below.
            newRows = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, selected.count);
            for (int v = 0; v < newRows.Count; v++)
            {
                string punkt = "";
                if (selected.metodSelect == 1)
                {
                    punkt = selected.punktName;
                    // For example, name "A", numericStart 3 and count 3 give "A 3", "A 4" and "A
                    // 5". A numericStart of 0 or below gives the bare name on every row.
                    if (selected.numericStart > 0)
                        punkt = punkt + " " + (selected.numericStart + v).ToString();
                }
                else if (selected.metodSelect == 2)
                {
                    // Takes the group's elements in order, so `groupElements` must hold at least
                    // as many entries as were generated.
                    punkt = selected.groupElements[v];
                }
                // Writes the point column whether or not the default data already had that key.
                if (!newRows[v].ContainsKey(punktyPomiaroweColumnName))
                    newRows[v].Add(punktyPomiaroweColumnName, punkt);
                else
                    newRows[v][punktyPomiaroweColumnName] = punkt;
            }

            // Picks the undo label: "editCell" for a single row, otherwise "add" or "fill"
            // depending on `addAsNewRow`, with the count as %2%. A `metodSelect` other than 1 or 2
            // leaves the method here without writing any rows.
            if (UNDOsetPoint == null)
            {
                string name;
                if (selected.metodSelect == 1)
                {
                    name = selected.punktName;
                }
                else if (selected.metodSelect == 2)
                {
                    name = selected.groupName;
                }
                else
                    return;
                if (newRows.Count == 1)
                {
                    UNDOsetPoint = Program.interfaceLang.ReadString("Undo", "editCell", "editCell").Replace("%1%", name);
                }
                else
                {
                    if (selected.addAsNewRow == true)
                        UNDOsetPoint = Program.interfaceLang.ReadString("Undo", "AddPunktyPomiarowe", "AddPunktyPomiarowe").Replace("%1%", name).Replace("%2%", selected.count.ToString());
                    else
                        UNDOsetPoint = Program.interfaceLang.ReadString("Undo", "FillPunktyPomiarowe", "FillPunktyPomiarowe").Replace("%1%", name).Replace("%2%", selected.count.ToString());
                }
                Program.protokol.UNDOSetNewPoint(UNDOsetPoint);
            }

            List<string> uppdateColumnNames = new List<string>();
            // Only the current cell's column is given as the column to update, which the model
            // uses when overwriting existing rows.
            uppdateColumnNames.Add(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);

            // The first generated row always overwrites the current row. `fillOnlyEmpty` is passed
            // to the model unchanged.
            protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, newRows[0], selected.fillOnlyEmpty, uppdateColumnNames, null);
            newRows.RemoveAt(0);

            if (newRows.Count > 0)
            {
                // If the current row is the grid's last row there are no rows below to fill, so
                // the remaining rows have to be appended.
                if (dataGridView.CurrentCell.RowIndex >= (dataGridView.Rows.Count - 1))
                    selected.addAsNewRow = true;

                if (selected.addAsNewRow == true)
                {
                    Dictionary<string, object> warunkiOgolne = GetWarunkiOgolne();
                    for (int RowIndex = 0; RowIndex < newRows.Count; RowIndex++)
                    {
                        // Adds the general conditions to each new row without replacing keys the
                        // row already has, such as the point name.
                        foreach (KeyValuePair<string, object> para in warunkiOgolne)
                            if (!newRows[RowIndex].ContainsKey(para.Key))
                                newRows[RowIndex].Add(para.Key, para.Value);
                    }
                    protocolTable.InsertDataRow(null, newRows, null);
                }
                else
                    protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex + 1, newRows, selected.fillOnlyEmpty, uppdateColumnNames, null);
                // `ReLoadRow` returns the model's row count, and the grid is grown to match. For
                // example, model 12 and grid 10 add 2 grid rows.
                int newRowCount = protocolTable.ReLoadRow();
                if (newRowCount > dataGridView.Rows.Count)
                    dataGridView.Rows.Add(newRowCount - dataGridView.Rows.Count);
            }

            // Setting this flag lets `SzukajKolejnejKomorkiDoEdycji` run, since it returns early
            // while the flag is false.
            dataGridView.endEditOnPressEnter = true;
            // Recalculates the heights of every row this selection touched, starting at the
            // current row.
            RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, selected.count);
            dataGridView.CurrentCell = dataGridView.Rows[currentCell.Y].Cells[currentCell.X];
            SzukajKolejnejKomorkiDoEdycji();
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Toggles the cell between "✔" and an empty string. A value that is not a string counts as
        /// empty, so the toggle writes "✔". The new value goes through `ValuePush` with an undo
        /// label naming it, then the table is recalculated, repainted and the next cell is looked
        /// for.
        /// </summary>
        private void EditCheckBoxCell()
        {
            object val = dataGridView.CurrentCell.Value;
            if (val is string == false)
                val = "";
            if (string.IsNullOrEmpty(val.ToString()))
            {
                val = "✔";
            }
            else
            {
                val = "";
            }
            protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, val, Program.interfaceLang.ReadString("Undo", "editCell", "editCell").Replace("%1%", val.ToString()));
            RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
            dataGridView.endEditOnPressEnter = true;
            protocolTable.CalculateTable();
            dataGridView.Refresh();
            SzukajKolejnejKomorkiDoEdycji();
        }

        #region  Ustawienia ogólne (do przeciążania)

        /// <summary>
        /// Hook for derived protocol forms to add their own elements. It does nothing here.
        /// </summary>
        protected virtual void AddElementsTomainLayoutPanel()
        {
            ///tutaj dodawane są do tabeli wszystkie nezbędne elemnty specyficzne do protokołu
        }

        protected void SavePanelGorny()
        {
        }

        /// <summary>
        /// Returns null in this class. `SelectPunktPomiarowy` uses the result as the general
        /// conditions for new rows.
        /// </summary>
        public Dictionary<string, object> GetWarunkiOgolne()
        {
            return null;
        }

        #endregion Ustawienia ogólne (do przeciążania)

        #region  Tabela

        /// <summary>
        /// A right click on a cell that is not selected makes it the current cell and selects it,
        /// so the context menu acts on that cell. A right click on a cell that is already selected
        /// leaves a multi-cell selection as it is.
        /// </summary>
        private void kryptonDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.ColumnIndex == -1) return;
                if (e.RowIndex == -1) return;
                if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected == true) return;
                if (e.ColumnIndex == -1)
                {
                    dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[dataGridView.FirstDisplayedCell.ColumnIndex];
                    dataGridView.CurrentRow.Selected = true;
                }
                else
                {
                    dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    dataGridView.CurrentCell.Selected = true;
                }
            }
            // For any button, a click on the row header switches to full-row selection and a click
            // anywhere else switches to cell selection.
            if (e.ColumnIndex == -1)
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            else
                dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Handles keys that must be caught before `KeyPress`: F2, Enter, Down on the last row,
        /// Delete and the clipboard shortcuts.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // `Keys.F2` has the value 0x71, which cast to char is 'q'. The key is swallowed
                // and 'q' is sent again, and `KeyPress` treats 'q` like Enter, starting an edit
                // that keeps the cell's text.
                SendKeys.Send(((char)(int)e.KeyCode).ToString());
                return;
            }
            // Enter is marked handled here. The Enter action comes from the '\r' branch in
            // `KeyPress`.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                return;
            }
            // Down with no current cell, or on the last row, appends a row to the end of the table
            // instead of moving.
            if (e.KeyCode == Keys.Down)
            {
                if (dataGridView.CurrentCell == null)
                {
                    e.Handled = true;
                    AddNewDataRowInEndTable(1);
                    return;
                }
                if (dataGridView.CurrentCell.RowIndex == dataGridView.Rows.Count - 1)
                {
                    e.Handled = true;
                    AddNewDataRowInEndTable(1);
                    return;
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Delete removes rows only while no cell is being edited. In edit mode the key
                // goes to the editor.
                if (dataGridView.IsCurrentCellInEditMode == false)
                {
                    DeleteRows();
                    return;
                }
            }
            else if (e.KeyData == (Keys.X | Keys.Control))
            {
                Cut();
            }
            else if (e.KeyData == (Keys.C | Keys.Control))
            {
                Copy();
            }
            else if (e.KeyData == (Keys.V | Keys.Control))
            {
                Past(1);
            }
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            /* To jest pierwsza funkcja wywyływana przy naciśnięciu klawisza w tabeli. Są dwa sposoby postepowania:
             * Są komórki edycyjne i takie, które wymagają jakiejś akcji (np punkty pomiarowe, warunki występowania). Do tych ostatnich nie można zmienić treści. Mozna je tylko usunąć.
             */
            if (dataGridView.CurrentCell == null) { e.Handled = true; return; }
            // On a title row every key except Enter is ignored. Enter opens the title editor.
            int currentRow = dataGridView.CurrentCell.RowIndex;
            /// jeżeli to wiersz tytułowy to nie ma nic do edycji w komórce, tylko całe pole
            ///
            if (protocolTable.GetRowType(currentRow) == ProtocolTableBase.rowType.TitleRow)
            {
                /// edytuj tytuł
                if (e.KeyChar == '\r')
                {
                    // The editor is seeded with the row's title text and symbol cells. A null
                    // result means the edit was cancelled.
                    Dictionary<string, object> wartosci = frmEditTitleRow.EditTitle(dataGridView.Rows[currentRow].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString(), dataGridView.Rows[currentRow].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString(), protocolTable, null);
                    if (wartosci != null)
                    {
                        // Yes in this prompt passes `UpdateElements` as true, so the model's
                        // `UpdateTitleRow` is told to carry the change to the group.
                        bool UpdateElements = KryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("Undo", "confirmChangeDefaultParameterToGroup", "confirmChangeDefaultParameterToGroup"), protocolTable.ProtocolTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                        string UNDO = null;
                        this.Cursor = Cursors.WaitCursor;
                        dataGridView.SuspendLayout();
                        protocolTable.UpdateTitleRow(currentRow, wartosci, UpdateElements, UNDO);
                        dataGridView.ResumeLayout();
                        this.Cursor = Cursors.Default;
                    }
                    dataGridView.Refresh();
                }
                return;
            }
            /// tutaj jest wiersz danych, więc ewentualnie można edytować
            ///
            ColumnSetup kontrolki = (ColumnSetup)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;

            if (kontrolki.canEdit == false)
            {
                e.Handled = true;
                return;
            }

            switch (kontrolki.typ)
            {
                // Fuse columns swallow every key, so they cannot be typed into.
                case ColumnSetup.EnumTypKolumny.Fuses:
                    {
                        e.Handled = true;
                        return;
                    }
                // Checkbox columns toggle only on space or Enter. Other keys are swallowed.
                case ColumnSetup.EnumTypKolumny.CheckBox:
                    {
                        if (e.KeyChar == ' ' || e.KeyChar == '\r')
                            EditCheckBoxCell();
                        e.Handled = true;
                        return;
                    }
                // Any key in a combo column opens the combo editor.
                case ColumnSetup.EnumTypKolumny.ComboBox:
                    {
                        EditComboBoxCell();
                        e.Handled = true;
                        return;
                    }
                // In a point column Enter opens the point selector. Other keys fall through to
                // normal text editing below.
                case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                    {
                        if (e.KeyChar == '\r')
                        {
                            SelectPunktPomiarowy(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
                            e.Handled = true;
                            return;
                        }
                    }
                    break;
            }
            /// tak się edytuje komórki,
            if (e.KeyChar == '\r' || e.KeyChar == 'q')
            {
                e.Handled = true;
                selectAllText = true;
                startSymbol = dataGridView.SelectedCells[0].Value.ToString();
            }
            else if (e.KeyChar == ' ')
                e.Handled = true;
            else
            {
                e.Handled = true;
                // Any other key starts editing with that character as the new text.
                startSymbol = e.KeyChar.ToString();
                selectAllText = true;
            }
            dataGridView.BeginEdit(selectAllText);
            if (string.IsNullOrEmpty(startSymbol) == false)
            {
                // Control characters are not written, and only text-box editors are touched. With
                // `selectAllText` the editor text is replaced: typing '5' on "12" gives "5".
                // Otherwise the symbol is appended, and the caret moves to the end.
                if (char.IsControl(startSymbol[0]) == false && dataGridView.EditingControl is TextBoxBase)
                {
                    if (selectAllText == true)
                        dataGridView.EditingControl.Text = startSymbol;
                    else
                        dataGridView.EditingControl.Text += startSymbol;
                    ((TextBoxBase)dataGridView.EditingControl).SelectionStart = dataGridView.EditingControl.Text.Length;
                }
            }
        }

        /// <summary>
        /// A double-click on a cell runs the same path as pressing Enter. Header clicks are
        /// ignored.
        /// </summary>
        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            dataGridView1_KeyPress(sender, new KeyPressEventArgs('\r'));
        }

        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                parentTableFormDataGridViewcontextMenu.Show(sender);
            }
        }

        /// <summary>
        /// Copy, cut and delete need a current cell. Paste depends on the main form finding table
        /// data on the clipboard. `kryptonContextMenuItems5` and its separator show only when the
        /// current column's `DataPropertyName` is the number column.
        /// </summary>
        private void parentTableFormDataGridViewcontextMenu_Opening(object sender, CancelEventArgs e)
        {
            contexMenuCopy.Enabled = contextMenuCut.Enabled = contextMenuDelete.Enabled = ((dataGridView.CurrentCell != null));
            contextMenuPast.Enabled = Program.mainForm.ClipboardContainsTableData();
            kryptonContextMenuItems5.Visible = kryptonContextMenuSeparator3.Visible = ((protocolTable.SpecyficzneKolumny.ColumnNo == dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName));
        }

        private void contexMenuCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void contextMenuCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void contextMenuPast_Click(object sender, EventArgs e)
        {
            Past(1);
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            DeleteRows();
        }

        /// <summary>
        /// These four commands forward the click to the main form's handlers, passing the same
        /// sender and arguments.
        /// </summary>
        private void contextMenuDouble_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleRow_Click(sender, e);
        }

        private void contextMenuDoubleMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleMany_Click(sender, e);
        }

        private void contextMenuDoubleOnEnd_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleToEnd_Click(sender, e);
        }

        private void contextMenuDoubleOnEndMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleManyOnEnd_Click(sender, e);
        }

        private void contextMenuUp_Click(object sender, EventArgs e)
        {
            MoveRow(true);
        }

        private void contextMenuDown_Click(object sender, EventArgs e)
        {
            MoveRow(false);
        }

        /// <summary>
        /// Numbers the data rows 1, 2, 3 and so on in the number column, skipping other row types.
        /// For example, data, title and data rows get 1, nothing and 2. The table is recalculated
        /// afterwards, and the grid is reloaded even after an error.
        /// </summary>
        private void contextMenuRenumerateRow_Click(object sender, EventArgs e)
        {
            string UNDO = Program.interfaceLang.ReadString("Undo", "RenumerationRow", "RenumerationRow");
            Program.protokol.UNDOSetNewPoint(UNDO);
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            dataGridView.SuspendLayout();
            try
            {
                int i = 1;
                // The progress bar's maximum is the row count, and it advances once per row.
                Program.mainForm.ShowProgresBar("", dataGridView.Rows.Count);
                for (int RowIndex = 0; RowIndex < dataGridView.Rows.Count; RowIndex++)
                {
                    if (protocolTable.GetRowType(RowIndex) == ProtocolTableBase.rowType.DataRow)
                    {
                        protocolTable.ValuePush(RowIndex, protocolTable.SpecyficzneKolumny.ColumnNo, i, UNDO);
                        i++;
                        // Only the first write carries the undo label. Later writes pass null, so
                        // the whole renumbering sits under the one undo point set above.
                        UNDO = null;
                    }
                    Program.mainForm.SetProgresBar(RowIndex);
                }
                protocolTable.CalculateTable();
            }
            catch (Exception)
            {
                // Any exception rolls back the last undo point, which is the renumbering.
                Program.protokol.UNDORollbackLast();
            }
            LoadData();
            this.ResumeLayout();
            dataGridView.ResumeLayout();
            Program.mainForm.HideProgresBar();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Setting `Cancel` on the event cancels the grid's handling of the error. Handling the
        /// event also keeps the grid from showing its default error dialog.
        /// </summary>
        private void kryptonDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Converts the current cell's visible rectangle to screen coordinates. For example, a cell
        /// at (10, 20) sized 80×22 in a grid placed at screen (100, 200) gives (110, 220, 80, 22).
        /// </summary>
        private Rectangle GetCellRectangleOnScreen()
        {
            Rectangle cellRect = dataGridView.GetCellDisplayRectangle(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex, true);
            ///to ekran
            Point topLeft = dataGridView.PointToScreen(new Point(cellRect.X, cellRect.Y));
            Point bottomRight = dataGridView.PointToScreen(new Point(cellRect.Right, cellRect.Bottom));
            return new Rectangle(topLeft.X, topLeft.Y, (bottomRight.X - topLeft.X), (bottomRight.Y - topLeft.Y));
        }

        /// <summary>
        /// Moves to the next cell to fill once an edit has finished. It runs only if the
        /// auto-advance setting is on, `endEditOnPressEnter` is set, and the current cell's model
        /// value is not empty. The flag is cleared after a search or a caught exception, but the
        /// early returns leave it as it is.
        /// </summary>
        private void SzukajKolejnejKomorkiDoEdycji()
        {
            try
            {
                if (Program.bazaDanych.userProgramSetting.autoFinger.enable == false) return;
                if (dataGridView.endEditOnPressEnter == false) return;
                Point currentCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
                bool newSelect = false;
                if (protocolTable.ValueNeed(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name).ToString()?.Length == 0) return;
                while (true)
                {
                    /// jeżeli ponad limitem to dodaj wiersz
                    currentCell.X = currentCell.X + 1;
                    if (currentCell.X >= dataGridView.Columns.Count)
                    {
                        currentCell.Y = currentCell.Y + 1;
                        currentCell.X = 0;
                        if (currentCell.Y >= dataGridView.Rows.Count)
                        {
                            AddNewDataRowInEndTable(1);
                            if (dataGridView.Rows.Count <= currentCell.Y)
                                return;
                        }
                    }
                    /// Jeżeli można edytować i ma tą komórkę wypełniać to stop, jak nie to kolejna petla. Czyli szukaj do skutku
                    if (dataGridView.Columns[currentCell.X].Visible && ((ColumnSetup)dataGridView.Columns[currentCell.X].Tag).canEdit)
                    {
                        // With `goToOnlyEmpty`, a cell whose value is null or whitespace stops the
                        // search. Otherwise the first visible editable column stops it.
                        if (Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty == true)
                        {
                            if (dataGridView.Rows[currentCell.Y].Cells[currentCell.X].Value == null || (dataGridView.Rows[currentCell.Y].Cells[currentCell.X].Value.ToString().Trim().Length == 0))
                                newSelect = true;
                            else
                                newSelect = false;
                        }
                        else
                            newSelect = true;
                    }
                    if (newSelect == true) break;
                }
                dataGridView.CurrentCell = dataGridView.Rows[currentCell.Y].Cells[currentCell.X];
                // Auto-edit starts 100 ms later through the timer. All handlers are detached first
                // so only the edit handler fires, and only once.
                if (Program.bazaDanych.userProgramSetting.autoFinger.autoEdit)
                {
                    opuzniacz.Interval = 100;
                    odepnijWszystkoZOpuzniacza();
                    opuzniacz.Tick += EditStartZOpuznieniem;
                    opuzniacz.Start();
                }
            }
            catch (Exception wyjatek)
            {
                MessageBox.Show(wyjatek.Message);
            }
            dataGridView.endEditOnPressEnter = false;
        }

        /// <summary>
        /// Rebuilds the column list and the grid style. The zoom track bar is disabled until the
        /// rebuild is done, and the handler detaches itself first, so it runs once for each timer
        /// start.
        /// </summary>
        private void opuzniacz_TickZoom(object sender, EventArgs e)
        {
            SuspendLayout();
            odepnijWszystkoZOpuzniacza();
            Cursor = Cursors.WaitCursor;

            trackBarZoom.Enabled = false;
            UpdateColumnListAndConfig();

            SetStylDataGridView();
            ResumeLayout();
            dataGridView.Update();
            trackBarZoom.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Stops the timer and removes both handlers. Removing a handler that is not attached does
        /// nothing, so this can be called at any time.
        /// </summary>
        private void odepnijWszystkoZOpuzniacza()
        {
            opuzniacz.Stop();
            opuzniacz.Tick -= EditStartZOpuznieniem;
            opuzniacz.Tick -= opuzniacz_TickZoom;
        }

        /// <summary>
        /// A one-shot handler that starts editing through the Enter path, unless a cell is already
        /// being edited.
        /// </summary>
        private void EditStartZOpuznieniem(object sender, EventArgs e)
        {
            odepnijWszystkoZOpuzniacza();
            if (dataGridView.IsCurrentCellInEditMode == false)
                dataGridView1_KeyPress(dataGridView, new KeyPressEventArgs('\r'));
        }

        #endregion  Tabela

        /// <summary>
        /// After an edit, saves the protocol's settings items for `_treeID`, moves on to the next
        /// cell, and recalculates the edited row's height.
        /// </summary>
        private void kryptonDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ISaveItemsToTheProtocol.SaveSettingsInProtocol(_treeID, protocolTable.TypProtokolu, InitializationOfItemsForWriting());
            SzukajKolejnejKomorkiDoEdycji();
            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
        }

        /// <summary>
        /// The selector dialog calls this to highlight `ilosc` cells down from the current cell in
        /// the same column, stopping at the last row. For example, current row 8 in 10 rows with
        /// `ilosc` 5 selects rows 8 and 9.
        /// </summary>
        private void funkcjaAnimacji(int ilosc, bool onlyEmpty)
        {
            dataGridView.SuspendLayout();
            dataGridView.ClearSelection();
            for (int v = 0; v < ilosc; v++)
            {
                if (dataGridView.CurrentCell.RowIndex + v >= dataGridView.Rows.Count)
                    break;
                dataGridView.Rows[dataGridView.CurrentCell.RowIndex + v].Cells[dataGridView.CurrentCell.ColumnIndex].Selected = true;
            }

            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// For a single selected cell, a row whose type column holds 2 switches to full-row
        /// selection and other rows switch back to cell selection. The handler is detached while it
        /// changes the selection so the change does not call it again.
        /// </summary>
        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView.SelectedCells.Count == 1)
            {
                if ((long)protocolTable.ValueNeed(dataGridView.SelectedCells[0].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp) == 2)
                {
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Selected = true;
                        dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                    }
                    return;
                }
                else
                {
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                    {
                        dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                        dataGridView.ClearSelection();
                        dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                        dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                    }
                }
            }
            SetDeleteButton();
        }

        /// <summary>
        /// Builds the row-header tooltip from the row-info cell. "SS" adds the rowInfoSS text. What
        /// is left, shaped "msg:a/b", fills %1% to %3% of rowInfoMM: "abc:10/20" gives "abc", "10"
        /// and "20". The rowInfo heading goes first, and the warning text is appended when the
        /// remarks column is not empty.
        /// </summary>
        protected virtual void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex > -1)
            {
                string TTT = "";
                string rowInfo = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnRowInfo].Value.ToString();
                if (rowInfo.Length > 0)
                {
                    if (rowInfo.Contains("SS"))
                        TTT = Program.interfaceLang.ReadString("parentTableForm", "rowInfoSS", "rowInfoSS");
                    // Replacing with null removes every "SS" and every newline before the text is
                    // split.
                    rowInfo = rowInfo.Replace("SS", null).Replace("\n", null);

                    if (rowInfo.Length > 0)
                    {
                        string[] Foton = rowInfo.Split(':');
                        if (Foton.Length == 2)
                        {
                            string msg = Foton[0];
                            Foton = Foton[1].Split('/');
                            if (Foton.Length == 2)
                            {
                                string constans = Foton[0];
                                string regulowany = Foton[1];
                                if (TTT.Length > 0)
                                    TTT = "\n\n" + TTT;
                                TTT = Program.interfaceLang.ReadString("parentTableForm", "rowInfoMM", "rowInfoMM").Replace("%1%", msg).Replace("%2%", constans).Replace("%3%", regulowany) + TTT;
                            }
                        }
                    }
                    TTT = Program.interfaceLang.ReadString("parentTableForm", "rowInfo", "rowInfo") + "\n\n" + TTT;
                }
                string worning = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi).ToString();
                if (worning.Length > 0)
                {
                    if (TTT.Length > 0) TTT += "\n\n";
                    TTT += Program.interfaceLang.ReadString("parentTableForm", "rowInfoWorning", "rowInfoWorning");
                }
                e.ToolTipText = TTT;
            }
        }

        /// <summary>
        /// Recomputes row height info from the first row whenever the grid is resized.
        /// </summary>
        private void dataGridView_Resize(object sender, EventArgs e)
        {
            if (dataGridView.Rows.Count > 0)
            {
                /// jak okno nie widoczne to ma 0. wtedcy nie przeliczaj
                dataGridView.UpdateRowHeightInfo(0, false);
            }
        }

        #region  Panel Dolny
        public void SetAddTitleButtons(bool state)
        {
            Program.mainForm.SetEnableState("buttonAddTitleOnEnd", state);
        }

        /// <summary>
        /// The main form's delete button is enabled only while a current cell exists.
        /// </summary>
        private void SetDeleteButton()
        {
            bool state = dataGridView.CurrentCell != null;
            Program.mainForm.SetEnableState("buttonDelete", state);
        }
        #endregion

        /// <summary>
        /// This filter for incoming meter data lets everything through in this class.
        /// </summary>
        protected bool CzyMoznaWyslacDane()
        {
            /// Metoda stosowana jako filter przychodzących danych z miernika
            return true;
        }

        /// <summary>
        /// Connects this table's handlers to the meter data window and to the SS data window. The
        /// SS window also receives the target columns for values, computed once at the moment of
        /// registration.
        /// </summary>
        protected virtual void ZalogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = DodajPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = WstawPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = NadpiszPomiarClick;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = KopiujKomorkeClick;

            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = DodajDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = KopiujKomorkiZSS;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = NadpiszDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = WstawDaneZSS;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = GenerateColumnListForValueFromSS();
        }

        /// <summary>
        /// Resets every delegate and the column list set during registration to null, so the
        /// windows no longer hold references to this control.
        /// </summary>
        protected virtual void WylogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = null;

            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = null;
        }

        /// <summary>
        /// Reads the mapping between the meter's parameters and the table's columns from the
        /// "importFrom" section for this protocol type and meter name.
        /// </summary>
        private Dictionary<string, string> CreateMeterConnectionsWithTable(EventArgDaneZmiernika dane)
        {
            Dictionary<string, string> possibleConections = new Dictionary<string, string>();
            /// szuka w powiazaniach aktualnego protokołu parametr miernika
            int kolumnaBazowa = dataGridView.CurrentCell != null ? dataGridView.CurrentCell.ColumnIndex : 0;
            string sekcja = dataGridView.Columns[kolumnaBazowa].Name;
            // For protocol types F05c and F02, meters whose name starts with "MPI" read the whole
            // "importFrom" section. Other meters are limited to "TAB_Em" on F05c and "TAB_Middle"
            // on F02.
            if (protocolTable.TypProtokolu == TableAndElements.TableF05c || protocolTable.TypProtokolu == TableAndElements.TableF02)
            {
                /// to jest specjalna obsługa MPI
                /// co jest integrowane z miernikiem
                /// * Wydruk dla SG F-05C wstawiane dane z MPI do istniejącego protokołu wg zasady:
                /// Em do TAB_Em w wierszu ...
                /// Im dla I_Rcdn oraz U_Rcdn do TAB_Middle w wierszu ...
                /// * Wydruk dla SG F-05 wstawiane dane z MPI do istniejącego protokołu wg zasady:
                /// Im dla I_Rcdn oraz U_Rcdn do TAB_Middle w wierszu ...
                /// szuka sekcja importFrom i subSekcja "wejscie" bez subsekcji
                /// bez subsekcji "TAB_Em" bądz "TAB_Middle" 
                if (dane.miernik.StartsWith("MPI"))
                {
                    possibleConections = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                }
                else
                {
                    /// jak zwykłe grzecznościowe dane bez MPI
                    /// * Wydruk dla SG F-05C i F-05 wstawiane dane z miernika do istniejącego protokołu wg zasady:
                    /// Em do TAB_Em w wierszu ...
                    if (protocolTable.TypProtokolu == TableAndElements.TableF05c)
                    {
                        possibleConections = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom", "TAB_Em");
                    }
                    else
                    {
                        possibleConections = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom", "TAB_Middle");
                    }
                }

            }
            else
            {
                // Every other protocol type reads the whole "importFrom" section for the meter.
                possibleConections = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            }

            return possibleConections;
        }
    }
}
