namespace Foton3.KontrolkiGlowne.Harmonogram
{
    partial class frmEditTask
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.groupEditTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonOK = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCancel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxTyp = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelData = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimeData = new System.Windows.Forms.DateTimePicker();
            this.labelUser = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUser = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelAdres = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxAdres = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelComments = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxComments = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            this.kryptonRibbon1.AllowMinimizedChange = false;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] { this.tabMain });
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] { this.groupEdit });
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.groupEditTriple });
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            this.groupEditTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { this.buttonOK, this.buttonCancel });
            this.buttonOK.ImageLarge = global::Foton3.Properties.Resources.ok_orange_32;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.TextLine1 = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonCancel.ImageLarge = global::Foton3.Properties.Resources.close_orange_32;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.TextLine1 = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 0);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Tag = "labelTyp";
            this.labelTyp.Values.Text = "labelTyp";
            this.tableLayoutPanel1.Controls.Add(this.comboBoxTyp, 1, 0);
            this.comboBoxTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxTyp.Name = "comboBoxTyp";
            this.comboBoxTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelData, 0, 1);
            this.labelData.Name = "labelData";
            this.labelData.Tag = "labelData";
            this.labelData.Values.Text = "labelData";
            this.tableLayoutPanel1.Controls.Add(this.dateTimeData, 1, 1);
            this.dateTimeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimeData.Name = "dateTimeData";
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelUser, 0, 2);
            this.labelUser.Name = "labelUser";
            this.labelUser.Tag = "labelUser";
            this.labelUser.Values.Text = "labelUser";
            this.tableLayoutPanel1.Controls.Add(this.textBoxUser, 1, 2);
            this.textBoxUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Multiline = true;
            this.textBoxUser.Size = new System.Drawing.Size(300, 50);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelAdres, 0, 3);
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.Tag = "labelAdres";
            this.labelAdres.Values.Text = "labelAdres";
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdres, 1, 3);
            this.textBoxAdres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAdres.Name = "textBoxAdres";
            this.textBoxAdres.Multiline = true;
            this.textBoxAdres.Size = new System.Drawing.Size(300, 50);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 4);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Tag = "labelDescription";
            this.labelDescription.Values.Text = "labelDescription";
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 1, 4);
            this.textBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Size = new System.Drawing.Size(300, 50);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelComments, 0, 5);
            this.labelComments.Name = "labelComments";
            this.labelComments.Tag = "labelComments";
            this.labelComments.Values.Text = "labelComments";
            this.tableLayoutPanel1.Controls.Add(this.textBoxComments, 1, 5);
            this.textBoxComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Multiline = true;
            this.textBoxComments.Size = new System.Drawing.Size(300, 50);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelPath, 0, 6);
            this.labelPath.Name = "labelPath";
            this.labelPath.Tag = "labelPath";
            this.labelPath.Values.Text = "labelPath";
            this.tableLayoutPanel1.Controls.Add(this.textBoxPath, 1, 6);
            this.textBoxPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPath.Name = "textBoxPath";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 480);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonRibbon1);
            this.Name = "frmEditTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditTask";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEdit;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple groupEditTriple;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonOK;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonCancel;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;
        internal ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxTyp;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelData;
        internal System.Windows.Forms.DateTimePicker dateTimeData;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelUser;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUser;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelAdres;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxAdres;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelDescription;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDescription;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelComments;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxComments;
        internal ComponentFactory.Krypton.Toolkit.KryptonLabel labelPath;
        internal ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPath;
    }
}
