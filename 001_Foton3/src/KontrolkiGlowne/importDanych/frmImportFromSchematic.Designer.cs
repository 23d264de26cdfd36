namespace Foton3.KontrolkiGlowne.importDanych
{
    partial class frmImportFromSchematic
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

        private void InitializeComponent()
        {
            this.panelPrzyciski = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOtworz = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelKolumna = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboKolumna = new System.Windows.Forms.ComboBox();
            this.buttonDodaj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonWstaw = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNadpisz = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonKopiuj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.gridPunkty = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.panelPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPrzyciski
            // 
            this.panelPrzyciski.AutoSize = true;
            this.panelPrzyciski.Controls.Add(this.buttonOtworz);
            this.panelPrzyciski.Controls.Add(this.labelKolumna);
            this.panelPrzyciski.Controls.Add(this.comboKolumna);
            this.panelPrzyciski.Controls.Add(this.buttonDodaj);
            this.panelPrzyciski.Controls.Add(this.buttonWstaw);
            this.panelPrzyciski.Controls.Add(this.buttonNadpisz);
            this.panelPrzyciski.Controls.Add(this.buttonKopiuj);
            this.panelPrzyciski.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrzyciski.Name = "panelPrzyciski";
            this.buttonOtworz.AutoSize = true;
            this.buttonOtworz.Name = "buttonOtworz";
            this.buttonOtworz.Values.Text = "buttonOtworz";
            this.buttonOtworz.Click += new System.EventHandler(this.buttonOtworz_Click);
            this.labelKolumna.AutoSize = true;
            this.labelKolumna.Name = "labelKolumna";
            this.labelKolumna.Values.Text = "labelKolumna";
            this.comboKolumna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboKolumna.Name = "comboKolumna";
            this.comboKolumna.Width = 160;
            this.buttonDodaj.AutoSize = true;
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Values.Text = "buttonDodaj";
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            this.buttonWstaw.AutoSize = true;
            this.buttonWstaw.Name = "buttonWstaw";
            this.buttonWstaw.Values.Text = "buttonWstaw";
            this.buttonWstaw.Click += new System.EventHandler(this.buttonWstaw_Click);
            this.buttonNadpisz.AutoSize = true;
            this.buttonNadpisz.Name = "buttonNadpisz";
            this.buttonNadpisz.Values.Text = "buttonNadpisz";
            this.buttonNadpisz.Click += new System.EventHandler(this.buttonNadpisz_Click);
            this.buttonKopiuj.AutoSize = true;
            this.buttonKopiuj.Name = "buttonKopiuj";
            this.buttonKopiuj.Values.Text = "buttonKopiuj";
            this.buttonKopiuj.Click += new System.EventHandler(this.buttonKopiuj_Click);
            // 
            // gridPunkty
            // 
            this.gridPunkty.AllowUserToAddRows = false;
            this.gridPunkty.AllowUserToDeleteRows = false;
            this.gridPunkty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPunkty.Name = "gridPunkty";
            this.gridPunkty.ReadOnly = true;
            this.gridPunkty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // frmImportFromSchematic
            // 
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.gridPunkty);
            this.Controls.Add(this.panelPrzyciski);
            this.Name = "frmImportFromSchematic";
            this.ShowInTaskbar = false;
            this.Text = "frmImportFromSchematic";
            this.panelPrzyciski.ResumeLayout(false);
            this.panelPrzyciski.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelPrzyciski;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOtworz;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKolumna;
        private System.Windows.Forms.ComboBox comboKolumna;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodaj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonWstaw;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNadpisz;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonKopiuj;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridPunkty;
    }
}
