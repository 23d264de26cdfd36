// Stand-in for Reader5.ReaderForm (the meter data window of the meter reader library): the meter is a device, so
// the window reads the readings from a file the user picks (or OpenFile_Action(path)), lists them, and its buttons
// raise the same events with them. Readings file (UTF-8 text):
//   line 1: the meter name (e.g. MPI530; the section name in linksTelbetor.xml),
//   every further line: one reading as key=value pairs separated by ';' with the keys of linksTelbetor.xml and of
//   EventArgDaneZmiernika.dane, e.g.  MIE_Bank=1;MIE_Cell=2;MIE_Description=(12)RCD;ZS=0,45 Ω
//   (empty lines and lines starting with # are skipped).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Reader5
{
    public enum DataTypeEvenArgDaneZMiernika
    {
        Dane,
        Title,
        Obiect
    }

    /// <summary>
    /// Readings sent by the window: dane = one dictionary per reading, miernik = meter name; for buildProtocol
    /// typDanych Title (extendDane = object name) or Obiect (extendDane = the node: oldID, oldParentID, No, name, typ).
    /// The receiver sets Cancel to stop the window.
    /// </summary>
    public class EventArgDaneZmiernika : EventArgs
    {
        public List<Dictionary<string, string>> dane = new List<Dictionary<string, string>>();
        public string miernik;
        public DataTypeEvenArgDaneZMiernika typDanych = DataTypeEvenArgDaneZMiernika.Dane;
        public object extendDane;
        public bool Cancel;
    }

    public class ReaderForm : Form
    {
        public delegate bool CzyMoznaWyslacDaneDelegat();
        public delegate void CzyMoznaWyslacDaneFazoweDelegat(out int l1, out int l3, out bool respond);
        public delegate void OnDataFromMeterSendEventDelegate(EventArgDaneZmiernika dane);

        public event CzyMoznaWyslacDaneDelegat CzyMoznaWyslacDane;
        public event CzyMoznaWyslacDaneFazoweDelegat CzyMoznaWyslacDaneFazowe;
        public event OnDataFromMeterSendEventDelegate DodajPomiarClick;
        public event OnDataFromMeterSendEventDelegate WstawPomiarClick;
        public event OnDataFromMeterSendEventDelegate NadpiszPomiarClick;
        public event OnDataFromMeterSendEventDelegate CellCopyClick;
        public event OnDataFromMeterSendEventDelegate Faza1PomiarClick;
        public event OnDataFromMeterSendEventDelegate Faza2PomiarClick;
        public event OnDataFromMeterSendEventDelegate Faza3PomiarClick;
        public event OnDataFromMeterSendEventDelegate Pomiar3FazowyClick;
        public event OnDataFromMeterSendEventDelegate buildProtocol;

        private readonly bool polski;
        private readonly ReaderSettings ustawienia;
        private readonly List<Dictionary<string, string>> odczyty = new List<Dictionary<string, string>>();
        private string miernik = "";
        private string nazwaPliku = "";
        private readonly Label etykietaMiernika = new Label();
        private readonly DataGridView siatka = new DataGridView();
        private readonly List<Button> przyciskiDanych = new List<Button>();
        private readonly List<Button> przyciskiFaz = new List<Button>();
        private readonly Button przyciskProtokolu;

        /// <param name="kryptonManager">palette of the program (the stand-in draws plain controls)</param>
        /// <param name="ikona">icon of the window, or null</param>
        /// <param name="plik">readings file opened at start, or empty</param>
        public ReaderForm(Form owner, object kryptonManager, string lang, Icon ikona, ReaderSettings settings, string plik)
        {
            polski = lang == "PL";
            ustawienia = settings ?? new ReaderSettings();
            Owner = owner;
            if (ikona != null) Icon = ikona;
            Text = T("Dane z miernika", "Meter data");
            ClientSize = new Size(760, 440);
            StartPosition = FormStartPosition.CenterParent;

            FlowLayoutPanel gora = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            Button otworz = new Button { Text = T("Otwórz plik odczytów…", "Open readings file…"), AutoSize = true };
            otworz.Click += (s, e) => WybierzPlik();
            etykietaMiernika.AutoSize = true;
            etykietaMiernika.Padding = new Padding(0, 6, 0, 0);
            gora.Controls.Add(otworz);
            gora.Controls.Add(etykietaMiernika);

            siatka.Dock = DockStyle.Fill;
            siatka.ReadOnly = true;
            siatka.AllowUserToAddRows = false;
            siatka.AllowUserToDeleteRows = false;
            siatka.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            siatka.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            FlowLayoutPanel dol = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            przyciskiDanych.Add(Przycisk(dol, T("Dodaj na końcu", "Add at the end"), () => Wyslij(DodajPomiarClick, false, false)));
            przyciskiDanych.Add(Przycisk(dol, T("Wstaw powyżej zaznaczonego", "Insert above selected"), () => Wyslij(WstawPomiarClick, false, false)));
            przyciskiDanych.Add(Przycisk(dol, T("Nadpisz zaznaczony", "Overwrite selected"), () => Wyslij(NadpiszPomiarClick, false, false)));
            przyciskiDanych.Add(Przycisk(dol, T("Kopiuj komórkę", "Copy cell"), () => Wyslij(CellCopyClick, true, false)));
            przyciskiFaz.Add(Przycisk(dol, "L1", () => Wyslij(Faza1PomiarClick, false, true)));
            przyciskiFaz.Add(Przycisk(dol, "L2", () => Wyslij(Faza2PomiarClick, false, true)));
            przyciskiFaz.Add(Przycisk(dol, "L3", () => Wyslij(Faza3PomiarClick, false, true)));
            przyciskiFaz.Add(Przycisk(dol, "L1-L3", () => Wyslij(Pomiar3FazowyClick, false, true)));
            przyciskProtokolu = Przycisk(dol, T("Zbuduj protokół", "Build report"), ZbudujProtokol);

            Controls.Add(siatka);
            Controls.Add(gora);
            Controls.Add(dol);
            Activated += (s, e) => UpdateCanSendData();
            PokazMiernik();

            if (!string.IsNullOrEmpty(plik))
                OpenFile_Action(plik);
        }

        private string T(string pl, string en)
        {
            return polski ? pl : en;
        }

        private Button Przycisk(FlowLayoutPanel panel, string tekst, Action akcja)
        {
            Button przycisk = new Button { Text = tekst, AutoSize = true, Enabled = false };
            przycisk.Click += (s, e) => akcja();
            panel.Controls.Add(przycisk);
            return przycisk;
        }

        private void PokazMiernik()
        {
            etykietaMiernika.Text = T("Miernik: ", "Meter: ") + (miernik.Length > 0 ? miernik + " (" + nazwaPliku + ")" : "—")
                + "   " + T("Szukane: ", "Looking for: ") + ustawienia;
        }

        private void WybierzPlik()
        {
            using (OpenFileDialog okno = new OpenFileDialog())
            {
                okno.Filter = T("Odczyty miernika", "Meter readings") + " (*.txt)|*.txt|*.*|*.*";
                if (okno.ShowDialog(this) == DialogResult.OK)
                    OpenFile_Action(okno.FileName);
            }
        }

        /// <summary>
        /// Reads a readings file (format at the top of this file) and lists its readings.
        /// </summary>
        public void OpenFile_Action(string path)
        {
            try
            {
                List<string> linie = File.ReadAllLines(path, Encoding.UTF8)
                    .Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#")).ToList();
                odczyty.Clear();
                miernik = linie.Count > 0 ? linie[0].Trim() : "";
                nazwaPliku = Path.GetFileNameWithoutExtension(path);
                foreach (string linia in linie.Skip(1))
                {
                    Dictionary<string, string> odczyt = new Dictionary<string, string>();
                    foreach (string para in linia.Split(';'))
                    {
                        int znak = para.IndexOf('=');
                        if (znak > 0)
                            odczyt[para.Substring(0, znak).Trim()] = para.Substring(znak + 1).Trim();
                    }
                    if (odczyt.Count > 0)
                        odczyty.Add(odczyt);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            PokazOdczyty();
        }

        private void PokazOdczyty()
        {
            siatka.Columns.Clear();
            foreach (string klucz in odczyty.SelectMany(o => o.Keys).Distinct())
                siatka.Columns.Add(klucz, klucz);
            foreach (Dictionary<string, string> odczyt in odczyty)
            {
                int wiersz = siatka.Rows.Add();
                foreach (KeyValuePair<string, string> para in odczyt)
                    siatka.Rows[wiersz].Cells[para.Key].Value = para.Value;
            }
            PokazMiernik();
            UpdateCanSendData();
        }

        /// <summary>
        /// Asks the program whether it can take readings now and enables the buttons accordingly.
        /// </summary>
        public void UpdateCanSendData()
        {
            bool saOdczyty = odczyty.Count > 0;
            bool moznaWyslac = saOdczyty && CzyMoznaWyslacDane != null && CzyMoznaWyslacDane();
            bool moznaFazy = false;
            if (saOdczyty && CzyMoznaWyslacDaneFazowe != null)
                CzyMoznaWyslacDaneFazowe(out int l1, out int l3, out moznaFazy);
            foreach (Button przycisk in przyciskiDanych)
                przycisk.Enabled = moznaWyslac;
            foreach (Button przycisk in przyciskiFaz)
                przycisk.Enabled = moznaFazy;
            przyciskProtokolu.Enabled = saOdczyty;
        }

        /// <summary>
        /// Sends the readings of the selected rows (all when none is selected) once the program says it can take them;
        /// a cell copy sends only the current cell.
        /// </summary>
        private void Wyslij(OnDataFromMeterSendEventDelegate zdarzenie, bool tylkoKomorka, bool fazowy)
        {
            UpdateCanSendData();
            if (zdarzenie == null || !(fazowy ? przyciskiFaz[0] : przyciskiDanych[0]).Enabled)
                return;
            EventArgDaneZmiernika dane = new EventArgDaneZmiernika { miernik = miernik };
            if (tylkoKomorka)
            {
                DataGridViewCell komorka = siatka.CurrentCell;
                if (komorka == null || komorka.Value == null) return;
                dane.dane.Add(new Dictionary<string, string> { { siatka.Columns[komorka.ColumnIndex].Name, (string)komorka.Value } });
            }
            else
            {
                List<int> wiersze = siatka.SelectedCells.Cast<DataGridViewCell>().Select(k => k.RowIndex)
                    .Union(siatka.SelectedRows.Cast<DataGridViewRow>().Select(w => w.Index)).Distinct().OrderBy(i => i).ToList();
                if (wiersze.Count == 0)
                    wiersze = Enumerable.Range(0, odczyty.Count).ToList();
                foreach (int i in wiersze)
                    dane.dane.Add(new Dictionary<string, string>(odczyty[i]));
            }
            zdarzenie(dane);
        }

        /// <summary>
        /// Builds a report of the readings: Title, one object (named after the file) holding all readings, then null.
        /// </summary>
        private void ZbudujProtokol()
        {
            if (buildProtocol == null) return;
            EventArgDaneZmiernika tytul = new EventArgDaneZmiernika { miernik = miernik, typDanych = DataTypeEvenArgDaneZMiernika.Title, extendDane = nazwaPliku };
            buildProtocol(tytul);
            if (tytul.Cancel) return;
            EventArgDaneZmiernika obiekt = new EventArgDaneZmiernika { miernik = miernik, typDanych = DataTypeEvenArgDaneZMiernika.Obiect };
            obiekt.extendDane = new Dictionary<string, object> { { "oldID", 1L }, { "oldParentID", 0L }, { "No", 0 }, { "name", nazwaPliku }, { "typ", 0 } };
            foreach (Dictionary<string, string> odczyt in odczyty)
                obiekt.dane.Add(new Dictionary<string, string>(odczyt));
            buildProtocol(obiekt);
            if (obiekt.Cancel) return;
            buildProtocol(null);
        }
    }
}
