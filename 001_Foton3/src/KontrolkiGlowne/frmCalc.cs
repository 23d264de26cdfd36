/*
 * Computes the minimum number of measuring points for a rectangular room from its length and
 * width, and offers the result in a small modal dialog. The formula is in MinimalnaLiczbaPunktow.
 * Przelicz runs from the constructor and on each change of either numeric field; it stores the
 * result in Ilosc and shows it. SetIlosc opens the dialog and hands Ilosc back only when the user
 * confirms and the value is positive.
 */
using System;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne
{
    /// <summary>
    /// Minimalna liczba punktów pomiarowych pomieszczenia (siatka wg PN-EN 12464-1:
    /// p = 0,2·5^log10(d), d – dłuższy bok; punktów wzdłuż boku = bok / p zaokrąglone w górę).
    /// </summary>
    public partial class frmCalc : KryptonForm
    {
        public static bool SetIlosc(ref int ilosc, string description)
        {
            frmCalc frm = new frmCalc();
            if (!string.IsNullOrEmpty(description))
                frm.labelDescription.Text = description;
            // OK with a zero result counts as cancel, so ilosc keeps its incoming value.
            bool result = frm.ShowDialog(Program.mainForm) == System.Windows.Forms.DialogResult.OK && frm.Ilosc > 0;
            if (result)
                ilosc = frm.Ilosc;
            frm.Dispose();
            return result;
        }

        public frmCalc()
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString("frmCalc", "Text", "Minimalna liczba punktów");
            labelLength.Text = Program.interfaceLang.ReadString("frmCalc", "labelLength", "Długość [m]");
            labelWidth.Text = Program.interfaceLang.ReadString("frmCalc", "labelWidth", "Szerokość [m]");
            buttonOK.Text = Program.interfaceLang.ReadString("frmCalc", "buttonOK", "Dodaj wiersze");
            buttonCancel.Text = Program.interfaceLang.ReadString("frmCalc", "buttonCancel", "Anuluj");
            Przelicz(this, EventArgs.Empty);
        }

        public int Ilosc { get; private set; }

        public static int MinimalnaLiczbaPunktow(double dlugosc, double szerokosc)
        {
            double d = Math.Max(dlugosc, szerokosc);
            // Any non-positive side yields 0, which SetIlosc treats as no result.
            if (d <= 0 || szerokosc <= 0 || dlugosc <= 0) return 0;
            // For a 10 × 4 room, d = 10, so p = 0.2 · 5^1 = 1, giving ceil(10/1) · ceil(4/1) = 40
            // points.
            double p = 0.2 * Math.Pow(5, Math.Log10(d));
            return (int)Math.Ceiling(dlugosc / p) * (int)Math.Ceiling(szerokosc / p);
        }

        private void Przelicz(object sender, EventArgs e)
        {
            Ilosc = MinimalnaLiczbaPunktow((double)numericLength.Value, (double)numericWidth.Value);
            labelResult.Text = Ilosc.ToString();
        }
    }
}
