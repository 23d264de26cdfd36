/*
 * Tests for the F03a measurement table. They add, insert, move and delete rows and check the
 * result in the saved protocol file. They also check the table's verdict, and its cell check,
 * against a norm created for the test. Each test instance starts the program, and Dispose tears it
 * down. Tests that add a norm store its id in normId, so that Dispose removes that norm from the
 * database again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.badania;
using Foton3.KontrolkiGlowne.badania.tabele;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;
using Foton3.Pomocnicze;
using Xunit;

namespace Foton3.Tests
{
    /// <summary>
    /// Measurement table F03a of an object: rows in the protocol file, the table's verdict against
    /// the required values of a norm, and the cell check that marks failing values red.
    /// </summary>
    public class TablesTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary folder, so files from parallel or earlier runs
        /// never collide; the path ends with a separator.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_tabele_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// Stays null unless a test adds a norm; Dispose uses this to decide whether database
        /// cleanup is needed.
        /// </summary>
        private string normId;
        /// <summary>
        /// A random suffix keeps the name unique, so Obliczenia matches only the norm this test
        /// created.
        /// </summary>
        private readonly string nazwaNormy = "TabelaTest " + Guid.NewGuid().ToString("N").Substring(0, 8);

        public TablesTests()
        {
            Directory.CreateDirectory(katalog);
            // Polish culture uses a comma as the decimal separator, matching the "0,95" written in
            // the custom value test.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            InvoicesTests.UruchomProgram();
        }

        public void Dispose()
        {
            // A protocol may still be open if a test failed midway; it is closed with false and
            // cleared so the next test starts without one.
            if (Program.protokol != null)
            {
                Program.protokol.Close(false);
                Program.protokol = null;
            }
            if (normId != null)
                using (ConnectionWithDataBase baza = new ConnectionWithDataBase())
                {
                    // The norm's dependent records (required values, subtypes, types) are removed
                    // before the norm name itself.
                    baza.UsuwanieWszystkichWymaganychWartosciDlaNormy(normId);
                    baza.UsuwanieWszystkichPodtypowDlaNormy(normId);
                    baza.UsuwanieWszystkichTypowDlaNormy(normId);
                    baza.UsuwanieNazwyWybranejNormy(normId);
                }
            Program.bazaDanych.oknoDanych.Dispose();
            Program.mainForm.Dispose();
            // An IOException is swallowed, so a file still held open cannot turn a passing test
            // into a failure.
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        /// <summary>
        /// Creates and opens a new protocol file and adds one object under node 0. The returned id
        /// is the owner that every table in these tests is bound to.
        /// </summary>
        private long NowyProtokolZObiektem(string plik)
        {
            Assert.True(Program.mainForm.CreateNew(plik));
            return Program.protokol.ObiectTree.AddChild(0, "Biuro 1", 0, TreeElements.Obiect, null);
        }

        private static void DodajWiersze(ProtocolTableBase tabela, params decimal[] wartosci)
        {
            // Reloading first lets the generated default rows follow whatever rows the table
            // already has.
            tabela.ReLoadRow();
            List<Dictionary<string, object>> wiersze = tabela.GenerateDefaultDataToNewRowOnEnd(wartosci.Length, null);
            for (int i = 0; i < wartosci.Length; i++)
            {
                // Symbols are numbered from one, so the values 300, 310 and 320 become rows P1, P2
                // and P3.
                wiersze[i][tabela.SpecyficzneKolumny.ColumnSymbol] = "P" + (i + 1);
                wiersze[i]["TAB_Em"] = wartosci[i];
            }
            tabela.AddDataRowToEnd(wiersze, "AddDataRowOnEnd");
            // The second reload makes RowCount and ValueNeed see the appended rows.
            tabela.ReLoadRow();
        }

        private static List<string> Symbole(ProtocolTableBase tabela)
        {
            List<string> symbole = new List<string>();
            tabela.ReLoadRow();
            for (int i = 0; i < tabela.RowCount; i++)
                symbole.Add(tabela.ValueNeed(i, tabela.SpecyficzneKolumny.ColumnSymbol)?.ToString());
            return symbole;
        }

        [Fact]
        public void WierszeDodaneWstawionePrzesunieteUsunieteWPliku()
        {
            string plik = Path.Combine(katalog, "wiersze.dsf3");
            long obiekt = NowyProtokolZObiektem(plik);
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableF03a, obiekt);
            DodajWiersze(tabela, 300m, 310m, 320m);
            Assert.Equal(new List<string> { "P1", "P2", "P3" }, Symbole(tabela));

            // The result shows where the new row goes: "W" lands at position 1, between P1 and P2.
            List<Dictionary<string, object>> wstawiane = tabela.GenerateDefaultDataToNewDataRowBefore(1, 1, null);
            wstawiane[0][tabela.SpecyficzneKolumny.ColumnSymbol] = "W";
            tabela.InsertDataRow(null, wstawiane, "InsertDataRow");
            Assert.Equal(new List<string> { "P1", "W", "P2", "P3" }, Symbole(tabela));

            // The segment moves row 0 (P1) past its neighbour, the data row at index 1 (W). The
            // order therefore goes from P1,W,P2,P3 to W,P1,P2,P3.
            ProtocolClassTableAndElements.moveSegment segment = new ProtocolClassTableAndElements.moveSegment();
            segment.AddMovedIDList(Convert.ToInt64(tabela.ValueNeed(0, "TABk_1_ID")));
            segment.testRowCount = 1;
            segment.idSasiada = Convert.ToInt64(tabela.ValueNeed(1, "TABk_1_ID"));
            segment.typSasiada = ProtocolTableBase.rowType.DataRow;
            Assert.True(tabela.MoveRows(false, new List<ProtocolClassTableAndElements.moveSegment> { segment }, "MoveRowDown"));
            Assert.Equal(new List<string> { "W", "P1", "P2", "P3" }, Symbole(tabela));

            // Index 2 in W,P1,P2,P3 is P2, so W,P1,P3 remain.
            tabela.DeleteRows(new List<ProtocolClassTableAndElements.paraIdTypWiersza> {
                new ProtocolClassTableAndElements.paraIdTypWiersza(2, Convert.ToInt64(tabela.ValueNeed(2, "TABk_1_ID")), Convert.ToInt64(tabela.ValueNeed(2, "TAB_Index")), ProtocolTableBase.rowType.DataRow) }, null, "DeleteRows");
            Assert.Equal(new List<string> { "W", "P1", "P3" }, Symbole(tabela));

            // After saving, closing and reopening, the rows are read through a fresh table object,
            // which proves the order was stored in the file and not only in memory.
            Program.protokol.Save();
            Assert.True(Program.mainForm.ZamknijProtokol());
            Assert.True(Program.mainForm.OtworzProtokol(plik));
            Assert.Equal(new List<string> { "W", "P1", "P3" }, Symbole(ProtocolTableBase.CreateProtocolTable(TableAndElements.TableF03a, obiekt)));
        }

        [Fact]
        public void UsuniecieDwochOdcinkowZostawiaKolejneIndeksy()
        {
            long obiekt = NowyProtokolZObiektem(Path.Combine(katalog, "odcinki.dsf3"));
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableF03a, obiekt);
            DodajWiersze(tabela, 300m, 310m, 320m, 330m, 340m, 350m);
            List<ProtocolClassTableAndElements.paraIdTypWiersza> usuwane = new List<ProtocolClassTableAndElements.paraIdTypWiersza>();
            // From P1..P6, indexes 1, 2 and 4 are P2, P3 and P5. This makes two separate gaps,
            // leaving P1, P4 and P6.
            foreach (int wiersz in new[] { 1, 2, 4 })
                usuwane.Add(new ProtocolClassTableAndElements.paraIdTypWiersza(wiersz, Convert.ToInt64(tabela.ValueNeed(wiersz, "TABk_1_ID")), Convert.ToInt64(tabela.ValueNeed(wiersz, "TAB_Index")), ProtocolTableBase.rowType.DataRow));
            tabela.DeleteRows(usuwane, null, "DeleteRows");

            Assert.Equal(new List<string> { "P1", "P4", "P6" }, Symbole(tabela));
            // Only the spacing is checked, not the starting value: after the deletion, the
            // remaining TAB_Index values must be consecutive.
            long pierwszy = Convert.ToInt64(tabela.ValueNeed(0, "TAB_Index"));
            Assert.Equal(new List<long> { pierwszy, pierwszy + 1, pierwszy + 2 }, new List<long> {
                pierwszy, Convert.ToInt64(tabela.ValueNeed(1, "TAB_Index")), Convert.ToInt64(tabela.ValueNeed(2, "TAB_Index")) });
        }

        /// <summary>
        /// The F03a calculation as the table screen creates it, with the norm, type and subtype chosen.
        /// </summary>
        private CalculateProtocol Obliczenia(long obiekt, string wlasneWartosci = "")
        {
            string tabela = ((int)TableAndElements.TableF03a).ToString();
            DataTable normy = Program.protokol.norms.NormsData_GetNormsListForNormType(tabela);
            DataRow norma = null;
            foreach (DataRow row in normy.Rows)
                if (row["NOR_Name"].ToString() == nazwaNormy) norma = row;
            string normaId = norma["NORk_1_ID"].ToString();
            // The first type of the norm and the first subtype of that type are chosen.
            string typId = Program.protokol.norms.NormsData_GetTypesForNorm(normaId, tabela).Rows[0]["TYPk_1_ID"].ToString();
            string podtypId = Program.protokol.norms.NormsData_GetSubtypesForType(typId).Rows[0]["SUBk_1_ID"].ToString();
            string ustawienia = "SettingsNormId\u0001" + normaId + "\u0002SettingsTypeId\u0001" + typId + "\u0002SettingsSubtypeId\u0001" + podtypId
                + "\u0002SettingsCustomValue\u0001" + wlasneWartosci + "\u0002CheckCoefficientValue\u00010\u0002ChangeCoefficientValue\u0001\u0002RequiredIntensity\u0001\u0002";
            // The F03a calculation class is looked up by its full name and built through
            // reflection with the arguments (object id, settings, table).
            Type klasa = typeof(CalculateProtocol).Assembly.GetType("Foton3.KontrolkiGlowne.badania.CalculateF03aProtocol");
            return (CalculateProtocol)Activator.CreateInstance(klasa, obiekt, ustawienia, TableAndElements.TableF03a);
        }

        [Fact]
        public void OcenaTabeliZWartosciWymaganych()
        {
            normId = NormsTests.DodajNorme(nazwaNormy, out string subtypeId);
            long obiekt = NowyProtokolZObiektem(Path.Combine(katalog, "ocena.dsf3"));
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableF03a, obiekt);
            DodajWiersze(tabela, 600m, 550m, 500m);

            CalculateProtocol obliczenia = Obliczenia(obiekt);
            // The average of 600, 550 and 500 is 550.
            Assert.Equal(550d, obliczenia.overallTagsValue("AverageE", "TAB_Em"), 2);
            Assert.True(obliczenia.overallEvaluate());

            // Row 2 changes from 500 to 100, so the average becomes (600+550+100)/3 = 416.67. The
            // same calculation object reports it, so the calculation reads the table's current
            // data rather than a copy taken at creation.
            tabela.ValuePush(2, "TAB_Em", 100m, "editCell");
            Assert.Equal(416.67d, obliczenia.overallTagsValue("AverageE", "TAB_Em"), 2);
            Assert.False(obliczenia.overallEvaluate());
        }

        /// <summary>
        /// A custom required value (as the settings box saves it, "tag/value#") replaces the norm's:
        /// Uy = 500/550 meets the norm's 0,6 but not a custom 0,95.
        /// </summary>
        [Fact]
        public void WlasnaWartoscWymaganaZmieniaOcene()
        {
            normId = NormsTests.DodajNorme(nazwaNormy, out string subtypeId);
            long obiekt = NowyProtokolZObiektem(Path.Combine(katalog, "wlasna.dsf3"));
            DodajWiersze(ProtocolTableBase.CreateProtocolTable(TableAndElements.TableF03a, obiekt), 600m, 550m, 500m);

            Assert.True(Obliczenia(obiekt).overallEvaluate());
            // Uy = 500/550 ≈ 0.909. That is at least 0.6 but below 0.95, so only the custom value
            // makes the verdict fail.
            Assert.False(Obliczenia(obiekt, "ROW_Uy/0,95#").overallEvaluate());
        }

        /// <summary>
        /// A new table with nothing saved gets the first norm, type and subtype in its settings box,
        /// and their required values reach the table's calculation. With an empty user data folder
        /// the norms are those of the program's model: F-02 is covered by PN-EN 1838:2013-11 alone.
        /// </summary>
        [Fact]
        public void NowaTabelaDostajeWartosciWymaganePierwszejNormy()
        {
            // The running program is torn down and restarted with the test folder as its user data
            // folder. No norm stored by earlier runs can then affect which norm comes first.
            Program.bazaDanych.Dispose();
            Program.mainForm.Dispose();
            InvoicesTests.UruchomProgram(katalog);
            long obiekt = NowyProtokolZObiektem(Path.Combine(katalog, "nowa.dsf3"));
            // The pattern comes from the settings of a freshly created F02 table, with nothing
            // saved for it.
            string wzorzec = basicSettingsAllClasses.LoadFromProtocolCreateTable(TableAndElements.TableF02, obiekt).ControlNormBasicSettingsPattern();
            CalculateProtocol obliczenia = new CalculateProtocol(obiekt, TableAndElements.TableF02, wzorzec);
            // The controller is created only for what it does to the calculation passed by ref;
            // the required values are read after it is disposed.
            new NormMenuControler(ref obliczenia, TableAndElements.TableF02).Dispose();

            // stosunek natężeń >= 0,5, pas pośredni >= 1 lx, Ra >= 40
            Assert.Equal(new[] { 0.5, 1, 40 }, obliczenia.RequiredValue.ConvertAll(w => w.WhichConditionValue));
        }

        [Fact]
        public void WartoscPonizejWymaganejWykryta()
        {
            normId = NormsTests.DodajNorme(nazwaNormy, out string subtypeId);
            long obiekt = NowyProtokolZObiektem(Path.Combine(katalog, "czerwone.dsf3"));
            // The required average of the norm's first type and subtype serves as the condition
            // for a single cell.
            RequiredValueCondition srednia = Obliczenia(obiekt).RequiredValue.Find(w => w.TagName == "ROW_AverageE");

            // ConditionForColor is false for the too-low 100 and true for 500, so false is the
            // result that flags a cell.
            Assert.False(new RetrievalNegativeResults("100", srednia).ConditionForColor);
            Assert.True(new RetrievalNegativeResults("500", srednia).ConditionForColor);
        }
    }
}
