namespace Foton3.KontrolkiGlowne.badania.tabele
{
    partial class NormMenuControler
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
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelNorm = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelSubtype = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxNorm = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxSubtype = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxWspUtrzymania = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxWspUtrzymania = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxModded = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.requiredTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.AutoSize = true;
            this.mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainTableLayoutPanel.Controls.Add(this.labelNorm, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.comboBoxNorm, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.labelType, 0, 1);
            this.mainTableLayoutPanel.Controls.Add(this.comboBoxType, 1, 1);
            this.mainTableLayoutPanel.Controls.Add(this.labelSubtype, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.comboBoxSubtype, 1, 2);
            this.mainTableLayoutPanel.Controls.Add(this.checkBoxWspUtrzymania, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.textBoxWspUtrzymania, 1, 3);
            this.mainTableLayoutPanel.Controls.Add(this.checkBoxModded, 0, 4);
            this.mainTableLayoutPanel.Controls.Add(this.requiredTableLayoutPanel, 0, 5);
            this.mainTableLayoutPanel.SetColumnSpan(this.checkBoxModded, 2);
            this.mainTableLayoutPanel.SetColumnSpan(this.requiredTableLayoutPanel, 2);
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 6;
            // 
            // labelNorm, labelType, labelSubtype
            // 
            this.labelNorm.AutoSize = true;
            this.labelNorm.Name = "labelNorm";
            this.labelType.AutoSize = true;
            this.labelType.Name = "labelType";
            this.labelSubtype.AutoSize = true;
            this.labelSubtype.Name = "labelSubtype";
            // 
            // comboBoxNorm, comboBoxType, comboBoxSubtype
            // 
            this.comboBoxNorm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNorm.Name = "comboBoxNorm";
            this.comboBoxNorm.Width = 200;
            this.comboBoxNorm.SelectedIndexChanged += new System.EventHandler(this.comboBoxNorm_SelectedIndexChanged);
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Width = 200;
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.comboBoxType_SelectedIndexChanged);
            this.comboBoxSubtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubtype.Name = "comboBoxSubtype";
            this.comboBoxSubtype.Width = 200;
            this.comboBoxSubtype.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubtype_SelectedIndexChanged);
            // 
            // checkBoxWspUtrzymania, textBoxWspUtrzymania, checkBoxModded
            // 
            this.checkBoxWspUtrzymania.AutoSize = true;
            this.checkBoxWspUtrzymania.Name = "checkBoxWspUtrzymania";
            this.checkBoxWspUtrzymania.CheckedChanged += new System.EventHandler(this.checkBoxWspUtrzymania_CheckedChanged);
            this.textBoxWspUtrzymania.Name = "textBoxWspUtrzymania";
            this.textBoxWspUtrzymania.Width = 60;
            this.textBoxWspUtrzymania.TextChanged += new System.EventHandler(this.textBoxWspUtrzymania_TextChanged);
            this.checkBoxModded.AutoSize = true;
            this.checkBoxModded.Name = "checkBoxModded";
            this.checkBoxModded.CheckedChanged += new System.EventHandler(this.checkBoxModded_CheckedChanged);
            // 
            // requiredTableLayoutPanel
            // 
            this.requiredTableLayoutPanel.AutoSize = true;
            this.requiredTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.requiredTableLayoutPanel.ColumnCount = 3;
            this.requiredTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredTableLayoutPanel.Name = "requiredTableLayoutPanel";
            // 
            // NormMenuControler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "NormMenuControler";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNorm;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSubtype;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxNorm;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxType;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxSubtype;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxWspUtrzymania;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWspUtrzymania;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxModded;
        private System.Windows.Forms.TableLayoutPanel requiredTableLayoutPanel;
    }
}
