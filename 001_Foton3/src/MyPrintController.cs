/*
 * Turns a print job into a PDF instead of sending it to a printer. Each page is drawn onto a white
 * bitmap, saved as PNG and stretched over an A4 PDF page, and at the end the user picks where to
 * save the file. The bitmap and the PDF document are static fields shared between the overrides.
 * OnStartPrint must therefore run before OnStartPage, which reads the page count, and OnStartPage
 * must run before OnEndPage, which reads the bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing.BarCodes;
public class MyPrintController : PrintController
{
	public delegate void ProgresCallbackFunction(int value);

	private string _defaultPath;
	/// <summary>
	/// Filled by OnStartPage and read back by OnEndPage, so the drawing done through the returned
	/// Graphics ends up in the PDF.
	/// </summary>
	private static Bitmap obrazek;
	private static PdfDocument pdfDocument;

	public string defaultPath => _defaultPath;
	private event ProgresCallbackFunction CallbackProgres;
	public MyPrintController(string defaultPath, ProgresCallbackFunction functionCallback) : base()
	{
		CallbackProgres = functionCallback;

		_defaultPath = defaultPath;
	}

	public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
	{
		// Reports the 1-based number of the page being started: with no pages added yet, it
		// reports 1.
		CallbackProgres?.Invoke(pdfDocument.PageCount + 1);
		// Tworzenie czystej strony do rysowania 
		obrazek = new Bitmap(e.PageBounds.Width, e.PageBounds.Height);
		// PageBounds are in hundredths of an inch, so at 100 dpi one bitmap pixel matches one page
		// unit.
		obrazek.SetResolution(100, 100);
		Graphics g = Graphics.FromImage(obrazek);
		g.FillRectangle(new SolidBrush(Color.White), g.VisibleClipBounds);

		g.CompositingQuality = CompositingQuality.HighQuality;
		g.InterpolationMode = InterpolationMode.HighQualityBicubic;
		g.SmoothingMode = SmoothingMode.HighQuality;
		g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
		g.Flush();
		return g;
	}

	public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
	{
		pdfDocument = new PdfDocument();
		pdfDocument.Options.CompressContentStreams = true;
		pdfDocument.Info.Author = Application.ProductName + " v" + Application.ProductVersion;
	}

	public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
	{
		try
		{
			PdfPage page = new PdfPage(pdfDocument);
			page.Size = PdfSharp.PageSize.A4;
			if (e.PageSettings.Landscape)
			{
				// A landscape page keeps the A4 size and is rotated. The image below is still
				// drawn across page.Width by page.Height.
				page.Rotate = 90;
			}
			XGraphics graphic = XGraphics.FromPdfPage(page);

			graphic.SmoothingMode = XSmoothingMode.HighQuality;

			var png = new System.IO.MemoryStream();
			obrazek.Save(png, ImageFormat.Png);
			var xImage = XImage.FromStream(png);
			graphic.DrawImage(xImage, 0, 0, page.Width, page.Height);
			pdfDocument.AddPage(page);
		}
		catch (Exception ex)
		{
			// A failure is only logged, and that page is left out of the PDF.
			Logger.LogError($"frmPrintPrewiew.OnEndPage:{ex.Message}");
		}
	}

	public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
	{
		// With no pages, no dialog is shown and nothing is saved.
		if (pdfDocument.PageCount > 0)
		{
			SaveFileDialog saveFDialog = new SaveFileDialog();
			saveFDialog.CheckFileExists = false;
            saveFDialog.CheckPathExists = true;
            saveFDialog.CreatePrompt = false;
            saveFDialog.DefaultExt = "pdf";
            saveFDialog.InitialDirectory = _defaultPath;

			saveFDialog.FileName = document.DocumentName;
            saveFDialog.Filter = "PDF file|*.pdf";
            if (saveFDialog.ShowDialog() == DialogResult.OK)
            {
                pdfDocument.Save(saveFDialog.FileName);
                // Stores the full chosen file name, which is used as InitialDirectory next time.
                _defaultPath = saveFDialog.FileName;
                e.Cancel = false;
            }
            else
            {
                e.Cancel= true;
            }
        }
        // Runs whether or not a file was saved, so each job needs a fresh OnStartPrint.
        pdfDocument.Close();
        pdfDocument.Dispose();
        pdfDocument = null;

		GC.Collect();
	}

}
