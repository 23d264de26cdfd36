using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Foton3.DastawcyDanych;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.statystykiFaktury;
using Foton3.Pomocnicze;
using Xunit;

namespace Foton3.Tests
{
    /// <summary>
    /// Statistics of a protocol for invoicing, and invoices saved in the invoice database.
    /// </summary>
    public class InvoicesTests : IDisposable
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_faktury_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public InvoicesTests()
        {
            Directory.CreateDirectory(katalog);
        }

        public void Dispose()
        {
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        private static ClassDaneFaktury Faktura(int numer)
        {
            ClassDaneFaktury dane = new ClassDaneFaktury();
            dane.sprzedawca = "DEMO";
            dane.nabywca = "Firma\nPolna 1";
            dane.numerFaktury = numer;
            dane.formaPlatnosci = "przelew";
            dane.terminPlatnosci = "14 dni";
            dane.numerProtokolu = "RAP-1";
            dane.sumaNetto = 150.5m;
            dane.towary.Rows.Add(-1, -1, "Pomiary oświetlenia", 2m, "szt.", 50.25m, 100.5m, 23m);
            dane.towary.Rows.Add(-1, -1, "Dojazd", 1m, "km", 50m, 50m, 8m);
            return dane;
        }

        [Fact]
        public void FakturaZapisanaIOdczytanaZPozycjami()
        {
            classBazaFaktur baza = new classBazaFaktur(katalog);
            baza.DodanieFaktury(Faktura(1));
            Assert.True(baza.CheckExistFaktura("1/" + DateTime.Now.Year));
            DataTable lista = (DataTable)baza.GetListaFaktur("Firma", "", DateTime.MinValue, DateTime.MinValue);
            Assert.Single(lista.Rows);
            ClassDaneFaktury odczyt = baza.GetFaktura((long)lista.Rows[0]["FAKk_1_ID"]);
            Assert.Equal("Firma\nPolna 1", odczyt.nabywca);
            Assert.Equal(150.5m, odczyt.sumaNetto);
            Assert.Equal(2, odczyt.towary.Rows.Count);
            Assert.Equal(50.25m, odczyt.towary.Rows[0]["FAT_Cena"]);
            Assert.Equal(8m, odczyt.towary.Rows[1]["FAT_VAT"]);
            // saving the same number again replaces the invoice
            baza.DodanieFaktury(Faktura(1));
            Assert.Single(((DataTable)baza.GetListaFaktur("", "", DateTime.MinValue, DateTime.MinValue)).Rows);
            baza.Dispose();
        }

        [Fact]
        public void NumerKolejnejFakturyWRoku()
        {
            classBazaFaktur baza = new classBazaFaktur(katalog);
            Assert.Equal(1, baza.NumerKolejnejFaktury);
            baza.DodanieFaktury(Faktura(1));
            baza.DodanieFaktury(Faktura(7));
            Assert.Equal(8, baza.NumerKolejnejFaktury);
            baza.Dispose();
        }

        [Fact]
        public void StatystykaProtokoluLiczyPomiaryTabel()
        {
            string plik = Path.Combine(katalog, "statystyka.dsf3");
            UruchomProgram();
            Assert.True(Program.mainForm.CreateNew(plik));
            long pomieszczenie = Program.protokol.ObiectTree.AddChild(0, "Hala A", 0, TreeElements.Obiect, null);
            foreach (var (tabela, ile) in new[] { (TableAndElements.TableF03a, 3), (TableAndElements.TableF03b, 2) })
            {
                Program.protokol.TableAndProtocolElements.CreateTable("CREATE TABLE IF NOT EXISTS `" + tabela + "`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);");
                var wiersze = new List<Dictionary<string, object>>();
                for (int i = 0; i < ile; i++)
                    wiersze.Add(new Dictionary<string, object> { { "TAB_RowTyp", (int)ProtocolTableBase.rowType.DataRow }, { "TAB_Index", i }, { "TAB_Name", "Punkt " + i } });
                Program.protokol.TableAndProtocolElements.AddRow(pomieszczenie, tabela, wiersze, null);
            }
            try
            {
                DataTable statystyka = ClassStatystyki.GenerateForFacture();
                DataRow[] pomiary = statystyka.Select("TAB_RowTyp = '" + (int)ProtocolTableBase.rowType.DataRow + "'");
                Assert.Equal(2, pomiary.Length);
                Assert.Equal("3", pomiary[0]["TAB_1"].ToString());
                Assert.Equal("2", pomiary[1]["TAB_1"].ToString());
            }
            finally
            {
                Program.protokol.Close(false);
                Program.protokol = null;
                Program.mainForm.Dispose();
            }
        }

        [Fact]
        public void EdycjaIlosciWEdytorzeFakturyPrzeliczaSumy()
        {
            UruchomProgram();
            frmEditFaktura edytor = new frmEditFaktura();
            try
            {
                edytor.SetData(Faktura(1), true);
                edytor.Show();
                DataGridView towary = (DataGridView)edytor.Controls.Find("dataGridViewTowar", true)[0];
                towary.CurrentCell = towary.Rows[0].Cells["FAT_Ilosc"];
                Assert.True(towary.BeginEdit(true), "BeginEdit");
                towary.EditingControl.Text = "3";
                Assert.True(towary.EndEdit(), "EndEdit");
                // 3 x 50,25 + 1 x 50
                Assert.Equal(150.75m, towary.Rows[0].Cells["FAT_Wartosc"].Value);
                Assert.Equal(200.75m, edytor.SumaKoncowaNetto);
                Assert.Equal(150.75m * 1.23m + 50m * 1.08m, edytor.SumaKoncowaBrutto);
            }
            finally
            {
                edytor.Dispose();
                Program.mainForm.Dispose();
            }
        }

        /// <summary>
        /// The program's data and main window as Program.Main prepares them.
        /// </summary>
        internal static void UruchomProgram(string katalogDanych = null)
        {
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "\\";
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            // set for this run only: the admin settings are not saved
            if (katalogDanych != null) Program.adminProgramSetting.DataLocation = katalogDanych;
            Program.bazaDanych = new bazaDanychClass();
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataNoLang();
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            Program.mainForm = new MainFormClass();
            Program.kryptonManager = Program.mainForm.kryptonManager;
        }
    }
}
