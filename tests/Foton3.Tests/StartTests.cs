/*
 * Checks start-up loading the way Program.Main performs it, with the data folder moved to a
 * temporary directory. The constructor sets the program's static paths and admin settings before
 * any data is read. Wczytaj then creates the database object and loads the interface language in
 * the order the program needs. Running Wczytaj twice with a Dispose in between proves that user
 * settings and the recent-files list persist. A second test checks that the protocol number is
 * assembled from the saved mask, prefix and counter. Tests run one at a time because they share
 * the program's static state.
 */
using System;
using System.IO;
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.DastawcyDanych.Protocol;
using Foton3.Pomocnicze;
using Xunit;

// The tests share the program's static state (Program.bazaDanych, Program.interfaceLang, ...).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Foton3.Tests
{
    /// <summary>
    /// Start-up data loading as Program.Main does it, with the data folder in a temporary directory.
    /// </summary>
    public class StartTests : IDisposable
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_start_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public StartTests()
        {
            Directory.CreateDirectory(katalog);
            // Trailing separators of either kind are trimmed, so appending a backslash never
            // doubles one.
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "\\";
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            // set for this run only: the admin settings are not saved
            Program.adminProgramSetting.DataLocation = katalog;
        }

        public void Dispose()
        {
            // The null-conditional guards against a test that failed before Wczytaj created the
            // database.
            Program.bazaDanych?.Dispose();
            Program.bazaDanych = null;
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        private static void Wczytaj()
        {
            // The database object comes first, because the language file path is read from its
            // user settings, and the language data are loaded last with the code the language file
            // reports.
            Program.bazaDanych = new bazaDanychClass();
            Assert.Equal(0, Program.bazaDanych.errorCode);
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
        }

        [Fact]
        public void UstawieniaZapisaneSaOdczytanePoPonownymWczytaniu()
        {
            Wczytaj();
            Assert.Equal("PL", Program.interfaceLang.WczytajJezyk());
            Assert.Contains("*.dsf3", Program.interfaceLang.ReadString("Other", "filterPE5file", ""));
            userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;
            // a new settings file starts with the defaults of programSetting.xml
            Assert.Equal("RAP", ustawienia.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, ""));
            ustawienia.SetValue(userProgramSettingClass.settingElement.AutoSaveInterval, 3);
            ustawienia.treeViewShow = false;
            Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(Path.Combine(katalog, "a.dsf3"));
            Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(Path.Combine(katalog, "b.dsf3"));
            // The second Wczytaj reads the values back only after this Dispose, so the assertions
            // below show that they survived closing and reloading.
            Program.bazaDanych.Dispose();

            Wczytaj();
            ustawienia = Program.bazaDanych.userProgramSetting;
            Assert.Equal(3, ustawienia.GetValue(userProgramSettingClass.settingElement.AutoSaveInterval, -1));
            Assert.False(ustawienia.treeViewShow);
            Assert.Equal(2, Program.bazaDanych.ListaOstatnioOtwartychGet.Count);
            // The file added most recently is listed first.
            Assert.Equal(Path.Combine(katalog, "b.dsf3"), Program.bazaDanych.ListaOstatnioOtwartychGet[0].path);
            Assert.True(File.Exists(katalog + defaultSettingSQLite.GenerateFileName()));
        }

        [Fact]
        public void NumerProtokoluZZapisanegoUkladuPrzedrostkaILicznika()
        {
            Wczytaj();
            userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;
            // From the result checked below, %%%2%%% is the prefix, %%%1%%% the zero-padded
            // counter and %%%3%%% the year, so counter 7 with prefix ABC gives 0007 - ABC - and
            // the current year.
            ustawienia.SetValue(userProgramSettingClass.settingElement.NumberProtocolMask, "%%%2%%% - %%%1%%% - %%%3%%%");
            ustawienia.SetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "ABC");
            ustawienia.SetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 7);

            // The main form and its manager are set in the program's static fields before the
            // protocol is built directly, without going through mainForm.CreateNew.
            Program.mainForm = new MainFormClass();
            Program.kryptonManager = Program.mainForm.kryptonManager;
            Program.protokol = new classProtokol(Path.Combine(katalog, "nowy.dsf3"));
            try
            {
                Assert.True(Program.protokol.CreateNew(false, false));
                Assert.Equal("0007 - ABC - " + DateTime.Now.Year, Program.protokol.mainInformationData.NumerProtokoluValue);
                // the counter moved on for the next protocol
                Assert.Equal(8, ustawienia.GetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 0));
            }
            finally
            {
                // The protocol and main form are released and their static fields cleared even
                // when an assertion fails, so that the next test starts from null.
                Program.protokol.Close(false);
                Program.protokol = null;
                Program.mainForm.Dispose();
                Program.mainForm = null;
            }
        }
    }
}
