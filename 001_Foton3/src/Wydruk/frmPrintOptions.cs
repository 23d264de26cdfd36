/*
 * Turns the choices in the print options dialog into print parameters for the open protocol and
 * runs the loop between options and preview. The constructor fills the language list from DATA
 * subfolders that hold a lang.xml. ShowPrintDialog reopens the same options form whenever the
 * preview returns Retry. PrzygotujParametry maps the checked boxes to print elements, stores the
 * print language and table style as static state on PrintInstruction, and collects rooms
 * recursively through DodajPomieszczenia. It then drops statistics and next-test dates when their
 * data preparation fails, and rebuilds the static table-of-contents tree from what remains.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using Foton3.Pomocnicze;
using Foton3.Wydruk.WzorceTabel;
using static BraroRa.Wydruki.Foton3ParametryDrukuClass;

namespace Foton3.Wydruk
{
    /// <summary>
    /// Opcje wydruku protokołu: wybór elementów, kolorystyki, podziału stron i języka wydruku.
    /// Z wybranych opcji powstają parametry wydruku i spis treści, które pokazuje podgląd.
    /// </summary>
    public partial class frmPrintOptions : KryptonForm
    {
        // Drukarka i strona wybrane w podglądzie zostają przy powrocie do opcji.
        private PrinterSettings drukarka = new PrinterSettings();
        private PageSettings strona;

        /// <summary>
        /// Sekcja i klucz tytułu elementu w spisie treści, takie jak w nagłówku elementu na wydruku.
        /// </summary>
        private static readonly Dictionary<staleElementy, string[]> tytulySpisu = new Dictionary<staleElementy, string[]>
        {
            { staleElementy.orzeczenie, new[] { "Print", "Judgment" } },
            { staleElementy.uwagiDoOrzeczenia, new[] { "Print", "CommentsOnRuling" } },
            { staleElementy.wykonanePomiary, new[] { "Print", "MeasurementsMade" } },
            { staleElementy.osobyWykonujacePomiar, new[] { "controlDefinicje", "labelInspector" } },
            { staleElementy.uzytePrzyrzadyPomiarowe, new[] { "controlDefinicje", "labelMierniki" } },
            { staleElementy.tabelePomiarowe, new[] { "Print", "testValueTable" } },
            { staleElementy.wszystkieUwagi, new[] { "Print", "wszystkieUwagi" } },
            { staleElementy.statystyki, new[] { "Print", "statistick" } },
            { staleElementy.listSpecificDateNextTest, new[] { "Print", "SpecificNextDataTest" } },
            { staleElementy.aktyPrawne, new[] { "Print", "LegalActs" } },
            { staleElementy.zalacznikiOgolne, new[] { "Print", "zalacznikiOgolne" } }
        };

        public frmPrintOptions()
        {
            InitializeComponent();
            // Translation walks the controls created by InitializeComponent, so it has to run
            // after it.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            strona = new PageSettings(drukarka);
            // Index 0 is the first split option; without this line SelectedIndex would be -1 and
            // would be passed on as pageDivider.
            comboBoxPodzialStron.SelectedIndex = 0;
            // A subfolder becomes a language choice only if it contains lang.xml, and the choice
            // is named after the subfolder's last path segment.
            foreach (string katalog in Directory.GetDirectories(Program.katalogEXE + "DATA"))
            {
                if (File.Exists(katalog + "\\lang.xml"))
                {
                    // Both separators are searched; if neither occurs, -1 + 1 gives 0 and the
                    // whole string is kept.
                    comboBoxJezyk.Items.Add(katalog.Substring(katalog.LastIndexOfAny(new[] { '\\', '/' }) + 1));
                }
            }
            // If the saved interface language is not in the list, nothing is selected and the text
            // stays empty, which PrzygotujParametry treats as the interface language.
            comboBoxJezyk.SelectedItem = Program.bazaDanych.userProgramSetting.interfaceLang;
        }

        /// <summary>
        /// Opcje, potem podgląd; przycisk zmiany opcji w podglądzie wraca tutaj.
        /// </summary>
        public static void ShowPrintDialog()
        {
            // A single form instance serves every round, so checkbox states and the printer and
            // page fields survive trips to the preview and back.
            using (frmPrintOptions opcje = new frmPrintOptions())
            {
                // Cancel in the options dialog ends the loop before any preview is built.
                while (opcje.ShowDialog(Program.mainForm) == DialogResult.OK)
                {
                    // Parameters are rebuilt on every round, so the contents tree and the static
                    // print language always follow the current choices.
                    using (frmPrintPrewiew podglad = new frmPrintPrewiew(opcje.PrzygotujParametry(), Program.interfaceLang, Program.kryptonManager))
                    {
                        // Only Retry from the preview leads back to the options; any other result
                        // ends the dialog.
                        if (podglad.ShowDialog(Program.mainForm) != DialogResult.Retry)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Buduje parametry wydruku otwartego protokołu i drzewo spisu treści.
        /// </summary>
        public Foton3ParametryDrukuClass PrzygotujParametry()
        {
            Foton3ParametryDrukuClass parametry = new Foton3ParametryDrukuClass();
            parametry.ustawieniaDrukarki = drukarka;
            parametry.ustawieniaStrony = strona;
            parametry.blackWhiteMode = checkBoxCzarnoBialy.Checked;
            parametry.schematKolorow = new ColorSchematClass(parametry.blackWhiteMode);
            // The value is the combo index, 0 to 2, in the order the split items were added.
            parametry.pageDivider = comboBoxPodzialStron.SelectedIndex;
            parametry.protokoly.printZalacznikiZZasobow = checkBoxGaleria.Checked;
            // These three kinds of global attachments are always requested, whatever boxes are
            // ticked.
            parametry.zalacznikiGlobalneDoDruku = enumTypZalacznikowGlobalnych.globalneZalaczniki | enumTypZalacznikowGlobalnych.swiadectwoWzorcowania | enumTypZalacznikowGlobalnych.uprawnieniaPomiarowca;

            // The two arrays are parallel: pola[i] switches elementy[i], so a new option needs an
            // entry at the same position in both. Their order also sets the order of
            // elementydoDruku and of the contents entries.
            KryptonCheckBox[] pola = { checkBoxStronaTytulowa, checkBoxSpisTresci, checkBoxOrzeczenie, checkBoxUwagiDoOrzeczenia, checkBoxWykonanePomiary, checkBoxOsoby, checkBoxPrzyrzady,
                checkBoxTabele, checkBoxWszystkieUwagi, checkBoxStatystyki, checkBoxDatyKolejnychPomiarow, checkBoxAktyPrawne, checkBoxZalaczniki };
            staleElementy[] elementy = { staleElementy.stronaTytulowa, staleElementy.spisTresci, staleElementy.orzeczenie, staleElementy.uwagiDoOrzeczenia, staleElementy.wykonanePomiary,
                staleElementy.osobyWykonujacePomiar, staleElementy.uzytePrzyrzadyPomiarowe, staleElementy.tabelePomiarowe, staleElementy.wszystkieUwagi, staleElementy.statystyki,
                staleElementy.listSpecificDateNextTest, staleElementy.aktyPrawne, staleElementy.zalacznikiOgolne };
            for (int i = 0; i < pola.Length; i++)
            {
                if (pola[i].Checked)
                {
                    parametry.elementydoDruku.Add(elementy[i]);
                }
            }

            string jezyk = comboBoxJezyk.Text;
            // An empty selection or the interface language reuses the loaded language object; any
            // other choice loads that folder's lang.xml.
            PrintInstruction.printLang = (jezyk == "" || jezyk == Program.bazaDanych.userProgramSetting.interfaceLang) ? Program.interfaceLang : new myLang3(langSource.PathToLangXML(jezyk));
            PrintInstruction.staticTableStyle = new classTableStyle();

            // Parent id 0 starts the walk at the top level of the object tree.
            // printZalacznikiZZasobow must already be set here, because DodajPomieszczenia reads
            // it.
            DodajPomieszczenia(0, parametry);

            // Elementy bez danych nie są drukowane ani wymieniane w spisie treści.
            if (parametry.elementydoDruku.Contains(staleElementy.statystyki) && !PrintStatistic.PrepareData())
            {
                parametry.elementydoDruku.Remove(staleElementy.statystyki);
            }
            if (parametry.elementydoDruku.Contains(staleElementy.listSpecificDateNextTest) && !PrintNextTestData.PrepareData(parametry))
            {
                parametry.elementydoDruku.Remove(staleElementy.listSpecificDateNextTest);
            }

            // Numery stron wpisuje wydruk; pomieszczenia idą za tabelami pomiarowymi o poziom niżej.
            PrintSpisTresci.DrzewoSpisuTresci = new PrintSpisTresci.classSpisTresciElement(staleElementy.spisTresci, "", 0, 0, null);
            foreach (staleElementy element in parametry.elementydoDruku)
            {
                // stronaTytulowa and spisTresci have no entry in tytulySpisu, so they get no
                // contents line of their own.
                if (tytulySpisu.TryGetValue(element, out string[] tytul))
                {
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(new PrintSpisTresci.classSpisTresciElement(element, PrintInstruction.printLang.ReadString(tytul[0], tytul[1], tytul[1]), 0, 1, null));
                }
                if (element == staleElementy.tabelePomiarowe)
                {
                    // Rooms appear in the order DodajPomieszczenia collected them, each node
                    // carrying its TREk_1_ID.
                    foreach (Pomieszczenie pomieszczenie in parametry.protokoly.listaPomieszczen)
                    {
                        PrintSpisTresci.DrzewoSpisuTresci.AddNode(new PrintSpisTresci.classSpisTresciElement(element, pomieszczenie.path, 0, 2, null) { TREk_1_ID = (int)pomieszczenie.pomieszczenieInfo.TREk_1_ID });
                    }
                }
            }
            return parametry;
        }

        /// <summary>
        /// Dodaje obiekty drzewa protokołu, które mają pomiary lub (przy galerii) załączniki.
        /// </summary>
        private static void DodajPomieszczenia(long rodzic, Foton3ParametryDrukuClass parametry)
        {
            // The walk is depth-first: each node is judged before its children, so a parent always
            // comes before its descendants in listaPomieszczen.
            foreach (TreeNode wezel in Program.protokol.ObiectTree.GetNodsChildFor(rodzic))
            {
                ProtocolClassTree.TreeObject obiekt = (ProtocolClassTree.TreeObject)wezel.Tag;
                Pomieszczenie pomieszczenie = new Pomieszczenie();
                pomieszczenie.pomieszczenieInfo = obiekt;
                pomieszczenie.path = Program.protokol.ObiectTree.GetFullStringPathTo(obiekt.TREk_1_ID);
                pomieszczenie.hasZalacznikiFromZasoby = Program.protokol.Zasoby.ZalacznikiCount(obiekt.TREk_1_ID) > 0;
                // Every table type is checked against this object; only those with at least one
                // data row go into badania.
                foreach (TableAndElements tabela in ProtocolClassTableAndElements.GetOnlyTable())
                {
                    if (Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(tabela, obiekt.TREk_1_ID) > 0)
                    {
                        pomieszczenie.badania.Add(tabela);
                    }
                }
                // A room with no measurements is still kept if it has resource attachments and the
                // gallery option is on.
                if (pomieszczenie.badania.Count > 0 || (pomieszczenie.hasZalacznikiFromZasoby && parametry.protokoly.printZalacznikiZZasobow))
                {
                    parametry.protokoly.listaPomieszczen.Add(pomieszczenie);
                }
                // Recursion runs even when the node itself was skipped, so rooms with data under
                // an empty parent are still collected.
                DodajPomieszczenia(obiekt.TREk_1_ID, parametry);
            }
        }
    }
}
