/*
 * Shows, as a modal dialog, the attachments stored for one object as a column of thumbnails, and
 * lets the user add, delete, describe, open for editing and export them. OpenGalleryForItem builds
 * the form with the object id, and that constructor calls LoadGallery. LoadGallery pulls the
 * attachment list from Program.protokol.Zasoby into galeria and creates one PictureBox per entry,
 * with the entry's list index in its Tag. A thumbnail click stores that box in the pictureBox
 * field and enables the action buttons. Each action looks up galeria by the stored Tag, calls a
 * Zasoby method, and on success calls LoadGallery again so the thumbnails and indexes stay in step
 * with the store. undoString is passed to the first call that changes the store and is then
 * cleared.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using Foton3.Pomocnicze;
using resource = foton3.resource;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne
{
    public partial class frmImageAndPDFGallery : KryptonForm
    {
        /// <summary>
        /// metoda wywołuje widok dla galeri przypisanej do wybranego obiektu
        /// </summary>
        /// <param name="objectID">id obiektu</param>
        public static void OpenGalleryForItem(Form owner, long objectID)
        {
            // The id constructor loads the gallery before the dialog is shown.
            frmImageAndPDFGallery frm = new frmImageAndPDFGallery(objectID);
            // ShowDialog blocks until the form closes, and a modal form is not disposed when it
            // closes, so it is disposed here explicitly.
            frm.ShowDialog(owner);
            frm.Dispose();
        }
        #region pola i propertes
        int vertScrollWidth = SystemInformation.VerticalScrollBarWidth;
        /// <summary>
        /// Stays null until the first thumbnail click, which is why the action handlers test it
        /// first.
        /// </summary>
        PictureBox pictureBox;
        /// <summary>
        /// Replaced on every LoadGallery; entry i belongs to the thumbnail whose Tag is i.
        /// </summary>
        List<ProtocolZasoby.Zalacznik> galeria;
        long _objectID;
        /// <summary>
        /// Each path picked in the Add dialog is appended before its format is checked, so this
        /// also holds files that are later rejected or cancelled.
        /// </summary>
        List<string> imageAddedFromFile = new List<string>();
        /// <summary>
        /// Grows by one on every click and is emptied only by the Close button; its second-to-last
        /// entry is the previously clicked box.
        /// </summary>
        List<PictureBox> lstSelectedPictureBox = new List<PictureBox>();
        /// <summary>
        /// Drawn as the whole thumbnail for PDF entries and as a corner marker on SS2 project
        /// previews.
        /// </summary>
        Image ss2ProtocolIcon;
        /// <summary>
        /// Besides thumbnail size, the width and height also set the splitter distance and the size
        /// of SS2 project previews.
        /// </summary>
        int ThumbnailWidth = 180;
        int ThumbnailHeight = 180;
        /// <summary>
        /// Passed with the first change made after the dialog opens and then set to null, so only
        /// that change carries the undo label.
        /// </summary>
        string undoString;
        /// <summary>
        /// Gap from the right and bottom edges of a project preview to the marker icon.
        /// </summary>
        const int ss2ProtocolIconXLocation = 5;
        const int ss2ProtocolIconYLocation = 15;
        /// <summary>
        /// Set true at the end of a click so the next Paint of that box draws the highlight; the
        /// Paint handler resets it afterwards.
        /// </summary>
        private bool _pictureClick = false;
        #endregion
        #region wszystkie konstruktory
        /// <summary>
        /// Builds the controls, language, file filter and icon but loads no data; the object id
        /// overload does the loading.
        /// </summary>
        public frmImageAndPDFGallery()
        {
            InitializeComponent();

            // The right-hand panel takes its background from the global Krypton palette.
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMainClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            //ustalenie języka
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            // .bmp is accepted by the Add switch but is not offered by this filter.
            openFileDialog1.Filter = "*.jpg;*.jpeg;*.png;*.edd;*.pdf|*.jpg;*.jpeg;*.png;*.edd;*.pdf";
            ss2ProtocolIcon = resource.Zasoby.LoadImage("Other.ss2_32.png");
        }

        /// <summary>
        /// Chains to the parameterless constructor so all controls exist before LoadGallery fills
        /// them.
        /// </summary>
        public frmImageAndPDFGallery(long objectID) : this()
        {
            _objectID = objectID;
            // LoadGallery reads _objectID, so the id has to be set first.
            LoadGallery();

            // 180 * 2 + 50 = 410 pixels, two thumbnail columns plus 50 pixels of spare room.
            kryptonSplitContainer1.SplitterDistance = (ThumbnailWidth * 2) + 50;
            undoString = Program.Lang.ReadString("Undo", "editGallery", "editGallery");


        }
        #endregion
        /// <summary>
        /// Rebuilds all thumbnails from the store; called after every change so each Tag again
        /// matches an index in the new list.
        /// </summary>
        private void LoadGallery()
        {
            // Layout is suspended while the boxes are added and resumed once at the end.
            flowLayoutPanel1.SuspendLayout();
            flowLayoutPanel1.Controls.Clear();

            galeria = Program.protokol.Zasoby.GetZalacznikiForObiekt(_objectID, true);
            for (int i = 0; i < galeria.Count; i++)
            {
                // Lower-casing makes ".PDF" match ".pdf".
                string ext = Path.GetExtension(galeria[i].name).ToLower();
                PictureBox pictureBox = new PictureBox();
                pictureBox.Height = ThumbnailHeight;
                pictureBox.Width = ThumbnailWidth;
                // The stored value is cast to Image, so every entry's value has to be an Image or
                // null, or the cast throws.
                pictureBox.Image = (Image)galeria[i].value;
                pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox.BorderStyle = BorderStyle.FixedSingle;
                // Name carries the attachment name; the click handler and buttonOpen_Click read
                // its extension, and buttonOpen_Click passes it to Process.Start for PDFs.
                pictureBox.Name = galeria[i].name;
                pictureBox.Click += pictureBox_Click;
                pictureBox.Paint += pictureBox_Paint;
                // Every handler turns this back into an index with int.Parse(Tag.ToString()).
                pictureBox.Tag = i;

                // PDF entries show the icon instead of the stored value.
                if (ext == ".pdf")//przygotowanie załącznika PDF 
                {
                    // Drawing goes onto a new bitmap, so the shared icon itself is left unchanged.
                    Bitmap PdfBitmap = new Bitmap(ss2ProtocolIcon);
                    using (Graphics gr = Graphics.FromImage(PdfBitmap))
                    {
                        gr.DrawImage(ss2ProtocolIcon, ThumbnailHeight, ThumbnailWidth);
                    }
                    pictureBox.Image = PdfBitmap;

                    flowLayoutPanel1.Controls.Add(pictureBox);
                }



                // The marker is drawn on a copy, so the image held in galeria keeps no marker.
                if (galeria[i].typ == ProtocolZasoby.optionsEnum.ProjectSS2)//jeżeli to projekt automatyki to dodaj oznaczenie
                {
                    Bitmap Ss2Bitmap = new Bitmap((Image)galeria[i].value);
                    using (Graphics gr = Graphics.FromImage(Ss2Bitmap))
                    {
                        // Places the icon at the bottom right: for a 180 by 180 preview and a 32
                        // by 32 icon, x = 180 - 32 - 5 = 143 and y = 180 - 32 - 15 = 133.
                        gr.DrawImage(ss2ProtocolIcon, (gr.VisibleClipBounds.Width - ss2ProtocolIcon.Width - ss2ProtocolIconXLocation), (gr.VisibleClipBounds.Height - ss2ProtocolIcon.Height - ss2ProtocolIconYLocation));
                    }
                    pictureBox.Image = Ss2Bitmap;
                }

                flowLayoutPanel1.Controls.Add(pictureBox);
            }

            flowLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Handles a thumbnail click by making it the current selection, filling the description
        /// panel, enabling the actions and highlighting the box.
        /// </summary>
        void pictureBox_Click(object sender, EventArgs e)
        {
            // This field is the current selection that Delete, Save, Export and Open work on.
            pictureBox = sender as PictureBox;
            // The extension decides further down whether the large preview shows the image.
            string ext = Path.GetExtension(pictureBox.Name).ToLower();
            // Layout and painting stay suspended until the matching Resume calls near the end.
            SuspendLayout();
            this.SuspendPaint();


            //wyłączenie selekcji obrazków
            int i = int.Parse(pictureBox.Tag.ToString());
            // The index is also a position in flowLayoutPanel1.Controls, because LoadGallery adds
            // the boxes in list order.
            FocusImageAfterClick(i);

            //wyłączenie selekcji w galarii 
            lstSelectedPictureBox.Add(pictureBox);

            // The previous box is repainted while _pictureClick is still false, so its paint draws
            // no tint and its highlight disappears.
            if (lstSelectedPictureBox.Count > 1)
            {
                var previousPictureBox = lstSelectedPictureBox[lstSelectedPictureBox.Count - 2];
                previousPictureBox.Update();
                previousPictureBox.Invalidate();
            }

            //obsługa zdarzenia

            if (pictureBox != null)
            {
                // The order matters: setting textBoxDescription.Text fires TextChanged, which
                // enables Save, and the later assignment turns Save off again.
                buttonDelete.Enabled = true;
                textBoxDescription.Text = galeria[i].description;
                checkBoxFullScren.Checked = galeria[i].fullScreen;


                textBoxDescription.Enabled = true;
                // The full-screen checkbox only shows the stored flag and stays disabled.
                checkBoxFullScren.Enabled = false;
                // Save stays disabled until the user edits the description.
                buttonSave.Enabled = false;
                buttonOpen.Enabled = true;
                buttonExportToFile.Enabled = true;


                // PDFs have no preview in the large box, so it is cleared for them.
                if (ext != ".pdf")
                {
                    pictureBox1.Image = pictureBox.Image;
                }
                else
                {
                    pictureBox1.Image = null;
                }



            }


            ResumeLayout();
            this.ResumePaint();
            // The flag is set after painting resumes, and Refresh forces an immediate paint of the
            // clicked box, which then draws the tint.
            _pictureClick = true;
            pictureBox.Refresh();
        }



        /// <summary>
        /// Draws the selection tint over a thumbnail, but only on the first paint after a click.
        /// </summary>
        void pictureBox_Paint(object sender, PaintEventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;
            // Location and Bounds share the same origin, so the rectangle starts at (0,0) of the
            // box; with 180 by 180 thumbnails it covers the whole box.
            Rectangle clipingRect = new Rectangle(pictureBox.Location.X - pictureBox.Bounds.X, pictureBox.Location.Y - pictureBox.Bounds.Y, pictureBox.Height, pictureBox.Width);

            if (_pictureClick == true)
            {
                // Alpha 128 makes the orange tint half transparent over the image.
                using (Brush paintBrush = new SolidBrush(System.Drawing.Color.FromArgb(128, 255, 191, 164)))
                {
                    e.Graphics.FillRectangle(paintBrush, clipingRect);
                }
            }
            // Any later repaint, such as a scroll or resize, draws the box without the tint.
            _pictureClick = false;
        }

        private void FocusImageAfterClick(int index)
        {

            //ustawienie żeby odznaczyć klikniętą kolekcję a ustawić focus na jednym z elementów 
            flowLayoutPanel1.Controls[index].Focus();




        }



        /// <summary>
        /// Yes means a full-page size limit, No means the collection size limit, and Cancel stops
        /// the whole add; No is the default.
        /// </summary>
        private DialogResult QuestionAboutFullPageImage()
        {
            return KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "confirmFullScreeenImage", "confirmFullScreeenImage"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Yes imports the file as a project and No imports only its diagram preview as an image.
        /// </summary>
        private DialogResult QuestionAboutConvertSS2ToBitmap()
        {
            return KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "importSSFile", "importSSFile"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Stores each picked file according to its extension, asking questions only for images and
        /// .edd files, then rebuilds the gallery.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string file in openFileDialog1.FileNames)
                    {
                        imageAddedFromFile.Add(file);

                        string ext = Path.GetExtension(file).ToLower();
                        DialogResult result;
                        bool fullScreen;
                        switch (ext)
                        {
                            case ".jpg":
                            case ".jpeg":
                            case ".bmp":
                            case ".png":
                                //zapytaj czy obrazek ma być pełnostronicowy
                                result = QuestionAboutFullPageImage();
                                // Cancel leaves the whole handler, so the remaining files are
                                // skipped and LoadGallery is not called, although files stored
                                // earlier in the loop stay stored.
                                if (result == DialogResult.Cancel)
                                    return;
                                fullScreen = result == DialogResult.Yes;
                                AddNewImage(file, fullScreen);
                                break;
                            case ".edd":
                                //zapytaj czy projekt import jako projekt
                                result = QuestionAboutConvertSS2ToBitmap();
                                if (result == DialogResult.Cancel)
                                    return;
                                bool importAsProjekt = result == DialogResult.Yes;

                                // Asked only after the import choice; a Cancel here also ends the
                                // whole loop.
                                result = QuestionAboutFullPageImage();
                                if (result == DialogResult.Cancel)
                                    return;
                                fullScreen = result == DialogResult.Yes;

                                AddNewSS2Project(file, importAsProjekt, fullScreen);
                                break;
                            // PDFs get no questions and no size limit.
                            case ".pdf":
                                AddNewPdf(file);
                                break;
                            // An unknown extension shows a message and the loop goes on with the
                            // next file.
                            default:
                                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "unknownFormat", "unknownFormat"));
                                break;
                        }
                    }

                    // The gallery is rebuilt once, after all files are handled.
                    LoadGallery();
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from an unreadable image, ends the loop and is only
                // logged.
                Logger.WriteError("frmImageAndPDFGallery.buttonAdd_click:" + ex.Message, true);
            }
        }

        private void AddNewImage(string plik, bool fulscreen)
        {
            AddNewImage(Image.FromFile(plik), plik, fulscreen);
        }

        /// <summary>
        /// Images larger than the limit in either dimension are replaced by the resized result;
        /// smaller ones are stored as they are.
        /// </summary>
        private void AddNewImage(Image image, string name, bool fulscreen)
        {
            if (fulscreen)//rozmiar pełnoekranowy
            {
                if (image.Width > ProtocolZasoby.fullScrenImageSize.Width || image.Height > ProtocolZasoby.fullScrenImageSize.Height)
                {

                    image = BraroRaTools.ResizeProportionalImage(image, ProtocolZasoby.fullScrenImageSize);

                }
            }
            else //rozmiar z kolekcji
            {
                if (image.Width > ProtocolZasoby.kolekcjaImageSize.Width || image.Height > ProtocolZasoby.kolekcjaImageSize.Height)
                {

                    image = BraroRaTools.ResizeProportionalImage(image, ProtocolZasoby.kolekcjaImageSize);

                }
            }



            // The name stored is the full path or name passed in, and the description starts as
            // null.
            Program.protokol.Zasoby.ZalacznikAdd(_objectID, image, name, null, fulscreen, undoString);
            undoString = null;

        }

        /// <summary>
        /// Both branches parse the .edd file and take its DiagramPreview; they differ only in what
        /// is stored.
        /// </summary>
        private void AddNewSS2Project(string file, bool importAsProjekt, bool fulscreen)
        {
            if (importAsProjekt)//dodaj jako projekt
            {
                Image image;
                Schematic2Import.Import import = new Schematic2Import.Import(file);
                image = import.DiagramPreview;



                // In project mode the preview is always fitted to thumbnail size, whatever the
                // full-screen answer.
                image = BraroRaTools.ResizeProportionalImage(image, new Size(ThumbnailWidth, ThumbnailHeight));

                // The file path is passed as both the source and the attachment name.
                Program.protokol.Zasoby.ZalacznikSS2ProjectAdd(_objectID, file, file, null, fulscreen, image, undoString);
                undoString = null;
            }
            else//dodaj jako obrazek
            {
                Image image;
                Schematic2Import.Import import = new Schematic2Import.Import(file);
                image = import.DiagramPreview;
                // In image mode the preview goes through the same size limits as a picked image.
                AddNewImage(image, file, fulscreen);
            }
        }

        /// <summary>
        /// The PDF is stored from its path alone, with no description or full-screen flag.
        /// </summary>
        private void AddNewPdf(string file)
        {
            Program.protokol.Zasoby.ZalacznikPDFAdd(_objectID, file);

        }

        /// <summary>
        /// Every text change enables Save, including the one the click handler makes, which is why
        /// that handler disables Save afterwards.
        /// </summary>
        private void textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            buttonSave.Enabled = true;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (pictureBox != null)
            {
                // The attachment is identified by the name of the selected entry.
                if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "confirmDeleteElement", "confirmDeleteElement"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    if (Program.protokol.Zasoby.ZalacznikDelete(_objectID, galeria[int.Parse(pictureBox.Tag.ToString())].name, undoString))
                    {
                        // The undo label is cleared only after a successful delete, so after a
                        // failed delete it goes with the next change.
                        undoString = null;
                        LoadGallery();
                    }
            }
        }

        private void frmImageAndPDFGallery_Shown(object sender, EventArgs e)
        {
            // Runs once the form is visible.
            Program.FixDisplay(this);


        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (pictureBox != null)
            {
                // This call passes no undo label and leaves undoString as it is.
                if (Program.protokol.Zasoby.ZalacznikEditDescription(_objectID, galeria[int.Parse(pictureBox.Tag.ToString())].name, textBoxDescription.Text))
                {
                    LoadGallery();
                }
            }

        }

        private void buttonExportToFile_Click(object sender, EventArgs e)
        {
            if (pictureBox != null)
            {

                // The type sets the filter and the default file name: Image gives .png, ProjectSS2
                // gives .edd, and any other type gives .pdf.
                if (galeria[int.Parse(pictureBox.Tag.ToString())].typ == ProtocolZasoby.optionsEnum.Image)
                {
                    saveFileDialog1.Filter = Program.Lang.ReadString(Name, "exportToImageFilter", "*.png|*.png|*.jpg|*.jpg");
                    // Starts in the last export folder saved in user settings, or in the personal
                    // folder if none is saved.
                    saveFileDialog1.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue("Galeria_LastExportImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(galeria[int.Parse(pictureBox.Tag.ToString())].name) + ".png";
                }
                else if (galeria[int.Parse(pictureBox.Tag.ToString())].typ == ProtocolZasoby.optionsEnum.ProjectSS2)
                {
                    saveFileDialog1.Filter = Program.Lang.ReadString(Name, "exportToSS2File", "*.edd|*.edd");
                    saveFileDialog1.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue("Galeria_LastExportImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(galeria[int.Parse(pictureBox.Tag.ToString())].name) + ".edd";
                }
                else
                {
                    saveFileDialog1.Filter = Program.Lang.ReadString(Name, "exportToPdfFile", "*.pdf|*.pdf");
                    saveFileDialog1.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue("Galeria_LastExportImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                    saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(galeria[int.Parse(pictureBox.Tag.ToString())].name) + ".pdf";
                }

                saveFileDialog1.FilterIndex = 0;
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // The folder is remembered before the export, so it is kept even if the export
                    // fails.
                    Program.bazaDanych.userProgramSetting.SetValue("Galeria_LastExportImagePath", Path.GetDirectoryName(saveFileDialog1.FileName));

                    // ExportZalacznik returns the written path; null or empty counts as failure.
                    if (string.IsNullOrEmpty(Program.protokol.Zasoby.ExportZalacznik(galeria[int.Parse(pictureBox.Tag.ToString())].id, saveFileDialog1.FileName)))
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
                    else
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportComplet", "exportComplet").Replace("%1%", saveFileDialog1.FileName));
                }
            }

        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            // The extension of the selected name drives the PDF branch at the end of this method.
            string ext = Path.GetExtension(pictureBox.Name).ToLower();
            if (pictureBox != null)
            {
                // Images are exported to a temporary .png, opened for editing, and stored again if
                // the file changed.
                if (galeria[int.Parse(pictureBox.Tag.ToString())].typ == ProtocolZasoby.optionsEnum.Image)
                {
                    ProtocolZasoby.Zalacznik zalacznik = galeria[int.Parse(pictureBox.Tag.ToString())];
                    string filenameTemp = Path.GetTempPath() + Path.GetFileNameWithoutExtension(zalacznik.name) + ".png";
                    //zapis obrazka do pliku tymczasowego
                    string result = Program.protokol.Zasoby.ExportZalacznik(zalacznik.id, filenameTemp);
                    if (string.IsNullOrEmpty(result))
                    {
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
                    }
                    else
                    {

                        // The write time taken before editing is compared after the editor ends to
                        // tell whether the file was saved.
                        FileInfo fi = new FileInfo(result);
                        DateTime lastWriteTimeUtcBefore = fi.LastWriteTimeUtc;
                        // The shell verb "Edit" opens the file with the editor registered for that
                        // file type.
                        ProcessStartInfo startInfo = new ProcessStartInfo(result) { Verb = "Edit" };
                        //uruchom a po zakończeniu edycji rób reszte
                        bool result2 = Pomocnicze.frmWaitToEndProcess.RunWaitWindow(startInfo);
                        // The changed-file check runs only when RunWaitWindow returns true.
                        if (result2)
                        {
                            fi.Refresh();
                            DateTime lastWriteTimeUtcAfter = fi.LastWriteTimeUtc;
                            // An unchanged time stamp means nothing is asked or replaced.
                            if (lastWriteTimeUtcBefore != lastWriteTimeUtcAfter)
                            {


                                // The wait cursor covers the question and the replacement and is
                                // reset afterwards whatever the answer.
                                Cursor = Cursors.WaitCursor;
                                if (KryptonMessageBox.Show(this, Program.Lang.ReadString(Name, "confirmReloadFileAfterEdit", "confirmReloadFileAfterEdit"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    zalacznik.value = Image.FromFile(result);
                                    // The same id is replaced, keeping its name, description and
                                    // full-screen flag.
                                    Program.protokol.Zasoby.ReplaceZalacznik(zalacznik.id, _objectID, (Image)zalacznik.value, zalacznik.name, zalacznik.description, zalacznik.fullScreen, undoString);
                                    ((Image)zalacznik.value).Dispose();
                                    undoString = null;
                                    LoadGallery();
                                }

                                Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else if (galeria[int.Parse(pictureBox.Tag.ToString())].typ == ProtocolZasoby.optionsEnum.ProjectSS2)
                {
                    // Projects are exported to a temporary .edd and opened with the default
                    // program for that type.
                    ProtocolZasoby.Zalacznik zalacznik = galeria[int.Parse(pictureBox.Tag.ToString())];
                    string filenameTemp = Path.GetTempPath() + Path.GetFileNameWithoutExtension(zalacznik.name) + ".edd";
                    //zapis obrazka do pliku tymczasowego
                    string result = Program.protokol.Zasoby.ExportZalacznik(zalacznik.id, filenameTemp);
                    if (string.IsNullOrEmpty(result))
                    {
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
                    }
                    else
                    {

                        FileInfo fi = new FileInfo(result);
                        DateTime lastWriteTimeUtcBefore = fi.LastWriteTimeUtc;

                        ProcessStartInfo startInfo = new ProcessStartInfo(result);


                        //uruchom a po zakończeniu edycji rób reszte
                        bool result2 = Pomocnicze.frmWaitToEndProcess.RunWaitWindow(startInfo);
                        if (result2)
                        {
                            // Blocks the UI thread for two seconds before the time stamp is read
                            // again.
                            Thread.Sleep(2000);
                            fi.Refresh();
                            DateTime lastWriteTimeUtcAfter = fi.LastWriteTimeUtc;
                            if (lastWriteTimeUtcBefore != lastWriteTimeUtcAfter)
                            {
                                Cursor = Cursors.WaitCursor;
                                if (KryptonMessageBox.Show(this, Program.Lang.ReadString(Name, "confirmReloadFileAfterEdit", "confirmReloadFileAfterEdit"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    Image image;
                                    // The edited temporary file is parsed again to get a new
                                    // preview.
                                    Schematic2Import.Import import = new Schematic2Import.Import(filenameTemp);
                                    image = import.DiagramPreview;
                                    image = BraroRaTools.ResizeProportionalImage(image, new Size(ThumbnailWidth, ThumbnailHeight));

                                    // The edited file is stored through the project add call,
                                    // under the original name, description and flag.
                                    Program.protokol.Zasoby.ZalacznikSS2ProjectAdd(_objectID, filenameTemp, zalacznik.name, zalacznik.description, zalacznik.fullScreen, image, undoString);
                                    undoString = null;
                                    LoadGallery();
                                }

                                Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                // This check is separate from the type branches: a name ending in .pdf is opened
                // with its associated program.
                if (ext == ".pdf")
                {
                    Process.Start(pictureBox.Name);
                }


            }

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog and returns OK to ShowDialog.
            DialogResult = DialogResult.OK;
            lstSelectedPictureBox.Clear();
        }


    }
}
