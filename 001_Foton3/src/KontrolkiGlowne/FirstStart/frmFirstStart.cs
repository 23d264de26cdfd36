using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.FirstStart
{
    /// <summary>
    /// Powitanie przy pierwszym uruchomieniu: pyta, czy przenieść dane poprzedniej wersji programu.
    /// </summary>
    public partial class frmFirstStart : KryptonForm
    {
        public frmFirstStart()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            Text = Program.interfaceLang.ReadString(Name, Name, System.Windows.Forms.Application.ProductName);
        }

        /// <summary>
        /// Użytkownik chce zaimportować dane z Foton 2.
        /// </summary>
        public bool ImportFromFoton2
        {
            get { return checkBoxImportFromFoton2.Checked; }
        }
    }
}
