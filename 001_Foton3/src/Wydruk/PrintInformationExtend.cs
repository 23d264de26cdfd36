/*
 * Prints the additional-information section of the protocol across as many pages as it needs,
 * using a static stage counter so each PrintPage call resumes where the previous page stopped.
 * Stage 0 prints the inspector name and work description, stage 1 the installer table in row
 * chunks, stage 2 the meter table, stage 4 the remarks text split by how much fits, and stage 5
 * marks the end. Each stage is skipped when its flag in the print parameters is off. The partly
 * printed table and the remaining remarks text stay in static fields between calls, so
 * ResetPrintInformationExtend must run before each new print job.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BraroRa;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using System.Drawing;

namespace Foton3.Wydruk
{
    public class PrintInformationExtend
    {
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        static Color HeaderTextColor = Color.Black;
        /// <summary>
        /// Current stage: 0, 1, 2, 4 or 5. Stage 2 hands over directly to 4, and PrintPage reports
        /// the end only at 5.
        /// </summary>
        static int etap = 0;
        /// <summary>
        /// Casts the shared print parameters on every access, so the cast throws if
        /// PrintInstruction.parametry holds another type.
        /// </summary>
        static Foton3ParametryDrukuClass parametry => (Foton3ParametryDrukuClass)PrintInstruction.parametry;

        /// <summary>
        /// Clears all resumable state. Without it a second job would start at stage 5 and report
        /// the end at once, or continue a leftover table or remarks text.
        /// </summary>
        public static void ResetPrintInformationExtend()
        {
            etap = 0;

            tabelaPomiarowcy = null;
            tabelaPomiarowcy_StartIndex = -1;
            uwagiDoOrzeczenia = null;
        }

        /// <summary>
        /// Called once per page, and end is false when another page is needed. Stages fall through
        /// within one call, so several short stages can share a page. A stage that runs out of room
        /// returns early without advancing etap.
        /// </summary>
        public static void PrintPage(out bool end)
        {
            PrintInstruction.PrintTextParameter tekst = new PrintInstruction.PrintTextParameter();
            tekst.font = parametry.style.Header1.font;
            tekst.format.Alignment = parametry.style.Header1.wyrownanie;
            tekst.format.LineAlignment = StringAlignment.Near;
            tekst.color = parametry.style.Header1.fontColor;

            if (etap == 0)
            {
                if (parametry.informacjeDodatkowe.opisInstalacji)
                {
                    tekst.text = printLang.ReadString("controlDefinicje", "labelInstalationInformation", "labelInstalationInformation");
                    // PrintText returns the Y below the printed block, which becomes the new
                    // cursor position.
                    CursorY = PrintText(obszarZadruku.X, CursorY, tekst, PrintInstruction.BorderTyp.Normal, parametry.style.Header1.backgroundColor);
                    CursorY += 10;

                    PrintInstruction.PrintTextParameter opisNaglowek = new PrintInstruction.PrintTextParameter();
                    opisNaglowek.font = czcionkaSmall;
                    opisNaglowek.text = printLang.ReadString("controlDefinicje", "labelInspectorName", "labelInspectorName");

                    PrintInstruction.PrintTextParameter opis = new PrintInstruction.PrintTextParameter();
                    opis.font = czcionkaSmall;
                    opis.text = Program.protokol.mainInformationData.Inspektor;

                    CursorY = PrintLabelAndText(obszarZadruku.X, CursorY, opisNaglowek, opis, obszarZadruku.Width, PrintInstruction.BorderTyp.Empty,0);

                    opisNaglowek.text = printLang.ReadString("controlDefinicje", "labelOpisPrac", "labelOpisPrac");
                    opis.text = Program.protokol.mainInformationData.OpisPrac;

                    CursorY = PrintLabelAndText(obszarZadruku.X, CursorY, opisNaglowek, opis, obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);
                    CursorY += 10;
                }
                // Stage 0 has no continuation: it completes on this page whether or not its flag
                // is set.
                etap = 1;
            }

            if (etap == 1)
            {
                if (parametry.informacjeDodatkowe.instalatorzy)
                {

                    List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
                    Program.bazaDanych.WczytajKolumny(kolumny, "OSOBY_Protocol", "controlDefinicje");

                    // Walks backwards so RemoveAt does not shift columns not yet visited. Button
                    // columns are dropped from the printed table, and the signature column gets
                    // double its minimum width.
                    for (int i = kolumny.Count - 1; i > -1; i--)
                    {
                        if (kolumny[i].Name == "OSO_Podpis")
                            kolumny[i].MinimumWidth = kolumny[i].MinimumWidth * 2;

                        if (kolumny[i] is DataGridViewButtonColumn || kolumny[i] is KryptonDataGridViewButtonColumn)
                            kolumny.RemoveAt(i);
                    }

                    // The table is fetched once per job and reused on continuation pages, and -1
                    // marks a fresh start.
                    if (tabelaPomiarowcy == null)
                    {
                        tabelaPomiarowcy = Program.protokol.mainInformationData.InstalatorzyGet();
                        tabelaPomiarowcy_StartIndex = -1;
                    }

                    // The heading is printed on every call, so each continuation page repeats it
                    // above the remaining rows.
                    tekst.text = printLang.ReadString("controlDefinicje", "labelInspector", "labelInspector");
                    CursorY = PrintText(obszarZadruku.X, CursorY, tekst, PrintInstruction.BorderTyp.Normal, parametry.style.Header1.backgroundColor);
                    CursorY += 10;
                    int ostatniIndex;
                    CursorY = PrintStaticTable2(kolumny, tabelaPomiarowcy, null, obszarZadruku.X, CursorY, obszarZadruku.Width, BraroRaTools.ConvertToPixelYf(25), tabelaPomiarowcy_StartIndex, out ostatniIndex, true);

                    // ostatniIndex is the last row that fit. With 30 rows and rows 0 to 17
                    // fitting, 17 < 29, so the next page starts at row 18. Once the last row is
                    // reached the table is disposed and the stage moves on.
                    if (ostatniIndex >= (tabelaPomiarowcy.Rows.Count - 1))
                    {
                        tabelaPomiarowcy_StartIndex = -1;
                        tabelaPomiarowcy.Dispose();
                        tabelaPomiarowcy = null;
                    }
                    else
                    {
                        // Returning here keeps etap at 1 so the next page resumes this table.
                        tabelaPomiarowcy_StartIndex = ostatniIndex + 1;
                        end = false;
                        return;
                    }
                }

                etap = 2;
            }

            if (etap == 2)
            {
                if (parametry.informacjeDodatkowe.przyzady)
                {
                    CursorY += 10;

                    List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
                    Program.bazaDanych.WczytajKolumny(kolumny, "MIERNIKI_Protocol", "controlDefinicje");

                    for (int i = kolumny.Count - 1; i > -1; i--)
                    {
                        if (kolumny[i] is DataGridViewButtonColumn || kolumny[i] is KryptonDataGridViewButtonColumn)
                            kolumny.RemoveAt(i);
                    }

                    // The meter table has no continuation index and is printed in one call, after
                    // which the stage advances wherever the cursor ended.
                    DataTable array = Program.protokol.mainInformationData.MiernikiGet();

                    tekst.text = printLang.ReadString("controlDefinicje", "labelMierniki", "labelMierniki");
                    CursorY = PrintText(obszarZadruku.X, CursorY, tekst, PrintInstruction.BorderTyp.Normal, parametry.style.Header1.backgroundColor);
                    CursorY += 10;
                    CursorY = PrintStaticTable(kolumny, array, (string)null, obszarZadruku.X, CursorY, obszarZadruku.Width);
                }

                etap = 4;
            }

            if (etap == 4)
            {
                if (parametry.informacjeDodatkowe.uwagiDoOrzeczenia)
                {
                    CursorY += 10;
                    tekst.text = printLang.ReadString("controlDefinicje", "labelUwagiDoOreczenia", "labelUwagiDoOreczenia");
                    CursorY = PrintText(obszarZadruku.X, CursorY, tekst, PrintInstruction.BorderTyp.Normal, parametry.style.Header1.backgroundColor);
                    CursorY += 10;

                    PrintInstruction.PrintTextParameter opis = new PrintInstruction.PrintTextParameter();

                    // Trimmed only on the first call of a job; later pages keep the unprinted
                    // remainder stored here.
                    if (uwagiDoOrzeczenia == null)
                        uwagiDoOrzeczenia = Program.protokol.mainInformationData.UwagiDoOrzeczenia.Trim();

                    // An empty or whitespace-only remark prints as a short horizontal line
                    // instead.
                    if (String.IsNullOrEmpty(uwagiDoOrzeczenia))
                        uwagiDoOrzeczenia = "━━━";

                    opis.font = czcionkaSmall;
                    opis.text = uwagiDoOrzeczenia;

                    // Counts the characters that fit between the cursor and 10 units above the
                    // bottom edge. For a 500-character remark of which 320 fit, this page prints
                    // characters 0 to 319 and keeps the last 180 for the next page.
                    MeasureTextCharacterCount(obszarZadruku.Bottom - CursorY - 10, opis, PrintInstruction.BorderTyp.Soft, 0, out int charFitted);
                    opis.text = uwagiDoOrzeczenia.Substring(0, charFitted);

                    CursorY = PrintText(obszarZadruku.X, CursorY, opis, PrintInstruction.BorderTyp.Soft);
                    uwagiDoOrzeczenia = uwagiDoOrzeczenia.Substring(charFitted);

                    if (uwagiDoOrzeczenia.Length == 0)
                    {
                        uwagiDoOrzeczenia = null;
                    }
                    else
                    {
                        end = false;
                        return;
                    }
                }


                // Also reached with the flag off: uwagiDoOrzeczenia is then still null from the
                // reset, so the stage advances.
                if (uwagiDoOrzeczenia == null)
                    etap = 5;
            }

            if (etap == 5)
            {
                end = true;
            }
            else
            {
                end = false;
            }
        }

        static int tabelaPomiarowcy_StartIndex = -1;
        static DataTable tabelaPomiarowcy = null;

        static string uwagiDoOrzeczenia = null;


    }
}
