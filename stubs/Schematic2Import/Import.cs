// Stand-in for the Schematic2Import library (reads projects of the schematic editor): that editor's file format is
// not available, so Import reads a plain format of its own:
//   a UTF-8 text file, one element per line: Symbol;Punkt;Value   (empty lines and lines starting with # are skipped;
//   missing fields are empty)
// into Elements (DataTable with the string columns Symbol, Punkt, Value) and draws DiagramPreview from them
// (one box per element: symbol, point name, value).
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;

namespace Schematic2Import
{
    public class Import
    {
        private const int kolumny = 4, szerokoscPola = 180, wysokoscPola = 64, odstep = 16;

        public Import(string path)
        {
            Elements = new DataTable("Elements");
            Elements.Columns.Add("Symbol", typeof(string));
            Elements.Columns.Add("Punkt", typeof(string));
            Elements.Columns.Add("Value", typeof(string));
            foreach (string linia in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (linia.Trim().Length == 0 || linia.TrimStart().StartsWith("#"))
                    continue;
                string[] pola = linia.Split(';');
                DataRow wiersz = Elements.NewRow();
                for (int i = 0; i < 3; i++)
                    wiersz[i] = i < pola.Length ? pola[i].Trim() : "";
                Elements.Rows.Add(wiersz);
            }
            DiagramPreview = Rysuj();
        }

        public DataTable Elements { get; private set; }

        public Image DiagramPreview { get; private set; }

        private Image Rysuj()
        {
            int wierszy = Math.Max(1, (Elements.Rows.Count + kolumny - 1) / kolumny);
            Bitmap obraz = new Bitmap(kolumny * (szerokoscPola + odstep) + odstep, wierszy * (wysokoscPola + 2 * odstep) + odstep);
            using (Graphics g = Graphics.FromImage(obraz))
            using (Font czcionka = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font pogrubiona = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            {
                g.Clear(Color.White);
                for (int i = 0; i < Elements.Rows.Count; i++)
                {
                    int x = odstep + (i % kolumny) * (szerokoscPola + odstep);
                    int y = 2 * odstep + (i / kolumny) * (wysokoscPola + 2 * odstep);
                    // szyna wiersza i odgałęzienie do elementu
                    g.DrawLine(Pens.Black, x - odstep, y - odstep, x + szerokoscPola, y - odstep);
                    g.DrawLine(Pens.Black, x + szerokoscPola / 2, y - odstep, x + szerokoscPola / 2, y);
                    Rectangle pole = new Rectangle(x, y, szerokoscPola, wysokoscPola);
                    g.DrawRectangle(Pens.Black, pole);
                    DataRow wiersz = Elements.Rows[i];
                    g.DrawString((string)wiersz["Symbol"], pogrubiona, Brushes.Black, x + 4, y + 4);
                    g.DrawString((string)wiersz["Punkt"], czcionka, Brushes.Black, new RectangleF(x + 4, y + 22, szerokoscPola - 8, 20));
                    g.DrawString((string)wiersz["Value"], czcionka, Brushes.DarkBlue, x + 4, y + 42);
                }
            }
            return obraz;
        }
    }
}
