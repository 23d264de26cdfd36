/*
 * Shows a modal dialog for adding or editing a schedule task. EdytujZadanie fills the controls
 * from its arguments and waits for the ribbon OK or Cancel handlers to close the dialog. On OK it
 * reads the controls back and passes them to the database's Harmonogram AddTask or EditTask.
 * AddNewTaskProtocolTest opens the dialog for a new task of type NewTestProtocol.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.BazaDanych.UniwersalData;

namespace Foton3.KontrolkiGlowne.Harmonogram
{
    /// <summary>
    /// Dodawanie i edycja zadania harmonogramu
    /// </summary>
    public partial class frmEditTask : KryptonForm
    {
        public frmEditTask()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            // Every TaskTyp except All is listed in enum order, so a list position and its enum
            // value differ by one, as EdytujZadanie assumes.
            foreach (HarmonogramBase.TaskTyp typ in Enum.GetValues(typeof(HarmonogramBase.TaskTyp)))
                if (typ != HarmonogramBase.TaskTyp.All)
                    comboBoxTyp.Items.Add(Program.interfaceLang.ReadString("frmHarmonogram", typ.ToString(), typ.ToString()));
        }

        /// <summary>
        /// Zadanie kolejnych pomiarów z protokołu lub obiektu drzewa
        /// </summary>
        public static bool AddNewTaskProtocolTest(Form owner, DateTime data, string firma, string obiekt, string description, string comments, string path)
        {
            return EdytujZadanie(owner, -1, HarmonogramBase.TaskTyp.NewTestProtocol, data, firma, obiekt, description, comments, path);
        }

        /// <summary>
        /// Pokazuje zadanie; id -1 - nowe zadanie. Zwraca true, gdy zapisano
        /// </summary>
        internal static bool EdytujZadanie(Form owner, long id, HarmonogramBase.TaskTyp typ, DateTime data, string user, string adres, string description, string comments, string path)
        {
            frmEditTask frm = new frmEditTask();
            // For example, a type with value 2 selects index 1; this mapping assumes the listed
            // values start at 1 and have no gaps.
            frm.comboBoxTyp.SelectedIndex = (int)typ - 1;
            frm.dateTimeData.Value = data;
            frm.textBoxUser.Text = user;
            frm.textBoxAdres.Text = adres;
            frm.textBoxDescription.Text = description;
            frm.textBoxComments.Text = comments;
            frm.textBoxPath.Text = path;
            bool ret = false;
            // Any result other than OK leaves ret false and saves nothing.
            if (frm.ShowDialog(owner) == DialogResult.OK)
            {
                typ = (HarmonogramBase.TaskTyp)(frm.comboBoxTyp.SelectedIndex + 1);
                // A negative id inserts a new task; otherwise the task with that id is updated.
                if (id < 0)
                    ret = Program.bazaDanych.Harmonogram.AddTask(typ, frm.dateTimeData.Value, frm.textBoxUser.Text, frm.textBoxAdres.Text, frm.textBoxDescription.Text, frm.textBoxComments.Text, frm.textBoxPath.Text);
                else
                    ret = Program.bazaDanych.Harmonogram.EditTask(id, typ, frm.dateTimeData.Value, frm.textBoxUser.Text, frm.textBoxAdres.Text, frm.textBoxDescription.Text, frm.textBoxComments.Text, frm.textBoxPath.Text);
            }
            // A form shown with ShowDialog is not disposed on close, so it is released here after
            // its values are read.
            frm.Dispose();
            return ret;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
