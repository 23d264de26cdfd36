/*
 * Renders the Foton 3 protocol page by page. At the start of printing it resets the static state
 * of every element printer. On each page it prints the footer with the page label, repeats the
 * header from page two on, and then loops over the element list. Each element is sent to its
 * printer until one reports it is unfinished because the page is full, or until a break rule ends
 * the page. Progress between pages lives in parametry.currentElementIndex, so an unfinished
 * element resumes on the next page.
 */
namespace BraroRa.Wydruki
{
    using Foton3.Wydruk;
    using WzorceTabel = Foton3.Wydruk.WzorceTabel;
    using System;
using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// Expects Foton3ParametryDrukuClass parameters; the casts in PrintCurrentElement throw on any
    /// other type.
    /// </summary>
    public class protokolPE5PrintDocument: BraroRaPrintDocument
    {
        public protokolPE5PrintDocument(ParametryDrukuClass _parametry)
                    : base(_parametry)
        {
            
        }

        /// <summary>
        /// The element printers keep static state, so without this a second print or preview would
        /// continue from where the last one stopped.
        /// </summary>
        private void resetAllSetting()
        {
            PeopleCarryingOutMeasurements.ResetPrintInformationExtend();
            PrintProtocolTable.Reset();
            printTeoriaPomiarowa.PrepareTeoriaPomiarowa();
            PrintInformationExtend.ResetPrintInformationExtend();
            WzorceTabel.wszystkieUwagi.Reset();
            WzorceTabel.PrintStatistic.Reset();
            WzorceTabel.PrintNextTestData.Reset();
            PrintSpisTresci.Reset();
            PrintOrzeczenie.Clear();
            PrintUwagiOrzeczenia.Clear();
            PrintWykonanePomiary.Clear();
            PrintPomiarowcy.Clear();
            PrintPrzyrzady.Clear();
            PrintProtocolTable.Reset();
            PrintAktyPrawne.Reset();
            GC.Collect(); // record is necessary for immediate reset of all variables
        }

        /// <summary>
        /// The base handling runs first and the element printers are reset afterwards.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            resetAllSetting();
        }

        /// <summary>
        /// Same layout as Foton3ParametryDrukuClass.PrintHeader, but without the installers row and
        /// with a space after the date and executor labels. It also builds a new font on each call.
        /// </summary>
        private void PrintHeader()
        {
            Font font = new Font("Arial", 8);

            float padding = 10;

            float x = PrintInstruction.obszarZadruku.X + padding;
            float y = PrintInstruction.obszarZadruku.Y;       

            PrintInstruction.PrintTextParameter line=new PrintInstruction.PrintTextParameter();
            line.font = new Font(font, FontStyle.Bold | FontStyle.Italic);
            line.format=new StringFormat();
            line.color=Color.Black;
            line.width_pix = PrintInstruction.obszarZadruku.Width / 2 - padding * 2; //połowa wielkości bez lewego i prawego marginesu

            line.text = Program.protokol.mainInformationData.manualProtocolNumber;
            if (string.IsNullOrEmpty(line.text))
            {
                line.text = Program.protokol.mainInformationData.NumerProtokoluValue;
            }

            float y2 = PrintInstruction.PrintText(x, y, line, PrintInstruction.BorderTyp.Empty, 0, 0);

            line.text = PrintInstruction.printLang.ReadString("Print", "MeasurementDate", "MeasurementDate") + " " + Program.protokol.mainInformationData.DataPomiarow;
            line.format.Alignment = StringAlignment.Far;
            line.font = font;

            float y1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2 + padding, y, line, PrintInstruction.BorderTyp.Empty, 0, 0);
            y = y2;
            
            if (y1 > y2)
            {
                y = y1;
            }

            line.text = Program.interfaceLang.ReadString("Print", "Executor", "Executor") + " " + PrintInstruction.userName + "; " + PrintInstruction.adress.Replace('\n', ' ');
            line.format.Alignment = StringAlignment.Center;
            line.width_pix = PrintInstruction.obszarZadruku.Width - padding * 2;
            y = PrintInstruction.PrintText(x, y, line, PrintInstruction.BorderTyp.Empty, 0, 0);
            line.text = Program.interfaceLang.ReadString("Print", "TestObject", "TestObject") + (Program.protokol.mainInformationData.Obiekt.Trim(new char[] {'\n'})).Replace("\n", "; ");
            line.format.Alignment = StringAlignment.Center;
            line.width_pix = PrintInstruction.obszarZadruku.Width - padding * 2;
            y = PrintInstruction.PrintText(x, y, line, PrintInstruction.BorderTyp.Empty, 0, 0);

            float height = y - PrintInstruction.obszarZadruku.Y;
            height += 10;
            PrintInstruction.PrintBorder(new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Y, PrintInstruction.obszarZadruku.Width, height), PrintInstruction.BorderTyp.Normal);
            PrintInstruction.obszarZadruku.Y += height + 2;
            PrintInstruction.obszarZadruku.Height -= (height + 2);
            PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Y;
        }

        /// <summary>
        /// Print element
        /// </summary>
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            // Liczenie strony
            string d = (isPreview ? PageCount.ToString() :  PageCount.ToString() + "/" + lastPage.ToString());
            // Preview shows only the page number, while print shows "3/10" style. A non-empty copy
            // text is put in front, e.g. "(Copy)        3/10".
            if (!string.IsNullOrEmpty(((Foton3ParametryDrukuClass)parametry).CopyOryginalText))
            {
                d = "(" + ((Foton3ParametryDrukuClass)parametry).CopyOryginalText + ")" + "        " + d;
            }

            PrintInstruction.PrintFoot(isPreview, d, Color.Empty);

            // Page one gets no repeated header; later pages start below it.
            if (PageCount > 1)
            {
                PrintHeader();
            }

            // Drukowanie
            bool pageFin = true;
            // While, żeby nie było jednego obrazka na stronę
            while (pageFin)
            {
                // Stops when every element has been printed.
                if (parametry.currentElementIndex >= ((Foton3ParametryDrukuClass)parametry).elementydoDruku.Count)
                {
                    break;
                }
                Foton3ParametryDrukuClass.staleElementy currentElement = ((Foton3ParametryDrukuClass)parametry).elementydoDruku[parametry.currentElementIndex];

                Console.WriteLine("Drukuję: " + currentElement.ToString());

                // The table of contents records a page only when the index has changed since the
                // last pass, so it gets the page where an element starts, not its continuation
                // pages.
                if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                {
                    PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber(currentElement, PageCount, -1);
                }

                bool itsFinish;

                // Each printer sets itsFinish: true when its element is complete, false when the
                // page is full and the same index must continue on the next page.
                switch (currentElement)
                {
                    case Foton3ParametryDrukuClass.staleElementy.stronaTytulowa:
                        PrintTitlePage.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.orzeczenie:
                        PrintOrzeczenie.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.uwagiDoOrzeczenia:
                        PrintUwagiOrzeczenia.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.wykonanePomiary:
                        PrintWykonanePomiary.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.osobyWykonujacePomiar:
                        PrintPomiarowcy.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.uzytePrzyrzadyPomiarowe:
                        PrintPrzyrzady.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.tabelePomiarowe:
                        PrintProtocolTable.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.zalacznikiOgolne:
                        PrintGallery.PrintPageForMainAttachment(out itsFinish);
                        break;

                    case Foton3ParametryDrukuClass.staleElementy.aktyPrawne:
                        PrintAktyPrawne.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.statystyki:
                        WzorceTabel.PrintStatistic.Print(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.spisTresci:
                        PrintSpisTresci.PrintPage(out itsFinish);
                        break;
                    case Foton3ParametryDrukuClass.staleElementy.wszystkieUwagi:
                        WzorceTabel.wszystkieUwagi.Print(out itsFinish);
                        break;
                    
                    case Foton3ParametryDrukuClass.staleElementy.listSpecificDateNextTest:
                        WzorceTabel.PrintNextTestData.Print(out itsFinish);
                        break;
                    // Covers informacjeDodatkowe, globalneInformacje, teoriaPomiarowa and
                    // legendaPomiarowa, which have no printer here. They are marked finished, so
                    // they are skipped, and the current page ends.
                    default:
                        pageFin = false;
                        itsFinish = true;
                        Console.WriteLine("Nieznany element wydruku: " + currentElement.ToString() + " !");
                        break;
                }

                // Saved before the increment, so the next pass sees a changed index and stamps the
                // new element's start page.
                previusIndexElement = PrintInstruction.parametry.currentElementIndex;

                if (itsFinish)
                {
                    PrintInstruction.parametry.currentElementIndex++;

                    // Ends the page so that measurement tables start on a new page when
                    // pageDivider is below 2.
                    if (parametry.currentElementIndex < ((Foton3ParametryDrukuClass)parametry).elementydoDruku.Count && ((Foton3ParametryDrukuClass)parametry).elementydoDruku[parametry.currentElementIndex] == Foton3ParametryDrukuClass.staleElementy.tabelePomiarowe
                        && ((Foton3ParametryDrukuClass)parametry).pageDivider < 2)
                    {
                        pageFin = false;
                    }

                    if (PrintInstruction.parametry.currentElementIndex >= ((Foton3ParametryDrukuClass)parametry).elementydoDruku.Count)
                    {
                        pageFin = false;
                    }

                    // The index was just incremented, so index - 1 is the element that finished.
                    // These six elements each close their page.
                    switch (((Foton3ParametryDrukuClass)parametry).elementydoDruku[parametry.currentElementIndex - 1])
                    {
                        case Foton3ParametryDrukuClass.staleElementy.spisTresci:
                        case Foton3ParametryDrukuClass.staleElementy.tabelePomiarowe:
                        case Foton3ParametryDrukuClass.staleElementy.aktyPrawne:
                        case Foton3ParametryDrukuClass.staleElementy.zalacznikiOgolne:
                        case Foton3ParametryDrukuClass.staleElementy.statystyki:
                        case Foton3ParametryDrukuClass.staleElementy.listSpecificDateNextTest:
                            pageFin = false;
                            break;                       
                    }
                }
                else
                {
                    // The page is full, so printing continues with the same element on the next
                    // page.
                    pageFin = false;
                }
            }
        }


        /// <summary>
        /// Resets the printers' state, disposes the base, and then also clears the lists of notes,
        /// next-test dates and the table of contents.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            resetAllSetting();
            base.Dispose(disposing);
            WzorceTabel.wszystkieUwagi.Clear();
            WzorceTabel.PrintNextTestData.Clear();
            PrintSpisTresci.Clear();
            GC.Collect();
        }
    }
}
