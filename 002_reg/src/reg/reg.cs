using System;
using CefSharp.WinForms;
using CefSharp;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;

namespace reg
{
    /// <summary>
    /// Klasa do rejestracji i autoryzacji oprogramowania
    /// W celu uruchomienia należy wywołać metodę inicialise, ktora uruchomi się na początku programu.Dalej używając jest metoda ShowRegistrationWindow(), która wyświetli się jeśli brak będzie autoryzacji 
    /// confirmRegistration() - zwraca informacje czy program jeste zarejestrowany i czy mozna go uruchomć
    /// getRegistrationData() - zwraca listę z danymi z autoryzacji
    /// DeleteFromThisMachine() - Kasuje z tego komputera wpis autoryzacji  
    /// </summary>
    public class reg
    {
        /// <summary>
        /// The control is used only to read the device DPI before the browser starts.
        /// </summary>
        private static Control dummy = new Control();

        public enum registrationKey
        {
            licencType = 0,
            SN,
            AK,
            companyName,
            comapnyAdres,
            companyZipCode,
            companyCity,
            comapnyEmail,
            comapnyTelephon,
            companyWWW,
            comapnyNIP,
            HID
        }

        private static reg_wspulne.Programy.ListaProgramow m_programID;


        /// <summary>
        /// Metoda uruchamiania wargane przed metoda ShowRegistrationWindow() - ewentualnie mozna uzyc metody confirmRegistration()
        /// </summary>
        /// <param name="programID">ID programu</param>
        public static void inicialise(UInt64 programID)
        {
            m_programID = (reg_wspulne.Programy.ListaProgramow)programID;
            var programsList = reg_wspulne.Programy.ListaProgramowToList(m_programID);
            // Only a single concrete program is accepted. Packages, NaN, combinations and any set
            // containing SPRZETOWY turn the id into NaN, and then no data is read and no window is
            // shown.
            if (!(programsList.Count == 1 && !programsList.Contains(reg_wspulne.Programy.ListaProgramow.PAKIET) && !programsList.Contains(reg_wspulne.Programy.ListaProgramow.NaN))
                || programsList.Contains(reg_wspulne.Programy.ListaProgramow.SPRZETOWY))
            {
                m_programID = reg_wspulne.Programy.ListaProgramow.NaN;
            }
        }

        public static void InitializeCef(CefSettings settings = null)
        {
            // Cef may be initialised only once per process, so repeated calls and their settings
            // are ignored.
            if (!Cef.IsInitialized)
            {
                settings = settings ?? new CefSettings();
                // The scale factor is the window DPI over 96, written with an invariant culture,
                // so 144 DPI gives "1.5" and never "1,5".
                var scaleFactor = (dummy.CreateGraphics().DpiX / 96.0).ToString(CultureInfo.InvariantCulture);
                settings.CefCommandLineArgs.Add("force-device-scale-factor", scaleFactor);
                settings.CefCommandLineArgs.Add("disable-gpu-compositing");

                Cef.Initialize(settings);
            }
        }
        /// <summary>
        /// Metoda wyświetlająca okno rejestracji i autoryzacji
        /// </summary>
        /// <param name="lang">Język okna</param>
        /// <returns>-</returns>
        public static bool ShowRegistrationWindow(string lang)
        {
            return pomocnicze.ShowRegistrationWindow(lang, m_programID);
        }

        #region Odczyt danych rejestracyjnych

        /// <summary>
        /// Metoda pobierająca dane zarejestracyjne aktualnego wykonywanego programu
        /// </summary>
        /// <returns>Lista danych</returns>
        public static Dictionary<registrationKey, string> getRegistrationData()
        {
            return pomocnicze.getRegistrationData(m_programID);
        }
        #endregion

        #region Kasowanie pliku rejestarcji z komputera
        /// <summary>
        /// Metoda kasuje rejestrację z komputera na ktorym jest fizycznie wykonywana - nie wywoływać po metodzie inicialise!!!
        /// </summary>
        /// <returns>Powoduje ponowne pojawienei się okna rejestracji po ponownym włączeniu programu</returns>
        public static bool DeleteFromThisMachine()
        {
            return pomocnicze.DeleteFromThisMachine(m_programID);
        }
        #endregion

        #region Potwierdzenie rejestracji
        /// <summary>
        /// Metoda potwierzająca czy oprogramowanie startowane na obecnym urządzeniu ma prawo do wykonywania
        /// </summary>
        /// <returns></returns>
        public static bool confirmActivation()
        {
            
            // The licence type and HID are read afresh on every call, so plugging in a key
            // switches the check to the key.
            pomocnicze.registrationDataInstant instant = new pomocnicze.registrationDataInstant(m_programID);

            return pomocnicze.confirmActivation(instant, true);
        }

        #endregion

        #region Descrucktor
        /// <summary>
        /// Metoda deniciajalizacji - wymaga urchomienia przy końcu programu
        /// </summary>
        public static void Deinicialise()
        {
            pomocnicze.Deinicialise();
        }

        #endregion
    }
}
