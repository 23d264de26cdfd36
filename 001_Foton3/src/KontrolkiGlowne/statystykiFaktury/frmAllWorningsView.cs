/*
 * Shows the protocol's remarks in a read-only grid. When the form appears, it binds the rows
 * returned for no particular test row and relabels and filters the columns. The formatting handler
 * then styles each row by its UWA_RowTyp value: rows not typed "2" are drawn bold with UWA_No
 * blanked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.statystykiFaktury
{
    /// <summary>
    /// Przegląd wszystkich uwag protokołu: obiekt (pogrubiony), tabela i wiersze z uwagami
    /// </summary>
    public partial class frmAllWorningsView : KryptonForm
    {
        public frmAllWorningsView()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        private void frmAllWorningsView_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            if (Program.protokol == null)
                return;
            dataGridView.DataSource = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(null);
            foreach (DataGridViewColumn kolumna in dataGridView.Columns)
            {
                kolumna.HeaderText = Program.interfaceLang.ReadString(Name, kolumna.Name, kolumna.Name);
                // UWA_RowTyp is only hidden, not removed, because the formatting handler still
                // reads it from every row.
                kolumna.Visible = kolumna.Name.StartsWith("UWA_") && kolumna.Name != "UWA_TableTyp" && kolumna.Name != "UWA_RowTyp";
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A row typed "1" gets bold text and an empty number cell; a row typed "2" keeps the
            // normal font and its number.
            string typ = dataGridView.Rows[e.RowIndex].Cells["UWA_RowTyp"].Value.ToString();
            if (typ != "2")
                e.CellStyle.Font = new Font(dataGridView.Font, FontStyle.Bold);
            if (dataGridView.Columns[e.ColumnIndex].Name == "UWA_No" && typ != "2")
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }
    }
}
