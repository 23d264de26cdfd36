/*
 * Draws a label whose text mixes normal runs with sub and sup tagged runs, all on one line. Czesci
 * splits Text at every tag into kind/text pairs. RysujCzesci walks the pairs, measuring each with
 * the typographic format and advancing x, and either only measures or also draws. GetPreferredSize
 * and OnPaint both call it in measuring mode, and OnPaint then draws in a second pass at an offset
 * worked out from the measured height.
 */
namespace BraroRa.Controls
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Etykieta, która tekst w znacznikach &lt;sub&gt;...&lt;/sub&gt; i &lt;sup&gt;...&lt;/sup&gt;
    /// rysuje mniejszą czcionką jako indeks dolny lub górny, np. "L&lt;sub&gt;X&lt;/sub&gt;".
    /// </summary>
    public class LabelWithSubOrSuperscript : Label
    {
        /// <summary>
        /// Group 1 holds the slash of a closing tag and group 2 the tag name; matching ignores
        /// case.
        /// </summary>
        private static readonly Regex znaczniki = new Regex("<(/?)(sub|sup)>", RegexOptions.IgnoreCase);

        /// <summary>
        /// Dzieli tekst na części: 0 zwykły tekst, 1 indeks dolny, 2 indeks górny.
        /// </summary>
        private List<KeyValuePair<int, string>> Czesci()
        {
            List<KeyValuePair<int, string>> czesci = new List<KeyValuePair<int, string>>();
            int rodzaj = 0, pozycja = 0;
            foreach (Match m in znaczniki.Matches(Text))
            {
                // The text from the end of the previous tag up to this one gets the kind that
                // previous tag set; it is an empty string when two tags touch or the text starts
                // with a tag.
                czesci.Add(new KeyValuePair<int, string>(rodzaj, Text.Substring(pozycja, m.Index - pozycja)));
                // Any closing tag returns to normal text and an opening tag replaces the current
                // kind, so in "a<sub>b<sup>c</sub>d" the run "c" is superscript and "d" is normal.
                rodzaj = m.Groups[1].Value == "/" ? 0 : (m.Groups[2].Value.ToLower() == "sub" ? 1 : 2);
                pozycja = m.Index + m.Length;
            }
            // The tail after the last tag is always added, so text without tags yields a single
            // normal part.
            czesci.Add(new KeyValuePair<int, string>(rodzaj, Text.Substring(pozycja)));
            return czesci;
        }

        private Font CzcionkaIndeksu
        {
            // Each read creates a new Font at 70% of the label's size, which the caller must
            // dispose, as RysujCzesci does with using.
            get { return new Font(Font.FontFamily, Font.Size * 0.7f, Font.Style); }
        }

        /// <summary>
        /// Rysuje części kolejno w jednej linii; zwraca rozmiar całości.
        /// </summary>
        private Size RysujCzesci(Graphics g, Point start, bool rysuj)
        {
            float x = start.X;
            float wysokosc = Font.GetHeight(g);
            using (Font indeks = CzcionkaIndeksu)
            using (SolidBrush pedzel = new SolidBrush(ForeColor))
            {
                foreach (KeyValuePair<int, string> czesc in Czesci())
                {
                    Font f = czesc.Key == 0 ? Font : indeks;
                    // Subscripts move down by 45% of the normal line height; superscripts stay on
                    // the top line and look raised only because their font is smaller.
                    float y = start.Y + (czesc.Key == 1 ? wysokosc * 0.45f : 0);
                    // The typographic format measures without the extra side padding of the
                    // default format, so consecutive runs join without gaps.
                    SizeF rozmiar = g.MeasureString(czesc.Value, f, PointF.Empty, StringFormat.GenericTypographic);
                    if (rysuj)
                    {
                        g.DrawString(czesc.Value, f, pedzel, x, y, StringFormat.GenericTypographic);
                    }
                    x += rozmiar.Width;
                }
            }
            // Height is 1.3 times the line height to leave room for the lowered subscript; the
            // extra 1 on each side covers the truncation to int.
            return new Size((int)(x - start.X) + 1, (int)(wysokosc * 1.3f) + 1);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            using (Graphics g = CreateGraphics())
            {
                // Adds Padding so the preferred size includes the label's margins.
                return RysujCzesci(g, Point.Empty, false) + Padding.Size;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Size rozmiar = RysujCzesci(e.Graphics, Point.Empty, false);
            int y = Padding.Top;
            // Only the three Middle alignments centre vertically; every other TextAlign draws from
            // Padding.Top, and text always starts at Padding.Left.
            if (TextAlign == ContentAlignment.MiddleLeft || TextAlign == ContentAlignment.MiddleCenter || TextAlign == ContentAlignment.MiddleRight)
            {
                y = (ClientSize.Height - rozmiar.Height) / 2;
            }
            RysujCzesci(e.Graphics, new Point(Padding.Left, y), true);
        }
    }
}
