// Stand-in for CefSharp.WinForms (CefSettings, ChromiumWebBrowser): the browser engine is not rebuilt; the
// browser control records the address it is asked to load and shows it as text, loading nothing.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public string CachePath { get; set; }
        public LogSeverity LogSeverity { get; set; }
        public string LogFile { get; set; }
        public uint BackgroundColor { get; set; }
        public CommandLineArgDictionary CefCommandLineArgs { get; } = new CommandLineArgDictionary();
    }

    /// <summary>Command line switches of the engine: name = value; a switch without a value is stored with "".</summary>
    public class CommandLineArgDictionary : Dictionary<string, string>
    {
        public void Add(string name) => this[name] = "";
        public new void Add(string name, string value) => this[name] = value;
    }

    public class ChromiumWebBrowser : Control
    {
        public ChromiumWebBrowser(string address)
        {
            Address = address;
            Text = address;
        }

        public string Address { get; private set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;

        public void Load(string url)
        {
            Address = url;
            Text = url;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right && MenuHandler != null)
                MenuHandler.RunContextMenu(this, e.Location);
        }
    }
}
