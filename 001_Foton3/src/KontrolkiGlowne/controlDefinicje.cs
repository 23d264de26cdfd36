/*
 * Binds the open protocol's header fields, its meter and measuring-person lists and its attachment
 * list to the controls of this page, and writes edits back. LoadDane copies every value from
 * Program.protokol.mainInformationData into the controls with the wczytywanie flag set, so the
 * change handler does not mark the page modified while loading. Edited fields set isModified.
 * ZapiszDane then writes all header fields at once under one undo point; it runs on commit, from
 * SaveData and after an owner is picked. Meters, persons and attachments skip isModified: each add
 * or delete goes straight to the protocol, and the grid or list is then rebound.
 */
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne
{
    /// <summary>
    /// Strona definicji protokołu: dane nagłówka, mierniki i pomiarowcy protokołu, lista załączników.
    /// </summary>
    public partial class controlDefinicje : childUserControl
    {
        /// <summary>
        /// True only inside LoadDane. PoleZmienione ignores changes while it is set, because
        /// filling the controls would otherwise flag the page as edited.
        /// </summary>
        private bool wczytywanie = false;

        public controlDefinicje()
        {
            InitializeComponent();
            _TableTyp = TableAndElements.DEFINITION;
            _treeID = -1;
            // Column layouts for both grids are read from program settings, keyed by table name
            // and this control's Name, before LoadDane binds any data.
            Program.bazaDanych.WczytajKolumny(ref gridMierniki, "MIERNIKI_Protocol", this.Name);
            Program.bazaDanych.WczytajKolumny(ref gridPomiarowcy, "OSOBY_Protocol", this.Name);
            // bez opisu kolumn w ustawieniach programu siatki pokazują wszystkie kolumny danych
            gridMierniki.AutoGenerateColumns = gridMierniki.Columns.Count == 0;
            gridPomiarowcy.AutoGenerateColumns = gridPomiarowcy.Columns.Count == 0;
            ReloadLang();
            // Runs after ReloadLang, so the page opens showing the current protocol with
            // isModified cleared.
            LoadDane();
        }

        /// <summary>
        /// Read afresh on every access, so after Program.protokol is replaced the page works on the
        /// new protocol's settings.
        /// </summary>
        private ProtocolClassMainSettings Dane
        {
            get { return Program.protokol.mainInformationData; }
        }

        public void LoadDane()
        {
            wczytywanie = true;
            // A non-empty manual number takes precedence over the generated one. ZapiszDane
            // applies the reverse rule, so the pair round-trips.
            textBoxNumer.Text = string.IsNullOrEmpty(Dane.manualProtocolNumber) ? Dane.NumerProtokoluValue : Dane.manualProtocolNumber;
            textBoxTytul.Text = Dane.TytulProtokolu;
            textBoxDataPomiarow.Text = Dane.DataPomiarow;
            textBoxDataKolejnychPomiarow.Text = Dane.DataKolejnychPomiarow;
            textBoxWlasciciel.Text = Dane.Wlasciciel;
            textBoxObiekt.Text = Dane.Obiekt;
            textBoxPogoda.Text = Dane.Pogoda;
            textBoxPrzyczynaPomiarow.Text = Dane.PrzyczynaPomiarow;
            textBoxOrzeczenie.Text = Dane.Orzeczenie;
            textBoxUwagiDoOrzeczenia.Text = Dane.UwagiDoOrzeczenia;
            textBoxUwagiGlobalne.Text = Dane.UwagiGlobalne;
            textBoxInspektor.Text = Dane.Inspektor;
            textBoxOpisPrac.Text = Dane.OpisPrac;
            checkBoxInstalacja1.Checked = Dane.Instalacja1;
            checkBoxInstalacja2.Checked = Dane.Instalacja2;
            checkBoxInstalacja3.Checked = Dane.Instalacja3;
            checkBoxInstalacja4.Checked = Dane.Instalacja4;
            // Grids are bound to whatever Dane returns. The meter and person handlers rebind them
            // after each change rather than editing these sources.
            gridMierniki.DataSource = Dane.MiernikiGet();
            gridPomiarowcy.DataSource = Dane.InstalatorzyGet();
            listZalaczniki.Items.Clear();
            // Only the first column of each attachment row is shown. A null table leaves the list
            // empty.
            DataTable zalaczniki = Dane.AttachmentsGet();
            if (zalaczniki != null)
                foreach (DataRow wiersz in zalaczniki.Rows)
                    listZalaczniki.Items.Add(wiersz[0].ToString());
            wczytywanie = false;
            // Reset last, so a load always leaves the page unmodified, even when fields were
            // edited before an undo.
            isModified = false;
        }

        /// <summary>
        /// Zapis pól nagłówka do protokołu, jako jeden punkt cofania.
        /// </summary>
        public void ZapiszDane()
        {
            // Nothing is written and no undo point is created unless a field changed since the
            // last load or save.
            if (!isModified)
                return;
            // The undo point is set before any field is written, so one undo restores all header
            // fields together.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "EditDefinition", "EditDefinition"));
            // numer różny od wygenerowanego zapisywany jest jako numer ręczny
            Dane.manualProtocolNumber = textBoxNumer.Text == Dane.NumerProtokoluValue ? "" : textBoxNumer.Text;
            Dane.TytulProtokolu = textBoxTytul.Text;
            Dane.DataPomiarow = textBoxDataPomiarow.Text;
            Dane.DataKolejnychPomiarow = textBoxDataKolejnychPomiarow.Text;
            Dane.Wlasciciel = textBoxWlasciciel.Text;
            Dane.Obiekt = textBoxObiekt.Text;
            Dane.Pogoda = textBoxPogoda.Text;
            Dane.PrzyczynaPomiarow = textBoxPrzyczynaPomiarow.Text;
            Dane.Orzeczenie = textBoxOrzeczenie.Text;
            Dane.UwagiDoOrzeczenia = textBoxUwagiDoOrzeczenia.Text;
            Dane.UwagiGlobalne = textBoxUwagiGlobalne.Text;
            Dane.Inspektor = textBoxInspektor.Text;
            Dane.OpisPrac = textBoxOpisPrac.Text;
            Dane.Instalacja1 = checkBoxInstalacja1.Checked;
            Dane.Instalacja2 = checkBoxInstalacja2.Checked;
            Dane.Instalacja3 = checkBoxInstalacja3.Checked;
            Dane.Instalacja4 = checkBoxInstalacja4.Checked;
            isModified = false;
        }

        /// <summary>
        /// autoCreateUndo is not used here; ZapiszDane creates its own undo point whenever it has
        /// something to save.
        /// </summary>
        public override void SaveData(bool autoCreateUndo)
        {
            ZapiszDane();
        }

        public override void RefreshAfterUndo()
        {
            // Reloads every control from the protocol, which discards unsaved edits on this page
            // and clears isModified.
            LoadDane();
        }

        private void PoleZmienione(object sender, EventArgs e)
        {
            if (!wczytywanie)
                isModified = true;
        }

        private void PoleZatwierdzone(object sender, EventArgs e)
        {
            // Saves as soon as a field is committed, so edits reach the protocol without waiting
            // for SaveData.
            ZapiszDane();
        }

        private void buttonWlasciciel_Click(object sender, EventArgs e)
        {
            string firma, obiekt;
            // Only a confirmed selection changes the fields, and a null company or object leaves
            // the matching text box as it is.
            if (frmFirmy.SelectFirma(out firma, out obiekt))
            {
                if (firma != null) textBoxWlasciciel.Text = firma;
                if (obiekt != null) textBoxObiekt.Text = obiekt;
                // ZapiszDane writes only if isModified is set, which here depends on the text
                // boxes' change handler having fired for the new values.
                ZapiszDane();
            }
        }

        #region Mierniki i pomiarowcy z rejestrów programu
        private void buttonDodajMiernik_Click(object sender, EventArgs e)
        {
            // The shared context menu is rebuilt on every click from the program's meter registry.
            // Each item's Tag holds the registry ID that DodajMiernik reads back.
            menuRejestr.Items.Clear();
            DataTable mierniki = Program.bazaDanych.Zasoby.DajMierniki(null);
            if (mierniki != null)
                foreach (DataRow wiersz in mierniki.Rows)
                    menuRejestr.Items.Add(wiersz["MIE_Producent"] + " " + wiersz["MIE_Nazwa"] + " (SN: " + wiersz["MIE_SN"] + ")", null, DodajMiernik).Tag = wiersz["MIEk_1_ID"];
            menuRejestr.Show(buttonDodajMiernik, 0, buttonDodajMiernik.Height);
        }

        private void DodajMiernik(object sender, EventArgs e)
        {
            string producent, nazwa, sn, pin;
            DateTime data;
            byte[] swiadectwo;
            long id;
            // If the registry lookup fails, nothing is added, but the grid is rebound anyway.
            if (Program.bazaDanych.Zasoby.GetMeter(Convert.ToInt64(((ToolStripItem)sender).Tag), out producent, out nazwa, out sn, out pin, out data, out swiadectwo))
                Dane.MiernikiAdd(producent, nazwa, sn, swiadectwo, Program.interfaceLang.ReadString("Undo", "AddMeter", "AddMeter"), out id);
            gridMierniki.DataSource = Dane.MiernikiGet();
        }

        private void buttonUsunMiernik_Click(object sender, EventArgs e)
        {
            // Without a current row there is nothing to delete, and no undo point is made.
            if (gridMierniki.CurrentRow == null)
                return;
            // The undo point comes first, then deletion by the MIEk_1_ID of the selected row, then
            // a rebind so the grid reflects the protocol.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "DeleteMeter", "DeleteMeter"));
            Dane.MiernikiDelete(Convert.ToInt64(((DataRowView)gridMierniki.CurrentRow.DataBoundItem)["MIEk_1_ID"]));
            gridMierniki.DataSource = Dane.MiernikiGet();
        }

        private void buttonDodajPomiarowca_Click(object sender, EventArgs e)
        {
            // Same pattern as the meter menu, built from the person registry with OSOk_1_ID as
            // each item's Tag.
            menuRejestr.Items.Clear();
            DataTable osoby = Program.bazaDanych.Zasoby.DajOsoby(null);
            if (osoby != null)
                foreach (DataRow wiersz in osoby.Rows)
                    menuRejestr.Items.Add(wiersz["OSO_Imie"] + " " + wiersz["OSO_Nazwisko"], null, DodajPomiarowca).Tag = wiersz["OSOk_1_ID"];
            menuRejestr.Show(buttonDodajPomiarowca, 0, buttonDodajPomiarowca.Height);
        }

        private void DodajPomiarowca(object sender, EventArgs e)
        {
            string imie, nazwisko, adres, stanowisko;
            byte[] podpis, skan;
            long id;
            // Adds the person only if the registry lookup succeeds; the grid is rebound in either
            // case.
            if (Program.bazaDanych.Zasoby.DajOsobe(Convert.ToInt64(((ToolStripItem)sender).Tag), out imie, out nazwisko, out adres, out stanowisko, out podpis, out skan))
                Dane.InstalatorzyAdd(imie, nazwisko, adres, stanowisko, podpis, skan, Program.interfaceLang.ReadString("Undo", "AddPerson", "AddPerson"), out id);
            gridPomiarowcy.DataSource = Dane.InstalatorzyGet();
        }

        private void buttonUsunPomiarowca_Click(object sender, EventArgs e)
        {
            if (gridPomiarowcy.CurrentRow == null)
                return;
            // Same order as meter deletion: undo point, delete by OSOk_1_ID, then rebind.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "DeletePerson", "DeletePerson"));
            Dane.InstalatorzyDelete(Convert.ToInt64(((DataRowView)gridPomiarowcy.CurrentRow.DataBoundItem)["OSOk_1_ID"]));
            gridPomiarowcy.DataSource = Dane.InstalatorzyGet();
        }
        #endregion

        #region Załączniki
        private void buttonDodajZalacznik_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // Several files may be picked at once. Their full paths are appended without any
            // duplicate check, and the whole list is then saved.
            dialog.Multiselect = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                listZalaczniki.Items.AddRange(dialog.FileNames);
                ZapiszZalaczniki();
            }
            dialog.Dispose();
        }

        private void buttonUsunZalacznik_Click(object sender, EventArgs e)
        {
            if (listZalaczniki.SelectedIndex < 0)
                return;
            // The list box is edited first because ZapiszZalaczniki saves whatever the list box
            // holds.
            listZalaczniki.Items.RemoveAt(listZalaczniki.SelectedIndex);
            ZapiszZalaczniki();
        }

        private void ZapiszZalaczniki()
        {
            // Every add or remove creates its own undo point and replaces the protocol's whole
            // attachment list with the list box contents, in display order.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "EditAttachments", "EditAttachments"));
            List<string> lista = new List<string>();
            foreach (object item in listZalaczniki.Items)
                lista.Add(item.ToString());
            Dane.AttachmentsSave(lista);
        }
        #endregion
    }
}
