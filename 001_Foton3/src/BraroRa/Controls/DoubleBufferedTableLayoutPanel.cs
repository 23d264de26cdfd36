using System.Windows.Forms;

namespace BraroRa.Controls
{
    /// <summary>
    /// TableLayoutPanel rysowany z podwójnym buforowaniem (bez migotania przy zmianie rozmiaru).
    /// </summary>
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
