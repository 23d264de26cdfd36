/*
 * Shows and evaluates an F07 measurement protocol. The id constructor builds the layout and loads
 * a ProtocolTableF07. It then restores each option check box in checkBoxesLayoutPanel from the
 * saved settings and hides every unchecked option before calculating the table.
 * DisableColumnInTable keeps an option's grid column, controlNorm row and overallEvaluation entry
 * in step, and it rewrites m_calculate.NormSettings after each change. AddRowToTable folds
 * incoming single-value rows into one table row per group of enabled columns, and the form
 * registers its handlers on the shared meter and schematic import windows.
 */
using System;
using System.Collections.Generic;
using Foton3.DastawcyDanych.Protocol;
using Foton3.KontrolkiGlowne.importDanych;
using Reader5;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Foton3.Properties;


namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF07Form : parentTableForm
    {
        /// <summary>
        /// Seven option check boxes built in InitializeComponent, all checked at start and each
        /// wired to ClickedOnCheckBox.
        /// </summary>
        private KryptonCheckBox SeventhOption;
        private KryptonCheckBox SixthOption;
        private KryptonCheckBox FifthOption;
        private KryptonCheckBox ThirdOption;
        private KryptonCheckBox SecondOption;
        private KryptonCheckBox FirstOption;
        private KryptonCheckBox FourthOption;
        private IContainer components;

        /// <summary>
        /// Designer-only constructor: no tree id is given, so only the designer layout is built,
        /// the main form's calculate button is hidden and the basic measurement group is hidden.
        /// </summary>
        public tableF07Form()
        {
            InitializeComponent();
            Program.mainForm.showHideBtnCalc(false);
            this.basicMeasurementGroupBox.Visible = false;
        }

        public tableF07Form(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Order matters: the layout and group boxes come first, and control must point at
            // checkBoxesLayoutPanel before the loop below and DisableColumnInTable read its
            // children.
            InitializeComponent();
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            // The loop below and both settings builders cast every child of this panel to
            // KryptonCheckBox, so a child of another type throws InvalidCastException.
            control = checkBoxesLayoutPanel;
            SettingOfHeadersMainControls();
            foreach (KryptonCheckBox c in control.Controls)
            {
                // Whenever the stored state comes back false, the option's column, norm row and
                // evaluation entry are hidden by the call below; checked options are left as
                // built.
                c.Checked = m_calculate.getSettingsCheckBoxState(c.Name, false);
                if (!c.Checked)
                {
                    DisableColumnInTable(c.Name, c.Checked);
                }
            }

            // Runs only after every option is restored and NormSettings has been rewritten by any
            // DisableColumnInTable call.
            protocolTable.CalculateTable();
            new ContextMenuOfResearchList();
        }

        /// <summary>
        /// Lets the base load first, then replaces protocolTable with an F07 table bound to this
        /// form and _treeID.
        /// </summary>
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableF07(this, _treeID);
        }

        protected override void AddElementsTomainLayoutPanel()
        {
            base.AddElementsTomainLayoutPanel();
            // Column properties are built from the table's protocol type, so protocolTable must
            // already exist when this runs.
            CreateColumnProperties(protocolTable.TypProtokolu);
            mainLayoutPanel.Controls.Add(setColumnProperties);
        }

        protected void AddingControlsToAppriopateGroupBox()
        {
            // Moves the shared norm control and overall evaluation into this form's settings and
            // summary group boxes.
            settingsGroupBox.Panel.Controls.Add(controlNorm);
            sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
        }

        protected void SettingOfHeadersMainControls()
        {
            // Reloads language strings first, then sets the group headings from
            // Program.interfaceLang and hides the basic measurement group again.
            ReloadLang();
            basicMeasurementGroupBox.Visible = false;
            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF06Form", "PanelGorny",
                "Informacje PanelGorny");
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF07Form", "settingsGroupBoxHeading",
                "settingsGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF07Form", "sumUpGroupBoxHeading",
                "sumUpGroupBoxHeading");
        }

        /// <summary>
        /// Print handler that only closes the form through Zamknij.
        /// </summary>
        private void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }

        /// <summary>
        /// Maps an option check box name to the controlNorm row it governs, the same pairs
        /// DisableColumnInTable uses; an unknown name gives an empty string.
        /// </summary>
        private string ConditionName(string checkBoxName)
        {
            switch (checkBoxName)
            {
                case "NumberCheckBox0":
                    return "ROW_MaxEBuldingBS";
                case "NumberCheckBox1":
                    return "ROW_MAXEBuldingDP";
                case "NumberCheckBox2":
                    return "ROW_MAXLBuldingBS";
                case "NumberCheckBox3":
                    return "ROW_MAXLBuldingDP";
                case "NumberCheckBox4":
                    return "ROW_ULR";
                case "NumberCheckBox5":
                    return "ROW_LumB";
                case "NumberCheckBox6":
                    return "ROW_LumS";
            }
            return "";
        }

        /// <summary>
        /// Returns an option's two result keys as one semicolon-separated pair, e.g.
        /// NumberCheckBox3 gives "AverageE3;Uy3"; option 0 has no suffix and an unknown name gives
        /// an empty string.
        /// </summary>
        protected string SetTheNameForOverallEvaluation(string checkBoxName)
        {
            switch (checkBoxName)
            {
                case "NumberCheckBox0":
                    return "AverageE;Uy";
                case "NumberCheckBox1":
                    return "AverageE1;Uy1";
                case "NumberCheckBox2":
                    return "AverageE2;Uy2";
                case "NumberCheckBox3":
                    return "AverageE3;Uy3";
                case "NumberCheckBox4":
                    return "AverageE4;Uy4";
                case "NumberCheckBox5":
                    return "AverageE5;Uy5";
                case "NumberCheckBox6":
                    return "AverageE6;Uy6";
            }
            return "";
        }

        /// <summary>
        /// Regroups incoming rows, each carrying one value under TAB_Em, into rows holding one
        /// value per enabled column in getColumnName order. Example: with options 0, 2 and 5
        /// enabled the keys are TAB_Em, TAB_Em2 and TAB_Em5, and six incoming rows with values a to
        /// f give two rows: incoming row 0 holding a, b, c and incoming row 3 holding d, e, f. A
        /// leftover partial group becomes a row with fewer columns. Starting rows are changed in
        /// place, and moved values become strings.
        /// </summary>
        protected override List<Dictionary<string, object>> AddRowToTable(List<Dictionary<string, object>> values,string undoString, string name)
        {
            List<Dictionary<string, object>> tempValues = new List<Dictionary<string, object>>();
            List<string> removedColumn = getColumnName();
            // With no option enabled, the base receives an empty list, so none of the incoming
            // rows are passed on.
            if (removedColumn.Count == 0)
            {
                return base.AddRowToTable(tempValues, undoString, name);
            }
            int counter = 0;
            foreach (Dictionary<string, object> row in values)
            {
                // Cycles through the enabled keys; index 0 opens a new output row.
                int index = counter % removedColumn.Count;
                string key = removedColumn[index];
                if (index == 0)
                {
                    // When the first enabled key is not TAB_Em, the value moves from TAB_Em to
                    // that key; a row lacking both keys throws KeyNotFoundException.
                    if (!row.ContainsKey(key))
                    {
                        string previousKey = row["TAB_Em"].ToString();
                        row.Remove("TAB_Em");
                        row.Add(key, previousKey);
                    }
                    tempValues.Add(row);
                }
                else
                {
                    string previousKey = row["TAB_Em"].ToString();
                    // Adds the value to the row opened by the last index 0 row; Add throws
                    // ArgumentException if that row already has this key.
                    tempValues[tempValues.Count - 1].Add(key, previousKey);
                }
                counter++;
            }

            return base.AddRowToTable(tempValues, undoString, name);
        }

        /// <summary>
        /// Lists the TAB_Em columns of enabled options in the fixed order 0 to 6, and this order
        /// decides how AddRowToTable spreads consecutive values.
        /// </summary>
        private List<string> getColumnName()
        {
            List<string> returnValue = new List<string>();
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox0", false))
            {
                returnValue.Add("TAB_Em");
            }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox1", false))
            {
                returnValue.Add("TAB_Em1");
            }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox2", false))
            {
                returnValue.Add("TAB_Em2");
            }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox3", false))
            {
                returnValue.Add("TAB_Em3");
            }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox4", false))
            {
                returnValue.Add("TAB_Em4");
            }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox5", false))
            {
                returnValue.Add("TAB_Em5");
            }
            if (m_calculate.getSettingsCheckBoxState("NumberCheckBox6", false))
            {
                returnValue.Add("TAB_Em6");
            }
            return returnValue;
        }
        /// <summary>
        /// Shows or hides one option's grid column, controlNorm row and overallEvaluation entry. It
        /// then syncs the check box, stores a rebuilt settings string in m_calculate.NormSettings
        /// and refreshes the evaluation. Returns the column name and new state as an undo string,
        /// e.g. NumberCheckBox2 with false gives "TAB_Em2;False".
        /// </summary>
        protected override string DisableColumnInTable(string name, bool visible)
        {
            string undoString;
            switch (name)
            {
                case "NumberCheckBox0":
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_MaxEBuldingBS", visible);
                    undoString = "TAB_Em;"+visible.ToString();
                    overallEvaluation.setVisible("MaxEBuldingBS", visible);
                    break;
                case "NumberCheckBox1":
                    dataGridView.Columns["TAB_Em1"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_MAXEBuldingDP", visible);
                    undoString = "TAB_Em1;" + visible.ToString();
                    overallEvaluation.setVisible("MAXEBuldingDP", visible);
                    break;
                case "NumberCheckBox2":
                    dataGridView.Columns["TAB_Em2"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_MAXLBuldingBS", visible);
                    undoString = "TAB_Em2;"+visible.ToString();
                    overallEvaluation.setVisible("MAXLBuldingBS", visible);
                    break;
                case "NumberCheckBox3":
                    dataGridView.Columns["TAB_Em3"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_MAXLBuldingDP", visible);
                    undoString = "TAB_Em3;" + visible.ToString();
                    overallEvaluation.setVisible("MAXLBuldingDP", visible);
                    break;
                case "NumberCheckBox4":
                    dataGridView.Columns["TAB_Em4"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_ULR", visible);
                    undoString = "TAB_Em4;"+visible.ToString();
                    overallEvaluation.setVisible("ULR", visible);
                    break;
                case "NumberCheckBox5":
                    dataGridView.Columns["TAB_Em5"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_LumB", visible);
                    undoString = "TAB_Em5;"+visible.ToString();
                    overallEvaluation.setVisible("LumB", visible);
                    break;
                case "NumberCheckBox6":
                    dataGridView.Columns["TAB_Em6"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_LumS", visible);
                    undoString = "TAB_Em6;"+visible.ToString();
                    overallEvaluation.setVisible("LumS", visible);
                    break;
                // An unrecognised name falls back to the TAB_Em column and the ROW_MaxEBuldingBS
                // row, but switches the MaxPOO evaluation entry.
                default:
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    controlNorm.DisabledVisibilityInRequiredTableLayoutPanel("ROW_MaxEBuldingBS", visible);
                    undoString = "TAB_Em;"+visible.ToString();
                    overallEvaluation.setVisible("MaxPOO", visible);
                    break;
            }
            CheckBoxSetCheckedPosition(visible, name, control);
            // Rebuilt from the norm control data and the current Checked state of every check box
            // in control.
            m_calculate.NormSettings = createSettingsValues();
            overallEvaluation.refreshValues();
            return undoString;
        }
        
        private string createSettingsValues()
        {
            System.Text.StringBuilder returnString = new System.Text.StringBuilder();
            returnString.Append(controlNorm.DataInProtocol(ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern()));
            foreach (KryptonCheckBox KCheckBox in control.Controls)
            {
                returnString.Append(KCheckBox.Name).Append('\u0001').Append(KCheckBox.Checked.ToString()).Append('\u0002');
            }
            return returnString.ToString();
        }

        /// <summary>
        /// Text written to the protocol: the same settings entries that createSettingsValues
        /// builds, followed by the manual measurement data.
        /// </summary>
        protected override string InitializationOfItemsForWriting()
        {
            System.Text.StringBuilder itemsForWriting = new System.Text.StringBuilder();
            itemsForWriting.Append(controlNorm.DataInProtocol(ISaveItemsToTheProtocol.ControlNormBasicSettingsPattern()));
            foreach (KryptonCheckBox KCheckBox in control.Controls)
            {
                itemsForWriting.Append(KCheckBox.Name).Append('\u0001').Append(KCheckBox.Checked.ToString()).Append('\u0002');
            }
            itemsForWriting.Append(controlManualMeasurement.DataToWriteFromManualMeasurement);
            return itemsForWriting.ToString();
        }

        public override void Zamknij()
        {
            base.Zamknij();
        }

        /// <summary>
        /// Points the shared meter reader window and schematic import window at this form's
        /// handlers. The delegates are assigned rather than added, so the form that registered last
        /// receives the data; the target column list for schematic values is regenerated for this
        /// form as well.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = new Reader5.ReaderForm.CzyMoznaWyslacDaneDelegat(this.CzyMoznaWyslacDane);
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = new Reader5.ReaderForm.OnDataFromMeterSendEventDelegate(this.KopiujKomorkeClick);
            
            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = new KontrolkiGlowne.importDanych.frmImportFromSchematic.CzyMoznaWyslacDaneDelegat(this.CzyMoznaWyslacDane);
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = new KontrolkiGlowne.importDanych.frmImportFromSchematic.OnDodajPomiarEventHendler(this.DodajDaneZSS);
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = new KontrolkiGlowne.importDanych.frmImportFromSchematic.OnCellCopyEventDelegate(this.KopiujKomorkiZSS);
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = new KontrolkiGlowne.importDanych.frmImportFromSchematic.OnDodajPomiarEventHendler(this.NadpiszDaneZSS);
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = new KontrolkiGlowne.importDanych.frmImportFromSchematic.OnDodajPomiarEventHendler(this.WstawDaneZSS);
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = GenerateColumnListForValueFromSS();
        }


        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container if one exists, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: seven option check boxes in two columns on PanelGorny, all starting
        /// checked and all sending Click to ClickedOnCheckBox.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableF07Form));
            this.FirstOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SecondOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.ThirdOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.FifthOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SixthOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.SeventhOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.FourthOption = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).BeginInit();
            this.sideGroupHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            this.PanelGorny.AutoCollapseArrow = true;
            // 
            // PanelGorny
            // 
            this.PanelGorny.Panel.Controls.Add(this.FourthOption);
            this.PanelGorny.Panel.Controls.Add(this.SeventhOption);
            this.PanelGorny.Panel.Controls.Add(this.SixthOption);
            this.PanelGorny.Panel.Controls.Add(this.FifthOption);
            this.PanelGorny.Panel.Controls.Add(this.ThirdOption);
            this.PanelGorny.Panel.Controls.Add(this.SecondOption);
            this.PanelGorny.Panel.Controls.Add(this.FirstOption);
            this.PanelGorny.Size = new System.Drawing.Size(583, 166);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::Foton3.Properties.Resources.information_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            this.sideGroupHeaderPanel.Size = new System.Drawing.Size(431, 346);
            this.sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // FirstOption
            // 
            this.FirstOption.Checked = true;
            this.FirstOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FirstOption.Location = new System.Drawing.Point(16, 13);
            this.FirstOption.Name = "FirstOption";
            this.FirstOption.Size = new System.Drawing.Size(84, 20);
            this.FirstOption.TabIndex = 0;
            this.FirstOption.Values.Text = "FirstOption";
            this.FirstOption.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // SecondOption
            // 
            this.SecondOption.Checked = true;
            this.SecondOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SecondOption.Location = new System.Drawing.Point(16, 39);
            this.SecondOption.Name = "SecondOption";
            this.SecondOption.Size = new System.Drawing.Size(102, 20);
            this.SecondOption.TabIndex = 1;
            this.SecondOption.Values.Text = "SecondOption";
            this.SecondOption.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // ThirdOption
            // 
            this.ThirdOption.Checked = true;
            this.ThirdOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ThirdOption.Location = new System.Drawing.Point(16, 65);
            this.ThirdOption.Name = "ThirdOption";
            this.ThirdOption.Size = new System.Drawing.Size(90, 20);
            this.ThirdOption.TabIndex = 2;
            this.ThirdOption.Values.Text = "ThirdOption";
            this.ThirdOption.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // FifthOption
            // 
            this.FifthOption.Checked = true;
            this.FifthOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FifthOption.Location = new System.Drawing.Point(450, 13);
            this.FifthOption.Name = "FifthOption";
            this.FifthOption.Size = new System.Drawing.Size(86, 20);
            this.FifthOption.TabIndex = 3;
            this.FifthOption.Values.Text = "FifthOption";
            this.FifthOption.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // SixthOption
            // 
            this.SixthOption.Checked = true;
            this.SixthOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SixthOption.Location = new System.Drawing.Point(450, 39);
            this.SixthOption.Name = "SixthOption";
            this.SixthOption.Size = new System.Drawing.Size(88, 20);
            this.SixthOption.TabIndex = 4;
            this.SixthOption.Values.Text = "SixthOption";
            this.SixthOption.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // SeventhOption
            // 
            this.SeventhOption.Checked = true;
            this.SeventhOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SeventhOption.Location = new System.Drawing.Point(450, 65);
            this.SeventhOption.Name = "SeventhOption";
            this.SeventhOption.Size = new System.Drawing.Size(105, 20);
            this.SeventhOption.TabIndex = 5;
            this.SeventhOption.Values.Text = "SeventhOption";
            this.SeventhOption.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // FourthOption
            // 
            this.FourthOption.Checked = true;
            this.FourthOption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FourthOption.Location = new System.Drawing.Point(16, 92);
            this.FourthOption.Name = "FourthOption";
            this.FourthOption.Size = new System.Drawing.Size(97, 20);
            this.FourthOption.TabIndex = 6;
            this.FourthOption.Values.Text = "FourthOption";
            this.FourthOption.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // tableF07Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF07Form";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).EndInit();
            this.sideGroupHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
