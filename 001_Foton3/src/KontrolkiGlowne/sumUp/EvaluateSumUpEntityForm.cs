/*
 * Shows a read-only evaluation result for a sum-up row as a text label instead of an editable
 * control. Initialize builds the label, styles it from the XML option node's parent and own names,
 * reads the readOnly flag, and fills a result-to-description map from the node's children.
 * SetChoiceByKey later turns a result key into its localized description and shows it. Value reads
 * and writes the label's visible text directly.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;

namespace Foton3.KontrolkiGlowne.sumUp
{
    public class EvaluateSumUpEntityForm : ValueSumUpEntityForm
    {
        /// <summary>
        /// Maps each option's "result" attribute to its localized description. Filled only in
        /// Initialize and read only by SetChoiceByKey.
        /// </summary>
        Dictionary<string, string> _choices;
        private IContainer components;

        public EvaluateSumUpEntityForm(XmlNode options)
            : base(options)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes type of sum up and control. Reads value of parameter name getting
        /// way to access it from interfaceLang by options node's ParentNode Name and its own Name
        /// </summary>
        /// <param name="options"></param>
        protected override void Initialize(XmlNode options)
        {
            // The label is created before anything touches _userControl, because every later line
            // casts it to KryptonLabel.
            this._userControl = new KryptonLabel();
            this._choices = new Dictionary<string, string>();
            this._type = SumUpEntityForm.SumUpType.Evaluate;
            (this._userControl as KryptonLabel).AutoSize = false;
            (this._userControl as KryptonLabel).Dock = DockStyle.None;
            (this._userControl as KryptonLabel).Anchor = AnchorStyles.Left | AnchorStyles.Right;

            this._parameterName = Program.interfaceLang.ReadString(options.ParentNode.Name, options.Name, "!!!");
            this._controlName = options.Name;

            (this._userControl as KryptonLabel).Margin = new Padding(0);
            // The parent node name picks the colour: Area1 tables get red, Area2 green and Area3
            // blue, for both long and short text, and all three are centred.
            switch(options.ParentNode.Name)
            {
                case "TableR03Area1SumUp":
                case "TableR04Area1SumUp":
                    (this._userControl as KryptonLabel).StateCommon.LongText.Color1 = Color.Red;
                    (this._userControl as KryptonLabel).StateCommon.LongText.Color2 = Color.Red;

                    (this._userControl as KryptonLabel).StateCommon.ShortText.Color1 = Color.Red;
                    (this._userControl as KryptonLabel).StateCommon.ShortText.Color2 = Color.Red;

                    (this._userControl as KryptonLabel).StateCommon.LongText.TextH = PaletteRelativeAlign.Center;
                    (this._userControl as KryptonLabel).StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
                    break;

                case "TableR03Area2SumUp":
                case "TableR04Area2SumUp":
                    (this._userControl as KryptonLabel).StateCommon.LongText.Color1 = Color.Green;
                    (this._userControl as KryptonLabel).StateCommon.LongText.Color2 = Color.Green;
                    
                    (this._userControl as KryptonLabel).StateCommon.ShortText.Color1 = Color.Green;
                    (this._userControl as KryptonLabel).StateCommon.ShortText.Color2 = Color.Green;
                    
                    (this._userControl as KryptonLabel).StateCommon.LongText.TextH = PaletteRelativeAlign.Center;
                    (this._userControl as KryptonLabel).StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
                    break;

                case "TableR03Area3SumUp":
                case "TableR04Area3SumUp":
                    (this._userControl as KryptonLabel).StateCommon.LongText.Color1 = Color.Blue;
                    (this._userControl as KryptonLabel).StateCommon.LongText.Color2 = Color.Blue;

                    (this._userControl as KryptonLabel).StateCommon.ShortText.Color1 = Color.Blue;
                    (this._userControl as KryptonLabel).StateCommon.ShortText.Color2 = Color.Blue;

                    (this._userControl as KryptonLabel).StateCommon.LongText.TextH = PaletteRelativeAlign.Center;
                    (this._userControl as KryptonLabel).StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
                    break;

                // Any other parent is left in the default colour. Only an entry named ROW_Evaluate
                // is made bold and centred. Any exception while building the fonts is swallowed,
                // leaving the label in its default style.
                default:
                    try
                    {
                        if (options.Name == "ROW_Evaluate")
                        {
                            (this._userControl as KryptonLabel).StateCommon.LongText.Font =
                                new Font((this._userControl as KryptonLabel).Font, FontStyle.Bold);
                            (this._userControl as KryptonLabel).StateNormal.LongText.Font =
                                new Font((this._userControl as KryptonLabel).Font, FontStyle.Bold);

                            (this._userControl as KryptonLabel).StateCommon.ShortText.Font =
                                new Font((this._userControl as KryptonLabel).Font, FontStyle.Bold);
                            (this._userControl as KryptonLabel).StateNormal.ShortText.Font =
                                new Font((this._userControl as KryptonLabel).Font, FontStyle.Bold);

                            (this._userControl as KryptonLabel).StateCommon.LongText.TextH = PaletteRelativeAlign.Center;
                            (this._userControl as KryptonLabel).StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
                        }
                    }
                    catch
                    {

                    }
                    break;
            }
            bool readOnlyValue;
            // If the readOnly attribute is absent, the indexer yields null and reading .Value
            // throws. Text that bool.TryParse cannot read, such as "yes", leaves the flag false,
            // while "True" or "true" set it.
            bool.TryParse(options.Attributes["readOnly"].Value, out readOnlyValue);
            this._isReadOnly = readOnlyValue;

            string optionValue;
            string optionDescription;
            // Each child is cast to XmlElement, so a comment or other non-element child throws
            // InvalidCastException. A repeated "result" value makes Dictionary.Add throw
            // ArgumentException.
            foreach (XmlElement option in options.ChildNodes)
            {
                optionValue = option.GetAttribute("result");
                // For example, descriptionNumber="2" looks up "ComboBoxDescription_2" in the
                // parent node's section, and "!!!" is shown if that entry is missing.
                optionDescription = Program.interfaceLang.ReadString(options.ParentNode.Name, "ComboBoxDescription_" + option.GetAttribute("descriptionNumber"), "!!!");
                this._choices.Add(optionValue, optionDescription);
            }
        }

        /// <summary>
        /// Unlike the combo box version, a null key is not ignored: the dictionary indexer throws
        /// on null and on any key not loaded in Initialize. After this call, Value returns the
        /// description, not the key.
        /// </summary>
        public void SetChoiceByKey(string key)
        {
            (this._userControl as KryptonLabel).Text = this._choices[key];
        }

        /// <summary>
        /// Both the getter and the setter work on the label's displayed text, so a value set here
        /// bypasses the choice map entirely.
        /// </summary>
        public override string Value
        {
            get
            {
                return (this._userControl as KryptonLabel).Text;
            }
            set
            {
                (this._userControl as KryptonLabel).Text = value;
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
            // EvaluateSumUpEntityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "EvaluateSumUpEntityForm";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
