/*
 * Builds a vertical sum-up panel of parameter rows from the settings section named by a tag. The
 * section is read once in the constructor. Each non-comment node becomes a combo box, evaluation
 * label or plain value row, chosen by its "type" attribute. Edits in rows that are not read-only
 * are funnelled into a single AnyValueChanged event. Callers then use RecalculateSumUp or
 * SumUpEntitiesCollection to reach the rows held in the inner table layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.sumUp
{
    public class SumUpForm : UserControl
    {
        ProtocolTableBase _protocolTable;
        string _settingsTag;
        bool _isValuesOnly;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;

        /// <summary>
        /// Leaves the panel empty; no configuration is loaded.
        /// </summary>
        public SumUpForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The fields must be assigned before LoadConfiguration runs, because it reads the settings
        /// tag and the values-only flag.
        /// </summary>
        public SumUpForm(ProtocolTableBase protocolTable, string settingsTag, bool isValuesOnly)
        {
            this.InitializeComponent();
            this._protocolTable = protocolTable;
            this._settingsTag = settingsTag;
            this._isValuesOnly = isValuesOnly;
            this.LoadConfiguration();
        }

        public string getSettingsTag()
        {
            return this._settingsTag;
        }

        public event EventHandler AnyValueChanged;

        /// <summary>
        /// Re-raises any inner control's change with this form as the sender and empty arguments,
        /// so subscribers never see which row changed.
        /// </summary>
        void RaiseAnyValueChangedEvent(object sender, EventArgs args)
        {
            if (this.AnyValueChanged != null)
                this.AnyValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Every control in the layout is cast to SumUpEntityForm, so adding any other control type
        /// to the panel would make this loop throw.
        /// </summary>
        public void RecalculateSumUp()
        {
            foreach (SumUpEntityForm sumUpEntityForm in this.tableLayoutPanel.Controls)
                sumUpEntityForm.RecalculateValue();
        }

        /// <summary>
        /// Builds a new list on each read, in layout order. Adding to or removing from the list
        /// does not change the panel.
        /// </summary>
        public List<SumUpEntityForm> SumUpEntitiesCollection
        {
            get
            {
                List<SumUpEntityForm> collection = new List<SumUpEntityForm>();
                foreach (SumUpEntityForm sumUpEntityForm in this.tableLayoutPanel.Controls)
                    collection.Add(sumUpEntityForm);

                return collection;
            }
        }

        /// <summary>
        /// Loads configuration for sum up form from [SettingsTag] parameters file. Each sum up entity form is
        /// configured independently
        /// </summary>
        void LoadConfiguration()
        {
            ValueSumUpEntityForm sumUpEntity;
            foreach (XmlNode parameter in Program.bazaDanych.defaultSetting.ZwrocNode(this._settingsTag))
            {
                // Comment nodes in the settings section are skipped. Any other node must carry a
                // "type" attribute, or reading its value throws.
                if (parameter.NodeType != XmlNodeType.Comment)
                {
                    #region polaczenie samej parametryzowanki 
                    // Only "ComboBox" and "Evaluate" are matched by name. Any other type,
                    // including an unknown one, becomes a plain value row.
                    switch (parameter.Attributes["type"].Value)
                    {
                        case @"ComboBox":
                            sumUpEntity = new ComboBoxSumUpEntityForm(parameter);
                            sumUpEntity.AutoSize = true;
                            // Read-only rows are not wired to AnyValueChanged, so changing them in
                            // code raises no event.
                            if (!sumUpEntity.IsReadOnly)
                                (sumUpEntity.Control as KryptonComboBox).SelectedValueChanged += this.RaiseAnyValueChangedEvent;
                            break;
                        case @"Evaluate":
                            sumUpEntity = new EvaluateSumUpEntityForm(parameter);
                            sumUpEntity.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                            if (!sumUpEntity.IsReadOnly)
                                (sumUpEntity.Control as KryptonLabel).TextChanged += this.RaiseAnyValueChangedEvent;
                            break;
                        // Subscribing here assumes the base row's control is a KryptonLabel. If it
                        // is not, the "as" cast gives null and the subscription throws.
                        default:
                            sumUpEntity = new ValueSumUpEntityForm(parameter);
                            sumUpEntity.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                            if (!sumUpEntity.IsReadOnly)
                                (sumUpEntity.Control as KryptonLabel).TextChanged += this.RaiseAnyValueChangedEvent;
                            break;
                    }
                    #endregion
                    // In values-only mode each row drops its name column, and the outer layout is
                    // set to one column.
                    if (this._isValuesOnly)
                    {
                        sumUpEntity.RemoveParameterNameColumn();
                        this.tableLayoutPanel.ColumnCount = 1;
                    }
                    this.tableLayoutPanel.Controls.Add(sumUpEntity);
                    // Docking is cleared after the row is added, so only the anchor or auto-size
                    // set above governs its layout in the cell.
                    sumUpEntity.Dock = DockStyle.None;
                }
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
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(20, 20);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // SumUpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(20, 20);
            this.Name = "SumUpForm";
            this.Size = new System.Drawing.Size(20, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
