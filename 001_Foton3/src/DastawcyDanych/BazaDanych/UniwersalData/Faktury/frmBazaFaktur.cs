/*
 * Shows a read-only, searchable grid of records and opens the selected record in a separate modal
 * dialog. The filters come from the ribbon: two text boxes and two optional date pickers. Each
 * picker has a drop-down menu holding a month calendar, year-step items and an accept button.
 * LoadData reads those filters, builds the grid columns the first time it runs, and binds the list
 * returned by Program.bazaDanych.bazaFaktur. It runs when the form is first shown, on Find, on
 * Clear after the filters are reset, and after the detail dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych;
using Foton3.KontrolkiGlowne;
using Foton3.KontrolkiGlowne.statystykiFaktury;
using Foton3.Properties;
using System.Collections.Generic;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData.Faktury
{
    public class frmBazaFaktur : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region . KryptonForm . inne .
        #region . KryptonForm . Metody. Inne. InitializeComponent .
        #region Members.

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonShow;
        private KryptonRibbonGroup groupFind;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupLabel labelOdbiorca;
        private KryptonRibbonGroupTextBox textBoxOdbiorca;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private KryptonRibbonGroupLabel labelNumer;
        private KryptonRibbonGroupTextBox textBoxNumer;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupLabel labelDataOd;
        private KryptonRibbonGroupDateTimePicker dataTimeOd;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonFind;
        private KryptonRibbonGroupLabel labelDataDo;
        private KryptonRibbonGroupDateTimePicker dataTimeDo;
        private KryptonRibbonGroupButton buttonClear;
        /// <summary>
        /// The button specs, menus and calendars ending in 1 belong to the dataTimeDo picker, and
        /// those ending in 2 belong to dataTimeOd. This pairing is set in InitializeComponent and
        /// is the reverse of what the digits might suggest.
        /// </summary>
        private ButtonSpecAny buttonSpecAny1;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItem skip1Year1;
        private KryptonContextMenuItem back1Year1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuMonthCalendar calendar1;
        private KryptonContextMenuCheckButton acceptButton1;
        private ButtonSpecAny buttonSpecAny2;
        private KryptonContextMenu kryptonContextMenu2;
        private KryptonContextMenuItem skip1Year2;
        private KryptonContextMenuItem back1Year2;
        /// <summary>
        /// The same navigation item instance is added to both menus' item lists, so the text set
        /// for it in LoadData appears in both.
        /// </summary>
        private KryptonContextMenuItem navigation;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuMonthCalendar calendar2;
        private KryptonContextMenuCheckButton acceptButton2;

        #endregion

        #region . KryptonForm . Metody. Inne. InitializeComponent. Dispose.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed components are left alone and only the base class
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region . KryptonForm . Metody. Inne. InitializeComponent. InitializeComponent.
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBazaFaktur));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonShow = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.labelOdbiorca = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.textBoxOdbiorca = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
            this.kryptonRibbonGroupLines2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.labelNumer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.textBoxNumer = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
            this.kryptonRibbonGroupLines3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.labelDataOd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.dataTimeOd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupDateTimePicker();
            this.labelDataDo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.dataTimeDo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupDateTimePicker();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonClear = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.skip1Year1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.back1Year1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.calendar1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar();
            this.acceptButton1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.buttonSpecAny2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonContextMenu2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.skip1Year2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.back1Year2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.calendar2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar();
            this.acceptButton2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.navigation = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonStyles.GroupButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain});
            this.kryptonRibbon1.SelectedContext = null;
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new System.Drawing.Size(911, 115);
            this.kryptonRibbon1.TabIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupEdit,
            this.groupFind});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupEdit
            // 
            this.groupEdit.AllowCollapsed = false;
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonShow});
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // buttonShow
            // 
            this.buttonShow.ImageLarge = global::Foton3.Properties.Resources.faktura_32;
            this.buttonShow.ImageSmall = global::Foton3.Properties.Resources.faktura_32;
            this.buttonShow.Tag = "buttonShow";
            this.buttonShow.TextLine1 = "buttonShow";
            this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
            // 
            // groupFind
            // 
            this.groupFind.DialogBoxLauncher = false;
            this.groupFind.Image = ((System.Drawing.Image)(resources.GetObject("groupFind.Image")));
            this.groupFind.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1,
            this.kryptonRibbonGroupLines2,
            this.kryptonRibbonGroupLines3,
            this.kryptonRibbonGroupTriple2});
            this.groupFind.Tag = "groupFind";
            this.groupFind.TextLine1 = "groupFind";
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.labelOdbiorca,
            this.textBoxOdbiorca});
            // 
            // labelOdbiorca
            // 
            this.labelOdbiorca.Tag = "labelOdbiorca";
            this.labelOdbiorca.TextLine1 = "labelOdbiorca";
            // 
            // textBoxOdbiorca
            // 
            this.textBoxOdbiorca.Text = "";
            this.textBoxOdbiorca.WordWrap = false;
            // 
            // kryptonRibbonGroupLines2
            // 
            this.kryptonRibbonGroupLines2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.labelNumer,
            this.textBoxNumer});
            // 
            // labelNumer
            // 
            this.labelNumer.Tag = "labelNumer";
            this.labelNumer.TextLine1 = "labelNumer";
            // 
            // textBoxNumer
            // 
            this.textBoxNumer.Text = "";
            this.textBoxNumer.WordWrap = false;
            // 
            // kryptonRibbonGroupLines3
            // 
            this.kryptonRibbonGroupLines3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.labelDataOd,
            this.dataTimeOd,
            this.labelDataDo,
            this.dataTimeDo});
            // 
            // kryptonContextMenu2
            // 
            this.kryptonContextMenu2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2,
            this.calendar2,
            this.acceptButton2});
            this.kryptonContextMenu2.Closing += new System.ComponentModel.CancelEventHandler(KryptonContextMenuItems_Closing);
            // 
            // acceptButton2
            // 
            this.acceptButton2.AutoClose = true;
            this.acceptButton2.Tag = "acceptButton";
            this.acceptButton2.Text = "acceptButton";
            this.acceptButton2.Click += new System.EventHandler(this.acceptButton2_Click);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.ImageColumn = false;
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.navigation,
            this.skip1Year2,
            this.back1Year2});
            // 
            // skip1Year2
            // 
            this.skip1Year2.Tag = "skip1Year";
            this.skip1Year2.Text = "skip1Year";
            this.skip1Year2.Click += new System.EventHandler(this.skip1Year2_Click);
            // 
            // back1Year2
            // 
            this.back1Year2.Tag = "back1Year";
            this.back1Year2.Text = "back1Year";
            this.back1Year2.Click += new System.EventHandler(this.back1Year2_Click);
            // 
            // calendar2
            // 
            this.calendar2.AutoClose = false;
            this.calendar2.MaxSelectionCount = 1;
            // 
            // buttonSpecAny2
            // 
            this.buttonSpecAny2.AllowInheritExtraText = false;
            this.buttonSpecAny2.KryptonContextMenu = this.kryptonContextMenu2;
            this.buttonSpecAny2.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonSpecAny2.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            // 
            // navigation
            // 
            this.navigation.Tag = "navigation";
            this.navigation.Text = "navigation";
            this.navigation.Enabled = false;
            // 
            // labelDataOd
            // 
            this.labelDataOd.Tag = "labelDataOd";
            this.labelDataOd.TextLine1 = "labelDataOd";
            // 
            // dataTimeOd
            // 
            this.dataTimeOd.ButtonSpecs.Add(this.buttonSpecAny2);
            this.dataTimeOd.Checked = false;
            this.dataTimeOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dataTimeOd.ShowCheckBox = true;
            this.dataTimeOd.DateTimePicker.ShowUpDown = true;
            this.dataTimeOd.DateTimePicker.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Command;
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1,
            this.calendar1,
            this.acceptButton1});
            this.kryptonContextMenu1.Closing += new System.ComponentModel.CancelEventHandler(this.KryptonContextMenuItems_Closing);
            // 
            // acceptButton1
            // 
            this.acceptButton1.AutoClose = true;
            this.acceptButton1.Tag = "acceptButton";
            this.acceptButton1.Text = "acceptButton";
            this.acceptButton1.Click += new System.EventHandler(this.acceptButton1_Click);
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.ImageColumn = false;
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.navigation,
            this.skip1Year1,
            this.back1Year1});
            // 
            // skip1Year1
            // 
            this.skip1Year1.Tag = "skip1Year";
            this.skip1Year1.Text = "skip1Year";
            this.skip1Year1.Click += new System.EventHandler(this.skip1Year1_Click);
            // 
            // back1Year1
            // 
            this.back1Year1.Tag = "back1Year";
            this.back1Year1.Text = "back1Year";
            this.back1Year1.Click += new System.EventHandler(this.back1Year1_Click);
            // 
            // calendar1
            // 
            this.calendar1.AutoClose = false;
            this.calendar1.MaxSelectionCount = 1;
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.AllowInheritExtraText = false;
            this.buttonSpecAny1.KryptonContextMenu = this.kryptonContextMenu1;
            this.buttonSpecAny1.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonSpecAny1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            // 
            // labelDataDo
            // 
            this.labelDataDo.Tag = "labelDataDo";
            this.labelDataDo.TextLine1 = "labelDataDo";
            // 
            // dataTimeDo
            // 
            this.dataTimeDo.ButtonSpecs.Add(this.buttonSpecAny1);
            this.dataTimeDo.Checked = false;
            this.dataTimeDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dataTimeDo.ShowCheckBox = true;
            this.dataTimeDo.DateTimePicker.ShowUpDown = true;
            this.dataTimeDo.DateTimePicker.UpDownButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Command;
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonFind,
            this.buttonClear});
            // 
            // buttonFind
            // 
            this.buttonFind.ImageLarge = global::Foton3.Properties.Resources.find_32;
            this.buttonFind.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFind.ImageSmall")));
            this.buttonFind.Tag = "buttonFind";
            this.buttonFind.TextLine1 = "buttonFind";
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.ImageLarge = global::Foton3.Properties.Resources.clean_32;
            this.buttonClear.ImageSmall = global::Foton3.Properties.Resources.clean_32;
            this.buttonClear.Tag = "buttonClear";
            this.buttonClear.TextLine1 = "buttonClear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridView.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.dataGridView.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.Location = new System.Drawing.Point(0, 115);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersWidth = 4;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(911, 467);
            this.dataGridView.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.dataGridView.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.dataGridView.StateCommon.HeaderColumn.Content.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView.StateCommon.HeaderColumn.Content.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // frmBazaFaktur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(911, 582);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.kryptonRibbon1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormMain;
            this.MinimizeBox = false;
            this.Name = "frmBazaFaktur";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBazaFaktur";
            this.Shown += new System.EventHandler(this.frmBazaFaktur_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        #endregion

        #region . KryptonForm . Ustawienia .
        #region . KryptonForm . Ustawienia. InitializeComponent .
        public frmBazaFaktur()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because only then does Controls hold the ribbon and
            // grid that are passed on together with the form's Name.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }
        #endregion
        #endregion

        #region . Metody .
        #region . Metody. Pobieranie i ustawianie danych na kontrolkę .
        private void LoadData()
        {
            //## Ustawianie tekstów. ##
            calendar1.TodayText = Program.interfaceLang.ReadString("controlDefinicje", "ToDayText", "ToDayText");
            // These texts are set again on every LoadData call, not only once, so each search also
            // refreshes the calendar menu captions.
            acceptButton1.Text = Program.interfaceLang.ReadString("controlDefinicje", "buttonAcceptKalendar", "buttonAcceptKalendar");
            skip1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
            back1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");

            calendar2.TodayText = Program.interfaceLang.ReadString("controlDefinicje", "ToDayText", "ToDayText");
            acceptButton2.Text = Program.interfaceLang.ReadString("controlDefinicje", "buttonAcceptKalendar", "buttonAcceptKalendar");
            skip1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
            back1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");
            // navigation is shared by both menus, so this single assignment covers both of them.
            navigation.Text = Program.interfaceLang.ReadString("controlDefinicje", "navigation", "navigation");

            //## Ustawianie nagłówków. ##
            if (dataGridView.Columns.Count == 0)
            {
                // Columns are only built while the grid has none. Later searches reuse them, and
                // only the DataSource is replaced.
                Program.bazaDanych.WczytajKolumny(ref dataGridView, "FakturaList_Show", "Faktura");
                dataGridView.AutoResizeColumnHeadersHeight();
            }

            //## Aktualizacja danych w tabeli. ##
            DateTime dataOd = DateTime.MinValue; ;
            // An unchecked picker is passed on as DateTime.MinValue. For example, with only the
            // start date ticked, dataOd holds the picked value and dataDo stays MinValue.
            DateTime dataDo = DateTime.MinValue;
            if (dataTimeOd.Checked)
            {
                dataOd = dataTimeOd.Value;
            }
            if (dataTimeDo.Checked)
            {
                dataDo = dataTimeDo.Value;
            }

            // The two text filters are passed exactly as typed. After Clear they hold whatever a
            // null assignment leaves in the ribbon text box.
            dataGridView.DataSource = Program.bazaDanych.bazaFaktur.GetListaFaktur(textBoxOdbiorca.Text, textBoxNumer.Text, dataOd, dataDo);

            // This resize runs after every bind, so the columns fit the new rows rather than only
            // the cells displayed, which is the grid's designer setting.
            dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
        #endregion

        #region . Metody. Zdarzenia .
        private void frmBazaFaktur_Shown(object sender, EventArgs e)
        {
            // Loading on Shown rather than in the constructor means the query runs after the form
            // is on screen and its layout has been adjusted.
            Program.FixDisplay(this);
            LoadData();
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            
            // The match is on column Name, so these rules only apply if the column definitions use
            // these exact names.
            if (dataGridView.Columns[e.ColumnIndex].Name == "FAK_Number")
            {
                e.CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            }
            else if (dataGridView.Columns[e.ColumnIndex].Name == "FAK_FromDay" ||
                dataGridView.Columns[e.ColumnIndex].Name == "FAK_DataSprzedazy")
            {
                e.CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                // The cell value is parsed from its string form. On success it is shown as a
                // culture-dependent short date, and setting FormattingApplied stops further
                // default formatting. If the parse fails, the value and default formatting are
                // left as they were.
                if (DateTime.TryParse(e.Value.ToString(), out DateTime dataTime))
                {
                    e.Value = dataTime.ToShortDateString();
                    e.FormattingApplied = true;
                }
            }
            else if (dataGridView.Columns[e.ColumnIndex].Name == "FAK_SumaNetto")
            {
                e.CellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            }
        }
        #endregion

        #region . Metody. Przyciski .
        private void buttonFind_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Clearing resets all four filters before reloading, so the grid then shows the list
            // for empty text and MinValue for both dates.
            textBoxNumer.Text = null;
            textBoxOdbiorca.Text = null;
            dataTimeDo.Checked = false;
            dataTimeOd.Checked = false;
            LoadData();
        }

        private void buttonShow_Click(object sender, EventArgs e)
        {
            // With no current cell (an empty grid or no selection), the button does nothing.
            if (dataGridView.CurrentCell != null)
            {
                // resultat starts as Cancel, so if the ID cannot be parsed as a long, no dialog
                // opens and no reload happens.
                DialogResult resultat = DialogResult.Cancel;
                frmEditFaktura frmSynchro = new frmEditFaktura();
                // The ID is taken from the FAKk_1_ID cell of the current row, not from the clicked
                // cell. Because the grid uses full-row selection, any cell in the row gives the
                // same ID.
                if(long.TryParse(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells["FAKk_1_ID"].Value.ToString(), out long id))
                {
                    frmSynchro.SetData(Program.bazaDanych.bazaFaktur.GetFaktura(id), false);
                    resultat = frmSynchro.ShowDialog(this);
                }

                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here explicitly.
                frmSynchro.Dispose();
                if (resultat == DialogResult.OK)
                {
                    // The grid is reloaded only when the dialog returns OK, so edits made in it
                    // become visible with the current filters.
                    LoadData();
                }
            }

        }
        #endregion

        #region . Metody. Kalendarz .
        private void KryptonContextMenuItems_Closing(object sender, CancelEventArgs e)
        {
            // Every closing request reported through Closing is cancelled. This is what keeps both
            // calendar menus open while the user picks days or steps through years.
            e.Cancel = true;
        }

        private void acceptButton2_Click(object sender, EventArgs e)
        {
            // The menu attached to dataTimeOd fills it from calendar2's single selected day,
            // because MaxSelectionCount is 1.
            dataTimeOd.Value = calendar2.SelectionStart;
            kryptonContextMenu2.Close();
        }

        private void acceptButton1_Click(object sender, EventArgs e)
        {
            // The menu attached to dataTimeDo fills it from calendar1 in the same way.
            dataTimeDo.Value = calendar1.SelectionStart;
            kryptonContextMenu1.Close();
        }

        private void skip1Year2_Click(object sender, EventArgs e)
        {
            DateTime data = new DateTime();
            data = calendar2.SelectionStart;
            // AddYears keeps the month and day, except that a selected 29 February becomes 28
            // February in a non-leap target year.
            data = data.AddYears(1);
            calendar2.SelectionStart = data;
            // SelectionStart and SelectionEnd are both set to the same day, which keeps the
            // single-day selection the calendar allows.
            calendar2.SelectionEnd = data;
            back1Year2.Text = data.ToString();
            // The final text is the localized caption read from interfaceLang.
            back1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");
        }

        private void back1Year2_Click(object sender, EventArgs e)
        {
            DateTime data = new DateTime();
            data = calendar2.SelectionStart;
            // Stepping back a year uses the same clamping as stepping forward, so a leap day moves
            // to 28 February.
            data = data.AddYears(-1);
            calendar2.SelectionStart = data;
            calendar2.SelectionEnd = data;
            skip1Year2.Text = data.ToString();
            skip1Year2.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
        }

        private void skip1Year1_Click(object sender, EventArgs e)
        {
            DateTime data = new DateTime();
            data = calendar1.SelectionStart;
            // Same year step as for calendar2, but applied to the calendar that feeds dataTimeDo.
            data = data.AddYears(1);
            calendar1.SelectionStart = data;
            calendar1.SelectionEnd = data;
            back1Year1.Text = data.ToString();
            back1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "back1Year", "back1Year");
        }

        private void back1Year1_Click(object sender, EventArgs e)
        {
            DateTime data = new DateTime();
            data = calendar1.SelectionStart;
            // Moves calendar1 back one year, with both selection ends set to that same day.
            data = data.AddYears(-1);
            calendar1.SelectionStart = data;
            calendar1.SelectionEnd = data;
            skip1Year1.Text = data.ToString();
            // Only the localized caption set last remains visible on the item.
            skip1Year1.Text = Program.interfaceLang.ReadString("controlDefinicje", "skip1Year", "skip1Year");
        }
        #endregion
        #endregion
    }
}
