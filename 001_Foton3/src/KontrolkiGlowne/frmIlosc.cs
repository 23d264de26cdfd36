/*
 * A modal dialog that asks for a whole number, opened next to the mouse pointer. The static
 * SetIlosc builds the form, fills it, shows it over the main form and, on OK, writes the chosen
 * number back through the ref parameter and returns true; on Cancel the number is left unchanged
 * and it returns false. With extended options, two check boxes are loaded from the user program
 * settings and saved back on OK. End acts as OK and Escape as Cancel.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;

#endregion

namespace Foton3.KontrolkiGlowne;

public partial class frmIlosc : KryptonForm
{
    /// <summary>
    /// Shows the dialog with the two extended-option check boxes hidden.
    /// </summary>
    public static bool SetIlosc(ref int value, string description, bool showButton)
    {
        return SetIlosc(ref value, description, false, showButton);
    }

    public static bool SetIlosc(ref int value, string description, bool shoeExtendOptions, bool showbutton)
    {
        var frm = new frmIlosc(showbutton);
        var czyPowtorzoneStrony = false;

        // Oblicza odpowiednią lokalizację okna
        frm.Location = new Point(Cursor.Position.X - 30, Cursor.Position.Y - 20);

        // Keeps the dialog on screen: a cursor at X 10 gives Left -20, which becomes 0; with a
        // working-area width of 1920 and a form 300 wide at Left 1800, Left becomes 1620.
        if (frm.Left <= 0) frm.Left = 0;
        if (frm.Top <= 0) frm.Top = 0;

        if (frm.Left + frm.Width > Screen.FromControl(Program.mainForm).WorkingArea.Width)
            frm.Left = Screen.FromControl(Program.mainForm).WorkingArea.Width - frm.Width;
        if (frm.Top + frm.Height > Screen.FromControl(Program.mainForm).WorkingArea.Height)
            frm.Top = Screen.FromControl(Program.mainForm).WorkingArea.Height - frm.Height;

        if (!string.IsNullOrEmpty(description))
            frm.labelDescription.Text = description;
        // The incoming value should lie within 1 and 9999, the Minimum and Maximum of the control.
        frm.kryptonNumericUpDown1.Value = value;

        if (shoeExtendOptions)
        {
            frm.checkBoxAdAsNewRow.Visible = true;
            frm.checkBoxFillOnlyEmpty.Visible = true;

            frm.checkBoxAdAsNewRow.Checked =
                Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, true);
            frm.checkBoxFillOnlyEmpty.Checked =
                Program.bazaDanych.userProgramSetting.GetValue(
                    userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, true);

            // Adding rows as new rows makes the fill-only-empty option irrelevant, so that box
            // stays disabled while the other is checked.
            frm.checkBoxFillOnlyEmpty.Enabled = !frm.checkBoxAdAsNewRow.Checked;
        }

        if (frm.ShowDialog(Program.mainForm) == DialogResult.OK)
        {
            czyPowtorzoneStrony = true;
            value = Convert.ToInt32(frm.kryptonNumericUpDown1.Value);
        }

        // ShowDialog leaves the form undisposed, so it is released here once the result has been
        // read.
        frm.Dispose();
        return czyPowtorzoneStrony;
    }

    public frmIlosc(bool showbutton)
    {
        InitializeComponent();
        BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelToolStrip, PaletteState.Normal);
        tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
        Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        // Overrides the designer's maximum of 10000.
        kryptonNumericUpDown1.Maximum = 9999;
    }

    private void buttonOK_Click(object sender, System.EventArgs e)
    {
        // Both boxes are visible only when extended options were requested, so settings are saved
        // only in that case.
        if (checkBoxAdAsNewRow.Visible && checkBoxFillOnlyEmpty.Visible)
        {
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow,
                checkBoxAdAsNewRow.Checked);
            Program.bazaDanych.userProgramSetting.SetValue(
                userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell,
                checkBoxFillOnlyEmpty.Checked);
        }

        DialogResult = DialogResult.OK;
    }

    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
    }

    private void frmIlosc_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.End)
            buttonOK_Click(null, null);

        else if (e.KeyCode == Keys.Escape)
            buttonCancel_Click(null, null);

        else
            return;

        // Reached only for End or Escape, so any other key passes on unchanged.
        e.Handled = true;
        e.SuppressKeyPress = true;
    }

    private void frmIlosc_Shown(object sender, EventArgs e)
    {
        Program.FixDisplay(this);
        // Gives the number field focus so the user can type at once.
        kryptonNumericUpDown1.Select();
    }

    private void checkBoxAdAsNewRow_CheckedChanged(object sender, EventArgs e)
    {
        checkBoxFillOnlyEmpty.Enabled = !checkBoxAdAsNewRow.Checked;
    }
}
