/*
 * Imports data from older program files into the current database through a modal dialog. The
 * source directory comes from a config file, or else from the current data location with "Foton3"
 * swapped for "Foton2". The constructor enables a check box only when its source file exists. The
 * Import button then runs each checked import in a fixed order. Each import copies its source
 * database to a temp file, calls Unpassword on the copy, opens it through the shared importData,
 * and adds rows through Program.bazaDanych. Two counters compare imports started with imports
 * finished, and that result picks the success or error message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Drawing;
using Microsoft.Win32;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

namespace Foton3.KontrolkiGlowne.ImportOldFiles
{
    public partial class frmOldFoton : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// String keys for tree object kinds; the Pomiar_* members are const, so unlike the static
        /// fields they can be used as case labels in a switch.
        /// </summary>
        public class TypyObiektowDrzewa
           {
            public static string ROOT = "ROOT";
            public static string Ustawienia = "Ustawienia";
            public static string Zbior = "Zbior";
            public static string PomieszczeniePomiarowe = "PomieszczeniePomiarowe";
            public const string Pomiar_1 = "Pomiar_1";
            public const string Pomiar_3 = "Pomiar_3";
            public const string Pomiar_4 = "Pomiar_4";
        }

        /// <summary>
        /// Numeric string codes for field kinds, grouped by hundreds: 100–102, 200–202, 300–301,
        /// 400–412, 500–503, 600 and 700.
        /// </summary>
        public static class TypyPol
        {
            public static string TytulGrupy = "100";
            public static string TytulStanowiskaPracy = "101";
            public static string TytulOtoczenia = "102";
            public static string NormaStanowiskaPracy = "200";
            public static string WymaganiaStanowiskaPracy = "201";
            public static string WymaganiaOtoczenia = "202";
            public static string PunktyStanowiskaPracy = "300";
            public static string PunktyOtoczenia = "301";
            public static string SredniaEMStanowiska = "400";
            public static string RownomiernoscEMStanowiska = "401";
            public static string OcenaNatezenieOswietleniaAwaryjne200 = "402";
            public static string OcenaEmaxEminAwaryjne200 = "403";
            public static string SredniaEmOtoczenia = "404";
            public static string RownomiernoscEmOtoczenia = "405";
            public static string UGRStanowiska = "406";
            public static string RaStanowiska = "407";
            public static string LOOStanowiska = "408";
            public static string UGROtoczenia = "409";
            public static string RaOtoczenia = "410";
            public static string LOOOtoczenia = "411";
            public static string OcenaCzasuAwaryjnegoDzialania = "412";
            public static string OcenaStanowiska = "500";
            public static string OcenaOtoczenia = "501";
            public static string OcenaAwaryjna100 = "502";
            public static string OcenaAwaryjna200 = "503";
            public static string PorownanieSredniejNatezenia = "600";
            public static string OcenaKoncowa = "700";
        }

        /// <summary>
        /// Shared connection used by every import method; each source database replaces it with a
        /// new instance opened on that method's temp copy.
        /// </summary>
        public importDanych.ImportData importData;
        /// <summary>
        /// Compared with tablesToImportCounter after the click handler; neither is reset, since the
        /// form closes after one import run.
        /// </summary>
        int completedImportCounter = 0; //licznik prawidlowo wykonanych importow
        int tablesToImportCounter = 0; //licznik wybranych importow 

        /// <summary>
        /// Opens the importer as a modal dialog owned by the main form, then disposes it once the
        /// user closes it.
        /// </summary>
        internal static void ImportDataFromFoton2()
        {

            frmOldFoton _frmOldFoton = new frmOldFoton();
            _frmOldFoton.ShowDialog(Program.mainForm);
            _frmOldFoton.Dispose();
            return;

        }

        /// <summary>
        /// Static, so it is computed once before any instance exists; Replace swaps every
        /// occurrence, e.g. "...\Foton3\" becomes "...\Foton2\".
        /// </summary>
        static string defaultPathFoton2 = Program.adminProgramSetting.DataLocation.Replace("Foton3", "Foton2");

        string tmpFile = "";
        /// <summary>
        /// Field initializers run before the constructor body, so filePath is already set when
        /// CheckImportOptions checks for files. It is joined to file names with no separator, so it
        /// must end with one.
        /// </summary>
        public string filePath = UserCustomPathExists();

        public frmOldFoton()
        {
            InitializeComponent();

            // Sets control texts from the language file for this form, which overwrites the
            // placeholder texts set by the designer.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);//załadowanie j. dla kontrolek z InterfaceTranslate_<numer_kultury>.xml
            // The designer sets AutoSize, so capping MaximumSize at the laid-out size stops the
            // dialog from growing past it.
            this.MaximumSize = this.Size;
            CheckImportOptions();
        }

        /// <summary>
        /// Reads the default value of the App Paths registry key and returns it only if that file
        /// exists on disk; in every other case it returns null.
        /// </summary>
        public static string DetectFoton2Path()
        {
            using (RegistryKey hklm = Registry.LocalMachine)
            {
                using (RegistryKey subkey = hklm.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Foton2.exe", false))
                {
                    if (subkey != null)
                    {
                        // GetValue with "" as the default yields an empty string when the key has
                        // no default value, so ToString never sees null.
                        string path = subkey.GetValue("", "").ToString();
                        if (File.Exists(path)) return path;
                        subkey.Close();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the value attribute of the first dataLocation element in the older program's
        /// userMainConfig.xml. It returns that value when it is non-empty; otherwise it uses the
        /// same Foton3-to-Foton2 replacement as defaultPathFoton2.
        /// </summary>
        static string UserCustomPathExists()
        {
            string dataLocationPath = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(defaultPathFoton2 + "userMainConfig.xml");
                XmlElement _element_userMainConfig;
                // The XmlNodeList indexer returns null when no element matches, so a config
                // without dataLocation reaches the fallback without throwing.
                _element_userMainConfig = doc.GetElementsByTagName("dataLocation")[0] as XmlElement;
                if (_element_userMainConfig != null)
                {
                    dataLocationPath = _element_userMainConfig.GetAttribute("value");
                }
            }
            catch (Exception ex)
            { Logger.LogError(ex); }

            if (!string.IsNullOrEmpty(dataLocationPath))
                return dataLocationPath;
            else
                return Program.adminProgramSetting.DataLocation.Replace("Foton3", "Foton2");
        }

        public void DodajMiernik(string producent, string nazwa, string SN, string PIN, DateTime dataKolejnegoWzorcowania, byte[] swiadectwo)
        {
            Program.bazaDanych.Zasoby.DodajMiernik(producent, nazwa, SN, PIN, dataKolejnegoWzorcowania, swiadectwo);
            return;
        }

        public void DodajPomiarowcow(string nazwisko, string imie, string nrUprawnien)
        {
            // Passes only the two names; address and position go out as single spaces and both
            // byte arrays as null.
            Program.bazaDanych.Zasoby.DodajOsobe(nazwisko, imie, " ", " ", null, null);
            return;
        }

        public void DodajPomiarowcow(string nazwisko, string imie, string adres, string stanowisko, byte[] podpis, byte[] swiadectwo)
        {
            Program.bazaDanych.Zasoby.DodajOsobe(nazwisko, imie, adres, stanowisko, podpis, swiadectwo);
            return;
        }

        /// <summary>
        /// Sprawdza czy są dostępne dane do importu
        /// </summary>
        void CheckImportOptions()
        {
            // All three of these imports read the same database file, so they are enabled
            // together.
            if (File.Exists(filePath + "uniwersalData.db5"))
            {
                checkBoxMierniki.Enabled = true;
                checkBoxKlienci.Enabled = true;
                checkBoxPomiarowcy.Enabled = true;
            }

            if (File.Exists(filePath + @"Harmonogram.db5"))
            {
                CheckBoxHarmonogram.Enabled = true;
            }

            if (File.Exists(filePath + @"PL\point.db5"))
            {
                CheckBoxPunkty.Enabled = true;
            }

            // checkBoxPomiarowcy stands in for uniwersalData.db5 here, because it is enabled
            // exactly when the other two check boxes from that file are.
            if (checkBoxPomiarowcy.Enabled || CheckBoxHarmonogram.Enabled || CheckBoxPunkty.Enabled)
            {
                buttonImport.Enabled = true;
            }

        }


        private void buttonImport_Click(object sender, EventArgs e)
        {
            // Always called; it checks the three check boxes from that database itself, so with
            // none checked it opens and releases the copy without counting any import.
            ImportFromUniwersalDB();

            //Harmonogram
            if (CheckBoxHarmonogram.Checked && CheckBoxHarmonogram.Enabled)
            {
                ImportHarmonogram();
            }

            //TestPoint
            if (CheckBoxPunkty.Checked && CheckBoxPunkty.Enabled)
            {
                ImportTestPoint();
            }

            // Equal only when every started import reached its completed step. With nothing
            // checked, both counters are 0 and the success message is shown.
            if (completedImportCounter == tablesToImportCounter)
            {
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmOldFoton", "Message", ""));
            }
            else
            {
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmOldFoton", "MessageError", ""));
            }

            // Closing ends the ShowDialog call in ImportDataFromFoton2, which then disposes the
            // form.
            this.Close();

        }

        /// <summary>
        /// Import Mierników, Pomiarowców, Klientów
        /// </summary>
        void ImportFromUniwersalDB()
        {
            try
            {
                string bk = filePath + "uniwersalData.db5";
                // GetTempFileName creates an empty file, and Copy with overwrite set to true
                // replaces it, so the source database itself is never opened.
                tmpFile = Path.GetTempFileName();
                File.Copy(bk, tmpFile, true);
                // When Unpassword reports failure, none of the three imports run and the counters
                // stay unchanged.
                if (!SQLiteUnpassword.SQLiteUnpassword.Unpassword(tmpFile, Program.katalogEXE))
                {
                    Logger.LogError("ImportFromUniwersalDB - nie udalo sie odszyfrowac bazy danych.");
                    return;
                }
                importData = new importDanych.ImportData(tmpFile);

                //Mierniki
                if (checkBoxMierniki.Checked && checkBoxMierniki.Enabled)
                {
                    // Clients must stay last: ImportujDaneOKlientach disposes importData and
                    // deletes tmpFile, then replaces both with its own.
                    ImportujMirniki();
                }

                //Pomiarowcy
                if (checkBoxPomiarowcy.Checked && checkBoxPomiarowcy.Enabled)
                {
                    ImportujPomiarowcow();
                }

                //Klienci
                if (checkBoxKlienci.Checked && checkBoxKlienci.Enabled)
                {
                    ImportujDaneOKlientach();
                }
            }
            catch (Exception ex)
            {
                // An exception here aborts any remaining sub-imports; those already counted keep
                // their result.
                Logger.LogError("ImportFromUniwersalDB: " + ex.Message);
                if (importData != null) importData.Dispose();
                if (File.Exists(tmpFile)) File.Delete(tmpFile);
                GC.Collect();
            }




            // Runs after the try whether or not an exception was caught, so the temp copy is
            // removed before the next source is copied.
            if (importData != null) importData.Dispose();
            if (File.Exists(tmpFile)) File.Delete(tmpFile);
            GC.Collect();
        }

        /// <summary>
        /// Wstawia mierniki do bazy danych
        /// </summary>
        public void ImportujMirniki()
        {
            // Counted before the try, so a thrown exception leaves this import started but not
            // completed, and the error message follows.
            tablesToImportCounter++;
            try
            {
                DataTable mirnikiTab = importData.GetElements("SELECT * FROM `MIERNIKI`");
                foreach (DataRow rMiernik in mirnikiTab.Rows)
                {
                    // Only producer, name and serial number come from the old table; PIN is "0",
                    // the next calibration date is the current time, and no certificate is stored.
                    DodajMiernik(rMiernik["Mie_Producent"].ToString(), rMiernik["Mie_Nazwa"].ToString(),
                        rMiernik["Mie_SN"].ToString(), "0", DateTime.Now, null);

                }


                // Reached only if every row was added; rows inserted before an exception stay in
                // the database.
                completedImportCounter++;

            }
            catch (Exception ex)
            {
                Logger.WriteError("Coś nie tak z Importem Mierników\n" + ex.Message + "\nSource:\n" + ex.Source, true);
            }


        }

        /// <summary>
        /// Importuje pomiarowców
        /// </summary>
        public void ImportujPomiarowcow()
        {
            tablesToImportCounter++;
            try
            {
                DataTable pomiarowcowTab = importData.GetElements("SELECT * FROM `OSOBY`");
                foreach (DataRow rPomiarowiec in pomiarowcowTab.Rows)
                {
                    // The four text columns are passed through ToString, so DBNull values become
                    // empty strings; signature and certificate are null.
                    DodajPomiarowcow(rPomiarowiec["OSO_Nazwisko"].ToString(), rPomiarowiec["OSO_Imie"].ToString(),
                        rPomiarowiec["OSO_Adres"].ToString(), rPomiarowiec["OSO_Stanowisko"].ToString(),
                        null, null);
                }
                completedImportCounter++;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Coś nie tak z Importem Pomiarowców\n" + ex.Message + "\nSource:\n" + ex.Source, true);
            }
        }

        public void ImportujDaneOKlientach()
        {
            // Counted before the decryption check, so a failed Unpassword below returns early and
            // the run ends with the error message.
            tablesToImportCounter++;
            string bk = filePath + "uniwersalData.db5";
            // Makes its own decrypted copy and replaces tmpFile and importData, so the copy and
            // connection set up in ImportFromUniwersalDB are released first.
            if (importData != null) importData.Dispose();
            if (File.Exists(tmpFile)) File.Delete(tmpFile);
            tmpFile = Path.GetTempFileName();
            File.Copy(bk, tmpFile, true);
            if (!SQLiteUnpassword.SQLiteUnpassword.Unpassword(tmpFile, Program.katalogEXE))
            {
                Logger.LogError("ImportujDaneOKlientach - nie udalo sie odszyfrowac bazy danych.");
                return;
            }
            //Klienci
            try
            {
                // Opened inside the try, so a failure to open is logged through the same handler
                // as the queries.
                importData = new importDanych.ImportData(tmpFile);

                DataTable wlasciciele = importData.GetElements("SELECT * FROM `Wlasciciele`");
                for (int indexW = 0; indexW < wlasciciele.Rows.Count; indexW++)
                {
                    string WLA_Nazwa, WLA_ShortNazwa, WLA_Adres, WLA_MiastoIKod, WLA_Telefon, WLA_FAX,
                        WLA_Email, WLA_WWW, WLA_Opis, WLA_NIP;
                    int WLA_ID;
                    WLA_Nazwa = wlasciciele.Rows[indexW]["WLA_Nazwa"].ToString();
                    WLA_ShortNazwa = wlasciciele.Rows[indexW]["WLA_ShortNazwa"].ToString();
                    WLA_Adres = wlasciciele.Rows[indexW]["WLA_Adres"].ToString();
                    WLA_MiastoIKod = wlasciciele.Rows[indexW]["WLA_MiastoIKod"].ToString();
                    WLA_Telefon = wlasciciele.Rows[indexW]["WLA_Telefon"].ToString();
                    WLA_FAX = wlasciciele.Rows[indexW]["WLA_FAX"].ToString();
                    WLA_Email = wlasciciele.Rows[indexW]["WLA_Email"].ToString();
                    WLA_WWW = wlasciciele.Rows[indexW]["WLA_WWW"].ToString();
                    WLA_Opis = wlasciciele.Rows[indexW]["WLA_Opis"].ToString();
                    WLA_NIP = wlasciciele.Rows[indexW]["WLA_NIP"].ToString();
                    // The old key links owners to their places; int.Parse throws on an empty or
                    // non-numeric value, which stops the loop and leaves earlier owners in place.
                    WLA_ID = int.Parse(wlasciciele.Rows[indexW]["WLAk_1_ID"].ToString());

                    // The number returned for the new owner is the parent used for that owner's
                    // places, not the old key.
                    long nrWlascicieala = Program.bazaDanych.Zasoby.DodajWlasciciel(WLA_Nazwa, WLA_ShortNazwa, WLA_Adres, WLA_MiastoIKod, WLA_Telefon, WLA_FAX,
                        WLA_Email, WLA_WWW, WLA_Opis, WLA_NIP);
                    //poszukiwanie miejsc pomiarowych

                    string strZapytanie = "SELECT * FROM `MiejscaPomiarowe` WHERE `WLA_ID`=" + WLA_ID.ToString();
                    // For example, an old owner with WLAk_1_ID 7 runs the query with WLA_ID=7, and
                    // each place found is added under the owner number returned above.
                    DataTable tabMiejscaPomiarowe = importData.GetElements(strZapytanie);
                    for (int indexM = 0; indexM < tabMiejscaPomiarowe.Rows.Count; indexM++)
                    {
                        string MIE_Nazwa, MIE_ShortNazwa, MIE_Adres, MIE_MiastoIKod, MIE_Telefon, MIE_FAX,
                            MIE_Email, MIE_WWW, MIE_Opis;
                        MIE_Nazwa = tabMiejscaPomiarowe.Rows[indexM]["MIE_Nazwa"].ToString();
                        MIE_ShortNazwa = tabMiejscaPomiarowe.Rows[indexM]["MIE_ShortNazwa"].ToString();
                        MIE_Adres = tabMiejscaPomiarowe.Rows[indexM]["MIE_Adres"].ToString();
                        MIE_MiastoIKod = tabMiejscaPomiarowe.Rows[indexM]["MIE_MiastoIKod"].ToString();
                        MIE_Telefon = tabMiejscaPomiarowe.Rows[indexM]["MIE_Telefon"].ToString();
                        MIE_FAX = tabMiejscaPomiarowe.Rows[indexM]["MIE_FAX"].ToString();
                        MIE_Email = tabMiejscaPomiarowe.Rows[indexM]["MIE_Email"].ToString();
                        MIE_WWW = tabMiejscaPomiarowe.Rows[indexM]["MIE_WWW"].ToString();
                        MIE_Opis = tabMiejscaPomiarowe.Rows[indexM]["MIE_Opis"].ToString();
                        Program.bazaDanych.Zasoby.DodajMiejsce(nrWlascicieala.ToString(), MIE_Nazwa, MIE_ShortNazwa, MIE_Adres, MIE_MiastoIKod, MIE_Telefon, MIE_FAX,
                            MIE_Email, MIE_WWW, MIE_Opis);
                    }

                }

                completedImportCounter++;
            }
            catch (Exception ex)
            {

                Logger.WriteError("Coś nie tak z Importem Adresów \n" + ex.Message + "\nSource:\n" + ex.Source, true);
            }



        }
        private void ImportHarmonogram()
        {
            // Counted before the try, like the other imports, so any early return or exception
            // leaves the counters unequal.
            tablesToImportCounter++;
            string bk = filePath + "Harmonogram.db5";
            try
            {


                // Replaces tmpFile; the copy made for uniwersalData.db5 was already deleted at the
                // end of ImportFromUniwersalDB.
                tmpFile = Path.GetTempFileName();
                File.Copy(bk, tmpFile, true);
                if (!SQLiteUnpassword.SQLiteUnpassword.Unpassword(tmpFile, Program.katalogEXE))
                {
                    Logger.LogError("ImportujPomiarowcow - nie udalo sie odszyfrowac bazy danych.");
                    return;
                }
                importData = new importDanych.ImportData(tmpFile);

                DataTable harmonogram = importData.GetElements("SELECT * FROM `Harmonogram`");
                for (int index = 0; index < harmonogram.Rows.Count; index++)
                {
                    Foton3.DastawcyDanych.BazaDanych.UniwersalData.HarmonogramBase.TaskTyp typ = new Foton3.DastawcyDanych.BazaDanych.UniwersalData.HarmonogramBase.TaskTyp();
                    DateTime dzien;
                    string UzytkownikDodajacy, Adres, Opis, Komentarz, Sciezka;
                    // Every imported entry gets the NewTestProtocol type; no type column is read
                    // from the old table.
                    typ = Foton3.DastawcyDanych.BazaDanych.UniwersalData.HarmonogramBase.TaskTyp.NewTestProtocol;
                    // A direct cast, so a null or non-date HAR_Date throws and the catch stops the
                    // rest of the import.
                    dzien = (DateTime)harmonogram.Rows[index]["HAR_Date"];
                    UzytkownikDodajacy = harmonogram.Rows[index]["HAR_User"].ToString();
                    Adres = harmonogram.Rows[index]["HAR_Adres"].ToString();
                    Opis = harmonogram.Rows[index]["HAR_Description"].ToString();
                    Komentarz = harmonogram.Rows[index]["HAR_Comments"].ToString();
                    Sciezka = harmonogram.Rows[index]["HAR_Path"].ToString();
                    Program.bazaDanych.Harmonogram.AddTask(typ, dzien, UzytkownikDodajacy, Adres, Opis, Komentarz, Sciezka);
                }
                completedImportCounter++;

            }
            catch (Exception ex)
            {
                Logger.LogError("ImportHarmonogram: " + ex.Message);
                if (importData != null) importData.Dispose();
                if (File.Exists(tmpFile)) File.Delete(tmpFile);
                GC.Collect();
            }




            // Runs on success and after the catch, releasing the connection before the temp file
            // is deleted.
            if (importData != null) importData.Dispose();
            if (File.Exists(tmpFile)) File.Delete(tmpFile);
            GC.Collect();
        }
        void ImportTestPoint()
        {
            // The test point database sits in the PL subdirectory of filePath.
            tablesToImportCounter++;
            string bk = filePath + "PL\\point.db5";
            try
            {
                tmpFile = Path.GetTempFileName();
                File.Copy(bk, tmpFile, true);
                if (!SQLiteUnpassword.SQLiteUnpassword.Unpassword(tmpFile, Program.katalogEXE))
                {
                    Logger.LogError("ImportujPomiarowcow - nie udalo sie odszyfrowac bazy danych.");
                    return;
                }
                importData = new importDanych.ImportData(tmpFile);

                // Both tables are loaded before any insert; single points are added before groups,
                // and group members are then added by point name.
                DataTable pomiarPojedynczy = importData.GetElements("SELECT * FROM `PUNKTYPOMIAROWE`");
                DataTable pomiarZbiorczy = importData.GetElements("SELECT * FROM `GRUPYPOMIAROWE`");

                for (int indexPI = 0; indexPI < pomiarPojedynczy.Rows.Count; indexPI++)
                {
                    string nazwa;
                    nazwa = pomiarPojedynczy.Rows[indexPI]["PUN_Name"].ToString();
                    string filtrs = pomiarPojedynczy.Rows[indexPI]["PUN_Filtr"].ToString();
                    Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr
                        = Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
                    // The stored integer is cast to the enum with no range check; the All value
                    // assigned just above is always overwritten, and a non-numeric value throws.
                    filtr = (Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych)int.Parse(filtrs);
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(filtr,
                        nazwa);
                }
                for (int indexZP = 0; indexZP < pomiarZbiorczy.Rows.Count; indexZP++)
                {
                    string GRU_Name;
                    // Every group is created with isDefault true and filter All, whatever it had
                    // in the old file.
                    bool isDefault = true;
                    GRU_Name = pomiarZbiorczy.Rows[indexZP]["GRU_Name"].ToString();
                    // The old group key is used only to find the group's members in the merge
                    // table.
                    int GRU_ID = int.Parse(pomiarZbiorczy.Rows[indexZP]["GRUk_1_ID"].ToString());

                    Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr
                      = Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
                    long nrGrupy = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajGrupe(filtr,
                        GRU_Name, isDefault);

                    //poszukiwanie pomiarów cząstkowych
                    string strZapytanie = "SELECT `PUNKTYPOMIAROWE`.`PUN_Name`" +
                        "FROM `GRUPYPOMIAROWE_merge`,`PUNKTYPOMIAROWE` " +
                        "WHERE `GRUPYPOMIAROWE_merge`.`GRU_ID`=" + GRU_ID.ToString() + " " +
                        "AND `GRUPYPOMIAROWE_merge`.`GRMk_1_ID`= `PUNKTYPOMIAROWE`.`PUNk_1_ID`;";
                    // Joins the merge table to the points by key and returns member names; for
                    // example, group key 3 with merge rows pointing at points 5 and 8 adds those
                    // two points' names to the new group.
                    DataTable tabPomiarZP = importData.GetElements(strZapytanie);
                    for (int indexZPP = 0; indexZPP < tabPomiarZP.Rows.Count; indexZPP++)
                    {
                        string PUN_Name;
                        PUN_Name = tabPomiarZP.Rows[indexZPP]["PUN_Name"].ToString();
                        Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajElementDoGrupy(nrGrupy,
                        PUN_Name);
                    }


                }

                completedImportCounter++;
                // On success, cleanup happens inside the try; the catch repeats it for the failure
                // path.
                importData.Dispose();
                if (File.Exists(tmpFile)) File.Delete(tmpFile);
                GC.Collect();


            }

            catch (Exception ex)
            {
                // Logs only the message, with no prefix naming this import.
                Logger.WriteError(ex.Message, true);
                if (importData != null) importData.Dispose();
                if (File.Exists(tmpFile)) File.Delete(tmpFile);
                GC.Collect();
            }

        }


    }
}
