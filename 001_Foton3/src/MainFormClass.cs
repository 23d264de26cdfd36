/*
 * Main application window: the constructor builds the designer controls, records the executable's
 * folder, takes the form background from the Krypton palette and puts this window into the Windows
 * clipboard viewer chain. It then creates the MDI child host control, subscribes to its
 * child-change event and loads the interface language. The order matters: InitializeComponent must
 * run first, because kryptonManager, buttonDefinicje, startMenuLanguage and ImportOld only exist
 * after it. The next clipboard viewer handle saved in the constructor is read again in
 * DestroyHandle, which takes the window out of the chain before the handle is destroyed. The
 * child-change handler keeps the Definicje ribbon button in step with the open child view.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using VistaStyleProgressBar;


using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

using Foton3.DastawcyDanych.BazaDanych;
using UniwersalData = Foton3.DastawcyDanych.BazaDanych.UniwersalData;

namespace Foton3
{
    /// <summary>
    /// Główna klasa aplikacji
    /// </summary>
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Katalog pliku wykonywalnego programu
        /// </summary>
        public static string AppExecutablePath;

        /// <summary>
        /// Flag that starts as false. Nothing in this part of the class reads or writes it.
        /// </summary>
        private bool btnStartMenuImportData = false;

        /// <summary>
        /// Obsługa przycisków paska nawigacji po tabeli (lewy pasek od góry)
        /// </summary>
        public Foton3.KontrolkiGlowne.navigationBar.navigationControlClass navigator;
        /// <summary>
        /// Kontrolka nadrzędna MDI
        /// </summary>
        public Foton3.KontrolkiGlowne.classMdiChildUserControl kontrolkaChild;
        /// <summary>
        /// Główna tablica protokołów
        /// </summary>
        public Foton3.KontrolkiGlowne.badania.tabele.parentTableForm formaZTabela;
        /// <summary>
        /// Następny element łańcucha podglądu schowka
        /// </summary>
        private IntPtr nextClipboardViewer;
        private KontrolkiGlowne.kontrolki.frmHarmonogramNotification tip;

        /// <summary>
        /// Parametry przekazane podczas uruchamiania programu
        /// </summary>
        public string[] startArguments = null;

        #region Kontrolki formularza
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip statusStrip;
        private KryptonRibbon kryptonRibbon;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupProtokol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonNewFile;
        private KryptonRibbonGroupButton bittonOpenProtokol;
        private KryptonRibbonTab tabDane;
        private KryptonRibbonTab tabProtocolElements;
        private KryptonRibbonGroup groupDataToProtocol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonDataMeter;
        private KryptonRibbonGroup groupBazaDanych;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton buttonPomiarowcy;
        private KryptonRibbonGroupButton buttonFirmy;
        private KryptonRibbonGroupButton buttonMierniki;
        private KryptonContextMenu interfaceLangList;
        private KryptonContextMenuHeading interfaceLangHeader;
        private KryptonContextMenuItems ItemsLangMenu;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonRibbonGroup groupMainEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton buttonUndo;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonRibbonGroup groupdefaultElementProtocol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton buttonShowTableNavigationBar;
        private KryptonContextMenu addProtocolList;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonSplitContainer obszarRoboczy;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox1;
        private KryptonContextMenuItem buttonProgramOptions;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox2;
        private KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private System.Windows.Forms.ContextMenuStrip undoListMenu;
        private KryptonRibbonTab tabTableProtocolEdit;
        private KryptonRibbonGroup groupEditPomiar;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton buttonAddNewRow;
        private KryptonRibbonGroupButton buttonAddNewDataRowAfter;
        private KryptonRibbonGroupButton buttonAddNewDataRowBefore;
        private KryptonContextMenu addRowSubMenu;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonRibbonGroup groupTitle;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton buttonAddTitleBefore;
        private KryptonRibbonGroupButton buttonAddTitleAfter;
        private KryptonRibbonGroup groupAutomaticTools;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton2;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton3;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupButton autoFingerButton;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton10;
        private KryptonContextMenu autoFingerContextMenu;
        private KryptonContextMenuHeading autoFingerHeading;
        private KryptonContextMenuCheckButton contextMenuCheckButtonAutoFinger;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuCheckBox contextMenuAutofingerOnlyEmpty;
        private KryptonContextMenuCheckBox contextMenuAutoFingerAutoEdit;
        private KryptonRibbonGroupClusterColorButton kryptonRibbonGroupClusterColorButton1;
        private KryptonRibbonGroupButton autoSymbolFillButton;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonRibbonGroup groupEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton8;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton buttonPrint;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private KryptonRibbonGroupButton buttonCloseProtocol;
        private KryptonRibbonGroupButton buttonSave;
        private KryptonRibbonGroupButton buttonSaveAs;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private KryptonRibbonGroupButton buttonPast;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private KryptonRibbonGroupButton buttonDelete;
        private KryptonRibbonGroupButton buttonCopy;
        private KryptonRibbonGroupButton buttonCut;
        private KryptonContextMenu contextMenuPast;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        private KryptonContextMenuItem menuPast2;
        private KryptonContextMenuItem menuPast3;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator4;
        private KryptonContextMenuCheckBox pastOnlyIfEmpty;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator5;
        private KryptonContextMenuItems kryptonContextMenuItems8;
        private KryptonContextMenuItem showClipboard;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private KryptonRibbonGroupButton buttonDoubleRow;
        private KryptonRibbonGroupButton autoFillButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonContextMenu contextMenuDobleRow;
        private KryptonContextMenuItems kryptonContextMenuItems9;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator6;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuItems kryptonContextMenuItems10;
        private KryptonContextMenuItems kryptonContextMenuItems11;
        private KryptonContextMenuHeading kryptonContextMenuHeading3;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuHeading kryptonContextMenuHeading4;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator7;
        private KryptonContextMenuItems kryptonContextMenuItems12;
        private KryptonContextMenuItems kryptonContextMenuItems13;
        private KryptonContextMenuItem kryptonContextMenuItem11;
        private KryptonContextMenuItem kryptonContextMenuItem12;
        private KryptonContextMenuItem doubleMany;
        private KryptonContextMenu contextMenuAktyPrawne;
        private KryptonContextMenuItems kryptonContextMenuItems14;
        private KryptonContextMenuItem itemAktyPrawneOpenInWord;
        private KryptonContextMenuItem itemAktyPrawneSelectFile;
        private KryptonContextMenuItem itemAktyPrawneDefault;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator8;
        private KryptonContextMenuItem itemAktyPrawneShowFile;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple16;
        private KryptonRibbonGroupButton buttonPunktyPomiarowe;
        private KryptonContextMenuItem startMenuRegistration;
        /// <summary>
        /// Public, unlike most controls here, so other classes can reach the shared palette. This
        /// class uses it for the form background and for the global Ribbon texts.
        /// </summary>
        public KryptonManager kryptonManager;
        private KryptonContextMenu autoSymbolMenu;
        private KryptonContextMenuHeading autoSymbolHeading;
        private KryptonContextMenuCheckBox autoSymbolCheckBox;
        private KryptonContextMenuCheckBox itemCheckButtonAutoSymbolEnable;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripProgressBar statusPogressBar;
        private KryptonRibbonGroupButton buttonRemark;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple17;
        private KryptonRibbonGroupButton buttonStatystyki;
        /// <summary>
        /// Public, so code outside this form can reach the invoices ribbon button directly.
        /// </summary>
        public KryptonRibbonGroupButton buttonFaktury;
        private KryptonRibbonGroupButton buttonKontrolki;
        private KryptonRibbonGroupButton buttonSchematic;
        private KryptonContextMenuItem startMenuHelp;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItem startMenuAbout;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem startMenuAboutWelcome;
        private KryptonContextMenuItem doubleRow;
        private KryptonContextMenuItem startMenuNew;
        private KryptonContextMenuItem startMenuOpen;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator9;
        private KryptonContextMenuItem startMenuSave;
        private KryptonContextMenuItem startMenuSaveAs;
        private KryptonContextMenuItem startMenuPrint;
        private KryptonContextMenuHeading kryptonContextMenuHeading5;
        private KryptonRibbonGroupButton buttonHarmonogram;
        private KryptonRibbonGroupButton buttonAddToHarmonogram;
        private KryptonContextMenuItem startMenuHarmonogram;
        private KryptonContextMenuItem startMenuCloseProtocol;
        private KryptonContextMenuItem buttonCloseApplication;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple18;
        private KryptonRibbonGroupButton buttonDefinicje;
        private KryptonRibbonGroupButton buttonPageAktyPrawnie;
        private KryptonRibbonGroupButton buttonGaleria;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
        private ButtonSpecAny buttonUndo2;
        private KryptonRibbonGroupButton buttonWorning;
        private KryptonContextMenuItem startMenuIportFromPE4;
        private KryptonContextMenu contextMenuStatystyki;
        private KryptonContextMenuItems kryptonContextMenuItems15;
        private KryptonContextMenuItem statystykiProtocol;
        private KryptonContextMenuItem statystykiFaktura;
        /// <summary>
        /// Public, so code outside this form can reach the update item of the start menu.
        /// </summary>
        public KryptonContextMenuItem startMenuUpdate;
        private KryptonRibbonGroup groupView;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupButton buttonTableConfig;
        private KryptonRibbonGroupButton buttonRowInfo;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator10;
        private KryptonContextMenuItems kryptonContextMenuItems16;
        private KryptonContextMenuItem doubleToEnd;
        private KryptonContextMenuItem doubleManyOnEnd;
        private KryptonContextMenuCheckBox contexDoubleRowAsNewRow;
        private KryptonContextMenuCheckBox contextDoubleRowOnlyEmptyCell;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox4;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private KryptonRibbonGroupButton buttonUpRow;
        private KryptonRibbonGroupButton buttonDownRow;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator6;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripHarmonogramState;
        private KryptonRibbonGroup groupMPI530;
        private KryptonRibbonGroupTriple kryptonRibbonGroupLines5;
        private KryptonRibbonGroupButton buttonSendStructureToMPI530;
        private KryptonRibbonGroupButton buttonPrinStructureOnMPI530;
        private KryptonContextMenu contextMenuNewFile;
        private KryptonContextMenuItems kryptonContextMenuItems17;
        private KryptonRibbonGroup groupCalc;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple20;
        private KryptonRibbonGroupButton btnMinRowsCount;
        private KryptonContextMenuItems kryptonContextMenuItems18;
        private KryptonContextMenuItem ImportOld;
        private KryptonRibbonGroupButton buttonNormSelection;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple19;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton1;
        private KryptonRibbonGroupButton btnNormy;
        private KryptonPalette kryptonPalette1;
        private System.Windows.Forms.Panel galery;
        private KryptonRibbonGroup groupProtocolInObject;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupGallery galleryTableInProtocol;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator7;
        private KryptonRibbonGroup groupTexty;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple15;
        private KryptonRibbonGroupButton buttonAktyPrawne;
        private KryptonRibbonGroup kryptonRibbonGroup2;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator9;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator10;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator11;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator12;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator13;
        private KryptonRibbonGroup kryptonRibbonGroup4;
        private KryptonRibbonTab kryptonRibbonTab1;
        private KryptonContextMenuItem startMenuImportData;
        private KryptonContextMenuItem startMenuLanguage;
        #endregion

        #region Metody zewnętrzne

        /// <summary>
        /// Powiadomienie powłoki systemu o zmianie
        /// </summary>
        /// <param name="wEventId">Rodzaj zmiany</param>
        /// <param name="uFlags">Flagi</param>
        /// <param name="dwItem1">Pierwszy element zmiany</param>
        /// <param name="dwItem2">Drugi element zmiany</param>
        [DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern void SHChangeNotify(UInt32 wEventId, UInt32 uFlags,
                                                    IntPtr dwItem1, IntPtr dwItem2);

        /// <summary>
        /// Dołączenie okna do łańcucha podglądu schowka
        /// </summary>
        /// <param name="hWndNewViewer">Uchwyt okna</param>
        [DllImport("User32.dll")]
        protected static extern int SetClipboardViewer(int hWndNewViewer);

        /// <summary>
        /// Odłączenie okna od łańcucha podglądu schowka
        /// </summary>
        /// <param name="hWndRemove">Uchwyt usuwanego okna</param>
        /// <param name="hWndNewNext">Następny element łańcucha schowka</param>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// Wysłanie komunikatu do okna
        /// </summary>
        /// <param name="hwnd">Uchwyt okna</param>
        /// <param name="wMsg">Typ komunikatu</param>
        /// <param name="wParam">Pierwszy parametr komunikatu</param>
        /// <param name="lParam">Drugi parametr komunikatu</param>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam,IntPtr lParam);
        #endregion

        #region Konstruktor i zwolnienie uchwytu
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MainFormClass()
        {
            //Ustawienie danych programu
            InitializeComponent();
            // Static and set each time a form is constructed, so it stays null until the first
            // MainFormClass exists. The trailing backslash lets callers append a file name
            // directly: for an executable at X:\Prog\app.exe the value is X:\Prog\.
            AppExecutablePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\";

            // Copies the palette's normal FormMain background colour onto the form, so any area
            // the form itself paints matches the theme. This needs kryptonManager, which
            // InitializeComponent creates.
            this.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);

            //Ustanowienie obsługi schowka Clipboard
            this.nextClipboardViewer = (IntPtr)SetClipboardViewer((int)this.Handle);

            // The MDI child host is created after InitializeComponent and is handed this form
            // instance. It is created before the language load below, so the child host already
            // exists when the texts are applied.
            kontrolkaChild = new KontrolkiGlowne.classMdiChildUserControl(this);
            // Every time the host reports a new child view, kontrolkaChild_oknoDzieckaChange
            // updates the ribbon toggle state.
            this.kontrolkaChild.oknoDzieckaChange += kontrolkaChild_oknoDzieckaChange;

            // Runs after every control exists, because it walks this.Controls and the start menu
            // items. The method catches and logs its own exceptions, so a language failure does
            // not stop construction.
            LoadAndSetLangInterface();

            // The ribbon starts hidden; it is shown by a later call that passes true.
            this.RibbonControlVisible(false);

            // Wired here in code rather than in the designer. It is attached once per constructed
            // form, so a click runs buttonImportOld_Click once.
            ImportOld.Click += buttonImportOld_Click;
        }

        /// <summary>
        /// Odłączenie od łańcucha schowka i zniszczenie uchwytu okna
        /// </summary>
        protected override void DestroyHandle()
        {
            // Removes this window from the clipboard viewer chain and passes the successor saved
            // by SetClipboardViewer, so Windows can link the previous viewer to it. This must run
            // before base.DestroyHandle, while this.Handle still names the registered window.
            ChangeClipboardChain(this.Handle, this.nextClipboardViewer);
            // Only after the window has left the chain is the handle itself destroyed.
            base.DestroyHandle();
        }
        #endregion

        /// <summary>
        /// Receives the type of the child view that has just become active, plus its instance. Only
        /// the type is used.
        /// </summary>
        void kontrolkaChild_oknoDzieckaChange(Type e, KontrolkiGlowne.childUserControl oknoDziecka)
        {
            // The button is checked only when the type is exactly controlDefinicje. Type equality
            // does not match subclasses, so a view derived from controlDefinicje leaves the button
            // unchecked.
            this.buttonDefinicje.Checked = (e == typeof(KontrolkiGlowne.controlDefinicje));
        }

        /// <summary>
        /// Exposes the second panel of the obszarRoboczy split container as the area where child
        /// views are hosted.
        /// </summary>
        public ComponentFactory.Krypton.Toolkit.KryptonPanel MDIPanel { get { return obszarRoboczy.Panel2; } }

        /// <summary>
        /// Wczytuje i ustawia interface
        /// </summary>
        private void LoadAndSetLangInterface()
        {
            // Everything below shares one try block. If a step throws, the steps after it are
            // skipped and only a log entry remains.
            try
            {
                // The language menu is hidden first. Nothing later in this method shows it again,
                // but its radio items are still synchronised below.
                startMenuLanguage.Visible = false;
               // Reads the saved interface language from the user program settings, with "PL"
               // passed as the fallback value.
               string lang = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.interfaceLang,"PL");
               // Walks every item of the language menu. Only radio-button items are handled;
               // headings, separators and other item kinds are skipped.
               for (int c = 0; c < startMenuLanguage.Items.Count; c++)                    
                    if (startMenuLanguage.Items[c] is ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton)
                     {
                         // Compares the item text with the saved code, ignoring case, so a stored
                         // "pl" checks the item titled "PL". Every item that does not match is
                         // unchecked. If no item text matches, no radio button stays checked.
                         if ((startMenuLanguage.Items[c] as ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton).Text.Equals(lang, StringComparison.OrdinalIgnoreCase))                    
                            (startMenuLanguage.Items[c] as ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton).Checked = true;
                        else                    
                            (startMenuLanguage.Items[c] as ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton).Checked = false;                        
                    }                
                
                // Applies translated texts to this form's control tree. The form's Name is passed
                // as the key for that lookup.
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
                // Loads the global strings for the "Ribbon" section through the shared
                // kryptonManager.
                Program.interfaceLang.LoadGlobalString(this.kryptonManager, "Ribbon");
                // Form-specific texts are loaded last, after both general loads have run.
                LoadSpecificText();
            }catch(Exception e)
            {
                // Logs the method name with the exception message and swallows the exception. The
                // form then keeps whatever texts were already set, in the worst case the designer
                // defaults.
                Logger.WriteError("MainFormClass.LoadAndSetLangInterface:" + e.Message, true);
            }
        }
        
        
    }
}
