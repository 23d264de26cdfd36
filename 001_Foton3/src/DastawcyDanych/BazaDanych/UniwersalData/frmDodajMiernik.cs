/*
 * Dialog for entering or editing a meter's maker, name, serial number, PIN, calibration date and
 * certificate image. The caller sets the public fields and SetDataWzorcowania before showing it.
 * Load copies these values into the controls, and the confirm button copies the edited values back
 * and returns OK. DateTime.MinValue stands for no calibration date and is shown as an unchecked
 * date picker.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Dane miernika z datą wzorcowania (bez zaznaczenia - brak daty) i świadectwem wzorcowania
    /// </summary>
    public partial class frmDodajMiernik : KryptonForm
    {
        public string ID, producent, nazwa, SN, PIN;
        public byte[] swiadectwo;
        public bool trybEdit = false;
        private DateTime dataWzorcowania = DateTime.MinValue;

        public frmDodajMiernik()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, "frmMierniki");
        }

        public void SetButton(string text, Image img, string title)
        {
            ribbonButton1.TextLine1 = text;
            ribbonButton1.ImageLarge = img;
            Text = title;
        }

        public void SetDataWzorcowania(DateTime data)
        {
            dataWzorcowania = data;
        }

        public DateTime GetDataWzorcowania()
        {
            return dataWzorcowania;
        }

        private void frmDodajMiernik_Load(object sender, EventArgs e)
        {
            textBoxProducent.Text = producent;
            textBoxNazwa.Text = nazwa;
            textBoxSN.Text = SN;
            textBoxPIN.Text = PIN;
            // The picker is checked only when a real date was given; otherwise its value is left
            // as it is.
            dateTimeWzorcowanie.Checked = dataWzorcowania != DateTime.MinValue;
            if (dateTimeWzorcowanie.Checked)
                dateTimeWzorcowanie.Value = dataWzorcowania;
            pictureBoxSwiadectwo.Image = frmDodajPomiarowca.Obraz(swiadectwo);
            // Change handlers are attached after the controls are filled, so loading the initial
            // values does not itself enable the confirm button.
            textBoxProducent.TextChanged += Dane_Changed;
            textBoxNazwa.TextChanged += Dane_Changed;
            textBoxSN.TextChanged += Dane_Changed;
            textBoxPIN.TextChanged += Dane_Changed;
            dateTimeWzorcowanie.ValueChanged += Dane_Changed;
        }

        private void Dane_Changed(object sender, EventArgs e)
        {
            ribbonButton1.Enabled = true;
        }

        private void pictureBoxSwiadectwo_Click(object sender, EventArgs e)
        {
            // A null result leaves the current certificate unchanged and the button state as it
            // was.
            byte[] obraz = frmDodajPomiarowca.WczytajObraz(this, pictureBoxSwiadectwo);
            if (obraz != null)
            {
                swiadectwo = obraz;
                Dane_Changed(null, null);
            }
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            producent = textBoxProducent.Text;
            nazwa = textBoxNazwa.Text;
            SN = textBoxSN.Text;
            PIN = textBoxPIN.Text;
            // An unchecked picker stores MinValue, and a checked one keeps only the date part,
            // dropping the time of day.
            dataWzorcowania = dateTimeWzorcowanie.Checked ? dateTimeWzorcowanie.Value.Date : DateTime.MinValue;
            // Setting DialogResult closes a form shown with ShowDialog and reports the choice to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
