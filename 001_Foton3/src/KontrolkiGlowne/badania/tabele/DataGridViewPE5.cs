using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Tabela pomiarów. Enter w trakcie edycji kończy edycję w tej samej komórce i ustawia
    /// endEditOnPressEnter (przejście do następnej komórki robi tabela pomiarów); Enter bez edycji
    /// nie przesuwa kursora, trafia do KeyPress.
    /// </summary>
    public class DataGridViewPE5 : DataGridView
    {
        public bool endEditOnPressEnter;

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Enter && IsCurrentCellInEditMode)
            {
                endEditOnPressEnter = true;
                EndEdit();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                return false;
            return base.ProcessDataGridViewKey(e);
        }
    }
}
