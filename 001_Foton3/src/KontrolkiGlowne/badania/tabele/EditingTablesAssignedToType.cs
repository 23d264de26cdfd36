/*
 * Dialog for editing the tables assigned to a type. The constructor first parses the type's
 * current tables from a ';'-separated string, then fills the checked list with every
 * TableAndElements value whose name contains "TableF", pre-checking those already assigned. OK
 * behaves as in the create dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class EditingTablesAssignedToType : AssigningTablesToTypes
    {
        private DialogResult dialogResult;
        private List<TableAndElements> collectionOfSelectedTable;

        public DialogResult DialogResult { get { return dialogResult; } }

        public EditingTablesAssignedToType() : base() { }

        public EditingTablesAssignedToType(string selectedTablesForEditedType) : this()
        {
            // Must run before filling the list, since the override reads
            // collectionOfSelectedTable.
            PrepareCollectionSelectedTable(selectedTablesForEditedType);
            AddingAllTablesToDropDownList();
        }

        private void PrepareCollectionSelectedTable(string selectedTablesForEditedType)
        {
            collectionOfSelectedTable = new List<TableAndElements>();
            // Example: "[3];[7];" splits into "[3]", "[7]", "", trimmed to "3", "7"; the loop
            // below skips the last piece, so ids 3 and 7 are read and each id must be followed by
            // ';'. A non-numeric piece throws FormatException, and an undefined number becomes the
            // enum's default value.
            string[] separatedTables = KlasaPomocnicza.DeletingSelectedCharsFromTextString(';', selectedTablesForEditedType);

            for (int i = 0; i < separatedTables.Length - 1; i++)
            {
                int number = KlasaPomocnicza.ReturnType<int>(separatedTables[i]);
                collectionOfSelectedTable.Add(KlasaPomocnicza.ToEnum<TableAndElements>(number));
            }
        }

        protected override void AddingAllTablesToDropDownList()
        {
            try
            {
                scheduleOfAllTables = new List<TableAndElements>();

                // Values come in enum order; both branches add to the list box and
                // scheduleOfAllTables together, so item index i matches scheduleOfAllTables[i].
                foreach (TableAndElements typeValue in Enum.GetValues(typeof(TableAndElements)))
                {
                    if (typeValue.ToString().Contains("TableF"))
                    {
                        if (collectionOfSelectedTable.Contains(typeValue))
                        {
                            this.kryptonCheckedListBox1.Items.Add(Program.Lang.ReadString("TableAndElements", typeValue.ToString(), typeValue.ToString()));
                            // Checks the item just added, at the last index.
                            this.kryptonCheckedListBox1.SetItemChecked(this.kryptonCheckedListBox1.Items.Count - 1, true);
                            scheduleOfAllTables.Add(typeValue);
                        }
                        else
                        {
                            this.kryptonCheckedListBox1.Items.Add(Program.Lang.ReadString("TableAndElements", typeValue.ToString(), typeValue.ToString()));
                            scheduleOfAllTables.Add(typeValue);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }            
        }

        protected override void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (CheckingIfUserHasAssignedAtLeastOneTablesToType(ref this.kryptonCheckedListBox1))
            {
                AssigningSelectedTablesToTypeBeingCreated();
                this.dialogResult = DialogResult.OK;
                base.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DisplayingWarningWindow();
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditingTablesAssignedToType));
            this.SuspendLayout();
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton2.Values.Image")));
            this.kryptonButton2.Values.Text = "ESC";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton1.Values.Image")));
            this.kryptonButton1.Values.Text = "OK";
            // 
            // EditingTablesAssignedToType
            // 
            this.ClientSize = new System.Drawing.Size(439, 297);
            this.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.Name = "EditingTablesAssignedToType";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
