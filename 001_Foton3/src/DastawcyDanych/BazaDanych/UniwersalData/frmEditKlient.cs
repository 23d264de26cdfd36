/*
 * One dialog edits either a company record or one of its measurement places, chosen by a column
 * prefix, WLA_ or MIE_. The constructor fills the text boxes from a dictionary keyed by prefix
 * plus field name. Pokaz runs the dialog modally and returns the texts, and four static entry
 * points pass them to Program.bazaDanych.Zasoby. Each entry point returns false on cancel or when
 * the store reports failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Dodawanie i edycja firmy (kolumny WLA_) lub jej miejsca pomiarowego (kolumny MIE_, bez NIP)
    /// </summary>
    public partial class frmEditKlient : KryptonForm
    {
        /// <summary>
        /// Must stay index-aligned with pola: entry i names the column suffix for box i, so prefix
        /// MIE_ and index 3 give key MIE_MiastoIKod for textBoxMiastoIKod.
        /// </summary>
        private static readonly string[] nazwyPol = { "Nazwa", "ShortNazwa", "Adres", "MiastoIKod", "Telefon", "FAX", "Email", "WWW", "Opis", "NIP" };
        private KryptonTextBox[] pola;

        public frmEditKlient(string prefix, Dictionary<string, string> dane)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            pola = new KryptonTextBox[] { textBoxNazwa, textBoxShortNazwa, textBoxAdres, textBoxMiastoIKod, textBoxTelefon, textBoxFAX, textBoxEmail, textBoxWWW, textBoxOpis, textBoxNIP };
            // The NIP box is hidden for MIE_ but stays in pola, so results always have ten entries
            // and the place entry points simply ignore w[9].
            labelNIP.Visible = textBoxNIP.Visible = prefix == "WLA_";
            string wartosc;
            for (int i = 0; i < pola.Length; i++)
                if (dane != null && dane.TryGetValue(prefix + nazwyPol[i], out wartosc))
                    pola[i].Text = wartosc;
        }

        /// <summary>
        /// Wartości pól w kolejności nazwyPol (NIP ostatni)
        /// </summary>
        private static string[] Pokaz(Form owner, string prefix, Dictionary<string, string> dane)
        {
            frmEditKlient frm = new frmEditKlient(prefix, dane);
            string[] ret = null;
            if (frm.ShowDialog(owner) == DialogResult.OK)
                ret = Array.ConvertAll(frm.pola, p => p.Text);
            frm.Dispose();
            return ret;
        }

        public static bool DodajKlienta(Form owner)
        {
            string[] w = Pokaz(owner, "WLA_", null);
            // Success here is any result above -1 from DodajWlasciciel.
            return w != null && Program.bazaDanych.Zasoby.DodajWlasciciel(w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9]) > -1;
        }

        public static bool EdytujKlienta(Form owner, Dictionary<string, string> dane)
        {
            string[] w = Pokaz(owner, "WLA_", dane);
            // dane must hold the key WLAk_1_ID, or the indexer throws KeyNotFoundException.
            return w != null && Program.bazaDanych.Zasoby.EdytujWlasciciela(dane["WLAk_1_ID"], w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9]);
        }

        public static bool DodajObiekt(Form owner, int idKlient)
        {
            string[] w = Pokaz(owner, "MIE_", null);
            return w != null && Program.bazaDanych.Zasoby.DodajMiejsce(idKlient.ToString(), w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8]);
        }

        public static bool EdytujObiekt(Form owner, Dictionary<string, string> dane)
        {
            string[] w = Pokaz(owner, "MIE_", dane);
            return w != null && Program.bazaDanych.Zasoby.EdytujMiejsce(dane["MIEk_1_ID"], w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8]);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
