/*
 * Dialog collecting a measurer's four text fields plus a signature and a permission scan. The
 * caller sets the public fields before ShowDialog, and Load copies them into the controls and
 * decodes the image bytes. A picture-box click swaps the matching byte array at once, while OK
 * copies the texts back and sets DialogResult.OK, so callers should read the fields only after
 * that result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Dane pomiarowca z podpisem i skanem uprawnień (obrazy zapisywane jako PNG)
    /// </summary>
    public partial class frmDodajPomiarowca : KryptonForm
    {
        /// <summary>
        /// imie, nazwisko, adres and stanowisko are read on Load and overwritten on OK.
        /// </summary>
        public string ID, imie, nazwisko, adres, stanowisko;
        /// <summary>
        /// PNG-encoded image bytes, where null means no image; a picture-box click replaces them
        /// even if the dialog is later cancelled.
        /// </summary>
        public byte[] podpis, skanUprawnien;
        public bool trybEdit = false;

        public frmDodajPomiarowca()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it walks over already exist.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, "frmPomiarowcy");
        }

        public void SetButton(string text, Image img, string title)
        {
            ribbonButtonOK.TextLine1 = text;
            ribbonButtonOK.ImageLarge = img;
            Text = title;
        }

        internal static byte[] WczytajObraz(Form owner, PictureBox pictureBox)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.jpg;*.jpeg;*.png;*.bmp|*.jpg;*.jpeg;*.png;*.bmp";
            // Stays null when the picker is cancelled, which callers treat as no change.
            byte[] ret = null;
            if (dlg.ShowDialog(owner) == DialogResult.OK)
            {
                Image img = Image.FromFile(dlg.FileName);
                MemoryStream ms = new MemoryStream();
                // Any chosen format is re-encoded, so the returned bytes are always PNG; for
                // example, picking a .jpg yields PNG data.
                img.Save(ms, ImageFormat.Png);
                pictureBox.Image = img;
                ret = ms.ToArray();
            }
            dlg.Dispose();
            return ret;
        }

        internal static Image Obraz(byte[] dane)
        {
            try
            {
                // Null input and bytes that fail to decode both give null, which leaves the
                // picture box empty.
                return dane == null ? null : Image.FromStream(new MemoryStream(dane));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void frmDodajPomiarowca_Load(object sender, EventArgs e)
        {
            textBoxImie.Text = imie;
            textBoxNazwisko.Text = nazwisko;
            textBoxAdres.Text = adres;
            textBoxStanowisko.Text = stanowisko;
            pictureBoxPodpis.Image = Obraz(podpis);
            pictureBoxUprawnienia.Image = Obraz(skanUprawnien);
            // Subscribed only after the fields are filled, so the assignments above do not count
            // as user changes.
            textBoxImie.TextChanged += Dane_Changed;
            textBoxNazwisko.TextChanged += Dane_Changed;
            textBoxAdres.TextChanged += Dane_Changed;
            textBoxStanowisko.TextChanged += Dane_Changed;
        }

        private void Dane_Changed(object sender, EventArgs e)
        {
            ribbonButtonOK.Enabled = true;
        }

        private void pictureBoxPodpis_Click(object sender, EventArgs e)
        {
            byte[] obraz = WczytajObraz(this, pictureBoxPodpis);
            if (obraz != null)
            {
                podpis = obraz;
                Dane_Changed(null, null);
            }
        }

        private void pictureBoxUprawnienia_Click(object sender, EventArgs e)
        {
            byte[] obraz = WczytajObraz(this, pictureBoxUprawnienia);
            if (obraz != null)
            {
                skanUprawnien = obraz;
                Dane_Changed(null, null);
            }
        }

        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            imie = textBoxImie.Text;
            nazwisko = textBoxNazwisko.Text;
            adres = textBoxAdres.Text;
            stanowisko = textBoxStanowisko.Text;
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
