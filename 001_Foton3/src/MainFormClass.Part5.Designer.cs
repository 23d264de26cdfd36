using CefSharp;
using CefSharp.WinForms;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using BraroRa.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using MeterReader;
using ComponentFactory.Krypton.Toolkit;
using LegalActsControl;

namespace Foton3
{
    public partial class MainFormClass : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Ribbon opens on tabDane and the status strip is shown; both undo buttons share
        /// undoListMenu.
        /// </summary>
        private void InitializeComponentPart5()
        {            
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormClass));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonPressedHighlight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonPressedHighlightBorder = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonSelectedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonSelectedHighlight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.ButtonSelectedHighlightBorder = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.CheckBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.CheckPressedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.CheckSelectedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.OverflowButtonGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.OverflowButtonGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Button.OverflowButtonGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Grip.GripDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Grip.GripLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ToolMenuStatus.Menu.ImageMarginGradientBegin = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.ImageMarginGradientEnd = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.ImageMarginGradientMiddle = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.ImageMarginRevealedGradientBegin = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.ImageMarginRevealedGradientEnd = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.ImageMarginRevealedGradientMiddle = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuBorder = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemBorder = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemPressedGradientBegin = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemPressedGradientEnd = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemPressedGradientMiddle = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemSelected = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemSelectedGradientBegin = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemSelectedGradientEnd = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Menu.MenuItemText = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Rafting.RaftingContainerGradientBegin = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.Rafting.RaftingContainerGradientEnd = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ToolMenuStatus.StatusStrip.StatusStripGradientBegin = System.Drawing.Color.White;
            this.kryptonPalette1.ToolMenuStatus.StatusStrip.StatusStripGradientEnd = System.Drawing.Color.White;
            this.kryptonPalette1.ToolMenuStatus.StatusStrip.StatusStripText = System.Drawing.Color.White;
            this.kryptonPalette1.ToolMenuStatus.UseRoundedEdges = ComponentFactory.Krypton.Toolkit.InheritBool.False;

            this.kryptonPalette1.TrackBar.StateCommon.Tick.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Tick.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Tick.Color3 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Tick.Color4 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Tick.Color5 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Track.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Track.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Track.Color3 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Track.Color4 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateCommon.Track.Color5 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateNormal.Position.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateNormal.Position.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateNormal.Position.Color3 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateNormal.Position.Color4 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateNormal.Position.Color5 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StatePressed.Position.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StatePressed.Position.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.TrackBar.StatePressed.Position.Color3 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.TrackBar.StatePressed.Position.Color4 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.TrackBar.StatePressed.Position.Color5 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.TrackBar.StateTracking.Position.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.TrackBar.StateTracking.Position.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.TrackBar.StateTracking.Position.Color3 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.TrackBar.StateTracking.Position.Color4 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.TrackBar.StateTracking.Position.Color5 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));

            //
            // statusStrip
            //
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip.Location = new System.Drawing.Point(0, 741);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(1497, 33);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            this.statusStrip.Visible = true;
            this.statusStrip.ItemClicked += new ToolStripItemClickedEventHandler(statusStrip_ItemClicked);
            this.statusStrip.Resize += new EventHandler(statusStrip_Resize);
            //
            // toolStripHarmonogramState
            //            
            this.toolStripHarmonogramState.AutoToolTip = true;
            this.toolStripHarmonogramState.Image = ((System.Drawing.Image)(resources.GetObject("toolStripHarmonogramState.Image")));
            this.toolStripHarmonogramState.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripHarmonogramState.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripHarmonogramState.IsLink = true;
            this.toolStripHarmonogramState.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.toolStripHarmonogramState.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.toolStripHarmonogramState.Name = "toolStripHarmonogramState";
            this.toolStripHarmonogramState.Size = new System.Drawing.Size(983, 17);
            this.toolStripHarmonogramState.Spring = true;
            this.toolStripHarmonogramState.Tag = "toolStripHarmonogramState";
            this.toolStripHarmonogramState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripHarmonogramState.Click += new EventHandler(toolStripHarmonogramState_Click);
            //
            // statusLabel
            //            
            this.statusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusLabel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(66, 17);
            this.statusLabel.Tag = "statusLabel";
            this.statusLabel.Text = "statusLabel";
            this.statusLabel.Visible = false;
            //
            // statusPogressBar
            //            
            this.statusPogressBar.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.statusPogressBar.Name = "statusPogressBar";
            this.statusPogressBar.Size = new System.Drawing.Size(100, 16);
            this.statusPogressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.statusPogressBar.Visible = false;

            //
            // kryptonRibbon
            //
            this.kryptonRibbon.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonUndo2});
            this.kryptonRibbon.InDesignHelperMode = true;
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon.QATUserChange = false;
            // 
            // RibbonAppButton
            // 
            this.kryptonRibbon.RibbonAppButton.AppButtonBaseColorDark = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(88)))), ((int)(((byte)(0)))));
            this.kryptonRibbon.RibbonAppButton.AppButtonBaseColorLight = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(88)))), ((int)(((byte)(0)))));
            this.kryptonRibbon.RibbonAppButton.AppButtonImage = ((System.Drawing.Image)(resources.GetObject("kryptonRibbon.RibbonAppButton.AppButtonImage")));
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.startMenuNew,
            this.startMenuOpen,
            this.startMenuSave,
            this.startMenuSaveAs,
            this.startMenuPrint,
            this.startMenuCloseProtocol,
            this.kryptonContextMenuSeparator9,
            this.startMenuHarmonogram,
            this.kryptonContextMenuSeparator1,
            this.startMenuImportData,
            this.ImportOld,
            this.buttonProgramOptions,
            this.startMenuHelp,
            this.startMenuLanguage,
            this.startMenuUpdate,
            this.startMenuRegistration,
            this.startMenuAbout,
            this.buttonCloseApplication});
            this.kryptonRibbon.RibbonAppButton.AppButtonText = "buttonStart";
            this.kryptonRibbon.RibbonAppButton.AppButtonToolTipImage = global::Foton3.Properties.Resources._32_telbetor__Analiza_32_bit;
            // 
            // RibbonStyles
            // 
            this.kryptonRibbon.RibbonStyles.GroupButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain,
            this.tabDane,
            this.tabProtocolElements,
            this.tabTableProtocolEdit,
            this.kryptonRibbonTab1});
            this.kryptonRibbon.SelectedContext = null;
            this.kryptonRibbon.SelectedTab = tabDane;
            
            this.kryptonRibbon.Size = new System.Drawing.Size(1746, 190);
            this.kryptonRibbon.TabIndex = 1;
            this.kryptonRibbon.SelectedTabChanged += new System.EventHandler(this.kryptonRibbon_SelectedTabChanged);
            this.kryptonRibbon.AppButtonMenuOpening += new System.ComponentModel.CancelEventHandler(this.kryptonRibbon_AppButtonMenuOpening);
            
            // 
            // buttonUndo2
            // 
            this.buttonUndo2.ContextMenuStrip = this.undoListMenu;
            this.buttonUndo2.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonUndo2.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.Container;
            this.buttonUndo2.Image = global::Foton3.Properties.Resources.undo_orange_16;
            this.buttonUndo2.ImageStates.ImageDisabled = global::Foton3.Properties.Resources.undo_orange_16;
            this.buttonUndo2.ImageStates.ImageNormal = global::Foton3.Properties.Resources.undo_orange_16;
            this.buttonUndo2.ImageStates.ImagePressed = global::Foton3.Properties.Resources.undo_orange_16;
            this.buttonUndo2.ImageStates.ImageTracking = global::Foton3.Properties.Resources.undo_orange_16;
            this.buttonUndo2.UniqueName = "D5253D51E868494C56B5EACA3C1D549C";
            this.buttonUndo2.Click += new System.EventHandler(this.buttonUndo2_Click);
            // 
            // undoListMenu
            // 
            this.undoListMenu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.undoListMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.undoListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.undoListMenu.Name = "undoListMenu";
            this.undoListMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.undoListMenu.Size = new System.Drawing.Size(181, 28);
            this.undoListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.undoListMenu_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 24);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            //
            // startMenuNew
            //
            this.startMenuNew.Image = global::Foton3.Properties.Resources.nowy_32;
            this.startMenuNew.Tag = "startMenuNew";
            this.startMenuNew.Text = "startMenuNew";
            this.startMenuNew.Click += new System.EventHandler(this.startMenuNew_Click);
            // 
            // startMenuOpen
            // 
            this.startMenuOpen.Image = global::Foton3.Properties.Resources.open_orange_32;
            this.startMenuOpen.Tag = "startMenuOpen";
            this.startMenuOpen.Text = "startMenuOpen";
            this.startMenuOpen.Click += new System.EventHandler(this.startMenuOpen_Click);
            // 
            // startMenuSave
            // 
            this.startMenuSave.Image = global::Foton3.Properties.Resources.zapisz_orange_32;
            this.startMenuSave.Tag = "startMenuSave";
            this.startMenuSave.Text = "startMenuSave";
            this.startMenuSave.Click += new System.EventHandler(this.startMenuSave_Click);
            //
            // startMenuSaveAs
            //
            this.startMenuSaveAs.Image = global::Foton3.Properties.Resources.zapiszJako_orange_32;
            this.startMenuSaveAs.Tag = "startMenuSaveAs";
            this.startMenuSaveAs.Text = "startMenuSaveAs";
            this.startMenuSaveAs.Click += new System.EventHandler(this.startMenuSaveAs_Click);
            // 
            // startMenuPrint
            //
            this.startMenuPrint.Image = global::Foton3.Properties.Resources.print_orange_32;
            this.startMenuPrint.Tag = "startMenuPrint";
            this.startMenuPrint.Text = "startMenuPrint";
            this.startMenuPrint.Click += new System.EventHandler(this.startMenuPrint_Click);
            // 
            // startMenuCloseProtocol
            //
            this.startMenuCloseProtocol.Image = global::Foton3.Properties.Resources.zamknij_orange_32;
            this.startMenuCloseProtocol.Tag = "startMenuCloseProtocol";
            this.startMenuCloseProtocol.Text = "startMenuCloseProtocol";
            this.startMenuCloseProtocol.Click += new System.EventHandler(this.startMenuCloseProtocol_Click);
            //
            // startMenuHarmonogram
            //
            this.startMenuHarmonogram.Image = global::Foton3.Properties.Resources.harmonogram_32;
            this.startMenuHarmonogram.Tag = "startMenuHarmonogram";
            this.startMenuHarmonogram.Text = "startMenuHarmonogram";
            this.startMenuHarmonogram.Click += new System.EventHandler(this.startMenuHarmonogram_Click);
            // 
            // startMenuImportData
            //
            this.startMenuImportData.Image = global::Foton3.Properties.Resources.data_import_32;
            this.startMenuImportData.Tag = "startMenuImportData";
            this.startMenuImportData.Text = "startMenuImportData";
            this.startMenuImportData.Click += new System.EventHandler(this.startMenuImportData_Click);
            // 
            // buttonProgramOptions
            //
            this.buttonProgramOptions.Image = global::Foton3.Properties.Resources.Settings;
            this.buttonProgramOptions.Tag = "buttonProgramOptions";
            this.buttonProgramOptions.Text = "buttonProgramOptions";
            this.buttonProgramOptions.Click += new System.EventHandler(this.buttonProgramOptions_Click);
            // 
            // startMenuHelp
            //
            this.startMenuHelp.Image = global::Foton3.Properties.Resources.help_orange_32;
            this.startMenuHelp.Tag = "startMenuHelp";
            this.startMenuHelp.Text = "startMenuHelp";
            this.startMenuHelp.Click += new System.EventHandler(this.startMenuHelp_Click);
            // 
            // startMenuUpdate
            //
            this.startMenuUpdate.Image = global::Foton3.Properties.Resources.update_32;
            this.startMenuUpdate.Tag = "startMenuUpdate";
            this.startMenuUpdate.Text = "startMenuUpdate";
            this.startMenuUpdate.Click += new System.EventHandler(this.startMenuUpdate_Click);
            // 
            // startMenuRegistration
            //
            this.startMenuRegistration.Image = global::Foton3.Properties.Resources.register_orange_32;
            this.startMenuRegistration.Tag = "startMenuRegistration";
            this.startMenuRegistration.Text = "startMenuRegistration";
            this.startMenuRegistration.Click += new System.EventHandler(this.startMenuRegistration_Click);
            // 
            // startMenuAbout
            //
            this.startMenuAbout.Image = global::Foton3.Properties.Resources.info_orange_32;
            this.startMenuAbout.Tag = "startMenuAbout";
            this.startMenuAbout.Text = "startMenuAbout";
            this.startMenuAbout.Click += new System.EventHandler(this.startMenuAbout_Click);
            // 
            // buttonCloseApplication
            //
            this.buttonCloseApplication.Image = global::Foton3.Properties.Resources.close_orange_32;
            this.buttonCloseApplication.Tag = "buttonCloseApplication";
            this.buttonCloseApplication.Text = "buttonCloseApplication";
            this.buttonCloseApplication.Click += new System.EventHandler(this.buttonCloseApplication_Click);
            // 
            // tabMain
            //            
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupProtokol,
            this.groupMainEdit});
            this.tabMain.KeyTip = "M";
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            //                        
            // groupProtokol
            //            
            this.groupProtokol.AllowCollapsed = false;
            this.groupProtokol.DialogBoxLauncher = false;
            this.groupProtokol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple11,
            this.kryptonRibbonGroupSeparator3,
            this.kryptonRibbonGroupTriple10});
            this.groupProtokol.Tag = "groupProtokol";
            this.groupProtokol.TextLine1 = "groupProtokol";

            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                this.buttonNewFile,
                this.bittonOpenProtokol,
                this.buttonHarmonogram});
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonNewFile
            // 
            this.buttonNewFile.ImageLarge = global::Foton3.Properties.Resources.nowy_32;
            this.buttonNewFile.ImageSmall = global::Foton3.Properties.Resources.nowy_16;
            this.buttonNewFile.Tag = "buttonNewFile";
            this.buttonNewFile.TextLine1 = "buttonNewFile";
            this.buttonNewFile.Click += new System.EventHandler(this.buttonNewFile_Click);
            // 
            // bittonOpenProtokol
            // 
            this.bittonOpenProtokol.ImageLarge = global::Foton3.Properties.Resources.open_orange_32;
            this.bittonOpenProtokol.ImageSmall = global::Foton3.Properties.Resources.open_orange_16;
            this.bittonOpenProtokol.Tag = "bittonOpenProtokol";
            this.bittonOpenProtokol.TextLine1 = "bittonOpenProtokol";
            this.bittonOpenProtokol.Click += new System.EventHandler(this.bittonOpenProtokol_Click);
            // 
            // buttonHarmonogram
            // 
            this.buttonHarmonogram.ImageLarge = global::Foton3.Properties.Resources.harmonogram_32;
            this.buttonHarmonogram.ImageSmall = global::Foton3.Properties.Resources.harmonogram_16;
            this.buttonHarmonogram.Tag = "buttonHarmonogram";
            this.buttonHarmonogram.TextLine1 = "buttonHarmonogram";
            this.buttonHarmonogram.Click += new System.EventHandler(this.buttonHarmonogram_Click);
            // 
            // kryptonRibbonGroupTriple11
            // 
            this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                this.buttonCloseProtocol,
                this.buttonSave,
                this.buttonSaveAs});
            this.kryptonRibbonGroupTriple11.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonCloseProtocol
            // 
            this.buttonCloseProtocol.ImageLarge = global::Foton3.Properties.Resources.zamknij_orange_16;
            this.buttonCloseProtocol.ImageSmall = global::Foton3.Properties.Resources.zamknij_orange_16;
            this.buttonCloseProtocol.Tag = "buttonCloseProtocol";
            this.buttonCloseProtocol.TextLine1 = "buttonCloseProtocol";
            this.buttonCloseProtocol.Click += new System.EventHandler(this.buttonCloseProtocol_Click);
            // 
            // buttonSave
            //  
            this.buttonSave.ImageLarge = global::Foton3.Properties.Resources.zapisz_orange_32;
            this.buttonSave.ImageSmall = global::Foton3.Properties.Resources.zapisz_orange_321;
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.TextLine1 = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.ImageLarge = global::Foton3.Properties.Resources.zapiszJako_orange_32;
            this.buttonSaveAs.ImageSmall = global::Foton3.Properties.Resources.zapiszJako_orange_16;
            this.buttonSaveAs.Tag = "buttonSaveAs";
            this.buttonSaveAs.TextLine1 = "buttonSaveAs";
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // kryptonRibbonGroupTriple10
            // 
            this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPrint,
            this.buttonKontrolki});
            // 
            // buttonPrint
            // 
            this.buttonPrint.ImageLarge = global::Foton3.Properties.Resources.print_orange_32;
            this.buttonPrint.ImageSmall = global::Foton3.Properties.Resources.print_orange_16;
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonKontrolki
            // 
            this.buttonKontrolki.ImageLarge = global::Foton3.Properties.Resources.btnKontrolki_orange_32;
            this.buttonKontrolki.ImageSmall = global::Foton3.Properties.Resources.btnKontrolki_orange_32;
            this.buttonKontrolki.Tag = "buttonKontrolki";
            this.buttonKontrolki.TextLine1 = "buttonKontrolki";
            this.buttonKontrolki.Visible = false;
            // 
            // groupMainEdit
            // 
            this.groupMainEdit.DialogBoxLauncher = false;
            this.groupMainEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4});
            this.groupMainEdit.Tag = "groupMainEdit";
            this.groupMainEdit.TextLine1 = "groupMainEdit";

            //
            // kryptonRibbonGroupTriple4
            //
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonUndo});
            this.kryptonRibbonGroupTriple4.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;

            // 
            // buttonUndo
            // 

            this.buttonUndo.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonUndo.ContextMenuStrip = this.undoListMenu;
            this.buttonUndo.ImageLarge = global::Foton3.Properties.Resources.undo_orange_32;
            this.buttonUndo.ImageSmall = global::Foton3.Properties.Resources.undo_orange_16;
            this.buttonUndo.KeyTip = "CTRL+Z";
            this.buttonUndo.Tag = "buttonUndo";
            this.buttonUndo.TextLine1 = "buttonUndo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            this.buttonUndo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.buttonUndo_PropertyChanged);

            // 
            // buttonDelete
            // 

            this.buttonDelete.Enabled = false;
            this.buttonDelete.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDelete.ImageLarge")));
            this.buttonDelete.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDelete.ImageSmall")));
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.TextLine1 = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonCopy.ImageLarge")));
            this.buttonCopy.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonCopy.ImageSmall")));
            this.buttonCopy.Tag = "buttonCopy";
            this.buttonCopy.TextLine1 = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonCut
            // 
            this.buttonCut.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonCut.ImageLarge")));
            this.buttonCut.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonCut.ImageSmall")));
            this.buttonCut.Tag = "buttonCut";
            this.buttonCut.TextLine1 = "buttonCut";
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // tabDane
            // 
            this.tabDane.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupDataToProtocol,
            this.groupBazaDanych});
            this.tabDane.KeyTip = "D";
            this.tabDane.Tag = "tabDane";
            this.tabDane.Text = "tabDane";
            // 
            // groupDataToProtocol
            // 
            this.groupDataToProtocol.DialogBoxLauncher = false;
            this.groupDataToProtocol.Image = null;
            this.groupDataToProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupSeparator7});
            this.groupDataToProtocol.Tag = "groupDataToProtocol";
            this.groupDataToProtocol.TextLine1 = "groupDataToProtocol";
            // 
            // kryptonRibbonGroup2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDataMeter,
            this.buttonSchematic,
            this.btnNormy});
            // 
            // buttonDataMeter
            // 
            this.buttonDataMeter.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonDataMeter.ImageLarge = global::Foton3.Properties.Resources.miernik_32;
            this.buttonDataMeter.ImageSmall = global::Foton3.Properties.Resources.miernik_16;
            this.buttonDataMeter.Tag = "buttonDataMeter";
            this.buttonDataMeter.TextLine1 = "buttonDataMeter";
            this.buttonDataMeter.Click += new System.EventHandler(this.buttonDataMeter_Click);
            // 
            // buttonSchematic
            // 
            this.buttonSchematic.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonSchematic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSchematic.ImageLarge")));
            this.buttonSchematic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSchematic.ImageSmall")));
            this.buttonSchematic.Tag = "buttonSchematic";
            this.buttonSchematic.TextLine1 = "buttonSchematic";
            this.buttonSchematic.Click += new System.EventHandler(this.buttonSchematic_Click);
            // 
            // buttonNorms
            // 
            this.btnNormy.ImageLarge = global::Foton3.Properties.Resources.edytujNormy_orange_32;
            this.btnNormy.ImageSmall = global::Foton3.Properties.Resources.edytujNormy_orange_32;
            this.btnNormy.Tag = "btnNormy";
            this.btnNormy.Click += new System.EventHandler(this.kryptonRibbonGroupButton2_Click);
            // 
            // groupBazaDanych
            // 
            this.groupBazaDanych.DialogBoxLauncher = false;
            this.groupBazaDanych.Image = ((System.Drawing.Image)(resources.GetObject("groupBazaDanych.Image")));

            this.groupBazaDanych.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupTriple16});
            this.groupBazaDanych.Tag = "groupBazaDanych";
            this.groupBazaDanych.TextLine1 = "groupBazaDanych";
            // 
            // kryptonRibbonGroup3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPomiarowcy,
            this.buttonFirmy,
            this.buttonMierniki});
            this.kryptonRibbonGroupTriple3.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonPomiarowcy
            // 
            this.buttonPomiarowcy.ImageLarge = global::Foton3.Properties.Resources.pomiarowcy_32;
            this.buttonPomiarowcy.ImageSmall = global::Foton3.Properties.Resources.pomiarowcy_16;
            this.buttonPomiarowcy.Tag = "buttonPomiarowcy";
            this.buttonPomiarowcy.TextLine1 = "buttonPomiarowcy";
            this.buttonPomiarowcy.Click += new System.EventHandler(this.kryptonRibbonGroupButton1_Click);
            // 
            // buttonFirmy
            // 
            this.buttonFirmy.ImageLarge = global::Foton3.Properties.Resources.uzytkwonicy_orange_32;
            this.buttonFirmy.ImageSmall = global::Foton3.Properties.Resources.uzytkwonicy_orange_32;
            this.buttonFirmy.Tag = "buttonFirmy";
            this.buttonFirmy.TextLine1 = "buttonFirmy";
            this.buttonFirmy.Click += new System.EventHandler(this.kryptonRibbonGroupButton4_Click);
            // 
            // buttonMierniki
            // 
            this.buttonMierniki.ImageLarge = global::Foton3.Properties.Resources.mierniki_32;
            this.buttonMierniki.ImageSmall = global::Foton3.Properties.Resources.mierniki_16;
            this.buttonMierniki.Tag = "buttonMierniki";
            this.buttonMierniki.TextLine1 = "buttonMierniki";
            this.buttonMierniki.Click += new System.EventHandler(this.buttonMierniki_Click);
            // 
            // kryptonRibbonGroupTriple16
            // 
            this.kryptonRibbonGroupTriple16.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPunktyPomiarowe,
            this.buttonFaktury});
            // 
            // buttonPunktyPomiarowe
            // 
            this.buttonPunktyPomiarowe.ImageLarge = global::Foton3.Properties.Resources.measurement_points_32;
            this.buttonPunktyPomiarowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPunktyPomiarowe.ImageSmall")));
            this.buttonPunktyPomiarowe.Tag = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.TextLine1 = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.Click += new System.EventHandler(this.buttonPunktyPomiarowe_Click);
            // 
            // buttonFaktury
            // 
            this.buttonFaktury.ImageLarge = global::Foton3.Properties.Resources.faktury_orange_32;
            this.buttonFaktury.ImageSmall = global::Foton3.Properties.Resources.faktury_orange_321;
            this.buttonFaktury.Tag = "buttonFaktury";
            this.buttonFaktury.TextLine1 = "buttonFaktury";
            this.buttonFaktury.Visible = false;
            this.buttonFaktury.Click += new System.EventHandler(this.buttonFaktury_Click);
            // 
            // tabProtocolElements
            //             
            this.tabProtocolElements.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupdefaultElementProtocol, this.groupMPI530
            });
            this.tabProtocolElements.KeyTip = "P";
            this.tabProtocolElements.Tag = "tabProtocolElements";
            this.tabProtocolElements.Text = "tabProtocolElements";
            //                        
            // groupdefaultElementProtocol
            //            
            this.groupdefaultElementProtocol.DialogBoxLauncher = false;
            this.groupdefaultElementProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5,
            this.kryptonRibbonGroupTriple18,
            this.kryptonRibbonGroupSeparator5,
            this.kryptonRibbonGroupTriple17});
            this.groupdefaultElementProtocol.Tag = "groupdefaultElementProtocol";
            this.groupdefaultElementProtocol.TextLine1 = "groupdefaultElementProtocol";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonShowTableNavigationBar});
            // 
            // buttonShowTableNavigationBar
            // 
            this.buttonShowTableNavigationBar.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonShowTableNavigationBar.ImageLarge = global::Foton3.Properties.Resources.showTableNavBar_orange_32;
            this.buttonShowTableNavigationBar.ImageSmall = global::Foton3.Properties.Resources.showTableNavBar_orange_32;
            this.buttonShowTableNavigationBar.Tag = "buttonShowTableNavigationBar";
            this.buttonShowTableNavigationBar.TextLine1 = "buttonShowTableNavigationBar";
            this.buttonShowTableNavigationBar.Visible = false;
            this.buttonShowTableNavigationBar.Click += new System.EventHandler(this.buttonShowTableNavigationBar_Click);
            // 
            // kryptonRibbonGroupTriple18
            // 
            this.kryptonRibbonGroupTriple18.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDefinicje,
            this.buttonPageAktyPrawnie,
            this.buttonGaleria});
            // 
            // buttonDefinicje
            // 
            this.buttonDefinicje.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonDefinicje.ImageLarge = global::Foton3.Properties.Resources.definicje_orange_32;
            this.buttonDefinicje.ImageSmall = global::Foton3.Properties.Resources.definicje_orange_321;
            this.buttonDefinicje.Tag = "buttonDefinicje";
            this.buttonDefinicje.TextLine1 = "buttonDefinicje";
            this.buttonDefinicje.Visible = false;
            this.buttonDefinicje.Click += new System.EventHandler(this.buttonDefinicje_Click);
            // 
            // buttonPageAktyPrawnie
            // 
            this.buttonPageAktyPrawnie.ImageLarge = global::Foton3.Properties.Resources.rules;
            this.buttonPageAktyPrawnie.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPageAktyPrawnie.ImageSmall")));
            this.buttonPageAktyPrawnie.Tag = "buttonPageAktyPrawnie";
            this.buttonPageAktyPrawnie.TextLine1 = "buttonPageAktyPrawnie";
            this.buttonPageAktyPrawnie.Click += new System.EventHandler(this.buttonPageAktyPrawnie_Click);
            // 
            // buttonGaleria
            // 
            this.buttonGaleria.ImageLarge = global::Foton3.Properties.Resources.galeria_orange_32;
            this.buttonGaleria.ImageSmall = global::Foton3.Properties.Resources.galeria_orange_32;
            this.buttonGaleria.Tag = "buttonGaleria";
            this.buttonGaleria.TextLine1 = "buttonGaleria";
            this.buttonGaleria.Click += new System.EventHandler(this.buttonGaleria_Click);
            // 
            // kryptonRibbonGroupTriple17
            // 
            this.kryptonRibbonGroupTriple17.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonStatystyki,
            this.buttonAddToHarmonogram,
            this.buttonWorning});
            // 
            // buttonStatystyki
            // 
            this.buttonStatystyki.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonStatystyki.ImageLarge = global::Foton3.Properties.Resources.statystyki_orange_32;
            this.buttonStatystyki.ImageSmall = global::Foton3.Properties.Resources.statystyki_orange_32;
            this.buttonStatystyki.KryptonContextMenu = this.contextMenuStatystyki;
            this.buttonStatystyki.Tag = "buttonStatystyki";
            this.buttonStatystyki.TextLine1 = "buttonStatystyki";
            this.buttonStatystyki.Click += new System.EventHandler(this.buttonStatystyki_Click_1);
            // 
            // contextMenuStatystyki
            // 
            this.contextMenuStatystyki.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems15});
            this.contextMenuStatystyki.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStatystyki_Opening);
            // 
            // kryptonContextMenuItems15
            // 
            this.kryptonContextMenuItems15.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.statystykiProtocol,
            this.statystykiFaktura});
            // 
            // statystykiProtocol
            // 
            this.statystykiProtocol.Image = global::Foton3.Properties.Resources.stats_32;
            this.statystykiProtocol.Tag = "statystykiProtocol";
            this.statystykiProtocol.Text = "statystykiProtocol";
            this.statystykiProtocol.Click += new System.EventHandler(this.statystykiProtocol_Click);
            // 
            // statystykiFaktura
            // 
            this.statystykiFaktura.Image = global::Foton3.Properties.Resources.statystyki_orange_32;
            this.statystykiFaktura.Tag = "statystykiFaktura";
            this.statystykiFaktura.Text = "statystykiFaktura";
            this.statystykiFaktura.Click += new System.EventHandler(this.buttonStatystyki_Click_1);
            // 
            // buttonAddToHarmonogram
            // 
            this.buttonAddToHarmonogram.ImageLarge = global::Foton3.Properties.Resources.dodaj_do_harmonogramu_32;
            this.buttonAddToHarmonogram.ImageSmall = global::Foton3.Properties.Resources.dodaj_do_harmonogramu_16;
            this.buttonAddToHarmonogram.Tag = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.TextLine1 = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Click += new System.EventHandler(this.buttonAddToHarmonogram_Click);
            // 
            // buttonWorning
            // 
            this.buttonWorning.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonWorning.ImageLarge")));
            this.buttonWorning.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonWorning.ImageSmall")));
            this.buttonWorning.Tag = "buttonWorning";
            this.buttonWorning.TextLine1 = "buttonWorning";
            this.buttonWorning.Click += new System.EventHandler(this.buttonWorning_Click);
            // 
            // groupMPI530
            // 
            this.groupMPI530.DialogBoxLauncher = false;
            this.groupMPI530.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines5});
            this.groupMPI530.Tag = "groupMPI530";
            this.groupMPI530.TextLine1 = "groupMPI530";
            // 
            // kryptonRibbonGroupLines5
            // 
            this.kryptonRibbonGroupLines5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSendStructureToMPI530,
            this.buttonPrinStructureOnMPI530});
            //
            // buttonSendStructureToMPI530
            //
            this.buttonSendStructureToMPI530.ImageLarge = global::Foton3.Properties.Resources.send_structure_orange_32;
            this.buttonSendStructureToMPI530.ImageSmall = null;
            this.buttonSendStructureToMPI530.Tag = "buttonSendStructureToMPI530";
            this.buttonSendStructureToMPI530.TextLine1 = "buttonSendStructureToMPI530";
            this.buttonSendStructureToMPI530.Click += new System.EventHandler(this.buttonSendStructureToMPI530_Click);
            // 
            // buttonPrinStructureOnMPI530
            //
            this.buttonPrinStructureOnMPI530.ImageLarge = global::Foton3.Properties.Resources.print_structure_orange_32;
            this.buttonPrinStructureOnMPI530.ImageSmall = null;
            this.buttonPrinStructureOnMPI530.Tag = "buttonPrinStructureOnMPI530";
            this.buttonPrinStructureOnMPI530.TextLine1 = "buttonPrinStructureOnMPI530";
            this.buttonPrinStructureOnMPI530.Click += new System.EventHandler(this.buttonPrinStructureOnMPI530_Click);
            // 
            // tabTableProtocolEdit
            // 
            this.tabTableProtocolEdit.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupEditPomiar,
            this.groupTitle,
            this.groupEdit,
            this.groupAutomaticTools,
            this.groupView,
            this.groupCalc});
            this.tabTableProtocolEdit.KeyTip = "E";
            this.tabTableProtocolEdit.Tag = "tabTableProtocolEdit";
            this.tabTableProtocolEdit.Text = "tabTableProtocolEdit";
            // 
            // kryptonRibbonTab1
            // 
            this.kryptonRibbonTab1.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupTexty});
            this.kryptonRibbonTab1.Tag = "kryptonRibbonTab1";
            this.kryptonRibbonTab1.Text = "kryptonRibbonTab1";

            // 
            // groupEditPomiar
            // 
            this.groupEditPomiar.DialogBoxLauncher = false;
            this.groupEditPomiar.Image = null;
            this.groupEditPomiar.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple7,
            this.kryptonRibbonGroupSeparator9});
            this.groupEditPomiar.Tag = "groupEditPomiar";
            this.groupEditPomiar.TextLine1 = "groupEditPomiar";
            this.groupEditPomiar.DialogBoxLauncherClick += new System.EventHandler(this.groupEditPomiar_DialogBoxLauncherClick);
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddNewRow,
            this.buttonAddNewDataRowAfter,
            this.buttonAddNewDataRowBefore});
            // 
            // buttonAddNewRow
            // 
            this.buttonAddNewRow.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewRow.ImageLarge = global::Foton3.Properties.Resources.wstaw_na_koncu;
            this.buttonAddNewRow.ImageSmall = global::Foton3.Properties.Resources.addTitleOnEnd_32;
            this.buttonAddNewRow.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewRow.Tag = "buttonAddNewRow";
            this.buttonAddNewRow.TextLine1 = "buttonAddNewRow";
            this.buttonAddNewRow.Click += new System.EventHandler(this.AddNewRow_Click);
            // 
            // addRowSubMenu
            // 
            this.addRowSubMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            this.addRowSubMenu.Opening += new System.ComponentModel.CancelEventHandler(this.addRowSubMenu_Opening);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem6});
            // 
            // kryptonContextMenuItem6
            // 
            this.kryptonContextMenuItem6.Text = "Menu Item";
            //
            // buttonAddNewDataRowAfter
            //
            this.buttonAddNewDataRowAfter.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewDataRowAfter.ImageLarge = global::Foton3.Properties.Resources.wstawPowyzej_32;
            this.buttonAddNewDataRowAfter.ImageSmall = global::Foton3.Properties.Resources.addTitleAfter_32;
            this.buttonAddNewDataRowAfter.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewDataRowAfter.Tag = "buttonAddNewDataRowAfter";
            this.buttonAddNewDataRowAfter.TextLine1 = "buttonAddNewDataRowAfter";
            this.buttonAddNewDataRowAfter.Click += new System.EventHandler(this.AddNewRowAfter_Click);
            // 
            // buttonAddNewDataRowBefore
            //
            this.buttonAddNewDataRowBefore.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewDataRowBefore.ImageLarge = global::Foton3.Properties.Resources.wstawPonizej_32;
            this.buttonAddNewDataRowBefore.ImageSmall = global::Foton3.Properties.Resources.addTitleBefore_32;
            this.buttonAddNewDataRowBefore.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewDataRowBefore.Tag = "buttonAddNewDataRowBefore";
            this.buttonAddNewDataRowBefore.TextLine1 = "buttonAddNewDataRowBefore";
            this.buttonAddNewDataRowBefore.Click += new System.EventHandler(this.AddNewRowBefore_Click);
            // 
            // groupTitle
            //            
            this.groupTitle.DialogBoxLauncher = false;
            this.groupTitle.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple9,
            this.kryptonRibbonGroupTriple8,
            this.kryptonRibbonGroupSeparator10});
            this.groupTitle.Tag = "groupTitle";
            this.groupTitle.TextLine1 = "groupTitle";
            this.groupTitle.Visible = false;
            // 
            // kryptonRibbonGroupTriple9
            //
            this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton8});
            this.kryptonRibbonGroupTriple9.Visible = false;
            // 
            // kryptonRibbonGroupButton8
            // 
            this.kryptonRibbonGroupButton8.ImageLarge = global::Foton3.Properties.Resources.addTitleOnEnd_32;
            this.kryptonRibbonGroupButton8.ImageSmall = global::Foton3.Properties.Resources.addTitleOnEnd_32;
            this.kryptonRibbonGroupButton8.Tag = "buttonAddTitleOnEnd";
            this.kryptonRibbonGroupButton8.TextLine1 = "buttonAddTitleOnEnd";
            this.kryptonRibbonGroupButton8.Click += new System.EventHandler(this.buttonAddTitleOnEnd_Click);
            // 
            // kryptonRibbonGroupTriple8
            //
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
                this.buttonAddTitleBefore,
                this.buttonAddTitleAfter});
            this.kryptonRibbonGroupTriple8.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            this.kryptonRibbonGroupTriple8.Visible = false;
            // 
            // buttonAddTitleBefore
            // 
            this.buttonAddTitleBefore.ImageLarge = global::Foton3.Properties.Resources.addTitleBefore_32;
            this.buttonAddTitleBefore.ImageSmall = global::Foton3.Properties.Resources.addTitleBefore_16;
            this.buttonAddTitleBefore.Tag = "buttonAddTitleBefore";
            this.buttonAddTitleBefore.TextLine1 = "buttonAddTitleBefore";
            this.buttonAddTitleBefore.Click += new System.EventHandler(this.buttonAddTitleBefore_Click);
            // 
            // buttonAddTitleAfter
            //
            this.buttonAddTitleAfter.ImageLarge = global::Foton3.Properties.Resources.addTitleAfter_32;
            this.buttonAddTitleAfter.ImageSmall = global::Foton3.Properties.Resources.addTitleAfter_16;
            this.buttonAddTitleAfter.Tag = "buttonAddTitleAfter";
            this.buttonAddTitleAfter.TextLine1 = "buttonAddTitleAfter";
            this.buttonAddTitleAfter.Click += new System.EventHandler(this.buttonAddTitleAfter_Click);
            // 
            // groupEdit
            // 
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple13,
            this.kryptonRibbonGroupTriple12,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupLines4,
            this.kryptonRibbonGroupSeparator6,
            this.kryptonRibbonGroupTriple14,            
            this.kryptonRibbonGroupSeparator11});
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            // 
            // kryptonRibbonGroupTriple13
            //  
            this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPast});
            // 
            // buttonPast
            // 
            this.buttonPast.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonPast.ImageLarge = global::Foton3.Properties.Resources.paste_orange_32;
            this.buttonPast.ImageSmall = global::Foton3.Properties.Resources.paste_orange_32;
            this.buttonPast.KryptonContextMenu = this.contextMenuPast;
            this.buttonPast.Tag = "buttonPast";
            this.buttonPast.TextLine1 = "buttonPast";
            this.buttonPast.Click += new System.EventHandler(this.buttonPast_Click);
            // 
            // contextMenuPast
            // 
            this.contextMenuPast.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems7,
            this.kryptonContextMenuSeparator5,
            this.kryptonContextMenuItems8,
            this.kryptonContextMenuSeparator4,
            this.pastOnlyIfEmpty});
            this.contextMenuPast.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPast_Opening);
            // 
            // kryptonContextMenuItems7
            // 
            this.kryptonContextMenuItems7.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.menuPast2,
            this.menuPast3});
            // 
            // menuPast2
            // 
            this.menuPast2.Image = global::Foton3.Properties.Resources.pasteInto_32;
            this.menuPast2.Tag = "menuPast2";
            this.menuPast2.Text = "menuPast2";
            this.menuPast2.Click += new System.EventHandler(this.past2_Click);
            // menuPast3
            // 
            this.menuPast3.Image = global::Foton3.Properties.Resources.pasteEnd_32;
            this.menuPast3.Tag = "menuPast3";
            this.menuPast3.Text = "menuPast3";
            this.menuPast3.Click += new System.EventHandler(this.past3_Click);
            // 
            // kryptonContextMenuItems8
            // 
            this.kryptonContextMenuItems8.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.showClipboard});
            this.kryptonContextMenuItems8.Visible = false;
            // 
            // showClipboard
            // 
            this.showClipboard.Image = ((System.Drawing.Image)(resources.GetObject("showClipboard.Image")));
            this.showClipboard.Tag = "showClipboard";
            this.showClipboard.Text = "showClipboard";
            // 
            // pastOnlyIfEmpty
            // 
            this.pastOnlyIfEmpty.ExtraText = "";
            this.pastOnlyIfEmpty.Tag = "pastOnlyIfEmpty";
            this.pastOnlyIfEmpty.Text = "pastOnlyIfEmpty";
            this.pastOnlyIfEmpty.CheckedChanged += new System.EventHandler(this.pastOnlyIfEmpty_CheckedChanged);
            // 
            // kryptonRibbonGroupTriple12
            // 
            this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDelete,
            this.buttonCopy,
            this.buttonCut});
            this.kryptonRibbonGroupTriple12.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;

        }
    }
}
