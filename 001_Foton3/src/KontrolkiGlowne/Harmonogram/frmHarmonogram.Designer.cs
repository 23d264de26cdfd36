namespace Foton3.KontrolkiGlowne.Harmonogram
{
    partial class frmHarmonogram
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
            this.groupFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.groupFindLines = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.textBoxFiltr = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
            this.buttonFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.groupEditTriple = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAdd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDelete = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            this.kryptonRibbon1.AllowMinimizedChange = false;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] { this.tabMain });
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] { this.groupFind, this.groupEdit });
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            this.groupFind.DialogBoxLauncher = false;
            this.groupFind.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.groupFindLines });
            this.groupFind.Tag = "groupFind";
            this.groupFind.TextLine1 = "groupFind";
            this.groupFindLines.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { this.textBoxFiltr, this.buttonFind });
            this.textBoxFiltr.MinimumSize = new System.Drawing.Size(150, 0);
            this.textBoxFiltr.Text = "";
            this.buttonFind.ImageLarge = global::Foton3.Properties.Resources.find_32;
            this.buttonFind.ImageSmall = global::Foton3.Properties.Resources.find_16;
            this.buttonFind.Tag = "buttonFind";
            this.buttonFind.TextLine1 = "buttonFind";
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] { this.groupEditTriple });
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            this.groupEditTriple.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] { this.buttonAdd, this.buttonEdit, this.buttonDelete });
            this.buttonAdd.ImageLarge = global::Foton3.Properties.Resources.plus_orange_32;
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.TextLine1 = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonEdit.ImageLarge = global::Foton3.Properties.Resources.pencil_orange_32;
            this.buttonEdit.Tag = "buttonEdit";
            this.buttonEdit.TextLine1 = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            this.buttonDelete.ImageLarge = global::Foton3.Properties.Resources.bin_32;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.TextLine1 = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.DoubleClick += new System.EventHandler(this.buttonEdit_Click);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.kryptonRibbon1);
            this.Name = "frmHarmonogram";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmHarmonogram";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFind;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines groupFindLines;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox textBoxFiltr;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonFind;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEdit;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple groupEditTriple;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAdd;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEdit;
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDelete;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
    }
}
