/*
 * Shows protocol statistics in a read-only grid, with a strip of label pairs summarising them
 * beneath it. The constructor builds the controls, fits the form height to the screen, sets
 * translated texts and palette colours, restores the three context-menu check boxes from user
 * settings and defines the grid columns. Data is first loaded when the form is shown, through
 * contextAuto_CheckedChanged. After that, each check box change saves its value to the user
 * settings and calls LoadData again. RowPrePaint draws rows whose hidden TAB_RowTyp value is "2"
 * as full-width title bars.
 */
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.statystykiFaktury
{
    public partial class frmStatystykiProtocol : KryptonForm
    {
        public frmStatystykiProtocol()
        {
            InitializeComponent();
            // The height is the working area of the screen showing the main form, minus 50 pixels;
            // for example, a working area 1040 pixels tall gives a form 990 pixels tall.
            Height = Screen.FromControl(Program.mainForm).WorkingArea.Height - 50;
            #region Language
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, "frmStatystyki");

            contexObiectAskTitle.Text = Program.interfaceLang.ReadString("frmStatystyki", "contexObiectAskTitle", "contexObiectAskTitle");
            contextTreeElements.Text = Program.interfaceLang.ReadString("frmStatystyki", "contextTreeElements", "contextTreeElements");
            contextTitleRow.Text = Program.interfaceLang.ReadString("frmStatystyki", "contextTitleRow", "contextTitleRow");
            contextAuto.Text = Program.interfaceLang.ReadString("frmStatystyki", "contextAuto", "contextAuto");
            contextAuto.ExtraText = Program.interfaceLang.ReadStringFromValue("frmStatystyki", "contextAuto", "Hint", "contextAuto");
            #endregion

            // The form and the summary strip get the same palette colour, replacing the white set
            // by the designer, so the strip matches the form background.
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            this.tableLayoutSuma.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            // Settings are loaded here, before the form is shown, so the check states are ready
            // when the Shown handler performs the first load.
            LoadContextMenuSettings();
            SettingColumn();
        }
        private void frmStatystyki_Shown(object sender, EventArgs e)
        {
            // Called with null arguments to do the first load. It sets the enabled state of the
            // other two options from contextAuto, stores that setting again unchanged, and calls
            // LoadData.
            this.contextAuto_CheckedChanged(null, null);
            Program.FixDisplay(this);
        }
        private void SettingColumn()
        {
            // With auto-generation off, only the columns defined below appear. DataPropertyName
            // binds each one to the data column with the same name. The Contains checks let this
            // method run again without adding duplicate columns.
            dataGridView.AutoGenerateColumns = false;

            if (!this.dataGridView.Columns.Contains("TAB_RowTyp"))
            {
                this.dataGridView.Columns.Add("TAB_RowTyp", "TAB_RowTyp");
                this.dataGridView.Columns["TAB_RowTyp"].DataPropertyName = "TAB_RowTyp";
                this.dataGridView.Columns["TAB_RowTyp"].ReadOnly = true;
            }

            if (!this.dataGridView.Columns.Contains("TAB_TableTyp"))
            {
                this.dataGridView.Columns.Add("TAB_TableTyp", "TAB_TableTyp");
                this.dataGridView.Columns["TAB_TableTyp"].DataPropertyName = "TAB_TableTyp";
                this.dataGridView.Columns["TAB_TableTyp"].ReadOnly = true;
            }

            if (!this.dataGridView.Columns.Contains("TAB_InfoTyp"))
            {
                this.dataGridView.Columns.Add("TAB_InfoTyp", "TAB_InfoTyp");
                this.dataGridView.Columns["TAB_InfoTyp"].DataPropertyName = "TAB_InfoTyp";
                this.dataGridView.Columns["TAB_InfoTyp"].ReadOnly = true;
            }

            if (!this.dataGridView.Columns.Contains("TAB_Name"))
            {
                this.dataGridView.Columns.Add("TAB_Name", "TAB_Name");
                this.dataGridView.Columns["TAB_Name"].DataPropertyName = "TAB_Name";
                this.dataGridView.Columns["TAB_Name"].ReadOnly = true;
            }

            if (!this.dataGridView.Columns.Contains("TAB_1"))
            {
                this.dataGridView.Columns.Add("TAB_1", "TAB_1");
                this.dataGridView.Columns["TAB_1"].DataPropertyName = "TAB_1";
                this.dataGridView.Columns["TAB_1"].Width = 50;
                this.dataGridView.Columns["TAB_1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dataGridView.Columns["TAB_1"].ReadOnly = true;
            }

            // The three type columns stay bound but hidden, because RowPrePaint still reads
            // TAB_RowTyp to decide how each row is drawn.
            this.dataGridView.Columns["TAB_RowTyp"].Visible = false;
            this.dataGridView.Columns["TAB_TableTyp"].Visible = false;
            this.dataGridView.Columns["TAB_InfoTyp"].Visible = false;

            this.dataGridView.Columns["TAB_Name"].Visible = true;
            this.dataGridView.Columns["TAB_1"].Visible = true;
            dataGridView.AutoResizeColumnHeadersHeight();
        }

        private void LoadData()
        {
            this.Cursor = Cursors.WaitCursor;

            this.dataGridView.SuspendLayout();
            dataGridView.DataSource =ClassStatystyki.GenerateProtocolStatistic();
            dataGridView.ResumeLayout();

            // The summary strip is rebuilt only when the source is a DataTable; in any other case
            // only the cursor is reset.
            if (dataGridView.DataSource is DataTable)
            {
                if (dataGridView.Rows.Count == 0)
                    dataGridView.Enabled = false;

                tableLayoutSuma.SuspendLayout();
                System.Data.DataTable tableSum = ClassStatystyki.PreparePodsumowanieStatistic((System.Data.DataTable)dataGridView.DataSource);
                // Clear removes the labels from the previous load, and it also removes labelSuma,
                // so labelSuma is put back in cell (0,0).
                tableLayoutSuma.Controls.Clear();
                tableLayoutSuma.Controls.Add(labelSuma, 0, 0);
                // With no summary rows, the strip is disabled, its layout is resumed and the
                // cursor is restored before returning. These steps balance the SuspendLayout call
                // and the wait cursor set above.
                if (tableSum.Rows.Count == 0)
                {
                    tableLayoutSuma.Enabled = false;
                    tableLayoutSuma.ResumeLayout();
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Each summary row i adds two right-anchored labels in row i: field 0 goes to
                // column 1 and field 1 goes to column 2. RowCount grows as needed. For example, 3
                // summary rows give RowCount 3 and six labels, and labelSuma spans all 3 rows.
                for (int i = 0; i < tableSum.Rows.Count; i++)
                {
                    if (tableLayoutSuma.RowCount <= i)
                        tableLayoutSuma.RowCount = i + 1;

                    //labelSuma
                    KryptonLabel newLabel = new KryptonLabel();
                    newLabel.Text = tableSum.Rows[i][0].ToString();
                    newLabel.Anchor = AnchorStyles.Right;
                    tableLayoutSuma.Controls.Add(newLabel, 1, i);

                    //labelWaluta
                    newLabel = new KryptonLabel();
                    newLabel.Text = tableSum.Rows[i][1].ToString();
                    newLabel.Anchor = AnchorStyles.Right;
                    tableLayoutSuma.Controls.Add(newLabel, 2, i);
                }
                tableLayoutSuma.AutoScroll = true;

                tableLayoutSuma.SetRowSpan(labelSuma, tableSum.Rows.Count);
                tableLayoutSuma.ResumeLayout();
                tableLayoutSuma.Refresh();
                tableLayoutSuma.PerformLayout();
            }
            this.Cursor = Cursors.Default;
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown as a modal dialog. The shared
            // static command text list is emptied at the same time.
            this.DialogResult = DialogResult.Cancel;
            _lstOfCommmandText.Clear();
        }
        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // Rows with no TAB_RowTyp value are left to the grid's normal painting.
                if (dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value == null)
                    return;

                // For type "2" rows, the whole row area is filled with the title background colour
                // from styl. TAB_Name is drawn in the title font, centred vertically. Handled is
                // then set, so the grid draws none of that row's own cells.
                if (dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value.ToString() == "2")
                {
                    e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                    e.Graphics.FillRectangle(new SolidBrush(styl.KolorTitleTlo), e.RowBounds);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(dataGridView.Rows[e.RowIndex].Cells["TAB_Name"].Value.ToString(), styl.CzcionkaTytul, new SolidBrush(styl.KolorTitleText), (RectangleF)e.RowBounds, stringFormat);

                    e.Handled = true;
                }
            }
        }
        private void contextAuto_CheckedChanged(object sender, EventArgs e)
        {
            // When auto is checked, the other two options are only disabled; their stored values
            // stay as they are.
            contextTreeElements.Enabled = !contextAuto.Checked;
            contextTitleRow.Enabled = !contextAuto.Checked;
            Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList = contextAuto.Checked;
            LoadData();
        }

        private void LoadContextMenuSettings()
        {
            // Each handler saves a setting and reloads the data. Detaching the handlers first
            // stops the three Checked assignments from triggering a reload during construction;
            // they are attached again afterwards.
            contextTreeElements.CheckedChanged -= new System.EventHandler(this.contextTreeElements_CheckedChanged);
            contextTitleRow.CheckedChanged -= new System.EventHandler(this.contextTitleRow_CheckedChanged);
            contextAuto.CheckedChanged -= new System.EventHandler(this.contextAuto_CheckedChanged);

            contextTreeElements.Checked = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
            contextTitleRow.Checked = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            contextAuto.Checked = Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList;

            contextTreeElements.CheckedChanged += new System.EventHandler(this.contextTreeElements_CheckedChanged);
            contextTitleRow.CheckedChanged += new System.EventHandler(this.contextTitleRow_CheckedChanged);
            contextAuto.CheckedChanged += new System.EventHandler(this.contextAuto_CheckedChanged);
        }
        private void contextTitleRow_CheckedChanged(object sender, EventArgs e)
        {
            // The new value is saved to the user settings before LoadData rebuilds the grid and
            // the summary strip.
            Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList = contextTitleRow.Checked;
            LoadData();
        }

        private void contextTreeElements_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the title-row option: save the check state, then reload.
            Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList = contextTreeElements.Checked;
            LoadData();
        }
    }
}
