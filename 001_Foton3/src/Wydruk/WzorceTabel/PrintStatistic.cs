/*
 * Prints the protocol statistics section: numbered group headings with bulleted entries, then a
 * summary heading with bulleted summary entries. The data is two DataTables from ClassStatystyki,
 * held by one static instance that is created with the class and rebuilt by PrepareData only while
 * its statistics table is null or empty. Print is called once per page, and PrintTable works
 * through two phases, statistics and then summary. It returns false whenever the page is full, so
 * the next call resumes where it stopped. startRow, titleLp and the two phase flags carry that
 * position, and Reset returns them all to the start.
 */
using Foton3.KontrolkiGlowne.statystykiFaktury;
using BraroRa.Wydruki;
using System;
using System.Data;
using System.Drawing;
using static BraroRa.Wydruki.PrintInstruction;

namespace Foton3.Wydruk.WzorceTabel
{
     
    class PrintStatistic : IDisposable
    {
        /// <summary>
        /// Created by the static initializer; Dispose leaves it in place with null tables, which
        /// PrepareData then detects and rebuilds.
        /// </summary>
        private static PrintStatistic printerStatystyk = new PrintStatistic();

        /// <summary>
        /// Generates the statistics table and derives the summary table from it.
        /// </summary>
        public PrintStatistic()
        {
            if (statystyki == null)
            {
                statystyki = ClassStatystyki.GenerateProtocolStatistic();
                podsumowanie = ClassStatystyki.PreparePodsumowanieStatistic(statystyki);
            }
        }

        /// <summary>
        /// Non-empty statistics are reused without being regenerated; otherwise the instance is
        /// disposed and replaced. Returns false when even the fresh table is null or empty, so the
        /// caller can skip the section.
        /// </summary>
        public static bool PrepareData()
        {
            if (printerStatystyk?.statystyki == null || printerStatystyk?.statystyki.Rows.Count == 0)
            {
                printerStatystyk?.Dispose();
                printerStatystyk = new PrintStatistic();
                if (printerStatystyk?.statystyki == null || printerStatystyk?.statystyki.Rows.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// end is false when the page ran out before both phases finished; the heading is drawn
        /// again on each page the section continues onto.
        /// </summary>
        public static void Print(out bool end)
        {
            if (printerStatystyk == null)
            {
                end = true;
                return;
            }
            printerStatystyk.SetStyl();
            printerStatystyk.PrintTitle();
            end = printerStatystyk.PrintTable();
        }

        /// <summary>
        /// Without this, a second run would start in the summary phase, skip the summary heading
        /// and resume from the last summary row index, with heading numbers continuing past the old
        /// count.
        /// </summary>
        public static void Reset()
        {
            if (printerStatystyk != null)
            {
                printerStatystyk.startRow = 0;
                printerStatystyk.titleLp = 1;
                printerStatystyk.printStatisticIsEnd = false;
                printerStatystyk.titleRowSummaryIsPrinted = false;
            }
        }

        /// <summary>
        /// TAB_RowTyp marks a heading ("2") or an entry ("1"); TAB_Name and TAB_1 give the text.
        /// </summary>
        private DataTable statystyki;

        /// <summary>
        /// Summary rows with TAB_Name and TAB_Value; when null, the summary phase prints only its
        /// heading.
        /// </summary>
        private DataTable podsumowanie;

        protected TableStylSetting styleTabeli;

        private Font czcionkaTitlerow = new Font("Arial", 12, FontStyle.Bold);
        private Font _titleTextFont = new Font("Arial", 11, FontStyle.Bold);
        private Font _textFont = new Font("Arial", 10);

        /// <summary>
        /// Once set, startRow indexes the summary table instead of the statistics table.
        /// </summary>
        private bool printStatisticIsEnd = false;
        private int startRow = 0;
        /// <summary>
        /// Number for the next heading row; it rises only after a heading is actually drawn.
        /// </summary>
        int titleLp = 1;

        /// <summary>
        /// Keeps the summary heading from being drawn again when summary rows spill onto later
        /// pages.
        /// </summary>
        private bool titleRowSummaryIsPrinted = false;

        /// <summary>
        /// Loads the table style once; the row methods read its colours, so this must run before
        /// PrintTable.
        /// </summary>
        private void SetStyl()
        {
            if (styleTabeli == null)
            {
                styleTabeli = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.TabelaPomiarowa;
                czcionkaTitlerow = new Font(styleTabeli.CzcionkaTytul, FontStyle.Bold);
            }
        }

        public void Dispose()
        {
            if (statystyki != null)
            {
                statystyki.Dispose();
                statystyki = null;
            }

            if (podsumowanie != null)
            {
                podsumowanie.Dispose();
                podsumowanie = null;
            }

            styleTabeli = null;
        }

        private void PrintTitle()
        {
            PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();
            param.text = printLang.ReadString("Print", "statistick", "statistick");
            param.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            param.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
            StringFormat style = new StringFormat();
            style.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            style.LineAlignment = StringAlignment.Near;
            param.format = style;
            param.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(
                PrintInstruction.obszarZadruku.X,
                PrintInstruction.CursorY,

                param, PrintInstruction.BorderTyp.Normal,
                ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0, 0);

            PrintInstruction.CursorY += 10f;
        }

        /// <summary>
        /// When the statistics phase completes, startRow goes back to 0 for the summary rows. Each
        /// step returns false as soon as something does not fit, and the flags let the next call
        /// skip what is already printed.
        /// </summary>
        public bool PrintTable()
        {
            if (printStatisticIsEnd == false)
            {
                if (PrintRows() == true)
                {
                    printStatisticIsEnd = true;
                    startRow = 0;
                }
                else
                {
                    return false;
                }
            }

            if (printStatisticIsEnd == true)
            {
                if (PrintTitleRowPodsumowanie() == true)
                {
                    if (PrintPodsumowanieRows() == true)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A call with print false fills wymaganaWysokosc, and the row is drawn only if the space
        /// left down to the bottom is at least that height; the printing call reuses that height.
        /// startRow is set first, so a row that does not fit is retried first on the next page.
        /// Rows of any other TAB_RowTyp are passed over.
        /// </summary>
        private bool PrintRows()
        {
            for (int i = startRow; i < statystyki.Rows.Count; i++)
            {
                startRow = i;
                string typRow = statystyki.Rows[i]["TAB_RowTyp"].ToString();
                float wymaganaWysokosc = 0f;

                switch (typRow)
                {
                    case "2":
                        PrintTitleRow(i, false, ref wymaganaWysokosc);
                        if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                        {
                            PrintTitleRow(i, true, ref wymaganaWysokosc);
                        }
                        else
                        {
                            return false;
                        }
                        break;
                    case "1":
                        PrintTestRow(i, false, ref wymaganaWysokosc);
                        if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                        {
                            PrintTestRow(i, true, ref wymaganaWysokosc);
                        }
                        else
                        {
                            return false;
                        }
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// The bullet, name and TAB_1 value are joined with no separator, wrapped in the print
        /// width less 10 and drawn 10 units in from the left. When measuring, it only stores the
        /// wrapped height; when printing, it expects that height in wymaganaWysokosc.
        /// </summary>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (print == false)
            {
                wymaganaWysokosc = 0;
            }
            int marginesyRowsXY = 10;
            string tresc = $"• {statystyki.Rows[currentRow]["TAB_Name"]}{statystyki.Rows[currentRow]["TAB_1"]}";

            System.Drawing.StringFormat formatR = new System.Drawing.StringFormat();
            formatR.Alignment = StringAlignment.Near;
            formatR.Trimming = StringTrimming.Word;
            formatR.LineAlignment = StringAlignment.Center;
            if (print)
            {
                SizeF oblarwydruku = new SizeF(PrintInstruction.obszarZadruku.Width - marginesyRowsXY, wymaganaWysokosc);

                PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();
                param.font = _textFont;
                param.format = formatR;
                param.width_pix = oblarwydruku.Width;
                param.text = tresc;

                param.color = styleTabeli.KolorPomiarowTextOK;

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + marginesyRowsXY, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc);
            }
            else
            {
                wymaganaWysokosc = PrintInstruction.TextSize(tresc, _textFont, new SizeF(PrintInstruction.obszarZadruku.Width - marginesyRowsXY, 0), formatR).Height;
            }
        }

        /// <summary>
        /// Numbered with titleLp, so the third heading reads "3. " before its name. The measured
        /// height adds 4 units above and 4 below, the same gaps applied when drawing. titleLp rises
        /// only after drawing, so the measured and printed text carry the same number.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (print == false)
            {
                wymaganaWysokosc = 0;
            }

            int marginesyRowsXY = 4;
            string tresc = $"{statystyki.Rows[currentRow]["TAB_Name"]}";

            System.Drawing.StringFormat formatR = new System.Drawing.StringFormat();
            formatR.Alignment = StringAlignment.Near;
            formatR.Trimming = StringTrimming.Word;
            formatR.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF oblarwydruku = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);

                PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();
                param.font = _titleTextFont;
                param.format = formatR;
                param.width_pix = oblarwydruku.Width;
                param.text = (titleLp).ToString() + ". " + tresc;

                param.color = styleTabeli.KolorNaglowkaText;

                PrintInstruction.CursorY += marginesyRowsXY;

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc);

                PrintInstruction.CursorY += marginesyRowsXY;

                titleLp++;
            }
            else
            {
                wymaganaWysokosc = PrintInstruction.TextSize((titleLp).ToString() + ". " + tresc, _titleTextFont, new SizeF(PrintInstruction.obszarZadruku.Width, 0), formatR).Height + marginesyRowsXY + marginesyRowsXY;
            }
        }

        /// <summary>
        /// If it does not fit, the flag stays false and the heading is tried again on the next
        /// page. The needed height is the text height plus three 4-unit gaps, matching the 8 units
        /// added above and the 4 added below when drawing.
        /// </summary>
        private bool PrintTitleRowPodsumowanie()
        {
            if (titleRowSummaryIsPrinted)
            {
                return true;
            }

            int marginesyRowsXY = 4;

            PrintTextParameter param = new PrintInstruction.PrintTextParameter();
            param.text = printLang.ReadString("Print", "statistickSummary", "statistickSummary");
            param.font = _titleTextFont;
            param.color = Color.Black;
            param.width_pix = PrintInstruction.obszarZadruku.Width;
            StringFormat style = new StringFormat();
            style.Alignment = StringAlignment.Near;
            style.LineAlignment = StringAlignment.Near;
            param.format = style;

            float wymaganaWysokosc = PrintInstruction.TextSize(param.text, param.font, new SizeF(param.width_pix, 0), param.format).Height + marginesyRowsXY + marginesyRowsXY + marginesyRowsXY;

            if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
            {
                PrintInstruction.CursorY += marginesyRowsXY + marginesyRowsXY;

                PrintInstruction.CursorY = PrintInstruction.PrintText(
                    PrintInstruction.obszarZadruku.X,
                    PrintInstruction.CursorY,
                    param, PrintInstruction.BorderTyp.Empty, 0, 0);

                PrintInstruction.CursorY += marginesyRowsXY;

                titleRowSummaryIsPrinted = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Starts from startRow, which PrintTable reset to 0, and returns false at the first entry
        /// that does not fit. Entries are measured and drawn 10 units in from the left, like the
        /// statistics entries.
        /// </summary>
        private bool PrintPodsumowanieRows()
        {
            if (podsumowanie == null)
            {
                return true;
            }

            for (int i = startRow; i < podsumowanie.Rows.Count; i++)
            {
                startRow = i;

                int marginesyRowsXY = 10;

                string tresc = $"• {podsumowanie.Rows[i]["TAB_Name"]}{podsumowanie.Rows[i]["TAB_Value"]}";

                System.Drawing.StringFormat formatR = new System.Drawing.StringFormat();
                formatR.Alignment = StringAlignment.Near;
                formatR.Trimming = StringTrimming.Word;
                formatR.LineAlignment = StringAlignment.Center;

                float wysokosc = PrintInstruction.TextSize(tresc, _textFont, new SizeF(PrintInstruction.obszarZadruku.Width - marginesyRowsXY, 0), formatR).Height;

                if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wysokosc)
                {
                    SizeF oblarwydruku = new SizeF(PrintInstruction.obszarZadruku.Width - marginesyRowsXY, wysokosc);

                    PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();
                    param.font = _textFont;
                    param.format = formatR;
                    param.width_pix = oblarwydruku.Width;
                    param.text = tresc;


                    param.color = styleTabeli.KolorPomiarowTextOK;

                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + marginesyRowsXY, PrintInstruction.CursorY, param, PrintInstruction.BorderTyp.Empty, wysokosc);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
