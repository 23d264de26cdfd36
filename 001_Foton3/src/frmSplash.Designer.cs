using System.Drawing;
using System.Windows.Forms;

namespace Foton3
{
    partial class frmSplash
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
            labelProgram = new Label();
            SuspendLayout();
            // 
            // labelProgram
            // 
            labelProgram.Dock = DockStyle.Fill;
            labelProgram.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            labelProgram.Name = "labelProgram";
            labelProgram.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmSplash
            // 
            BackColor = Color.White;
            ClientSize = new Size(400, 150);
            Controls.Add(labelProgram);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmSplash";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        private Label labelProgram;
    }
}
