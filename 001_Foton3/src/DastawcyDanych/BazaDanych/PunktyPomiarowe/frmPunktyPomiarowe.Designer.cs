namespace Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    partial class frmPunktyPomiarowe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.comboBoxFiltr = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.listBoxPunkty = new System.Windows.Forms.ListBox();
            this.listBoxGrupy = new System.Windows.Forms.ListBox();
            this.listBoxElementy = new System.Windows.Forms.ListBox();
            this.buttonDodajPunkt = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDodajGrupe = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDodajDoGrupy = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunPunkt = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunGrupe = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunZGrupy = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.numericIlosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxOnlyEmpty = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxNewRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxNazwa, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxFiltr, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.listBoxPunkty, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.listBoxGrupy, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.listBoxElementy, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonDodajPunkt, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonDodajGrupe, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonDodajDoGrupy, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonUsunPunkt, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonUsunGrupe, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonUsunZGrupy, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericIlosc, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.numericStart, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxOnlyEmpty, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxNewRow, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxNazwa, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            // 
            // textBoxNazwa
            // 
            this.textBoxNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNazwa.Name = "textBoxNazwa";
            // 
            // comboBoxFiltr
            // 
            this.comboBoxFiltr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxFiltr.Name = "comboBoxFiltr";
            this.comboBoxFiltr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFiltr.SelectedIndexChanged += new System.EventHandler(this.comboBoxFiltr_SelectedIndexChanged);
            // 
            // listBoxPunkty
            // 
            this.listBoxPunkty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPunkty.Name = "listBoxPunkty";
            this.listBoxPunkty.Click += new System.EventHandler(this.listBoxPunkty_Click);
            this.listBoxPunkty.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            // 
            // listBoxGrupy
            // 
            this.listBoxGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxGrupy.Name = "listBoxGrupy";
            this.listBoxGrupy.Click += new System.EventHandler(this.listBoxGrupy_Click);
            this.listBoxGrupy.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            // 
            // listBoxElementy
            // 
            this.listBoxElementy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxElementy.Name = "listBoxElementy";
            // 
            // buttonDodajPunkt
            // 
            this.buttonDodajPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDodajPunkt.Name = "buttonDodajPunkt";
            this.buttonDodajPunkt.Values.Text = "buttonDodajPunkt";
            this.buttonDodajPunkt.Click += new System.EventHandler(this.buttonDodajPunkt_Click);
            // 
            // buttonDodajGrupe
            // 
            this.buttonDodajGrupe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDodajGrupe.Name = "buttonDodajGrupe";
            this.buttonDodajGrupe.Values.Text = "buttonDodajGrupe";
            this.buttonDodajGrupe.Click += new System.EventHandler(this.buttonDodajGrupe_Click);
            // 
            // buttonDodajDoGrupy
            // 
            this.buttonDodajDoGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonDodajDoGrupy.Name = "buttonDodajDoGrupy";
            this.buttonDodajDoGrupy.Values.Text = "buttonDodajDoGrupy";
            this.buttonDodajDoGrupy.Click += new System.EventHandler(this.buttonDodajDoGrupy_Click);
            // 
            // buttonUsunPunkt
            // 
            this.buttonUsunPunkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonUsunPunkt.Name = "buttonUsunPunkt";
            this.buttonUsunPunkt.Values.Text = "buttonUsunPunkt";
            this.buttonUsunPunkt.Click += new System.EventHandler(this.buttonUsunPunkt_Click);
            // 
            // buttonUsunGrupe
            // 
            this.buttonUsunGrupe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonUsunGrupe.Name = "buttonUsunGrupe";
            this.buttonUsunGrupe.Values.Text = "buttonUsunGrupe";
            this.buttonUsunGrupe.Click += new System.EventHandler(this.buttonUsunGrupe_Click);
            // 
            // buttonUsunZGrupy
            // 
            this.buttonUsunZGrupy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonUsunZGrupy.Name = "buttonUsunZGrupy";
            this.buttonUsunZGrupy.Values.Text = "buttonUsunZGrupy";
            this.buttonUsunZGrupy.Click += new System.EventHandler(this.buttonUsunZGrupy_Click);
            // 
            // numericIlosc
            // 
            this.numericIlosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericIlosc.Name = "numericIlosc";
            this.numericIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericIlosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericIlosc.ValueChanged += new System.EventHandler(this.Opcje_Changed);
            // 
            // numericStart
            // 
            this.numericStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericStart.Name = "numericStart";
            this.numericStart.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            // 
            // checkBoxOnlyEmpty
            // 
            this.checkBoxOnlyEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxOnlyEmpty.Name = "checkBoxOnlyEmpty";
            this.checkBoxOnlyEmpty.Values.Text = "checkBoxOnlyEmpty";
            this.checkBoxOnlyEmpty.CheckedChanged += new System.EventHandler(this.Opcje_Changed);
            // 
            // checkBoxNewRow
            // 
            this.checkBoxNewRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxNewRow.Name = "checkBoxNewRow";
            this.checkBoxNewRow.Values.Text = "checkBoxNewRow";
            // 
            // buttonOK
            // 
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // frmPunktyPomiarowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "frmPunktyPomiarowe";
            this.ShowInTaskbar = false;
            this.Text = "frmPunktyPomiarowe";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxFiltr;
        private System.Windows.Forms.ListBox listBoxPunkty;
        private System.Windows.Forms.ListBox listBoxGrupy;
        private System.Windows.Forms.ListBox listBoxElementy;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajGrupe;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajDoGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunGrupe;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunZGrupy;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericStart;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOnlyEmpty;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
