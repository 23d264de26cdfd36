using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;
namespace Foton3.KontrolkiGlowne.statystykiFaktury
{
    partial class frmStatystykiProtocol
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkие używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            kryptonDropButton1 = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            contexObiectAskTitle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            contextTreeElements = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            contextTitleRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            contextAuto = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            labelSuma = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            tableLayoutSuma = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel).BeginInit();
            kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            tableLayoutSuma.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonPanel
            // 
            kryptonPanel.Controls.Add(kryptonDropButton1);
            kryptonPanel.Controls.Add(buttonClose);
            kryptonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            kryptonPanel.Location = new System.Drawing.Point(0, 476);
            kryptonPanel.Name = "kryptonPanel";
            kryptonPanel.Padding = new System.Windows.Forms.Padding(2);
            kryptonPanel.Size = new System.Drawing.Size(554, 48);
            kryptonPanel.TabIndex = 0;
            // 
            // kryptonDropButton1
            // 
            kryptonDropButton1.AutoSize = true;
            kryptonDropButton1.ButtonStyle = ButtonStyle.ListItem;
            kryptonDropButton1.KryptonContextMenu = kryptonContextMenu1;
            kryptonDropButton1.Location = new System.Drawing.Point(2, 2);
            kryptonDropButton1.Name = "kryptonDropButton1";
            kryptonDropButton1.Size = new System.Drawing.Size(36, 25);
            kryptonDropButton1.Splitter = false;
            kryptonDropButton1.TabIndex = 2;
            kryptonDropButton1.Values.Image = Properties.Resources.tools_16;
            kryptonDropButton1.Values.Text = "";
            kryptonDropButton1.Visible = false;
            // 
            // kryptonContextMenu1
            // 
            kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] { contexObiectAskTitle, contextTreeElements, contextTitleRow, kryptonContextMenuSeparator1, contextAuto });
            // 
            // contexObiectAskTitle
            // 
            contexObiectAskTitle.ExtraText = "";
            contexObiectAskTitle.Tag = "contexObiectAskTitle";
            contexObiectAskTitle.Text = "contexObiectAskTitle";
            // 
            // contextTreeElements
            // 
            contextTreeElements.Checked = true;
            contextTreeElements.CheckState = System.Windows.Forms.CheckState.Checked;
            contextTreeElements.ExtraText = "";
            contextTreeElements.Tag = "contextTreeElements";
            contextTreeElements.Text = "CheckBoxcontextTreeElements";
            contextTreeElements.CheckedChanged += contextTreeElements_CheckedChanged;
            // 
            // contextTitleRow
            // 
            contextTitleRow.ExtraText = "";
            contextTitleRow.Tag = "contextTitleRow";
            contextTitleRow.Text = "contextTitleRow";
            contextTitleRow.CheckedChanged += contextTitleRow_CheckedChanged;
            // 
            // contextAuto
            // 
            contextAuto.ExtraText = "aaaa";
            contextAuto.LabelStyle = LabelStyle.TitleControl;
            contextAuto.StateCommon.LongText.MultiLine = InheritBool.True;
            contextAuto.StateCommon.LongText.MultiLineH = PaletteRelativeAlign.Near;
            contextAuto.StateCommon.LongText.TextH = PaletteRelativeAlign.Near;
            contextAuto.StateCommon.LongText.TextV = PaletteRelativeAlign.Far;
            contextAuto.StateCommon.Padding = new System.Windows.Forms.Padding(10, -1, -1, -1);
            contextAuto.Tag = "contextAuto";
            contextAuto.Text = "contextAuto";
            contextAuto.CheckedChanged += contextAuto_CheckedChanged;
            // 
            // buttonClose
            // 
            buttonClose.AutoSize = true;
            buttonClose.ButtonStyle = ButtonStyle.ListItem;
            buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            buttonClose.Location = new System.Drawing.Point(445, 2);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(107, 44);
            buttonClose.TabIndex = 0;
            buttonClose.Tag = "buttonClose";
            buttonClose.Values.Image = Properties.Resources.close_orange_32;
            buttonClose.Values.ImageStates.ImageCheckedNormal = null;
            buttonClose.Values.ImageStates.ImageCheckedPressed = null;
            buttonClose.Values.ImageStates.ImageCheckedTracking = null;
            buttonClose.Values.ImageStates.ImageNormal = Properties.Resources.close_orange_32;
            buttonClose.Values.ImageStates.ImagePressed = Properties.Resources.close_white_32;
            buttonClose.Values.ImageStates.ImageTracking = Properties.Resources.close_white_32;
            buttonClose.Values.Text = "buttonClose";
            buttonClose.Click += buttonClose_Click;
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView.ColumnHeadersVisible = false;
            dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dataGridView.GridStyles.Style = DataGridViewStyle.Mixed;
            dataGridView.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            dataGridView.GridStyles.StyleColumn = GridStyle.Sheet;
            dataGridView.GridStyles.StyleDataCells = GridStyle.Sheet;
            dataGridView.GridStyles.StyleRow = GridStyle.Sheet;
            dataGridView.Location = new System.Drawing.Point(0, 0);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new System.Drawing.Size(552, 434);
            dataGridView.TabIndex = 2;
            dataGridView.RowPrePaint += dataGridView_RowPrePaint;
            // 
            // kryptonGroup1
            // 
            kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
            kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            kryptonGroup1.Panel.Controls.Add(dataGridView);
            kryptonGroup1.Size = new System.Drawing.Size(554, 436);
            kryptonGroup1.TabIndex = 3;
            // 
            // labelSuma
            // 
            labelSuma.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelSuma.LabelStyle = LabelStyle.BoldPanel;
            labelSuma.Location = new System.Drawing.Point(447, 3);
            labelSuma.Name = "labelSuma";
            labelSuma.Size = new System.Drawing.Size(104, 34);
            labelSuma.TabIndex = 1;
            labelSuma.Tag = "labelSuma";
            labelSuma.Values.Image = Properties.Resources.stats_32;
            labelSuma.Values.Text = "labelSuma";
            // 
            // tableLayoutSuma
            // 
            tableLayoutSuma.AutoSize = true;
            tableLayoutSuma.ColumnCount = 3;
            tableLayoutSuma.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutSuma.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutSuma.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutSuma.Controls.Add(labelSuma, 0, 0);
            tableLayoutSuma.Dock = System.Windows.Forms.DockStyle.Bottom;
            tableLayoutSuma.Location = new System.Drawing.Point(0, 436);
            tableLayoutSuma.Name = "tableLayoutSuma";
            tableLayoutSuma.RowCount = 1;
            tableLayoutSuma.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutSuma.Size = new System.Drawing.Size(554, 40);
            tableLayoutSuma.TabIndex = 2;
            // 
            // frmStatystykiProtocol
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(554, 524);
            ControlBox = false;
            Controls.Add(kryptonGroup1);
            Controls.Add(tableLayoutSuma);
            Controls.Add(kryptonPanel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            GroupBackStyle = PaletteBackStyle.FormMain;
            GroupBorderStyle = PaletteBorderStyle.FormMain;
            MinimumSize = new System.Drawing.Size(560, 530);
            Name = "frmStatystykiProtocol";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Tag = "frmStatystykiProtocol";
            Text = "frmStatystykiProtocol";
            Shown += frmStatystyki_Shown;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel).EndInit();
            kryptonPanel.ResumeLayout(false);
            kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            tableLayoutSuma.ResumeLayout(false);
            tableLayoutSuma.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private KryptonPanel kryptonPanel;
        private KryptonDataGridView dataGridView;
        private KryptonButton buttonClose;
        private BraroRa.Wydruki.TableStylSetting styl = new BraroRa.Wydruki.TableStylSetting(false);
        private KryptonGroup kryptonGroup1;
        private KryptonLabel labelSuma;
        public static List<string> _lstOfCommmandText = new List<string>();
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuHeading contexObiectAskTitle;
        private KryptonContextMenuCheckBox contextTreeElements;
        private KryptonContextMenuCheckBox contextTitleRow;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonDropButton kryptonDropButton1;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuCheckBox contextAuto;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSuma;
    }
}
