namespace Foton3.KontrolkiGlowne
{
    partial class frmSlownik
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
            this.listBoxItemsy = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonUpdate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBoks = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonInfo = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxItemsy
            // 
            this.listBoxItemsy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxItemsy.Location = new System.Drawing.Point(0, 46);
            this.listBoxItemsy.Name = "listBoxItemsy";
            this.listBoxItemsy.ScrollAlwaysVisible = true;
            this.listBoxItemsy.Size = new System.Drawing.Size(462, 266);
            this.listBoxItemsy.TabIndex = 0;
            this.listBoxItemsy.SelectedIndexChanged += new System.EventHandler(this.listBoxItemsy_SelectedIndexChanged);
            this.listBoxItemsy.DoubleClick += new System.EventHandler(this.listBoxItemsy_DoubleClick);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoSize = true;
            this.kryptonPanel1.Controls.Add(this.buttonUpdate);
            this.kryptonPanel1.Controls.Add(this.buttonDelete);
            this.kryptonPanel1.Controls.Add(this.buttonAdd);
            this.kryptonPanel1.Controls.Add(this.textBoks);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 312);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(462, 95);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.AutoSize = true;
            this.buttonUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonUpdate.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            this.buttonUpdate.Enabled = false;
            this.buttonUpdate.Location = new System.Drawing.Point(429, 32);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(28, 28);
            this.buttonUpdate.TabIndex = 4;
            this.buttonUpdate.Values.Image = global::Foton3.Properties.Resources.reload_orange_24;
            this.buttonUpdate.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonUpdate.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonUpdate.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonUpdate.Values.ImageStates.ImagePressed = global::Foton3.Properties.Resources.reload_white_24;
            this.buttonUpdate.Values.ImageStates.ImageTracking = global::Foton3.Properties.Resources.reload_white_24;
            this.buttonUpdate.Values.Text = "";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDelete.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(429, 62);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(28, 28);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Values.Image = global::Foton3.Properties.Resources.bin_orange_24;
            this.buttonDelete.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonDelete.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonDelete.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonDelete.Values.ImageStates.ImagePressed = global::Foton3.Properties.Resources.bin_white_24;
            this.buttonDelete.Values.ImageStates.ImageTracking = global::Foton3.Properties.Resources.bin_white_24;
            this.buttonDelete.Values.Text = "";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAdd.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new System.Drawing.Point(429, 2);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(28, 28);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Values.Image = global::Foton3.Properties.Resources.plus_orange_24;
            this.buttonAdd.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonAdd.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonAdd.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonAdd.Values.ImageStates.ImagePressed = global::Foton3.Properties.Resources.plus_white_24;
            this.buttonAdd.Values.ImageStates.ImageTracking = global::Foton3.Properties.Resources.plus_white_24;
            this.buttonAdd.Values.Text = "";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // textBoks
            // 
            this.textBoks.Location = new System.Drawing.Point(3, 2);
            this.textBoks.Multiline = true;
            this.textBoks.Name = "textBoks";
            this.textBoks.Size = new System.Drawing.Size(420, 90);
            this.textBoks.TabIndex = 0;
            this.textBoks.TextChanged += new System.EventHandler(this.textBoks_TextChanged);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.buttonInfo);
            this.kryptonPanel2.Controls.Add(this.buttonCancel);
            this.kryptonPanel2.Controls.Add(this.buttonOK);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 407);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(462, 40);
            this.kryptonPanel2.TabIndex = 2;
            // 
            // buttonInfo
            // 
            this.buttonInfo.AutoSize = true;
            this.buttonInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonInfo.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            this.buttonInfo.Location = new System.Drawing.Point(3, 3);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(20, 20);
            this.buttonInfo.TabIndex = 3;
            this.buttonInfo.Values.Image = global::Foton3.Properties.Resources.info_orange_16;
            this.buttonInfo.Values.ImageStates.ImagePressed = global::Foton3.Properties.Resources.info_white_16;
            this.buttonInfo.Values.ImageStates.ImageTracking = global::Foton3.Properties.Resources.info_white_16;
            this.buttonInfo.Values.Text = "";
            this.buttonInfo.CheckedChanged += new System.EventHandler(this.buttonInfo_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(255, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(113, 40);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = global::Foton3.Properties.Resources.close_orange_32;
            this.buttonCancel.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonCancel.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonCancel.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonCancel.Values.ImageStates.ImagePressed = global::Foton3.Properties.Resources.close_white_32;
            this.buttonCancel.Values.ImageStates.ImageTracking = global::Foton3.Properties.Resources.close_white_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Location = new System.Drawing.Point(368, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(94, 40);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::Foton3.Properties.Resources.ok_orange_32;
            this.buttonOK.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonOK.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonOK.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonOK.Values.ImageStates.ImagePressed = global::Foton3.Properties.Resources.ok_32_white;
            this.buttonOK.Values.ImageStates.ImageTracking = global::Foton3.Properties.Resources.ok_32_white;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(460, 44);
            this.labelInfo.StateCommon.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelInfo.TabIndex = 0;
            this.labelInfo.Target = this.buttonAdd;
            this.labelInfo.Values.ExtraText = "labelInfo";
            this.labelInfo.Values.Image = global::Foton3.Properties.Resources.i_16;
            this.labelInfo.Values.Text = "labelInfo";
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlToolTip;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlToolTip;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.labelInfo);
            this.kryptonGroup1.Size = new System.Drawing.Size(462, 46);
            this.kryptonGroup1.TabIndex = 4;
            this.kryptonGroup1.Visible = false;
            // 
            // frmSlownik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(462, 447);
            this.Controls.Add(this.listBoxItemsy);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.kryptonPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormCustom1;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormCustom1;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSlownik";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSlownik";
            this.Load += new System.EventHandler(this.frmSlownik_Load);
            this.Shown += new System.EventHandler(this.frmSlownik_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSlownik_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonListBox listBoxItemsy;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoks;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton buttonInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUpdate;
    }
}
