using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne
{
    /// <summary>
    /// Strona startowa okna głównego: kafelki ostatnio otwartych protokołów (otwórz, otwórz
    /// katalog, usuń).
    /// </summary>
    public partial class startControlClass : UserControl
    {
        public startControlClass()
        {
            InitializeComponent();
            BackColor = flowLayoutPanelFiles.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
        }

        /// <summary>
        /// Wczytuje teksty i listę ostatnio otwartych plików.
        /// </summary>
        public void ReloadInterface()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            RefreshLastLoadFile();
        }

        public void RefreshLastLoadFile()
        {
            flowLayoutPanelFiles.SuspendLayout();
            for (int i = flowLayoutPanelFiles.Controls.Count - 1; i > -1; i--)
                flowLayoutPanelFiles.Controls[i].Dispose();
            foreach (DastawcyDanych.bazaDanychClass.ostatnioOtwartyPlik plik in Program.bazaDanych.ListaOstatnioOtwartychGet)
            {
                if (string.IsNullOrEmpty(plik.path)) continue;
                LastOpenFileInfo kafel = new LastOpenFileInfo(this);
                kafel.Dock = DockStyle.None;
                kafel.AutoSize = false;
                kafel.Size = new Size(380, 250);
                kafel.plik = plik;
                kafel.WstepneLadowanieDanych();
                flowLayoutPanelFiles.Controls.Add(kafel);
            }
            flowLayoutPanelFiles.ResumeLayout();
            // Numer i tytuł wymagają otwarcia protokołu, więc czytane są dopiero po pokazaniu kafelków.
            foreach (Control kafel in flowLayoutPanelFiles.Controls)
                ((LastOpenFileInfo)kafel).FullLoadDane();
        }
    }
}
