namespace BraroRa.Wydruki
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Pole RTF drukowane na stronie porcjami: Print rysuje tekst od znaku charFrom, ile zmieści
    /// się w prostokącie, i zwraca indeks pierwszego znaku, który się nie zmieścił. Tekst jest
    /// rysowany czcionką pola, bez formatowania RTF.
    /// </summary>
    public class RichTextImager : RichTextBox
    {
        public int Print(bool measureOnly, Graphics g, Rectangle obszar, int charFrom, int charTo)
        {
            string tekst = Text.Substring(charFrom, charTo - charFrom);
            StringFormat format = new StringFormat();
            if (!WordWrap)
            {
                format.FormatFlags = StringFormatFlags.NoWrap;
            }
            g.MeasureString(tekst, Font, obszar.Size, format, out int znaki, out int linie);
            if (!measureOnly)
            {
                g.DrawString(tekst.Substring(0, znaki), Font, new SolidBrush(ForeColor), obszar, format);
            }
            return charFrom + znaki;
        }
    }
}
