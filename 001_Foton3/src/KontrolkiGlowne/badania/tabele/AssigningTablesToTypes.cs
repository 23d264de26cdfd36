/*
 * A dialog shows a checked list of the TableAndElements enum values whose names contain "TableF",
 * and turns the user's checks into a string of enum integers. AddingAllTablesToDropDownList fills
 * the list box and the parallel scheduleOfAllTables list in the same order, so a checked index
 * maps straight back to its enum value. That is why it must run before
 * AssigningSelectedTablesToTypeBeingCreated, which builds a string such as "[3];[7];" read through
 * UserAssignedTabelsToCreateType. The OK button's Click handler has no body here, so a subclass
 * overriding it decides when the check, the warning and the assignment run.
 */
using Foton3.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa służy do reprezentacji formularza, w którym odbywa się przypisywanie tabel
    /// do tworzonego typu badań, gdy użytkownik tworzy własny typ, dla którego generowany jest formularz
    /// do archiwalnego opracowania danych.
    /// </summary>
    public class AssigningTablesToTypes : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Created in the constructor and shared by Balloon for both buttons, so each hover re-sets
        /// the text on this one instance.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// Obiekt słuzy do przechowywania informacji na temat zawartości tabeli TableAndElements, 
        /// Lista jest wykorzystywane do obsługi wysypadajacego spinnera, przechowuje cały rozkład tabel i ich elementów z enuma
        /// </summary>
        protected List<TableAndElements> scheduleOfAllTables;

        protected string formatWithCommauserAssignedTablesToCreateTypeFor;
        /// <summary>
        /// Holds the assigned-tables string; it is null until
        /// AssigningSelectedTablesToTypeBeingCreated runs, and the public property returns it as
        /// is.
        /// </summary>
        protected string userAssignedTabelsToCreateType;


        protected TableLayoutPanel tableLayoutPanel1;
        protected ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        protected ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox kryptonCheckedListBox1;
        protected ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        protected ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        protected ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        protected ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;

        public AssigningTablesToTypes()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which gives the label a placeholder text that this
            // localized text then replaces.
            kryptonLabel1.Text = Program.Lang.ReadString("AssigningTablesToTypes", "kryptonLabel1", "kryptonLabel1");
            toolTip = new System.Windows.Forms.ToolTip();
        }

        /// <summary>
        /// Właściwość służy do wyciągnięcia z formularza informacji na temat, tabel przypisanych przez użytkownika
        /// do tworzonego przez niego badania
        /// </summary>
        public string UserAssignedTabelsToCreateType
        {
            get
            {
                return userAssignedTabelsToCreateType;
            }
        }

        /// <summary>
        /// Metoda służy do dodania wszystkich tabel speł8niających warunki przypisania do listy rozwijanej 
        /// url: https://stackoverflow.com/questions/28871010/populate-a-combobox-with-an-enum-c-sharp
        /// </summary>
        protected virtual void AddingAllTablesToDropDownList()
        {
            try
            {
                // The list is replaced while list box items are only appended, so item i matches
                // scheduleOfAllTables[i] only when the box was empty before the call.
                scheduleOfAllTables = new List<TableAndElements>();

                foreach (TableAndElements table in Enum.GetValues(typeof(TableAndElements)))
                {
                    // One click toggles an item's check, with no separate select-then-check step.
                    kryptonCheckedListBox1.CheckOnClick = true;

                    // Only enum members whose name contains "TableF" are offered; the others never
                    // enter either list.
                    if (table.ToString().Contains("TableF"))
                    {
                        
                        // The shown text is localized by the enum name, and the enum value is
                        // added to the parallel list just after, keeping both lists on the same
                        // index.
                        kryptonCheckedListBox1.Items.Add(Program.Lang.ReadString("TableAndElements", table.ToString(), table.ToString()));

                        scheduleOfAllTables.Add(table);
                    }
                }

            }
            catch (Exception exc)
            {

                throw exc;
            }
        }
        /// <summary>
        /// Metoda służy do sprawdzenia czy w dropdownie przynajmniej 1 tabela została przypisana do typu
        /// </summary>
        /// <param name="checkListBox">obiekt zawierający listę do sprawdzenia</param>
        /// <returns>zwraca wartość true lub false gdy użytkownik nie wybrał kompletnie żadnej tabeli.</returns>
        protected bool CheckingIfUserHasAssignedAtLeastOneTablesToType(ref ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox checkListBox)
        {
            // Counts checked items, not selected ones; an item that is highlighted but unchecked
            // does not count.
            if (checkListBox.CheckedItems.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Metoda służy na uaktualnienie formatu zmiennych, aby można się było do nich dostać.
        /// </summary>
        protected virtual void AssigningSelectedTablesToTypeBeingCreated()
        {
            // This local builder shadows the field of the same name; the field is only assigned at
            // the end.
            StringBuilder userAssignedTabelsToCreateType = new StringBuilder();

            foreach (int selectedItem in kryptonCheckedListBox1.CheckedIndices)
            {
                // The list box index picks the enum value from the parallel list, which is then
                // converted to an int and turned into text.
                string nameOfSelectedTableGetEnumInt = KlasaPomocnicza.EnumTo<int>(scheduleOfAllTables[selectedItem]).ToString();

                //chcę otrzymać sam łańcuszek stąd te plusy 
                userAssignedTabelsToCreateType.Append("[" + nameOfSelectedTableGetEnumInt + "];");
            }

          // If nothing is checked, the field becomes an empty string rather than staying null.
          this.userAssignedTabelsToCreateType = userAssignedTabelsToCreateType.ToString();
        }

        /// <summary>
        /// Metod służy do ostrzegania użytkownika, że przypisuje za mało tabel w celu zbudowania typu badań.
        /// </summary>
        protected void DisplayingWarningWindow()
        {
            string message = Program.Lang.ReadString("AssigningTablesToTypes", "MessageForUserwarningAboutLackOfChoiceOneTable", "MessageForUserwarningAboutLackOfChoiceOneTable");
            string caption = Program.Lang.ReadString("AssigningTablesToTypes", "CaptionForUserwarningAboutLackOfChoiceOneTable", "CaptionForUserwarningAboutLackOfChoiceOneTable");

            MessageBoxButtons buttonsToDisplay = MessageBoxButtons.OK;

            // The modal box has only an OK button, so it shows a warning and returns no choice to
            // act on.
            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(message, caption, buttonsToDisplay, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Metoda reprezentuje przypisanie tabel użytkownika na cele userAssignedTabelsToCreateType
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void kryptonButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Metoda realizuje pokazanie dymku z informacjami na temat kontrolki,, na którą najedzie się w obrębie ChoiceOfTypeForm
        /// 1. ujednolica sender na string
        /// 2. przejrzenie eventu wygenreowanego w sender i stwierdzenie na podstawie stringa o jaką kontrolke chodzi
        /// 3. wypisanie dymka użytkownikowi na temat danej kontrolki
        /// </summary>
        /// <param name = "sender" >informacja wygenerowana przez event</param>
        /// <param name="e"></param>
        private void Balloon(object sender, EventArgs e)
        {
            toolTip.IsBalloon = false;
            toolTip.ShowAlways = true;
            //nazwa elementu, ndt nazwa własności, value to jego wartość
            string nameControl = sender.GetType().GetProperty("Name").GetValue(sender).ToString();

            // The control's Name is read by reflection, so the sender must have a public Name
            // property; names other than the two buttons are ignored.
            switch (nameControl)
            {
                case "kryptonButton1":
                    // The tooltip texts are read from the ChoiceOfType section, not this form's
                    // section.
                    toolTip.SetToolTip(kryptonButton1, Program.Lang.ReadString("ChoiceOfType", "kryptonButton4Balloon", "kryptonButton4Balloon"));
                    break;

                case "kryptonButton2":
                    toolTip.SetToolTip(kryptonButton2, Program.Lang.ReadString("ChoiceOfType", "kryptonButton3Balloon", "kryptonButton3Balloon"));
                    break;
            }
        }


        #region Form Designer

        /// <summary>
        /// Two 50% columns hold the label and the list across both columns, then a 50-pixel row
        /// with the cancel and OK buttons. The cancel button has DialogResult.Cancel and is the
        /// form's CancelButton, so it or Escape closes the dialog. The OK button sets no
        /// DialogResult, so the form stays open unless its Click handler closes it.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonCheckedListBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).BeginInit();
            kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel2)).BeginInit();
            kryptonPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(kryptonLabel1, 0, 0);
            tableLayoutPanel1.Controls.Add(kryptonCheckedListBox1, 0, 1);
            tableLayoutPanel1.Controls.Add(kryptonPanel1, 0, 2);
            tableLayoutPanel1.Controls.Add(kryptonPanel2, 1, 2);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(439, 294);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // kryptonLabel1
            // 
            tableLayoutPanel1.SetColumnSpan(kryptonLabel1, 2);
            kryptonLabel1.Dock = DockStyle.Fill;
            kryptonLabel1.Location = new System.Drawing.Point(3, 5);
            kryptonLabel1.Margin = new Padding(3, 5, 3, 5);
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Size = new System.Drawing.Size(433, 20);
            kryptonLabel1.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            kryptonLabel1.TabIndex = 0;
            kryptonLabel1.Tag = "kryptonLabel1";
            kryptonLabel1.Values.Text = "kryptonLabel1";
            // 
            // kryptonCheckedListBox1
            // 
            tableLayoutPanel1.SetColumnSpan(kryptonCheckedListBox1, 2);
            kryptonCheckedListBox1.Dock = DockStyle.Fill;
            kryptonCheckedListBox1.Location = new System.Drawing.Point(10, 40);
            kryptonCheckedListBox1.Margin = new Padding(10);
            kryptonCheckedListBox1.Name = "kryptonCheckedListBox1";
            kryptonCheckedListBox1.Size = new System.Drawing.Size(419, 194);
            kryptonCheckedListBox1.TabIndex = 1;
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(kryptonButton2);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new System.Drawing.Point(3, 247);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            kryptonPanel1.Size = new System.Drawing.Size(213, 44);
            kryptonPanel1.TabIndex = 2;
            // 
            // kryptonButton2
            // 
            kryptonButton2.AutoSize = true;
            kryptonButton2.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            kryptonButton2.DialogResult = DialogResult.Cancel;
            kryptonButton2.Location = new System.Drawing.Point(58, 3);
            kryptonButton2.Name = "kryptonButton2";
            kryptonButton2.Size = new System.Drawing.Size(96, 38);
            kryptonButton2.TabIndex = 1;
            kryptonButton2.Values.Image = Properties.Resources.close_orange_32;
            kryptonButton2.Values.Text = "";
            kryptonButton2.MouseHover += new EventHandler(Balloon);
            // 
            // kryptonPanel2
            // 
            kryptonPanel2.Controls.Add(kryptonButton1);
            kryptonPanel2.Dock = DockStyle.Fill;
            kryptonPanel2.Location = new System.Drawing.Point(222, 247);
            kryptonPanel2.Name = "kryptonPanel2";
            kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            kryptonPanel2.Size = new System.Drawing.Size(214, 44);
            kryptonPanel2.TabIndex = 3;
            // 
            // kryptonButton1
            // 
            kryptonButton1.AutoSize = true;
            kryptonButton1.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Custom1;
            kryptonButton1.Location = new System.Drawing.Point(56, 3);
            kryptonButton1.Name = "kryptonButton1";
            kryptonButton1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            kryptonButton1.Size = new System.Drawing.Size(90, 38);
            kryptonButton1.TabIndex = 0;
            kryptonButton1.Values.Image = Properties.Resources.ok_orange_32;
            kryptonButton1.Values.Text = "";
            kryptonButton1.Click += new EventHandler(kryptonButton1_Click);
            kryptonButton1.MouseHover += new EventHandler(Balloon);
            // 
            // AssigningTablesToTypes
            // 
            BackColor = System.Drawing.Color.White;
            CancelButton = kryptonButton2;
            ClientSize = new System.Drawing.Size(439, 297);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GridHeaderColumnList;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(455, 336);
            Name = "AssigningTablesToTypes";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel1)).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel2)).EndInit();
            kryptonPanel2.ResumeLayout(false);
            kryptonPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
