/*
 * Handles a protocol table grid: pasting from the clipboard, duplicating rows, auto-filling cells,
 * renumbering symbols, editing remarks, zooming, and a few aggregate helpers for derived forms.
 * Each edit is written to protocolTable first. Blank DataGridView rows are then added or inserted
 * by count so the grid's row count keeps up with the table. ReLoadRow and usually CalculateTable
 * follow. Past reads the clipboard, picks a format and turns the chosen action into the
 * pastAsNewRow/pastOnEnd flag pair that the paste routines take. In every editing loop only the
 * first protocolTable call gets the localized undo description; later calls get null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.sumUp;
using System.Data;


namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>Kontrolka, która nie udostępnia żadnych usprawnień w tabeli</summary>
    public partial class parentTableForm : childUserControl
    {
        /// <summary>Metoda używana przez kontrolki po wprowadzeniu danych przez Undo</summary>
        public override void RefreshAfterUndo()
        {
            // After an undo, the whole grid is rebuilt from the data instead of patching single
            // rows.
            LoadData();
        }

        /// <summary>Wklejanie danych w postaci tekstu</summary>
        private void PastFromText(string[][] dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                // Undo description for the whole paste; it is cleared to null after the first
                // table write.
                string OpisAkcji = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");

                // New-row branch: pastAsNewRow or pastOnEnd builds fresh rows from generated
                // defaults instead of overwriting existing ones.
                if (pastAsNewRow | pastOnEnd)
                {
                    // With no rows or no current cell there is no position to insert before, so
                    // the paste is forced to append at the end.
                    if ((dataGridView.Rows.Count == 0) || (dataGridView.CurrentCell == null))
                    {
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }

                    List<Dictionary<string, object>> daneDoDodaniaNoweWiersze;
                    if (pastOnEnd)
                    {
                        // One default dictionary per clipboard line; the row loop below indexes
                        // dane[i] on the assumption that this list has exactly dane.Length
                        // entries.
                        daneDoDodaniaNoweWiersze = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.Length, GetWarunkiOgolne());
                    }
                    else
                    {
                        daneDoDodaniaNoweWiersze = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.Length, GetWarunkiOgolne());
                    }

                    // Each clipboard line fills one generated row, starting at the current cell's
                    // column, or at column 0 when there is no current cell.
                    for (int i = 0; i < daneDoDodaniaNoweWiersze.Count; i++)
                    {
                        int col = 0;
                        if (dataGridView.CurrentCell != null)
                        {
                            col = dataGridView.CurrentCell.ColumnIndex;
                        }
                        for (int j = 0; j < dane[i].Length; j++)
                        {
                            // Drops any generated default stored under the target column's
                            // DataPropertyName, so that default is not written along with the
                            // pasted value.
                            if (daneDoDodaniaNoweWiersze[i].ContainsKey(dataGridView.Columns[col].DataPropertyName))
                            {
                                daneDoDodaniaNoweWiersze[i].Remove(dataGridView.Columns[col].DataPropertyName);
                            }

                            // The pasted value goes to a fixed key chosen by protocol type:
                            // TAB_Middle for TableF02, TAB_EmLine1 for TableF05, TAB_Em for all
                            // other types. Several values on one line overwrite the same key, so
                            // the last one wins.
                            if ((protocolTable.TypProtokolu != TableAndElements.TableF02) &&
                                (protocolTable.TypProtokolu != TableAndElements.TableF05))
                            {
                                daneDoDodaniaNoweWiersze[i]["TAB_Em"] = dane[i][j];
                            }
                            else
                                if (protocolTable.TypProtokolu == TableAndElements.TableF02)
                                {
                                    daneDoDodaniaNoweWiersze[i]["TAB_Middle"] = dane[i][j];
                                }
                                else
                                    if (protocolTable.TypProtokolu == TableAndElements.TableF05)
                                    {
                                        daneDoDodaniaNoweWiersze[i]["TAB_EmLine1"] = dane[i][j];
                                    }

                            // Moves to the next column that is both visible and editable
                            // (ColumnSetup.canEdit in the column Tag); hidden or read-only columns
                            // take no values.
                            col++;
                            while (col < dataGridView.Columns.Count)
                            {
                                if (dataGridView.Columns[col].Visible && ((ColumnSetup)dataGridView.Columns[col].Tag).canEdit)
                                {
                                    break;
                                }
                                col++;
                            }

                            // Runs out of columns before the line ends, so the remaining values on
                            // that line are dropped.
                            if (col >= dataGridView.Columns.Count) break;
                        }
                    }

                    // The end flag picks between appending and inserting; InsertDataRow gets null
                    // as its first argument and uses the positions already baked into the
                    // generated rows.
                    if (pastOnEnd)
                    {
                        protocolTable.AddDataRowToEnd(daneDoDodaniaNoweWiersze, OpisAkcji);
                    }
                    else
                    {
                        protocolTable.InsertDataRow(null, daneDoDodaniaNoweWiersze, OpisAkcji);
                    }

                    // Reloads the table rows before the grid rows are added, so the new grid rows
                    // have data to show.
                    protocolTable.ReLoadRow();
                    OpisAkcji = null;

                    // Adds dane.Length blank grid rows to match the rows just created in the
                    // table. They go right after the current row, or are appended when there is no
                    // current row.
                    if (dataGridView.CurrentRow != null)
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.Length);

                        // Moves the current cell one row down in the same column and selects only
                        // that row.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.Rows.Add(dane.Length);
                    }
                }
                else
                {
                    // Overwrite branch: lines are written over existing rows starting at the
                    // current row, and the paste switches to appending once it passes the last
                    // table row.
                    int nr_wiersza = dataGridView.CurrentCell.RowIndex;
                    // A title row cannot take pasted cell data, so the user is told and nothing is
                    // changed.
                    if (protocolTable.GetRowType(nr_wiersza) == ProtocolTableBase.rowType.TitleRow)
                    {
                        KryptonMessageBox.Show(FindForm(), Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    for (int i = 0; i < dane.Length; i++)
                    {
                        Dictionary<string, object> daneWiersza = new Dictionary<string, object>();

                        // Only after the switch to appending (both flags true) does a line start
                        // from generated defaults; an update starts from an empty dictionary so
                        // only the pasted cells change.
                        if (pastAsNewRow & pastOnEnd)
                        {
                            daneWiersza = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                        }
                        // Every line starts again at the current column. The first column is
                        // checked only for canEdit, while the columns after it must also be
                        // visible.
                        int col = dataGridView.CurrentCell.ColumnIndex;

                        for (int j = 0; j < dane[i].Length; j++)
                        {
                            if (((ColumnSetup)dataGridView.Columns[col].Tag).canEdit)
                            {
                                daneWiersza.Add(dataGridView.Columns[col].DataPropertyName, dane[i][j]);
                            }

                            col++;
                            while (col < dataGridView.Columns.Count)
                            {
                                if (dataGridView.Columns[col].Visible && ((ColumnSetup)dataGridView.Columns[col].Tag).canEdit)
                                {
                                    break;
                                }
                                col++;
                            }

                            if (col >= dataGridView.Columns.Count) break;
                        }

                        // Appending path: the line becomes a new end row, and ReLoadRow's returned
                        // count drives how many grid rows are added so both counts match.
                        if (pastOnEnd & pastOnEnd)
                        {
                            protocolTable.AddDataRowToEnd(daneWiersza, OpisAkcji);
                            int rowCount = protocolTable.ReLoadRow();
                            if (rowCount != dataGridView.Rows.Count) //nowe dane
                            {
                                dataGridView.Rows.Add(rowCount - dataGridView.Rows.Count);
                            }
                        }
                        else
                        {
                            // Updates the existing row; pastIfEmpty is handed through, together
                            // with the undo description (null after the first write).
                            protocolTable.UpdateDataRow(nr_wiersza, daneWiersza, pastIfEmpty, null, OpisAkcji);
                        }
                        nr_wiersza++;
                        OpisAkcji = null;
                        if (nr_wiersza >= protocolTable.RowCount)
                        {
                            pastAsNewRow = true;
                            pastOnEnd = true;
                        }
                    }


                    // Advances the current cell one row below the current row, clamped to the last
                    // grid row so it never points past the end.
                    nr_wiersza = dataGridView.CurrentRow.Index + 1;
                    if (nr_wiersza >= dataGridView.Rows.Count)
                    {
                        nr_wiersza = dataGridView.Rows.Count - 1;
                    }
                    dataGridView.CurrentCell = dataGridView.Rows[nr_wiersza].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                    dataGridView.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the paste and is only logged; table changes made before the
                // failure stay in place.
                Logger.WriteError("PastFromText:\n" + ex.Message, true);
            }
        }

        /// <summary>Wklejanie danych z ClipBoard</summary>
        /// <param name="numberOfAction">numer akcji  1 - wklejanie w komórkę, 2 - wklejanie jako nowy wiersz na koniec, 3 - wklejanie jak nowy wiersz</param>
        public void Past(int numberOfAction)
        {
            // Shows the wait cursor and suspends grid layout for the whole operation; both are
            // restored at the end of the method.
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            IDataObject iDataObject = Clipboard.GetDataObject();
            string[] formats = iDataObject.GetFormats();

            // User setting, default false, passed to the paste routines as their last (fill-empty)
            // flag.
            bool pastOnlyIfEmpty = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);

            //wersja 1A) IndexOf Zamiast Contains
            if (Array.IndexOf(formats, @"TelbetorPE5.protocolData.FullRowSelect") > -1)
            {
                // Full-row clipboard data maps actions as follows, whether or not the grid is
                // empty: 1 gives (true, false) and inserts new rows; 2 gives (true, true) and
                // appends at the end; 3 gives (false, false) and pastes in place.
                ClibboardData daneGeneralne = (ClibboardData)iDataObject.GetData(@"TelbetorPE5.protocolData.FullRowSelect");
                if (daneGeneralne.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    if (numberOfAction == 1)
                    {
                        PastFromTelbetorPE5(daneGeneralne, true, false, pastOnlyIfEmpty);//wklejamy jako nowe wiersze po zaznaczonycm w maiejscu pustego
                    }
                    else if (numberOfAction == 2)
                    {
                        PastFromTelbetorPE5(daneGeneralne, true, true, pastOnlyIfEmpty);//wklejamy jako nowe wiersze na końcu
                    }
                    else if (numberOfAction == 3)
                    {
                        PastFromTelbetorPE5(daneGeneralne, false, false, pastOnlyIfEmpty);//wklejamy w miejsce pustego powoduje to, ze pastAsNewRow=false a paspasteOnEndtOnEnd==different wszystko to scala się w funkcji jako wklejanie w miejsce
                    }
                }
            }
            else if (Array.IndexOf(formats, @"TelbetorPE5.protocolData.CellSelect") > -1)
            {
                ClibboardData daneGeneralne = (ClibboardData)iDataObject.GetData(@"TelbetorPE5.protocolData.CellSelect");
                // Cell-select data is used only when its stored selection mode really is
                // CellSelect; otherwise nothing is pasted, but the reload and recalculation below
                // still run.
                if ((int)daneGeneralne.sposobZaznaczenia == (int)DataGridViewSelectionMode.CellSelect)
                {
                    // An empty grid has nowhere to insert or overwrite, so every action appends
                    // (true, true). Otherwise 1 overwrites in place, 2 inserts new rows and 3
                    // appends, the same mapping the text branch uses.
                    if (dataGridView.Rows.Count == 0)
                    {
                        if (numberOfAction == 1)
                        {
                            PastFromTelbetorPE5(daneGeneralne, true, true, pastOnlyIfEmpty);
                        }
                        else if (numberOfAction == 2)
                        {
                            PastFromTelbetorPE5(daneGeneralne, true, true, pastOnlyIfEmpty);
                        }
                        else if (numberOfAction == 3)
                        {
                            PastFromTelbetorPE5(daneGeneralne, true, true, pastOnlyIfEmpty);
                        }
                    }
                    else
                    {
                        if (numberOfAction == 1)
                        {
                            PastFromTelbetorPE5(daneGeneralne, false, false, pastOnlyIfEmpty);
                        }
                        else if (numberOfAction == 2)
                        {
                            PastFromTelbetorPE5(daneGeneralne, true, false, pastOnlyIfEmpty);
                        }
                        else if (numberOfAction == 3)
                        {
                            PastFromTelbetorPE5(daneGeneralne, true, true, pastOnlyIfEmpty);
                        }
                    }
                }
            }
            else if (Array.IndexOf(formats, @"UnicodeText") > -1)
            {
                // Normalizes line breaks to "\r" and collapses doubled quotes into single ones
                // before splitting. Example: "a\t\"b\"\r\n1\t2\r\n" becomes [["a","b"],["1","2"]].
                string stringOfClipboard = ((string)iDataObject.GetData(@"UnicodeText")).Replace("\r\n", "\r").Replace(@"""""", "\"");
                // RemoveEmptyEntries drops blank lines, including the one left by a trailing
                // newline, so none of them becomes an empty row.
                string[] rows = stringOfClipboard.Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                
                string[][] dane = new string[rows.Length][];
                for (int i = 0; i < rows.Length; i++)
                {
                    dane[i] = rows[i].Split(new char[] { '\t' });
                    for (int j = 0; j < dane[i].Length; j++)
                    {
                        // Strips the quotes that spreadsheet-style text puts around a field; only
                        // leading and trailing quote characters are removed.
                        dane[i][j] = dane[i][j].Trim(new char[] { '"' });
                    }
                }

                // Same flag mapping as the cell-select branch: with no rows every action appends,
                // because overwrite and insert need an existing current row.
                if (dataGridView.Rows.Count == 0)
                {
                    if (numberOfAction == 1)
                    {
                        PastFromText(dane, true, true, pastOnlyIfEmpty);
                    }
                    else if (numberOfAction == 2)
                    {
                        PastFromText(dane, true, true, pastOnlyIfEmpty);
                    }
                    else if (numberOfAction == 3)
                    {                        
                        PastFromText(dane, true, true, pastOnlyIfEmpty);
                    }
                }
                else
                {
                    if (numberOfAction == 1)
                    {
                        PastFromText(dane, false, false, pastOnlyIfEmpty);
                    }
                    else if (numberOfAction == 2)
                    {
                        PastFromText(dane, true, false, pastOnlyIfEmpty);
                    }
                    else if (numberOfAction == 3)
                    {
                        PastFromText(dane, true, true, pastOnlyIfEmpty);
                    }
                }
            }
            else
            {
                // Unrecognized clipboard formats only produce an error message; the reload and
                // recalculation below still run.
                KryptonMessageBox.Show(Program.mainForm,
                                                                Program.interfaceLang.ReadString("Other", "dataInclipboardIsUnknownType", "dataInclipboardIsUnknownType"),
                                                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);
            }
            // Runs after every branch: refreshes table rows, recalculates derived values and
            // repaints the grid.
            protocolTable.ReLoadRow();
            protocolTable.CalculateTable();
            dataGridView.Refresh();

            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>Zduplikuj Wiersz</summary>
        /// <param name="ilosc">ilość razy na ile ma skopiować wiersz/wiersze</param>
        /// <param name="addOnEnd">czy tworzyć duplikat na końcu tabeli</param>
        /// <param name="addAsNewRow">czy dodawać jako nowy duplikat</param>
        public void DoubleRow(int ilosc, bool addOnEnd, bool addAsNewRow, bool fillOnlyEmpty)
        {
            this.Cursor = Cursors.WaitCursor;
            // With nothing selected the method returns at once, before any undo entry is created.
            if (dataGridView.SelectedCells.Count == 0)
            {
                this.Cursor = Cursors.Default;
                dataGridView.SuspendLayout();
                return;//bez zaznaczenia nie ma nic do zrobienia;
            }
            dataGridView.SuspendLayout();
            // Undo description for the whole duplication; it is set to null once the first table
            // write has used it, and the catch block relies on that.
            string OpisCofnij = Program.interfaceLang.ReadString("Undo", "DoubleRow", "DoubleRow");

            List<int> wierszeZaznaczone = new List<int>();
            try
            {
                // Collects selected row indexes. In full-row mode these are the selected rows;
                // otherwise each row of any selected cell is taken once.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                    {
                        wierszeZaznaczone.Add(dataGridView.SelectedRows[i].Index);
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                    {
                        if (!wierszeZaznaczone.Contains(dataGridView.SelectedCells[i].RowIndex))
                        {
                            wierszeZaznaczone.Add(dataGridView.SelectedCells[i].RowIndex);
                        }
                    }
                }

                // Falls back to the current row when the selection yields no rows; with no current
                // row there is nothing to copy.
                if (wierszeZaznaczone.Count == 0)
                {
                    if (dataGridView.CurrentRow != null)
                    {
                        wierszeZaznaczone.Add(dataGridView.CurrentRow.Index);
                    }
                    else
                    {
                        return;
                    }
                }
                // Sorting lets the copy keep the original top-to-bottom order, and makes the last
                // entry the lowest selected row, which is the insertion anchor.
                wierszeZaznaczone.Sort();

                //sprawdz czy zaznaczone nie był ostatni wiersz. Jeżeli tak to przeskakuj te pytania
                if (wierszeZaznaczone.Contains(dataGridView.Rows.Count - 1)) addOnEnd = true;

                // New-row mode: each pass copies the selected rows as new rows; the other branch
                // instead writes the selected values over the rows below the selection.
                if (addAsNewRow | addOnEnd)
                {
                    // Repeats the copy ilosc times. Each pass recomputes the insertion point as
                    // the row right after the selection, so later passes are inserted at that same
                    // point.
                    for (int iloscRazy = 1; iloscRazy <= ilosc; iloscRazy++)
                    {
                        int lp = 0;
                        int iloscWierszyPrzed = 0;
                        // Insertion position in the table; it advances as copied data rows and
                        // title rows are inserted.
                        int wstawOdWiersza = wierszeZaznaczone[wierszeZaznaczone.Count - 1] + 1;
                        for (int i = 0; i < wierszeZaznaczone.Count; i++)
                        {
                            // Row type read from the table: 1 counts as a data row that is
                            // batched, and 2 is copied as a title row. Consecutive data rows are
                            // flushed as one batch when a type-2 row or the last selected row is
                            // reached.
                            long row = (long)protocolTable.ValueNeed(wierszeZaznaczone[i], protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                            if (row == 1)
                            {
                                iloscWierszyPrzed++;
                            }
                            // Example: selected rows 4,5,6,7 with types 1,1,2,1. At row 6, rows 4
                            // and 5 are inserted at 8 and 9, and the title goes in at 10. lp
                            // becomes 3, and row 7 is inserted at 11.
                            if ((row == 2) || (i == wierszeZaznaczone.Count - 1))
                            {
                                if (iloscWierszyPrzed > 0)
                                {
                                    // Defaults for the batch, generated either at the end or
                                    // before the current insertion position.
                                    var daneDoDodaniaNoweWiersze = (addOnEnd) ?
                                        protocolTable.GenerateDefaultDataToNewRowOnEnd(iloscWierszyPrzed, null) :
                                        protocolTable.GenerateDefaultDataToNewDataRowBefore(wstawOdWiersza, iloscWierszyPrzed);

                                    for (int j = 0; j < iloscWierszyPrzed; j++)
                                    {
                                        for (int k = 0; k < dataGridView.Columns.Count; k++)
                                        {
                                            // Copies grid values only for columns whose Name has
                                            // no generated default, checked by Name but stored
                                            // under DataPropertyName. DBNull cells are skipped, so
                                            // the default or empty value stays.
                                            if (!daneDoDodaniaNoweWiersze[j].ContainsKey(dataGridView.Columns[k].Name))
                                            {
                                                // lp is the offset, within the sorted selection, of
                                                // the batch's first row, so entry j of the batch
                                                // copies from the matching source row.
                                                object wartoscEdytowalnaKomorki = dataGridView.Rows[wierszeZaznaczone[lp + j]].Cells[k].Value;
                                                if (!(wartoscEdytowalnaKomorki is DBNull))
                                                {
                                                    daneDoDodaniaNoweWiersze[j].Add(dataGridView.Columns[k].DataPropertyName, wartoscEdytowalnaKomorki);
                                                }
                                            }
                                        }
                                    }

                                    if (addOnEnd)
                                    {
                                        protocolTable.AddDataRowToEndAsCopy(daneDoDodaniaNoweWiersze, OpisCofnij);
                                        OpisCofnij = null;
                                    }
                                    else
                                    {
                                        // Inserted rows shift what follows them, so the insertion
                                        // position moves past the batch before the next title or
                                        // batch is placed.
                                        protocolTable.InsertDataRowAsCopy(null, daneDoDodaniaNoweWiersze, OpisCofnij);
                                        OpisCofnij = null;
                                        wstawOdWiersza += daneDoDodaniaNoweWiersze.Count;
                                    }
                                    protocolTable.ReLoadRow();
                                }
                                if (row == 2)
                                {
                                    // A title row is copied only through its title text and
                                    // symbol, taken from the source row's grid cells; a null cell
                                    // value makes ToString throw, which the catch block handles.
                                    var daneDoDodaniaNoweWiersze = (addOnEnd) ?
                                        protocolTable.DictionaryForTitleRowOnEnd(null) :
                                        protocolTable.DictionaryForTitleRowOnBefore(wstawOdWiersza, null);

                                    daneDoDodaniaNoweWiersze.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dataGridView.Rows[wierszeZaznaczone[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString());
                                    daneDoDodaniaNoweWiersze.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dataGridView.Rows[wierszeZaznaczone[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString());
                                    protocolTable.InsertDataRow(null, daneDoDodaniaNoweWiersze, OpisCofnij);
                                    protocolTable.ReLoadRow();
                                    // The title counts toward lp so the next batch's source
                                    // offsets skip past the title row in the selection.
                                    iloscWierszyPrzed++;
                                    OpisCofnij = null;
                                    wstawOdWiersza++;
                                }
                                lp += iloscWierszyPrzed;
                                iloscWierszyPrzed = 0;
                            }
                        }
                        // Adds or inserts one blank grid row per selected row for this pass,
                        // matching what was written to the table.
                        if (addOnEnd)
                        {
                            dataGridView.Rows.Add(wierszeZaznaczone.Count);
                        }
                        else
                        {
                            dataGridView.Rows.Insert(wierszeZaznaczone[wierszeZaznaczone.Count - 1] + 1, wierszeZaznaczone.Count);
                        }
                    }
                    // Moves the current cell to the last row when appending, otherwise down by
                    // ilosc × selected-row count. Example: 2 rows selected, ilosc 3 moves the cell
                    // 6 rows down.
                    if (addOnEnd)
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    else
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + ilosc * wierszeZaznaczone.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                }
                else
                {
                    // Fill mode: data from the selected rows is written into the rows after the
                    // selection instead of inserting new ones.
                    int wstawOdWiersza = wierszeZaznaczone[wierszeZaznaczone.Count - 1] + 1;

                    List<Dictionary<string, object>> daneDoUpdate = new List<Dictionary<string, object>>();

                    for (int i = 0; i < wierszeZaznaczone.Count; i++)
                    {
                        Dictionary<string, object> dane = new Dictionary<string, object>();
                        for (int j = 0; j < dataGridView.Columns.Count; j++)
                        {
                            ColumnSetup columnSetup = (ColumnSetup)dataGridView.Columns[j].Tag;
                            // Index, parent id, number, evaluation and tree-id columns are left
                            // out so the target rows keep their own identity and evaluation; null
                            // or blank values are also skipped.
                            if ((columnSetup.columnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index) &&
                                (columnSetup.columnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID) &&
                                (columnSetup.columnName != protocolTable.SpecyficzneKolumny.ColumnNo) &&
                                (columnSetup.columnName != protocolTable.SpecyficzneKolumny.ColumnOcena) &&
                                (columnSetup.columnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                                )
                            {
                                object o = protocolTable.ValueNeed(wierszeZaznaczone[i], columnSetup.columnName);
                                if ((o != null) && (!string.IsNullOrWhiteSpace(o.ToString())))
                                {
                                    dane.Add(columnSetup.columnName, o);
                                }
                            }
                        }

                        daneDoUpdate.Add(dane);
                    }

                    // Asks the table to fill ilosc × selected-row count rows from the list,
                    // starting after the selection, honouring fillOnlyEmpty. The return value is
                    // the number of rows that had to be appended past the table's end.
                    int numberOfAppendRows = protocolTable.UpdateDataRow(wstawOdWiersza, daneDoUpdate, ilosc * daneDoUpdate.Count, fillOnlyEmpty, null, OpisCofnij);
                    OpisCofnij = null;
                    if (numberOfAppendRows > 0)
                    {
                        protocolTable.ReLoadRow();
                        dataGridView.Rows.Add(numberOfAppendRows);
                    }

                    // Moves the current cell down by the number of rows filled, as in the new-row
                    // branch.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + ilosc * wierszeZaznaczone.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("parentTableForm.DoubleRow:" + ex.Message, true);

                // A null description means at least one write already went through, so the last
                // undo entry is rolled back; if the first write failed there is nothing to roll
                // back.
                if (OpisCofnij == null)
                {
                    Program.protokol.UNDORollbackLast();
                }
            }

            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>Auto wypełnienie danych</summary>
        public void AutoFill()
        {
            // The dialog returns null when cancelled, in which case nothing changes.
            frmAutoWypelnienie.AutoGenerateData autogenerujTekst = frmAutoWypelnienie.GetAutoWypelnienie(this);
            if (autogenerujTekst != null)
            {
                this.Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                string OpisCofniecia = Program.interfaceLang.ReadString("Undo", "UndoAutoFill", "UndoAutoFill");
                Random rand = new Random();
                // Counters start one below the chosen start number because they are increased
                // before use; with start number 5 the first generated text gets 5.
                decimal numeringText = autogenerujTekst.FillText_StartNumber - 1;
                decimal numeringPunktyPomiarowe = autogenerujTekst.FillPunktyPomiarowe_StartNumber - 1;
                // ind goes up once per navigated row, even when nothing in that row is filled. It
                // supplies the row-position numbering used when OptionsNumericMetod is not 1.
                int ind = Convert.ToInt32(autogenerujTekst.FillText_StartNumber) - 1;
                // Option 1 takes the first navigated cell's row and column and rebuilds the list
                // from that row downward. It stops at the first row that is not a data row.
                if (autogenerujTekst.OptionsColumnFill == 1)//wszystkie wiersze w kolumnie
                {
                    var enumer = autogenerujTekst.listaNavigacji.Keys.GetEnumerator();
                    enumer.MoveNext();
                    int col = autogenerujTekst.listaNavigacji[enumer.Current][0];
                    int row = enumer.Current;
                    autogenerujTekst.listaNavigacji.Clear();

                    for (int i = row; i < dataGridView.Rows.Count; i++)
                    {
                        if (protocolTable.GetRowType(i) != ProtocolTableBase.rowType.DataRow)
                        {
                            break;
                        }
                        List<int> col2 = new List<int>();
                        col2.Add(col);
                        autogenerujTekst.listaNavigacji.Add(i, col2);
                    }
                }
                else if (autogenerujTekst.OptionsColumnFill == 2)//pierwsza kolumna w wierszu 
                {
                    // Option 2 keeps only the first navigated cell's column and targets every data
                    // row in the table, skipping title rows instead of stopping at them.
                    var enumer = autogenerujTekst.listaNavigacji.Keys.GetEnumerator();
                    enumer.MoveNext();
                    int col = autogenerujTekst.listaNavigacji[enumer.Current][0];

                    autogenerujTekst.listaNavigacji.Clear();

                    for (int i = 0; i < dataGridView.Rows.Count; i++)
                    {
                        if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.DataRow)
                        {
                            List<int> col2 = new List<int>();
                            col2.Add(col);
                            autogenerujTekst.listaNavigacji.Add(i, col2);
                        }
                    }
                }


                // Each entry maps a row index to its column indexes; all cell values of a row are
                // gathered into one dictionary and written by one UpdateDataRow call.
                foreach (KeyValuePair<int, List<int>> row in autogenerujTekst.listaNavigacji)
                {
                    ind++;
                    row.Value.Sort();
                    Dictionary<string, object> dane = new Dictionary<string, object>();
                    for (int j = 0; j < row.Value.Count; j++)
                    {
                        if (protocolTable.GetRowType(row.Key) != ProtocolTableBase.rowType.TitleRow)
                        {
                            ColumnSetup columnSetup = (ColumnSetup)dataGridView.Columns[row.Value[j]].Tag;
                            if (columnSetup.canEdit)
                            {
                                // OptionsCellFill 2 limits filling to cells that already have a
                                // non-blank value; any other option allows every editable cell.
                                if ((autogenerujTekst.OptionsCellFill != 2) ||
                                        ((dataGridView.Rows[row.Key].Cells[columnSetup.columnName].Value != null) &&
                                        (dataGridView.Rows[row.Key].Cells[columnSetup.columnName].Value.ToString().Trim().Length != 0)))
                                {
                                    switch (columnSetup.typ)
                                    {
                                        case ColumnSetup.EnumTypKolumny.ComboBox:
                                            if (autogenerujTekst.useFillFromList)
                                            {
                                                dane.Add(columnSetup.columnName, autogenerujTekst.FillFromList_ItemsValue[columnSetup.columnName]);
                                            }
                                            break;
                                        case ColumnSetup.EnumTypKolumny.OnlyValue:
                                        case ColumnSetup.EnumTypKolumny.Value:
                                            if (autogenerujTekst.useFillValue)
                                            {
                                                // Value columns get the configured number,
                                                // optionally jittered, rounded to the number's own
                                                // decimal places, clamped to at least 0 and
                                                // converted from the column's prefix.
                                                decimal num = autogenerujTekst.FillValue_Value;
                                                // The precision comes from the configured value, so
                                                // 12.50 keeps two decimals and 10 rounds to a whole
                                                // number.
                                                int decimalPoints = CountDigitsAfterDecimal(num);
                                                bool isInteger = ((num % 1) == 0);
                                                
                                                // The delta limit is either a percentage of the
                                                // value or an absolute amount, depending on
                                                // FillValue_Unit.
                                                if (autogenerujTekst.Fillvalue_UseDelta)//Dokładność 'random'
                                                {
                                                    decimal delta;
                                                    decimal maxDelta;
                                                    if (autogenerujTekst.FillValue_Unit == "%")
                                                    {
                                                        maxDelta = (num * autogenerujTekst.FillValue_Delta) / 100;
                                                    }
                                                    else
                                                    {
                                                        maxDelta = autogenerujTekst.FillValue_Delta;
                                                    }
                                                    // NextDouble lies in [0,1), so delta lies in
                                                    // [-maxDelta, maxDelta). Example: value 10, delta 5
                                                    // % gives maxDelta 0.5; a draw of 0.8 gives delta
                                                    // 0.3 and 10.3, which then rounds to 10.
                                                    delta = ((((decimal)2) * Convert.ToDecimal(rand.NextDouble()) * maxDelta) - maxDelta);
                                                    if (isInteger && autogenerujTekst.FillValue_Unit != "%")
                                                    {
                                                        // For a whole-number value with an absolute delta,
                                                        // the jitter is cut toward zero. Example: value 100,
                                                        // delta 3, draw 0.9 gives 2.4, cut to 2, so the
                                                        // result is 102.
                                                        delta = (int)delta;
                                                    }
                                                    num += delta;
                                                }
                                                // Rounding happens after the jitter, so any
                                                // fractional jitter finer than the configured
                                                // value's own decimals is removed.
                                                num = decimal.Round(num, decimalPoints);
                                                if (num < 0)
                                                {
                                                    num = 0;
                                                }

                                                // The value is stored after conversion by
                                                // BraroraUnit.ConvertFromTo from the column's prefix
                                                // to EnumPrefix.NaN.
                                                num = BraroraUnit.ConvertFromTo(num, columnSetup.prefix, EnumPrefix.NaN);
                                                dane.Add(columnSetup.columnName, num);
                                            }
                                            else if (columnSetup.typ == ColumnSetup.EnumTypKolumny.Value)
                                                goto case ColumnSetup.EnumTypKolumny.Text;
                                            break;
                                        // Measuring-point columns use their own counter. When
                                        // their option is off they fall through to text filling,
                                        // as Value columns do when value filling is off; OnlyValue
                                        // columns do not.
                                        case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                                            if (autogenerujTekst.useFillPunktyPomiarowe)
                                            {
                                                string text = autogenerujTekst.FillPunktyPomiarowe_Text;
                                                if (autogenerujTekst.FillPunktyPomiarowe_Numering)
                                                {
                                                    numeringPunktyPomiarowe++;
                                                    if (!text.EndsWith(" "))
                                                        text += " ";
                                                    text += numeringPunktyPomiarowe.ToString();
                                                }
                                                dane.Add(columnSetup.columnName, text);
                                            }
                                            else
                                                goto case ColumnSetup.EnumTypKolumny.Text;
                                            break;
                                        case ColumnSetup.EnumTypKolumny.Text:
                                            if (autogenerujTekst.useFillText)
                                            {
                                                string text = autogenerujTekst.FillText_Tekst;
                                                if (autogenerujTekst.FillText_UseNumering)
                                                {
                                                    // Method 1 numbers the filled text cells one after
                                                    // another. Any other method uses ind, so the number
                                                    // follows the row's position in the navigation list
                                                    // even if earlier rows were skipped.
                                                    if (autogenerujTekst.OptionsNumericMetod == 1)
                                                    {
                                                        numeringText++;
                                                    }
                                                    else
                                                    {
                                                        // Example: start number 1, third navigated row gets
                                                        // "text 3" even when the second row was not filled.
                                                        numeringText = ind;
                                                    }

                                                    if (!text.EndsWith(" "))
                                                        text += " ";
                                                    text += numeringText.ToString();
                                                }
                                                dane.Add(columnSetup.columnName, text);
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // Moves the current cell to the row being modified, but only when a TAB_Name
                    // column exists.
                    if (dataGridView.Columns.Contains(@"TAB_Name"))
                    {
                        dataGridView.CurrentCell = dataGridView[@"TAB_Name", row.Key];//ustaw focus na komórce od modyfikacji
                    }

                    // The row is written even if its dictionary is empty. The third argument is
                    // true only for OptionsCellFill 1 and sits in the same place as PastFromText's
                    // pastIfEmpty flag.
                    protocolTable.UpdateDataRow(row.Key, dane, (autogenerujTekst.OptionsCellFill == 1), null, OpisCofniecia);
                    OpisCofniecia = null;
                }
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
                this.Cursor = Cursors.Default;
                protocolTable.CalculateTable();
            }
        }

        /// <summary>
        /// Counts characters after the first ',' or '.' in the value's default string form, so it
        /// works with either decimal separator. Examples: 12.50 gives 2 because decimal keeps
        /// trailing zeros, and 3 gives 0.
        /// </summary>
        private int CountDigitsAfterDecimal(decimal value)
        {
            bool found = false;
            int result = 0;

            string s = value.ToString();

            for (int i = 0; i < s.Length; i++)
            {

                if (s[i] == ',' || s[i] == '.')
                {
                    found = true;
                }
                else if (found == true)
                {
                    result++;
                }
            }
            return result;
        }

        /// <summary>Automatyczna zmiana symbolu obwodu</summary>
        public void AutoSymbolRename()
        {
            // Gathers distinct selected row indexes in cell mode or whole selected rows in
            // full-row mode; other selection modes give an empty list and the method returns.
            List<int> wierszeZaznaczone = new List<int>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    if (!wierszeZaznaczone.Contains(dataGridView.SelectedCells[i].RowIndex))
                    {
                        wierszeZaznaczone.Add(dataGridView.SelectedCells[i].RowIndex);
                    }
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    wierszeZaznaczone.Add(dataGridView.SelectedRows[i].Index);
                }
            }
            wierszeZaznaczone.Sort();

            // Needs at least two rows: the lowest selected row supplies the starting symbol and
            // the rest get the following ones.
            if (wierszeZaznaczone.Count < 2) return;
            object symbol = protocolTable.ValueNeed(wierszeZaznaczone[0], protocolTable.SpecyficzneKolumny.ColumnSymbol);
            if (symbol == null) return;
            string nazwaObwodu = symbol.ToString();

            // The undo description is the localized text followed by the original symbol.
            string OpisCofnij = Program.Lang.ReadString("Undo", "undoManualAutoSymbol", "undoManualAutoSymbol") + nazwaObwodu;

            // Example: rows 3, 5 and 8 with symbol S in row 3. Row 5 gets TryGenerateNextSymbol(S)
            // and row 8 the symbol generated after that; row 3 stays unchanged. An empty result at
            // the start aborts before any write.
            nazwaObwodu = protocolTable.TryGenerateNextSymbol(nazwaObwodu);
            if (string.IsNullOrEmpty(nazwaObwodu)) return;

            for (int i = 1; i < wierszeZaznaczone.Count; i++)
            {
                protocolTable.ValuePush(wierszeZaznaczone[i], protocolTable.SpecyficzneKolumny.ColumnSymbol, nazwaObwodu, OpisCofnij);
                nazwaObwodu = protocolTable.TryGenerateNextSymbol(nazwaObwodu);
                OpisCofnij = null;
            }
            protocolTable.CalculateTable();
            dataGridView.Refresh();
        }

        /// <summary>Wyświetla okno wprowadzania uwag</summary>
        public virtual void Uwagi()
        {
            // Works on the current cell's row; with no current cell nothing happens.
            if (dataGridView.CurrentCell != null)
            {
                int nrRow = dataGridView.CurrentCell.RowIndex;

                long ocena;
                string uwagi;
                // Loads the row's current evaluation and remark so the dialog starts from them.
                // Changes are stored only when the dialog returns true.
                protocolTable.GetWorningFromRow(nrRow, out ocena, out uwagi);

                if (frmWorning.EditWorning(FindForm(), ref ocena, ref uwagi, true))
                {
                    protocolTable.SetWorningToRow(nrRow, uwagi, ocena);
                    protocolTable.CalculateTable();
                    // Only a negative result is pushed to the overall evaluation; other values
                    // never set it back to true here.
                    if (ocena == 4)//wyliczenie jest negatywne => wyświetl w podsumowaniu obiektu nie zgoda
                    {
                        overallEvaluation.SetResult(false);
                    }
                    dataGridView.Refresh();
                }
            }
        }

        /// <summary>Czy tabela (obwody, sekcje) są negatywne</summary>
        public virtual bool IsNegative()
        {
            // Scans every grid row and stops at the first whose evaluation is 4; an empty grid
            // gives false.
            int rows = dataGridView.RowCount;
            long result;
            string worning;
            for (int i = 0; i < rows; i++)
            {
                protocolTable.GetWorningFromRow(i, out result, out worning);
                if (result == 4)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual bool IsOmitted(int row)
        {
            long eval;
            string worning;
            protocolTable.GetWorningFromRow(row, out eval, out worning);
            // A row counts as omitted when its evaluation is 3.
            if (eval == 3)
            {
                return true;
            }
            return false;
        }

        /// <summary>Ustawienie wartości kontrolki suwakowej w zależności od wartości zoom</summary>
        /// <param name="zoomValue">Wartość przybliżenia</param>
        private void SetZoom(float zoomValue)
        {
            // Inverse of the slider mapping for zoom ≥ 1: zoom 1 gives 3 and zoom 2 gives 5.
            // Convert.ToInt32 rounds halves to even.
            this.trackBarZoom.Value = Convert.ToInt32(zoomValue * 2 + 1);
        }

        /// <summary>Zdarzenie zmiany przybliżenia kontrolki suwakowej</summary>
        private void trackBarZoom_ValueChanged(object sender, EventArgs e)
        {
            // Slider values 3 and up step by 0.5 (3 → 1.0, 5 → 2.0); below 3 they step by 0.25 (0
            // → 0.25, 1 → 0.5, 2 → 0.75).
            if (this.trackBarZoom.Value >= 3)
                zoom = ((float)this.trackBarZoom.Value - 1f) / 2f;
            else
                zoom = 0.25f * ((float)this.trackBarZoom.Value + 1f);
            this.buttonZoom1.Enabled = zoom != (float)1;
            this.buttonZoomPlus.Enabled = trackBarZoom.Value < trackBarZoom.Maximum;
            this.buttonZoomMinus.Enabled = trackBarZoom.Value > trackBarZoom.Minimum;
            // The zoom is not applied here; the timer is set to 500 ms, its handlers are detached,
            // and the zoom tick handler is attached before the timer starts.
            opuzniacz.Interval = 500;
            odepnijWszystkoZOpuzniacza();
            opuzniacz.Tick += new EventHandler(this.opuzniacz_TickZoom);
            opuzniacz.Start();
        }

        /// <summary>Zdarzenie kliknięcia na guziku zwiększania przybliżenia</summary>
        private void buttonZoomPlus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value < trackBarZoom.Maximum)
                trackBarZoom.Value = trackBarZoom.Value + 1;
        }
        /// <summary>Zdarzenie kliknięcia na guziku zmniejszania przybliżenia</summary>
        private void buttonZoomMinus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value > trackBarZoom.Minimum)
                trackBarZoom.Value = trackBarZoom.Value - 1;
        }
        /// <summary>Zdarzenie kliknięcia na guziku resetu suwaka przybliżenia</summary>
        private void buttonZoom1_Click(object sender, EventArgs e)
        {
            // Slider value 3 maps to zoom 1.0, which also disables this button.
            this.trackBarZoom.Value = 3;
        }

        /// <summary>
        /// Returns the AVG aggregate of the given column from protocolTable, the same as
        /// AverageValue.
        /// </summary>
        protected double averageIlluminationIntensity(string column_TABMIDDLE, bool CheckBoxForChangingStandardsENPL)
        {
            return protocolTable.GetCalculatedValue(column_TABMIDDLE, "AVG");
        }

        /// <summary>
        /// Passes the sub-type value to protocolTable and returns its R02c result unchanged.
        /// </summary>
        protected double GetValueForTableR02cparentTableForm(string subTypeValue)
        {
            return protocolTable.GetValueForTableR02c(subTypeValue);
        }

        protected bool centerBeltGreaterOrequalThanMiddleBelt(string column_TABMIDDLE, string column_TABCENTER, string liczba)
        {
            // Any non-zero result, including negatives, counts as true; only exactly 0 gives
            // false.
            if (protocolTable.GetCalculatedValue1(column_TABMIDDLE, column_TABCENTER, liczba) == 0)
            {
                return false;
            }

            return true;
        }

        protected bool conditionFirstInFamillyTableR02FormBool(string column, string conditionvalue, string WspUtrzymania)
        {
            // Same zero/non-zero rule as above, applied to GetCalculatedValue2.
            if (protocolTable.GetCalculatedValue2(column, conditionvalue, WspUtrzymania) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>Liczy najmniejszą wartość w podanej kolumnie</summary>
        protected double MinimalValue(string column)
        {
            // All aggregate helpers pass an aggregate name (MIN, MAX, AVG, COUNT, SUM) with the
            // column to GetCalculatedValue.
            return protocolTable.GetCalculatedValue(column, "MIN");
        }

        protected double MaximalValue(string column)
        {
            return protocolTable.GetCalculatedValue(column, "MAX");
        }

        protected double AverageValue(string column)
        {
            return protocolTable.GetCalculatedValue(column, "AVG");
        }

        protected double CountValues(string column)
        {
            return protocolTable.GetCalculatedValue(column, "COUNT");
        }

        protected double SumValues(string column)
        {
            return protocolTable.GetCalculatedValue(column, "SUM");
        }

        /// <summary>
        /// Returns exactly what protocolTable.ExistsTable reports.
        /// </summary>
        protected bool ExistsTable()
        {
            if (protocolTable.ExistsTable())
            { 
                return true;
            }

            return false;
        }

        ///<summary>Run the calculation</summary>
        protected virtual void Calculate(List<object> _object)
        {
        }

        ///<summary>Wymaga zmiennych control</summary>
        protected virtual List<object> CreateListOfObjectsToCompute(Control control)
        {
            // Collects the direct child controls whose Tag text contains "True"; every direct
            // child needs a non-null Tag, since its text is read.
            List<object> list = new List<object>();
            for (int i = 0; i < control.Controls.Count; i++)
            {
                if (control.Controls[i].Tag.ToString().Contains("True"))
                {
                    list.Add(control.Controls[i]);
                }
            }
            return list;
        }

        /// <summary>Jeżeli lista jest pusta, czyli nie jest zaznaczony żadne checkBoxy to zwróci wartość true</summary>
        /// <param name="list">Lista</param>
        protected bool IfListIsEmpty(List<bool> list, int countColumn)
        {
            // True only when the list has exactly countColumn entries; a larger or smaller count
            // gives false.
            if (list.Count.Equals(countColumn))
            {
                return true;
            }
            return false;
        }

        /// <summary>Wymaga zmiennych control, countColumn Jeżeli lista nie jest pusta i jest mniejsza od columncount to</summary>
        /// <param name="clickedCheckBoxName">Nazwa ostatnio zaznaczonego checkboxa</param>
        protected bool CheckThestatusOfCheckbox(string clickedCheckBoxName, Control control, int countColumn)
        {
            // Counts unchecked KryptonCheckBox children other than the clicked one. Example:
            // countColumn 4 with four such unchecked boxes gives true, and with three gives false.
            List<bool> listBool = new List<bool>();
            for (int i = 0; i < control.Controls.Count; i++)
            {
                if ((control.Controls[i].Name != clickedCheckBoxName) && (control.Controls[i] is KryptonCheckBox) && (!((KryptonCheckBox)control.Controls[i]).Checked))
                {
                    bool boolean = false;
                    listBool.Add(boolean);
                }
            }
            return IfListIsEmpty(listBool, countColumn);
        }

    }
}
