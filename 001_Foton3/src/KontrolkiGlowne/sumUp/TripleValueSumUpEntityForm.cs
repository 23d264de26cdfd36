using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// Summary row that shows a parameter caption and, when built from explicit values, three area
    /// values side by side in a nested one-row table.
    /// </summary>
    public class TripleValueSumUpEntityForm : ValueSumUpEntityForm
    {
        KryptonLabel _firstAreaLabel;
        KryptonLabel _secondAreaLabel;
        KryptonLabel _thirdAreaLabel;
        private IContainer components;

        public TripleValueSumUpEntityForm(XmlNode options)
            : base(options)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the row from explicit texts rather than from settings. It calls no base
        /// constructor that takes options, so Initialize is not run on this path and the value
        /// control is the nested panel, not a label.
        /// </summary>
        public TripleValueSumUpEntityForm(string parameterName, string firstAreaValue, string secondAreaValue, string thirdAreaValue)
        {
            this.InitializeComponent();
            
            // The caption is kept in _parameterName and shown in the label at the same time.
            this.labelParameterName.Text = this._parameterName = parameterName;

            this._firstAreaLabel = new KryptonLabel();
            this._firstAreaLabel.Text = firstAreaValue;
            this._firstAreaLabel.Margin = new Padding(0);
            
            this._secondAreaLabel = new KryptonLabel();
            this._secondAreaLabel.Text = secondAreaValue;
            this._secondAreaLabel.Margin = new Padding(0);

            this._thirdAreaLabel = new KryptonLabel();
            this._thirdAreaLabel.Text = thirdAreaValue;
            this._thirdAreaLabel.Margin = new Padding(0);

            TableLayoutPanel panel = new TableLayoutPanel();
            panel.ColumnCount = 3;
            panel.RowCount = 1;
            panel.Height = 20;
            // With GrowStyle AddColumns, a fourth control added later would create a new column
            // instead of a new row.
            panel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;

            panel.Controls.Add(this._firstAreaLabel);
            panel.Controls.Add(this._secondAreaLabel);
            panel.Controls.Add(this._thirdAreaLabel);
            panel.Margin = new Padding(0);
            // _userControl holds the panel here, so the Value property reads and writes the
            // panel's own text for rows built by this constructor.
            this._userControl = panel;

            
            // The panel is added to the inherited layout next to the caption column.
            this.tableLayoutPanel.Controls.Add((TableLayoutPanel)this._userControl);
            this.tableLayoutPanel.Margin = new Padding(0);
            (this._userControl as TableLayoutPanel).Dock = DockStyle.None;
        }

        #region implementacja metod klasy abstrakcyjnej

        /// <summary>
        /// Initializes type of sum up and control. Reads value of parameter name getting
        /// way to access it from interfaceLang by options node's ParentNode Name and its own Name
        /// </summary>
        /// <param name="options"></param>
        protected override void Initialize(XmlNode options)
        {
            // Settings-built rows are typed as plain Value rows and show a single auto-sized
            // label.
            this._type = SumUpEntityForm.SumUpType.Value;
            this._userControl = new KryptonLabel();
            (this._userControl as KryptonLabel).AutoSize = true;
            (this._userControl as KryptonLabel).LabelStyle = LabelStyle.NormalControl;

            // Caption lookup uses the parent node name as the section and the node name as the
            // key; "!!!" is shown when the entry is missing.
            this._parameterName = Program.interfaceLang.ReadString(options.ParentNode.Name, options.Name, "!!!");
            this._controlName = options.Name;

            bool readOnlyValue;
            // A missing readOnly attribute throws here, because Value is read from a null
            // attribute. An unparsable value leaves the row editable, since TryParse yields false.
            bool.TryParse(options.Attributes["readOnly"].Value, out readOnlyValue);
            this._isReadOnly = readOnlyValue;
        }

        public override string Value
        {
            get
            {
                return ((Control)this._userControl).Text;
            }
            set
            {
                ((Control)this._userControl).Text = value;
            }
        }
        #endregion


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
            // TripleValueSumUpEntityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "TripleValueSumUpEntityForm";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
