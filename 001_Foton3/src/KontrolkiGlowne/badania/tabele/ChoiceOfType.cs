/*
 * Lets the user pick one of the editable norms stored in the database and maintain its types, each
 * type's subtypes and each subtype's required values. When the form is first activated it asks
 * ConnectionWithDataBase whether editable norms exist and fills the drop-down. From there the data
 * cascades: the selected norm fills the types grid, the current type fills the subtypes grid, and
 * the current subtype fills the required-values panel with one control per stored value. Each add,
 * rename, delete or save button writes through the one shared connection, then either edits the
 * grid rows in place or reloads the affected level. SelectionChanged handlers are detached while a
 * grid is filled or moved programmatically and reattached afterwards, so a rebuild does not start
 * a reload of the level below.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.badania.tabele {
    public partial class ChoiceOfType : KryptonForm {
        /// <summary>
        /// One tooltip shared by every button wired to BalloonNotification; each hover replaces
        /// that button's text on it.
        /// </summary>
        private ToolTip toolTipNotification;
        /// <summary>
        /// Editable norms as returned by the database: column 0 holds the norm id compared against
        /// idOfAddedNorm, and column 1 holds the name shown in the drop-down.
        /// </summary>
        private DataTable kolekcjaEdytowalnychNormUzytkownika;
        /// <summary>
        /// The single connection object that every database call in this form goes through,
        /// including the one handed to the norm creator dialog.
        /// </summary>
        private ConnectionWithDataBase connectionDataBase;
        /// <summary>
        /// "0" means no norm should be preselected. Any other value is the id that
        /// CalculationOfIndexSelectedStandard searches for when the drop-down is rebuilt.
        /// </summary>
        private string idOfAddedNorm;
        /// <summary>
        /// Rows for the current norm's types, in column order id, norm id, name, assigned tables;
        /// copied cell by cell into TabelaTypow.
        /// </summary>
        private DataTable kolekcjaTypowWybranejNormy;

        #region kolekcjatypów

        /// <summary>
        /// Rows for the current type's subtypes, in column order id, type id, name; copied into
        /// TabelaPodtypow.
        /// </summary>
        private DataTable kolekcjaPodtypowDlaWybranegoTypu;

        #endregion

        /// <summary>
        /// Required-value rows for the current subtype; each row becomes one
        /// PatternOfControlForRequiredValues in the panel.
        /// </summary>
        private DataTable kolekcjaWymaganychWartosciDlaWybranegoPodtypu;
        /// <summary>
        /// Same DataRows as the drop-down items, in the same order, so a SelectedIndex can index
        /// this list directly; it is also stored in the combo's Tag.
        /// </summary>
        private List<DataRow> loadedScheduleOfStandards;

        /// <summary>
        /// Only sets up controls, headings and event wiring; no norm data is read here, because
        /// loading waits for the first Activated event.
        /// </summary>
        public ChoiceOfType() {
            InitializeComponent();
            EnableDoubleBuffering();
            // Starts with no preselected norm, so the first fill of the drop-down selects index 0.
            idOfAddedNorm = "0";
            // The connection is assigned to the field that all later database calls use. Activated
            // is hooked here so that the first load runs once the form is on screen.
            using (connectionDataBase = new ConnectionWithDataBase()) {
                Activated += PierwszeOtwarcieOknaEdycji;
            }

            // Focusing or leaving the type name box hides the missing-name warning icon shown by a
            // failed add or rename.
            WprowadzanyTekstDoEdycjiTypow.Leave += ZamykanieOstrzezeniaBrakuWprowadzanej;
            WprowadzanyTekstDoEdycjiTypow.Enter += ZamykanieOstrzezeniaBrakuWprowadzanej;

            // Same for the subtype name box and its own warning icon.
            WprowadzanyTekstDoEdycjiPodtypow.Leave += ZamykanieOstrzezeniaBrakuWprowadzanejNazwyDlaPodtypu;
            WprowadzanyTekstDoEdycjiPodtypow.Enter += ZamykanieOstrzezeniaBrakuWprowadzanejNazwyDlaPodtypu;

            // Group headings are replaced with localized text looked up under the "ChoiceOfType"
            // section, keyed by the same strings the designer put in as placeholders.
            TypyNarzedziaEdycji.Values.Heading = Program.Lang.ReadString("ChoiceOfType", "TypyNarzedziaEdycjiHeading", "TypyNarzedziaEdycjiHeading");
            PodtypyNarzedziaEdycji.Values.Heading = Program.Lang.ReadString("ChoiceOfType", "PodtypyNarzedziaEdycjiHeading", "PodtypyNarzedziaEdycjiHeading");
            WymaganeWartosciNarzedziaEdycji.Values.Heading  = Program.Lang.ReadString("ChoiceOfType", "WymaganeWartosciNarzedziaEdycjiHeading", "WymaganeWartosciNarzedziaEdycjiHeading");
            kryptonGroupBox2.Values.Heading = Program.Lang.ReadString("ChoiceOfType", "kryptonGroupBox2Heading", "kryptonGroupBox2Heading");

            toolTipNotification = new ToolTip();

            // The window title is localized last, overriding the designer's fixed caption.
            Text = Program.Lang.ReadString("ChoiceOfType", "ChoiceOfType", "ChoiceOfType");
        }

        #region ObudowanieFlagNormyUzytkownika

        /// <summary>
        /// True for any id other than "0". After the creator dialog is cancelled the id is set to
        /// "1", so this stays true from then on.
        /// </summary>
        private bool addingUsersStandardToDatabase {
            get { return !idOfAddedNorm.Equals("0"); }
        }

        #endregion

        #region FlagaDoWyswietlaniaPoczatkowej Zawartosci ComboBoxa

        /// <summary>
        /// Scans every row and keeps the index of the last row whose first column equals
        /// idOfAddedNorm, or 0 when none matches. For example, with ids "3", "7", "9" and
        /// idOfAddedNorm "7" it returns 1. IndexOf on the row found at i yields i itself.
        /// </summary>
        private int CalculationOfIndexSelectedStandard() {
            int index = 0;
            for (int i = 0; i < kolekcjaEdytowalnychNormUzytkownika.Rows.Count; i++) {
                if (kolekcjaEdytowalnychNormUzytkownika.Rows[i].ItemArray[0].ToString() == idOfAddedNorm) {
                    index = kolekcjaEdytowalnychNormUzytkownika.Rows.IndexOf(kolekcjaEdytowalnychNormUzytkownika.Rows[i]);
                }
            }

            return index;
        }

        #endregion

        #region FlagaUstawianiaIndkeksuWybranejNormyUtworzonejPrzezUzytkownika

        /// <summary>
        /// Index the drop-down selects after a rebuild: the matching norm while a norm id is
        /// remembered, otherwise the first entry.
        /// </summary>
        private int indexOfAddedNormInFieldOfAvailableStandards {
            get {
                if (addingUsersStandardToDatabase) {
                    return CalculationOfIndexSelectedStandard();
                }

                return 0;
            }
        }

        #endregion

        #region FlagaUstawianiaIndkeksuWybranejNormyZListyRozwijanej

        /// <summary>
        /// Raw SelectedIndex of the drop-down; -1 when nothing is selected, which makes the list
        /// lookups that use it throw.
        /// </summary>
        private int indicatorOfSelectedStandarsByUserFromFieldBeingDropped {
            get { return KolekcjaWczytanychNorm.SelectedIndex; }
        }

        #endregion

        #region FlagaPobieraniaIDNormyEdytowanej

        /// <summary>
        /// Reads the hidden norm-id cell of the types grid's current row. Throws
        /// NullReferenceException when the grid has no current row.
        /// </summary>
        private string IdNormyDlaKtorejDodawanyJestNowyTyp {
            get { return TabelaTypow.CurrentRow.Cells["TYP_NormID"].Value.ToString(); }
        }

        #endregion

        #region FlagaPobieraniaIDTypuEdytowanejNormy

        /// <summary>
        /// Hidden id of the current type row. Used as the type key for adding subtypes, deleting,
        /// renaming and editing table assignments, so callers check for rows before reading it.
        /// </summary>
        private string IdTypuDlaKtoregoDodajemyPodtyp {
            get { return TabelaTypow.CurrentRow.Cells["TYPk_1_ID"].Value.ToString(); }
        }

        #endregion

        #region FlagaPobieraniaIDPrzypisanychTabelDoDanegoTypu

        /// <summary>
        /// Hidden assigned-tables text of the current type row. It is parsed by
        /// PrzygotowanieKolekcjiWybranychTabel and passed as the starting value to the assignment
        /// editor.
        /// </summary>
        private string PrzypisaneTabeleDoDanegoTypu {
            get { return TabelaTypow.CurrentRow.Cells["AssigningTableToTypes"].Value.ToString(); }
        }

        #endregion


        #region FlagaPobieraniaIDPodtypuDlaWybranegoTypu

        /// <summary>
        /// Hidden id of the current subtype row; throws when TabelaPodtypow has no current row.
        /// </summary>
        private string IdPodtypuDlaWybranegoTypu {
            get { return TabelaPodtypow.CurrentRow.Cells["SUBk_1_ID"].Value.ToString(); }
        }

        #endregion

        #region ObudowaniePolaResatutuKontoli

        //Bazy Danych Zawierajace Normy Które Mozna Edytowac.
        public EdytowalneNormyDlaEdytora ResulatatCzyBazaPosiadaEdytowalneNormy { get; set; }

        #endregion

        #region FlagaPobierajacaIDWybranejNormyZKolekcjiNorm

        /// <summary>
        /// Maps the drop-down selection to the norm id in column 0 of the matching DataRow kept in
        /// Tag. This only works because Items and the Tag list are filled in the same loop and stay
        /// in the same order.
        /// </summary>
        private string PobranieInforamcjiOdnosnieWybranejNormyDoEdycji {
            get {
                List<DataRow> norms = (List<DataRow>)(KolekcjaWczytanychNorm.Tag);
                return norms[indicatorOfSelectedStandarsByUserFromFieldBeingDropped].ItemArray[0].ToString();
            }
        }

        #endregion

        #region FlagaSprawdzajacaZawartoscOstatniejWybranejNormy

        /// <summary>
        /// Chooses which variant of the pattern dictionaries to use: "ModEnabled" when the selected
        /// norm's IsModEnabled column reads exactly "1", otherwise "default". Any other stored
        /// value, for example "true", falls back to "default".
        /// </summary>
        private string NormPatternToUse
        {
            get
            {
                // Indexes loadedScheduleOfStandards, so it depends on the drop-down and that list
                // being rebuilt together.
                if (loadedScheduleOfStandards[KolekcjaWczytanychNorm.SelectedIndex]["IsModEnabled"].ToString().Equals("1",StringComparison.Ordinal))
                {
                    return "ModEnabled";
                }
                return "default";
            }
        }

        #endregion

        #region obliczanieWymaganychwartosci
        /// <summary>
        /// Last norm creator dialog shown; its NormId is read after an OK result.
        /// </summary>
        private AddNewNorm addNewNorm;
        /// <summary>
        /// Required values built for the newest subtype, keyed by TagName, before they are written
        /// to the database.
        /// </summary>
        private Dictionary<string, RequiredValues> wymaganeWartosciDlaTworzonegoPodtypu;
        #endregion
        #region OknoDialogoweWDefiniowanuPrzypisaniaTabelDoTypu

        /// <summary>
        /// Dialog that picks the tables for a new type; its UserAssignedTabelsToCreateType is
        /// stored with the type.
        /// </summary>
        private CreatingTypeWithTablesAssignedToIt assigningTablesToTypes;

        #endregion

        #region OknoDialogoweWEdytujPrzypisaniaTabelDoTypu

        /// <summary>
        /// Dialog that edits the tables already assigned to the current type.
        /// </summary>
        private EditingTablesAssignedToType editingTablesAssignedToType;

        #endregion

        #region CzyBazaPosiadaNormyDoEdytowania

        /// <summary>
        /// Turns the database check into the enum stored in the public result property, which
        /// InicjalizacjaOknaEdytoraNorm then switches on.
        /// </summary>
        private void CzyBazaDanychPosiadaNormyUtworzonePrzezUzytkownika() {
            if (connectionDataBase.SprawdzenieCzyBazaDanychPosiadaNormyMożliweDoEdycji()) {
                this.ResulatatCzyBazaPosiadaEdytowalneNormy = EdytowalneNormyDlaEdytora.DatabaseContainEditableStandards;
            } else {
                this.ResulatatCzyBazaPosiadaEdytowalneNormy = EdytowalneNormyDlaEdytora.NoEditableStandards;
            }
        }

        #endregion

        #region Inicjalizacja

        /// <summary>
        /// Activated handler; it defers loading until the form is first activated.
        /// </summary>
        private void PierwszeOtwarcieOknaEdycji(object sender, EventArgs e) {
            InicjalizacjaOknaEdytoraNorm();
        }

        /// <summary>
        /// Loads or reloads the whole editor. It runs on first activation, after a norm is created
        /// and after a norm is deleted.
        /// </summary>
        private void InicjalizacjaOknaEdytoraNorm() {
            // Unhooked first so that later activations, such as returning from a dialog, do not
            // reload everything. Removing a handler that is no longer attached does nothing.
            Activated -= PierwszeOtwarcieOknaEdycji;
            CzyBazaDanychPosiadaNormyUtworzonePrzezUzytkownika();

            switch (this.ResulatatCzyBazaPosiadaEdytowalneNormy) {
                case EdytowalneNormyDlaEdytora.DatabaseContainEditableStandards :
                    // Only this branch touches the drop-down. It loads the norms and lets the
                    // selection handler decide which type and subtype tools to enable.
                    WczytanieEdytowalnychNormUtworzonychPrzezUzytkownika();
                    WyswietlenieWczytanychNorm();

                    KolekcjaWczytanychNorm.Enabled = true;
                    PrzyciskUsuwaniaWybranejNormy.Enabled = true;
                    TypyNarzedziaEdycji.Enabled = true;
                    break;
                case EdytowalneNormyDlaEdytora.NoEditableStandards :
                    // With no editable norms, every editing group is disabled; a disabled group
                    // box also disables the controls inside it. Only the norm creator button stays
                    // usable.
                    KolekcjaWczytanychNorm.Enabled = false;
                    PrzyciskUsuwaniaWybranejNormy.Enabled = false;
                    TypyNarzedziaEdycji.Enabled = false;
                    PodtypyNarzedziaEdycji.Enabled = false;
                    WymaganeWartosciNarzedziaEdycji.Enabled = false;
                    PrzyciskEdytowaniaTypow.Enabled = false;
                    break;
            }
        }

        #endregion

        #region Pobranie kolekcji edytowalnych norm

        /// <summary>
        /// Replaces the cached norm table; the drop-down is not updated until
        /// WyswietlenieWczytanychNorm runs.
        /// </summary>
        private void WczytanieEdytowalnychNormUtworzonychPrzezUzytkownika() {
            kolekcjaEdytowalnychNormUzytkownika = connectionDataBase.PobranieKolekcjiNormEdytoalnych();
        }

        #endregion

        /// <summary>
        /// Rebuilds the drop-down and then runs the selection handler directly, because the handler
        /// is detached while SelectedIndex is set and so no event fires.
        /// </summary>
        public void WyswietlenieWczytanychNorm() {
            InicjalizacjaRozwijanejListyWyswietaljacejEdytowalneNormy();
            WczytanieOrazSprawdzaniePotrzebnychWlasciwosciWybranejNormy(null, null);
        }





        #region WlasciwoscPrezentujaceLadowanieWybranejNormy

        /// <summary>
        /// Detaches the selection handler so that clearing Items and setting SelectedIndex do not
        /// load a norm halfway through the rebuild.
        /// </summary>
        private void InicjalizacjaRozwijanejListyWyswietaljacejEdytowalneNormy() {
            KolekcjaWczytanychNorm.SelectedIndexChanged -= WczytanieOrazSprawdzaniePotrzebnychWlasciwosciWybranejNormy;
            KolekcjaWczytanychNorm.Items.Clear();
            loadedScheduleOfStandards = new List<DataRow>();
            foreach (DataRow item in kolekcjaEdytowalnychNormUzytkownika.Rows) {
                loadedScheduleOfStandards.Add(item);
                // Column 1 is the display name; the full row stays in the parallel list at the
                // same index.
                KolekcjaWczytanychNorm.Items.Add(item.ItemArray[1]);
            }
            KolekcjaWczytanychNorm.Tag = loadedScheduleOfStandards;
          
            // Requires at least one row, because setting index 0 on an empty ComboBox throws
            // ArgumentOutOfRangeException; callers reach this only when the database reports
            // editable norms.
            KolekcjaWczytanychNorm.SelectedIndex = indexOfAddedNormInFieldOfAvailableStandards;
            // Reattached only after the selection is settled, so later user choices reload the
            // types.
            this.KolekcjaWczytanychNorm.SelectedIndexChanged += WczytanieOrazSprawdzaniePotrzebnychWlasciwosciWybranejNormy;
        }



        private void WczytanieOrazSprawdzaniePotrzebnychWlasciwosciWybranejNormy(object sender, EventArgs e) {
            // Both selection handlers are detached before the grids are cleared and refilled.
            // InicjalizacjaTabeliTypow and InicjalizacjaTabeliPodtypowDlaWybranegoTypu attach them
            // again, so each grid ends with exactly one subscription.
            this.TabelaTypow.SelectionChanged -= ReakcjaNaDodanieTypu;
            this.TabelaPodtypow.SelectionChanged -= ReakcjaNaDodaniePodtypow;
            
            // Every level below the norm is emptied first, so no subtypes or values from the
            // previous norm remain if the new one has no types.
            TabelaTypow.Rows.Clear();
            TabelaPodtypow.Rows.Clear();
            KolekcjaWymaganychWartosci.Controls.Clear();

            string selectedNormInComboBox = PobranieInforamcjiOdnosnieWybranejNormyDoEdycji;

            // Only a norm that has types gets a types table; otherwise the handlers stay detached
            // until rows are added again.
            if (connectionDataBase.CzyWybranaNormaPosiadaTypy(selectedNormInComboBox)) {
                InicjalizacjaTabeliTypow(selectedNormInComboBox);

                // Enables the subtype and value groups; the buttons inside them are then set per
                // type by SprawdzenieCzyDanyTypPosiadaPodtypyOrazWymaganeWartosci.
                WymaganeWartosciNarzedziaEdycji.Enabled = true;
                PodtypyNarzedziaEdycji.Enabled = true;
                PrzyciskEdytowaniaTypow.Enabled = true;
                return;
            }
            // With no types there is nothing to rename, delete or edit. The add-type button stays
            // enabled so the first type can be created.
            PrzyciskZmianyNazwyTypu.Enabled = false;
            PrzyciskUsuwaniaTypu.Enabled = false;

            PodtypyNarzedziaEdycji.Enabled = false;
            WymaganeWartosciNarzedziaEdycji.Enabled = false;
            PrzyciskEdytowaniaTypow.Enabled = false;
        }


        #endregion

        #region InicjalizacjaKontroliDlaWyswietleniaTypow

        /// <summary>
        /// Copies each type row into the grid by column name, so the order of the DataRow fields
        /// must stay id, norm id, name, assigned tables.
        /// </summary>
        private void InicjalizacjaTabeliTypow(string selectedNormInComboBox) {
            TabelaTypow.Rows.Clear();
            kolekcjaTypowWybranejNormy = connectionDataBase.DownloadTypesForSelectedNormsInEditedStandardComboBox(selectedNormInComboBox);

            for (int i = 0; i < kolekcjaTypowWybranejNormy.Rows.Count; i++) {
                TabelaTypow.Rows.Add();
                DataRow row = kolekcjaTypowWybranejNormy.Rows[i];
                int currentRowTypes = TabelaTypow.Rows.Count - 1;
                TabelaTypow["TYPk_1_ID", currentRowTypes].Value = row.ItemArray[0].ToString();
                TabelaTypow["TYP_NormID", currentRowTypes].Value = row.ItemArray[1].ToString();
                TabelaTypow["TYP_NAME", currentRowTypes].Value = row.ItemArray[2].ToString();
                TabelaTypow["AssigningTableToTypes", currentRowTypes].Value = row.ItemArray[3].ToString();
            }

            // Column 2 is used because columns 0 and 1 are hidden, and a hidden cell cannot become
            // the current cell. Row 0 exists because the caller checked that the norm has types.
            TabelaTypow.CurrentCell = TabelaTypow[2, 0];
            // The handler is attached after the current cell is moved, so the check below runs
            // once, explicitly, for the first type.
            TabelaTypow.SelectionChanged += ReakcjaNaDodanieTypu;
            SprawdzenieCzyDanyTypPosiadaPodtypyOrazWymaganeWartosci();
        }

        #endregion


        #region ReakcjaNaZmianeTypu
     

        /// <summary>
        /// Runs when the user moves to another type: reloads its subtypes and values, then copies
        /// its name into the edit box so it can be renamed.
        /// </summary>
        private void ReakcjaNaDodanieTypu(object sender, EventArgs e) {
            SprawdzenieCzyDanyTypPosiadaPodtypyOrazWymaganeWartosci();
            // Only the name copy is guarded; a missing cell or a null value leaves the text box
            // unchanged.
            try {
                int currentCellRow = TabelaTypow.CurrentCell.RowIndex;
            WprowadzanyTekstDoEdycjiTypow.Text = TabelaTypow["TYP_NAME", currentCellRow].Value.ToString();
            }
            catch (Exception) {
                
            }
        }
        #endregion

        #region SprawdzenieCzyTypPosiadaPodtypyORAzWymaganeWartosci

        /// <summary>
        /// Uses the type id in column 0 of the current cell's row; it needs a current cell, so it
        /// runs only after the types grid has rows.
        /// </summary>
        private void SprawdzenieCzyDanyTypPosiadaPodtypyOrazWymaganeWartosci() {
            String typIDDosprawdzenia =
                this.TabelaTypow.Rows[this.TabelaTypow.CurrentCell.RowIndex].Cells[0].Value.ToString();

            // When the type has subtypes and required values, the subtypes grid is filled and
            // every type, subtype and value button is enabled.
            if (connectionDataBase.SprawdzenieCzyDanyTypPosiadaPodtypyIWymaganeWartosci(typIDDosprawdzenia)) {
                InicjalizacjaTabeliPodtypowDlaWybranegoTypu(typIDDosprawdzenia);
                WymaganeWartosciNarzedziaEdycji.Enabled = true;
                PodtypyNarzedziaEdycji.Enabled = true;
                PrzyciskZmianyNazwyPodtypu.Enabled = true;
                PrzyciskUsuwaniaPodtypu.Enabled = true;
                PrzyciskZmianyNazwyTypu.Enabled = true;
                PrzyciskUsuwaniaTypu.Enabled = true;
                PrzyciskEdytowaniaTypow.Enabled = true;
                PrzywracanieWartosciDomyslnych.Enabled = true;
                ZapisNowychWymaganychWartosci.Enabled = true;


                return;
            }
            // A type without subtypes can still be renamed or deleted, but the subtype rename and
            // delete buttons and the value buttons are disabled, and both lower levels are
            // emptied.
            PrzyciskZmianyNazwyTypu.Enabled = true;
            PrzyciskUsuwaniaTypu.Enabled = true;

            PrzyciskZmianyNazwyPodtypu.Enabled = false;
            PrzyciskUsuwaniaPodtypu.Enabled = false;
            PrzywracanieWartosciDomyslnych.Enabled = false;
            ZapisNowychWymaganychWartosci.Enabled = false;
            TabelaPodtypow.Rows.Clear();
            KolekcjaWymaganychWartosci.Controls.Clear();
        }

        #endregion

        #region InicjalizacjaTabeliPodtypowDlaWybranegoTypu  

        /// <summary>
        /// Same detach, fill and reattach pattern as the types grid, with the column order id, type
        /// id, name.
        /// </summary>
        private void InicjalizacjaTabeliPodtypowDlaWybranegoTypu(string typID) {
            this.TabelaPodtypow.SelectionChanged -= ReakcjaNaDodaniePodtypow;
            kolekcjaPodtypowDlaWybranegoTypu = connectionDataBase.DownloadSubTypesForSelectedType(typID);
            TabelaPodtypow.Rows.Clear();
            for (int i = 0; i < kolekcjaPodtypowDlaWybranegoTypu.Rows.Count; i++) {
                TabelaPodtypow.Rows.Add();
                DataRow row = kolekcjaPodtypowDlaWybranegoTypu.Rows[i];
                int currentRowTypes = TabelaPodtypow.Rows.Count - 1;
                TabelaPodtypow["SUBk_1_ID", currentRowTypes].Value = row.ItemArray[0].ToString();
                TabelaPodtypow["SUB_TypeID", currentRowTypes].Value = row.ItemArray[1].ToString();
                TabelaPodtypow["SUB_Name", currentRowTypes].Value = row.ItemArray[2].ToString();
            }

            this.TabelaPodtypow.SelectionChanged += ReakcjaNaDodaniePodtypow;
            // Loads values for the row holding the current cell; this uses a current cell in
            // TabelaPodtypow.
            DodawanieWymaganychWartosci();
        }

        #endregion

        #region ReakcjaNazmianePodtypu

        /// <summary>
        /// Runs when the user moves to another subtype: rebuilds its value controls and copies its
        /// name into the edit box.
        /// </summary>
        private void ReakcjaNaDodaniePodtypow(object sender, EventArgs e) {
            DodawanieWymaganychWartosci();
            try {
                int currentCellRow = TabelaPodtypow.CurrentCell.RowIndex;
                WprowadzanyTekstDoEdycjiPodtypow.Text = TabelaPodtypow["SUB_Name", currentCellRow].Value.ToString();
            }
            catch (Exception) {
                
            }
        }

        #endregion

        #region WyswietlenieWymaganychWartosci


        /// <summary>
        /// Rebuilds the value panel from the database for the current subtype's id in column 0,
        /// then enables saving and reloading.
        /// </summary>
        private void DodawanieWymaganychWartosci() {
            KolekcjaWymaganychWartosci.Controls.Clear();
            IncjalizcjaKolekcjiWymaganychWartosci(this.TabelaPodtypow.Rows[this.TabelaPodtypow.CurrentCell.RowIndex].Cells[0].Value.ToString());
            PrzywracanieWartosciDomyslnych.Enabled = true;
            ZapisNowychWymaganychWartosci.Enabled = true;
        }

        /// <summary>
        /// Each returned row becomes one docked control, built from columns 1, 2 and 3 plus the row
        /// id in column 0. Any edits not yet saved are discarded.
        /// </summary>
        private void IncjalizcjaKolekcjiWymaganychWartosci(string selectedSubtypesFromDatagridSubtypesForChoiceTypes) {
            kolekcjaWymaganychWartosciDlaWybranegoPodtypu = connectionDataBase.DownloadRequiredValueForSelectedSubTypes(
                selectedSubtypesFromDatagridSubtypesForChoiceTypes);
            KolekcjaWymaganychWartosci.Controls.Clear();

            // The panel was just cleared, so this block runs on every call.
            if (KolekcjaWymaganychWartosci.Controls.Count == 0) {
                foreach (DataRow row in kolekcjaWymaganychWartosciDlaWybranegoPodtypu.Rows) {
                    PatternOfControlForRequiredValues choiceOfController = new PatternOfControlForRequiredValues(
                        row.ItemArray[1].ToString(),
                        row.ItemArray[2].ToString(),
                        row.ItemArray[3].ToString(),
                        row.ItemArray[0].ToString());
                    // Docking to the top stacks the controls vertically in the auto-scrolling
                    // panel.
                    choiceOfController.Dock = DockStyle.Top;
                    KolekcjaWymaganychWartosci.Controls.Add(choiceOfController);
                }
                // Mono sizes the scroll range before it docks the last box added, so one more
                // layout lets the panel scroll to the bottom box.
                KolekcjaWymaganychWartosci.PerformLayout();
            }
            //Inicjalizacja wszystkich wymaganych wartosci dla pozadanegie typu.
        }

        #endregion

        #region KliknieciaPrzyciskowOrazLogika

        #region ledzenie Eventu podpiete pod przyciski

        #region OknoKreatoraNorm

        /// <summary>
        /// The creator dialog shares this form's connection. On OK the new norm's id is remembered
        /// so the rebuilt drop-down selects it, and the editor is reloaded.
        /// </summary>
        private void KreatorTworzeniaEdytowalnychNorm_Click(object sender, EventArgs e) {
            addNewNorm = new AddNewNorm(connectionDataBase);
           
            if(addNewNorm.ShowDialog(this) == DialogResult.OK) {
                idOfAddedNorm = addNewNorm.NormId.ToString();
                TypyNarzedziaEdycji.Enabled =true;
                InicjalizacjaOknaEdytoraNorm();
                // Runs the norm loading handler once more for the entry now selected.
                WczytanieOrazSprawdzaniePotrzebnychWlasciwosciWybranejNormy(null, null);
                return;
            }
            // After a cancel, the remembered id becomes "1", so later rebuilds select the norm
            // whose id is "1", or index 0 when there is none.
            idOfAddedNorm = "1";
        }

        #endregion


        #region Ballonowe notyfikacje

        /// <summary>
        /// Shared MouseHover handler for every icon button. The sender's Name is read by
        /// reflection, and a matching case sets a localized tooltip.
        /// </summary>
        private void BalloonNotification(object sender, EventArgs e) {
            toolTipNotification.IsBalloon = false;
            toolTipNotification.ShowAlways = true;

            // Every control wired here is a KryptonButton, which has a Name property; a sender
            // without one would make GetProperty return null and throw.
            string senderButton = sender.GetType().GetProperty("Name").GetValue(sender).ToString();

            // Each tooltip key is the button name plus "Balloon". A name not listed here leaves
            // the tooltip unchanged.
            switch (senderButton) {
                case "PrzyciskUsuwaniaWybranejNormy":
                    toolTipNotification.SetToolTip(PrzyciskUsuwaniaWybranejNormy, Program.Lang.ReadString("ChoiceOfType", "PrzyciskUsuwaniaWybranejNormyBalloon", "PrzyciskUsuwaniaWybranejNormyBalloon"));
                    break;

                case "PrzyciskEdytowaniaTypow":
                    toolTipNotification.SetToolTip(PrzyciskEdytowaniaTypow, Program.Lang.ReadString("ChoiceOfType", "PrzyciskEdytowaniaTypowBalloon", "PrzyciskEdytowaniaTypowBalloon"));
                    break;

                case "PrzyciskDodawaniaTypuDoNormy":
                    toolTipNotification.SetToolTip(PrzyciskDodawaniaTypuDoNormy, Program.Lang.ReadString("ChoiceOfType", "PrzyciskDodawaniaTypuDoNormyBalloon", "PrzyciskDodawaniaTypuDoNormyBalloon"));
                    break;

                case "PrzyciskZmianyNazwyTypu":
                    toolTipNotification.SetToolTip(PrzyciskZmianyNazwyTypu, Program.Lang.ReadString("ChoiceOfType", "PrzyciskZmianyNazwyTypuBalloon", "PrzyciskZmianyNazwyTypuBalloon"));
                    break;

                case "PrzyciskUsuwaniaTypu":
                    toolTipNotification.SetToolTip(PrzyciskUsuwaniaTypu, Program.Lang.ReadString("ChoiceOfType", "PrzyciskUsuwaniaTypuBalloon", "PrzyciskUsuwaniaTypuBalloon"));
                    break;

                case "PrzyciskUsuwaniaPodtypu":
                    toolTipNotification.SetToolTip(PrzyciskUsuwaniaPodtypu, Program.Lang.ReadString("ChoiceOfType", "PrzyciskUsuwaniaPodtypuBalloon", "PrzyciskUsuwaniaPodtypuBalloon"));
                    break;

                case "PrzyciskZmianyNazwyPodtypu":
                    toolTipNotification.SetToolTip(PrzyciskZmianyNazwyPodtypu, Program.Lang.ReadString("ChoiceOfType", "PrzyciskZmianyNazwyPodtypuBalloon", "PrzyciskZmianyNazwyPodtypuBalloon"));
                    break;

                case "PrzyciskDodawaniaPodtypow":
                    toolTipNotification.SetToolTip(PrzyciskDodawaniaPodtypow, Program.Lang.ReadString("ChoiceOfType", "PrzyciskDodawaniaPodtypowBalloon", "PrzyciskDodawaniaPodtypowBalloon"));
                    break;

                case "KreatorTworzeniaEdytowalnychNorm":
                    toolTipNotification.SetToolTip(KreatorTworzeniaEdytowalnychNorm, Program.Lang.ReadString("ChoiceOfType", "KreatorTworzeniaEdytowalnychNormBalloon", "KreatorTworzeniaEdytowalnychNormBalloon"));
                    break;

                case "ZapisNowychWymaganychWartosci":
                    toolTipNotification.SetToolTip(ZapisNowychWymaganychWartosci, Program.Lang.ReadString("ChoiceOfType", "ZapisNowychWymaganychWartosciBalloon", "ZapisNowychWymaganychWartosciBalloon"));
                    break;

                case "PrzywracanieWartosciDomyslnych":
                    toolTipNotification.SetToolTip(PrzywracanieWartosciDomyslnych, Program.Lang.ReadString("ChoiceOfType", "PrzywracanieWartosciDomyslnychBalloon", "PrzywracanieWartosciDomyslnychBalloon"));
                    break;

                case "kryptonButton3":
                    toolTipNotification.SetToolTip(kryptonButton3, Program.Lang.ReadString("ChoiceOfType", "kryptonButton3Balloon", "kryptonButton3Balloon"));
                    break;

                case "kryptonButton4":
                    toolTipNotification.SetToolTip(kryptonButton4, Program.Lang.ReadString("ChoiceOfType", "kryptonButton4Balloon", "kryptonButton4Balloon"));
                    break;
            }
        }

        #endregion


        #region utowrzenie nowego typu

        /// <summary>
        /// A new type needs a name in the edit box; without one only the warning icon is shown, and
        /// no dialog is opened.
        /// </summary>
        private void KliknieciePrzyciskuDodaniaNowegoTypu(object sender, EventArgs e) {
            if (SprawdzenieCzyUzytkownikDodajNazweDlaTworzonegoTypu()) {
                WyswietlenieOknaWyboruPrzypisaniaTabelDoTworzonegoTypu();
                return;
            }
            WyswietlenieOstrzerzeniaBrakuWprowadzanejNazwyTypu();
        }

        /// <summary>
        /// Null text gives a null length, which is not 0, so it counts as present; spaces alone
        /// also pass. For example "" returns false and "  " returns true.
        /// </summary>
        private bool SprawdzenieCzyUzytkownikDodajNazweDlaTworzonegoTypu() {
            if (WprowadzanyTekstDoEdycjiTypow.Text?.Length != 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule for the subtype name box.
        /// </summary>
        private bool CzyDlaTworzonegoPodtypuUzytkownikPodalNazwe() {
            if (WprowadzanyTekstDoEdycjiPodtypow.Text?.Length != 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only DialogResult.OK counts as confirmed; Cancel, None and every other value mean no
        /// change is made.
        /// </summary>
        private bool SprawdzenieCzyUzytkownikPoprawnieZamknalOknoDialogowe(DialogResult dialogResult) {
            if (dialogResult == DialogResult.OK) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The dialog opens with an empty assignment. On OK the type is inserted for the selected
        /// norm and then appended to the grid.
        /// </summary>
        private void WyswietlenieOknaWyboruPrzypisaniaTabelDoTworzonegoTypu() {
            assigningTablesToTypes = new CreatingTypeWithTablesAssignedToIt("");
            assigningTablesToTypes.ShowDialog();
            if (SprawdzenieCzyUzytkownikPoprawnieZamknalOknoDialogowe(assigningTablesToTypes.DialogResult)) {
                connectionDataBase.DodawanieNowegoTypuDlaWybranejNormy(PobranieInforamcjiOdnosnieWybranejNormyDoEdycji,
                                                                       WprowadzanyTekstDoEdycjiTypow.Text, assigningTablesToTypes.UserAssignedTabelsToCreateType);

                // lastInsertRowID is read right after the type insert, before any other insert, so
                // it holds the new type's id. The text box is cleared only after its value has
                // been used twice.
                DodanieNowegoWierszaDoTabeliTypow(connectionDataBase.lastInsertRowID,
                                                  PobranieInforamcjiOdnosnieWybranejNormyDoEdycji,
                                                  WprowadzanyTekstDoEdycjiTypow.Text,
                                                  assigningTablesToTypes.UserAssignedTabelsToCreateType);

                WprowadzanyTekstDoEdycjiTypow.Text = "";
            }
        }

        /// <summary>
        /// The arguments must come in column order: id, norm id, name, assigned tables.
        /// </summary>
        private void DodanieNowegoWierszaDoTabeliTypow(params string[] table) {
            // Detached so that moving the current cell to the new row does not fire a reload; the
            // check at the end does that once.
            this.TabelaTypow.SelectionChanged -= ReakcjaNaDodanieTypu;
            TabelaTypow.Rows.Add();
            int lastRowIndexInTable = TabelaTypow.Rows.Count - 1;
            TabelaTypow[0, lastRowIndexInTable].Value = table[0];
            TabelaTypow[1, lastRowIndexInTable].Value = table[1];
            TabelaTypow[2, lastRowIndexInTable].Value = table[2];
            TabelaTypow[3, lastRowIndexInTable].Value = table[3];
            TabelaTypow.CurrentCell = TabelaTypow[2, lastRowIndexInTable];
            TabelaTypow.SelectionChanged += ReakcjaNaDodanieTypu;
            PodtypyNarzedziaEdycji.Enabled = true;
            PrzyciskEdytowaniaTypow.Enabled = true;
            SprawdzenieCzyDanyTypPosiadaPodtypyOrazWymaganeWartosci();
        }

        /// <summary>
        /// Splits on the given character and strips square brackets from every piece except the
        /// last. For example "[1];[2];" split on ';' gives "1", "2", "".
        /// </summary>
        private string[] UsuwanieWybranegoZnakuZKolekcji(string ciag, char znak) {
            string[] table = ciag.Split(znak);
            for (int i = 0; i < table.Length - 1; i++) {
                table[i] = table[i].Trim('[', ']');
            }

            return table;
        }
        
        /// <summary>
        /// Turns the stored assignment text into TableAndElements values. Every element but the
        /// last of the helper's result is parsed to int and then mapped to the enum.
        /// </summary>
        private List<TableAndElements>  PrzygotowanieKolekcjiWybranychTabel(string przypisaneTabele)
        {
            List<TableAndElements> tables = new List<TableAndElements>();
            string[] table = KlasaPomocnicza.DeletingSelectedCharsFromTextString(';', przypisaneTabele);
            for (int i = 0; i < table.Length - 1; i++) {
                int IntOfselectedFile = KlasaPomocnicza.ReturnType<int>(table[i]);
                tables.Add( KlasaPomocnicza.ToEnum<TableAndElements>(IntOfselectedFile));
            }

            return tables;
        }



        /// <summary>
        /// Builds the default required values for a new subtype from the templates of every table
        /// assigned to the current type, using the variant from NormPatternToUse.
        /// </summary>
        private Dictionary<string, RequiredValues> InicjalizajcaKolekcjiWymaganychWartosciDlaTworzonegoPodtypu()
        {
            Dictionary<string, RequiredValues> requiredValuesForAllTablesAssignedToSubTypes = new Dictionary<string, RequiredValues>();
          
            Dictionary<string, List<RequiredValues>> rr1 = new Dictionary<string, List<RequiredValues>>();

            foreach (TableAndElements tableName in PrzygotowanieKolekcjiWybranychTabel(PrzypisaneTabeleDoDanegoTypu)) {
                // A table missing from DicTest adds nothing. The empty dictionary created above is
                // replaced by the out value here.
                if (Program.wzorzec.DicTest.TryGetValue(tableName, out rr1)) {
                    List<RequiredValues> values;
                    // Falls back to the "default" variant when the selected one is missing; if
                    // "default" is missing as well, the indexer throws KeyNotFoundException.
                    if (!rr1.TryGetValue(NormPatternToUse, out values)) {
                        values = rr1["default"];
                    }
                    foreach (RequiredValues requiredValues in values) {
                       
                        // The first table that defines a TagName wins. For example, if tables A
                        // and B both define "X", only A's value is stored.
                        if (!requiredValuesForAllTablesAssignedToSubTypes.ContainsKey(requiredValues.TagName)) {
                            requiredValuesForAllTablesAssignedToSubTypes.Add(requiredValues.TagName, requiredValues);
                        }
                    }
                }
            }

            return requiredValuesForAllTablesAssignedToSubTypes;
        }

        #endregion

        #region Dodanie nowego podtypu dla okreslonego typu

        /// <summary>
        /// Requires a subtype name and at least one type. It inserts the subtype, appends its row,
        /// then creates and shows its required values.
        /// </summary>
        private void DodanieNowegoPodtypuDlaOkreslonegoTypu(object sender, EventArgs e) {
            if (CzyDlaTworzonegoPodtypuUzytkownikPodalNazwe() && TabelaTypow.Rows.Count != 0) {
                connectionDataBase.DodawaniePodtypuDlaWybranegoTypu(IdTypuDlaKtoregoDodajemyPodtyp, WprowadzanyTekstDoEdycjiPodtypow.Text);
                // lastInsertRowID still holds the new subtype's id here, and
                // UtworzenieWymaganychWartosci reads it again, so no other insert may happen
                // between these calls.
                DodanieDoTabeliPodtypowNowegoWiersza(connectionDataBase.lastInsertRowID, IdTypuDlaKtoregoDodajemyPodtyp,
                                                     WprowadzanyTekstDoEdycjiPodtypow.Text);

                WprowadzanyTekstDoEdycjiPodtypow.Text = "";
                UtworzenieWymaganychWartosci();
                PrzywracanieWartosciDomyslnych.Enabled = true;
                ZapisNowychWymaganychWartosci.Enabled = true;
                return;
            }
            WyswietlenieOstrzezeniaBrakuWprowadzanejNazwyPodtypu();
        }

        /// <summary>
        /// The arguments must come in column order: id, type id, name.
        /// </summary>
        private void DodanieDoTabeliPodtypowNowegoWiersza(params string[] table) {
            // Detached so that moving to the new row does not load the value panel before
            // UtworzenieWymaganychWartosci has stored the values.
            this.TabelaPodtypow.SelectionChanged -= ReakcjaNaDodaniePodtypow;
            TabelaPodtypow.Rows.Add();
            int lastRowIndexInTable = TabelaPodtypow.Rows.Count - 1;
            TabelaPodtypow[0, lastRowIndexInTable].Value = table[0];
            TabelaPodtypow[1, lastRowIndexInTable].Value = table[1];
            TabelaPodtypow[2, lastRowIndexInTable].Value = table[2];
            TabelaPodtypow.CurrentCell = TabelaPodtypow[2, lastRowIndexInTable];
            TabelaPodtypow.SelectionChanged += ReakcjaNaDodaniePodtypow;

            WymaganeWartosciNarzedziaEdycji.Enabled = true;
            PrzyciskZmianyNazwyPodtypu.Enabled = true;
            PrzyciskUsuwaniaPodtypu.Enabled = true;
        }

        /// <summary>
        /// Relies on the order set by the caller: the templates come from the current type, the
        /// values are stored under lastInsertRowID, and the panel is loaded from the new row that
        /// DodanieDoTabeliPodtypowNowegoWiersza made current.
        /// </summary>
        private void UtworzenieWymaganychWartosci() {
            wymaganeWartosciDlaTworzonegoPodtypu = InicjalizajcaKolekcjiWymaganychWartosciDlaTworzonegoPodtypu();
            connectionDataBase.DodawanieWymaganychWartosciDlaUtworzonegoTypu(connectionDataBase.lastInsertRowID,wymaganeWartosciDlaTworzonegoPodtypu);
            IncjalizcjaKolekcjiWymaganychWartosci(this.TabelaPodtypow.Rows[this.TabelaPodtypow.CurrentCell.RowIndex].Cells[0].Value.ToString());
        }

        #endregion


        #region Usuwaniea wybranej normy

        /// <summary>
        /// Deletes children before parents: required values, subtypes, types and then the norm
        /// itself.
        /// </summary>
        private void PrzyciskUsuwanieWybranejNormy_Click(object sender, EventArgs e) {
            string naszma = PobranieInforamcjiOdnosnieWybranejNormyDoEdycji;

            try {
                connectionDataBase.UsuwanieWszystkichWymaganychWartosciDlaNormy(naszma);
                connectionDataBase.UsuwanieWszystkichPodtypowDlaNormy(naszma);
                connectionDataBase.UsuwanieWszystkichTypowDlaNormy(naszma);
                connectionDataBase.UsuwanieNazwyWybranejNormy(naszma);
                // Both paths clear the window and reload from the database, so a failed delete
                // leaves the window showing whatever the database still holds.
                CzyszczenieOknaEdycji();
                InicjalizacjaOknaEdytoraNorm();
            }
            catch {
                CzyszczenieOknaEdycji();
                InicjalizacjaOknaEdytoraNorm();
            }
        }


        /// <summary>
        /// Empties the drop-down, both grids and the value panel before a full reload.
        /// </summary>
        private void CzyszczenieOknaEdycji() {
            KolekcjaWczytanychNorm.Items.Clear();
            KolekcjaWczytanychNorm.Text = "";
            TabelaTypow.Rows.Clear();
            TabelaPodtypow.Rows.Clear();
            KolekcjaWymaganychWartosci.Controls.Clear();
        }



        #endregion

        #region Usuwanie wybranego typu

        /// <summary>
        /// With at least one type, removes the current type's values, subtypes and then the type,
        /// and reloads the norm. With no types it only shows a warning.
        /// </summary>
        private void PrzyciskUsuwaniaTypu_Click(object sender, EventArgs e) {
            if (this.TabelaTypow.Rows.Count != 0) {
                string typeId = IdTypuDlaKtoregoDodajemyPodtyp;

                try {
                    connectionDataBase.UsuwanieWymaganychwartosciDlaWybranegoTypu(typeId);
                    connectionDataBase.UsuwaniePodtypowDlaDanegoTypu(typeId);
                    connectionDataBase.UsuwanieWybranegoTypu(typeId);
                    TabelaTypow.Rows.Clear();
                    TabelaPodtypow.Rows.Clear();
                    KolekcjaWymaganychWartosci.Controls.Clear();
                    // Reloading the norm rebuilds the types grid, and the first remaining type
                    // becomes current; if none remain, the type tools are disabled.
                    WczytanieOrazSprawdzaniePotrzebnychWlasciwosciWybranejNormy(null, null);
                }
                catch {
                    TabelaTypow.Rows.Clear();
                    TabelaPodtypow.Rows.Clear();
                    KolekcjaWymaganychWartosci.Controls.Clear();
                    WczytanieOrazSprawdzaniePotrzebnychWlasciwosciWybranejNormy(null, null);
                }

                return;
            }
            DisplayingWarningWindowInformingAboutLackOfTypesInTable();   
        }

        #endregion

        #region Usuwanie wybranego podtypu

        /// <summary>
        /// Removes the values and then the subtype, and then rebuilds the subtype level for the
        /// current type. The id is read outside the try block, so a grid without a current row
        /// throws here.
        /// </summary>
        private void PrzyciskUsuwaniaPodtypu_Click(object sender, EventArgs e) {
            string typeId = IdPodtypuDlaWybranegoTypu;

            try {
                connectionDataBase.UsuwanieWymaganychWartosciDlaWybranegoPodtypu(typeId);
                connectionDataBase.UsuwanieWybranegoPodtypu(typeId);
                TabelaPodtypow.Rows.Clear();
                KolekcjaWymaganychWartosci.Controls.Clear();
                SprawdzenieCzyDanyTypPosiadaPodtypyOrazWymaganeWartosci();
            }
            catch {
                TabelaPodtypow.Rows.Clear();
                KolekcjaWymaganychWartosci.Controls.Clear();
                SprawdzenieCzyDanyTypPosiadaPodtypyOrazWymaganeWartosci();
            }
        }
        #endregion

           #region EdytowaniePrzypisaniaTabelDoTypu

        /// <summary>
        /// The dialog starts from the type's current assignment. On OK the database and the hidden
        /// column are both updated, so later subtype creation reads the new assignment without a
        /// reload.
        /// </summary>
        private void WywolanieOknaEdycjiTypow() {
            editingTablesAssignedToType = new EditingTablesAssignedToType(
                PrzypisaneTabeleDoDanegoTypu);

            editingTablesAssignedToType.ShowDialog();

            if (SprawdzenieCzyUzytkownikPoprawnieZamknalOknoDialogowe(editingTablesAssignedToType.DialogResult)) {
                connectionDataBase.EdytowanieTabelPrzypisanychDoDanegoTypu(
                    IdTypuDlaKtoregoDodajemyPodtyp, editingTablesAssignedToType.UserAssignedTabelsToCreateType);

                TabelaTypow[3, TabelaTypow.CurrentCell.RowIndex].Value = editingTablesAssignedToType.UserAssignedTabelsToCreateType;
            }
        }

        /// <summary>
        /// Modal warning with localized text, used when a type action finds the types grid empty.
        /// </summary>
        protected void DisplayingWarningWindowInformingAboutLackOfTypesInTable() {
            string messageForUser = Program.Lang.ReadString("ChoiceOfType", "MessageForUserwarningAboutLackOfChoiceTypeTable", "MessageForUserwarningAboutLackOfChoiceTypeTable");
            string caption = Program.Lang.ReadString("ChoiceOfType", "CaptionForUserwarningAboutLackOfChoiceTypeTable", "CaptionForUserwarningAboutLackOfChoiceTypeTable");
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            KryptonMessageBox.Show(messageForUser, caption, buttons, MessageBoxIcon.Warning);
        }
        
        /// <summary>
        /// Opens the assignment editor only when at least one type exists.
        /// </summary>
        private void PrzyciskEdytowaniaPrzypisaniaTabelDoTypu_Click(object sender, EventArgs e) {
            if (this.TabelaTypow.Rows.Count != 0) {
                WywolanieOknaEdycjiTypow();
                return;
            }

            DisplayingWarningWindowInformingAboutLackOfTypesInTable();
        }

        #endregion
        #region EdytowanieNazwyWybranegoTypu

        /// <summary>
        /// Needs a type row and a name. It renames the type in the database and updates only its
        /// name cell, without reloading.
        /// </summary>
        private void PrzyciskZmianyNazwyTypu_Click(object sender, EventArgs e) {
            if (this.TabelaTypow.Rows.Count != 0 && SprawdzenieCzyUzytkownikDodajNazweDlaTworzonegoTypu()) {
                string newNameForSelectedType = WprowadzanyTekstDoEdycjiTypow.Text;

                connectionDataBase.ZmianaNazwyWybranegoTypu(IdTypuDlaKtoregoDodajemyPodtyp, newNameForSelectedType);
                TabelaTypow[2, TabelaTypow.CurrentCell.RowIndex].Value = newNameForSelectedType;
                WprowadzanyTekstDoEdycjiTypow.Text = "";
                return;
            }

            WyswietlenieOstrzerzeniaBrakuWprowadzanejNazwyTypu();
        }

        #endregion

        #region EdytowanieNazwyWybranegoPodtypu

        /// <summary>
        /// Same in-place rename for the current subtype.
        /// </summary>
        private void PrzyciskZmianyNazwyPodtypu_Click(object sender, EventArgs e) {
            if (CzyDlaTworzonegoPodtypuUzytkownikPodalNazwe() && TabelaPodtypow.Rows.Count != 0) {
                string newNameForSelectedSubTypes = WprowadzanyTekstDoEdycjiPodtypow.Text;
                connectionDataBase.ZmianaNazwyWybranegoPodtypu(IdPodtypuDlaWybranegoTypu, newNameForSelectedSubTypes);
                TabelaPodtypow[2, TabelaPodtypow.CurrentCell.RowIndex].Value = newNameForSelectedSubTypes;
                WprowadzanyTekstDoEdycjiPodtypow.Text = "";
                return;
            }

            WyswietlenieOstrzezeniaBrakuWprowadzanejNazwyPodtypu();
        }

        #endregion

        #endregion

        #endregion

        #region ostrzeżenia

        /// <summary>
        /// Shows the warning icon and gives it a localized tooltip. The icon stays visible until
        /// the type name box gains or loses focus.
        /// </summary>
        private void WyswietlenieOstrzerzeniaBrakuWprowadzanejNazwyTypu() {
            OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Visible = true;
            // A new ToolTip instance is created on each call rather than reusing the shared hover
            // tooltip.
            CreateToolTip().SetToolTip(OstrzezenieBrakTekstuDlaTworzeniaLubEdycji, Program.Lang.ReadString("ChoiceOfType", "ToolTipLackOfTypeName", "ToolTipLackOfTypeName"));
        }

        /// <summary>
        /// Same as above for the subtype name box and its icon.
        /// </summary>
        private void WyswietlenieOstrzezeniaBrakuWprowadzanejNazwyPodtypu()
        {
            OstrzezeniePodtyp.Visible = true;
            CreateToolTip().SetToolTip(OstrzezeniePodtyp, Program.Lang.ReadString("ChoiceOfType", "ToolTipLackOfSubTypeName", "ToolTipLackOfSubTypeName"));
        }

        /// <summary>
        /// Wired to both Enter and Leave of the type name box.
        /// </summary>
        private void ZamykanieOstrzezeniaBrakuWprowadzanej(object sender, EventArgs e) {
            OstrzezenieBrakTekstuDlaTworzeniaLubEdycji.Visible =false;
        }

        private void ZamykanieOstrzezeniaBrakuWprowadzanejNazwyDlaPodtypu(object sender, EventArgs e) {
            OstrzezeniePodtyp.Visible =false;
        }

        #endregion


        #region Inicjalizacja Tool Tip


        /// <summary>
        /// Returns a fresh tooltip that shows even when the form is inactive, with animation and
        /// fading turned on.
        /// </summary>
        private ToolTip CreateToolTip() {
            return new ToolTip {
                ShowAlways = true,
                UseAnimation = true,
                UseFading = true
                
            };
        }
        #endregion

        #region Podwojne buforowanie
        public  void EnableDoubleBuffering() {
            // Set the value of the double-buffering style bits to true.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer,
                          true);
            // Applies the style bits just set so they affect the following paints.
            this.UpdateStyles();
        }

        #endregion

        #region ZapisKontrolki

        /// <summary>
        /// Gathers the value from every required-value control in the panel, keyed by its
        /// IdInTableRequiredValue, and sends them all in one update. Other control types are
        /// skipped. A repeated id makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e) {
            Dictionary<string, string> values = new Dictionary<string, string>();

            for (int i = 0; i < KolekcjaWymaganychWartosci.Controls.Count; i++) {
                PatternOfControlForRequiredValues item = KolekcjaWymaganychWartosci.Controls[i] as PatternOfControlForRequiredValues;
                if (item != null) {
                    values.Add(item.IdInTableRequiredValue, item.getvalueFromkryptonNumericUpDown1);
                }
            }

            connectionDataBase.AktualizacjaWymaganychWartosciDlaDanegoPodtypu(values);
        }

        /// <summary>
        /// Discards unsaved edits by rebuilding the panel from the database for the current
        /// subtype. Nothing happens when the panel is empty.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e) {
            if (KolekcjaWymaganychWartosci.Controls.Count != 0) {
                KolekcjaWymaganychWartosci.Controls.Clear();
                IncjalizcjaKolekcjiWymaganychWartosci(this.TabelaPodtypow.Rows[this.TabelaPodtypow.CurrentCell.RowIndex].Cells[0].Value.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Closes the form with DialogResult.Cancel so the caller can tell it apart from the other
        /// close button.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e) {
          this.DialogResult = DialogResult.Cancel;
            this.Close();
         
        }

        /// <summary>
        /// Closes the form with DialogResult.OK.
        /// </summary>
        private void kryptonButton4_Click(object sender, EventArgs e) {
         this.DialogResult = DialogResult.OK;
            this.Close();

        }
    }
}
