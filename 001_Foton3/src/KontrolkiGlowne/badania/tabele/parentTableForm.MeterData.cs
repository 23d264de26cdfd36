/*
 * Moves measurement readings from a meter event, and from an SS event, into the protocol table
 * behind the grid. Meter readings can be appended at the end, inserted before the current row, or
 * written over the rows from the current row on, with any readings that don't fit appended
 * afterwards. A fourth route writes one reading's values cell by cell across the visible columns.
 * The three row-based meter routes share one transformation: meter keys are mapped to table
 * columns, lux spellings are unified, Fc is converted, parseable values become decimals and others
 * stay text, and each row is tagged with meter, bank and cell. Changes go to protocolTable first,
 * and the grid is then sized to match after ReLoadRow.
 */
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Reader5;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static Foton3.DastawcyDanych.Protocol.ColumnSetup;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Appends one table row per meter reading at the end of the table. Readings with a
        /// title-row marker become title rows. Readings with no usable mapped value are dropped.
        /// The rest are stored through AddRowToTable, after which the grid gains the same number of
        /// rows and the last one is selected.
        /// </summary>
        public virtual void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Maps each table column name to a ';'-separated list of meter keys that may feed it.
            // Nothing is done when this map is null or empty, or when the event carries no
            // readings.
            Dictionary<string, string> connectList = CreateMeterConnectionsWithTable(dane);
            if (connectList?.Count > 0 && dane.dane.Count > 0)
            {
                // Layout is suspended only inside this branch. The ResumeLayout and cursor reset
                // at the end of the method run on every path.
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;
                // The %1% placeholder in the localized undo text is replaced by the number of
                // readings. For example, with 3 readings, "%1%" becomes "3".
                string undoString = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                // newDataRow[i] is the default row prepared for reading dane.dane[i], so both
                // lists must keep the same indexes while rows are being filled.
                List<Dictionary<string, Object>> newDataRow = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                // The loop walks backwards so that RemoveAt(i) only shifts entries that have
                // already been processed, and the pairing with dane.dane stays intact for the
                // lower indexes.
                for (int i = newDataRow.Count - 1; i > -1; i--)
                {
                    bool nieusuwaj = false;
                    // A reading carrying the title-row key replaces its default row with a title
                    // row that holds the reading's text.
                    if (dane.dane[i].ContainsKey("TelbetorPE5_TitleRow"))
                    {
                        // The title row keeps the TAB_Index that was generated for this slot, so
                        // its position in the table is the same one the default row would have
                        // had.
                        Dictionary<string, Object> row = protocolTable.DictionaryForTitleRowOnEnd(null);
                        row[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newDataRow[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["TelbetorPE5_Text"]);
                        newDataRow[i] = row;
                        // Every later row that has a ColumnNo is renumbered down by one, so the
                        // numbering skips the title row. For example, rows numbered 4 and 5 after
                        // a title at slot 3 become 3 and 4.
                        for (int j = i + 1; j < newDataRow.Count; j++)
                            if (newDataRow[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                newDataRow[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)newDataRow[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                    }
                    else
                    {
                        // For every column mapped to this meter, a value is looked for under each
                        // of its meter keys.
                        foreach (var connect in connectList)
                        {
                            String value = null;
                            // The loop has no break, so when several listed keys are present, the
                            // last one in the list wins.
                            String[] keys = connect.Value.Split(';');
                            for (int j = 0; j < keys.Length; j++)
                                if (dane.dane[i].ContainsKey(keys[j]))
                                    value = dane.dane[i][keys[j]];


                            if (!string.IsNullOrEmpty(value))
                            {
                                // Both capitalised spellings are turned into lowercase "lx" before
                                // the value is parsed, so the parser sees a single spelling.
                                if (value.Contains("Lx") || value.Contains("LX"))
                                {
                                    value = value.Replace("Lx", "lx").Replace("LX", "lx");
                                }
                                // A foot-candle value is turned into a plain lux number here,
                                // before the unit parse.
                                value = ConvertFcToLux(value);
                                // The default value is removed first, because Dictionary.Add
                                // throws on a key that already exists.
                                if (newDataRow[i].ContainsKey(connect.Key))
                                {
                                    newDataRow[i].Remove(connect.Key);
                                }
                                decimal decValue;

                                // A value that parses into the default unit is stored as a
                                // decimal. Any other value is stored as trimmed text.
                                if (BraroraUnit.ParseToDefaultUnit(value, out decValue))
                                {
                                    newDataRow[i].Add(connect.Key, decValue);
                                }
                                else
                                {
                                    value = value.Trim();
                                    // A value starting with ">" keeps its ">" sign. The number
                                    // after it is parsed and reformatted to this column's prefix
                                    // and rounding. If that parse fails, the trimmed text is kept
                                    // as it is.
                                    if (value.StartsWith(">"))
                                        if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out decValue))
                                            value = ">" + BraroraUnit.ConvertFromTo(
                                                decValue,
                                                EnumPrefix.NaN,
                                                protocolTable.columnOptions[connect.Key].prefix,
                                                protocolTable.columnOptions[connect.Key].round);
                                    newDataRow[i].Add(connect.Key, value);
                                }
                                // The row is kept only if at least one mapped column received a
                                // non-empty value.
                                nieusuwaj = true;
                            }
                        }
                        // Builds the row info text in the form "meter:bank/cell". A missing bank
                        // is written as "—/" and a missing cell as "—".
                        StringBuilder rowInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            rowInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else rowInfo.Append("—/");
                        // For the TableF02 protocol, the cell is written as a pair. For example,
                        // MIE_Cell "3" gives "3 i 4". An unparseable cell leaves cell at 0, so "x"
                        // gives "x i 1".
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            if (protocolTable.TypProtokolu == DastawcyDanych.Protocol.TableAndElements.TableF02)
                            {
                                int.TryParse(dane.dane[i]["MIE_Cell"], out int cell);
                                rowInfo.Append(dane.dane[i]["MIE_Cell"] + " i " + (cell + 1));
                            }
                            else
                                rowInfo.Append(dane.dane[i]["MIE_Cell"]);
                        else rowInfo.Append('—');
                        if (rowInfo.Length > 0)
                            newDataRow[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, rowInfo.ToString());
                        // The row info is added before this check, but a row with no mapped value
                        // is removed together with it.
                        if (!nieusuwaj)
                            newDataRow.RemoveAt(i);
                    }
                }

                // If storing throws a KeyNotFoundException, it is caught and the assignment is
                // skipped, so newDataRow keeps the rows that were built here.
                try {
                    newDataRow = AddRowToTable(newDataRow, undoString, "DodajPomiarZMiernika");
                }
                catch (KeyNotFoundException) {}

                // When every reading was dropped, layout and cursor are restored here and the grid
                // is left untouched.
                if(newDataRow.Count == 0)
                {
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                    return;
                }

                // The table is reloaded before the grid grows, so the new grid rows can show the
                // stored data.
                protocolTable.ReLoadRow();
                dataGridView.Rows.Add(newDataRow.Count);
                // The current cell moves to the last row, which is the last appended one, and
                // stays in the column it was in.
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.ClearSelection();
                // The grid is refreshed before the current row is selected again.
                gridUpdate();
                dataGridView.CurrentRow.Selected = true;
            }
            // Reached both after the work is done and when there was nothing to add.
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Stores rows in protocolTable in a way chosen by the caller's name string. An unknown
        /// name stores nothing. The list is always returned as it was passed in.
        /// </summary>
        protected virtual List<Dictionary<string, Object>> AddRowToTable(List<Dictionary<string, Object>> values, string undoString, string name)
        {
            //zapisuje wartość mierników w UndoRedoGrid
            switch (name)
            {
                // Appends at the end of the table, together with the given undo text.
                case "DodajPomiarZMiernika":
                    protocolTable.AddDataRowToEnd(values, undoString); break;
                // Inserts with a null first argument. The insert position is chosen inside
                // protocolTable.
                case "WstawPomiarZMiernika":
                    protocolTable.InsertDataRow(null, values, undoString); break;
                // Overwrites data starting at the grid's current row. Here the undo text and
                // ignore list are both null.
                case "NadpiszPomiarClick":
                    protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, values, false, null, null); break;
            }
            return values;
        }

        /// <summary>
        /// Inserts one row per meter reading before the current grid row, or at the end when the
        /// grid has no current cell or no rows. The readings go through the same title-row and
        /// column-mapping steps as in DodajPomiarZMiernika.
        /// </summary>
        protected virtual void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            Dictionary<string, string> connectList = CreateMeterConnectionsWithTable(dane);
            if (connectList?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;
                List<Dictionary<string, Object>> newDataRow;
                // With no current cell or an empty grid, default rows are generated for the end of
                // the table. Otherwise they are generated for the position before the current row.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    newDataRow = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count,GetWarunkiOgolne());
                }
                else
                {
                    newDataRow = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }

                #region zapisuje materiał nietransformowany między zdefiniowaniem new dictionary natomiast zmienia dane dopiero prze dodaniem wierszy do dataGrida
                for (int i = newDataRow.Count - 1; i > -1; i--)
                {
                    bool nieusuwaj = false;
                    if (dane.dane[i].ContainsKey("TelbetorPE5_TitleRow"))
                    {
                        Dictionary<string, Object> row = protocolTable.DictionaryForTitleRowOnEnd(null);
                        row[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newDataRow[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["TelbetorPE5_Text"]);
                        newDataRow[i] = row;
                        for (int j = i + 1; j < newDataRow.Count; j++)
                            if (newDataRow[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                newDataRow[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)newDataRow[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                    }
                    else
                    {
                        foreach (var connect in connectList)
                        {
                            String value = null;
                            String[] keys = connect.Value.Split(';');
                            // Unlike the append path, the loop breaks at the first key that is
                            // present. Lux normalisation and Fc conversion are applied only to
                            // that value.
                            for (int j = 0; j < keys.Length; j++)
                                if (dane.dane[i].ContainsKey(keys[j]))
                                {
                                    value = dane.dane[i][keys[j]];
                                    if (value.Contains("Lx") || value.Contains("LX"))
                                    {
                                        value = value.Replace("Lx", "lx").Replace("LX", "lx");
                                    }
                                    value = ConvertFcToLux(value);
                                    break;
                                }

                            // An empty or missing value leaves the column's default in place and
                            // does not count toward keeping the row.
                            if (!string.IsNullOrEmpty(value))
                            {
                                if (newDataRow[i].ContainsKey(connect.Key))
                                    newDataRow[i].Remove(connect.Key);

                                decimal decValue;
                                // Same parse rule as the append path: a decimal in the default
                                // unit if possible, otherwise trimmed text with a reformatted ">"
                                // value.
                                if (BraroraUnit.ParseToDefaultUnit(value, out decValue))
                                {
                                    newDataRow[i].Add(connect.Key, decValue);
                                }
                                else
                                {
                                    value = value.Trim();
                                    if (value.StartsWith(">"))
                                        if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out decValue))
                                            value = ">" + BraroraUnit.ConvertFromTo(
                                                decValue,
                                                EnumPrefix.NaN,
                                                protocolTable.columnOptions[connect.Key].prefix,
                                                protocolTable.columnOptions[connect.Key].round);
                                    newDataRow[i].Add(connect.Key, value);
                                }
                                nieusuwaj = true;
                            }
                        }
                        // Row info has the same "meter:bank/cell" form, including the paired cell
                        // for TableF02.
                        StringBuilder rowInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            rowInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else rowInfo.Append("—/");
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            if (protocolTable.TypProtokolu == DastawcyDanych.Protocol.TableAndElements.TableF02)
                            {
                                int.TryParse(dane.dane[i]["MIE_Cell"], out int cell);
                                rowInfo.Append(dane.dane[i]["MIE_Cell"] + " i " + (cell + 1));
                            }
                            else
                                rowInfo.Append(dane.dane[i]["MIE_Cell"]);
                        else rowInfo.Append('—');
                        if (rowInfo.Length > 0)
                            newDataRow[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, rowInfo.ToString());

                        // A reading that filled no mapped column is dropped from the insert.
                        if (!nieusuwaj)
                            newDataRow.RemoveAt(i);
                    }
                }
                #endregion
                // Nothing is stored and the grid is not changed when every reading was dropped.
                if (newDataRow.Count > 0)
                {
                    // Passes no undo text. AddRowToTable then inserts the rows through
                    // protocolTable.InsertDataRow.
                    newDataRow = AddRowToTable(newDataRow, null, "WstawPomiarZMiernika");
                    protocolTable.ReLoadRow();
                    // The same test as before the rows were generated decides whether grid rows
                    // are appended or inserted.
                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(newDataRow.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // After the insert, the current row has moved down by the inserted count.
                        // Subtracting that count selects the first newly inserted row.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, newDataRow.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - newDataRow.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                    gridUpdate();

                    Cursor = Cursors.Default;
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Turns a value containing "Fc" into a lux number. Any other value is returned unchanged.
        /// </summary>
        protected string ConvertFcToLux(string value)
        {
            if (!string.IsNullOrEmpty(value) && value.Contains("Fc"))
            {
                int fcIndex = value.IndexOf("Fc");
                // Only the first "Fc" is removed. For example, "10Fc" becomes "10", and "10 Fc"
                // becomes "10 ".
                value = value.Remove(fcIndex, 2);
                // float.TryParse uses the current culture. On success the number is multiplied by
                // fcCandleToLuxCoefficients and returned without a unit.
                if (float.TryParse(value, out float result)) {
                    return (result * fcCandleToLuxCoefficients).ToString();
                }
            }
            // If the parse fails, the text is returned with "Fc" already removed.
            return value;
        }
        /// <summary>
        /// wstawia dane od obecnie aktywnej komórki
        /// </summary>
        protected virtual void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                // With no current cell, there is nothing to overwrite from, so the readings are
                // appended instead.
                if (dataGridView.CurrentCell == null) { DodajPomiarZMiernika(dane); return; }
                // With a multi-cell selection, the current cell moves up by one less than the
                // number of selected cells.
                if (dataGridView.CurrentCell != null &&
                dataGridView.SelectedCells.Count > 1)
                    dataGridView.CurrentCell = dataGridView[
                                                    dataGridView.CurrentCell.ColumnIndex,
                                                    dataGridView.CurrentCell.RowIndex - dataGridView.SelectedCells.Count + 1];

                Dictionary<string, string> connectList = CreateMeterConnectionsWithTable(dane);
                if (connectList?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    Cursor = Cursors.WaitCursor;
                    // newRowCount is capped at the number of rows from the current row to the end
                    // of the grid. isAddOnEnd marks that the remaining readings must be appended.
                    // For example, with 5 rows, current index 3 and 4 readings, 2 rows are
                    // overwritten and 2 are appended.
                    int newRowCount = dane.dane.Count;
                    int needAdd = 0;
                    bool isAddOnEnd = false;
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < newRowCount)
                    {
                        newRowCount = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        isAddOnEnd = true;
                    }

                    // Default data is generated for the rows starting at the current row, with no
                    // general conditions passed.
                    List<Dictionary<string, Object>> newDataRow = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, newRowCount, null);
                    List<Dictionary<string, object>> newDataAddEnd = null;
                    if (needAdd > 0)
                        newDataAddEnd = protocolTable.GenerateDefaultDataToNewRowOnEnd(needAdd, GetWarunkiOgolne());

                    #region zapisuje wartość pomierzone i dodaje dodatkowy wierz jeżeli punktów pomirowych jest więcej niż zaznaczonych komórek

                    // Only the first newRowCount readings are handled here. The rest are appended
                    // by the isAddOnEnd branch below.
                    for (int i = newRowCount - 1; i > -1; i--)
                    {
                        bool nieusuwaj = false;
                        foreach (var connect in connectList)
                        {
                            String value = null;
                            String[] keys = connect.Value.Split(';');
                            // The value persists between keys. A later present key replaces it,
                            // and a missing key keeps the last value found. Normalisation is
                            // applied again on each pass, and the result does not change.
                            for (int j = 0; j < keys.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(keys[j]))
                                    value = dane.dane[i][keys[j]];
                                if (!string.IsNullOrEmpty(value))
                                {
                                    if (value.Contains("Lx") || value.Contains("LX"))
                                    {
                                        value = value.Replace("Lx", "lx").Replace("LX", "lx");
                                    }
                                }
                                if (!string.IsNullOrEmpty(value))
                                {
                                    value = ConvertFcToLux(value);
                                }
                            }


                            if (!string.IsNullOrEmpty(value))
                            {
                                decimal decValue;
                                if (newDataAddEnd != null && i >= newDataRow.Count)
                                {
                                    if (newDataAddEnd[i - newDataRow.Count].ContainsKey(connect.Key))
                                        newDataAddEnd[i - newDataRow.Count].Remove(connect.Key);
                                    if (BraroraUnit.ParseToDefaultUnit(value, out decValue))
                                    {
                                        newDataAddEnd[i - newDataRow.Count].Add(connect.Key, decValue);
                                    }
                                    else
                                    {
                                        value = value.Trim();
                                        if (value.StartsWith(">"))
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out decValue))
                                                value = ">" + BraroraUnit.ConvertFromTo(
                                                    decValue,
                                                    EnumPrefix.NaN,
                                                    protocolTable.columnOptions[connect.Key].prefix,
                                                    protocolTable.columnOptions[connect.Key].round);
                                        newDataAddEnd[i - newDataRow.Count].Add(connect.Key, value);
                                    }
                                }
                                else
                                {
                                    // The default value for the column is removed and replaced by
                                    // the parsed decimal or the kept text, by the same rule as the
                                    // append path.
                                    if (newDataRow[i].ContainsKey(connect.Key))
                                        newDataRow[i].Remove(connect.Key);
                                    if (BraroraUnit.ParseToDefaultUnit(value, out decValue))
                                    {
                                        newDataRow[i].Add(connect.Key, decValue);
                                    }
                                    else
                                    {
                                        value = value.Trim();
                                        if (value.StartsWith(">"))
                                            if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out decValue))
                                                value = ">" + BraroraUnit.ConvertFromTo(
                                                    decValue,
                                                    EnumPrefix.NaN,
                                                    protocolTable.columnOptions[connect.Key].prefix,
                                                    protocolTable.columnOptions[connect.Key].round);
                                        newDataRow[i].Add(connect.Key, value);
                                    }
                                }
                                // Marks that this reading filled at least one column, so its row
                                // stays.
                                nieusuwaj = true;
                            }
                        }
                        StringBuilder rowInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                            rowInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        else rowInfo.Append("—/");
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                            if (protocolTable.TypProtokolu == DastawcyDanych.Protocol.TableAndElements.TableF02)
                            {
                                int.TryParse(dane.dane[i]["MIE_Cell"], out int cell);
                                rowInfo.Append(dane.dane[i]["MIE_Cell"] + " i " + (cell + 1));
                            }
                            else
                                rowInfo.Append(dane.dane[i]["MIE_Cell"]);
                        else rowInfo.Append('—');
                        // Row info uses the same "meter:bank/cell" form as the other meter paths.
                        if (rowInfo.Length > 0)
                            newDataRow[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, rowInfo.ToString());
                        // A reading with no mapped value is removed, so later readings shift up
                        // into its place when the rows are written.
                        if (!nieusuwaj)
                            newDataRow.RemoveAt(i);
                    }

                    // Writes the rows over the grid's current row through UpdateDataRow, with no
                    // undo text.
                    newDataRow = AddRowToTable(newDataRow, null, "NadpiszPomiarClick");
                    #endregion  

                    if (newDataRow.Count > 0)
                    {
                        List<string> ignoreIfIs = new List<string>();
                            ignoreIfIs.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        // Writes the same rows again from the current row, this time with an undo
                        // text and with the row info column passed as the column to ignore.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, newDataRow, false, ignoreIfIs,
                            Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                        // The readings that did not fit are appended as new rows at the end.
                        if (isAddOnEnd)
                        {
                            // Removes readings from the front until only the unhandled ones
                            // remain. For example, with start 4 and newRowCount 2, two are
                            // removed. tempDane is the same object as dane, so dane.dane is
                            // shortened as well.
                            int start = dane.dane.Count;
                            EventArgDaneZmiernika tempDane = dane;
                            for (int i = 0; i < start; i++)
                            {
                                tempDane.dane.RemoveAt(0);
                                if (tempDane.dane.Count == (start - newRowCount))
                                    break;
                            }
                            // The remaining readings go through the full append path, including
                            // its own table reload and grid growth.
                            DodajPomiarZMiernika(tempDane);
                        }
                        if (newDataAddEnd != null)
                            protocolTable.AddDataRowToEnd(newDataAddEnd,null);
                        // ReLoadRow returns a row count. When it exceeds the grid's count, the
                        // grid is grown by the difference.
                        int plus = protocolTable.ReLoadRow();
                        if (plus > dataGridView.Rows.Count)
                            dataGridView.Rows.Add(plus - dataGridView.Rows.Count);
                        // Moves the current cell down by one less than the size of the reading
                        // list at this point. If that would pass the last row, the cell stays on
                        // the current row.
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        else
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        dataGridView.Refresh();
                    }
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                }

            }
            catch(Exception ex) { Logger.WriteError("ParentTableForm.NadpiszPomiarClick:"+ex.Message,true); }
        }
        /// <summary>
        /// wstawia dane od obecnie aktywnej komórki
        /// </summary>
        protected virtual void KopiujKomorkeClick(EventArgDaneZmiernika dane)
        {
            // Copies each reading across the cells of one row, starting at the current cell.
            // Consecutive readings go to consecutive rows.
            if (dataGridView.CurrentCell == null)
                return;
            System.Drawing.Point newCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            // Nothing is copied when the starting row is a title row.
            if (protocolTable.GetRowType(newCell.Y) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                return;
            string undoMsg = Program.interfaceLang.ReadString("Undo", "CopyCellFromMeter", "CopyCellFromMeter");

            // Reading "index" goes to the row "index" rows below the starting row.
            for (int index = 0; index < dane.dane.Count; index++)
            {
                System.Drawing.Point location = newCell;
                location.Y += index;
                // Past the end of the grid, one new data row is appended before writing.
                if (location.Y >= dataGridView.RowCount)
                    AddNewDataRowInEndTable(1);
                // A title row in the way is not overwritten. The current cell is moved onto it,
                // and a data row is inserted before it to receive the values.
                if (protocolTable.GetRowType(location.Y) == DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                {
                    dataGridView.CurrentCell = dataGridView[location.X, location.Y];
                    AddNewDataRowBeforeCurrentRow(1);
                }
                // Values fill consecutive visible columns in the order the reading's dictionary
                // enumerates them.
                foreach (KeyValuePair<string, string> values in dane.dane[index])
                {
                    // Remaining values are discarded once the last column is passed.
                    if (location.X >= dataGridView.Columns.Count)
                        break;
                    // Each column's Tag holds its ColumnSetup, which decides whether the value is
                    // parsed, copied raw, or skipped.
                    ColumnSetup columnS = (ColumnSetup)dataGridView.Columns[location.X].Tag;
                    // Text and value columns get the same parse rule as the row paths: a
                    // default-unit decimal if possible, otherwise trimmed text with ">" values
                    // reformatted to the column's prefix and rounding.
                    if (columnS.typ == EnumTypKolumny.Text || columnS.typ == EnumTypKolumny.Value || columnS.typ == EnumTypKolumny.OnlyValue)
                    {
                        decimal decValue;
                        String value = values.Value;
                        if (value.Contains("Lx") || value.Contains("LX"))
                        {
                            value = value.Replace("Lx", "lx").Replace("LX", "lx");
                        }
                        value = ConvertFcToLux(value);
                        if (BraroraUnit.ParseToDefaultUnit(value, out decValue))
                        {
                            // Only the first push carries the undo text. undoMsg is cleared
                            // afterwards, so later pushes pass null.
                            protocolTable.ValuePush(location.Y, columnS.columnName, decValue, undoMsg);
                            undoMsg = null;
                        }
                        else
                        {
                            value = value.Trim();
                            if (value.StartsWith(">"))
                                if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out decValue))
                                    value = ">" + BraroraUnit.ConvertFromTo(
                                        decValue,
                                        EnumPrefix.NaN,
                                        columnS.prefix,
                                        columnS.round);
                            protocolTable.ValuePush(location.Y, columnS.columnName, value, undoMsg);
                            undoMsg = null;
                        }
                    }
                    else
                    if (columnS.typ == EnumTypKolumny.PunktPomirowy)
                    {
                        // Measuring-point columns receive the reading's text unchanged.
                        protocolTable.ValuePush(location.Y, columnS.columnName, values.Value, undoMsg);
                        undoMsg = null;
                    }
                    // Columns of any other type receive nothing, but they still use up a value,
                    // because the column index advances for every value.
                    location.X++;
                    while (location.X < dataGridView.Columns.Count && !dataGridView.Columns[location.X].Visible)
                        location.X++;
                }

            }
            // The table is recalculated once, after all pushes.
            protocolTable.CalculateTable();
            dataGridView.Refresh();
        }
        /// <summary>
        /// Lists the visible, editable columns that can receive a value from SS. Each entry pairs
        /// the column's Name as Key with its HeaderText as Value.
        /// </summary>
        protected virtual DataTable GenerateColumnListForValueFromSS()
        {
            DataTable colDictFromSS = new DataTable();
            colDictFromSS.Columns.Add("Key"); colDictFromSS.Columns.Add("Value");
            // Symbol, title text and ColumnOcena columns are excluded, as are Fuses, ComboBox and
            // CheckBox columns.
            for (int i = 0; i < dataGridView.Columns.Count; i++)
                if (dataGridView.Columns[i].Visible &&
                    dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnSymbol &&
                    dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnTitleText &&
                    dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnOcena &&
                    ((ColumnSetup)dataGridView.Columns[i].Tag).canEdit &&
                    ((ColumnSetup)dataGridView.Columns[i].Tag).typ != EnumTypKolumny.Fuses &&
                    ((ColumnSetup)dataGridView.Columns[i].Tag).typ != EnumTypKolumny.ComboBox &&
                    ((ColumnSetup)dataGridView.Columns[i].Tag).typ != EnumTypKolumny.CheckBox)
                {
                    DataRow newRow = colDictFromSS.NewRow();
                    newRow["Key"] = dataGridView.Columns[i].Name; 
                    newRow["Value"] = dataGridView.Columns[i].HeaderText;
                    colDictFromSS.Rows.Add(newRow);
                }
            return colDictFromSS;            
        }
        /// <summary>
        /// Appends one row per SS entry. Symbol goes to the symbol column, Punkt to the title text
        /// column, and Value to the column named by valueToColumn. Unlike the meter paths, no entry
        /// is dropped.
        /// </summary>
        protected virtual void DodajDaneZSS(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS dane)
        {
            dataGridView.SuspendLayout();
            Cursor = Cursors.WaitCursor;
            List<Dictionary<string, Object>> newDataRow = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count,GetWarunkiOgolne());

            // Runs backwards over the rows, in the same pairing as the meter paths. Here the
            // direction does not matter, because no row is removed.
            for (int i = newDataRow.Count - 1; i > -1; i--)
            {
                // The symbol from SS replaces whatever default the generated row holds for the
                // symbol column.
                if (dane.dane[i].ContainsKey(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Symbol))
                {
                    if (newDataRow[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                        newDataRow[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    newDataRow[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Symbol]);
                }
                // The SS Punkt text replaces the default in the title text column.
                if (dane.dane[i].ContainsKey(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Punkt))
                {
                    if (newDataRow[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                        newDataRow[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    newDataRow[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Punkt]);
                }
                // A value is written only when a target column was chosen and the entry carries a
                // value.
                if (!string.IsNullOrEmpty(dane.valueToColumn) && dane.dane[i].ContainsKey(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value))
                {
                    if (newDataRow[i].ContainsKey(dane.valueToColumn))
                        newDataRow[i].Remove(dane.valueToColumn);
                    decimal value;
                    // decimal.TryParse uses the current culture. A parsed number is converted from
                    // the target column's prefix to the base unit. This is the opposite direction
                    // from the ">" handling of meter values. Unparsed text is stored as it is.
                    if (decimal.TryParse(dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value], out value))
                    {
                        newDataRow[i].Add(dane.valueToColumn,
                            BraroraUnit.ConvertFromTo(
                                value,
                                ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix,
                                EnumPrefix.NaN
                                ));
                    }
                    else
                        newDataRow[i].Add(dane.valueToColumn, dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value]);
                }
                // Every row from SS is tagged with the row info "SS".
                newDataRow[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
            }


            // The rows are stored at the end with the localized SS undo text.
            protocolTable.AddDataRowToEnd(newDataRow, Program.interfaceLang.ReadString("Undo", "AddDataFromSS", "AddDataFromSS"));

            protocolTable.ReLoadRow();
            // The grid grows by the number of appended rows, and the last one becomes current in
            // the same column.
            dataGridView.Rows.Add(newDataRow.Count);
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Builds rows from the SS entries like DodajDaneZSS and hands them to
        /// AddNewDataRowBeforeCurrentRow for insertion before the current row.
        /// </summary>
        protected virtual void WstawDaneZSS(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS dane)
        {
            dataGridView.SuspendLayout();
            Cursor = Cursors.WaitCursor;

            // Each entry starts from an empty dictionary rather than generated default data. Only
            // the symbol, title text, value and row info columns are filled here.
            List<Dictionary<string, Object>> newDataValues = new List<Dictionary<string, Object>>();
            for (int i = 0; i < dane.dane.Count; i++)
            {
                newDataValues.Add(new Dictionary<string, object>());
                if (dane.dane[i].ContainsKey(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Symbol))
                {
                    if (newDataValues[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                        newDataValues[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    newDataValues[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Symbol]);
                }
                if (dane.dane[i].ContainsKey(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Punkt))
                {
                    if (newDataValues[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                        newDataValues[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    newDataValues[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Punkt]);
                }
                // As in the append path, a value is written only when a target column was
                // chosen.
                if (!string.IsNullOrEmpty(dane.valueToColumn) && dane.dane[i].ContainsKey(DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value))
                {
                    if (newDataValues[i].ContainsKey(dane.valueToColumn))
                        newDataValues[i].Remove(dane.valueToColumn);
                    decimal value;
                    if (decimal.TryParse(dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value], out value))
                    {
                        newDataValues[i].Add(dane.valueToColumn,
                            BraroraUnit.ConvertFromTo(
                                value,
                                ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix,
                                EnumPrefix.NaN
                                ));
                    }
                    else
                        newDataValues[i].Add(dane.valueToColumn, dane.dane[i][DastawcyDanych.ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType.Value]);
                }
                newDataValues[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
            }


            // The built values and their count are passed together, with true as the third
            // argument.
            AddNewDataRowBeforeCurrentRow(newDataValues.Count, newDataValues, true);
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
    }
}
