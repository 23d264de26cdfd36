using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.BazaDanych.LegalActs;
using Foton3.DastawcyDanych.Protocol;
using Foton3.Pomocnicze;
using Xunit;

namespace Foton3.Tests
{
    /// <summary>
    /// Attachments of a protocol object as the gallery stores them, and the program's legal acts.
    /// </summary>
    public class GalleryTests : IDisposable
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_galeria_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public GalleryTests()
        {
            Directory.CreateDirectory(katalog);
        }

        public void Dispose()
        {
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        [Fact]
        public void ZalacznikiObiektuPoZapisieIPonownymOtwarciu()
        {
            string plik = Path.Combine(katalog, "galeria.dsf3");
            string pdf = Path.Combine(katalog, "schemat.pdf");
            File.WriteAllText(pdf, "%PDF-1.4\n%%EOF\n");
            InvoicesTests.UruchomProgram();
            Assert.True(Program.mainForm.CreateNew(plik), "CreateNew");
            long obiekt = Program.protokol.ObiectTree.AddChild(0, "Hala A", 0, TreeElements.Obiect, null);
            Assert.True(Program.protokol.Zasoby.ZalacznikAdd(obiekt, new Bitmap(40, 30), "a.png", null, false, "galeria"), "a.png");
            Assert.True(Program.protokol.Zasoby.ZalacznikAdd(obiekt, new Bitmap(40, 30), "b.png", null, false, "galeria"), "b.png");
            Assert.True(Program.protokol.Zasoby.ZalacznikPDFAdd(obiekt, pdf), "pdf");
            Assert.True(Program.protokol.Zasoby.ZalacznikEditDescription(obiekt, "a.png", "wejście"), "opis");
            Assert.True(Program.protokol.Zasoby.ZalacznikDelete(obiekt, "b.png", "galeria"), "usun");
            Program.protokol.Save();
            Program.protokol.Close(false);

            Program.protokol = new classProtokol(plik);
            try
            {
                Assert.True(Program.protokol.Open(false, false, false), "Open");
                List<ProtocolZasoby.Zalacznik> galeria = Program.protokol.Zasoby.GetZalacznikiForObiekt(obiekt, true);
                Assert.Equal(2, galeria.Count);
                ProtocolZasoby.Zalacznik obraz = galeria.Find(z => z.name == "a.png");
                Assert.Equal("wejście", obraz.description);
                Assert.IsAssignableFrom<Image>(obraz.value);
                string eksport = Path.Combine(katalog, "eksport.png");
                Assert.Equal(eksport, Program.protokol.Zasoby.ExportZalacznik(obraz.id, eksport));
                Assert.True(File.Exists(eksport), "eksport");
            }
            finally
            {
                Program.protokol.Close(false);
                Program.protokol = null;
                Program.mainForm.Dispose();
            }
        }

        [Fact]
        public void AktPrawnyDodanyUkrytyIOdczytany()
        {
            LegalActsDataHandler akty = new LegalActsDataHandler(katalog, Path.Combine(katalog, "brak"), true);
            int id = akty.AddLegalAct("PN-EN 12464-1:2022", false, true);
            akty.EditLegalAct(id, "PN-EN 12464-1:2022", false, false);
            akty.AddLegalAct("PN-EN 1838:2013", true, false);
            akty.Dispose();

            akty = new LegalActsDataHandler(katalog, Path.Combine(katalog, "brak"), true);
            DataRow odczyt = akty.GetLegalActs().Select("Content = 'PN-EN 12464-1:2022'")[0];
            Assert.Equal(0L, Convert.ToInt64(odczyt["IsVisible"]));
            Assert.Equal(0L, Convert.ToInt64(odczyt["IsReadOnly"]));
            // Without the model file the read-only act is kept as it was, not deleted.
            DataRow wbudowany = akty.GetLegalActs().Select("Content = 'PN-EN 1838:2013'")[0];
            Assert.Equal(0L, Convert.ToInt64(wbudowany["IsVisible"]));
            Assert.Equal(1L, Convert.ToInt64(wbudowany["IsReadOnly"]));
            akty.Dispose();
        }

        [Fact]
        public void NowyProtokolDostajeAktyPrawneZListyProgramu()
        {
            InvoicesTests.UruchomProgram();
            string tresc = "Akt programu " + Guid.NewGuid().ToString("N");
            int id = Program.bazaDanych.LegalActs.AddLegalAct(tresc, false, true);
            try
            {
                Assert.True(Program.mainForm.CreateNew(Path.Combine(katalog, "akty.dsf3")), "CreateNew");
                DataRow[] wProtokole = Program.protokol.legalActs.GetLegalActs().Select("Content = '" + tresc + "'");
                Assert.Single(wProtokole);
                Assert.Equal(1L, Convert.ToInt64(wProtokole[0]["IsVisible"]));
            }
            finally
            {
                Program.bazaDanych.LegalActs.DeleteLegalAct(id);
                Program.protokol?.Close(false);
                Program.protokol = null;
                Program.mainForm.Dispose();
            }
        }
    }
}
