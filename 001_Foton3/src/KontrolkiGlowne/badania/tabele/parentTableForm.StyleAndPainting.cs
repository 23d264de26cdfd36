/*
 * Styles and custom-paints a protocol table grid, and keeps the user's place and settings across
 * reloads and closing. SetStyl builds a TableStylSetting and applies it with fonts scaled by zoom,
 * and the same settings object supplies the colours chosen during painting. LoadData rebuilds the
 * rows through RefreshTableData, which takes the row count from protocolTable, and then restores
 * the current cell and scroll position. CellPainting sends each cell to a painter by kind: plain
 * or multi-level column headers, row headers with status icons, data rows coloured by assessment,
 * remarks and norm conditions, and other rows filled with title colours, whose title text
 * dataGridView_RowPostPaint then draws across the row. Row heights are kept in each row's RowSetup
 * tag and reach the grid through RowHeightInfoNeeded.
 */
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.OdczytZapisUstawienPodstawowych;
using Foton3.KontrolkiGlowne.sumUp;
using Foton3.Pomocnicze;
using BraroRa.Wydruki;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {

        /// <summary>
        /// Translations are loaded twice over the child controls: first under the shared key
        /// parentTableForm, then under this control's own Name, so entries for a specific derived
        /// table are applied after the shared ones. The grid's context menu is translated
        /// separately.
        /// </summary>
        public override void ReloadLang() 
        {
            /* zaladowanie standardowo po kontrolkach */
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, "parentTableForm");
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            /* menu po prawym klawiszu */
            Program.interfaceLang.ReadKryptonContextMenu(parentTableFormDataGridViewcontextMenu);
        }
        #region ustawienia stylu


        /// <summary>
        /// Applies ustawieniaStylu to the grid, and is virtual so a derived table can restyle it.
        /// Every font is rebuilt with its size multiplied by zoom, so a 9 pt header font at zoom
        /// 1.5 becomes 13.5 pt. This has to run again whenever zoom or the style settings change.
        /// </summary>
        protected virtual void SetStylDataGridView()
        {
            #region standardowy styl

            #region naglowki
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // With wrapping on, AutoSize lets the header row grow to fit multi-line titles.
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size * zoom, ustawieniaStylu.CzcionkaNaglowka.Style);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;
            // Header selection colours equal the normal ones, so selecting a column does not
            // highlight its header.
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorNagowkaTlo;
            #endregion

            #region Rows
            dataGridView.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Row heights follow every cell except the row header; column widths follow only the
            // rows currently displayed, so scrolling can change them.
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            #endregion

            #region Cells
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;

            dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size * zoom, ustawieniaStylu.CzcionkaPomiarow.Style);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
            // Selected data cells use the OK text and background colours swapped, which gives an
            // inverted highlight.
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;
            #endregion

            #endregion

        }

        /// <summary>
        /// Empty hook that SetStyl calls after ustawieniaStylu is created and before the grid is
        /// styled. An override can adjust the settings object here, and SetStylDataGridView then
        /// picks up the changes.
        /// </summary>
        protected virtual void SetPoprawkiNaStyl()
        {

        }

        protected void SetStyl()
        {
            // A new settings object is created on every call, which discards earlier adjustments,
            // so SetPoprawkiNaStyl has to apply them again each time.
            ustawieniaStylu = new TableStylSetting(false);



            SetPoprawkiNaStyl();
            SetStylDataGridView();
        }
        #endregion

        #region wczytywanie danych do raportu
        /// <summary>
        /// Rebuilds the rows while keeping the user's place. The current cell and the top-left
        /// displayed cell are recorded as column/row points, the rows are recreated, and both are
        /// restored with indexes clamped to the new row and column counts. A column that is missing
        /// or hidden is replaced by the column of the first displayed cell.
        /// </summary>
        public override void LoadData()
        {
            Point levelCell = Point.Empty;
            Point firstCellDisplayed = Point.Empty;
            if (dataGridView.CurrentCell != null)
                levelCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            if (dataGridView.FirstDisplayedCell != null)
                firstCellDisplayed = new Point(dataGridView.FirstDisplayedCell.ColumnIndex, dataGridView.FirstDisplayedCell.RowIndex);
            // The selection handler is detached while rows are cleared and re-added, so it does
            // not react to each intermediate change. It is reattached and run once by hand at the
            // end.
            dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            // The row header width follows the user's setting for extra row info; see
            // ColumnRowInfoEnable.
            ColumnRowInfoEnable(Program.bazaDanych.userProgramSetting.showInfoRowEnable);
            RefreshTableData();
            this.isAnySelected = this.dataGridView.SelectedCells.Count <= 0;
            if (dataGridView.Rows.Count > 0)
            {

                if (levelCell != Point.Empty)
                {
                    // If the table shrank, the current cell moves to the last row; with 12 rows
                    // and a saved row 15, it becomes row 11.
                    if (dataGridView.Rows.Count <= levelCell.Y)
                        levelCell.Y = dataGridView.Rows.Count - 1;
                    if (dataGridView.Columns.Count <= levelCell.X || !dataGridView.Columns[levelCell.X].Visible)
                        levelCell.X = dataGridView.FirstDisplayedCell.ColumnIndex;


                    dataGridView.CurrentCell = dataGridView.Rows[levelCell.Y].Cells[levelCell.X];
                }
                if (firstCellDisplayed != Point.Empty)
                {
                    if (dataGridView.Rows.Count <= firstCellDisplayed.Y)
                        firstCellDisplayed.Y = dataGridView.Rows.Count - 10;
                    if (firstCellDisplayed.Y < 0)
                        firstCellDisplayed.Y = 0;
                    if (dataGridView.Columns.Count <= firstCellDisplayed.X || !dataGridView.Columns[firstCellDisplayed.X].Visible)
                        firstCellDisplayed.X = dataGridView.FirstDisplayedCell.ColumnIndex;


                    // Setting FirstDisplayedCell scrolls the grid so that this cell becomes the
                    // top-left visible one.
                    dataGridView.FirstDisplayedCell = dataGridView.Rows[firstCellDisplayed.Y].Cells[firstCellDisplayed.X];
                }
            }




            dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
            // Called with null sender and arguments so the handler runs once against the final
            // selection after the reload.
            kryptonDataGridView1_SelectionChanged(null, null);



        }

        /// <summary>
        /// Recreates the grid rows from scratch. All rows are removed, protocolTable.ReLoadRow
        /// reloads its data and returns its row count, and that many blank rows are added. Layout
        /// is suspended meanwhile so the grid does not lay itself out again after each change.
        /// </summary>
        public void RefreshTableData()
        {
            dataGridView.SuspendLayout();

            //najpierw kasowanie starych wierszy
            dataGridView.Rows.Clear();
            //kontrolka przygotowuje ilość wierszy
            int countRows = protocolTable.ReLoadRow();
            // Rows.Add(int) rejects counts below one, so an empty table simply leaves the grid
            // with no rows.
            if (countRows > 0)
            {
                dataGridView.Rows.Add(countRows);
            }

            dataGridView.ResumeLayout();
        }


        #endregion

        #region zamykanie kontrolki

            /// <summary>
            /// kontrolka jako formatka tablicy
            /// </summary>
            public override void Zamknij()
            {
                // Closing runs in this order: stop receiving data, close the protocol-table edit
                // tab in the main form, save the top panel, and then save the protocol items and
                // the per-protocol grid settings.
                WylogujSieJakoOdbiorcaDanych();

                Program.mainForm.CloseZakladkaEditionProtocolTable();
                SavePanelGorny();
                
                SaveControlsSetting();   
            }


        #endregion

        #region zapisywanie zmian w badaniach

        /// <summary>
        /// Builds the text that SaveControlsSetting saves with the protocol. It is the norm
        /// control's data, formatted with the pattern from ISaveItemsToTheProtocol, followed
        /// directly by the manual-measurement data with no separator. The method is virtual so a
        /// derived table can add its own items.
        /// </summary>
        protected virtual string InitializationOfItemsForWriting()
        {

            StringBuilder inicialization = new StringBuilder();
            inicialization.Append(this.controlNorm.DataInProtocol(this.ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern()));
            inicialization.Append(this.controlManualMeasurement.DataToWriteFromManualMeasurement);
            
            return inicialization.ToString();

        }
        #endregion

        #region operacje na kontrolkach



        #region ustawien kolumn w General settings + Flaga rozwiniecia
        /// <summary>
        /// Ustawia stan rozwiniecia menu badaniea
        /// </summary>
        private void LoadControlsSetting()
        {
            //6.0.1.6 domyślnie flaga szybkich badań jest false dzięki temu szybkie badania są ciagle ukryte
            PanelGorny.Collapsed = Program.bazaDanych.userProgramSetting.GetValue(protocolTable.TypProtokolu.ToString() + ".PanelGorny.Expand", bool.FalseString) == bool.TrueString;

            // The ?. call skips the date control when none is present; otherwise it gets this
            // table as its owner.
            this.kontrolkaDatyKolejnegoBadania?.setOwner(this);


            // Like the panel flag above, zoom is stored per protocol type under keys such as
            // TableF07.ZoomValue, and a missing key gives zoom 1. The panel value holds the
            // Collapsed flag exactly as SaveControlsSetting writes it, so a missing key leaves the
            // panel expanded.
            SetZoom(Program.bazaDanych.userProgramSetting.GetFloatValue(protocolTable.TypProtokolu.ToString() + ".ZoomValue", 1f));
        }
        //Zapisuje stan kontrolek
        private void SaveControlsSetting()
        {
            //inicjowanie wszystkich itemow do zapisu
            ISaveItemsToTheProtocol.SaveSettingsInProtocol(this._treeID, this.protocolTable.TypProtokolu, this.InitializationOfItemsForWriting());

            //zapis stanu panelu informacyjnego
            Program.bazaDanych.userProgramSetting.SetValue(protocolTable.TypProtokolu.ToString() + ".PanelGorny.Expand", PanelGorny.Collapsed.ToString());
            //zapis zoom
            Program.bazaDanych.userProgramSetting.SetValue(protocolTable.TypProtokolu.ToString() + ".ZoomValue", zoom.ToString());

            // Saves the date control too, if present. The writes above go to the user's program
            // settings keyed by protocol type, while the protocol items are stored under _treeID
            // through ISaveItemsToTheProtocol.
            kontrolkaDatyKolejnegoBadania?.Save();
        }

            
        #endregion




        


        #region DataGridWiew setup

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }


        /// <summary>
        /// czy wyświetlamy kolumne z dodatkowymi danymi wydruku
        /// </summary>
        /// <param name="show"></param>
        public void ColumnRowInfoEnable(bool show)
        {
            // 85 px leaves room for the row header icons and the info text drawn by
            // PaintNaglowekWiersza. At 18 px that method stops after the first icon, because it
            // returns when the header is 20 px wide or less.
            if (show)
            {
                dataGridView.SuspendLayout();

                dataGridView.RowHeadersWidth = 85;

                dataGridView.ResumeLayout();

            }
            else
            {
                dataGridView.SuspendLayout();
                dataGridView.RowHeadersWidth = 18;
                dataGridView.ResumeLayout();

            }

        }

        /// <summary>
        /// Paints one cell of a header that spans several columns and several text levels. The
        /// header value holds levels separated by '│', each written first:last:text, where first
        /// and last count the neighbouring columns the level covers to the left and right of this
        /// one. Each level's rectangle is as wide as all the covered columns and is shifted left,
        /// so the label is centred over the whole group.
        /// </summary>
        private void PaintMultiHeaderColumn(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {

            string[] headerGroup = e.Value.ToString().Split('│');
            int difference = 0;
            for (int levelHeader = 0; levelHeader < headerGroup.Length; levelHeader++)
            {
                string[] coulumnTextAndLenght = headerGroup[levelHeader].Split(':');
                // The label must not contain ':', since only the third field is used as text.
                int firstColumn = int.Parse(coulumnTextAndLenght[0]);
                int lastColumn = int.Parse(coulumnTextAndLenght[1]);
                int lenght = 0;
                int x = 0;
                // Sums the widths of the covered columns and sets x to this cell's left edge minus
                // the widths to its left. Example: first 1, last 1, widths 50, 60 and 70, and this
                // cell at X 150, give x = 150 - 50 = 100 and a width of 180. Every covered index
                // must be a valid column index.
                for (int column = e.ColumnIndex - firstColumn; column <= e.ColumnIndex + lastColumn; column++)
                {
                    if (column == e.ColumnIndex)
                    {
                        x = e.CellBounds.X - lenght;
                    }
                    lenght += sender.Columns[column].Width;
                }
                int height;
                // The last level takes all remaining height, and the other levels take their
                // measured wrapped-text height times zoom. difference is the height already used
                // plus one pixel per separator. Example: a 60 px cell whose first level measures
                // 20 gives difference 21 and a last level of 60 - 21 - 2 = 37.
                if (levelHeader == headerGroup.Length - 1)
                {
                    height = e.CellBounds.Height - difference - 2;
                }
                else
                    height = (int)(e.Graphics.MeasureString(coulumnTextAndLenght[2], sender.ColumnHeadersDefaultCellStyle.Font, lenght).Height * zoom);

                // Each level starts one pixel below the separator of the level above it.
                Rectangle rectColumn = new Rectangle(x, e.CellBounds.Y + difference + 1, lenght, height);
                //przygotowanie koloru tła

                e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rectColumn);

                //stanowczo wysrodkowuj text
                var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;

                TextRenderer.DrawText(e.Graphics, coulumnTextAndLenght[2], sender.ColumnHeadersDefaultCellStyle.Font, rectColumn, sender.DefaultCellStyle.ForeColor, flags);
                // Separators are drawn in the grid colour: a horizontal line above each level
                // after the first, a right border for every level, and a bottom line under the
                // last level.
                if (levelHeader > 0)
                {
                    e.Graphics.DrawLine(new Pen(sender.GridColor), e.CellBounds.X, rectColumn.Y - 1, e.CellBounds.Right, rectColumn.Y - 1);
                }
                e.Graphics.DrawLine(new Pen(sender.GridColor), e.CellBounds.Right - 1, rectColumn.Y - 1, e.CellBounds.Right - 1, rectColumn.Bottom);

                if (levelHeader == headerGroup.Length - 1)
                {
                    e.Graphics.DrawLine(new Pen(sender.GridColor), e.CellBounds.X, rectColumn.Bottom, e.CellBounds.Right, rectColumn.Bottom);
                }
                difference += height + 1;
            }
        }

        private void PaintNaglowekKolumny(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            // Background and border are drawn one pixel up and left of the cell, so the border's
            // right and bottom edges land on the cell's last pixel column and row. The text is
            // then centred and wrapped within the real cell bounds.
            Rectangle tmpRect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            //przygotowanie koloru tła
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), tmpRect);
            e.Graphics.DrawRectangle(new Pen(sender.GridColor), tmpRect);
            // The cast accepts null for an empty header, which then gets only its background and
            // border.
            string myFormattedValue = (string)e.FormattedValue;
            if (myFormattedValue != null)
            {
                //stanowczo wysrodkowuj text
                var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;

                TextRenderer.DrawText(e.Graphics, myFormattedValue, sender.ColumnHeadersDefaultCellStyle.Font, e.CellBounds, sender.ColumnHeadersDefaultCellStyle.ForeColor, flags);
            }
        }

        /// <summary>
        /// Draws a row header: background and border as for column headers, a status icon in the
        /// first 16 px slot, and, when the header is wider than 20 px, optional info from the
        /// row-info column. Slots sit at 2, 18 and 34 px from the shifted left edge, and each is
        /// vertically centred; a 30 px header puts icons (30 - 16) / 2 + 1 = 8 px below the shifted
        /// top.
        /// </summary>
        [DebuggerStepThrough]
        protected virtual void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            Rectangle tmpRect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width, e.CellBounds.Height);
            //przygotowanie koloru tła
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), tmpRect);
            e.Graphics.DrawRectangle(new Pen(sender.GridColor), tmpRect);


            //wyswietlenie ewentualnego ostrzeżenia
            object Komantarz = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi);
            object Ocena = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnOcena);

            // The warning code and message come from protocolTable for this row. Only codes 4 and
            // 3 draw a warning icon, and code 4 is checked first; otherwise the remark icon is
            // drawn when the remarks column has non-blank text.
            protocolTable.GetWorningFromRow(e.RowIndex, out long waring, out string errorMessage);
            Rectangle imageRect = default(Rectangle);
            imageRect.Height = 16;
            imageRect.Width = 16;
            imageRect.X = tmpRect.X + 2;
            imageRect.Y = tmpRect.Y + ((tmpRect.Height - imageRect.Height) / 2) + 1;
            if (waring == 4)
            {
                e.Graphics.DrawImage(warning16, imageRect);
            }
            else if (waring == 3)
            {
                e.Graphics.DrawImage(warning_img, imageRect);

            }
            else if (Komantarz != null && Komantarz.ToString().Trim().Length > 0)
            {
                e.Graphics.DrawImage(remark_img, imageRect);
            }
            if (tmpRect.Width <= 20) return;

            Object info = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnRowInfo);
            // Without info text, nothing beyond the status icon is drawn.
            if (info == null || info.ToString().Length == 0) return;
            string infoTekst = info.ToString();

            imageRect.X += imageRect.Width;
            // 'SS' puts ss16 in the second slot and is removed together with the line breaks.
            // Without 'SS' the second slot stays blank, because the position advances either way.
            // Example: 'SS\nL:12' draws ss16, leaves 'L:12', and then draws meter16 and '12'.
            if (infoTekst.Contains("SS"))
            {
                e.Graphics.DrawImage(ss16, imageRect);
                infoTekst = infoTekst.Replace("SS", null).Replace("\n", null);
            }


            imageRect.X += imageRect.Width;

            if (infoTekst.Length > 0)
            {
                e.Graphics.DrawImage(meter16, imageRect);
                // The text area starts right after the third slot, with its width reduced by one
                // slot.
                tmpRect.X = imageRect.Right;
                tmpRect.Width -= imageRect.Width;


                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.None;
                sf.FormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                // Only the text after the first colon is shown, provided that colon is not the
                // first character. So 'L:12' shows '12', while ':12' is shown unchanged.
                if (infoTekst.IndexOf(':') > 0)
                    infoTekst = infoTekst.Substring(infoTekst.IndexOf(':') + 1);
                e.Graphics.DrawString(infoTekst, e.CellStyle.Font, new SolidBrush(sender.ColumnHeadersDefaultCellStyle.ForeColor), tmpRect, sf);
            }
            e.Graphics.Flush();
        }

        #region kolorowanie komórek w zalezności od typu tymczasowi

        /// <summary>
        /// By zwrócono empty należat dopisać metodę back color
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
        {
           // Color.Empty means no override, and SetColorForRow then uses its own background for
           // the row's state. An override can return a fixed background for a cell.
           return Color.Empty;
        }
        protected int CountRowInDataGrid()
        {
            return (int)this.dataGridView.Rows.Count;
        }

        /// <summary>
        /// jeżeli odpowiedź jest np. true to można sprawdzać dalej a co za tym idzie działa funkcja CheckIfdataGridViewContainAtLeastOneRow
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        protected virtual bool CheckPositionOfColumnInDataGridView(int columnIndex)
        {
            // Only columns at index 9 or above have their value read for condition colouring. For
            // lower columns CheckIfdataGridViewContainAtLeastOneRow returns an empty string.
            if (columnIndex >= 9)
            {
                return true;
            }
            return false;
        }
        protected string ValueForParticularCell(int rowIndex, int columnIndex)
        {
            string columnName = dataGridView.Columns[columnIndex].Name;
            int columnIndexForCustomName = dataGridView.Columns[columnName].Index;
            // A null cell value is read as empty.
            return dataGridView[columnIndexForCustomName, rowIndex].Value?.ToString() ?? "";
        }

        /// <summary>
        /// funkcja sprawdzająca czy tablica nie jest pusta
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected virtual string CheckIfdataGridViewContainAtLeastOneRow(DataGridViewCellPaintingEventArgs e)
        {
            // Returns the cell value only when the grid has rows and the column passes
            // CheckPositionOfColumnInDataGridView. Otherwise it returns an empty string, never
            // null, so callers can test Length directly.
            if (CountRowInDataGrid() > 0)
            {
                bool valueOfBoolVariable = CheckPositionOfColumnInDataGridView(e.ColumnIndex);
                if (valueOfBoolVariable)
                {
                    return ValueForParticularCell(e.RowIndex, e.ColumnIndex);
                }
                else
                {
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// sprawdza liczbę na podstawie nazwy kolumny i typu protokołu, dzięki temu nie potrzeba tworzyc ogromnych switchow.
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="typProtocol"></param>
        /// <returns></returns>
        private int ConditionNumber(string columnName, TableAndElements typProtocol)
        {
            // Maps a column name to an index in controlNorm.RequiredValuesCollection. Most
            // protocol types use the digit in TAB_EmN, so TAB_Em3 gives 3. TableF05c maps TAB_Em1
            // to 3 and TAB_Em2 to 4, and TableF06b gives 0 for every name. Any other name gives 0,
            // so every column resolves to some entry.
            switch (typProtocol)
            {
                case TableAndElements.TableF05c:
                    switch (columnName)
                    {
                        case "TAB_Em": return 0;
                        case "TAB_Em1": return 3; ;
                        case "TAB_Em2": return 4; ;
                        default: return 0;
                    }

                case TableAndElements.TableF06b:
                    switch (columnName)
                    {
                        case "TAB_Em": return 0;
                        case "TAB_Em1": return 0;
                        case "TAB_Em2": return 0;
                        case "TAB_Em3": return 0;
                        default: return 0;
                    }


                default:
                    switch (columnName)
                    {
                        case "TAB_Em": return 0;
                        case "TAB_Em1": return 1;
                        case "TAB_Em2": return 2;
                        case "TAB_Em3": return 3;
                        case "TAB_Em4": return 4;
                        case "TAB_Em5": return 5;
                        case "TAB_Em6": return 6;
                        default: return 0;
                    }

            }


        }
        private RequiredValueCondition CreateConditionStoreObject(TableAndElements typProtocol, int columnIndex)
        {
            string columnName = dataGridView.Columns[columnIndex].Name;
            int number = this.ConditionNumber(columnName, typProtocol);
            // This runs for every painted data cell. RequiredValuesCollection therefore needs an
            // entry at index 0 even for columns not named TAB_Em*, and an entry at the highest
            // index the mapping returns for the protocol type.
            return this.controlNorm.RequiredValuesCollection[number];
        }


        protected bool IfDefaultCellDrawing(TableAndElements typProtocol)
        {
            // These eleven table types use threshold colouring in SetColorForRow. All other types
            // get plain OK colours unless the assessment or remarks decide otherwise.
            switch (typProtocol)
            {
                case TableAndElements.TableF02b:
                case TableAndElements.TableF02e:
                case TableAndElements.TableF05b:
                case TableAndElements.TableF05f:
                case TableAndElements.TableF05g:
                case TableAndElements.TableF05h:
                case TableAndElements.TableF06b:
                case TableAndElements.TableF07:
                case TableAndElements.TableF08:
                case TableAndElements.TableF09d:
                case TableAndElements.TableF09e:
                    return true;
                default: return false;
            }
        }
        #endregion


        /// <summary>
        /// ustawia kolory na wierszu, jeżeli nie przewidziano indywidualnego rozwiazania to dla danej protokołu robi defaultowe wypełnienie
        /// </summary>
        /// <param name="e"></param>
        /// <param name="textColor"></param>
        /// <param name="backgroundColor"></param>
        protected virtual void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor)
        {
            // Chooses text and background colours for a data cell in priority order: assessment
            // '2' gives NOK colours, non-empty remarks give warning colours, then come the eleven
            // threshold types, and otherwise OK colours. A non-empty colour from GetCellColorBack
            // wins over the state backgrounds, except in the threshold branch, which may replace
            // it.
            object ocena = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnOcena);
            object uwagi = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi);
            backgroundColor = this.GetCellColorBack(e); ;
            string myval = CheckIfdataGridViewContainAtLeastOneRow(e);
            // The condition object is looked up for every cell, even when a higher-priority branch
            // ends up deciding the colours.
            RequiredValueCondition myCondition = this.CreateConditionStoreObject(protocolTable.TypProtokolu, e.ColumnIndex);
            RetrievalNegativeResults condition = new RetrievalNegativeResults(myval, myCondition);

            if (ocena is string && (string)ocena == "2")
            {
                //awaria
                textColor = ustawieniaStylu.KolorPomiarowTextNOK;
                if (backgroundColor == Color.Empty) backgroundColor = ustawieniaStylu.KolorPomiarowTloNOK;
            }
            else if (uwagi is string && ((string)uwagi).Length > 0)
            {
                //ostrzeżenie
                textColor = ustawieniaStylu.KolorPomiarowTextWorning;
                if (backgroundColor == Color.Empty) backgroundColor = ustawieniaStylu.KolorPomiarowTloWorning;
            }
            else
            {
                if (IfDefaultCellDrawing(protocolTable.TypProtokolu))
                {
                    // For threshold types the text colour is always the warning colour. With a
                    // value present, ConditionValue <= WhichConditionValue turns the background
                    // red, and ConditionForColor true then replaces it with the OK background.
                    // Example: ConditionValue 5, WhichConditionValue 7 and ConditionForColor false
                    // leave the background red. An empty value gives the OK background.
                    if (myval?.Length != 0)
                    {
                        if (myCondition.ConditionValue <= myCondition.WhichConditionValue)
                        {
                            backgroundColor = Color.Red;
                        }
                        if (condition.ConditionForColor)
                        {
                            textColor = ustawieniaStylu.KolorPomiarowTextWorning;
                            backgroundColor = ustawieniaStylu.KolorPomiarowTloOK;
                        }
                        else
                        {
                            textColor = ustawieniaStylu.KolorPomiarowTextWorning;
                        }
                    }
                    else
                    {
                        textColor = ustawieniaStylu.KolorPomiarowTextWorning;
                        backgroundColor = ustawieniaStylu.KolorPomiarowTloOK;
                    }
                }
                else
                {
                    //poprawne
                    textColor = ustawieniaStylu.KolorPomiarowTextOK;
                    if (backgroundColor == Color.Empty) backgroundColor = ustawieniaStylu.KolorPomiarowTloOK;
                }
            }


        }
        protected void kryptonDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            // Fast, non-antialiased rendering is set for every cell painted here.
            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

            //nagłówki kolumn
            if (e.RowIndex == -1)
            {
                //nagłówki kolumn z wielu linii
                if (e.FormattedValue?.ToString().IndexOf('│') >= 0)
                {
                    // A '│' in the header text selects multi-level painting. Header cells,
                    // including the top-left corner cell, are painted entirely here, and Handled
                    // stops the grid's default painting.
                    PaintMultiHeaderColumn((DataGridView)sender, e);
                    e.Handled = true;
                    return;
                }
                else
                {
                    PaintNaglowekKolumny((DataGridView)sender, e);
                    e.Handled = true;
                    return;
                }
            }

            //nagłówki wierszy
            if (e.ColumnIndex == -1 && e.RowIndex > -1)
            {
                // Row header cells are painted by the virtual PaintNaglowekWiersza.
                PaintNaglowekWiersza((DataGridView)sender, e);
                e.Handled = true;
                return;

            }

            //kolumny z danymi
            object rowType = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
            // Row type 1 marks a data row. The type is read from protocolTable rather than the
            // grid, and it must be a boxed long to match.
            if (rowType is long && (long)rowType == 1L)
            {
                if (e.FormattedValue != null)
                {
                    //stanowczo wysrodkowuj text
                    var flags = TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;

                    //jezeli protokol wymaga wlasnego pokolorowania komórki można go ustalić w poniższej funkcji, w której pobierane są do niej wskaźniki colorów aby użytkownik mógł je zmienić
                    this.SetColorForRow(e, out Color texColor, out Color backColor);

                    // Normal colours apply when the cell is not selected or when fewer than two
                    // cells are selected. Within a multi-cell selection, text and background are
                    // swapped.
                    if ((e.State & DataGridViewElementStates.Selected) == 0 || dataGridView.SelectedCells.Count < 2)
                    {
                        e.CellStyle.ForeColor = texColor;
                        e.CellStyle.BackColor = backColor;
                        e.PaintBackground(e.CellBounds, false);
                    }
                    else
                    {
                        e.CellStyle.ForeColor = backColor;
                        e.CellStyle.BackColor = texColor;

                        e.CellStyle.SelectionForeColor = backColor;
                        e.CellStyle.SelectionBackColor = texColor;

                        //odwrócone kolory przy zaznaczeniu wielu komórek
                        e.PaintBackground(e.CellBounds, true);
                    }

                    object myFormattedValue = e.FormattedValue;
                    if (myFormattedValue != null && myFormattedValue.ToString()?.Length > 0)
                    {


                        // Right-aligned columns keep their alignment; all other text is drawn
                        // left-aligned with word wrap and vertical centring.
                        if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                        {
                            flags |= TextFormatFlags.Right;
                        }
                        TextRenderer.DrawText(e.Graphics, myFormattedValue.ToString(), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, e.CellStyle.BackColor, flags);

                    }

                    // The current cell gets a 2 px orange frame inside its bounds.
                    if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == e.ColumnIndex && dataGridView.CurrentCell.RowIndex == e.RowIndex)
                    {
                        e.Graphics.DrawRectangle(new Pen(Color.Orange, 2), e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                    }

                    // Every column's Tag must be a ColumnSetup. Non-editable columns get a
                    // translucent white wash (alpha 150) that lightens them.
                    if (!((ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag).canEdit)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, Color.White)), e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                    }

                }
                else
                {
                    // Without a formatted value, only the background is painted, in selected style
                    // when the cell is selected.
                    e.PaintBackground(e.CellBounds, ((int)e.State & (int)DataGridViewElementStates.Selected) > 0);
                }
                e.Handled = true;
                return;
            }

            //wiersz nie z danymi
            e.Handled = true;
            // Rows of any other type are filled with the title colours, inverted when selected.
            // For type 2 rows, dataGridView_RowPostPaint then draws the title text over this fill.
            Color colorToPaint;
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {

                colorToPaint = ustawieniaStylu.KolorTitleText;
            }
            else
            {
                colorToPaint = ustawieniaStylu.KolorTitleTlo;
            }
            e.Graphics.FillRectangle(new SolidBrush(colorToPaint), e.CellBounds);
        }

        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {

            // Draws the title of type 2 rows across all visible columns after the row has been
            // painted. The text is the title column value, plus the symbol column on a new line
            // when the symbol is not empty.
            if (e.RowIndex > -1)
            {
                object rowType = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                if (rowType is long && (long)rowType == 2L)
                {
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;

                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

                    Font fontTemp = new Font(ustawieniaStylu.CzcionkaTytul.Name, ustawieniaStylu.CzcionkaTytul.Size * zoom, ustawieniaStylu.CzcionkaTytul.Style);

                    // The area starts right after the row header. It is as wide as the visible
                    // columns minus the part scrolled away, plus one pixel.
                    Rectangle rectTemp = new Rectangle(dataGridView.RowHeadersWidth, e.RowBounds.Top,
                        dataGridView.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) -
                        dataGridView.HorizontalScrollingOffset + 1, e.RowBounds.Height);
                    //dopisuje symbol w nowej linii, jezeli kolumna Symbol nie jest pusta
                    string append = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].FormattedValue.ToString();
                    if (!String.IsNullOrEmpty(append))
                        append = "\n" + append;
                    append = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].FormattedValue.ToString() + append;
                    var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;
                    var textHeight = TextRenderer.MeasureText(append, fontTemp, rectTemp.Size, flags).Height + 2;
                    // If the title needs more height than the row's RowSetup records, the new
                    // height is stored, the grid is told to ask for the row height again, and this
                    // pass draws nothing. Heights only grow here: a stored 22 with a measured 40 +
                    // 2 = 42 stores 42.
                    if (textHeight > ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight)
                    {
                        dataGridView.SuspendLayout();

                        ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight = textHeight;
                        dataGridView.UpdateRowHeightInfo(e.RowIndex, false);

                        dataGridView.ResumeLayout();
                        return;
                    }
                    Color textColor;
                    Color backColor;
                    // Selection swaps the title colours, matching the fill used for these rows in
                    // kryptonDataGridView1_CellPainting.
                    if ((e.State & DataGridViewElementStates.Selected) != 0 || dataGridView.Rows[e.RowIndex].Selected)
                    {
                        textColor = ustawieniaStylu.KolorTitleTlo;
                        backColor = ustawieniaStylu.KolorTitleText;
                    }
                    else
                    {
                        textColor = ustawieniaStylu.KolorTitleText;
                        backColor = ustawieniaStylu.KolorTitleTlo;
                    }
                    Rectangle realRectTemp = rectTemp;
                    // Shifting left by the scroll offset and widening by the same amount keeps the
                    // text aligned with the columns while scrolling. The clip then starts at the
                    // row header's edge so scrolled text does not cover the header. Example: a
                    // header of 85 and an offset of 40 move the text to X 45 and the clip to X 85,
                    // ending one pixel before the text area's right edge.
                    realRectTemp.X -= dataGridView.HorizontalScrollingOffset;
                    realRectTemp.Width += dataGridView.HorizontalScrollingOffset;
                    RectangleF clip = realRectTemp;
                    clip.Width -= dataGridView.RowHeadersWidth + 1 - clip.X;
                    clip.X = dataGridView.RowHeadersWidth;
                    RectangleF grClip = e.Graphics.ClipBounds;
                    e.Graphics.SetClip(clip);

                    TextRenderer.DrawText(e.Graphics, append, fontTemp, realRectTemp, textColor, backColor, flags);
                    // The earlier clip is restored so later painting is not limited to this row.
                    e.Graphics.SetClip(grClip);
                    return;
                }
            }
        }


        [DebuggerStepThrough]
        private void RecalculateRowHeight(int rowIndex, int count)
        {
            // For each row, measures every visible cell's formatted text wrapped to the column
            // width less 2, adds 2, and keeps the largest value, with 20 as the minimum; cells
            // measuring 16 and 34 give 36. A changed height is stored in the row's RowSetup and
            // pushed with UpdateRowHeightInfo, whose true argument also updates the rows after it.
            // Any exception, such as a row index past the end, is logged instead of thrown.
            try
            {
                for (int row = rowIndex; row < rowIndex + count; row++)
                {
                    int height = 20;
                    for (int column = 0; column < dataGridView.Columns.Count; column++)
                    {
                        if (dataGridView.Columns[column].Visible && dataGridView.Rows[row].Cells[column].FormattedValue != null)
                        {
                            int colHeight = TextRenderer.MeasureText(dataGridView.Rows[row].Cells[column].FormattedValue.ToString(), dataGridView.DefaultCellStyle.Font, new Size(dataGridView.Columns[column].Width - 2, 0), TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping).Height + 2;
                            if (colHeight > height)
                                height = colHeight;
                        }
                    }
                    if (height != dataGridView.Rows[row].Height)
                    {
                        if (dataGridView.Rows[row].Tag != null)
                            ((RowSetup)dataGridView.Rows[row].Tag).referedHeight = height;
                        dataGridView.UpdateRowHeightInfo(row, true);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("parenTableForm.RecalculateRowHeight " + e.Message, true);
            }
        }

        [DebuggerStepThrough]
        private void kryptonDataGridView1_RowHeightInfoNeeded(object sender, DataGridViewRowHeightInfoNeededEventArgs e)
        {


            // The first request for a row only attaches a new RowSetup built from (measurement
            // font size + 8) times zoom, e.g. (10 + 8) × 1.5 = 27, and leaves e.Height unchanged.
            // Later requests hand the stored referedHeight to the grid, which is how
            // RecalculateRowHeight and dataGridView_RowPostPaint change row heights.
            if (dataGridView.Rows[e.RowIndex].Tag == null)
                dataGridView.Rows[e.RowIndex].Tag = new RowSetup(Convert.ToInt32((this.ustawieniaStylu.CzcionkaPomiarow.Size + 8) * zoom));
            else
            {
                if (((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight != e.Height)
                    e.Height = ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight;

            }
        }

        #endregion


        #endregion
    }
}
