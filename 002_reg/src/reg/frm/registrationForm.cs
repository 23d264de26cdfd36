using System.IO;
using System.Windows.Forms;

namespace reg.frm
{
    /// <summary>
    /// Okno rejestracji i autoryzacji programu: strona rejestracji on-line w kontrolce controlRegistrationOnLine.
    /// Teksty z pliku języka programu (DATA\&lt;język&gt;\lang.xml obok programu).
    /// </summary>
    internal partial class registrationForm : Form
    {
        private controlRegistrationOnLine controlRegistration;

        internal registrationForm(reg_wspulne.Programy.ListaProgramow programID, string lang)
        {
            InitializeComponent();
            Lang jezyk = new Lang(Path.Combine(Application.StartupPath, "DATA", lang, "lang.xml"), "Settings");
            Text = jezyk.ReadString(nameof(registrationForm), "Text", Text);
            controlRegistration = new controlRegistrationOnLine(new pomocnicze.registrationDataInstant(programID), jezyk);
            controlRegistration.Dock = DockStyle.Fill;
            Controls.Add(controlRegistration);
        }

        /// <summary>
        /// Zamknięcie okna na żądanie strony rejestracji (także z innego wątku).
        /// </summary>
        internal void ProgramicalClose()
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(ProgramicalClose));
            else
                Close();
        }
    }
}
