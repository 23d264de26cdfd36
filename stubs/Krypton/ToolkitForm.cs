// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): KryptonForm on a plain Form and
// KryptonMessageBox on MessageBox.
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// This is a plain Form, so no Krypton caption, border or TextExtra text is drawn, unlike the
    /// real KryptonForm, which paints its own themed chrome. AllowFormChrome and the Group/Header
    /// style properties are only stored.
    /// </summary>
    public class KryptonForm : Form
    {
        public bool AllowFormChrome { get; set; } = true;
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public string TextExtra { get; set; }

        public void PerformNeedPaint(bool needLayout)
        {
            if (needLayout) PerformLayout();
            Invalidate(true);
        }

        public void RecalcNonClient() => PerformLayout();
        public void RedrawNonClient() => Invalidate();
        public void SuspendPaint() { }
        public void ResumePaint() => Invalidate(true);
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }
}

namespace ComponentFactory.Krypton.Toolkit.VisualTaskDialog
{
    /// <summary>A dialog button.</summary>
    public class MessageButton : KryptonButton
    {
        public bool IgnoreAltF4 { get; set; }
    }
}
