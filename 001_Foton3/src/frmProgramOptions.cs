/*
 * Holds the options dialog logic for protocol number layout, autosave, administrative data
 * location, interface preferences and print style. Each page's handlers set that page's changed
 * flag: protocolNumberIsModify, _useAutoSaveModify, or the InterfacePageModify and
 * PrintStylePageModify properties, which also call isModified. The protocol number page keeps its
 * group order as the child order of NumberLayoutPanel, turns that order into a placeholder
 * template and asks classProtokol for a live preview. LoadInterfaceTab and LoadPrintStylePage fill
 * controls from stored settings and then clear their flags, and the save methods write back only
 * what changed. Several admin actions end with Application.Restart, one after deleting stored
 * data.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

using Foton3.DastawcyDanych.BazaDanych;
using UniwersalData = Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.DastawcyDanych.Protocol;

using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Foton3.Properties;

namespace Foton3
{
    public partial class frmProgramOptions : KryptonForm
    {
        #region Numer protokołu

        /// <summary>
        /// Moves the group tied to the clicked up button one slot earlier in NumberLayoutPanel. The
        /// child index is the group's position in the generated number, so moving it changes the
        /// template that GetNumberStructure builds. A group already at index 0 stays in place, and
        /// nothing is marked as changed.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (sender == buttonUp1) 
            {
                // For example, if Group1 is at index 2 it moves to 1. SetChildIndex then shifts
                // the group that was at 1 to 2.
                int indexControl = NumberLayoutPanel.Controls.GetChildIndex(Group1);
                if (indexControl > 0)
                {
                    indexControl--;
                    NumberLayoutPanel.Controls.SetChildIndex(Group1, indexControl);
                    protocolNumberIsModify = true;
                    GenerateExample();
                }
            }
            else if (sender == buttonUp2) 
            {
                int indexControl = NumberLayoutPanel.Controls.GetChildIndex(Group2);
                if (indexControl > 0)
                {
                    indexControl--;
                    NumberLayoutPanel.Controls.SetChildIndex(Group2, indexControl);
                    protocolNumberIsModify = true;
                    GenerateExample();
                }
            }
            else if (sender == buttonUp3) 
            {
                int indexControl = NumberLayoutPanel.Controls.GetChildIndex(Group3);
                if (indexControl > 0)
                {
                    indexControl--;
                    NumberLayoutPanel.Controls.SetChildIndex(Group3, indexControl);
                    protocolNumberIsModify = true;
                    GenerateExample();
                }
            }
        }

        /// <summary>
        /// Works like buttonUp_Click but moves a group one slot later. The bound of 2 takes three
        /// groups in the panel, at indexes 0 to 2, so a group at 2 stays put.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (sender == buttonDown1)
            {
                int indexControl = NumberLayoutPanel.Controls.GetChildIndex(Group1);
                if (indexControl < 2)
                {
                    indexControl++;
                    NumberLayoutPanel.Controls.SetChildIndex(Group1, indexControl);
                    protocolNumberIsModify = true;
                    GenerateExample();
                }
            }
            else if (sender == buttonDown2)
            {
                int indexControl = NumberLayoutPanel.Controls.GetChildIndex(Group2);
                if (indexControl < 2)
                {
                    indexControl++;
                    NumberLayoutPanel.Controls.SetChildIndex(Group2, indexControl);
                    protocolNumberIsModify = true;
                    GenerateExample();
                }
            }
            else if (sender == buttonDown3) 
            {
                int indexControl = NumberLayoutPanel.Controls.GetChildIndex(Group3);
                if (indexControl < 2)
                {
                    indexControl++;
                    NumberLayoutPanel.Controls.SetChildIndex(Group3, indexControl);
                    protocolNumberIsModify = true;
                    GenerateExample();
                }
            }
        }

        /// <summary>
        /// Builds the number template by walking NumberLayoutPanel's children in their current
        /// order and writing one placeholder per known group, joined by " - ". With the order
        /// Group1, Group2, Group3 the result is "%%%1%%% - %%%2%%% - %%%3%%%". Any other child
        /// control adds no placeholder.
        /// </summary>
        private string GetNumberStructure()
        {
            string result = "";
            for (int i = 0; i < NumberLayoutPanel.Controls.Count; i++)
            {
                // The separator goes in before every placeholder except the first, so the template
                // never starts with " - ".
                if (result.Length > 0) 
                {
                    result += " - ";
                }

                if (NumberLayoutPanel.Controls[i] == Group1)
                {
                    result += "%%%1%%%";
                }
                else if (NumberLayoutPanel.Controls[i] == Group2)
                {
                    result += "%%%2%%%";
                }
                else if (NumberLayoutPanel.Controls[i] == Group3)
                {
                    result += "%%%3%%%";
                }
            }

            return result;
        }

        /// <summary>
        /// Refreshes the preview label from the current group order, prefix text and starting
        /// number. classProtokol.GenerujNowyNumerProtokolu fills the template, so the preview
        /// follows whatever rules it applies. Every change on this page calls this method.
        /// </summary>
        private void GenerateExample()
        {
            string strukturaProtokolu = GetNumberStructure();
            string przedrostek = textBoxPrzedrostek.Text;
            // The numeric control's decimal value goes in as text; for example, 15 becomes "15".
            string startNumber = numericNumber.Value.ToString();

            labelExample.Text = classProtokol.GenerujNowyNumerProtokolu(strukturaProtokolu, przedrostek, startNumber);
        }

        private void textBoxPrzedrostek_TextChanged(object sender, EventArgs e)
        {
            GenerateExample();
            protocolNumberIsModify = true;
        }

        /// <summary>
        /// Replaces a negative value with 1. The handler is detached while the value is set, so
        /// that assignment does not re-enter this method. GenerateExample then runs once, with the
        /// corrected value.
        /// </summary>
        private void numericNumber_ValueChanged(object sender, EventArgs e)
        {
            if (numericNumber.Value < 0)
            {
                numericNumber.ValueChanged -= numericNumber_ValueChanged;
                numericNumber.Value = 1;
                numericNumber.ValueChanged += numericNumber_ValueChanged;
            }
            GenerateExample();
            protocolNumberIsModify = true;
        }

        /// <summary>
        /// Restores the order Group1, Group2, Group3 and the prefix "RAP". Setting the Text raises
        /// textBoxPrzedrostek_TextChanged only if the prefix actually changes. The explicit
        /// GenerateExample call covers the case where only the order moved.
        /// </summary>
        private void buttonDefaultStructure_Click(object sender, EventArgs e)
        {
            NumberLayoutPanel.Controls.SetChildIndex(Group1, 0);
            NumberLayoutPanel.Controls.SetChildIndex(Group2, 1);
            NumberLayoutPanel.Controls.SetChildIndex(Group3, 2);
            textBoxPrzedrostek.Text = "RAP";

            GenerateExample();
            protocolNumberIsModify = true;
        }

        #endregion Numer protokołu

        #region Autosave

        /// <summary>
        /// The interval field is usable only while autosave is on. Both autosave handlers mark the
        /// setting as changed and call isModified.
        /// </summary>
        private void checkBoxUseAutoSave1_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownAutoSaveInterval.Enabled = checkBoxUseAutoSave1.Checked;
            _useAutoSaveModify = true;
            isModified();

        }

        private void numericUpDownAutoSaveInterval_ValueChanged(object sender, EventArgs e)
        {
            _useAutoSaveModify = true;
            isModified();
        }

        #endregion Autosave

        #region AdminTab

        /// <summary>
        /// Fills the admin page from Program.adminProgramSetting: the public or private data
        /// choice, and whether a manual data path is used. Setting Checked on the data radios can
        /// raise radioButtonPublicData_CheckedChanged, which skips its restart prompt only while
        /// isSuspend is true.
        /// </summary>
        private void LoadAdminTab()
        {

            if (Program.adminProgramSetting.publicDataUse)
            {
                radioButtonPublicData.Checked = true;
            }
            else
            {
                radioButtonPrivateData.Checked = true;
            }

            if (Program.adminProgramSetting.DataLocationIsDefault)
            {
                // With the default location, the manual path box is emptied and disabled, so it
                // cannot show a path that is not in use.
                radioButtonManualPath.Checked = false;

                textBoxManualPath.Text = "";
                textBoxManualPath.Enabled = false;
            }
            else
            {
                radioButtonManualPath.Checked = true;
                textBoxManualPath.Text = Program.adminProgramSetting.DataLocation;
                textBoxManualPath.Enabled = true;
            }

            // Colours this panel with the alternate panel background of a new KryptonPalette, not
            // the global palette that the other pages use.
            tableLayoutPanel2.BackColor = new KryptonPalette().GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
        }

        /// <summary>
        /// Applies a change of data location and returns true only when the user agreed to the
        /// restart it needs. Switching from a custom location back to the default sets DataLocation
        /// to null. Adopting a manual path that differs from the stored one stores it and saves.
        /// Any other case returns false, and so does any answer other than Yes, which leaves the
        /// settings untouched.
        /// </summary>
        private bool SaveAdminTab()
        {
            if (!Program.adminProgramSetting.DataLocationIsDefault && !radioButtonManualPath.Checked)
            {
                if (KryptonMessageBox.Show(this,
                                           Program.interfaceLang.ReadString(nameof(frmProgramOptions), "mastRestartProgram", "mastRestartProgram"),
                                           Text,
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Asterisk,
                                           MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return false;
                }

                // Null stands for the default location here. This branch sets mustRestart but does
                // not call Save itself.
                Program.adminProgramSetting.DataLocation = null;
                mustRestart = true;
                return true;
            }
            else if (radioButtonManualPath.Checked && !string.IsNullOrEmpty(textBoxManualPath.Text))
            {
                // The comparison appends a backslash to the text box value. So a stored "D:\Data\"
                // counts as equal to the text "D:\Data", and no prompt is shown.
                if (!object.Equals(Program.adminProgramSetting.DataLocation, textBoxManualPath.Text + @"\"))
                {

                    if (KryptonMessageBox.Show(this,
                                               Program.interfaceLang.ReadString(nameof(frmProgramOptions), "mastRestartProgram", "mastRestartProgram"),
                                               Text,
                                               MessageBoxButtons.YesNo,
                                               MessageBoxIcon.Asterisk,
                                               MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return false;
                    }
                    Program.adminProgramSetting.DataLocation = textBoxManualPath.Text;
                    Program.adminProgramSetting.Save();
                    mustRestart = true;
                    return true;
                }
                return false;
            }
            else
                return false;
        }

        /// <summary>
        /// After confirmation, closes the open protocol through ZamknijProtokol and restarts the
        /// application; if closing is refused, the handler stops there. The form is disabled and
        /// shows a wait cursor. DoEvents and a short pause let the UI repaint before
        /// Application.Restart ends this process. This handler deletes nothing itself.
        /// </summary>
        private void buttonClearProgramData_Click(object sender, EventArgs e)
        {
            if (KryptonMessageBox.Show(Program.mainForm, 
                          Program.interfaceLang.ReadString(Name, "ConfirmRestoreDataBase", "ConfirmRestoreDataBase"), 
                          Text, 
                          MessageBoxButtons.YesNo, 
                          MessageBoxIcon.Exclamation, 
                          MessageBoxDefaultButton.Button2) == 
                DialogResult.Yes)
            {
                if (!Program.mainForm.ZamknijProtokol())
                    return;
                Enabled = false;
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                Application.Restart();

            }
        }
        /// <summary>
        /// Factory reset: after confirmation and closing the open protocol, it releases the
        /// database, admin settings and logo image, empties the data folder and restarts. The
        /// no-access message is read first because Program.interfaceLang is set to null further
        /// down, before the catch block that shows the message.
        /// </summary>
        private void buttonRestoreFabricalSetting_Click(object sender, EventArgs e)
        {
            string noAccessMessage = Program.interfaceLang.ReadString(Name, "noSpecialAccount", "noSpecialAccount");
            if (KryptonMessageBox.Show(this, 
                          Program.interfaceLang.ReadString(Name, "ConfirmRestoreFabricalSetting", "ConfirmRestoreFabricalSetting"), 
                          Text, 
                          MessageBoxButtons.YesNo, 
                          MessageBoxIcon.Exclamation) == 
                DialogResult.Yes)
            {
                if (!Program.mainForm.ZamknijProtokol())
                    return;
                Enabled = false;
                Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // This folder is used when no database is loaded; otherwise
                // defaultSetting.GeneratePath replaces it.
                string saveDataDictionary = Application.CommonAppDataPath;


                // The database parts are disposed and Program.bazaDanych is set to null before the
                // folder is emptied. GeneratePath is called before the database object itself is
                // disposed.
                if (Program.bazaDanych != null)
                {
                    //zamknięcie bazy danych;
                    Program.bazaDanych.LegalActs.Dispose();
                    Program.bazaDanych.normsDatabase.Dispose();
                    saveDataDictionary = defaultSetting.GeneratePath();
                    Program.bazaDanych.Dispose();
                    Program.bazaDanych = null;
                }



                
                // After these lines the form can no longer read translated strings from
                // Program.interfaceLang.
                Program.adminProgramSetting.Dispose();
                Program.adminProgramSetting = null;

                Program.interfaceLang = null;

                if (pictureBoxLogo.Image != null)
                {
                    pictureBoxLogo.Image.Dispose();
                    pictureBoxLogo.Image = null;
                }
                // Forces collection of the objects just released before the deletion is attempted.
                GC.Collect();


                try
                {
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();

                    // Only the top level of the folder is walked. Every file except cef.log is
                    // deleted, and every subfolder is deleted recursively unless its name starts
                    // with "CefSharp_". For example, a folder named "CefSharp_cache" stays.
                    System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(saveDataDictionary);
                    foreach (System.IO.FileInfo fi in dirInfo.GetFiles())
                    {
                        if (fi.Name == "cef.log")
                            continue;
                        fi.Delete();
                    }

                    foreach (System.IO.DirectoryInfo dir in dirInfo.GetDirectories())
                    {
                        if (dir.Name.StartsWith("CefSharp_"))
                            continue;
                        dir.Delete(true);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure stops the deletion where it was, logs the message and shows the
                    // no-access text. The restart below still runs, so the folder can be left
                    // partly emptied.
                    Logger.WriteError("frmProgramOptions.buttonClearProgramData_Click:" + ex.Message, true);
                    KryptonMessageBox.Show(this, 
                                  noAccessMessage, 
                                  Text, 
                                  MessageBoxButtons.OK, 
                                  MessageBoxIcon.Asterisk);
                }

                GC.Collect();


                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                // The restart happens whether or not the deletion succeeded.
                Application.Restart();

            }
        }
        /// <summary>
        /// Changing the public or private data choice needs a restart. On Yes, the new choice is
        /// saved, the settings are disposed and the application restarts. On No, the radio is set
        /// back to the stored value while isSuspend is raised, so the resulting CheckedChanged does
        /// not prompt again. This handler fires both when this radio gets checked and when it loses
        /// the check to the private option.
        /// </summary>
        private void radioButtonPublicData_CheckedChanged(object sender, EventArgs e)
        {
            if (!isSuspend)
            {
                if (KryptonMessageBox.Show(this,
                                                   Program.interfaceLang.ReadString(nameof(frmProgramOptions), "mastRestartProgram", "mastRestartProgram"),
                                                   Text,
                                                   MessageBoxButtons.YesNo,
                                                   MessageBoxIcon.Asterisk,
                                                   MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Saves this button's own state at the time of the event, so true means public
                    // data.
                    Program.adminProgramSetting.publicDataUse = radioButtonPublicData.Checked;
                    Program.adminProgramSetting.Save();
                    Program.adminProgramSetting.Dispose();
                    System.Threading.Thread.Sleep(500);
                    Application.Restart();
                }
                else
                {
                    isSuspend = true;
                    radioButtonPublicData.Checked = Program.adminProgramSetting.publicDataUse;
                    isSuspend = false;
                }
            }
        }
        /// <summary>
        /// Opens the data folder through the shell. It reads Program.bazaDanych, which must be set.
        /// </summary>
        private void buttonOpenDataFile_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Program.bazaDanych.katalogDanychNoLang);
        }
        /// <summary>
        /// Selecting the manual path counts as a change only when the text names an existing
        /// folder. Clearing the selection always counts as a change.
        /// </summary>
        private void radioButtonManualPath_CheckedChanged(object sender, EventArgs e)
        {
            textBoxManualPath.Enabled = radioButtonManualPath.Checked;
            if (radioButtonManualPath.Checked)
            {
                if(Directory.Exists(textBoxManualPath.Text))
                    isModified();
            }
            else
            {
                isModified();
            }
        }

        /// <summary>
        /// On OK, the chosen folder goes into the text box and the page is marked as changed.
        /// mustRestart is set here, before SaveAdminTab runs.
        /// </summary>
        private void buttonSetManualPath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                string katalog = folderBrowserDialog.SelectedPath;
                if (!katalog.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    katalog += Path.DirectorySeparatorChar;

                textBoxManualPath.Text = folderBrowserDialog.SelectedPath;
                isModified();
                mustRestart = true;
            }
        }
        #endregion AdminTab

        #region InterfacePage
        /// <summary>
        /// The setter stores the flag and calls isModified, so the dialog's changed state follows
        /// any edit on this page. Loading writes the backing field directly to avoid that call.
        /// </summary>
        private bool InterfacePageModify
        {
            get { return _InterfacePageModify; }
            set 
            {
                _InterfacePageModify = value;
                isModified();
            }
        }

        /// <summary>
        /// Loads the interface options. Setting Checked here raises the CheckedChanged handlers,
        /// which set InterfacePageModify. Clearing _InterfacePageModify afterwards undoes that, so
        /// only later user edits count. When About reports the updater as not compatible, the
        /// auto-update box is disabled and its state is not loaded.
        /// </summary>
        private void LoadInterfaceTab()
        {
            tableLayoutPanel10.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);

            //Interfejs
            checkBoxBadaniaObiekuContextMenuKaskadowe.Checked     = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, false);

            About.About.ShowInfoIsEnable(About.About.Programs.HdpCore, out bool isToggleVisible, out bool updaterNotCompatible);
            if(updaterNotCompatible)
            {
                checkBoxAutoUpdate.Enabled = false;
            }
            else
            {
                checkBoxAutoUpdate.Checked = isToggleVisible;
            }
            checkBoxCompatibleWithMPI530.Checked                  = Program.bazaDanych.userProgramSetting.CompatibleWithMPI530;
            checkBoxCompatibleWithMPI540.Checked = Program.bazaDanych.userProgramSetting.CompatibleWithMPI540;

            _InterfacePageModify = false;

            // The MPI compatibility boxes are shown only when Program allows them. Their values
            // are still loaded, and saved by SaveInterfaceTab, while they are hidden.
            checkBoxCompatibleWithMPI530.Visible = Program.ShowMPI530;
            checkBoxCompatibleWithMPI540.Visible = Program.ShowMPI540;
        }

        /// <summary>
        /// Writes the page back only when something changed. The auto-update choice goes to About
        /// only if its box was enabled at load.
        /// </summary>
        private void SaveInterfaceTab()
        {
            if (InterfacePageModify)
            {
                Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, checkBoxBadaniaObiekuContextMenuKaskadowe.Checked);

                if(checkBoxAutoUpdate.Enabled)
                {
                    About.About.SetEnableShowInfo(About.About.Programs.HdpCore, checkBoxAutoUpdate.Checked);
                }
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 = checkBoxCompatibleWithMPI530.Checked;
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI540 = checkBoxCompatibleWithMPI540.Checked;
            }
        }

        private void checkBoxBadaniaObiekuContextMenuKaskadowe_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        private void checkBoxAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        private void checkBoxCompatibleWithMPI530_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        private void checkBoxCompatibleWithMPI540_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }
        #endregion InterfacePage
        #region stylePage
        /// <summary>
        /// Follows the same pattern as InterfacePageModify, for the print style page.
        /// </summary>
        private bool PrintStylePageModify
        {
            get { return _PrintStylePageModify; }
            set
            {
                _PrintStylePageModify = value;
                isModified();
            }
        }

        /// <summary>
        /// Loading the checkbox may raise checkBoxUseUserPaletteStyle_CheckedChanged, which enables
        /// the navigator and sets the flag. The backing field is then cleared, so only user edits
        /// count.
        /// </summary>
        private void LoadPrintStylePage()
        {
            tableLayoutPanelTableHeader.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            tableLayoutPageTitleRow.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            tableLayoutPaneltestRow.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            tableLayoutPanelHeaders.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);

            checkBoxUseUserPaletteStyle.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.UseUserPrintStyle, false);

            _PrintStylePageModify = false;
        }

        /// <summary>
        /// The style navigator and the reset button are editable only while the user style is
        /// switched on.
        /// </summary>
        private void checkBoxUseUserPaletteStyle_CheckedChanged(object sender, EventArgs e)
        {
            navigatorStyle.Enabled = buttonResetUserStyl.Enabled = checkBoxUseUserPaletteStyle.Checked;
            PrintStylePageModify = true;
        }

        private void buttonResetUserStyl_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Attaches (on = true) or detaches the change handlers of every check and colour button on
        /// all style pages, so any style edit sets PrintStylePageModify. Calls should alternate: +=
        /// adds a handler again each time, so attaching twice makes one edit fire the handler
        /// twice.
        /// </summary>
        private void AddStylEditDetect(bool on)
        {
            for (int i = 0; i < navigatorStyle.Pages.Count; i++)
            {
                for (int j = 0; j < navigatorStyle.Pages[i].Controls.Count; j++)
                {
                    ScanControls(navigatorStyle.Pages[i].Controls[j], on);
                }
            }
        }

        /// <summary>
        /// Recurses depth-first through child containers. A check or colour button is handled
        /// without looking at its own children. Other controls are descended into only if they have
        /// children.
        /// </summary>
        private void ScanControls(Control controlka, bool on)
        {
            for (int i = 0; i < controlka.Controls.Count; i++)
            {
                if (controlka.Controls[i] is KryptonCheckButton)
                {
                    if (on)
                    {
                        ((KryptonCheckButton)controlka.Controls[i]).CheckedChanged += stylModifing;
                    }
                    else
                    {
                        ((KryptonCheckButton)controlka.Controls[i]).CheckedChanged -= stylModifing;
                    }
                }
                else if (controlka.Controls[i] is KryptonColorButton)
                {
                    if (on)
                    {
                        ((KryptonColorButton)controlka.Controls[i]).SelectedColorChanged += frmProgramOptions_SelectedColorChanged;
                    }
                    else
                    {
                        ((KryptonColorButton)controlka.Controls[i]).SelectedColorChanged -= frmProgramOptions_SelectedColorChanged;
                    }
                }
                else if (controlka.Controls[i].Controls.Count > 0)
                {
                    ScanControls(controlka.Controls[i], on);
                }
            }
        }

        /// <summary>
        /// Both style handlers do nothing but mark the print style page as changed, which also
        /// calls isModified.
        /// </summary>
        private void frmProgramOptions_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            PrintStylePageModify = true;
        }

        private void stylModifing(object sender, EventArgs e)
        {
            PrintStylePageModify = true;
        }
        #endregion

        /// <summary>
        /// Disposes the designer components when called from Dispose(), then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
