/*
 * Shows the register of measuring persons in a modal window. WczytajOsoby fills the grid from
 * Zasoby.DajOsoby using the filter text, and the ribbon buttons add, edit or delete a person. Each
 * success ends with a reload, so the grid mirrors the database instead of being updated row by
 * row.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Rejestr pomiarowców: lista z filtrem, dodawanie, edycja i usuwanie
    /// </summary>
    public partial class frmPomiarowcy : KryptonForm
    {
        /// <summary>
        /// Requires Program.mainForm: the window is made 50 px narrower and 200 px shorter than it
        /// and is disposed after it closes.
        /// </summary>
        public static void OtworzOknoPomiarowcow()
        {
            frmPomiarowcy frm = new frmPomiarowcy
            {
                Width = Program.mainForm.Width - 50,
                Height = Program.mainForm.Height - 200
            };
            frm.ShowDialog(Program.mainForm);
            frm.Dispose();
        }

        public frmPomiarowcy()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            WczytajOsoby();
        }

        private void WczytajOsoby()
        {
            // The OSOBY column layout is applied once, while the grid still has no columns; a
            // search only swaps the DataSource.
            if (dataGridView.Columns.Count == 0)
                Program.bazaDanych.WczytajKolumny(ref dataGridView, "OSOBY", Name);
            dataGridView.DataSource = Program.bazaDanych.Zasoby.DajOsoby(textBoxFiltr.Text);
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            WczytajOsoby();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            frmDodajPomiarowca pom = new frmDodajPomiarowca();
            pom.SetButton(Program.interfaceLang.ReadString(Name, "DodajOsobe", "DodajOsobe"), Properties.Resources.plus_orange_32,
                Program.interfaceLang.ReadString(Name, "DodajOsobeTytul", "DodajOsobeTytul"));
            // The person is stored only when the dialog returns OK, using its nazwisko, imie,
            // adres, stanowisko, podpis and skanUprawnien fields; the dialog is disposed in both
            // cases.
            if (pom.ShowDialog(this) == DialogResult.OK)
            {
                Program.bazaDanych.Zasoby.DodajOsobe(pom.nazwisko, pom.imie, pom.adres, pom.stanowisko, pom.podpis, pom.skanUprawnien);
                WczytajOsoby();
            }
            pom.Dispose();
        }

        /// <summary>
        /// Also runs on a double-click in the grid, as wired in InitializeComponent; with no
        /// current row nothing happens.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow == null)
                return;
            // The person is found by first name and surname from the selected row. A result of -1
            // or less leaves the grid as it is.
            if (Program.bazaDanych.Zasoby.UpdateOsobaInMainBase(this, dataGridView.CurrentRow.Cells["OSO_Imie"].Value.ToString(),
                dataGridView.CurrentRow.Cells["OSO_Nazwisko"].Value.ToString(), true) > -1)
                WczytajOsoby();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow == null)
                return;
            // First name and surname replace %%% in the localized confirmation text.
            string osoba = dataGridView.CurrentRow.Cells["OSO_Imie"].Value + " " + dataGridView.CurrentRow.Cells["OSO_Nazwisko"].Value;
            if (KryptonMessageBox.Show(Program.interfaceLang.ReadString(Name, "EnterDeleteOsoby", "???").Replace("%%%", osoba),
                buttonDelete.TextLine1, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removal is by OSOk_1_ID, so the name shown in the prompt plays no part in which
                // row is deleted.
                Program.bazaDanych.Zasoby.UsunOsobe(dataGridView.CurrentRow.Cells["OSOk_1_ID"].Value.ToString());
                WczytajOsoby();
            }
        }
    }
}
