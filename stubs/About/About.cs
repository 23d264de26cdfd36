// Stand-in for the About library (update check, update window, About box): the update server is not reachable,
// so no new version is ever found. The "show update info" flags are kept in a settings file of its own:
// <ApplicationData>/About/showInfo.txt, one line per program: <Programs name>=<True|False>.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace About
{
    public static class About
    {
        public enum Programs
        {
            Program,
            Foton3,
            HdpCore
        }

        public delegate void DelegateCallbackDetectNewVerision();

        private static string PlikUstawien
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "About", "showInfo.txt"); }
        }

        /// <summary>
        /// Looks for a newer version; the callback runs only when one is found (never: no update server).
        /// </summary>
        public static void CheckExistsNewWersion(Programs program, string version, string lang, DelegateCallbackDetectNewVerision callback)
        {
        }

        /// <summary>
        /// Update window: says that no newer version is available; false = no update started.
        /// </summary>
        public static bool RunFrmUpdate(string lang, Programs program, string version)
        {
            MessageBox.Show(lang == "PL"
                ? "Brak nowszej wersji programu " + program + " (" + version + ")."
                : "No newer version of " + program + " (" + version + ") is available.",
                program.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// About box: program, version and the licence text.
        /// </summary>
        public static void RunFrmAbout(string lang, Programs program, string version, string info)
        {
            using (Form okno = new Form())
            {
                okno.Text = (lang == "PL" ? "O programie " : "About ") + program;
                okno.StartPosition = FormStartPosition.CenterParent;
                okno.FormBorderStyle = FormBorderStyle.FixedDialog;
                okno.MinimizeBox = okno.MaximizeBox = okno.ShowInTaskbar = false;
                okno.ClientSize = new Size(400, 240);
                Label opis = new Label();
                opis.Dock = DockStyle.Fill;
                opis.Padding = new Padding(12);
                opis.Text = program + "\n" + (lang == "PL" ? "Wersja: " : "Version: ") + version + "\n\n" + (info ?? "").Replace("\n", Environment.NewLine);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Dock = DockStyle.Bottom;
                okno.Controls.Add(opis);
                okno.Controls.Add(ok);
                okno.AcceptButton = ok;
                okno.ShowDialog();
            }
        }

        /// <summary>
        /// isToggleVisible = the stored flag (true when none is stored); the updater is always compatible here.
        /// </summary>
        public static void ShowInfoIsEnable(Programs program, out bool isToggleVisible, out bool updaterNotCompatible)
        {
            string wartosc;
            isToggleVisible = !CzytajUstawienia().TryGetValue(program.ToString(), out wartosc) || !bool.TryParse(wartosc, out bool flaga) || flaga;
            updaterNotCompatible = false;
        }

        public static void SetEnableShowInfo(Programs program, bool enable)
        {
            Dictionary<string, string> ustawienia = CzytajUstawienia();
            ustawienia[program.ToString()] = enable.ToString();
            Directory.CreateDirectory(Path.GetDirectoryName(PlikUstawien));
            List<string> linie = new List<string>();
            foreach (KeyValuePair<string, string> para in ustawienia)
                linie.Add(para.Key + "=" + para.Value);
            File.WriteAllLines(PlikUstawien, linie);
        }

        private static Dictionary<string, string> CzytajUstawienia()
        {
            Dictionary<string, string> ustawienia = new Dictionary<string, string>();
            if (File.Exists(PlikUstawien))
            {
                foreach (string linia in File.ReadAllLines(PlikUstawien))
                {
                    int znak = linia.IndexOf('=');
                    if (znak > 0)
                        ustawienia[linia.Substring(0, znak)] = linia.Substring(znak + 1);
                }
            }
            return ustawienia;
        }
    }
}
