/*
 * Prints one room's measurement tests page by page and then, when enabled, the room's gallery of
 * attachments from resources. Each instance tracks its own stage (0 for tests, 2 for the gallery,
 * int.MaxValue for done), the index of the current test and a PrintBadanie for that test. Print is
 * called once per page and returns true once the room is finished. PrintHeader is called before
 * the first Print to print the room path, the description and the table-of-contents entry; later
 * calls reprint only the path. The constructor calls PrintGallery.Reset, whose static state is
 * then used by this room's gallery stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;

using BraroRa;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using static BraroRa.Wydruki.Foton3ParametryDrukuClass;

namespace Foton3.Wydruk
{
    class PrintPomieszczenie
    {
        const int _offsetBetweenElement = 30;
        const int _requiredHeight = 100;

        Pomieszczenie _pomieszczenie;
        PrintBadanie drukowaneBadanie = null;
        /// <summary>
        /// Result of the last step. Nested PrintTabelaPomiarowa calls made through
        /// CheckPrintedPlaceSheet also set it, which is how their outcome reaches the caller.
        /// </summary>
        bool end = false;

        /// <summary>
        /// True when the room has at least one test.
        /// </summary>
        public bool HasTests => _pomieszczenie.badania.Count > 0;
        int indexBadania = 0; //index rozpoczęcia drukowania tabeli pomiarowej
        /// <summary>
        /// Stage: 0 prints tests, 2 prints the gallery, and any value above 2 means the room is
        /// done.
        /// </summary>
        int etap = 0;

        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        static Foton3ParametryDrukuClass parametry => (Foton3ParametryDrukuClass)PrintInstruction.parametry;

        public PrintPomieszczenie(Pomieszczenie pomieszczenie)
        {
            this._pomieszczenie = pomieszczenie;
            PrintGallery.Reset();

            // A room with no tests goes straight to the gallery if it has attachments and printing
            // them is enabled, otherwise it is marked finished.
            if (indexBadania < _pomieszczenie.badania.Count)
            {
                drukowaneBadanie = new PrintBadanie(_pomieszczenie.pomieszczenieInfo.TREk_1_ID
                                                                                   , _pomieszczenie.badania[indexBadania]);
            }
            else if (etap < 3 && _pomieszczenie.hasZalacznikiFromZasoby && parametry.protokoly.printZalacznikiZZasobow)
            {
                etap = 2;
            }
            else
            {
                etap = int.MaxValue;
            }
        }

        /// <summary>
        /// Separates the room's first header from the shorter header repeated on continuation
        /// pages.
        /// </summary>
        bool firstHeaderPrint = true;

        public void PrintHeader()
        {
            PrintTextParameter tekst;

            if (firstHeaderPrint)
            {
                List<PrintTextParameter> opisy = new List<PrintTextParameter>();

                tekst = new PrintTextParameter();
                tekst.font = parametry.style.Header1.font;
                tekst.format.Alignment = parametry.style.Header1.wyrownanie;
                tekst.format.LineAlignment = StringAlignment.Center;
                tekst.color = parametry.style.Header1.fontColor;
                tekst.text = Program.protokol.ObiectTree.GetFullStringPathTo(_pomieszczenie.pomieszczenieInfo.TREk_1_ID);
                CursorY = PrintText(obszarZadruku.X, CursorY, tekst, PrintInstruction.BorderTyp.Normal, parametry.style.Header1.backgroundColor);

                tekst = new PrintTextParameter();
                tekst.font = new Font(czcionkaSmall, FontStyle.Regular);
                tekst.format.Alignment = StringAlignment.Near;
                tekst.format.LineAlignment = StringAlignment.Center;
                tekst.color = Color.Black;
                tekst.text = _pomieszczenie.pomieszczenieInfo.description;
                opisy.Add(tekst);
                CursorY = PrintText(obszarZadruku.X, CursorY, tekst, PrintInstruction.BorderTyp.Normal);

                // Records the current page for this room under the measurement-tables entry of the
                // table of contents, which is why it runs only with the first header.
                PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber(staleElementy.tabelePomiarowe, pageNumber, _pomieszczenie.pomieszczenieInfo.TREk_1_ID);

                CursorY += 10;
                firstHeaderPrint = false;
                return;
            }

            tekst = new PrintTextParameter();
            tekst.font = parametry.style.Header1.font;
            tekst.format.Alignment = parametry.style.Header1.wyrownanie;
            tekst.format.LineAlignment = StringAlignment.Center;
            tekst.color = parametry.style.Header1.fontColor;
            tekst.text = Program.protokol.ObiectTree.GetFullStringPathTo(_pomieszczenie.pomieszczenieInfo.TREk_1_ID);
            CursorY = PrintText(obszarZadruku.X, CursorY, tekst, PrintInstruction.BorderTyp.Normal, parametry.style.Header1.backgroundColor);

            CursorY += 10;
        }

        /// <summary>
        /// Runs the current stage and returns true when the whole room is printed.
        /// </summary>
        public bool Print()
        {
            if (etap == 0)
            {
                end = PrintTabelaPomiarowa();

                // When the tests end by switching to stage 2, this branch returns false. The
                // gallery then starts on the next call instead of below the last table.
                if (etap == 1 && CursorY < obszarZadruku.Bottom - 600)
                {
                    CursorY += 10;
                }
                else //koniec return
                    return end;
            }

            if (etap == 1)
            {
                end = PrintZalaczniki();
                return end;
            }

            if (etap == 2)
            {
                end = PrintZalacznikiZZasobow();
            }

            // int.MaxValue lands here as well.
            if (etap > 2)
                return (true);

            return (end);
        }

        /// <summary>
        /// Returns true at once when there are no tests. A false header result returns false, so
        /// the same test is retried on the next call. A finished test advances to the next one or,
        /// after the last, to the gallery stage or the end.
        /// </summary>
        private bool PrintTabelaPomiarowa()
        {
            if (drukowaneBadanie == null)
                return true;

            if (!drukowaneBadanie.PrintHeader())
                return false;

            Console.WriteLine("PrintTabelaPomiarowa: " + drukowaneBadanie.Typ.ToString());

            if (drukowaneBadanie.Print())
            {
                //następna tabela pomiarów
                if (indexBadania + 1 < _pomieszczenie.badania.Count)
                {
                    indexBadania++;
                    drukowaneBadanie = new PrintBadanie(_pomieszczenie.pomieszczenieInfo.TREk_1_ID
                                                                                   , _pomieszczenie.badania[indexBadania]);
                    end = false;
                    // May print the next test on this same page; it updates end, which is returned
                    // below.
                    CheckPrintedPlaceSheet();
                }
                else
                {
                    indexBadania++;

                    if (_pomieszczenie.hasZalacznikiFromZasoby && parametry.protokoly.printZalacznikiZZasobow)
                    {
                        etap = 2;
                        end = false;
                    }
                    else
                    {
                        etap = int.MaxValue;
                        end = true;
                    }
                }
            }
            else
            {
                end = false;
            }

            return end;
        }

        /// <summary>
        /// Acts only when pageDivider is above 0 and more than 100 units remain. With the bottom at
        /// 2800 and the cursor at 2650, 150 &gt; 100, so the cursor moves to 2680 and the next test
        /// starts there. The nested call can reach this method again, chaining tests until the page
        /// fills.
        /// </summary>
        private void CheckPrintedPlaceSheet()
        {
            if (parametry.pageDivider > 0)
            {
                if (PrintInstruction.obszarZadruku.Bottom - CursorY > _requiredHeight)
                {
                    // sprawdzimy czy po tym elemencie zostanie jeszcze miejsce na jaki input
                    CursorY += _offsetBetweenElement;
                    PrintTabelaPomiarowa();
                }
            }
        }

        /// <summary>
        /// Stage 1 prints nothing and reports completion immediately.
        /// </summary>
        private bool PrintZalaczniki()
        {
            return true;
        }

        /// <summary>
        /// The gallery's result becomes the room's end flag; false keeps the room at stage 2 for
        /// the next page.
        /// </summary>
        private bool PrintZalacznikiZZasobow()
        {
            if (PrintGallery.PrintPage(_pomieszczenie.pomieszczenieInfo.TREk_1_ID))
                return true;

            return false;
        }
    }
}
