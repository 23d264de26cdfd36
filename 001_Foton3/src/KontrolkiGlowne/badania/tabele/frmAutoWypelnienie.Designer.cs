namespace Foton3.KontrolkiGlowne.badania.tabele
{
    partial class frmAutoWypelnienie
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.radioSelected = new System.Windows.Forms.RadioButton();
            this.radioColumnDown = new System.Windows.Forms.RadioButton();
            this.radioColumnAll = new System.Windows.Forms.RadioButton();
            this.panelCell = new System.Windows.Forms.FlowLayoutPanel();
            this.radioCellAll = new System.Windows.Forms.RadioButton();
            this.radioCellEmpty = new System.Windows.Forms.RadioButton();
            this.radioCellNotEmpty = new System.Windows.Forms.RadioButton();
            this.checkBoxText = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxTextNumber = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericTextStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.panelNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.radioNumberNext = new System.Windows.Forms.RadioButton();
            this.radioNumberRow = new System.Windows.Forms.RadioButton();
            this.checkBoxValue = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericValue = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxDelta = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericDelta = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.comboBoxUnit = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.checkBoxPoint = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxPoint = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxPointNumber = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericPointStart = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxList = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.panelList = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Controls.Add(this.radioSelected, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.radioColumnDown, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.radioColumnAll, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.panelCell, 0, 1);
            this.tableLayoutPanel.SetColumnSpan(this.panelCell, 3);
            this.tableLayoutPanel.Controls.Add(this.checkBoxText, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.textBoxText, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.checkBoxTextNumber, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.numericTextStart, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.panelNumber, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.checkBoxValue, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.numericValue, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.checkBoxDelta, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.numericDelta, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.comboBoxUnit, 2, 5);
            this.tableLayoutPanel.Controls.Add(this.checkBoxPoint, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.textBoxPoint, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.checkBoxPointNumber, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.numericPointStart, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.checkBoxList, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.panelList, 1, 8);
            this.tableLayoutPanel.SetColumnSpan(this.panelList, 2);
            this.tableLayoutPanel.Controls.Add(this.buttonOK, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.buttonCancel, 2, 9);
            // 
            // radio buttons
            // 
            this.radioSelected.Name = "radioSelected";
            this.radioSelected.Text = "radioSelected";
            this.radioSelected.Checked = true;
            this.radioColumnDown.Name = "radioColumnDown";
            this.radioColumnDown.Text = "radioColumnDown";
            this.radioColumnAll.Name = "radioColumnAll";
            this.radioColumnAll.Text = "radioColumnAll";
            this.panelCell.AutoSize = true;
            this.panelCell.Name = "panelCell";
            this.panelCell.Controls.Add(this.radioCellAll);
            this.panelCell.Controls.Add(this.radioCellEmpty);
            this.panelCell.Controls.Add(this.radioCellNotEmpty);
            this.radioCellAll.Name = "radioCellAll";
            this.radioCellAll.Text = "radioCellAll";
            this.radioCellAll.Checked = true;
            this.radioCellEmpty.Name = "radioCellEmpty";
            this.radioCellEmpty.Text = "radioCellEmpty";
            this.radioCellNotEmpty.Name = "radioCellNotEmpty";
            this.radioCellNotEmpty.Text = "radioCellNotEmpty";
            this.panelNumber.AutoSize = true;
            this.panelNumber.Name = "panelNumber";
            this.panelNumber.Controls.Add(this.radioNumberNext);
            this.panelNumber.Controls.Add(this.radioNumberRow);
            this.radioNumberNext.Name = "radioNumberNext";
            this.radioNumberNext.Text = "radioNumberNext";
            this.radioNumberNext.Checked = true;
            this.radioNumberRow.Name = "radioNumberRow";
            this.radioNumberRow.Text = "radioNumberRow";
            // 
            // text, value, point, list
            // 
            this.checkBoxText.Name = "checkBoxText";
            this.checkBoxText.Text = "checkBoxText";
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Width = 200;
            this.checkBoxTextNumber.Name = "checkBoxTextNumber";
            this.checkBoxTextNumber.Text = "checkBoxTextNumber";
            this.numericTextStart.Name = "numericTextStart";
            this.numericTextStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericTextStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.checkBoxValue.Name = "checkBoxValue";
            this.checkBoxValue.Text = "checkBoxValue";
            this.numericValue.Name = "numericValue";
            this.numericValue.DecimalPlaces = 2;
            this.numericValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.checkBoxDelta.Name = "checkBoxDelta";
            this.checkBoxDelta.Text = "checkBoxDelta";
            this.numericDelta.Name = "numericDelta";
            this.numericDelta.DecimalPlaces = 2;
            this.numericDelta.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.Width = 60;
            this.checkBoxPoint.Name = "checkBoxPoint";
            this.checkBoxPoint.Text = "checkBoxPoint";
            this.textBoxPoint.Name = "textBoxPoint";
            this.textBoxPoint.Width = 200;
            this.checkBoxPointNumber.Name = "checkBoxPointNumber";
            this.checkBoxPointNumber.Text = "checkBoxPointNumber";
            this.numericPointStart.Name = "numericPointStart";
            this.numericPointStart.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericPointStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.checkBoxList.Name = "checkBoxList";
            this.checkBoxList.Text = "checkBoxList";
            this.checkBoxList.Enabled = false;
            this.panelList.AutoSize = true;
            this.panelList.Name = "panelList";
            // 
            // buttonOK, buttonCancel
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "buttonCancel";
            // 
            // frmAutoWypelnienie
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoWypelnienie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.RadioButton radioSelected;
        private System.Windows.Forms.RadioButton radioColumnDown;
        private System.Windows.Forms.RadioButton radioColumnAll;
        private System.Windows.Forms.FlowLayoutPanel panelCell;
        private System.Windows.Forms.RadioButton radioCellAll;
        private System.Windows.Forms.RadioButton radioCellEmpty;
        private System.Windows.Forms.RadioButton radioCellNotEmpty;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxText;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxText;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxTextNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericTextStart;
        private System.Windows.Forms.FlowLayoutPanel panelNumber;
        private System.Windows.Forms.RadioButton radioNumberNext;
        private System.Windows.Forms.RadioButton radioNumberRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxValue;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericValue;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnit;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPoint;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPoint;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPointNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericPointStart;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxList;
        private System.Windows.Forms.FlowLayoutPanel panelList;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
