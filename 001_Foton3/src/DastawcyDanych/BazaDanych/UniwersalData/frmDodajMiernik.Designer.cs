namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmDodajMiernik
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
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.groupEditTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCancel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelProducent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxProducent = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelSN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxSN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPIN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPIN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWzorcowanie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimeWzorcowanie = new System.Windows.Forms.DateTimePicker();
            this.labelSwiadectwo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBoxSwiadectwo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            this.kryptonRibbon1.AllowMinimizedChange = false;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] { this.tabMain });
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] { this.groupEdit });
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.groupEditTriple });
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            this.groupEditTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { this.ribbonButton1, this.buttonCancel });
            this.ribbonButton1.ImageLarge = global::Foton3.Properties.Resources.ok_orange_32;
            this.ribbonButton1.Tag = "ribbonButton1";
            this.ribbonButton1.TextLine1 = "ribbonButton1";
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            this.buttonCancel.ImageLarge = global::Foton3.Properties.Resources.close_orange_32;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.TextLine1 = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelProducent, 0, 0);
            this.labelProducent.Name = "labelProducent";
            this.labelProducent.Tag = "labelProducent";
            this.labelProducent.Values.Text = "labelProducent";
            this.tableLayoutPanel1.Controls.Add(this.textBoxProducent, 1, 0);
            this.textBoxProducent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxProducent.Name = "textBoxProducent";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelNazwa, 0, 1);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Tag = "labelNazwa";
            this.labelNazwa.Values.Text = "labelNazwa";
            this.tableLayoutPanel1.Controls.Add(this.textBoxNazwa, 1, 1);
            this.textBoxNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelSN, 0, 2);
            this.labelSN.Name = "labelSN";
            this.labelSN.Tag = "labelSN";
            this.labelSN.Values.Text = "labelSN";
            this.tableLayoutPanel1.Controls.Add(this.textBoxSN, 1, 2);
            this.textBoxSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSN.Name = "textBoxSN";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelPIN, 0, 3);
            this.labelPIN.Name = "labelPIN";
            this.labelPIN.Tag = "labelPIN";
            this.labelPIN.Values.Text = "labelPIN";
            this.tableLayoutPanel1.Controls.Add(this.textBoxPIN, 1, 3);
            this.textBoxPIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPIN.Name = "textBoxPIN";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelWzorcowanie, 0, 4);
            this.labelWzorcowanie.Name = "labelWzorcowanie";
            this.labelWzorcowanie.Tag = "labelWzorcowanie";
            this.labelWzorcowanie.Values.Text = "labelWzorcowanie";
            this.tableLayoutPanel1.Controls.Add(this.dateTimeWzorcowanie, 1, 4);
            this.dateTimeWzorcowanie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimeWzorcowanie.Name = "dateTimeWzorcowanie";
            this.dateTimeWzorcowanie.ShowCheckBox = true;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelSwiadectwo, 0, 5);
            this.labelSwiadectwo.Name = "labelSwiadectwo";
            this.labelSwiadectwo.Tag = "labelSwiadectwo";
            this.labelSwiadectwo.Values.Text = "labelSwiadectwo";
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxSwiadectwo, 1, 5);
            this.pictureBoxSwiadectwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSwiadectwo.Name = "pictureBoxSwiadectwo";
            this.pictureBoxSwiadectwo.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxSwiadectwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSwiadectwo.Click += new System.EventHandler(this.pictureBoxSwiadectwo_Click);
            this.Load += new System.EventHandler(this.frmDodajMiernik_Load);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 420);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonRibbon1);
            this.Name = "frmDodajMiernik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDodajMiernik";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEdit;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple groupEditTriple;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButton1;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonCancel;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelProducent;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxProducent;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwa;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelSN;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSN;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelPIN;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPIN;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelWzorcowanie;
        internal System.Windows.Forms.DateTimePicker dateTimeWzorcowanie;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelSwiadectwo;
        internal System.Windows.Forms.PictureBox pictureBoxSwiadectwo;
    }
}
