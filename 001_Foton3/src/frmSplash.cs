using System.Windows.Forms;

namespace Foton3
{
    /// <summary>
    /// Okno powitalne widoczne podczas wczytywania danych przy starcie programu.
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            labelProgram.Text = Application.ProductName + " " + Application.ProductVersion;
        }
    }
}
