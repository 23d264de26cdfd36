/*
 * Draws the content of printed pages onto the Graphics of the page event held in the static field
 * kartka: text blocks, labels, checkboxes, borders, lines, proportional images, percentage grids
 * and DataGridView-style data tables. Callers set kartka, and parametry for real printing and
 * image output, before drawing. PrintPaper or PrintFoot call SetPageSettings, which computes
 * obszarZadruku, the printable rectangle that default widths and the page-bottom check for table
 * rows rely on. Most drawing methods take a start position and return the Y coordinate under what
 * they drew, so calls can be chained down the page. Table printing scales column minimum widths to
 * a requested width and reports the last row that fit, so the next page can continue from there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using BraroRa.Controls;
using System.Drawing.Printing;


namespace BraroRa.Wydruki
{
    /// <summary>
    /// The methods share page state through the static fields below instead of passing it around,
    /// so drawing calls for one page must follow the setup of that page's fields.
    /// </summary>
    public static class PrintInstruction
    {
        #region public class
        /// <summary>
        /// One piece of text with its font, colours, wrapping width and StringFormat, passed to the
        /// drawing methods. The fields are mutable and some methods change them: PrintCheckBox sets
        /// the format's alignments and PrintGridRow overwrites width_pix.
        /// </summary>
        public class PrintTextParameter
        {
            public PrintTextParameter() { }

            /// <summary>
            /// Copies every field, but the Font is shared by reference while the StringFormat is
            /// rebuilt from the original's. Alignment changes made on the copy therefore do not
            /// reach the original.
            /// </summary>
            public PrintTextParameter(PrintTextParameter orginal) : this()
            {
                this.text = orginal.text;
                this.font = orginal.font;
                this.color = orginal.color;
                this.backgroundColor = orginal.backgroundColor;
                this.width_pix = orginal.width_pix;
                this.format = new StringFormat(orginal.format);
                this.angle = orginal.angle;
                this.padding = orginal.padding;
            }

            /// <summary>
            /// Same as the copy constructor, except that the text is replaced, so a layout can be
            /// reused for another string.
            /// </summary>
            public PrintTextParameter(PrintTextParameter orginal, string newText) : this(orginal)
            {
                this.text = newText;
            }

            /// <summary>
            /// PrintLabel only checks whether this is non-zero; any non-zero value rotates by -90
            /// degrees, whatever the number.
            /// </summary>
            internal int angle;
            internal Padding padding;
            internal string text = "";
            internal Font font = new Font("Arial", 8);
            internal Color color = Color.Black;
            internal Color backgroundColor = Color.White;
            /// <summary>
            /// Read from obszarZadruku when the object is created. A parameter made before
            /// SetPageSettings has run gets the width of the default all-zero rectangle, which is
            /// 0.
            /// </summary>
            internal float width_pix = obszarZadruku.Width;
            internal StringFormat format = new StringFormat();

        }

        /// <summary>
        /// PrintBorder and PrintLine have no case for Empty, so it draws nothing. Soft uses a
        /// 0.5-wide pen and Normal the default pen. Telbetor3D draws an outline with a shadow and
        /// also adds 10 units of inner padding in the text methods.
        /// </summary>
        public enum BorderTyp
        {
            Empty = 0,
            Soft = 1,
            Normal = 2,
            Telbetor3D = 3
        }
        #endregion



        #region internal fields
        /// <summary>
        /// The event of the page being printed; every drawing call targets its Graphics and
        /// PageSettings, so it must be replaced for each page.
        /// </summary>
        internal static PrintPageEventArgs kartka;
        /// <summary>
        /// Printer settings: the hard margins are read in SetPageSettings and the black-and-white
        /// flag in the image methods.
        /// </summary>
        internal static ParametryDrukuClass parametry;
        /// <summary>
        /// Printable rectangle computed by SetPageSettings, with the footer band already removed;
        /// PrintRows stops at its Bottom.
        /// </summary>
        internal static RectangleF obszarZadruku;
        /// <summary>
        /// Reset to the top of the printable area by SetPageSettings, before the printer
        /// hard-margin shift is applied.
        /// </summary>
        internal static float CursorY;
        internal static int pageNumber;
        /// <summary>
        /// Language source for the localized label in the footer text of PrintFoot.
        /// </summary>
        internal static Lang printLang;


        /// <summary>
        /// Fonts, colours and formats used by PrintStaticHeader and PrintRows for the table header
        /// and body.
        /// </summary>
        internal static classTableStyle staticTableStyle = new classTableStyle();



        /// <summary>
        /// When left Empty, the 3D shadow is lightened from the colour passed to PrintBorder
        /// instead.
        /// </summary>
        internal static Color colorBorder = Color.Empty; //kolor ramki dla ramki 3D.
        /// <summary>
        /// Holds the bitmap last decoded by ByteArrayToImage. PrintRows disposes it after drawing
        /// an image cell; what gets drawn is the independent copy that ByteArrayToImage returns.
        /// </summary>
        internal static Bitmap podpisBitmap;

        /// <summary>
        /// Footer height, converted with BraroRaTools.ConvertToPixelY; it is taken off the
        /// printable height and used as the height of the footer text rectangles.
        /// </summary>
        internal static int FootHeight = 10;
        static Font FooterFont = new Font("Arial", 8);

        /// <summary>
        /// Glyphs that PrintCheckBox prints for a checked and an unchecked box; the static
        /// constructor can replace them.
        /// </summary>
        internal static string trueChar = "☑";
        internal static string falseChar = "☐";

        /// <summary>
        /// On an operating system whose major version is below 6 the checkbox glyphs are swapped
        /// for the alternatives assigned below.
        /// </summary>
        static PrintInstruction()
        {
            if (Environment.OSVersion.Version.Major < 6)
            {
                trueChar = "■";
                falseChar = "□";
            }
        }
        #endregion



        #region internal method
        /// <summary>
        /// Identity details shown in the PrintFoot footer. adress must not be null, because
        /// PrintFoot calls Replace on it; a null value ends in the logged exception and no footer
        /// text.
        /// </summary>
        internal static string userName { get; set; }
        internal static string adress { get; set; }
        internal static string phoneNumbe { get; set; }
        internal static string email { get; set; }
        internal static string city { get; set; }
        internal static string zipCode { get; set; }
        #endregion


        #region internal method

        /// <summary>
        /// Converts a percentage of the printable width into drawing units, clamped to 0..100. For
        /// example, 25 with a width of 600 gives 150, -5 gives 0 and 120 gives the full 600.
        /// </summary>
        internal static float PercentObszarZadrukuWidth(float procent)
        {
            if (procent <= 0)
                return 0;
            if (procent >= 100)
                return obszarZadruku.Width;
            return obszarZadruku.Width * procent / 100;
        }

        /// <summary>
        /// Measures on a throw-away 10x10 bitmap at 100 DPI, so it needs no page Graphics and can
        /// run before kartka is set. At that resolution one pixel is one hundredth of an inch, the
        /// same unit PageSettings uses for paper sizes and margins. Callers pass the wrap width
        /// with a height of 0 and read the resulting Height.
        /// </summary>
        internal static SizeF TextSize(string text, Font czcionak, SizeF boxSize, StringFormat format)
        {
            using (Bitmap bitmap = new Bitmap(10, 10))
            {
                bitmap.SetResolution(100, 100);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    return graphics.MeasureString(text, czcionak, boxSize, format);
                }
            }
        }

        /// <summary>
        /// Sets up the page area, draws a rule along the top of the footer band and prints the page
        /// number right-aligned, 50 units in from the right edge. An exception is logged and
        /// swallowed, so the page carries on without a footer.
        /// </summary>
        internal static void PrintPaper(bool preview, string pageNumber, Color? color = null)
        {
            try
            {
                color = color ?? Color.Black;
                SetPageSettings(preview);


                // obszarZadruku.Bottom is now the top of the footer band, because SetPageSettings
                // has already taken FootHeight off the height.
                kartka.Graphics.DrawLine(new Pen(color.Value), obszarZadruku.X , obszarZadruku.Bottom, obszarZadruku.Right, obszarZadruku.Bottom);

                SizeF szerokoscStringaPageNumber = kartka.Graphics.MeasureString(pageNumber, FooterFont, 0);
                // The rectangle is exactly as wide as the measured number and ends 50 units before
                // the right edge of the printable area. Its height is the footer band.
                RectangleF PageNumberRectangle = new RectangleF(obszarZadruku.Right - szerokoscStringaPageNumber.Width - 50, obszarZadruku.Bottom, szerokoscStringaPageNumber.Width, BraroRaTools.ConvertToPixelY(FootHeight));
                StringFormat PageNumberFormat = new StringFormat();
                PageNumberFormat.Alignment = StringAlignment.Far;

                kartka.Graphics.DrawString(pageNumber, FooterFont, new System.Drawing.SolidBrush(Color.Black), PageNumberRectangle, PageNumberFormat);


            }
            catch (Exception ex)
            {
                Logger.LogError("PrintPaper.exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Computes obszarZadruku for the current page. In landscape it is built by hand with the
        /// axes swapped: X is the top margin, Y the left margin, width is paper height minus the
        /// top and bottom margins, and height is paper width minus the left and right margins. For
        /// a 827x1169 paper with all margins 100 that gives (100, 100, 969, 627). In portrait,
        /// MarginBounds is used directly.
        /// </summary>
        internal static void SetPageSettings(bool preview)
        {
            if (kartka.PageSettings.Landscape)
            {

                obszarZadruku = new System.Drawing.RectangleF(kartka.PageSettings.Margins.Top, kartka.PageSettings.Margins.Left, kartka.PageSettings.PaperSize.Height - kartka.PageSettings.Margins.Bottom - kartka.PageSettings.Margins.Top, kartka.PageSettings.PaperSize.Width - kartka.PageSettings.Margins.Right - kartka.PageSettings.Margins.Left);
            }
            else
            {
                obszarZadruku = kartka.MarginBounds;
            }
            // Reserves the footer band at the bottom, so body content and the PrintRows page check
            // stop above the footer rule.
            obszarZadruku.Height -= BraroRaTools.ConvertToPixelY(FootHeight);
            CursorY = obszarZadruku.Y;

            // For real printing the area is moved left and up by the printer's hard margins, so
            // that content lands at the same physical place as in preview. Width and height are
            // then trimmed by a few units, more in landscape (4 and 2) than in portrait (2 and 1).
            if (!preview)
            {

                obszarZadruku.X -= parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginX;
                obszarZadruku.Y -= parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginY;
                if (kartka.PageSettings.Landscape)
                {
                    obszarZadruku.Width -= 4;
                    obszarZadruku.Height -= 2;
                }
                else

                {
                    obszarZadruku.Width -= 2;
                    obszarZadruku.Height -= 1;
                }

                // Clamps the origin at 0 when a hard margin is larger than the page margin.
                if (obszarZadruku.X < 0)
                    obszarZadruku.X = 0;
                if (obszarZadruku.Y < 0)
                    obszarZadruku.Y = 0;
            }
        }
        /// <summary>
        /// Like PrintPaper, but the page number sits flush with the right edge. To its left, a dark
        /// grey line shows the product name and version, a localized label and the user's contact
        /// details. Exceptions are logged and swallowed.
        /// </summary>
        internal static void PrintFoot(bool preview, string pageNumber, Color? color = null)
        {
            try
            {
                color = color ?? Color.Black;
                SetPageSettings(preview);

                kartka.Graphics.DrawLine(new Pen(color.Value), obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Right, obszarZadruku.Bottom);

                SizeF szerokoscStringaPageNumber = kartka.Graphics.MeasureString(pageNumber, FooterFont, 0);
                RectangleF PageNumberRectangle = new RectangleF(obszarZadruku.Right - szerokoscStringaPageNumber.Width, obszarZadruku.Bottom, szerokoscStringaPageNumber.Width, BraroRaTools.ConvertToPixelY(FootHeight));
                StringFormat PageNumberFormat = new StringFormat();
                PageNumberFormat.Alignment = StringAlignment.Far;

                kartka.Graphics.DrawString(pageNumber, FooterFont, new SolidBrush(Color.Black), PageNumberRectangle, PageNumberFormat);

                // The left text rectangle stops 20 units before the page number, so the two footer
                // texts do not overlap. For a 700-wide area and a 30-wide number it is 650 wide.
                PageNumberRectangle = new RectangleF(obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Width - szerokoscStringaPageNumber.Width - 20, BraroRaTools.ConvertToPixelY(FootHeight));
                PageNumberFormat.Alignment = StringAlignment.Near;

                // Newlines in the address are replaced with spaces to keep the whole footer on one
                // line.
                kartka.Graphics.DrawString(Application.ProductName + " v" + Application.ProductVersion +
                    " - " +
                    printLang.ReadString("Print", "RegisterFor", "RegisteFor") + " " + userName + " " + city + " " + zipCode + " " + adress.Replace('\n', ' ') + "; " + phoneNumbe + "; " + email, FooterFont, new System.Drawing.SolidBrush(Color.DarkGray), PageNumberRectangle, PageNumberFormat);

            }
            catch (Exception ex)
            {
                Logger.LogError("PrintFoot.exception: " + ex.Message);
            }
        }
        /// <summary>
        /// Shortcut that draws the border in black.
        /// </summary>
        internal static void PrintBorder(RectangleF obszar, BorderTyp typ)
        {
            PrintBorder(obszar, typ, Color.Black);

        }
        /// <summary>
        /// Draws the frame for the given style; Empty has no case, so nothing is drawn. The
        /// rectangle is a value copy, so resizing it here does not affect the caller.
        /// </summary>
        internal static void PrintBorder(RectangleF obszar, BorderTyp typ, Color color)
        {
            switch (typ)
            {
                case BorderTyp.Soft:
                    kartka.Graphics.DrawRectangle(new Pen(color, (float)0.5), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    break;
                case BorderTyp.Normal:
                    kartka.Graphics.DrawRectangle(new Pen(color), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    break;
                case BorderTyp.Telbetor3D:

                    // Telbetor3D: the outline is shrunk by 6, then grown by 3 to place 5-wide
                    // shadow lines along the bottom and right, starting 6 units in. Example for
                    // (0,0,100,50): the outline is (0,0,94,44), the bottom shadow runs at y=47
                    // from x=6 to 97, and the right shadow at x=97 from y=6 to 47.
                    obszar.Width = obszar.Width - 6;
                    obszar.Height = obszar.Height - 6;
                    kartka.Graphics.DrawRectangle(new Pen(color), obszar.X, obszar.Y, obszar.Width, obszar.Height);

                    // The shadow is the 3D colour, or the border colour when colorBorder is Empty,
                    // lightened by a factor of 1.5.
                    color = ControlPaint.Light(colorBorder.IsEmpty ? color : colorBorder, 1.5f);

                    obszar.Width = obszar.Width + 3;
                    obszar.Height = obszar.Height + 3;
                    //Dolny
                    kartka.Graphics.DrawLine(new Pen(color, 5.0f), obszar.X + 6, obszar.Bottom, obszar.Right, obszar.Bottom);

                    //Prawy
                    kartka.Graphics.DrawLine(new Pen(color, 5.0f), obszar.Right, obszar.Y + 6, obszar.Right, obszar.Bottom);

                    break;
            }
        }
        #region LineMethod
        /// <summary>
        /// Line running down from (x, y) for the given height, expressed as a rectangle of zero
        /// width; PrintLineW does the same across for a width.
        /// </summary>
        internal static void PrintLineH(float x, float y, float height, BorderTyp typ = BorderTyp.Normal)
        {
            PrintLine(new RectangleF(x, y, 0, height), typ, Color.Black);
        }
        internal static void PrintLineW(float x, float y, float width, BorderTyp typ = BorderTyp.Normal)
        {

            PrintLine(new RectangleF(x, y, width, 0), typ, Color.Black);
        }
        internal static void PrintLineH(float x, float y, float height, BorderTyp typ, Color kolor)
        {
            PrintLine(new RectangleF(x, y, 0, height), typ, kolor);
        }
        internal static void PrintLineW(float x, float y, float width, BorderTyp typ, Color kolor)
        {

            PrintLine(new RectangleF(x, y, width, 0), typ, kolor);
        }
        internal static void PrintLine(RectangleF obszar, BorderTyp typ)
        {
            PrintLine(obszar, typ, Color.Black);
        }
        /// <summary>
        /// Draws from (X, Y) to (X+Width, Y+Height), so a zero width or height gives a straight
        /// vertical or horizontal line. Telbetor3D draws the same as Normal, and Empty draws
        /// nothing.
        /// </summary>
        internal static void PrintLine(RectangleF obszar, BorderTyp typ, Color kolor)
        {

            switch (typ)
            {
                case BorderTyp.Soft:
                    kartka.Graphics.DrawLine(new Pen(kolor, (float)0.5), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
                    break;
                case BorderTyp.Normal:
                    kartka.Graphics.DrawLine(new Pen(kolor), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
                    break;
                case BorderTyp.Telbetor3D:
                    kartka.Graphics.DrawLine(new Pen(kolor), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Builds a closed path of straight edges and quarter arcs, each arc in a square of side
        /// 2*radius, going clockwise from the top-right corner. The path is drawn with the caller's
        /// pen and then disposed; the pen stays the caller's.
        /// </summary>
        internal static void RoundRectangle(Pen pen, float x, float y, float width, float height, float radius)
        {
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2),
                radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            kartka.Graphics.DrawPath(pen, gp);

            gp.Dispose();
        }


        ///<summary>
        /// Funkcja zwraca ile znaków na podana maksymalna wysokosc
        /// </summary>
        internal static void MeasureTextCharacterCount(float maximumHeight, PrintTextParameter parametry, BorderTyp border, float customPadding, out int characterCount)
        {

            // Reports how many characters of the text fit in a box of the parameter's width and
            // the given height, after padding is removed on both sides. Example: customPadding 2
            // with Telbetor3D gives (2+10)*2 = 24 taken off both dimensions. Measurement uses the
            // page Graphics, so kartka must be set.
            float padding = customPadding;
            if (border == BorderTyp.Telbetor3D)
                padding += 10;

            padding *= 2;

            SizeF boxSize = new SizeF(parametry.width_pix, maximumHeight);
            boxSize.Height -= padding;
            boxSize.Width -= padding;

            int linesFilled;

            // characterCount is filled by MeasureString through the out parameter; the line count
            // is not returned to the caller.
            kartka.Graphics.MeasureString(parametry.text, parametry.font, boxSize, parametry.format, out characterCount, out linesFilled);
        }

        /// <summary>
        /// Stacks the items vertically inside one box and returns the Y under the box. Each item is
        /// wrapped at its width_pix minus padding on both sides. A minimum height applies to the
        /// item itself only when there is a single item, and always to the box as a whole.
        /// </summary>
        internal static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, Color backgroundColor, float minimumHeight, float customPadding, bool useHtml = false)
        {
            float padding = customPadding;
            if (border == BorderTyp.Telbetor3D)
                padding += 10;

            // Content is moved in by the padding on the top and left; the border later uses the
            // original startX and startY.
            float yPosition = startY + padding;
            startX += padding;
            float maxWidth = 0;

            for (int i = 0; i < parametry.Count; i++)
            {
                //Wstepnie
                float width_pix = parametry[i].width_pix - (padding * 2);
                // The widest item sets the border width, so narrower items leave a gap inside the
                // frame.
                if (width_pix > maxWidth)
                    maxWidth = width_pix;

                float textHeight = TextSize(parametry[i].text, parametry[i].font, new SizeF(width_pix, 0), parametry[i].format).Height;

                // With a single item the minimum height stretches the item itself, so its
                // background fill covers the whole minimum.
                if (parametry.Count == 1 && minimumHeight > textHeight)
                    textHeight = minimumHeight;

                RectangleF itemRectangle = new RectangleF(startX, yPosition, width_pix, textHeight);
                kartka.Graphics.FillRectangle(new System.Drawing.SolidBrush(backgroundColor), itemRectangle);
                // The rich-text path renders the text with a LabelWithSubOrSuperscript control
                // onto a bitmap at its preferred size, then scales it to the item height, keeping
                // the aspect ratio. Example: a 200x20 preferred size in a 30-high item is drawn
                // 300x30. The control's background is white whatever backgroundColor was passed.
                if (useHtml == true)
                {
                    LabelWithSubOrSuperscript label = new LabelWithSubOrSuperscript() 
                    {
                        TextAlign = ContentAlignment.MiddleLeft,
                        Font = parametry[i].font,
                        Text = parametry[i].text,
                        ForeColor = parametry[i].color, 
                        BackColor = Color.White
                    };

                    System.Drawing.Size size = label.GetPreferredSize(Size.Truncate(itemRectangle.Size));
                    Bitmap bmp = new Bitmap(size.Width, size.Height);

                    label.DrawToBitmap(bmp, new Rectangle(0, 0, size.Width, size.Height));

                    kartka.Graphics.DrawImage(bmp, new RectangleF(itemRectangle.X, itemRectangle.Y, size.Width * (itemRectangle.Height / size.Height), itemRectangle.Height));
                    bmp.Dispose();

                }
                else
                {
                    kartka.Graphics.DrawString(parametry[i].text, parametry[i].font, new System.Drawing.SolidBrush(parametry[i].color), itemRectangle, parametry[i].format);
                }

                 
                // The next item starts right under this one; there is no spacing between items.
                yPosition += textHeight;
            }



            // The height spans from startY to the end of the content plus the bottom padding.
            // Example: startY 100, padding 12, items 20 and 30 high gives yPosition 162 and
            // boxHeight 74, so the method returns 174.
            float boxHeight = yPosition - startY + padding;
            if (boxHeight < minimumHeight)
                boxHeight = minimumHeight;
            PrintBorder(new RectangleF(startX - padding, startY, maxWidth + (2 * padding), boxHeight), border);

            return startY + boxHeight;
        }
        /// <summary>
        /// Wraps a single parameter in a list; with one item, minimumHeight also stretches the
        /// item's own background.
        /// </summary>
        internal static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border, Color backgroundColor, float minimumHeight = 0, float customPadding = 0, bool useHtml = false)
        {
            List<PrintTextParameter> list = new List<PrintTextParameter>();
            list.Add(parametry);
            return PrintText(startX, startY, list, border, backgroundColor, minimumHeight, customPadding, useHtml);
        }
        /// <summary>
        /// Overload without a background colour: it passes Color.Empty and always uses plain text
        /// drawing.
        /// </summary>
        internal static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, float minimumHeight, float customPadding)
        {
            return PrintText(startX, startY, parametry, border, Color.Empty, minimumHeight, customPadding);
        }

        internal static float PrintTextHeight(float startx, PrintTextParameter parametry, BorderTyp border = BorderTyp.Empty, float minimumHeight = 0, float customPadding = 0)
        {
            // Estimates the height of a single-text box without drawing: the text height at the
            // padded width plus padding on both sides, raised to minimumHeight. Example: 30 of
            // text with Telbetor3D and no custom padding gives 30 + 20 = 50.
            float padding = customPadding;
            if (border == BorderTyp.Telbetor3D)
                padding += 10;

            float maxWidth = 0;

            //Wstepnie
            float width_pix = parametry.width_pix - (padding * 2);
            if (width_pix > maxWidth)
                maxWidth = width_pix;

            float textHeight = TextSize(parametry.text, parametry.font, new SizeF(width_pix, 0), parametry.format).Height;

            textHeight += (2 * padding);

            if (minimumHeight > textHeight)
                textHeight = minimumHeight;





            return textHeight;
        }
        /// <summary>
        /// Single-parameter form of the overload without background; it draws the same as
        /// PrintTextInBox with the same arguments.
        /// </summary>
        internal static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border, float minimumHeight = 0, float customPadding = 0)
        {
            List<PrintTextParameter> list = new List<PrintTextParameter>();
            list.Add(parametry);
            return PrintText(startX, startY, list, border, minimumHeight, customPadding);
        }

        internal static float PrintTextInBox(float startX, float startY, PrintTextParameter parametry, BorderTyp border, float minimumHeight, float customPadding)
        {
            List<PrintTextParameter> list = new List<PrintTextParameter>();
            list.Add(parametry);
            return PrintText(startX, startY, list, border, minimumHeight, customPadding);
        }
        /// <summary>
        /// Shrinks the rectangle by the padding on every side (plus 10 for Telbetor3D), wraps the
        /// text inside it and frames the shrunk rectangle, not the original. Example: (0,0,100,40)
        /// with padding 0 and Telbetor3D becomes (10,10,80,20), and the method returns 30.
        /// </summary>
        internal static float PrintTextInBox(RectangleF obszar, PrintTextParameter parametry, BorderTyp border, int padding)
        {
            if (border == BorderTyp.Telbetor3D)
                padding += 10;

            obszar.Offset(padding, padding);
            obszar.Height -= padding * 2;
            obszar.Width -= padding * 2;
            kartka.Graphics.DrawString(parametry.text, parametry.font, new System.Drawing.SolidBrush(parametry.color), obszar, parametry.format);
            PrintBorder(obszar, border);
            return obszar.Bottom;
        }


        internal static float PrintLabelAndText(float startX, float startY, PrintTextParameter label, PrintTextParameter text, float maxWidth, BorderTyp border, float minimumHeight = 0, bool centerText = false)
        {
            // The label is measured at its own width_pix. The value gets the space left over in
            // maxWidth, and the row is as high as the taller of the two.
            SizeF labelSize = TextSize(label.text, label.font, new SizeF(label.width_pix, 0), label.format);
            SizeF textSize = TextSize(text.text, text.font, new SizeF(maxWidth - labelSize.Width, 0), text.format);


            SizeF boxSize = new SizeF(maxWidth, labelSize.Height);
            if (boxSize.Height < textSize.Height)
                boxSize.Height = textSize.Height;


            RectangleF labelBox = new RectangleF(startX, startY, labelSize.Width, labelSize.Height);
            kartka.Graphics.DrawString(label.text, label.font, new System.Drawing.SolidBrush(label.color), labelBox, label.format);

            // When centring, the value is moved down by half the height difference plus one.
            // Example: a 20-high label and a 14-high value give an offset of 4. The exact
            // nine-dash placeholder text is never moved.
            int offset = centerText == true ? 1 : 0;
            if (text.text == "---------") offset = 0;
            RectangleF textBox = new RectangleF(startX + labelSize.Width, startY + (((labelSize.Height - textSize.Height) / (2f)) + 1) * offset, textSize.Width, textSize.Height);
            kartka.Graphics.DrawString(text.text, text.font, new System.Drawing.SolidBrush(text.color), textBox, text.format);
            // The border spans the full maxWidth, not just the label and value.
            PrintBorder(new RectangleF(startX, startY, boxSize.Width, boxSize.Height), border);

            startY += boxSize.Height;
            return startY;
        }
        internal static float PrintLabelAndTextInBoxes(float startX, float startY, PrintTextParameter label, PrintTextParameter text, float width, BorderTyp border, float height = 0, bool calculateOnly = false)
        {
            // Both heights are measured at the given width. When height is positive, the value box
            // gets whatever remains after the label: a height of 60 and an 18-high label leave 42.
            // With calculateOnly set it returns that total without drawing.
            SizeF labelSize = TextSize(label.text, label.font, new SizeF(width, 0), label.format);
            SizeF textSize;
            if (height <= 0)
                textSize = TextSize(text.text, text.font, new SizeF(width, 0), text.format);
            else
                textSize = new SizeF(width, height - labelSize.Height);

            if (calculateOnly)
                return textSize.Height + labelSize.Height;

            // Label above value, each drawn by PrintLabel with its own background colour. The
            // drawn widths come from each parameter's width_pix, not from width.
            PrintLabel(startX, startY, label, border, labelSize.Height, label.backgroundColor);
            PrintLabel(startX, startY + labelSize.Height, text, border, textSize.Height, text.backgroundColor);

            return textSize.Height + labelSize.Height;
        }

        /// <summary>
        /// Label with a white background.
        /// </summary>
        internal static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight = 0)
        {
            return PrintLabel(startX, startY, label, border, minimumHeight, Color.White);
        }



        internal static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor)
        {
            // The width is always width_pix; only the height comes from measuring, raised to
            // minimumHeight.
            SizeF labelSize = new SizeF(TextSize(label.text, label.font, new SizeF(label.width_pix, 0), label.format));
            labelSize.Width = label.width_pix;
            if (labelSize.Height < minimumHeight)
                labelSize.Height = minimumHeight;
            RectangleF labelBox = new RectangleF(startX, startY, labelSize.Width, labelSize.Height);
            // A rotated label moves the origin to the box centre, swaps width and height and turns
            // by -90 degrees, so the text runs upward. Example: the box (10,20,30,100) becomes
            // (-50,-15,100,30) around the origin (25,70).
            if (label.angle != 0)
            {
                kartka.Graphics.TranslateTransform(labelBox.X + (labelBox.Width / 2),   //Moving the axes to middle of string
                                   labelBox.Y + (labelBox.Height / 2));             //as I want to roate around the point

                kartka.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                labelBox = new RectangleF(-labelBox.Height / 2, -labelBox.Width / 2, labelBox.Height, labelBox.Width);
                kartka.Graphics.RotateTransform(-90);
            }

            // No fill is drawn for Empty or Transparent, so whatever is already on the page shows
            // through.
            if (backColor != Color.Empty && backColor != Color.Transparent)

                kartka.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), labelBox);
            kartka.Graphics.DrawString(label.text, label.font, new System.Drawing.SolidBrush(label.color), labelBox, label.format);

            if (label.angle != 0)
            {
                // ResetTransform sets the Graphics back to identity, which also drops any
                // transform that was active before the call.
                kartka.Graphics.ResetTransform();
                kartka.Graphics.SmoothingMode = SmoothingMode.Default;
            }

            // The border uses the unrotated coordinates, so it frames the same area the rotated
            // text was turned into.
            PrintBorder(new RectangleF(startX, startY, labelSize.Width, labelSize.Height), border);

            return labelSize.Height;
        }


        /// <summary>
        /// Splits the text at &lt;sub&gt; and &lt;/sub&gt; into runs marked 0 (normal) and 1
        /// (subscript). It returns the summed width and the tallest run height, with each subscript
        /// run measured in a font 2 units smaller and pushed down by a quarter of the base font
        /// height.
        /// </summary>
        internal static SizeF PrintTextWithFormatingCalculateSize(PrintTextParameter label)
        {
            var stringFormat = new StringFormat();
            stringFormat.Trimming = StringTrimming.None;
            stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            var str = label.text;
            List<KeyValuePair<byte, string>> file = new List<KeyValuePair<byte, string>>();

            var mod = "<sub>";
            // Example: "H<sub>2</sub>O" gives (0,"H"), (1,"2"), (0,"O"). A tag at position 0 is
            // not treated as a tag, because the test is pos > 0. The loop ends without an empty
            // run when the text finishes right after a closing tag.
            do
            {
                var pos = str.IndexOf(mod);
                if (pos > 0)
                {
                    if (mod == "<sub>")
                    {
                        file.Add(new KeyValuePair<byte, string>(0, str.Substring(0, pos)));
                        str = str.Substring(pos + mod.Length);
                        mod = "</sub>";
                        continue;
                    }
                    if (mod == "</sub>")
                    {
                        file.Add(new KeyValuePair<byte, string>(1, str.Substring(0, pos)));
                        str = str.Substring(pos + mod.Length);
                        mod = "<sub>";
                        continue;
                    }
                }
                else
                {
                    file.Add(new KeyValuePair<byte, string>(0, str));
                    break;
                }
            }
            while (str.Length > 0);

            var total = new SizeF();
            for (int i = 0; i < file.Count; i++)
            {
                var currentFont = label.font;
                var heightOffset = 0f;
                if (file[i].Key == 1)
                {
                    heightOffset = currentFont.Height * 0.25f;
                    currentFont = new Font(currentFont.Name, currentFont.Size - 2f);
                }
                var stringSize = kartka.Graphics.MeasureString(file[i].Value, currentFont);
                if (total.Height < stringSize.Height + heightOffset)
                    total.Height = heightOffset + stringSize.Height;
                total.Width += stringSize.Width;
            }

            return total;
        }
        /// <summary>
        /// Draws the sub/superscript text run by run, left to right, without wrapping or clipping.
        /// The box is the computed size, raised to minimumHeight and to width_pix; it is filled
        /// with backColor and its bottom is returned.
        /// </summary>
        internal static float PrintTextWithFormating(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor)
        {
            var str = label.text;
            List<KeyValuePair<byte, string>> file = new List<KeyValuePair<byte, string>>();

            // Same splitting into normal and subscript runs as in
            // PrintTextWithFormatingCalculateSize, so the run lists match.
            var mod = "<sub>";
            do
            {
                var pos = str.IndexOf(mod);
                if (pos > 0)
                {
                    if (mod == "<sub>")
                    {
                        file.Add(new KeyValuePair<byte, string>(0, str.Substring(0, pos)));
                        str = str.Substring(pos + mod.Length);
                        mod = "</sub>";
                        continue;
                    }
                    if (mod == "</sub>")
                    {
                        file.Add(new KeyValuePair<byte, string>(1, str.Substring(0, pos)));
                        str = str.Substring(pos + mod.Length);
                        mod = "<sub>";
                        continue;
                    }
                }
                else
                {
                    file.Add(new KeyValuePair<byte, string>(0, str));
                    break;
                }
            }
            while (str.Length > 0);

            var total = PrintTextWithFormatingCalculateSize(label);
            if (total.Height < minimumHeight)
                total.Height = minimumHeight;
            if (total.Width < label.width_pix)
                total.Width = label.width_pix;

            kartka.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), startX, startY, total.Width, total.Height);

            var format = new StringFormat();
            format.Trimming = StringTrimming.None;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            var drawingBrush = new SolidBrush(label.color);
            var currentX = startX;
            var currentY = startY;
            for (int i = 0; i < file.Count; i++)
            {
                var currentFont = label.font;
                var heightOffset = 0f;
                if (file[i].Key == 1)
                {

                    // A subscript run is drawn lower by a quarter of the base font height, in a
                    // font 2 units smaller.
                    heightOffset = currentFont.Height * 0.25f;
                    currentFont = new Font(currentFont.Name, currentFont.Size - 2f);
                }
                float widthPart = kartka.Graphics.MeasureString(file[i].Value, currentFont, 0, format).Width;

                kartka.Graphics.DrawString(file[i].Value, currentFont, drawingBrush, new PointF(currentX, currentY + heightOffset), format);

                // The next run starts one unit before the end of this one, so consecutive runs
                // overlap slightly.
                currentX = currentX + widthPart - 1;
            }
            kartka.Graphics.Flush();

            return startY + total.Height;
        }

        internal static float PrintCheckBox(float startX, float startY, PrintTextParameter text, bool BoxChecked, float maxWidth, BorderTyp border, float minimumHeight = 0, bool firstBox = true, bool secendElementToRight = false, float secendElementOffset = 0, bool useHtmlrenderer = false)
        {
            // The glyph cell is measured with the checked glyph and the text is wrapped in the
            // width that remains. Both cells then get the row height, which is the taller of the
            // two raised to minimumHeight.
            SizeF TextBoxSize = TextSize(trueChar, text.font, new SizeF(0, 0), text.format);
            SizeF textSize = TextSize(text.text, text.font, new SizeF(maxWidth - TextBoxSize.Width, 0), text.format);


            SizeF boxSize = new SizeF(maxWidth, textSize.Height);
            if (boxSize.Height < TextBoxSize.Height)
                boxSize.Height = TextBoxSize.Height;

            if (minimumHeight > boxSize.Height)
                boxSize.Height = minimumHeight;

            TextBoxSize.Height = boxSize.Height;
            textSize.Height = boxSize.Height;


            // This changes the caller's own StringFormat: vertical centring, and the horizontal
            // alignment set below, stay on the parameter after the call.
            text.format.LineAlignment = StringAlignment.Center;
            RectangleF itemRectangle = new RectangleF();
            for (int i = 1; i <= 2; i++)
            {
                string tekst; SizeF rozmiar;
                // firstBox chooses whether the glyph is drawn in the first or second position; the
                // other position shows the text.
                if ((i == 1 & firstBox == true) || (i == 2 && firstBox == false))
                {
                    if (BoxChecked == true)
                    { tekst = trueChar; }
                    else
                    { tekst = falseChar; }
                    rozmiar = TextBoxSize;
                }
                else
                {
                    tekst = text.text;
                    rozmiar = textSize;
                }

                // The first element starts at startX. The second is either pushed against the
                // right edge of maxWidth, or placed after the first plus secendElementOffset.
                // Example: glyph 12 wide, offset 5 puts the text at startX+17; right-aligned, a
                // 100-wide text sits at startX+100 when maxWidth is 200.
                if (i == 1)
                {
                    itemRectangle = new RectangleF(startX, startY, rozmiar.Width, rozmiar.Height);
                }
                else if (secendElementToRight == true)
                {
                    itemRectangle = new RectangleF(startX + maxWidth - rozmiar.Width, startY, rozmiar.Width, rozmiar.Height);
                    text.format.Alignment = StringAlignment.Far;
                }
                else
                {
                    itemRectangle = new RectangleF(itemRectangle.Right + secendElementOffset, startY, rozmiar.Width, rozmiar.Height);
                    text.format.Alignment = StringAlignment.Near;
                }
                // Only the text goes through the rich-text control; the glyphs are always plain
                // strings. The scaling matches PrintText.
                if (useHtmlrenderer == true && tekst != trueChar && tekst != falseChar)
                {
                    LabelWithSubOrSuperscript item = new LabelWithSubOrSuperscript() { TextAlign = ContentAlignment.MiddleLeft, Font = text.font, Text = text.text, ForeColor = text.color, BackColor = Color.White };
                    System.Drawing.Size size = item.GetPreferredSize(Size.Truncate(itemRectangle.Size));
                    Bitmap bitmp= new Bitmap(size.Width, size.Height);
                    item.DrawToBitmap(bitmp, new Rectangle(0, 0, size.Width, size.Height));
                    kartka.Graphics.DrawImage(bitmp, new RectangleF(itemRectangle.X, itemRectangle.Y, size.Width * (itemRectangle.Height / size.Height), itemRectangle.Height));
                    bitmp.Dispose();
                }
                else
                {
                    kartka.Graphics.DrawString(tekst, text.font, new System.Drawing.SolidBrush(text.color), itemRectangle, text.format);
                }

            }

            PrintBorder(new RectangleF(startX, startY, boxSize.Width, boxSize.Height), border);

            startY += boxSize.Height;
            return startY;
        }

        /// <summary>
        /// Decodes the image bytes into podpisBitmap, makes the bitmap's default transparent colour
        /// transparent and returns a new Bitmap copied from it. The copy does not depend on the
        /// stream, which is disposed when the using block ends.
        /// </summary>
        private static Image ByteArrayToImage(byte[] byteArray)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                stream.Write(byteArray, 0, byteArray.Length);
                podpisBitmap = new Bitmap(stream);
                podpisBitmap.MakeTransparent();
                return new Bitmap(podpisBitmap);

            }

        }

        private static float PrintStaticHeader(List<DataGridViewColumn> listaKolumn, float przelicznik, float XPosition, float YPosition, float Width)
        {
            // Header height is that of the tallest visible header text, wrapped at its scaled
            // column width (MinimumWidth times przelicznik). For example, 50 times 2 gives 100.
            float maxHeight = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    //Okreslamy wysokosc naglówków kolumn
                    float textheight = kartka.Graphics.MeasureString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, Convert.ToInt32(listaKolumn[i].MinimumWidth * przelicznik), staticTableStyle.tableHeaderFormat).Height;

                    if (textheight > maxHeight)
                        maxHeight = textheight;
                }
            }
            float x1 = XPosition;

            //Tlo nag³ówka
            kartka.Graphics.FillRectangle(new System.Drawing.SolidBrush(staticTableStyle.tableHeaderBackground), XPosition, YPosition, Width, maxHeight);
            var myPen = new Pen(staticTableStyle.tableHederBorderColor);
            myPen.Width = 1;
            //Górna linia
            kartka.Graphics.DrawLine(myPen, XPosition, YPosition, XPosition + Width, YPosition);
            kartka.Graphics.DrawLine(new Pen(staticTableStyle.tableHederBorderColor), XPosition, YPosition, XPosition, YPosition + maxHeight);
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    float colWidth = listaKolumn[i].MinimumWidth * przelicznik;

                    RectangleF itemRectangle = new RectangleF(XPosition, YPosition, colWidth, maxHeight);
                    kartka.Graphics.DrawString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, new System.Drawing.SolidBrush(staticTableStyle.tableHeaderFontColor), itemRectangle, staticTableStyle.tableHeaderFormat);

                    XPosition += colWidth;
                    //Pionowa linia
                    kartka.Graphics.DrawLine(new Pen(staticTableStyle.tableHederBorderColor), XPosition, YPosition, XPosition, YPosition + maxHeight);
                }
            }
            //Dolna linia
            kartka.Graphics.DrawLine(myPen, x1, YPosition + maxHeight, x1 + Width, YPosition + maxHeight);
            return maxHeight;
        }

        private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight)
        {
            int lastRow = -1;
            // Draws from the first row; the index of the last drawn row is thrown away.
            return PrintRows(listaKolumn, tabela, przelicznik, XPosition, YPosition, Width, minimumRowHeight, -1, out lastRow);
        }



        /// <summary>
        /// Non-numeric text yields an empty string instead of a lookup.
        /// </summary>
        private static string GetDataGridViewComboBoxValue(string column, string value)
        {
            int intValue;
            if (Int32.TryParse(value, out intValue))
                return GetDataGridViewComboBoxValue(column, intValue);
            else
                return "";
        }

        private static string GetDataGridViewComboBoxValue(string column, int value)
        {
            // Looks up the display text for a stored index in the hint array of the column.
            // Example: with hints {"Status": ["A","B"]}, value 1 gives "B". A missing dictionary
            // or column, a negative index or one past the end gives "".
            if (podpowiedziDataGridComboBox == null || podpowiedziDataGridComboBox.ContainsKey(column) == false || value < 0)
                return "";
            else
            {
                if (value >= podpowiedziDataGridComboBox[column].Length)
                    return "";
                else
                    return podpowiedziDataGridComboBox[column][value];
            }
        }

        /// <summary>
        /// Set by PrintStaticTable2 for the duration of one table and cleared at its end;
        /// GetDataGridViewComboBoxValue reads it.
        /// </summary>
        private static Dictionary<string, string[]> podpowiedziDataGridComboBox;

        private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight, int startRow, out int lastRow, bool drawBorder = true)
        {

            // Starts at 1, so the first row begins one unit below the header's bottom line.
            // maxHeightAll then accumulates row heights relative to YPosition.
            float maxHeightAll = 1f;

            Pen borderPen = new Pen(staticTableStyle.tableBorderColor);
            borderPen.Width = 1;

            //Petla po wierszach
            if (startRow < 0)
                startRow = 0;
            // Set before the loop, so it stays 0 when no row is drawn, and also when the first row
            // does not fit.
            lastRow = 0;
            float xPosition;
            for (int w = startRow; w < tabela.Rows.Count; w++)
            {

                xPosition = 0;
                float maxHeight = 0;

                //Petla po kolumnach
                List<object> currentItems = new List<object>();

                for (int k = 0; k < listaKolumn.Count; k++)
                {
                    if (listaKolumn[k].Visible == false)
                    {
                        currentItems.Add(null);
                        continue;
                    }
                    object item = "";

                    //Ustalamy czy mamy do czynienia z combobox
                    if (listaKolumn[k] is DataGridViewComboBoxColumn)
                    {
                        if (podpowiedziDataGridComboBox == null)
                        {
                            item = tabela.Rows[w][listaKolumn[k].DataPropertyName].ToString();

                            if (((DataGridViewComboBoxColumn)listaKolumn[k]).DataSource != null)
                            {

                                if (((DataTable)((DataGridViewComboBoxColumn)listaKolumn[k]).DataSource).PrimaryKey.Length != 0)
                                {
                                    DataRow znaleziony = ((DataTable)((DataGridViewComboBoxColumn)listaKolumn[k]).DataSource).Rows.Find(item);
                                    if (znaleziony != null)
                                    {
                                        item = znaleziony["Value"];
                                    }
                                    else
                                    {
                                        item = "";
                                    }
                                }


                            }
                            else
                            {
                                item = "";
                            }
                        }
                        else
                        {
                            item = GetDataGridViewComboBoxValue(listaKolumn[k].DataPropertyName, tabela.Rows[w][listaKolumn[k].DataPropertyName].ToString());
                        }
                    }
                    else if (listaKolumn[k] is DataGridViewImageColumn)
                    {
                        //Dodano - obsluga bloba
                        if (tabela.Rows[w][listaKolumn[k].DataPropertyName] is byte[])
                        {
                            item = ByteArrayToImage((byte[])tabela.Rows[w][listaKolumn[k].DataPropertyName]);
                        }

                    }
                    else
                    {
                        // Columns built by the DataTable-only multipage overload carry just a
                        // Name, which is used when DataPropertyName is empty.
                        string name = listaKolumn[k].DataPropertyName;
                        if (String.IsNullOrEmpty(name))
                            name = listaKolumn[k].Name;
                        item = tabela.Rows[w][name].ToString();
                    }


                    currentItems.Add(item);

                    float textHeightSingle = 0;

                    // Text is measured wrapped at the scaled column width in the table font; an
                    // image cell always counts as 30 units converted by ConvertToPixelYf.
                    if (item is string)
                        textHeightSingle = kartka.Graphics.MeasureString(item.ToString(), staticTableStyle.tableFont, Convert.ToInt32(listaKolumn[k].MinimumWidth * przelicznik)).Height;
                    else if (item is Image)
                        textHeightSingle = BraroRaTools.ConvertToPixelYf(30);

                    if (textHeightSingle > maxHeight)
                        maxHeight = textHeightSingle;
                }

                if (maxHeight < minimumRowHeight)
                    maxHeight = minimumRowHeight;

                //Sprawdzamy czy wejdzie na kartke bez przekraczania
                if (YPosition + maxHeightAll + maxHeight > obszarZadruku.Bottom)
                    break;



                //Rysowanie Tla
                kartka.Graphics.FillRectangle(new System.Drawing.SolidBrush(staticTableStyle.tableBackground), XPosition, YPosition + maxHeightAll, Width, maxHeight);

                if (drawBorder == true)
                    kartka.Graphics.DrawLine(borderPen, XPosition, YPosition + maxHeightAll + maxHeight, XPosition + Width, YPosition + maxHeightAll + maxHeight);

                //Rysowanie tekstu
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;

                for (int k = 0; k < listaKolumn.Count; k++)
                {
                    if (listaKolumn[k].Visible == false)
                        continue;
                    // Horizontal alignment comes from the column's default cell style; vertical
                    // alignment stays centred.
                    stringFormat.Alignment = BraroRaTools.ConvertAlignment(listaKolumn[k].DefaultCellStyle.Alignment);

                    float colWidth = (listaKolumn[k].MinimumWidth) * przelicznik;


                    RectangleF itemRectangle = new RectangleF(XPosition + xPosition, YPosition + maxHeightAll, colWidth, maxHeight);

                    if (currentItems[k] is string)
                    {
                        string text = currentItems[k].ToString();

                        kartka.Graphics.DrawString(text, staticTableStyle.tableFont, new System.Drawing.SolidBrush(staticTableStyle.tableFontColor), itemRectangle, stringFormat);

                    }
                    else if (currentItems[k] is Image)
                    {
                        // The image is fitted proportionally inside the cell, then the decoded
                        // source bitmap is released. The copy that was drawn is not disposed here.
                        PrintProporionalImage(kartka.Graphics, (Image)currentItems[k], itemRectangle, true);
                        if (podpisBitmap != null)
                            podpisBitmap.Dispose();
                    }

                    xPosition += colWidth;
                }
                maxHeightAll += maxHeight;
                lastRow = w;
            }
            // Vertical lines go at the left of every visible column and after the last one, from
            // YPosition down to the last drawn row.
            if (drawBorder == true)
            {
                xPosition = 0;
                for (int k = 0; k < listaKolumn.Count; k++)
                {
                    if (listaKolumn[k].Visible == false)
                        continue;
                    kartka.Graphics.DrawLine(borderPen, XPosition + xPosition, YPosition, XPosition + xPosition, YPosition + maxHeightAll);
                    xPosition += (listaKolumn[k].MinimumWidth) * przelicznik;
                }

                //za ostatnim
                kartka.Graphics.DrawLine(borderPen, XPosition + xPosition, YPosition, XPosition + xPosition, YPosition + maxHeightAll);
            }



            return YPosition + maxHeightAll;
        }

        /**
         * <remark>
         * Kolumny z typem Image zinterpretowane jako Bitmapy w bazei danych
         * </remark>
         */
        internal static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable tabela, string sekcjaPodpowiedzi, float startX, float startY, float Width)
        {
            // Forwards without a hint dictionary and prints from the first row.
            return PrintStaticTable2(columnsList, tabela, null, startX, startY, Width);
        }
        internal static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight)
        {
            return PrintStaticTable2(columnsList, dataTable, null, startX, startY, Width, minimumRowHeight);
        }


        internal static float PrintStaticTableMultiPage(System.Data.DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow)
        {
            // Every generated column has the same default MinimumWidth, so each gets an equal
            // share of Width. The values are read by column name.
            var columnsList = new List<DataGridViewColumn>();
            foreach (DataColumn item in dataTable.Columns)
            {
                DataGridViewColumn column = new DataGridViewColumn() { Name = item.ColumnName };
                columnsList.Add(column);
            }
            return PrintStaticTableMultiPage(columnsList, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow);
        }
        internal static float PrintStaticTableMultiPage(List<DataGridViewColumn> ColumnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow)
        {
            // Same as PrintStaticTable2 with no hint dictionary, starting at startWithRow and
            // reporting the last row that fit on the page.
            return PrintStaticTable2(ColumnsList, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow, true);

        }


        internal static float PrintStaticTable2(List<DataGridViewColumn> columnsList, DataTable dataTable, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width)
        {
            return PrintStaticTable2(columnsList, dataTable, podpowiedziDoComboBox, startX, startY, Width, 0);
        }
        internal static float PrintStaticTable2(List<DataGridViewColumn> listaKolumn, DataTable tabela, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight)
        {

            int lastRow = -1;
            // Draws from the first row with borders on; the last printed row index is not
            // returned.
            return PrintStaticTable2(listaKolumn, tabela, podpowiedziDoComboBox, startX, startY, Width, minimumRowHeight, -1, out lastRow, true);
        }

        /// <summary>
        /// Wywo³anie tej funkcji wymaga kontroli wydruku
        /// </summary>
        internal static float PrintStaticTable2(List<DataGridViewColumn> ColumnsList, DataTable dataTable, Dictionary<string, string[]> PodpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight, int startRow, out int lastRow, bool printBorder = true)
        {
            // The hints are kept in the static field so that PrintRows can resolve combo-box cells
            // without passing them down.
            podpowiedziDataGridComboBox = PodpowiedziDoComboBox;
            float szerokoscWszystkichKolumn = 0;
            float curentY = startY;
            float curentX = startX;


            for (int i = 0; i < ColumnsList.Count; i++)
            {
                if (ColumnsList[i].Visible)
                    szerokoscWszystkichKolumn += ColumnsList[i].MinimumWidth;
            }
            // Scale factor from column minimum widths to the requested Width. Example: visible
            // widths 100, 50 and 50 with Width 600 give 3, so the columns become 300, 150 and 150.
            float przelicznik = Width / szerokoscWszystkichKolumn;



            // Rows start right under the header, and the final Y comes back from PrintRows.
            curentY += PrintStaticHeader(ColumnsList, przelicznik, curentX, curentY, Width);
            curentY = PrintRows(ColumnsList, dataTable, przelicznik, curentX, curentY, Width, minimumRowHeight, startRow, out lastRow, printBorder);

            if (podpowiedziDataGridComboBox != null)
            {
                // Clear empties the dictionary object the caller passed in, not just this
                // reference, so it cannot be reused for another table.
                podpowiedziDataGridComboBox.Clear();
                podpowiedziDataGridComboBox = null;
            }
            return curentY;
        }

        #region PrintGridText
        //percentWidthColumn - procenty szerokosci wydruku
        public static float PrintGridText_CalculateHeight(List<int> percentWidthColumn, PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width)
        {
            // Adds up the row heights computed by PrintGridRow_CalculateHeight without drawing
            // anything.
            float maxCurentY = 0;

            for (int i = 0; i < dane.Length; i++)
            {
                maxCurentY += PrintGridRow_CalculateHeight(percentWidthColumn, dane[i], stylRamki, XPosition, maxCurentY, width);
            }
            return maxCurentY;
        }

        public static float PrintGridRow_CalculateHeight(List<int> percentWidthColumn, PrintTextParameter[] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width)
        {
            // The row height comes from the tallest non-null cell; when a cell exceeds the current
            // maximum, the maximum becomes its height plus 5. Example: cells 20 and 30 give 25 and
            // then 35, while cells 30 and 28 give 35.
            float maxHeightOfwholeRow = 0;

            for (int i = 0; i < dane.Length; i++)
            {
                var parametr = dane[i];
                if (parametr == null)
                    continue;

                // The cell width is a percentage of the row width rounded to a whole unit, so
                // percentWidthColumn needs an entry for every cell.
                float width_pix = Convert.ToInt32(width * percentWidthColumn[i] / 100);
                float heightSingle = TextSize(parametr.text, parametr.font, new SizeF(width_pix, 0), parametr.format).Height;
                if (heightSingle > maxHeightOfwholeRow)
                    maxHeightOfwholeRow = heightSingle + 5;
            }

            return maxHeightOfwholeRow;
        }
        /// <param name="percentWidthColumn"> procenty szerokosci wydruku</param>
        public static float PrintGridRow(List<int> percentWidthColumn, PrintTextParameter[] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width, float height = -1)
        {
            // A height of -1 means measuring on the page Graphics, with no extra 5, so the result
            // can differ from PrintGridRow_CalculateHeight. Any other value is used as the row
            // height as given.
            float localMaxHeightOfwholeRow = height;

            if (localMaxHeightOfwholeRow == -1)
            {
                //Najpierw obliczenie wysokoœci tekstu. Je¿eli jeden bêdzie bardziej zajmowal wiersz to bêdziemy musieli dostosowaæ inne s¹siadi¹ce.
                for (int i = 0; i < dane.Length; i++)
                {
                    var parametr = dane[i];
                    if (parametr != null)
                    {
                        int width_pix = Convert.ToInt32(width * percentWidthColumn[i] / 100);
                        float heightSingle = kartka.Graphics.MeasureString(parametr.text, parametr.font, width_pix, parametr.format).Height;

                        if (heightSingle > localMaxHeightOfwholeRow)
                            localMaxHeightOfwholeRow = heightSingle;

                    }
                }
            }
            float localX = XPosition;
            for (int i = 0; i < dane.Length; i++)
            {
                var parametr = dane[i];
                if (parametr != null)
                {

                    // Overwrites the caller's width_pix with the column width, then draws the cell
                    // with no padding, framed in the chosen style.
                    parametr.width_pix = width * percentWidthColumn[i] / 100;
                    PrintTextInBox(new RectangleF(localX, YPosition, width * percentWidthColumn[i] / 100, localMaxHeightOfwholeRow), parametr, stylRamki, 0);
                }
                // The position advances for null cells too, so they leave an empty gap. Example:
                // width 500 with 20/30/50 percent puts the cells at offsets 0, 100 and 250.
                localX += width * percentWidthColumn[i] / 100;
            }

            return YPosition + localMaxHeightOfwholeRow;
        }
        internal static float PrintGridText(List<int> percentWidthColumn, PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width)
        {
            float localY = YPosition;

            // Rows are stacked, each starting where the previous one ended.
            for (int i = 0; i < dane.Length; i++)
            {
                localY = PrintGridRow(percentWidthColumn, dane[i], stylRamki, XPosition, localY, width);
            }
            return localY;
        }

        internal static float PrintGridText(List<int> percentWidthColumn, PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width, float maxHeight)
        {
            float localY = YPosition;

            for (int i = 0; i < dane.Length; i++)
            {
                // Rows whose estimated height would not end before YPosition + maxHeight are
                // skipped. The loop still goes on, so a later, shorter row can still be printed.
                float height = PrintGridRow_CalculateHeight(percentWidthColumn, dane[i], stylRamki, XPosition, localY, width);
                if (localY + height < YPosition + maxHeight)
                    localY = PrintGridRow(percentWidthColumn, dane[i], stylRamki, XPosition, localY, width);
            }
            return localY;
        }
        internal static float PrintGridTextConstHeight(List<int> percentWidthColumn, PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width, float height)
        {
            float localY = YPosition;
            // Every row gets an equal share of the total height: 120 over 4 rows gives 30 each.
            float pojedynczyWpis = height / dane.Length;
            for (int i = 0; i < dane.Length; i++)
            {
                localY = PrintGridRow(percentWidthColumn, dane[i], stylRamki, XPosition, localY, width, pojedynczyWpis);
            }

            return localY;
        }
        internal static float PrintGridTextConstHeight(List<int> percentWidthColumn, PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width, float height, List<float> _rowHeight)
        {
            float localY = YPosition;
            for (int i = 0; i < dane.Length; i++)
            {
                // Row heights come from _rowHeight by index, so the list needs an entry for every
                // row.
                localY = PrintGridRow(percentWidthColumn, dane[i], stylRamki, XPosition, localY, width, _rowHeight[i]);
            }

            return localY;
        }

        #endregion

        /// <summary>
        /// Fits the crop region of the image into obszar, keeping its aspect ratio, and centres it.
        /// It returns the rectangle used, and draws only when print is true. When the area or the
        /// image has zero size it returns Empty; on an exception it logs the step reached and
        /// returns obszar.
        /// </summary>
        internal static RectangleF PrintProporionalImage(System.Drawing.Graphics gg, Image obrazek, RectangleF obszar, bool print = true, RectangleF crop = default(RectangleF))
        {
            RectangleF scieta = RectangleF.Empty;

            int dbgStep = 0;
            try
            {
                if (obszar.Width == 0 || obszar.Height == 0)
                {
                    return RectangleF.Empty;
                }
                // A null image becomes a blank bitmap the size of the area, so the method still
                // returns a fitted rectangle.
                if (obrazek == null)
                {
                    obrazek = new Bitmap(Convert.ToInt32(obszar.Width), Convert.ToInt32(obszar.Height));
                }
                // An empty crop means the whole image.
                if (crop.IsEmpty)
                    crop = new RectangleF(0, 0, obrazek.Width, obrazek.Height);
                dbgStep = 1;
                if (obrazek.Width == 0 || obrazek.Height == 0)
                {
                    return RectangleF.Empty;
                }

                float skalaPionowo;

                skalaPionowo = obszar.Width / crop.Width;

                float skalaPoziomo;

                skalaPoziomo = obszar.Height / crop.Height;

                float tmpSkala;

                // The smaller of the two scales is taken, so both dimensions fit inside the area.
                if (skalaPionowo < skalaPoziomo)
                {
                    tmpSkala = skalaPionowo;
                }
                else
                {
                    tmpSkala = skalaPoziomo;
                }
                if (tmpSkala == 0)
                    return RectangleF.Empty;

                dbgStep = 2;
                scieta = obszar;
                // Example: area (0,0,200,100) and a 400x400 image give a scale of 0.25, so 98x98
                // after taking off 2, centred at (51,1).
                scieta.Width = crop.Width * tmpSkala - 2;
                scieta.Height = crop.Height * tmpSkala - 2;
                dbgStep = 3;
                if (scieta.Width != obszar.Width)
                {
                    scieta.X = scieta.X + (obszar.Width - scieta.Width) / 2;
                }
                dbgStep = 4;
                if (scieta.Height != obszar.Height)
                {
                    scieta.Y = scieta.Y + (obszar.Height - scieta.Height) / 2;
                }
                dbgStep = 5;
                if (print == true)
                {
                    // In black-and-white mode the image is converted with
                    // MakeColorImageToGrayscale before drawing.
                    if (parametry.schematKolorow.BlacAndWhiteMode == true)
                    {
                        dbgStep = 6;
                        obrazek = BraroRaTools.MakeColorImageToGrayscale(obrazek);
                        dbgStep = 7;
                    }
                    dbgStep = 8;
                    gg.DrawImage(obrazek, scieta, crop, GraphicsUnit.Pixel);

                }
                // A full garbage collection is forced after every image, including when print is
                // false.
                GC.Collect();
                return scieta;
            }
            catch (Exception ex)
            {
                Logger.LogError("PrintProporionalImage:" + ex.Message);
                Logger.LogError("Obszar:" + obszar.ToString());
                Logger.LogError("NewObszar:" + scieta.ToString());
                if (obrazek != null)
                {
                    Logger.LogError("Obrazek size:" + obrazek.Size);
                }
                Logger.LogError("Etap:" + dbgStep);
                return (obszar);
            }
        }

        /// <summary>
        /// Metoda dzia³aja tak jak PrintProporionalImage z t¹ ró¿nic¹ ¿e wstawia zdjêcie na samej górze
        /// </summary>
        internal static RectangleF PrintProporionalImageOnTopOfPage(System.Drawing.Graphics gg, Image obrazek, RectangleF obszar, bool print = true, RectangleF crop = default(RectangleF))
        {
            // Like PrintProporionalImage, but the image is only centred horizontally and keeps the
            // top of the area. It also does not take the 2 units off. Example: a 400x400 image in
            // (0,0,200,100) is drawn at (50,0,100,100).
            RectangleF docelowaSciezka = obszar;

            if (crop.IsEmpty)
                crop = new RectangleF(0, 0, obrazek.Width, obrazek.Height);
            int dbgStep = 0;
            try
            {
                if (obszar.Width == 0 || obszar.Height == 0)
                {
                    return RectangleF.Empty;
                }
                if (obrazek == null)
                {
                    obrazek = new Bitmap(Convert.ToInt32(obszar.Width), Convert.ToInt32(obszar.Height));
                }
                dbgStep = 1;
                if (obrazek.Width == 0 || obrazek.Height == 0)
                {
                    return RectangleF.Empty;
                }

                float skalaPionowo;

                skalaPionowo = obszar.Width / crop.Width;

                float skalaPoziomo;

                skalaPoziomo = obszar.Height / crop.Height;

                float tmpSkala;

                if (skalaPionowo < skalaPoziomo)
                {
                    tmpSkala = skalaPionowo;
                }
                else
                {
                    tmpSkala = skalaPoziomo;
                }
                if (tmpSkala == 0)
                    return RectangleF.Empty;

                dbgStep = 2;

                // The scaled size uses the smaller of the two scales, so the image fits the area
                // exactly in at least one dimension.
                docelowaSciezka.Width = crop.Width * tmpSkala;
                docelowaSciezka.Height = crop.Height * tmpSkala;
                dbgStep = 3;
                if (docelowaSciezka.Width != obszar.Width)
                {
                    docelowaSciezka.X = docelowaSciezka.X + (obszar.Width - docelowaSciezka.Width) / 2;
                }


                dbgStep = 4;
                if (print == true)
                {
                    if (parametry.schematKolorow.BlacAndWhiteMode == true)
                    {
                        dbgStep = 5;
                        obrazek = BraroRaTools.MakeColorImageToGrayscale(obrazek);
                        dbgStep = 6;
                    }
                    dbgStep = 7;
                    // Draws the crop region into the top-aligned rectangle, after any grayscale
                    // conversion.
                    gg.DrawImage(obrazek, docelowaSciezka, crop, GraphicsUnit.Pixel);

                }
                GC.Collect();
                return docelowaSciezka;
            }
            catch (Exception ex)
            {
                Logger.LogError("PrintProporionalImage:" + ex.Message);
                Logger.LogError("Obszar:" + obszar.ToString());
                Logger.LogError("NewObszar:" + docelowaSciezka.ToString());
                if (obrazek != null)
                {
                    Logger.LogError("Obrazek size:" + obrazek.Size);
                }
                Logger.LogError("Etap:" + dbgStep);
                // On an exception the step reached is logged, memory is collected and the full
                // area is returned.
                GC.Collect();
                return (obszar);
            }
        }
        #endregion
    }
}
