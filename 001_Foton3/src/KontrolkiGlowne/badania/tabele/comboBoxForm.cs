/*
 * Shows a borderless popup list just below a screen rectangle and returns the Key of the chosen
 * row from a table with Key and Value columns, or null when the user cancels. ShowComboBoxForm
 * builds the form, sizes it and shows it modally. A click or Enter ends it with OK, while Escape
 * or the popup losing focus ends it with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Lista wyboru pod komórką typu ComboBox. Pozycje z tabeli o kolumnach Key i Value;
    /// zwraca Key wybranej pozycji, null gdy anulowano (Esc, utrata fokusu).
    /// </summary>
    public partial class comboBoxForm : Form
    {
        public static string ShowComboBoxForm(Form owner, Rectangle screenRect, DataTable items, string current)
        {
            using (comboBoxForm frm = new comboBoxForm())
            {
                frm.listBox.DisplayMember = "Value";
                frm.listBox.ValueMember = "Key";
                frm.listBox.DataSource = items;
                frm.Location = new Point(screenRect.Left, screenRect.Bottom);
                frm.Width = Math.Max(screenRect.Width, 150);
                // The row count is clamped to 1..12; example: 20 rows with ItemHeight 13 gives 12
                // * 13 + 8 = 164.
                frm.Height = Math.Min(Math.Max(items.Rows.Count, 1), 12) * frm.listBox.ItemHeight + 8;
                // The current value is selected once the form is shown and the list is bound; if
                // several rows match, the last one stays selected.
                frm.Shown += (s, e) =>
                {
                    for (int i = 0; i < items.Rows.Count; i++)
                        if (items.Rows[i]["Key"].ToString() == current)
                            frm.listBox.SelectedIndex = i;
                };
                // Also returns null when the dialog ended with OK but no row was selected.
                if (frm.ShowDialog(owner) != DialogResult.OK || frm.listBox.SelectedIndex < 0)
                    return null;
                return items.Rows[frm.listBox.SelectedIndex]["Key"].ToString();
            }
        }

        public comboBoxForm()
        {
            InitializeComponent();
        }

        private void listBox_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void listBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                DialogResult = DialogResult.OK;
            else if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }

        private void comboBoxForm_Deactivate(object sender, EventArgs e)
        {
            // Cancels only when no result is set yet, so a click that already chose OK is not
            // overwritten when the popup closes.
            if (DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
        }
    }
}
