/*
 * Dialog for creating a type: the string constructor fills the checked list with all tables, and
 * OK closes it with result OK only when at least one table is checked, otherwise a warning is
 * shown.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class CreatingTypeWithTablesAssignedToIt : AssigningTablesToTypes
    {
        private DialogResult dialogResult;

        public DialogResult DialogResult { get { return dialogResult; } }
        
        public CreatingTypeWithTablesAssignedToIt() : base() { }

        /// <summary>
        /// The argument is not read; it only selects the constructor that fills the list.
        /// </summary>
        public CreatingTypeWithTablesAssignedToIt(string value): this()
        {
            
            AddingAllTablesToDropDownList();
        }

        protected override void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (CheckingIfUserHasAssignedAtLeastOneTablesToType(ref this.kryptonCheckedListBox1))
            {
                AssigningSelectedTablesToTypeBeingCreated();
                // The DialogResult property declared here hides the form's own, so both are set
                // for callers of either type.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatingTypeWithTablesAssignedToIt));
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
            // CreatingTypeWithTablesAssignedToIt
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(439, 297);
            this.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.Name = "CreatingTypeWithTablesAssignedToIt";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
