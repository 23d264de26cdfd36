/*
 * Lays out and prints one measurement table for a tree element, followed by its evaluation
 * summary, on a paged print surface whose vertical position is the shared static
 * PrintInstruction.CursorY. Each printing step first runs a measuring pass with painting off,
 * compares the needed height with the space left in PrintInstruction.obszarZadruku, and paints
 * only when it fits. Otherwise it returns false and keeps its progress in startRow, so a later
 * call resumes at the row that did not fit. The measuring pass of the header also trims and widens
 * the column list and decides how many table copies sit side by side. The summary is drawn as rows
 * split into half and quarter-width cells, using the CalculateProtocol built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.badania;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;
using Foton3.Pomocnicze;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;

namespace Foton3.Wydruk.WzorceTabel
{
    /// <summary>
    /// Base table template: holds the column setup, the loaded DataTable and the calculation
    /// protocol for one element and table type. CreateWzor returns WzorTableF05 for TableF05 and
    /// this class for every other type.
    /// </summary>
    class WzorTabelBase
    {
        /// <summary>
        /// Fonts and colours for header cells, measurement cells and title cells, taken from the
        /// global print parameters in the constructor.
        /// </summary>
        protected TableStylSetting styleTabeli;
        /// <summary>
        /// Header1 style from the global print parameters, assigned in the constructor next to
        /// styleTabeli.
        /// </summary>
        protected Styl stylWstepu;

        static public PrintTextParameter summaryArea1, summaryArea2, summaryArea3;
        /// <summary>
        /// Shared height accumulator for the summary helpers. Each helper resets it to 0 on entry,
        /// so its value only means something as the return of the helper that ran last.
        /// </summary>
        private float endY1 = 0F;

        static public float area1off, area2off, area3off;

        static public PrintTextParameter TMPheader, TMPvalues;
        static public float wymaganaWysokoscTMP;

        /// <summary>
        /// Names of the special columns for this table type. SetColorForRow reads the evaluation
        /// and remarks columns from it.
        /// </summary>
        protected SpecificColumnNameClass SpecyficzneKolumny;
        protected List<string> warunkiOgolneKolumny;

        /// <summary>
        /// Identifier of the tree element whose table, custom settings and protocol are loaded.
        /// Every settings lookup in this class passes it together with typTabeli.
        /// </summary>
        protected long _TREk_1_ID;

        /// <summary>
        /// Table type that selects the column setup, the protocol subclass, the summary labels and
        /// the row banding.
        /// </summary>
        protected TableAndElements typTabeli;

        public static float xOffset = 0;

        /// <summary>
        /// Loaded lazily by PrintTable or PrintRows and then kept, so later page calls reuse the
        /// same rows and do not reload them.
        /// </summary>
        protected DataTable tabela;
        /// <summary>
        /// Index of the first row not yet printed. PrintRows sets it to the row it is trying, so
        /// after a false return it points at the row that did not fit. It equals Rows.Count once
        /// every row is printed.
        /// </summary>
        protected int startRow;
        /// <summary>
        /// Calculation object built in the constructor. It decides which columns are printed and
        /// supplies every value, requirement and grade in the summary.
        /// </summary>
        protected CalculateProtocol protocol;

        /// <summary>
        /// StringFormat shared by the header cells and by the height measurements in the summary
        /// helpers. PrintFullHeader sets it to centred, ellipsis-trimmed text on every call.
        /// </summary>
        private StringFormat format = new StringFormat();
        /// <summary>
        /// Text parameters reused by PrintHeader, PrintFinalGrade, GetRequiredValueWithSign and
        /// ManualTags. Each of them resets the font, alignment and colour before use, and each cell
        /// overwrites the text and width_pix.
        /// </summary>
        private PrintTextParameter parametry = new PrintTextParameter();
        /// <summary>
        /// Column setups in print order. LoadColumnsSetup replaces this list, clearListKolumn
        /// removes entries from it, and the width methods change printedWith in place, so the
        /// changes last for the life of this object.
        /// </summary>
        protected List<ColumnSetup> listaKolumn = new List<ColumnSetup>();

        /// <summary>
        /// Set to true once PrintHeaderColumn has painted the header.
        /// </summary>
        protected bool fullHeaderIsPrinted;
        
        
        /// <summary>
        /// Factory that picks the template by table type. Only TableF05 gets the WzorTableF05
        /// subclass, and every other value gets this base class.
        /// </summary>
        public static WzorTabelBase CreateWzor(long idPomieszczenia, TableAndElements tabela)
        {
            if (tabela == TableAndElements.TableF05) return new WzorTableF05(idPomieszczenia, tabela);
            else return new WzorTabelBase(idPomieszczenia, tabela);

        }
        /// <summary>
        /// Leaves the styles, the protocol and the special column names unassigned, and listaKolumn
        /// as an empty list. Methods that read those fields need them to be set first.
        /// </summary>
        public WzorTabelBase()
        {
            
        }
        /// <summary>
        /// LoadColumnsSetup is virtual and runs first, before styleTabeli, SpecyficzneKolumny and
        /// protocol are assigned, so an override must not read those fields.
        /// </summary>
        public WzorTabelBase(long TREk_1_ID, TableAndElements typ)
        {
            this._TREk_1_ID = TREk_1_ID;
            this.typTabeli = typ;
            LoadColumnsSetup();
            // The cast requires PrintInstruction.parametry to be a Foton3ParametryDrukuClass; any
            // other type makes the constructor throw InvalidCastException.
            styleTabeli = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.TabelaPomiarowa;
            stylWstepu = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1;
            SpecyficzneKolumny = new SpecificColumnNameClass(typ);
            // The protocol is built last because createCalculateProtocolClass reads typTabeli and
            // _TREk_1_ID, which are assigned above.
            protocol = createCalculateProtocolClass();
        }

        /// <summary>
        /// In the base class this only fits the column widths to the print area. An override that
        /// prints an introduction should still call UpdateAndRecalculateColumnWidth before the
        /// header is measured.
        /// </summary>
        public virtual void PrintWstep()
        {
            UpdateAndRecalculateColumnWidth();
        }
        /// <summary>
        /// Number of table copies placed side by side across the page. The measuring pass of
        /// PrintFullHeader sets it, and PrintTestRow prints that many consecutive rows on each
        /// printed line, so the header must be measured before any row is printed.
        /// </summary>
        private int _iloscTabel = 0;
        /// <summary>
        /// Returns true when the table is finished or skipped, and false when the header or the
        /// next row did not fit on the current page. skipped is true only when a multi-line TAB_Em
        /// value stopped the table.
        /// </summary>
        public bool PrintTable(out bool skipped)
        {
            skipped = false;
            // The table is loaded only on the first call, so a table resumed on a later page keeps
            // its rows and startRow.
            if (tabela == null) tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);

            // Before anything is drawn, any string cell in TAB_Em that contains a newline stops
            // this table. A warning naming the table and the element path is shown with OK and
            // Cancel.
            if (tabela.Columns.Contains("TAB_Em"))
            {
                foreach (DataRow row in tabela.Rows)
                {
                    if (row["TAB_Em"] is string && ((string)row["TAB_Em"]).Contains("\n"))
                    {
                        DialogResult msgResult = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(
                            String.Format(Program.interfaceLang.ReadString("frmPrintPrewiew", "multilineError", "multilineError"),
                                Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typTabeli).Replace('\n',' '),
                                Program.protokol.ObiectTree.GetFullStringPathTo(_TREk_1_ID)),
                            Program.interfaceLang.ReadString("frmPrintPrewiew", "frmPrintPrewiew", "frmPrintPrewiew"),
                            MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
                        skipped = true;
                        // Cancel sets the shared element index to int.MaxValue. OK leaves the
                        // index unchanged.
                        if (msgResult == DialogResult.Cancel) PrintInstruction.parametry.currentElementIndex = int.MaxValue;
                        // True is returned even though nothing was printed. The skipped flag is
                        // the only way to tell this case apart from a finished table.
                        return true;
                    }
                }
            }

            // The header goes first. When it does not fit, false is returned with nothing painted
            // and startRow unchanged.
            if(PrintHeaderColumn() == false) return false;
            return PrintRows();
        }

        /// <summary>
        /// Prints the column header only when rows remain. It measures with painting off, which
        /// also trims the columns and sets _iloscTabel, and then paints only if the header bottom
        /// ends strictly above obszarZadruku.Bottom.
        /// </summary>
        protected bool PrintHeaderColumn()
        {
            // When every row has already been printed, no header is drawn and the table counts as
            // done.
            if(tabela != null && startRow >= tabela.Rows.Count)return true;
            float wymaganaWysokosc = 0;
                // Reset before the measuring pass, which writes the number of side-by-side copies
                // through the out parameter.
                _iloscTabel = 0;
                PrintFullHeader(false, ref wymaganaWysokosc, out _iloscTabel);
            // CursorY has already moved down 10 during the measuring pass, so the check includes
            // that gap above the header.
            if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
            {
                // The count from the paint pass goes into temp and is not used, so _iloscTabel
                // keeps the value from the measuring pass.
                int temp;
                    PrintFullHeader(true, ref wymaganaWysokosc, out temp);
                fullHeaderIsPrinted = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes columns whose print flag is false and columns the protocol does not print. It
        /// walks backwards because RemoveAt shifts every later entry down one place. A repeated
        /// call removes nothing more unless the flags or the protocol answer change.
        /// </summary>
        protected void clearListKolumn()
        {
            for (int i = this.listaKolumn.Count - 1; i >= 0; i--)
            {
                if (listaKolumn[i].print == false)
                {
                    listaKolumn.RemoveAt(i);
                    continue;
                }
                if(protocol.isPrintedColumn(listaKolumn[i].columnName) == false)
                {
                    listaKolumn.RemoveAt(i);
                    continue;
                }
            }
        }
        /// <summary>
        /// Measures or paints one header row made of repeated sets of every column. With paint
        /// false it also trims the columns, sets iloscTabel, widens PunktPomirowy columns and
        /// raises wymaganaWysokosc to the tallest header cell. With paint true it draws each cell
        /// at that height.
        /// </summary>
        protected virtual void PrintFullHeader(bool paint, ref float wymaganaWysokosc, out int iloscTabel)
        {
            // Columns are trimmed only in the measuring pass, so the paint pass lays out exactly
            // the columns that were measured.
            if(paint == false)this.clearListKolumn(); 
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
            format.Trimming = StringTrimming.EllipsisWord;
            // CurrentX starts at the left edge of the print area and moves right by each cell
            // width, across every repeated set.
            float CurrentX = PrintInstruction.obszarZadruku.X;
            float CurrentY = PrintInstruction.CursorY;
            float printedWith = 0;
                iloscTabel = 0;
            int indexTabelli = 0;
            // A new set is started while the width left is greater than the width of the previous
            // set, which is 0 on the first pass, so at least one set is laid out. Example: area
            // from 0 to 600 with a set 250 wide gives set 1 ending at 250, then 350 left so set 2
            // ending at 500, then 100 left so it stops with 2 sets.
            while (PrintInstruction.obszarZadruku.Right - CurrentX > printedWith)
            {
                printedWith = 0;
                iloscTabel++;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    SizeF wielkosc;
                    
                    // The header text loses its trailing newlines and is measured with the header
                    // font, wrapped to the column width, with no height limit.
                    wielkosc = PrintInstruction.TextSize((listaKolumn[i]).headerText.TrimEnd('\n'), styleTabeli.CzcionkaNaglowka, new SizeF((listaKolumn[i]).printedWith, 0), format);
                    // A cell is never lower than the height already required. In the paint pass
                    // this makes every header cell as tall as the tallest one measured.
                    if (wielkosc.Height < wymaganaWysokosc) wielkosc.Height = wymaganaWysokosc;
                    // The cell is at least as wide as its column. A wider measurement pushes the
                    // following cells to the right.
                    if (wielkosc.Width < listaKolumn[i].printedWith) wielkosc.Width = listaKolumn[i].printedWith;
                    printedWith += wielkosc.Width;
                    if (paint == true)
                    {
                        PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                        parameter.font = styleTabeli.CzcionkaNaglowka;
                        parameter.format = format;
                        parameter.text = (listaKolumn[i]).headerText.TrimEnd('\n');
                        // The last column of the last set, counted with _iloscTabel from the
                        // measuring pass, is stretched to the right edge of the print area so that
                        // no gap remains.
                        if (indexTabelli == _iloscTabel-1 && i == listaKolumn.Count-1)
                        {
                            parameter.width_pix = PrintInstruction.obszarZadruku.Right - CurrentX;
                        }
                        else
                        {
                            parameter.width_pix = (listaKolumn[i]).printedWith;

                        }
                        parameter.color = styleTabeli.KolorNaglowkaText;
                        PrintInstruction.PrintLabel(CurrentX, CurrentY, parameter, BorderTyp.Normal, wielkosc.Height, styleTabeli.KolorNagowkaTlo);
                    }
                    else if (wymaganaWysokosc < wielkosc.Height) wymaganaWysokosc = wielkosc.Height;
                    CurrentX += wielkosc.Width;
                }
                indexTabelli++;
            }

            // After measuring, the width left on the right is shared out to the PunktPomirowy
            // columns.
            if (paint == false)
            {
                float temp = PrintInstruction.obszarZadruku.Right - CurrentX;
                for (int i = 0; i < listaKolumn.Count; i++)
                {

                    if ((this.listaKolumn[i]).typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        (this.listaKolumn[i]).printedWith += ((int)(Math.Floor(temp / iloscTabel))) -1;
                    }
                }
                // The measuring pass moves the cursor down 10 as a gap above the header. The
                // caller's fit check is made from this new position.
                PrintInstruction.CursorY += 10;
            }
            else
            {
                // The paint pass moves the cursor below the header row, plus 1 for the border.
                PrintInstruction.CursorY += wymaganaWysokosc+1;
            }
        }
        /// <summary>
        /// In the base class this is the full header, with the side-by-side count stored in
        /// _iloscTabel.
        /// </summary>
        protected virtual void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            this.PrintFullHeader(print, ref wymaganaWysokosc, out this._iloscTabel);
        }

        public string getDescription(DataTable data, string tag)
        {
            return "";
        }

        /// <summary>
        /// Builds four text blocks from rows 0 to index of data: descriptions with their
        /// requirement sign, and the area1, area2 and area3 values. It prints them side by side on
        /// one line and moves CursorY down by the height of the description block. Any exception is
        /// logged with the table type and element id and then thrown again.
        /// </summary>
        public bool PrintSummaryR03(DataTable data, int index, Dictionary<string, string> areas)
        {
            try
            {
                Logger.LogInfo("PrintSummaryR03 " + typTabeli.ToString() + " " + _TREk_1_ID.ToString());
                double azero;

                // A row is crossed when any of its area values equals the ComboBoxDescription_3
                // text. Crossed rows add no values to the area blocks.
                bool isCross = false;
                string top = " \n";
                string area1 = Program.interfaceLang.ReadString("tableR03Form", "area1Title", "") + "\n";
                string area2 = Program.interfaceLang.ReadString("tableR03Form", "area2Title", "") + "\n";
                string area3 = Program.interfaceLang.ReadString("tableR03Form", "area3Title", "") + "\n";
                bool old = false;
                // If the ImportedOld setting is missing or does not parse, old stays false and
                // area3 is kept.
                bool.TryParse(Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ImportedOld"), out old);
                float area3width;

                // The bound is inclusive, so index must be less than data.Rows.Count. For each
                // row, areas must hold the keys "area1"+REQ_TAGNAME and "area2"+REQ_TAGNAME, or
                // the lookup throws. The area3 key is optional.
                for (int i = 0; i <= index; i++)
                {
                    isCross = false;
                    // A separator newline is added only when more than two characters follow the
                    // last newline. The initial " \n" gets none, and a crossed row that added
                    // nothing leaves no blank line. Example: after "Em > 300" the next row starts
                    // on a new line.
                    if (top.Length > 0 && top.LastIndexOf('\n') < top.Length - 3) top += "\n";

                    // REQ_SIGN is parsed with int.Parse, so a non-numeric value throws and ends up
                    // in the catch below. Codes 1 to 4 print >, ≥, < and ≤. Any other code prints
                    // ==.
                    switch (int.Parse(data.Rows[i]["REQ_SIGN"].ToString()))
                    {
                        case 1:
                            // For sign 1 the description is appended before the crossed check, so
                            // it appears in top even when the row's values are left out.
                            top += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " > " + data.Rows[i]["REQ_VALUE"].ToString();
                            if (areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) ||
                                areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) ||
                                (areas.ContainsKey("area3"+data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3"+data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                                isCross = true;
                            break;
                        case 2:
                            if (areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) ||
                                areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))||
                                (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                                isCross = true;
                            else top += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + data.Rows[i]["REQ_VALUE"].ToString();
                            break;
                        case 3:
                            if (areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) ||
                                areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))||
                                (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                                isCross = true;
                            else top += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " < " + data.Rows[i]["REQ_VALUE"].ToString();
                            break;
                        case 4:
                            if (areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) ||
                                areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))||
                                (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                                isCross = true;
                            else top += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≤ " + data.Rows[i]["REQ_VALUE"].ToString();
                            break;
                        default:
                            if (areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) ||
                                areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))||
                                (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                                isCross = true;
                            else top += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " == " + data.Rows[i]["REQ_VALUE"].ToString();
                            break;
                    }
                    // The value lines are appended in the same row order as the description lines,
                    // so the blocks line up only while crossed rows are left out of all of them
                    // together.
                    if (!isCross)
                    {
                        // A value that parses as a double under the current culture is printed
                        // again through double.ToString, which drops trailing zeros. Example:
                        // "300.0" parses and prints as "300" under a culture that uses '.' as the
                        // decimal separator. Text that does not parse is copied as it stands.
                        if (double.TryParse(areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()], out azero))
                            area1 += azero + "\n";                        
                        else 
                            area1 += areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()] + "\n";

                        if (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()))
                        {
                            if (double.TryParse(areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()], out azero))
                                area3 += azero + "\n";
                            else
                                area3 += areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()] + "\n";
                        }

                        if (double.TryParse(areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()], out azero))
                            area2 += azero + "\n";
                        else
                            area2 += areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()] + "\n"; 
                    }
                }

                // The overall evaluation text goes at the end of area1, after area1's own
                // evaluation line.
                string evaluate = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_Evaluate");

                // The stored evaluation values carry their key and a semicolon as a prefix, which
                // Replace removes before printing.
                area1 += (Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "area1ROW_Evaluate")).Replace("area1ROW_Evaluate;", "") + "\n";
                area2 += (Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "area2ROW_Evaluate")).Replace("area2ROW_Evaluate;", "") + "\n";

                // Tables imported in the old format get no third block. area3 always starts with
                // its title, so it is empty below only in this case.
                if (old)
                {
                    area3 = string.Empty;
                }
                if (!String.IsNullOrEmpty(area3))
                {
                    // Any exception while reading the area3 evaluation is ignored, and area3 is
                    // printed without that line.
                    try
                    {
                        area3 += (Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "area3ROW_Evaluate")).Replace("area3ROW_Evaluate;", "") + "\n";
                    }
                    catch
                    {
                    }
                }
                
                area3width = 0F;
                top += "\n" + Program.interfaceLang.ReadString("RaportLang", "AreasEval", "") + "\n" + Program.interfaceLang.ReadString("RaportLang", "Evaluate", "");
                area1 += evaluate;

                // The description block takes half of the print area width, cut to whole pixels.
                double width = PrintInstruction.PercentObszarZadrukuWidth(100F) / 2;

                int area1width = (int)width;
              

                float SSY = PrintInstruction.obszarZadruku.X;
                PrintInstruction.PrintTextParameter s = new PrintInstruction.PrintTextParameter();
                s.font = styleTabeli.CzcionkaPomiarow;
                s.format = System.Drawing.StringFormat.GenericDefault;


                float area1height = 0;
                // The height of all four blocks comes from the description text alone, measured
                // with the default Label font rather than the table font.
                GetTextHeight(top, false, out area1height);

                s.width_pix = area1width;
                s.text = top;
                //description
                s.color = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.PrintLabel(SSY, PrintInstruction.CursorY, s, BorderTyp.Empty, area1height, styleTabeli.KolorPomiarowTloOK);

                SizeF area1Warstwa = new SizeF((float)area1width, area1height);






                System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                format.Alignment = StringAlignment.Center;
                //values
                float area2XPos = SSY + (area1Warstwa.Width - 60);

                PrintInstruction.PrintTextParameter x = new PrintInstruction.PrintTextParameter();
                x.font = styleTabeli.CzcionkaPomiarow;
                x.format = format;

                // area3width holds the width of the first area block here.
                GetTextWidth(area1, out area3width);
                x.width_pix =  area3width;
                x.text = area1;
                x.color = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.PrintLabel(area2XPos, PrintInstruction.CursorY, x, BorderTyp.Empty, area1height, styleTabeli.KolorPomiarowTloOK);
                SizeF areaSecond = new SizeF(area3width, area1height);



                // Each block starts where the previous one ends, so the x positions chain from
                // left to right.
                float area3XPos = area2XPos + areaSecond.Width;

                GetTextWidth(area2, out area3width);
                // Taking away 50 cancels the padding GetTextWidth adds, so the second value block
                // is exactly as wide as its measured text. Example: text 120 wide gives 170, then
                // 120.
                area3width -= 50;
                x.width_pix = area3width;

                x.text = area2;
                PrintInstruction.PrintLabel(area3XPos, PrintInstruction.CursorY, x, BorderTyp.Empty, area1height, styleTabeli.KolorPomiarowTloOK);
                SizeF areaThird = new SizeF(area3width, area1height);


                float resultXPos = area3XPos + areaThird.Width;
                GetTextWidth(area3, out area3width);
                // The last block keeps the 50-pixel padding from GetTextWidth.
                x.width_pix = area3width;

                x.text = area3;
                PrintInstruction.PrintLabel(resultXPos, PrintInstruction.CursorY, x, BorderTyp.Empty, area1height, styleTabeli.KolorPomiarowTloOK);


                // All blocks share the same height, so one step moves the cursor below the whole
                // summary.
                PrintInstruction.CursorY += area1height;

                return true;

            }
            catch (Exception e)
            {
                Logger.WriteError("typTabeli: " + typTabeli.ToString() + "\n TREE_ID:" + _TREk_1_ID.ToString() + "\nError\n" + e.Message + "\n" + e.Source, true);
                throw (e);
            }
        }

        public string[] restValues(int area)
        {
            string[] values = new string[] { "", "" };
            switch (area)
            {
                case 1:
                    break;
                default:
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }
            return values;
        }

        /// <summary>
        /// Returns a label and value pair for extra summary lines: values[0] holds
        /// newline-separated labels and values[1] the matching values. The argument only chooses
        /// the case, while the settings are always read for this object's typTabeli and _TREk_1_ID.
        /// Types with no case get two empty strings.
        /// </summary>
        public string[] restValues(TableAndElements tabela)
        {
            string[] values = new string[] { "", "" };
            switch (tabela)
            {
                default:
                    {
                        break;
                    }
                case TableAndElements.TableF01:
                case TableAndElements.TableF03a:
                case TableAndElements.TableF03b:
                case TableAndElements.TableF03c:
                {
                    string text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "maintenanceCoefficient");
                    // The maintenance coefficient is added whenever the setting is not null, even
                    // if it is an empty string.
                    if (text != null)
                    {
                        values[0] += (Program.Lang.ReadString("maintenanceCoefficient", "printWsp", "") + "\n");
                        values[1] += (text + "\n");
                    }
                    text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_LumOpr");
                    // text?.Equals(...) is null when text is null, so "!= false" breaks both when
                    // the setting is missing and when it equals the ComboBoxDescription_3 text.
                    // Only other values reach the lines below.
                    if (text?.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) != false) break;
                    values[0] += (Program.Lang.ReadString("TableR01SumUpTop", "ROW_LumOpr", "Luminancja oprawy") + "\n");
                    values[1] += (text + "\n");
                    break;
                }
                case TableAndElements.TableF02:
                {
                    string text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_WorkingTime");
                    if (text?.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) != false) break;
                    values[0] += (Program.Lang.ReadString("TableR02SumUpTop", "ROW_WorkingTime", "Czas działania > 1 godziny ") + "\n");
                    values[1] += (text + "\n");
                    break;
                }
                case TableAndElements.TableF05b:
                case TableAndElements.TableF05c:
                {
                    string text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_fTIincrease");
                    // "== false" is the opposite test from the break conditions: the block runs
                    // only for a non-null value that differs from the ComboBoxDescription_3 text,
                    // and processing then goes on to ROW_Ra.
                    if (text?.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) == false)
                    {
                        values[0] += (Program.Lang.ReadString("TableR05bSumUpTop", "ROW_fTIincrease", "fTi") + "\n");
                        values[1] += (text + "\n");
                    }

                    text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_Ra");
                    if (text?.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) != false) break;
                    values[0] += (Program.Lang.ReadString("TableR05bSumUpTop", "ROW_Ra", "Ra") + "\n");
                    values[1] += (text + "\n");
                    break;
                }
                case TableAndElements.TableF02b:
                case TableAndElements.TableF02c:
                case TableAndElements.TableF02d:
                case TableAndElements.TableF02e:
                {
                    string text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_WorkingTime");
                    // ROW_WorkingTime is optional here and does not end the case. ROW_LumOpr below
                    // uses the break form because it is the last entry.
                    if (text?.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) == false)
                    {
                        values[0] += (Program.Lang.ReadString("TableR02SumUpTop", "ROW_WorkingTime", "Czas działania > 1 godziny ") + "\n");
                        values[1] += (text + "\n");
                    }
                    text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_LumOpr");
                    if (text?.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) != false) break;
                    values[0] += (Program.Lang.ReadString("TableR02bSumUpTop", "ROW_LumOpr", "Luminancja oprawy") + "\n");
                    values[1] += (text + "\n");
                    break;
                }
                case TableAndElements.TableF05f:
                case TableAndElements.TableF05g:
                case TableAndElements.TableF05h:
                {
                    string text = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_Ra");
                    if (text?.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")) == false)
                    {
                        values[0] += (Program.Lang.ReadString("TableR05fSumUpTop", "ROW_Ra", "Ra") + "\n");
                        values[1] += (text + "\n");
                    }
                    break;
                }
            }

            return values;
        }

        public static bool SummaryPrinted = true;
        /// <summary>
        /// Prints the summary of the stored object, if any, and clears the reference whether or not
        /// that summary fitted. A second call then returns true without printing anything. With no
        /// stored object it returns true.
        /// </summary>
        public static bool PrintPrevSummary()
        {
            if (_prevObject != null)
            {
                bool ret = _prevObject.PrintSummary();
                _prevObject = null;
                return ret;
            }
            return true;
        }
        private static TableAndElements _prevTable;
        private static long _prev_tre_id;
        /// <summary>
        /// Template whose summary is waiting to be printed by PrintPrevSummary.
        /// </summary>
        public static WzorTabelBase _prevObject = null;
        private string Recalculate(TableAndElements type, DataRow row, string sign)
        {
            double value;
            double.TryParse(row["REQ_Value"].ToString(), out value);

            if (type == TableAndElements.TableF03a && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                value = value + 0;
            }
            else if (type == TableAndElements.TableF03b && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                
                if (value >= 0.4)
                {
                    value = 0.4;
                }
                else
                {
                    value = value + 0;
                }
            }
            else if (type == TableAndElements.TableF03c && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                value = 0.1;
            }
            else if(type == TableAndElements.TableF01 && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                

                value = value + 0;

            }

            return row["REQ_DESCRIPTION"].ToString() + " " + sign + " " + value.ToString();
        }




        /// <summary>
        /// A 10-pixel gap is added before the summary. The gap stays even when the template does
        /// not fit and returns false.
        /// </summary>
        public bool PrintSummary()
        {
            PrintInstruction.CursorY += 10;

            return PrintSummaryTemplate();
        }
        
        /// <summary>
        /// Builds the protocol subclass for typTabeli from the element's saved settings. The norm
        /// pattern is "ModEnabled" when the selected norm's IsModEnabled field is "1". When no norm
        /// data comes back, the null-conditional chain yields null, which is not "1", so "default"
        /// is used.
        /// </summary>
        public CalculateProtocol createCalculateProtocolClass()
        {
            basicSettingsAllClasses settingsTempClass = basicSettingsAllClasses.LoadFromProtocolCreateTable(typTabeli, _TREk_1_ID);
            string normPatternToUse = settingsTempClass.ControlNormBasicSettingsPattern();
            string _selectedNormAsId = settingsTempClass.getSettingValue("SettingsNormId", "", normPatternToUse);

            // The whole chain, including ToString, is skipped when the norm data is null, so a
            // missing norm gives "default" and does not throw.
            bool modEnabled = Program.protokol.norms.NormsData_GetSingleNormData(_selectedNormAsId)?["IsModEnabled"].ToString() == "1";
            switch (typTabeli)
            {
                case TableAndElements.TableF06b:
                    return new CalculateF06bProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF05c:
                    return new CalculateF05cProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF05:
                    return new CalculateF05Protocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF05b:
                    return new CalculateF05bProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF05f:
                    return new CalculateF05fProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF05g:
                    return new CalculateF05gProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF05h:
                    return new CalculateF05hProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF08:
                    return new CalculateF08Protocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF06a:
                    return new CalculateF06aProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF06:
                    return new CalculateF06Protocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF09d:
                    return new CalculateF09dProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF09a:
                    return new CalculateF09aProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF09e:
                    return new CalculateF09eProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF09b:
                // Types that share one protocol class also pass typTabeli, so the class can tell
                // its variants apart, for example the GOR and ENE variants below.
                case TableAndElements.TableF09c:
                    return new CalculateF09Protocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern(), typTabeli) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF02e:
                    return new CalculateF02eProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF02d:
                    return new CalculateF02dProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF02c:
                    return new CalculateF02cProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF02b:
                    return new CalculateF02bProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF02:
                    return new CalculateF02Protocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF04b:
                case TableAndElements.TableF04bENE:
                case TableAndElements.TableF04bGOR:
                    return new CalculateF04bProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern(), typTabeli) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF04a:
                case TableAndElements.TableF04aENE:
                case TableAndElements.TableF04aGOR:
                    return new CalculateF04aProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern(), typTabeli) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF03c:
                case TableAndElements.TableF03cGOR:
                case TableAndElements.TableF03cENE:
                    return new CalculateF03cProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern(), typTabeli) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF03b:
                case TableAndElements.TableF03bGOR:
                case TableAndElements.TableF03bENE:
                    return new CalculateF03bProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern(), typTabeli) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF03a:
                case TableAndElements.TableF03aGOR:
                case TableAndElements.TableF03aENE:
                    return new CalculateF03aProtocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern(), typTabeli) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF01:
                case TableAndElements.TableF01GOR:
                case TableAndElements.TableF01ENE:
                    return new CalculateF01Protocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern(), typTabeli) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                case TableAndElements.TableF07:
                    return new CalculateF07Protocol(_TREk_1_ID, settingsTempClass.ControlNormBasicSettingsPattern()) { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
                // Every other type gets the generic CalculateProtocol, with typTabeli and an empty
                // final argument.
                default:
                    return new CalculateProtocol(_TREk_1_ID, typTabeli, settingsTempClass.ControlNormBasicSettingsPattern(), "") { normPatternToUse = modEnabled ? "ModEnabled" : "default" };
            }
        }
        /// <summary>
        /// Prints rows from startRow onward, one printed line at a time. Each line covers
        /// _iloscTabel consecutive rows side by side. Returns false as soon as a line is taller
        /// than the space left, leaving startRow at that line's first row for the next page.
        /// </summary>
        protected virtual bool PrintRows()
        {
            if (tabela == null) tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);
            for (int i = startRow; i < tabela.Rows.Count; i++)
            {
                // startRow is updated before the fit check, so a false return resumes at exactly
                // this row.
                startRow = i;

                float wymaganaWysokosc = 0;
                // The measuring pass finds the tallest cell among all rows placed on this line,
                // including rows past the end, which measure as empty.
                this.PrintTestRow(i, false, ref wymaganaWysokosc);
                // A line whose height equals the space left still fits, because only a strictly
                // smaller space stops printing.
                if ((PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY) < wymaganaWysokosc)
                {
                    return false;
                }
                else
                {
                    // The paint pass returns the index of the last row it used, and the loop's i++
                    // then moves past it. Example: with 2 copies and i = 4, rows 4 and 5 are
                    // printed, 5 is returned and the next line starts at 6.
                    i = this.PrintTestRow(i, true, ref wymaganaWysokosc);
                    PrintInstruction.CursorY += wymaganaWysokosc;
                }
            }
            // Marks the table as finished, so PrintHeaderColumn skips the header on any later
            // call.
            this.startRow = tabela.Rows.Count;
            return true;
        }

        /// <summary>
        /// Returns the display text of one cell together with a new StringFormat whose horizontal
        /// alignment depends on the kind of value. Rows past the end give an empty cell, so a
        /// partly filled last line can still be measured and printed.
        /// </summary>
        protected string FormatowanieKomorki(int row, ColumnSetup kolumna,out StringFormat format)
        {

            if (row >= tabela.Rows.Count)
            {
                format = new StringFormat();
                return "";
            }
            object wartosc = tabela.Rows[row][kolumna.columnName];
            string komorka;

            format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.Word;

            // DBNull prints as an empty, left-aligned cell.
            if(wartosc is DBNull)
            {
                komorka = wartosc.ToString();
                format.Alignment = StringAlignment.Near;
            }
            else
            {
                                
                if(kolumna.typ == ColumnSetup.EnumTypKolumny.ComboBox)
                {
                    // ComboBox columns store a key, which is turned into its display text through
                    // the column's data source and centred.
                    komorka = Program.protokol.TableAndProtocolElements.GetValueForComboBoxColumn(kolumna.dataSource, wartosc.ToString());
                    format.Alignment = StringAlignment.Center;
                }
                else
                {
                    decimal decWartosc;
                    // Any value that parses as a decimal under the current culture is treated as a
                    // number. It is converted from the base unit to the column's prefix, formatted
                    // with the column's round format string and right-aligned. Example: 12.3456
                    // after conversion with round "0.00" prints 12.35.
                    if (decimal.TryParse(wartosc.ToString(), out decWartosc))
                    {
                        decWartosc = BraroraUnit.ConvertFromTo(decWartosc, EnumPrefix.NaN, (kolumna).prefix);
                        komorka = decWartosc.ToString((kolumna).round);
                        format.Alignment = StringAlignment.Far;
                    }
                    else
                    {
                        // Text that does not parse as a number is printed as it stands,
                        // left-aligned.
                        komorka = wartosc.ToString();
                        format.Alignment = StringAlignment.Near;
                    }
                }
            }

            return komorka;
        }
        /// <summary>
        /// Chooses row colours by priority. An evaluation equal to the string "2" gives the NOK
        /// colours, otherwise a non-empty remarks string gives the warning colours, and otherwise
        /// the OK text colour is used with the banded background. A table with no evaluation column
        /// counts as "0".
        /// </summary>
        protected void SetColorForRow(int currentRow, out Color textColor, out Color backgroundColor)
        {
            object oOcena;
            if (SpecyficzneKolumny.ColumnOcena == null)
            {
                oOcena = "0";
            }
            else
            {
                oOcena = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnOcena];
            }
            // The remarks column is always read, so ColumnUwagi must name a column of tabela.
            object oUwagi = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnUwagi];

            // Only the string "2" marks a failed row; a numeric 2 stored as another type does not
            // match.
            if (oOcena is string && (((string)oOcena) == "2"))
            {
                textColor = styleTabeli.KolorPomiarowTextNOK;
                backgroundColor = styleTabeli.KolorPomiarowTloNOK;
            }
            else if((oUwagi is string ) &&(((string)oUwagi).Length > 0))
            {
                textColor = styleTabeli.KolorPomiarowTextWorning;
                backgroundColor = styleTabeli.KolorPomiarowTloWorning;
            }  
            else
            {
                textColor = styleTabeli.KolorPomiarowTextOK;
                SetColorForSecondRow(currentRow, null, out backgroundColor);
            }
        }

        /// <summary>
        /// Chooses the banded background for a row. Black-and-white mode always gives white.
        /// TableF02 uses (row % 4) - 1, so rows 0 to 3 give -1, 0, 1 and 2, and only the third row
        /// of every four is shaded. Every other table shades the odd rows.
        /// </summary>
        public void SetColorForSecondRow(int currentRow, frmPrintOptions _printBlackWhiteOptions, out Color backgroundColor)
        {
            int rowMod = currentRow % 2;

            if (((Foton3ParametryDrukuClass)PrintInstruction.parametry).blackWhiteMode)
            {
                backgroundColor = Color.White;
                return;
            }
            else if (typTabeli == TableAndElements.TableF02)
            {
                rowMod = (currentRow % 4) - 1;
                ChoosenRowToColor(rowMod, out backgroundColor);
                return;
            }
            else
            {
                ChoosenRowToColor(rowMod, out backgroundColor);
                return;
            }
        }

        /// <summary>
        /// Only the value 1 gives the fixed ARGB colour; every other value, including negative
        /// ones, gives white.
        /// </summary>
        public void ChoosenRowToColor(int colorSwitch, out Color backgroundColor)
        {

            if (colorSwitch == 1)
            {
                backgroundColor = Color.FromArgb(233, 236, 237);
            }
            else
            {
                backgroundColor = Color.White;
            }
        }
        /// <summary>
        /// Measures or paints one printed line that holds _iloscTabel consecutive rows, starting at
        /// currentRow, with each copy using the full column list. With print false it sets
        /// wymaganaWysokosc to the tallest cell on the line. With print true it draws every cell at
        /// that height. It returns the index of the last row on the line.
        /// </summary>
        protected virtual int PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            // Only the measuring pass resets the height. The paint pass must get the height the
            // measuring pass found.
            if (print == false) wymaganaWysokosc = 0;
            float CurrentX = PrintInstruction.obszarZadruku.X;
            float printedWith = 0;


            Color backgroundColor = Color.Empty;
            Color textColor = Color.Empty;
               

            int jakiWiersz = currentRow;
            // Colours are chosen once, from the first row of the line, and used for every copy on
            // that line.
            if (print)
                SetColorForRow(jakiWiersz, out textColor, out backgroundColor);

            // Each pass of this outer loop lays out the next row of the table to the right of the
            // previous one.
            for (int tableCol = 0; tableCol < _iloscTabel; tableCol++)//MULTIPLE
            {
                for (int colNo = 0; colNo < listaKolumn.Count; colNo++)//COLUMNS
                {
                    SizeF wielkosc;
                    ColumnSetup header = listaKolumn[colNo];
                    if (header.print == false) continue;

                    StringFormat format;


                    string komorka = FormatowanieKomorki(jakiWiersz, header,out format);

                    if (print)
                    {
                        wielkosc = new SizeF(this.listaKolumn[colNo].printedWith, wymaganaWysokosc);


                        PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                        parameter.font = styleTabeli.CzcionkaPomiarow;
                        parameter.format = format;

                       

                        // The last cell of the last copy is stretched to the right edge of the
                        // print area, as in the header, so the columns line up.
                        if (tableCol == (_iloscTabel-1) &&(colNo == listaKolumn.Count-1))
                        {
                            parameter.width_pix = PrintInstruction.obszarZadruku.Right - CurrentX;
                        }
                        else
                        {
                            parameter.width_pix = this.listaKolumn[colNo].printedWith;
                        }
                        
                        parameter.text = komorka;
                        parameter.color = textColor;
                        // Each cell is drawn at the shared line height, so cells of different
                        // heights on one line end up level.
                        PrintInstruction.PrintLabel(CurrentX, PrintInstruction.CursorY, parameter, BorderTyp.Soft, wymaganaWysokosc, backgroundColor);

                        CurrentX += wielkosc.Width;
                        printedWith += wielkosc.Width;
                    }
                    else
                    {
                        // The measured height uses the cell text wrapped to the column width. The
                        // width always counts as the column width.
                        wielkosc = PrintInstruction.TextSize(komorka, styleTabeli.CzcionkaPomiarow, new SizeF(this.listaKolumn[colNo].printedWith, 0), format);
                        if (wielkosc.Height > wymaganaWysokosc) wymaganaWysokosc = wielkosc.Height;
                        printedWith += this.listaKolumn[colNo].printedWith;
                    }
                }
                // Moves to the next row for the next copy. When _iloscTabel is 1 this gives a
                // return value equal to currentRow.
                jakiWiersz++;
            }
            return jakiWiersz-1;
        }
        /// <summary>
        /// Measures unwrapped text height through the preferred size of a temporary Label with the
        /// default control font. The label is disposed right away.
        /// </summary>
        private void GetTextHeight(string tekst, bool print, out float wymaganaWysokosc)
        {
            System.Windows.Forms.Label testLabel = new System.Windows.Forms.Label();
            testLabel.Text = tekst;
            wymaganaWysokosc = testLabel.GetPreferredSize(new System.Drawing.Size()).Height;
            testLabel.Dispose();
        }
        /// <summary>
        /// Measures the text with Arial 8 regular and adds 50 pixels of padding, which
        /// PrintSummaryR03 takes away again for its middle block.
        /// </summary>
        private void GetTextWidth(string tekst, out float wymaganaSzerokosc)
        {
            wymaganaSzerokosc = 50 + TextRenderer.MeasureText(tekst, new Font("Arial", 8f, FontStyle.Regular)).Width;

        }
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (print == false) wymaganaWysokosc = 0;
            string tekst = "";
            if (tabela.Columns.Contains(SpecyficzneKolumny.ColumnSymbol))
            {
                tekst = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnSymbol].ToString();
            }

            if (String.IsNullOrEmpty(tekst) == false) tekst = "\n" + tekst;

            tekst = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnTitleText].ToString() + tekst;


            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            format.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF wielkosc = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);
                PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                parameter.font = styleTabeli.CzcionkaTytul;
                parameter.format = format;
                parameter.width_pix = wielkosc.Width;
                parameter.text = tekst;
                parameter.color = styleTabeli.KolorTitleText;
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parameter, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorTitleTlo);



                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                if (currentRow == tabela.Rows.Count - 1)
                {
                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Normal);
                }
            }
            else
            {
                SizeF wielkosc = PrintInstruction.TextSize(tekst, styleTabeli.CzcionkaTytul, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format);
                wymaganaWysokosc = wielkosc.Height;
            }
        }

        /// <summary>
        /// Sum of printedWith over the columns whose print flag is set, giving the width of one
        /// copy of the table.
        /// </summary>
        public float TableWidth
        {
            get
            {
                float printedWith = 0;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if ((listaKolumn[i]).print)
                        printedWith += (listaKolumn[i]).printedWith;
                }
                return printedWith;
            }
        }

        /// <summary>
        /// Returns the x offset, from the table's left edge, of the index-th printed column,
        /// counting from 1. Example: printed widths 40, 60 and 80 give 0 for index 1, 40 for index
        /// 2 and 100 for index 3. Index 0 also gives 0, and an index past the end gives the full
        /// width.
        /// </summary>
        protected float GetXPositionColumn(int index)
        {
            float printedWith = 0;
            int ile = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if ((listaKolumn[i]).print)
                {
                    ile++;
                    if (ile >= index) return printedWith;
                    printedWith += (listaKolumn[i]).printedWith;
                }
            }
            return printedWith;
        }

        /// <summary>
        /// Replaces the list from the initializer with the options stored for this table type. It
        /// runs from the constructor, before the styles and the protocol exist.
        /// </summary>
        protected virtual void LoadColumnsSetup()
        {
            listaKolumn = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(typTabeli);
        }

        /// <summary>
        /// Makes TableWidth match the print area width. A narrower table gives the whole gap to the
        /// first PunktPomirowy column, or stays as it is if there is none. A wider table is scaled
        /// down in proportion, and the rounding difference then goes to the first PunktPomirowy
        /// column.
        /// </summary>
        protected void UpdateAndRecalculateColumnWidth()
        {
            // Exact float comparison: nothing changes only when the widths are equal.
            if (TableWidth != PrintInstruction.obszarZadruku.Width)
            {
                if (TableWidth < PrintInstruction.obszarZadruku.Width)
                {
                    for (int i = 0; i < listaKolumn.Count; i++)
                    {
                        if (((listaKolumn[i]).typ == ColumnSetup.EnumTypKolumny.PunktPomirowy))
                        {
                            (listaKolumn[i]).printedWith += Convert.ToInt32((PrintInstruction.obszarZadruku.Width - TableWidth));
                            return;
                        }
                    }
                    return; //if not for typ PunktPomiarowy
                }


                // Example: an area 600 wide with columns 300 and 500 gives a factor of 0.75, so
                // 225 and 375, which add up to 600 exactly.
                float wspolczynik = PrintInstruction.obszarZadruku.Width / TableWidth;
                for (int i = 0; i < listaKolumn.Count; i++)
                {

                    (this.listaKolumn[i]).printedWith = Convert.ToInt32((this.listaKolumn[i]).printedWith * wspolczynik);
                }


                // Rounding to whole pixels can leave the total off by a few pixels. Example: three
                // 100-pixel columns in a 200-pixel area become 67 each, 201 in all, so the first
                // PunktPomirowy column loses 1 pixel.
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (((listaKolumn[i]).typ == ColumnSetup.EnumTypKolumny.PunktPomirowy))
                    {
                        (listaKolumn[i]).printedWith += Convert.ToInt32((PrintInstruction.obszarZadruku.Width - TableWidth));
                        return;
                    }
                }


            }
        }


        /// <summary>
        /// Header of the summary: a half-width value label followed by two quarter-width cells for
        /// the requirement and the result. In the paint pass CursorY is set from the last cell. It
        /// returns endY1, which in the paint pass comes from the requirement cell and in the
        /// measuring pass is the height of the first label.
        /// </summary>
        private float PrintHeader(bool paint)
        {
            parametry.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            parametry.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            parametry.format.LineAlignment = StringAlignment.Center;
            parametry.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;

            // The summary grid uses two quarter-width columns to the right of the half-width label
            // column.
            float area2Zone = PrintInstruction.obszarZadruku.Width / 4;

            endY1 = 0F;



            parametry.text = "Wartość";
            if (paint)
            {
                parametry.width_pix = PrintInstruction.obszarZadruku.Width / 2;
                endY1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0);

                parametry.text = "Wymagane";
                parametry.width_pix = PrintInstruction.obszarZadruku.Width / 4;
                endY1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (PrintInstruction.obszarZadruku.Width / 2), PrintInstruction.CursorY, parametry, BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0);

                parametry.text = "Wynik";
                parametry.width_pix = PrintInstruction.obszarZadruku.Width / 4;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (PrintInstruction.obszarZadruku.Width / 2) + area2Zone, PrintInstruction.CursorY, parametry, BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);
            }
            else
                endY1 += PrintInstruction.TextSize(parametry.text, parametry.font, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Height;


            return endY1;
        }


        /// <summary>
        /// Grade row of the summary: a half-width label followed by a half-width cell with the
        /// translated overall grade, Index1 when overallEvaluate is true and Index2 otherwise. It
        /// does not move CursorY. It returns the bottom of the grade cell, or the label height when
        /// measuring.
        /// </summary>
        private float PrintFinalGrade(bool paint)
        {
            parametry.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
            parametry.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            parametry.format.LineAlignment = StringAlignment.Center;
            parametry.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;

            endY1 = 0F;



            parametry.text = "Ocena końcowa";
            if (paint)
            {
                parametry.width_pix = PrintInstruction.obszarZadruku.Width / 2;
                endY1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0);

                parametry.text = Program.Lang.ReadString("EvaluateControl", protocol.overallEvaluate()?"Index1":"Index2", "EVALUATE");
                parametry.width_pix = PrintInstruction.obszarZadruku.Width / 2;
                endY1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (PrintInstruction.obszarZadruku.Width / 2), PrintInstruction.CursorY, parametry, BorderTyp.Normal, ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0);
            }
            else
                endY1 += PrintInstruction.TextSize(parametry.text, parametry.font, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Height;


            return endY1;
        }

        /// <summary>
        /// Prints the whole evaluation summary, or nothing. Its four parts are measured with
        /// painting off and painted only when their total height is less than obszarZadruku.Height
        /// minus CursorY. Returns false when nothing was printed.
        /// </summary>
        public bool PrintSummaryTemplate()
        {

            // The manual tag list is copied once, so the measuring and painting passes use the
            // same tags.
            List<string> _manualTags = new List<string>(protocol.ManualTags());
            float wymagyanaWysokosc = 0;
            wymagyanaWysokosc += PrintHeader(false);
            wymagyanaWysokosc += PrintRequiredTags(protocol, false, _manualTags);
            wymagyanaWysokosc += ManualTags(protocol, _manualTags, false);
            wymagyanaWysokosc += PrintFinalGrade(false);

            if ((PrintInstruction.obszarZadruku.Height - PrintInstruction.CursorY) > wymagyanaWysokosc)
            {
                // After the header, CursorY is set to the value PrintHeader returns. The later
                // parts set CursorY themselves as they go.
                PrintInstruction.CursorY = PrintHeader(true);
                PrintRequiredTags(protocol, true, _manualTags);
                ManualTags(protocol, _manualTags, true);
                PrintFinalGrade(true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Prints one row per overall tag: a translated label at half width, the required value in
        /// the third quarter and the computed result in the last quarter. CursorY moves down after
        /// each row. When measuring, only the label heights are added up.
        /// </summary>
        private float PrintRequiredTags(CalculateProtocol protocol, bool paint, List<string> _manualTags)
        {
            PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter();
            p.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.font;
            p.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.wyrownanie;
            p.format.LineAlignment = StringAlignment.Center;
            p.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.fontColor;

            float area2Zone = PrintInstruction.obszarZadruku.Width / 4;

            // The required-value conditions are rebuilt from the norm's custom values for the
            // selected subtype, so the requirement and result cells follow the norm currently
            // chosen.
            Dictionary<string, string> dic = protocol.LoadRequiredValue(protocol.getSettingValue("SettingsCustomValue", "", CalculateProtocol.SettingsSource.Norm));
            List<RequiredValueCondition> _requiredValuesCollection = protocol.refreshRequiredValue(protocol.selectedNormsId("SettingsSubtypeId").ToString(), typTabeli, dic);

            endY1 = 0F;
            // A non-default norm pattern adds a suffix such as "_ModEnabled" to the label keys.
            string suffix = protocol.normPatternToUse == "default" ? "" : "_" + protocol.normPatternToUse;
            string[] oveallTags = protocol.OverallTagsToPrint();
            foreach (string tag in oveallTags)
            {
                p.width_pix = PrintInstruction.obszarZadruku.Width / 2;
                // The suffixed key is tried first with a null default, and ?? falls back to the
                // plain key. When the isNorm_PN_EN_12464_1 flag is set, the tag Uy is looked up as
                // U0.
                p.text = Program.interfaceLang.ReadString("OverallEvaluation", (protocol.isNorm_PN_EN_12464_1 && tag == "Uy" ? "U0" : tag) + suffix, null)
                    ?? Program.interfaceLang.ReadString("OverallEvaluation", (protocol.isNorm_PN_EN_12464_1 && tag == "Uy" ? "U0" : tag),"");
                if (paint)
                {
                    PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, p, BorderTyp.Normal, Color.White, 0, 0, true);
                    PrintRequredValueWithSign(protocol.tagRequredNameTranslate(tag), _requiredValuesCollection);
                    string MoreOrLess;
                    if (this.typTabeli == TableAndElements.TableF02)
                    {
                        // For TableF02 the MiddleWay result is a pass or fail text: an overall
                        // value of 0 prints the fulfils text, and any other value prints the
                        // does-not-meet text.
                        if ("MiddleWay" == tag)
                        {
                            MoreOrLess = protocol.overallTagsValue(tag,"TAB_MIDDLE") == 0 ? Program.interfaceLang.ReadString("OverallEvaluation", "EvaluateFulfills", "") : Program.interfaceLang.ReadString("OverallEvaluation", "EvaluateDoesnotmeet", "");
                        }
                        else
                        {
                            var value = Math.Round(protocol.overallTagsValue(tag,"TAB_MIDDLE") , 2);
                            MoreOrLess = value.ToString("F");
                        }
                    }
                    else
                    {
                        // Other tables take the result from TAB_EmLine for TableF05 and from
                        // TAB_Em otherwise, rounded to two decimals and printed with the "F"
                        // format.
                        var value = Math.Round(protocol.overallTagsValue(tag, typTabeli == TableAndElements.TableF05 ? "TAB_EmLine" : "TAB_Em"),2);
                        MoreOrLess = value.ToString("F");
                    }                   
                    // The result is hidden only when a condition for "ROW_"+tag exists and its
                    // ConditionValue is 0. A missing condition or a missing collection still shows
                    // the result, because the null-conditional comparison gives null, which
                    // differs from 0.
                    if(_requiredValuesCollection == null || _requiredValuesCollection.Find(x => x?.TagName == "ROW_" + tag)?.ConditionValue != 0)
                    { 
                        p.text = MoreOrLess;
                    }
                    else
                    {
                        p.text = "";
                    }
                   
                    p.width_pix = PrintInstruction.obszarZadruku.Width / 4;
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (PrintInstruction.obszarZadruku.Width / 2) + area2Zone, PrintInstruction.CursorY, p, BorderTyp.Normal, Color.White);
                }
                else
                    endY1 += PrintInstruction.TextSize(p.text, p.font, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Height;
            }

            return endY1;
        }
        
        /// <summary>
        /// Maps a summary tag to the tag whose requirement is printed for it. For the F02 and F09
        /// families, Emin, EMin and the average vertical and horizontal values use ROW_AverageE,
        /// MiddleWay uses ROW_IntensityCenter, and Uov and Uoh use ROW_Uy. Every other case prints
        /// the tag's own requirement.
        /// </summary>
        private void PrintRequredValueWithSign(string tag, List<RequiredValueCondition> _requiredValuesCollection)
        {
            switch (this.typTabeli)
            {
                case TableAndElements.TableF02:
                case TableAndElements.TableF02b:
                case TableAndElements.TableF02c:
                case TableAndElements.TableF02e:
                case TableAndElements.TableF09a:
                case TableAndElements.TableF09d:
                case TableAndElements.TableF09e:
                case TableAndElements.TableF09b:
                case TableAndElements.TableF09c:
                    if (tag == "ROW_Emin" || tag == "ROW_EMin" || tag == "ROW_AverageEvsr" || tag == "ROW_AverageEhsr")
                    {
                        GetRequiredValueWithSign("ROW_AverageE", _requiredValuesCollection);
                    }
                    else if (tag == "ROW_MiddleWay")
                    {
                        GetRequiredValueWithSign("ROW_IntensityCenter", _requiredValuesCollection);
                    }
                    else if (tag == "ROW_Uov" || tag == "ROW_Uoh")
                    {
                        GetRequiredValueWithSign("ROW_Uy", _requiredValuesCollection);
                    }
                    else
                    {
                        GetRequiredValueWithSign(tag, _requiredValuesCollection);
                    }
                    break;
                default:
                    GetRequiredValueWithSign(tag, _requiredValuesCollection);
                    break;
            }
            // For TableF06b the default branch has already printed the tag's own requirement. The
            // numbered AverageE and Uy tags then also print the ROW_AverageE or ROW_Uy requirement
            // in the same cell.
            if (this.typTabeli == TableAndElements.TableF06b)
            {
                if (tag == "ROW_AverageE1" || tag == "ROW_AverageE2" || tag == "ROW_AverageE3")
                {
                    GetRequiredValueWithSign("ROW_AverageE", _requiredValuesCollection);
                    return;
                }
                if (tag == "ROW_Uy1" || tag == "ROW_Uy2" || tag == "ROW_Uy3")
                {
                    GetRequiredValueWithSign("ROW_Uy", _requiredValuesCollection);
                    return;
                }
            }
        }

        /// <summary>
        /// Prints the requirement cell for one tag in the third quarter of the row, without moving
        /// CursorY. The collection must not be null, or FirstOrDefault throws
        /// ArgumentNullException.
        /// </summary>
        private void GetRequiredValueWithSign(string tag, List<RequiredValueCondition> _requiredValuesCollection)
        {
            parametry.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.font;
            parametry.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.wyrownanie;
            parametry.format.LineAlignment = StringAlignment.Center;
            parametry.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.fontColor;

            var condition = _requiredValuesCollection.FirstOrDefault((RequiredValueCondition x) => x.TagName == tag);
            this.parametry.text = " ";
            // A missing condition, or one with ConditionValue 0, prints a single blank as the
            // text.
            bool flag = condition != null && condition.ConditionValue != 0.0;
            if (flag)
            {
                // The printed value is ConditionValue when RequiredConditionValue is 0, and the
                // RequredValue text otherwise, after the condition's sign. Example: sign "≥" and
                // text "300" print "≥ 300".
                string str = (condition.RequiredConditionValue == 0.0) ? condition.ConditionValue.ToString() : condition.RequredValue;
                this.parametry.text = condition.ConditionString + " " + str;
            }
            this.parametry.width_pix = PrintInstruction.obszarZadruku.Width / 4f;
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2f, PrintInstruction.CursorY, this.parametry, PrintInstruction.BorderTyp.Normal, Color.White, 0f, 0f, false);
        }

        /// <summary>
        /// Prints one row per manual measurement tag: label, requirement and the value entered by
        /// hand. It then adds the full-width maintenance coefficient line and the full-width
        /// change-reason text when these exist. It returns endY1, the bottom after the last painted
        /// row, or the summed label heights when measuring.
        /// </summary>
        private float ManualTags(CalculateProtocol protocol, List<string> manualTags, bool paint)
        {
            parametry.font = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.font;
            parametry.format.Alignment = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.wyrownanie;
            parametry.format.LineAlignment = StringAlignment.Center;
            parametry.color = ((Foton3ParametryDrukuClass)PrintInstruction.parametry).style.RegularText.fontColor;

            float area2Zone = PrintInstruction.obszarZadruku.Width / 4;
            endY1 = 0F;

            string suffix = protocol.normPatternToUse == "default" ? "" : "_" + protocol.normPatternToUse;

            Dictionary<string, string> dic = protocol.LoadRequiredValue(protocol.getSettingValue("SettingsCustomValue", "", CalculateProtocol.SettingsSource.Norm));
            List<RequiredValueCondition> _requiredValuesCollection = protocol.refreshRequiredValue(protocol.selectedNormsId("SettingsSubtypeId").ToString(), typTabeli, dic);

            foreach (string tag in manualTags)
            {
                // The hour count is not printed as its own row. It is put into the ROW_WorkingTime
                // label below.
                if (tag == "ROW_WorkingTime_Hour")
                {
                    continue;
                }
                parametry.width_pix = PrintInstruction.obszarZadruku.Width / 2;
                // The suffixed key is tried first. The plain key follows, with tag plus suffix as
                // the text used when neither key exists.
                parametry.text =  Program.Lang.ReadString("ManualMeasurement", tag+suffix, null) 
                    ?? Program.Lang.ReadString("ManualMeasurement", tag, tag + suffix);

                if (tag == "ROW_WorkingTime")
                {
                    // The placeholder %1% is replaced by the ROW_WorkingTime_Hour setting, which
                    // is "1" when no value was entered.
                    parametry.text = Program.Lang.ReadString("ManualMeasurement", "ROW_WorkingTimePrint", "ROW_WorkingTimePrint").Replace("%1%", protocol.getSettingValue(tag + "_Hour", "1", CalculateProtocol.SettingsSource.Manual));
                }
                if (paint)
                {
                    endY1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, BorderTyp.Normal, Color.White, 0, 0, true);
                    this.GetRequiredValueWithSign(tag, _requiredValuesCollection);
                    string str = protocol.getSettingValue(tag, "", CalculateProtocol.SettingsSource.Manual);
                    // As for the overall tags, the entered value is blanked only when a condition
                    // for this tag exists with ConditionValue 0.
                    if(_requiredValuesCollection == null || _requiredValuesCollection.FirstOrDefault((RequiredValueCondition x) => x.TagName == tag)?.ConditionValue != 0)
                    {
                        this.parametry.text = str;
                    }
                    else
                    {
                        this.parametry.text = " ";
                    }
                    parametry.width_pix = PrintInstruction.obszarZadruku.Width / 4;
                    // The cursor and endY1 both move to the bottom of the value cell, so each
                    // manual row starts below the previous one.
                    PrintInstruction.CursorY = endY1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (PrintInstruction.obszarZadruku.Width / 2) + area2Zone, PrintInstruction.CursorY, parametry, BorderTyp.Normal, Color.White);
                }
                else
                    endY1 += PrintInstruction.TextSize(parametry.text, parametry.font, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Height;
            }

            // When the maintenance coefficient is applied, a full-width line shows its value.
            if (protocol.isCheckedWspolczynnikUtrzymania)
            {
                if (paint)
                {
                    parametry.width_pix = PrintInstruction.obszarZadruku.Width;
                    parametry.text = "Uwzględniono współczynnik utrzymania: " + protocol.WspolczynnikUtrzymania.ToString();
                    endY1 = PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, BorderTyp.Normal, Color.White);
                }
                else
                    endY1 += PrintInstruction.TextSize(parametry.text, parametry.font, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Height;
            }

            string warningText = protocol.getSettingValue("SettingsWarnings", "", CalculateProtocol.SettingsSource.Norm).Trim();
            // The change-reason block is printed only when the norm's warning setting has text
            // after trimming.
            if (warningText?.Length > 0)
            {
                parametry.text = "Powód zmian:\n" + warningText;
                if (paint)
                {
                    parametry.width_pix = PrintInstruction.obszarZadruku.Width;
                    parametry.text = "Powód zmian:\n" + warningText;
                    endY1 = PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, BorderTyp.Normal, Color.White);
                }
                else
                    endY1 += PrintInstruction.TextSize(parametry.text, parametry.font, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format).Height;
            }

            return endY1;
        }


        /// <summary>
        /// Name of the column that holds the row type. Subclasses can override it; the base returns
        /// "TAB_RowTyp".
        /// </summary>
        protected virtual string KolumnTypName()
        {
            return "TAB_RowTyp";
        }
        /// <summary>
        /// Linear search by column name over the current column list, after any trimming. It
        /// returns the first match, or null when the column was removed or never existed.
        /// </summary>
        protected ColumnSetup GetColumn(string name)
        {
            for(int i = 0; i < listaKolumn.Count; i++ )
            {
                if (listaKolumn[i].columnName == name) return listaKolumn[i];
            }
            return null;
        }
    }
}
