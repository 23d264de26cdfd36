/*
 * Prints attachment images as a gallery that may run over several pages. PrintPage is called once
 * per page and returns false while more pages are needed. Between calls, state is kept in static
 * fields. On the first call it loads either the global attachments (id -1, chosen by flags) or the
 * element's attachments. It then moves the full-screen ones into a separate list. The other
 * attachments are drawn in a two-column grid with a label under each image; full-screen ones come
 * after them, one per page. Reset discards all state. PrintPageForMainAttachment prints a heading
 * and then the gallery of global attachments.
 */
using System.Collections.Generic;
using System.Drawing;
using Foton3.DastawcyDanych.Protocol;
using static Foton3.DastawcyDanych.Protocol.ProtocolZasoby;
using BraroRa.Wydruki;

namespace Foton3.Wydruk
{
    internal class PrintGallery
    {
        private static Font czcionkaSmall = new Font("Arial", 8);
        private static Font czcionkaMidle = new Font("Arial", 10);
        private static Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Attachments still to be printed in the grid; null together with fullScreenZalaczniki
        /// means nothing has been loaded yet.
        /// </summary>
        private static List<Zalacznik> zalaczniki = null;
        /// <summary>
        /// Attachments flagged fullScreen; each is printed on its own page after the grid is empty.
        /// </summary>
        private static List<Zalacznik> fullScreenZalaczniki = null;
        /// <summary>
        /// Position in zalaczniki of the next grid image; -1 when idle.
        /// </summary>
        private static int currentIndex = -1;
        /// <summary>
        /// Set once the full-screen list has been used up in the full-screen branch.
        /// </summary>
        private static bool fullIsDone = false;
        /// <summary>
        /// When true, the first full-screen image is pushed to a new page instead of being drawn
        /// under the content above it.
        /// </summary>
        private static bool forceNextPage = true;

        private static void LoadSwiadectwaWzorcowania()
        {
            // Creates the list only if needed, so certificates are appended to any global
            // attachments already loaded.
            if (zalaczniki == null) zalaczniki = new List<Zalacznik>();
            zalaczniki.AddRange(Program.protokol.Zasoby.GetSwiadectwaForObiekt(typSwiadectwa.swiadectwoWzorcowania));
        }

        private static void LoadUprawnieniaPomiarowe()
        {
            if (zalaczniki == null) zalaczniki = new List<Zalacznik>();
            zalaczniki.AddRange(Program.protokol.Zasoby.GetSwiadectwaForObiekt(typSwiadectwa.uprawnieniaPomiarowca));
        }

        /// <summary>
        /// Clears both lists and restores the initial flags, so the next PrintPage call loads
        /// attachments again.
        /// </summary>
        public static void Reset()
        {
            fullScreenZalaczniki?.Clear(); fullScreenZalaczniki = null;
            zalaczniki?.Clear(); zalaczniki = null;
            currentIndex = -1;
            fullIsDone = false;
            forceNextPage = true;
        }

        public static bool PrintPage(long idElement)
        {
            // We must load all graphics for current element
            if (zalaczniki == null && fullScreenZalaczniki == null)
            {
                // Load attachment
                if (idElement == -1)
                {
                    // Each flag bit in zalacznikiGlobalneDoDruku adds one source. Global
                    // attachments are assigned first, and certificates and permissions are
                    // appended to them.
                    if ((((Foton3ParametryDrukuClass)PrintInstruction.parametry).zalacznikiGlobalneDoDruku & Foton3ParametryDrukuClass.enumTypZalacznikowGlobalnych.globalneZalaczniki) > 0)
                        zalaczniki = Program.protokol.Zasoby.GetZalacznikiForObiekt(idElement, false);
                    if ((((Foton3ParametryDrukuClass)PrintInstruction.parametry).zalacznikiGlobalneDoDruku & Foton3ParametryDrukuClass.enumTypZalacznikowGlobalnych.swiadectwoWzorcowania) > 0)
                        LoadSwiadectwaWzorcowania();
                    if ((((Foton3ParametryDrukuClass)PrintInstruction.parametry).zalacznikiGlobalneDoDruku & Foton3ParametryDrukuClass.enumTypZalacznikowGlobalnych.uprawnieniaPomiarowca) > 0)
                        LoadUprawnieniaPomiarowe();
                }
                else
                {
                    // When attachments from resources are switched off for elements, the call ends
                    // at once and nothing is printed.
                    if (((Foton3ParametryDrukuClass)PrintInstruction.parametry).protokoly.printZalacznikiZZasobow)
                        zalaczniki = Program.protokol.Zasoby.GetZalacznikiForObiekt(idElement, false);
                    else
                    {
                        currentIndex = -1;
                        return true;
                    }
                }

                // Full screen
                fullScreenZalaczniki = new List<Zalacznik>();
                // Full-screen entries are first collected and then removed in a second loop,
                // because removing them inside the foreach over the same list would break the
                // enumeration.
                foreach (Zalacznik z in zalaczniki)
                {
                    if (z.fullScreen)
                        fullScreenZalaczniki.Add(z);
                }
                foreach (Zalacznik z in fullScreenZalaczniki)
                    zalaczniki.Remove(z);

                // A page jump is forced only when the current room has tests and no grid images
                // exist, so that full-screen images then start on a fresh page.
                forceNextPage = (PrintProtocolTable.pomieszczenie?.HasTests ?? false) && zalaczniki.Count == 0;

                currentIndex = 0;
                fullIsDone = false;
            }
            if (zalaczniki == null && fullScreenZalaczniki == null)
            {
                currentIndex = -1;
                return true;
            }

            // Normal pictures
            if (!fullIsDone)
            {
                // Grid is empty, so only full-screen images can remain.
                if (zalaczniki.Count == 0)
                {
                    // Moving the cursor to the bottom and returning false ends this page; the next
                    // call finds forceNextPage false and prints.
                    if (fullScreenZalaczniki.Count > 0 && forceNextPage)
                    {
                        PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Bottom;
                        forceNextPage = false;
                        return false;
                    }
                    // Returns true while more full-screen images remain, so each one gets its own
                    // page.
                    if (PrintFullScreenZalaczniki())
                        return false;

                    // Everything is printed: the state is cleared and true tells the caller this
                    // element is finished.
                    forceNextPage = true;
                    zalaczniki = null;
                    fullScreenZalaczniki = null;
                    currentIndex = 0;
                    fullIsDone = true;
                    return true;
                }

                #region Nie wydarukuj jeśli nie można wyprintowania dużej paczki w podanym miejscu
                // Up to two images are held back when less than half the page is left. For
                // example, with a height of 1000, a bottom of 1100 and the cursor at 700, only 400
                // remain, so the page ends.
                if (zalaczniki.Count < 3 && PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Height / 2)
                {
                    return false;
                }

                // Three or more images are held back when the cursor is within 600 units of the
                // bottom.
                if (zalaczniki.Count > 2 && PrintInstruction.CursorY > PrintInstruction.obszarZadruku.Bottom - 600)
                {
                    return false;
                }
                #endregion

                // Each cell is a quarter of the remaining height and half the width. For example,
                // 800 units left gives 200-unit-high cells, at most four rows in that space.
                float imageHeight = (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY) / 4;
                float imageWith = PrintInstruction.obszarZadruku.Width / 2;

                PrintInstruction.PrintTextParameter labelParams = new PrintInstruction.PrintTextParameter();
                labelParams.width_pix = imageWith;
                labelParams.format.Alignment = (StringAlignment.Center);
                labelParams.format.LineAlignment = StringAlignment.Center;

                int column = 0; // column
                float labelHeight = 0.0f;
                // Up to six cells per call. column alternates 0 and 1, so at most three rows are
                // drawn on one page.
                for (int row = 0; row < 6; row++)
                {
                    float newx = imageWith * column;

                    RectangleF rectangle = new RectangleF(PrintInstruction.obszarZadruku.X + newx, PrintInstruction.CursorY, imageWith, imageHeight);

                    #region Oblicz kolejny rząd
                    // Oblicz wysokość opisu kolejnego rzędu
                    labelParams.text = zalaczniki[currentIndex].description;
                    float curLableHeight = PrintInstruction.PrintTextHeight(rectangle.X, labelParams, PrintInstruction.BorderTyp.Empty);

                    // At the start of a row, labelHeight becomes the taller of this label and the
                    // next one, so both cells reserve the same label space.
                    if (column == 0)
                    {
                        // Pobieranie najbardziej wysuniętego rzędu
                        if (labelHeight < curLableHeight)
                            labelHeight = curLableHeight;
                        // Wiedząc, że wiem ile trzeba przebić w prawo żeby mieć tą informację wysokości dodaje ich wysokość do labelHeight

                        // sprawdzenie czy jeść nastepny obiekt
                        if (zalaczniki.Count - currentIndex > 1)
                        {
                            PrintInstruction.PrintTextParameter labelParams2 = new PrintInstruction.PrintTextParameter();
                            labelParams2.width_pix = imageWith;
                            labelParams2.format.Alignment = StringAlignment.Center;
                            labelParams2.format.LineAlignment = StringAlignment.Center;
                            labelParams2.text = zalaczniki[currentIndex + 1].description;
                            curLableHeight = PrintInstruction.PrintTextHeight(rectangle.X + imageWith, labelParams2, PrintInstruction.BorderTyp.Empty);
                            if (labelHeight < curLableHeight)
                                labelHeight = curLableHeight;
                        }                        
                    }

                    // If the row and its label would pass the bottom, the call stops with false.
                    // Images already drawn stay on the page, and currentIndex still points to the
                    // next one.
                    if (PrintInstruction.CursorY + imageHeight + labelHeight > PrintInstruction.obszarZadruku.Bottom + 1)
                    {
                        return false; // nie dodawaj do paczki nowego wiersza bo nie wyprintujesz go na tej stronie.
                    }
                    #endregion

                    // The image is inset by 10 on every side inside its cell.
                    RectangleF rectangle2 = rectangle;
                    rectangle2.Offset(10, 10);
                    rectangle2.Width -= 20;
                    rectangle2.Height -= 20;

                    // Konwersja wektorowego
                    if (zalaczniki[currentIndex].typ == optionsEnum.ProjectSS2)
                    {
                        zalaczniki[currentIndex].value = Program.protokol.Zasoby.ZalacznikExtractFromSS2ToImage((byte[])zalaczniki[currentIndex].value);
                        zalaczniki[currentIndex].typ = optionsEnum.Image;
                    }

                    // Wydrukowanie zdjęcia
                    PrintInstruction.PrintProporionalImage(
                            PrintInstruction.kartka.Graphics,
                            (Image)zalaczniki[currentIndex].value,
                            rectangle2, true
                        );

                    // wydrukowanie opisu dolnego rzędy
                    PrintInstruction.PrintTextParameter labelParamsPrint = new PrintInstruction.PrintTextParameter();
                    labelParamsPrint.width_pix = imageWith;
                    labelParamsPrint.format.Alignment = (StringAlignment.Center);
                    labelParamsPrint.format.LineAlignment = StringAlignment.Center;
                    labelParamsPrint.text = zalaczniki[currentIndex].description;                    
                    PrintInstruction.PrintText(rectangle.X, rectangle.Bottom, labelParamsPrint, PrintInstruction.BorderTyp.Empty, curLableHeight);

                    // Dodanie tekstu opisu pod pozostałe wiersze
                    if (column == 1)
                    {
                        // After the second column the cursor moves below the image and the tallest
                        // label; column is set to -1 so the increment below brings it back to 0.
                        PrintInstruction.CursorY = rectangle.Bottom + labelHeight;
                        labelHeight = 0.0f;
                        column = -1;
                    }

                    // kolejny obiekt
                    currentIndex++;
                    column++;
                    // After the last image the cursor is placed below the last cell, which also
                    // covers an odd count ending in the left column. The list is then cleared.
                    if (currentIndex >= zalaczniki.Count)
                    {
                        PrintInstruction.CursorY = System.Math.Max(PrintInstruction.CursorY, rectangle.Bottom + labelHeight);
                        zalaczniki.Clear();
                        break;
                    }
                }
            }

            // Full screen
            if (zalaczniki.Count > 0 || fullScreenZalaczniki.Count > 0)
            {
                PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Bottom;
                return false;
            }
            else
            {
                // Nothing is left: both lists are released and the flags are reset for the next
                // element.
                zalaczniki.Clear();
                zalaczniki = null;
                fullScreenZalaczniki.Clear();
                fullScreenZalaczniki = null;
                currentIndex = -1;
                forceNextPage = true;
                return true;
            }
        }

        //return true if it is not done
        private static bool PrintFullScreenZalaczniki()
        {
            // Prints only the first entry that has an image value, filling the space left below
            // the cursor. It then removes that entry and reports whether any entries remain.
            // Entries without an image are skipped but not removed, and if none can be printed it
            // returns false.
            for (int i = 0; i < fullScreenZalaczniki.Count; i++)
            {
                // Konwersja wektorowego
                if (fullScreenZalaczniki[i].typ == optionsEnum.ProjectSS2)
                {
                    fullScreenZalaczniki[i].value = Program.protokol.Zasoby.ZalacznikExtractFromSS2ToImage((byte[])fullScreenZalaczniki[i].value);
                    fullScreenZalaczniki[i].typ = optionsEnum.Image;
                }

                if (fullScreenZalaczniki[i].value != null && fullScreenZalaczniki[i].typ == optionsEnum.Image)
                {
                    PrintInstruction.PrintTextParameter labelParams = new PrintInstruction.PrintTextParameter();
                    labelParams.width_pix = PrintInstruction.obszarZadruku.Width;
                    labelParams.format.Alignment = StringAlignment.Center;
                    labelParams.format.LineAlignment = StringAlignment.Center;
                    labelParams.text = fullScreenZalaczniki[i].description;

                    RectangleF rectangle = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                        PrintInstruction.obszarZadruku.Width, PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY);

                    float labelHeight = PrintInstruction.PrintTextHeight(rectangle.X, labelParams, PrintInstruction.BorderTyp.Empty);

                    // Space for the label is taken off the bottom so the caption fits under the
                    // image.
                    rectangle.Height -= labelHeight;

                    RectangleF rectangle2 = rectangle;
                    rectangle2.Offset(10, 10);
                    rectangle2.Width -= 20;
                    rectangle2.Height -= 20;

                    // Wydrukowanie zdjęcia
                    PrintInstruction.PrintProporionalImage(
                            PrintInstruction.kartka.Graphics,
                            (Image)fullScreenZalaczniki[i].value,
                            rectangle2, true
                        );

                    PrintInstruction.CursorY = PrintInstruction.PrintText(rectangle.X, rectangle.Bottom, labelParams, PrintInstruction.BorderTyp.Empty);
                    fullScreenZalaczniki.RemoveAt(i);
                    return fullScreenZalaczniki.Count > 0;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the smaller of the width and height ratios as the scale prop. It returns true when
        /// the area height is below imgHeight*(1-prop). For example, an area 800 wide and 500 high
        /// with a 1600x1000 image gives prop 0.5 and a value of 500, so it returns false.
        /// </summary>
        private static bool CheckIfImageFitsOnCurrentPage(RectangleF obszarObrazkaZRamka, float imgWidth, float imgHeight)
        {
            // sprawdzenie niewizualnie
            float Xproportion = (PrintInstruction.obszarZadruku.Width) / (float)imgWidth;
            float Yproportion = (obszarObrazkaZRamka.Height) / (float)imgHeight;

            //sprawdzenie czy nalezy wziąc a szusokosc czy wysokość
            //sprawdzenie czy obiekt po naniesniu proporcji zmiesci sie w kartce

            float prop = (Xproportion < Yproportion) ? Xproportion : Yproportion;
            float newObiktHeight = imgHeight - imgHeight * prop;

            return obszarObrazkaZRamka.Height < newObiktHeight;
        }

        /// <summary>
        /// Prints the general-attachments heading in the Header1 style and adds 10 units of
        /// spacing. end is what PrintPage(-1) returns, so it is true only when every global
        /// attachment has been printed.
        /// </summary>
        public static void PrintPageForMainAttachment(out bool end)
        {
            PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter();
            p.text = PrintInstruction.printLang.ReadString("Print", "zalacznikiOgolne", "zalacznikiOgolne");
            p.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            p.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
            var stredjt = new StringFormat();
            stredjt.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            stredjt.LineAlignment = StringAlignment.Near;

            p.format = stredjt;
            p.width_pix = PrintInstruction.obszarZadruku.Width;

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
            PrintInstruction.CursorY += 10;
            end = PrintPage(-1);
        }
    }
}
