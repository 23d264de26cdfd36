#region

using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;

#endregion

namespace Foton3.KontrolkiGlowne;

partial class frmIlosc
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        kryptonPanel = new KryptonPanel();
        buttonCancel = new KryptonButton();
        buttonOK = new KryptonButton();
        tableLayoutPanel1 = new TableLayoutPanel();
        kryptonNumericUpDown1 = new KryptonNumericUpDown();
        labelDescription = new KryptonLabel();
        checkBoxAdAsNewRow = new KryptonCheckBox();
        checkBoxFillOnlyEmpty = new KryptonCheckBox();
        btnMinRowsCount = new KryptonRibbonGroupButton();
        kryptonRibbonGroupButton1 = new KryptonRibbonGroupButton();
        kryptonRibbonGroupButton2 = new KryptonRibbonGroupButton();
        groupCalc = new KryptonRibbonGroup();
        kryptonRibbonGroupTriple20 = new KryptonRibbonGroupTriple();
        kryptonRibbonGroupButton3 = new KryptonRibbonGroupButton();
        ((System.ComponentModel.ISupportInitialize)kryptonPanel).BeginInit();
        kryptonPanel.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // kryptonPanel
        // 
        kryptonPanel.Controls.Add(buttonCancel);
        kryptonPanel.Controls.Add(buttonOK);
        kryptonPanel.Dock = DockStyle.Bottom;
        kryptonPanel.Location = new Point(0, 114);
        kryptonPanel.Name = "kryptonPanel";
        kryptonPanel.Size = new Size(273, 50);
        kryptonPanel.TabIndex = 0;
        // 
        // buttonCancel
        // 
        buttonCancel.AutoSize = true;
        buttonCancel.ButtonStyle = ButtonStyle.Custom2;
        buttonCancel.Dock = DockStyle.Right;
        buttonCancel.Location = new Point(60, 0);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(116, 50);
        buttonCancel.TabIndex = 1;
        buttonCancel.Tag = "buttonCancel";
        buttonCancel.Values.Image = Properties.Resources.close_orange_32;
        buttonCancel.Values.ImageStates.ImageCheckedNormal = null;
        buttonCancel.Values.ImageStates.ImageCheckedPressed = null;
        buttonCancel.Values.ImageStates.ImageCheckedTracking = null;
        buttonCancel.Values.ImageStates.ImagePressed = Properties.Resources.close_white_32;
        buttonCancel.Values.ImageStates.ImageTracking = Properties.Resources.close_white_32;
        buttonCancel.Values.Text = "buttonCancel";
        buttonCancel.Click += buttonCancel_Click;
        // 
        // buttonOK
        // 
        buttonOK.AutoSize = true;
        buttonOK.ButtonStyle = ButtonStyle.Custom2;
        buttonOK.Dock = DockStyle.Right;
        buttonOK.Location = new Point(176, 0);
        buttonOK.Name = "buttonOK";
        buttonOK.Size = new Size(97, 50);
        buttonOK.TabIndex = 0;
        buttonOK.Tag = "buttonOK";
        buttonOK.Values.Image = Properties.Resources.ok_orange_32;
        buttonOK.Values.ImageStates.ImageCheckedNormal = null;
        buttonOK.Values.ImageStates.ImageCheckedPressed = null;
        buttonOK.Values.ImageStates.ImageCheckedTracking = null;
        buttonOK.Values.ImageStates.ImagePressed = Properties.Resources.ok_32_white;
        buttonOK.Values.ImageStates.ImageTracking = Properties.Resources.ok_32_white;
        buttonOK.Values.Text = "buttonOK";
        buttonOK.Click += buttonOK_Click;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.Controls.Add(labelDescription, 0, 1);
        tableLayoutPanel1.Controls.Add(checkBoxAdAsNewRow, 0, 3);
        tableLayoutPanel1.Controls.Add(checkBoxFillOnlyEmpty, 0, 4);
        tableLayoutPanel1.Controls.Add(kryptonNumericUpDown1, 1, 1);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 5;
        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new Size(273, 114);
        tableLayoutPanel1.TabIndex = 2;
        // 
        // kryptonNumericUpDown1
        // 
        kryptonNumericUpDown1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        kryptonNumericUpDown1.Location = new Point(184, 23);
        kryptonNumericUpDown1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
        kryptonNumericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
        kryptonNumericUpDown1.Size = new Size(62, 22);
        kryptonNumericUpDown1.TabIndex = 1;
        kryptonNumericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // labelDescription
        // 
        labelDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        labelDescription.LabelStyle = LabelStyle.GroupBoxCaption;
        labelDescription.Location = new Point(3, 23);
        labelDescription.Name = "labelDescription";
        labelDescription.Size = new Size(151, 22);
        labelDescription.TabIndex = 0;
        labelDescription.Tag = "labelDescription";
        labelDescription.Values.Text = "labelDescription";
        // 
        // checkBoxAdAsNewRow
        // 
        checkBoxAdAsNewRow.Location = new Point(3, 51);
        checkBoxAdAsNewRow.Name = "checkBoxAdAsNewRow";
        checkBoxAdAsNewRow.Size = new Size(151, 20);
        checkBoxAdAsNewRow.TabIndex = 2;
        checkBoxAdAsNewRow.Tag = "checkBoxAdAsNewRow";
        checkBoxAdAsNewRow.Values.Text = "checkBoxAdAsNewRow";
        checkBoxAdAsNewRow.Visible = false;
        checkBoxAdAsNewRow.CheckedChanged += checkBoxAdAsNewRow_CheckedChanged;
        // 
        // checkBoxFillOnlyEmpty
        // 
        checkBoxFillOnlyEmpty.Location = new Point(3, 77);
        checkBoxFillOnlyEmpty.Name = "checkBoxFillOnlyEmpty";
        checkBoxFillOnlyEmpty.Size = new Size(149, 20);
        checkBoxFillOnlyEmpty.TabIndex = 3;
        checkBoxFillOnlyEmpty.Tag = "checkBoxFillOnlyEmpty";
        checkBoxFillOnlyEmpty.Values.Text = "checkBoxFillOnlyEmpty";
        checkBoxFillOnlyEmpty.Visible = false;
        // 
        // btnMinRowsCount
        // 
        btnMinRowsCount.ImageLarge = Properties.Resources.Calc;
        btnMinRowsCount.ImageSmall = Properties.Resources.Calc;
        btnMinRowsCount.Tag = "btnMinRowsCount";
        // 
        // kryptonRibbonGroupButton1
        // 
        kryptonRibbonGroupButton1.ImageLarge = Properties.Resources.Calc;
        kryptonRibbonGroupButton1.ImageSmall = Properties.Resources.Calc;
        kryptonRibbonGroupButton1.Tag = "btnMinRowsCount";
        // 
        // kryptonRibbonGroupButton2
        // 
        kryptonRibbonGroupButton2.ImageLarge = Properties.Resources.Calc;
        kryptonRibbonGroupButton2.ImageSmall = Properties.Resources.Calc;
        kryptonRibbonGroupButton2.Tag = "btnMinRowsCount";
        // 
        // groupCalc
        // 
        groupCalc.Items.AddRange(new KryptonRibbonGroupContainer[] { kryptonRibbonGroupTriple20 });
        groupCalc.Tag = "groupCalc";
        // 
        // kryptonRibbonGroupTriple20
        // 
        kryptonRibbonGroupTriple20.Items.AddRange(new KryptonRibbonGroupItem[] { kryptonRibbonGroupButton3 });
        // 
        // kryptonRibbonGroupButton3
        // 
        kryptonRibbonGroupButton3.ImageLarge = Properties.Resources.Calc;
        kryptonRibbonGroupButton3.ImageSmall = Properties.Resources.Calc;
        kryptonRibbonGroupButton3.Tag = "btnMinRowsCount";
        // 
        // frmIlosc
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        BackColor = Color.White;
        ClientSize = new Size(273, 164);
        Controls.Add(tableLayoutPanel1);
        Controls.Add(kryptonPanel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        GroupBackStyle = PaletteBackStyle.ControlCustom3;
        GroupBorderStyle = PaletteBorderStyle.ControlCustom3;
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmIlosc";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        Tag = "frmIlosc";
        Text = "frmIlosc";
        Shown += frmIlosc_Shown;
        KeyUp += frmIlosc_KeyUp;
        ((System.ComponentModel.ISupportInitialize)kryptonPanel).EndInit();
        kryptonPanel.ResumeLayout(false);
        kryptonPanel.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private KryptonPanel kryptonPanel;
    private KryptonButton buttonOK;
    private KryptonButton buttonCancel;
    private KryptonNumericUpDown kryptonNumericUpDown1;
    private KryptonLabel labelDescription;
    private TableLayoutPanel tableLayoutPanel1;
    private KryptonCheckBox checkBoxAdAsNewRow;
    private KryptonCheckBox checkBoxFillOnlyEmpty;
    private KryptonRibbonGroupButton btnMinRowsCount;
    private KryptonRibbonGroupButton kryptonRibbonGroupButton1;
    private KryptonRibbonGroupButton kryptonRibbonGroupButton2;
    private KryptonRibbonGroup groupCalc;
    private KryptonRibbonGroupTriple kryptonRibbonGroupTriple20;
    private KryptonRibbonGroupButton kryptonRibbonGroupButton3;
}
