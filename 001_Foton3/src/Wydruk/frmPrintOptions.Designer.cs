namespace Foton3.Wydruk
{
    partial class frmPrintOptions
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxStronaTytulowa = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxSpisTresci = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOrzeczenie = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxUwagiDoOrzeczenia = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxWykonanePomiary = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOsoby = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrzyrzady = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxTabele = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxGaleria = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxWszystkieUwagi = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxStatystyki = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxDatyKolejnychPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAktyPrawne = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxZalaczniki = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxCzarnoBialy = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelPodzialStron = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxPodzialStron = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelJezyk = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxJezyk = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.checkBoxStronaTytulowa);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxSpisTresci);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxOrzeczenie);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxUwagiDoOrzeczenia);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxWykonanePomiary);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxOsoby);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxPrzyrzady);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxTabele);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxGaleria);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxWszystkieUwagi);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxStatystyki);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxDatyKolejnychPomiarow);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxAktyPrawne);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxZalaczniki);
            this.flowLayoutPanel1.Controls.Add(this.checkBoxCzarnoBialy);
            this.flowLayoutPanel1.Controls.Add(this.labelPodzialStron);
            this.flowLayoutPanel1.Controls.Add(this.comboBoxPodzialStron);
            this.flowLayoutPanel1.Controls.Add(this.labelJezyk);
            this.flowLayoutPanel1.Controls.Add(this.comboBoxJezyk);
            this.flowLayoutPanel1.Controls.Add(this.buttonOK);
            this.flowLayoutPanel1.Controls.Add(this.buttonCancel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            // 
            // checkBoxStronaTytulowa
            // 
            this.checkBoxStronaTytulowa.AutoSize = true;
            this.checkBoxStronaTytulowa.Checked = true;
            this.checkBoxStronaTytulowa.Name = "checkBoxStronaTytulowa";
            this.checkBoxStronaTytulowa.Values.Text = "Strona tytułowa";
            // 
            // checkBoxSpisTresci
            // 
            this.checkBoxSpisTresci.AutoSize = true;
            this.checkBoxSpisTresci.Checked = true;
            this.checkBoxSpisTresci.Name = "checkBoxSpisTresci";
            this.checkBoxSpisTresci.Values.Text = "Spis treści";
            // 
            // checkBoxOrzeczenie
            // 
            this.checkBoxOrzeczenie.AutoSize = true;
            this.checkBoxOrzeczenie.Checked = true;
            this.checkBoxOrzeczenie.Name = "checkBoxOrzeczenie";
            this.checkBoxOrzeczenie.Values.Text = "Orzeczenie";
            // 
            // checkBoxUwagiDoOrzeczenia
            // 
            this.checkBoxUwagiDoOrzeczenia.AutoSize = true;
            this.checkBoxUwagiDoOrzeczenia.Checked = true;
            this.checkBoxUwagiDoOrzeczenia.Name = "checkBoxUwagiDoOrzeczenia";
            this.checkBoxUwagiDoOrzeczenia.Values.Text = "Uwagi do orzeczenia";
            // 
            // checkBoxWykonanePomiary
            // 
            this.checkBoxWykonanePomiary.AutoSize = true;
            this.checkBoxWykonanePomiary.Checked = true;
            this.checkBoxWykonanePomiary.Name = "checkBoxWykonanePomiary";
            this.checkBoxWykonanePomiary.Values.Text = "Wykonane pomiary";
            // 
            // checkBoxOsoby
            // 
            this.checkBoxOsoby.AutoSize = true;
            this.checkBoxOsoby.Checked = true;
            this.checkBoxOsoby.Name = "checkBoxOsoby";
            this.checkBoxOsoby.Values.Text = "Osoby wykonujące pomiary";
            // 
            // checkBoxPrzyrzady
            // 
            this.checkBoxPrzyrzady.AutoSize = true;
            this.checkBoxPrzyrzady.Checked = true;
            this.checkBoxPrzyrzady.Name = "checkBoxPrzyrzady";
            this.checkBoxPrzyrzady.Values.Text = "Użyte przyrządy pomiarowe";
            // 
            // checkBoxTabele
            // 
            this.checkBoxTabele.AutoSize = true;
            this.checkBoxTabele.Checked = true;
            this.checkBoxTabele.Name = "checkBoxTabele";
            this.checkBoxTabele.Values.Text = "Tabele pomiarowe";
            // 
            // checkBoxGaleria
            // 
            this.checkBoxGaleria.AutoSize = true;
            this.checkBoxGaleria.Checked = true;
            this.checkBoxGaleria.Name = "checkBoxGaleria";
            this.checkBoxGaleria.Values.Text = "Załączniki pomieszczeń (galeria)";
            // 
            // checkBoxWszystkieUwagi
            // 
            this.checkBoxWszystkieUwagi.AutoSize = true;
            this.checkBoxWszystkieUwagi.Name = "checkBoxWszystkieUwagi";
            this.checkBoxWszystkieUwagi.Values.Text = "Wszystkie uwagi";
            // 
            // checkBoxStatystyki
            // 
            this.checkBoxStatystyki.AutoSize = true;
            this.checkBoxStatystyki.Name = "checkBoxStatystyki";
            this.checkBoxStatystyki.Values.Text = "Statystyki";
            // 
            // checkBoxDatyKolejnychPomiarow
            // 
            this.checkBoxDatyKolejnychPomiarow.AutoSize = true;
            this.checkBoxDatyKolejnychPomiarow.Name = "checkBoxDatyKolejnychPomiarow";
            this.checkBoxDatyKolejnychPomiarow.Values.Text = "Daty kolejnych pomiarów";
            // 
            // checkBoxAktyPrawne
            // 
            this.checkBoxAktyPrawne.AutoSize = true;
            this.checkBoxAktyPrawne.Checked = true;
            this.checkBoxAktyPrawne.Name = "checkBoxAktyPrawne";
            this.checkBoxAktyPrawne.Values.Text = "Akty prawne";
            // 
            // checkBoxZalaczniki
            // 
            this.checkBoxZalaczniki.AutoSize = true;
            this.checkBoxZalaczniki.Checked = true;
            this.checkBoxZalaczniki.Name = "checkBoxZalaczniki";
            this.checkBoxZalaczniki.Values.Text = "Załączniki ogólne";
            // 
            // checkBoxCzarnoBialy
            // 
            this.checkBoxCzarnoBialy.AutoSize = true;
            this.checkBoxCzarnoBialy.Name = "checkBoxCzarnoBialy";
            this.checkBoxCzarnoBialy.Values.Text = "Wydruk czarno-biały";
            // 
            // labelPodzialStron
            // 
            this.labelPodzialStron.Name = "labelPodzialStron";
            this.labelPodzialStron.Values.Text = "Podział stron";
            // 
            // comboBoxPodzialStron
            // 
            this.comboBoxPodzialStron.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPodzialStron.Items.AddRange(new object[] {
            "Każda tabela od nowej strony",
            "Tabele pomieszczenia razem",
            "Wszystkie tabele razem"});
            this.comboBoxPodzialStron.Name = "comboBoxPodzialStron";
            this.comboBoxPodzialStron.Size = new System.Drawing.Size(260, 21);
            // 
            // labelJezyk
            // 
            this.labelJezyk.Name = "labelJezyk";
            this.labelJezyk.Values.Text = "Język wydruku";
            // 
            // comboBoxJezyk
            // 
            this.comboBoxJezyk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJezyk.Name = "comboBoxJezyk";
            this.comboBoxJezyk.Size = new System.Drawing.Size(260, 21);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 30);
            this.buttonOK.Values.Text = "Podgląd";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 30);
            this.buttonCancel.Values.Text = "Anuluj";
            // 
            // frmPrintOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 620);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opcje wydruku";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxStronaTytulowa;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxSpisTresci;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOrzeczenie;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxUwagiDoOrzeczenia;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxWykonanePomiary;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOsoby;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPrzyrzady;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxTabele;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxGaleria;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxWszystkieUwagi;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxStatystyki;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxDatyKolejnychPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAktyPrawne;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxZalaczniki;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxCzarnoBialy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPodzialStron;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxPodzialStron;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelJezyk;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxJezyk;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
