using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne
{
    partial class startControlClass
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
            labelLastOpenFiles = new KryptonLabel();
            flowLayoutPanelFiles = new FlowLayoutPanel();
            SuspendLayout();
            // 
            // labelLastOpenFiles
            // 
            labelLastOpenFiles.Dock = DockStyle.Top;
            labelLastOpenFiles.LabelStyle = LabelStyle.TitleControl;
            labelLastOpenFiles.Name = "labelLastOpenFiles";
            labelLastOpenFiles.Size = new Size(800, 30);
            labelLastOpenFiles.Text = "labelLastOpenFiles";
            // 
            // flowLayoutPanelFiles
            // 
            flowLayoutPanelFiles.AutoScroll = true;
            flowLayoutPanelFiles.Dock = DockStyle.Fill;
            flowLayoutPanelFiles.Name = "flowLayoutPanelFiles";
            flowLayoutPanelFiles.Padding = new Padding(5);
            // 
            // startControlClass
            // 
            Controls.Add(flowLayoutPanelFiles);
            Controls.Add(labelLastOpenFiles);
            Name = "startControlClass";
            Size = new Size(800, 500);
            ResumeLayout(false);
        }

        private KryptonLabel labelLastOpenFiles;
        private FlowLayoutPanel flowLayoutPanelFiles;
    }
}
