// Stand-in for Reader5.Wydruki.classTreeMapPrinter (prints the map of the structure sent to a meter): a print
// document drawing the client, the tree of elements and the test points the delegate returns, shown in a print
// preview.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Reader5.SendStructure;

namespace Reader5.Wydruki
{
    public static class classTreeMapPrinter
    {
        public delegate List<string> getElementTestPointDelegat(string key);

        public static void Print(IWin32Window owner, Klient klient, getElementTestPointDelegat testPoints, string lang, object kryptonManager)
        {
            // (wcięcie, tekst, pogrubienie)
            List<(int, string, bool)> linie = new List<(int, string, bool)>();
            linie.Add((0, klient.Name, true));
            foreach (string tekst in new[] { klient.Adress, (klient.ZipCode + " " + klient.City).Trim(), klient.Description })
                if (!string.IsNullOrEmpty(tekst))
                    linie.Add((0, tekst, false));
            DodajElementy(linie, klient.elementy, testPoints);

            int nastepna = 0;
            using (Font czcionka = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font pogrubiona = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            using (PrintDocument dokument = new PrintDocument())
            using (PrintPreviewDialog podglad = new PrintPreviewDialog())
            {
                dokument.DocumentName = klient.Name;
                dokument.BeginPrint += (s, e) => nastepna = 0;
                dokument.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float wysokosc = czcionka.GetHeight(e.Graphics) + 2;
                    while (nastepna < linie.Count && y + wysokosc <= e.MarginBounds.Bottom)
                    {
                        (int wciecie, string tekst, bool gruba) = linie[nastepna++];
                        e.Graphics.DrawString(tekst, gruba ? pogrubiona : czcionka, Brushes.Black, e.MarginBounds.Left + wciecie * 20, y);
                        y += wysokosc;
                    }
                    e.HasMorePages = nastepna < linie.Count;
                };
                podglad.Document = dokument;
                podglad.Text = (lang == "PL" ? "Mapa struktury: " : "Structure map: ") + klient.Name;
                podglad.ShowDialog(owner);
            }
        }

        private static void DodajElementy(List<(int, string, bool)> linie, List<StructureElement> elementy, getElementTestPointDelegat testPoints)
        {
            if (elementy == null) return;
            foreach (StructureElement element in elementy)
            {
                linie.Add((element.Level, element.Text, true));
                foreach (string punkt in element.TestPoints ?? testPoints?.Invoke(element.Key) ?? new List<string>())
                    linie.Add((element.Level + 1, punkt, false));
                DodajElementy(linie, element.children, testPoints);
            }
        }
    }
}
