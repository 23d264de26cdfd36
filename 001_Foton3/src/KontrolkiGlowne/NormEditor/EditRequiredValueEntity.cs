/*
 * Shows one required-value row from a data row as a WinForms control: a description label, a
 * comparison-operator combo and a numeric value. The row's state is held in a signed integer,
 * _sign. Its magnitude is the operator code shown in the combo, and a negative value marks the row
 * as switched off. When IsSelectionEnabled is set to true, a checkbox is added whose state flips
 * that sign, enables or disables the other controls, and raises checkedChange. Callers read the
 * edited row back through Id, Value and Sign.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.NormEditor
{
    public class EditRequiredValueEntity : UserControl
    {
        private string _id;
        private string _subtypeID;
        private string _tagName;
        /// <summary>
        /// Magnitude selects a key of the sign dictionary, and a negative value means the row is
        /// switched off; for example, -4 is "≤" switched off.
        /// </summary>
        private int _sign;
        private bool _isSelectionEnabled;
        private string _area;
        private KryptonCheckBox _isEnabledCheckBox;
        private System.ComponentModel.IContainer components;
        protected TableLayoutPanel tableLayoutPanel;
        protected KryptonLabel labelParameterName;
        private KryptonComboBox signComboBox;
        private KryptonNumericUpDown valueNumericUpDown;
        public string Area => _area;

        public event EventHandler checkedChange;

        public EditRequiredValueEntity(DataRow requiredValueDataRow)
        {
            InitializeComponent();
            _id = requiredValueDataRow["REQk_1_ID"].ToString();
            _subtypeID = requiredValueDataRow["REQ_SubtypeID"].ToString();
            _tagName = requiredValueDataRow["REQ_TagName"].ToString();
            _area = requiredValueDataRow["REQ_Order"].ToString();
            // If parsing fails, _sign stays 0, which counts as positive and matches no combo key.
            int.TryParse(requiredValueDataRow["REQ_Sign"].ToString(), out _sign);
            labelParameterName.Text = requiredValueDataRow["REQ_Description"].ToString();
            // The text is assigned to the numeric control, so Value later reports what the control
            // made of it.
            valueNumericUpDown.Text = requiredValueDataRow["REQ_Value"].ToString();
            PopulateSignComboBox();
        }

        public string getText()
        {
            return labelParameterName.Text;
        }

        public string getId()
        {
            return _id;
        }

        /// <summary>
        /// This is null until IsSelectionEnabled has first been set to true, and getChecked then
        /// returns false.
        /// </summary>
        public bool? IsRequiredValueChecked => _isEnabledCheckBox?.Checked;

        public bool getChecked()
        {
            return _isEnabledCheckBox != null && _isEnabledCheckBox.Checked;
        }

        private int PositiveSign => Math.Abs(_sign);

        /// <summary>
        /// Zero counts as positive. The setter keeps the magnitude and changes only the sign, so -3
        /// set to true becomes 3, while 0 stays 0 either way.
        /// </summary>
        private bool IsSignPositive
        {
            get
            {
                if (_sign >= 0)
                    return true;
                return false;
            }
            set
            {
                int absSign = Math.Abs(_sign);
                if (value) _sign = absSign;
                else _sign = -absSign;
            }
        }

        public bool IsSelectionEnabled
        {
            get { return _isSelectionEnabled; }
            set
            {
                _isSelectionEnabled = value;
                if (_isSelectionEnabled)
                {
                    if (_isEnabledCheckBox != null)
                    {
                        tableLayoutPanel.Controls.Remove(_isEnabledCheckBox);
                    }

                    // A new checkbox is built on every true assignment, and its initial state
                    // comes from the current sign.
                    _isEnabledCheckBox = new KryptonCheckBox();
                    _isEnabledCheckBox.Text = string.Empty;

                    if (IsSignPositive)
                        _isEnabledCheckBox.Checked = true;
                    else
                        _isEnabledCheckBox.Checked = false;

                    // This runs before the handler is attached, so the initial sync raises no
                    // checkedChange.
                    SetControlState(_isEnabledCheckBox.Checked);
                    _isEnabledCheckBox.CheckedChanged += IsEnableCheckBoxCheckedChanged;
                    // Added without a cell, it takes the first free cell, which is the empty
                    // column 0 of the designer layout.
                    tableLayoutPanel.Controls.Add(_isEnabledCheckBox);
                }
                else
                {
                    // The reference is kept, so getChecked and IsRequiredValueChecked still report
                    // the removed box.
                    if (_isEnabledCheckBox != null)
                        tableLayoutPanel.Controls.Remove(_isEnabledCheckBox);
                }
            }
        }

        private void SetControlState(bool isEnabled)
        {
            if (isEnabled)
            {
                IsSignPositive = true;
            }
            else
            {
                IsSignPositive = false;
            }

            // The label, combo and numeric control follow the checkbox, while the checkbox itself
            // stays clickable.
            foreach (Control control in tableLayoutPanel.Controls)
            {
                if (!(control is KryptonCheckBox))
                {
                    control.Enabled = isEnabled;
                }
            }
        }

        private void IsEnableCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            SetControlState(_isEnabledCheckBox.Checked);
            // The event fires after the sign has been updated, so handlers already see the new
            // Sign.
            checkedChange.Invoke(this, e);
        }

        public string Id
        {
            get { return _id; }
        }

        public string Value
        {
            get
            {
                // The decimal is turned into text with the current culture's formatting.
                return valueNumericUpDown.Value.ToString();
            }
        }

        public string Sign
        {
            get
            {
                // A switched-off row reports its stored negative code. A switched-on row reports
                // the combo selection (or the stored code when nothing is selected); the
                // selection is never written back into _sign.
                if (!IsSignPositive)
                {
                    return _sign.ToString();
                }
                return signComboBox.SelectedValue?.ToString() ?? _sign.ToString();
            }
        }

        private void PopulateSignComboBox()
        {
            var dictionary = new Dictionary<string, string>{
                { "1", ">" },
                { "2", "≥" },
                { "3", "<" },
                { "4", "≤" },
                { "5", "=" }
            };

            // A BindingSource over a dictionary exposes KeyValuePair items, which is why it binds
            // by "Key" and "Value".
            signComboBox.ValueMember = "Key";
            signComboBox.DisplayMember = "Value";
            signComboBox.DataSource = new BindingSource(dictionary, null);
            // The combo selects the magnitude, so a stored -2 shows "≥".
            signComboBox.SelectedValue = PositiveSign.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 is auto-sized for the optional checkbox, followed by the label (60%), the combo
        /// (50 px) and the value (40%). The decimal array encodes 1 with scale 2, so the value
        /// steps by 0.01 up to 999999.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelParameterName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.signComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.valueNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.signComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // labelParameterName
            // 
            this.labelParameterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelParameterName.Location = new System.Drawing.Point(0, 4);
            this.labelParameterName.Margin = new System.Windows.Forms.Padding(0);
            this.labelParameterName.Name = "labelParameterName";
            this.labelParameterName.Size = new System.Drawing.Size(126, 20);
            this.labelParameterName.TabIndex = 1;
            this.labelParameterName.Values.Text = "labelParameterName";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel.Controls.Add(this.labelParameterName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.signComboBox, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.valueNumericUpDown, 3, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(260, 28);
            this.tableLayoutPanel.TabIndex = 5;
            // 
            // signComboBox
            // 
            this.signComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.signComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.signComboBox.DropDownWidth = 89;
            this.signComboBox.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorStack;
            this.signComboBox.Location = new System.Drawing.Point(129, 3);
            this.signComboBox.Name = "signComboBox";
            this.signComboBox.Size = new System.Drawing.Size(44, 21);
            this.signComboBox.TabIndex = 2;
            // 
            // valueNumericUpDown
            // 
            this.valueNumericUpDown.DecimalPlaces = 2;
            this.valueNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.valueNumericUpDown.Location = new System.Drawing.Point(179, 3);
            this.valueNumericUpDown.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.valueNumericUpDown.Name = "valueNumericUpDown";
            this.valueNumericUpDown.Size = new System.Drawing.Size(78, 22);
            this.valueNumericUpDown.TabIndex = 3;
            this.valueNumericUpDown.ThousandsSeparator = true;
            // 
            // EditRequiredValueEntity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EditRequiredValueEntity";
            this.Size = new System.Drawing.Size(260, 28);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.signComboBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
