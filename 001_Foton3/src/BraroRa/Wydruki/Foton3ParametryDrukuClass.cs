/*
 * Holds the Foton 3 print parameters: the ordered list of elements to print, the option groups for
 * extra information, the main attachments, and the per-room measurement tables, plus the header
 * drawn on follow-up pages. The print loop walks elementydoDruku with the inherited
 * currentElementIndex, and HasMoreElements tells it whether that index is still inside the list.
 * PrintHeader draws through the shared static PrintInstruction state and shrinks its printable
 * area. The installer names it prints are cached in a static field that GenerateDocumentRenderer
 * clears for each new document.
 */
namespace BraroRa.Wydruki
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;

    /// <summary>
    /// Klasa parametrów specyficznych dla protokolu Foton 3
    /// </summary>
    public class Foton3ParametryDrukuClass : ParametryDrukuClass
    {
        #region Parametry stylów nagłówków i wyglądu drukowanych elementów
        /// <summary>
        /// Casts the inherited colour schema, so this throws InvalidCastException if schematKolorow
        /// holds any other schema type.
        /// </summary>
        public ColorSchematClass style
        {
            get
            {
                return ( ColorSchematClass )schematKolorow;
            }
        }

        #endregion Parametry stylów nagłówków i wyglądu drukowanych elementów
        #region Regulatory wykonywania poszczególnych czynności
        /// <summary>
        /// A combination of enumTypZalacznikowGlobalnych flags joined with bitwise OR.
        /// </summary>
        internal enumTypZalacznikowGlobalnych zalacznikiGlobalneDoDruku;

        /// <summary>
        /// The print loop reads this: with a value below 2, the page ends after an element whose
        /// next element is tabelePomiarowe, so the tables start on a fresh page.
        /// </summary>
        public int pageDivider;

        /// <summary>
        /// Stały tekst identyfikujący dupikat dokumentu w stopce na każdej stronie.
        /// </summary>
        public string CopyOryginalText;
        #endregion Regulatory wykonywania poszczególnych czynności
        #region Główne elementy prtotokołu

        /// <summary>
        /// określa zestaw elementów do wydrukowania i ich kolejność.
        /// </summary>
        public List<staleElementy> elementydoDruku = new List<staleElementy>();

        public ElementyInformacjiDodatkowych informacjeDodatkowe = new ElementyInformacjiDodatkowych();
        public MainElements globalneRzeczy = new MainElements();

        public ProtocolsTableElement protokoly = new ProtocolsTableElement();

        #endregion Główne elementy prtotokołu

        public bool blackWhiteMode;
        /// <summary>
        /// True when the title page appears anywhere in the list; its position is not checked.
        /// </summary>
        public override bool HasTitlePage
        {
            get { return elementydoDruku.Contains(staleElementy.stronaTytulowa); }
        }
        #region Metody roboczne

        /// <summary>
        /// An index equal to Count means every element is done; an empty list returns false at
        /// once.
        /// </summary>
        public override bool HasMoreElements()
        {
            return currentElementIndex < elementydoDruku.Count;
        }

        /// <summary>
        /// Shared by every header; the bold italic variant for the protocol number is built from
        /// it.
        /// </summary>
        private static Font FooterFont = new Font("Arial", 8);

        /// <summary>
        /// Cached per print document: the installer names are read on the first header call only, and
        /// are read again after GenerateDocumentRenderer sets this back to null.
        /// </summary>
        private static string InstalatorzyOnlyName = null;

        /// <summary>
        /// Lays out the header rows top-down, tracking y as the bottom of the last printed row,
        /// then frames them and moves the printable area below. For example, if the last row ends
        /// 40 px below obszarZadruku.Y, the border is 50 px tall, and both Y and Height change by
        /// 52.
        /// </summary>
        internal static void PrintHeader()
        {
            float padding = 10;

            float x = PrintInstruction.obszarZadruku.X + padding;
            float y = PrintInstruction.obszarZadruku.Y;

            PrintInstruction.PrintTextParameter line = new PrintInstruction.PrintTextParameter();
            line.font = new Font(FooterFont, FontStyle.Bold | FontStyle.Italic);
            line.format = new StringFormat();
            line.color = Color.Black;
            line.width_pix = PrintInstruction.obszarZadruku.Width / 2 - padding * 2; //połowa wielkości bez lewego i prawego marginesu

            line.text = Program.protokol.mainInformationData.manualProtocolNumber;
            // A manual protocol number takes precedence; the generated number is used only when it
            // is null or empty.
            if (string.IsNullOrEmpty(line.text))
            {
                line.text = Program.protokol.mainInformationData.NumerProtokoluValue;
            }

            float y2 = PrintInstruction.PrintText(x, y, line, PrintInstruction.BorderTyp.Empty, 0F, 0F);

            line.text = PrintInstruction.printLang.ReadString("Print", "MeasurementDate", "MeasurementDate") + Program.protokol.mainInformationData.DataPomiarow;
            // line.format is one StringFormat object reused for every row, so each later row sets
            // its alignment again. Here Far right-aligns the date inside the right half.
            line.format.Alignment = StringAlignment.Far;
            line.font = FooterFont;

            float y1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2 + padding, y, line, PrintInstruction.BorderTyp.Empty, 0F, 0F);
            // Both first-row texts start at the same y, so the row ends at the lower bottom. For
            // example, y2 = 30 and y1 = 42 give y = 42.
            y = y2;

            if (y1 > y2)
            {
                y = y1;
            }

            // Newlines in the address become spaces, so the executor fits on one centred line.
            line.text = Program.interfaceLang.ReadString("Print", "Executor", "Executor") + PrintInstruction.userName + ";" + PrintInstruction.adress.Replace('\n', ' ');
            line.format.Alignment = StringAlignment.Center;
            line.width_pix = PrintInstruction.obszarZadruku.Width - padding * 2;
            y = PrintInstruction.PrintText(x, y, line, PrintInstruction.BorderTyp.Empty, 0F, 0F);
            DataTable instalatorzy;
            // Queried once per document. After the first build the field is "" or a name list,
            // never null, so even zero installers does not trigger another query. Each name is
            // first name plus surname, joined as "A B; C D".
            if (InstalatorzyOnlyName == null)
            {
                instalatorzy = Program.protokol.mainInformationData.InstalatorzyGet();
                InstalatorzyOnlyName = "";
                for (int i = 0; i < instalatorzy.Rows.Count; i++)
                {
                    if (InstalatorzyOnlyName.Length > 0)
                    {
                        InstalatorzyOnlyName += "; ";
                    }

                    InstalatorzyOnlyName += instalatorzy.Rows[i]["OSO_Imie"].ToString() + " " + instalatorzy.Rows[i]["OSO_Nazwisko"].ToString();
                }
            }
            line.text = Program.interfaceLang.ReadString("Print", "Installers", "Installers") + ": " + InstalatorzyOnlyName;
            line.format.Alignment = StringAlignment.Center;
            line.width_pix = PrintInstruction.obszarZadruku.Width - padding * 2;
            y = PrintInstruction.PrintText(x, y, line, PrintInstruction.BorderTyp.Empty, 0F, 0F);

            // Trim removes only leading and trailing newlines; inner ones then become "; "
            // separators.
            line.text = Program.interfaceLang.ReadString("Print", "TestObject", "TestObject") + ( Program.protokol.mainInformationData.Obiekt.Trim(new char[] { '\n' }) ).Replace("\n", "; ");
            line.format.Alignment = StringAlignment.Center;
            line.width_pix = PrintInstruction.obszarZadruku.Width - padding * 2;
            y = PrintInstruction.PrintText(x, y, line, PrintInstruction.BorderTyp.Empty, 0F, 0F);

            // 10 px of padding below the last row goes inside the border.
            float height = y - PrintInstruction.obszarZadruku.Y;
            height += 10;
            PrintInstruction.PrintBorder(new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Y, PrintInstruction.obszarZadruku.Width, height), PrintInstruction.BorderTyp.Normal);
            // A 2 px gap is left below the border, and CursorY is moved to the new top so the next
            // element prints under the header.
            PrintInstruction.obszarZadruku.Y += height + 2;
            PrintInstruction.obszarZadruku.Height -= (height + 2);
            PrintInstruction.CursorY = PrintInstruction.obszarZadruku.Y;
        }

        /// <summary>
        /// Zwraca renderer do wyświetlania wydruku protokołu PE5.
        /// </summary>
        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            // Clears the installer cache so each new document reads the names again.
            InstalatorzyOnlyName = null;
            return new BraroRa.Wydruki.protokolPE5PrintDocument(this);
        }

        /// <summary>
        /// The values are distinct powers of two, so any set of attachment kinds fits in one byte.
        /// </summary>
        [Flags]
        internal enum enumTypZalacznikowGlobalnych : byte
        {
            uprawnieniaPomiarowca = 0x1,
            /// <summary>
            /// Świadectwa wzorcowania.
            /// </summary>
            swiadectwoWzorcowania = 0x2,
            globalneZalaczniki = 0x4
        }

        #endregion Metody roboczne
        #region Wyliczenia dostępnych elementów

        /// <summary>
        /// Definicja stałych elementów systemu Foton 2.0.
        /// </summary>
        public enum staleElementy
        {
            /// <summary>
            /// The value order does not decide the print order; the position in elementydoDruku
            /// does.
            /// </summary>
            stronaTytulowa,
            orzeczenie,
            uwagiDoOrzeczenia,
            wykonanePomiary,
            osobyWykonujacePomiar,
            uzytePrzyrzadyPomiarowe,
            spisTresci,
            informacjeDodatkowe,
            tabelePomiarowe,
            globalneInformacje,
            aktyPrawne,
            teoriaPomiarowa,
            legendaPomiarowa,
            zalacznikiOgolne,
            wszystkieUwagi,
            statystyki,
            listSpecificDateNextTest
        }
        #endregion Wyliczenia dostępnych elementów

        /// <summary>
        /// Every section starts enabled; callers switch off the ones not wanted.
        /// </summary>
        public class ElementyInformacjiDodatkowych
        {
            public bool instalatorzy = true;
            public bool opisInstalacji = true;
            public bool przyzady = true;
            public bool uwagiDoOrzeczenia = true;
        }


        /// <summary>
        /// One room node from the protocol tree, with the table types recorded for it.
        /// </summary>
        public class Pomieszczenie
        {
            public Foton3.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject pomieszczenieInfo;
            public List<Foton3.DastawcyDanych.Protocol.TableAndElements> badania = new List<Foton3.DastawcyDanych.Protocol.TableAndElements>();
            public string path;
            public bool hasZalacznikiFromZasoby;
        }

        public class MainElements
        {
            /// <summary>
            /// Simply mirrors printZalacznikiFromDefinition.
            /// </summary>
            public bool isNeeded
            {
                get
                {
                    return printZalacznikiFromDefinition;
                }
            }
            public bool printZalacznikiFromDefinition;
        }

        public class ProtocolsTableElement
        {
            public List<Pomieszczenie> listaPomieszczen = new List<Pomieszczenie>();
            public bool printZalacznikiZZasobow = true;
            public int Count
            {
                get
                {
                    return listaPomieszczen.Count;
                }
            }

            public bool HasAnyPomieszczenia
            {
                get
                {
                    return listaPomieszczen.Count > 0;
                }
            }

            /// <summary>
            /// Indexes the list directly, so an index outside 0..Count-1 throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            public Pomieszczenie GetPomieszczenie(int index)
            {
                return listaPomieszczen[index];
            }
        }
    }
}
