using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;

namespace Foton3
{
    partial class frmProgramOptions
    {
        private System.ComponentModel.IContainer components = null;

        private bool protocolNumberIsModify = false;
        private bool _useAutoSaveModify = false;
        private bool mustRestart = false;
        private bool isSuspend = true;
        private bool _InterfacePageModify = false;
        private bool _PrintStylePageModify = false;

        /// <summary>
        /// Okno opcji programu; OK zapisuje zmiany, Anuluj je porzuca. Zmiana katalogu danych
        /// kończy się ponownym uruchomieniem programu.
        /// </summary>
        public static void ShowOptions()
        {
            using (frmProgramOptions okno = new frmProgramOptions())
            {
                if (okno.ShowDialog(Program.mainForm) == DialogResult.OK && okno.mustRestart)
                    Application.Restart();
            }
        }

        public frmProgramOptions()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            Text = Program.interfaceLang.ReadString(Name, Name, Text);
        }

        private void frmProgramOptions_Load(object sender, EventArgs e)
        {
            isSuspend = true;
            userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;

            // Kolejność segmentów numeru wg zapisanej maski; segment, którego w masce nie ma, idzie na koniec.
            string maska = ustawienia.GetValue(userProgramSettingClass.settingElement.NumberProtocolMask, "%%%1%%% - %%%2%%% - %%%3%%%");
            Control[] grupy = { Group1, Group2, Group3 };
            Array.Sort(grupy, (a, b) => Pozycja(maska, a).CompareTo(Pozycja(maska, b)));
            for (int i = 0; i < grupy.Length; i++)
                NumberLayoutPanel.Controls.SetChildIndex(grupy[i], i);
            textBoxPrzedrostek.Text = ustawienia.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "RAP");
            numericNumber.Value = Math.Max(numericNumber.Minimum, Math.Min(numericNumber.Maximum, ustawienia.GetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 1)));

            int interwal = ustawienia.GetValue(userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            checkBoxUseAutoSave1.Checked = interwal != -1;
            numericUpDownAutoSaveInterval.Value = interwal > 0 ? Math.Min(interwal, (int)numericUpDownAutoSaveInterval.Maximum) : 5;
            numericUpDownAutoSaveInterval.Enabled = checkBoxUseAutoSave1.Checked;

            LoadAdminTab();
            LoadInterfaceTab();
            LoadPrintStylePage();
            navigatorStyle.Enabled = buttonResetUserStyl.Enabled = checkBoxUseUserPaletteStyle.Checked;
            pictureBoxLogo.Image = ustawienia.LoadLogo();
            AddStylEditDetect(true);

            GenerateExample();
            protocolNumberIsModify = _useAutoSaveModify = _InterfacePageModify = _PrintStylePageModify = mustRestart = false;
            isSuspend = false;
        }

        private static int Pozycja(string maska, Control grupa)
        {
            int indeks = maska.IndexOf("%%%" + grupa.Tag + "%%%", StringComparison.Ordinal);
            return indeks < 0 ? int.MaxValue : indeks;
        }

        /// <summary>
        /// Czy w oknie coś zmieniono (OK zapisuje tylko wtedy).
        /// </summary>
        private bool isModified()
        {
            return protocolNumberIsModify || _useAutoSaveModify || _InterfacePageModify || _PrintStylePageModify || mustRestart
                || radioButtonManualPath.Checked == Program.adminProgramSetting.DataLocationIsDefault;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            if (!isModified())
                return;
            userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;
            if (protocolNumberIsModify)
            {
                ustawienia.SetValue(userProgramSettingClass.settingElement.NumberProtocolMask, GetNumberStructure());
                ustawienia.SetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, textBoxPrzedrostek.Text);
                ustawienia.SetValue(userProgramSettingClass.settingElement.NumberNextProtocol, (int)numericNumber.Value);
            }
            if (_useAutoSaveModify)
                ustawienia.SetValue(userProgramSettingClass.settingElement.AutoSaveInterval, checkBoxUseAutoSave1.Checked ? (int)numericUpDownAutoSaveInterval.Value : -1);
            SaveAdminTab();
            SaveInterfaceTab();
            if (_PrintStylePageModify)
                ustawienia.SetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, checkBoxUseUserPaletteStyle.Checked);
        }

        private void frmProgramOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddStylEditDetect(false);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControlOptions = new TabControl();
            tabPageNumber = new TabPage();
            tabPageAdmin = new TabPage();
            tabPageInterface = new TabPage();
            tabPagePrintStyle = new TabPage();
            labelNumberLayout = new KryptonLabel();
            NumberLayoutPanel = new FlowLayoutPanel();
            Group1 = new KryptonGroupBox();
            Group2 = new KryptonGroupBox();
            Group3 = new KryptonGroupBox();
            buttonUp1 = new KryptonButton();
            buttonDown1 = new KryptonButton();
            buttonUp2 = new KryptonButton();
            buttonDown2 = new KryptonButton();
            buttonUp3 = new KryptonButton();
            buttonDown3 = new KryptonButton();
            labelPrzedrostek = new KryptonLabel();
            textBoxPrzedrostek = new KryptonTextBox();
            labelNumber = new KryptonLabel();
            numericNumber = new KryptonNumericUpDown();
            labelExampleTitle = new KryptonLabel();
            labelExample = new KryptonLabel();
            buttonDefaultStructure = new KryptonButton();
            checkBoxUseAutoSave1 = new KryptonCheckBox();
            numericUpDownAutoSaveInterval = new KryptonNumericUpDown();
            tableLayoutPanel2 = new TableLayoutPanel();
            panelPublicPrivate = new Panel();
            radioButtonPublicData = new RadioButton();
            radioButtonPrivateData = new RadioButton();
            panelManualPath = new Panel();
            radioButtonManualPath = new RadioButton();
            textBoxManualPath = new KryptonTextBox();
            buttonSetManualPath = new KryptonButton();
            buttonOpenDataFile = new KryptonButton();
            buttonClearProgramData = new KryptonButton();
            buttonRestoreFabricalSetting = new KryptonButton();
            folderBrowserDialog = new FolderBrowserDialog();
            tableLayoutPanel10 = new TableLayoutPanel();
            checkBoxBadaniaObiekuContextMenuKaskadowe = new KryptonCheckBox();
            checkBoxAutoUpdate = new KryptonCheckBox();
            checkBoxCompatibleWithMPI530 = new KryptonCheckBox();
            checkBoxCompatibleWithMPI540 = new KryptonCheckBox();
            pictureBoxLogo = new PictureBox();
            checkBoxUseUserPaletteStyle = new KryptonCheckBox();
            buttonResetUserStyl = new KryptonButton();
            navigatorStyle = new KryptonNavigator();
            pageTableHeader = new KryptonPage();
            pageTitleRow = new KryptonPage();
            pageTestRow = new KryptonPage();
            pageHeaders = new KryptonPage();
            tableLayoutPanelTableHeader = new TableLayoutPanel();
            tableLayoutPageTitleRow = new TableLayoutPanel();
            tableLayoutPaneltestRow = new TableLayoutPanel();
            tableLayoutPanelHeaders = new TableLayoutPanel();
            kryptonPanelButtons = new KryptonPanel();
            buttonOK = new KryptonButton();
            buttonCancel = new KryptonButton();
            SuspendLayout();
            // 
            // tabControlOptions
            // 
            tabControlOptions.Controls.Add(tabPageNumber);
            tabControlOptions.Controls.Add(tabPageAdmin);
            tabControlOptions.Controls.Add(tabPageInterface);
            tabControlOptions.Controls.Add(tabPagePrintStyle);
            tabControlOptions.Dock = DockStyle.Fill;
            tabControlOptions.Name = "tabControlOptions";
            // 
            // tabPageNumber
            // 
            tabPageNumber.Controls.Add(labelNumberLayout);
            tabPageNumber.Controls.Add(NumberLayoutPanel);
            tabPageNumber.Controls.Add(labelPrzedrostek);
            tabPageNumber.Controls.Add(textBoxPrzedrostek);
            tabPageNumber.Controls.Add(labelNumber);
            tabPageNumber.Controls.Add(numericNumber);
            tabPageNumber.Controls.Add(labelExampleTitle);
            tabPageNumber.Controls.Add(labelExample);
            tabPageNumber.Controls.Add(buttonDefaultStructure);
            tabPageNumber.Controls.Add(checkBoxUseAutoSave1);
            tabPageNumber.Controls.Add(numericUpDownAutoSaveInterval);
            tabPageNumber.Name = "tabPageNumber";
            tabPageNumber.Text = "tabPageNumber";
            // 
            // labelNumberLayout
            // 
            labelNumberLayout.Location = new Point(10, 10);
            labelNumberLayout.Name = "labelNumberLayout";
            labelNumberLayout.Size = new Size(500, 20);
            labelNumberLayout.Text = "labelNumberLayout";
            // 
            // NumberLayoutPanel
            // 
            NumberLayoutPanel.Controls.Add(Group1);
            NumberLayoutPanel.Controls.Add(Group2);
            NumberLayoutPanel.Controls.Add(Group3);
            NumberLayoutPanel.Location = new Point(10, 35);
            NumberLayoutPanel.Name = "NumberLayoutPanel";
            NumberLayoutPanel.Size = new Size(500, 75);
            NumberLayoutPanel.WrapContents = false;
            // 
            // Group1, Group2, Group3 (Tag = numer segmentu w masce)
            // 
            InitializeGroup(Group1, "Group1", "1", buttonUp1, "buttonUp1", buttonDown1, "buttonDown1");
            InitializeGroup(Group2, "Group2", "2", buttonUp2, "buttonUp2", buttonDown2, "buttonDown2");
            InitializeGroup(Group3, "Group3", "3", buttonUp3, "buttonUp3", buttonDown3, "buttonDown3");
            // 
            // labelPrzedrostek, textBoxPrzedrostek
            // 
            labelPrzedrostek.Location = new Point(10, 120);
            labelPrzedrostek.Name = "labelPrzedrostek";
            labelPrzedrostek.Size = new Size(200, 20);
            labelPrzedrostek.Text = "labelPrzedrostek";
            textBoxPrzedrostek.Location = new Point(220, 120);
            textBoxPrzedrostek.Name = "textBoxPrzedrostek";
            textBoxPrzedrostek.Size = new Size(150, 20);
            textBoxPrzedrostek.TextChanged += textBoxPrzedrostek_TextChanged;
            // 
            // labelNumber, numericNumber
            // 
            labelNumber.Location = new Point(10, 150);
            labelNumber.Name = "labelNumber";
            labelNumber.Size = new Size(200, 20);
            labelNumber.Text = "labelNumber";
            numericNumber.Location = new Point(220, 150);
            numericNumber.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            numericNumber.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            numericNumber.Name = "numericNumber";
            numericNumber.Size = new Size(150, 20);
            numericNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numericNumber.ValueChanged += numericNumber_ValueChanged;
            // 
            // labelExampleTitle, labelExample, buttonDefaultStructure
            // 
            labelExampleTitle.Location = new Point(10, 180);
            labelExampleTitle.Name = "labelExampleTitle";
            labelExampleTitle.Size = new Size(200, 20);
            labelExampleTitle.Text = "labelExampleTitle";
            labelExample.Location = new Point(220, 180);
            labelExample.Name = "labelExample";
            labelExample.Size = new Size(290, 20);
            buttonDefaultStructure.Location = new Point(10, 210);
            buttonDefaultStructure.Name = "buttonDefaultStructure";
            buttonDefaultStructure.Size = new Size(200, 28);
            buttonDefaultStructure.Text = "buttonDefaultStructure";
            buttonDefaultStructure.Click += buttonDefaultStructure_Click;
            // 
            // checkBoxUseAutoSave1, numericUpDownAutoSaveInterval (minuty)
            // 
            checkBoxUseAutoSave1.Location = new Point(10, 260);
            checkBoxUseAutoSave1.Name = "checkBoxUseAutoSave1";
            checkBoxUseAutoSave1.Size = new Size(200, 20);
            checkBoxUseAutoSave1.Text = "checkBoxUseAutoSave1";
            checkBoxUseAutoSave1.CheckedChanged += checkBoxUseAutoSave1_CheckedChanged;
            numericUpDownAutoSaveInterval.Location = new Point(220, 260);
            numericUpDownAutoSaveInterval.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            numericUpDownAutoSaveInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericUpDownAutoSaveInterval.Name = "numericUpDownAutoSaveInterval";
            numericUpDownAutoSaveInterval.Size = new Size(80, 20);
            numericUpDownAutoSaveInterval.Value = new decimal(new int[] { 5, 0, 0, 0 });
            numericUpDownAutoSaveInterval.ValueChanged += numericUpDownAutoSaveInterval_ValueChanged;
            // 
            // tabPageAdmin
            // 
            tabPageAdmin.Controls.Add(tableLayoutPanel2);
            tabPageAdmin.Name = "tabPageAdmin";
            tabPageAdmin.Text = "tabPageAdmin";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.Controls.Add(panelPublicPrivate, 0, 0);
            tableLayoutPanel2.Controls.Add(panelManualPath, 0, 1);
            tableLayoutPanel2.Controls.Add(buttonOpenDataFile, 0, 2);
            tableLayoutPanel2.Controls.Add(buttonClearProgramData, 0, 3);
            tableLayoutPanel2.Controls.Add(buttonRestoreFabricalSetting, 0, 4);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 5;
            // 
            // panelPublicPrivate: publiczne albo prywatne dane (osobna grupa przełączników)
            // 
            panelPublicPrivate.Controls.Add(radioButtonPublicData);
            panelPublicPrivate.Controls.Add(radioButtonPrivateData);
            panelPublicPrivate.Name = "panelPublicPrivate";
            panelPublicPrivate.Size = new Size(500, 50);
            radioButtonPublicData.Location = new Point(3, 3);
            radioButtonPublicData.Name = "radioButtonPublicData";
            radioButtonPublicData.Size = new Size(480, 20);
            radioButtonPublicData.Text = "radioButtonPublicData";
            radioButtonPublicData.CheckedChanged += radioButtonPublicData_CheckedChanged;
            radioButtonPrivateData.Location = new Point(3, 26);
            radioButtonPrivateData.Name = "radioButtonPrivateData";
            radioButtonPrivateData.Size = new Size(480, 20);
            radioButtonPrivateData.Text = "radioButtonPrivateData";
            // 
            // panelManualPath
            // 
            panelManualPath.Controls.Add(radioButtonManualPath);
            panelManualPath.Controls.Add(textBoxManualPath);
            panelManualPath.Controls.Add(buttonSetManualPath);
            panelManualPath.Name = "panelManualPath";
            panelManualPath.Size = new Size(500, 55);
            radioButtonManualPath.Location = new Point(3, 3);
            radioButtonManualPath.Name = "radioButtonManualPath";
            radioButtonManualPath.Size = new Size(480, 20);
            radioButtonManualPath.Text = "radioButtonManualPath";
            radioButtonManualPath.CheckedChanged += radioButtonManualPath_CheckedChanged;
            textBoxManualPath.Location = new Point(3, 27);
            textBoxManualPath.Name = "textBoxManualPath";
            textBoxManualPath.ReadOnly = true;
            textBoxManualPath.Size = new Size(440, 20);
            buttonSetManualPath.Location = new Point(448, 25);
            buttonSetManualPath.Name = "buttonSetManualPath";
            buttonSetManualPath.Size = new Size(40, 24);
            buttonSetManualPath.Text = "...";
            buttonSetManualPath.Click += buttonSetManualPath_Click;
            // 
            // buttonOpenDataFile, buttonClearProgramData, buttonRestoreFabricalSetting
            // 
            buttonOpenDataFile.Name = "buttonOpenDataFile";
            buttonOpenDataFile.Size = new Size(300, 28);
            buttonOpenDataFile.Text = "buttonOpenDataFile";
            buttonOpenDataFile.Click += buttonOpenDataFile_Click;
            buttonClearProgramData.Name = "buttonClearProgramData";
            buttonClearProgramData.Size = new Size(300, 28);
            buttonClearProgramData.Text = "buttonClearProgramData";
            buttonClearProgramData.Click += buttonClearProgramData_Click;
            buttonRestoreFabricalSetting.Name = "buttonRestoreFabricalSetting";
            buttonRestoreFabricalSetting.Size = new Size(300, 28);
            buttonRestoreFabricalSetting.Text = "buttonRestoreFabricalSetting";
            buttonRestoreFabricalSetting.Click += buttonRestoreFabricalSetting_Click;
            // 
            // tabPageInterface
            // 
            tabPageInterface.Controls.Add(tableLayoutPanel10);
            tabPageInterface.Name = "tabPageInterface";
            tabPageInterface.Text = "tabPageInterface";
            // 
            // tableLayoutPanel10
            // 
            tableLayoutPanel10.ColumnCount = 1;
            tableLayoutPanel10.Controls.Add(checkBoxBadaniaObiekuContextMenuKaskadowe, 0, 0);
            tableLayoutPanel10.Controls.Add(checkBoxAutoUpdate, 0, 1);
            tableLayoutPanel10.Controls.Add(checkBoxCompatibleWithMPI530, 0, 2);
            tableLayoutPanel10.Controls.Add(checkBoxCompatibleWithMPI540, 0, 3);
            tableLayoutPanel10.Controls.Add(pictureBoxLogo, 0, 4);
            tableLayoutPanel10.Dock = DockStyle.Fill;
            tableLayoutPanel10.Name = "tableLayoutPanel10";
            tableLayoutPanel10.RowCount = 5;
            checkBoxBadaniaObiekuContextMenuKaskadowe.Name = "checkBoxBadaniaObiekuContextMenuKaskadowe";
            checkBoxBadaniaObiekuContextMenuKaskadowe.Size = new Size(480, 20);
            checkBoxBadaniaObiekuContextMenuKaskadowe.Text = "checkBoxBadaniaObiekuContextMenuKaskadowe";
            checkBoxBadaniaObiekuContextMenuKaskadowe.CheckedChanged += checkBoxBadaniaObiekuContextMenuKaskadowe_CheckedChanged;
            checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            checkBoxAutoUpdate.Size = new Size(480, 20);
            checkBoxAutoUpdate.Text = "checkBoxAutoUpdate";
            checkBoxAutoUpdate.CheckedChanged += checkBoxAutoUpdate_CheckedChanged;
            checkBoxCompatibleWithMPI530.Name = "checkBoxCompatibleWithMPI530";
            checkBoxCompatibleWithMPI530.Size = new Size(480, 20);
            checkBoxCompatibleWithMPI530.Text = "checkBoxCompatibleWithMPI530";
            checkBoxCompatibleWithMPI530.CheckedChanged += checkBoxCompatibleWithMPI530_CheckedChanged;
            checkBoxCompatibleWithMPI540.Name = "checkBoxCompatibleWithMPI540";
            checkBoxCompatibleWithMPI540.Size = new Size(480, 20);
            checkBoxCompatibleWithMPI540.Text = "checkBoxCompatibleWithMPI540";
            checkBoxCompatibleWithMPI540.CheckedChanged += checkBoxCompatibleWithMPI540_CheckedChanged;
            pictureBoxLogo.Name = "pictureBoxLogo";
            pictureBoxLogo.Size = new Size(200, 100);
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // tabPagePrintStyle
            // 
            tabPagePrintStyle.Controls.Add(navigatorStyle);
            tabPagePrintStyle.Controls.Add(buttonResetUserStyl);
            tabPagePrintStyle.Controls.Add(checkBoxUseUserPaletteStyle);
            tabPagePrintStyle.Name = "tabPagePrintStyle";
            tabPagePrintStyle.Text = "tabPagePrintStyle";
            checkBoxUseUserPaletteStyle.Location = new Point(10, 10);
            checkBoxUseUserPaletteStyle.Name = "checkBoxUseUserPaletteStyle";
            checkBoxUseUserPaletteStyle.Size = new Size(300, 20);
            checkBoxUseUserPaletteStyle.Text = "checkBoxUseUserPaletteStyle";
            checkBoxUseUserPaletteStyle.CheckedChanged += checkBoxUseUserPaletteStyle_CheckedChanged;
            buttonResetUserStyl.Location = new Point(320, 6);
            buttonResetUserStyl.Name = "buttonResetUserStyl";
            buttonResetUserStyl.Size = new Size(190, 28);
            buttonResetUserStyl.Text = "buttonResetUserStyl";
            buttonResetUserStyl.Click += buttonResetUserStyl_Click;
            // 
            // navigatorStyle
            // 
            navigatorStyle.Location = new Point(10, 40);
            navigatorStyle.Name = "navigatorStyle";
            navigatorStyle.Size = new Size(500, 260);
            navigatorStyle.Pages.AddRange(new KryptonPage[] { pageTableHeader, pageTitleRow, pageTestRow, pageHeaders });
            InitializePage(pageTableHeader, "pageTableHeader", tableLayoutPanelTableHeader, "tableLayoutPanelTableHeader");
            InitializePage(pageTitleRow, "pageTitleRow", tableLayoutPageTitleRow, "tableLayoutPageTitleRow");
            InitializePage(pageTestRow, "pageTestRow", tableLayoutPaneltestRow, "tableLayoutPaneltestRow");
            InitializePage(pageHeaders, "pageHeaders", tableLayoutPanelHeaders, "tableLayoutPanelHeaders");
            // 
            // kryptonPanelButtons, buttonOK, buttonCancel
            // 
            kryptonPanelButtons.Controls.Add(buttonOK);
            kryptonPanelButtons.Controls.Add(buttonCancel);
            kryptonPanelButtons.Dock = DockStyle.Bottom;
            kryptonPanelButtons.Name = "kryptonPanelButtons";
            kryptonPanelButtons.Size = new Size(540, 40);
            buttonOK.Dock = DockStyle.Right;
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(100, 40);
            buttonOK.Text = "buttonOK";
            buttonOK.Click += buttonOK_Click;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Dock = DockStyle.Right;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(100, 40);
            buttonCancel.Text = "buttonCancel";
            // 
            // frmProgramOptions
            // 
            CancelButton = buttonCancel;
            ClientSize = new Size(540, 400);
            Controls.Add(tabControlOptions);
            Controls.Add(kryptonPanelButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmProgramOptions";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmProgramOptions";
            Load += frmProgramOptions_Load;
            FormClosed += frmProgramOptions_FormClosed;
            ResumeLayout(false);
        }

        private void InitializeGroup(KryptonGroupBox grupa, string nazwa, string segment, KryptonButton gora, string nazwaGora, KryptonButton dol, string nazwaDol)
        {
            grupa.Name = nazwa;
            grupa.Tag = segment;
            grupa.Size = new Size(150, 65);
            grupa.Values.Heading = nazwa;
            grupa.Panel.Controls.Add(gora);
            grupa.Panel.Controls.Add(dol);
            gora.Location = new Point(5, 5);
            gora.Name = nazwaGora;
            gora.Size = new Size(60, 25);
            gora.Text = "<";
            gora.Click += buttonUp_Click;
            dol.Location = new Point(75, 5);
            dol.Name = nazwaDol;
            dol.Size = new Size(60, 25);
            dol.Text = ">";
            dol.Click += buttonDown_Click;
        }

        private static void InitializePage(KryptonPage strona, string nazwa, TableLayoutPanel tabela, string nazwaTabeli)
        {
            strona.Controls.Add(tabela);
            strona.Name = nazwa;
            strona.Text = nazwa;
            tabela.Dock = DockStyle.Fill;
            tabela.Name = nazwaTabeli;
        }

        private TabControl tabControlOptions;
        private TabPage tabPageNumber;
        private TabPage tabPageAdmin;
        private TabPage tabPageInterface;
        private TabPage tabPagePrintStyle;
        private KryptonLabel labelNumberLayout;
        private FlowLayoutPanel NumberLayoutPanel;
        private KryptonGroupBox Group1;
        private KryptonGroupBox Group2;
        private KryptonGroupBox Group3;
        private KryptonButton buttonUp1;
        private KryptonButton buttonDown1;
        private KryptonButton buttonUp2;
        private KryptonButton buttonDown2;
        private KryptonButton buttonUp3;
        private KryptonButton buttonDown3;
        private KryptonLabel labelPrzedrostek;
        private KryptonTextBox textBoxPrzedrostek;
        private KryptonLabel labelNumber;
        private KryptonNumericUpDown numericNumber;
        private KryptonLabel labelExampleTitle;
        private KryptonLabel labelExample;
        private KryptonButton buttonDefaultStructure;
        private KryptonCheckBox checkBoxUseAutoSave1;
        private KryptonNumericUpDown numericUpDownAutoSaveInterval;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panelPublicPrivate;
        private RadioButton radioButtonPublicData;
        private RadioButton radioButtonPrivateData;
        private Panel panelManualPath;
        private RadioButton radioButtonManualPath;
        private KryptonTextBox textBoxManualPath;
        private KryptonButton buttonSetManualPath;
        private KryptonButton buttonOpenDataFile;
        private KryptonButton buttonClearProgramData;
        private KryptonButton buttonRestoreFabricalSetting;
        private FolderBrowserDialog folderBrowserDialog;
        private TableLayoutPanel tableLayoutPanel10;
        private KryptonCheckBox checkBoxBadaniaObiekuContextMenuKaskadowe;
        private KryptonCheckBox checkBoxAutoUpdate;
        private KryptonCheckBox checkBoxCompatibleWithMPI530;
        private KryptonCheckBox checkBoxCompatibleWithMPI540;
        private PictureBox pictureBoxLogo;
        private KryptonCheckBox checkBoxUseUserPaletteStyle;
        private KryptonButton buttonResetUserStyl;
        private KryptonNavigator navigatorStyle;
        private KryptonPage pageTableHeader;
        private KryptonPage pageTitleRow;
        private KryptonPage pageTestRow;
        private KryptonPage pageHeaders;
        private TableLayoutPanel tableLayoutPanelTableHeader;
        private TableLayoutPanel tableLayoutPageTitleRow;
        private TableLayoutPanel tableLayoutPaneltestRow;
        private TableLayoutPanel tableLayoutPanelHeaders;
        private KryptonPanel kryptonPanelButtons;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;
    }
}
