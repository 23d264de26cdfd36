using System.Windows.Forms;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    public partial class frmFirmy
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
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.btnLabel = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFoton3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnPE5 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnPE6 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.btnFoton2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.tabFirmy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.labelFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.textBoxNameFiltr = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
            this.buttonClearFiltrName = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.groupEditKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAddKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.groupEditObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonDodajObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.labelObject = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.dataGridView2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.labelKlient = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.dataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obiektySearch = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.objFind = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonRibbonGroupSeparator5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.AllowMinimizedChange = false;
            this.kryptonRibbon1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.btnLabel,
            this.btnFoton3,
            this.btnPE5,
            this.btnPE6,
            this.btnFoton2});
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1});
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonStyles.GroupButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabFirmy});
            this.kryptonRibbon1.SelectedTab = this.tabFirmy;
            this.kryptonRibbon1.Size = new System.Drawing.Size(923, 115);
            this.kryptonRibbon1.TabIndex = 3;
            // 
            // btnLabel
            // 
            this.btnLabel.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.btnLabel.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Cluster;
            this.btnLabel.Text = "s";
            this.btnLabel.UniqueName = "19D09C3DFDF4428322ACA598B1C8EDA9";
            // 
            // btnFoton3
            // 
            this.btnFoton3.Image = global::Foton3.Properties.Resources._16_telbetor__Analiza_32_bit;
            this.btnFoton3.Text = "Foton3";
            this.btnFoton3.UniqueName = "BDE0D29EB07746139CB5E80266452D42";
            // 
            // btnPE5
            // 
            this.btnPE5.Image = global::Foton3.Properties.Resources.PE5_nowe16;
            this.btnPE5.Text = "TelbetorPE5";
            this.btnPE5.UniqueName = "ACFD63CE70654F75F7B1571465D20A44";
            // 
            // btnPE6
            // 
            this.btnPE6.Image = global::Foton3.Properties.Resources.pe6_16;
            this.btnPE6.Text = "EvvoZa";
            this.btnPE6.UniqueName = "ACFD63CE70654F75F7B1571465D20A44";
            // 
            // btnFoton2
            // 
            this.btnFoton2.Image = global::Foton3.Properties.Resources.fotonx16;
            this.btnFoton2.Text = "Foton2";
            this.btnFoton2.UniqueName = "8247B5F362AA4E9C9AA55446646BD7F3";
            this.btnFoton2.Visible = false;
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.ExtraText = "asdasdasd";
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // tabFirmy
            // 
            this.tabFirmy.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupSelect,
            this.groupFind,
            this.groupEditKlient,
            this.groupEditObiekt});
            this.tabFirmy.Tag = "tabFirmy";
            this.tabFirmy.Text = "tabFirmy";
            // 
            // groupSelect
            // 
            this.groupSelect.DialogBoxLauncher = false;
            this.groupSelect.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupSelect.Tag = "groupSelect";
            this.groupSelect.TextLine1 = "groupSelect";
            this.groupSelect.Visible = false;
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSelect});
            // 
            // buttonSelect
            // 
            this.buttonSelect.ImageLarge = global::Foton3.Properties.Resources.ok_orange_32;
            this.buttonSelect.ImageSmall = global::Foton3.Properties.Resources.ok_orange_16;
            this.buttonSelect.Tag = "buttonSelect";
            this.buttonSelect.TextLine1 = "buttonSelect";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // groupFind
            // 
            this.groupFind.DialogBoxLauncher = false;
            this.groupFind.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1,
            this.kryptonRibbonGroupSeparator2});
            this.groupFind.Tag = "groupFind";
            this.groupFind.TextLine1 = "groupFind";
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.labelFind,
            this.textBoxNameFiltr,
            this.buttonFind});
            // 
            // labelFind
            // 
            this.labelFind.Tag = "labelFind";
            this.labelFind.TextLine1 = "labelFind";
            // 
            // textBoxNameFiltr
            // 
            this.textBoxNameFiltr.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonClearFiltrName});
            this.textBoxNameFiltr.MinimumSize = new System.Drawing.Size(150, 0);
            this.textBoxNameFiltr.Text = "";
            this.textBoxNameFiltr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxNameFiltr_KeyUp);
            // 
            // buttonClearFiltrName
            // 
            this.buttonClearFiltrName.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonClearFiltrName.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonClearFiltrName.UniqueName = "10142342C78B4ABFAC8F0FCA26D1152F";
            this.buttonClearFiltrName.Click += new System.EventHandler(this.buttonClearFiltrName_Click);
            // 
            // buttonFind
            // 
            this.buttonFind.ImageLarge = global::Foton3.Properties.Resources.find_16;
            this.buttonFind.ImageSmall = global::Foton3.Properties.Resources.find_16;
            this.buttonFind.Tag = "buttonFind";
            this.buttonFind.TextLine1 = "buttonFind";
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // groupEditKlient
            // 
            this.groupEditKlient.DialogBoxLauncher = false;
            this.groupEditKlient.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupSeparator3});
            this.groupEditKlient.Tag = "groupEditKlient";
            this.groupEditKlient.TextLine1 = "groupEditKlient";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddKlient,
            this.buttonEditKlient,
            this.buttonDeleteKlient});
            // 
            // buttonAddKlient
            // 
            this.buttonAddKlient.ImageLarge = global::Foton3.Properties.Resources.plus_orange_32;
            this.buttonAddKlient.ImageSmall = global::Foton3.Properties.Resources.plus_orange_16;
            this.buttonAddKlient.Tag = "buttonAddKlient";
            this.buttonAddKlient.TextLine1 = "buttonAddKlient";
            this.buttonAddKlient.Click += new System.EventHandler(this.buttonAddKlient_Click);
            // 
            // buttonEditKlient
            // 
            this.buttonEditKlient.ImageLarge = global::Foton3.Properties.Resources.pencil_orange_32;
            this.buttonEditKlient.ImageSmall = global::Foton3.Properties.Resources.pencil_orange_16;
            this.buttonEditKlient.Tag = "buttonEditKlient";
            this.buttonEditKlient.TextLine1 = "buttonEditKlient";
            this.buttonEditKlient.Click += new System.EventHandler(this.buttonEditKlient_Click);
            // 
            // buttonDeleteKlient
            // 
            this.buttonDeleteKlient.ImageLarge = global::Foton3.Properties.Resources.bin_32;
            this.buttonDeleteKlient.ImageSmall = global::Foton3.Properties.Resources.bin_16;
            this.buttonDeleteKlient.Tag = "buttonDeleteKlient";
            this.buttonDeleteKlient.TextLine1 = "buttonDeleteKlient";
            this.buttonDeleteKlient.Click += new System.EventHandler(this.buttonDeleteKlient_Click);
            // 
            // groupEditObiekt
            // 
            this.groupEditObiekt.DialogBoxLauncher = false;
            this.groupEditObiekt.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3});
            this.groupEditObiekt.Tag = "groupEditObiekt";
            this.groupEditObiekt.TextLine1 = "groupEditObiekt";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDodajObiekt,
            this.buttonEditObiekt,
            this.buttonDeleteObiekt});
            // 
            // buttonDodajObiekt
            // 
            this.buttonDodajObiekt.ImageLarge = global::Foton3.Properties.Resources.plus_orange_32;
            this.buttonDodajObiekt.ImageSmall = global::Foton3.Properties.Resources.plus_orange_16;
            this.buttonDodajObiekt.Tag = "buttonDodajObiekt";
            this.buttonDodajObiekt.TextLine1 = "buttonDodajObiekt";
            this.buttonDodajObiekt.Click += new System.EventHandler(this.buttonDodajObiekt_Click);
            // 
            // buttonEditObiekt
            // 
            this.buttonEditObiekt.ImageLarge = global::Foton3.Properties.Resources.pencil_orange_32;
            this.buttonEditObiekt.ImageSmall = global::Foton3.Properties.Resources.pencil_orange_16;
            this.buttonEditObiekt.Tag = "buttonEditObiekt";
            this.buttonEditObiekt.TextLine1 = "buttonEditObiekt";
            this.buttonEditObiekt.Click += new System.EventHandler(this.buttonEditObiekt_Click);
            // 
            // buttonDeleteObiekt
            // 
            this.buttonDeleteObiekt.ImageLarge = global::Foton3.Properties.Resources.bin_32;
            this.buttonDeleteObiekt.ImageSmall = global::Foton3.Properties.Resources.bin_16;
            this.buttonDeleteObiekt.Tag = "buttonDeleteObiekt";
            this.buttonDeleteObiekt.TextLine1 = "buttonDeleteObiekt";
            this.buttonDeleteObiekt.Click += new System.EventHandler(this.buttonDeleteObiekt_Click);
            // 
            // labelObject
            // 
            this.labelObject.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelObject.Location = new System.Drawing.Point(0, 0);
            this.labelObject.Name = "labelObject";
            this.labelObject.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.labelObject.Size = new System.Drawing.Size(31, 235);
            this.labelObject.TabIndex = 1;
            this.labelObject.Tag = "labelObject";
            this.labelObject.Values.Description = "";
            this.labelObject.Values.Heading = "labelObject";
            this.labelObject.Values.Image = null;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridView2, 2);
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView2.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridView2.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.dataGridView2.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView2.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView2.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView2.Location = new System.Drawing.Point(3, 39);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowHeadersWidth = 4;
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(886, 193);
            this.dataGridView2.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.dataGridView2.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.dataGridView2.StateCommon.HeaderColumn.Content.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView2.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView2.StateCommon.HeaderColumn.Content.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView2.TabIndex = 0;
            // 
            // labelKlient
            // 
            this.labelKlient.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelKlient.Location = new System.Drawing.Point(0, 0);
            this.labelKlient.Name = "labelKlient";
            this.labelKlient.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.labelKlient.Size = new System.Drawing.Size(31, 209);
            this.labelKlient.TabIndex = 2;
            this.labelKlient.Tag = "labelKlient";
            this.labelKlient.Values.Description = "";
            this.labelKlient.Values.Heading = "labelKlient";
            this.labelKlient.Values.Image = null;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeight = 40;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridView1.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.dataGridView1.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView1.Location = new System.Drawing.Point(31, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 4;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(892, 209);
            this.dataGridView1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView1.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView1.StateCommon.HeaderColumn.Content.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 115);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.dataGridView1);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.labelKlient);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.labelObject);
            this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.LowProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(923, 449);
            this.kryptonSplitContainer1.SplitterDistance = 209;
            this.kryptonSplitContainer1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obiektySearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.objFind, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(31, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(892, 235);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // obiektySearch
            // 
            this.obiektySearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.obiektySearch.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAny1});
            this.obiektySearch.Location = new System.Drawing.Point(3, 6);
            this.obiektySearch.Name = "obiektySearch";
            this.obiektySearch.Size = new System.Drawing.Size(233, 23);
            this.obiektySearch.TabIndex = 2;
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecAny1.UniqueName = "C5D5B84DEC0D4EF1D2BDAE5CCCE20558";
            this.buttonSpecAny1.Click += new System.EventHandler(this.buttonSpecAny1_Click);
            // 
            // objFind
            // 
            this.objFind.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.objFind.AutoSize = true;
            this.objFind.Location = new System.Drawing.Point(242, 3);
            this.objFind.Name = "objFind";
            this.objFind.Size = new System.Drawing.Size(102, 30);
            this.objFind.TabIndex = 3;
            this.objFind.Values.Text = "kryptonButton1";
            this.objFind.Click += new System.EventHandler(this.objFind_Click);
            // 
            // frmFirmy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(923, 564);
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Controls.Add(this.kryptonRibbon1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.PanelAlternate;
            this.Name = "frmFirmy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmFirmy";
            this.TextExtra = "";
            this.Shown += new System.EventHandler(this.frmFirmy_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabFirmy;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupSelect;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSelect;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFind;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel labelFind;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox textBoxNameFiltr;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonFind;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEditKlient;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAddKlient;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditKlient;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteKlient;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEditObiekt;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDodajObiekt;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditObiekt;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteObiekt;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonClearFiltrName;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader labelObject;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader labelKlient;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView1;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnLabel;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFoton3;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnPE5;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnPE6;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny btnFoton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton objFind;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox obiektySearch;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
    }
}
