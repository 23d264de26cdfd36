/*
 * Hosts a single Krypton navigator page whose tree view is created lazily by ShowPage, so undo
 * reloads and language reloads reach it only after it exists. The constructor matches the
 * background to the palette and loads translations outside the designer.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.KontrolkiGlowne.navigationBar;
using System.ComponentModel;
using System.Windows.Forms;


namespace Foton3.KontrolkiGlowne.navigationBar
{
    public partial class navigationControlClass : UserControl
    {
        private bool designTime = true;

        public navigationControlClass()
        {
            InitializeComponent();
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);
            // Translations are skipped while the form designer hosts the control.
            this.designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (!designTime)
            {
                Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, Name);
            }
        }

        public void ShowPage()
        {
            // The tree is created only once, so repeated calls never add duplicate tree views to
            // the page.
            if (treeView == null)
            {
                treeView = new obiektTreeView();
                treeView.Dock = DockStyle.Fill;
                this.pageTree.Controls.Add(treeView);

            }

            pageTree.Visible = true;
        }

        public void ReloadAfterUndo()
        {
            if (treeView == null)
                return;

            treeView.ReloadAfterUndo();
        }

        public void RealodLang()
        {
            Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, Name);
            // Before the first ShowPage, only the container's own controls are relabelled.
            treeView?.LoadLang();
        }
    }
}
