/*
 * Shows schedule tasks in a grid and reloads it after every change. WczytajZadania is the single
 * reload path. The constructor, the find button and a successful add, edit or delete all call it.
 * It queries the full date range and all task types, narrowed only by the description filter text.
 * CurrentId is -1 when no row is selected, and the delete handler checks that before reading the
 * row.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;

namespace Foton3.KontrolkiGlowne.Harmonogram
{
    /// <summary>
    /// Harmonogram: lista zadań z filtrem opisu, dodawanie, edycja i usuwanie zadań
    /// </summary>
    public partial class frmHarmonogram : KryptonForm
    {
        public frmHarmonogram()
        {
            InitializeComponent();
            // Texts are loaded before the first query, so the grid and buttons are already
            // translated when the form opens.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            WczytajZadania();
        }

        private void WczytajZadania()
        {
            // Columns are set up only on the first load; later reloads just replace the
            // DataSource.
            if (dataGridView.Columns.Count == 0)
                Program.bazaDanych.WczytajKolumny(ref dataGridView, "Harmonogram", Name);
            dataGridView.DataSource = Program.bazaDanych.Harmonogram.GetHarmonogram(DateTime.MinValue, DateTime.MaxValue, DateTime.MinValue,
                HarmonogramBase.TaskTyp.All, null, null, textBoxFiltr.Text, null, null);
        }

        private long CurrentId
        {
            get { return dataGridView.CurrentRow == null ? -1 : Convert.ToInt64(dataGridView.CurrentRow.Cells["HARk_1_ID"].Value); }
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            WczytajZadania();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Id -1 with type Other, tomorrow's date and empty texts opens the dialog for a new
            // task; the grid reloads only when the dialog returns true.
            if (frmEditTask.EdytujZadanie(this, -1, HarmonogramBase.TaskTyp.Other, DateTime.Now.AddDays(1), "", "", "", "", ""))
                WczytajZadania();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            HarmonogramBase.TaskTyp typ;
            DateTime data;
            string user, adres, description, comments, path;
            // && short-circuits, so the edit dialog opens only when GetTask succeeded in filling
            // the out values.
            if (Program.bazaDanych.Harmonogram.GetTask(CurrentId, out typ, out data, out user, out adres, out description, out comments, out path) &&
                frmEditTask.EdytujZadanie(this, CurrentId, typ, data, user, adres, description, comments, path))
                WczytajZadania();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // The CurrentId check runs first, so CurrentRow is not null when its description
            // replaces "%%%" in the prompt.
            if (CurrentId > -1 && KryptonMessageBox.Show(Program.interfaceLang.ReadString(Name, "EnterDeleteTask", "???").Replace("%%%", dataGridView.CurrentRow.Cells["HAR_Description"].Value.ToString()),
                buttonDelete.TextLine1, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Program.bazaDanych.Harmonogram.DeleteTask(CurrentId);
                WczytajZadania();
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string kolumna = dataGridView.Columns[e.ColumnIndex].Name;
            // A value that does not parse as an integer is left unformatted; the enum name serves
            // both as the language key and as the fallback text.
            if (kolumna == "HAR_Typ" && e.Value != null && int.TryParse(e.Value.ToString(), out int typ))
            {
                e.Value = Program.interfaceLang.ReadString(Name, ((HarmonogramBase.TaskTyp)typ).ToString(), ((HarmonogramBase.TaskTyp)typ).ToString());
                e.FormattingApplied = true;
            }
            else if (kolumna == "HAR_Date" && e.Value is DateTime)
            {
                // zadania po terminie na czerwono
                if ((DateTime)e.Value <= DateTime.Now.Date)
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                // The red test above compares with midnight today: a task dated today at 00:00
                // turns red, one dated today at 10:00 does not.
                e.Value = ((DateTime)e.Value).ToShortDateString();
                e.FormattingApplied = true;
            }
        }
    }
}
