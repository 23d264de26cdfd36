/*
 * Moves protocol rows between the grid and the clipboard, and writes externally supplied rows into
 * the protocol. Copy and Cut call FillDataToClipboard, which packs the selected rows or cells into
 * a DataTable with ColumnSetup details stored as column extended properties, and put it on the
 * clipboard under one of two format names that AnalizaSchowka later reports. The two paste methods
 * turn that table back into per-row dictionaries, seeded by protocolTable's default-row
 * generators, and write them through protocolTable with an undo label. Each write is followed by
 * ReLoadRow, and the grid's row count is then brought up to the returned count. Only the first
 * write of an operation carries the localized undo label; every later call receives null.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych;
using static Foton3.DastawcyDanych.ClassDaneZTelbetorSchematic;
using Foton3.DastawcyDanych.Protocol;
using reg;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        #region działania ze schematicznika
        /// <summary>
        /// Writes the externally supplied rows (dane.dane, one dictionary per row) into the
        /// protocol at the current row. Default rows are generated for the same count, the symbol,
        /// point text and value fields are laid over them, and the whole list goes to UpdateDataRow
        /// in one call. A missing CurrentRow or CurrentCell, or any other exception, is caught and
        /// logged, and the grid is left unchanged.
        /// </summary>
        protected virtual void NadpiszDaneZSS(EventArgDaneZSS dane)
        {
            // Layout is suspended and the wait cursor shown for the whole update; both are
            // restored after the catch, so they are reset on failure too.
            dataGridView.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int b = dataGridView.CurrentRow.Index - 1;
                //Tworzenie listy zaiesień do dodawania na podstawie ilości wierszy wkopiowaniu i wierszu do kopiowania      
                var row = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.dane.Count);
                // Collects the column names written below and passes them to UpdateDataRow as the
                // columns the undo step covers.
                List<string> selectedToUndo = new List<string>();
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    // Dictionary.Add throws on an existing key, so each default value is removed
                    // before the incoming one is added; the effect is an overwrite.
                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Symbol))
                    {
                        if (row[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                            row[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                        row[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][EventArgDaneZSS.EnumValueType.Symbol]);
                        selectedToUndo.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    }
                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Punkt))
                    {
                        if (row[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                            row[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                        row[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][EventArgDaneZSS.EnumValueType.Punkt]);
                        selectedToUndo.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    }
                    // The value goes into the column named by dane.valueToColumn, which must be a
                    // grid column whose Tag is a ColumnSetup, or the cast below throws.
                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Value))
                    {
                        if (row[i].ContainsKey(dane.valueToColumn))
                            row[i].Remove(dane.valueToColumn);
                        // Text that parses as a decimal under the current culture is passed
                        // through ConvertFromTo with the target column's prefix and
                        // EnumPrefix.NaN; text that does not parse is stored unchanged.
                        if (decimal.TryParse(dane.dane[i][EventArgDaneZSS.EnumValueType.Value], out decimal value))
                        {
                            //przeliczyć wartość wykrytą na wartość z protokołu
                            //mamy wartość w V więc przeliczamy ja na prefix z nagłówka i dopiero wtedy kopiujemy z przeliczaeniem na prefix w których zaokrąglanie jest oddzielnie                            
                            row[i].Add(dane.valueToColumn, BraroraUnit.ConvertFromTo(value, ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
                        }
                        else
                            row[i].Add(dane.valueToColumn, dane.dane[i][EventArgDaneZSS.EnumValueType.Value]);
                        selectedToUndo.Add(dane.valueToColumn);
                    }

                    // Each generated row is tagged with "SS" in the row-info column, and that
                    // column is added once to the undo list after the loop.
                    row[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
                }

                var text = Program.interfaceLang.ReadString("Undo", "AddDataFromSS", "AddDataFromSS");
                selectedToUndo.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);

                // The final true flag and the undo column list are passed on as they are; their
                // handling lies inside protocolTable.
                protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, row, true, selectedToUndo, text);
                //odświeżenie aby wyszły ikonki = aby dodały się wiersze bo przy updacie jest takie zabezpieczenie żeby można było przerzucić kilka wierszy obok siebie
                int allRow = protocolTable.ReLoadRow();
                // ReLoadRow returns the table's row count; when it now exceeds the grid's, exactly
                // the difference is added (for example 13 against 10 adds 3), otherwise the grid
                // is only repainted.
                if (allRow > dataGridView.Rows.Count)
                    dataGridView.Rows.Add(allRow - dataGridView.Rows.Count);
                else
                    dataGridView.Invalidate();
            }
            catch (Exception x)
            {
                Logger.WriteError("parentTableForm.NadpiszDaneZSS:" + x.Message, true);
            }

            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns immediately; any behaviour has to come from an override in a derived class.
        /// </summary>
        protected virtual void KopiujKomorkiZSS(EventArgDaneZSS dane)
        {
            return;
        }
        #endregion

        #region przenoszenie zaznaczonych komórek
        /// <summary>
        /// Builds the clipboard payload from the current selection, with the row-wise or cell-wise
        /// layout chosen by the grid's SelectionMode. With cut set, selected full rows are deleted
        /// once their values are copied. Returns null when the resulting table has no rows.
        /// </summary>
        private ClibboardData FillDataToClipboard(bool cut)
        {
            ClibboardData dane = new ClibboardData();
            dane.typProtokolu = protocolTable.TypProtokolu;
            System.Data.DataTable dt = new System.Data.DataTable();
            // BeginLoadData suspends notifications, index upkeep and constraints until EndLoadData
            // at the end.
            dt.BeginLoadData();


            // Full-row layout: the table gets one column per grid column in grid order, so the
            // positional copy below lines up cell j with column j.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                dane.sposobZaznaczenia = DataGridViewSelectionMode.FullRowSelect;

                for (int i = 0; i < dataGridView.Columns.Count; i++)
                {
                    DataColumn _column = new DataColumn();
                    // Every grid column's Tag must be a ColumnSetup; its settings travel with the
                    // data in lowercase keys such as "prefix" and "unit", and "selected" is true.
                    ColumnSetup setup = (ColumnSetup)dataGridView.Columns[i].Tag;
                    _column.ColumnName = setup.columnName;
                    _column.ExtendedProperties.Add("prefix", setup.prefix);
                    _column.ExtendedProperties.Add("unit", setup.unit);
                    _column.ExtendedProperties.Add("typ", setup.typ);
                    _column.ExtendedProperties.Add("dataSource", setup.dataSource);
                    _column.ExtendedProperties.Add("selected", true);
                    _column.ExtendedProperties.Add("hint", setup.hint);
                    _column.ExtendedProperties.Add("visible", setup.visible);
                    dt.Columns.Add(_column);
                }

                //zaznaczone wiersze w kolejności od góry
                List<int> Selectedrow = new List<int>();
                // SelectedRows follows selection order, not grid order, so indexes are collected
                // and sorted; rows picked as 7, 2, 5 are copied as 2, 5, 7.
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    Selectedrow.Add(dataGridView.SelectedRows[i].Index);
                }
                Selectedrow.Sort();

                for (int i = 0; i < Selectedrow.Count; i++)
                {
                    DataRow _row = dt.NewRow();
                    for (int j = 0; j < dataGridView.Columns.Count; j++)
                    {
                        _row[j] = dataGridView.Rows[Selectedrow[i]].Cells[j].Value;
                    }
                    dt.Rows.Add(_row);
                }

                // Rows are deleted only after all their values are in the table; deleting first
                // would lose them.
                if (cut)
                {
                    DeleteRows();
                }


            }
            else
            {
                //CellSelect

                dane.sposobZaznaczenia = DataGridViewSelectionMode.CellSelect;

                // Cell layout: maps each touched row index to the grid column indexes selected in
                // it, and the SortedDictionary keeps rows in ascending order.
                SortedDictionary<int, List<int>> kolumnyWiersz = new SortedDictionary<int, List<int>>();
                bool specialRow = false;
                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    if (kolumnyWiersz.ContainsKey(dataGridView.SelectedCells[i].RowIndex) == false)
                    {
                        kolumnyWiersz.Add(dataGridView.SelectedCells[i].RowIndex, new List<int>());

                        // On the first cell seen in a row, the row type is read and the row-type
                        // column index is added to that row's list, so every copied row carries
                        // its type for the paste side.
                        var oRt = protocolTable.ValueNeed(dataGridView.SelectedCells[i].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                        // Only a boxed long equal to the TitleRow value counts; any other type or
                        // value is treated as an ordinary row.
                        if (oRt is long l && l == (long)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                            specialRow = true;

                        kolumnyWiersz[dataGridView.SelectedCells[i].RowIndex].Add(dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Index);
                    }
                    if (kolumnyWiersz[dataGridView.SelectedCells[i].RowIndex].Contains(dataGridView.SelectedCells[i].ColumnIndex) == false)
                        kolumnyWiersz[dataGridView.SelectedCells[i].RowIndex].Add(dataGridView.SelectedCells[i].ColumnIndex);
                }

                //rownież ukryte kolumny
                if (specialRow)
                {
                    // When any title row is selected, all grid columns are added first in grid
                    // order by DataPropertyName, which lets the positional copy of title rows
                    // below line up.
                    for (int i = 0; i < dataGridView.Columns.Count; i++)
                    {
                        dt.Columns.Add(dataGridView.Columns[i].DataPropertyName);
                    }
                }

                foreach (var item in kolumnyWiersz)
                {
                    //co to za wiersz ?
                    var oRt = protocolTable.ValueNeed(item.Key, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);

                    // Title rows are copied whole, every grid column by position, whatever cells
                    // were selected in them.
                    if (oRt is long l && l == (long)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                    {
                        //wiersz specjalny to kopiujemy wszystko
                        dt.Rows.Add(dt.NewRow());
                        for (int i = 0; i < dataGridView.Columns.Count; i++)
                        {
                            dt.Rows[dt.Rows.Count - 1][i] = dataGridView[i, item.Key].Value;
                        }
                    }
                    else
                    {
                        //sortujemy wszystkie better save as earlier index than a later one
                        item.Value.Sort();
                        // Other rows get only their selected columns, each added to the table the
                        // first time it is met, so table column order is the order of first
                        // appearance across rows taken top to bottom.
                        dt.Rows.Add(dt.NewRow());
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            string dataName = dataGridView.Columns[item.Value[i]].DataPropertyName;
                            if (dt.Columns.Contains(dataName) == false)
                                dt.Columns.Add(dataName);
                            dt.Rows[dt.Rows.Count - 1][dataName] = dataGridView[item.Value[i], item.Key].Value;
                        }
                    }
                }
                //dodanie właściwości do kolumn A później cały import po wklejeniu też jest uzależniony od ustawień z properties z naszych datatable
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // The grid column is looked up by the table column's name, which came from
                    // DataPropertyName, so each such grid column's Name must equal its
                    // DataPropertyName. This branch stores "Prefix" and "Unit" capitalised, and
                    // "selected" is false.
                    DataColumn _column = dt.Columns[i];
                    ColumnSetup setup = (ColumnSetup)dataGridView.Columns[dt.Columns[i].ColumnName].Tag;
                    _column.ExtendedProperties.Add("Prefix", setup.prefix);
                    _column.ExtendedProperties.Add("Unit", setup.unit);
                    _column.ExtendedProperties.Add("typ", setup.typ);
                    _column.ExtendedProperties.Add("dataSource", setup.dataSource);
                    _column.ExtendedProperties.Add("selected", false);
                    _column.ExtendedProperties.Add("hint", setup.hint);
                    _column.ExtendedProperties.Add("visible", setup.visible);
                    _column.DefaultValue = null;
                }


            }

            #region czyszczenie
            //czyszczenie bo nie ma ich w pe5 i nie ma potrzeby a poza tym zmienii się id i w programie będzie konflikt bo będą miały takie same id
            if (dt.Columns.Contains("TAB_RowTyp")) dt.Columns.Remove("TAB_RowTyp");
            // Removal goes by these fixed names; PastFromTelbetorPE5 treats a table without the
            // row-type column as holding only rows of type "1".
            if (dt.Columns.Contains("TABk_1_ID")) dt.Columns.Remove("TABk_1_ID");
            if (dt.Columns.Contains("TAB_Index")) dt.Columns.Remove("TAB_Index");
            if (dt.Columns.Contains("TAB_TreID")) dt.Columns.Remove("TAB_TreID");
            if (dt.Columns.Contains("TAB_1")) dt.Columns.Remove("TAB_1");
            #endregion
            dt.EndLoadData();

            dane.tabela = dt;
            // dane.tabela is set before this check, but callers only see null when nothing was
            // selected.
            if (dt.Rows.Count == 0) return null;
            return dane;

        }
        /// <summary>
        /// Clears the clipboard and stores the payload under a format name that encodes the
        /// selection mode, which AnalizaSchowka reports back; when there is no payload the
        /// clipboard is left untouched.
        /// </summary>
        public void Copy()
        {
            this.Cursor = Cursors.WaitCursor;
            ClibboardData dane = FillDataToClipboard(false);
            if (dane != null)
            {
                Clipboard.Clear();
                if (dane.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                {
                    System.Windows.Forms.Clipboard.SetData("TelbetorPE5.protocolData.CellSelect", dane);
                }
                else if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    System.Windows.Forms.Clipboard.SetData("TelbetorPE5.protocolData.FullRowSelect", dane);
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Like Copy, but selected full rows were already deleted in FillDataToClipboard, and
        /// selected cells are emptied here after the payload is on the clipboard.
        /// </summary>
        public void Cut()
        {
            this.Cursor = Cursors.WaitCursor;
            ClibboardData dane = FillDataToClipboard(true);
            if (dane != null)
            {
                Clipboard.Clear();
                if (dane.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                {
                    //jeżeli to kolumna informacyjna i name to nie czyścimy
                    System.Windows.Forms.Clipboard.SetData("TelbetorPE5.protocolData.CellSelect", dane);
                    // Cells are emptied by writing "" straight to the grid cell value, skipping
                    // every cell in the "TAB_1" column, which must exist or the lookup throws.
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                    {
                        if (dataGridView.SelectedCells.Count >= 0 && dataGridView.Columns["TAB_1"].Index != dataGridView.SelectedCells[i].ColumnIndex)
                            dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[dataGridView.SelectedCells[i].ColumnIndex].Value = "";
                    }
                }
                else if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    System.Windows.Forms.Clipboard.SetData("TelbetorPE5.protocolData.FullRowSelect", dane);
                }
            }
            // Refresh repaints the grid after rows were deleted or cells emptied.
            dataGridView.Refresh();
            this.Cursor = Cursors.Default;
        }



        #endregion

        #region wklejanie z formatu pe5
        /// <summary>
        /// Pastes a clipboard table into this table. Full-row payloads, or either of the new-row
        /// flags, insert whole rows grouped between title rows. Cell payloads are written column by
        /// column from the current cell onward. Exceptions are caught and logged.
        /// </summary>
        private void PastFromTelbetorPE5AnotherTable(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                string text = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                // The non-short-circuit | still yields the plain OR, since none of the operands
                // has side effects.
                if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect | pastAsNewRow | pastOnEnd)
                {
                    //Cały wiersz lub pasteAsNewRow==true
                    List<Dictionary<string, object>> dictList;
                    int startIndexRow = 0;
                    int numRowToAdd = 0;
                    // With an empty grid or no current cell there is no insertion point, so
                    // everything is appended at the end.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }

                    // Value rows (type "1") are counted until a title row or the last source row,
                    // and the pending group is then written before the title itself is inserted.
                    for (int i = 0; i < dane.tabela.Rows.Count; i++)
                    {
                        // The row-type cell is compared as text; ToString("D") gives the enum's
                        // integer as text, so both sides are decimal strings.
                        var rowType = dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();

                        //wiersz z wartości
                        if (rowType == "1")
                        {
                            numRowToAdd++;
                        }

                        // Example: source rows value, value, title, value flush two rows at the
                        // title, insert the title, then flush the last value row when the loop
                        // reaches the final index.
                        if (rowType == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow.ToString("D") || i == dane.tabela.Rows.Count - 1)
                        {
                            if (numRowToAdd > 0)
                            {
                                // New rows get defaults either at the end or before the current
                                // row offset by startIndexRow, the index of the first source row
                                // after the last title.
                                if (pastOnEnd)
                                {
                                    dictList = protocolTable.GenerateDefaultDataToNewRowOnEnd(numRowToAdd, GetWarunkiOgolne());
                                }
                                else
                                {
                                    dictList = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex + startIndexRow, numRowToAdd, GetWarunkiOgolne());
                                }
                                //przenoszenie wierszy
                                int ii = 0;
                                for (int j = startIndexRow; j < startIndexRow + numRowToAdd; j++)
                                {
                                    for (int k = 0; k < dictList.Count; k++)
                                    {
                                        //przenoszenie kolumn
                                        for (int l = 0; l < dane.tabela.Columns.Count; l++)
                                        {
                                            //jeżeli jest taka jak w docelowej tabeli i nie jest tylko do odczytu
                                            if (dataGridView.Columns.Contains(dane.tabela.Columns[l].ColumnName) && dane.tabela.Columns[l].ExtendedProperties["readonly"]?.ToString() != bool.TrueString)
                                            {
                                                // A source column is copied when the grid has a
                                                // column of that name and its "readonly" property is
                                                // not "True"; a missing property reads as null, so
                                                // the column is copied.
                                                if (dictList[k].ContainsKey(dane.tabela.Columns[l].ColumnName))
                                                    dictList[k].Remove(dane.tabela.Columns[l].ColumnName);
                                                // Dictionary k takes source row startIndexRow + k,
                                                // the k-th row of the current group.
                                                dictList[k].Add(dane.tabela.Columns[l].ColumnName, dane.tabela.Rows[startIndexRow + k][l]);
                                            }
                                        }
                                        ii++;
                                    }
                                }
                                // Appending and inserting use different protocolTable calls;
                                // ReLoadRow follows each write so later positions are computed
                                // against the reloaded table.
                                if (pastOnEnd)
                                    protocolTable.AddDataRowToEnd(dictList, text);
                                else
                                    protocolTable.InsertDataRow(null, dictList, text);
                                protocolTable.ReLoadRow();
                                // Only the first write of the paste carries the undo label.
                                text = null;
                            }
                        }
                        // A title row is inserted on its own with just its title text, after any
                        // group that preceded it.
                        if (rowType == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow.ToString("D"))
                        {
                            //tytuł
                            Dictionary<string, object> dictionary = new Dictionary<string, object>();
                            dictionary.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());
                            if (pastOnEnd)
                            {
                                dictionary = protocolTable.DictionaryForTitleRowOnEnd(dictionary);
                            }
                            else
                            {
                                // The title's position is the current row plus the title's source
                                // index i.
                                dictionary = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex + i, dictionary);
                            }

                            protocolTable.InsertDataRow(null, dictionary, text);
                            protocolTable.ReLoadRow();
                            text = null;

                            // The next group starts right after the title, so its source rows are
                            // read from i + 1 on.
                            startIndexRow = i + 1;
                            numRowToAdd = 0;

                        }
                    }



                    // The grid grows by the number of source rows, whatever their types, inserted
                    // after the current row; the current cell then moves one row down and that row
                    // becomes the only selection.
                    if (dataGridView.CurrentRow != null)
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.tabela.Rows.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                        dataGridView.Rows.Add(dane.tabela.Rows.Count);


                }
                else
                {
                    //zaznaczenie komórkowe

                    int indexRow = dataGridView.CurrentCell.RowIndex;
                    // Cell-wise data cannot start on a title row; a localized notice is shown and
                    // nothing changes.
                    if (protocolTable.GetRowType(indexRow) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                    {
                        KryptonMessageBox.Show(this.FindForm(), System.Windows.Forms.Application.ProductName,
                   Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"),
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // Each source row is compared with the type of the target row at indexRow:
                    // matching types overwrite that row, others are inserted as new rows.
                    for (int i = 0; i < dane.tabela.Rows.Count; i++)
                    {
                        var rowType = dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                        // The target type goes through long and ToString so it matches the text
                        // form of the source type.
                        var rowCurrent = ((long)protocolTable.GetRowType(indexRow)).ToString();
                        if (rowType == rowCurrent)
                        {
                            Dictionary<string, object> dictionary = new Dictionary<string, object>();
                            // Only when both flags are set does the row start from generated
                            // defaults; otherwise the dictionary starts empty and holds only the
                            // pasted columns.
                            if (pastAsNewRow & pastOnEnd)
                            {
                                dictionary = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                            }
                            //script do wbudowany w funkcji
                            int dgvColumnIndexToPast = dataGridView.CurrentCell.ColumnIndex;
                            // Visible source columns are laid out left to right from the current
                            // grid column, stepping over grid columns that are hidden or not
                            // editable. Example: starting at column 3 with column 4 hidden, the
                            // second visible value lands in column 5. The starting column itself
                            // is not checked.
                            for (int ii = 0; ii < dane.tabela.Columns.Count; ii++)
                            {
                                // The unboxing cast needs a bool stored under "visible"; a missing
                                // entry is null, the cast throws, and the paste ends in the catch.
                                if ((bool)dane.tabela.Columns[ii].ExtendedProperties["visible"] == true)
                                {
                                    if (dictionary.ContainsKey(dataGridView.Columns[dgvColumnIndexToPast].DataPropertyName))
                                        dictionary.Remove(dataGridView.Columns[dgvColumnIndexToPast].DataPropertyName);
                                    dictionary.Add(dataGridView.Columns[dgvColumnIndexToPast].DataPropertyName, dane.tabela.Rows[i][ii]);
                                    //przejście do następnej kolumny w której można wstawić
                                    do
                                    {
                                        dgvColumnIndexToPast++;
                                        // The do-while moves at least one column and stops at the
                                        // next visible, editable column or past the last column.
                                        if (dgvColumnIndexToPast < dataGridView.Columns.Count && dataGridView.Columns[dgvColumnIndexToPast].Visible && ((ColumnSetup)dataGridView.Columns[dgvColumnIndexToPast].Tag).canEdit)
                                            break;
                                    } while (dgvColumnIndexToPast < dataGridView.Columns.Count);

                                    // Once the grid runs out of columns, the remaining source
                                    // values of the row are dropped.
                                    if (dgvColumnIndexToPast >= dataGridView.Columns.Count)
                                        break;
                                }

                            }

                            // In end mode the row is appended and the grid grows to the reloaded
                            // count; otherwise the target row is updated, with pastIfEmpty passed
                            // on.
                            if (pastOnEnd)
                            {
                                protocolTable.AddDataRowToEnd(dictionary, text);
                                var dtRowsCount = protocolTable.ReLoadRow();
                                if (dtRowsCount != dataGridView.Rows.Count)
                                    dataGridView.Rows.Add(dtRowsCount - dataGridView.Rows.Count);
                            }
                            else
                            {
                                protocolTable.UpdateDataRow(indexRow, dictionary, pastIfEmpty, null, text);
                            }

                            // Moving past the table's last row switches to appending. With 10 rows
                            // and a 3-row paste starting at row 8, rows 8 and 9 are updated and
                            // the third row is appended.
                            indexRow++;
                            text = null;
                            if (indexRow >= protocolTable.RowCount)
                            {
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }
                        else
                        {
                            Dictionary<string, object> dictionary;
                            // A title row is rebuilt from its title text and always placed with
                            // DictionaryForTitleRowOnBefore at indexRow.
                            if (rowType == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow.ToString("D"))
                            {
                                dictionary = new Dictionary<string, object>();
                                dictionary.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());
                                dictionary = protocolTable.DictionaryForTitleRowOnBefore(indexRow, dictionary);
                            }
                            else
                            {
                                if (pastOnEnd)
                                    dictionary = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                                else
                                    dictionary = protocolTable.GenerateDefaultDataToNewDataRowBefore(indexRow, 1)[0];
                                //script do wbudowany w funkcji
                                int dgvColumnIndexToPast = dataGridView.CurrentCell.ColumnIndex;
                            // Same column mapping as for matching rows, applied to the new row's
                            // generated defaults.
                            for (int ii = 0; ii < dane.tabela.Columns.Count; ii++)
                            {
                                if ((bool)dane.tabela.Columns[ii].ExtendedProperties["visible"] == true)
                                {
                                    if (dictionary.ContainsKey(dataGridView.Columns[dgvColumnIndexToPast].DataPropertyName))
                                        dictionary.Remove(dataGridView.Columns[dgvColumnIndexToPast].DataPropertyName);
                                    dictionary.Add(dataGridView.Columns[dgvColumnIndexToPast].DataPropertyName, dane.tabela.Rows[i][ii]);
                                    //przejście do następnej kolumny w której można wstawić
                                    do
                                    {
                                        dgvColumnIndexToPast++;
                                        if (dgvColumnIndexToPast < dataGridView.Columns.Count && dataGridView.Columns[dgvColumnIndexToPast].Visible && ((ColumnSetup)dataGridView.Columns[dgvColumnIndexToPast].Tag).canEdit)
                                            break;
                                    } while (dgvColumnIndexToPast < dataGridView.Columns.Count);

                                    if (dgvColumnIndexToPast >= dataGridView.Columns.Count)
                                        break;
                                }

                            }
                            }

                            // The mismatched row is inserted rather than written over the target
                            // row.
                            protocolTable.InsertDataRow(null, dictionary, text);
                            text = null;



                            // If the insert lands before indexRow, the increment leaves indexRow
                            // on the row that was there before, so the next source row is compared
                            // with it again.
                            indexRow++;
                            var dtRowCount = protocolTable.ReLoadRow();
                            if (dtRowCount != dataGridView.Rows.Count)
                                dataGridView.Rows.Add(dtRowCount - dataGridView.Rows.Count);

                            // Past the last table row, the remaining source rows are appended at
                            // the end.
                            if (indexRow >= protocolTable.RowCount)
                            {
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }




                    }
                    // The current cell moves one row down, clamped to the last row, and that row
                    // becomes the only selection.
                    indexRow = dataGridView.CurrentRow.Index + 1;
                    if (indexRow >= dataGridView.Rows.Count)
                        indexRow = dataGridView.Rows.Count - 1;
                    dataGridView.CurrentCell = dataGridView.Rows[indexRow].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;

                    dataGridView.Refresh();
                }
            }
            catch (Exception x)
            {
                // Any exception above is only logged; writes made before it stay in place.
                Logger.WriteError("PastFromText:\n" + x.Message, true);
            }
        }


        /// <summary>
        /// Reports which clipboard format is available, in priority order: full rows, then cells,
        /// then Unicode text, else "Unknown".
        /// </summary>
        public string AnalizaSchowka()
        {
            string[] formats = Clipboard.GetDataObject().GetFormats();
            if (Array.IndexOf(formats, "TelbetorPE5.protocolData.FullRowSelect") > -1)
            {
                return "TelbetorPE5.protocolData.FullRowSelect";
            }
            else if (Array.IndexOf(formats, "TelbetorPE5.protocolData.CellSelect") > -1)
            {
                return "TelbetorPE5.protocolData.CellSelect";
            }
            else if (Array.IndexOf(formats, "UnicodeText") > -1)
            {
                return "UnicodeText";
            }
            else
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Pastes a clipboard table into the current position. Consecutive value rows are collected
        /// into batches that either overwrite target rows or are inserted as new rows, and each
        /// source title row is inserted on its own. The source index i is advanced by hand, and
        /// iLastIndex marks the first source row of the pending batch. When both new-row flags are
        /// false the paste overwrites; reaching a target title row or the grid's end switches it to
        /// inserting. Example: from row 2, source rows value, value, title, value overwrite rows 2
        /// and 3, insert the title at 4 and overwrite row 5.
        /// </summary>
        private void PastFromTelbetorPE5(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            // Without a current cell indexRow stays -1.
            int indexRow = -1;
            if (dataGridView.CurrentCell != null)
                indexRow = dataGridView.CurrentCell.RowIndex;

            int iLastIndex = 0;
            int numRowToAdd = 0;
            string text = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");

            int i = 0;
            bool switchToNewRows = false;
            // Each pass either adds row i to the pending batch and continues, or flushes the batch
            // and then handles a title row at i.
            while (i < dane.tabela.Rows.Count)
            {
                bool noEndJustPaste = false;
                // A table without a row-type column is treated as all value rows.
                string rowType = dane.tabela.Columns.Contains(protocolTable.SpecyficzneKolumny.ColumnNameRowTyp) ? dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString() : "1";
                // Once indexRow reaches the grid's end, the rest of the paste appends at the end.
                if (indexRow >= dataGridView.Rows.Count)
                {
                    pastAsNewRow = true;
                    pastOnEnd = true;
                }

                //imitacja wkupienia wartości w istniejące tytuły
                if (rowType == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow.ToString("D"))
                    noEndJustPaste = true;
                // In overwrite mode the target row at indexRow plus the batch length is checked
                // before row i joins the batch.
                if (pastAsNewRow == false)
                {
                    // Row i is counted into the flush here but i is not advanced, so after
                    // iLastIndex is reset to i the same source row is read again on the next pass,
                    // now in insert mode.
                    if (((long)protocolTable.GetRowType(indexRow + numRowToAdd)).ToString() == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow.ToString("D"))
                    {
                        noEndJustPaste = true; //wymusi dodanie wiersza w tym miejscu i odswiezy tytuł dodając kolejne wiersze i dane które sie w nich nie zmieściły
                        switchToNewRows = true;
                        numRowToAdd++;
                    }
                    //dodanie na koncu kilku wierszy
                    else if (indexRow + numRowToAdd >= dataGridView.Rows.Count - 1)
                    {
                        // When the target reaches the grid's last row, row i is taken into the
                        // batch and the batch is flushed at once.
                        numRowToAdd++;
                        noEndJustPaste = true;
                        i++;
                    }
                }

                //kopiujemy jeżeli tytuł a dane są odwyłączone lub jest brak dodawania nowych wierszy
                if (noEndJustPaste == false)
                {
                    // An ordinary row joins the batch; the batch is flushed only when i has
                    // reached the last source row.
                    numRowToAdd++;
                    i++;
                    if (i < dane.tabela.Rows.Count)
                        continue;
                }
                // The rest of this pass runs for a flush, whether a title row, a target title row,
                // the grid's end or the last source row brought it here.
                List<Dictionary<string, object>> dictList = new List<Dictionary<string, object>>();
                if (numRowToAdd > 0)
                {
                    // Inserted rows start from generated defaults; overwrite rows start as empty
                    // dictionaries holding only pasted columns.
                    if (pastAsNewRow)
                    {
                        if (pastOnEnd)
                        {
                            dictList = protocolTable.GenerateDefaultDataToNewRowOnEnd(numRowToAdd, GetWarunkiOgolne());
                        }
                        else
                        {
                            dictList = protocolTable.GenerateDefaultDataToNewDataRowBefore(indexRow, numRowToAdd, GetWarunkiOgolne());
                        }
                    }
                    else
                    {
                        for (int j = 0; j < numRowToAdd; j++)
                        {
                            dictList.Add(new Dictionary<string, object>());
                        }
                    }
                    //przenoszenie wierszy
                    for (int j = 0; j < dictList.Count; j++)
                    {
                        //przenoszenie kolumn                            
                        for (int k = 0; k < dane.tabela.Columns.Count; k++)
                        {
                            //jeżeli kolumna jest widoczna w protokole to może być dodawana
                            if (dataGridView.Columns.Contains(dane.tabela.Columns[k].ColumnName)
                                && (dane.tabela.Columns[k].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID)
                                && (dane.tabela.Columns[k].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index)
                                && (dane.tabela.Columns[k].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                                && (dane.tabela.Columns[k].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo)
                                && (dane.tabela.Columns[k].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena)
                                && (dane.tabela.Columns[k].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                                )
                            {
                                // Grid columns of the same name are copied, except ID, index,
                                // row-type, number, rating and tree columns, which belong to the
                                // target row.
                                if (dictList[j].ContainsKey(dane.tabela.Columns[k].ColumnName))
                                    dictList[j].Remove(dane.tabela.Columns[k].ColumnName);
                                // Dictionary j takes source row iLastIndex + j.
                                dictList[j].Add(dane.tabela.Columns[k].ColumnName, dane.tabela.Rows[iLastIndex + j][dane.tabela.Columns[k].ColumnName]);
                            }

                        }

                    }
                    if (dictList.Count > 0)
                    {
                        // Appended rows are added to the grid by the batch count, and indexRow
                        // moves to the grid's last row.
                        if (pastOnEnd)
                        {
                            //wklejanie na końcu - podwójny wkleja z tytułem

                            protocolTable.AddDataRowToEnd(dictList, text);


                            protocolTable.ReLoadRow();

                            dataGridView.Rows.Add(dictList.Count);

                            indexRow = dataGridView.Rows.Count - 1;

                        }
                        else if (pastAsNewRow)
                        {
                            // After inserting, the grid grows only when the reloaded table has
                            // more rows than the grid, and indexRow moves past the batch.
                            protocolTable.InsertDataRow(null, dictList, text);

                            var dtRowsCount = protocolTable.ReLoadRow();
                            if (dtRowsCount > dataGridView.Rows.Count)
                                dataGridView.Rows.Add(dictList.Count);

                            indexRow += dictList.Count;
                        }
                        else
                        {
                            //tak aby poprzednie when było undo-owane 
                            protocolTable.UpdateDataRow(indexRow, dictList, pastIfEmpty, text);
                            // Overwrite moves indexRow past the updated rows; a batch stopped by a
                            // target title row switches the paste to insert mode.
                            indexRow += dictList.Count;
                            if (switchToNewRows)
                            {
                                pastAsNewRow = true;
                                switchToNewRows = false;
                            }
                        }

                        // The batch resets, and the next one starts at the current source index.
                        numRowToAdd = 0;
                        iLastIndex = i;
                        text = null;
                    }
                    dictList.Clear();
                }

                //wiersz specjalny
                if (rowType == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow.ToString("D"))
                {
                    //tytuł
                    Dictionary<string, object> temp = new Dictionary<string, object>();
                    // A source title row is inserted from a title template, at the end or before
                    // indexRow, with the same column filter as value rows.
                    if (pastOnEnd)
                    {
                        temp = protocolTable.DictionaryForTitleRowOnEnd(null);
                    }
                    else
                    {
                        temp = protocolTable.DictionaryForTitleRowOnBefore(indexRow, null);
                    }
                    for (int n = 0; n < dane.tabela.Columns.Count; n++)
                    {
                        if ((dataGridView.Columns.Contains(dane.tabela.Columns[n].ColumnName)
                            && (dane.tabela.Columns[n].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID)
                            && (dane.tabela.Columns[n].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index)
                            && (dane.tabela.Columns[n].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                            && (dane.tabela.Columns[n].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo)
                            && (dane.tabela.Columns[n].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena)
                            && (dane.tabela.Columns[n].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)))
                        {
                            if (temp.ContainsKey(dane.tabela.Columns[n].ColumnName))
                                temp.Remove(dane.tabela.Columns[n].ColumnName);
                            temp.Add(dane.tabela.Columns[n].ColumnName, dane.tabela.Rows[i][dane.tabela.Columns[n].ColumnName]);
                        }
                    }
                    protocolTable.InsertDataRow(null, temp, text);
                    if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                        dataGridView.Rows.Add(1);
                    // The title consumes source row i and target position indexRow, and the next
                    // batch starts after it.
                    indexRow++;
                    i++;
                    numRowToAdd = 0;
                    iLastIndex = i;
                    text = null;
                }
            }

            // As in the other paste, the current cell moves one row down, clamped to the last row,
            // and that row becomes the only selection.
            if (dataGridView.CurrentRow != null)
            {
                indexRow = dataGridView.CurrentRow.Index + 1;
                if (indexRow >= dataGridView.Rows.Count)
                    indexRow = dataGridView.Rows.Count - 1;


                dataGridView.CurrentCell = dataGridView.Rows[indexRow].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
            }

            dataGridView.Refresh();
        }
        #endregion

    }
}
