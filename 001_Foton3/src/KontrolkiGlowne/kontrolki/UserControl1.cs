/*
 * Small dialog that asks for a line count between 1 and 20. The OK and Cancel buttons close it
 * with their DialogResult, and the caller reads NumerOfLine afterwards.
 */
using System;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.kontrolki
{
    /// <summary>
    /// Pytanie o liczbę linii pomiarowych tabeli F05 przy pierwszym otwarciu.
    /// </summary>
    public partial class UserControl1 : KryptonForm
    {
        public int NumerOfLine
        {
            // The designer bounds the value to 1–20, so the conversion cannot overflow.
            get { return Convert.ToInt32(numericUpDownLine.Value); }
        }

        public UserControl1(string name)
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString("UserControl1", "Text", "Liczba linii");
            labelLine.Text = Program.interfaceLang.ReadString("UserControl1", "labelLine", "Liczba linii pomiarowych");
            buttonOK.Text = Program.interfaceLang.ReadString("UserControl1", "buttonOK", "OK");
            buttonCancel.Text = Program.interfaceLang.ReadString("UserControl1", "buttonCancel", "Anuluj");
        }
    }
}
