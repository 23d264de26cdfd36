/*
 * Prints the measurement-theory texts and the measurement legend for the tables collected during a
 * printout, resuming across pages through static cursors. AddTeorieDlaTabelu registers each table
 * for the legend, and also for the theory section when the resources hold a theory text for it.
 * PrepareTeoriaPomiarowa empties both lists, resets the main cursors, and must run before a new
 * round of additions. Each theory text is extracted to a file, loaded into a RichTextImager and
 * drawn page by page from the last printed character; the file is deleted once the text is done.
 * PrintLegenda lists titled column descriptions per table and then hands over to PrintAktyPrawne
 * at the current cursor.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Foton3.DastawcyDanych.Protocol;


using BraroRa.Wydruki;
using System.Drawing;
using Foton3.Wydruk.WzorceTabel;


namespace Foton3.Wydruk
{
    class printTeoriaPomiarowa
    {
        /// <summary>
        /// Tables with a theory text, printed in order; currentListaTeoriiIndex points at the one
        /// in progress.
        /// </summary>
        static List<Foton3.DastawcyDanych.Protocol.TableAndElements> listaTabelTeoria = new List<DastawcyDanych.Protocol.TableAndElements>();
        static int currentListaTeoriiIndex = 0;
        /// <summary>
        /// Index of the first character of the current theory text not yet drawn; rtf and
        /// rtfFilrPath hold the loaded text and its extracted file while it spans pages.
        /// </summary>
        static int lastChar = 0;
        static BraroRa.Wydruki.RichTextImager rtf = null;
        static String rtfFilrPath = null;

        /// <summary>
        /// Contains skips a table already added; every table reaches the legend list, but only
        /// those with a theory resource reach the theory list.
        /// </summary>
        static public void AddTeorieDlaTabelu(Foton3.DastawcyDanych.Protocol.TableAndElements tabela)
        {
            if (!listaTabelLegenda.Contains(tabela))
                listaTabelLegenda.Add(tabela);

            if (!listaTabelTeoria.Contains(tabela))
                if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(tabela))
                    listaTabelTeoria.Add(tabela);
        }
        /// <summary>
        /// Does not touch rtf, lastChar, kolumny or kolumnyIndex; those are reset as each text or
        /// legend table finishes.
        /// </summary>
        static public void PrepareTeoriaPomiarowa()
        {
            currentLegendaIndex = 0;
            currentListaTeoriiIndex = 0;
            mainHeaderLegendPrint = false;

            listaTabelTeoria.Clear();
            listaTabelLegenda.Clear();
        }
        static public bool HasAnyTeoriaToPrint()
        {
            return listaTabelTeoria.Count > 0;
        }
        /// <summary>
        /// Draws as much of the current theory text as fits on one page. The file for the current
        /// table is extracted and loaded only when no text is open. A missing file ends the section
        /// with end true and leaves the index where it is.
        /// </summary>
        static public void PrintPageteoriaPomiarowa(out bool end)
        {
            if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
            {                
                end = true;
                return;
            }

            if (rtf == null)
            {
                rtfFilrPath = Program.protokol.Zasoby.TeoriaPomiarowaExtract(listaTabelTeoria[currentListaTeoriiIndex], null);
                if (File.Exists(rtfFilrPath))
                {
                    rtf = new BraroRa.Wydruki.RichTextImager();
                    lastChar = 0;
                    rtf.LoadFile(rtfFilrPath);
                    rtf.WordWrap = true;
                    rtf.Margin = new System.Windows.Forms.Padding(0);
                }
                else
                {
                    end = true;
                    return;
                }
            }

            if (rtf != null)
            {
                // The text uses the printable area inset by 10 on every side; for an area 500 wide
                // it gets 480.
                Rectangle r = new Rectangle(Convert.ToInt32(PrintInstruction.obszarZadruku.X + 10f), Convert.ToInt32(PrintInstruction.obszarZadruku.Y + 10f), Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 20f), Convert.ToInt32(PrintInstruction.obszarZadruku.Height - 20f));

                // Print returns the index of the first character that did not fit, and the next
                // call passes it back as its start.
                lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, r, lastChar, rtf.TextLength);
                end = lastChar >= rtf.TextLength;
            }
            else
            {
                end = true;
            }


            // usuwanie załącznika jesli wydrukowany
            if (end)
            {
                // A finished text's file is deleted and its reader disposed; end is then set back
                // to false while tables remain, so the next text starts on a new page.
                File.Delete(rtfFilrPath);
                rtf.Dispose();
                rtf = null;

                currentListaTeoriiIndex++;
                if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
                {
                    end = true;
                    return;
                }
                else
                {
                    end = false;
                }
            }
        }
        /// <summary>
        /// Works like PrintPageteoriaPomiarowa but starts at the given position and keeps the same
        /// shared cursors, so the two must not run over one document at once. The height uses
        /// the space below y within the printable area.
        /// </summary>
        static public void PrintPageteoriaPomiarowaAboveLegend(out bool end, int x, int y)
        {
            if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
            {
                end = true;
                return;
            }

            if (rtf == null)
            {
                rtfFilrPath = Program.protokol.Zasoby.TeoriaPomiarowaExtract(listaTabelTeoria[currentListaTeoriiIndex], null);
                if (File.Exists(rtfFilrPath))
                {
                    rtf = new BraroRa.Wydruki.RichTextImager();
                    lastChar = 0;
                    rtf.LoadFile(rtfFilrPath);
                    rtf.WordWrap = true;
                    rtf.Margin = new System.Windows.Forms.Padding(0);
                }
                else
                {
                    end = true;
                    return;
                }
            }

            if (rtf != null)
            {
                // The height runs from y down to the bottom of the printable area, less 10 at top
                // and bottom; with y at 600 and a bottom of 1000, the text gets 380.
                Rectangle r = new Rectangle(x + 10, y + 10, Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 20f), Convert.ToInt32(PrintInstruction.obszarZadruku.Bottom - y - 20f));

                lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, r, lastChar, rtf.TextLength);
                end = lastChar >= rtf.TextLength;
            }
            else
            {
                end = true;
            }


            // usuwanie załącznika jesli wydrukowany
            if (end)
            {
                File.Delete(rtfFilrPath);
                rtf.Dispose();
                rtf = null;

                currentListaTeoriiIndex++;
                if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
                {
                    end = true;
                    return;
                }
                else
                {
                    end = false;
                }
            }
        }


        /// <summary>
        /// Every registered table, in order; currentLegendaIndex marks the one in progress.
        /// </summary>
        static List<Foton3.DastawcyDanych.Protocol.TableAndElements> listaTabelLegenda = new List<DastawcyDanych.Protocol.TableAndElements>();
        static int currentLegendaIndex = 0;
        /// <summary>
        /// Column options of the current legend table; null means its title has not been printed
        /// yet, and kolumnyIndex is the next column to try.
        /// </summary>
        static List<ColumnSetup> kolumny = null;
        static int kolumnyIndex = 0;

        static Font fTitle = new Font("Arial", 10, FontStyle.Bold);
        static Font fColumn = new Font("Arial", 9, FontStyle.Regular);

        /// <summary>
        /// Whether the legend header was already printed in this printout, so continuation pages do
        /// not repeat it.
        /// </summary>
        static Boolean mainHeaderLegendPrint = false;

        static TableAndElements GetCurrentLegendTable()
        {
            return listaTabelLegenda[currentLegendaIndex];
        }

        /// <summary>
        /// Prints the legend header once, then for each table its title and one line per column
        /// flagged for both print and legend. When a title or line does not fit, it returns end
        /// false with the table and column indexes saved, and the next call resumes there without
        /// reprinting the title. After the last table it calls PrintAktyPrawne.PrintPageAboveLegend
        /// below the legend, and end takes that call's result.
        /// </summary>
        public static void PrintLegenda(out bool end)
        {
            // A pending summary of the previous table is printed first so it appears above the
            // legend.
            if (!WzorTabelBase.SummaryPrinted)
                WzorTabelBase.PrintPrevSummary();

            if (!mainHeaderLegendPrint)
            {
                PrintInstruction.PrintTextParameter ptext = new PrintInstruction.PrintTextParameter();
                ptext.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                ptext.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                ptext.text = PrintInstruction.printLang.ReadString("Print", "legendaPomiarowa", "legendaPomiarowa");
                ptext.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, ptext, PrintInstruction.BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0, 0, false);

                mainHeaderLegendPrint = true;
            }


            for (int legTable = currentLegendaIndex; legTable < listaTabelLegenda.Count; legTable++)
            {
                currentLegendaIndex = legTable;

                if (kolumny == null)
                {
                    PrintInstruction.CursorY += 10;

                    PrintInstruction.PrintTextParameter ptextTytul = new PrintInstruction.PrintTextParameter();
                    ptextTytul.font = fTitle;
                    ptextTytul.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(GetCurrentLegendTable());
                    
                    // The title is measured before drawing, so when it does not fit, the title
                    // moves to the next page together with its columns.
                    float pHeigh = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, ptextTytul, PrintInstruction.BorderTyp.Empty, 0, 0);
                    if (PrintInstruction.CursorY + pHeigh > PrintInstruction.obszarZadruku.Bottom)
                    {
                        end = false;
                        kolumny = null;
                        currentLegendaIndex = legTable; // pozostanie na tej samej strozie!!!
                        return;
                    }

                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, ptextTytul, PrintInstruction.BorderTyp.Empty, 0, 0);
                    PrintInstruction.CursorY += 10;

                    GetCurrentLegendTable();

                    kolumny = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(GetCurrentLegendTable());
                }

                PrintInstruction.PrintTextParameter ptextOpis = new PrintInstruction.PrintTextParameter();
                ptextOpis.font = fColumn;

                for (int kol = kolumnyIndex; kol < kolumny.Count; kol++)
                {
                    if (kolumny[kol].print && kolumny[kol].printLegend)
                    {                        
                        // Each line is the header, a colon and the hint, with the hint's line
                        // breaks flattened to spaces.
                        ptextOpis.text = kolumny[kol].headerText + " : " + kolumny[kol].hint.Replace('\n', ' ');

                        float pHeigh = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, ptextOpis, PrintInstruction.BorderTyp.Empty, 0, 0);
                        if (PrintInstruction.CursorY + pHeigh > PrintInstruction.obszarZadruku.Bottom)
                        {
                            end = false;
                            kolumnyIndex = kol;
                            currentLegendaIndex = legTable;  // pozostanie na tej samej strozie!!!
                            return;
                        }

                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, ptextOpis, PrintInstruction.BorderTyp.Empty, 0, 0);
                    }
                }

                // Once a table is done, the next one begins with its title and its first column.
                kolumnyIndex = 0;
                kolumny = null;
            }
            // Marks the legend finished, so later calls skip the loop and only continue the
            // legal-acts printing.
            currentLegendaIndex = listaTabelLegenda.Count;

            Boolean isEnd;
            PrintAktyPrawne.PrintPageAboveLegend(out isEnd, (int)PrintInstruction.obszarZadruku.X, (int)PrintInstruction.CursorY);
            end = isEnd;
        }
    }
}
