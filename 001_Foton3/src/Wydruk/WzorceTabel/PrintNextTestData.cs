/*
 * Builds and pages a print section that lists each room's path with its next test date, each
 * followed by indented entries for that room's tables that have their own next test date.
 * PrepareData builds the rows once into a single static instance, and drops that instance when
 * there is nothing to print. Print is then called once per page: it draws the heading and as many
 * rows as fit, and reports through its out parameter whether every row is done. startRow keeps the
 * resume position between calls, so Reset is needed before printing the section again, and Clear
 * releases the data afterwards.
 */
using Foton3.DastawcyDanych.Protocol;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.Wydruk.WzorceTabel
{
     
    class PrintNextTestData : IDisposable
    {
        /// <summary>
        /// Single instance shared by the static entry points; it lives from PrepareData until
        /// Clear, or until PrepareData finds no rows.
        /// </summary>
        private static PrintNextTestData printerIndywidualNextTestData;
        private Font czcionkaNormalRow = new Font("Arial", 10);
        private Font czcionkaTitlerow = new Font("Arial", 12, FontStyle.Bold);
        private Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Each room in listaPomieszczen adds one "TreeObiect" row. That row is followed by one
        /// "Table" row for each table from GetOnlyTable for which the settings give a non-empty
        /// next date for the room's TREk_1_ID; tables with no date are left out.
        /// </summary>
        public PrintNextTestData(BraroRa.Wydruki.Foton3ParametryDrukuClass parametry)
        {
            if (DrzewoObiektowIDat == null)
            {
                DataTable dataTable = new System.Data.DataTable();
                dataTable.Columns.Add("TAB_Index");
                dataTable.Columns.Add("TAB_Typ");
                dataTable.Columns.Add("TAB_Name");
                dataTable.Columns.Add("TAB_Date");

                for (int i = 0; i < parametry.protokoly.listaPomieszczen.Count; i++)
                {

                    System.Data.DataRow newRow = dataTable.NewRow();
                    // Numbering is one-based, so the third room gets index 3; Table rows get an
                    // empty index and are printed without one.
                    newRow[0] = (i + 1);
                    newRow[1] = "TreeObiect";
                    newRow[2] = parametry.protokoly.listaPomieszczen[i].path;
                    newRow[3] = parametry.protokoly.listaPomieszczen[i].pomieszczenieInfo.nextDataTest;

                    // A room with no date of its own, null or empty text, falls back to the
                    // protocol-wide next measurement date.
                    if (newRow[3] == null || newRow[3].ToString().Length == 0)
                    {
                        newRow[3] = Program.protokol.mainInformationData.DataKolejnychPomiarow;
                    }

                    dataTable.Rows.Add(newRow);

                    TableAndElements[] tableAndElements = ProtocolClassTableAndElements.GetOnlyTable();
                    foreach (TableAndElements item in tableAndElements)
                    {
                        string data = Program.protokol.ustawienia.GetNextDataTestForTable(parametry.protokoly.listaPomieszczen[i].pomieszczenieInfo.TREk_1_ID, item);
                        if (!string.IsNullOrEmpty(data))
                        {
                            newRow = dataTable.NewRow();
                            newRow[0] = "";
                            newRow[1] = "Table";
                            newRow[2] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(item);
                            newRow[3] = data;
                            dataTable.Rows.Add(newRow);
                        }
                    }
                }
                DrzewoObiektowIDat = dataTable;
            }
        }

        /// <summary>
        /// Builds the instance only when none exists, so later calls reuse the existing rows.
        /// Returns false and frees the instance when there are no rows, so the caller can skip the
        /// section.
        /// </summary>
        public static bool PrepareData(BraroRa.Wydruki.Foton3ParametryDrukuClass parametry)
        {
            if (printerIndywidualNextTestData == null)
            {
                printerIndywidualNextTestData = new PrintNextTestData(parametry);
            }

            if (printerIndywidualNextTestData.DrzewoObiektowIDat == null ||
                printerIndywidualNextTestData.DrzewoObiektowIDat.Rows.Count == 0)
            {
                printerIndywidualNextTestData.Dispose();
                printerIndywidualNextTestData = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// end is false when the page filled up; Print must then be called again on a new page,
        /// where the heading is drawn again before the remaining rows.
        /// </summary>
        public static void Print(out bool end)
        {
            if (printerIndywidualNextTestData == null)
            {
                end = true;
                return;
            }
            printerIndywidualNextTestData.SetStyl();
            printerIndywidualNextTestData.PrintTitle();
            end = printerIndywidualNextTestData.PrintTable();
        }

        public static void Reset()
        {
            if (printerIndywidualNextTestData != null)
            {
                printerIndywidualNextTestData.startRow = 0;
            }
        }

        public static void Clear()
        {
            if (printerIndywidualNextTestData != null)
            {
                printerIndywidualNextTestData.Dispose();
                printerIndywidualNextTestData = null;
            }
        }

        private DataTable DrzewoObiektowIDat;

        protected BraroRa.Wydruki.TableStylSetting styleTabeli;

        private int startRow;

        /// <summary>
        /// Loads the measurement-table style once from the global print parameters; PrintTestRow
        /// reads its font and colour, so this must run first.
        /// </summary>
        private void SetStyl()
        {
            if (styleTabeli == null)
            {
                styleTabeli = ((BraroRa.Wydruki.Foton3ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.TabelaPomiarowa;
                czcionkaTitlerow = new Font(styleTabeli.CzcionkaTytul, FontStyle.Bold);
            }
        }

        public void Dispose()
        {
            if (DrzewoObiektowIDat != null)
            {
                DrzewoObiektowIDat.Dispose();
                DrzewoObiektowIDat = null;
            }

            styleTabeli = null;
        }

        private void PrintTitle()
        {
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter param = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            param.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "SpecificNextDataTest", "SpecificNextDataTest");
            param.font = ((BraroRa.Wydruki.Foton3ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.font;
            param.color = ((BraroRa.Wydruki.Foton3ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.fontColor;
            StringFormat style = new System.Drawing.StringFormat();
            style.Alignment = ((BraroRa.Wydruki.Foton3ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.wyrownanie;
            style.LineAlignment = System.Drawing.StringAlignment.Near;
            param.format = style;
            param.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width;

            BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,

                param, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                ((BraroRa.Wydruki.Foton3ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.backgroundColor, 0, 0);

            BraroRa.Wydruki.PrintInstruction.CursorY += 10f;
        }

        public bool PrintTable()
        {
            return PrintRows();
        }

        /// <summary>
        /// Each row is measured and then drawn only if it fits, so no row is split across pages.
        /// startRow is set before the check, so a row that does not fit is the first one tried on
        /// the next call; it is not rewound after the last row.
        /// </summary>
        private bool PrintRows()
        {
            for (int i = startRow; i < DrzewoObiektowIDat.Rows.Count; i++)
            {
                startRow = i;

                bool czyrozmiescisie = PrintTestRow(i, false);
                if (czyrozmiescisie == false)
                {
                    return false;
                }
                else
                {
                    PrintTestRow(i, true);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false without drawing when the row would pass the bottom of the print area. The
        /// date is measured against the full width and placed flush right. The description wraps in
        /// the remaining width minus 10: in a 700-wide area with an 80-wide date, it gets 610. The
        /// row height comes from the description alone.
        /// </summary>
        private bool PrintTestRow(int currentRow, bool print)
        {
            float marginesyRowsXY = 10;
            string tresc = "";
            if (DrzewoObiektowIDat.Rows[currentRow]["TAB_Typ"].ToString() == "TreeObiect")
            {
                tresc = $"{DrzewoObiektowIDat.Rows[currentRow]["TAB_Index"].ToString()}. {DrzewoObiektowIDat.Rows[currentRow]["TAB_Name"].ToString()}";
            }
            else if (DrzewoObiektowIDat.Rows[currentRow]["TAB_Typ"].ToString() == "Table")
            {
                tresc = $"     - {DrzewoObiektowIDat.Rows[currentRow]["TAB_Name"].ToString()}";
            }

            string data = DrzewoObiektowIDat.Rows[currentRow]["TAB_Date"].ToString();

            System.Drawing.StringFormat formatR = new System.Drawing.StringFormat();
            formatR.Alignment = StringAlignment.Near;
            formatR.Trimming = StringTrimming.Word;
            formatR.LineAlignment = StringAlignment.Center;

            float dataWidth = BraroRa.Wydruki.PrintInstruction.TextSize(data, styleTabeli.CzcionkaPomiarow, new SizeF(BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width, 0), formatR).Width;

            float tresRowWidth = (BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width - dataWidth - marginesyRowsXY);



            float textRowHeigth = BraroRa.Wydruki.PrintInstruction.TextSize(tresc, styleTabeli.CzcionkaPomiarow, new SizeF(tresRowWidth, 0), formatR).Height;

            if (BraroRa.Wydruki.PrintInstruction.CursorY + textRowHeigth > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom)
            {
                return false;
            }

            if (print)
            {
                BraroRa.Wydruki.PrintInstruction.PrintTextParameter textParameter = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();


                textParameter.font = styleTabeli.CzcionkaPomiarow;
                textParameter.format = formatR;
                textParameter.width_pix = tresRowWidth;
                textParameter.text = tresc;
                textParameter.color = styleTabeli.KolorPomiarowTextOK;

                BraroRa.Wydruki.PrintInstruction.PrintText(
                    BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                    BraroRa.Wydruki.PrintInstruction.CursorY,
                    textParameter, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, textRowHeigth);

                textParameter.text = data;
                // textParameter.format is the formatR object itself, so this changes formatR too;
                // the description has already been drawn with the centred settings.
                textParameter.format.Alignment = StringAlignment.Near;
                textParameter.format.LineAlignment = StringAlignment.Near;
                textParameter.width_pix = dataWidth;

                BraroRa.Wydruki.PrintInstruction.PrintText(
                       BraroRa.Wydruki.PrintInstruction.obszarZadruku.Right - dataWidth,
                       BraroRa.Wydruki.PrintInstruction.CursorY,
                       textParameter, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, textRowHeigth);

                // The cursor moves by the measured description height rather than by PrintText's
                // result, so both columns share one line.
                BraroRa.Wydruki.PrintInstruction.CursorY += textRowHeigth;
            }
            return true;
        }
    }
}
