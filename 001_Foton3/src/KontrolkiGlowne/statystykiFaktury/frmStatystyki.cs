/*
 * Shows statistics rows from ClassStatystyki.GenerateForFacture in a grid where the user can enter
 * a price per row, and keeps a currency total of price times quantity. Every row has a row type in
 * the hidden TAB_RowTyp column. Title rows are painted as full-width banners and left out of the
 * total, and only data rows accept a price, which can also be saved or loaded as a default keyed
 * by the hidden TAB_TableTyp. The grid uses EditProgrammatically, so the key, double-click and
 * begin-edit handlers decide when an editor opens. The invoice button turns the total into a
 * one-line invoice in frmEditFaktura and then closes this form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using BraroRa.Wydruki;

namespace Foton3.KontrolkiGlowne.statystykiFaktury
{
    public partial class frmStatystyki : KryptonForm
    {
        /// <summary>
        /// Supplies the title-row background colour, text colour and font used in
        /// dataGridView_RowPrePaint.
        /// </summary>
        private  BraroRa.Wydruki.TableStylSetting styl = new TableStylSetting(false);
        /// <summary>
        /// Culture captured when the form is built; it formats prices and totals with "C", and its
        /// currency symbol is stripped from displayed text before that text is parsed back.
        /// </summary>
        private  CultureInfo current = CultureInfo.CurrentCulture;

        public frmStatystyki()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            // The designer leaves buttonShowCost checked, so these three buttons start enabled;
            // their state is set only here, and buttonShowCost_Click does not change it.
            buttonFaktura.Enabled = buttonShowCost.Checked;
            buttonLoadDefault.Enabled = buttonShowCost.Checked;
            buttonSaveDefault.Enabled = buttonShowCost.Checked;

        }

        private void frmStatystyki_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            // Columns are set up before DataSource is assigned: with AutoGenerateColumns false,
            // binding fills only the columns that already exist, matched by DataPropertyName.
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            SettingColumn(buttonShowCost.Checked);
            dataGridView.DataSource = ClassStatystyki.GenerateForFacture();
            // With no rows the grid is disabled, so the key handlers, which read CurrentCell, get
            // no input.
            if(dataGridView.Rows.Count == 0)
            {
                dataGridView.Enabled = false;
            }
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Can be called more than once: each column is added only if it is missing, so later calls
        /// from buttonShowCost_Click only reapply visibility and the total. The two hidden columns
        /// must exist because every handler reads row type and table type from them.
        /// </summary>
        private  void SettingColumn(bool showKoszty)
        {
            dataGridView.AutoGenerateColumns = false;
          
           
            if (!dataGridView.Columns.Contains("TAB_RowTyp"))
            {
                dataGridView.Columns.Add("TAB_RowTyp", "TAB_RowTyp");
                dataGridView.Columns["TAB_RowTyp"].DataPropertyName = "TAB_RowTyp";
                dataGridView.Columns["TAB_RowTyp"].ReadOnly = true;
            }
            if (!dataGridView.Columns.Contains("TAB_TableTyp"))
            {
                dataGridView.Columns.Add("TAB_TableTyp", "TAB_TableTyp");
                dataGridView.Columns["TAB_TableTyp"].DataPropertyName = "TAB_TableTyp";
                dataGridView.Columns["TAB_TableTyp"].ReadOnly = true;
            }
            if (!dataGridView.Columns.Contains("TAB_Name"))
            {
                dataGridView.Columns.Add("TAB_Name", Program.interfaceLang.ReadString("tableStatystyka", "TAB_Name", "TAB_Name"));
                dataGridView.Columns["TAB_Name"].DataPropertyName = "TAB_Name";
                dataGridView.Columns["TAB_Name"].ReadOnly = true;

            }
            if (!dataGridView.Columns.Contains("TAB_1"))
            {
                dataGridView.Columns.Add("TAB_1", Program.interfaceLang.ReadString("tableStatystyka", "TAB_1", "TAB_1"));
                dataGridView.Columns["TAB_1"].DataPropertyName = "TAB_1";
                dataGridView.Columns["TAB_1"].Width = 50;
                dataGridView.Columns["TAB_1"].DefaultCellStyle.Alignment= DataGridViewContentAlignment.MiddleRight;
                dataGridView.Columns["TAB_1"].ReadOnly = true;
            }
            // TAB_2 is the only column not marked ReadOnly; dataGridView_CellBeginEdit further
            // limits edits to data rows.
            if (!dataGridView.Columns.Contains("TAB_2"))
            {
                dataGridView.Columns.Add("TAB_2", Program.interfaceLang.ReadString("tableStatystyka", "TAB_2", "TAB_2"));
                dataGridView.Columns["TAB_2"].DataPropertyName = "TAB_2";
                dataGridView.Columns["TAB_2"].Width = 50;
                dataGridView.Columns["TAB_2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            dataGridView.Columns["TAB_RowTyp"].Visible = false;
            dataGridView.Columns["TAB_TableTyp"].Visible = false;
            dataGridView.Columns["TAB_Name"].Visible = true;
            dataGridView.Columns["TAB_1"].Visible = true;
            // showKoszty shows or hides the price column and the total panel together.
            dataGridView.Columns["TAB_2"].Visible = showKoszty;
            panelSuma.Visible = showKoszty;
            if (showKoszty)
            {
                // The total is recomputed each time it is shown, since prices may have changed
                // while the panel was hidden.
                LabelSumaUpdate();
            }
            dataGridView.AutoResizeColumnHeadersHeight();


        }

       

        private void buttonClose_Click(object sender, EventArgs e)
        {
          
            // Closes a modally shown form with Cancel; dataGridView_KeyDown is not involved, and
            // buttonFaktura_Click also calls this to close after the invoice editor.
            DialogResult = DialogResult.Cancel;
        }

        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // Rows with no row type keep the grid's default painting.
                if (dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value == null)
                {
                    return;
                }
                    
                // The cell is compared as text with the enum member's integer value, so a number
                // stored either as an integer or as a string matches.
                if (dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value.ToString() ==  ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                {
                    e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // Draws over the whole row bounds, so a title row reads as one banner showing
                    // TAB_Name instead of separate cells.
                    e.Graphics.FillRectangle(new SolidBrush(styl.KolorTitleTlo), e.RowBounds);
                    StringFormat format = new StringFormat();
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(dataGridView.Rows[e.RowIndex].Cells["TAB_Name"].Value.ToString(),
                        styl.CzcionkaTytul, new SolidBrush(styl.KolorTitleText), e.RowBounds, format);
                    // Marks painting done so the grid skips its own drawing of this row's cells.
                    e.Handled = true;
                }
               
            }
        }

        private void buttonShowCost_Click(object sender, EventArgs e)
        {
            // Only changes layout and the total; the ribbon buttons keep the enabled state set in
            // the constructor.
            SettingColumn(buttonShowCost.Checked);
        }

        private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dataGridView.Columns[e.ColumnIndex].Name == "TAB_2")
            {
                object kwota = e.FormattedValue;
                if (kwota != null)
                {
                    decimal mKwota;
                    string currSymb = current.NumberFormat.CurrencySymbol;
                    // An empty entry is accepted, so a price can be cleared; Suma then skips that
                    // row.
                    if (string.IsNullOrEmpty(kwota.ToString()))
                    {
                        e.Cancel = false;
                        return;
                    }
                    
                    // The currency symbol is removed first because the cell shows formatted text;
                    // in en-US "$12.50" becomes "12.50" and parses, while "abc" fails, keeps the
                    // editor open and shows the BadValue message.
                    if (decimal.TryParse(kwota.ToString()
                    .Replace(currSymb, null),
                    out mKwota))
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                        KryptonMessageBox.Show(this,
                            Program.interfaceLang.ReadString(Name, "BadValue", "BadValue"),
                            Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
                    }
                    return;
                }
                
                
            }
            e.Cancel=false;
        }

        private void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellValidated before the edited value is stored in the cell, so the
            // total is summed once the event has returned.
            if (dataGridView.Columns[e.ColumnIndex].Name == "TAB_2")
            {
                BeginInvoke(new MethodInvoker(LabelSumaUpdate));
            }
        }

        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridView.Columns[e.ColumnIndex].Name == "TAB_2")
            {
                // Allows editing only in the price column of a data row; every other cell,
                // including title rows, is cancelled below.
                if (dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value.ToString() == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow).ToString())
                {
                  
                    e.Cancel = false;
                    return;
                }
            }
            e.Cancel = true;
           
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            decimal decimalValue;
            if (dataGridView.Columns[e.ColumnIndex].Name == "TAB_2")
            {
                
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()) && decimal.TryParse(e.Value.ToString(), out decimalValue))
                {
                  
                    // Only the displayed text changes: in en-US 12.5 shows as "$12.50" while the
                    // cell value stays 12.5. Text that does not parse is shown unchanged.
                    e.Value = decimalValue.ToString("C", current);
                    e.FormattingApplied = true;
                }
            }

        }

        /// <summary>
        /// F2 goes down the KeyPress path with a space; space is not a letter or digit, so it
        /// opens the editor without typing into it. Enter is marked handled here.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                dataGridView_KeyPress(sender, new KeyPressEventArgs(' '));
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter is taken on KeyDown; dataGridView_KeyUp handles Enter in editable columns.
                e.Handled = true;
            }
        }

        /// <summary>
        /// With EditMode set to EditProgrammatically, typing does not start an edit by itself. A
        /// letter or digit on an editable price cell opens the editor and is sent again so that it
        /// lands in the editor; every other key press is swallowed. Mono opens the editor on the
        /// key's KeyDown and hands it the character before this runs, so a cell already in edit
        /// mode gets nothing sent again.
        /// </summary>
        private void dataGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name == "TAB_2")
            {

                if (dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["TAB_RowTyp"].Value.ToString() == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow).ToString())
                {
                    bool opensEditor = !dataGridView.IsCurrentCellInEditMode;
                    // BeginEdit(true) selects the whole cell text, so the character sent again
                    // replaces the old price instead of being appended to it.
                    dataGridView.BeginEdit(true);
                    if (opensEditor && Char.IsLetterOrDigit(e.KeyChar))
                    {
                       SendKeys.Send(e.KeyChar.ToString());
                    }

                    e.Handled = true;
                    return;
                }

            }
            // Any key on a cell that cannot be edited is swallowed and its character cleared, so
            // nothing is typed.
            e.Handled = true;
            e.KeyChar = (char)0;
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The Enter character is not a letter or digit, so on an editable price cell this only
            // opens the editor, and on any other cell it does nothing.
            dataGridView_KeyPress(sender, new KeyPressEventArgs((char)Keys.Enter));
        }
        /// <summary>
        /// Adds up price times quantity for every row that is not a title row. The price is read
        /// from the formatted text with the currency symbol removed. A row where either value fails
        /// to parse, such as an empty price, adds nothing. Example: quantity 3 at "$2.00" plus
        /// quantity 5 with no price gives 6.00.
        /// </summary>
        private  decimal Suma()
        {
            decimal suma = 0;
            string currSymb = current.NumberFormat.CurrencySymbol;

            for (int i = 0; i< dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Cells["TAB_RowTyp"].Value.ToString() != ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                {
                    decimal cost, volume;

                    if (decimal.TryParse(dataGridView.Rows[i].Cells["TAB_2"].FormattedValue.ToString().Replace(currSymb, null), out cost) &&
                   decimal.TryParse(dataGridView.Rows[i].Cells["TAB_1"].FormattedValue.ToString(), out volume))
                    {
                        suma = suma + (cost*volume);
                    }
                }   
            }
            return suma;
        }
        private void LabelSumaUpdate()
        {
            // Called from SettingColumn, after a price cell is validated, and after defaults are
            // loaded.
            labelValueSuma.Text = Suma().ToString("C", current);
        }

        /// <summary>
        /// Builds the invoice from this form's state: one line with quantity 1 whose price and
        /// value are both the current total, the next invoice number from the invoice store,
        /// today's date for issue and sale, and payment texts read from the frmEditFaktura language
        /// section.
        /// </summary>
        private void buttonFaktura_Click(object sender, EventArgs e)
        {
            ClassDaneFaktury fakturaData = new ClassDaneFaktury();
            // The seller text is three registration values joined with newlines.
            fakturaData.sprzedawca = Registration2.getData(reg.reg.registrationKey.companyName) + "\n"
                + Registration2.getData(reg.reg.registrationKey.companyCity) + "\n"
                + Registration2.getData(reg.reg.registrationKey.comapnyTelephon);

            fakturaData.nabywca = Program.protokol.mainInformationData.Wlasciciel;
            fakturaData.numerFaktury = Program.bazaDanych.bazaFaktur.NumerKolejnejFaktury;
            fakturaData.year = DateTime.Now.Year;
            fakturaData.dataWystawienia = DateTime.Now;
            fakturaData.dataSprzedazy = DateTime.Now;

            fakturaData.formaPlatnosci = Program.interfaceLang.ReadString("frmEditFaktura", "defaultFormaPlatnosci", "");
            fakturaData.terminPlatnosci = Program.interfaceLang.ReadString("frmEditFaktura", "defaultTerminPlatnosci", "");
            fakturaData.numerProtokolu = Program.protokol.mainInformationData.NumerProtokoluValue;
            DataRow rowToDo = fakturaData.towary.NewRow();
            // -1 ids are passed to frmEditFaktura together with true in SetData.
            rowToDo["FATk_1_ID"] = -1;
            rowToDo["FAK_ID"] = -1;

            rowToDo["FAT_Towar"] = Program.interfaceLang.ReadString(Name, "towarPomiary", "towarPomiary");
            rowToDo["FAT_Ilosc"] = 1;
            rowToDo["FAT_JM"] = Program.interfaceLang.ReadString(Name, "towarJm", "towarJm");
            rowToDo["FAT_Cena"] = Suma();
            // The value equals the price because the quantity is 1.
            rowToDo["FAT_Wartosc"] = rowToDo["FAT_Cena"];
            rowToDo["FAT_VAT"] = 23;
            
            fakturaData.towary.Rows.Add(rowToDo);

            frmEditFaktura editFaktura = new frmEditFaktura();
            editFaktura.SetData(fakturaData, true);
            editFaktura.ShowDialog(this);
            editFaktura.Dispose();

            // This form closes once the editor is closed, whatever result the editor returned.
            buttonClose_Click(null, null);
        }

        private void dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (!dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].ReadOnly)
            {
                // In a DataGridView, Enter that commits an edit moves the current cell one row
                // down. Here it is moved back one row so the edited cell stays selected. On the
                // last row there is no move down, which is why the Count - 1 bound applies.
                // Example: with 10 rows, Enter while editing row 3 moves the cell to row 4, and
                // this sets it back to row 3.
                if (dataGridView.CurrentCell.RowIndex < (dataGridView.Rows.Count - 1) && e.KeyCode == Keys.Enter)
                {
                    if (dataGridView.CurrentCellAddress.Y - 1 >= 0)
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCellAddress.Y - 1].Cells[dataGridView.CurrentCellAddress.X];
                    }

                    e.Handled = false;
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void buttonSaveDefault_Click(object sender, EventArgs e)
        {

            // Every write in the loop falls inside one settings transaction. TransactionStop also
            // runs after an exception, because the exception is caught and logged rather than
            // thrown on.
            Program.bazaDanych.userProgramSetting.TransactionStart();
            try
            {
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    // Only data rows with a price that parses are saved; empty (DBNull) prices
                    // leave any earlier saved value in place.
                    if (dataGridView.Rows[i].Cells["TAB_RowTyp"].Value.ToString() == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow).ToString() &&
                        dataGridView.Rows[i].Cells["TAB_2"].Value != DBNull.Value &&
                        decimal.TryParse(dataGridView.Rows[i].Cells["TAB_2"].Value.ToString(), out _))
                    {
                        // The key holds the row's table type, so rows with the same TAB_TableTyp
                        // share one saved price.
                        string key = $"frmStatystyki.Narzuty.{dataGridView.Rows[i].Cells["TAB_TableTyp"].Value.ToString()}";
                        // The raw cell value is stored, not the formatted text, so it has no
                        // currency symbol.
                        string value = dataGridView.Rows[i].Cells["TAB_2"].Value.ToString();
                        Program.bazaDanych.userProgramSetting.AddValue(key, value, true);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.WriteError("frmStatystyki.buttonSaveDefault_Click:" + ex.Message, true);
            }
            Program.bazaDanych.userProgramSetting.TransactionStop();
        }

        private void buttonLoadDefault_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                if (dataGridView.Rows[i].Cells["TAB_RowTyp"].Value.ToString() == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow).ToString())
                {
                    string key = $"frmStatystyki.Narzuty.{dataGridView.Rows[i].Cells["TAB_TableTyp"].Value.ToString()}";
                    // Zero is both the fallback and the sign that nothing was saved, so a stored
                    // price of 0 never overwrites a cell.
                    decimal savedValue = Program.bazaDanych.userProgramSetting.GetDecimalValue(key, decimal.Zero);
                    if (savedValue != decimal.Zero)
                    {
                        // Setting Value directly raises no validation events, so the total is
                        // refreshed explicitly after the loop.
                        dataGridView.Rows[i].Cells["TAB_2"].Value = savedValue;
                    }
                }
            }
            LabelSumaUpdate();
        }
    }
}
