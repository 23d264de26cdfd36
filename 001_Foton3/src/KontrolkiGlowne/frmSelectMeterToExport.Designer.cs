namespace Foton3.KontrolkiGlowne
{
    partial class frmSelectMeterToExport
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
            this.radioMPI530 = new System.Windows.Forms.RadioButton();
            this.radioMPI540 = new System.Windows.Forms.RadioButton();
            this.radioMPI540PV = new System.Windows.Forms.RadioButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // radioMPI530
            // 
            this.radioMPI530.Checked = true;
            this.radioMPI530.Location = new System.Drawing.Point(12, 12);
            this.radioMPI530.Name = "radioMPI530";
            this.radioMPI530.Size = new System.Drawing.Size(260, 24);
            this.radioMPI530.Text = "MPI-530";
            // 
            // radioMPI540
            // 
            this.radioMPI540.Location = new System.Drawing.Point(12, 42);
            this.radioMPI540.Name = "radioMPI540";
            this.radioMPI540.Size = new System.Drawing.Size(260, 24);
            this.radioMPI540.Text = "MPI-540";
            // 
            // radioMPI540PV
            // 
            this.radioMPI540PV.Location = new System.Drawing.Point(12, 72);
            this.radioMPI540PV.Name = "radioMPI540PV";
            this.radioMPI540PV.Size = new System.Drawing.Size(260, 24);
            this.radioMPI540PV.Text = "MPI-540-PV";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(90, 110);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.Values.Text = "buttonOK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(186, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmSelectMeterToExport
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(288, 152);
            this.Controls.Add(this.radioMPI530);
            this.Controls.Add(this.radioMPI540);
            this.Controls.Add(this.radioMPI540PV);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectMeterToExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSelectMeterToExport";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton radioMPI530;
        private System.Windows.Forms.RadioButton radioMPI540;
        private System.Windows.Forms.RadioButton radioMPI540PV;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
