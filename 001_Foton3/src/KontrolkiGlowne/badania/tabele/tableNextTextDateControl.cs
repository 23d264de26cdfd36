/*
 * Lets the user set the next test date for a protocol table. A check box enables a text box
 * holding one date or a range written as "start - end"; it is filled by typing, by the 1, 3 and 5
 * year presets, by the drop-down calendar or by the tree button. setOwner reads the stored value
 * from Program.protokol.ustawienia, keyed by the owner's table ID and protocol type, and Save
 * writes it back under the same key. Every text change marks the control modified and saves at
 * once. _owner must be set, through the owner constructor or setOwner, before Save or the tree
 * button runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;


namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Kontrolka zawierajaca date badania
    /// </summary>
    public partial class tableNextTextDateControl : UserControl
    {
        /// <summary>
        /// Informacja, czy kontrolka jest tworzona w designerze
        /// </summary>
        private bool designTime;

        /// <summary>
        /// Nazwa kontroli na potrzeby plików językowych
        /// </summary>
        private string controlClassName = "tableNextTextDateControl";

        /// <summary>
        /// Referencja do okna, w którym znajduje sie kontrolka
        /// </summary>
        private parentTableForm _owner;

        /// <summary>
        /// Informacja czy w kontrolce nieau cos zmienilo, 
        /// dzieki temu nie ma sensu zapisywać wcześniej zapisanej informacji
        /// </summary>
        private bool isModified;

        /// <summary>
        /// Informacja czy w kontrolce nieau cos zmienilo, 
        /// dzieki temu nie ma sensu zapisywać wcześniej zapisanej informacji
        /// </summary>
        public bool IsModified
        {
            get
            {
                return isModified;
            }
        }

        /// <summary>
        /// Data następnego badania
        /// </summary>
        public string nextTestDate 
        {
            get
            {
                // Unchecked gives null, so "no date" differs from the text, which may still be
                // empty while checked.
                if (this.labelNextTestDate.Checked)
                {
                    return this.textBoxNextTestDate.Text;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Czyta wpisana wartość daty następnego badania i zapisuje ją w ustawieniach protokołu
        /// </summary>
        public void Save()
        {
            // Nothing is written unless a change was recorded; the unchecked state stores null,
            // which setOwner later reads back as no date through IsNullOrEmpty.
            if (IsModified)
            {
                if (labelNextTestDate.Checked)
                {
                    Program.protokol.ustawienia.SetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu, textBoxNextTestDate.Text);
                }
                else
                {
                    Program.protokol.ustawienia.SetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu, null);
                }
            }
        }

        public tableNextTextDateControl()
        {
            InitializeComponent();

            // DesignMode is not yet valid inside a constructor, so LicenseManager is used;
            // language files and menu texts load only at run time because they go through
            // Program's static state.
            designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (!designTime)
            {
                Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, Name);
                LoadTextContextMenuNextData();
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="owner"></param>
        public tableNextTextDateControl(parentTableForm owner):this()
        {
            this._owner = owner;
            if (!designTime)
            {
                LoadTextContextMenuNextData();
            }
        }



        public void setOwner(parentTableForm owner)
        {
            this._owner = owner;
            if (!designTime)
            {
                LoadTextContextMenuNextData();

                // An empty or missing stored value unchecks and clears the box; otherwise the box
                // is checked and filled. Setting Checked and Text fires CheckedChanged and
                // TextChanged, and TextChanged sets isModified and saves.
                string nextTestDate = Program.protokol.ustawienia.GetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu);
                if (string.IsNullOrEmpty(nextTestDate))
                {
                    this.labelNextTestDate.Checked = false;
                    textBoxNextTestDate.Text = null;
                    textBoxNextTestDate.Enabled = false;
                }
                else
                {
                    this.labelNextTestDate.Checked = true;
                    this.textBoxNextTestDate.Text = nextTestDate;
                }

                // Reset last, after the handlers fired by the assignments above have set it, so a
                // freshly loaded value does not count as a change.
                this.isModified = false;
            }
        }

        private void tableNextTextDateControl_Load(object sender, EventArgs e)
        {
            if (!designTime)
            {
                // PreferredSize goes through the GetPreferredSize override below.
                this.Size = this.PreferredSize;

                // The control and its layout panel take the ControlClient background of the
                // Krypton global palette; the BackColorChanged handler passes the new colour on to
                // the check box.
                this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                this.tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            }
        }

        private void LoadTextContextMenuNextData()
        {
            this.buttonAcceptKalendar1.Text = Program.interfaceLang.ReadString(controlClassName, "buttonAcceptKalendar", "buttonAcceptKalendar");
            // The %1% placeholder in the heading is replaced with the measurement date string.
            this.nextDateHeaderFor.Text = Program.interfaceLang.ReadString(controlClassName, "nextDateHeaderFor", "nextDateHeaderFor").Replace("%1%", Program.protokol.mainInformationData.DataPomiarow);
            this.nextTextOn1Year.Text = Program.interfaceLang.ReadString(controlClassName, "nextTextOn1Year", "nextTextOn1Year");
            this.nextTextOn3Year.Text = Program.interfaceLang.ReadString(controlClassName, "nextTextOn3Year", "nextTextOn3Year");
            this.nextTextOn5Year.Text = Program.interfaceLang.ReadString(controlClassName, "nextTextOn5Year", "nextTextOn5Year");

            this.skip1Year.Text = Program.interfaceLang.ReadString(controlClassName, "skip1Year", "skip1Year"); ;
            this.back1Year.Text = Program.interfaceLang.ReadString(controlClassName, "back1Year", "back1Year"); ;
            this.navigation.Text = Program.interfaceLang.ReadString(controlClassName, "navigation", "navigation"); ;
        }

        private void nextTestDateAsParent_Click(object sender, EventArgs e)
        {
            // Fills the box with the date the object tree gives for this table's ID, then shows a
            // localized tooltip over the button for 1000 ms.
            textBoxNextTestDate.Text = Program.protokol.ObiectTree.GetNextDataTestFromTree(_owner.protocolTable.TREk_1_ID);
            System.Windows.Forms.ToolTip _ToolTip = new ToolTip();
            _ToolTip.Show(Program.interfaceLang.ReadString(controlClassName, "toolTipAdd", "toolTipAdd"), buttonAddToHarmonogram, 1000);
        }

        private void nextTextOn1Year_Click(object sender, EventArgs e)
        {
            // The base date is the last part of DataPomiarow after splitting on " - ": "2020-03-01
            // - 2020-03-05" gives 2020-03-05, shown as 2021-03-05 in the current culture's short
            // date format. The Opening handler enables this item only when that part parses.
            DateTime dt = DateTime.Now;
            string[] dataB = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (dataB.Length > 0)
            {
                DateTime.TryParse(dataB[dataB.Length - 1], out dt);
            }
            textBoxNextTestDate.Text = dt.AddYears(1).ToShortDateString();
            this.kryptonContextMenu1.Close(ToolStripDropDownCloseReason.ItemClicked);
            this.kryptonContextMenu1.Close();
        }

        /// <summary>
        /// Same as the 1 year preset, adding 3 years to the last measurement date.
        /// </summary>
        private void nextTextOn3Year_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            string[] dataB = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (dataB.Length > 0)
            {
                DateTime.TryParse(dataB[dataB.Length - 1], out dt);
            }
            textBoxNextTestDate.Text = dt.AddYears(3).ToShortDateString();
            this.kryptonContextMenu1.Close(ToolStripDropDownCloseReason.ItemClicked);
            this.kryptonContextMenu1.Close();
        }

        /// <summary>
        /// Same as the 1 year preset, adding 5 years to the last measurement date.
        /// </summary>
        private void nextTextOn5Year_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            string[] dataB = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (dataB.Length > 0)
            {
                DateTime.TryParse(dataB[dataB.Length - 1], out dt);
            }
            textBoxNextTestDate.Text = dt.AddYears(5).ToShortDateString();
            this.kryptonContextMenu1.Close(ToolStripDropDownCloseReason.ItemClicked);
            this.kryptonContextMenu1.Close();
        }

        private void buttonAcceptKalendar1_Click(object sender, EventArgs e)
        {
            // One selected day gives a single date; a range gives "start - end", the separator the
            // Opening handler splits on, so the calendar reopens on the same range.
            string dt = kalendarz1.SelectionStart.ToShortDateString();
            if(kalendarz1.SelectionStart != kalendarz1.SelectionEnd)
            {
                dt = dt + " - " + kalendarz1.SelectionEnd.ToShortDateString();
            }
            textBoxNextTestDate.Text = dt;
            this.kryptonContextMenu1.Close();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // When the base layout reports zero height, the taller of the check box and text box
            // preferred heights is used; for example 20 and 25 give 25.
            Size size = base.GetPreferredSize(proposedSize);
            if (size.Height == 0)
            {
                size.Height = labelNextTestDate.PreferredSize.Height;
                if (size.Height < textBoxNextTestDate.PreferredSize.Height)
                {
                    size.Height = textBoxNextTestDate.PreferredSize.Height;
                }
            }
            return size;
        }

        private void labelNextTestDate_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables typing and the tree button. Unchecking always counts as a change,
            // so Save stores null; checking counts only when there is text to save.
            this.textBoxNextTestDate.Enabled = labelNextTestDate.Checked;
            this.buttonAddToHarmonogram.Enabled = labelNextTestDate.Checked;
            if (!labelNextTestDate.Checked)
            {
                isModified = true;
            }
            else
            {
                if (!string.IsNullOrEmpty(this.textBoxNextTestDate.Text))
                {
                    isModified = true;
                }
            }
        }

        private void tableNextTextDateControl_BackColorChanged(object sender, EventArgs e)
        {
            this.labelNextTestDate.BackColor = this.BackColor;
        }

        private void kryptonContextMenu1_Opening(object sender, CancelEventArgs e)
        {
            // The presets are enabled only when the last part of DataPomiarow parses as a date,
            // the same base the preset handlers add years to.
            DateTime datadbk;
            string[] dataB = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (dataB.Length > 0 && DateTime.TryParse(dataB[dataB.Length - 1], out datadbk))
            {
                nextTextOn1Year.Enabled = true;
                nextTextOn3Year.Enabled = true;
                nextTextOn5Year.Enabled = true;
            }
            else
            {
                nextTextOn1Year.Enabled = false;
                nextTextOn3Year.Enabled = false;
                nextTextOn5Year.Enabled = false;
            }

            // The calendar opens on the current text: the first part sets SelectionStart, or today
            // if it does not parse, and a second part sets SelectionEnd. An empty box splits into
            // one empty string, so the start becomes today.
            string [] datakal = textBoxNextTestDate.Text.Replace(" - ", "\n").Split('\n');
            if (datakal.Length > 0)
            {
                if (DateTime.TryParse(datakal[0], out datadbk))
                {
                    this.kalendarz1.SelectionStart = datadbk;
                }
                else
                {
                    this.kalendarz1.SelectionStart = DateTime.Now;
                }
            }

            if(datakal.Length == 2)
            {
                if (DateTime.TryParse(datakal[1], out datadbk))
                {
                    this.kalendarz1.SelectionEnd = datadbk;
                }
                else
                {
                    this.kalendarz1.SelectionEnd = DateTime.Now;
                }
            }
        }

        private void textBoxNextTestDate_TextChanged(object sender, EventArgs e)
        {
            // Every edit is saved at once, including text set by the menu items, the tree button
            // and setOwner; Save writes the text only while the box is checked.
            isModified = true;
            Save();
        }

        private void skip1Year_Click(object sender, EventArgs e)
        {
            // Moves the calendar one year forward from the selection start and collapses any range
            // to that single day; the item is not AutoClose, so the menu stays open.
            DateTime dta;
            dta = new DateTime();
            dta = kalendarz1.SelectionStart;
            dta = dta.AddYears(1);
            kalendarz1.SelectionStart = dta;
            kalendarz1.SelectionEnd = dta;
            back1Year.Text = dta.ToString();
            back1Year.Text = Program.interfaceLang.ReadString(controlClassName, "back1Year", "back1Year");
        }

        private void KryptonContextMenuItems_Closing(object sender, CancelEventArgs e)
        {
            // Cancels every Closing event raised by the menu, which keeps it open while the
            // navigation items and the calendar are used.
            e.Cancel = true;
        }

        private void back1Year_Click(object sender, EventArgs e)
        {
            // Mirror of skip1Year: moves the selection start one year back and collapses the range
            // to that day.
            DateTime dta;
            dta = new DateTime();
            dta = kalendarz1.SelectionStart;
            dta = dta.AddYears(-1);
            kalendarz1.SelectionStart = dta;
            kalendarz1.SelectionEnd = dta;
            skip1Year.Text = dta.ToString();
            skip1Year.Text = Program.interfaceLang.ReadString(controlClassName, "skip1Year", "skip1Year");
        }
    }
}
