#pragma warning disable CS1587 // Brak potwierdzenia struktury XML dla komentarza do okreœlonego cz³onka typu
#pragma warning disable CS1587 // Brak potwierdzenia struktury XML dla komentarza do okreœlonego cz³onka typu
namespace Foton3.KontrolkiGlowne.badania.tabele
{
    #region << Class: parentTableForm >>
    public partial class parentTableForm : childUserControl
    {
        #region << Component Designer generated code >>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(parentTableForm));
            this.PanelGorny = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.mainLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableNextTextDateControl1 = new Foton3.KontrolkiGlowne.badania.tabele.tableNextTextDateControl();
            this.buttonTestRemarks = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dataGridView = new Foton3.KontrolkiGlowne.badania.tabele.DataGridViewPE5();
            this.sideGroupHeaderPanel = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.sideTableLayoutPanel = new BraroRa.Controls.DoubleBufferedTableLayoutPanel();
            this.basicMeasurementGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.sumUpGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.trackBarZoom = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonZoom1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZoomMinus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZoomPlus = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.settingsGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.opuzniacz = new System.Windows.Forms.Timer(this.components);
            this.parentTableFormDataGridViewcontextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuRenumerateRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contexMenuCopy = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuCut = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuPast = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDelete = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuDouble = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuDoubleMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDoubleOnEnd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDoubleOnEndMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuUp = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuDown = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).BeginInit();
            this.sideGroupHeaderPanel.Panel.SuspendLayout();
            this.sideGroupHeaderPanel.SuspendLayout();
            this.sideTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.basicMeasurementGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicMeasurementGroupBox.Panel)).BeginInit();
            this.basicMeasurementGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sumUpGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sumUpGroupBox.Panel)).BeginInit();
            this.sumUpGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupBox.Panel)).BeginInit();
            this.settingsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.AutoSize = true;
            this.PanelGorny.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.PanelGorny.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelGorny.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.PanelGorny.Location = new System.Drawing.Point(0, 0);
            this.PanelGorny.Name = "PanelGorny";
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.Controls.Add(this.mainLayoutPanel);
            this.PanelGorny.Panel.Margin = new System.Windows.Forms.Padding(5);
            this.PanelGorny.Size = new System.Drawing.Size(576, 72);
            this.PanelGorny.TabIndex = 0;
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.buttonSpecHeaderGroup1.UniqueName = "buttonSpecHeaderGroup1";
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.AutoSize = true;
            this.mainLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mainLayoutPanel.BackColor = System.Drawing.Color.White;
            this.mainLayoutPanel.Controls.Add(this.tableNextTextDateControl1);
            this.mainLayoutPanel.Controls.Add(this.buttonTestRemarks);
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.Size = new System.Drawing.Size(557, 44);
            this.mainLayoutPanel.TabIndex = 0;
            // 
            // tableNextTextDateControl1
            // 
            this.tableNextTextDateControl1.AutoSize = true;
            this.tableNextTextDateControl1.Location = new System.Drawing.Point(3, 3);
            this.tableNextTextDateControl1.Name = "tableNextTextDateControl1";
            this.tableNextTextDateControl1.Size = new System.Drawing.Size(396, 29);
            this.tableNextTextDateControl1.TabIndex = 1;
            // 
            // buttonTestRemarks
            // 
            this.buttonTestRemarks.AutoSize = true;
            this.buttonTestRemarks.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom2;
            this.buttonTestRemarks.Location = new System.Drawing.Point(405, 3);
            this.buttonTestRemarks.Name = "buttonTestRemarks";
            this.buttonTestRemarks.Size = new System.Drawing.Size(149, 38);
            this.buttonTestRemarks.TabIndex = 2;
            this.buttonTestRemarks.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonTestRemarks.Values.Image")));
            this.buttonTestRemarks.Values.Text = "buttonTestRemarks";
            this.buttonTestRemarks.Click += new System.EventHandler(this.buttonTestRemarks_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Location = new System.Drawing.Point(0, 72);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 18;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new System.Drawing.Size(576, 507);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellEndEdit);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kryptonDataGridView1_CellMouseDown);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.kryptonDataGridView1_CellPainting);
            this.dataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridView_CellToolTipTextNeeded);
            this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValueNeeded);
            this.dataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValuePushed);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.kryptonDataGridView1_DataError);
            this.dataGridView.RowHeightInfoNeeded += new System.Windows.Forms.DataGridViewRowHeightInfoNeededEventHandler(this.kryptonDataGridView1_RowHeightInfoNeeded);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.kryptonDataGridView1_SelectionChanged);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            this.dataGridView.Resize += new System.EventHandler(this.dataGridView_Resize);
            // 
            // sideGroupHeaderPanel
            // 
            this.sideGroupHeaderPanel.AutoSize = true;
            this.sideGroupHeaderPanel.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this.sideGroupHeaderPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.sideGroupHeaderPanel.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.sideGroupHeaderPanel.HeaderVisibleSecondary = false;
            this.sideGroupHeaderPanel.Location = new System.Drawing.Point(576, 0);
            this.sideGroupHeaderPanel.Name = "sideGroupHeaderPanel";
            // 
            // sideGroupHeaderPanel.Panel
            // 
            this.sideGroupHeaderPanel.Panel.AutoScroll = true;
            this.sideGroupHeaderPanel.Panel.Controls.Add(this.sideTableLayoutPanel);
            this.sideGroupHeaderPanel.Size = new System.Drawing.Size(431, 579);
            this.sideGroupHeaderPanel.TabIndex = 2;
            this.sideGroupHeaderPanel.Tag = "sideGroupHeaderPanel";
            this.sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // buttonSpecHeaderGroup3
            // 
            this.buttonSpecHeaderGroup3.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.buttonSpecHeaderGroup3.UniqueName = "F070E26379274C84D194FFEE73F92F92";
            // 
            // sideTableLayoutPanel
            // 
            this.sideTableLayoutPanel.AutoScroll = true;
            this.sideTableLayoutPanel.AutoScrollMinSize = new System.Drawing.Size(400, 0);
            this.sideTableLayoutPanel.AutoSize = true;
            this.sideTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sideTableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.sideTableLayoutPanel.ColumnCount = 1;
            this.sideTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sideTableLayoutPanel.Controls.Add(this.basicMeasurementGroupBox, 0, 1);
            this.sideTableLayoutPanel.Controls.Add(this.sumUpGroupBox, 0, 2);
            this.sideTableLayoutPanel.Controls.Add(this.kryptonPanel1, 0, 3);
            this.sideTableLayoutPanel.Controls.Add(this.settingsGroupBox, 0, 0);
            this.sideTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.sideTableLayoutPanel.MinimumSize = new System.Drawing.Size(400, 0);
            this.sideTableLayoutPanel.Name = "sideTableLayoutPanel";
            this.sideTableLayoutPanel.RowCount = 6;
            this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sideTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sideTableLayoutPanel.Size = new System.Drawing.Size(400, 577);
            this.sideTableLayoutPanel.TabIndex = 2;
            // 
            // basicMeasurementGroupBox
            // 
            this.basicMeasurementGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.basicMeasurementGroupBox.AutoSize = true;
            this.basicMeasurementGroupBox.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridClient;
            this.basicMeasurementGroupBox.Location = new System.Drawing.Point(3, 35);
            this.basicMeasurementGroupBox.Name = "basicMeasurementGroupBox";
            this.basicMeasurementGroupBox.Size = new System.Drawing.Size(394, 26);
            this.basicMeasurementGroupBox.TabIndex = 4;
            this.basicMeasurementGroupBox.Tag = "basicMeasurementGroupBox";
            this.basicMeasurementGroupBox.Values.Heading = "basicMeasurmentGroupBoxHeading";
            // 
            // sumUpGroupBox
            // 
            this.sumUpGroupBox.AutoSize = true;
            this.sumUpGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sumUpGroupBox.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridClient;
            this.sumUpGroupBox.Location = new System.Drawing.Point(3, 67);
            this.sumUpGroupBox.Name = "sumUpGroupBox";
            this.sumUpGroupBox.Size = new System.Drawing.Size(394, 26);
            this.sumUpGroupBox.TabIndex = 0;
            this.sumUpGroupBox.Tag = "sumUpGroupBox";
            this.sumUpGroupBox.Values.Heading = "sumUpGroupBoxHeading";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoSize = true;
            this.kryptonPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kryptonPanel1.Controls.Add(this.trackBarZoom);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Controls.Add(this.buttonZoom1);
            this.kryptonPanel1.Controls.Add(this.buttonZoomMinus);
            this.kryptonPanel1.Controls.Add(this.buttonZoomPlus);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 99);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.kryptonPanel1.Size = new System.Drawing.Size(394, 44);
            this.kryptonPanel1.TabIndex = 3;
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarZoom.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.trackBarZoom.DrawBackground = true;
            this.trackBarZoom.LargeChange = 2;
            this.trackBarZoom.Location = new System.Drawing.Point(72, 16);
            this.trackBarZoom.Maximum = 8;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Size = new System.Drawing.Size(186, 25);
            this.trackBarZoom.TabIndex = 0;
            this.trackBarZoom.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarZoom.TrackBarSize = ComponentFactory.Krypton.Toolkit.PaletteTrackBarSize.Small;
            this.trackBarZoom.Value = 3;
            this.trackBarZoom.ValueChanged += new System.EventHandler(this.trackBarZoom_ValueChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabel1.Location = new System.Drawing.Point(139, 0);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(27, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "1:1";
            // 
            // buttonZoom1
            // 
            this.buttonZoom1.AutoSize = true;
            this.buttonZoom1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoom1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom2;
            this.buttonZoom1.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonZoom1.Enabled = false;
            this.buttonZoom1.Location = new System.Drawing.Point(0, 0);
            this.buttonZoom1.Name = "buttonZoom1";
            this.buttonZoom1.Size = new System.Drawing.Size(38, 44);
            this.buttonZoom1.TabIndex = 3;
            this.buttonZoom1.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoom1.Values.Image")));
            this.buttonZoom1.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonZoom1.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonZoom1.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonZoom1.Values.ImageStates.ImagePressed = ((System.Drawing.Image)(resources.GetObject("buttonZoom1.Values.ImageStates.ImagePressed")));
            this.buttonZoom1.Values.ImageStates.ImageTracking = ((System.Drawing.Image)(resources.GetObject("buttonZoom1.Values.ImageStates.ImageTracking")));
            this.buttonZoom1.Values.Text = "";
            this.buttonZoom1.Click += new System.EventHandler(this.buttonZoom1_Click);
            // 
            // buttonZoomMinus
            // 
            this.buttonZoomMinus.AutoSize = true;
            this.buttonZoomMinus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomMinus.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom2;
            this.buttonZoomMinus.Location = new System.Drawing.Point(42, 16);
            this.buttonZoomMinus.Name = "buttonZoomMinus";
            this.buttonZoomMinus.Size = new System.Drawing.Size(22, 22);
            this.buttonZoomMinus.TabIndex = 2;
            this.buttonZoomMinus.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomMinus.Values.Image")));
            this.buttonZoomMinus.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonZoomMinus.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonZoomMinus.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonZoomMinus.Values.ImageStates.ImagePressed = ((System.Drawing.Image)(resources.GetObject("buttonZoomMinus.Values.ImageStates.ImagePressed")));
            this.buttonZoomMinus.Values.ImageStates.ImageTracking = ((System.Drawing.Image)(resources.GetObject("buttonZoomMinus.Values.ImageStates.ImageTracking")));
            this.buttonZoomMinus.Values.Text = "";
            this.buttonZoomMinus.Click += new System.EventHandler(this.buttonZoomMinus_Click);
            // 
            // buttonZoomPlus
            // 
            this.buttonZoomPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomPlus.AutoSize = true;
            this.buttonZoomPlus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomPlus.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom2;
            this.buttonZoomPlus.Location = new System.Drawing.Point(266, 16);
            this.buttonZoomPlus.Name = "buttonZoomPlus";
            this.buttonZoomPlus.Size = new System.Drawing.Size(22, 22);
            this.buttonZoomPlus.TabIndex = 1;
            this.buttonZoomPlus.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomPlus.Values.Image")));
            this.buttonZoomPlus.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonZoomPlus.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonZoomPlus.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonZoomPlus.Values.ImageStates.ImagePressed = ((System.Drawing.Image)(resources.GetObject("buttonZoomPlus.Values.ImageStates.ImagePressed")));
            this.buttonZoomPlus.Values.ImageStates.ImageTracking = ((System.Drawing.Image)(resources.GetObject("buttonZoomPlus.Values.ImageStates.ImageTracking")));
            this.buttonZoomPlus.Values.Text = "";
            this.buttonZoomPlus.Click += new System.EventHandler(this.buttonZoomPlus_Click);
            // 
            // settingsGroupBox
            // 
            this.settingsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsGroupBox.AutoSize = true;
            this.settingsGroupBox.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridClient;
            this.settingsGroupBox.Location = new System.Drawing.Point(3, 3);
            this.settingsGroupBox.Name = "settingsGroupBox";
            this.settingsGroupBox.Size = new System.Drawing.Size(394, 26);
            this.settingsGroupBox.TabIndex = 1;
            this.settingsGroupBox.Tag = "settingsGroupBox";
            this.settingsGroupBox.Values.Heading = "settingsGroupBoxHeading";
            // 
            // parentTableFormDataGridViewcontextMenu
            // 
            this.parentTableFormDataGridViewcontextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5,
            this.kryptonContextMenuSeparator3,
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuSeparator1,
            this.kryptonContextMenuItems2,
            this.kryptonContextMenuSeparator2,
            this.kryptonContextMenuItems4});
            this.parentTableFormDataGridViewcontextMenu.Tag = "parentTableFormDataGridViewcontextMenu";
            this.parentTableFormDataGridViewcontextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.parentTableFormDataGridViewcontextMenu_Opening);
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuRenumerateRow});
            this.kryptonContextMenuItems5.Visible = false;
            // 
            // contextMenuRenumerateRow
            // 
            this.contextMenuRenumerateRow.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuRenumerateRow.Image")));
            this.contextMenuRenumerateRow.Tag = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Text = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Click += new System.EventHandler(this.contextMenuRenumerateRow_Click);
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contexMenuCopy,
            this.contextMenuCut,
            this.contextMenuPast,
            this.contextMenuDelete});
            // 
            // contexMenuCopy
            // 
            this.contexMenuCopy.Image = ((System.Drawing.Image)(resources.GetObject("contexMenuCopy.Image")));
            this.contexMenuCopy.Tag = "contexMenuCopy";
            this.contexMenuCopy.Text = "contexMenuCopy";
            this.contexMenuCopy.Click += new System.EventHandler(this.contexMenuCopy_Click);
            // 
            // contextMenuCut
            // 
            this.contextMenuCut.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuCut.Image")));
            this.contextMenuCut.Tag = "contextMenuCut";
            this.contextMenuCut.Text = "contextMenuCut";
            this.contextMenuCut.Click += new System.EventHandler(this.contextMenuCut_Click);
            // 
            // contextMenuPast
            // 
            this.contextMenuPast.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuPast.Image")));
            this.contextMenuPast.Tag = "contextMenuPast";
            this.contextMenuPast.Text = "contextMenuPast";
            this.contextMenuPast.Click += new System.EventHandler(this.contextMenuPast_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDelete.Image")));
            this.contextMenuDelete.Tag = "contextMenuDelete";
            this.contextMenuDelete.Text = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuDouble});
            // 
            // contextMenuDouble
            // 
            this.contextMenuDouble.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDouble.Image")));
            this.contextMenuDouble.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.contextMenuDouble.SplitSubMenu = true;
            this.contextMenuDouble.Tag = "contextMenuDouble";
            this.contextMenuDouble.Text = "contextMenuDouble";
            this.contextMenuDouble.Click += new System.EventHandler(this.contextMenuDouble_Click);
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuDoubleMany,
            this.contextMenuDoubleOnEnd,
            this.contextMenuDoubleOnEndMany});
            // 
            // contextMenuDoubleMany
            // 
            this.contextMenuDoubleMany.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleMany.Image")));
            this.contextMenuDoubleMany.Tag = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Text = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Click += new System.EventHandler(this.contextMenuDoubleMany_Click);
            // 
            // contextMenuDoubleOnEnd
            // 
            this.contextMenuDoubleOnEnd.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleOnEnd.Image")));
            this.contextMenuDoubleOnEnd.Tag = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Text = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Click += new System.EventHandler(this.contextMenuDoubleOnEnd_Click);
            // 
            // contextMenuDoubleOnEndMany
            // 
            this.contextMenuDoubleOnEndMany.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleOnEndMany.Image")));
            this.contextMenuDoubleOnEndMany.Tag = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Text = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Click += new System.EventHandler(this.contextMenuDoubleOnEndMany_Click);
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuUp,
            this.contextMenuDown});
            // 
            // contextMenuUp
            // 
            this.contextMenuUp.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuUp.Image")));
            this.contextMenuUp.Tag = "contextMenuUp";
            this.contextMenuUp.Text = "contextMenuUp";
            this.contextMenuUp.Click += new System.EventHandler(this.contextMenuUp_Click);
            // 
            // contextMenuDown
            // 
            this.contextMenuDown.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDown.Image")));
            this.contextMenuDown.Tag = "contextMenuDown";
            this.contextMenuDown.Text = "contextMenuDown";
            this.contextMenuDown.Click += new System.EventHandler(this.contextMenuDown_Click);
            // 
            // parentTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.PanelGorny);
            this.Controls.Add(this.sideGroupHeaderPanel);
            this.Name = "parentTableForm";
            this.Size = new System.Drawing.Size(1007, 579);
            this.Resize += new System.EventHandler(this.parentTableForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).EndInit();
            this.sideGroupHeaderPanel.Panel.ResumeLayout(false);
            this.sideGroupHeaderPanel.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).EndInit();
            this.sideGroupHeaderPanel.ResumeLayout(false);
            this.sideTableLayoutPanel.ResumeLayout(false);
            this.sideTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.basicMeasurementGroupBox.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.basicMeasurementGroupBox)).EndInit();
            this.basicMeasurementGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sumUpGroupBox.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sumUpGroupBox)).EndInit();
            this.sumUpGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupBox.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingsGroupBox)).EndInit();
            this.settingsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
    #endregion
}
#pragma warning restore CS1587 // Brak potwierdzenia struktury XML dla komentarza do okreœlonego cz³onka typu
#pragma warning restore CS1587 // Brak potwierdzenia struktury XML dla komentarza do okreœlonego cz³onka typu
