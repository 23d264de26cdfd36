/*
 * Shows a document built from ParametryDrukuClass in a print preview with ribbon controls for
 * paging, zoom, printing and PDF export, and reports the user's choice through DialogResult:
 * Cancel for close, Retry for change options, OK after printing, Yes after a PDF export. Only the
 * three-argument constructor sets parametry and adds the Auto zoom entry, and prepareDocument
 * needs both. Once the form is Shown, the document is generated and handed to the preview, which
 * raises BeginPrint and EndPrint around each rendering. The current page lives in
 * printPreviewControl1.StartPage, counted from zero, and is mirrored one-based in
 * numericUpDownCurrentPage. The zoom level lives in the combo's selected index.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using reg;
using BraroRa.Wydruki;
using System;
using System.CodeDom;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BraroRa.Wydruki
{
  public partial class frmPrintPrewiew : KryptonForm
  {
    /// <summary>
    /// Supplies the document renderer and the printer and page settings. It stays null unless the
    /// three-argument constructor is used.
    /// </summary>
    ParametryDrukuClass parametry;
    Lang lang;
    KryptonManager kryptonManager;
    /// <summary>
    /// Created in prepareDocument and disposed in DestroyHandle. Its PageCount is meaningful only
    /// after EndPrint has run.
    /// </summary>
    BraroRaPrintDocument document;
    private PrintEventArgs lastGenerateArgs;
    /// <summary>
    /// When true, buttonPrint_Click shows the print dialog first. When false, it prints straight
    /// away with the document's current PrinterSettings.
    /// </summary>
    public bool askAsPrinterBodelBeforPrint = true;
    /// <summary>
    /// Passed to MyPrintController as the starting location for each export and replaced afterwards
    /// by that controller's defaultPath.
    /// </summary>
    private string _defaultPDFLocalisation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

    public frmPrintPrewiew()
    {
      
    }

    /// <summary>
    /// Language strings are applied after InitializeComponent because WczytajAutoDlaKontenera walks
    /// the controls it creates. The window state is copied from the first form in
    /// Application.OpenForms.
    /// </summary>
    public frmPrintPrewiew(Lang _lang, KryptonManager _kryptonManager)
    {
      lang = _lang;
      kryptonManager = _kryptonManager;
      this.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
      InitializeComponent();
      lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
      this.WindowState = Application.OpenForms[0].WindowState;
      printPreviewControl1.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
      printPreviewControl1.ForeColor = kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.InputControlStandaloneForm, PaletteState.Normal);
      printPreviewControl1.Font = kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.InputControlStandaloneForm, PaletteState.Normal);
      tableLayoutPanel2.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
    }


    /// <summary>
    /// Chains to the language and palette constructor, then adds the zoom default and the print
    /// parameters.
    /// </summary>
    public frmPrintPrewiew(ParametryDrukuClass _parametry, Lang _lang, KryptonManager _kryptonManager) : this(_lang, _kryptonManager)
    {
      //Domyślny wybór wstawiania zoom'u
      comboBoxZoomList.Items.Insert(0, lang.ReadString(this.Name, "Auto", "Auto"));
      // Selecting index 0 raises SelectedIndexChanged; the Auto text does not parse as a number,
      // so AutoZoom is switched on and both zoom-in and zoom-out start disabled.
      comboBoxZoomList.SelectedIndex = 0;

      parametry = _parametry;

      this.MouseWheel += new System.Windows.Forms.MouseEventHandler(frmPrintPrewiew_MouseWheel);
    }
    /// <summary>
    /// Reacts only to plain wheel events whose position lies inside the preview's bounds. Both are
    /// in form client coordinates because the preview is a direct child. A positive delta goes back
    /// a page and a negative one goes forward, through the click handlers so their range checks
    /// apply.
    /// </summary>
    private void frmPrintPrewiew_MouseWheel(object sender, MouseEventArgs e)
    {
      if (e.Button == 0 && e.Clicks == 0)
      {
        if (printPreviewControl1.Bounds.Contains(e.Location))
        {
          if (e.Delta > 0)
          {
            buttonGoToPrevious_Click(buttonGoToPrevious, new EventArgs());
          }
          else if (e.Delta < 0)
          {
            buttonGoToNext_Click(buttonGoToNext, new EventArgs());
          }
        }
      }
    }
    private void buttonClose_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
    /// <summary>
    /// Setting DialogResult closes the modal form; Retry is the value this form uses for the
    /// change-options button.
    /// </summary>
    private void buttonChangeOptions_Click(object sender, EventArgs e)
    {
      DialogResult = System.Windows.Forms.DialogResult.Retry;
    }

    /// <summary>
    /// Rendering starts only once the form is visible, so the Update call in BeginPrint has a
    /// window to paint.
    /// </summary>
    private void frmPrintPrewiew_Shown(object sender, EventArgs e)
    {
      prepareDocument();
    }
    private void prepareDocument()
    {
      label1.Text = lang.ReadString(this.Name, label1.Name, label1.Name);

      // The settings objects are assigned to the document as they come from parametry, so dialogs
      // that edit parametry's settings act on what the document prints with.
      document = parametry.GenerateDocumentRenderer();
      document.PrinterSettings = parametry.ustawieniaDrukarki;
      document.DefaultPageSettings = parametry.ustawieniaStrony;

      //W momemnt generowania jest wywoływane evetn document_BeginPrint
      //więc ustawiamy donsole kontrolne

      document.BeginPrint += document_BeginPrint;
      document.EndPrint += document_EndPrint;

      printPreviewControl1.ForeColor = Color.White;
      printPreviewControl1.Document = document;
    }

    /// <summary>
    /// Columns and rows come from the document's multiPageView, so X pages across and Y pages down
    /// are shown at once.
    /// </summary>
    private void document_EndPrint(object sender, PrintEventArgs e)
    {
      printPreviewControl1.Columns = document.multiPageView.X;
      printPreviewControl1.Rows = document.multiPageView.Y;

      label2.Text = "/" + document.PageCount.ToString();

      // Called directly with null arguments (the handler ignores them) to bring the page box and
      // navigation buttons in line with the fresh page count.
      printPreviewControl1_StartPageChanged(null, null);
      kryptonRibbon.Enabled = true;
      printPreviewControl1.Enabled = true;
      this.Cursor = Cursors.Default;
      // buttonPDF_Click reads these arguments after an export to decide whether to close the form
      // with Yes: the PDF controller sets Cancel in them only after this event.
      lastGenerateArgs = e;
    }

    

    /// <summary>
    /// The ribbon is locked while pages render. Update() repaints now, because the UI thread stays
    /// busy until EndPrint. The preview control is not disabled: on Mono that repaints it at once,
    /// which starts a second generation of the pages inside this one.
    /// </summary>
    private void document_BeginPrint(object sender, PrintEventArgs e)
    {
      kryptonRibbon.Enabled = false;
      Cursor = Cursors.WaitCursor;
      Update();

      //Debud info produkcyjne
      if (Registration2.CheckRegistration())
      {
        // A registered copy prints the company data from the registration; otherwise every field
        // is set to DEMO.
        PrintInstruction.userName = Registration2.getData(reg.reg.registrationKey.companyName);
        PrintInstruction.adress = Registration2.getData(reg.reg.registrationKey.comapnyAdres);
        PrintInstruction.email = Registration2.getData(reg.reg.registrationKey.comapnyEmail);
        PrintInstruction.phoneNumbe = Registration2.getData(reg.reg.registrationKey.comapnyTelephon);
      }
      else
      {
        PrintInstruction.userName = "DEMO";
        PrintInstruction.adress = "DEMO";
        PrintInstruction.email = "DEMO";
        PrintInstruction.phoneNumbe = "DEMO";        
      }
      // Set on the type rather than on this document, so it applies to every BraroRaPrintDocument
      // rendered afterwards.
      BraroRaPrintDocument.isDemo = Registration2.IsDemo;
    }
    private void printPreviewControl1_StartPageChanged(object sender, EventArgs e)
    {
      // The handler is detached while Value is set; otherwise the new value would be written
      // straight back into StartPage. Example: StartPage 2 shows 3.
      numericUpDownCurrentPage.ValueChanged -= numericUpDownCurrentPage_ValueChanged;
      numericUpDownCurrentPage.Value = printPreviewControl1.StartPage + 1;
      numericUpDownCurrentPage.ValueChanged += numericUpDownCurrentPage_ValueChanged;

      //Kontola buttonów
      buttonGoToFirst.Enabled = printPreviewControl1.StartPage > 0;
      // With PageCount 5, StartPage 0 disables first and previous, and StartPage 4 disables next
      // and last.
      buttonGoToPrevious.Enabled = printPreviewControl1.StartPage > 0;

      buttonGoToNext.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
      buttonGoToLast.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
    }

    private void numericUpDownCurrentPage_ValueChanged(object sender, EventArgs e)
    {
      // Converts the one-based box value to the zero-based StartPage: 3 becomes 2.
      printPreviewControl1.StartPage = Convert.ToInt32(numericUpDownCurrentPage.Value) - 1;
    }
    private void buttonGoToFirst_Click(object sender, EventArgs e)
    {
      printPreviewControl1.StartPage = 0;
    }

    private void buttonGoToPrevious_Click(object sender, EventArgs e)
    {
      if (printPreviewControl1.StartPage > 0)
      {
        printPreviewControl1.StartPage--;
      }
    }

    private void buttonGoToNext_Click(object sender, EventArgs e)
    {
      if (printPreviewControl1.StartPage < document.PageCount - 1)
      {
        printPreviewControl1.StartPage++;
      }
    }

    private void buttonGoToLast_Click(object sender, EventArgs e)
    {
      printPreviewControl1.StartPage = document.PageCount - 1;
    }


    /// <summary>
    /// Index 0 is Auto, followed by 600% down to 10%. Zoom-in moves to a smaller index and is
    /// enabled only above index 1, so it never steps into Auto. Zoom-out is enabled except on the
    /// last entry and on Auto.
    /// </summary>
    private void comboBoxZoomList_SelectedIndexChanged(object sender, EventArgs e)
    {
      buttonZoom100.Checked = comboBoxZoomList.SelectedItem.ToString() == "100%";
      buttonZoomFill.Checked = comboBoxZoomList.SelectedIndex == 0;
      buttonZoomIn.Enabled = comboBoxZoomList.SelectedIndex > 1;
      buttonZoomOut.Enabled = comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1 && comboBoxZoomList.SelectedIndex != 0;

      double zoom;
      // Strips the percent sign and parses the rest: "70%" gives 70, then 0.7. Setting Zoom on
      // PrintPreviewControl turns AutoZoom off, and any text that does not parse (such as Auto)
      // turns it back on.
      if (double.TryParse(comboBoxZoomList.SelectedItem.ToString().Trim(new Char[] { '%' }).Trim(), out zoom))
      {
        zoom /= 100.0;
        printPreviewControl1.Zoom = zoom;
      }
      else
      {
        printPreviewControl1.AutoZoom = true;
      }
    }
    private void buttonZoomFill_Click(object sender, EventArgs e)
    {
      comboBoxZoomList.SelectedIndex = 0;
    }
    private void buttonZoom100_Click(object sender, EventArgs e)
    {
      // After Auto is inserted, "100%" sits at index 6. If it is missing, Auto is selected
      // instead.
      int index = comboBoxZoomList.Items.IndexOf("100%");
      if (index > -1)
      {
        comboBoxZoomList.SelectedIndex = index;
      }
      else
      {
        comboBoxZoomList.SelectedIndex = 0;
      }
    }
    private void buttonZoomIn_Click(object sender, EventArgs e)
    {
      if (comboBoxZoomList.SelectedIndex > 1)
      {
        comboBoxZoomList.SelectedIndex--;
      }
    }
    private void buttonZoomOut_Click(object sender, EventArgs e)
    {
      // On Auto (index 0) this would step to 600%, but the combo handler keeps the button disabled
      // there.
      if (comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1)
      {
        comboBoxZoomList.SelectedIndex++;
      }
    }

    /// <summary>
    /// These write-only switches let the caller show buttons the designer hides (select printer,
    /// page setup) or hide change options.
    /// </summary>
    public bool SelectPrinterButtonVisible
    {
      set { buttonSelectPrinter.Visible = value; }
    }
    public bool PageSettinButtonVisible
    {
      set { buttonPageSetting.Visible = value; }
    }
    public bool ButtonBackAndChangePreferensVisible
    {
      set { buttonChangeOptions.Visible = value; }
    }


    private void buttonPrint_Click(object sender, EventArgs e)
    {
      try
      {
        if (askAsPrinterBodelBeforPrint)
        {
          printDialog1.AllowCurrentPage = true;
          printDialog1.AllowPrintToFile = false;
          printDialog1.AllowSelection = true;
          printDialog1.AllowSomePages = true;
          printDialog1.PrinterSettings = document.PrinterSettings;
          // The dialog edits document.PrinterSettings in place, so its choices are what Print uses
          // below.
          if (printDialog1.ShowDialog(this) != DialogResult.OK)
          {
            return;
          }
        }
        //Zmieniamy dla wszystkich możliwości
        if (printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.CurrentPage || printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.Selection)
        {
          // CurrentPage and Selection are both turned into a one-page range at the shown page:
          // StartPage 2 prints page 3 only.
          printPreviewControl1.Document.PrinterSettings.PrintRange = PrintRange.SomePages;
          printPreviewControl1.Document.PrinterSettings.FromPage = printPreviewControl1.StartPage + 1;
          printPreviewControl1.Document.PrinterSettings.ToPage = printPreviewControl1.StartPage + 1;
        }
        // Mono's preview control leaves its own controller on the document, so the printer one is set here.
        printPreviewControl1.Document.PrintController = new StandardPrintController();
        printPreviewControl1.Document.Print();
        DialogResult = DialogResult.OK;
      }
      catch (Exception err)
      {
        try
        {
          // NativeErrorCode is read by reflection because it exists only on some exception types.
          // Two specific codes get the file-opened message and any other code gets the generic
          // print error. The inner catch covers exceptions without an integer NativeErrorCode.
          if ((int)err.GetType().GetProperty("NativeErrorCode").GetValue(err) == 1224 || (int)err.GetType().GetProperty("NativeErrorCode").GetValue(err) == 32)
          {
            KryptonMessageBox.Show(lang.ReadString(this.Name, "fileOpenedError", "fileOpenedError"));
          }
          else
          {
            Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + err.Message);
            KryptonMessageBox.Show(lang.ReadString(this.Name, "PrintError", "PrintError"));
          }
        }
        catch (Exception)
        {
          Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + err.Message);
          KryptonMessageBox.Show(lang.ReadString(this.Name, "PrintError", "PrintError"));
        }
        // After any print failure the form is disposed and closed; the caller does not receive OK.
        Dispose();
        Close();
      }
    }

    protected override void DestroyHandle()
    {
      //Musimy zawołoać czyszczenie dokumentu
      document?.Dispose();
      base.DestroyHandle();
      GC.Collect();
    }

    /// <summary>
    /// The getter returns only the directory of the stored path, so a stored "C:\docs\a.pdf" reads
    /// back as "C:\docs". The setter stores the value unchanged.
    /// </summary>
    public string defaultPDFLocalisation
    {
      get
      {
        return Path.GetDirectoryName(_defaultPDFLocalisation);
      }
      set
      {
        _defaultPDFLocalisation = value;
      }
    }

    /// <summary>
    /// This is the progress callback for MyPrintController. It ignores values above Maximum and
    /// calls made while the export panel is hidden. Refresh paints at once because the UI thread
    /// stays inside Print during the export. Example: Maximum 5 and value 3 show "3 / 5".
    /// </summary>
    private void SetProgres(Int32 value)
    {
      if (groupExportToPDF.Visible == true && progressBar1.Maximum >= value)
      {
        progressBar1.Value = value;
        labelExportPage.Text = value.ToString() + " / " + progressBar1.Maximum.ToString();
        progressBar1.Refresh();
        labelExportPage.Refresh();
      }
    }
    private void buttonPDF_Click(object sender, EventArgs e)
    {
      // Centres the export panel over the preview: with a preview top of 115, height 244 and panel
      // height 127, Top is 115 + 58 = 173.
      this.groupExportToPDF.Top = this.printPreviewControl1.Top + (this.printPreviewControl1.Height - this.groupExportToPDF.Height) / 2;
      this.groupExportToPDF.Left = this.printPreviewControl1.Left + (this.printPreviewControl1.Width - this.groupExportToPDF.Width) / 2;
      
      
      progressBar1.Value = 0;
      progressBar1.Maximum = ((BraroRaPrintDocument)printPreviewControl1.Document).PageCount;
      labelExportPage.Text = "1 / " + document.PageCount.ToString();

      this.groupExportToPDF.Enabled = true;
      this.groupExportToPDF.Visible = true;
      this.groupExportToPDF.Refresh();

      // The current controller is kept so the preview goes back to rendering through it after the
      // export.
      var controller =  document.PrintController;


      document.PrintController = new MyPrintController(_defaultPDFLocalisation, SetProgres);


      
      // Print runs synchronously, so by the next line the export has finished and the controller
      // holds the last path the user chose.
      document.Print();
      _defaultPDFLocalisation = (document.PrintController as MyPrintController).defaultPath;
      document.PrintController = controller;
      this.groupExportToPDF.Visible = false;
      if (!lastGenerateArgs.Cancel)
      {
        DialogResult = DialogResult.Yes;
      }

    }

    private void printPreviewControl1_MouseClick(object sender, MouseEventArgs e)
    {
      // Clicking the preview gives it focus.
      printPreviewControl1.Select();
    }

    private void buttonPageSetting_Click(object sender, EventArgs e)
    {
      PageSetupDialog pd = new PageSetupDialog();
      pd.PrinterSettings = parametry.ustawieniaDrukarki;
      pd.PageSettings = parametry.ustawieniaStrony;
      // Holds the margins as read before any conversion, so a cancelled dialog can put them back.
      Margins margins = parametry.ustawieniaStrony.Margins;
      // On metric systems the margins are converted from display units to tenths of a millimetre
      // before the dialog shows them; a cancelled dialog puts the stored margins back.
      if (RegionInfo.CurrentRegion.IsMetric == true)
      {
        pd.PageSettings.Margins = PrinterUnitConvert.Convert(parametry.ustawieniaStrony.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
      }
      if (pd.ShowDialog(this) == DialogResult.OK)
      {
        // InvalidatePreview renders the pages again, which raises BeginPrint and EndPrint and
        // refreshes the page count.
        printPreviewControl1.InvalidatePreview();
      }
      else parametry.ustawieniaStrony.Margins = margins;
      pd.Dispose();
    }

    /// <summary>
    /// Range options are switched off because this dialog only chooses the printer. On OK the
    /// settings are stored in parametry and the preview is rendered again.
    /// </summary>
    private void buttonSelectPrinter_Click(object sender, EventArgs e)
    {
      printDialog1.AllowCurrentPage = false;
      printDialog1.AllowSelection = false;
      printDialog1.AllowSomePages = false;
      printDialog1.PrinterSettings = parametry.ustawieniaDrukarki;
      if (printDialog1.ShowDialog(this) == DialogResult.OK)
      {
        parametry.ustawieniaDrukarki = printDialog1.PrinterSettings;
        printPreviewControl1.InvalidatePreview();
      }
    }

  
  }
}
