/*
 * Shows an F-09d table by reusing the F-09 form and swapping its protocol table for a
 * ProtocolTableF09d. The constructor runs the F-09 constructor first, then renames the control,
 * lays out the main panel and calculates the table.
 */
using Foton3.DastawcyDanych.Protocol.Table;
using Foton3.KontrolkiGlowne.badania.tabele;
using Foton3.Properties;
using System.ComponentModel;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa odpowiadająca za formularze typu F-09d
    /// </summary>
    public class tableF09dForm : tableF09Form
    {
        private IContainer components;

        /// <summary>
        /// Konstruktor tworzący tabelę F-09d
        /// </summary>
        public tableF09dForm(long TREk_1_ID) : base(TREk_1_ID)
        {
            // Gives the control its own name once the F-09 constructor has run.
            Name = "tableF09dForm";
            AddElementsTomainLayoutPanel();

            protocolTable.CalculateTable();
        }

        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            // Assigned after the base step, so the F-09d table is the one kept.
            protocolTable = new ProtocolTableF09d(this, _treeID);
        }

        /// <summary>
        ///     Metoda dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Metoda odpowiadająca za zainicjowanie wszystkich kontrolek używanych na formie
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)PanelGorny).BeginInit();
            ((ISupportInitialize)PanelGorny.Panel).BeginInit();
            PanelGorny.SuspendLayout();
            ((ISupportInitialize)sideGroupHeaderPanel).BeginInit();
            ((ISupportInitialize)sideGroupHeaderPanel.Panel).BeginInit();
            sideGroupHeaderPanel.SuspendLayout();
            SuspendLayout();
            // 
            // PanelGorny
            // 
            PanelGorny.Size = new System.Drawing.Size(292, 71);
            // 
            // PanelGorny.ValuesPrimary
            // 
            PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            PanelGorny.ValuesPrimary.Image = Resources.information_16;
            PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            sideGroupHeaderPanel.Location = new System.Drawing.Point(292, 0);
            // 
            // sideGroupHeaderPanel.ValuesPrimary
            // 
            sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // tableF02Form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "tableF02Form";
            Size = new System.Drawing.Size(723, 579);
            ((ISupportInitialize)PanelGorny.Panel).EndInit();
            ((ISupportInitialize)PanelGorny).EndInit();
            PanelGorny.ResumeLayout(false);
            ((ISupportInitialize)sideGroupHeaderPanel.Panel).EndInit();
            ((ISupportInitialize)sideGroupHeaderPanel).EndInit();
            sideGroupHeaderPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
