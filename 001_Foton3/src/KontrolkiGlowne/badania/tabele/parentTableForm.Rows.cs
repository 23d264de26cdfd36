/*
 * Manages the rows of the protocol table grid, whose cell values are read from and written back to
 * protocolTable. Every structural change (adding data or title rows, deleting, moving) is first
 * applied to protocolTable with a localised undo description. After that protocolTable.ReLoadRow
 * runs, and the grid gets the same number of rows added, inserted or removed, so grid rows and
 * table rows stay aligned by index. Displayed numbers are scaled by each column's ColumnSetup
 * prefix and rounding, and typed numbers are scaled back before saving. After most changes
 * gridUpdate fills in point names, and the table is recalculated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using static Foton3.DastawcyDanych.Protocol.Table.ProtocolTableBase;

using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using static Foton3.DastawcyDanych.Protocol.ProtocolClassTableAndElements;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Empty resize handler; DebuggerStepThrough makes the debugger step over it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void parentTableForm_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Obiekt wyświetlany w komórkach
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // Numbers are first normalised to decimal. An int is converted, and a string that
            // decimal.TryParse accepts under the current culture is replaced by its decimal, so a
            // number stored as text is formatted like a number. Any exception, such as a column
            // whose Tag is not a ColumnSetup, is swallowed and the cell keeps default formatting.
            try
            {
                if (e.Value is int)
                {
                    e.Value = Convert.ToDecimal(e.Value);                    
                }
                else if (e.Value is string && decimal.TryParse(e.Value as string, out decimal d))
                {
                    e.Value = d;
                }

                if (e.Value is decimal)
                {
                    // Only decimal values are right-aligned and scaled; other values such as plain
                    // text keep the grid's default style.
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    ColumnSetup colSetup = (ColumnSetup)(dataGridView.Columns[e.ColumnIndex].Tag);

                    // Stored values are in the base unit (EnumPrefix.NaN). This converts them to
                    // the column's display prefix and rounds them with the column's setting.
                    // FormattingApplied tells the grid not to format the value again.
                    e.Value = BraroraUnit.ConvertFromTo((decimal)e.Value, EnumPrefix.NaN, colSetup.prefix, colSetup.round);
                    e.FormattingApplied = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wartość obiektu przy pobieraniu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void kryptonDataGridView1_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Without a protocol table the cell value is left unset, so the grid shows an empty
            // cell.
            if (protocolTable == null)
                return;
            // The column's Tag carries its ColumnSetup, which protocolTable uses to find the
            // stored value for this row.
            e.Value = protocolTable.ValueNeed(e.RowIndex, (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag);
        }
        /// <summary>
        /// Wartość obiektu przy zapisywaniu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void kryptonDataGridView1_CellValuePushed(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            int rowIndex = e.RowIndex;
            long worrning;
            string uncertainty;

            //sprawdzenie czy wartość uległa zmianie. W przypadku decimal zaokrąglenia mogą spowodować takie sytuacje gdzie nie uzyskamy zmiany,
            //zatem nie ma potrzeby zapisywać
            object zaokraglanaWartosc = protocolTable.ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name);
            // == on two object references only matches the very same boxed instance. The next two
            // checks cover an equal string and an empty stored string against a cleared cell.
            if (zaokraglanaWartosc == e.Value)
                return;
            if (zaokraglanaWartosc is string && e.Value is string 
                && e.Value.ToString() == zaokraglanaWartosc.ToString())
                return;
            if (zaokraglanaWartosc is string 
                && zaokraglanaWartosc.ToString().Length == 0 && e.Value == null)
                return;

            string opis;
            // Clearing a cell stores an empty string under the column's name, recorded with its
            // own undo description.
            if (e.Value == null)
            {
                opis = Program.interfaceLang.ReadString("Undo", "deleteCellValue", "deleteCellValue");
                ColumnSetup colSetup = (ColumnSetup)(dataGridView.Columns[e.ColumnIndex].Tag);
                var saveValues = new Dictionary<string, object>
                {
                    { colSetup.columnName, "" }
                };
                protocolTable.UpdateDataRow(e.RowIndex, saveValues, false, null, opis);
            }
            else if (decimal.TryParse(e.Value.ToString(), out decimal d))
            {
                // The typed text goes into the undo description through the %1% placeholder.
                opis = Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", e.Value.ToString());
                ColumnSetup colSetup = (ColumnSetup)(dataGridView.Columns[e.ColumnIndex].Tag);

                // Reverses the display conversion: the typed number is in the column's prefix and
                // is stored in the base unit, so a column accepts values in the same scale it
                // shows them.
                d = BraroraUnit.ConvertFromTo(d, colSetup.prefix, EnumPrefix.NaN);
                // Value-type columns reject negative numbers with a message and save nothing; the
                // table is still recalculated below.
                if(colSetup.typ == ColumnSetup.EnumTypKolumny.Value && d < 0)
                    MessageBox.Show(Program.interfaceLang.ReadString("TableF02b", "TAB_MinValue", ""));
                else
                {
                    var saveValues = new Dictionary<string, object>
                    {
                        { colSetup.columnName, d }
                    };
                    // The row's warning flag and uncertainty text are read before the update and
                    // written back afterwards, so editing a numeric cell keeps them as they were.
                    protocolTable.GetWorningFromRow(rowIndex, out worrning, out uncertainty);
                    protocolTable.UpdateDataRow(rowIndex, saveValues, false, null, opis);
                    protocolTable.SetWorningToRow(rowIndex, uncertainty, worrning);
                }
            }
            else // jeżeli wartość jest stringiem a nie int - to zapisz to
            {
                // Text that does not parse as a number is saved as is, keyed by the grid column's
                // name.
                opis = Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", e.Value.ToString());
                var saveValues = new Dictionary<string, object>
                {
                    { dataGridView.Columns[e.ColumnIndex].Name, e.Value.ToString() }
                };
                protocolTable.UpdateDataRow(e.RowIndex, saveValues, false, null, opis);
            }
            // Every branch that gets this far ends here, so derived columns are recomputed after
            // any saved or rejected edit.
            protocolTable.CalculateTable();
        }

        /// <summary>
        /// sprawdzenie czy da się dodać tytuł
        /// </summary>
        protected void gridUpdate()
        {
            // Only tables with a TAB_Name column get automatic point names.
            if (!dataGridView.Columns.Contains("TAB_Name"))
                return;
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                // A row is renamed only when its TAB_1 cell holds an integer position and its
                // TAB_Name is empty or matches rule. The new name is the localised point label
                // plus the position, so position 3 with an empty name becomes the label followed
                // by " 3". Names that do not match rule are kept.
                if (int.TryParse(dataGridView["TAB_1", i].Value.ToString(), out int pozycja))
                {
                    if (rule.IsMatch(dataGridView["TAB_Name", i].Value.ToString()) || dataGridView["TAB_Name", i].Value.ToString().Length == 0)
                    {
                        string Point = Program.interfaceLang.ReadString("TablePoint", "TAB_POINT", "");
                        // ValuePush gets a null description here, whereas user edits pass an undo
                        // text.
                        protocolTable.ValuePush(i, "TAB_Name", Point + " " + pozycja.ToString(), null);
                    }
                }
            }
            // Recalculation and a repaint follow so the rewritten names show at once.
            protocolTable.CalculateTable();
            dataGridView.Refresh();
        }
        
        /// <summary>
        /// dodaj pomiar
        /// </summary>
        /// <param name="count"></param>
        /// <param name="danePredefiniowane">predefiniowane dane(kan1 i kan2)</param>
        /// <returns></returns>
        private void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>> danePredefiniowane)
        {
            AddNewDataRowInEndTable(count, danePredefiniowane, false);
        }

        /// <summary>
        /// dodaj pomiar
        /// </summary>
        /// <param name="count"></param>
        /// <param name="danePredefiniowane"></param>
        /// <param name="danePredefiniowaneIsMain">jeżeli te dane są główne - to zastępują domyślne</param>
        private void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            
            // A predefined list sets the row count to its length, overriding count. With no list,
            // a count of -1 stays -1, and the number of rows the table generates decides it; the
            // public overload that passes -1 relies on this.
            if (danePredefiniowane != null)
                count = danePredefiniowane.Count;
            // protocolTable generates one default column dictionary per new row, and predefined
            // values are merged into these.
            List<Dictionary<string, object>> newData = protocolTable.GenerateDefaultDataToNewRowOnEnd(count, null);
            if (count < 0)
                count = newData.Count;
            // When danePredefiniowaneIsMain is true, every predefined value overwrites the
            // default, except the row id, index and row-type columns, which keep their generated
            // values. Otherwise a predefined value is added only for keys the defaults lack.
            // Example: defaults {A=0,B=1} and predefined {B=5,C=7} give {A=0,B=5,C=7} when main
            // and {A=0,B=1,C=7} when not.
            if (danePredefiniowane != null)
                for (int i = 0; i < count; i++)
                    foreach (var para in danePredefiniowane[i])
                    {
                        if (danePredefiniowaneIsMain)
                        {// wymuszanie dodatkowych argumentów, nie dotyczy podstawowych
                            if (para.Key != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                                && para.Key != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index
                                && para.Key != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                            {
                                if (newData[i].ContainsKey(para.Key))
                                    newData[i].Remove(para.Key);
                                newData[i].Add(para.Key, para.Value);
                            }
                        }
                        else
                        { // brak wymuszenia dodatkowych kolumn
                            if(!newData[i].ContainsKey(para.Key))
                                newData[i].Add(para.Key, para.Value);
                        }
                    }
            string opis = Program.interfaceLang.ReadString("Undo", "AddDataRowOnEnd", "").Replace("%1%", count.ToString());
            // The table changes first and ReLoadRow refreshes it; only then are count empty rows
            // added to the grid, whose cell values come from the table, keeping both aligned by
            // index.
            protocolTable.AddDataRowToEnd(newData, opis);

            protocolTable.ReLoadRow();
            dataGridView.Rows.Add(count);
            try
            {
                // Focus goes to the last row, in the first of TAB_Em, TAB_Middle or TAB_EmLine1
                // that exists. Any failure while moving focus is ignored, and the rows stay added.
                if (dataGridView.Columns.Contains("TAB_Em"))
                    dataGridView.CurrentCell = dataGridView["TAB_Em", dataGridView.Rows.Count - 1];
                else if (dataGridView.Columns.Contains("TAB_Middle"))
                    dataGridView.CurrentCell = dataGridView["TAB_Middle", dataGridView.Rows.Count - 1];
                else if (dataGridView.Columns.Contains("TAB_EmLine1"))
                    dataGridView.CurrentCell = dataGridView["TAB_EmLine1", dataGridView.Rows.Count - 1];
            }catch
            {
            }
            // Point names are refreshed, and heights are recalculated from the last row, before
            // layout resumes.
            gridUpdate();
            dataGridView.UpdateRowHeightInfo(dataGridView.RowCount-1, true);

            dataGridView.ResumeLayout(true);
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Dodanie danych do końca tabeli
        /// </summary>
        /// <param name="danePredefiniowane">Dane które mają być dodane, jeżeli null to zostanie wykonana metoda automatycznego uzupełnienia danych w zależności od kolumn</param>
        /// 
        public void AddNewDataRowInEndTable(List<Dictionary<string, object>> danePredefiniowane)
        {
            // -1 lets the private overload take the count from the predefined list, or from the
            // generated defaults when the list is null.
            AddNewDataRowInEndTable(-1, danePredefiniowane);
        }

        /// <summary>
        /// Dodanie danych na końcu tabeli
        /// </summary>
        /// <param name="count">ilośc pustych wierszy</param>
        public virtual void AddNewDataRowInEndTable(int count)
        {
            // Zero or negative counts add nothing.
            if (count <= 0)
                return;
            AddNewDataRowInEndTable(count, null);
        }

        /// <summary>
        /// Dodanie danych po aktualnym wierszu
        /// </summary>
        /// <param name="count">ilośc pustych wierszy</param>
        public virtual void AddNewDataRowAfterCurrentRow(int count)
        {
            // Without a current row the new rows go to the end of the table instead.
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count);
                return;
            }
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            Dictionary<string, object> danePredefiniowane = null;
            // Defaults are generated for rows after the current row index; no predefined values
            // are merged in this variant.
            List<Dictionary<string, object>> newData = protocolTable.GenerateDefaultDataToNewDataRowAfter(dataGridView.CurrentRow.Index, count, danePredefiniowane);
            string opis = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());

            protocolTable.InsertDataRow(null, newData, opis);

            protocolTable.ReLoadRow();
            // Grid rows are inserted right after the current row, where InsertDataRow placed the
            // table rows.
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, count);

            try
            {
                // Focus moves to the row just after the current row, in the first of TAB_Em,
                // TAB_Middle or TAB_EmLine1 that exists.
                if (dataGridView.Columns.Contains("TAB_Em"))
                    dataGridView.CurrentCell = dataGridView["TAB_Em", dataGridView.CurrentRow.Index + 1];
                else if (dataGridView.Columns.Contains("TAB_Middle"))
                    dataGridView.CurrentCell = dataGridView["TAB_Middle", dataGridView.CurrentRow.Index + 1];
                else if (dataGridView.Columns.Contains("TAB_EmLine1"))
                    dataGridView.CurrentCell = dataGridView["TAB_EmLine1", dataGridView.CurrentRow.Index + 1];
            }
            catch
            {
            }
            gridUpdate();

            // The selection is reset so that only the current row stays selected.
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Dodanie danych po aktualnym wierszu
        /// </summary>
        /// <param name="count">ilośc pustych wierszy</param>
        public virtual void AddNewDataRowAfterAreaRow(int count, int rowIndex)
        {
            // The fallback depends on the grid's current row, not on rowIndex.
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count);
                return;
            }
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            Dictionary<string, object> danePredefiniowane = null;
            // Table and grid rows are inserted after rowIndex, while focus below moves relative to
            // the current row.
            List<Dictionary<string, object>> newData = protocolTable.GenerateDefaultDataToNewDataRowAfter(rowIndex, count, danePredefiniowane);
            string opis = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());

            protocolTable.InsertDataRow(null, newData, opis);

            protocolTable.ReLoadRow();
            dataGridView.Rows.Insert(rowIndex+1, count);

            try
            {
                // If placing focus in TAB_Em throws, for example because that column does not
                // exist, TAB_Middle is tried; a second failure is ignored.
                dataGridView.CurrentCell = dataGridView["TAB_Em", dataGridView.CurrentRow.Index + 1];
            }
            catch
            {
                try
                {
                    dataGridView.CurrentCell = dataGridView["TAB_Middle", dataGridView.CurrentRow.Index + 1];
                }
                catch
                {
                }
            }
            gridUpdate();

            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Dodanie danych po aktualnym wierszu
        /// </summary>
        /// <param name="count">ilośc pustych wierszy</param>
        public virtual void AddNewDataRowBeforeAreaRow(int count, int rowIndex)
        {
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count);
                return;
            }
            // Nothing is inserted before the first row. Otherwise a single row goes after rowIndex
            // - 1, which puts it directly before rowIndex; count is only used by the end-of-table
            // fallback.
            if (rowIndex == 0)
                return;
            AddNewDataRowAfterAreaRow(1, rowIndex -1);
        }

        /// <summary>
        /// Dodanie danych przed aktualnym wierszem
        /// </summary>
        /// <param name="count">ilośc pustych wierszy</param>
        private void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane)
        {
            AddNewDataRowBeforeCurrentRow(count, danePredefiniowane, false);
        }

        /// <summary>
        /// Dodanie danych przed aktualnym wierszem
        /// </summary>
        /// <param name="count"></param>
        /// <param name="danePredefiniowane"></param>
        /// <param name="danePredefiniowaneIsMain">jeżeli te dane są główne - to zastępują domyślne</param>
        public virtual void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            if (dataGridView.CurrentRow == null)
            {
                // Without a current row the predefined data and the merge flag all go to the
                // end-of-table variant.
                AddNewDataRowInEndTable(count, danePredefiniowane, danePredefiniowaneIsMain);
                return;
            }
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            // The insert position comes from the current cell's row, clamped to 0.
            int wiersz = dataGridView.CurrentCell.RowIndex;
            if (wiersz < 0)
                wiersz = 0;
            // Count rules and the merging of predefined values work as in the end-of-table
            // variant.
            if (danePredefiniowane != null)
                count = danePredefiniowane.Count;
            List<Dictionary<string, object>> newData = protocolTable.GenerateDefaultDataToNewDataRowBefore(wiersz, count, null);
            if (count < 0)
                count = newData.Count;
            if (danePredefiniowane != null)
                for (int i = 0; i < count; i++)
                    foreach (var para in danePredefiniowane[i])
                    {
                        if (danePredefiniowaneIsMain)
                        {// wymuszanie dodatkowych argumentów, nie dotyczy podstawowych
                            if (para.Key != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                                && para.Key != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index
                                && para.Key != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                            {
                                if (newData[i].ContainsKey(para.Key))
                                    newData[i].Remove(para.Key);
                                newData[i].Add(para.Key, para.Value);
                            }
                        }
                        else
                        { // brak wymuszenia dodatkowych kolumn
                            if (!newData[i].ContainsKey(para.Key))
                                newData[i].Add(para.Key, para.Value);
                        }
                    }


            string opis = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());
            protocolTable.InsertDataRow(null, newData, opis);

            protocolTable.ReLoadRow();
            // Inserting grid rows at the current row's index pushes that row down, and the current
            // cell is then set to index wiersz, the first new row, keeping its column. Example:
            // current row 5 and two new rows give new rows 5 and 6, the old row at 7, and focus on
            // row 5.
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, count);
            dataGridView.CurrentCell = dataGridView.Rows[wiersz].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            gridUpdate();

            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Dodanie danych przed aktualnym wierszem
        /// </summary>
        /// <param name="danePredefiniowane">Dane które mają być dodane, jeżeli null to zostanie wykonana metoda automatycznego uzupełnienia danych w zależności od kolumn</param>
        public void AddNewDataRowBeforeCurrentRow(List<Dictionary<string, object>> danePredefiniowane)
        {
            // -1 lets the count come from the list, or from the generated defaults when the list
            // is null.
            AddNewDataRowBeforeCurrentRow(-1, danePredefiniowane);
        }

        /// <summary>
        /// Dodanie danych przed aktualnym wierszem
        /// </summary>
        /// <param name="count">ilośc pustych wierszy</param>
        public void AddNewDataRowBeforeCurrentRow(int count)
        {
            AddNewDataRowBeforeCurrentRow(count, null);
        }

        /// <summary>
        /// Dodaje wiersz tytułu do końca tabeli
        /// </summary>
        public void AddNewTitleRowInEndTable()
        {
            // A null result means the dialog was cancelled, and nothing changes.
            Dictionary<string, object> newData = frmEditTitleRow.EditTitle(null, null, protocolTable, null);
            if (newData != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();

                // protocolTable builds the complete title row from the dialog values, and its
                // title text names the undo step.
                Dictionary<string, object> newDataRow = protocolTable.DictionaryForTitleRowOnEnd(newData);
                string name = newDataRow[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
                string opis = Program.interfaceLang.ReadString("Undo", "AddTitleOnEnd", "").Replace("%1%", name);
                protocolTable.AddDataRowToEnd(newDataRow, opis);

                protocolTable.ReLoadRow();

                // One grid row is added to match the single table row, and focus moves to it,
                // keeping the current column.
                dataGridView.Rows.Add(1);
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
                gridUpdate();
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Dodaje wiersz tytułu do tabeli
        /// </summary>
        public void AddNewTitleRowAfterCurrentRow()
        {
            if (dataGridView.CurrentRow == null)
            {
                AddNewTitleRowInEndTable();
                return;
            }
            Dictionary<string, object> newData = frmEditTitleRow.EditTitle(null, null, protocolTable, null);
            if (newData != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();

                Dictionary<string, object> newDataRow = protocolTable.DictionaryForTitleRowOnAfter(dataGridView.CurrentRow.Index, newData);
                string name = newDataRow[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
                string opis = Program.interfaceLang.ReadString("Undo", "InsertTitleRow", "").Replace("%1%", name);
                protocolTable.InsertDataRow(null, newDataRow, opis);

                protocolTable.ReLoadRow();

                // The title row goes after the current row in both table and grid, and focus
                // follows it to the new row.
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, 1);
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Dodaje wiersz tytułu do tabeli
        /// </summary>
        public void AddNewTitleRowBeforeCurrentRow()
        {
            if (dataGridView.CurrentRow == null)
            {
                AddNewTitleRowInEndTable();
                return;
            }
            Dictionary<string, object> newData = frmEditTitleRow.EditTitle(null, null, protocolTable, null);
            if (newData != null)
            {
                Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();

                Dictionary<string, object> newDataRow = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentRow.Index, newData);
                string name = newDataRow[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
                string opis = Program.interfaceLang.ReadString("Undo", "InsertTitleRow", "").Replace("%1%", name);

                protocolTable.InsertDataRow(null, newDataRow, opis);

                protocolTable.ReLoadRow();

                // The grid row is inserted at the current index, pushing the current row down one
                // place. The row just above it, Index - 1, is therefore the new title row, and it
                // gets focus.
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, 1);
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Usuwanie wiersza
        /// </summary>
        public virtual void DeleteRows()
        {
            if (dataGridView.CurrentCell == null)
                return;
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            
            // The current position is kept as X = column and Y = row so that focus can be restored
            // after the deletion.
            Point currentCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);

            var zaznaczoneWiersze = selectedTABk_1_IDAndRowTyp();
            string opis = Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows");
            // Grid rows are removed from the last list entry to the first. With entries in
            // ascending row order, higher indexes go first, so no removal shifts an index still
            // waiting. Example: rows 2 and 5 are removed as 5, then 2; the other order would first
            // move old row 5 to 4.
            for (int i = zaznaczoneWiersze.Count - 1; i > -1; i--)
                dataGridView.Rows.RemoveAt(zaznaczoneWiersze[i].rowIndex);
            // The table deletes the same rows by id, index and type, recorded under one undo
            // description.
            protocolTable.DeleteRows(zaznaczoneWiersze, null, opis);

            protocolTable.ReLoadRow();

            // Focus is clamped to the last remaining row. With 10 rows, the cursor on row 9, and
            // rows 8 and 9 deleted, 8 rows remain and focus goes to row 7. When no rows remain, no
            // current cell is set.
            if (currentCell.Y > dataGridView.Rows.Count - 1)
                currentCell.Y = dataGridView.Rows.Count - 1;
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.UpdateRowHeightInfo(0, true);
                // Row heights are recalculated from row 0 to the end, since every row below a
                // removed one has shifted.
                dataGridView.CurrentCell = dataGridView.Rows[currentCell.Y].Cells[currentCell.X];
            }
            gridUpdate();
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Przesuń wiersze w górę
        /// </summary>
        public void UpRow()
        {
            MoveRow(true);
        }

        /// <summary>
        /// Przesuń wiersze w dół
        /// </summary>
        public void DownRow()
        {
            MoveRow(false);
        }

        /// <summary>
        /// Przesuń wiersz/ wiersze w gore/dol
        /// </summary>
        /// <param name="up">Czy w górę</param>
        public virtual void MoveRow(Boolean up)
        {
            if (dataGridView.CurrentCell == null)
                return;

            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            #region pobranie listy indeksów wierszy do przesunięcia
            // Row indexes come from the selected rows in full-row mode, or from the distinct rows
            // of the selected cells in cell mode. In cell mode the current cell is first marked
            // selected, so it always counts. Sorting puts the indexes in ascending order, which
            // the edge checks and segment building rely on.
            List<int> listIndex = new List<int>();

            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect) { // zaznaczenie wiersza
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                    listIndex.Add(dataGridView.SelectedRows[i].Index);
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                if(dataGridView.CurrentCell != null)
                    dataGridView.CurrentCell.Selected = true;
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++) { // zaznaczenie komórek
                    if (!listIndex.Contains(dataGridView.SelectedCells[i].RowIndex))
                        listIndex.Add(dataGridView.SelectedCells[i].RowIndex);
                }
            }
            listIndex.Sort();
            #endregion

            // A block touching the top cannot move up, and one touching the bottom cannot move
            // down; in both cases nothing changes, and layout and cursor are restored.
            if (up && listIndex[0] == 0)
            {
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
                return;
            }
            if (!up && listIndex[listIndex.Count-1] == dataGridView.RowCount-1)
            {
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
                return;
            }

            #region pobranie listy segmentów do przesunięcia
            // Consecutive selected rows form one segment holding their ids and the number of data
            // rows among them. Each segment also records its neighbour, the row it moves past.
            // Moving up, that is the row above the segment's first row, read when the segment
            // opens. Moving down, it is the row below its last row, read when the segment closes.
            List<moveSegment> lista = new List<moveSegment>();
            moveSegment segment = null;

            for (int i = 0; i < listIndex.Count; i++)
            {
                dataGridView.Rows[listIndex[i]].Tag = null;
                while (true)
                {
                    if (segment == null)
                    {// pierwsze przejście
                        segment = new moveSegment();
                        if (up)
                        {
                            // The id and type cells are cast directly to long and rowType, so
                            // these cells must hold such values.
                            segment.idSasiada = (long)dataGridView.Rows[listIndex[i] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                            segment.typSasiada = (rowType)dataGridView.Rows[listIndex[i] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                        }
                        segment.AddMovedIDList((long)dataGridView.Rows[listIndex[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);
                        if ((rowType)dataGridView.Rows[listIndex[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == rowType.DataRow)
                            segment.testRowCount++;
                        break;
                    }
                    else if (listIndex[i] > listIndex[i-1]+1)
                    {// jeżeli poprzedni segment jest nieciągły do przesunięcie poprzedniego i utworzenie nowego
                        if (!up)
                        {
                            segment.idSasiada = (long)dataGridView.Rows[listIndex[i-1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                            segment.typSasiada = (rowType)dataGridView.Rows[listIndex[i - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                        }
                        lista.Add(segment);
                        segment = null;
                    }
                    else // dodanie wiersza do segmentu
                    {
                        segment.AddMovedIDList((long)dataGridView.Rows[listIndex[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);
                        if ((rowType)dataGridView.Rows[listIndex[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == rowType.DataRow)
                            segment.testRowCount++;
                        break;
                    }
                }
            }
            // After the loop the last segment is closed. Moving down, its neighbour is still -1
            // because no gap set it, so it is read from the row after the final selected index.
            // Example: rows 2, 3 and 6 moving down give segments {2,3} with neighbour row 4 and
            // {6} with neighbour row 7; moving up, the neighbours are rows 1 and 5.
            if (segment != null)
            {
                if (!up && segment.idSasiada == -1)
                {
                    segment.idSasiada = (long)dataGridView.Rows[listIndex[listIndex.Count - 1]+1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    segment.typSasiada = (rowType)dataGridView.Rows[listIndex[listIndex.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                }
                lista.Add(segment);
            }
            #endregion
            
            string opis;
            if (up)
                opis = Program.Lang.ReadString("Undo", "MoveRowUp", "MoveRowUp");
            else
                opis = Program.Lang.ReadString("Undo", "MoveRowDown", "MoveRowDown");
            // MoveRows reports whether anything moved. The rows are reloaded either way, but the
            // selection is only moved on success.
            bool wykonano = protocolTable.MoveRows(up, lista, opis);
            protocolTable.ReLoadRow();

            if (wykonano)
            {
                dataGridView.ClearSelection();
                // The selection switches to whole rows, and each moved row is reselected one place
                // up or down, with the current cell shifted the same way. Rows 2 and 3 moved up
                // end up selected as rows 1 and 2.
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                int delta = 1;
                if (up)
                    delta = -1;
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + delta].Cells[dataGridView.CurrentCell.ColumnIndex];
                for (int i = 0; i < listIndex.Count; i++)
                    dataGridView.Rows[listIndex[i] + delta].Selected = true;
            }
            
            gridUpdate();
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Zwraca wiersze zaznaczone przez użytkownika
        /// </summary>
        /// <returns></returns>
        List<long> selectedTABk_1_ID()
        {
            // Collects the distinct ids of the selected rows, sorted ascending, skipping cells
            // whose id is not a boxed long. In cell mode several cells can belong to one row,
            // hence the Contains check.
            List<long> lists = new List<long>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    var id = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    if (id is long lid && !lists.Contains(lid))
                        lists.Add(lid);
                }
            }
            else
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    var id = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    if (id is long lid)
                        lists.Add(lid);
                }
            }
            lists.Sort();
            return lists;
        }

        /// <summary>
        /// Zwraca wiersz/e zaznaczone przez użytkownika
        /// </summary>
        /// <returns></returns>
        public List<paraIdTypWiersza> selectedTABk_1_IDAndRowTyp()
        {
            List<paraIdTypWiersza> lista = new List<paraIdTypWiersza>();
            // In cell mode the current cell is marked selected first, so the row under the cursor
            // is always included.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                if (dataGridView.CurrentCell != null)
                    dataGridView.CurrentCell.Selected = true;
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    var id = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    var typ = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    var idIndex = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
                    // A row counts only when its id, row type and index cells all hold boxed long
                    // values; any other row is skipped.
                    if (id is long && typ is long && idIndex is long)
                    {
                        var para = new paraIdTypWiersza(dataGridView.SelectedCells[i].RowIndex, Convert.ToInt64(id), Convert.ToInt64(idIndex), (rowType)Convert.ToInt64(typ));
                        // Several selected cells of one row would produce the same pair, so pairs
                        // already in the list are skipped.
                        if (!lista.Contains(para))
                            lista.Add(para);
                    }
                }
            }
            else
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    var id = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                    var typ = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
                    var idIndex = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
                    if (id is long && typ is long && idIndex is long)
                    {
                        var para = new paraIdTypWiersza(dataGridView.SelectedRows[i].Index, Convert.ToInt64(id), Convert.ToInt64(idIndex), (rowType)Convert.ToInt64(typ));
                        lista.Add(para);
                    }
                }
            }
            // The list is sorted by paraIdTypWiersza's own ordering before it is returned;
            // DeleteRows walks it from the end.
            lista.Sort();
            return lista;
        }

        #region edytory komorek

        /// <summary>
        /// Otwiera edytor komórek
        /// </summary>
        private void EditComboBoxCell()
        {
            // The combo cell's DataTable is cloned for its structure and each row is imported, so
            // the popup works on its own copy of the choices.
            DataTable _dt;
            _dt = ((DataTable)((System.Windows.Forms.DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Clone();
            for (int i = 0; i < ((DataTable)((System.Windows.Forms.DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Rows.Count; i++)
                _dt.ImportRow(((DataTable)((System.Windows.Forms.DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Rows[i]);
            object currentVal = dataGridView.CurrentCell.Value;
            // A null cell value is passed as an empty string for the current choice.
            if (currentVal == null) currentVal = "";
            string val = comboBoxForm.ShowComboBoxForm(Program.mainForm, GetCellRectangleOnScreen(), _dt, currentVal.ToString());
            // A null result leaves the cell unchanged. Otherwise the chosen value is written to
            // protocolTable with an undo description, the row height and the table are
            // recalculated, and focus moves on to the next cell to edit.
            if (val != null)
            {
                dataGridView.SuspendLayout();
                protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, val,
                    Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", val));
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                dataGridView.Refresh();
                dataGridView.endEditOnPressEnter = true;
                protocolTable.CalculateTable();
                SzukajKolejnejKomorkiDoEdycji();
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
            }
        }
        #endregion

    }
}
