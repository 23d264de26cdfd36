/*
 * Variant of the F09 table form bound to a ProtocolTableF09c. Its constructor names the control,
 * adds the layout elements, calculates the table and finally reloads language texts.
 * LoadProtocolTable defers to the base and then installs the F09c table for _treeID.
 */
using Foton3.DastawcyDanych.Protocol.Table;
using PdfSharp.Charting;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class tableF09cForm : tableF09Form
    {
        public tableF09cForm(long TREk_1_ID) : base(TREk_1_ID)
        {
            Name = "tableF09cForm";

            AddElementsTomainLayoutPanel();

            // protocolTable must already be assigned here, and the calculation runs only after the
            // layout step.
            protocolTable.CalculateTable();

            // Runs last, after both the layout and the calculation, so the language reload comes
            // after the table has been computed.
            ReloadLang();
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();

            // Assigned after base loading, so this F09c table is what the form keeps in
            // protocolTable.
            protocolTable = new ProtocolTableF09c(this, _treeID);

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
            // tableF09aForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF09aForm";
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
