namespace Foton3
{
    /// <summary>
    /// Wstrzymanie i wznowienie rysowania kontrolki (WM_SETREDRAW) na czas przebudowy jej zawartości.
    /// </summary>
    public static class PaintExtensions
    {
        private const int WM_SETREDRAW = 0x0B;

        public static void SuspendPaint(this System.Windows.Forms.Control kontrolka)
        {
            MainFormClass.SendMessage(kontrolka.Handle, WM_SETREDRAW, System.IntPtr.Zero, System.IntPtr.Zero);
        }

        public static void ResumePaint(this System.Windows.Forms.Control kontrolka)
        {
            MainFormClass.SendMessage(kontrolka.Handle, WM_SETREDRAW, (System.IntPtr)1, System.IntPtr.Zero);
            kontrolka.Invalidate(true);
        }
    }
}
