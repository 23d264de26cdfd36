/*
 * A clickable tile for a survey that paints itself. It draws the survey's image or a placeholder,
 * with the survey text beside it; for a survey with measurements it also uses a gray background
 * and adds a line with the measurement count. Whether the tile is active is decided once, in the
 * constructor, from NumberOfMeasurements. Hovering switches BackColor between LightBlue and
 * WhiteSmoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Przycisk reprezentujący badanie, z ikoną, nazwą i liczbą pomiarów
    /// 
    /// Button representing a survey, with an icon, its name and the number of measurements
    /// </summary>
    public class TableButton : Control
    {
        private SolidBrush borderBrush;
        private SolidBrush textBrush;
        private Rectangle borderRectangle;
        private bool active;
        private Survey badanie;
        private Point imagePoint;
        private Image image;
        private StringFormat stringFormat = new StringFormat();
        public override Cursor Cursor { get; set; } = Cursors.Hand;
        public float BorderThickness { get; set; } = 2f;
        private int minWidth = 350;
        private int minHeight = 80;
        private int maxWidth = 450;
        private int maxHeight = 180;

        public TableButton(Survey badanie)
        {
            this.badanie = badanie;
            // The image has to be resolved before the first paint, because both paint branches
            // draw it.
            TryImage();
            DisplayMeasurements();
            AutoSize = true;
            // The size stays between 350×80 and 450×180 even though AutoSize is on.
            MinimumSize = new Size(minWidth, minHeight);
            MaximumSize = new Size(maxWidth, maxHeight);
            Margin = new Padding(20, 20, 20, 20);
            Size = new Size(450, 90);
            borderBrush = new SolidBrush(Color.LightGray);
            textBrush = new SolidBrush(Color.Black);
            BackColor = Color.WhiteSmoke;
            Paint += TableButton_Paint;
        }

        private void TableButton_Paint(object sender, PaintEventArgs e)
        {
            if (active)
            {
                // Setting BackColor on every paint keeps active tiles LightGray, which overrides
                // the hover color set in OnMouseEnter.
                BackColor = Color.LightGray;
                borderRectangle = new Rectangle(0, 0, Width, Height);
                e.Graphics.DrawRectangle(new Pen(borderBrush, BorderThickness), borderRectangle);
                e.Graphics.DrawImage(image, 20, 10, image.Width, image.Height);
                // imagePoint is the image's bottom-right corner; with a 32×32 image it is (52,
                // 42), so the title starts at x = 72.
                imagePoint = new Point(20 + image.Width, 10 + image.Height);
                TextFormatFlags flags = TextFormatFlags.WordEllipsis;
                FontFamily fontFamily = new FontFamily("Arial");
                Font font = new Font(fontFamily, 9f, FontStyle.Bold | FontStyle.Italic);
                TextRenderer.DrawText(e.Graphics, badanie.Text, font, new Point(imagePoint.X + 20, 10), ForeColor, flags);
                font = new Font(fontFamily, 9f, FontStyle.Italic);
                // The count line sits above the bottom edge by the image's bottom minus 15: with
                // Height 90 and that image, y = 90 − 42 + 15 = 63.
                TextRenderer.DrawText(e.Graphics, "Liczba pomiarów: " + badanie.NumberOfMeasurements.ToString(), font, new Point(20, Height - imagePoint.Y + 15), ForeColor, flags);
                return;
            }

            borderRectangle = new Rectangle(0, 0, Width, Height);
            e.Graphics.DrawRectangle(new Pen(borderBrush, BorderThickness), borderRectangle);
            e.Graphics.DrawImage(image, 20, 10, image.Width, image.Height);
            imagePoint = new Point(20 + image.Width, 10 + image.Height);
            TextFormatFlags textFlags = TextFormatFlags.WordEllipsis;
            Font titleFont = new Font(new FontFamily("Arial"), 9f, FontStyle.Bold | FontStyle.Italic);
            TextRenderer.DrawText(e.Graphics, badanie.Text, titleFont, new Point(imagePoint.X + 20, 10), ForeColor, textFlags);
        }

        public void TryImage()
        {
            // Falls back to a bundled placeholder when the survey has no image of its own.
            if (badanie._Image == null)
            {
                image = foton3.resource.Zasoby.LoadImage("IkonyProtokolow.empty.png");
                return;
            }
            image = badanie._Image;
        }

        private void DisplayMeasurements()
        {
            // Any non-zero count, negative ones included, makes the tile active.
            if (badanie.NumberOfMeasurements != 0)
            {
                active = true;
                return;
            }
            active = false;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            BackColor = Color.LightBlue;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            BackColor = Color.WhiteSmoke;
        }
    }
}
