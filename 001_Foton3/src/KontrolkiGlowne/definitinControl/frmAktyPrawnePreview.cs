/*
 * Shows the legal acts list in a modal dialog and routes every button of the embedded
 * LegalActsUserControl to a static LegalActsDataHandler. ShowAktyPrawnePreview stores the handler
 * in a static field, sizes the form from the owner's screen and shows it. The constructor builds
 * the control and passes it this form three times, once for each notification interface the class
 * implements, so the caption, visibility and data methods below are reachable from the control.
 * Each button event has two subscribers: the data operation first, then the handler that flags the
 * protocol as modified. Restore operations reload the whole table, while add appends only the new
 * row.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych.LegalActs;
using LegalActsControl.EventArguments;
using LegalActsControl.Interface;
using LegalActsControl.UserControls;
using System;
using System.Data;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.definitinControl
{
    public partial class frmAktyPrawnePreview : KryptonForm, INotifyUserControlNames, INotifyLegalActsButtonsVisibility, INotifyWithDataFromDatabase
    {
        /// <summary>
        /// The handler is stored before the form is constructed and stays in the static field after
        /// the dialog closes, so every instance of this form works against whichever handler was
        /// passed last.
        /// </summary>
        public static void ShowAktyPrawnePreview(Form owner, LegalActsControl.Enums.LegalActsButtonsVisibility buttonVisibility, LegalActsDataHandler legalActsDataHandler, string headerText)
        {
            _legalActsDataHandler = legalActsDataHandler;

            using (var f = new frmAktyPrawnePreview(buttonVisibility))
            {
                f.Text = headerText;
                // Width keeps half of the owner screen's working area: for 1920 pixels, 1920 -
                // 1920/2 = 960.
                f.Width = System.Windows.Forms.Screen.FromControl(owner).WorkingArea.Width - System.Windows.Forms.Screen.FromControl(owner).WorkingArea.Width / 2;
                // Height keeps two thirds, with integer division: for 1040 pixels, 1040 - 1040/3 =
                // 1040 - 346 = 694.
                f.Height = System.Windows.Forms.Screen.FromControl(owner).WorkingArea.Height - System.Windows.Forms.Screen.FromControl(owner).WorkingArea.Height / 3;
                f.Top = 50;
                f.Left = 50;
                // ShowDialog blocks until the dialog closes, and the using block then disposes the
                // form.
                f.ShowDialog(owner);
            }
        }

        public frmAktyPrawnePreview(LegalActsControl.Enums.LegalActsButtonsVisibility buttonVisibility)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // Visiblity is assigned before the control is created, so the value is already set
            // when the control receives this form.
            this.Visiblity = buttonVisibility;
            LegalActsUserControl legalActsUserControl = new LegalActsUserControl(this, this, this);
            // Handlers run in subscription order, so the data operation runs before
            // AktyPrawneTest_isModified; if the first one throws, the modified flag is not set.
            legalActsUserControl.buttonAddClicked += AktyPrawneTest_buttonAddClicked;
            legalActsUserControl.buttonAddClicked += AktyPrawneTest_isModified;
            legalActsUserControl.buttonEditClicked += AktyPrawneTest_buttonEditClicked;
            legalActsUserControl.buttonEditClicked += AktyPrawneTest_isModified;
            legalActsUserControl.buttonDeleteClicked += AktyPrawneTest_buttonDeleteClicked;
            legalActsUserControl.buttonDeleteClicked += AktyPrawneTest_isModified;
            legalActsUserControl.buttonRestoreDefaultClicked += AktyPrawneTest_buttonRestoreDefaultClicked;
            legalActsUserControl.buttonRestoreDefaultClicked += AktyPrawneTest_isModified;
            legalActsUserControl.buttonSaveAsDefaultClicked += AktyPrawneTest_buttonSaveAsDefaultClicked;
            legalActsUserControl.buttonSaveAsDefaultClicked += AktyPrawneTest_isModified;
            legalActsUserControl.buttonRestoreFactoryClicked += AktyPrawneTest_buttonRestoreFactoryClicked;
            legalActsUserControl.buttonRestoreFactoryClicked += AktyPrawneTest_isModified;
            // The control is docked to fill kryptonPanel1 and brought to the front inside it.
            this.kryptonPanel1.Controls.Add(legalActsUserControl);
            legalActsUserControl.Dock = DockStyle.Fill;
            legalActsUserControl.BringToFront();
        }

        /// <summary>
        /// Shared by all instances and null until ShowAktyPrawnePreview runs; every handler below
        /// dereferences it.
        /// </summary>
        private static LegalActsDataHandler _legalActsDataHandler = default;

        public LegalActsControl.Enums.LegalActsButtonsVisibility Visiblity { get; set; }
        /// <summary>
        /// Fills the captions for the list control's buttons and grid column headers from the
        /// "frmLegalActsUserControl" section, adding or overwriting each key; the key is also
        /// passed as the last argument of ReadString.
        /// </summary>
        public void NotifyLegalActsUserControlTexts(System.Collections.Generic.Dictionary<string, string> userControlTexts)
        {
            userControlTexts["buttonAddText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "buttonAddText", "buttonAddText");
            userControlTexts["buttonEditText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "buttonEditText", "buttonEditText");
            userControlTexts["buttonDeleteText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "buttonDeleteText", "buttonDeleteText");
            userControlTexts["buttonRestoreDefaultText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "buttonRestoreDefaultText", "buttonRestoreDefaultText");
            userControlTexts["buttonSaveAsDefaultText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "buttonSaveAsDefaultText", "buttonSaveAsDefaultText");
            userControlTexts["buttonRestoreFactoryText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "buttonRestoreFactoryText", "buttonRestoreFactoryText");
            userControlTexts["dataGridViewLegalActsColumnContentHeaderText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "dataGridViewLegalActsColumnContentHeaderText", "dataGridViewLegalActsColumnContentHeaderText");
            userControlTexts["dataGridViewLegalActsColumnIsVisibleHeaderText"] = Program.interfaceLang.ReadString("frmLegalActsUserControl", "dataGridViewLegalActsColumnIsVisibleHeaderText", "dataGridViewLegalActsColumnIsVisibleHeaderText");
        }

        /// <summary>
        /// Same pattern for the data input dialog's texts, read from the "frmLegalActsDataInput"
        /// section.
        /// </summary>
        public void NotifyLegalActsDataInputTexts(System.Collections.Generic.Dictionary<string, string> dataInputTexts)
        {
            dataInputTexts["kryptonLabelContentText"] = Program.interfaceLang.ReadString("frmLegalActsDataInput", "kryptonLabelContentText", "kryptonLabelContentText");
            dataInputTexts["buttonCancelText"] = Program.interfaceLang.ReadString("frmLegalActsDataInput", "buttonCancelText", "buttonCancelText");
            dataInputTexts["buttonOkText"] = Program.interfaceLang.ReadString("frmLegalActsDataInput", "buttonOkText", "buttonOkText");
            dataInputTexts["buttonOkAsSaveText"] = Program.interfaceLang.ReadString("frmLegalActsDataInput", "buttonOkAsSaveText", "buttonOkAsSaveText");
            dataInputTexts["legalActsDataInputHeaderAsAddText"] = Program.interfaceLang.ReadString("frmLegalActsDataInput", "legalActsDataInputHeaderAsAddText", "legalActsDataInputHeaderAsAddText");
            dataInputTexts["legalActsDataInputHeaderAsEditText"] = Program.interfaceLang.ReadString("frmLegalActsDataInput", "legalActsDataInputHeaderAsEditText", "legalActsDataInputHeaderAsEditText");
            dataInputTexts["visibilityOnPrintoutCheckBoxText"] = Program.interfaceLang.ReadString("frmLegalActsDataInput", "visibilityOnPrintoutCheckBoxText", "visibilityOnPrintoutCheckBoxText");
        }

        /// <summary>
        /// Restoring replaces the stored list, so the grid is reloaded afterwards.
        /// </summary>
        private void AktyPrawneTest_buttonRestoreDefaultClicked(object sender, System.EventArgs e)
        {
            _legalActsDataHandler.RestoreDefaultLegalActs();
            RefreshLegalActsUserControl(sender);
        }
        private void AktyPrawneTest_buttonRestoreFactoryClicked(object sender, System.EventArgs e)
        {
            _legalActsDataHandler.RestoreFactoryLegalActs();
            RefreshLegalActsUserControl(sender);
        }
        /// <summary>
        /// The sender is the LegalActsUserControl that raised the event; the full table is read
        /// again through GetDataFromDatabase and handed back to it.
        /// </summary>
        private void RefreshLegalActsUserControl(object sender)
        {
            var ctl = sender as LegalActsUserControl;
            DataTable dataTable = GetDataFromDatabase();
            ctl.AssignDataFromDatabaseToDataTable(dataTable);
        }

        /// <summary>
        /// Only persists the current list as the default; the grid is not reloaded.
        /// </summary>
        private void AktyPrawneTest_buttonSaveAsDefaultClicked(object sender, System.EventArgs e)
        {
            _legalActsDataHandler.SaveAsDefaultLegalActs();
        }
        /// <summary>
        /// Also serves as the control's data source through INotifyWithDataFromDatabase.
        /// </summary>
        public DataTable GetDataFromDatabase()
        {
            return _legalActsDataHandler.GetLegalActs();
        }
        /// <summary>
        /// Delete and edit pass the id from the event arguments, and neither reloads the grid here.
        /// </summary>
        private void AktyPrawneTest_buttonDeleteClicked(object sender, LegalActsEventArgs e)
        {
            _legalActsDataHandler.DeleteLegalAct(e.Id);
        }
        private void AktyPrawneTest_buttonEditClicked(object sender, LegalActsEventArgs e)
        {
            _legalActsDataHandler.EditLegalAct(e.Id, e.Content, e.IsReadOnly, e.IsVisible);
        }
        /// <summary>
        /// An id of 0 is treated as a failed insert, so no row is added. For any other id, the row
        /// is appended to the grid with the new id and the values from the event.
        /// </summary>
        private void AktyPrawneTest_buttonAddClicked(object sender, LegalActsEventArgs e)
        {
            int id = _legalActsDataHandler.AddLegalAct(e.Content, e.IsReadOnly, e.IsVisible);

            if (id != 0)
            {
                //aktualizacja danychset LegalActs w sender UC
                (sender as LegalActsUserControl).AddDataRowToDataGridView(id, e.Content, e.IsReadOnly, e.IsVisible);
            }
        }

        /// <summary>
        /// Subscribed to all six button events, including save-as-default; it does nothing when no
        /// protocol is loaded.
        /// </summary>
        void AktyPrawneTest_isModified(object sender, EventArgs e)
        {
            if (Program.protokol != null)
            {
                Program.protokol.isModified = true;
            }
        }
    }
}
