/*
 * Lets the user step through norm, type and subtype and edit the required values of the chosen
 * subtype. The three combo boxes form a chain: filling one selects its first item, and that item's
 * change handler fills the next combo. The subtype handler rebuilds the panel of value editors.
 * Save writes every editor in the panel back to the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.NormEditor
{
    /// <summary>
    /// Przegląd norm programu: norma → typ → podtyp i jego wartości wymagane (EditRequiredValueEntity),
    /// które można włączyć/wyłączyć, zmienić znak i wartość, i zapisać.
    /// </summary>
    public partial class NormSelectionForm : KryptonForm
    {
        /// <summary>
        /// Combo item holding a row key and its display name; ToString makes the combo show the
        /// name.
        /// </summary>
        private class Pozycja
        {
            public string Id, Name;
            public override string ToString() { return Name; }
        }

        public NormSelectionForm()
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString("NormSelectionForm", "Text", "Wybór norm");
            buttonSave.Text = Program.interfaceLang.ReadString("NormSelectionForm", "buttonSave", "Zapisz");
            buttonClose.Text = Program.interfaceLang.ReadString("NormSelectionForm", "buttonClose", "Zamknij");
            // Filling the norm combo starts the whole chain, so type, subtype and the value panel
            // are populated before the form is shown.
            Wypelnij(comboBoxNorm, Program.bazaDanych.normsDatabase.NormsData_GetNormsList(), "NORk_1_ID", "NOR_Name");
        }

        private void Wypelnij(KryptonComboBox combo, DataTable table, string idColumn, string nameColumn)
        {
            combo.Items.Clear();
            if (table != null)
                foreach (DataRow row in table.Rows)
                    combo.Items.Add(new Pozycja() { Id = row[idColumn].ToString(), Name = row[nameColumn].ToString() });
            // With no items the handler is called directly so the levels below still refresh; for
            // example, a norm without types leaves the subtype combo and the value panel empty.
            if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;
            else
                combo_SelectedIndexChanged(combo, EventArgs.Empty);
        }

        private string Id(KryptonComboBox combo)
        {
            // Returns "" when nothing is selected, which PokazWartosci treats as no subtype and so
            // runs no query.
            return (combo.SelectedItem as Pozycja)?.Id ?? "";
        }

        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == comboBoxNorm)
                Wypelnij(comboBoxType, Program.bazaDanych.normsDatabase.NormsData_GetTypesForNormAndName(Id(comboBoxNorm), "%"), "TYPk_1_ID", "TYP_Name");
            else if (sender == comboBoxType)
                Wypelnij(comboBoxSubtype, Program.bazaDanych.normsDatabase.NormsData_GetSubtypesForType(Id(comboBoxType)), "SUBk_1_ID", "SUB_Name");
            else
                PokazWartosci();
        }

        private void PokazWartosci()
        {
            panelValues.SuspendLayout();
            // Disposing a control removes it from the panel, so index 0 holds the next one until
            // the panel is empty.
            while (panelValues.Controls.Count > 0)
                panelValues.Controls[0].Dispose();
            DataTable values = Id(comboBoxSubtype) == "" ? null : Program.bazaDanych.normsDatabase.NormsData_GetRequiredValuesForSubtype(Id(comboBoxSubtype));
            if (values != null)
                foreach (DataRow row in values.Rows)
                {
                    EditRequiredValueEntity entity = new EditRequiredValueEntity(row) { Width = 420 };
                    panelValues.Controls.Add(entity);
                    // Set after the entity is added to the panel; any checkbox change then enables
                    // Save.
                    entity.IsSelectionEnabled = true;
                    entity.checkedChange += (s, a) => buttonSave.Enabled = true;
                }
            panelValues.ResumeLayout();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Every entity in the panel is written, changed or not; other controls in the panel
            // are skipped.
            foreach (Control control in panelValues.Controls)
            {
                EditRequiredValueEntity entity = control as EditRequiredValueEntity;
                if (entity != null)
                    Program.bazaDanych.normsDatabase.NormsData_UpdateRequiredValues(entity.Id, entity.Sign, entity.Value, entity.Area);
            }
        }
    }
}
