/*
 * Tests that a norm written to the program's norm database comes back intact, both from that
 * database and from the copy a newly created protocol receives. DodajNorme builds a norm with one
 * type, one subtype and the table's default required values, then sets two of those values.
 * ProgramNormsDataHandlerCheck then reads the norm through whichever norms handler it is given.
 * The test stores the new norm's id in normId so that Dispose can delete it from the shared
 * database. Dispose removes child rows before their parents and then releases the forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using Foton3.DastawcyDanych.Protocol;
using Foton3.KontrolkiGlowne.badania.tabele;
using Xunit;

namespace Foton3.Tests
{
    /// <summary>
    /// Norms of the program (norm editor's database) and their copy in a new protocol.
    /// </summary>
    public class NormsTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary folder, so protocol files from parallel or
        /// earlier runs cannot collide.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_normy_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// A random name lets ProgramNormsDataHandlerCheck pick this test's norm out of a database
        /// that may already hold other norms.
        /// </summary>
        private readonly string nazwaNormy = "Test " + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Stays null until a test has inserted a norm, so Dispose deletes nothing if DodajNorme
        /// never ran.
        /// </summary>
        private string normId;

        public NormsTests()
        {
            Directory.CreateDirectory(katalog);
            // The values written below, such as "0,6", use the decimal comma of this culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            InvoicesTests.UruchomProgram();
        }

        public void Dispose()
        {
            if (normId != null)
                using (ConnectionWithDataBase baza = new ConnectionWithDataBase())
                {
                    // Required values, subtypes, types and finally the norm name are deleted in
                    // that order, so rows that refer to a parent go before the parent.
                    baza.UsuwanieWszystkichWymaganychWartosciDlaNormy(normId);
                    baza.UsuwanieWszystkichPodtypowDlaNormy(normId);
                    baza.UsuwanieWszystkichTypowDlaNormy(normId);
                    baza.UsuwanieNazwyWybranejNormy(normId);
                }
            Program.bazaDanych.oknoDanych.Dispose();
            Program.mainForm.Dispose();
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        /// <summary>
        /// As the norm editor does: norm, type assigned to F03a, subtype with the required values of
        /// the table's pattern, then Em = 500 and Uy = 0,6.
        /// </summary>
        internal static string DodajNorme(string nazwa, out string subtypeId)
        {
            using (ConnectionWithDataBase baza = new ConnectionWithDataBase())
            {
                // lastInsertRowID is read straight after each insert, because the next insert
                // overwrites it.
                baza.AddNewNameToDataBase(nazwa, false);
                string norm = baza.lastInsertRowID;
                // The type is bound to a table through a bracketed id followed by a semicolon;
                // here that is the numeric id of TableF03a.
                baza.DodawanieNowegoTypuDlaWybranejNormy(norm, "Biuro", "[" + (int)TableAndElements.TableF03a + "];");
                baza.DodawaniePodtypuDlaWybranegoTypu(baza.lastInsertRowID, "Pokój");
                subtypeId = baza.lastInsertRowID;
                Dictionary<string, RequiredValues> wartosci = new Dictionary<string, RequiredValues>();
                // The pattern's default values for F03a are keyed by TagName, so a repeated tag
                // keeps only its last entry.
                foreach (RequiredValues wartosc in Program.wzorzec.DicTest[TableAndElements.TableF03a]["default"])
                    wartosci[wartosc.TagName] = wartosc;
                baza.DodawanieWymaganychWartosciDlaUtworzonegoTypu(subtypeId, wartosci);

                Dictionary<string, string> nowe = new Dictionary<string, string>();
                // Rows read back for the subtype are matched by description, and their row id is
                // mapped to the new text value, which gives average E 500 and Uy 0,6.
                foreach (DataRow row in baza.DownloadRequiredValueForSelectedSubTypes(subtypeId).Rows)
                {
                    if (row["REQ_Description"].ToString() == wartosci["ROW_AverageE"].Description) nowe.Add(row["REQk_1_ID"].ToString(), "500");
                    if (row["REQ_Description"].ToString() == wartosci["ROW_Uy"].Description) nowe.Add(row["REQk_1_ID"].ToString(), "0,6");
                }
                baza.AktualizacjaWymaganychWartosciDlaDanegoPodtypu(nowe);
                return norm;
            }
        }

        /// <summary>
        /// Returns null when no row has the tag, so a missing value fails the assertion with null
        /// and not with an exception.
        /// </summary>
        private static string Wartosc(DataTable wymagane, string tag)
        {
            foreach (DataRow row in wymagane.Rows)
                if (row["REQ_TagName"].ToString() == tag)
                    return row["REQ_Value"].ToString();
            return null;
        }

        [Fact]
        public void NormaZTypemPodtypemIWartosciamiOdczytana()
        {
            normId = DodajNorme(nazwaNormy, out string subtypeId);

            ProgramNormsDataHandlerCheck(Program.bazaDanych.normsDatabase);
        }

        /// <summary>
        /// Takes the handler as a parameter so that the same lookups and assertions run against the
        /// program's database and against a protocol's copy.
        /// </summary>
        private void ProgramNormsDataHandlerCheck(DastawcyDanych.BazaDanych.NormsData.ProgramNormsDataHandler normy)
        {
            string tabela = ((int)TableAndElements.TableF03a).ToString();
            DataRow norma = null;
            foreach (DataRow row in normy.NormsData_GetNormsListForNormType(tabela).Rows)
                if (row["NOR_Name"].ToString() == nazwaNormy) norma = row;
            Assert.NotNull(norma);
            DataTable typy = normy.NormsData_GetTypesForNorm(norma["NORk_1_ID"].ToString(), tabela);
            // Only the first type and the first subtype are checked, since DodajNorme creates
            // exactly one of each.
            Assert.Equal("Biuro", typy.Rows[0]["TYP_Name"].ToString());
            DataTable podtypy = normy.NormsData_GetSubtypesForType(typy.Rows[0]["TYPk_1_ID"].ToString());
            Assert.Equal("Pokój", podtypy.Rows[0]["SUB_Name"].ToString());
            DataTable wymagane = normy.Requiredvalue_forSubType(podtypy.Rows[0]["SUBk_1_ID"].ToString(), TableAndElements.TableF03a);
            Assert.Equal("500", Wartosc(wymagane, "ROW_AverageE"));
            Assert.Equal("0,6", Wartosc(wymagane, "ROW_Uy"));
        }

        [Fact]
        public void NowyProtokolMaKopieNormProgramu()
        {
            normId = DodajNorme(nazwaNormy, out string subtypeId);
            try
            {
                // A protocol created after the norm exists is expected to carry its own copy of
                // the program's norms, which the next line reads through Program.protokol.norms.
                Assert.True(Program.mainForm.CreateNew(Path.Combine(katalog, "normy.dsf3")));
                ProgramNormsDataHandlerCheck(Program.protokol.norms);
            }
            finally
            {
                // The protocol is closed without saving even when an assertion fails, so that
                // Dispose does not meet an open protocol.
                Program.protokol.Close(false);
                Program.protokol = null;
            }
        }
    }
}
