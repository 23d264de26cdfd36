using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.KontrolkiGlowne.kontrolki
{
    /// <summary>
    /// Okienko w prawym dolnym rogu ekranu z liczbą zadań harmonogramu po terminie i w najbliższym tygodniu
    /// </summary>
    public partial class frmHarmonogramNotification : KryptonForm
    {
        public frmHarmonogramNotification()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return labelTitle.Values.Text; }
            set { labelTitle.Values.Text = value; }
        }

        /// <summary>
        /// Tekst z miejscami %1% (po terminie) i %2% (w ciągu 7 dni)
        /// </summary>
        public string InfoText { get; set; }

        public void SetTexst(long offTime, long inTime)
        {
            labelInfo.Values.Text = InfoText.Replace("%1%", offTime.ToString()).Replace("%2%", inTime.ToString());
        }

        private void frmHarmonogramNotification_Load(object sender, EventArgs e)
        {
            Left = Screen.PrimaryScreen.WorkingArea.Right - Width;
            Top = Screen.PrimaryScreen.WorkingArea.Bottom - Height;
        }

        private void Zamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
