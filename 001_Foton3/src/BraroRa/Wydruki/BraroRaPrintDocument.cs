namespace BraroRa.Wydruki
{
    using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// Dokument drukujący elementy z parametrów strona po stronie przez PrintInstruction. Przed
    /// pierwszą stroną każdego wydruku cały dokument jest drukowany na brudno: tak powstaje liczba
    /// stron (lastPage) i numery stron w spisie treści, które drukowany spis pokazuje.
    /// </summary>
    public abstract class BraroRaPrintDocument : PrintDocument
    {
        protected ParametryDrukuClass parametry;
        protected bool isPreview;
        protected int lastPage;
        protected int previusIndexElement = -1;

        /// <summary>
        /// Kolumny (X) i wiersze (Y) stron w podglądzie.
        /// </summary>
        public Point multiPageView = new Point(1, 1);

        public static bool isDemo;

        private bool liczenieStron;

        public int PageCount { get; protected set; }

        public BraroRaPrintDocument(ParametryDrukuClass _parametry)
        {
            parametry = _parametry;
        }

        protected abstract void PrintCurrentElement(PrintPageEventArgs e);

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Wydruk na brudno nie zgłasza zdarzenia i zostawia rodzaj wydruku.
            if (!liczenieStron)
            {
                base.OnBeginPrint(e);
                isPreview = PrintController.IsPreview;
            }
            PrintInstruction.parametry = parametry;
            parametry.currentElementIndex = 0;
            previusIndexElement = -1;
            PageCount = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            if (!liczenieStron)
            {
                liczenieStron = true;
                if (PageCount == 0)
                {
                    OnBeginPrint(new PrintEventArgs());
                    while (parametry.HasMoreElements())
                    {
                        DrukujNaBrudno(e);
                    }
                    lastPage = PageCount;
                    OnBeginPrint(new PrintEventArgs());
                }
                // Strony przed zakresem wybranym w oknie drukowania nie trafiają na papier.
                while (ZakresStron && PageCount + 1 < PrinterSettings.FromPage && parametry.HasMoreElements())
                {
                    DrukujNaBrudno(e);
                }
                liczenieStron = false;
            }
            base.OnPrintPage(e);
            PageCount++;
            PrintInstruction.kartka = e;
            PrintInstruction.pageNumber = PageCount;
            PrintCurrentElement(e);
            if (isDemo)
            {
                e.Graphics.DrawString("DEMO", new Font("Arial", 72, FontStyle.Bold), new SolidBrush(Color.FromArgb(60, Color.Gray)), e.MarginBounds,
                    new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
            e.HasMorePages = parametry.HasMoreElements() && !(ZakresStron && PageCount >= PrinterSettings.ToPage);
        }

        private bool ZakresStron
        {
            get { return !isPreview && PrinterSettings.PrintRange == PrintRange.SomePages; }
        }

        /// <summary>
        /// Drukuje jedną stronę na bitmapie o rozdzielczości wydruku (1/100 cala).
        /// </summary>
        private void DrukujNaBrudno(PrintPageEventArgs e)
        {
            using (Bitmap kartka = new Bitmap(e.PageBounds.Width, e.PageBounds.Height))
            {
                kartka.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(kartka))
                {
                    OnPrintPage(new PrintPageEventArgs(g, e.MarginBounds, e.PageBounds, e.PageSettings));
                }
            }
        }
    }
}
