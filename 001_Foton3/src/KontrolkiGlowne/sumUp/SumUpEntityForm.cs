/*
 * User control that shows one summary entry: a parameter-name label in the first column of a
 * one-row table layout, with a value control beside it. The XML constructor calls the virtual
 * Initialize, which a subclass overrides to create the value control and fill _parameterName,
 * _controlName and the other fields. The constructor then labels, styles and places that control.
 * The base Initialize only creates a plain object, so without an override the later casts to
 * Control throw. Value, Ignored and RecalculateValue let the owning table read, hide and refresh
 * the entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using Foton3.KontrolkiGlowne.badania;

namespace Foton3.KontrolkiGlowne.sumUp
{
    /// <summary>
    /// Klasa opisuje komponent OCENA_ZBIORCZA_PARAM w tabletki.
    /// </summary>
    public class SumUpEntityForm : UserControl
    {

        #region enums

        /// <summary>
        /// Określa typ kontrolki, z którego składatnie się komponent.
        /// </summary>
        public enum SumUpType { Value, ComboBox, Evaluate };

        #endregion enums

        #region props

        protected string _parameterName;
        protected SumUpType _type;
        protected object _userControl;
        protected string _controlName;
        protected bool _isReadOnly;
        protected bool _ignored;
        /// <summary>
        /// This is a public delegate field rather than an event; RecalculateValue invokes it with
        /// this control as sender and does nothing when it is null.
        /// </summary>
        public EventHandler UpdateEventHandler;

        /// <summary>
        /// Określa czy komponent bierze udział w obliczeniach.
        /// Ustawienie właściwości na True sprawi, że komponent będzie niewidoczny.
        /// True - komponent nie bierze udziału w obliczeniach i jest ukryty.
        /// False - komponent bierze udział w obliczeniach i jest widoczny.
        /// </summary>
        public bool Ignored{
            get{
                return _ignored;
            }
            set{
                // Exclusion and visibility are tied together: setting Ignored also sets Visible to
                // the opposite value.
                _ignored = value;
                this.Visible = !value;
            }
        }

        /// <summary>
        /// Określa czy komponent jest tylko do odczytu.
        /// </summary>
        public bool IsReadOnly{
            get{
                return _isReadOnly;
            }
        }

        /// <summary>
        /// Określa typ komponentu.
        /// </summary>
        public SumUpType Type{
            get{
                return _type;
            }
        }

        /// <summary>
        /// Określa nazwę komponentu, która jest używana w BadaniaTabeli.odczytDoProg()
        /// </summary>
        public string ControlName{
            get{
                return _controlName;
            }
        }

        /// <summary>
        /// Określa parametr, którym będzie wypełniony label z nazwą kolumny.
        /// </summary>
        public string ParameterName{
            get{
                return _parameterName;
            }
        }

        /// <summary>
        /// Określa kontrolkę umieszczaną w komponencie.
        /// </summary>
        public object Control{
            get{
                return _userControl;
            }
        }

        public void setPName(string s)
        {
            this._parameterName = s;
        }
        /// <summary>
        /// After this call labelParameterName is null, so any later code that touches the label
        /// throws; the value control is left as the only column.
        /// </summary>
        public void RemoveParameterNameColumn()
        {
            this.tableLayoutPanel.Controls.Remove(this.labelParameterName);
            this.tableLayoutPanel.ColumnCount = 1;
            this.labelParameterName.Dock = DockStyle.None;
            this.labelParameterName.Dispose();
            this.labelParameterName = null;
        }

        /// <summary>
        /// Określa wartość komponentu reprezentowaną przez wyraz lub liczbę.
        /// </summary>
        public virtual string Value{
            // The base value is always empty and assignments are ignored; subclasses back the
            // value with their own control.
            get{
                return String.Empty;
            }
            set{
                
            }
        }

        #endregion props

        public void RecalculateValue(){
            if (this.UpdateEventHandler != null){
                this.UpdateEventHandler(this, EventArgs.Empty);
            }
        }

        public SumUpEntityForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: Initialize must run before the label text is copied from _parameterName
        /// and before _userControl is cast to Control.
        /// </summary>
        public SumUpEntityForm(System.Xml.XmlNode options){
            InitializeComponent();
            this.Initialize(options);
            this.labelParameterName.Text = this._parameterName;
            ((Control)this._userControl).Dock = DockStyle.None;
            // Each listed area sets a zero margin on the value control; all other parents go to
            // the default branch, which can apply bold styling.
            switch (options.ParentNode.Name){
                case "TableR03Area1SumUp":
                case "TableR04Area1SumUp":
                    ((Control)this._userControl).Margin = new Padding(0, 0, 0, 0);
                    break;
                case "TableR03Area2SumUp":
                    ((Control)this._userControl).Margin = new Padding(0, 0, 0, 0);
                    break;
                case "TableR04Area2SumUp":
                    ((Control)this._userControl).Margin = new Padding(0, 0, 0, 0);
                    break;
                case "TableR03Area3SumUp":
                case "TableR04Area3SumUp":
                    ((Control)this._userControl).Margin = new Padding(0, 0, 0, 0);
                    break;
                default :
                    try{
                        // Only ROW_Evaluate entries get bold text on both the value label and the
                        // parameter label; the catch swallows any failure, such as a value control
                        // that is not a KryptonLabel.
                        if (options.Name == "ROW_Evaluate"){
                            ((KryptonLabel)this._userControl).StateCommon.LongText.Font =
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                            ((KryptonLabel)this._userControl).StateNormal.LongText.Font =
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                            ((KryptonLabel)this._userControl).StateCommon.ShortText.Font =
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                            ((KryptonLabel)this._userControl).StateNormal.ShortText.Font =
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                            labelParameterName.StateCommon.LongText.Font = 
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                            labelParameterName.StateNormal.LongText.Font =
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                            labelParameterName.StateCommon.ShortText.Font =
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                            labelParameterName.StateNormal.ShortText.Font =
                                new Font(((KryptonLabel)this._userControl).Font, FontStyle.Bold);
                        }
                    }catch{
                    }
                    break;
            }
            ((Control)this._userControl).Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // The control is added without a cell position, so the layout puts it in the next free
            // cell, beside the label in the single row.
            this.tableLayoutPanel.Controls.Add((Control)this._userControl);
        }
        /// <summary>
        /// Hook for subclasses; this base version only sets a placeholder that is not a control.
        /// </summary>
        protected virtual void Initialize(System.Xml.XmlNode options){
            this._userControl = new object();
        }

        #region designer

        private System.ComponentModel.IContainer components = null;
        protected TableLayoutPanel tableLayoutPanel;
        protected KryptonLabel labelParameterName;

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
            this.labelParameterName = new KryptonLabel();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelParameterName
            // 
            this.labelParameterName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.labelParameterName.AutoSize = false;
            this.labelParameterName.Location = new Point(0, 0);
            this.labelParameterName.Margin = new Padding(0);
            this.labelParameterName.Name = "labelParameterName";
            this.labelParameterName.Size = new Size(215, 20);
            this.labelParameterName.TabIndex = 1;
            this.labelParameterName.Values.Text = "labelParameterName";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.BackColor = Color.White;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.labelParameterName, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new Size(215, 20);
            this.tableLayoutPanel.TabIndex = 5;
            // 
            // SumUpEntityForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(0);
            this.Name = "SumUpEntityForm";
            this.Size = new Size(215, 20);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion designer
    }
}
