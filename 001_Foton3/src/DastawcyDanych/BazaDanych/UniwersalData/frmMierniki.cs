/*
 * Shows the meter register in a modal window. WczytajMierniki fills the grid from
 * Program.bazaDanych.Zasoby using the filter text. The ribbon buttons add a meter through
 * frmDodajMiernik, edit the selected one through UpdateMeterInMainBase, or delete it after a
 * Yes/No prompt. Each successful change ends by calling WczytajMierniki again, so the grid always
 * shows what the database holds and is never patched by hand.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Rejestr mierników: lista z filtrem, dodawanie, edycja i usuwanie
    /// </summary>
    public partial class frmMierniki : KryptonForm
    {
        /// <summary>
        /// Sizes the window from Program.mainForm (50 px narrower, 200 px shorter), so the main
        /// form must already exist. The window is disposed as soon as ShowDialog returns.
        /// </summary>
        public static void OtworzOknoMierniki()
        {
            frmMierniki frm = new frmMierniki
            {
                Width = Program.mainForm.Width - 50,
                Height = Program.mainForm.Height - 200
            };
            frm.ShowDialog(Program.mainForm);
            frm.Dispose();
        }

        public frmMierniki()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            WczytajMierniki();
        }

        private void WczytajMierniki()
        {
            // Columns are set up only on the first load, while the grid has none; later calls keep
            // them and only replace the DataSource.
            if (dataGridView.Columns.Count == 0)
                Program.bazaDanych.WczytajKolumny(ref dataGridView, "MIERNIKI", Name);
            dataGridView.DataSource = Program.bazaDanych.Zasoby.DajMierniki(textBoxFiltr.Text);
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            WczytajMierniki();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            frmDodajMiernik pom = new frmDodajMiernik();
            pom.SetButton(Program.interfaceLang.ReadString(Name, "DodajMiernik", "DodajMiernik"), Properties.Resources.plus_orange_32,
                Program.interfaceLang.ReadString(Name, "DodajMiernikTytul", "DodajMiernikTytul"));
            // The new meter is saved only on OK, from the fields the dialog left behind; the
            // dialog is disposed either way.
            if (pom.ShowDialog(this) == DialogResult.OK)
            {
                Program.bazaDanych.Zasoby.DodajMiernik(pom.producent, pom.nazwa, pom.SN, pom.PIN, pom.GetDataWzorcowania(), pom.swiadectwo);
                WczytajMierniki();
            }
            pom.Dispose();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow == null)
                return;
            // The meter is located by the producer, name and serial number of the selected row.
            // The grid is reloaded only when the call returns more than -1.
            if (Program.bazaDanych.Zasoby.UpdateMeterInMainBase(this, dataGridView.CurrentRow.Cells["MIE_Producent"].Value.ToString(),
                dataGridView.CurrentRow.Cells["MIE_Nazwa"].Value.ToString(), dataGridView.CurrentRow.Cells["MIE_SN"].Value.ToString(), true) > -1)
                WczytajMierniki();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow == null)
                return;
            // The producer and name replace %%% in the localized prompt, so the user sees which
            // meter will go.
            string miernik = dataGridView.CurrentRow.Cells["MIE_Producent"].Value + " " + dataGridView.CurrentRow.Cells["MIE_Nazwa"].Value;
            if (KryptonMessageBox.Show(Program.interfaceLang.ReadString(Name, "EnterDeleteMiernik", "???").Replace("%%%", miernik),
                buttonDelete.TextLine1, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Deletion uses the row's MIEk_1_ID, not the producer and name shown in the
                // prompt.
                Program.bazaDanych.Zasoby.UsunMiernik(dataGridView.CurrentRow.Cells["MIEk_1_ID"].Value.ToString());
                WczytajMierniki();
            }
        }
    }
}
