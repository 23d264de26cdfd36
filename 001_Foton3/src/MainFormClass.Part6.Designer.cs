namespace Foton3
{
	public partial class MainFormClass : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormClass));
			this.kryptonRibbonGroupLines4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
							this.buttonUpRow,
							this.buttonDownRow});
			this.buttonUpRow.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonUpRow.ImageLarge")));
			this.buttonUpRow.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonUpRow.ImageSmall")));
			this.buttonUpRow.Tag = "buttonUpRow";
			this.buttonUpRow.TextLine1 = "buttonUpRow";
			this.buttonUpRow.Click += new System.EventHandler(this.buttonUpRow_Click);
			// 
			// buttonDownRow
			// 
			this.buttonDownRow.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDownRow.ImageLarge")));
			this.buttonDownRow.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDownRow.ImageSmall")));
			this.buttonDownRow.Tag = "buttonDownRow";
			this.buttonDownRow.TextLine1 = "buttonDownRow";
			this.buttonDownRow.Click += new System.EventHandler(this.buttonDownRow_Click);
			// 
			// kryptonRibbonGroupTriple14
			// 
			this.kryptonRibbonGroupTriple14.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
							this.buttonDoubleRow,
							this.autoFillButton,
							this.buttonRemark});
			this.kryptonRibbonGroupTriple14.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
			// 
			// buttonDoubleRow
			// 
			this.buttonDoubleRow.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.buttonDoubleRow.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDoubleRow.ImageLarge")));
			this.buttonDoubleRow.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDoubleRow.ImageSmall")));
			this.buttonDoubleRow.KryptonContextMenu = this.contextMenuDobleRow;
			this.buttonDoubleRow.Tag = "buttonDoubleRow";
			this.buttonDoubleRow.TextLine1 = "buttonDoubleRow";
			this.buttonDoubleRow.Click += new System.EventHandler(this.buttonDoubleRow_Click);
			// 
			// contextMenuDobleRow
			// 
			this.contextMenuDobleRow.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.kryptonContextMenuItems9,
							this.contexDoubleRowAsNewRow,
							this.contextDoubleRowOnlyEmptyCell,
							this.kryptonContextMenuSeparator10,
							this.kryptonContextMenuItems16});
			this.contextMenuDobleRow.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuDobleRow_Opening);
			// 
			// kryptonContextMenuItems9
			// 
			this.kryptonContextMenuItems9.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.doubleRow,
							this.doubleMany});
			// 
			// doubleRow
			// 
			this.doubleRow.Image = ((System.Drawing.Image)(resources.GetObject("doubleRow.Image")));
			this.doubleRow.ShortcutKeyDisplayString = "F5";
			this.doubleRow.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.doubleRow.Tag = "doubleRow";
			this.doubleRow.Text = "doubleRow";
			this.doubleRow.Click += new System.EventHandler(this.doubleRow_Click);
			// 
			// doubleMany
			// 
			this.doubleMany.Image = ((System.Drawing.Image)(resources.GetObject("doubleMany.Image")));
			this.doubleMany.ShortcutKeyDisplayString = "F4";
			this.doubleMany.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.doubleMany.Tag = "doubleMany";
			this.doubleMany.Text = "doubleMany";
			this.doubleMany.Click += new System.EventHandler(this.doubleMany_Click);
			// 
			// contexDoubleRowAsNewRow
			// 
			this.contexDoubleRowAsNewRow.ExtraText = "";
			this.contexDoubleRowAsNewRow.Tag = "contexDoubleRowAsNewRow";
			this.contexDoubleRowAsNewRow.Text = "contexDoubleRowAsNewRow";
			this.contexDoubleRowAsNewRow.CheckedChanged += new System.EventHandler(this.contexDoubleRowAsNewRow_CheckedChanged);
			// 
			// contextDoubleRowOnlyEmptyCell
			// 
			this.contextDoubleRowOnlyEmptyCell.ExtraText = "";
			this.contextDoubleRowOnlyEmptyCell.Tag = "contextDoubleRowOnlyEmptyCell";
			this.contextDoubleRowOnlyEmptyCell.Text = "contextDoubleRowOnlyEmptyCell";
			this.contextDoubleRowOnlyEmptyCell.CheckedChanged += new System.EventHandler(this.contextDoubleRowOnlyEmptyCell_CheckedChanged);
			// 
			// kryptonContextMenuItems16
			// 
			this.kryptonContextMenuItems16.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.doubleToEnd,
							this.doubleManyOnEnd});
			// 
			// doubleToEnd
			// 
			this.doubleToEnd.Image = ((System.Drawing.Image)(resources.GetObject("doubleToEnd.Image")));
			this.doubleToEnd.ShortcutKeyDisplayString = "Shift+F5";
			this.doubleToEnd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F5)));
			this.doubleToEnd.Tag = "doubleToEnd";
			this.doubleToEnd.Text = "doubleToEnd";
			this.doubleToEnd.Click += new System.EventHandler(this.doubleToEnd_Click);
			// 
			// doubleManyOnEnd
			// 
			this.doubleManyOnEnd.Checked = true;
			this.doubleManyOnEnd.CheckState = System.Windows.Forms.CheckState.Checked;
			this.doubleManyOnEnd.Image = ((System.Drawing.Image)(resources.GetObject("doubleManyOnEnd.Image")));
			this.doubleManyOnEnd.ShortcutKeyDisplayString = "Shift+F4";
			this.doubleManyOnEnd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F4)));
			this.doubleManyOnEnd.Tag = "doubleManyOnEnd";
			this.doubleManyOnEnd.Text = "doubleManyOnEnd";
			this.doubleManyOnEnd.Click += new System.EventHandler(this.doubleManyOnEnd_Click);
			// 
			// autoFillButton
			// 
			this.autoFillButton.ImageLarge = ((System.Drawing.Image)(resources.GetObject("autoFillButton.ImageLarge")));
			this.autoFillButton.ImageSmall = global::Foton3.Properties.Resources.autoFill_orange_16;
			this.autoFillButton.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.autoFillButton.Tag = "autoFillButton";
			this.autoFillButton.TextLine1 = "autoFillButton";
			this.autoFillButton.Click += new System.EventHandler(this.autoFillButton_Click);
			// 
			// buttonRemark
			// 
			this.buttonRemark.ImageLarge = global::Foton3.Properties.Resources.remark1_161;
			this.buttonRemark.ImageSmall = global::Foton3.Properties.Resources.remark1_161;
			this.buttonRemark.Tag = "buttonRemark";
			this.buttonRemark.TextLine1 = "buttonRemark";
			this.buttonRemark.Click += new System.EventHandler(this.buttonRemark_Click);
			// 
			// groupAutomaticTools
			// 
			this.groupAutomaticTools.DialogBoxLauncher = false;
			this.groupAutomaticTools.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
							this.kryptonRibbonGroupLines3,
							this.kryptonRibbonGroupSeparator12});
			this.groupAutomaticTools.Tag = "groupAutomaticTools";
			this.groupAutomaticTools.TextLine1 = "groupAutomaticTools";
			this.groupAutomaticTools.Visible = false;
			this.groupAutomaticTools.DialogBoxLauncherClick += new System.EventHandler(this.kryptonRibbonGroup2_DialogBoxLauncherClick);
			// 
			// kryptonRibbonGroupLines3
			// 
			this.kryptonRibbonGroupLines3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
							this.autoFingerButton,
							this.autoSymbolFillButton});
			// 
			// autoFingerButton
			// 
			this.autoFingerButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
			this.autoFingerButton.Checked = true;
			this.autoFingerButton.ImageLarge = ((System.Drawing.Image)(resources.GetObject("autoFingerButton.ImageLarge")));
			this.autoFingerButton.ImageSmall = ((System.Drawing.Image)(resources.GetObject("autoFingerButton.ImageSmall")));
			this.autoFingerButton.KryptonContextMenu = this.autoFingerContextMenu;
			this.autoFingerButton.Tag = "autoFingerButton";
			this.autoFingerButton.TextLine1 = "autoFingerButton";
			this.autoFingerButton.Click += new System.EventHandler(this.autoFingerButton_Click);
			// 
			// autoFingerContextMenu
			// 
			this.autoFingerContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.autoFingerHeading,
							this.contextMenuCheckButtonAutoFinger,
							this.kryptonContextMenuSeparator2,
							this.contextMenuAutofingerOnlyEmpty,
							this.contextMenuAutoFingerAutoEdit,
							this.kryptonContextMenuSeparator3,
							this.autoSymbolHeading,
							this.autoSymbolCheckBox});
			this.autoFingerContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.autoFingerContextMenu_Opening);
			// 
			// autoFingerHeading
			// 
			this.autoFingerHeading.ExtraText = "";
			this.autoFingerHeading.Tag = "autoFingerHeading";
			this.autoFingerHeading.Text = "autoFingerHeading";
			// 
			// contextMenuCheckButtonAutoFinger
			// 
			this.contextMenuCheckButtonAutoFinger.AutoCheck = true;
			this.contextMenuCheckButtonAutoFinger.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuCheckButtonAutoFinger.Image")));
			this.contextMenuCheckButtonAutoFinger.Text = "contextMenuCheckButtonAutoFinger";
			this.contextMenuCheckButtonAutoFinger.Click += new System.EventHandler(this.contextMenuCheckButtonAutoFinger_Click);
			// 
			// contextMenuAutofingerOnlyEmpty
			// 
			this.contextMenuAutofingerOnlyEmpty.ExtraText = "";
			this.contextMenuAutofingerOnlyEmpty.Text = "contextMenuAutofingerOnlyEmpty";
			this.contextMenuAutofingerOnlyEmpty.CheckedChanged += new System.EventHandler(this.contextMenuAutofingerOnlyEmpty_CheckedChanged);
			// 
			// contextMenuAutoFingerAutoEdit
			// 
			this.contextMenuAutoFingerAutoEdit.ExtraText = "";
			this.contextMenuAutoFingerAutoEdit.Text = "contextMenuAutoFingerAutoEdit";
			this.contextMenuAutoFingerAutoEdit.CheckedChanged += new System.EventHandler(this.contextMenuAutoFingerAutoEdit_CheckedChanged);
			// 
			// autoSymbolHeading
			// 
			this.autoSymbolHeading.ExtraText = "";
			this.autoSymbolHeading.Tag = "autoSymbolHeading";
			this.autoSymbolHeading.Text = "autoSymbolHeading";
			// 
			// autoSymbolCheckBox
			// 
			this.autoSymbolCheckBox.ExtraText = "";
			this.autoSymbolCheckBox.Tag = "autoSymbolCheckBox";
			this.autoSymbolCheckBox.Text = "autoSymbolCheckBox";
			this.autoSymbolCheckBox.Click += new System.EventHandler(this.autoSymbolCheckBox_Click);
			// 
			// autoSymbolFillButton
			// 
			this.autoSymbolFillButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.autoSymbolFillButton.Checked = true;
			this.autoSymbolFillButton.ImageLarge = ((System.Drawing.Image)(resources.GetObject("autoSymbolFillButton.ImageLarge")));
			this.autoSymbolFillButton.ImageSmall = ((System.Drawing.Image)(resources.GetObject("autoSymbolFillButton.ImageSmall")));
			this.autoSymbolFillButton.KryptonContextMenu = this.autoSymbolMenu;
			this.autoSymbolFillButton.Tag = "autoSymbolFillButton";
			this.autoSymbolFillButton.TextLine1 = "autoSymbolFillButton";
			this.autoSymbolFillButton.Click += new System.EventHandler(this.autoSymbolFillButton_Click);
			// 
			// autoSymbolMenu
			// 
			this.autoSymbolMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.itemCheckButtonAutoSymbolEnable});
			this.autoSymbolMenu.Opening += new System.ComponentModel.CancelEventHandler(this.autoSymbolMenu_Opening);
			// 
			// itemCheckButtonAutoSymbolEnable
			// 
			this.itemCheckButtonAutoSymbolEnable.ExtraText = "";
			this.itemCheckButtonAutoSymbolEnable.Tag = "itemCheckButtonAutoSymbolEnable";
			this.itemCheckButtonAutoSymbolEnable.Text = "itemCheckButtonAutoSymbolEnable";
			this.itemCheckButtonAutoSymbolEnable.Click += new System.EventHandler(this.itemCheckButtonAutoSymbolEnable_Click);
			// 
			// groupView
			// 
			this.groupView.DialogBoxLauncher = false;
			this.groupView.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
							this.kryptonRibbonGroupLines1,
							this.kryptonRibbonGroupSeparator13});
			this.groupView.Tag = "groupView";
			this.groupView.TextLine1 = "groupView";
			this.groupView.Visible = false;
			// 
			// kryptonRibbonGroupLines1
			// 
			this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
							this.buttonTableConfig,
							this.buttonRowInfo});
			// 
			// buttonTableConfig
			// 
			this.buttonTableConfig.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonTableConfig.ImageLarge")));
			this.buttonTableConfig.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonTableConfig.ImageSmall")));
			this.buttonTableConfig.Tag = "buttonTableConfig";
			this.buttonTableConfig.TextLine1 = "buttonTableConfig";
			this.buttonTableConfig.Click += new System.EventHandler(this.buttonTableConfig_Click);
			// 
			// buttonRowInfo
			// 
			this.buttonRowInfo.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
			this.buttonRowInfo.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonRowInfo.ImageLarge")));
			this.buttonRowInfo.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonRowInfo.ImageSmall")));
			this.buttonRowInfo.Tag = "buttonRowInfo";
			this.buttonRowInfo.TextLine1 = "buttonRowInfo";
			this.buttonRowInfo.Click += new System.EventHandler(this.buttonRowInfo_Click);
			// 
			// groupCalc
			// 
			this.groupCalc.DialogBoxLauncher = false;
			this.groupCalc.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
							this.kryptonRibbonGroupTriple20});
			this.groupCalc.Tag = "groupCalc";
			//
			// kryptonRibbonGroupTriple20
			//
			this.kryptonRibbonGroupTriple20.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
							this.btnMinRowsCount});
			//
			// btnMinRowsCount
			//
			this.btnMinRowsCount.ImageLarge = global::Foton3.Properties.Resources.calculator_orange_32;
			this.btnMinRowsCount.ImageSmall = global::Foton3.Properties.Resources.calculator_orange_32;
			this.btnMinRowsCount.Tag = "btnMinRowsCount";
			this.btnMinRowsCount.Click += new System.EventHandler(this.btnMinRowsCount_Click);
			//
			// kryptonRibbonGroupTriple19
			//
			this.kryptonRibbonGroupTriple19.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
							this.kryptonRibbonGroupButton1});
			// 
			// contextMenuAktyPrawne
			// 
			this.contextMenuAktyPrawne.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.kryptonContextMenuItems14});
			this.contextMenuAktyPrawne.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAktyPrawne_Opening);
			// 
			// kryptonContextMenuItems14
			// 
			this.kryptonContextMenuItems14.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.itemAktyPrawneShowFile,
							this.itemAktyPrawneSelectFile,
							this.itemAktyPrawneDefault,
							this.kryptonContextMenuSeparator8,
							this.itemAktyPrawneOpenInWord});
			// 
			// itemAktyPrawneShowFile
			// 
			this.itemAktyPrawneShowFile.Image = global::Foton3.Properties.Resources.openDirectory_orange_32;
			this.itemAktyPrawneShowFile.Tag = "itemAktyPrawneShowFile";
			this.itemAktyPrawneShowFile.Text = "itemAktyPrawneShowFile";
			this.itemAktyPrawneShowFile.Click += new System.EventHandler(this.itemAktyPrawneShowFile_Click);
			// 
			// itemAktyPrawneSelectFile
			// 
			this.itemAktyPrawneSelectFile.Image = global::Foton3.Properties.Resources.reload_32;
			this.itemAktyPrawneSelectFile.Tag = "itemAktyPrawneSelectFile";
			this.itemAktyPrawneSelectFile.Text = "itemAktyPrawneSelectFile";
			this.itemAktyPrawneSelectFile.Click += new System.EventHandler(this.itemAktyPrawneSelectFile_Click);
			// 
			// itemAktyPrawneDefault
			// 
			this.itemAktyPrawneDefault.Image = global::Foton3.Properties.Resources.back_32;
			this.itemAktyPrawneDefault.Tag = "itemAktyPrawneDefault";
			this.itemAktyPrawneDefault.Text = "itemAktyPrawneDefault";
			this.itemAktyPrawneDefault.Click += new System.EventHandler(this.itemAktyPrawneDefault_Click);
			// 
			// itemAktyPrawneOpenInWord
			// 
			this.itemAktyPrawneOpenInWord.Image = global::Foton3.Properties.Resources.ms_word;
			this.itemAktyPrawneOpenInWord.Tag = "itemAktyPrawneOpenInWord";
			this.itemAktyPrawneOpenInWord.Text = "itemAktyPrawneOpenInWord";
			this.itemAktyPrawneOpenInWord.Click += new System.EventHandler(this.itemAktyPrawneOpenInWord_Click);
			// 
			// ImportOld
			// 
			this.ImportOld.Image = global::Foton3.Properties.Resources.Importer3;
			this.ImportOld.Tag = "ImportOld";
			this.ImportOld.Text = "Menu Item";
			// 
			// startMenuAboutWelcome
			// 
			this.startMenuAboutWelcome.AutoClose = false;
			this.startMenuAboutWelcome.Image = ((System.Drawing.Image)(resources.GetObject("startMenuAboutWelcome.Image")));
			this.startMenuAboutWelcome.LargeKryptonCommandImage = true;
			this.startMenuAboutWelcome.Tag = "startMenuAboutWelcome";
			this.startMenuAboutWelcome.Text = "startMenuAboutWelcome";
			this.startMenuAboutWelcome.Click += new System.EventHandler(this.startMenuAboutWelcome_Click);
			// 
			// startMenuIportFromPE4
			// 
			this.startMenuIportFromPE4.Text = "Menu Item";
			// 
			// kryptonContextMenuItems4
			// 
			this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.startMenuAboutWelcome});
			// 
			// kryptonContextMenuHeading1
			// 
			this.kryptonContextMenuHeading1.ExtraText = "";
			// 
			// addProtocolList
			// 
			this.addProtocolList.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.kryptonContextMenuHeading1,
							this.kryptonContextMenuItems3});
			// 
			// interfaceLangHeader
			// 
			this.interfaceLangHeader.ExtraText = "";
			// 
			// interfaceLangList
			// 
			this.interfaceLangList.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.interfaceLangHeader,
							this.ItemsLangMenu});
			this.ItemsLangMenu.Tag = "ItemsLangMenu";
			// 
			// kryptonContextMenuItem1
			// 
			this.kryptonContextMenuItem1.Text = "Menu Item";
			// 
			// kryptonContextMenuItem2
			// 
			this.kryptonContextMenuItem2.Text = "Menu Item";
			// 
			// obszarRoboczy
			// 
			this.obszarRoboczy.Cursor = System.Windows.Forms.Cursors.Default;
			this.obszarRoboczy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.obszarRoboczy.Location = new System.Drawing.Point(0, 190);
			this.obszarRoboczy.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.obszarRoboczy.Name = "obszarRoboczy";
			// 
			// obszarRoboczy.Panel1
			// 
			this.obszarRoboczy.Panel1.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
			this.obszarRoboczy.Panel1.Palette = this.kryptonPalette1;
			this.obszarRoboczy.Panel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
			//
			// obszarRoboczy.Panel2
			//
			this.obszarRoboczy.Panel2.StateCommon.Image = global::Foton3.Properties.Resources._64_telbetor__Analiza_32_bit;
			this.obszarRoboczy.Panel2.StateCommon.ImageAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Control;
			this.obszarRoboczy.Panel2.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterLeft;
			this.obszarRoboczy.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
			this.obszarRoboczy.Size = new System.Drawing.Size(1746, 755);
			this.obszarRoboczy.SplitterDistance = 346;
			this.obszarRoboczy.TabIndex = 2;
			// 
			// kryptonContextMenuItem3
			// 
			this.kryptonContextMenuItem3.Text = "Menu Item";
			// 
			// kryptonContextMenuItem5
			// 
			this.kryptonContextMenuItem5.Text = "Menu Item";
			// 
			// kryptonContextMenuCheckBox1
			// 
			this.kryptonContextMenuCheckBox1.ExtraText = "";
			// 
			// kryptonContextMenuItem4
			// 
			this.kryptonContextMenuItem4.Text = "Menu Item";
			// 
			// kryptonContextMenuCheckBox2
			// 
			this.kryptonContextMenuCheckBox2.ExtraText = "";
			// 
			// kryptonContextMenuCheckButton1
			// 
			this.kryptonContextMenuCheckButton1.Text = "CheckButton";
			// 
			// kryptonContextMenuCheckButton2
			// 
			this.kryptonContextMenuCheckButton2.Text = "CheckButton";
			// 
			// kryptonContextMenuCheckButton3
			// 
			this.kryptonContextMenuCheckButton3.Text = "CheckButton";
			// 
			// kryptonRibbonGroupClusterColorButton1
			// 
			this.kryptonRibbonGroupClusterColorButton1.RecentColors = new System.Drawing.Color[0];
			// 
			// kryptonContextMenuItem8
			// 
			this.kryptonContextMenuItem8.Text = "Menu Item";
			// 
			// kryptonContextMenuHeading2
			// 
			this.kryptonContextMenuHeading2.ExtraText = "";
			// 
			// kryptonContextMenuHeading3
			// 
			this.kryptonContextMenuHeading3.ExtraText = "";
			// 
			// kryptonContextMenuItem9
			// 
			this.kryptonContextMenuItem9.Text = "Menu Item";
			// 
			// kryptonContextMenuHeading4
			// 
			this.kryptonContextMenuHeading4.ExtraText = "";
			// 
			// kryptonContextMenuItems13
			// 
			this.kryptonContextMenuItems13.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
							this.kryptonContextMenuItem11,
							this.kryptonContextMenuItem12});
			// 
			// kryptonContextMenuItem11
			// 
			this.kryptonContextMenuItem11.Text = "Menu Item";
			// 
			// kryptonContextMenuItem12
			// 
			this.kryptonContextMenuItem12.Text = "Menu Item";
			// 
			// kryptonContextMenuHeading5
			// 
			this.kryptonContextMenuHeading5.ExtraText = "";
			// 
			// kryptonContextMenuCheckBox4
			// 
			this.kryptonContextMenuCheckBox4.ExtraText = "";
			// 
			// timer1
			// 
			this.timer1.Interval = 10000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.buttonNormSelection.Tag = "buttonNormSelection";
			this.buttonNormSelection.TextLine1 = "buttonNormSelection";
			this.buttonNormSelection.Click += new System.EventHandler(this.buttonNormSelection_Click);
			// 
			// galery
			// 
			this.galery.Location = new System.Drawing.Point(0, 0);
			this.galery.Name = "galery";
			this.galery.Size = new System.Drawing.Size(200, 100);
			this.galery.TabIndex = 0;
			// 
			// groupProtocolInObject
			// 
			this.groupProtocolInObject.DialogBoxLauncher = false;
			this.groupProtocolInObject.Tag = "groupProtocolInObject";
			this.groupProtocolInObject.TextLine1 = "groupProtocolInObject";
			this.groupProtocolInObject.Visible = false;
			// 
			// galleryTableInProtocol
			// 
			this.galleryTableInProtocol.ImageList = null;
			this.galleryTableInProtocol.LargeItemCount = 4;
			this.galleryTableInProtocol.MediumItemCount = 1;
			this.galleryTableInProtocol.ImageListChanged += new System.EventHandler(this.galleryTableInProtocol_ImageListChanged);
			this.galleryTableInProtocol.SelectedIndexChanged += new System.EventHandler(this.galleryTableInProtocol_SelectedIndexChanged);
			//
			// groupTexty
			// 
			this.groupTexty.DialogBoxLauncher = false;
			this.groupTexty.Image = ((System.Drawing.Image)(resources.GetObject("groupTexty.Image")));
			this.groupTexty.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
							this.kryptonRibbonGroupTriple15});
			this.groupTexty.Tag = "groupTexty";
			this.groupTexty.TextLine1 = "groupTexty";
			// 
			// kryptonRibbonGroupTriple15
			// 
			this.kryptonRibbonGroupTriple15.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
							this.buttonAktyPrawne});
			// 
			// buttonAktyPrawne
			// 
			this.buttonAktyPrawne.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
			this.buttonAktyPrawne.ImageLarge = global::Foton3.Properties.Resources.rules;
			this.buttonAktyPrawne.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAktyPrawne.ImageSmall")));
			this.buttonAktyPrawne.KryptonContextMenu = this.contextMenuAktyPrawne;
			this.buttonAktyPrawne.Tag = "buttonAktyPrawne";
			this.buttonAktyPrawne.TextLine1 = "buttonAktyPrawne";
			this.buttonAktyPrawne.Click += new System.EventHandler(this.buttonAktyPrawne_Click);
			// 
			// startMenuLanguage
			// 
			this.startMenuLanguage.Image = global::Foton3.Properties.Resources.world_1146408;
			this.startMenuLanguage.Tag = "startMenuLanguage";
			this.startMenuLanguage.Text = "startMenuLanguage";
			// 
			// MainFormClass
			// 
			this.AllowFormChrome = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = false;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1746, 945);
			this.Controls.Add(this.obszarRoboczy);
			this.Controls.Add(this.kryptonRibbon);
			this.Controls.Add(this.statusStrip);
			this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
			this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormMain;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MinimumSize = new System.Drawing.Size(1759, 872);
			this.Name = "MainFormClass";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainFormClass";
			this.TextExtra = "www.vendorsite.example";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClass_FormClosing);
			this.Load += new System.EventHandler(this.MainFormClass_Load);
			this.Shown += new System.EventHandler(this.MainFormClass_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormClass_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
			this.undoListMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy)).EndInit();
			this.obszarRoboczy.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
