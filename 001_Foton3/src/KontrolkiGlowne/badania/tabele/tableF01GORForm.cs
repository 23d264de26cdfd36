/*
 * Specialises the F01 table form by substituting a ProtocolTableF01GOR. The LoadProtocolTable
 * override runs the base loading and then replaces protocolTable. The constructor lays out the
 * controls before asking that table to calculate.
 */
using Foton3.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF01GORForm : tableF01Form
    {
        public tableF01GORForm(long TREk_1_ID) : base(TREk_1_ID)
        {
            AddElementsTomainLayoutPanel();

            // Runs after AddElementsTomainLayoutPanel, and protocolTable must already hold a table
            // at this point, or this call throws.
            protocolTable.CalculateTable();
        }
        protected override void LoadProtocolTable()
        {
            // Base loading runs first, so the GOR table assigned below is the one left in
            // protocolTable for the same _treeID.
            base.LoadProtocolTable();

            protocolTable = new ProtocolTableF01GOR(this, _treeID);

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
            // Owned components are released only on an explicit Dispose, not from a finaliser, and
            // only when the container exists.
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
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::Foton3.Properties.Resources.information_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            this.sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // tableF01GORForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF01GORForm";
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
