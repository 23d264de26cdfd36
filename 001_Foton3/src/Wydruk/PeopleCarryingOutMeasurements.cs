/*
 * Prints the table of people marked as installers, spread over as many pages as it needs.
 * PrintPage is called once per page. On its first call it loads the table, and between calls it
 * keeps the index of the next row to print in static fields. It sets end to false while rows
 * remain. When the last row is printed it disposes the table. ResetPrintInformationExtend clears
 * the same state so that the next print job starts from the first row.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;

namespace Foton3.Wydruk
{
    public static class PeopleCarryingOutMeasurements
    {
        private static Color HeaderTextColor = Color.Black;
        /// <summary>
        /// Shared between page calls; null means the next PrintPage call loads the table again from
        /// the protocol.
        /// </summary>
        private static DataTable tabelaPomiarowcy = null;
        /// <summary>
        /// -1 is passed as the start index on the first page; after a partial page it holds the
        /// first row not yet printed.
        /// </summary>
        private static int tabelaPomiarowcy_StartIndex = -1;

        public static void ResetPrintInformationExtend()
        {
            // Reset properties to original state. Call this method after print_end event 
            tabelaPomiarowcy = null;
            tabelaPomiarowcy_StartIndex = -1;
        }

        public static void PrintPage(out bool end)
        {
            // Defaults to finished, so when installers are switched off in the print parameters
            // nothing is printed and no further page is requested.
            end = true;
            if (((Foton3ParametryDrukuClass)PrintInstruction.parametry).informacjeDodatkowe.instalatorzy)
            {
                List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
                Program.bazaDanych.WczytajKolumny(kolumny, "OSOBY_Protocol", "controlDefinicje");

                // Walks backwards so that RemoveAt only shifts entries that have already been
                // visited.
                for (int i = kolumny.Count - 1; i > -1; i--)
                {
                    if (kolumny[i].Name == "OSO_Podpis")
                    {
                        kolumny[i].MinimumWidth *= 2;
                    }
                    if (kolumny[i] is DataGridViewButtonColumn || kolumny[i] is KryptonDataGridViewButtonColumn)
                    {
                        kolumny.RemoveAt(i);
                    }
                }

                if (tabelaPomiarowcy == null)
                { tabelaPomiarowcy = Program.protokol.mainInformationData.InstalatorzyGet(); tabelaPomiarowcy_StartIndex = -1; } // aby załadować tablicę przypisań, potem usuwam je żeby zwolnić pamięć

                PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(kolumny, tabelaPomiarowcy, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width,
                            BraroRaTools.ConvertToPixelYf(25), tabelaPomiarowcy_StartIndex, out int index, true);

                // index is the last row printed on this page. For example, with 30 rows and index
                // 19, the next page starts at 20 and end stays false.
                if (index < tabelaPomiarowcy.Rows.Count - 1)
                {
                    tabelaPomiarowcy_StartIndex = index + 1;
                    end = false;
                }
                else
                {
                    tabelaPomiarowcy_StartIndex = -1;
                    tabelaPomiarowcy.Dispose();
                    tabelaPomiarowcy = null;
                }
            }
        }
    }
}
