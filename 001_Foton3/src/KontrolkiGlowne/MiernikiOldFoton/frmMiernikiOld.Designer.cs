using System;
using ComponentFactory.Krypton.Toolkit;
using Foton3.Properties;
using BraroRa.Controls;

namespace Foton3.KontrolkiGlowne.MiernikiOldFoton
{
  partial class frmMiernikiOld
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.PanelMenu2 = new System.Windows.Forms.Panel();
            this.GlassButtonStart = new System.Windows.Forms.Button();
            this.GlassButtonClose = new System.Windows.Forms.Button();
            this.flowPanelMenu1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.labelStan = new System.Windows.Forms.Label();
            this.labelCounterData = new System.Windows.Forms.Label();
            this.labelCOM = new System.Windows.Forms.Label();
            this.comboBoxCOM = new System.Windows.Forms.ComboBox();
            this.LabMeterName = new System.Windows.Forms.Label();
            this.CheckBoxReadDataLogger = new System.Windows.Forms.CheckBox();
            this.imageListMeters = new System.Windows.Forms.ImageList(this.components);
            this.PanelMenu2.SuspendLayout();
            this.flowPanelMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMenu2
            // 
            this.PanelMenu2.Controls.Add(this.GlassButtonStart);
            this.PanelMenu2.Controls.Add(this.CheckBoxReadDataLogger);
            this.PanelMenu2.Controls.Add(this.LabMeterName);
            this.PanelMenu2.Controls.Add(this.labelCOM);
            this.PanelMenu2.Controls.Add(this.comboBoxCOM);
            this.PanelMenu2.Controls.Add(this.GlassButtonClose);
            this.PanelMenu2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelMenu2.Location = new System.Drawing.Point(0, 100);
            this.PanelMenu2.Name = "PanelMenu2";
            this.PanelMenu2.Size = new System.Drawing.Size(571, 85);
            this.PanelMenu2.TabIndex = 0;
            // 
            // GlassButtonStart
            // 
            this.GlassButtonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GlassButtonStart.Image = global::Foton3.Properties.Resources.ok_orange_32;
            this.GlassButtonStart.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.GlassButtonStart.Location = new System.Drawing.Point(410, 3);
            this.GlassButtonStart.Name = "GlassButtonStart";
            this.GlassButtonStart.Padding = new System.Windows.Forms.Padding(0, 5, 0, 1);
            this.GlassButtonStart.Size = new System.Drawing.Size(76, 79);
            this.GlassButtonStart.TabIndex = 14;
            this.GlassButtonStart.Text = "Button1";
            this.GlassButtonStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.GlassButtonStart.Click += new System.EventHandler(this.onButtonStart_Click);
            // 
            // CheckBoxReadDataLogger
            // 
            this.CheckBoxReadDataLogger.AutoSize = true;
            this.CheckBoxReadDataLogger.Location = new System.Drawing.Point(186, 56);
            this.CheckBoxReadDataLogger.Name = "CheckBoxReadDataLogger";
            this.CheckBoxReadDataLogger.Size = new System.Drawing.Size(208, 17);
            this.CheckBoxReadDataLogger.TabIndex = 13;
            this.CheckBoxReadDataLogger.Text = "Dane automatyczne (Pomiar cykliczny)";
            this.CheckBoxReadDataLogger.UseVisualStyleBackColor = true;
            this.CheckBoxReadDataLogger.CheckedChanged += new System.EventHandler(this.onCheckBoxReadDataLogger_CheckedChanged);
            // 
            // LabMeterName
            // 
            this.LabMeterName.AutoSize = true;
            this.LabMeterName.Location = new System.Drawing.Point(9, 56);
            this.LabMeterName.Name = "LabMeterName";
            this.LabMeterName.Size = new System.Drawing.Size(80, 13);
            this.LabMeterName.TabIndex = 12;
            this.LabMeterName.Text = "LabMeterName";
            // 
            // labelCOM
            // 
            this.labelCOM.AutoSize = true;
            this.labelCOM.Location = new System.Drawing.Point(9, 13);
            this.labelCOM.Name = "labelCOM";
            this.labelCOM.Size = new System.Drawing.Size(49, 13);
            this.labelCOM.TabIndex = 10;
            this.labelCOM.Text = "PortCOm";
            // 
            // comboBoxCOM
            // 
            this.comboBoxCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCOM.FormattingEnabled = true;
            this.comboBoxCOM.Location = new System.Drawing.Point(12, 29);
            this.comboBoxCOM.Name = "comboBoxCOM";
            this.comboBoxCOM.Size = new System.Drawing.Size(168, 21);
            this.comboBoxCOM.TabIndex = 9;
            this.comboBoxCOM.SelectedIndexChanged += new System.EventHandler(this.comboBoxCOM_SelectedIndexChanged);
            // 
            // GlassButtonClose
            // 
            this.GlassButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GlassButtonClose.Image = global::Foton3.Properties.Resources.close_orange_32;
            this.GlassButtonClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.GlassButtonClose.Location = new System.Drawing.Point(492, 3);
            this.GlassButtonClose.Name = "GlassButtonClose";
            this.GlassButtonClose.Padding = new System.Windows.Forms.Padding(0, 5, 0, 1);
            this.GlassButtonClose.Size = new System.Drawing.Size(76, 79);
            this.GlassButtonClose.TabIndex = 8;
            this.GlassButtonClose.Text = "Button1";
            this.GlassButtonClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.GlassButtonClose.Click += new System.EventHandler(this.onButtonClose_Click);
            // 
            // flowPanelMenu1
            // 
            this.flowPanelMenu1.Controls.Add(this.progressBar1);
            this.flowPanelMenu1.Controls.Add(this.labelStan);
            this.flowPanelMenu1.Controls.Add(this.labelCounterData);
            this.flowPanelMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelMenu1.Location = new System.Drawing.Point(0, 0);
            this.flowPanelMenu1.Name = "flowPanelMenu1";
            this.flowPanelMenu1.Size = new System.Drawing.Size(571, 100);
            this.flowPanelMenu1.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.GlowWidth = 100;
            this.progressBar1.Location = new System.Drawing.Point(12, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.PauseInterval = 1000;
            this.progressBar1.Size = new System.Drawing.Size(545, 19);
            this.progressBar1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(211)))), ((int)(((byte)(40)))));
            this.progressBar1.TabIndex = 5;
            // 
            // labelStan
            // 
            this.labelStan.AutoSize = true;
            this.labelStan.Location = new System.Drawing.Point(9, 9);
            this.labelStan.Name = "labelStan";
            this.labelStan.Size = new System.Drawing.Size(87, 13);
            this.labelStan.TabIndex = 4;
            this.labelStan.Text = "StatusPobieranie";
            // 
            // labelCounterData
            // 
            this.labelCounterData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCounterData.Location = new System.Drawing.Point(12, 59);
            this.labelCounterData.Name = "labelCounterData";
            this.labelCounterData.Size = new System.Drawing.Size(547, 12);
            this.labelCounterData.TabIndex = 2;
            this.labelCounterData.Text = "StatusPobieranie";
            this.labelCounterData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageListMeters
            // 
            this.imageListMeters.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListMeters.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListMeters.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmMiernikiOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(571, 185);
            this.ControlBox = false;
            this.Controls.Add(this.flowPanelMenu1);
            this.Controls.Add(this.PanelMenu2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            this.Name = "frmMiernikiOld";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmOdczytDanych";
            this.Shown += new System.EventHandler(this.onForm_Shown);
            this.PanelMenu2.ResumeLayout(false);
            this.PanelMenu2.PerformLayout();
            this.flowPanelMenu1.ResumeLayout(false);
            this.flowPanelMenu1.PerformLayout();
            this.ResumeLayout(false);

    }

        #endregion

        private System.Windows.Forms.Panel PanelMenu2;
        private System.Windows.Forms.Button GlassButtonClose;
        private System.Windows.Forms.Panel flowPanelMenu1;
        private System.Windows.Forms.Label labelCOM;
        private System.Windows.Forms.ComboBox comboBoxCOM;
        private System.Windows.Forms.Label labelStan;
        private System.Windows.Forms.Label labelCounterData;
        private VistaStyleProgressBar.ProgressBar progressBar1;
        private System.Windows.Forms.Label LabMeterName;
        private System.Windows.Forms.ImageList imageListMeters;
        private System.Windows.Forms.CheckBox CheckBoxReadDataLogger;
        private System.Windows.Forms.Button GlassButtonStart;
    }
}
