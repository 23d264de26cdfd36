/*
 * Dialog over a classPunktyPomiarowe store in two modes: edit mode shows the add and remove
 * buttons, and pick mode shows the count, start number, option check boxes and OK. Clicking a
 * point or a group sets metod to 1 or 2, which decides the count passed to the animation callback
 * and how OK builds the result; double-clicking a list runs that click and then OK. elementy holds
 * the selected group's elements and is shared by the element list, the animation and the result.
 * Lists reload after every change to the store and whenever the filter changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// Edycja bazy punktów pomiarowych i ich grup oraz wybór punktu lub grupy do tabeli protokołu
    /// </summary>
    public partial class frmPunktyPomiarowe : KryptonForm
    {
        /// <summary>
        /// Zaznacza w tabeli wiersze, które zostaną wypełnione (ilosc od bieżącego wiersza)
        /// </summary>
        public delegate void DelegatAnimacji(int ilosc, bool onlyEmpty);

        private classPunktyPomiarowe baza;
        private DelegatAnimacji animacja;
        private List<string> elementy = new List<string>();
        /// <summary>
        /// Starts at 1, so OK pressed before any list click returns a single point.
        /// </summary>
        private int metod = 1;
        /// <summary>
        /// Set only in buttonOK_Click; the caller reads it after the dialog returns OK.
        /// </summary>
        internal classPunktyPomiarowe.CallbackPunktyPomiarowe wynik;

        public frmPunktyPomiarowe(classPunktyPomiarowe _baza, classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr, DelegatAnimacji _animacja, bool edycja)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            baza = _baza;
            animacja = _animacja;
            // Items are the enum names in declaration order, so an index equals the enum value;
            // setting SelectedIndex raises SelectedIndexChanged, which loads the lists.
            comboBoxFiltr.Items.AddRange(Enum.GetNames(typeof(classPunktyPomiarowe.enumFiltryPunktowPomirowych)));
            comboBoxFiltr.SelectedIndex = (int)filtr;
            foreach (Control c in new Control[] { buttonDodajPunkt, buttonUsunPunkt, buttonDodajGrupe, buttonUsunGrupe, buttonDodajDoGrupy, buttonUsunZGrupy })
                c.Visible = edycja;
            foreach (Control c in new Control[] { numericIlosc, numericStart, checkBoxOnlyEmpty, checkBoxNewRow, buttonOK })
                c.Visible = !edycja;
            checkBoxNewRow.Checked = true;
        }

        private classPunktyPomiarowe.enumFiltryPunktowPomirowych Filtr
        {
            // Depends on the combo order matching the enum values, as set up in the constructor.
            get { return (classPunktyPomiarowe.enumFiltryPunktowPomirowych)comboBoxFiltr.SelectedIndex; }
        }

        private void WczytajListy()
        {
            listBoxPunkty.DataSource = baza.PunktyPomiarowe_GetPunkty(Filtr);
            listBoxPunkty.DisplayMember = "PUN_Name";
            listBoxPunkty.ValueMember = "PUNk_1_ID";
            listBoxGrupy.DataSource = baza.PunktyPomiarowe_GetGrupy(Filtr);
            listBoxGrupy.DisplayMember = "GRU_Name";
            listBoxGrupy.ValueMember = "GRUk_1_ID";
            WczytajElementy();
        }

        private void WczytajElementy()
        {
            // SelectedValue is a long only while a group row is selected; otherwise the element
            // list becomes empty.
            elementy = listBoxGrupy.SelectedValue is long ? baza.PunktyPomiarowe_GetElementyGrupy((long)listBoxGrupy.SelectedValue) : new List<string>();
            listBoxElementy.Items.Clear();
            listBoxElementy.Items.AddRange(elementy.ToArray());
        }

        internal void Zaznacz(string tekst)
        {
            textBoxNazwa.Text = tekst;
            // FindStringExact returns -1 for text not in the list, which clears the selection
            // while the text box keeps the text.
            listBoxPunkty.SelectedIndex = listBoxPunkty.FindStringExact(tekst);
        }

        private void Animuj()
        {
            if (animacja != null)
                animacja(metod == 2 ? elementy.Count : (int)numericIlosc.Value, checkBoxOnlyEmpty.Checked);
        }

        private void comboBoxFiltr_SelectedIndexChanged(object sender, EventArgs e)
        {
            WczytajListy();
        }

        private void listBoxPunkty_Click(object sender, EventArgs e)
        {
            metod = 1;
            if (listBoxPunkty.SelectedIndex > -1)
                textBoxNazwa.Text = listBoxPunkty.Text;
            Animuj();
        }

        private void listBoxGrupy_Click(object sender, EventArgs e)
        {
            metod = 2;
            WczytajElementy();
            Animuj();
        }

        private void Opcje_Changed(object sender, EventArgs e)
        {
            Animuj();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            wynik = new classPunktyPomiarowe.CallbackPunktyPomiarowe();
            wynik.metodSelect = metod;
            wynik.fillOnlyEmpty = checkBoxOnlyEmpty.Checked;
            wynik.addAsNewRow = checkBoxNewRow.Checked;
            if (metod == 2)
            {
                wynik.groupName = listBoxGrupy.Text;
                // Passes the same list object that elementy refers to; WczytajElementy later
                // assigns a new list rather than changing this one.
                wynik.groupElements = elementy;
                wynik.count = elementy.Count;
            }
            else
            {
                wynik.punktName = textBoxNazwa.Text;
                wynik.count = (int)numericIlosc.Value;
                wynik.numericStart = (int)numericStart.Value;
            }
            // An empty group gives a count of 0, so the dialog stays open; for a point the
            // quantity control's minimum is 1.
            if (wynik.count > 0)
                DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonDodajPunkt_Click(object sender, EventArgs e)
        {
            if (textBoxNazwa.Text.Length > 0)
                baza.PunktyPomiarowe_DodajPunkt(Filtr, textBoxNazwa.Text);
            // An empty name adds nothing, but the lists reload either way.
            WczytajListy();
        }

        private void buttonUsunPunkt_Click(object sender, EventArgs e)
        {
            if (listBoxPunkty.SelectedValue is long)
                baza.PunktyPomiarowe_UsunPunkt((long)listBoxPunkty.SelectedValue);
            WczytajListy();
        }

        private void buttonDodajGrupe_Click(object sender, EventArgs e)
        {
            if (textBoxNazwa.Text.Length > 0)
                baza.PunktyPomiarowe_DodajGrupe(Filtr, textBoxNazwa.Text, false);
            WczytajListy();
        }

        private void buttonUsunGrupe_Click(object sender, EventArgs e)
        {
            if (listBoxGrupy.SelectedValue is long)
                baza.PunktyPomiarowe_UsunGrupe((long)listBoxGrupy.SelectedValue);
            WczytajListy();
        }

        private void buttonDodajDoGrupy_Click(object sender, EventArgs e)
        {
            if (listBoxGrupy.SelectedValue is long && textBoxNazwa.Text.Length > 0)
                baza.PunktyPomiarowe_DodajElementDoGrupy((long)listBoxGrupy.SelectedValue, textBoxNazwa.Text);
            WczytajElementy();
        }

        private void buttonUsunZGrupy_Click(object sender, EventArgs e)
        {
            if (listBoxGrupy.SelectedValue is long && listBoxElementy.SelectedIndex > -1)
                baza.PunktyPomiarowe_UsunElementZGrupy((long)listBoxGrupy.SelectedValue, listBoxElementy.Text);
            WczytajElementy();
        }
    }
}
