/*
 * Shows a modal dialog for a table's title row, prefilled with the given title and symbol, and
 * turns what the user typed into a column-value dictionary. The keys are the table's title-text
 * and symbol column names. On OK the dictionary starts as a copy of the default parameters, or
 * empty, and the two edited texts overwrite any entries under those keys. On cancel null comes
 * back, so callers can skip the insert. The constructor replaces every caption with the
 * interface-language text, falling back to the given default string.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edycja wiersza tytułowego tabeli: tekst tytułu i symbol.
    /// </summary>
    public partial class frmEditTitleRow : KryptonForm
    {
        /// <summary>
        /// Zwraca wartości kolumn tytułu i symbolu (oraz podane parametry domyślne grupy),
        /// null gdy anulowano.
        /// </summary>
        public static Dictionary<string, object> EditTitle(string title, string symbol, ProtocolTableBase table, Dictionary<string, object> defaultParameters)
        {
            using (frmEditTitleRow frm = new frmEditTitleRow())
            {
                // Null inputs show as empty boxes.
                frm.textBoxTitle.Text = title ?? "";
                frm.textBoxSymbol.Text = symbol ?? "";
                if (frm.ShowDialog(Program.mainForm) != DialogResult.OK)
                    return null;
                // Copying leaves the caller's defaults dictionary unchanged.
                Dictionary<string, object> result = defaultParameters == null ? new Dictionary<string, object>() : new Dictionary<string, object>(defaultParameters);
                result[table.SpecyficzneKolumny.ColumnTitleText] = frm.textBoxTitle.Text;
                result[table.SpecyficzneKolumny.ColumnSymbol] = frm.textBoxSymbol.Text;
                return result;
            }
        }

        public frmEditTitleRow()
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString("frmEditTitleRow", "Text", "Wiersz tytułowy");
            labelTitle.Text = Program.interfaceLang.ReadString("frmEditTitleRow", "labelTitle", "Tytuł");
            labelSymbol.Text = Program.interfaceLang.ReadString("frmEditTitleRow", "labelSymbol", "Symbol");
            buttonOK.Text = Program.interfaceLang.ReadString("frmEditTitleRow", "buttonOK", "OK");
            buttonCancel.Text = Program.interfaceLang.ReadString("frmEditTitleRow", "buttonCancel", "Anuluj");
        }
    }
}
