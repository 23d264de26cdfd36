namespace Foton3.KontrolkiGlowne.kontrolki
{
    partial class UserControl1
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
            this.labelLine = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDownLine = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelLine
            // 
            this.labelLine.Location = new System.Drawing.Point(12, 14);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(170, 20);
            // 
            // numericUpDownLine
            // 
            this.numericUpDownLine.Location = new System.Drawing.Point(190, 12);
            this.numericUpDownLine.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLine.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownLine.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLine.Name = "numericUpDownLine";
            this.numericUpDownLine.Size = new System.Drawing.Size(60, 22);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(80, 48);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(170, 48);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            // 
            // UserControl1
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(264, 84);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.numericUpDownLine);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserControl1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLine;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownLine;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
