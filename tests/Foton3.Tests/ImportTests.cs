/*
 * Checks that old-format data reaches the running program. One test builds an SQLite protocol file
 * with the tables the converter reads, converts it and reopens the result as Program.protokol. The
 * other fills a previous program's data folder through the program's own register classes, then
 * drives the import window's steps on copies of its database. The constructor makes a unique
 * temporary folder and starts the program, and Dispose disposes the main form and removes the
 * folder. A random marker goes into every name written, so lookups in the shared registers match
 * only this run's rows, and the second test deletes those rows again at its end.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.DastawcyDanych.Protocol;
using Foton3.KontrolkiGlowne.ImportOldFiles;
using Foton3.KontrolkiGlowne.importDanych;
using Foton3.Pomocnicze;
using Xunit;

namespace Foton3.Tests
{
    /// <summary>
    /// Import of an earlier version's protocol file and of the previous program's data folder,
    /// from files made here in the shape the importers read.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Ends with a directory separator, so paths below are built by plain concatenation, e.g.
        /// katalog + "Foton2" + separator.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_import_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// First 8 hex characters of a fresh GUID; it is appended to titles and names so searches
        /// such as DajMierniki(znacznik) or the schedule filter find only rows this instance wrote.
        /// </summary>
        private readonly string znacznik = Guid.NewGuid().ToString("N").Substring(0, 8);

        public ImportTests()
        {
            Directory.CreateDirectory(katalog);
            // Each test instance starts the program anew, because Dispose disposes
            // Program.mainForm.
            InvoicesTests.UruchomProgram();
        }

        public void Dispose()
        {
            Program.mainForm.Dispose();
            // IOException on delete is swallowed, so a file still held open does not turn a passed
            // test into a failure.
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        /// <summary>
        /// System.Data.SQLite runs a semicolon-separated batch in one ExecuteNonQuery, which lets
        /// the whole old schema and its rows be created in one call.
        /// </summary>
        private static void Wykonaj(SQLiteConnection polaczenie, string sql)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, polaczenie))
                cmd.ExecuteNonQuery();
        }

        [Fact]
        public void KonwersjaStaregoProtokolu()
        {
            // The old file holds a title setting, a two-level tree (node 5 under root 0, node 6
            // under 5), one installer, one meter and one attachment whose key ends in node id 6.
            string stary = Path.Combine(katalog, "stary.dsf3");
            using (SQLiteConnection polaczenie = new SQLiteConnection("Data Source=" + stary + ";Version=3;"))
            {
                polaczenie.Open();
                // In SettingShortTable the installer row puts first name, surname, address and
                // role in Value1, Value2, Value3 and Value5; the meter row puts model, producer
                // and serial in Value1 to Value3, which the later asserts map to OSO_Nazwisko,
                // MIE_Model and MIE_Producent.
                Wykonaj(polaczenie, "CREATE TABLE Config (CONk_1_ID INTEGER PRIMARY KEY, CON_Key TEXT, CON_Value TEXT);" +
                    "CREATE TABLE SettingShortString (SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value TEXT);" +
                    "INSERT INTO SettingShortString (SET_Key, SET_Value) VALUES ('ProtocolClassMainSettings.TytulProtokolu', 'Pomiary " + znacznik + "');" +
                    "CREATE TABLE Tree (TREk_1_ID INTEGER PRIMARY KEY, TRE_Parent INTEGER, TRE_GFX INTEGER, TRE_Typ TEXT, TRE_Text TEXT, TRE_Where TEXT, TRE_When TEXT);" +
                    "INSERT INTO Tree VALUES (5, 0, 1, '', 'Budynek', '', ''), (6, 5, 1, '', 'Hala', '', '');" +
                    "CREATE TABLE SettingShortTable (SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value1 TEXT, SET_Value2 TEXT, SET_Value3 TEXT, SET_Value4 TEXT, SET_Value5 TEXT, SET_Value6 BLOB);" +
                    "INSERT INTO SettingShortTable (SET_Key, SET_Value1, SET_Value2, SET_Value3, SET_Value5) VALUES ('INSTALATORZY', 'Jan', 'Kowalski', 'Polna 1', 'inspektor');" +
                    "INSERT INTO SettingShortTable (SET_Key, SET_Value1, SET_Value2, SET_Value3) VALUES ('MIERNIKI', 'LXP-2', 'Sonel', 'SN1');" +
                    "CREATE TABLE ZASOBY (ZASk_1_ID INTEGER PRIMARY KEY, ZAS_Key TEXT, ZAS_Name TEXT, ZAS_Description TEXT, ZAS_Options TEXT, ZAS_Value BLOB, ZAS_ValueMini BLOB);" +
                    "INSERT INTO ZASOBY (ZAS_Key, ZAS_Name, ZAS_Description, ZAS_Options, ZAS_Value) VALUES ('Zalacznik.6', 'plan.txt', 'plan', '', x'706C616E');");
            }

            // Convert writes a new protocol file and returns its path, or null on failure, which
            // the next assert rejects.
            string nowy = classOldFotonProtocolConvert.Convert(stary);
            Assert.NotNull(nowy);
            Program.protokol = new classProtokol(nowy);
            try
            {
                Assert.True(Program.protokol.Open(false, false, false));
                Assert.Equal("Pomiary " + znacznik, Program.protokol.mainInformationData.TytulProtokolu);
                // One child under root 0 means Budynek kept Hala beneath it rather than both
                // landing at the top level.
                Assert.Single(Program.protokol.ObiectTree.GetNodsChildFor(0));
                DataTable osoby = Program.protokol.mainInformationData.InstalatorzyGet();
                Assert.Equal("Kowalski", osoby.Rows[0]["OSO_Nazwisko"]);
                DataTable mierniki = Program.protokol.mainInformationData.MiernikiGet();
                Assert.Equal("Sonel", mierniki.Rows[0]["MIE_Producent"]);
                Assert.Equal("LXP-2", mierniki.Rows[0]["MIE_Model"]);
            }
            finally
            {
                // Runs even when an assertion fails, so Dispose and later tests never meet an open
                // protocol.
                Program.protokol.Close(false);
                Program.protokol = null;
            }
        }

        [Fact]
        public void ImportDanychPoprzedniejWersji()
        {
            // The PL subfolder must exist before classPunktyPomiarowe is given it as its first
            // path.
            string foton2 = katalog + "Foton2" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(foton2 + "PL");
            classUniwersalDataBase stareDane = new classUniwersalDataBase(foton2);
            stareDane.DodajMiernik("Sonel", "LXP-" + znacznik, "SN1", "", DateTime.MinValue, null);
            stareDane.DodajOsobe("Nowak" + znacznik, "Anna", "Polna 1", "inspektor", null, null);
            long firma = stareDane.DodajWlasciciel("Firma " + znacznik, "", "Polna 1", "", "", "", "", "", "", "");
            stareDane.DodajMiejsce(firma.ToString(), "Hala " + znacznik, "", "", "", "", "", "", "", "");
            // Every source register is disposed before the import, so none of their files is held
            // open while it is copied or read.
            stareDane.Dispose();
            HarmonogramBase staryHarmonogram = new HarmonogramBase(foton2);
            staryHarmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Now.AddDays(1), "Firma", "Hala", "Zadanie " + znacznik, "", "");
            staryHarmonogram.Dispose();
            classPunktyPomiarowe starePunkty = new classPunktyPomiarowe(foton2 + "PL" + Path.DirectorySeparatorChar, foton2);
            long grupa = starePunkty.PunktyPomiarowe_DodajGrupe(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, "Grupa " + znacznik, false);
            starePunkty.PunktyPomiarowe_DodajElementDoGrupy(grupa, "Punkt " + znacznik);
            starePunkty.Dispose();

            // The window imports from a copy of uniwersalData.db5, not from the file in the old
            // folder.
            string kopia = Path.Combine(katalog, "kopia.db5");
            File.Copy(foton2 + "uniwersalData.db5", kopia);
            using (frmOldFoton okno = new frmOldFoton())
            {
                okno.filePath = foton2;
                okno.importData = new ImportData(kopia);
                // Meters and people are read from this first copy, whose ImportData is then
                // disposed.
                okno.ImportujMirniki();
                okno.ImportujPomiarowcow();
                okno.importData.Dispose();
                // the clients run after the first copy is opened, as in ImportFromUniwersalDB: that copy is released
                string pierwszaKopia = Path.Combine(katalog, "pierwsza.db5");
                File.Copy(kopia, pierwszaKopia);
                // tmpFile is private and set by reflection to the second copy; after the client
                // import that file no longer exists, which the assert below checks.
                typeof(frmOldFoton).GetField("tmpFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(okno, pierwszaKopia);
                okno.importData = new ImportData(pierwszaKopia);
                okno.ImportujDaneOKlientach();
                okno.importData.Dispose();
                Assert.False(File.Exists(pierwszaKopia));
                // Private steps, invoked with no arguments; they work from the window's filePath
                // and state set above.
                typeof(frmOldFoton).GetMethod("ImportHarmonogram", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, null);
                typeof(frmOldFoton).GetMethod("ImportTestPoint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, null);
                FieldInfo wykonane = typeof(frmOldFoton).GetField("completedImportCounter", BindingFlags.NonPublic | BindingFlags.Instance);
                // Five steps ran (meters, people, clients, schedule, test points), and the test
                // expects one count per step.
                Assert.Equal(5, (int)wykonane.GetValue(okno));
            }

            classUniwersalDataBase zasoby = Program.bazaDanych.Zasoby;
            DataTable mierniki = zasoby.DajMierniki(znacznik);
            Assert.Equal("Sonel", mierniki.Rows[0]["MIE_Producent"]);
            DataTable osoby = zasoby.DajOsoby(znacznik);
            Assert.Single(osoby.Rows);
            DataTable firmy = zasoby.DajFirmy("Firma " + znacznik);
            long idFirmy = (long)firmy.Rows[0]["WLAk_1_ID"];
            // DajObiektyFirmy takes an int, so the long key is narrowed; the imported place name
            // comes back in column MIE_Nazwa.
            Assert.Equal("Hala " + znacznik, zasoby.DajObiektyFirmy((int)idFirmy).Rows[0]["MIE_Nazwa"]);
            // The full date range and TaskTyp.All leave the marker as the only filter, so Single
            // proves exactly one task was imported.
            DataTable zadania = Program.bazaDanych.Harmonogram.GetHarmonogram(DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, HarmonogramBase.TaskTyp.All, null, null, znacznik, null, null);
            Assert.Single(zadania.Rows);
            // The filter string is concatenated; the marker is hex, so it cannot break the quoted
            // literal.
            DataRow[] grupy = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_GetGrupy(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All).Select("GRU_Name = 'Grupa " + znacznik + "'");
            Assert.Equal(new[] { "Punkt " + znacznik }, Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_GetElementyGrupy((long)grupy[0]["GRUk_1_ID"]));

            // the imported rows are removed from the program's registers again
            zasoby.UsunMiernik(mierniki.Rows[0]["MIEk_1_ID"].ToString());
            // Keys are read back from the rows found above, so only this run's meter, person,
            // company, task and group are removed.
            zasoby.UsunOsobe(osoby.Rows[0]["OSOk_1_ID"].ToString());
            zasoby.UsunWlasiciela(idFirmy.ToString());
            Program.bazaDanych.Harmonogram.DeleteTask((long)zadania.Rows[0]["HARk_1_ID"]);
            Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_UsunGrupe((long)grupy[0]["GRUk_1_ID"]);
        }
    }
}
