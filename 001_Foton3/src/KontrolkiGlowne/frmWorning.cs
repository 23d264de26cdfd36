/*
 * Shows a modal dialog for editing a note's text and a numeric evaluate code, with a list of saved
 * phrases kept in a named dictionary. EditWorning builds the form, fills the text box and
 * checkboxes from its ref arguments, shows the form, and writes the result back according to how
 * the dialog closed. While the dialog is open, each text change calls the dictionary again with
 * the current text and rebinds the grid. Clicking a row copies its value into the text box without
 * that reload. The add and remove buttons change the dictionary and then reload the grid.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using Reader5;
using LegalActsControl;
using MeterReader;

namespace Foton3.KontrolkiGlowne
{    
    public class frmWorning : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private System.ComponentModel.IContainer components;

        private KryptonPanel kryptonPanel;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;

        private KryptonGroup kryptonGroup1;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonTextBox textBoxUwaga;
        private KryptonDataGridView dataGridView;
        private KryptonButton buttonAdd;
        private KryptonButton buttonDeleteSlownik;
        private KryptonButton kryptonButton4;
        private KryptonGroup kryptonGroup2;
        private KryptonButton buttonDelete;
        private KryptonCheckBox checkBoxOffEvaluate;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonCheckBox checkBoxEvaluateNegativ;
        /// <summary>
        /// Dictionary name passed to every load, add and remove call.
        /// </summary>
        private String slownikName = "RowsWornings";

        /// <summary>
        /// Returns true for OK or Abort and false otherwise. Evaluate 3 checks off-evaluate and 4
        /// checks negative, but only when enableOffEvaluate is true; any other value starts both
        /// boxes unchecked. For example, evaluate 4 with enableOffEvaluate false hides both
        /// unchecked boxes, so OK writes back evaluate 0.
        /// </summary>
        public static bool EditWorning(Form owner, ref long evaluate, ref String wornigValue, bool enableOffEvaluate)
        {
            frmWorning frmedit = new frmWorning();
            frmedit.textBoxUwaga.Text = wornigValue;
            if(evaluate == 3 && enableOffEvaluate)
            {
                frmedit.checkBoxOffEvaluate.Checked = true;
            }
            else if(evaluate == 4 && enableOffEvaluate)
            {
                frmedit.checkBoxEvaluateNegativ.Checked = true;
            }
            else
            {
                frmedit.checkBoxEvaluateNegativ.Checked = false;
                frmedit.checkBoxOffEvaluate.Checked = false;
            }
            if (!enableOffEvaluate)
            {
                frmedit.checkBoxOffEvaluate.Visible = false;
                frmedit.checkBoxEvaluateNegativ.Visible = false;
            }
            DialogResult res = frmedit.ShowDialog(owner);
            if (res == DialogResult.OK)
            {
                wornigValue = frmedit.textBoxUwaga.Text;
                // Off-evaluate is tested first; the CheckedChanged handlers already keep at most
                // one box checked.
                if (frmedit.checkBoxOffEvaluate.Checked)
                {
                    evaluate = 3;
                }
                else if (frmedit.checkBoxEvaluateNegativ.Checked)
                {
                    evaluate = 4;
                }
                else
                {
                    evaluate = 0;
                }
                frmedit.Dispose();
                return true;
            }
            // Abort comes from the footer delete button; it clears the note and still returns
            // true, so the caller applies the empty value.
            if (res == DialogResult.Abort)
            {
                wornigValue = "";
                evaluate = 0;
                frmedit.Dispose();
                return true;
            }
            // Cancel or closing from the title bar sets wornigValue to null rather than leaving it
            // as passed in.
            wornigValue = null;
            frmedit.Dispose();
            return false;
        }

        public frmWorning()
        {
            InitializeComponent();
            // Back colours come from the global palette at run time and replace the designer's
            // white.
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain,
                                                                                PaletteState.Normal);
            this.tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridHeaderColumnList,
                                                                                                                                     PaletteState.Normal);

            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        private void frmWorning_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        private void ReloadData()
        {            
            dataGridView.DataSource = Program.bazaDanych.slowniki.DajSlownik(slownikName, textBoxUwaga.Text);            
        }            

        private void frmWorning_Load(object sender, EventArgs e)
        {
            // Setting an empty text in EditWorning does not raise TextChanged, so this call is
            // what fills the grid in that case.
            ReloadData();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        
        private void kryptonButton4_Click(object sender, EventArgs e)
        {
            textBoxUwaga.Text = "";            
            ReloadData();
        }

        private void textBoxUwaga_TextChanged(object sender, EventArgs e)
        {
            // Add is enabled only for text that has non-space characters; "  " disables it.
            buttonAdd.Enabled = textBoxUwaga.Text.Trim().Length > 0;
            ReloadData();
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // The remove-from-dictionary button needs a current cell. Add is enabled in both
            // branches, even when the text is empty.
            if (dataGridView.CurrentCell == null)
            {
                buttonDeleteSlownik.Enabled = false;
                buttonAdd.Enabled = true;
                return;
            }            

            buttonDeleteSlownik.Enabled = true;
            buttonAdd.Enabled = true;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.DodajDoSlownika(slownikName, textBoxUwaga.Text);
            ReloadData();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentCell != null)
            {
                // Removes the entry by the selected cell's value. Clearing the text then raises
                // TextChanged, which reloads once; the explicit ReloadData reloads a second time.
                Program.bazaDanych.slowniki.UsunZeSlownika(slownikName, dataGridView.CurrentCell.Value.ToString());             
                textBoxUwaga.Text = ""; 
                ReloadData();
            }
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler is detached so that copying the picked value does not rebind the grid
            // while the click is still being handled.
            textBoxUwaga.TextChanged -= textBoxUwaga_TextChanged;
            textBoxUwaga.Text = dataGridView.CurrentCell.Value.ToString();
            textBoxUwaga.TextChanged += textBoxUwaga_TextChanged;            
        }
        
        private void buttonDelete_Click_1(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }

        private void checkBoxOffEvaluate_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other box raises its handler, but that box is then unchecked, so
            // nothing loops.
            if (checkBoxOffEvaluate.Checked)
            {
                checkBoxEvaluateNegativ.Checked = false;
            }
        }

        private void checkBoxEvaluateNegativ_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEvaluateNegativ.Checked)
            {
                checkBoxOffEvaluate.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the footer panel to the bottom with OK, delete and cancel docked right. The table
        /// puts the grid in row 0 and a divider in row 1. The text box spans rows 2–4, with add,
        /// remove and clear beside it, and the two checkboxes sit in rows 5 and 6.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmWorning));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.kryptonPanel = new KryptonPanel();
            this.buttonCancel = new KryptonButton();
            this.buttonDelete = new KryptonButton();
            this.buttonOK = new KryptonButton();
            this.kryptonButton4 = new KryptonButton();
            this.kryptonGroup1 = new KryptonGroup();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.checkBoxOffEvaluate = new KryptonCheckBox();
            this.textBoxUwaga = new KryptonTextBox();
            this.buttonAdd = new KryptonButton();
            this.buttonDeleteSlownik = new KryptonButton();
            this.kryptonGroup2 = new KryptonGroup();
            this.dataGridView = new KryptonDataGridView();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.checkBoxEvaluateNegativ = new KryptonCheckBox();
            ((ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.buttonCancel);
            this.kryptonPanel.Controls.Add(this.buttonDelete);
            this.kryptonPanel.Controls.Add(this.buttonOK);
            this.kryptonPanel.Dock = DockStyle.Bottom;
            this.kryptonPanel.Location = new Point(0, 291);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new Padding(1);
            this.kryptonPanel.Size = new Size(523, 55);
            this.kryptonPanel.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.ButtonStyle = ButtonStyle.Custom2;
            this.buttonCancel.Dock = DockStyle.Right;
            this.buttonCancel.Location = new Point(162, 1);
            this.buttonCancel.MinimumSize = new Size(120, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(120, 53);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = Foton3.Properties.Resources.close_orange_32;
            this.buttonCancel.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonCancel.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonCancel.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonCancel.Values.ImageStates.ImageNormal = ((Image)(resources.GetObject("buttonCancel.Values.ImageStates.ImageNormal")));
            this.buttonCancel.Values.ImageStates.ImagePressed = ((Image)(resources.GetObject("buttonCancel.Values.ImageStates.ImagePressed")));
            this.buttonCancel.Values.ImageStates.ImageTracking = ((Image)(resources.GetObject("buttonCancel.Values.ImageStates.ImageTracking")));
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.ButtonStyle = ButtonStyle.Custom2;
            this.buttonDelete.Dock = DockStyle.Right;
            this.buttonDelete.Location = new Point(282, 1);
            this.buttonDelete.MinimumSize = new Size(120, 0);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(120, 53);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.Values.Image = Foton3.Properties.Resources.delete_32;
            this.buttonDelete.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonDelete.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonDelete.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonDelete.Values.ImageStates.ImageNormal = Foton3.Properties.Resources.bin_32;
            this.buttonDelete.Values.ImageStates.ImagePressed = Foton3.Properties.Resources.bin_white_32;
            this.buttonDelete.Values.ImageStates.ImageTracking = Foton3.Properties.Resources.bin_white_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click_1);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.ButtonStyle = ButtonStyle.Custom2;
            this.buttonOK.Dock = DockStyle.Right;
            this.buttonOK.Location = new Point(402, 1);
            this.buttonOK.MinimumSize = new Size(120, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(120, 53);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = Foton3.Properties.Resources.ok_orange_32;
            this.buttonOK.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonOK.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonOK.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonOK.Values.ImageStates.ImageNormal = Foton3.Properties.Resources.ok_orange_32;
            this.buttonOK.Values.ImageStates.ImagePressed = Foton3.Properties.Resources.ok_32_white;
            this.buttonOK.Values.ImageStates.ImageTracking = Foton3.Properties.Resources.ok_32_white;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // kryptonButton4
            // 
            this.kryptonButton4.AutoSize = true;
            this.kryptonButton4.ButtonStyle = ButtonStyle.Custom2;
            this.kryptonButton4.Location = new Point(492, 206);
            this.kryptonButton4.Name = "kryptonButton4";
            this.kryptonButton4.Size = new Size(22, 22);
            this.kryptonButton4.TabIndex = 2;
            this.kryptonButton4.Values.Image = Foton3.Properties.Resources.close_orange_16;
            this.kryptonButton4.Values.Text = "";
            this.kryptonButton4.Click += new EventHandler(this.kryptonButton4_Click);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.InputControlStandalone;
            this.kryptonGroup1.Location = new Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new Size(523, 291);
            this.kryptonGroup1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOffEvaluate, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUwaga, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonDeleteSlownik, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxEvaluateNegativ, 0, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(517, 285);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // checkBoxOffEvaluate
            // 
            this.checkBoxOffEvaluate.Anchor = AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxOffEvaluate, 2);
            this.checkBoxOffEvaluate.LabelStyle = LabelStyle.NormalPanel;
            this.checkBoxOffEvaluate.Location = new Point(3, 236);
            this.checkBoxOffEvaluate.Name = "checkBoxOffEvaluate";
            this.checkBoxOffEvaluate.Size = new Size(154, 20);
            this.checkBoxOffEvaluate.TabIndex = 4;
            this.checkBoxOffEvaluate.Tag = "checkBoxOffEvaluate";
            this.checkBoxOffEvaluate.Values.Image = Foton3.Properties.Resources.warning_16;
            this.checkBoxOffEvaluate.Values.Text = "checkBoxOffEvaluate";
            this.checkBoxOffEvaluate.CheckedChanged += new EventHandler(this.checkBoxOffEvaluate_CheckedChanged);
            // 
            // textBoxUwaga
            // 
            this.textBoxUwaga.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxUwaga.Multiline = true;
            this.textBoxUwaga.Name = "textBoxUwaga";
            this.tableLayoutPanel1.SetRowSpan(this.textBoxUwaga, 3);
            this.textBoxUwaga.TabIndex = 2;
            this.textBoxUwaga.TextChanged += new EventHandler(this.textBoxUwaga_TextChanged);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.ButtonStyle = ButtonStyle.Custom2;
            this.buttonAdd.Location = new Point(492, 150);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(22, 22);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Values.Image = Foton3.Properties.Resources.add_16;
            this.buttonAdd.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonAdd.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonAdd.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonAdd.Values.ImageStates.ImageNormal = Foton3.Properties.Resources.plus_orange_16;
            this.buttonAdd.Values.ImageStates.ImagePressed = Foton3.Properties.Resources.plus_white_16;
            this.buttonAdd.Values.ImageStates.ImageTracking = Foton3.Properties.Resources.plus_white_16;
            this.buttonAdd.Values.Text = "";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // buttonDeleteSlownik
            // 
            this.buttonDeleteSlownik.AutoSize = true;
            this.buttonDeleteSlownik.ButtonStyle = ButtonStyle.Custom2;
            this.buttonDeleteSlownik.Location = new Point(492, 178);
            this.buttonDeleteSlownik.Name = "buttonDeleteSlownik";
            this.buttonDeleteSlownik.Size = new Size(22, 22);
            this.buttonDeleteSlownik.TabIndex = 5;
            this.buttonDeleteSlownik.Values.Image = Foton3.Properties.Resources.delete_16;
            this.buttonDeleteSlownik.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonDeleteSlownik.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonDeleteSlownik.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonDeleteSlownik.Values.ImageStates.ImageNormal = Foton3.Properties.Resources.bin_16;
            this.buttonDeleteSlownik.Values.ImageStates.ImagePressed = Foton3.Properties.Resources.bin_white_16;
            this.buttonDeleteSlownik.Values.ImageStates.ImageTracking = Foton3.Properties.Resources.bin_white_16;
            this.buttonDeleteSlownik.Values.Text = "";
            this.buttonDeleteSlownik.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonGroup2, 2);
            this.kryptonGroup2.Location = new Point(3, 3);
            this.kryptonGroup2.Name = "kryptonGroup2";
            this.kryptonGroup2.Panel.Controls.Add(this.dataGridView);
            this.kryptonGroup2.TabIndex = 6;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.GridStyles.Style = DataGridViewStyle.Mixed;
            this.dataGridView.GridStyles.StyleBackground = PaletteBackStyle.GridHeaderColumnList;
            this.dataGridView.GridStyles.StyleColumn = GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleRow = GridStyle.Sheet;
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellClick += new DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridView.SelectionChanged += new EventHandler(this.dataGridView_SelectionChanged);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonBorderEdge1, 2);
            this.kryptonBorderEdge1.Location = new Point(3, 143);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new Size(511, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // checkBoxEvaluateNegativ
            // 
            this.checkBoxEvaluateNegativ.Anchor = AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxEvaluateNegativ, 2);
            this.checkBoxEvaluateNegativ.Location = new Point(3, 262);
            this.checkBoxEvaluateNegativ.Name = "checkBoxEvaluateNegativ";
            this.checkBoxEvaluateNegativ.Size = new Size(179, 20);
            this.checkBoxEvaluateNegativ.TabIndex = 8;
            this.checkBoxEvaluateNegativ.Tag = "checkBoxEvaluateNegativ";
            this.checkBoxEvaluateNegativ.Values.Image = ((Image)(resources.GetObject("checkBoxEvaluateNegativ.Values.Image")));
            this.checkBoxEvaluateNegativ.Values.Text = "checkBoxEvaluateNegativ";
            this.checkBoxEvaluateNegativ.CheckedChanged += new EventHandler(this.checkBoxEvaluateNegativ_CheckedChanged);
            // 
            // frmWorning
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(523, 346);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.GroupBackStyle = PaletteBackStyle.ControlCustom1;
            this.GroupBorderStyle = PaletteBorderStyle.ControlCustom1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWorning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Tag = "frmWorning";
            this.Text = "frmWorning";
            this.Load += new EventHandler(this.frmWorning_Load);
            this.Shown += new EventHandler(this.frmWorning_Shown);
            ((ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
