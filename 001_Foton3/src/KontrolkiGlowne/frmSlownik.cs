/*
 * Shows a modal picker over one stored dictionary, where the user can pick an entry, type free
 * text, and add, replace or delete entries. GetFromDictionary builds the form, loads the list and
 * returns the text box content on OK, or null otherwise. Selecting an item copies it into the text
 * box, and the text handler then sets the buttons by comparing the text with the selection. Each
 * edit writes to the database and reloads the list.
 */
using System;
using System.Windows.Forms;
using Foton3.Properties;

namespace Foton3.KontrolkiGlowne
{
    public partial class frmSlownik : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Member names are passed through ToString as the dictionary name, so renaming a member
        /// changes which stored dictionary is read.
        /// </summary>
        public enum dictionaryTyp
        {
            //słownik z bazy danych
            Orzeczenie,
            Pogoda,
            PrzyczynaPomiarow,
            OpisPrac,
            UwagiDoOrzeczenia,
            KontrolkaPomiarowaWykonano,
            Metryka2a,
            Metryka2b,
            Metryka2c,
            Metryka2d,
            Metryka2e,
        }
        
        private string _dictionaryName;
        public static string GetFromDictionary(frmSlownik.dictionaryTyp dictionaryName)
        {
            frmSlownik frm = new frmSlownik();

            frm.LoadDictionray(dictionaryName.ToString());
            string wynik = null;
            // The result is the text box content, so free text that was typed but never added is
            // returned as well.
            if (frm.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                wynik = frm.textBoks.Text;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
            return wynik;
        }

        public frmSlownik()
        {
            InitializeComponent();
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(
                ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonCustom1, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);

            if (Program.bazaDanych.userProgramSetting.GetBoolValue("frmSlownik.Maximize", false))
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
            }
        }

        private void LoadDictionray(string dictionaryName)
        {
            _dictionaryName = dictionaryName;
            listBoxItemsy.Items.Clear();
            listBoxItemsy.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(_dictionaryName));
            // After a reload, the entry that exactly matches the current text is selected again;
            // FindStringExact gives -1 when nothing matches, which clears the selection.
            if (!String.IsNullOrEmpty(textBoks.Text))
            {
                listBoxItemsy.SelectedIndex = listBoxItemsy.FindStringExact(textBoks.Text);
            }
        }

        private void textBoks_TextChanged(object sender, EventArgs e)
        {
            //właśnie wpisujemy czy też wybraliśmy element ze słownika?
            buttonAdd.Enabled = (textBoks.Text.Length > 0) && ((listBoxItemsy.SelectedIndex == -1) || ((listBoxItemsy.SelectedIndex != -1) && ((listBoxItemsy.SelectedItem.ToString()) != textBoks.Text)));
            // Picking Foo and editing the text to Fooo turns Add and Update on (the text differs
            // from the selection) and turns Delete off.
            buttonUpdate.Enabled = listBoxItemsy.SelectedIndex != -1;

            buttonDelete.Enabled = (listBoxItemsy.SelectedIndex != -1) && ((listBoxItemsy.SelectedItem.ToString()) == textBoks.Text);

        }

        private void listBoxItemsy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxItemsy.SelectedIndex != -1)
            {
                textBoks.Text = listBoxItemsy.SelectedItem.ToString();

                // Setting the text above has already run the text handler, and these lines
                // override its Update and Delete states.
                buttonUpdate.Enabled = false;
                buttonDelete.Enabled = true;
            }
            else
            {
                buttonUpdate.Enabled = false;
                buttonDelete.Enabled = false;
            }
            
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.DodajDoSlownika(_dictionaryName, textBoks.Text);
            LoadDictionray(_dictionaryName);
            buttonUpdate.Enabled = false;
            buttonAdd.Enabled = false;
        }

        private void frmSlownik_Load(object sender, EventArgs e)
        {
            textBoks.Focus();
            textBoks.Select();
        }

        private void buttonInfo_CheckedChanged(object sender, EventArgs e)
        {
            kryptonGroup1.Visible = buttonInfo.Checked;
        }

        private void frmSlownik_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are consumed by default and released only in the final else, so Escape, Enter
            // without Shift, Up and Down never reach the focused control.
            e.Handled = true;
            e.SuppressKeyPress = true;

            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                buttonCancel_Click(null, null);
            }
            else
            if (e.KeyCode == System.Windows.Forms.Keys.Return && (!e.Shift))
            {
                buttonOK_Click(null, null);
            }
            else
                if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                //kursor w górę
                if (listBoxItemsy.Items.Count > 1)
                {
                    // With no selection, -1 is not greater than 0, so Up wraps to the last item
                    // just as it does from the first.
                    if (listBoxItemsy.SelectedIndex > 0)
                    {
                        listBoxItemsy.SelectedIndex -= 1;
                    }
                    else
                    {
                        listBoxItemsy.SelectedIndex = listBoxItemsy.Items.Count - 1;
                    }
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                //kursor w dół
                if (listBoxItemsy.Items.Count > 1)
                {
                    // Down wraps from the last item back to 0; with no selection, -1 is below
                    // Count-1, so it moves to 0.
                    if (listBoxItemsy.SelectedIndex < (listBoxItemsy.Items.Count - 1))
                    {
                        listBoxItemsy.SelectedIndex += 1;
                    }
                    else
                    {
                        listBoxItemsy.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                e.Handled = false;
                e.SuppressKeyPress = false;
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // The old entry is deleted and the new one added inside one transaction, so a failure
            // rolls back to the old entry; the list reloads either way.
            Program.bazaDanych.slowniki.BeginTransaction();
            try
            {
                Program.bazaDanych.slowniki.UsunZeSlownika(_dictionaryName, listBoxItemsy.SelectedItem.ToString());
                Program.bazaDanych.slowniki.DodajDoSlownika(_dictionaryName, textBoks.Text); ;
                Program.bazaDanych.slowniki.CommitTransaction();
                
                buttonAdd.Enabled = false;
                buttonUpdate.Enabled = false;
            }
            catch
            {
                Program.bazaDanych.slowniki.RollBackTransaction();
            }
            LoadDictionray(_dictionaryName);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika(_dictionaryName, listBoxItemsy.SelectedItem.ToString());
            // Clearing the text runs the text handler; the buttons are then reset explicitly after
            // the reload.
            textBoks.Text = "";
            LoadDictionray(_dictionaryName);
            
            buttonAdd.Enabled = false;
            buttonDelete.Enabled = false;
            buttonUpdate.Enabled = false;
        }

        
        private void frmSlownik_Shown(object sender, EventArgs e)
        {
            // A double-click handler is attached to the inner list box, so a double click confirms
            // the dialog the same way OK does.
            Program.FixDisplay(this);
            //żeby dwoją myszą można było zatwierdzić
            listBoxItemsy.ListBox.DoubleClick += new EventHandler(listBoxItemsy_DoubleClick);
        }

        private void listBoxItemsy_DoubleClick(object sender, EventArgs e)
        {
            buttonOK_Click(null, null);
        }

        protected override void DestroyHandle()
        {
            // Stored as a bool string and read back by the constructor the next time the dialog
            // opens.
            Program.bazaDanych.userProgramSetting.SetValue("frmSlownik.Maximize", (this.WindowState == FormWindowState.Maximized).ToString());
            base.DestroyHandle();
        }
    }
}
