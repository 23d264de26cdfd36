using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.FirstStart
{
    partial class frmFirstStart
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            kryptonPanel = new KryptonPanel();
            labelWelcome = new KryptonLabel();
            checkBoxImportFromFoton2 = new KryptonCheckBox();
            buttonOK = new KryptonButton();
            buttonCancel = new KryptonButton();
            kryptonPanel.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonPanel
            // 
            kryptonPanel.Controls.Add(checkBoxImportFromFoton2);
            kryptonPanel.Controls.Add(labelWelcome);
            kryptonPanel.Controls.Add(buttonOK);
            kryptonPanel.Controls.Add(buttonCancel);
            kryptonPanel.Dock = DockStyle.Fill;
            kryptonPanel.Name = "kryptonPanel";
            // 
            // labelWelcome
            // 
            labelWelcome.Location = new Point(12, 12);
            labelWelcome.Name = "labelWelcome";
            labelWelcome.Size = new Size(400, 60);
            labelWelcome.Text = "labelWelcome";
            // 
            // checkBoxImportFromFoton2
            // 
            checkBoxImportFromFoton2.Location = new Point(12, 80);
            checkBoxImportFromFoton2.Name = "checkBoxImportFromFoton2";
            checkBoxImportFromFoton2.Size = new Size(400, 20);
            checkBoxImportFromFoton2.Text = "checkBoxImportFromFoton2";
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(226, 115);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(90, 30);
            buttonOK.Text = "buttonOK";
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(322, 115);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(90, 30);
            buttonCancel.Text = "buttonCancel";
            // 
            // frmFirstStart
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(424, 157);
            Controls.Add(kryptonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFirstStart";
            StartPosition = FormStartPosition.CenterScreen;
            kryptonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        private KryptonPanel kryptonPanel;
        private KryptonLabel labelWelcome;
        private KryptonCheckBox checkBoxImportFromFoton2;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;
    }
}
