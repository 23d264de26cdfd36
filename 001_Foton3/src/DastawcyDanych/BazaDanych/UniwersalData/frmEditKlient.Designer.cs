namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmEditKlient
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
            this.buttonOK = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCancel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelShortNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxShortNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNIP = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNIP = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelAdres = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxAdres = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelMiastoIKod = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxMiastoIKod = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTelefon = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTelefon = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelFAX = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxFAX = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelEmail = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWWW = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxWWW = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelOpis = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOpis = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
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
            this.groupEditTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { this.buttonOK, this.buttonCancel });
            this.buttonOK.ImageLarge = global::Foton3.Properties.Resources.ok_orange_32;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.TextLine1 = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.ImageLarge = global::Foton3.Properties.Resources.close_orange_32;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.TextLine1 = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelNazwa, 0, 0);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Tag = "labelNazwa";
            this.labelNazwa.Values.Text = "labelNazwa";
            this.tableLayoutPanel1.Controls.Add(this.textBoxNazwa, 1, 0);
            this.textBoxNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNazwa.Name = "textBoxNazwa";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelShortNazwa, 0, 1);
            this.labelShortNazwa.Name = "labelShortNazwa";
            this.labelShortNazwa.Tag = "labelShortNazwa";
            this.labelShortNazwa.Values.Text = "labelShortNazwa";
            this.tableLayoutPanel1.Controls.Add(this.textBoxShortNazwa, 1, 1);
            this.textBoxShortNazwa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxShortNazwa.Name = "textBoxShortNazwa";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelNIP, 0, 2);
            this.labelNIP.Name = "labelNIP";
            this.labelNIP.Tag = "labelNIP";
            this.labelNIP.Values.Text = "labelNIP";
            this.tableLayoutPanel1.Controls.Add(this.textBoxNIP, 1, 2);
            this.textBoxNIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNIP.Name = "textBoxNIP";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelAdres, 0, 3);
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.Tag = "labelAdres";
            this.labelAdres.Values.Text = "labelAdres";
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdres, 1, 3);
            this.textBoxAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAdres.Name = "textBoxAdres";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelMiastoIKod, 0, 4);
            this.labelMiastoIKod.Name = "labelMiastoIKod";
            this.labelMiastoIKod.Tag = "labelMiastoIKod";
            this.labelMiastoIKod.Values.Text = "labelMiastoIKod";
            this.tableLayoutPanel1.Controls.Add(this.textBoxMiastoIKod, 1, 4);
            this.textBoxMiastoIKod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMiastoIKod.Name = "textBoxMiastoIKod";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTelefon, 0, 5);
            this.labelTelefon.Name = "labelTelefon";
            this.labelTelefon.Tag = "labelTelefon";
            this.labelTelefon.Values.Text = "labelTelefon";
            this.tableLayoutPanel1.Controls.Add(this.textBoxTelefon, 1, 5);
            this.textBoxTelefon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTelefon.Name = "textBoxTelefon";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelFAX, 0, 6);
            this.labelFAX.Name = "labelFAX";
            this.labelFAX.Tag = "labelFAX";
            this.labelFAX.Values.Text = "labelFAX";
            this.tableLayoutPanel1.Controls.Add(this.textBoxFAX, 1, 6);
            this.textBoxFAX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFAX.Name = "textBoxFAX";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelEmail, 0, 7);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Tag = "labelEmail";
            this.labelEmail.Values.Text = "labelEmail";
            this.tableLayoutPanel1.Controls.Add(this.textBoxEmail, 1, 7);
            this.textBoxEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEmail.Name = "textBoxEmail";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelWWW, 0, 8);
            this.labelWWW.Name = "labelWWW";
            this.labelWWW.Tag = "labelWWW";
            this.labelWWW.Values.Text = "labelWWW";
            this.tableLayoutPanel1.Controls.Add(this.textBoxWWW, 1, 8);
            this.textBoxWWW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWWW.Name = "textBoxWWW";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelOpis, 0, 9);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Tag = "labelOpis";
            this.labelOpis.Values.Text = "labelOpis";
            this.tableLayoutPanel1.Controls.Add(this.textBoxOpis, 1, 9);
            this.textBoxOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpis.Name = "textBoxOpis";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 420);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonRibbon1);
            this.Name = "frmEditKlient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditKlient";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEdit;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple groupEditTriple;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonOK;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonCancel;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwa;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelShortNazwa;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxShortNazwa;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelNIP;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNIP;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelAdres;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxAdres;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelMiastoIKod;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxMiastoIKod;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelTelefon;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTelefon;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelFAX;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFAX;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelEmail;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxEmail;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelWWW;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWWW;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpis;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOpis;
    }
}
