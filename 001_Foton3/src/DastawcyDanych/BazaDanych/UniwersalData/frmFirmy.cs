/*
 * Shows a modal form with companies in the upper grid and the sites of the current company in the
 * lower grid, both filled from Program.bazaDanych.Zasoby. Any change of the current company row
 * reloads the site grid, and the ribbon buttons add, edit and delete companies and sites through
 * frmEditKlient. The Foton3, TelbetorPE5 and EvvoZa buttons switch the shared data source, hiding
 * the edit groups while an external source is active, and closing the form switches back to
 * Foton3. SelectFirma opens the form in selection mode and returns the chosen company and site as
 * multi-line text.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Windows.Forms;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Klasa pokazuje ekran z możliwością szukania i wybierania firmy, mozliwością edycji i dodawania nowych firm.
    /// </summary>
    public partial class frmFirmy : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Pokazuje ekran wyszukiwania i edycji firm.
        /// </summary>
        /// <returns>Zwraca ładną nazwę firmy i obiektu</returns>
        public static bool SelectFirma(out string firma, out string obiekt)
        {
            // Stays false unless the dialog ends with OK, so cancelling or closing the window
            // returns false.
            bool res = false;

            // The size follows the main form, e.g. a 1200 x 900 main form gives a 1150 x 700
            // dialog.
            frmFirmy frm = new frmFirmy
            {
                Width = Program.mainForm.Width - 50,
                Height = Program.mainForm.Height - 200
            };
            // The select group is hidden in the designer and is shown only here, so browsing
            // through ShowFormFirmy cannot end with OK.
            frm.groupSelect.Visible = true;
            // Both outputs start as null, so a cancelled dialog, or an OK without a current row in
            // a grid, leaves that output null.
            firma = null;
            obiekt = null;

            // The result is OK only when buttonSelect_Click sets DialogResult, which it does only
            // if the company grid has a current cell.
            if (frm.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                if (frm.dataGridView1.CurrentRow != null)
                {
                    // Five cells are joined with "\n" into five lines: name, NIP, address, city
                    // with postcode and phone.
                    firma = frm.dataGridView1.CurrentRow.Cells["WLA_Nazwa"].Value.ToString() + "\n" +
                        frm.dataGridView1.CurrentRow.Cells["WLA_NIP"].Value.ToString() + "\n" +
                        frm.dataGridView1.CurrentRow.Cells["WLA_Adres"].Value.ToString() + "\n" +
                        frm.dataGridView1.CurrentRow.Cells["WLA_MiastoIKod"].Value.ToString() + "\n" +
                        frm.dataGridView1.CurrentRow.Cells["WLA_Telefon"].Value.ToString();
                }

                if (frm.dataGridView2.CurrentRow != null)
                {
                    // The site text has four lines: name, address, city with postcode and phone.
                    obiekt = frm.dataGridView2.CurrentRow.Cells["MIE_Nazwa"].Value.ToString() + "\n" +
                             frm.dataGridView2.CurrentRow.Cells["MIE_Adres"].Value.ToString() + "\n" +
                             frm.dataGridView2.CurrentRow.Cells["MIE_MiastoIKod"].Value.ToString() + "\n" +
                             frm.dataGridView2.CurrentRow.Cells["MIE_Telefon"].Value.ToString();
                }

                // True even when no site was chosen, in which case obiekt stays null.
                res = true;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its grids have been read.
            frm.Dispose();
            return res;
        }

        /// <summary>
        /// Opens the same form only for browsing and editing, with the select group hidden, and
        /// ignores its result.
        /// </summary>
        public static void ShowFormFirmy()
        {
            frmFirmy frm = new frmFirmy
            {
                Width = Program.mainForm.Width - 50,
                Height = Program.mainForm.Height - 200
            };

            frm.ShowDialog(Program.mainForm);
            frm.Dispose();
        }

        /// <summary>
        /// The steps run in this order: controls are created, their texts are translated by the
        /// form Name, and then the company grid is filled, which loads its columns under the same
        /// Name.
        /// </summary>
        public frmFirmy()
        {
            this.InitializeComponent();

            //aktualizacja nazw na ekranie w przypadku zmiany języka
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            buttonClearFiltrName.Click += buttonClearFiltrName_Click;
            // The disabled first ribbon button serves as a caption, and its text comes from the
            // language resources.
            btnLabel.Text = Program.interfaceLang.ReadString("TableF02b", "Text2", "");

            //wczytanie firm
            WczytajFirmy();

            // The form always opens with the Foton3 button marked as checked.
            btnFoton3.Checked = ButtonCheckState.Checked;

            btnFoton3.Click += btnFoton3_Click;
            btnPE5.Click += btnPE5_Click;
            btnPE6.Click += btnPE6_Click;

            // Whichever source was picked in this form, closing it switches back to Foton3 for the
            // rest of the program.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFirmy_FormClosing);
            //odswiezenie wyglądu guzików, bo KryptonRibbon dziwnie je wyswietla (moze byc to związane z logowaniem)
            objFind.Text = buttonFind.TextLine1;
            // objFind takes the text and small image of the ribbon Find button so that both search
            // buttons look the same.
            objFind.Values.Image = buttonFind.ImageSmall;

            // On a primary screen lower than 650 pixels the form is maximized and kept on top.
            if (Screen.PrimaryScreen.Bounds.Height < 650)
            {
                this.TopMost = true;
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void frmFirmy_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.bazaDanych.Zasoby.changeDataSource(classUniwersalDataBase.enumDataSourceProgram.Foton3);
        }

        /// <summary>
        /// changeDataSource reports whether the switch succeeded. On success only PE5 is checked
        /// and the edit groups are hidden, so the external data is only browsed. On failure Foton3
        /// is selected again, a message is shown and editing is enabled again. In both cases the
        /// company list is reloaded.
        /// </summary>
        private void btnPE5_Click(object sender, EventArgs e)
        {
            if (Program.bazaDanych.Zasoby.changeDataSource(classUniwersalDataBase.enumDataSourceProgram.TelbetorPE5))
            {
                btnFoton2.Checked = ButtonCheckState.NotCheckButton;
                btnPE5.Checked = ButtonCheckState.Checked;
                btnPE6.Checked = ButtonCheckState.NotCheckButton;
                btnFoton3.Checked = ButtonCheckState.NotCheckButton;
                groupEditKlient.Visible = false;
                groupEditObiekt.Visible = false;
            }
            else
            {
                Program.bazaDanych.Zasoby.changeDataSource(classUniwersalDataBase.enumDataSourceProgram.Foton3);
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmFirmy", "ChangeSourceFail", ""));
                groupEditKlient.Visible = true;
                groupEditObiekt.Visible = true;
            }

            WczytajFirmy();
        }
        /// <summary>
        /// Does the same as btnPE5_Click for the EvvoZa source, with its own failure message.
        /// </summary>
        private void btnPE6_Click(object sender, EventArgs e)
        {
            if (Program.bazaDanych.Zasoby.changeDataSource(classUniwersalDataBase.enumDataSourceProgram.EvvoZa))
            {
                btnFoton2.Checked = ButtonCheckState.NotCheckButton;
                btnPE5.Checked = ButtonCheckState.NotCheckButton;
                btnPE6.Checked = ButtonCheckState.Checked;
                btnFoton3.Checked = ButtonCheckState.NotCheckButton;
                groupEditKlient.Visible = false;
                groupEditObiekt.Visible = false;
            }
            else
            {
                Program.bazaDanych.Zasoby.changeDataSource(classUniwersalDataBase.enumDataSourceProgram.Foton3);
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmFirmy", "ChangeSourceFailPE6", ""));
                groupEditKlient.Visible = true;
                groupEditObiekt.Visible = true;
            }

            WczytajFirmy();
        }

        /// <summary>
        /// Switching to Foton3 does not check the result of changeDataSource and always enables the
        /// edit groups.
        /// </summary>
        private void btnFoton3_Click(object sender, EventArgs e)
        {
            btnFoton2.Checked = ButtonCheckState.NotCheckButton;
            btnPE5.Checked = ButtonCheckState.NotCheckButton;
            btnPE6.Checked = ButtonCheckState.NotCheckButton;
            btnFoton3.Checked = ButtonCheckState.Checked;
            Program.bazaDanych.Zasoby.changeDataSource(classUniwersalDataBase.enumDataSourceProgram.Foton3);
            WczytajFirmy();
            groupEditKlient.Visible=true;
            groupEditObiekt.Visible = true;
        }

        /// <summary>
        /// Empties the company filter text and reloads the companies with it.
        /// </summary>
        private void buttonClearFiltrName_Click(object sender, EventArgs e)
        {
            textBoxNameFiltr.Text = "";
            WczytajFirmy();
        }

        /// <summary>
        /// Wczytuje firmy do tabeli firm
        /// </summary>
        private void WczytajFirmy()
        {
            // With column generation turned off, only the columns that WczytajKolumny defines for
            // "Wlasciciele" appear. They are loaded only once, while the grid still has no
            // columns.
            dataGridView1.AutoGenerateColumns = false;
            if (dataGridView1.Columns.Count == 0)
            {
                Program.bazaDanych.WczytajKolumny(ref dataGridView1, "Wlasciciele", this.Name);
            }
            // The filter text is passed to DajFirmy as it stands, so the list depends on what that
            // method does with it.
            DataTable data = Program.bazaDanych.Zasoby.DajFirmy(textBoxNameFiltr.Text);
            dataGridView1.DataSource = data;
            dataGridView1.AutoResizeColumnHeadersHeight();
            // Called directly so that the site grid and the button states match whatever row is
            // current after rebinding.
            dataGridView1_SelectionChanged(null, null);
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            WczytajFirmy();
        }

        /// <summary>
        /// Delete company needs a selected row, and add site needs a current company row. Edit site
        /// needs a current site row and delete site a selected site row. Add and edit company are
        /// never disabled here.
        /// </summary>
        private void SetEnableButton()
        {
            buttonDeleteKlient.Enabled = dataGridView1.SelectedRows.Count > 0;
            buttonDodajObiekt.Enabled = dataGridView1.CurrentRow != null;
            buttonEditObiekt.Enabled = dataGridView2.CurrentRow != null;
            buttonDeleteObiekt.Enabled = dataGridView2.SelectedRows.Count > 0;
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                int id;
                // A company id that does not parse becomes -1 and is still passed to
                // DajObiektyFirmy.
                if (!int.TryParse(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString(), out id))
                    id = -1;
                // The site columns for "MiejscaPomiarowe" are loaded once, the first time a
                // company is current.
                if (dataGridView2.Columns.Count == 0)
                {
                    Program.bazaDanych.WczytajKolumny(ref dataGridView2, "MiejscaPomiarowe", this.Name);
                }
                dataGridView2.DataSource = Program.bazaDanych.Zasoby.DajObiektyFirmy(id);
                //autosize jest włączone - nie trzeba dookreślać wielkości kolumn
                dataGridView2.AutoResizeColumnHeadersHeight();
            }
            else
            {
                // With no current company the site grid is unbound, and SetEnableButton then
                // disables the site buttons.
                dataGridView2.DataSource = null;
            }

            SetEnableButton();
        }

        private void buttonAddKlient_Click(object sender, EventArgs e)
        {
            if (frmEditKlient.DodajKlienta(this))
            {
                // After a company is added, the filter is cleared and all companies are reloaded,
                // so the new entry can appear.
                textBoxNameFiltr.Text = "";
                buttonFind_Click(null, null);
            }
        }

        #region DeleteKlient

        /// <summary>
        /// Usuwanie zaznaczonego klienta
        /// </summary>
        private void buttonDeleteKlient_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                string firmaNazwa = dataGridView1.CurrentRow.Cells["WLA_Nazwa"].Value.ToString();
                // The position is remembered so that a nearby row can be made current again after
                // the list is reloaded.
                int index = dataGridView1.CurrentRow.Index;
                //pytanie o usuniecie wlasciciela
                if (MessageBox.Show(Program.interfaceLang.ReadString(this.Name, "EnterDeleteFirmy", "???").Replace("%%%", firmaNazwa),
                    buttonDeleteKlient.TextLine1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The id is passed as text, and the grid is refreshed only if the deletion
                    // reports success.
                    if (Program.bazaDanych.Zasoby.UsunWlasiciela(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString()))
                    {
                        textBoxNameFiltr.Text = "";
                        buttonFind_Click(sender, e);
                        // The index is clamped to the new last row, e.g. deleting row 4 of 5
                        // leaves 4 rows, so row 3 becomes current. When the list is empty the
                        // index is -1 and no cell is set.
                        if (dataGridView1.Rows.Count <= index)
                            index = dataGridView1.Rows.Count - 1;
                        if (index >= 0)
                            dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells["WLA_Nazwa"];
                        // Reloads the sites for the company that is now current.
                        dataGridView1_SelectionChanged(sender, e);
                    }
                }
            }
        }

        #endregion DeleteKlient

        /// <summary>
        /// Edytuje zaznaczonego klienta
        /// </summary>
        private void buttonEditKlient_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                // Each column Name is mapped to the cell text of the current row, and this
                // dictionary is the input of the edit dialog.
                System.Collections.Generic.Dictionary<string, string> dane = new System.Collections.Generic.Dictionary<string, string>();
                for (int kol = 0; kol < dataGridView1.ColumnCount; kol++)
                    dane.Add(dataGridView1.Columns[kol].Name, dataGridView1.CurrentRow.Cells[kol].Value.ToString());

                if (frmEditKlient.EdytujKlienta(this, dane))
                {
                    textBoxNameFiltr.Text = "";
                    buttonFind_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Nowy obiekt dla wybranego klienta
        /// </summary>
        private void buttonDodajObiekt_Click(object sender, EventArgs e)
        {
            // A site is added only when the current company id parses as an integer.
            int idKlient;
            if (dataGridView1.CurrentRow != null &&
                int.TryParse(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString(), out idKlient))
            {
                if (frmEditKlient.DodajObiekt(this, idKlient))
                {
                    textBoxNameFiltr.Text = "";
                    // Only the site grid is reloaded, for the same current company.
                    dataGridView1_SelectionChanged(null, null);
                }
            }
        }

        private void buttonEditObiekt_Click(object sender, EventArgs e)
        {
            if (dataGridView2.CurrentRow != null)
            {
                // The row index of the site is remembered before the dialog so it can be selected
                // again afterwards.
                int index = dataGridView2.CurrentRow.Index;
                System.Collections.Generic.Dictionary<string, string> dane = new System.Collections.Generic.Dictionary<string, string>();
                for (int kol = 0; kol < dataGridView2.ColumnCount; kol++)
                    dane.Add(dataGridView2.Columns[kol].Name, dataGridView2.CurrentRow.Cells[kol].Value.ToString());

                if (frmEditKlient.EdytujObiekt(this, dane))
                {
                    dataGridView1_SelectionChanged(null, null);
                    // The site grid is rebound after editing, so the previous row index is
                    // selected again, on the name column (the first visible one), so that the
                    // edited site stays current.
                    dataGridView2.CurrentCell = dataGridView2.Rows[index].Cells["MIE_Nazwa"];
                    // In full-row selection mode this highlights the whole row of the edited site.
                    dataGridView2.CurrentCell.Selected = true;
                }
            }
        }

        #region DeleteObiekt

        /// <summary>
        /// Usuwanie zaznaczonego obiektu
        /// </summary>
        private void buttonDeleteObiekt_Click(object sender, EventArgs e)
        {
            if (dataGridView2.CurrentRow != null)
            {
                // The site name goes into the confirmation text in place of "%%%".
                string obiektNazwa = dataGridView2.CurrentRow.Cells["MIE_Nazwa"].Value.ToString();
                int index = dataGridView2.CurrentRow.Index;
                //pytanie o usuniecie obiektu
                if (MessageBox.Show(Program.interfaceLang.ReadString(this.Name, "EnterDeleteObiekt", "???").Replace("%%%", obiektNazwa),
                    buttonDeleteObiekt.TextLine1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The site is deleted by its id text, and the grid is refreshed only on
                    // success.
                    if (Program.bazaDanych.Zasoby.UsunMiejsce(dataGridView2.CurrentRow.Cells["MIEk_1_ID"].Value.ToString()))
                    {
                        // Reloads the sites of the current company, and the remembered index is
                        // then clamped as in buttonDeleteKlient_Click.
                        dataGridView1_SelectionChanged(null, null);
                        if (dataGridView2.Rows.Count <= index)
                            index = dataGridView2.Rows.Count - 1;
                        if (index >= 0)
                            dataGridView2.CurrentCell = dataGridView2.Rows[index].Cells["MIE_Nazwa"];
                    }
                }
            }
        }

        #endregion DeleteObiekt

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog in SelectFirma
        /// return OK.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void frmFirmy_Shown(object sender, EventArgs e)
        {
            // Asks Krypton to repaint the form once it is first shown.
            PerformNeedPaint(true);
        }

        private void textBoxNameFiltr_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the company filter box runs the same search as the Find button.
            if (e.KeyCode == Keys.Return)
            {
                buttonFind_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Works like dataGridView1_SelectionChanged, but also passes the site search text to
        /// DajObiektyFirmy to filter the sites of the current company.
        /// </summary>
        private void objFind_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                int id;
                if (!int.TryParse(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString(), out id))
                    id = -1;
                if (dataGridView2.Columns.Count == 0)
                {
                    Program.bazaDanych.WczytajKolumny(ref dataGridView2, "MiejscaPomiarowe", this.Name);
                }
                dataGridView2.DataSource = Program.bazaDanych.Zasoby.DajObiektyFirmy(id,obiektySearch.Text);
                //autosize jest włączone - nie trzeba dookreślać wielkości kolumn
                dataGridView2.AutoResizeColumnHeadersHeight();
            }
            else
            {
                dataGridView2.DataSource = null;
            }

            SetEnableButton();
        }

        /// <summary>
        /// Only the site search text is emptied. The site grid keeps its rows until the next search
        /// or change of company.
        /// </summary>
        private void buttonSpecAny1_Click(object sender, EventArgs e)
        {
            obiektySearch.Text = string.Empty;
        }
    }
}
