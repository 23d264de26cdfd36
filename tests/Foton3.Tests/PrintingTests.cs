/*
 * Exercises protocol printing. The constructor creates a new protocol file with a title, one
 * object node and a TableF03a measurement table of five rows, and Dispose closes it and deletes
 * the file. Drukuj builds print parameters from the options form, makes the renderer document and
 * prints it through a given PrintController. LicznikStron counts pages on throwaway bitmaps, and
 * PdfDoPliku saves the PDF export to a chosen file. Tests compare page counts with
 * table-of-contents page numbers and printer output with PDF output. Two tests measure gallery and
 * header layout on a bitmap through PrintInstruction's static state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BraroRa.Wydruki;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.Wydruk;
using PdfSharp.Pdf.IO;
using Xunit;
using static BraroRa.Wydruki.Foton3ParametryDrukuClass;

namespace Foton3.Tests
{
    /// <summary>
    /// Protocol printout: a protocol with a title, an object and a measurement table is printed
    /// with the options of the print dialog, to a controller that counts pages and to the PDF
    /// export. Printing needs a printer queue (cups-pdf).
    /// </summary>
    public class PrintingTests : IDisposable
    {
        /// <summary>Counts the pages and gives each one a bitmap to draw on.</summary>
        private class LicznikStron : PrintController
        {
            /// <summary>
            /// Incremented once per page as the print job asks for it.
            /// </summary>
            public int Strony;

            /// <summary>
            /// Each page gets a new bitmap of PageBounds size at 100 dpi, so one pixel equals one
            /// page unit (a hundredth of an inch) and nothing reaches a printer.
            /// </summary>
            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                Strony++;
                Bitmap kartka = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
                kartka.SetResolution(100, 100);
                return Graphics.FromImage(kartka);
            }
        }

        /// <summary>The PDF export without its save dialog: the document goes to a given file.</summary>
        private class PdfDoPliku : MyPrintController
        {
            private readonly string plik;

            /// <summary>
            /// plik is the output path; base construction gets the temp folder.
            /// </summary>
            public PdfDoPliku(string _plik) : base(Path.GetTempPath(), null)
            {
                plik = _plik;
            }

            /// <summary>
            /// Reads the private static pdfDocument of MyPrintController by reflection and saves it
            /// to plik instead of running the base end of print. Because the field is static, it
            /// holds whatever document the last export built.
            /// </summary>
            public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
            {
                var pdf = (PdfSharp.Pdf.PdfDocument)typeof(MyPrintController).GetField("pdfDocument", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                pdf.Save(plik);
                pdf.Close();
            }
        }

        /// <summary>
        /// Unique per test instance, so parallel or repeated runs do not share a protocol file.
        /// </summary>
        private readonly string plikProtokolu = Path.Combine(Path.GetTempPath(), "foton3_wydruk_" + Guid.NewGuid().ToString("N") + ".dsf3");
        private readonly long pomieszczenie;
        private readonly ProtocolTableBase tabela;

        public PrintingTests()
        {
            InvoicesTests.UruchomProgram();

            Assert.True(Program.mainForm.CreateNew(plikProtokolu));
            Program.protokol.mainInformationData.TytulProtokolu = "Protokół z pomiarów oświetlenia";
            Program.protokol.mainInformationData.Obiekt = "Hala produkcyjna";
            // The new node's id ties the table, the table-of-contents lookups and the gallery
            // attachments to the same room.
            pomieszczenie = Program.protokol.ObiectTree.AddChild(0, "Hala A", 0, TreeElements.Obiect, null);
            tabela = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableF03a, pomieszczenie);
            // Starts with five rows; one test adds 300 more to push the pages after the table.
            DodajWiersze(5);
        }

        public void Dispose()
        {
            // The data window and the protocol are closed before the main form is disposed, and
            // the file is deleted only after the protocol releases it.
            Program.bazaDanych.oknoDanych.Dispose();
            Program.protokol.Close(false);
            Program.protokol = null;
            Program.mainForm.Dispose();
            File.Delete(plikProtokolu);
        }

        private void DodajWiersze(int ile)
        {
            // Rows are reloaded first; GenerateDefaultDataToNewRowOnEnd then returns one
            // dictionary per new row, e.g. with ile = 5 the symbols P0 to P4 and Em values 500 to
            // 504 as decimals.
            tabela.ReLoadRow();
            List<Dictionary<string, object>> wiersze = tabela.GenerateDefaultDataToNewRowOnEnd(ile, null);
            for (int i = 0; i < ile; i++)
            {
                wiersze[i][tabela.SpecyficzneKolumny.ColumnSymbol] = "P" + i;
                wiersze[i]["TAB_Em"] = 500m + i;
            }
            tabela.AddDataRowToEnd(wiersze, "AddDataRowOnEnd");
        }

        private static BraroRaPrintDocument Drukuj(PrintController kontroler, out Foton3ParametryDrukuClass parametry)
        {
            using (frmPrintOptions opcje = new frmPrintOptions())
            {
                // Parameters are taken from the options form with its default settings; the form
                // is disposed right after.
                parametry = opcje.PrzygotujParametry();
            }
            // as the preview window does before each print of an unregistered program
            PrintInstruction.userName = PrintInstruction.adress = PrintInstruction.email = PrintInstruction.phoneNumbe = "DEMO";
            // Printer and page settings from the parameters are set on the document before Print,
            // so the count follows the dialog's page size.
            BraroRaPrintDocument dokument = parametry.GenerateDocumentRenderer();
            dokument.PrinterSettings = parametry.ustawieniaDrukarki;
            dokument.DefaultPageSettings = parametry.ustawieniaStrony;
            dokument.PrintController = kontroler;
            // PrintDocument.Print is synchronous, so on return the controller has seen every page
            // and the table of contents has its page numbers.
            dokument.Print();
            return dokument;
        }

        /// <summary>
        /// Returns the page of the first table-of-contents entry with that element and node id; the
        /// default -1 picks the section entry rather than a room's. First throws when no entry
        /// matches.
        /// </summary>
        private static int StronaWSpisie(staleElementy element, long id = -1)
        {
            return PrintSpisTresci.DrzewoSpisuTresci.node.First(w => w.identifer == element && w.TREk_1_ID == id).page;
        }

        [Fact]
        public void LiczbaStronISpisTresciWynikajaZTresciProtokolu()
        {
            LicznikStron licznik = new LicznikStron();
            using (BraroRaPrintDocument dokument = Drukuj(licznik, out Foton3ParametryDrukuClass parametry))
            {
                Assert.Contains(parametry.protokoly.listaPomieszczen, p => p.pomieszczenieInfo.TREk_1_ID == pomieszczenie);
                // The controller's own count has to agree with the document's PageCount.
                Assert.Equal(licznik.Strony, dokument.PageCount);
                // title page, table of contents, verdict ... each later element on a later page
                int tabele = StronaWSpisie(staleElementy.tabelePomiarowe);
                // The title page and table of contents come first, so the tables start after page
                // 2.
                Assert.True(tabele > 2);
                // The first room's table starts on the same page as the tables section.
                Assert.Equal(tabele, StronaWSpisie(staleElementy.tabelePomiarowe, pomieszczenie));
                int aktyPrawne = StronaWSpisie(staleElementy.aktyPrawne);
                Assert.True(aktyPrawne > tabele && aktyPrawne <= licznik.Strony);

                // a longer table takes more pages and moves what follows it
                DodajWiersze(300);
                LicznikStron licznik2 = new LicznikStron();
                using (BraroRaPrintDocument dokument2 = Drukuj(licznik2, out parametry))
                {
                    // If the 300 rows add, say, 6 pages, the tables still start where they did and
                    // the legal acts section moves from page aktyPrawne to aktyPrawne + 6.
                    int wiecej = licznik2.Strony - licznik.Strony;
                    Assert.True(wiecej > 0);
                    Assert.Equal(tabele, StronaWSpisie(staleElementy.tabelePomiarowe));
                    Assert.Equal(aktyPrawne + wiecej, StronaWSpisie(staleElementy.aktyPrawne));
                }
            }
        }

        [Fact]
        public void EksportPdfMaTyleStronCoWydruk()
        {
            string pdf = Path.Combine(Path.GetTempPath(), "foton3_wydruk_" + Guid.NewGuid().ToString("N") + ".pdf");
            LicznikStron licznik = new LicznikStron();
            // The same protocol is printed twice, once counted and once exported; both documents
            // stay alive until the PDF has been read.
            using (Drukuj(licznik, out _))
            using (Drukuj(new PdfDoPliku(pdf), out _))
            {
                // PdfSharp's Import mode opens the saved file only to read its pages.
                using (var dokument = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    Assert.Equal(licznik.Strony, dokument.PageCount);
                }
            }
            // Deleted after the reader and both documents are closed.
            File.Delete(pdf);
        }

        /// <summary>A page of the given size to print on, outside a print job.</summary>
        private static Graphics Kartka(Bitmap obraz)
        {
            // PrintInstruction.kartka wraps the bitmap's Graphics with empty bounds, so code
            // drawing through it draws on the bitmap; the caller disposes the Graphics.
            Graphics grafika = Graphics.FromImage(obraz);
            PrintInstruction.kartka = new PrintPageEventArgs(grafika, Rectangle.Empty, Rectangle.Empty, new PageSettings());
            return grafika;
        }

        [Fact]
        public void GaleriaKonczySiePodOpisamiOstatniegoRzedu()
        {
            // Two 40 by 30 images go to the room's gallery, the second with a description.
            Assert.True(Program.protokol.Zasoby.ZalacznikAdd(pomieszczenie, new Bitmap(40, 30), "a.png", "", false, "galeria"));
            Assert.True(Program.protokol.Zasoby.ZalacznikAdd(pomieszczenie, new Bitmap(40, 30), "b.png", "wejście", false, "galeria"));
            using (frmPrintOptions opcje = new frmPrintOptions())
            {
                PrintInstruction.parametry = opcje.PrzygotujParametry();
            }
            using (Bitmap obraz = new Bitmap(800, 1100))
            using (Kartka(obraz))
            {
                // Print area 800 by 1000 with the cursor at its top; the gallery is reset before
                // printing so no earlier state carries over.
                PrintInstruction.obszarZadruku = new RectangleF(0, 0, 800, 1000);
                PrintInstruction.CursorY = 0;
                PrintGallery.Reset();
                Assert.True(PrintGallery.PrintPage(pomieszczenie));
                // the row of two images is a quarter of the free height; what follows starts under their descriptions
                Assert.True(PrintInstruction.CursorY > 250, PrintInstruction.CursorY.ToString());
            }
        }

        [Fact]
        public void NaglowekTabeliMaWysokoscTekstuWSzerokosciKolumny()
        {
            DataGridViewTextBoxColumn kolumna = new DataGridViewTextBoxColumn { HeaderText = "Średnie natężenie oświetlenia na stanowisku pracy", MinimumWidth = 60 };
            using (Bitmap obraz = new Bitmap(800, 1100))
            using (Graphics grafika = Kartka(obraz))
            {
                // PrintStaticHeader is private and static, so it is invoked by reflection; it
                // returns the header height as a float.
                MethodInfo naglowek = typeof(PrintInstruction).GetMethod("PrintStaticHeader", BindingFlags.NonPublic | BindingFlags.Static);
                float wysokosc = (float)naglowek.Invoke(null, new object[] { new List<DataGridViewColumn> { kolumna }, 2f, 0f, 0f, 120f });
                // drawn 60 x 2 wide, so measured at that width
                Assert.Equal(grafika.MeasureString(kolumna.HeaderText, PrintInstruction.staticTableStyle.tableHeaderFont, 120, PrintInstruction.staticTableStyle.tableHeaderFormat).Height, wysokosc);
            }
        }
    }
}
