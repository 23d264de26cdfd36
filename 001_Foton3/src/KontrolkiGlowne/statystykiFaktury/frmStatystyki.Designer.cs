namespace Foton3.KontrolkiGlowne.statystykiFaktury
{
    partial class frmStatystyki
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabStatystyki;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupRozliczenie;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonLoadDefault;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panelSuma;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSuma;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelValueSuma;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSaveDefault;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonShowCost;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonFaktura;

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
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabStatystyki = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupRozliczenie = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonShowCost = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonFaktura = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonLoadDefault = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonSaveDefault = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.panelSuma = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelSuma = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelValueSuma = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelSuma)).BeginInit();
            this.panelSuma.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.buttonClose);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 476);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new System.Windows.Forms.Padding(2);
            this.kryptonPanel.Size = new System.Drawing.Size(554, 48);
            this.kryptonPanel.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Form;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(442, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(110, 44);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Tag = "buttonClose";
            this.buttonClose.Values.Image = global::Foton3.Properties.Resources.close_orange_32;
            this.buttonClose.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonClose.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonClose.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonClose.Values.ImageStates.ImageNormal = global::Foton3.Properties.Resources.close_orange_32;
            this.buttonClose.Values.ImageStates.ImagePressed = global::Foton3.Properties.Resources.close_white_32;
            this.buttonClose.Values.ImageStates.ImageTracking = global::Foton3.Properties.Resources.close_white_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            // 
            // 
            // 
            this.kryptonRibbon1.RibbonAppButton.AppButtonShowRecentDocs = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonStyles.GroupButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabStatystyki});
            this.kryptonRibbon1.SelectedContext = null;
            this.kryptonRibbon1.SelectedTab = this.tabStatystyki;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new System.Drawing.Size(554, 115);
            this.kryptonRibbon1.TabIndex = 1;
            // 
            // tabStatystyki
            // 
            this.tabStatystyki.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupRozliczenie});
            this.tabStatystyki.Tag = "tabStatystyki";
            this.tabStatystyki.Text = "tabStatystyki";
            // 
            // groupRozliczenie
            // 
            this.groupRozliczenie.DialogBoxLauncher = false;
            this.groupRozliczenie.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple1});
            this.groupRozliczenie.Tag = "groupRozliczenie";
            this.groupRozliczenie.TextLine1 = "groupRozliczenie";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonShowCost});
            // 
            // buttonShowCost
            // 
            this.buttonShowCost.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonShowCost.Checked = true;
            this.buttonShowCost.ImageLarge = global::Foton3.Properties.Resources.faktury_orange_32;
            this.buttonShowCost.ImageSmall = global::Foton3.Properties.Resources.faktury_orange_32;
            this.buttonShowCost.Tag = "buttonShowCost";
            this.buttonShowCost.TextLine1 = "buttonShowCost";
            this.buttonShowCost.Click += new System.EventHandler(this.buttonShowCost_Click);
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonFaktura,
            this.buttonLoadDefault,
            this.buttonSaveDefault});
            // 
            // buttonFaktura
            // 
            this.buttonFaktura.Enabled = false;
            this.buttonFaktura.ImageLarge = global::Foton3.Properties.Resources.faktura_32;
            this.buttonFaktura.ImageSmall = global::Foton3.Properties.Resources.faktura_32;
            this.buttonFaktura.Tag = "buttonFaktura";
            this.buttonFaktura.TextLine1 = "buttonFaktura";
            this.buttonFaktura.Click += new System.EventHandler(this.buttonFaktura_Click);
            // 
            // buttonLoadDefault
            // 
            this.buttonLoadDefault.Enabled = false;
            this.buttonLoadDefault.ImageLarge = global::Foton3.Properties.Resources.zaladuj_domyslne_32;
            this.buttonLoadDefault.ImageSmall = global::Foton3.Properties.Resources.zaladuj_domyslne_32;
            this.buttonLoadDefault.Tag = "buttonLoadDefault";
            this.buttonLoadDefault.TextLine1 = "buttonLoadDefault";
            this.buttonLoadDefault.Click += new System.EventHandler(this.buttonLoadDefault_Click);
            // 
            // buttonSaveDefault
            // 
            this.buttonSaveDefault.Enabled = false;
            this.buttonSaveDefault.ImageLarge = global::Foton3.Properties.Resources.zapiszJakoDomyslne_32;
            this.buttonSaveDefault.ImageSmall = global::Foton3.Properties.Resources.zapiszJakoDomyslne_32;
            this.buttonSaveDefault.Tag = "buttonSaveDefault";
            this.buttonSaveDefault.TextLine1 = "buttonSaveDefault";
            this.buttonSaveDefault.Click += new System.EventHandler(this.buttonSaveDefault_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridView.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridView.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(550, 311);
            this.dataGridView.TabIndex = 2;
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValidated);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
            this.dataGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView_RowPrePaint);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView_KeyPress);
            this.dataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyUp);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 115);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.AutoScroll = true;
            this.kryptonGroup1.Panel.Controls.Add(this.dataGridView);
            this.kryptonGroup1.Size = new System.Drawing.Size(554, 315);
            this.kryptonGroup1.TabIndex = 3;
            // 
            // panelSuma
            // 
            this.panelSuma.Controls.Add(this.labelSuma);
            this.panelSuma.Controls.Add(this.labelValueSuma);
            this.panelSuma.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSuma.Location = new System.Drawing.Point(0, 430);
            this.panelSuma.Name = "panelSuma";
            this.panelSuma.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.panelSuma.Size = new System.Drawing.Size(554, 46);
            this.panelSuma.TabIndex = 4;
            this.panelSuma.Visible = false;
            // 
            // labelSuma
            // 
            this.labelSuma.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelSuma.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.GroupBoxCaption;
            this.labelSuma.Location = new System.Drawing.Point(292, 0);
            this.labelSuma.Name = "labelSuma";
            this.labelSuma.Size = new System.Drawing.Size(110, 46);
            this.labelSuma.TabIndex = 1;
            this.labelSuma.Tag = "labelSuma";
            this.labelSuma.Values.Image = global::Foton3.Properties.Resources.statystyki_orange_32;
            this.labelSuma.Values.Text = "labelSuma";
            // 
            // labelValueSuma
            // 
            this.labelValueSuma.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelValueSuma.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.labelValueSuma.Location = new System.Drawing.Point(402, 0);
            this.labelValueSuma.Name = "labelValueSuma";
            this.labelValueSuma.Size = new System.Drawing.Size(152, 46);
            this.labelValueSuma.TabIndex = 0;
            this.labelValueSuma.Tag = "labelValueSuma";
            this.labelValueSuma.Values.Text = "labelValueSuma";
            // 
            // frmStatystyki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(554, 524);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.panelSuma);
            this.Controls.Add(this.kryptonRibbon1);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain;
            this.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormMain;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 530);
            this.Name = "frmStatystyki";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmStatystyki";
            this.Shown += new System.EventHandler(this.frmStatystyki_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelSuma)).EndInit();
            this.panelSuma.ResumeLayout(false);
            this.panelSuma.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
