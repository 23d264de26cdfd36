/*
 * Runs the main form's protocol document lifecycle: creating or opening a .dsf3 protocol, closing
 * it with a save prompt, saving, switching the interface language, swapping the child view when
 * the protocol tree selection changes, and driving the undo button and menu. The single open
 * protocol lives in the shared Program.protokol, and the current child view is held by
 * kontrolkaChild. CreateNew and OtworzProtokol first call ZamknijProtokol, and they stop if it
 * returns false. Only after a successful open do they subscribe to the tree's change event and
 * start autosave. ZamknijProtokol stops autosave, disposes extra child controls, hides the ribbon
 * and clears Program.protokol.
 */
using Foton3.DastawcyDanych.Protocol;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using System.Collections.Generic;
using System;
using System.Linq;
using System.IO;
using Foton3.Pomocnicze;
using System.Windows.Forms;
using System.Diagnostics;
using Foton3.KontrolkiGlowne.badania;
using System.Diagnostics.Eventing.Reader;
using Microsoft.Win32;

namespace Foton3
{
    public partial class MainFormClass
    {
        #region Logic After Start

        /// <summary>
        /// Each caption is read from the interface language under the section named by this form.
        /// The key is either the control's Tag or a literal name, and the key also serves as the
        /// fallback, so a missing entry shows the key itself. Controls read through Tag must have a
        /// non-null Tag, because ToString is called on it.
        /// </summary>
        private void LoadSpecificText()
        {
            doubleRow.Text = Program.interfaceLang.ReadString(this.Name, doubleRow.Tag.ToString(), doubleRow.Tag.ToString());
            doubleMany.Text = Program.interfaceLang.ReadString(this.Name, doubleMany.Tag.ToString(), doubleMany.Tag.ToString());
            contexDoubleRowAsNewRow.Text = Program.interfaceLang.ReadString(this.Name, contexDoubleRowAsNewRow.Tag.ToString(), contexDoubleRowAsNewRow.Tag.ToString());
            contextDoubleRowOnlyEmptyCell.Text = Program.interfaceLang.ReadString(this.Name, contextDoubleRowOnlyEmptyCell.Tag.ToString(), contextDoubleRowOnlyEmptyCell.Tag.ToString());
            doubleManyOnEnd.Text = Program.interfaceLang.ReadString(this.Name, doubleManyOnEnd.Tag.ToString(), doubleManyOnEnd.Tag.ToString());
            doubleToEnd.Text = Program.interfaceLang.ReadString(this.Name, doubleToEnd.Tag.ToString(), doubleToEnd.Tag.ToString());
            autoFingerHeading.Text = Program.interfaceLang.ReadString(this.Name, "autoFingerHeading", "autoFingerHeading");
            contextMenuCheckButtonAutoFinger.Text = Program.interfaceLang.ReadString(this.Name, "contextMenuCheckButtonAutoFinger", "contextMenuCheckButtonAutoFinger");
            contextMenuAutofingerOnlyEmpty.Text = Program.interfaceLang.ReadString(this.Name, "contextMenuAutofingerOnlyEmpty", "contextMenuAutofingerOnlyEmpty");
            contextMenuAutoFingerAutoEdit.Text = Program.interfaceLang.ReadString(this.Name, "contextMenuAutoFingerAutoEdit", "contextMenuAutoFingerAutoEdit");
            autoSymbolHeading.Text = Program.interfaceLang.ReadString(this.Name, "autoSymbolHeading", "autoSymbolHeading");
            // This key matches the one used for itemCheckButtonAutoSymbolEnable below, so both
            // controls show the same caption.
            autoSymbolCheckBox.Text = Program.interfaceLang.ReadString(this.Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");
            statystykiProtocol.Text = Program.interfaceLang.ReadString(this.Name, "statystykiProtocol", "statystykiProtocol");
            statystykiFaktura.Text = Program.interfaceLang.ReadString(this.Name, "statystykiFaktura", "statystykiFaktura");
            itemAktyPrawneDefault.Text = Program.interfaceLang.ReadString(this.Name, itemAktyPrawneDefault.Tag.ToString(), itemAktyPrawneDefault.Tag.ToString());
            itemAktyPrawneOpenInWord.Text = Program.interfaceLang.ReadString(this.Name, itemAktyPrawneOpenInWord.Tag.ToString(), itemAktyPrawneOpenInWord.Tag.ToString());
            itemAktyPrawneSelectFile.Text = Program.interfaceLang.ReadString(this.Name, itemAktyPrawneSelectFile.Tag.ToString(), itemAktyPrawneSelectFile.Tag.ToString());
            itemAktyPrawneShowFile.Text = Program.interfaceLang.ReadString(this.Name, itemAktyPrawneShowFile.Tag.ToString(), itemAktyPrawneShowFile.Tag.ToString());
            itemCheckButtonAutoSymbolEnable.Text = Program.interfaceLang.ReadString(this.Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");
        }

        /// <summary>
        /// Only clicks from a KryptonContextMenuRadioButton are handled. The radio button's visible
        /// text is the language name: it locates the language XML and is also stored in the user
        /// settings.
        /// </summary>
        private void LangItem_Click(object sender, EventArgs e)
        {
            if (sender is KryptonContextMenuRadioButton)
            {
                // The error text is read before the switch, so it comes from the language that was
                // active when the click happened.
                string errorMessage = Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction");
                try
                {
                    // The form is disabled and its layout and painting are suspended, so the
                    // interface is not drawn half translated while it is rebuilt.
                    this.Cursor = Cursors.WaitCursor;
                    this.Enabled = false;
                    this.Refresh();
                    this.Cursor = Cursors.WaitCursor;
                    this.SuspendLayout();
                    this.SuspendPaint();
                    string langName = ((KryptonContextMenuRadioButton)sender).Text;
                    // The app button gets a fixed placeholder text before the new language is
                    // loaded.
                    kryptonRibbon.RibbonAppButton.AppButtonText = "buttonStart";
                    // The global language object is replaced first, because
                    // LoadAndSetLangInterface and the calls after it read their text through
                    // Program.interfaceLang.
                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(langName));
                    Program.bazaDanych.userProgramSetting.interfaceLang = langName;
                    // Language-dependent data in the database is reloaded for the chosen name
                    // before the interface is rebuilt.
                    Program.bazaDanych.LoadDataForLang(langName);
                    LoadAndSetLangInterface();
                    // The registration check and the title update run again after the rebuild.
                    Registration2.CheckRegistration();
                    UpdateTitle("");
                    this.Cursor = Cursors.WaitCursor;
                }
                catch (Exception exc)
                {
                    Logger.WriteError(this.Name + ".LangItem_Click:" + exc.Message, true);
                    // On failure the language object is rebuilt from the name currently stored in
                    // userProgramSetting.interfaceLang. The error message tells the user where the
                    // log file is.
                    Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
                    MessageBox.Show(errorMessage + Logger.PathToLogFile);
                }
                // These restore steps sit outside the try block, so they run after both success
                // and failure: the form is re-enabled, layout and painting resume, and the cursor
                // returns to normal.
                this.Enabled = true;
                this.ResumeLayout();
                this.ResumePaint();
                this.Refresh();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Passes true, so a new protocol gets the default tree structure.
        /// </summary>
        public bool CreateNew(string plik)
        {
            return CreateNew(plik, true);
        }

        /// <summary>
        /// Registers a file extension under HKEY_CLASSES_ROOT. The extension key's default value
        /// points to KeyName. The KeyName key holds the description, the icon and the open and edit
        /// shell commands. Writing under ClassesRoot may require rights the current user lacks, in
        /// which case CreateSubKey throws.
        /// </summary>
        public static void SetAssociation(string Extension, string KeyName, string OpenWith, string FileDescription, string icoPath)
        {
            RegistryKey BaseKey;
            RegistryKey OpenMethod;
            RegistryKey Shell;
            RegistryKey CurrentUser;
            // The default value of the extension key, for example ".dsf3", names the ProgID key
            // created next.
            BaseKey = Registry.ClassesRoot.CreateSubKey(Extension);
            BaseKey.SetValue("", KeyName);
            OpenMethod = Registry.ClassesRoot.CreateSubKey(KeyName);
            OpenMethod.SetValue("", FileDescription);
            // The icon value is the quoted icon path followed by ",0", which selects the first
            // icon in that file.
            OpenMethod.CreateSubKey("DefaultIcon").SetValue("", "\"" + icoPath + "\"" + ",0");
            Shell = OpenMethod.CreateSubKey("Shell");
            // Both verbs run the quoted program with "%1", which Explorer replaces with the path
            // of the file being opened.
            Shell.CreateSubKey("edit").CreateSubKey("command").SetValue("", "\"" + OpenWith + "\"" + " \"%1\"");
            Shell.CreateSubKey("open").CreateSubKey("command").SetValue("", "\"" + OpenWith + "\"" + " \"%1\"");
            BaseKey.Close();
            OpenMethod.Close();
            Shell.Close();
            // Delete the key instead of trying to change it
            CurrentUser = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\.dsf3", true);
            // The key is missing if Explorer never stored a per-user entry. DeleteSubKey with
            // false does not throw when UserChoice is absent. This path is fixed to .dsf3 whatever
            // Extension was passed.
            if (CurrentUser != null)
            {
                CurrentUser.DeleteSubKey("UserChoice", false);
                CurrentUser.Close();
            }
            // Tell explorer the file association has been changed
            SHChangeNotify(0x08000000, 0x0000, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Returns true only when a new protocol was created and opened as Program.protokol. It
        /// returns false on dialog cancel, on close cancel, on creation failure and on most
        /// exceptions.
        /// </summary>
        public bool CreateNew(string plik, bool createDefaultTreeStructure)
        {
            bool wynik = false;
            try
            {
                if (String.IsNullOrEmpty(plik))
                {
                    // The save dialog is shown through Invoke, so it is created on the form's UI
                    // thread even when CreateNew is called from another thread. If the caller is
                    // already on the UI thread, it runs directly.
                    this.Invoke(
                        new Action(() =>
                        {
                            SaveFileDialog CliplboardForm = new System.Windows.Forms.SaveFileDialog();
                            CliplboardForm.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
                            CliplboardForm.Filter = Program.interfaceLang.ReadString("Other", "filterPE5fileSave", "Protocol Foton (*.dsf3)|*.dsf3");
                            // If the user cancels, plik stays null or empty. The method then skips
                            // creation and returns false.
                            if (CliplboardForm.ShowDialog(this) == DialogResult.OK)
                            {
                                plik = CliplboardForm.FileName;
                            }
                            CliplboardForm.Dispose();
                        }));
                }
                if (!String.IsNullOrEmpty(plik))
                {
                    this.Cursor = Cursors.WaitCursor;
                    SuspendPaint();
                    // The extension check is case-sensitive: "report" becomes "report.dsf3", and
                    // "report.DSF3" becomes "report.DSF3.dsf3".
                    if (!plik.EndsWith(".dsf3"))
                    {
                        plik = plik + ".dsf3";
                    }
                    // The directory is remembered before the current protocol is closed, so it is
                    // kept even if the user cancels the close.
                    Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(plik);
                    // The user may cancel the save prompt for the protocol still open. In that
                    // case painting and the cursor are restored and false is returned without
                    // touching anything else.
                    if (!ZamknijProtokol())
                    {
                        this.ResumePaint();
                        this.Cursor = Cursors.Default;
                        return wynik;
                    }
                    string nazwaplk = Path.GetFileNameWithoutExtension(plik);
                    UpdateTitle(nazwaplk);
                    // After a successful ZamknijProtokol the global is null, so this branch is the
                    // normal path.
                    if (Program.protokol == null)
                    {
                        Program.protokol = new classProtokol(plik);
                        // The first argument is false and the second passes the caller's choice
                        // about the default tree. On failure the half-created protocol is closed
                        // without saving and the global is cleared, so no broken protocol stays
                        // open.
                        if (!Program.protokol.CreateNew(false, createDefaultTreeStructure))
                        {
                            MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                            Program.protokol.Close(false);
                            Program.protokol = null;
                            wynik = false;
                        }
                        else
                        {
                            RibbonControlVisible(true);
                            wynik = true;
                        }
                    }
                }
                // The recent-files list, the tree event and autosave are set up only after a
                // successful create.
                if (wynik)
                {
                    //Powiadomienie o otwarciu nowego pliku
                    Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);

                    //Liste zdarzen dodajemy na koncu, poniewaz zdazaja sie sytuacje ze podczas otwierania protokołu zostaj użyte funkcje modyfikujace caly obszar roboczy !
                    Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(ObiectTree_ChangeCurrentTREk_1_ID);

                    // Autosave starts last, after the protocol and its event handler are in place.
                    InitialiseAutoSave();
                }
                this.ResumePaint();
                this.Cursor = Cursors.Default;
                return wynik;
            }
            catch (Exception exc)
            {
                // Logs both the message and the stack trace and restores painting and the cursor.
                // It then returns whatever wynik held when the exception was thrown.
                Logger.WriteError("CreateNew: error: " + exc.Message, true);
                Logger.WriteError("CreateNew: stackTrace: " + exc.StackTrace, true);
                this.ResumePaint();
                this.Cursor = Cursors.Default;
            }
            return wynik;
        }

        /// <summary>
        /// Opens an existing protocol and returns true only if it opened and its language matches
        /// the current one. When plik is empty, an open dialog asks for the file.
        /// btnStartMenuImportData switches the method into import mode for one call.
        /// </summary>
        public bool OtworzProtokol(string plik)
        {
            bool wynik = false;
            if (String.IsNullOrEmpty(plik))
            {
                OpenFileDialog CliplboardForm = new OpenFileDialog();
                CliplboardForm.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
                // In import mode the filter comes from the language file. Otherwise a fixed filter
                // for .dsf3 files is used.
                if (btnStartMenuImportData)
                {
                    CliplboardForm.Filter = Program.interfaceLang.ReadString("Other", "filterPE5file", "Protocol Foton3 (*.dsf3)|*.dsf3");
                }
                else
                {
                    CliplboardForm.Filter = "Pliki protokołów FOTON |*.dsf3";
                }

                if (CliplboardForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    plik = CliplboardForm.FileName;
                }
                CliplboardForm.Dispose();
            }
            try
            {
                if (!String.IsNullOrEmpty(plik))
                {

                    this.Cursor = Cursors.WaitCursor;

                    // "%1%" in the status text is replaced by the file name only, for example
                    // "a.dsf3" for a full path ending in that name.
                    ShowStatusBarText(Program.interfaceLang.ReadString(this.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", Path.GetFileName(plik)));

                    SuspendPaint();

                    // If closing the current protocol is cancelled, the status text and the import
                    // flag are cleared before returning false.
                    if (!ZamknijProtokol())
                    {
                        this.ResumePaint();
                        this.Cursor = Cursors.Default;
                        ShowStatusBarText("");
                        btnStartMenuImportData = false;
                        return false;
                    }
                    string nazwaplk = Path.GetFileNameWithoutExtension(plik);
                    UpdateTitle(nazwaplk);

                    this.Cursor = Cursors.WaitCursor;

                    if (Program.protokol == null)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(plik);
                        // In import mode the chosen file is first converted, and plik becomes the
                        // path the converter returns. A null result is treated as failure further
                        // down.
                        if (btnStartMenuImportData)
                        {
                            plik = Foton3.KontrolkiGlowne.importDanych.classOldFotonProtocolConvert.Convert(plik);
                            // The import flag is also cleared on the early return and at the end
                            // of the method, so it never carries over to the next open.
                            btnStartMenuImportData = false;
                        }
                        if (plik != null)
                        {
                            Program.protokol = new classProtokol(plik);

                            bool restoreProtokol = false;
                            // Open is called with all three flags false. restoreProtokol is false
                            // here, so no restore is requested.
                            if (!Program.protokol.Open(restoreProtokol, false, false))
                            {
                                KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                wynik = false;
                            }
                            else
                            {
                                // A protocol whose stored language differs from the language
                                // returned by Program.Lang.WczytajJezyk() is refused. It is then
                                // closed in the failure branch below.
                                if (Program.protokol.mainInformationData.ProtocolLanguage != Program.Lang.WczytajJezyk())
                                {
                                    KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "DiffrentProtocolLanguage", "DiffrentProtocolLanguage").Replace("%1%", Program.protokol.mainInformationData.ProtocolLanguage), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    wynik = false;
                                }
                                else
                                {
                                    wynik = true;
                                }
                            }
                        }
                        else
                        {
                            wynik = false;
                        }
                    }
                    this.Cursor = Cursors.WaitCursor;
                    if (wynik)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        //Powiadomienie o otwarciu nowego pliku
                        Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);

                        //Zamykamy kontrolke dzocka..
                        kontrolkaChild.ZamknijOknoDziecka();

                        //Czyscimy aktualna zawartosc okna glownego.. ( czyli starych dzieciaków )
                        for (int i = Controls.Count - 1; i >= 0; i--)
                        {
                            //Powinien zostac jedynie w oknie glównym - Ribbon - pasek narzedzi, pasek statusu oraz MdiClient
                            //!!!!!! Niebezpieczne usuwanie normalnych kontrolek.. mogą one istniec w kolekcji i nie byc juz dostepne !! 
                            if (!(Controls[i] is KryptonRibbon) && !(Controls[i] is StatusStrip) && !(Controls[i] is MdiClient) && Controls[i].Name != "obszarRoboczy")
                            {
                                // The loop runs backwards because disposing a control removes it
                                // from Controls. A forward loop would skip the control that slides
                                // into the freed index.
                                Controls[i].Hide();
                                Controls[i].Dispose();
                            }
                        }

                        // Shows the working ribbon tabs and removes the start page, if it is
                        // present.
                        RibbonControlVisible(true);


                        //Liste zdarzen dodajemy na koncu, poniewaz zdazaja sie sytuacje ze podczas otwierania protokołu zostaj użyte funkcje modyfikujace caly obszar roboczy !
                        Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(ObiectTree_ChangeCurrentTREk_1_ID);

                        InitialiseAutoSave();
                        this.Cursor = Cursors.WaitCursor;
                    }
                    else
                    {
                        // Every failure after the object was created closes the protocol without
                        // saving and clears the global.
                        if (Program.protokol != null)
                        {
                            Program.protokol.Close(false);
                            Program.protokol = null;
                        }
                    }
                }
            }
            catch
            {
                // Any exception is swallowed: the result becomes false and a partly opened
                // protocol is closed.
                wynik = false;
                if (Program.protokol != null)
                {
                    Program.protokol.Close(false);
                    Program.protokol = null;
                }
            }
            // Painting, the cursor, the status text and the import flag are restored on every path
            // except the early return after a cancelled close, which restores them itself.
            this.ResumePaint();
            this.Cursor = Cursors.Default;
            ShowStatusBarText("");
            btnStartMenuImportData = false;
            return wynik;
        }

        /// <summary>
        /// Chooses the child view for the newly selected tree object. A null object closes the
        /// child view. An ID of -1 opens the definition page. Any other ID shows the object in
        /// mainObiectBadania.
        /// </summary>
        private void ObiectTree_ChangeCurrentTREk_1_ID(ProtocolClassTree.TreeObject currentObject)
        {
            this.Cursor = Cursors.WaitCursor;
            SuspendPaint();
            this.SuspendLayout();

            if (currentObject == null)
            {
                kontrolkaChild.ZamknijOknoDziecka();
            }
            else
            {
                if (currentObject.TREk_1_ID == -1)
                {
                    OpenDefinicionOfProtocol();
                    // The MPI530 group is visible only when both the compatibility setting and
                    // Program.ShowMPI530 are true.
                    groupMPI530.Visible = Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 && Program.ShowMPI530;
                }
                else
                {
                    // An existing mainObiectBadania view is reloaded with the new object instead
                    // of being replaced. A new one is created only when a different view type is
                    // showing.
                    if (kontrolkaChild.GetTypOknoDziecka == typeof(Foton3.KontrolkiGlowne.badania.mainObiectBadania))
                    {
                        ((Foton3.KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).ReloadMainObjectBadania(currentObject);
                    }
                    else
                    {
                        kontrolkaChild.oknoDziecka = new Foton3.KontrolkiGlowne.badania.mainObiectBadania(currentObject, galleryTableInProtocol);
                    }
                    groupMPI530.Visible = Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 && Program.ShowMPI530;
                }
            }

            this.ResumeLayout();
            ResumePaint();
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// The definition page is created only if it is not already the child view. The tree's
        /// current ID is then set to "DEFINITION". If the page is already showing, nothing changes.
        /// </summary>
        public void OpenDefinicionOfProtocol()
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            this.SuspendLayout();
            if (kontrolkaChild.GetTypOknoDziecka != typeof(Foton3.KontrolkiGlowne.controlDefinicje))
            {
                kontrolkaChild.oknoDziecka = new Foton3.KontrolkiGlowne.controlDefinicje();
                Program.protokol.ObiectTree.CurrentTREk_1_ID = "DEFINITION";
            }
            this.ResumeLayout();
            ResumePaint();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Selects the first ribbon tab whose Tag text equals tabName. If none matches, the
        /// selection stays as it is. Every tab must have a non-null Tag.
        /// </summary>
        public void SetCurrentTab(string tabName)
        {
            for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
            {
                if (kryptonRibbon.RibbonTabs[i].Tag.ToString() == tabName)
                {
                    kryptonRibbon.SelectedTab = kryptonRibbon.RibbonTabs[i];
                    break;
                }
            }
        }

        /// <summary>
        /// Funkcja pozwala nam na odpowiednie ustawienie ukladu strony na zaladowanie kontrolki dziecka badania lub startowej strony.
        /// </summary>
        public void RibbonControlVisible(bool show)
        {
            // Hiding collapses the ribbon and hides all tabs. Showing removes the start page and
            // shows the working tabs with the protocol elements tab selected.
            kryptonRibbon.MinimizedMode = !show;
            // The minimize button is offered only while the working tabs are shown.
            kryptonRibbon.ShowMinimizeButton = show;

            if (!show)
            {
                // Every tab is hidden, including any not listed in the show branch below.
                for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
                {
                    kryptonRibbon.RibbonTabs[i].Visible = false;
                }
                DisposeNavigationBar();
            }
            else
            {
                // The start page is found by control name. It is removed only if present, so
                // repeated calls are harmless.
                if (Controls.ContainsKey("startControlClass"))
                {
                    Controls["startControlClass"].Hide();
                    Controls["startControlClass"].Dispose();
                }

                tabMain.Visible = true;
                tabDane.Visible = true;
                tabProtocolElements.Visible = true;
                kryptonRibbonTab1.Visible = true;
                kryptonRibbon.SelectedTab = tabProtocolElements;
                ShowNavigationBar();
            }
            // The work area's visibility follows the same flag as the ribbon tabs.
            obszarRoboczy.Visible = show;
        }

        /// <summary>
        /// Replaces the current content with the start page. The child view is closed and the
        /// ribbon is hidden before the start control is added, docked to fill.
        /// </summary>
        public void ShowStartControlChild()
        {
            //Zamykamy kontrolke dzocka..
            kontrolkaChild.ZamknijOknoDziecka();

            this.RibbonControlVisible(false);
            this.Refresh();
            this.SuspendPaint();
            Foton3.KontrolkiGlowne.startControlClass kontrolka = new Foton3.KontrolkiGlowne.startControlClass();
            kontrolka.Dock = DockStyle.Fill;
            this.Controls.Add(kontrolka);
            // Index 0 puts the start control at the front of the z-order. Docking handles it last,
            // so Fill takes the space left by the ribbon and the status bar.
            this.Controls.SetChildIndex(kontrolka, 0);
            // Pending window messages are processed before painting resumes and the start page
            // reloads its interface.
            Application.DoEvents();
            this.ResumePaint();
            this.Refresh();
            kontrolka.ReloadInterface();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Pushes pending edits from the current child view into the protocol. The definition page
        /// saves through ZapiszDane, and mainObiectBadania through SaveData(true). Any other view
        /// type is left alone.
        /// </summary>
        public void AcceptChangeInChildrenControl()
        {
            if (kontrolkaChild.GetTypOknoDziecka == typeof(Foton3.KontrolkiGlowne.controlDefinicje))
            {
                //Save Data from definition page..
                Foton3.KontrolkiGlowne.controlDefinicje DefPage = (Foton3.KontrolkiGlowne.controlDefinicje)kontrolkaChild.oknoDziecka;
                DefPage.ZapiszDane();
            }
            else if (kontrolkaChild.GetTypOknoDziecka == typeof(Foton3.KontrolkiGlowne.badania.mainObiectBadania))
            {
                (kontrolkaChild.oknoDziecka as Foton3.KontrolkiGlowne.badania.mainObiectBadania).SaveData(true);
            }
        }

        /// <summary>
        /// Passing null makes CreateNew ask for a file name with a save dialog.
        /// </summary>
        private void buttonNewFile_Click(object sender, EventArgs e)
        {
            CreateNew(null);
        }
        /// <summary>
        /// Passing null makes OtworzProtokol show the open dialog.
        /// </summary>
        private void bittonOpenProtokol_Click(object sender, EventArgs e)
        {
            OtworzProtokol(null);
        }



        /// <summary>
        /// The start page is shown only when the close was not cancelled.
        /// </summary>
        private void buttonCloseProtocol_Click(object sender, EventArgs e)
        {
            if (ZamknijProtokol())
            {
                this.ShowStartControlChild();
            }
        }

        /// <summary>
        /// Child edits are committed first, so the print options work on current data.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            AcceptChangeInChildrenControl();
            Foton3.Wydruk.frmPrintOptions.ShowPrintDialog();
        }

        /// <summary>
        /// Returns false only when the user picks Cancel at the save prompt, and then nothing is
        /// torn down. Yes sets wynik, so the protocol is saved later in this method. No closes it
        /// without saving. With no protocol open, the UI is still reset and true is returned.
        /// </summary>
        public bool ZamknijProtokol()
        {
            bool wynik = false;
            if (Program.protokol != null)
            {
                // Edits in the child view are pushed into the protocol so the prompt sees them.
                AcceptChangeInChildrenControl();

                // The Yes/No/Cancel prompt defaults to its third button, Cancel.
                if (Program.protokol.isModified)
                {
                    DialogResult dr = KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", Program.protokol.FileName), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                    if (dr == DialogResult.Yes)
                    {
                        wynik = true;
                    }
                    if (dr == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            // Autosave is stopped before teardown so it cannot write to a protocol that is being
            // closed.
            OffAutoSave();
            // The title is cleared, the child view is closed, and extra controls are disposed
            // while the protocol object still exists.
            UpdateTitle("");
            //Zamykamy kontrolke dzocka..
            kontrolkaChild.ZamknijOknoDziecka();
            //Czyscimy aktualna zawartosc okna glownego.. ( czyli starych dzieciaków )
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                //Powinien zostac jedynie w oknie glównym - Ribbon - pasek narzedzi, pasek statusu oraz MdiClient
                //!!!!!! Niebezpieczne usuwanie normalnych kontrolek.. mogą one istniec w kolekcji i nie byc juz dostepne !! 
                if (!(Controls[i] is KryptonRibbon) && !(Controls[i] is StatusStrip) && !(Controls[i] is MdiClient) && Controls[i].Name != "obszarRoboczy" && Controls[i].Name != "startControlClass")
                {
                    Controls[i].Hide();
                    Controls[i].Dispose();
                }
            }


            // Hides all ribbon tabs and the work area, and disposes the navigation bar.
            RibbonControlVisible(false);

            if (Program.protokol != null)
            {
                //Jesli wszystko ok zrzucamy zmiany na dysk..
                if (wynik)
                {
                    // The save runs only after Yes. It happens after the UI teardown and before
                    // Close(false).
                    Program.protokol.Save();
                }
                Program.protokol.Close(false);
                Program.protokol = null;
            }
            return true;
        }

        /// <summary>
        /// Program.protokol must be set when this runs. Child edits are committed first, so
        /// isModified reflects them. The save happens only after the user answers Yes.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            AcceptChangeInChildrenControl();
            if (Program.protokol.isModified)
            {
                if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", Program.protokol.FileName), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.SuspendLayout();
                    this.SuspendPaint();
                    Program.protokol.Save();
                    this.ResumePaint();
                    this.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Commits child edits and then saves under the file name chosen in the dialog.
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            AcceptChangeInChildrenControl();
            SaveFileDialog CliplboardForm = new SaveFileDialog();
            CliplboardForm.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
            // The filter comes from the same language key that CreateNew uses, but with a
            // different fallback text.
            CliplboardForm.Filter = Program.interfaceLang.ReadString("Other", "filterPE5fileSave", "Protocol TelbetorPE5 (*.pe5)|*.pe5");
            if (CliplboardForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                this.SuspendLayout();
                this.SuspendPaint();
                // The protocol is marked as modified before SaveAs is called.
                Program.protokol.isModified = true;
                Program.protokol.SaveAs(CliplboardForm.FileName);
                this.ResumePaint();
                this.ResumeLayout();
                // The title is taken from the protocol's FileName after SaveAs returns.
                UpdateTitle(Path.GetFileNameWithoutExtension(Program.protokol.FileName));
                this.Cursor = Cursors.Default;
            }
            CliplboardForm.Dispose();
        }


        /// <summary>
        /// The schedule dialog is modal. The notification is refreshed after the dialog closes, so
        /// changes made in it show up.
        /// </summary>
        public void buttonHarmonogram_Click(object sender, EventArgs e)
        {
            Foton3.KontrolkiGlowne.Harmonogram.frmHarmonogram frm = new Foton3.KontrolkiGlowne.Harmonogram.frmHarmonogram();
            frm.ShowDialog(this);
            frm.Dispose();
            UpdateHarmonogramNotification();
        }
        #endregion

        #region Undo


        /// <summary>
        /// The undo button is enabled only when the list count is above zero.
        /// </summary>
        public void UndoListchange(int listCout)
        {
            buttonUndo.Enabled = listCout > 0;
        }

        public void RefreshAfrerUndo()
        {
            NavigationBarUndoRefresch();

        }

        /// <summary>
        /// Cofanie zmian
        /// </summary>
        private void buttonUndo_Click(object sender, EventArgs e)
        {
            // Rolls back to the last index of the undo list. For three entries that is
            // UNDORollbackTo(2). An empty list does nothing.
            List<string> undoList = Program.protokol.UNDOList;

            if (undoList.Count == 0)
                return;
            Program.protokol.UNDORollbackTo(undoList.Count - 1);
            RefreshAfrerUndo();
        }

        #endregion


        /// <summary>
        /// The menu is rebuilt on every opening, newest entry at the top. Each item's Tag holds its
        /// list index, so three entries give items tagged 2, 1 and 0 from top to bottom. If the
        /// list is empty, the menu does not open.
        /// </summary>
        private void undoListMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var UndoList = Program.protokol.UNDOList;
            if (UndoList.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            undoListMenu.Items.Clear();
            for (int i = UndoList.Count - 1; i > -1; i--)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(UndoList[i], null, UndoClick);
                item.Tag = i;
                item.MouseEnter += UndoMenu_MouseEnter;
                undoListMenu.Items.Add(item);
            }
        }

        /// <summary>
        /// Hovering checks every item from the top down to the hovered one and unchecks the rest.
        /// For example, hovering the second of four items checks the first two.
        /// </summary>
        private void UndoMenu_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                var actIt = (ToolStripMenuItem)sender;
                bool check = true;
                for (int i = 0; i < undoListMenu.Items.Count; i++)
                {
                    ((ToolStripMenuItem)undoListMenu.Items[i]).Checked = check;
                    if (undoListMenu.Items[i] == actIt) check = false;
                }
            }
        }

        /// <summary>
        /// Rolls back to the index stored in the clicked item's Tag. The view refreshes only when
        /// UNDORollbackTo reports success.
        /// </summary>
        private void UndoClick(object sender, EventArgs arg)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem itemClick = (ToolStripMenuItem)sender;
                if (itemClick.Tag != null && itemClick.Tag is int)
                {
                    if (Program.protokol.UNDORollbackTo((int)itemClick.Tag))
                        this.RefreshAfrerUndo();
                }
            }
        }
    }
}
