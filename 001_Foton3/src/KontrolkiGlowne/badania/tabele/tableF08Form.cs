/*
 * Shows an F08 measurement protocol with one measured column, TAB_Em. The id constructor builds
 * the layout, loads a ProtocolTableF08 and calculates it. Calculate compares the minimum, scaled
 * by controlNorm.WspUtrzymania, with the ROW_LUMINANCE norm, then posts the average and the pass
 * result to the overall evaluation.
 */
using System;
using Foton3.DastawcyDanych.Protocol;
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.importDanych;
using Reader5;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF08Form : parentTableForm
    {
        private IContainer components;

        /// <summary>
        /// Designer-only constructor; it also hides the main form's calculate button.
        /// </summary>
        public tableF08Form()
        {
            InitializeComponent();
            Program.mainForm.showHideBtnCalc(false);
        }

        public tableF08Form(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            InitializeComponent();
            // Hidden before the layout is assembled; unlike F07, no option check boxes are
            // restored here.
            this.basicMeasurementGroupBox.Visible = false;
            AddElementsTomainLayoutPanel();
            AddingControlsToAppriopateGroupBox();
            SettingOfHeadersMainControls();
            protocolTable.CalculateTable();
            new ContextMenuOfResearchList();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF08(this,_treeID);
        }

        protected void AddingControlsToAppriopateGroupBox()
        {
            settingsGroupBox.Panel.Controls.Add(controlNorm);
            sumUpGroupBox.Panel.Controls.Add(overallEvaluation);
        }

        protected void SettingOfHeadersMainControls()
        {
            ReloadLang();
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF07Form", "settingsGroupBoxHeading",
                "settingsGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableF07Form", "sumUpGroupBoxHeading",
                "sumUpGroupBoxHeading");
        }

        /// <summary>
        /// Returns false without touching overallEvaluation when no table exists. Otherwise it
        /// passes when CheckRequirement accepts minimum × WspUtrzymania, e.g. a minimum of 300 and
        /// a factor of 0.8 send 240.
        /// </summary>
        protected override bool Calculate()
        {
            string nameList = "TAB_Em";
            bool conditionValues = true;
            // The minimum and average are taken before the ExistsTable check, so they are computed
            // even when that check fails.
            double minValue = MinimalValue(nameList);
            double averageValue = AverageValue(nameList);
            if (!ExistsTable())
            {
                return false;
            }            
            if (!controlNorm.CheckRequirement("ROW_LUMINANCE", minValue * controlNorm.WspUtrzymania))
            {
                conditionValues = false;
            }

            overallEvaluation.SetResult("AverageE", averageValue);
            overallEvaluation.SetResult(conditionValues);
            return conditionValues;
        }
        
        public void CalculateValues()
        {
            overallEvaluation.refreshValues();
        }

        public override void Zamknij()
        {
            base.Zamknij();
        }

        private void MainFormClass_print(object sender, EventArgs e)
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
        /// <summary>
        /// Designer code only creates an empty container and sets font scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
