/*
 * Summary entry whose value is shown as text in a KryptonLabel. The XML constructor relies on the
 * base constructor calling the overridden Initialize. That method builds a centered label, colors
 * it by parent area, reads the parameter name through Program.interfaceLang and reads the readOnly
 * flag from the node. The two-string constructor skips the XML path and builds the label directly
 * from the given name and value. Value reads and writes that label's text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// Klasa opisuje komponent OCENA_ZBIORCZA_PARAM w tabletki.
    /// </summary>
    public class ValueSumUpEntityForm : SumUpEntityForm
    {
        public ValueSumUpEntityForm()
        {
            
        }

        /// <summary>
        /// base(options) runs first and calls this class's Initialize; this class's own
        /// InitializeComponent then only sets scaling and the control name.
        /// </summary>
        public ValueSumUpEntityForm(System.Xml.XmlNode options)
            : base(options)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tworzy SUM_UP_ENTITY_FORM na podstawie podanych danych.
        /// </summary>
        /// <param name="parameterName">Opis danej kolumny.</param>
        /// <param name="value">Wartość z kolumny.</param>
        public ValueSumUpEntityForm(string parameterName, string value){
            // The parameterless base constructor has already created the parameter label and the
            // table layout, so the label text can be set right after this.
            InitializeComponent();

            this.labelParameterName.Text = this._parameterName = parameterName;

            this._userControl = new KryptonLabel();
            ((KryptonLabel)this._userControl).Text = value;
            ((KryptonLabel)this._userControl).Margin = new System.Windows.Forms.Padding(0);
            // Added without a cell position, so it takes the free cell next to the parameter
            // label; the margin and dock are set here because Initialize is not called on this
            // path.
            this.tableLayoutPanel.Controls.Add((KryptonLabel)this._userControl);
            ((Control)this._userControl).Dock = DockStyle.None;
        }

        /// <summary>
        /// Called from the base XML constructor before any of this class's constructor body runs,
        /// so it must not rely on state set by this class's constructors.
        /// </summary>
        protected override void Initialize(System.Xml.XmlNode options)
        {
            this._type = SumUpType.Value;
            this._userControl = new KryptonLabel();
            ((KryptonLabel)this._userControl).AutoSize = false;
            ((KryptonLabel)this._userControl).LabelStyle = LabelStyle.NormalControl;
            ((KryptonLabel)this._userControl).StateCommon.LongText.TextH = PaletteRelativeAlign.Center;
            ((KryptonLabel)this._userControl).StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            
            switch (options.ParentNode.Name){ //Jeżeli to są parametry do droczenia pod artykulacją na obu kanałach lub pod naciskami DK i LK, to kolory na czerwony i zielony
                
                // Area 1 values are red, area 2 green and area 3 blue, for both R03 and R04
                // tables; other parents keep the default color.
                case "TableR03Area1SumUp":
                case "TableR04Area1SumUp":
                    ((KryptonLabel)this._userControl).StateCommon.LongText.Color1 = Color.Red;
                    ((KryptonLabel)this._userControl).StateCommon.LongText.Color2 = Color.Red;
                    ((KryptonLabel)this._userControl).StateCommon.ShortText.Color1 = Color.Red;
                    ((KryptonLabel)this._userControl).StateCommon.ShortText.Color2 = Color.Red;
                    break;
                case "TableR03Area2SumUp":
                case "TableR04Area2SumUp":
                    ((KryptonLabel)this._userControl).StateCommon.LongText.Color1 = Color.Green;
                    ((KryptonLabel)this._userControl).StateCommon.LongText.Color2 = Color.Green;
                    ((KryptonLabel)this._userControl).StateCommon.ShortText.Color1 = Color.Green;
                    ((KryptonLabel)this._userControl).StateCommon.ShortText.Color2 = Color.Green;
                    break;
                case "TableR03Area3SumUp":
                case "TableR04Area3SumUp":
                    ((KryptonLabel)this._userControl).StateCommon.LongText.Color1 = Color.Blue;
                    ((KryptonLabel)this._userControl).StateCommon.LongText.Color2 = Color.Blue;
                    ((KryptonLabel)this._userControl).StateCommon.ShortText.Color1 = Color.Blue;
                    ((KryptonLabel)this._userControl).StateCommon.ShortText.Color2 = Color.Blue;
                    break;
            }

            // The name is looked up with the parent node name as section and the node name as key,
            // with "!!!" passed as the third argument; _controlName keeps the raw node name.
            this._parameterName = Program.interfaceLang.ReadString(options.ParentNode.Name, options.Name, "!!!");
            this._controlName = options.Name;
            Boolean isRO;
            // A node without a readOnly attribute yields a null attribute, and the .Value access
            // throws; a value that TryParse cannot read leaves isRO false.
            Boolean.TryParse(options.Attributes["readOnly"].Value, out isRO);
            this._isReadOnly = isRO;
            ((Control)this._userControl).Dock = DockStyle.None;
        }

        /// <summary>
        /// Określa wartość komponentu reprezentowaną przez wyraz lub liczbę.
        /// </summary>
        public override string Value{
            // Assumes _userControl is a KryptonLabel, as the XML and two-string constructors
            // create it; the parameterless constructor leaves it null, so this access throws.
            get{
                return ((KryptonLabel)this._userControl).Text;
            }
            set{
                ((KryptonLabel)this._userControl).Text = value;
            }
        }

        #region designer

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
            this.SuspendLayout();
            // 
            // ValueSumUpEntityForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ValueSumUpEntityForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer
    }
}
