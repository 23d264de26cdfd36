/*
 * Prints a table of contents tree page by page, followed by a numbered list of attachments. The
 * tree is walked depth first, and the position of the next entry is kept between pages as a list
 * of child indices from the root in sladRekurencji. A page that runs out of room returns early,
 * and the next PrintPage call resumes at that same entry. PrintPage creates the trail on first
 * use, prints entries, and moves on to the attachments only once the tree is finished; the
 * attachment table and its row index persist in static fields the same way. Reset drops the trail
 * and attachment state but keeps the tree, while Clear drops the trail and disposes the tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using BraroRa.Wydruki;

namespace Foton3.Wydruk
{
    public class PrintSpisTresci
    {
        /// <summary>
        /// Root of the contents tree; the root itself is not printed, since printing starts at the
        /// trail [0], its first child.
        /// </summary>
        public static classSpisTresciElement DrzewoSpisuTresci;

        private static Font czcionkaSmall = new Font("Arial" , 8);
        private static Font czcionkaMidle = new Font("Arial", 10);
        private static Font czcionkaBig = new Font("Arial", 12);
        

        /// <summary>
        /// Child indices leading from the root to the entry to print next, for example [1, 0] is
        /// the first child of the root's second child; null means no printout is in progress, and
        /// PrintPage then starts it at [0].
        /// </summary>
        public static List<int> sladRekurencji = null;       

        /// <summary>
        /// One contents entry with its children; level sets the indent and font size when printed,
        /// and page is the number shown at the right margin.
        /// </summary>
        public class classSpisTresciElement : IDisposable
        {
            public classSpisTresciElement parent;
            public Foton3ParametryDrukuClass.staleElementy identifer;
            public string text;
            public int page;

            public int level;
            public List<classSpisTresciElement> node = new List<classSpisTresciElement>();
            /// <summary>
            /// Extra key compared by FindAndSetPageNumber; it is -1 unless set, which matches calls
            /// that pass no key.
            /// </summary>
            public int TREk_1_ID = -1;
            public Dictionary<string, object> options = new Dictionary<string, object>();


            /// <summary>
            /// Sets the child's parent link, which FindNextElement needs to climb back up the tree.
            /// </summary>
            public void AddNode(classSpisTresciElement element)
            {
                element.parent = this;
                node.Add(element);
            }

            public classSpisTresciElement()
            { }
            public classSpisTresciElement(Foton3ParametryDrukuClass.staleElementy _identifer, string _text, int _page, int _level, List<classSpisTresciElement> _node)
            {
                identifer = _identifer;
                text = _text;
                page = _page;
                level = _level;

                if (_node != null)
                    node = _node;
            }

            /// <summary>
            /// Searches this entry and then its children depth first, and sets page on the first
            /// entry whose identifier and TREk_1_ID both match. An entry whose identifier matches
            /// but whose key differs returns false without searching its own subtree, and the
            /// parent then tries its next child. Example: FindAndSetPageNumber(id, 7) sets page 7
            /// only on an entry with that id and key -1.
            /// </summary>
            public bool FindAndSetPageNumber(Foton3ParametryDrukuClass.staleElementy _identifer, int _page, long _TREk_1_ID = -1)
            {
                if (identifer == _identifer)
                {
                    if (TREk_1_ID == _TREk_1_ID)
                    {
                        page = _page;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                for (int i = 0; i < node.Count; i++)
                {
                    if (node[i].FindAndSetPageNumber(_identifer, _page, _TREk_1_ID))
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Empties the child list and drops it without disposing the children; AddNode cannot
            /// be used on this entry afterwards.
            /// </summary>
            public void Dispose()
            {
                node.Clear();
                node = null;
            }
        }

        /// <summary>
        /// Follows the trail from the root and returns the entry it points to, or null as soon as
        /// an index is past the end of a child list; an empty trail yields the root.
        /// </summary>
        static private classSpisTresciElement findElementBySlad()
        {

            classSpisTresciElement el = DrzewoSpisuTresci;
            for (int i = 0; i < sladRekurencji.Count; i++)
            {
                if (el.node.Count > sladRekurencji[i])
                    el = el.node[sladRekurencji[i]];
                else
                    return null;
            }

            return el;
        }
        /// <summary>
        /// Moves the trail past the current entry's subtree and returns true when the whole tree is
        /// finished. It climbs through parents, bumping the last index each time and dropping that
        /// index when the parent has no such child. Example: with trail [0, 2] under a first
        /// top-level entry holding three children, [0, 3] is out of range, so the trail becomes
        /// [1]. If the root has only one child, the trail empties, the root's parent is null, and
        /// it returns true.
        /// </summary>
        static private bool FindNextElement()
        {
            classSpisTresciElement el = DrzewoSpisuTresci;
            for (int i = 0; i < sladRekurencji.Count; i++)
            {
                if (el.node.Count > sladRekurencji[i])
                    el = el.node[sladRekurencji[i]];
                else
                    return true;
            }
            while (true)
            {
                el = el.parent;
                if (el == null)
                    return true;

                sladRekurencji[sladRekurencji.Count - 1]++;
                if (el.node.Count > sladRekurencji[sladRekurencji.Count - 1])
                    return false;
                else
                    sladRekurencji.RemoveAt(sladRekurencji.Count - 1);
            }
        }

        /// <summary>
        /// Prints the Index header and then entries in depth-first order from the trail position.
        /// It returns false when the next entry does not fit above the bottom of the printable
        /// area, leaving the trail on that entry so the next page starts with it. It returns true
        /// when the tree is exhausted or the trail already points past the tree.
        /// </summary>
        static private bool PrintPozycjeSpisu()
        {

            classSpisTresciElement el = findElementBySlad();
            if (el == null)
                return true;

            // The header is printed on every call, so each continuation page repeats it.
            PrintInstruction.PrintTextParameter ptext = new PrintInstruction.PrintTextParameter();
            ptext.text = PrintInstruction.printLang.ReadString("Print", "Index", "Index");
            ptext.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            ptext.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;

            StringFormat format = new StringFormat();
            format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            format.LineAlignment = StringAlignment.Near;
            ptext.format = format;

            ptext.width_pix = PrintInstruction.obszarZadruku.Width;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, ptext, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0, 0, false);
            PrintInstruction.CursorY += 10;

            while (true)
            {
                el = findElementBySlad();
                // An entry with empty text is not drawn, and because the descent below sits inside
                // this block, its children are skipped too.
                if (el != null && !String.IsNullOrEmpty(el.text))
                {
                    // The indent is 10 per level, so a level 2 entry starts 20 to the right of the
                    // printable area's left edge.
                    float x = PrintInstruction.obszarZadruku.X + (el.level * 10);
                    float right = PrintInstruction.obszarZadruku.Right;
                    float y = PrintInstruction.CursorY;
                    Font f = czcionkaSmall;

                    // Levels 0 and 1 use the 12 point font, level 2 the 10 point font, and every
                    // deeper level the 8 point one.
                    switch (el.level)
                    {
                        case 0:
                        case 1:
                            f = czcionkaBig;
                            break;
                        case 2:
                            f = czcionkaMidle;
                            break;
                    }

                    format = new StringFormat();
                    // The page number is measured first so the title can be held to the width left
                    // before it, less a gap of 30.
                    SizeF strip_size = PrintInstruction.TextSize(el.page.ToString(), f, new SizeF(0, 0), format);
                    SizeF text_size = PrintInstruction.TextSize(el.text, f, new SizeF(right - strip_size.Width - 30, 0), format);

                    // Nothing for this entry has been drawn before this check, so returning here
                    // leaves the page unmarked and the entry is retried on the next page.
                    if ((text_size.Height + y) > PrintInstruction.obszarZadruku.Bottom)
                    {
                        return false;
                    }

                    RectangleF rect = new RectangleF(x, y, text_size.Width, text_size.Height);
                    String strip = String.Empty;

                    // If the title is too wide for the space from the indent, it is rebuilt from
                    // its backslash-separated parts. Parts are joined with a backslash and a space
                    // while the measured text stays narrower than that space, and a part that does
                    // not fit goes after a line break.
                    if (text_size.Width > (PrintInstruction.obszarZadruku.Width - x))
                    {
                        float max_szerokosc = PrintInstruction.obszarZadruku.Width - x;
                        String[] wyrazy_z_tabotuacja = el.text.Split('\\');
                        String last_good_Text = wyrazy_z_tabotuacja[0].Trim();
                        for (int i = 1; i < wyrazy_z_tabotuacja.Length; i++)
                        {
                            String b = wyrazy_z_tabotuacja[i].Trim();
                            SizeF part_size = PrintInstruction.TextSize(last_good_Text + b, f, new SizeF(right - strip_size.Width - 30, 0), format);
                            if (part_size.Width < max_szerokosc)
                            {
                                last_good_Text = last_good_Text + "\\ " + b;
                            }
                            else
                            {
                                strip = strip + last_good_Text + "\n" + b;
                                last_good_Text = String.Empty;
                            }
                        }
                        strip = strip + last_good_Text;

                        PrintInstruction.kartka.Graphics.DrawString(strip, f, new SolidBrush(Color.Black), rect, format);
                    }
                    else
                    {
                        PrintInstruction.kartka.Graphics.DrawString(el.text, f, new SolidBrush(Color.Black), rect, format);
                    }


                    // The page number is placed flush against the right edge of the printable
                    // area.
                    rect = new RectangleF(right - strip_size.Width, y, strip_size.Width, strip_size.Height);
                    PrintInstruction.kartka.Graphics.DrawString(el.page.ToString(), f, new SolidBrush(Color.Black), rect, format);


                    // A dotted leader runs from just past the title to 5 units before the page
                    // number, drawn at 80 percent of the number's height.
                    Pen p = new Pen(Color.Black);
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    p.DashOffset = 10f;

                    if (String.IsNullOrEmpty(strip))
                    {
                        PrintInstruction.kartka.Graphics.DrawLine(p, x + text_size.Width + 5, y + (strip_size.Height * 0.8f), right - strip_size.Width - 5, y + (strip_size.Height * 0.8f));
                    }
                    else
                    {
                        // After wrapping, the leader starts at the measured width of the whole
                        // wrapped text.
                        SizeF text_size_all = PrintInstruction.TextSize(strip, f, new SizeF(right - strip_size.Width - 30, 0), format);
                        PrintInstruction.kartka.Graphics.DrawLine(p, x + text_size_all.Width, y + (strip_size.Height * 0.8f), right - strip_size.Width - 5, y + (strip_size.Height * 0.8f));
                    }

                    // The cursor advances by the height measured for the unwrapped title.
                    PrintInstruction.CursorY += text_size.Height;

                    // Children come right after their parent: a 0 is pushed so the next pass
                    // prints the first child without calling FindNextElement.
                    if (el.node.Count > 0)
                    {
                        sladRekurencji.Add(0);
                        continue;
                    }
                }

                if (FindNextElement())
                    break;
            }

            PrintInstruction.CursorY += 10;
            return true;
        }
        static DataTable attachment = null;
        static int currentZalacznik = -1;
        /// <summary>
        /// Prints the Attachment header and one numbered line per attachment row, continuing from
        /// currentZalacznik. The rows are fetched on the first call, and a table with no rows
        /// returns true at once. It returns false when the 50-unit header space or a row does not
        /// fit, keeping the row index so that row comes first on the next page.
        /// </summary>
        static private bool PrintZalaczniki()
        {
            if (currentZalacznik == -1 && attachment == null)
            {
                attachment = Program.protokol.mainInformationData.AttachmentsGet();
                if (attachment.Rows.Count == 0)
                    return true;

                currentZalacznik = 0;
            }

            if (currentZalacznik >= attachment.Rows.Count)
                return true;

            // At least 50 units must remain below the cursor; otherwise the whole section moves to
            // the next page.
            if (PrintInstruction.CursorY + 50 > PrintInstruction.obszarZadruku.Bottom)
                return false;

            PrintInstruction.PrintTextParameter ptext = new PrintInstruction.PrintTextParameter();
            ptext.text = PrintInstruction.printLang.ReadString("Print", "Attachment", "Attachment");
            ptext.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            ptext.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;

            StringFormat format = new StringFormat();
            format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            format.LineAlignment = StringAlignment.Near;
            ptext.format = format;

            ptext.width_pix = PrintInstruction.obszarZadruku.Width;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, ptext, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0, 0, false);
            PrintInstruction.CursorY += 10;
            do
            {
                // Numbering is one-based: row index 0 prints as "1. " followed by its SET_Value.
                String text = (currentZalacznik + 1).ToString() + ". " + attachment.Rows[currentZalacznik]["SET_Value"].ToString();
                float x = PrintInstruction.obszarZadruku.X + 10;
                float right = PrintInstruction.obszarZadruku.Right;
                float y = PrintInstruction.CursorY;
                Font f = czcionkaSmall;

                format = new StringFormat();
                // The width limit runs from the 10-unit indent to the right edge, so long values
                // wrap within it.
                SizeF text_size = PrintInstruction.TextSize(text, f, new SizeF(right - x, 0), format);

                // Returning before drawing, and before currentZalacznik++, keeps this row for the
                // next page.
                if ((text_size.Height + y) > PrintInstruction.obszarZadruku.Bottom)
                {
                    return false;
                }

                RectangleF rect = new RectangleF(x, y, text_size.Width, text_size.Height);
                PrintInstruction.kartka.Graphics.DrawString(text, f, new SolidBrush(Color.Black), rect, format);

                PrintInstruction.CursorY += text_size.Height;


                currentZalacznik++;

            } while (currentZalacznik < attachment.Rows.Count);


            return true;
        }

        /// <summary>
        /// Prepares a new printout of the same tree: the trail is dropped so the next PrintPage
        /// starts at the first entry, and the attachments will be fetched again.
        /// </summary>
        public static void Reset()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }

            if (attachment != null)
            {
                attachment.Clear();
                attachment.Dispose();
                attachment = null;
            }
            currentZalacznik = -1;
        }
        /// <summary>
        /// Drops the trail and disposes the tree; the attachment state is left as it is and is
        /// cleared by Reset.
        /// </summary>
        public static void Clear()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }
            if (DrzewoSpisuTresci != null)
            {
                DrzewoSpisuTresci.Dispose();
                DrzewoSpisuTresci = null;
            }
        }
        /// <summary>
        /// Sets end to true only when both the contents and the attachment list are finished; false
        /// means the caller should start a new page and call again.
        /// </summary>
        public static void PrintPage(out bool end)
        {
            if (sladRekurencji == null)
            {
                sladRekurencji = new List<int>();
                sladRekurencji.Add(0);
            }
            end = PrintPozycjeSpisu();

            if (end)
                end = PrintZalaczniki();
                
        }
    }
}
