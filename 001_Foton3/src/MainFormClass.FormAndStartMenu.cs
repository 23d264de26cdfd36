/*
 * Handles the main form's lifecycle events, its file-menu and start-menu commands and its
 * status-strip helpers, mostly by forwarding to the open table form (formaZTabela), the open
 * protocol (Program.protokol) or other ribbon handlers. Many commands first check that
 * formaZTabela or Program.protokol is non-null and do nothing otherwise. When the form is first
 * shown, it reads the start arguments and may open a protocol; if none is opened, it shows the
 * start control, then begins a version check. Ribbon buttons are looked up by walking the Krypton
 * ribbon tree and matching Tag strings. Auto-save has two stages: a timer tick arms an
 * Application.Idle handler, and that handler saves the protocol if it was modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

using System.Diagnostics;
using System.IO;
using System.Media;



using static Foton3.DastawcyDanych.bazaDanychClass;
using Foton3.DastawcyDanych.BazaDanych;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;
using Foton3.KontrolkiGlowne.navigationBar;
using Foton3.KontrolkiGlowne.badania.tabele;


using Reader5;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using About;

namespace Foton3
{
    public partial class MainFormClass : KryptonForm
    {
        #region Zdarzenia kontrolek
        #region File menu

        /// <summary>
        /// Like the other table commands in this region, this returns silently when no table form
        /// is open and otherwise forwards to formaZTabela.
        /// </summary>
        public void doubleToEnd_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;
            formaZTabela.DoubleRow(1, true, true, false);
        }

        private void autoFillButton_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;
            formaZTabela.AutoFill();
        }
        private void buttonRemark_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;
            formaZTabela.Uwagi();
        }

        private void buttonTableConfig_Click(object sender, EventArgs e)
        {
        }

        private void autoSymbolFillButton_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;
            formaZTabela.AutoSymbolRename();
        }

        /// <summary>
        /// The preference is saved before the null check, so the choice persists even when no table
        /// is open.
        /// </summary>
        private void buttonRowInfo_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.showInfoRowEnable = buttonRowInfo.Checked;

            if (formaZTabela == null)
                return;
            // Only a click on a ribbon group button changes the table's column info. A call with
            // another sender updates the stored setting only.
            if (sender is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
                formaZTabela.ColumnRowInfoEnable(buttonRowInfo.Checked);
        }

        #endregion
        #region Events

        /// <summary>
        /// ZamknijProtokol decides whether the application may close. If it returns false, e.Cancel
        /// keeps the form and the open protocol alive.
        /// </summary>
        private void MainFormClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ZamknijProtokol())
                e.Cancel = true;
        }

        /// <summary>
        /// The order matters here. The title is built first. Then any protocol named in the start
        /// arguments is opened, and the start control is shown only if none was opened.
        /// </summary>
        private void MainFormClass_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            UpdateTitle();
            if (!AnaliseAndRunStartTask())
                ShowStartControlChild();

            // The version check gets UpdateWindowShow as its callback, so a detected update can
            // open the update window and possibly close this form.
            About.About.CheckExistsNewWersion(About.About.Programs.Foton3, Application.ProductVersion, Program.interfaceLang.WczytajJezyk(), new About.About.DelegateCallbackDetectNewVerision(this.UpdateWindowShow));
        }

        private void MainFormClass_Load(object sender, EventArgs e)
        {
            // The form background is taken from the global Krypton palette so that it matches the
            // current theme.
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            groupMPI530.Visible = Program.ShowMPI530;
        }

        /// <summary>
        /// Only a bare Ctrl is matched, because Modifiers must equal Keys.Control exactly.
        /// Ctrl+Shift+Z therefore falls through untouched.
        /// </summary>
        private void MainFormClass_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.Z)
                {
                    if (Program.protokol != null)
                        buttonUndo_Click(buttonUndo, new EventArgs());
                    // The keystroke is suppressed even when no protocol is open, so Ctrl+Z never
                    // reaches the focused control.
                    e.SuppressKeyPress = true;
                    return;
                }
                if (e.KeyCode == Keys.V)
                {
                    // Ctrl+V sets both SuppressKeyPress and Handled, so the focused control does
                    // not also paste the clipboard.
                    if (Program.protokol != null)
                        buttonPast_Click(buttonPast, new EventArgs());
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    return;
                }
            }
        }
        #endregion

        #endregion

        private void NavigationBarUndoRefresch()
        {
            if (navigator != null)
                navigator.ReloadAfterUndo();
        }

        //kontrolki pomocnicze forma
        #region controls functions
        private void ShowNavigationBar()
        {
            // The navigation bar is created lazily and only once. Later calls just reapply the
            // collapsed state from the saved treeViewShow setting.
            if (navigator == null)
            {
                navigator = new navigationControlClass();
                navigator.Dock = DockStyle.Fill;
                navigator.ShowPage();
                obszarRoboczy.Panel1.Controls.Add(navigator);
                buttonShowTableNavigationBar.Checked = Program.bazaDanych.userProgramSetting.treeViewShow;
            }
            obszarRoboczy.Panel1Collapsed = !Program.bazaDanych.userProgramSetting.treeViewShow;

        }
        private void DisposeNavigationBar()
        {
            // The field is set to null after disposing, so the next ShowNavigationBar call builds
            // a fresh control.
            if (navigator != null)
            {
                navigator.Dispose();
                navigator = null;
            }

        }

        #endregion

        private void buttonProgramOptions_Click(object sender, EventArgs e)
        {
            frmProgramOptions.ShowOptions();
            // Auto-save is re-armed only while a protocol is open, so a changed interval takes
            // effect at once. With nothing open, the timer is left alone.
            if (Program.protokol != null)
                InitialiseAutoSave();
        }
        
        /// <summary>
        /// Builds the window title from a localized template by replacing the placeholders %1% to
        /// %4%. When protocolName is empty, %4% becomes an empty string. Otherwise it becomes a
        /// localized prefix followed by the name.
        /// </summary>
        public void UpdateTitle(string protocolName = "")
        {
            if (Program.Lang == null)
                return;

            // UpdateTitle locks on the form instance. Application_Idle is marked
            // MethodImplOptions.Synchronized and locks on the same instance, so these two never
            // run at the same time.
            lock (this)
            {
                string title = "";
                try
                {
                    title = Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor").Replace("%1%", Application.ProductName);
                    title = title.Replace("%2%", Application.ProductVersion);
                    // In demo mode, %3% becomes the literal "DEMO !!!". Otherwise it becomes the
                    // company name read from the registration data.
                    if (Registration2.IsDemo)
                        title = title.Replace("%3%", "DEMO !!!");
                    else
                        title = title.Replace("%3%", Registration2.getData(reg.reg.registrationKey.companyName));
                    title = title.Replace("%4%", string.IsNullOrEmpty(protocolName) ? "" : Program.Lang.ReadString("Other", "actuallOpenProtocol_WindowTitle", "actuallOpenProtocol_WindowTitle") + protocolName);
                    // Text is assigned only after every replacement succeeds. If an exception
                    // occurs, it is logged and the previous title stays.
                    Text = title;
                }
                catch (Exception E)
                {
                    Logger.LogError("UpdateTitle: " + E.Message);
                }
            }
        }

        #region StartMenu

        public void startMenuRegistration_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // After the registration form closes, the registration state is checked again. The
            // title is then rebuilt, so a newly entered key changes the %3% part at once.
            Registration2.ShowRegistrationForm();
            Registration2.CheckRegistration();

            // The open protocol's file name is passed without its folder and extension, for
            // example "report" for ...\report.xml.
            UpdateTitle(Program.protokol == null ? "" : Path.GetFileNameWithoutExtension(Program.protokol.FileName));
            this.Cursor = Cursors.Default;
        }

        private void startMenuImportData_Click(object sender, EventArgs e)
        {
            // This handler differs from startMenuOpen_Click only in that it sets this flag before
            // calling OtworzProtokol(null).
            btnStartMenuImportData = true;
            OtworzProtokol(null);
        }

        public void UpdateWindowShow()
        {
            // If the update form reports true, the main form is closed. That close still goes
            // through FormClosing, so ZamknijProtokol can cancel it.
            if (About.About.RunFrmUpdate(Program.bazaDanych.userProgramSetting.interfaceLang, About.About.Programs.Foton3, Application.ProductVersion))
                Close();
        }

        private void startMenuUpdate_Click(object sender, EventArgs e)
        {
            UpdateWindowShow();
        }

        public void RunHelp()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The help page address ends with the current culture name, for example "pl-PL",
                // and is opened by the shell's default handler.
                System.Diagnostics.Process.Start("https://help.vendor.example/Home/Help?ShortName=Foton3&culture=" + System.Globalization.CultureInfo.CurrentCulture.Name);
            }
            catch { }
            Cursor = Cursors.Default;
        }

        private void startMenuHelp_Click(object sender, EventArgs e)
        {
            RunHelp();
        }

        private void startMenuAboutWelcome_Click(object sender, EventArgs e)
        {
            Foton3.KontrolkiGlowne.FirstStart.frmFirstStart f = new Foton3.KontrolkiGlowne.FirstStart.frmFirstStart();
            if (f.ShowDialog() == DialogResult.Cancel)
                return;
            f.Dispose();
        }

        private void startMenuAbout_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The full registration info is gathered first and then shown in the About window
            // together with the interface language and version.
            string info = Registration2.GetFullInfo();
            About.About.RunFrmAbout(Program.interfaceLang.WczytajJezyk(), About.About.Programs.Foton3, Application.ProductVersion, info);
            Cursor = Cursors.Default;
        }

        #region plik
        private void startMenuNew_Click(object sender, EventArgs e)
        {
            CreateNew(null);
        }

        private void startMenuOpen_Click(object sender, EventArgs e)
        {
            OtworzProtokol(null);
        }

        private void startMenuSave_Click(object sender, EventArgs e)
        {
            // The start-menu save commands reuse the ribbon button handlers, so saving behaves the
            // same from either menu.
            buttonSave_Click(buttonSave, new EventArgs());
        }

        private void startMenuSaveAs_Click(object sender, EventArgs e)
        {
            buttonSaveAs_Click(buttonSaveAs, new EventArgs());
        }

        private void startMenuPrint_Click(object sender, EventArgs e)
        {
            // Both print entries do the same thing, calling buttonPrint_Click only when a protocol
            // is open.
            if (Program.protokol != null)
                buttonPrint_Click(buttonPrint, new EventArgs());
        }

        private void startMenuPrint_PreviewProtocol_Click(object sender, EventArgs e)
        {
            if (Program.protokol != null)
                buttonPrint_Click(buttonPrint, new EventArgs());
        }



        private void kryptonRibbon_AppButtonMenuOpening(object sender, CancelEventArgs e)
        {
            // The recent-documents list is rebuilt every time the menu opens. Clearing it first
            // keeps entries from being duplicated on each opening.
            kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Clear();
            List<ostatnioOtwartyPlik> tempDanePliku = Program.bazaDanych.ListaOstatnioOtwartychGet;
            for (int i = 0; i < tempDanePliku.Count; i++)
            {
                var temp = new KryptonRibbonRecentDoc();

                temp.Text = tempDanePliku[i].path;
                // The path goes in Tag because recentDocument_Click reads it from there to open
                // the file.
                temp.Tag = tempDanePliku[i].path;
                temp.Click += new EventHandler(recentDocument_Click);

                kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Add(temp);
            }

            // Save, Save As, Print and Close are enabled only while a protocol is open. These
            // states are recomputed on every menu opening.
            startMenuSave.Enabled = (Program.protokol != null);
            startMenuSaveAs.Enabled = (Program.protokol != null);
            startMenuPrint.Enabled = (Program.protokol != null);
            startMenuPrint.SplitSubMenu = (Program.protokol != null);
            startMenuCloseProtocol.Enabled = (Program.protokol != null);
        }

        #endregion


        private void startMenuHarmonogram_Click(object sender, EventArgs e)
        {
            buttonHarmonogram_Click(buttonHarmonogram, new EventArgs());
        }

        private void buttonCloseApplication_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void startMenuCloseProtocol_Click(object sender, EventArgs e)
        {
            // The close handler is called with a null sender and null event arguments, so it must
            // not depend on either.
            if (Program.protokol != null)
                buttonCloseProtocol_Click(null, null);
        }


        #endregion
        #region RecentDocument

        private void recentDocument_Click(object sender, EventArgs e)
        {
            // An entry whose file no longer exists is ignored silently, and the list itself is not
            // changed here.
            if (sender is KryptonRibbonRecentDoc)
                if (File.Exists(((KryptonRibbonRecentDoc)sender).Tag.ToString()))
                    Program.mainForm.OtworzProtokol(((KryptonRibbonRecentDoc)sender).Tag.ToString());

        }

        #endregion

        #region Ribbons
        /// <summary>
        /// Finds a ribbon button by its Tag string and sets Enabled on it. buttonDelete is checked
        /// first, then every tab, group and item. Only buttons inside KryptonRibbonGroupTriple or
        /// KryptonRibbonGroupLines containers are searched. The first match is changed and the
        /// method returns. If nothing matches, it does nothing.
        /// </summary>
        public void SetEnableState(string controlName, bool enable)
        {
            // buttonDelete is matched directly by its Tag before the ribbon walk starts.
            if (controlName == buttonDelete.Tag.ToString())
            {
                buttonDelete.Enabled = enable;
                return;
            }
            for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
                for (int ii = 0; ii < kryptonRibbon.RibbonTabs[i].Groups.Count; ii++)
                    for (int iii = 0; iii < kryptonRibbon.RibbonTabs[i].Groups[ii].Items.Count; iii++)
                    {
                        if (kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)
                        {
                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple temp =
                                (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii];

                            // Items that are not group buttons, or buttons whose Tag is null, are
                            // skipped, so only tagged buttons can be addressed by name.
                            for (int iiii = 0; iiii < temp.Items.Count; iiii++)
                                if (temp.Items[iiii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
                                    if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag != null)
                                        if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag.ToString() == controlName)
                                        {
                                            ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]).Enabled = enable;
                                            return;
                                        }
                        }
                        else if (kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)
                        {
                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines temp =
                                (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii];

                            for (int iiii = 0; iiii < temp.Items.Count; iiii++)
                                if (temp.Items[iiii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
                                    if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag != null)
                                        if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag.ToString() == controlName)
                                        {
                                            ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]).Enabled = enable;
                                            return;
                                        }
                        }
                    }
        }

        /// <summary>
        /// Uses the same Tag-based walk as SetEnableState but sets Checked, and has no buttonDelete
        /// special case. If no button matches, the call does nothing.
        /// </summary>
        public void SetCheckedState(string controlName, bool enable)
        {
            for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
                for (int ii = 0; ii < kryptonRibbon.RibbonTabs[i].Groups.Count; ii++)
                    for (int iii = 0; iii < kryptonRibbon.RibbonTabs[i].Groups[ii].Items.Count; iii++)
                    {
                        if (kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)
                        {
                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple temp =
                                (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple)kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii];

                            for (int iiii = 0; iiii < temp.Items.Count; iiii++)
                                if (temp.Items[iiii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
                                    if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag != null)
                                        if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag.ToString() == controlName)
                                        {
                                            ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]).Checked = enable;
                                            return;
                                        }
                        }
                        else if (kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)
                        {
                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines temp =
                                (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines)kryptonRibbon.RibbonTabs[i].Groups[ii].Items[iii];

                            for (int iiii = 0; iiii < temp.Items.Count; iiii++)
                                if (temp.Items[iiii] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)
                                    if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag != null)
                                        if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem)(
                                            (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]))
                                            .Tag.ToString() == controlName)
                                        {
                                            ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)temp.Items[iiii]).Checked = enable;
                                            return;
                                        }
                        }
                    }
        }

        #endregion

        #region Harmonogram

        public void UpdateHarmonogramNotification()
        {
            // The private overload below is passed as the callback, so the schedule check reports
            // its result straight to the status strip.
            Program.bazaDanych.Harmonogram.RuncheckNotification(new HarmonogramBase.DelegateCallbackNotification(UpdateHarmonogramNotification));
        }


        /// <summary>
        /// When both offTime and inTime are zero, a neutral message is shown in the palette's
        /// normal label color. Any other pair turns the status text red and opens a popup.
        /// </summary>
        private void UpdateHarmonogramNotification(long offTime, long inTime)
        {
            if (offTime == 0 && inTime == 0)
            {
                toolStripHarmonogramState.Text = Program.interfaceLang.ReadString(Name, "HarmonogramNotification1", "HarmonogramNotification1");
                toolStripHarmonogramState.ForeColor = Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
            }
            else
            {
                // In the localized template, %1% receives offTime and %2% receives inTime. For
                // example, offTime 3 and inTime 5 give "3" and "5" at those places.
                toolStripHarmonogramState.ToolTipText = Program.interfaceLang.ReadString(Name, "HarmonogramNotification2", "HarmonogramNotification2").
                    Replace("%1%", offTime.ToString()).Replace("%2%", inTime.ToString());
                // The status-strip text is the tooltip with each "\n-" replaced by a space, so the
                // multi-line tooltip fits on one line.
                toolStripHarmonogramState.Text = toolStripHarmonogramState.ToolTipText.Replace("\n-", " ");
                toolStripHarmonogramState.ForeColor = Color.Red;

                toolStripHarmonogramState.AutoToolTip = true;

                // A new popup form is created on every non-zero notification, owned by this form,
                // and stored in tip, replacing the previous reference.
                tip = new Foton3.KontrolkiGlowne.kontrolki.frmHarmonogramNotification();
                tip.Title = Program.interfaceLang.ReadString(Name, "HarmonogramNotificationTitle", "HarmonogramNotificationTitle");
                tip.InfoText = Program.interfaceLang.ReadString(Name, "HarmonogramNotification2", "HarmonogramNotification2");
                tip.SetTexst(offTime, inTime);
                tip.Show(this);
            }
        }

        #endregion

        private void statusStrip_Resize(object sender, EventArgs e)
        {

        }

        private void toolStripHarmonogramState_Click(object sender, EventArgs e)
        {
            buttonHarmonogram_Click(sender, e);
        }

        /// <summary>
        /// Value is reset to 0 before the new Maximum is applied. Refresh repaints the strip
        /// immediately, so the text appears even if the caller keeps the UI thread busy.
        /// </summary>
        public void ShowProgresBar(string text, int maxValue)
        {
            statusLabel.Text = text;
            statusPogressBar.Value = 0;
            statusPogressBar.Maximum = maxValue;
            statusPogressBar.Visible = true;
            statusLabel.Visible = true;
            statusStrip.Refresh();
        }

        public void ShowStatusBarText(string text)
        {
            statusLabel.Text = text;
            statusLabel.Visible = true;
            statusStrip.Refresh();
        }

        /// <summary>
        /// Values above Maximum are clamped, so with Maximum 100 a value of 130 shows 100. Values
        /// below the minimum are passed through unchanged.
        /// </summary>
        public void SetProgresBar(int value)
        {
            if (statusPogressBar.Maximum < value)
                value = statusPogressBar.Maximum;

            statusPogressBar.Value = value;
        }

        /// <summary>
        /// This hides both the label and the bar, so it also clears text set only through
        /// ShowStatusBarText.
        /// </summary>
        public void HideProgresBar()
        {
            statusLabel.Visible = false;
            statusPogressBar.Visible = false;
        }

        /// <summary>
        /// Scans the start arguments for the first "/o:" entry that names an existing file, opens
        /// that file and returns true. For /o:"data\p1.xml", the quotes are trimmed and the
        /// relative path is resolved against the current working directory.
        /// </summary>
        private bool AnaliseAndRunStartTask()
        {

            if (startArguments.Length != 0)
            {
                for (int i = 0; i < startArguments.Length; i++)
                {
                    if (startArguments[i].StartsWith("/o:"))
                    {
                        string temp = System.IO.Path.GetFullPath(startArguments[i].Substring(3).Trim(new char[] { '"' }));
                        if (File.Exists(temp))
                        {
                            OtworzProtokol(temp);
                            // startArguments is set to null on both return paths, so the arguments
                            // are consumed by the first call.
                            startArguments = null;
                            return true;
                        }
                    }
                }
            }
            startArguments = null;
            return false;
        }

        #region AutoSave

        private void InitialiseAutoSave()
        {
            // The interval is stored in minutes. The fallback of -1, returned when the setting is
            // absent, turns auto-save off.
            int svInterval = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            if (svInterval == -1)
            {
                timer1.Enabled = false;
                return;
            }
            // Minutes are converted to milliseconds, so for example 5 gives 5 * 60 * 1000 =
            // 300000.
            timer1.Interval = svInterval * 60 * 1000;
            timer1.Enabled = true;
        }

        private void OffAutoSave()
        {
            timer1.Enabled = false;
            // This also removes an Idle handler that a tick armed but that has not run yet, so no
            // save runs after auto-save is switched off.
            Application.Idle -= new EventHandler(Application_Idle);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // If a tick arrives with no protocol open, the timer stops itself. Only
            // InitialiseAutoSave starts it again.
            if (Program.protokol == null)
            {
                timer1.Enabled = false;
                return;
            }
            // The tick does not save directly. It waits for Application.Idle, so the save runs
            // once the message queue is empty rather than in the middle of user input.
            Application.Idle += new EventHandler(Application_Idle);
        }

        #region FormSaveing

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        void Application_Idle(object sender, EventArgs e)
        {
            // The handler unsubscribes first, so each tick produces at most one save attempt.
            Application.Idle -= new EventHandler(Application_Idle);
            // A null protocol or an unmodified one skips the save entirely.
            if (Program.protokol?.isModified ?? false)
            {
                this.Cursor = Cursors.WaitCursor;
                ShowStatusBarText(Program.interfaceLang.ReadString(Name, "AutoSave", "AutoSave"));
                // Layout is suspended on every open form during the save and resumed afterwards,
                // in the same index order.
                for (int i = 0; i < Application.OpenForms.Count; i++)
                    Application.OpenForms[i].SuspendLayout();
                Program.protokol.Save();
                for (int i = 0; i < Application.OpenForms.Count; i++)
                    Application.OpenForms[i].ResumeLayout();
                // HideProgresBar hides the "AutoSave" text that ShowStatusBarText displayed above.
                HideProgresBar();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion




        #endregion







        /// <summary>
        /// The user picks a meter model in a dialog, and the choice selects the export routine.
        /// MPI502 is sent through SendStructureToMPI540PV. Cancelling, or choosing any other model,
        /// does nothing.
        /// </summary>
        private void buttonSendStructureToMPI530_Click(object sender, EventArgs e)
        {
            var form = new Foton3.KontrolkiGlowne.frmSelectMeterToExport();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                switch (form.MeterModel)
                {
                    case ReaderSettings.MeterModel.MPI530:
                        sendStructureToMPI530();
                        break;
                    case ReaderSettings.MeterModel.MPI540:
                        sendStructureToMPI540();
                        break;
                    case ReaderSettings.MeterModel.MPI502:
                        SendStructureToMPI540PV();
                        break;
                }
            }

        }
    }
}
