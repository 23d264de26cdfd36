/*
 * Keeps the visibility of the grid's calculation columns TAB_Em to TAB_Em6 in step with a set of
 * Krypton check boxes, and stores each box's state in its Tag as a "column;True/False" string. A
 * click goes through ClickOnCheckButton to DisableColumnInTable, which shows or hides the column
 * and then sets the named box through CheckBoxSetCheckedPosition. Saved settings are replayed by
 * InitializeCheckBoxForTheCalculation, which pairs each entry with a child control by position.
 * The file also edits test remarks through a dialog, returns a cell's value during cell painting
 * only for a named column, and disposes components.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol.Table;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Foton3.Properties;
using reg;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Maps a box name to its column, and any unknown name falls back to TAB_Em. The result is,
        /// for example, "TAB_Em2;False" for NumberCheckBox2 hidden, because a bool joins a string
        /// as True or False. Callers keep this string in Tag.
        /// </summary>
        protected virtual string DisableColumnInTable(string name, bool visible)
        {
            string result;
            switch (name)
            {
                case "NumberCheckBox0":
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    result = "TAB_Em;" + visible;
                    break;
                case "NumberCheckBox1":
                    dataGridView.Columns["TAB_Em1"].Visible = visible;
                    result = "TAB_Em1;" + visible;
                    break;
                case "NumberCheckBox2":
                    dataGridView.Columns["TAB_Em2"].Visible = visible;
                    result = "TAB_Em2;" + visible;
                    break;
                case "NumberCheckBox3":
                    dataGridView.Columns["TAB_Em3"].Visible = visible;
                    result = "TAB_Em3;" + visible;
                    break;
                case "NumberCheckBox4":
                    dataGridView.Columns["TAB_Em4"].Visible = visible;
                    result = "TAB_Em4;" + visible;
                    break;
                case "NumberCheckBox5":
                    dataGridView.Columns["TAB_Em5"].Visible = visible;
                    result = "TAB_Em5;" + visible;
                    break;
                case "NumberCheckBox6":
                    dataGridView.Columns["TAB_Em6"].Visible = visible;
                    result = "TAB_Em6;" + visible;
                    break;
                default:
                    dataGridView.Columns["TAB_Em"].Visible = visible;
                    result = "TAB_Em;" + visible;
                    break;
            }

            // Passes the member control, not a parameter, so the box is looked up among that
            // container's children.
            CheckBoxSetCheckedPosition(visible, name, control);
            return result;
        }

        public void ClickOnCheckButton(object sender, EventArgs e)
        {

            KryptonCheckBox kryptonCheckBox = (KryptonCheckBox)sender;
            // Tag holds the returned "column;visibility" string, which has the same shape
            // InitializeCheckBoxForTheCalculation reads back.
            kryptonCheckBox.Tag = DisableColumnInTable(kryptonCheckBox.Name, kryptonCheckBox.Checked);

        }

        protected virtual void InitializeCheckBoxForTheCalculation(string columnSetting, System.Windows.Forms.Control control)
        {
            // Entries are split on \x02 and the loop stops before the last piece, so a trailing
            // separator adds no empty entry. For example, "a\x01TAB_Em1;False\x02" gives one
            // entry.
            string[] columnName = columnSetting.Split('\x02');
            for (int i = 0; i < columnName.Length - 1; i++)
            {
                string[] nameSetting = columnName[i].Split('\x01');
                bool numberVisible;
                // An empty second field means no saved state, so the column is shown.
                if (nameSetting[1].Length <= 0)
                {
                    numberVisible = true;
                    control.Controls[i].Tag = DisableColumnInTable(control.Controls[i].Name, numberVisible);
                }
                else
                {
                    string[] numberSetting = nameSetting[1].Split(';');
                    // For a field of "TAB_Em1;False", the part after ';' is parsed. If that part
                    // is not a valid bool, TryParse leaves numberVisible false and the column is
                    // hidden.
                    bool.TryParse(numberSetting[1], out numberVisible);
                    // The name of the box at this position is passed, so its own column is set.
                    control.Controls[i].Tag = DisableColumnInTable(control.Controls[i].Name, numberVisible);
                }
            }
        }


        public virtual void CheckBoxSetCheckedPosition(bool boolVisible, string checkBoxName, System.Windows.Forms.Control control)
        {
            // Only the first child with this name that is a KryptonCheckBox is set. A child with
            // the same name but another type is passed over, and the search goes on.
            for (int i = 0; i < control.Controls.Count; i++)
            {
                if (control.Controls[i].Name == checkBoxName)
                {
                    if (control.Controls[i] is KryptonCheckBox) { (control.Controls[i] as KryptonCheckBox).Checked = boolVisible; break; }
                }
            }
        }

        private void buttonTestRemarks_Click(object sender, EventArgs e)
        {
            long id = 0;
            // id starts at 0 and content holds the loaded remark. The possibly edited content is
            // saved only when EditWorning returns true.
            string content = protocolTable.loadRemarktToTest();
            if (frmWorning.EditWorning(FindForm(), ref id, ref content, false))
            {
                protocolTable.saveRemarksToTest(content);
            }
        }

        private void sumUpGroupBox_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// Returns the painted cell's value only when the grid has rows and the painted column is
        /// the named one. In every other case it returns an empty string.
        /// </summary>
        protected string CheckIfdataGridViewContainAtLeastOneRow(DataGridViewCellPaintingEventArgs e, string columnName)
        {
            if (CountRowInDataGrid() > 0)
            {
                if (CheckPositionOfColumnInDataGridView(e.ColumnIndex, columnName))
                {
                    return ValueForParticularCell(e.RowIndex, e.ColumnIndex);
                }
                return "";
            }

            return "";
        }

        protected bool CheckPositionOfColumnInDataGridView(int columnIndex, string columnName)
        {
            // Row header cells paint with column index -1, which never equals a column's Index, so
            // they give false.
            if (columnIndex == dataGridView.Columns[columnName].Index)
            {
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
