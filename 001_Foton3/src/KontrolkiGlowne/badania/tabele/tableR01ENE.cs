/*
 * Form built on the F01 table form that swaps in a ProtocolTableF01ENE. The constructor taking an
 * ID adds the layout elements and calculates the table. LoadProtocolTable runs the base loading
 * and then installs the ENE table for _treeID.
 */
using Foton3.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableR01ENE : tableF01Form
    {
        /// <summary>
        /// Does nothing beyond the base construction: it adds no layout elements and performs no
        /// calculation.
        /// </summary>
        public tableR01ENE()
        {

        }
        public tableR01ENE(long TREk_1_ID) : base(TREk_1_ID)
        {
            AddElementsTomainLayoutPanel();

            // Calculates after the layout step, and protocolTable must already be assigned here or
            // the call throws.
            protocolTable.CalculateTable();
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            // Placed after the base call, so the ENE table replaces anything the base assigned and
            // stays in protocolTable.
            protocolTable = new ProtocolTableF01ENE(this, _treeID);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR01ENE));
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
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            this.sideGroupHeaderPanel.Location = new System.Drawing.Point(292, 0);
            this.sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // tableR01ENE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR01ENE";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).EndInit();
            this.sideGroupHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
