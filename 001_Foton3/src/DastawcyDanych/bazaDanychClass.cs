/*
 * Loads and holds the program's data. The constructor checks that the configured data directory
 * exists. It then loads read-only settings from embedded XML resources, and after that the
 * language-independent databases and the recent-files list. Language-dependent databases are
 * loaded only later, through LoadSettingsForLang, which reads defaultSetting and so needs the
 * constructor to have run first. The class also builds DataGridView columns from section
 * descriptions in defaultSetting, with header text translated through Program.interfaceLang. The
 * recent-files list lives in memory and, joined with newlines, in userProgramSetting.lastOpenFile.
 * Dispose releases the three data groups and the data windows, then forces a garbage collection.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Foton3.DastawcyDanych.BazaDanych.LangData;
using foton3.resource;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.KontrolkiGlowne.badania.tabele;
using Foton3.DastawcyDanych.BazaDanych.NormsData;
using Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Foton3.DastawcyDanych.BazaDanych.Slowniki;
using ComponentFactory.Krypton.Toolkit;
using VistaStyleProgressBar;
using ICSharpCode.SharpZipLib.Zip;
using System.Linq;
using Foton3.DastawcyDanych.BazaDanych.LegalActs;

namespace Foton3.DastawcyDanych
{
	public class bazaDanychClass : IDisposable
	{
        /// <summary>
        /// Bilingual prompt shown by the constructor; every "%1%" is replaced with the data path
        /// before display.
        /// </summary>
        string infoString1 = "Katalog konfiguracji programu:\n\"%1%\"\njest nie dostępny!\nUruchomić program z domyślną lokalizacją konfiguracji?\n\nSoftware configuration file:\n\"%1%\"\nis not available!\nRun the software with default localization of configuration file?";
		/// <summary>
		/// Set to -1 only when the user declines to fall back to the default configuration
		/// location; otherwise it keeps its default of 0.
		/// </summary>
		public int errorCode;
		public Napisy defaultSetting;   //ustawienia, ktore sa stale (inicjowane sa na podstawie zasobow)
		public Napisy powiazania;       //ustwienia odpowiadajace za powiazania pomiedzy wartosciami zbieranymi przez miernik chauvin arnoux, a bieraco z miernikow telbetor

		public userProgramSettingClass userProgramSetting = null;   //ustawienia, ktore sa dostepne dla uzytkownika (inicjowane sa na podstawie tego co uzytkownik zmieni przez czas dzialania programu)
		public ProgramNormsDataHandler normsDatabase = null;
        public classUniwersalDataBase Zasoby = null;
        public classBazaFaktur bazaFaktur = null;
        public HarmonogramBase Harmonogram = null;

        public LegalActsDataHandler LegalActs = null;

        /// <summary>
        /// Stays null until LoadSettingsForLang sets it, so before that katalogDanychLang is just
        /// katalogDanychNoLang followed by a backslash.
        /// </summary>
        private string currentLangData;   //trzyznakowy symbol odnoszacy sie dostepnych jezykow interfejcu programu
        public userLangProgramSettingClass defaultProtocolSetting = null;   //ustawienia programu wczytywane dla poszczegolnego jezyka interface

		internal classPunktyPomiarowe PunktyPomiarowe = null;    //punkty pomiarowe zdefiniowane dla poszczegolnych jezykow interfejsu
        public classSlowniki slowniki = null;

        public ClassDaneZMiernikaDostawca oknoDanych;
        public ClassDaneZTelbetorSchematic oknoDanychSS;

        /// <summary>
        /// Kept most-recent-first and cut to 10 entries by the add and remove methods; every change
        /// is written back through ZapiszListeOstatnioOtwartychPlikow.
        /// </summary>
        private List<ostatnioOtwartyPlik> _listaOstatnioOtwartychPlikow = new List<ostatnioOtwartyPlik>();

        /// <summary>
        /// Code in this class fills only path; the other fields keep their initial values, and
        /// exists starts as true.
        /// </summary>
        public class ostatnioOtwartyPlik
        {
            public String path = ""; // ścieżka do pliku
            public String dataModyfikacji = ""; // czas ostatniej modyfikacji pliku
            public Boolean exists = true; // informacja, czy plik wskazany przez ścieżkę istnieje
            public String title = ""; // tytuł protokołu
            public String badanyObiekt = ""; // opis badanego obiektu
            public String dataBadania = ""; // data protokołu
            public String numerProtokolu = ""; // numer protokołu
        }

        /// <summary>
        /// Rebuilds the list from the newline-separated lastOpenFile setting, one entry per line,
        /// in stored order. Null or empty gives an empty list. Duplicates and lists longer than 10
        /// are kept as stored, e.g. "a\nb" gives entries a then b.
        /// </summary>
        private void ZrobListeOstatnioOtwartychPlikow()
        {

            _listaOstatnioOtwartychPlikow.Clear();

            String lastOpenFile = userProgramSetting.lastOpenFile;

            if (!String.IsNullOrEmpty(lastOpenFile))
            {
                String[] elementyListy = lastOpenFile.Split('\n');
                for (int i = 0; i < elementyListy.Length; i++)
                {
                    ostatnioOtwartyPlik element = new ostatnioOtwartyPlik();
                    element.path = elementyListy[i];

                    _listaOstatnioOtwartychPlikow.Add(element);
                }
            }
        }

        /// <summary>
        /// Funkcja zapisuje aktualną listę ostatnio otwartych plików do pliku konfiguracyjnego
        /// </summary>
        private void ZapiszListeOstatnioOtwartychPlikow()
        {
            // The capacity is only an initial size hint; the builder grows as paths are appended.
            StringBuilder sb = new StringBuilder(_listaOstatnioOtwartychPlikow.Count * 2);

            for (int i = 0; i < _listaOstatnioOtwartychPlikow.Count; i++)
            {
                // A separator goes before every path except when nothing has been written yet, so
                // [a, b] becomes "a\nb", which ZrobListeOstatnioOtwartychPlikow splits back into
                // the same two entries.
                if (sb.Length > 0)
                {
                    sb.Append('\n');
                }
                sb.Append(_listaOstatnioOtwartychPlikow[i].path);
            }

            // Writes through the global Program.bazaDanych instance, not through this object's own
            // field.
            Program.bazaDanych.userProgramSetting.lastOpenFile = sb.ToString();
        }

        /// <summary>
        /// Funkcja zwraca obiekt z listą ostatnio otwartych plików
        /// </summary>
        public List<ostatnioOtwartyPlik> ListaOstatnioOtwartychGet
        {
            get { return _listaOstatnioOtwartychPlikow; }
        }


        /// <summary>
        /// Funkcja dodaje podaną ścieżkę na początek listy ostatnio otwartych plików
        /// </summary>
        /// <param name="path"></param>
        public void ListaOstatnioOtwartychPlikowDodajNowy(string path)
        {
            ostatnioOtwartyPlik nowyElement = new ostatnioOtwartyPlik();

            nowyElement.path = path;
            // sprawdzamy czy można dodać, a jeśli lista zawiera już podaną ścierzkę, to usuwamy ją z dalszej części
            for (int i = _listaOstatnioOtwartychPlikow.Count - 1; i > -1; i--)
            {
                if (_listaOstatnioOtwartychPlikow[i].path == nowyElement.path)
                {
                    _listaOstatnioOtwartychPlikow.RemoveAt(i);
                }
            }

            // Inserting at index 0 makes the newest path first; a re-opened path therefore moves
            // to the top instead of appearing twice.
            _listaOstatnioOtwartychPlikow.Insert(0, nowyElement);

            // jeśli lista jest za długa, to usuwamy ostatnią wartość
            while (_listaOstatnioOtwartychPlikow.Count > 10)
            {
                _listaOstatnioOtwartychPlikow.RemoveAt(_listaOstatnioOtwartychPlikow.Count - 1);
            }

            ZapiszListeOstatnioOtwartychPlikow();
        }

        /// <summary>
        /// Removes every entry with exactly this path (ordinal compare) and saves the list. The
        /// trimming below only changes anything if the list was loaded from settings with more than
        /// 10 entries.
        /// </summary>
        public void ListaOstatnioOtwartychPlikowUsunElement(string path)
        {
            ostatnioOtwartyPlik nowyElement = new ostatnioOtwartyPlik();

            nowyElement.path = path;
            // sprawdzamy czy istnieje, a jeśli lista zawiera już podaną ścierzkę, to usuwamy ją z dalszej części
            for (int i = _listaOstatnioOtwartychPlikow.Count - 1; i > -1; i--)
            {
                if (_listaOstatnioOtwartychPlikow[i].path == nowyElement.path)
                {
                    _listaOstatnioOtwartychPlikow.RemoveAt(i);
                }
            }

            // jeśli lista jest za długa, to usuwamy ostatnią wartość
            while (_listaOstatnioOtwartychPlikow.Count > 10)
            {
                _listaOstatnioOtwartychPlikow.RemoveAt(_listaOstatnioOtwartychPlikow.Count - 1);
            }

            ZapiszListeOstatnioOtwartychPlikow();
        }

        /// <summary>
        /// Folder of template data next to the executable; LoadSettingsForLang builds the same path
        /// inline.
        /// </summary>
        private string katalogWzorcowDanych { get { return Program.katalogEXE + "DATA\\"; } }
        /// <summary>
        /// Base data folder, read from the admin settings on each access, so it follows any change
        /// to DataLocation.
        /// </summary>
        public string katalogDanychNoLang { get { return Program.adminProgramSetting.DataLocation; } }
        public string katalogDanychLang { get { return katalogDanychNoLang + currentLangData + @"\"; } }

        /// <summary>
        /// If the data folder is missing and the user answers No, the constructor sets errorCode,
        /// asks the application to exit and returns with every data field still null. On Yes it
        /// clears DataLocation and saves the admin settings. Which folder DataLocation then yields
        /// is up to the settings class.
        /// </summary>
        public bazaDanychClass()
        {        
            if (!Directory.Exists(katalogDanychNoLang))
            {
                if (KryptonMessageBox.Show(infoString1.Replace("%1%", katalogDanychLang), Application.ProductName + "(" + Application.ProductVersion + ")", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.No)
                {
                    errorCode = -1;
                    Application.Exit();
                    return;
                }
                Program.adminProgramSetting.DataLocation = null;
                Program.adminProgramSetting.Save();
            }
			// Must run before LoadDataNoLang, because userProgramSetting is built from
			// defaultSetting.
			LoadReadOnlyUstawienia();
            LoadDataNoLang();
            //otwarcie okna z danymi wczytanymi z miernika CA
            oknoDanych = new ClassDaneZMiernikaDostawca();
            //otwarcie okna z danymi wczytanymi z kasety pamieci telbetor schematic
            oknoDanychSS = new ClassDaneZTelbetorSchematic();            
        }

        public void LoadDataForLang(string lang)
        {
            LoadSettingsForLang(lang);
        }

        private void LoadReadOnlyUstawienia()
        {            
			// Both settings sets come from resources through Zasoby.loadXML, not from the data
			// folder, so the user cannot change them.
			this.defaultSetting = new Napisy(foton3.resource.Zasoby.loadXML(@"programSetting.xml"));
            powiazania = new Napisy(foton3.resource.Zasoby.loadXML(@"linksTelbetor.xml"));    
        }
        private void DisposeReadOnlyUstawienia()
        {
            defaultSetting = null;            
            powiazania = null;
        }

        /// <summary>
        /// Wczytanie bazy danych niezależnej od wybranego interfejsu programu
        /// </summary>
        public void LoadDataNoLang()
        {
            // Every object here is opened on the language-independent folder. The recent-files
            // list is rebuilt last because it reads userProgramSetting.lastOpenFile.
            userProgramSetting = new userProgramSettingClass(katalogDanychNoLang, defaultSetting);
            Zasoby = new classUniwersalDataBase(katalogDanychNoLang);
            bazaFaktur = new classBazaFaktur(katalogDanychNoLang);
            Harmonogram = new HarmonogramBase(katalogDanychNoLang);
            ZrobListeOstatnioOtwartychPlikow();
        }
        /// <summary>
        /// Zasoby is disposed without a null check, so this expects LoadDataNoLang to have run. The
        /// other three objects are checked for null first.
        /// </summary>
        public void DisposeDataNoLand()
        {
            Zasoby.Dispose();
            Zasoby = null;
            if (userProgramSetting != null)
            {
                userProgramSetting.Dispose();
                userProgramSetting = null;
            }
            if (bazaFaktur != null)
            {
                bazaFaktur.Dispose();
                bazaFaktur = null;
            }
            if (Harmonogram != null)
            {
                Harmonogram.Dispose();
                Harmonogram = null;
            }
        }
        /// <summary>
        /// Wczytywanie bazy danych dla wybranej wersji językowej
        /// </summary>
        /// <param name="lang"></param>
        public void LoadSettingsForLang(string lang)
        {
            // Releases the previous language's data first, so switching languages replaces it
            // instead of adding to it.
            DisposeSettingForLang();

            // Must be set before the folder check, because katalogDanychLang is built from
            // currentLangData.
            this.currentLangData = lang;

            // On first use of a language the folder is created and its attributes are set by
            // ApplicationDataAndAccesInSystem.
            if (!Directory.Exists(katalogDanychLang))
            {
                Directory.CreateDirectory(katalogDanychLang);
                ApplicationDataAndAccesInSystem.SetDirectoryAttributes(katalogDanychLang);
            }


            // The second argument is the template folder for the language returned by
            // Program.interfaceLang.WczytajJezyk(), which is read separately from the lang
            // parameter.
            PunktyPomiarowe = new classPunktyPomiarowe(katalogDanychLang, Program.katalogEXE + @"DATA\" + Program.interfaceLang.WczytajJezyk());
            normsDatabase = new ProgramNormsDataHandler(katalogDanychLang, Program.katalogEXE + @"DATA\" + Program.interfaceLang.WczytajJezyk());
            // Program.wzorzec is rebuilt on every language load. DisposeSettingForLang does not
            // dispose it, nor normsDatabase or LegalActs; they are simply replaced here.
            Program.wzorzec = new CreatingPatternOfRequiredValuesFromXmlFile();
            LegalActs = new LegalActsDataHandler(katalogDanychLang, Program.katalogEXE + @"DATA\" + Program.interfaceLang.WczytajJezyk(), true);

            slowniki = new classSlowniki(katalogDanychLang);


            // Per-language protocol settings take the same read-only defaultSetting as the
            // language-independent user settings.
            defaultProtocolSetting = new userLangProgramSettingClass(katalogDanychLang, defaultSetting);

        }
        /// <summary>
        /// Safe to call before any language is loaded, because each object is null-checked; each
        /// reference is cleared after disposal.
        /// </summary>
        public void DisposeSettingForLang()
        {
            if (PunktyPomiarowe != null)
            {
                PunktyPomiarowe.Dispose();
                PunktyPomiarowe = null;
            }
            if (slowniki != null)
            {
                slowniki.Dispose();
                slowniki = null;
            }

            if (defaultProtocolSetting != null)
            {
                defaultProtocolSetting.Dispose();
                defaultProtocolSetting = null;
            }
        }
        /// <summary>
        /// The read-only settings, language data and language-independent data are released in that
        /// order, then the two data windows. GC.Collect with WaitForPendingFinalizers then runs
        /// finalizers of the released objects before returning.
        /// </summary>
        public void Dispose()
        {
            DisposeReadOnlyUstawienia();
            DisposeSettingForLang();
            DisposeDataNoLand();
            if (oknoDanych != null)
            {
                oknoDanych.Dispose();
                oknoDanych = null;
            }
            if (oknoDanychSS != null)
            {
                oknoDanychSS.Dispose();
                oknoDanychSS = null;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
		/// <summary>
		/// The ref wrappers turn off column auto-generation and suspend layout around the zoom
		/// overload. That overload suspends layout again, which is fine because SuspendLayout calls
		/// nest and layout resumes only after the last ResumeLayout.
		/// </summary>
		public void WczytajKolumny(ref DataGridView dgv, string nazwaTabeli,string opisTabeli)
		{
			dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
                WczytajKolumny(ref dgv, nazwaTabeli,opisTabeli,1.00);
            dgv.ResumeLayout();
		}

        public void WczytajKolumny(ref KryptonDataGridView dgv, string nazwaTabeli, string opisTabeli)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
                WczytajKolumny(ref dgv, nazwaTabeli,opisTabeli,1.00);
            dgv.ResumeLayout();
        }
        public void WczytajKolumny(ref KryptonDataGridView dgv, string nazwaTabeli, string opisTabeli, Double zoom)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
            WczytajKolumny(dgv.Columns, nazwaTabeli, opisTabeli, zoom);            
            dgv.ResumeLayout();
        }
        public void WczytajKolumny(ref DataGridView dgv, string nazwaTabeli, string opisTabeli, Double zoom)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
            WczytajKolumny(dgv.Columns, nazwaTabeli, opisTabeli, zoom);
            dgv.ResumeLayout();
        }
        /// <summary>
        /// Przeladowanie tekstow z nowego pliku konfiguracyjnego
        /// </summary>
        /// <param name="kolumnCollection"></param>
        /// <param name="nazwaTabeli"></param>
        /// <param name="opisTabeli"></param>
        public void RealodKolumnText(object kolumnCollection, string nazwaTabeli, string opisTabeli)
        {
            int count;

            if (kolumnCollection is DataGridViewColumnCollection)
            {
                count = ((DataGridViewColumnCollection)kolumnCollection).Count;
            }
            else if (kolumnCollection is List<DataGridViewColumn>)
            {
                count = ((List<DataGridViewColumn>)kolumnCollection).Count;
            }
            else
            {
                return;
            }

            for (int i = 0; i < count; i++)
            {
                if (kolumnCollection is DataGridViewColumnCollection)
                {
                    ((DataGridViewColumnCollection)kolumnCollection)[i].HeaderText = Program.interfaceLang.ReadString(
                        opisTabeli,
                        ((DataGridViewColumnCollection)kolumnCollection)[i].DataPropertyName,
                        ((DataGridViewColumnCollection)kolumnCollection)[i].DataPropertyName);
                }
                else if (kolumnCollection is List<DataGridViewColumn>)
                {
                    ((List<DataGridViewColumn>)kolumnCollection)[i].HeaderText = Program.interfaceLang.ReadString(
                        opisTabeli,
                        ((List<DataGridViewColumn>)kolumnCollection)[i].DataPropertyName,
                        ((List<DataGridViewColumn>)kolumnCollection)[i].DataPropertyName);
                }
            }
        }
        /// <summary>
        /// The keys of section nazwaTabeli in defaultSetting give the columns in order. For each
        /// key, the attributes showTyp, visible, readOnly, minimumWidth and width set the column
        /// type and layout. Only a DataGridViewColumnCollection or a List&lt;DataGridViewColumn&gt;
        /// is filled; other objects get no columns.
        /// </summary>
        public void WczytajKolumny(object kolumnCollection, string nazwaTabeli,string opisTabeli, double zoom = 1.0)
		{
			if (kolumnCollection is DataGridViewColumnCollection)
				((DataGridViewColumnCollection)kolumnCollection).Clear();
			if (kolumnCollection is List<DataGridViewColumn>)
				((List<DataGridViewColumn>)kolumnCollection).Clear();
			//podstawowe ustawienia polzegolnych kolumn                                 
			bool visibleFirst=false;
			//pobranie nazw kolumn
            List<string> listOfKeys = this.defaultSetting.ReadeSection(nazwaTabeli);
			//petla dodajaca odpowiednie kolumn
            for (int i = 0; i < listOfKeys.Count; i++)
			{
				DataGridViewColumn dgvCol;

                // An empty or unknown showTyp falls through to a Krypton text box column.
                switch (this.defaultSetting.ReadStringExactValue(nazwaTabeli, listOfKeys[i], "showTyp", ""))
				{
					case "Image": //kolumna z obrazkiem
						// Cells hold raw bytes; a null value shows no image, and images are zoomed
						// to fit the cell.
						dgvCol = new DataGridViewImageColumn();
						((DataGridViewImageColumn)dgvCol).ValueType = System.Type.GetType("System.Byte[]");
						((DataGridViewImageColumn)dgvCol).DefaultCellStyle.NullValue = null;
						((DataGridViewImageColumn)dgvCol).ImageLayout = DataGridViewImageCellLayout.Zoom;
						break;
					case "ComboBox": //kolumna rozwijana
						// The drop-down button is drawn only in the current cell; other cells show
						// plain text.
						dgvCol = new DataGridViewComboBoxColumn();
						((DataGridViewComboBoxColumn)dgvCol).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
						((DataGridViewComboBoxColumn)dgvCol).DisplayStyleForCurrentCellOnly = true; 					                        
                        break;
					case "CheckBox":
						// A checked cell stores the string "1", matching string-valued data.
						dgvCol = new KryptonDataGridViewCheckBoxColumn();
						((KryptonDataGridViewCheckBoxColumn)dgvCol).TrueValue = "1";
						break;
                    case "LinkColumn":
                        // Link text comes from the cell value rather than from the column's Text
                        // property.
                        dgvCol = new KryptonDataGridViewLinkColumn();
						((KryptonDataGridViewLinkColumn)dgvCol).LinkBehavior = LinkBehavior.AlwaysUnderline;
						((KryptonDataGridViewLinkColumn)dgvCol).UseColumnTextForLinkValue = false;
                        break;
                    case "Button":
                        // Button columns cannot be resized by the user and size themselves to
                        // their cell contents.
                        dgvCol = new KryptonDataGridViewButtonColumn();
                        ((KryptonDataGridViewButtonColumn)dgvCol).ButtonStyle = ButtonStyle.Standalone;
                        ((KryptonDataGridViewButtonColumn)dgvCol).Resizable = DataGridViewTriState.False;
                        ((KryptonDataGridViewButtonColumn)dgvCol).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        break;
                    default:
						dgvCol = new KryptonDataGridViewTextBoxColumn();
						break;
				}


				// Name and DataPropertyName both equal the key, so a column binds to the data
				// column of the same name and can be found by it.
				dgvCol.DataPropertyName = listOfKeys[i];
				dgvCol.Name = listOfKeys[i];
				dgvCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                // tłumaczy nazwy nagłówków na język wybrany przez uzytkownika
                dgvCol.HeaderText = Program.interfaceLang.ReadString(opisTabeli, listOfKeys[i], listOfKeys[i]);
                // Visibility is on only when the attribute is "true" in any letter case; a missing
                // attribute reads as "false".
                dgvCol.Visible =string.Equals(this.defaultSetting.ReadStringExactValue(nazwaTabeli, listOfKeys[i], "visible", "false"),"true", StringComparison.OrdinalIgnoreCase);
				if (i == 0)
					visibleFirst = dgvCol.Visible;
                dgvCol.ReadOnly = string.Equals(this.defaultSetting.ReadStringExactValue(nazwaTabeli, listOfKeys[i], "readOnly", "false"), "true", StringComparison.OrdinalIgnoreCase);

                int minWidth;
                // A missing or non-numeric minimumWidth becomes 2, e.g. "abc" gives 2.
                if (!int.TryParse(this.defaultSetting.ReadStringExactValue(nazwaTabeli, listOfKeys[i], "minimumWidth", "2"), out minWidth))
                {//jeżeli niepowodzenie
                    minWidth = 2;
                }

                int width;
                if (!int.TryParse(this.defaultSetting.ReadStringExactValue(nazwaTabeli, listOfKeys[i], "width", "0"), out width))
                {//jeżeli niepowodzenie
                    width = 0;
                }

                dgvCol.MinimumWidth = minWidth;

                // A positive width acts as a fill weight and the column can be resized. Zero, a
                // negative number or a non-numeric value gives a fixed, non-resizable column as
                // wide as minWidth, e.g. width "0" with minimumWidth "40" gives a fixed 40-pixel
                // column.
                if (width > 0)
                {
                    dgvCol.FillWeight = width;
                    dgvCol.Resizable = DataGridViewTriState.True; 
                }
                else 
                {
                    dgvCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dgvCol.Width = dgvCol.MinimumWidth;
                    dgvCol.Resizable = DataGridViewTriState.False;
                }

				if (kolumnCollection is DataGridViewColumnCollection)
					((DataGridViewColumnCollection) kolumnCollection).Add(dgvCol);
				if (kolumnCollection is List<DataGridViewColumn>)
					((List<DataGridViewColumn>)kolumnCollection).Add( dgvCol);
				// After each add, the first column's Visible is set again to the value read for
				// the first key.
				if (kolumnCollection is DataGridViewColumnCollection)
					((DataGridViewColumnCollection)kolumnCollection)[0].Visible = visibleFirst;
				if (kolumnCollection is List<DataGridViewColumn>)
					((List<DataGridViewColumn>)kolumnCollection)[0].Visible = visibleFirst;
			}
		}
        /// <summary>
        /// tworzy liste rozwijana dla wskazanej kolumny w tabeli WTRBadania
        /// </summary>
        /// <returns>tabela danych zawiera klucz i wartosc dla listy rozwijanej</returns>
        public DataTable LoadFunctionDataToComboBoxColumn(string section,string columnName)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Key");
            dt.Columns.Add("Value");
            dt.PrimaryKey = new DataColumn[]{
                    dt.Columns["Key"]
                };

            List<string> tmpList = new List<string>();
            tmpList.AddRange(Program.interfaceLang.ReadStringFromValue(section, columnName, "ComboBox", "").Split(';'));

            for (int i = 0; i < tmpList.Count; i++)
            {
                dt.Rows.Add(new string[] { i.ToString(), tmpList[i] });
            }
            return dt;
        }

        public enum EnumIsolationMaterial { Polietylen,Guma,Papier,PCV}

        /// <summary>
        /// Maps each enum value to its translated name from section "EnumIsolationMaterial",
        /// falling back to the enum name when no translation exists.
        /// </summary>
        public Dictionary<EnumIsolationMaterial,string> IsolationGetIsolationList()
        {
            Dictionary<EnumIsolationMaterial, string> dict = new Dictionary<EnumIsolationMaterial, string>();
            foreach (EnumIsolationMaterial val in Enum.GetValues(typeof(EnumIsolationMaterial)))
            {
                dict.Add(val, Program.interfaceLang.ReadString("EnumIsolationMaterial", val.ToString(), val.ToString()));
            }


            return dict;
        }
        
        /// <summary>
        /// Fixed value for each material. Any value outside the four named members returns
        /// decimal.MinValue.
        /// </summary>
        public decimal IsolationGetRa(EnumIsolationMaterial izolacja)
        {
            switch (izolacja)
            {
                case EnumIsolationMaterial.Papier: return 10;
                case EnumIsolationMaterial.Guma: return 75;
                case EnumIsolationMaterial.Polietylen: return 100;
                case EnumIsolationMaterial.PCV: return 20;
                default: return decimal.MinValue;
            }
        }

        /// <summary>
        /// Papier, Guma and PCV each get nine entries with keys 4 to 28, and each table has the
        /// value 1 at key 20. Polietylen and any other value get an empty dictionary.
        /// </summary>
        public Dictionary<decimal, decimal> IsolationGetTempList(EnumIsolationMaterial izolacja)
        {
            Dictionary<decimal, decimal> linkTempIso = new Dictionary<decimal, decimal>();

            switch (izolacja)
            {
                case EnumIsolationMaterial.Guma://Mohm/m
                    linkTempIso.Add(4, 0.47M);
                    linkTempIso.Add(8, 0.57M);
                    linkTempIso.Add(10, 0.62M);
                    linkTempIso.Add(12, 0.68M);
                    linkTempIso.Add(16, 0.83M);
                    linkTempIso.Add(20, 1);
                    linkTempIso.Add(24, 1.18M);
                    linkTempIso.Add(26, 1.26M);
                    linkTempIso.Add(28, 1.38M);
                    break;
                case EnumIsolationMaterial.Papier://Mohm/m
                    linkTempIso.Add(4, 0.21M);
                    linkTempIso.Add(8, 0.3M);
                    linkTempIso.Add(10, 0.37M);
                    linkTempIso.Add(12, 0.42M);
                    linkTempIso.Add(16, 0.61M);
                    linkTempIso.Add(20, 1);
                    linkTempIso.Add(24, 1.57M);
                    linkTempIso.Add(26, 2.07M);
                    linkTempIso.Add(28, 2.51M);
                    break;
                case EnumIsolationMaterial.PCV://Mohm/m
                    linkTempIso.Add(4, 0.11M);
                    linkTempIso.Add(8, 0.19M);
                    linkTempIso.Add(10, 0.25M);
                    linkTempIso.Add(12, 0.33M);
                    linkTempIso.Add(16, 0.625M);
                    linkTempIso.Add(20, 1);
                    linkTempIso.Add(24, 1.85M);
                    linkTempIso.Add(26, 2.38M);
                    linkTempIso.Add(28, 3.125M);
                    break;

            }
            return linkTempIso;
        }
	}
}
