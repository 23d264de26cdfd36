namespace Foton3.KontrolkiGlowne.NormEditor
{
    partial class NormSelectionForm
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
            this.comboBoxNorm = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxSubtype = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.panelValues = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // comboBoxNorm, comboBoxType, comboBoxSubtype
            // 
            this.comboBoxNorm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNorm.Location = new System.Drawing.Point(12, 12);
            this.comboBoxNorm.Name = "comboBoxNorm";
            this.comboBoxNorm.Size = new System.Drawing.Size(440, 21);
            this.comboBoxNorm.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxType.Location = new System.Drawing.Point(12, 40);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new System.Drawing.Size(440, 21);
            this.comboBoxType.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            this.comboBoxSubtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubtype.Location = new System.Drawing.Point(12, 68);
            this.comboBoxSubtype.Name = "comboBoxSubtype";
            this.comboBoxSubtype.Size = new System.Drawing.Size(440, 21);
            this.comboBoxSubtype.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
            // 
            // panelValues
            // 
            this.panelValues.AutoScroll = true;
            this.panelValues.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelValues.WrapContents = false;
            this.panelValues.Location = new System.Drawing.Point(12, 100);
            this.panelValues.Name = "panelValues";
            this.panelValues.Size = new System.Drawing.Size(440, 260);
            // 
            // buttonSave, buttonClose
            // 
            this.buttonSave.Location = new System.Drawing.Point(262, 370);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 25);
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(362, 370);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(90, 25);
            // 
            // NormSelectionForm
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(464, 406);
            this.Controls.Add(this.comboBoxNorm);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.comboBoxSubtype);
            this.Controls.Add(this.panelValues);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NormSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxNorm;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxType;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxSubtype;
        private System.Windows.Forms.FlowLayoutPanel panelValues;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSave;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
    }
}
