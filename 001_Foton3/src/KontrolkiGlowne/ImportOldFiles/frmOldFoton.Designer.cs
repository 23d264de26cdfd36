namespace Foton3.KontrolkiGlowne.ImportOldFiles
{
    partial class frmOldFoton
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
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupImporter = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.CheckBoxHarmonogram = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.CheckBoxPunkty = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxKlienci = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonImport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkBoxMierniki = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPomiarowcy = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.lblInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupImporter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupImporter.Panel)).BeginInit();
            this.groupImporter.Panel.SuspendLayout();
            this.groupImporter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "dsf2|*.dsf2|dsf|*.dsf";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "dsf3|*.dsf3";
            // 
            // groupImporter
            // 
            this.groupImporter.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabStandardProfile;
            this.groupImporter.Location = new System.Drawing.Point(32, 182);
            this.groupImporter.Name = "groupImporter";
            // 
            // groupImporter.Panel
            // 
            this.groupImporter.Panel.Controls.Add(this.CheckBoxHarmonogram);
            this.groupImporter.Panel.Controls.Add(this.CheckBoxPunkty);
            this.groupImporter.Panel.Controls.Add(this.checkBoxKlienci);
            this.groupImporter.Panel.Controls.Add(this.buttonImport);
            this.groupImporter.Panel.Controls.Add(this.checkBoxMierniki);
            this.groupImporter.Panel.Controls.Add(this.checkBoxPomiarowcy);
            this.groupImporter.Panel.Padding = new System.Windows.Forms.Padding(30, 10, 0, 0);
            this.groupImporter.Size = new System.Drawing.Size(202, 213);
            this.groupImporter.TabIndex = 2;
            // 
            // CheckBoxHarmonogram
            // 
            this.CheckBoxHarmonogram.Enabled = false;
            this.CheckBoxHarmonogram.Location = new System.Drawing.Point(33, 118);
            this.CheckBoxHarmonogram.Name = "CheckBoxHarmonogram";
            this.CheckBoxHarmonogram.Size = new System.Drawing.Size(156, 20);
            this.CheckBoxHarmonogram.TabIndex = 5;
            this.CheckBoxHarmonogram.Tag = "CheckBoxHarmonogram";
            this.CheckBoxHarmonogram.Values.Text = "CheckBoxHarmonogram";
            // 
            // CheckBoxPunkty
            // 
            this.CheckBoxPunkty.Enabled = false;
            this.CheckBoxPunkty.Location = new System.Drawing.Point(33, 92);
            this.CheckBoxPunkty.Name = "CheckBoxPunkty";
            this.CheckBoxPunkty.Size = new System.Drawing.Size(114, 20);
            this.CheckBoxPunkty.TabIndex = 4;
            this.CheckBoxPunkty.Tag = "CheckBoxPunkty";
            this.CheckBoxPunkty.Values.Text = "CheckBoxPunkty";
            // 
            // checkBoxKlienci
            // 
            this.checkBoxKlienci.Enabled = false;
            this.checkBoxKlienci.Location = new System.Drawing.Point(33, 67);
            this.checkBoxKlienci.Name = "checkBoxKlienci";
            this.checkBoxKlienci.Size = new System.Drawing.Size(110, 20);
            this.checkBoxKlienci.TabIndex = 3;
            this.checkBoxKlienci.Tag = "checkBoxKlienci";
            this.checkBoxKlienci.Values.Text = "checkBoxKlienci";
            // 
            // buttonImport
            // 
            this.buttonImport.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom3;
            this.buttonImport.Enabled = false;
            this.buttonImport.Location = new System.Drawing.Point(57, 144);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(90, 25);
            this.buttonImport.TabIndex = 2;
            this.buttonImport.Values.Text = "kryptonButton1";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // checkBoxMierniki
            // 
            this.checkBoxMierniki.Enabled = false;
            this.checkBoxMierniki.Location = new System.Drawing.Point(33, 15);
            this.checkBoxMierniki.Name = "checkBoxMierniki";
            this.checkBoxMierniki.Size = new System.Drawing.Size(118, 20);
            this.checkBoxMierniki.TabIndex = 1;
            this.checkBoxMierniki.Tag = "checkBoxMierniki";
            this.checkBoxMierniki.Values.Text = "checkBoxMierniki";
            // 
            // checkBoxPomiarowcy
            // 
            this.checkBoxPomiarowcy.Enabled = false;
            this.checkBoxPomiarowcy.Location = new System.Drawing.Point(33, 41);
            this.checkBoxPomiarowcy.Name = "checkBoxPomiarowcy";
            this.checkBoxPomiarowcy.Size = new System.Drawing.Size(141, 20);
            this.checkBoxPomiarowcy.TabIndex = 0;
            this.checkBoxPomiarowcy.Tag = "checkBoxPomiarowcy";
            this.checkBoxPomiarowcy.Values.Text = "checkBoxPomiarowcy";
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 115);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(84, 16);
            this.lblInfo.StateCommon.LongText.Color1 = System.Drawing.Color.Red;
            this.lblInfo.StateCommon.LongText.Color2 = System.Drawing.Color.Red;
            this.lblInfo.StateCommon.LongText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
            this.lblInfo.StateCommon.ShortText.Color2 = System.Drawing.Color.Red;
            this.lblInfo.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Values.Text = "kryptonLabel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Foton3.Properties.Resources.convert2;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(243, 85);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // frmOldFoton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(270, 393);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupImporter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormCustom1;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormCustom1;
            this.Name = "frmOldFoton";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmOldFoton";
            ((System.ComponentModel.ISupportInitialize)(this.groupImporter.Panel)).EndInit();
            this.groupImporter.Panel.ResumeLayout(false);
            this.groupImporter.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupImporter)).EndInit();
            this.groupImporter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupImporter;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonImport;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxMierniki;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPomiarowcy;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxKlienci;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox CheckBoxHarmonogram;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox CheckBoxPunkty;
    }
}
