/*
 * Holds the fonts, header format and colours used to draw static tables. All fields are public and
 * mutable, so a caller can change one instance before drawing; each instance creates its own Font
 * and StringFormat objects.
 */
namespace BraroRa.Wydruki
{
    using System.Drawing;

    /// <summary>
    /// Czcionki i kolory tabel statycznych (osoby, przyrządy, towary faktury).
    /// </summary>
    public class classTableStyle
    {
        public Font tableHeaderFont = new Font("Arial", 8, FontStyle.Bold);
        public Font tableFont = new Font("Arial", 8);
        /// <summary>
        /// Header text is centred both horizontally and vertically inside the cell.
        /// </summary>
        public StringFormat tableHeaderFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

        public Color tableHeaderBackground = Color.FromArgb(227, 227, 227);
        public Color tableHederBorderColor = Color.Black;
        public Color tableHeaderFontColor = Color.Black;

        public Color tableBorderColor = Color.Black;
        public Color tableBackground = Color.White;
        public Color tableFontColor = Color.Black;
    }
}
