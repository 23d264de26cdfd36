namespace Foton3.KontrolkiGlowne
{
    partial class frmCalc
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
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelLength = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelWidth = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelResult = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericLength = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericWidth = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(12, 8);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(260, 20);
            // 
            // labelLength, numericLength
            // 
            this.labelLength.Location = new System.Drawing.Point(12, 38);
            this.labelLength.Name = "labelLength";
            this.labelLength.Size = new System.Drawing.Size(120, 20);
            this.numericLength.DecimalPlaces = 2;
            this.numericLength.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericLength.Location = new System.Drawing.Point(140, 36);
            this.numericLength.Name = "numericLength";
            this.numericLength.Size = new System.Drawing.Size(80, 22);
            this.numericLength.ValueChanged += new System.EventHandler(this.Przelicz);
            // 
            // labelWidth, numericWidth
            // 
            this.labelWidth.Location = new System.Drawing.Point(12, 66);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(120, 20);
            this.numericWidth.DecimalPlaces = 2;
            this.numericWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericWidth.Location = new System.Drawing.Point(140, 64);
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(80, 22);
            this.numericWidth.ValueChanged += new System.EventHandler(this.Przelicz);
            // 
            // labelResult
            // 
            this.labelResult.Location = new System.Drawing.Point(230, 52);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(50, 20);
            // 
            // buttonOK, buttonCancel
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(60, 98);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(170, 98);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            // 
            // frmCalc
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(290, 134);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelLength);
            this.Controls.Add(this.numericLength);
            this.Controls.Add(this.labelWidth);
            this.Controls.Add(this.numericWidth);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelLength;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWidth;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelResult;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericLength;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericWidth;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
