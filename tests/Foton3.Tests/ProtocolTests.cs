/*
 * Drives the protocol document through Program.mainForm as a user would. The tests create, save
 * and reopen a protocol with object nodes, undo a title edit, add meter readings to a table
 * through the reader window, and write the protocol structure to an MPI-540 .client SQLite file.
 * Each instance makes its own temporary folder and starts the program. Dispose closes the data
 * window, any protocol still set, and the main form, then removes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Export;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne;
using Foton3.KontrolkiGlowne.badania;
using Reader5;
using Reader5.SendStructure;
using Xunit;

namespace Foton3.Tests
{
    /// <summary>
    /// The protocol document (new, objects, save, reopen, undo) and the meter exchange, through the main form as the
    /// program starts it.
    /// </summary>
    public class ProtocolTests : IDisposable
    {
        /// <summary>
        /// Ends with a separator, so file paths are built by appending a name.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "foton3_protokol_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public ProtocolTests()
        {
            Directory.CreateDirectory(katalog);
            InvoicesTests.UruchomProgram();
        }

        public void Dispose()
        {
            Program.bazaDanych.oknoDanych.Dispose();
            // The protocol is closed only when one is still set.
            if (Program.protokol != null)
            {
                Program.protokol.Close(false);
                Program.protokol = null;
            }
            Program.mainForm.Dispose();
            try { Directory.Delete(katalog, true); } catch (IOException) { }
        }

        [Fact]
        public void NowyProtokolZObiektamiPoZapisieIPonownymOtwarciu()
        {
            string plik = katalog + "budynek.dsf3";
            Assert.True(Program.mainForm.CreateNew(plik));
            // The hall hangs under root 0 as an object, and the room hangs under the hall.
            long hala = Program.protokol.ObiectTree.AddChild(0, "Hala A", 1, TreeElements.Obiect, "dodaj");
            long pokoj = Program.protokol.ObiectTree.AddChild(hala, "Pokój 1", 0, TreeElements.HOME, "dodaj");
            Program.protokol.mainInformationData.TytulProtokolu = "Pomiary oświetlenia";
            // The protocol is saved and closed, so everything asserted after reopening comes from
            // the file.
            Program.protokol.Save();
            Assert.True(Program.mainForm.ZamknijProtokol());

            Assert.True(Program.mainForm.OtworzProtokol(plik));
            // After reopening, root 0 has a ROOT-type node followed by the added hall.
            Assert.Equal(new[] { TreeElements.ROOT, TreeElements.Obiect },
                Program.protokol.ObiectTree.GetNodsChildFor(0).Select(n => ((ProtocolClassTree.TreeObject)n.Tag).Typ).ToArray());
            Assert.Equal("Pokój 1", Program.protokol.ObiectTree.GetNodsChildFor(hala)[0].Text);
            // The full path joins node names from the top object down with " / ".
            Assert.Equal("Hala A / Pokój 1", Program.protokol.ObiectTree.GetFullStringPathTo(pokoj));
            Assert.Equal("Pomiary oświetlenia", Program.protokol.mainInformationData.TytulProtokolu);
        }

        [Fact]
        public void CofniecieWycofujeOstatniaZmiane()
        {
            Assert.True(Program.mainForm.CreateNew(katalog + "cofanie.dsf3"));
            Program.mainForm.OpenDefinicionOfProtocol();
            controlDefinicje strona = (controlDefinicje)Program.mainForm.kontrolkaChild.oknoDziecka;
            Control tytul = strona.Controls.Find("textBoxTytul", true)[0];
            tytul.Text = "Pomiary 2026";
            // Each ZapiszDane stores one change; after the second, the last undo entry holds the
            // change from 2026 to 2027.
            strona.ZapiszDane();
            tytul.Text = "Pomiary 2027";
            strona.ZapiszDane();

            // as the ribbon Undo button does
            Assert.True(Program.protokol.UNDORollbackTo(Program.protokol.UNDOList.Count - 1));
            // Without this refresh the text box would still show the undone title.
            Program.mainForm.RefreshAfrerUndo();
            Assert.Equal("Pomiary 2026", Program.protokol.mainInformationData.TytulProtokolu);
            Assert.Equal("Pomiary 2026", tytul.Text);
        }

        [Fact]
        public void OdczytyMiernikaWWierszachTabeli()
        {
            // the table takes readings while it is on screen, as after the program's start
            Program.mainForm.startArguments = new string[0];
            // The form is shown and its messages are pumped, so its controls exist before a
            // protocol is created.
            Program.mainForm.Show();
            Application.DoEvents();
            Assert.True(Program.mainForm.CreateNew(katalog + "miernik.dsf3"));
            long hala = Program.protokol.ObiectTree.AddChild(0, "Hala A", 1, TreeElements.Obiect, "dodaj");
            // The current node id is set as a string so TryOpenElement opens TableF01 for the
            // hall.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = hala.ToString();
            Assert.True(((mainObiectBadania)Program.mainForm.kontrolkaChild.oknoDziecka).TryOpenElement(TableAndElements.TableF01));

            string odczyty = katalog + "odczyty.txt";
            // The first line names the meter; each further line is one reading of key=value
            // fields, with values in lx, in klx with a comma decimal, and one with a ">" prefix.
            File.WriteAllLines(odczyty, new[] {
                "MPI540",
                "MIE_Bank=1;MIE_Cell=1;MIE_Description=Stanowisko 1;MIE_LUX_LX=512 lx",
                "MIE_Bank=1;MIE_Cell=2;MIE_Description=Stanowisko 2;MIE_LUX_LX=498 lx",
                "MIE_Bank=1;MIE_Cell=3;MIE_Description=Stanowisko 3;MIE_LUX_LX=0,61 klx",
                "MIE_Bank=1;MIE_Cell=4;MIE_Description=Przejście;MIE_LUX_LX=>2000 lx" });
            Program.bazaDanych.oknoDanych.Show(odczyty);
            Form okno = Application.OpenForms.OfType<ReaderForm>().Single();
            // All readings are selected and added at the table's end by clicking the window's
            // button.
            okno.Controls.OfType<DataGridView>().Single().SelectAll();
            Przyciski(okno).Single(p => p.Text == "Dodaj na końcu").PerformClick();

            DataTable wiersze = Program.protokol.TableAndProtocolElements.LoadFullTable(TableAndElements.TableF01, hala);
            Assert.Equal(4, wiersze.Rows.Count);
            Assert.Equal("Stanowisko 3", wiersze.Rows[2]["TAB_Name"]);
            // "0,61 klx" is stored as 610, i.e. 0.61 × 1000 lux.
            Assert.Equal(610m, decimal.Parse(wiersze.Rows[2]["TAB_Em"].ToString()));
            // A value above the range keeps its ">" prefix.
            Assert.StartsWith(">", wiersze.Rows[3]["TAB_Em"].ToString());
            // The source is recorded as model:bank/cell, so the second reading (bank 1, cell 2)
            // gives MPI540:1/2.
            Assert.Equal("MPI540:1/2", wiersze.Rows[1]["TAB_ImportFrom"]);
        }

        /// <summary>
        /// Yields buttons depth first, each parent's buttons before its descendants', so buttons
        /// nested in panels are found too.
        /// </summary>
        private static IEnumerable<Button> Przyciski(Control kontrolka)
        {
            foreach (Control dziecko in kontrolka.Controls)
            {
                if (dziecko is Button)
                    yield return (Button)dziecko;
                foreach (Button przycisk in Przyciski(dziecko))
                    yield return przycisk;
            }
        }

        [Fact]
        public void StrukturaDlaMPI540WPlikuClient()
        {
            Assert.True(Program.mainForm.CreateNew(katalog + "struktura.dsf3"));
            // The object text has four lines; its first line becomes the name of the tree's first
            // node.
            Program.protokol.mainInformationData.Obiekt = "Zakład\nPolna 1\n00-001\nMiasto";
            long hala = Program.protokol.ObiectTree.AddChild(0, "Hala A", 1, TreeElements.Obiect, null);
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableF01, hala);
            tabela.ReLoadRow();
            List<Dictionary<string, object>> wiersze = tabela.GenerateDefaultDataToNewRowOnEnd(2, null);
            wiersze[0]["TAB_Name"] = "Stanowisko 1";
            wiersze[1]["TAB_Name"] = "Stanowisko 2";
            tabela.AddDataRowToEnd(wiersze, null);

            // the ribbon's send-structure path for the MPI-540: the structure of the protocol, written to the .client file
            ExportToMPI540 eksport = new ExportToMPI540(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI540));
            // The file path is read while the export is open, and the connection is disposed
            // before the file is reopened below.
            eksport.BeginExport();
            string plikClient = eksport.PathToSQLiteFile;
            eksport.DisposeConnection();
            // a file left from an earlier export is reopened: the new tree hangs under its own root
            ExportToMPI540 ponowny = new ExportToMPI540(Program.protokol.GetklientStructure(ReaderSettings.MeterModel.MPI540));
            ponowny.BeginExport();
            ponowny.DisposeConnection();

            DataTable ustawienia = new DataTable(), drzewo = new DataTable();
            using (SQLiteConnection polaczenie = new SQLiteConnection("Data Source=" + plikClient + ";Version=3;", true))
            {
                polaczenie.Open();
                new SQLiteDataAdapter("SELECT * FROM `Settings`", polaczenie).Fill(ustawienia);
                new SQLiteDataAdapter("SELECT * FROM `Tree` ORDER BY `idNode`", polaczenie).Fill(drzewo);
            }
            // Deleted once the using block has closed the connection.
            File.Delete(plikClient);
            Assert.Equal("MPI-540", ustawienia.Select("property='meterModel'")[0]["value"]);
            Assert.Equal("1", ustawienia.Select("property='version'")[0]["value"]);
            Assert.Equal("Zakład", drzewo.Rows[0]["name"]);
            DataRow wezel = drzewo.Select("name='Hala A'")[0];
            // Convert.ToInt64 compares typeNode whatever integer type the column was filled with.
            Assert.Equal((long)TypNode.Mont, Convert.ToInt64(wezel["typeNode"]));
            DataRow[] punkty = drzewo.Select("idParentNode=" + wezel["idNode"], "idNode");
            Assert.Equal(new[] { "Stanowisko 1", "Stanowisko 2" }, punkty.Select(p => p["name"].ToString()).ToArray());
            // Points get short names 1 and 2 in table order.
            Assert.Equal(new[] { "1", "2" }, punkty.Select(p => p["shortName"].ToString()).ToArray());
            DataRow[] korzenie = drzewo.Select("idParentNode=-1", "idNode");
            // Two exports into one file give two roots with idParentNode -1.
            Assert.Equal(2, korzenie.Length);
            Func<DataRow, string[]> dzieci = korzen => drzewo.Select("idParentNode=" + korzen["idNode"], "idNode").Select(w => w["name"].ToString()).ToArray();
            Assert.Equal(new[] { "Obiekt główny", "Hala A" }, dzieci(korzenie[1]));
            // The later root's subtree repeats the first root's children name for name.
            Assert.Equal(dzieci(korzenie[0]), dzieci(korzenie[1]));
        }
    }
}
