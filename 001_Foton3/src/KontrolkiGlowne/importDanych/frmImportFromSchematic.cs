/*
 * Lets the user open a schematic file, shows its points in a read-only grid and hands chosen rows
 * to the owner through events. Opening a file fills gridPunkty from
 * Program.bazaDanych.oknoDanychSS.LoadFile. Each of the four action buttons builds the same
 * payload with Dane() and raises its own event, and the subscriber decides what the action does.
 * The buttons are enabled only while the grid has rows and the CzyMoznaWyslacDane callback answers
 * true, so UstawAktywnosciPrzyciskow has to run again whenever either of these changes.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Okno importu punktów pomiarowych z pliku schematu do aktualnie otwartej tabeli.
    /// </summary>
    public partial class frmImportFromSchematic : KryptonForm
    {
        /// <summary>
        /// With no subscriber the action buttons stay disabled. With several subscribers, only the
        /// value returned by the last one counts.
        /// </summary>
        public delegate bool CzyMoznaWyslacDaneDelegat();
        public delegate void OnDodajPomiarEventHendler(ClassDaneZTelbetorSchematic.EventArgDaneZSS dane);
        public delegate void OnCellCopyEventDelegate(ClassDaneZTelbetorSchematic.EventArgDaneZSS dane);

        public event CzyMoznaWyslacDaneDelegat CzyMoznaWyslacDane;
        /// <summary>
        /// All four events carry the same payload, so the event that fires is the only thing
        /// telling the subscriber which button was pressed.
        /// </summary>
        public event OnDodajPomiarEventHendler DodajPomiarClick;
        public event OnDodajPomiarEventHendler WstawPomiarClick;
        public event OnDodajPomiarEventHendler NadpiszPomiarClick;
        public event OnCellCopyEventDelegate CellCopyClick;

        public frmImportFromSchematic()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, this.Name, this.Name);
            // The grid has no data source yet, so this call always disables the four buttons here.
            UstawAktywnosciPrzyciskow();
        }

        /// <summary>
        /// Kolumny tabeli (Key - nazwa, Value - nagłówek), do których może trafić wartość punktu.
        /// </summary>
        public void SetKolumnyDoceloweDlaValue(DataTable kolumny)
        {
            // Clearing the source first keeps the new DisplayMember and ValueMember from being
            // applied to the old table. With null the combo stays empty, and Dane() then sends a
            // null valueToColumn.
            comboKolumna.DataSource = null;
            if (kolumny != null)
            {
                // The table must have columns named Key and Value, and they are set before
                // DataSource so the binding uses them from the start.
                comboKolumna.DisplayMember = "Value";
                comboKolumna.ValueMember = "Key";
                comboKolumna.DataSource = kolumny;
            }
            UstawAktywnosciPrzyciskow();
        }

        public void UstawAktywnosciPrzyciskow()
        {
            // Short-circuiting means the callback is asked only when there are rows and someone
            // has subscribed.
            bool mozna = gridPunkty.Rows.Count > 0 && CzyMoznaWyslacDane != null && CzyMoznaWyslacDane();
            buttonDodaj.Enabled = buttonWstaw.Enabled = buttonNadpisz.Enabled = buttonKopiuj.Enabled = mozna;
        }

        private void buttonOtworz_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Program.interfaceLang.ReadString(this.Name, "fileFilter", "Schemat (*.SS2;*.edd)|*.SS2;*.edd|*.*|*.*");
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // A null result keeps the previously loaded points in the grid, and no message is
                // shown.
                DataTable punkty = Program.bazaDanych.oknoDanychSS.LoadFile(dialog.FileName);
                if (punkty != null)
                    gridPunkty.DataSource = punkty;
            }
            dialog.Dispose();
            UstawAktywnosciPrzyciskow();
        }

        /// <summary>
        /// Zaznaczone wiersze (lub wszystkie, gdy nic nie zaznaczono) w kolejności z pliku.
        /// </summary>
        private ClassDaneZTelbetorSchematic.EventArgDaneZSS Dane()
        {
            ClassDaneZTelbetorSchematic.EventArgDaneZSS dane = new ClassDaneZTelbetorSchematic.EventArgDaneZSS();
            // Becomes null when nothing is selected or when the Key column does not hold strings.
            dane.valueToColumn = comboKolumna.SelectedValue as string;
            foreach (DataGridViewRow wiersz in gridPunkty.Rows)
            {
                // With any selection only the selected rows go out, but the loop order keeps the
                // file order. If rows 3 and 1 are selected, row 1 is sent first.
                if (gridPunkty.SelectedRows.Count > 0 && !wiersz.Selected)
                    continue;
                Dictionary<ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType, string> punkt = new Dictionary<ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType, string>();
                // Only enum values with a grid column of the same name are added. Missing columns
                // are left out of the dictionary, while null or DBNull cells become empty strings.
                foreach (ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType typ in Enum.GetValues(typeof(ClassDaneZTelbetorSchematic.EventArgDaneZSS.EnumValueType)))
                    if (gridPunkty.Columns.Contains(typ.ToString()))
                        punkt.Add(typ, Convert.ToString(wiersz.Cells[typ.ToString()].Value));
                dane.dane.Add(punkt);
            }
            return dane;
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            // A fresh payload is built on every click, and with no subscriber the click does
            // nothing.
            DodajPomiarClick?.Invoke(Dane());
        }

        private void buttonWstaw_Click(object sender, EventArgs e)
        {
            WstawPomiarClick?.Invoke(Dane());
        }

        private void buttonNadpisz_Click(object sender, EventArgs e)
        {
            NadpiszPomiarClick?.Invoke(Dane());
        }

        private void buttonKopiuj_Click(object sender, EventArgs e)
        {
            CellCopyClick?.Invoke(Dane());
        }
    }
}
