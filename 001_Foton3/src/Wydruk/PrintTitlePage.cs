/*
 * Lays out the title page of a protocol printout using the shared PrintInstruction page state, and
 * moves PrintInstruction.CursorY down after each block. The blocks are a logo strip, the wrapped
 * title beside the protocol number, client and executor boxes, the place of measurements beside a
 * four-row information grid, and a row of four installation checkboxes. Several blocks are first
 * called with a free height and then called again with a common height, so that boxes side by side
 * line up. Per-row grid heights pass through the static _lstRowHeight list, which is filled and
 * cleared within one PrintPage call. WrapText breaks the title into lines that fit half the print
 * width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Foton3.Wydruk
{
    public class PrintTitlePage
    {
        /// <summary>
        /// Prints the whole title page in one call, starting at the current CursorY, and always
        /// sets end to true, so no follow-on page comes from it. Most values returned by the
        /// PrintInstruction calls are added to CursorY as heights. In the installation block, the
        /// returned values are used as absolute Y positions instead.
        /// </summary>
        public static void PrintPage(out bool end)
        {
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Alignment = StringAlignment.Near;

            BraroRaTools.ConvertToPixelY(10);

            // The logo strip is 40 converted through ConvertToPixelY and spans the full print
            // width from the current cursor.
            int obszarObrazka = BraroRaTools.ConvertToPixelY(40);
            RectangleF rectangle = new RectangleF(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width,
                obszarObrazka);

            // The logo is loaded only when one is stored, and the Image is disposed right after
            // drawing because nothing else in this method keeps it.
            if (!Program.bazaDanych.userProgramSetting.LogoIsEmpty())
            {
                Image ImageLogo = Program.bazaDanych.userProgramSetting.LoadLogo();
                BraroRa.Wydruki.PrintInstruction.PrintProporionalImage(BraroRa.Wydruki.PrintInstruction.kartka.Graphics, ImageLogo, rectangle, true);

                ImageLogo.Dispose();
            }
            // The cursor moves past the strip plus 15 even when no logo is stored, so the title
            // starts at the same height with or without a logo.
            BraroRa.Wydruki.PrintInstruction.CursorY += rectangle.Height + 15;

            // One bold Arial 12 parameter object is used for the title and then reused for the
            // protocol number, so both print in the same font.
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter parametryTytulu = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            parametryTytulu.font = new Font("Arial", 12, FontStyle.Bold);
            parametryTytulu.text = Program.protokol.mainInformationData.TytulProtokolu;

            // The title is wrapped to half the print width and rejoined with a newline after every
            // line, the last one included, so it stays in the left half while the number goes in
            // the right half.
            var listStr = WrapText(parametryTytulu.text, BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2, parametryTytulu.font);
            parametryTytulu.text = "";
            foreach (string text in listStr)
            {
                parametryTytulu.text += listStr[listStr.IndexOf(text)] + "\n";
            }

            float text1 = BraroRa.Wydruki.PrintInstruction.PrintLabel(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                parametryTytulu,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty);

            // A manually entered protocol number takes precedence; when it is null or empty,
            // NumerProtokoluValue is printed instead.
            parametryTytulu.text = Program.protokol.mainInformationData.manualProtocolNumber;
            if (string.IsNullOrEmpty(parametryTytulu.text))
            {
                parametryTytulu.text = Program.protokol.mainInformationData.NumerProtokoluValue;
            }
            float text2 = BraroRa.Wydruki.PrintInstruction.PrintLabel(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                parametryTytulu,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty);

            // Both halves start at the same Y, so the cursor moves by the taller of the two
            // results plus 10 of spacing.
            if (text1 > text2)
            {
                BraroRa.Wydruki.PrintInstruction.CursorY += text1 + 10;
            }
            else
            {
                BraroRa.Wydruki.PrintInstruction.CursorY += text2 + 10;
            }
            // Label boxes take the Header1 colour scheme and value boxes the RegularText scheme;
            // each is half the print width wide.
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter lblPar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            lblPar.backgroundColor = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.backgroundColor;
            lblPar.font = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.font;
            lblPar.color = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.fontColor;
            lblPar.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2;

            BraroRa.Wydruki.PrintInstruction.PrintTextParameter txtPar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            txtPar.backgroundColor = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.RegularText.backgroundColor;
            txtPar.font = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.RegularText.font;
            txtPar.color = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.RegularText.fontColor;
            txtPar.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2;

            lblPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Client", "Client");
            txtPar.text = Program.protokol.mainInformationData.Wlasciciel;
            // First pass for client and executor: both calls use the left X, pass -1 as height and
            // true, and their results are only compared to find a common height for the second
            // pair of calls below.
            text1 = BraroRa.Wydruki.PrintInstruction.PrintLabelAndTextInBoxes(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                lblPar,
                txtPar,
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                -1,
                true);

            lblPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Executor", "Executor");
            txtPar.text = Registration2.GetFullInfo();
            text2 = BraroRa.Wydruki.PrintInstruction.PrintLabelAndTextInBoxes(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                lblPar,
                txtPar,
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                -1,
                true);

            // Both results are set to the larger one, so the client box and the executor box get
            // the same height; for example, 40 and 55 both become 55.
            if (text1 > text2)
            {
                text2 = text1;
            }
            else
            {
                text1 = text2;
            }

            lblPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Client", "Client");
            txtPar.text = Program.protokol.mainInformationData.Wlasciciel;
            // Second pass: the client box goes at the left edge and the executor box is shifted
            // right by half the width, each given the common height and false.
            text1 = BraroRa.Wydruki.PrintInstruction.PrintLabelAndTextInBoxes(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                lblPar,
                txtPar,
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                text1,
                false
                );
            lblPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Executor", "Executor");
            txtPar.text = Registration2.GetFullInfo();
            text2 = BraroRa.Wydruki.PrintInstruction.PrintLabelAndTextInBoxes(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + lblPar.width_pix,
                 BraroRa.Wydruki.PrintInstruction.CursorY,
                 lblPar,
                 txtPar,
                 BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2,
                 BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                 text2,
                 false);

            // The cursor advances by the value returned for the client box only; the executor box
            // shares the same row, so it adds nothing.
            BraroRa.Wydruki.PrintInstruction.CursorY += text1;

            // Miejsce przeprowadzenia pomiarów ///////////////////////////////////////////////////
            lblPar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            lblPar.backgroundColor = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.backgroundColor;
            lblPar.font = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.font;
            lblPar.color = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.fontColor;
            lblPar.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2;
            lblPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "PlaceOfMeasurements", "PlaceOfMeasurements");

            txtPar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            txtPar.backgroundColor = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.RegularText.backgroundColor;
            txtPar.font = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.RegularText.font;
            txtPar.color = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.RegularText.fontColor;
            txtPar.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2;

            txtPar.text = Program.protokol.mainInformationData.Obiekt;
            // The place-of-measurements box is first called with -1 and true, so that its result
            // can be compared with the information grid's height below.
            text1 = BraroRa.Wydruki.PrintInstruction.PrintLabelAndTextInBoxes(
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                lblPar,
                txtPar,
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                -1,
                true);

            // INformacje wstępne..
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter infLblPar = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            infLblPar.backgroundColor = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.backgroundColor;
            infLblPar.font = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.font;
            infLblPar.color = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.fontColor;
            infLblPar.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2;
            infLblPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Information", "Information");

            const int poleNazwa = 50;
            const int poleWartosc = 50;


            // Four rows of label/value pairs are built from parDane, a copy of txtPar whose
            // vertical alignment is set to Center.
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter[][] tabelka = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter[4][];

            BraroRa.Wydruki.PrintInstruction.PrintTextParameter parDane = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(txtPar);
            parDane.format.LineAlignment = StringAlignment.Center;
            
            tabelka[0] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter[2];
            tabelka[0][0] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "DateOfMeasurement", "DateOfMeasurement"));
            tabelka[0][1] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, Program.protokol.mainInformationData.DataPomiarow);

            tabelka[1] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter[2];
            tabelka[1][0] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "DateOfNextMeasurements", "DateOfNextMeasurements"));
            // When any element in the object tree has its own next test date, the cell shows a
            // localized text in place of the single protocol-wide date.
            if (Program.protokol.ObiectTree.AnyElementsHasIndywidualDataNextTest() == true)
            {
                tabelka[1][1] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "NextMeasurementDateInList", "NextMeasurementDateInList"));
            }
            else
            {
                tabelka[1][1] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, Program.protokol.mainInformationData.DataKolejnychPomiarow);
            }
            tabelka[2] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter[2];
            tabelka[2][0] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "TypeOfMeasurements", "TypeOfMeasurements"));
            tabelka[2][1] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, Program.protokol.mainInformationData.PrzyczynaPomiarow);

            tabelka[3] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter[2];
            tabelka[3][0] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Weather", "Weather"));
            tabelka[3][1] = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter(parDane, Program.protokol.mainInformationData.Pogoda);

            List<int> kolumnWidths = new List<int>(new int[] { poleNazwa, poleWartosc });
            // The grid is placed in the right half; its result is treated as the grid height and
            // compared with the place box result below.
            text2 = BraroRa.Wydruki.PrintInstruction.PrintGridText_CalculateHeight(kolumnWidths,
            tabelka, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
            BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + lblPar.width_pix, BraroRa.Wydruki.PrintInstruction.CursorY, infLblPar.width_pix);

            // Row heights are measured one by one into _lstRowHeight, which
            // PrintGridTextConstHeight receives below when the grid is stretched to the common
            // height.
            for (int i = 0; i < tabelka.Length; i++)
            {
                float rowHeight = BraroRa.Wydruki.PrintInstruction.PrintGridRow_CalculateHeight(kolumnWidths,
                    tabelka[i], BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                    BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + lblPar.width_pix, BraroRa.Wydruki.PrintInstruction.CursorY, infLblPar.width_pix);
                _lstRowHeight.Add(rowHeight);
            }

            // text1 becomes the taller of the place box and the grid; for example, 60 and 90 give
            // 90.
            if (text2 > text1)
            {
                text1 = text2;
            }

            // The information header is drawn at the top of the right half, and its height is
            // added so the left box spans the header plus the grid.
            float labelInformacji = BraroRa.Wydruki.PrintInstruction.PrintLabel(
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + lblPar.width_pix,
                BraroRa.Wydruki.PrintInstruction.CursorY, infLblPar,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                -1,
                infLblPar.backgroundColor);

            // The place-of-measurements box is now called with header height plus block height and
            // false, so both halves end on the same line.
            text1 = BraroRa.Wydruki.PrintInstruction.PrintLabelAndTextInBoxes(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                lblPar,
                txtPar,
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width / 2,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                text1 + labelInformacji,
                false);

            // The header is printed once more at the same spot, and its returned height is used to
            // place the grid directly below it.
            float tabelkaInformacji = BraroRa.Wydruki.PrintInstruction.PrintLabel(
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + lblPar.width_pix,
                BraroRa.Wydruki.PrintInstruction.CursorY, infLblPar,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                -1,
                infLblPar.backgroundColor);
            // The grid gets the left box's returned value minus the header height, laid out with
            // the stored row heights.
            BraroRa.Wydruki.PrintInstruction.PrintGridTextConstHeight(kolumnWidths,
                tabelka, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + lblPar.width_pix, BraroRa.Wydruki.PrintInstruction.CursorY + tabelkaInformacji,
                infLblPar.width_pix, text1 - tabelkaInformacji,
                _lstRowHeight);

            // Clearing is needed because the list is static: if it were left filled, the next
            // PrintPage call would append its four heights after the old ones.
            _lstRowHeight.Clear();
            BraroRa.Wydruki.PrintInstruction.CursorY += text1;
            // Instalacje /////////////////////////////////////////////////////////////////
            float offsetX = 0;

            // txtPar is reused as a full-width header bar with the Header1 font, while its colours
            // stay the RegularText ones set above. The background is passed separately from the
            // style cast to Foton3ParametryDrukuClass, which throws InvalidCastException if
            // parametry holds another type.
            txtPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Instalation", "Instalation");
            txtPar.format.Alignment = StringAlignment.Near;
            txtPar.font = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.Header1.font;
            txtPar.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width;
            
            // Here the returned value is used as the Y of the checkbox row rather than added to
            // CursorY.
            text1 = BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                txtPar,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                ((BraroRa.Wydruki.Foton3ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.backgroundColor
                , 0, 0, false);

            // Four equal checkbox cells span the width; with offsetX 0 and a width of 800, each
            // cell is 200 wide and they start at X, X+200, X+400 and X+600.
            float inslewidths = (BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width - offsetX * 2) / 4;
            float cursor = BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + offsetX;
            txtPar.font = BraroRa.Wydruki.PrintInstruction.parametry.schematKolorow.RegularText.font;

            txtPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation1", "labelInstalation1");
            BraroRa.Wydruki.PrintInstruction.PrintCheckBox(cursor, text1,
                txtPar, Program.protokol.mainInformationData.Instalacja1, inslewidths, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal);
            cursor += inslewidths;
            txtPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation2", "labelInstalation2");
            BraroRa.Wydruki.PrintInstruction.PrintCheckBox(cursor, text1,
                txtPar, Program.protokol.mainInformationData.Instalacja2, inslewidths, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal);
            cursor += inslewidths;
            txtPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation3", "labelInstalation3");
            BraroRa.Wydruki.PrintInstruction.PrintCheckBox(cursor, text1,
                txtPar, Program.protokol.mainInformationData.Instalacja3, inslewidths, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal);
            cursor += inslewidths;
            txtPar.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation4", "labelInstalation4");
            // Only the last checkbox's return is kept and becomes the new CursorY; the other three
            // returns are not used.
            text1 = BraroRa.Wydruki.PrintInstruction.PrintCheckBox(
                cursor,
                text1,
                txtPar,
                Program.protokol.mainInformationData.Instalacja4,
                inslewidths,
                BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal);

            BraroRa.Wydruki.PrintInstruction.CursorY = text1;
            end = true;
            return;
        }

        /// <summary>
        /// Static and shared by every PrintPage call; within a call, it holds the four grid row
        /// heights only between their measurement and the grid print.
        /// </summary>
        public static List<float> _lstRowHeight = new List<float>();

        /// <summary>
        /// Greedy word wrap: splits the text on single spaces, measures each word plus one trailing
        /// space with TextRenderer in the given font, and starts a new line when the running width
        /// passes pixels. Lines keep their trailing space, and a word wider than the limit is never
        /// split. If the first word alone exceeds the limit, an empty line comes first. Example
        /// with pixels 100 and words measuring 40, 50 and 30: the sums 40 and 90 fit, 120 does not,
        /// giving "w1 w2 " and "w3 ". A null text throws at Split.
        /// </summary>
        public static List<string> WrapText(string text, double pixels, Font font)
        {
            // StringSplitOptions.None keeps the empty items that repeated spaces produce, and each
            // of them is measured as a lone space.
            string[] originalLines = text.Split(new string[] { " " }, StringSplitOptions.None);

            List<string> wrappedLines = new List<string>();

            StringBuilder actualLine = new StringBuilder();
            double actualLength = 0;

            foreach (var item in originalLines)
            {
                int w = TextRenderer.MeasureText(item + " ", font).Width;
                actualLength += w;
                if (actualLength > pixels)
                {
                    wrappedLines.Add(actualLine.ToString());
                    actualLine.Clear();
                    // The new line starts with the width of the word that did not fit; that word
                    // is appended to it just below.
                    actualLength = w;
                }

                actualLine.Append(item).Append(' ');
            }

            // Adds the unfinished last line; an empty text still yields one line holding a single
            // space.
            if (actualLine.Length > 0)
                wrappedLines.Add(actualLine.ToString());

            return wrappedLines;
        }
    }
}
