namespace Foton3.KontrolkiGlowne.badania.tabele
{
    partial class frmEditTitleRow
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
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelSymbol = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxSymbol = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelTitle, textBoxTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(80, 20);
            this.textBoxTitle.Location = new System.Drawing.Point(100, 10);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(280, 22);
            // 
            // labelSymbol, textBoxSymbol
            // 
            this.labelSymbol.Location = new System.Drawing.Point(12, 40);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(80, 20);
            this.textBoxSymbol.Location = new System.Drawing.Point(100, 38);
            this.textBoxSymbol.Name = "textBoxSymbol";
            this.textBoxSymbol.Size = new System.Drawing.Size(120, 22);
            // 
            // buttonOK, buttonCancel
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(210, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(300, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            // 
            // frmEditTitleRow
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(392, 108);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelSymbol);
            this.Controls.Add(this.textBoxSymbol);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTitleRow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSymbol;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSymbol;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
