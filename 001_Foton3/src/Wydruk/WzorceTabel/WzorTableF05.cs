/*
 * Prints a column-configured measurement table that may be wider than the page, spreading its
 * columns over several passes. PrintFullHeader first measures the headers and, when the columns
 * overflow the print width, gives them a common width; it then draws as many headers as fit.
 * PrintTestRow measures and then draws one row, recording in columnValueNumberOnPage where the row
 * stopped. PrintRows walks the rows and appends a summary row of Uy values. After the summary row,
 * it removes the columns already drawn so the next pass starts with the remaining ones, while
 * TAB_1, whose index is kept in numberColumnOfLp, stays in every pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Foton3.KontrolkiGlowne.badania.tabele;
using BraroRa.Wydruki;

namespace Foton3.Wydruk.WzorceTabel
{
    class WzorTableF05 : WzorTabelBase
    {
        /// <summary>
        /// Only ever assigned 0 in this class, so the header drawing loop starts at column 0.
        /// </summary>
        private int lastColumnInPage = 0;
        /// <summary>
        /// Counts header passes that ran out of width; while it is 0, a table of at most 10 columns
        /// is drawn with equal column widths.
        /// </summary>
        private int pageNumber;
        /// <summary>
        /// The listaKolumn index at which the last drawn row stopped, or the column count when the
        /// row reached the last column; PrintRows uses it to decide how many drawn columns to drop.
        /// </summary>
        private int columnValueNumberOnPage;
        /// <summary>
        /// Index of the TAB_1 column, found during the measuring header pass; it is -1 until then.
        /// </summary>
        private int numberColumnOfLp = -1;

        public WzorTableF05(long TREk_1_ID, DastawcyDanych.Protocol.TableAndElements typ)
                : base(TREk_1_ID, typ)
        {
        }
        /// <summary>
        /// Reloads the column setup for this table id into listaKolumn and restarts header paging
        /// from column 0.
        /// </summary>
        protected override void LoadColumnsSetup()
        {
            Foton3.KontrolkiGlowne.badania.tabele.tableF05Form.LoadColumnList(out listaKolumn, _TREk_1_ID);
            lastColumnInPage = 0;
        }

        /// <summary>
        /// Called with paint false to measure and with paint true to draw. Measuring returns before
        /// the cursor moves and leaves the tallest header height in wymaganaWysokosc. Drawing uses
        /// that height for every header cell and then moves CursorY below the header plus 1.
        /// iloscTabel is always set to 0.
        /// </summary>
        protected override void PrintFullHeader(bool paint, ref float wymaganaWysokosc, out int iloscTabel)
        {
            if (!paint)
                clearListKolumn();

            StringFormat naglowki = new StringFormat();
            naglowki.Alignment = StringAlignment.Center;
            naglowki.LineAlignment = StringAlignment.Center;
            naglowki.FormatFlags = StringFormatFlags.DisplayFormatControl;
            naglowki.Trimming = StringTrimming.EllipsisWord;

            float punktStartowyNaglowka = PrintInstruction.obszarZadruku.X;
            float wysokoscNaglowka = PrintInstruction.CursorY;

            float szerokoscNaglowkow = 0;
            iloscTabel = 0;

            if (!paint)
            {
                // Each header is measured at its column's printedWith width; heights below the
                // incoming value are raised to it, and the largest becomes the new shared height.
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].columnName == "TAB_1")
                    {
                        numberColumnOfLp = i;
                    }
                    SizeF Wymagane = PrintInstruction.TextSize(listaKolumn[i].headerText.TrimEnd('\n'),
                        styleTabeli.CzcionkaNaglowka,
                         new SizeF((float)listaKolumn[i].printedWith, 0),
                        naglowki);

                    if (Wymagane.Height < wymaganaWysokosc)
                        Wymagane.Height = wymaganaWysokosc;

                    // A header measured narrower than the column's width is counted with the
                    // column's printedWith.
                    if (Wymagane.Width < listaKolumn[i].width)
                        Wymagane.Width = (float)listaKolumn[i].printedWith;

                    if (wymaganaWysokosc < Wymagane.Height)
                        wymaganaWysokosc = Wymagane.Height;

                    if (szerokoscNaglowkow + Wymagane.Width < PrintInstruction.obszarZadruku.Width)
                    {
                        szerokoscNaglowkow += Wymagane.Width;
                    }
                    else
                    {
                        // Once a column no longer fits, every column except TAB_1 gets the same
                        // width: the space left by TAB_1, divided by the index i of the
                        // overflowing column and floored. TAB_1 gains the remainder. For example,
                        // with width 1000, TAB_1 at 60 and overflow at i 9, each other column gets
                        // floor(940 / 9) = 104 and TAB_1 gains 940 % 104 = 4, becoming 64.
                        // numberColumnOfLp must already point at TAB_1 here, so that column has to
                        // come before the overflowing one.
                        int szerokoscReszty = (int)Math.Floor((PrintInstruction.obszarZadruku.Width - listaKolumn[numberColumnOfLp].printedWith) / i);
                        for(int k=0;k<listaKolumn.Count;k++)
                        {
                            if(k != numberColumnOfLp)
                                listaKolumn[k].printedWith = szerokoscReszty;
                        }
                        listaKolumn[numberColumnOfLp].printedWith += Convert.ToInt32(
                            (PrintInstruction.obszarZadruku.Width - listaKolumn[numberColumnOfLp].printedWith) % szerokoscReszty);
                        return;
                    }
                }
                return;
            }
            else
            {
                // Draws headers left to right until the next one would pass the right edge of the
                // print area; that stop counts as one finished page of headers.
                for (int i = pageNumber * lastColumnInPage; i < listaKolumn.Count; i++)
                {
                    if (PrintInstruction.obszarZadruku.Right < punktStartowyNaglowka + (listaKolumn[i]).printedWith)
                    {
                        pageNumber++;
                        break;
                    }
                    else
                    {
                        PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter();
                        parametry.font = styleTabeli.CzcionkaNaglowka;
                        parametry.format = naglowki;
                        
                        parametry.text = (listaKolumn[i]).headerText.TrimEnd('\n');

                        parametry.color = styleTabeli.KolorNaglowkaText;
                        // On the first page, with at most 10 columns, every header gets an equal
                        // share, for example 150 each for width 900 and 6 columns. PrintTestRow
                        // uses the same rule, so the cells line up under the headers.
                        if (pageNumber == 0 && listaKolumn.Count <= 10)
                        {
                            parametry.width_pix = PrintInstruction.obszarZadruku.Width / listaKolumn.Count;
                            PrintInstruction.PrintLabel(
                                punktStartowyNaglowka,
                                wysokoscNaglowka,
                                parametry,
                                 PrintInstruction.BorderTyp.Normal,
                                wymaganaWysokosc,
                                styleTabeli.KolorNagowkaTlo);

                            punktStartowyNaglowka += PrintInstruction.obszarZadruku.Width / listaKolumn.Count;
                        }
                        else
                        {
                            parametry.width_pix = listaKolumn[i].printedWith;
                            PrintInstruction.PrintLabel(
                                punktStartowyNaglowka,
                                wysokoscNaglowka,
                                parametry,
                                 PrintInstruction.BorderTyp.Normal,
                                wymaganaWysokosc,
                                styleTabeli.KolorNagowkaTlo);

                            punktStartowyNaglowka += (listaKolumn[i]).printedWith;
                        }
                    }
                }
            }

            PrintInstruction.CursorY += wymaganaWysokosc + 1;
        }

        /// <summary>
        /// Returns false when the page is full (startRow keeps the row to resume from) or when
        /// PrintHeaderColumn returns false. Returns true once every printed column has been output.
        /// </summary>
        protected override bool PrintRows()
        {
            // The table is loaded once and kept in tabela across calls; an extra last row is
            // appended to serve as the summary row.
            if (tabela == null)
            {
                tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);
                tabela.Rows.Add(tabela.NewRow());

                for (int c = 0; c < tabela.Columns.Count; c++)
                {
                    // Only TAB_EmLine columns get a summary value: the protocol's overall Uy value
                    // for that column, or "---" when it is NaN.
                    if (tabela.Columns[c].ColumnName.StartsWith("TAB_EmLine"))
                    {                     
                        double average_UY = protocol.overallTagsValue("Uy", tabela.Columns[c].ColumnName);

                        if (Double.IsNaN(average_UY))
                            tabela.Rows[tabela.Rows.Count - 1][c] = "---";
                        else
                            tabela.Rows[tabela.Rows.Count - 1][c] = average_UY;
                    }


                }
            }

            // startRow is updated on each row, so a later call resumes at the first row that did
            // not fit.
            for (int rowNumber = startRow; rowNumber < tabela.Rows.Count; rowNumber++)
            {
                startRow = rowNumber;
                object typowanieObject = null;
                typowanieObject = tabela.Rows[rowNumber][KolumnTypName()];

                float wymaganaWysokosc = 0;
                // The row is measured first and drawn only if the space left down to the bottom of
                // the print area can hold it.
                PrintTestRow(rowNumber, false, ref wymaganaWysokosc);


                if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                {
                    rowNumber = PrintTestRow(rowNumber, true, ref wymaganaWysokosc);
                    PrintInstruction.CursorY += wymaganaWysokosc;
                    // After the summary row, the columns just drawn are removed from both the
                    // table and the list. TAB_1 is skipped without counting, non-printed columns
                    // are skipped and counted, and a removal leaves i unchanged because the next
                    // column moves into that index. For example, with TAB_1 at 0 and
                    // columnValueNumberOnPage 5, columns 1 to 4 are removed in four counted
                    // iterations, which are exactly those drawn beside TAB_1.
                    if (rowNumber == tabela.Rows.Count - 1)
                    {
                        int i = 0;
                        int rotate = 0;
                        while (true)
                        {
                            if (listaKolumn.Count > 1 && i < listaKolumn.Count)
                            {
                                if (i == numberColumnOfLp)
                                {
                                    i++;
                                    continue;
                                }
                                if (listaKolumn[i].print == false)
                                {
                                    i++;
                                }
                                else
                                {
                                    tabela.Columns.Remove(listaKolumn[i].columnName);
                                    listaKolumn.RemoveAt(i);
                                }
                            }
                            rotate++;
                            if (i >= listaKolumn.Count || rotate >= columnValueNumberOnPage -1)
                            {
                                break;
                            }
                        }
                        // When only TAB_1 and non-printed columns are left, every data column has
                        // been printed.
                        if (listaKolumn.Count <= 1 || !HasPrintedColumn())
                        {
                            return true;
                        }
                        // Setting rowNumber to -1 makes it 0 after the loop increment, so the
                        // remaining columns are printed again from the first row after
                        // PrintHeaderColumn; a false result from that call ends this one with
                        // false.
                        rowNumber = -1;
                        if (!PrintHeaderColumn())
                        {

                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }

            // Reached when startRow is already past the last row on entry; it marks every row as
            // done.
            startRow = tabela.Rows.Count;

            return true;
        }
        /// <summary>
        /// True while any column other than TAB_1 is still flagged for printing.
        /// </summary>
        private bool HasPrintedColumn()
        {
            for (int k = 0; k < listaKolumn.Count; k++)
            {
                if (k != numberColumnOfLp && listaKolumn[k].print)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// With print false, resets wymaganaWysokosc and raises it to the tallest printed cell,
        /// measured at its printedWith. With print true, draws the cells at that height from the
        /// left edge in the row's colours, stopping at the first column that would push the
        /// accumulated width past the print area and storing its index in columnValueNumberOnPage.
        /// Returns currentRow unchanged.
        /// </summary>
        protected override int PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
            {
                wymaganaWysokosc = 0;
            }

            float moveX = PrintInstruction.obszarZadruku.X;
            float accWidth = 0;
            Color textColor = Color.Empty;
            Color backgroundColor = Color.Empty;

            int rowNumber = currentRow;
            if (print == true)
            {
                SetColorForRow(rowNumber, out textColor, out backgroundColor);
            }

            for (int i = 0; i < listaKolumn.Count; i++)
            {
                DastawcyDanych.Protocol.ColumnSetup column = listaKolumn[i];
                if (column.print)
                {

                    StringFormat colFormat;
                    string cellValue = FormatowanieKomorki(rowNumber, column, out colFormat);


                    if (print)
                    {
                        SizeF wymagane = new SizeF(listaKolumn[i].printedWith, wymaganaWysokosc);
                        if (accWidth + wymagane.Width > PrintInstruction.obszarZadruku.Width)
                        {
                            columnValueNumberOnPage = i;
                            break;
                        }
                        PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                        parameter.font = styleTabeli.CzcionkaPomiarow;
                        parameter.format = colFormat;
                        parameter.width_pix = listaKolumn[i].printedWith;
                        parameter.text = cellValue;
                        parameter.color = textColor;
                        parameter.backgroundColor = backgroundColor;


                        // The last row is the summary row appended in PrintRows; it takes the
                        // title font and colours, and its TAB_1 cell shows "Ul".
                        if (rowNumber == tabela.Rows.Count - 1)
                        {
                            parameter.font = styleTabeli.CzcionkaTytul;
                            parameter.backgroundColor = styleTabeli.KolorTitleTlo;
                            parameter.color = styleTabeli.KolorTitleText;
                            if (listaKolumn[i].columnName == "TAB_1")
                            {
                                parameter.text = "Ul";
                            }
                        }


                        if (listaKolumn.Count <= 10 && pageNumber == 0)
                        {
                            wymagane = new SizeF(PrintInstruction.obszarZadruku.Width / listaKolumn.Count, wymaganaWysokosc);
                            parameter.width_pix = PrintInstruction.obszarZadruku.Width / listaKolumn.Count;
                            PrintInstruction.PrintLabel(moveX, PrintInstruction.CursorY,
                            parameter,
                            PrintInstruction.BorderTyp.Soft,
                            wymaganaWysokosc, backgroundColor);

                            moveX += wymagane.Width;
                            accWidth += wymagane.Width;
                        }
                        else
                        {
                            PrintInstruction.PrintLabel(moveX, PrintInstruction.CursorY, 
                                parameter, PrintInstruction.BorderTyp.Soft,
                                wymaganaWysokosc, backgroundColor);

                            moveX += wymagane.Width;
                            accWidth += wymagane.Width;
                        }
                    }
                    else
                    {
                        // Heights are always measured at printedWith, even when drawing later uses
                        // the equal share of the width.
                        SizeF wymagane = PrintInstruction.TextSize(cellValue, styleTabeli.CzcionkaPomiarow,
                            new SizeF((float)listaKolumn[i].printedWith, 0), colFormat);

                        if (wymagane.Height > wymaganaWysokosc)
                            wymaganaWysokosc = wymagane.Height;

                        accWidth += listaKolumn[i].printedWith;
                    }
                    // When the last list entry is a printed column and the loop reaches it, the
                    // whole row fit, so the column count is stored.
                    if (i == listaKolumn.Count - 1)
                    {
                        columnValueNumberOnPage = listaKolumn.Count;
                    }
                }
            }
            return rowNumber;
        }
    }
}
