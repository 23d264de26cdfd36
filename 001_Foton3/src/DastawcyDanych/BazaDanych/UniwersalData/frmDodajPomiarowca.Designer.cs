namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmDodajPomiarowca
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
            this.ribbonButtonOK = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCancel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelImie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxImie = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelAdres = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxAdres = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPodpis = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBoxPodpis = new System.Windows.Forms.PictureBox();
            this.labelUprawnienia = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBoxUprawnienia = new System.Windows.Forms.PictureBox();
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
            this.groupEditTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { this.ribbonButtonOK, this.buttonCancel });
            this.ribbonButtonOK.ImageLarge = global::Foton3.Properties.Resources.ok_orange_32;
            this.ribbonButtonOK.Tag = "ribbonButtonOK";
            this.ribbonButtonOK.TextLine1 = "ribbonButtonOK";
            this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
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
            this.tableLayoutPanel1.Controls.Add(this.labelImie, 0, 0);
            this.labelImie.Name = "labelImie";
            this.labelImie.Tag = "labelImie";
            this.labelImie.Values.Text = "labelImie";
            this.tableLayoutPanel1.Controls.Add(this.textBoxImie, 1, 0);
            this.textBoxImie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxImie.Name = "textBoxImie";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelNazwisko, 0, 1);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Tag = "labelNazwisko";
            this.labelNazwisko.Values.Text = "labelNazwisko";
            this.tableLayoutPanel1.Controls.Add(this.textBoxNazwisko, 1, 1);
            this.textBoxNazwisko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNazwisko.Name = "textBoxNazwisko";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelAdres, 0, 2);
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.Tag = "labelAdres";
            this.labelAdres.Values.Text = "labelAdres";
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdres, 1, 2);
            this.textBoxAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAdres.Name = "textBoxAdres";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelStanowisko, 0, 3);
            this.labelStanowisko.Name = "labelStanowisko";
            this.labelStanowisko.Tag = "labelStanowisko";
            this.labelStanowisko.Values.Text = "labelStanowisko";
            this.tableLayoutPanel1.Controls.Add(this.textBoxStanowisko, 1, 3);
            this.textBoxStanowisko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxStanowisko.Name = "textBoxStanowisko";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelPodpis, 0, 4);
            this.labelPodpis.Name = "labelPodpis";
            this.labelPodpis.Tag = "labelPodpis";
            this.labelPodpis.Values.Text = "labelPodpis";
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxPodpis, 1, 4);
            this.pictureBoxPodpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPodpis.Name = "pictureBoxPodpis";
            this.pictureBoxPodpis.Size = new System.Drawing.Size(200, 80);
            this.pictureBoxPodpis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPodpis.Click += new System.EventHandler(this.pictureBoxPodpis_Click);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelUprawnienia, 0, 5);
            this.labelUprawnienia.Name = "labelUprawnienia";
            this.labelUprawnienia.Tag = "labelUprawnienia";
            this.labelUprawnienia.Values.Text = "labelUprawnienia";
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxUprawnienia, 1, 5);
            this.pictureBoxUprawnienia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxUprawnienia.Name = "pictureBoxUprawnienia";
            this.pictureBoxUprawnienia.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxUprawnienia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxUprawnienia.Click += new System.EventHandler(this.pictureBoxUprawnienia_Click);
            this.Load += new System.EventHandler(this.frmDodajPomiarowca_Load);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 450);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonRibbon1);
            this.Name = "frmDodajPomiarowca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDodajPomiarowca";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEdit;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple groupEditTriple;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonOK;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonCancel;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelImie;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxImie;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwisko;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNazwisko;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelAdres;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxAdres;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelStanowisko;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxStanowisko;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelPodpis;
        internal System.Windows.Forms.PictureBox pictureBoxPodpis;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelUprawnienia;
        internal System.Windows.Forms.PictureBox pictureBoxUprawnienia;
    }
}
