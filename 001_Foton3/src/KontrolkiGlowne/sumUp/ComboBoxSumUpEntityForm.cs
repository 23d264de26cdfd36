using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using Foton3.KontrolkiGlowne;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// Pick-list row whose items are result keys mapped to translated descriptions from settings.
    /// </summary>
    public class ComboBoxSumUpEntityForm : ValueSumUpEntityForm
    {
        private Dictionary<string, string> _comboBoxChoices;
        private IContainer components;

        public ComboBoxSumUpEntityForm(XmlNode options)
            : base(options)
        {
            // This runs after base(options) has called Initialize, which created the combo box and
            // filled _comboBoxChoices, so both are non-null here.
            InitializeComponent();
            (this._userControl as KryptonComboBox).AutoSize = false;
            (this._userControl as KryptonComboBox).Dock = DockStyle.None;
            (this._userControl as KryptonComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            (this._userControl as KryptonComboBox).ValueMember = "Key";
            (this._userControl as KryptonComboBox).DisplayMember = nameof(Value);
            (this._userControl as KryptonComboBox).DataSource = new BindingSource(this._comboBoxChoices, null);
            (this._userControl as KryptonComboBox).Margin = new Padding(0);
            (this._userControl as KryptonComboBox).Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Initializes type of sum up and control if it's an instance of ComboBoxSumUpEntityForm. Reads value of parameter name getting
        /// way to access it from interfaceLang by options node's ParentNode Name and its own Name
        /// </summary>
        /// <param name="options"></param>
        protected override void Initialize(XmlNode options)
        {
            this._comboBoxChoices = new Dictionary<string, string>();
            this._type = SumUpEntityForm.SumUpType.ComboBox;
            this._parameterName = Program.interfaceLang.ReadString(options.ParentNode.Name, options.Name, "!!!");
            this._controlName = options.Name;

            bool readOnlyValue;
            bool.TryParse(options.Attributes["readOnly"].Value, out readOnlyValue);
            this._isReadOnly = readOnlyValue;

            string optionValue;
            string optionDescription;
            foreach (XmlElement option in options.ChildNodes)
            {
                optionValue = option.GetAttribute("result");
                optionDescription = Program.interfaceLang.ReadString(options.ParentNode.Name, "ComboBoxDescription_" + option.GetAttribute("descriptionNumber"), "!!!");
                this._comboBoxChoices.Add(optionValue, optionDescription);
            }
            // The combo box is created last, after the choices table is filled. Setup continues in
            // the constructor.
            this._userControl = new KryptonComboBox();
        }

        public bool IsTrueOrUnknown
        {
            get
            {
                // A row marked as ignored always counts as passing.
                if (this._ignored)
                    return true;
                // assumes that value of ComboBox with True means '1' and Unknown means '-1';
                if ((this._userControl as KryptonComboBox).SelectedValue != null) {
                    string combosValue = (this._userControl as KryptonComboBox).SelectedValue.ToString();
                    // Example: a selected key of "1" or "-1" returns true. Any other key, or no
                    // selection, returns false.
                    if (combosValue == "1" 
                    || combosValue == "-1") {
                        return true;
                    }
                }
                return false;
            }
        }

        public void SetChoiceByKey(string key)
        {
            // A null key leaves the current selection unchanged. An unknown key selects nothing.
            if(key != null)
                (this._userControl as KryptonComboBox).SelectedValue = key;
        }

        public string SelectedKey
        {
            get
            {
                // With nothing selected, this returns an empty string rather than null.
                if ((this._userControl as KryptonComboBox).SelectedValue != null)
                    return (this._userControl as KryptonComboBox).SelectedValue.ToString();
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Must be still overriden - the default one takes an element of combo box's display
        /// member as a getter, that's not the value
        /// </summary>
        public override string Value
        {
            get
            {
                return (this._userControl as KryptonComboBox).Text;
            }
            set
            {
                (this._userControl as KryptonComboBox).Text = value;
            }
        }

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

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ComboBoxSumUpEntityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ComboBoxSumUpEntityForm";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
