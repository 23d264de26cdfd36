/*
 * A parentTableForm for F02 protocols. The id constructor places the shared norm, evaluation and
 * manual-measurement controls into their group boxes and sets localized headings.
 * LoadProtocolTable swaps in a ProtocolTableF02, which the meter handlers later cast and flag.
 * Incoming rows are folded in pairs, so each odd row's values move into the TAB_Center of the row
 * before it. Cells turn red by comparing TAB_Middle and TAB_Center with the first two required
 * values.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.Pomocnicze;
using Reader5;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF02Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The parameterless constructor builds only the designer layout; the table setup happens
        /// in the id constructor.
        /// </summary>
        public tableF02Form()
        {
            InitializeComponent();
            Program.mainForm.showHideBtnCalc(false);
        }

        /// TREk_ID - id protokołu
        public tableF02Form(long TREk_1_ID): base(TREk_1_ID)
        {
            InitializeComponent();
            AddElementsTomainLayoutPanel(); 
            AddingControlsToAppriopateGroupBox();

            SettingOfHeadersMainControls();

            // The new instance is not kept, so any effect comes from its constructor alone.
            new ContextMenuOfResearchList();
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();

            // base.LoadProtocolTable runs first and protocolTable is replaced afterwards. The
            // meter overrides below cast it with as, so if it were another type they would throw
            // NullReferenceException.
            protocolTable = new ProtocolTableF02(this, _treeID);
        }

        /* sekcja ustawień kontrolek */

        #region SETTINGS_CONTROL
        protected void AddingControlsToAppriopateGroupBox()
        {
            settingsGroupBox.Panel.Controls.Add(controlNorm);
            sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
            basicMeasurementGroupBox.Panel.Controls.Add(controlManualMeasurement);
        }

      

        protected void SettingOfHeadersMainControls()
        {
            // Language strings are reloaded before the headings below are read.
            ReloadLang();

            PanelGorny.ValuesPrimary.Heading = Program.interfaceLang.ReadString("tableF02Form","PanelGorny", "Informacje PanelGorny");
           
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }


        #endregion


        protected override List<Dictionary<string, object>> AddRowToTable(List<Dictionary<string, object>> values, string undoString, string name)
        {
            // Rows are taken in pairs by position: even rows are kept, while odd rows are never
            // added and only feed values into the kept row before them.
            List<Dictionary<string, object>> procesedValues = new List<Dictionary<string, object>>();

            

            int i = 0;
            string tabCenterRemainer;

            foreach (Dictionary<string, object> row in values)
            {
                if (i % 2 == 0)
                {
                    // The kept dictionary is the same instance as the one in values, so the edits
                    // below also change the caller's rows.
                    procesedValues.Add(row);
                    // An even row's TAB_Center is copied into its TAB_Middle, replacing any
                    // TAB_Middle it already has.
                    if (row.TryGetValue("TAB_Center", out _))
                    {
                        string w_H_Korect = row["TAB_Center"].ToString();
                        if (procesedValues[procesedValues.Count - 1].ContainsKey("TAB_Middle"))
                        {
                            procesedValues[procesedValues.Count - 1].Remove("TAB_Middle");
                        }
                        procesedValues[procesedValues.Count - 1].Add("TAB_Middle", w_H_Korect);
                    }
                }
                else
                {
                    // Example: [{TAB_Center: "5"}, {TAB_Middle: "7"}] becomes the single row
                    // {TAB_Center: "7", TAB_Middle: "5"}. Index 0 is always even, so a previous
                    // kept row always exists here.
                    if (row.TryGetValue("TAB_Middle", out _))
                    {
                        string w_H = row["TAB_Middle"].ToString();
                        if (procesedValues[procesedValues.Count - 1].ContainsKey("TAB_Center"))
                        {
                            procesedValues[procesedValues.Count - 1].Remove("TAB_Center");
                        }
                        procesedValues[procesedValues.Count - 1].Add("TAB_Center", w_H);
                    }
                    // If the odd row also has TAB_Center, that value replaces the TAB_Middle value
                    // just written.
                    if (row.TryGetValue("TAB_Center", out _))
                    {
                        tabCenterRemainer = row["TAB_Center"].ToString();
                        if (procesedValues[procesedValues.Count - 1].ContainsKey("TAB_Center"))
                        {
                            procesedValues[procesedValues.Count - 1].Remove("TAB_Center");
                        }
                        procesedValues[procesedValues.Count - 1].Add("TAB_Center", tabCenterRemainer);
                    }
                }
                i++;
            }
            return base.AddRowToTable(procesedValues, undoString, name);
        }
       
        /// <summary>
        /// metoda wywoływana w momencie każdej zmiany z pół kontrolek
        /// 
        /// method called whenever a change is made to the fields of the controls
        /// </summary>
        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }

        public override void Zamknij()
        {
            base.Zamknij();
        }

        protected override void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor)
        {
            // The base call assigns both out colors first, so every path below leaves them set.
            base.SetColorForRow(e, out textColor, out backgroundColor);

            // nowy string2. podstawia inne kolory w zależności od rodzaju tabeli
            string valueFromMiddleColumn = CheckIfdataGridViewContainAtLeastOneRow(e, "TAB_Middle");
            // A value that fails to parse becomes 0; parsing uses the current culture.
            float.TryParse(valueFromMiddleColumn, out float convertedValueFromMiddleColunm);

            string valueFromCenterColumn = CheckIfdataGridViewContainAtLeastOneRow(e, "TAB_Center");
            float.TryParse(valueFromCenterColumn, out float convertedValueFromCenterColunm);

            // A null value also passes this test, because null compared with 0 is unequal. The
            // middle value turns the cell red when it is below RequiredValue[1].
            if ((valueFromMiddleColumn?.Length != 0) && convertedValueFromMiddleColunm < m_calculate.RequiredValue[1].WhichConditionValue)
                backgroundColor = Color.Red;

            if ((valueFromCenterColumn?.Length) != 0)
            {
                float.TryParse(dataGridView["TAB_Middle", e.RowIndex].Value.ToString(), out float TAB_H);
                float.TryParse(dataGridView["TAB_Center", e.RowIndex].Value.ToString(), out float TAB_H_Korect);
                // Example: with RequiredValue[0] at 0.8 and TAB_Middle at 10, a TAB_Center of 7 is
                // red and 9 is white; a TAB_Center of zero is never made red here.
                if (TAB_H_Korect < (m_calculate.RequiredValue[0].WhichConditionValue * TAB_H) && TAB_H_Korect != 0)
                { 
                    backgroundColor = Color.Red;
                    return;
                }
                // This white replaces any red set by the middle-value test when TAB_Center is
                // present and passes.
                backgroundColor = Color.White;
            }

        }

        protected void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        /// Nadpisują metodę DodajPomiarZMiernika z klasy parentTableForm
        /// </summary>
        /// <param name="dane">
        /// dane z miernika
        /// </param>
        public override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            ((protocolTable as ProtocolTableF02)).TableF02MeterClick = true;
            // The flag is set before the base call, so it is already true while the base method
            // runs.
            base.DodajPomiarZMiernika(dane);
        }
        #region EVENTS

        /// <summary>
        /// Nadpisują WstawPomiarZMiernika z klasy parentTableForm
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            ((protocolTable as ProtocolTableF02)).TableF02MeterClick = true;
            base.WstawPomiarZMiernika(dane);
        }

        /// <summary>
        /// Nadpisuje NadpiszPomiarClick z klasy parentTableForm
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            ((protocolTable as ProtocolTableF02)).TableF02MeterClick = true;
            base.NadpiszPomiarClick(dane);
        }
        #endregion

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
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).BeginInit();
            this.sideGroupHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Size = new System.Drawing.Size(292, 71);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::Foton3.Properties.Resources.information_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            this.sideGroupHeaderPanel.Location = new System.Drawing.Point(292, 0);
            this.sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // tableF02Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF02Form";
            this.Size = new System.Drawing.Size(723, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).EndInit();
            this.sideGroupHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
