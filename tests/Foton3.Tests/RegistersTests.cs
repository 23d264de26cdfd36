/*
 * Exercises the register data classes directly, without starting the program: companies and sites,
 * measurers, meters, measurement point groups, the schedule and dictionaries. Each test opens its
 * class on the fresh folder made by the constructor, so the stores start empty. It then adds
 * records, edits them, reads them back through the classes' filtered queries, deletes them and
 * disposes the class before the folder is removed.
 */
using System;
using System.Data;
using System.IO;
using Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Foton3.DastawcyDanych.BazaDanych.Slowniki;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Xunit;
using Filtr = Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych;

namespace Foton3.Tests
{
    /// <summary>
    /// The registers (companies and sites, measurers, meters, points, schedule, dictionaries) through
    /// their data classes, as the register windows call them, each in a fresh data folder.
    /// </summary>
    public class RegistersTests : IDisposable
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_rejestry_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public RegistersTests()
        {
            Directory.CreateDirectory(katalog);
        }

        public void Dispose()
        {
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        [Fact]
        public void FirmaZMiejscemDodanaZmienionaUsunieta()
        {
            classUniwersalDataBase baza = new classUniwersalDataBase(katalog);
            // The returned id is the new company's key; the site, the edit, the site query and the
            // delete all refer to it.
            long id = baza.DodajWlasciciel("Firma", "F", "Polna 1", "00-001 Miasto", "123", "", "", "", "", "111-22-33");
            Assert.True(id > 0);
            Assert.True(baza.DodajMiejsce(id.ToString(), "Hala", "H", "Polna 2", "00-001 Miasto", "", "", "", "", ""));
            Assert.True(baza.EdytujWlasciciela(id.ToString(), "Firma 2", "F", "Polna 1", "00-001 Miasto", "123", "", "", "", "", "111-22-33"));
            DataTable firmy = baza.DajFirmy("Firma 2");
            Assert.Single(firmy.Rows);
            // The sites are queried by the integer form of the company id.
            DataTable miejsca = baza.DajObiektyFirmy((int)id);
            Assert.Equal("Hala", miejsca.Rows[0]["MIE_Nazwa"]);
            Assert.True(baza.UsunMiejsce(miejsca.Rows[0]["MIEk_1_ID"].ToString()));
            Assert.True(baza.UsunWlasiciela(id.ToString()));
            // With an empty filter every company is listed, so an empty result shows that the
            // company itself was removed.
            Assert.Empty(baza.DajFirmy("").Rows);
            baza.Dispose();
        }

        [Fact]
        public void PomiarowiecDodanyZmienionyUsuniety()
        {
            classUniwersalDataBase baza = new classUniwersalDataBase(katalog);
            // DodajOsobe takes the surname first, while DajOsobe on the next line takes the first
            // name first.
            Assert.True(baza.DodajOsobe("Kowalski", "Jan", "Polna 1", "inspektor", null, null));
            Assert.True(baza.DajOsobe("Jan", "Kowalski", out long id, out _, out string stanowisko, out _, out _));
            Assert.Equal("inspektor", stanowisko);
            Assert.True(baza.EdytujOsobe(id.ToString(), "Kowalski", "Jan", "Polna 1", "kierownik", null, null));
            // The filter matches part of the surname, so "Kowal" finds the edited record.
            Assert.Equal("kierownik", baza.DajOsoby("Kowal").Rows[0]["OSO_Stanowisko"]);
            Assert.True(baza.UsunOsobe(id.ToString()));
            // A null filter lists everyone, so an empty table shows that the delete succeeded.
            Assert.Empty(baza.DajOsoby(null).Rows);
            baza.Dispose();
        }

        [Fact]
        public void MiernikZDataWzorcowaniaDodanyZmienionyUsuniety()
        {
            classUniwersalDataBase baza = new classUniwersalDataBase(katalog);
            DateTime wzorcowanie = new DateTime(2027, 3, 1);
            Assert.True(baza.DodajMiernik("Sonel", "LXP-2", "SN1", "", wzorcowanie, null));
            Assert.True(baza.GetMeter("Sonel", "LXP-2", "SN1", out long id, out _, out DateTime data, out _));
            Assert.Equal(wzorcowanie, data);
            // The edit passes DateTime.MinValue for the calibration date, and only the changed
            // name is checked afterwards.
            Assert.True(baza.EdytujMiernik(id.ToString(), "Sonel", "LXP-10", "SN1", "", DateTime.MinValue, null));
            // The name filter matches the prefix "LXP" of the new name.
            Assert.Equal("LXP-10", baza.DajMierniki("LXP").Rows[0]["MIE_Nazwa"]);
            Assert.True(baza.UsunMiernik(id.ToString()));
            Assert.Empty(baza.DajMierniki(null).Rows);
            baza.Dispose();
        }

        [Fact]
        public void GrupaPunktowZDwomaPunktami()
        {
            classPunktyPomiarowe punkty = new classPunktyPomiarowe(katalog, katalog);
            // Only Wyjście is added as a point; Schody is named only as a group element.
            punkty.PunktyPomiarowe_DodajPunkt(Filtr.PPoz, "Wyjście");
            long grupa = punkty.PunktyPomiarowe_DodajGrupe(Filtr.All, "Korytarz", false);
            punkty.PunktyPomiarowe_DodajElementDoGrupy(grupa, "Wyjście");
            punkty.PunktyPomiarowe_DodajElementDoGrupy(grupa, "Schody");
            // The group's elements come back in the order they were added.
            Assert.Equal(new[] { "Wyjście", "Schody" }, punkty.PunktyPomiarowe_GetElementyGrupy(grupa));
            // Two PPoz points are expected, which shows that adding Schody to the group also made
            // it a point listed under PPoz.
            Assert.Equal(2, punkty.PunktyPomiarowe_GetPunkty(Filtr.PPoz).Rows.Count);
            punkty.PunktyPomiarowe_UsunElementZGrupy(grupa, "Wyjście");
            Assert.Equal(new[] { "Schody" }, punkty.PunktyPomiarowe_GetElementyGrupy(grupa));
            punkty.PunktyPomiarowe_UsunGrupe(grupa);
            Assert.Empty(punkty.PunktyPomiarowe_GetGrupy(Filtr.All).Rows);
            punkty.Dispose();
        }

        [Fact]
        public void HarmonogramLiczyZadaniaPoTerminieIWTygodniu()
        {
            HarmonogramBase harmonogram = new HarmonogramBase(katalog);
            // With due dates 2 days ago, tomorrow and 30 days ahead, one task is overdue, one
            // falls within the week and one is outside both counts.
            Assert.True(harmonogram.AddTask(HarmonogramBase.TaskTyp.NewTestProtocol, DateTime.Now.AddDays(-2), "Firma", "Hala", "po terminie", "", ""));
            Assert.True(harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Now.AddDays(1), "Firma", "Hala", "jutro", "", ""));
            Assert.True(harmonogram.AddTask(HarmonogramBase.TaskTyp.Other, DateTime.Now.AddDays(30), "Firma", "Hala", "za miesiąc", "", ""));
            harmonogram.GetNotification(out long poTerminie, out long wTygodniu);
            Assert.Equal(1, poTerminie);
            Assert.Equal(1, wTygodniu);
            // Among the three, only the task described as a month ahead contains "miesiąc", so row
            // 0 is that task.
            DataTable zadania = harmonogram.GetHarmonogram(DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, HarmonogramBase.TaskTyp.All, null, null, "miesiąc", null, null);
            long id = (long)zadania.Rows[0]["HARk_1_ID"];
            // Moving that task to 3 days ahead brings the week count to 2, the tasks due tomorrow
            // and in 3 days.
            Assert.True(harmonogram.EditTask(id, HarmonogramBase.TaskTyp.Other, DateTime.Now.AddDays(3), "Firma", "Hala", "za miesiąc", "", ""));
            harmonogram.GetNotification(out poTerminie, out wTygodniu);
            Assert.Equal(2, wTygodniu);
            Assert.True(harmonogram.DeleteTask(id));
            // Once the edited task is deleted, the unfiltered listing holds the two remaining
            // tasks.
            Assert.Equal(2, harmonogram.GetHarmonogram(DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue, HarmonogramBase.TaskTyp.All, null, null, null, null, null).Rows.Count);
            harmonogram.Dispose();
        }

        [Fact]
        public void SlownikDodajeUsuwaIWycofujeTransakcje()
        {
            classSlowniki slowniki = new classSlowniki(katalog);
            slowniki.DodajDoSlownika("Faktura.FormaPlatnosci", "przelew");
            slowniki.DodajDoSlownika("Faktura.FormaPlatnosci", "gotówka");
            // The repeated "przelew" is stored once, and values are returned alphabetically, not
            // in the order they were added.
            slowniki.DodajDoSlownika("Faktura.FormaPlatnosci", "przelew");
            Assert.Equal(new[] { "gotówka", "przelew" }, slowniki.DajSlownik("Faktura.FormaPlatnosci"));
            // The overload with a prefix returns a table of the matching entries, here only
            // "przelew".
            Assert.Single(slowniki.DajSlownik("Faktura.FormaPlatnosci", "prze").Rows);
            slowniki.BeginTransaction();
            slowniki.UsunZeSlownika("Faktura.FormaPlatnosci", "przelew");
            // The rollback undoes the delete, so both values are still present afterwards.
            slowniki.RollBackTransaction();
            Assert.Equal(2, slowniki.DajSlownik("Faktura.FormaPlatnosci").Length);
            slowniki.UsunZeSlownika("Faktura.FormaPlatnosci", "przelew");
            Assert.Equal(new[] { "gotówka" }, slowniki.DajSlownik("Faktura.FormaPlatnosci"));
            slowniki.Dispose();
        }
    }
}
