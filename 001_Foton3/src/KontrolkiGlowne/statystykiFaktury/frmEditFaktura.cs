/*
 * Edits one VAT invoice: SetData fills the fields from a ClassDaneFaktury and binds the line-item
 * grid to its DataTable, and CalculateFaktura groups line values by VAT rate into the summary grid
 * and the two public totals. The constructor has to run PrepareControls before SetData, because
 * CalculateFaktura writes into summary columns by name and those columns are created there. Any
 * edit routes through Changed_Dane and enables Save, and SaveFaktura writes the record and both
 * payment dictionaries through Program.bazaDanych. Printing first saves pending changes, then
 * builds a copy of the lines with every cell as display text, shows the preview, and on OK stores
 * the invoice again.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using BraroRa.Wydruki;
using Foton3.DastawcyDanych.BazaDanych;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.Wydruk.Faktura;

namespace Foton3.KontrolkiGlowne.statystykiFaktury
{
    /// <summary>
    /// Modal dialog whose DialogResult is set by Close (Cancel) or by the print preview's result,
    /// except Retry.
    /// </summary>
    public class frmEditFaktura : KryptonForm
    {

        /// <summary>
        /// Culture captured once and used for all currency, percent and number display and for
        /// stripping symbols in CellParsing, so display and parsing always agree.
        /// </summary>
        private CultureInfo current = CultureInfo.CurrentCulture;
        /// <summary>
        /// Kept from SetData only so its numerProtokolu can be copied back when saving or printing;
        /// SetData must run before either.
        /// </summary>
        private ClassDaneFaktury daneWejsciowe;
        /// <summary>
        /// Written only by CalculateFaktura; printing passes it on as the amount due.
        /// </summary>
        public decimal SumaKoncowaBrutto;
        /// <summary>
        /// Written only by CalculateFaktura; copied into sumaNetto of every record built for saving
        /// or printing.
        /// </summary>
        public decimal SumaKoncowaNetto;
        private System.ComponentModel.IContainer components;

        public frmEditFaktura()
        {
            // Must run first: every following line styles or translates controls it creates.
            InitializeComponent();
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            tableLayoutPanel3.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            // Context-menu items are not in this.Controls, so the calendar menu texts below are
            // read one by one after this bulk load.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // Creates the summary columns that SetData's call to CalculateFaktura writes by name.
            PrepareControls();

            calendar1.TodayText = Program.interfaceLang.ReadString("controlDefinicje", "ToDayText", "ToDayText");
            acceptButton1.Text = Program.interfaceLang.ReadString("controlDefinicje", "buttonAcceptKalendar", "buttonAcceptKalendar");
            skip1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
            back1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");
            calendar2.TodayText = Program.interfaceLang.ReadString("controlDefinicje", "ToDayText", "ToDayText");
            acceptButton2.Text = Program.interfaceLang.ReadString("controlDefinicje", "buttonAcceptKalendar", "buttonAcceptKalendar");
            skip1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
            back1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");
            this.navigation.Text = Program.interfaceLang.ReadString("controlDefinicje", "navigation", "navigation");
        }
        /// <summary>
        /// Fills both payment combos from their dictionaries, loads the line-item columns from the
        /// database, adds the numbering column and restores the seller's NIP and account from user
        /// settings.
        /// </summary>
        private void PrepareControls()
        {
            comboBoxFormaPlatnosci.Items.Clear();
            comboBoxTerminPlatnosci.Items.Clear();
            comboBoxFormaPlatnosci.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("Faktura.FormaPlatnosci"));
            comboBoxTerminPlatnosci.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("Faktura.TerminPlatnosci"));
            // Defines the bound columns; FAT_Wartosc, FAT_Ilosc, FAT_Cena and FAT_VAT are looked
            // up by name later, so they must be among them.
            Program.bazaDanych.WczytajKolumny(dataGridViewTowar.Columns, "FakturaTowar", "FakturaTowarTable");
            // The computed value column is shaded so it reads as not typed by the user.
            dataGridViewTowar.Columns["FAT_Wartosc"].DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            dataGridViewTowar.Columns["FAT_Wartosc"].DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
            // Inserted after the loaded columns so it lands at index 0; it has no
            // DataPropertyName, and CellFormatting supplies its text as row index plus one.
            dataGridViewTowar.Columns.Insert(0, new DataGridViewTextBoxColumn());
            dataGridViewTowar.Columns[0].Name = "LP";
            dataGridViewTowar.Columns[0].HeaderText = Program.interfaceLang.ReadString("FakturaTowarTable", "LP", "LP");
            dataGridViewTowar.Columns[0].ReadOnly = true;
            dataGridViewTowar.Columns[0].Frozen = true;
            dataGridViewTowar.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewTowar.Columns[0].Width = 50;
            // Re-measured because the LP header has just been added.
            dataGridViewTowar.AutoResizeColumnHeadersHeight();

            PrepareTablePodsumowanie();
            // An empty string is the fallback when the setting has never been stored.
            textBoxNIP.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.fakturaNIP, "");
            textboxKonto.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.fakturaKonto, "");
        }
        /// <summary>
        /// The Count check keeps repeated calls from adding the four columns twice; their names are
        /// the keys used by CalculateFaktura and the print copy.
        /// </summary>
        private void PrepareTablePodsumowanie()
        {
            //init podsumowanie
            if (dataGridViewPodsumowanie.Columns.Count == 0)
            {
                dataGridViewPodsumowanie.Columns.Add("PLN", Program.interfaceLang.ReadString(this.Name, "PLN", "PLN"));
                dataGridViewPodsumowanie.Columns.Add("nettoValue", Program.interfaceLang.ReadString(this.Name, "nettoValue", "nettoValue"));
                dataGridViewPodsumowanie.Columns.Add("VATValue", Program.interfaceLang.ReadString(this.Name, "VATValue", "VATValue"));
                dataGridViewPodsumowanie.Columns.Add("bruttoValue", Program.interfaceLang.ReadString(this.Name, "bruttoValue", "bruttoValue"));
                for (int i = 0; i < dataGridViewPodsumowanie.Columns.Count; i++)
                {
                    // Rows must keep insertion order so the bold total row stays last.
                    dataGridViewPodsumowanie.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            dataGridViewPodsumowanie.AutoResizeColumnHeadersHeight();
        }

        /// <summary>
        /// Loads an invoice into the form. dane.sprzedawca and dane.nabywca must be non-null for
        /// Split. Because ZbierzDane strips '\r', a stored "A\nB" comes back as the two lines A and
        /// B.
        /// </summary>
        public void SetData(ClassDaneFaktury dane, bool isNewfaktura)
        {
            daneWejsciowe = dane;

            textBoxSprzedawca.Lines = dane.sprzedawca.Split('\n');
            textBoxNabywca.Lines = dane.nabywca.Split('\n');
            // The value must lie within the control's Minimum and Maximum, or the assignment
            // throws.
            numericNumber.Value = dane.numerFaktury;
            // The label is the only storage of the year: ZbierzDane parses it back after removing
            // "/", and SaveFaktura appends it to the number to form the lookup key.
            labelYear.Text = "/" + dane.year;
            // The date, combo and text assignments raise Changed_Dane, which is why Save is set
            // again at the end.
            dateTimeDataWystawienia.Value = dane.dataWystawienia;
            dateTimeDataSprzedazy.Value = dane.dataSprzedazy;
            comboBoxFormaPlatnosci.Text = dane.formaPlatnosci;
            comboBoxTerminPlatnosci.Text = dane.terminPlatnosci;
            // The grid is bound to the caller's DataTable itself, so edits and deletions change
            // that table, and ZbierzDane casts DataSource back to DataTable.
            dataGridViewTowar.DataSource = dane.towary;
            // The localized label text is a template containing %1%; without a protocol number the
            // label is blanked.
            if (string.IsNullOrEmpty(dane.numerProtokolu))
                labelProtocol.Text = "";
            else
                labelProtocol.Text = labelProtocol.Text.Replace("%1%", dane.numerProtokolu);
            // Recalculates the values and totals from the loaded lines; writing FAT_Wartosc fires
            // CellValueChanged, so Save is enabled here and reset on the next line.
            CalculateFaktura();
            buttonSave.Enabled = isNewfaktura;
            if (isNewfaktura)
            {
                // For a new invoice, the current NIP and account lines are appended to the seller
                // text in the same layout buttonUse_Click builds.
                textBoxSprzedawca.Text = textBoxSprzedawca.Text + "\nNIP: " + textBoxNIP.Text + "\nKonto:" + textboxKonto.Text;
            }
        }

        private void frmEditFaktura_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing through this path still runs FormClosing, which stores NIP and account.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Recomputes every line value and the summary. Example: rows 2 × 10 and 1 × 5, both at VAT
        /// 23, give line values 20 and 5, and the dictionary ends with 23 → 25. The summary row
        /// then holds net 25, VAT 25*23/100 = 5.75 and gross 30.75. A row whose quantity, price or
        /// rate is not a decimal, such as the new-row placeholder or a DBNull cell, is skipped and
        /// its value cell is left untouched.
        /// </summary>
        private void CalculateFaktura()
        {
            this.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            // Net sums keyed by VAT rate, with the rate held in percent units (23 means 23%).
            Dictionary<decimal, decimal> slownik = new Dictionary<decimal, decimal>();
            dataGridViewTowar.SuspendLayout();
            for (int i = 0; i < dataGridViewTowar.Rows.Count; i++)
            {
                if (dataGridViewTowar.Rows[i].Cells["FAT_Ilosc"].Value is decimal)
                    if (dataGridViewTowar.Rows[i].Cells["FAT_Cena"].Value is decimal)
                        if (dataGridViewTowar.Rows[i].Cells["FAT_VAT"].Value is decimal)
                        {
                            decimal ilosc = (decimal)dataGridViewTowar.Rows[i].Cells["FAT_Ilosc"].Value;
                            decimal cena = (decimal)dataGridViewTowar.Rows[i].Cells["FAT_Cena"].Value;
                            decimal vat = (decimal)dataGridViewTowar.Rows[i].Cells["FAT_VAT"].Value;
                            decimal wartosc = ilosc * cena;
                            // Writing the bound cell raises CellValueChanged, so a recalculation
                            // also enables Save.
                            dataGridViewTowar.Rows[i].Cells["FAT_Wartosc"].Value = wartosc;
                            if (!slownik.ContainsKey(vat)) slownik.Add(vat, 0);
                            slownik[vat] = slownik[vat] + wartosc;
                        }
            }
            dataGridViewTowar.ResumeLayout();
            dataGridViewPodsumowanie.SuspendLayout();
            // The summary is rebuilt from scratch on each call.
            dataGridViewPodsumowanie.Rows.Clear();
            decimal sumNetto = 0;
            decimal sumVal = 0;
            decimal sumBrutto = 0;
            foreach (KeyValuePair<decimal, decimal> pair in slownik)
            {
                dataGridViewPodsumowanie.Rows.Add();
                // The rate is divided by 100 because the "P1" format multiplies by 100: 23 becomes
                // 0.23 and shows as 23.0% in the current culture's pattern.
                dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["PLN"].Value = Program.interfaceLang.ReadString(this.Name, "stawka", "stawka").Replace("%1%", (pair.Key / 100).ToString("P1", current));
                dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["nettoValue"].Value = pair.Value;
                // VAT is taken from each rate's summed net value, not per line, and is not rounded
                // here; "C" formatting rounds only the display.
                dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["VATValue"].Value = pair.Value * pair.Key / 100;
                dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["bruttoValue"].Value = pair.Value + (pair.Value * pair.Key / 100);
                sumNetto = sumNetto + pair.Value;
                sumVal = sumVal + (pair.Value * pair.Key / 100);
                sumBrutto = sumBrutto + pair.Value + (pair.Value * pair.Key / 100);
            }
            // The total row is always added, so an invoice with no valid lines shows a single row
            // of zeros.
            dataGridViewPodsumowanie.Rows.Add();
            dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["PLN"].Value = Program.interfaceLang.ReadString(this.Name, "suma", "suma");
            dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["nettoValue"].Value = sumNetto;
            dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["VATValue"].Value = sumVal;
            dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].Cells["bruttoValue"].Value = sumBrutto;

            dataGridViewPodsumowanie.Rows[dataGridViewPodsumowanie.Rows.Count - 1].DefaultCellStyle.Font = new Font(dataGridViewPodsumowanie.Font, FontStyle.Bold);
            dataGridViewPodsumowanie.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
            // Grid height is set to the header plus every row so all summary rows show without an
            // inner scrollbar.
            int sumheight2 = dataGridViewPodsumowanie.ColumnHeadersHeight;
            for (int i = 0; i < dataGridViewPodsumowanie.Rows.Count; i++)
            {
                sumheight2 += dataGridViewPodsumowanie.Rows[i].Height;
            }
            dataGridViewPodsumowanie.Height = sumheight2;
            dataGridViewPodsumowanie.ResumeLayout();
            // The amount due is shown as currency in the captured culture, for example 30.75 in
            // the culture's currency format.
            labelDoZaplatyValue.Text = sumBrutto.ToString("C", current);
            this.SumaKoncowaBrutto = sumBrutto;
            this.SumaKoncowaNetto = sumNetto;
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Changes only the displayed text, and the underlying cells stay decimal. VAT is shown as
        /// a percentage of the stored percent value, so 23 is shown as 23.0%.
        /// </summary>
        private void dataGridViewTowar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            String a = dataGridViewTowar.Columns[e.ColumnIndex].Name;
            switch (a)
            {
                case "FAT_Cena":
                case "FAT_Wartosc":
                    if (e.Value is decimal)
                    {
                        e.Value = ((decimal)e.Value).ToString("C", current);
                        e.FormattingApplied = true;
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    break;
                case "FAT_VAT":
                    if (e.Value is decimal)
                    {
                        e.Value = ((decimal)e.Value / 100).ToString("P1", current);
                        e.FormattingApplied = true;
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    break;
                case "FAT_Ilosc":
                    if (e.Value is decimal)
                    {
                        e.Value = ((decimal)e.Value).ToString("N", current);
                        e.FormattingApplied = true;
                        e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    break;
                case "LP":
                    // Numbering comes from the row index, so it follows the current row order and
                    // renumbers after a deletion without storing anything.
                    e.Value = (e.RowIndex + 1).ToString();
                    e.FormattingApplied = true;
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The grid uses EditProgrammatically, so editing starts only through these handlers and
        /// not from typing.
        /// </summary>
        private void dataGridViewTowar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // F2 runs KeyPress with a space, which opens the cell for editing.
                dataGridViewTowar_KeyPress(sender, new KeyPressEventArgs(' '));
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Marking Return handled keeps the grid from moving to the next row.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // The placeholder row for new entries cannot be removed.
                if (!dataGridViewTowar.CurrentRow.IsNewRow)
                {
                    // Removing a bound row takes it out of the bound table; a removal raises no
                    // CellValueChanged, so totals and Save are updated by hand.
                    dataGridViewTowar.Rows.Remove(dataGridViewTowar.CurrentRow);
                    CalculateFaktura();
                    buttonSave.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Read-only columns swallow the key. Otherwise editing starts and a letter or digit is
        /// sent again so it reaches the editor that has just opened. Other characters are dropped.
        /// Mono opens the editor on the key's KeyDown and hands it the character before this runs,
        /// so a cell already in edit mode gets nothing sent again.
        /// </summary>
        private void dataGridViewTowar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dataGridViewTowar.Columns[dataGridViewTowar.CurrentCell.ColumnIndex].ReadOnly)
            {
                e.Handled = true;
                e.KeyChar = (char)0;
            }
            else
            {
                // Read before BeginEdit, because after that call the cell is always in edit mode.
                bool opensEditor = !dataGridViewTowar.IsCurrentCellInEditMode;
                dataGridViewTowar.BeginEdit(true);
                if (opensEditor && char.IsLetterOrDigit(e.KeyChar))
                    SendKeys.Send(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Char 13 is neither letter nor digit, so a double-click opens the editor without typing a
        /// character, and read-only columns stay closed.
        /// </summary>
        private void dataGridViewTowar_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridViewTowar_KeyPress(sender, new KeyPressEventArgs((char)13));
        }

        private void dataGridViewTowar_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

        }

        private void dataGridViewTowar_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Grows the grid to the header height plus all row heights so every line is visible in the
        /// layout without its own scrolling.
        /// </summary>
        private void dataGridViewTowar_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            int sumheight = dataGridViewTowar.ColumnHeadersHeight;
            for (int i = 0; i < dataGridViewTowar.Rows.Count; i++)
            {
                sumheight += dataGridViewTowar.Rows[i].Height;
            }
            dataGridViewTowar.Height = sumheight;
        }

        /// <summary>
        /// Every decimal in the summary, whether net, VAT or gross, is shown as currency; the text
        /// labels in the PLN column pass through unchanged.
        /// </summary>
        private void dataGridViewPodsumowanie_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value is decimal)
            {
                e.Value = ((decimal)e.Value).ToString("C", current);//currency symbol
                e.FormattingApplied = true;
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Builds the record that is stored. Line items are the bound DataTable itself with typed
        /// values, and the texts lose '\r' so SetData's Split on '\n' restores the same lines.
        /// </summary>
        private ClassDaneFaktury ZbierzDane()
        {
            ClassDaneFaktury dane = new ClassDaneFaktury();
            dane.sprzedawca = textBoxSprzedawca.Text.Replace("\r", null);
            dane.nabywca = textBoxNabywca.Text.Replace("\r", null);
            dane.numerFaktury = Convert.ToInt32(numericNumber.Value);
            // Throws FormatException if the label still holds its designer text, that is if
            // SetData never ran.
            dane.year = int.Parse(labelYear.Text.Replace("/", null));
            dane.dataWystawienia = dateTimeDataWystawienia.Value;
            dane.dataSprzedazy = dateTimeDataSprzedazy.Value;
            dane.formaPlatnosci = comboBoxFormaPlatnosci.Text;
            dane.terminPlatnosci = comboBoxTerminPlatnosci.Text;
            dataGridViewTowar.Refresh();
            dane.towary = (DataTable)dataGridViewTowar.DataSource;
            dane.sumaNetto = this.SumaKoncowaNetto;
            dane.numerProtokolu = daneWejsciowe.numerProtokolu;
            return dane;
        }
        /// <summary>
        /// Builds the print copy: the same header fields as ZbierzDane, but the lines are a new
        /// table whose cells all hold the formatted strings shown on screen, including LP.
        /// </summary>
        private ClassDaneFaktury ZbierzDaneDoDruku()
        {
            ClassDaneFaktury dane = new ClassDaneFaktury();
            dane.sprzedawca = textBoxSprzedawca.Text.Replace("\r", null);
            dane.nabywca = textBoxNabywca.Text.Replace("\r", null);
            dane.numerFaktury = Convert.ToInt32(numericNumber.Value);
            dane.year = int.Parse(labelYear.Text.Replace("/", null));
            dane.dataWystawienia = dateTimeDataWystawienia.Value;
            dane.dataSprzedazy = dateTimeDataSprzedazy.Value;
            dane.formaPlatnosci = comboBoxFormaPlatnosci.Text;
            dane.terminPlatnosci = comboBoxTerminPlatnosci.Text;
            dane.numerProtokolu = daneWejsciowe.numerProtokolu;
            dane.sumaNetto = this.SumaKoncowaNetto;
            DataTable tempTable = new DataTable();
            // Every column is added by name only, so all of them are string columns; LP is
            // appended because it exists only in the grid.
            for (int i = 0; i < ((DataTable)dataGridViewTowar.DataSource).Columns.Count; i++)
            {
                tempTable.Columns.Add(((DataTable)dataGridViewTowar.DataSource).Columns[i].ColumnName);
            }
            tempTable.Columns.Add("LP");
            for (int i = 0; i < dataGridViewTowar.Rows.Count; i++)
            {
                // The placeholder row for new entries is not printed.
                if (!dataGridViewTowar.Rows[i].IsNewRow)
                {
                    var row = tempTable.NewRow();
                    for (int j = 0; j < dataGridViewTowar.Columns.Count; j++)
                    {
                        // Grid columns are matched to table columns by Name, so only grid columns
                        // named like a bound column or LP are copied. FormattedValue runs
                        // CellFormatting, so a rate of 23 is copied as its percent text and not as
                        // 23.
                        if (tempTable.Columns.Contains(dataGridViewTowar.Columns[j].Name))
                            row[dataGridViewTowar.Columns[j].Name] = dataGridViewTowar.Rows[i].Cells[j].FormattedValue.ToString();
                    }
                    tempTable.Rows.Add(row);
                }
            }
            dane.towary = tempTable;
            return dane;
        }

        /// <summary>
        /// Gives the print parameters clones of the summary columns plus a string table of the
        /// displayed summary text, in screen order with the total row last.
        /// </summary>
        private void PrepareTabelaPodsumowanie(PE5ParametryDrukuFakturyClass parametry)
        {
            DataTable dataTablePodsumowanie = new DataTable();
            for (int i = 0; i < dataGridViewPodsumowanie.Columns.Count; i++)
            {
                parametry.kolumnyTabeliPodumowania.Add((DataGridViewColumn)dataGridViewPodsumowanie.Columns[i].Clone());
                dataTablePodsumowanie.Columns.Add(dataGridViewPodsumowanie.Columns[i].Name);
            }
            for (int i = 0; i < dataGridViewPodsumowanie.Rows.Count; i++)
            {
                var row = dataTablePodsumowanie.NewRow();
                for (int j = 0; j < dataGridViewPodsumowanie.Columns.Count; j++)
                {
                    row[j] = dataGridViewPodsumowanie.Rows[i].Cells[j].FormattedValue.ToString();
                }
                dataTablePodsumowanie.Rows.Add(row);
            }
            parametry.tabelaPodsumowania = dataTablePodsumowanie;
        }

        /// <summary>
        /// Unsaved changes are saved before printing; declining the overwrite prompt in SaveFaktura
        /// cancels the print.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (buttonSave.Enabled)
                if (SaveFaktura() == false)
                    return;

            // Commits a pending edit in the focused control before the data is read.
            this.Validate();
            PE5ParametryDrukuFakturyClass parametry = new PE5ParametryDrukuFakturyClass();
            // The print code reads these static settings, so they are set before the preview form
            // is built.
            PrintInstruction.printLang = Program.interfaceLang;
            parametry.ustawieniaDrukarki = new PrinterSettings();
            parametry.ustawieniaStrony = new PageSettings(parametry.ustawieniaDrukarki);
            parametry.daneDoFaktury = ZbierzDaneDoDruku();
            PrepareTabelaPodsumowanie(parametry);
            parametry.suma = SumaKoncowaBrutto;
            PrintInstruction.staticTableStyle = new classTableStyle();

            frmPrintPrewiew printForm = new frmPrintPrewiew(parametry, Program.interfaceLang, Program.kryptonManager);
            var result = printForm.ShowDialog(this);
            // Accepting the preview stores the invoice again and adds the current payment texts to
            // their dictionaries.
            if (result == DialogResult.OK)
            {
                Program.bazaDanych.bazaFaktur.DodanieFaktury(ZbierzDane());
                Program.bazaDanych.slowniki.DodajDoSlownika("Faktura.FormaPlatnosci", comboBoxFormaPlatnosci.Text);
                Program.bazaDanych.slowniki.DodajDoSlownika("Faktura.TerminPlatnosci", comboBoxTerminPlatnosci.Text);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            printForm.Dispose();
            // Retry keeps this form open; any other result becomes this form's result, which
            // closes it when it is shown modally.
            if (result != DialogResult.Retry)
                this.DialogResult = result;
        }
        /// <summary>
        /// Returns false only when the number already exists and the user declines to overwrite.
        /// The key is the number followed by the year label: number 12 with label "/Y" gives
        /// "12/Y".
        /// </summary>
        private bool SaveFaktura()
        {
            String numer = numericNumber.Value.ToString() + labelYear.Text;
            if (Program.bazaDanych.bazaFaktur.CheckExistFaktura(numer))
                if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmOverrideFaktura", "confirmOverrideFaktura").Replace("%1%", numer), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return false;
            // Commits a pending edit before ZbierzDane reads the controls.
            this.Validate();
            Program.bazaDanych.bazaFaktur.DodanieFaktury(ZbierzDane());
            Program.bazaDanych.slowniki.DodajDoSlownika("Faktura.FormaPlatnosci", comboBoxFormaPlatnosci.Text);
            Program.bazaDanych.slowniki.DodajDoSlownika("Faktura.TerminPlatnosci", comboBoxTerminPlatnosci.Text);
            // The lists are reloaded so newly added entries appear in the drop-downs.
            comboBoxFormaPlatnosci.Items.Clear();
            comboBoxTerminPlatnosci.Items.Clear();
            comboBoxFormaPlatnosci.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("Faktura.FormaPlatnosci"));
            comboBoxTerminPlatnosci.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("Faktura.TerminPlatnosci"));
            // Set last, so a TextChanged raised while the lists reload cannot leave Save enabled.
            buttonSave.Enabled = false;
            return true;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveFaktura();
        }

        /// <summary>
        /// Shared handler for every editable control: any change only marks the invoice as unsaved.
        /// </summary>
        private void Changed_Dane(object sender, EventArgs e)
        {
            buttonSave.Enabled = true;
        }

        /// <summary>
        /// Overload with the grid's event signature, used for CellValueChanged.
        /// </summary>
        private void Changed_Dane(object sender, DataGridViewCellEventArgs e)
        {
            Changed_Dane(null, new EventArgs());
        }

        private void buttonAutoGenerateNumber_Click(object sender, EventArgs e)
        { 
            // The next number comes from the invoice store; the resulting ValueChanged enables
            // Save.
            numericNumber.Value = Program.bazaDanych.bazaFaktur.NumerKolejnejFaktury;
        }

        /// <summary>
        /// Removes the current text from the payment-method dictionary and reloads the list, then
        /// selects the first entry or clears the text when none are left.
        /// </summary>
        private void FormaPlatnosci_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika("Faktura.FormaPlatnosci", comboBoxFormaPlatnosci.Text);
            comboBoxFormaPlatnosci.Items.Clear();
            comboBoxFormaPlatnosci.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("Faktura.FormaPlatnosci"));
            if (comboBoxFormaPlatnosci.Items.Count > 0)
            {
                comboBoxFormaPlatnosci.SelectedIndex = 0;
            }
            else
            {
                comboBoxFormaPlatnosci.Text = "";
            }
        }

        /// <summary>
        /// Same as the payment-method button, but for the payment-term dictionary and combo.
        /// </summary>
        private void buttonDeleteTerminPlatnosci_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika("Faktura.TerminPlatnosci", comboBoxTerminPlatnosci.Text);
            comboBoxTerminPlatnosci.Items.Clear();
            comboBoxTerminPlatnosci.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("Faktura.TerminPlatnosci"));
            if (comboBoxTerminPlatnosci.Items.Count > 0)
            {
                comboBoxTerminPlatnosci.SelectedIndex = 0;
            }
            else
            {
                comboBoxTerminPlatnosci.Text = "";
            }
        }

        /// <summary>
        /// The ?. covers grid columns with no matching table column, such as LP with its empty
        /// DataPropertyName, where the lookup finds no column.
        /// </summary>
        private void dataGridViewTowar_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in decimal columns change totals, so only they trigger a recalculation.
            // The type is read from the bound table: a bound column's ValueType is not set on
            // every platform.
            if (((DataTable)dataGridViewTowar.DataSource).Columns[dataGridViewTowar.Columns[e.ColumnIndex].DataPropertyName]?.DataType == typeof(decimal))
                CalculateFaktura();
        }


        /// <summary>
        /// Parses typed text for decimal columns after removing the culture's currency and percent
        /// symbols. Example: with "$" as the symbol, "$1,234.50" becomes 1234.50, and "23%" becomes
        /// 23, which matches VAT stored in percent units. Empty text is marked parsed and left as
        /// it is.
        /// </summary>
        private void dataGridViewTowar_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.DesiredType == typeof(decimal) && e.Value != null)
            {
                string val = e.Value.ToString();
                String curr = current.NumberFormat.CurrencySymbol;
                String procent = current.NumberFormat.PercentSymbol;
                if (String.IsNullOrEmpty(val))
                {
                    e.ParsingApplied = true;
                }
                else if (decimal.TryParse(val.Replace(curr, null).Replace(procent, null), out decimal result))
                {
                    e.Value = result;
                    e.ParsingApplied = true;
                }
                else
                {
                    // Unparsable text falls back to the grid's own parsing after the message; a
                    // parse error from there is handled by DataError.
                    e.ParsingApplied = false;
                    KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "BadValue", "BadValue"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Non-decimal columns always use the grid's default parsing.
                e.ParsingApplied = false;
            }
        }

        /// <summary>
        /// Parse errors are swallowed and the commit cancelled, so the editor stays open and no
        /// exception dialog appears; other error contexts keep the default behaviour.
        /// </summary>
        private void dataGridViewTowar_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if ((e.Context & DataGridViewDataErrorContexts.Parsing) != 0)
            {
                e.ThrowException = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Stores NIP and account, then rebuilds the seller text from Registration2.GetFullInfo()
        /// plus those two lines, replacing whatever was typed there.
        /// </summary>
        private void buttonUse_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.fakturaNIP, textBoxNIP.Text);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.fakturaKonto, textboxKonto.Text);
            buttonSave.Enabled = true;
            textBoxSprzedawca.Lines = (Registration2.GetFullInfo() + "\nNIP: " + textBoxNIP.Text + "\nKonto:" + textboxKonto.Text).Split('\n');
        }

        /// <summary>
        /// Runs whatever the dialog result, so edited NIP and account values persist even when the
        /// invoice is not saved.
        /// </summary>
        private void frmEditFaktura_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.fakturaNIP, textBoxNIP.Text);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.fakturaKonto, textboxKonto.Text);
        }

        /// <summary>
        /// Cancels the menu's own closing so it stays open while the user clicks the year items or
        /// the calendar; the accept handlers call Close themselves.
        /// </summary>
        private void KryptonContextMenuItems_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Copies the chosen day into the sale-date picker; its ValueChanged enables Save.
        /// </summary>
        private void acceptButton2_Click(object sender, EventArgs e)
        {
            dateTimeDataSprzedazy.Value = calendar2.SelectionStart;
            kryptonContextMenu2.Close();
        }

        /// <summary>
        /// Copies the chosen day into the issue-date picker; its ValueChanged enables Save.
        /// </summary>
        private void acceptButton1_Click(object sender, EventArgs e)
        {
            dateTimeDataWystawienia.Value = calendar1.SelectionStart;
            kryptonContextMenu1.Close();
        }

        /// <summary>
        /// Moves the sale-date calendar one year forward and keeps start and end equal to match
        /// MaxSelectionCount 1; AddYears turns 29 February into 28 February.
        /// </summary>
        private void skip1Year2_Click(object sender, EventArgs e)
        {
            DateTime d = new DateTime();
            d = calendar2.SelectionStart;
            d = d.AddYears(1);
            calendar2.SelectionStart = d;
            calendar2.SelectionEnd = d;
            back1Year2.Text = d.ToString();
            back1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");
        }

        /// <summary>
        /// Moves the sale-date calendar one year back, with the same single-day selection and
        /// end-of-February handling.
        /// </summary>
        private void back1Year2_Click(object sender, EventArgs e)
        {
            DateTime d = new DateTime();
            d = calendar2.SelectionStart;
            d = d.AddYears(-1);
            calendar2.SelectionStart = d;
            calendar2.SelectionEnd = d;
            skip1Year2.Text = d.ToString();
            skip1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
        }

        /// <summary>
        /// Moves the issue-date calendar one year forward, in the same way as skip1Year2_Click.
        /// </summary>
        private void skip1Year1_Click(object sender, EventArgs e)
        {
            DateTime d = new DateTime();
            d = calendar1.SelectionStart;
            d = d.AddYears(1);
            calendar1.SelectionStart = d;
            calendar1.SelectionEnd = d;
            back1Year1.Text = d.ToString();
            back1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");
        }

        /// <summary>
        /// Moves the issue-date calendar one year back, in the same way as back1Year2_Click.
        /// </summary>
        private void back1Year1_Click(object sender, EventArgs e)
        {
            DateTime d = new DateTime();
            d = calendar1.SelectionStart;
            d = d.AddYears(-1);
            calendar1.SelectionStart = d;
            calendar1.SelectionEnd = d;
            skip1Year1.Text = d.ToString();
            skip1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the ribbon, the header fields, both grids and the two calendar
        /// drop-down menus, and wires every handler. The line grid is set to EditProgrammatically,
        /// so editing depends on the KeyDown, KeyPress and CellDoubleClick handlers. The single
        /// navigation item is added to both menus' item lists.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditFaktura));
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            mainTab = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            groupExtendData = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            labelNIP = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            textBoxNIP = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupMaskedTextBox();
            labelKonto = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            textboxKonto = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupMaskedTextBox();
            kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            buttonUse = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            groupFaktura = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            buttonSave = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            buttonPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            groupForm = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            buttonClose = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            tableLayoutPanel1 = new TableLayoutPanel();
            groupSprzedawca = new KryptonGroupBox();
            textBoxSprzedawca = new KryptonTextBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            labelFakturaVATNr = new KryptonLabel();
            labelYear = new KryptonLabel();
            numericNumber = new KryptonNumericUpDown();
            buttonAutoGenerateNumber = new ButtonSpecAny();
            labelFromDay = new KryptonLabel();
            labelDataSprzedazy = new KryptonLabel();
            dateTimeDataWystawienia = new KryptonDateTimePicker();
            dateTimeDataSprzedazy = new KryptonDateTimePicker();
            groupNabywca = new KryptonGroupBox();
            textBoxNabywca = new KryptonTextBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            labelFormaPlatnosci = new KryptonLabel();
            labelTerminPlatnosci = new KryptonLabel();
            comboBoxFormaPlatnosci = new KryptonComboBox();
            FormaPlatnosci = new ButtonSpecAny();
            comboBoxTerminPlatnosci = new KryptonComboBox();
            buttonDeleteTerminPlatnosci = new ButtonSpecAny();
            dataGridViewTowar = new KryptonDataGridViewPE5();
            dataGridViewPodsumowanie = new KryptonDataGridView();
            labelDoZaplaty = new KryptonLabel();
            labelDoZaplatyValue = new KryptonLabel();
            labelProtocol = new KryptonLabel();
            buttonSpecAny1 = new ButtonSpecAny();
            kryptonContextMenu1 = new KryptonContextMenu();
            skip1Year1 = new KryptonContextMenuItem();
            back1Year1 = new KryptonContextMenuItem();
            kryptonContextMenuItems1 = new KryptonContextMenuItems();
            calendar1 = new KryptonContextMenuMonthCalendar();
            acceptButton1 = new KryptonContextMenuCheckButton();
            buttonSpecAny2 = new ButtonSpecAny();
            kryptonContextMenu2 = new KryptonContextMenu();
            skip1Year2 = new KryptonContextMenuItem();
            back1Year2 = new KryptonContextMenuItem();
            kryptonContextMenuItems2 = new KryptonContextMenuItems();
            calendar2 = new KryptonContextMenuMonthCalendar();
            acceptButton2 = new KryptonContextMenuCheckButton();
            navigation = new KryptonContextMenuItem();
            ((ISupportInitialize)kryptonRibbon1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)groupSprzedawca).BeginInit();
            ((ISupportInitialize)groupSprzedawca.Panel).BeginInit();
            groupSprzedawca.Panel.SuspendLayout();
            groupSprzedawca.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)groupNabywca).BeginInit();
            ((ISupportInitialize)groupNabywca.Panel).BeginInit();
            groupNabywca.Panel.SuspendLayout();
            groupNabywca.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)comboBoxFormaPlatnosci).BeginInit();
            ((ISupportInitialize)comboBoxTerminPlatnosci).BeginInit();
            ((ISupportInitialize)dataGridViewTowar).BeginInit();
            ((ISupportInitialize)dataGridViewPodsumowanie).BeginInit();
            SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            kryptonRibbon1.InDesignHelperMode = true;
            kryptonRibbon1.Name = "kryptonRibbon1";
            kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            kryptonRibbon1.QATUserChange = false;
            kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            kryptonRibbon1.RibbonStyles.GroupButtonStyle = ButtonStyle.LowProfile;
            kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] { mainTab });
            kryptonRibbon1.SelectedContext = null;
            kryptonRibbon1.SelectedTab = mainTab;
            kryptonRibbon1.ShowMinimizeButton = false;
            kryptonRibbon1.Size = new Size(782, 115);
            kryptonRibbon1.TabIndex = 0;
            // 
            // mainTab
            // 
            mainTab.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] { groupExtendData, groupFaktura, groupForm });
            mainTab.Tag = "mainTab";
            mainTab.Text = "mainTab";
            // 
            // groupExtendData
            // 
            groupExtendData.DialogBoxLauncher = false;
            groupExtendData.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { kryptonRibbonGroupLines1, kryptonRibbonGroupTriple3, kryptonRibbonGroupSeparator1 });
            groupExtendData.Tag = "groupExtendData";
            groupExtendData.TextLine1 = "groupExtendData";
            // 
            // kryptonRibbonGroupLines1
            // 
            kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { labelNIP, textBoxNIP, labelKonto, textboxKonto });
            // 
            // labelNIP
            // 
            labelNIP.Tag = "labelNIP";
            labelNIP.TextLine1 = "labelNIP";
            // 
            // textBoxNIP
            // 
            textBoxNIP.BeepOnError = true;
            textBoxNIP.CutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            textBoxNIP.Mask = "000-000-00-00";
            textBoxNIP.MinimumSize = new Size(200, 0);
            textBoxNIP.PromptChar = '_';
            textBoxNIP.RejectInputOnFirstFailure = true;
            textBoxNIP.ResetOnPrompt = false;
            textBoxNIP.ResetOnSpace = false;
            textBoxNIP.Text = "___-___-__-__";
            textBoxNIP.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            // 
            // labelKonto
            // 
            labelKonto.Tag = "labelKonto";
            labelKonto.TextLine1 = "labelKonto";
            // 
            // textboxKonto
            // 
            textboxKonto.Mask = "00 0000 0000 0000 0000 0000 0000";
            textboxKonto.MinimumSize = new Size(200, 0);
            textboxKonto.PromptChar = '_';
            textboxKonto.ResetOnPrompt = false;
            textboxKonto.ResetOnSpace = false;
            textboxKonto.Text = "__ ____ ____ ____ ____ ____ ____";
            textboxKonto.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            // 
            // kryptonRibbonGroupTriple3
            // 
            kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { buttonUse });
            // 
            // buttonUse
            // 
            buttonUse.ImageLarge = Properties.Resources.reload_32;
            buttonUse.ImageSmall = Properties.Resources.reload_orange_24;
            buttonUse.Tag = "buttonUse";
            buttonUse.TextLine1 = "buttonUse";
            buttonUse.Click += new EventHandler(buttonUse_Click);
            // 
            // groupFaktura
            // 
            groupFaktura.DialogBoxLauncher = false;
            groupFaktura.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { kryptonRibbonGroupTriple1, kryptonRibbonGroupSeparator2 });
            groupFaktura.Tag = "groupFaktura";
            groupFaktura.TextLine1 = "groupFaktura";
            // 
            // kryptonRibbonGroupTriple1
            // 
            kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { buttonSave, buttonPrint });
            // 
            // buttonSave
            // 
            buttonSave.Enabled = false;
            buttonSave.ImageLarge = Properties.Resources.zapisz_orange_32;
            buttonSave.ImageSmall = Properties.Resources.zapisz_orange_32;
            buttonSave.Tag = "buttonSave";
            buttonSave.TextLine1 = "buttonSave";
            buttonSave.Click += new EventHandler(buttonSave_Click);
            // 
            // buttonPrint
            // 
            buttonPrint.ImageLarge = Properties.Resources.print_orange_32;
            buttonPrint.ImageSmall = Properties.Resources.print_orange_16;
            buttonPrint.Tag = "buttonPrint";
            buttonPrint.TextLine1 = "buttonPrint";
            buttonPrint.Click += new EventHandler(buttonPrint_Click);
            // 
            // groupForm
            // 
            groupForm.DialogBoxLauncher = false;
            groupForm.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { kryptonRibbonGroupTriple2 });
            groupForm.Tag = "groupForm";
            groupForm.TextLine1 = "groupForm";
            // 
            // kryptonRibbonGroupTriple2
            // 
            kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { buttonClose });
            // 
            // buttonClose
            // 
            buttonClose.ImageLarge = Properties.Resources.close_orange_32;
            buttonClose.ImageSmall = Properties.Resources.close_orange_32;
            buttonClose.Tag = "buttonClose";
            buttonClose.TextLine1 = "buttonClose";
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoScroll = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(groupSprzedawca, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
            tableLayoutPanel1.Controls.Add(groupNabywca, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 1, 1);
            tableLayoutPanel1.Controls.Add(dataGridViewTowar, 0, 2);
            tableLayoutPanel1.Controls.Add(dataGridViewPodsumowanie, 1, 3);
            tableLayoutPanel1.Controls.Add(labelDoZaplaty, 0, 4);
            tableLayoutPanel1.Controls.Add(labelDoZaplatyValue, 1, 4);
            tableLayoutPanel1.Controls.Add(labelProtocol, 0, 6);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 115);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(782, 446);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // groupSprzedawca
            // 
            groupSprzedawca.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupSprzedawca.CaptionStyle = LabelStyle.BoldControl;
            groupSprzedawca.GroupBackStyle = PaletteBackStyle.PanelClient;
            groupSprzedawca.Location = new Point(5, 5);
            groupSprzedawca.Margin = new Padding(5);
            groupSprzedawca.Name = "groupSprzedawca";
            // 
            // groupSprzedawca.Panel
            // 
            groupSprzedawca.Panel.Controls.Add(textBoxSprzedawca);
            groupSprzedawca.Panel.Padding = new Padding(5);
            groupSprzedawca.Size = new Size(314, 155);
            groupSprzedawca.TabIndex = 0;
            groupSprzedawca.Tag = "groupSprzedawca";
            groupSprzedawca.Values.Heading = "groupSprzedawca";
            // 
            // textBoxSprzedawca
            // 
            textBoxSprzedawca.Dock = DockStyle.Fill;
            textBoxSprzedawca.Location = new Point(5, 5);
            textBoxSprzedawca.Multiline = true;
            textBoxSprzedawca.Name = "textBoxSprzedawca";
            textBoxSprzedawca.Size = new Size(300, 117);
            textBoxSprzedawca.TabIndex = 0;
            textBoxSprzedawca.TextChanged += new EventHandler(Changed_Dane);
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(labelFakturaVATNr, 0, 0);
            tableLayoutPanel2.Controls.Add(labelYear, 2, 0);
            tableLayoutPanel2.Controls.Add(numericNumber, 1, 0);
            tableLayoutPanel2.Controls.Add(labelFromDay, 0, 1);
            tableLayoutPanel2.Controls.Add(labelDataSprzedazy, 0, 2);
            tableLayoutPanel2.Controls.Add(dateTimeDataWystawienia, 1, 1);
            tableLayoutPanel2.Controls.Add(dateTimeDataSprzedazy, 1, 2);
            tableLayoutPanel2.Location = new Point(327, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(327, 159);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // labelFakturaVATNr
            // 
            labelFakturaVATNr.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            labelFakturaVATNr.LabelStyle = LabelStyle.BoldControl;
            labelFakturaVATNr.Location = new Point(3, 3);
            labelFakturaVATNr.Name = "labelFakturaVATNr";
            labelFakturaVATNr.Size = new Size(127, 26);
            labelFakturaVATNr.TabIndex = 0;
            labelFakturaVATNr.Tag = "labelFakturaVATNr";
            labelFakturaVATNr.Values.Text = "labelFakturaVATNr";
            // 
            // labelYear
            // 
            labelYear.Anchor = AnchorStyles.Left;
            labelYear.LabelStyle = LabelStyle.BoldControl;
            labelYear.Location = new Point(200, 3);
            labelYear.Name = "labelYear";
            labelYear.Size = new Size(66, 26);
            labelYear.TabIndex = 1;
            labelYear.Tag = "labelYear";
            labelYear.Values.Text = "labelYear";
            // 
            // numericNumber
            // 
            numericNumber.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            numericNumber.ButtonSpecs.AddRange(new ButtonSpecAny[] { buttonAutoGenerateNumber });
            numericNumber.Location = new Point(136, 5);
            numericNumber.Name = "numericNumber";
            numericNumber.ReadOnly = true;
            numericNumber.Maximum = int.MaxValue;
            numericNumber.Size = new Size(58, 22);
            numericNumber.TabIndex = 2;
            numericNumber.TextAlign = HorizontalAlignment.Right;
            numericNumber.ValueChanged += new EventHandler(Changed_Dane);
            // 
            // buttonAutoGenerateNumber
            // 
            buttonAutoGenerateNumber.Image = (Image)resources.GetObject("buttonAutoGenerateNumber.Image");
            buttonAutoGenerateNumber.Style = PaletteButtonStyle.Standalone;
            buttonAutoGenerateNumber.UniqueName = "FE9E3C391F3F4F9A298DB28C2EFDB042";
            buttonAutoGenerateNumber.Click += new EventHandler(buttonAutoGenerateNumber_Click);
            // 
            // labelFromDay
            // 
            labelFromDay.Anchor = AnchorStyles.Right;
            labelFromDay.LabelStyle = LabelStyle.BoldControl;
            labelFromDay.Location = new Point(37, 35);
            labelFromDay.Name = "labelFromDay";
            labelFromDay.Size = new Size(93, 26);
            labelFromDay.TabIndex = 3;
            labelFromDay.Tag = "labelFromDay";
            labelFromDay.Values.Text = "labelFromDay";
            // 
            // labelDataSprzedazy
            // 
            labelDataSprzedazy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelDataSprzedazy.LabelStyle = LabelStyle.BoldControl;
            labelDataSprzedazy.Location = new Point(3, 67);
            labelDataSprzedazy.Name = "labelDataSprzedazy";
            labelDataSprzedazy.Size = new Size(127, 26);
            labelDataSprzedazy.TabIndex = 4;
            labelDataSprzedazy.Tag = "labelDataSprzedazy";
            labelDataSprzedazy.Values.Text = "labelDataSprzedazy";
            // 
            // kryptonContextMenu2
            // 
            kryptonContextMenu2.Items.AddRange(new KryptonContextMenuItemBase[] { kryptonContextMenuItems2, calendar2, acceptButton2 });
            kryptonContextMenu2.Closing += 
                KryptonContextMenuItems_Closing;
            // 
            // acceptButton2
            // 
            acceptButton2.AutoClose = true;
            acceptButton2.Tag = "acceptButton";
            acceptButton2.Text = "acceptButton";
            acceptButton2.Click += new EventHandler(acceptButton2_Click);
            // 
            // kryptonContextMenuItems2
            // 
            kryptonContextMenuItems2.ImageColumn = false;
            kryptonContextMenuItems2.Items.AddRange(new KryptonContextMenuItemBase[] { navigation, skip1Year2, back1Year2 });
            // 
            // skip1Year2
            // 
            skip1Year2.Tag = "skip1Year";
            skip1Year2.Text = "skip1Year";
            skip1Year2.Click += new EventHandler(skip1Year2_Click);
            // 
            // back1Year2
            // 
            back1Year2.Tag = "back1Year";
            back1Year2.Text = "back1Year";
            back1Year2.Click += new EventHandler(back1Year2_Click);
            // 
            // calendar2
            // 
            calendar2.AutoClose = false;
            calendar2.MaxSelectionCount = 1;
            // 
            // buttonSpecAny2
            // 
            buttonSpecAny2.AllowInheritExtraText = false;
            buttonSpecAny2.KryptonContextMenu = kryptonContextMenu2;
            buttonSpecAny2.Style = PaletteButtonStyle.Standalone;
            buttonSpecAny2.Type = PaletteButtonSpecStyle.FormMax;
            //
            // dateTimeDataWystawienia
            //
            dateTimeDataWystawienia.ButtonSpecs.Add(buttonSpecAny1);
            tableLayoutPanel2.SetColumnSpan(dateTimeDataWystawienia, 2);
            dateTimeDataWystawienia.Location = new Point(136, 35);
            dateTimeDataWystawienia.Name = "dateTimeDataWystawienia";
            dateTimeDataWystawienia.Size = new Size(188, 21);
            dateTimeDataWystawienia.TabIndex = 5;
            dateTimeDataWystawienia.ValueChanged += new EventHandler(Changed_Dane);
            dateTimeDataWystawienia.ShowUpDown = true;
            dateTimeDataWystawienia.UpDownButtonStyle = ButtonStyle.Cluster;
            // 
            // kryptonContextMenu1
            // 
            kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] { kryptonContextMenuItems1, calendar1, acceptButton1 });
            kryptonContextMenu1.Closing +=
                KryptonContextMenuItems_Closing;
            // 
            // acceptButton1
            // 
            acceptButton1.AutoClose = true;
            acceptButton1.Tag = "acceptButton";
            acceptButton1.Text = "acceptButton";
            acceptButton1.Click += new EventHandler(acceptButton1_Click);
            // 
            // kryptonContextMenuItems1
            // 
            kryptonContextMenuItems1.ImageColumn = false;
            kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] { navigation, skip1Year1, back1Year1 });
            // 
            // skip1Year1
            // 
            skip1Year1.Tag = "skip1Year";
            skip1Year1.Text = "skip1Year";
            skip1Year1.Click += new EventHandler(skip1Year1_Click);
            // 
            // back1Year1
            // 
            back1Year1.Tag = "back1Year";
            back1Year1.Text = "back1Year";
            back1Year1.Click += new EventHandler(back1Year1_Click);
            // 
            // navigation
            // 
            navigation.Tag = "navigation";
            navigation.Text = "navigation";
            navigation.Enabled = false;
            // 
            // calendar1
            // 
            calendar1.AutoClose = false;
            calendar1.MaxSelectionCount = 1;
            // 
            // buttonSpecAny1
            // 
            buttonSpecAny1.AllowInheritExtraText = false;
            buttonSpecAny1.KryptonContextMenu = kryptonContextMenu1;
            buttonSpecAny1.Style = PaletteButtonStyle.Standalone;
            buttonSpecAny1.Type = PaletteButtonSpecStyle.FormMax;
            //
            // dateTimeDataSprzedazy
            //
            dateTimeDataSprzedazy.ButtonSpecs.Add(buttonSpecAny2);
            tableLayoutPanel2.SetColumnSpan(dateTimeDataSprzedazy, 2);
            dateTimeDataSprzedazy.Location = new Point(136, 67);
            dateTimeDataSprzedazy.Name = "dateTimeDataSprzedazy";
            dateTimeDataSprzedazy.Size = new Size(188, 21);
            dateTimeDataSprzedazy.TabIndex = 6;
            dateTimeDataSprzedazy.ValueChanged += new EventHandler(Changed_Dane);
            dateTimeDataSprzedazy.ShowUpDown = true;
            dateTimeDataSprzedazy.UpDownButtonStyle = ButtonStyle.Cluster;
            // 
            // groupNabywca
            // 
            groupNabywca.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupNabywca.CaptionStyle = LabelStyle.BoldControl;
            groupNabywca.GroupBackStyle = PaletteBackStyle.PanelClient;
            groupNabywca.Location = new Point(3, 168);
            groupNabywca.Name = "groupNabywca";
            // 
            // groupNabywca.Panel
            // 
            groupNabywca.Panel.Controls.Add(textBoxNabywca);
            groupNabywca.Panel.Padding = new Padding(5);
            groupNabywca.Size = new Size(318, 136);
            groupNabywca.TabIndex = 2;
            groupNabywca.Tag = "groupNabywca";
            groupNabywca.Values.Heading = "groupNabywca";
            // 
            // textBoxNabywca
            // 
            textBoxNabywca.Dock = DockStyle.Fill;
            textBoxNabywca.Location = new Point(5, 5);
            textBoxNabywca.Multiline = true;
            textBoxNabywca.Name = "textBoxNabywca";
            textBoxNabywca.Size = new Size(304, 98);
            textBoxNabywca.TabIndex = 0;
            textBoxNabywca.TextChanged += new EventHandler(Changed_Dane);
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(labelFormaPlatnosci, 0, 0);
            tableLayoutPanel3.Controls.Add(labelTerminPlatnosci, 0, 1);
            tableLayoutPanel3.Controls.Add(comboBoxFormaPlatnosci, 1, 0);
            tableLayoutPanel3.Controls.Add(comboBoxTerminPlatnosci, 1, 1);
            tableLayoutPanel3.Location = new Point(327, 168);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(267, 136);
            tableLayoutPanel3.TabIndex = 3;
            // 
            // labelFormaPlatnosci
            // 
            labelFormaPlatnosci.LabelStyle = LabelStyle.BoldControl;
            labelFormaPlatnosci.Location = new Point(3, 3);
            labelFormaPlatnosci.Name = "labelFormaPlatnosci";
            labelFormaPlatnosci.Size = new Size(130, 26);
            labelFormaPlatnosci.TabIndex = 0;
            labelFormaPlatnosci.Tag = "labelFormaPlatnosci";
            labelFormaPlatnosci.Values.Text = "labelFormaPlatnosci";
            // 
            // labelTerminPlatnosci
            // 
            labelTerminPlatnosci.LabelStyle = LabelStyle.BoldControl;
            labelTerminPlatnosci.Location = new Point(3, 35);
            labelTerminPlatnosci.Name = "labelTerminPlatnosci";
            labelTerminPlatnosci.Size = new Size(134, 26);
            labelTerminPlatnosci.TabIndex = 1;
            labelTerminPlatnosci.Tag = "labelTerminPlatnosci";
            labelTerminPlatnosci.Values.Text = "labelTerminPlatnosci";
            // 
            // comboBoxFormaPlatnosci
            // 
            comboBoxFormaPlatnosci.ButtonSpecs.AddRange(new ButtonSpecAny[] { FormaPlatnosci });
            comboBoxFormaPlatnosci.DropDownWidth = 121;
            comboBoxFormaPlatnosci.ItemStyle = ButtonStyle.InputControl;
            comboBoxFormaPlatnosci.Location = new Point(143, 3);
            comboBoxFormaPlatnosci.Name = "comboBoxFormaPlatnosci";
            comboBoxFormaPlatnosci.Size = new Size(121, 21);
            comboBoxFormaPlatnosci.TabIndex = 2;
            comboBoxFormaPlatnosci.TextChanged += new EventHandler(Changed_Dane);
            // 
            // FormaPlatnosci
            // 
            FormaPlatnosci.Image = Properties.Resources.minus;
            FormaPlatnosci.Style = PaletteButtonStyle.Standalone;
            FormaPlatnosci.UniqueName = "1E6942AD32EC4D202489CBF7FE7B4C68";
            FormaPlatnosci.Click += new EventHandler(FormaPlatnosci_Click);
            // 
            // comboBoxTerminPlatnosci
            // 
            comboBoxTerminPlatnosci.ButtonSpecs.AddRange(new ButtonSpecAny[] { buttonDeleteTerminPlatnosci });
            comboBoxTerminPlatnosci.DropDownWidth = 121;
            comboBoxTerminPlatnosci.ItemStyle = ButtonStyle.InputControl;
            comboBoxTerminPlatnosci.Location = new Point(143, 35);
            comboBoxTerminPlatnosci.Name = "comboBoxTerminPlatnosci";
            comboBoxTerminPlatnosci.Size = new Size(121, 21);
            comboBoxTerminPlatnosci.TabIndex = 3;
            comboBoxTerminPlatnosci.TextChanged += new EventHandler(Changed_Dane);
            // 
            // buttonDeleteTerminPlatnosci
            // 
            buttonDeleteTerminPlatnosci.Image = Properties.Resources.minus;
            buttonDeleteTerminPlatnosci.Style = PaletteButtonStyle.Standalone;
            buttonDeleteTerminPlatnosci.UniqueName = "D30B0ACBB337488B33BE29F9523881F2";
            buttonDeleteTerminPlatnosci.Click += new EventHandler(buttonDeleteTerminPlatnosci_Click);
            // 
            // dataGridViewTowar
            // 
            dataGridViewTowar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dataGridViewTowar.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewTowar.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            tableLayoutPanel1.SetColumnSpan(dataGridViewTowar, 2);
            dataGridViewTowar.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridViewTowar.GridStyles.Style = DataGridViewStyle.Alternate;
            dataGridViewTowar.GridStyles.StyleBackground = PaletteBackStyle.PanelClient;
            dataGridViewTowar.GridStyles.StyleColumn = GridStyle.Sheet;
            dataGridViewTowar.GridStyles.StyleDataCells = GridStyle.Sheet;
            dataGridViewTowar.GridStyles.StyleRow = GridStyle.Sheet;
            dataGridViewTowar.Location = new Point(3, 310);
            dataGridViewTowar.MultiSelect = false;
            dataGridViewTowar.Name = "dataGridViewTowar";
            dataGridViewTowar.RowHeadersVisible = false;
            dataGridViewTowar.RowHeadersWidth = 4;
            dataGridViewTowar.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            dataGridViewTowar.RowsDefaultCellStyle = dataGridViewCellStyle8;
            dataGridViewTowar.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridViewTowar.Size = new Size(757, 126);
            dataGridViewTowar.StateCommon.BackStyle = PaletteBackStyle.PanelClient;
            dataGridViewTowar.StateCommon.HeaderColumn.Content.MultiLine = InheritBool.True;
            dataGridViewTowar.StateCommon.HeaderColumn.Content.MultiLineH = PaletteRelativeAlign.Center;
            dataGridViewTowar.StateCommon.HeaderColumn.Content.TextH = PaletteRelativeAlign.Center;
            dataGridViewTowar.StateCommon.HeaderColumn.Content.TextV = PaletteRelativeAlign.Center;
            dataGridViewTowar.StateCommon.HeaderColumn.Content.Trim = PaletteTextTrim.EllipsisCharacter;
            dataGridViewTowar.TabIndex = 4;
            dataGridViewTowar.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewTowar_CellDoubleClick);
            dataGridViewTowar.CellEndEdit += new DataGridViewCellEventHandler(dataGridViewTowar_CellEndEdit);
            dataGridViewTowar.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridViewTowar_CellFormatting);
            dataGridViewTowar.CellParsing += new DataGridViewCellParsingEventHandler(dataGridViewTowar_CellParsing);
            dataGridViewTowar.CellValidated += new DataGridViewCellEventHandler(dataGridViewTowar_CellValidated);
            dataGridViewTowar.CellValidating += new DataGridViewCellValidatingEventHandler(dataGridViewTowar_CellValidating);
            dataGridViewTowar.CellValueChanged += new DataGridViewCellEventHandler(Changed_Dane);
            dataGridViewTowar.DataError += new DataGridViewDataErrorEventHandler(dataGridViewTowar_DataError);
            dataGridViewTowar.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridViewTowar_RowsAdded);
            dataGridViewTowar.KeyDown += dataGridViewTowar_KeyDown;
            dataGridViewTowar.KeyPress += dataGridViewTowar_KeyPress;
            // 
            // dataGridViewPodsumowanie
            // 
            dataGridViewPodsumowanie.AllowUserToAddRows = false;
            dataGridViewPodsumowanie.AllowUserToDeleteRows = false;
            dataGridViewPodsumowanie.AllowUserToResizeColumns = false;
            dataGridViewPodsumowanie.AllowUserToResizeRows = false;
            dataGridViewPodsumowanie.Anchor = AnchorStyles.Right;
            dataGridViewPodsumowanie.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewPodsumowanie.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewPodsumowanie.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            tableLayoutPanel1.SetColumnSpan(dataGridViewPodsumowanie, 2);
            dataGridViewPodsumowanie.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridViewPodsumowanie.GridStyles.Style = DataGridViewStyle.Alternate;
            dataGridViewPodsumowanie.GridStyles.StyleBackground = PaletteBackStyle.PanelClient;
            dataGridViewPodsumowanie.GridStyles.StyleColumn = GridStyle.Sheet;
            dataGridViewPodsumowanie.GridStyles.StyleDataCells = GridStyle.Sheet;
            dataGridViewPodsumowanie.GridStyles.StyleRow = GridStyle.Sheet;
            dataGridViewPodsumowanie.Location = new Point(310, 442);
            dataGridViewPodsumowanie.MultiSelect = false;
            dataGridViewPodsumowanie.Name = "dataGridViewPodsumowanie";
            dataGridViewPodsumowanie.ReadOnly = true;
            dataGridViewPodsumowanie.RowHeadersVisible = false;
            dataGridViewPodsumowanie.RowHeadersWidth = 4;
            dataGridViewPodsumowanie.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewPodsumowanie.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewPodsumowanie.Size = new Size(469, 76);
            dataGridViewPodsumowanie.StateCommon.BackStyle = PaletteBackStyle.PanelClient;
            dataGridViewPodsumowanie.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Far;
            dataGridViewPodsumowanie.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
            dataGridViewPodsumowanie.StateCommon.HeaderColumn.Content.MultiLine = InheritBool.True;
            dataGridViewPodsumowanie.StateCommon.HeaderColumn.Content.MultiLineH = PaletteRelativeAlign.Center;
            dataGridViewPodsumowanie.StateCommon.HeaderColumn.Content.TextH = PaletteRelativeAlign.Center;
            dataGridViewPodsumowanie.StateCommon.HeaderColumn.Content.TextV = PaletteRelativeAlign.Center;
            dataGridViewPodsumowanie.StateCommon.HeaderColumn.Content.Trim = PaletteTextTrim.EllipsisCharacter;
            dataGridViewPodsumowanie.TabIndex = 5;
            dataGridViewPodsumowanie.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridViewPodsumowanie_CellFormatting);
            // 
            // labelDoZaplaty
            // 
            labelDoZaplaty.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelDoZaplaty.LabelStyle = LabelStyle.BoldPanel;
            labelDoZaplaty.Location = new Point(176, 524);
            labelDoZaplaty.Name = "labelDoZaplaty";
            labelDoZaplaty.Size = new Size(145, 29);
            labelDoZaplaty.TabIndex = 6;
            labelDoZaplaty.Tag = "labelDoZaplaty";
            labelDoZaplaty.Values.Text = "labelDoZaplaty";
            // 
            // labelDoZaplatyValue
            // 
            labelDoZaplatyValue.LabelStyle = LabelStyle.BoldPanel;
            labelDoZaplatyValue.Location = new Point(327, 524);
            labelDoZaplatyValue.Name = "labelDoZaplatyValue";
            labelDoZaplatyValue.Size = new Size(194, 29);
            labelDoZaplatyValue.TabIndex = 7;
            labelDoZaplatyValue.Tag = "labelDoZaplatyValue";
            labelDoZaplatyValue.Values.Text = "labelDoZaplatyValue";
            // 
            // labelProtocol
            // 
            labelProtocol.Location = new Point(3, 559);
            labelProtocol.Name = "labelProtocol";
            labelProtocol.Size = new Size(82, 20);
            labelProtocol.TabIndex = 8;
            labelProtocol.Tag = "labelProtocol";
            labelProtocol.Values.Text = "labelProtocol";
            // 
            // frmEditFaktura
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            ClientSize = new Size(782, 561);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(kryptonRibbon1);
            MinimizeBox = false;
            Name = "frmEditFaktura";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmEditFaktura";
            FormClosing += new FormClosingEventHandler(frmEditFaktura_FormClosing);
            Shown += new EventHandler(frmEditFaktura_Shown);
            ((ISupportInitialize)kryptonRibbon1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)groupSprzedawca.Panel).EndInit();
            groupSprzedawca.Panel.ResumeLayout(false);
            groupSprzedawca.Panel.PerformLayout();
            ((ISupportInitialize)groupSprzedawca).EndInit();
            groupSprzedawca.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)groupNabywca.Panel).EndInit();
            groupNabywca.Panel.ResumeLayout(false);
            groupNabywca.Panel.PerformLayout();
            ((ISupportInitialize)groupNabywca).EndInit();
            groupNabywca.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)comboBoxFormaPlatnosci).EndInit();
            ((ISupportInitialize)comboBoxTerminPlatnosci).EndInit();
            ((ISupportInitialize)dataGridViewTowar).EndInit();
            ((ISupportInitialize)dataGridViewPodsumowanie).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }


        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab mainTab;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFaktura;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPrint;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonGroupBox groupSprzedawca;
        private KryptonTextBox textBoxSprzedawca;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonLabel labelFakturaVATNr;
        private KryptonLabel labelYear;
        private KryptonNumericUpDown numericNumber;
        private KryptonLabel labelFromDay;
        private KryptonLabel labelDataSprzedazy;
        private KryptonDateTimePicker dateTimeDataWystawienia;
        private KryptonDateTimePicker dateTimeDataSprzedazy;
        private KryptonGroupBox groupNabywca;
        private KryptonTextBox textBoxNabywca;
        private TableLayoutPanel tableLayoutPanel3;
        private KryptonLabel labelFormaPlatnosci;
        private KryptonLabel labelTerminPlatnosci;
        private KryptonComboBox comboBoxFormaPlatnosci;
        private KryptonComboBox comboBoxTerminPlatnosci;
        private KryptonDataGridViewPE5 dataGridViewTowar;
        private KryptonDataGridView dataGridViewPodsumowanie;
        private KryptonLabel labelDoZaplaty;
        private KryptonLabel labelDoZaplatyValue;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupForm;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonClose;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSave;
        private ButtonSpecAny buttonAutoGenerateNumber;
        private KryptonLabel labelProtocol;
        private ButtonSpecAny FormaPlatnosci;
        private ButtonSpecAny buttonDeleteTerminPlatnosci;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupExtendData;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel labelNIP;
        /// <summary>
        /// Masked input whose text includes prompt characters and literals, so an unfilled field
        /// reads as underscores and dashes and is stored that way in user settings and in the
        /// seller text.
        /// </summary>
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupMaskedTextBox textBoxNIP;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel labelKonto;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupMaskedTextBox textboxKonto;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonUse;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        /// <summary>
        /// Button on the issue-date picker that opens kryptonContextMenu1 with calendar1.
        /// </summary>
        private ButtonSpecAny buttonSpecAny1;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItem skip1Year1;
        private KryptonContextMenuItem back1Year1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuMonthCalendar calendar1;
        private KryptonContextMenuCheckButton acceptButton1;
        /// <summary>
        /// Button on the sale-date picker that opens kryptonContextMenu2 with calendar2.
        /// </summary>
        private ButtonSpecAny buttonSpecAny2;
        private KryptonContextMenu kryptonContextMenu2;
        private KryptonContextMenuItem skip1Year2;
        private KryptonContextMenuItem back1Year2;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuMonthCalendar calendar2;
        private KryptonContextMenuCheckButton acceptButton2;
        /// <summary>
        /// Disabled item used as a caption above the year buttons and shared by both calendar
        /// menus.
        /// </summary>
        private KryptonContextMenuItem navigation;
    }
}
