/*
 * Shows an image in a modal dialog in one of two modes. The static Show overloads open it
 * read-only: they hide Cancel and Open, enable OK at once, and take the image from a protocol
 * resource id or a byte array. When the dialog is created directly, the user picks a file instead.
 * OK stays disabled until buttonOpen_Click has loaded an image, scaling down any image larger than
 * ProtocolZasoby.kolekcjaImageSize.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using System;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.BazaDanych.LegalActs;

namespace Foton3.KontrolkiGlowne.definitinControl
{
    public partial class frmEditImage : KryptonForm
    {
        public static void Show(Form parent, long idZasobu)
        {
            using (frmEditImage dlg = new frmEditImage())
            {
                dlg.buttonCancel.Visible = false;
                dlg.buttonOpen.Visible = false;
                dlg.buttonOK.Enabled = true;
                dlg.pictureBox1.Image = Program.protokol.Zasoby.SwiadectwoGet(idZasobu);
                dlg.ShowDialog(parent);
            }
        }

        public static void Show(Form parent, byte[] arrayImage)
        {
            using (frmEditImage dlg = new frmEditImage())
            {
                dlg.buttonCancel.Visible = false;
                dlg.buttonOpen.Visible = false;
                dlg.buttonOK.Enabled = true;
                // The stream is left open because Image.FromStream needs it for as long as the
                // image is used.
                MemoryStream memoryStream = new MemoryStream(arrayImage);
                dlg.pictureBox1.Image = Image.FromStream(memoryStream);
                dlg.ShowDialog(parent);
            }
        }

        public frmEditImage()
        {
            InitializeComponent();
            //wczytanie kolorów
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal); ;
            // Colours come from the global Krypton palette and replace the designer's white.
            pictureBox1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            openFileDialog1.Filter = Program.interfaceLang.ReadString("Other", "imageFiltre", "All image file|*.jpg;*.jpeg;*.png;");
            // OK stays off until the read-only Show overloads turn it on or buttonOpen_Click
            // loads an image.
            buttonOK.Enabled = false;

            //autoSave language
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and becomes the value returned by
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    Image img = Image.FromFile(openFileDialog1.FileName);

                    // Scaling happens only when the width or the height exceeds the limit; an
                    // image within both bounds is kept as loaded.
                    if (img.Width > ProtocolZasoby.kolekcjaImageSize.Width || img.Height > ProtocolZasoby.kolekcjaImageSize.Height)
                    {
                        img = BraroRaTools.ResizeProportionalImage(img, ProtocolZasoby.kolekcjaImageSize);
                    }

                    pictureBox1.Image = img;
                    buttonOK.Enabled = true;
                }
                catch
                {
                    // Any load or resize failure clears the preview, and buttonOK keeps its
                    // previous state.
                    pictureBox1.Image = null;
                }
            }
        }
    }
}
