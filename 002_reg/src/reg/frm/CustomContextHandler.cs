using System.Drawing;
using System.Windows.Forms;
using CefSharp;

namespace reg.frm
{
    /// <summary>
    /// Obsługa menu kontekstowego przeglądarki: menu nie jest pokazywane.
    /// </summary>
    internal class CustomContextHandler : IContextMenuHandler
    {
        public bool RunContextMenu(Control browser, Point location)
        {
            return true;
        }
    }
}
