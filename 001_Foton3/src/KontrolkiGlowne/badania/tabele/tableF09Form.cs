/*
 * A parentTableForm for F09 protocols. The id constructor places the shared norm, evaluation and
 * manual-measurement controls into their group boxes, sets localized headings and then runs
 * protocolTable.CalculateTable once. Coloring looks only at the TAB_Em cell. Empty cells keep the
 * base colors, TableF09b and TableF09c protocols turn red below RequiredValue[0], and every other
 * type gets the style's OK background.
 */
using ComponentFactory.Krypton.Navigator;
using Foton3.DastawcyDanych.Protocol;
using Foton3.Pomocnicze;
using Reader5;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;


namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa odpowiada za tabelę F09
    /// 
    /// Class is responsible for F09 table
    /// </summary>
    public class tableF09Form : parentTableForm
    {
        private System.ComponentModel.IContainer components;

        public tableF09Form()
        {
            // The parameterless constructor builds only the designer layout.
            InitializeComponent();
         }

        public tableF09Form(long TREk_1_ID): base(TREk_1_ID)
        {
            InitializeComponent();
            AddingControlsToAppriopateGroupBox();

            SettingOfHeadersMainControls();
            // The calculation runs after the controls are placed and the headings are set.
            protocolTable.CalculateTable();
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
            ReloadLang();
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF09Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF09Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF09Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
        }
        #endregion



        /// <summary>
        /// metoda wywoływana w momencie każdej zmiany z pół kontrolek
        /// 
        /// method is called every time a change from the control fields.
        /// </summary>
        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }
        #region COLOR_SPECIFIC

        /// <summary>
        /// method chanes color of the protocol depending on the table's type
        /// </summary>
        /// <param name="e">event arguments to determine relevant columns cells in which color should change</param>
        /// <param name="textColor">color of a text</param>
        /// <param name="backgroundColor">color of a column cell</param>
        protected override void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor)
        {
            // The base call assigns both out colors first, so each early return below leaves them
            // set.
            base.SetColorForRow(e, out textColor, out backgroundColor);

            // nowy string2. podstawia inne kolory w zależności od rodzaju tabeli
            string valueFromTabEm = CheckIfdataGridViewContainAtLeastOneRow(e, "TAB_Em");

            // An empty TAB_Em keeps the colors from the base call.
            if (valueFromTabEm.Length == 0)     // w sumie nie wiem po co, ale jeśli nie wpisano żadnej wartości do komórki, to nie wiem czy trzeba ustawiać na nią kolor
                return;

            // Commas become dots and parsing uses the invariant culture, so "1,8" and "1.8" both
            // give 1.8. A value that fails to parse becomes 0 and is compared as 0.
            valueFromTabEm = valueFromTabEm.Replace(',', '.');

            float convertedValue;
            float.TryParse(valueFromTabEm, NumberStyles.Any, CultureInfo.InvariantCulture, out convertedValue);
            int numberOfRowInRequiredValues = 1;
            // Only TableF09b and TableF09c reach the threshold test, which uses RequiredValue[0];
            // every other type returns with KolorPomiarowTloOK as its background.
            if(protocolTable.TypProtokolu == Foton3.DastawcyDanych.Protocol.TableAndElements.TableF09c || protocolTable.TypProtokolu == Foton3.DastawcyDanych.Protocol.TableAndElements.TableF09b)
            {
                numberOfRowInRequiredValues = 0;
            }
            else
            {
                backgroundColor = ustawieniaStylu.KolorPomiarowTloOK;
                return;
            }

            // Example: with RequiredValue[0] at 2.0, a TAB_Em of 1.8 is red, while 2.0 keeps the
            // base background.
            if (convertedValue < m_calculate.RequiredValue[numberOfRowInRequiredValues].WhichConditionValue)
                backgroundColor = Color.Red;

            return;

        }
        #endregion
        public override void Zamknij()
        {
             base.Zamknij();
        }

        protected void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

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
            // tableF09Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF09Form";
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
