/*
 * Rebuilds its tile panel from the owner's grouped surveys each time ReladData runs: a bold
 * heading for each group and one TableButton per survey, with flow breaks so every group starts on
 * its own line. A left click opens the survey through the owner, and tiles of surveys with
 * measurements get a delete menu. Each rebuild also regenerates the ribbon gallery from
 * owner.badanieZrobione. The constructor loads nothing, so ReladData must be called once the
 * owner's lists are ready and again after they change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.KontrolkiGlowne.badania;
using Foton3.KontrolkiGlowne.badania.tabele;

namespace Foton3.KontrolkiGlowne.kontrolki
{
    /// <summary>
    /// Ekran badań obiektu: dla każdej grupy tabel kafelki (TableButton) tabel zrobionych
    /// i niezrobionych. Kliknięcie otwiera tabelę (niezrobioną również: dodanie wierszy dodaje
    /// ją do protokołu), menu kafelka zrobionej tabeli usuwa ją z obiektu.
    /// </summary>
    public class obiectBadaniaControl : childUserControl
    {
        private mainObiectBadania owner;
        private FlowLayoutPanel flowLayoutPanel;

        public obiectBadaniaControl(mainObiectBadania owner)
        {
            this.owner = owner;
            flowLayoutPanel = new FlowLayoutPanel() { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            Controls.Add(flowLayoutPanel);
        }

        public void ReladData()
        {
            flowLayoutPanel.SuspendLayout();
            // Disposing a control removes it from its parent, so index 0 keeps moving to the next
            // tile. A plain Clear would leave the old tiles and their menus undisposed.
            while (flowLayoutPanel.Controls.Count > 0)
                flowLayoutPanel.Controls[0].Dispose();
            foreach (KeyValuePair<string, List<Survey>> group in owner.pogrupowaneBadania)
            {
                KryptonLabel heading = new KryptonLabel() { Text = group.Key, AutoSize = true };
                heading.StateCommon.ShortText.Font = new Font(heading.Font, FontStyle.Bold);
                flowLayoutPanel.Controls.Add(heading);
                // The break after the heading puts the group's tiles on the line below it.
                flowLayoutPanel.SetFlowBreak(heading, true);
                Control last = heading;
                foreach (Survey survey in group.Value)
                {
                    // The survey is kept in Tag so tile_Click can recover it from the sender.
                    TableButton tile = new TableButton(survey) { Tag = survey };
                    tile.MouseClick += tile_Click;
                    // Only surveys with at least one measurement get a delete menu; tiles with
                    // zero measurements have no context menu.
                    if (survey.NumberOfMeasurements > 0)
                    {
                        ContextMenuStrip menu = new ContextMenuStrip();
                        // The menu item carries the survey in its own Tag, because
                        // deleteTable_Click only receives the item as sender.
                        menu.Items.Add(Program.interfaceLang.ReadString("obiectBadaniaControl", "DeleteTable", "Usuń tabelę"), null, deleteTable_Click).Tag = survey;
                        tile.ContextMenuStrip = menu;
                    }
                    flowLayoutPanel.Controls.Add(tile);
                    last = tile;
                }
                // For a group with no surveys, last is still the heading, so the break lands
                // there.
                flowLayoutPanel.SetFlowBreak(last, true);
            }
            flowLayoutPanel.ResumeLayout();
            RefreshRibbonGallery();
        }

        /// <summary>
        /// Po usunięciu tabeli listy właściciela są już przeładowane: odświeża kafelki i galerię.
        /// </summary>
        public void UpdateGallery()
        {
            ReladData();
        }

        /// <summary>
        /// Galeria wstążki pokazuje tabele zrobione w kolejności listy badanieZrobione (TryOpenElement(int)).
        /// </summary>
        private void RefreshRibbonGallery()
        {
            // A survey without an image gets a blank 32×32 bitmap, which keeps the gallery indices
            // in step with the list positions.
            ImageList obrazki = new ImageList() { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(32, 32) };
            foreach (Survey survey in owner.badanieZrobione.listaBadan)
                obrazki.Images.Add(survey._Image ?? new Bitmap(32, 32));
            Program.mainForm.generateGalery(obrazki);
        }

        private void tile_Click(object sender, MouseEventArgs e)
        {
            // Other buttons are ignored here, which leaves the right click to the context menu.
            if (e.Button == MouseButtons.Left)
                owner.TryOpenElement(((Survey)((Control)sender).Tag).Typ);
        }

        private void deleteTable_Click(object sender, EventArgs e)
        {
            Survey survey = (Survey)((ToolStripItem)sender).Tag;
            if (KryptonMessageBox.Show(this.FindForm(), Program.interfaceLang.ReadString("obiectBadaniaControl", "DeleteTableQuestion", "Usunąć tabelę z obiektu?") + "\n" + survey.Text,
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                owner.DeleteElement(survey.Typ, owner.badaniaAll.listaBadan.IndexOf(survey));
        }
    }
}
