/*
 * Hosts an embedded Chromium page for on-line program registration and turns the page's replies
 * into local activation results. The constructor builds a URL whose tail is a Base64-encoded JSON
 * object of registration parameters, and loads it into the browser. The page answers by writing
 * console messages. Messages prefixed "#base64:" are decoded into JSON and dispatched on their
 * "typ" value. A reply can close the host form, or end a software activation (a file keyed by
 * program instance ID) or a hardware-key activation.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CefSharp;
using CefSharp.WinForms;
using reg.frm;
using Newtonsoft.Json.Linq;

// ReSharper disable InconsistentNaming
// ReSharper disable LocalizableElement

#endregion

namespace reg.frm;

/// <summary>
///     Kontrolka logowania / wyboru opcji do autoryzacji programu on-line.
/// </summary>
#pragma warning disable IDE1006
internal class controlRegistrationOnLine : registrationBaseControl {
    // ReSharper restore InconsistentNaming
    private ChromiumWebBrowser? chromeBrowser;


    /// <summary>
    ///     Przechowywanie informacji o programID.
    /// </summary>
    protected pomocnicze.registrationDataInstant? m_registrationInstant;

    #region FIELDSPRIVATE

    /// <summary>
    /// Disposed in Dispose only when non-null.
    /// </summary>
    private IContainer? components;

    #endregion


    #region CTOR

    /// <summary>
    ///     Konstruktor obiektu pola kontrolki.
    /// </summary>
    internal controlRegistrationOnLine() {
        InitializeComponent();
        // In the designer no browser is created, so chromeBrowser stays null there.
        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) InitializeChromium();
    }


    /// <summary>
    ///     Konstruktor kontrolki wyboru opcji logowania.
    /// </summary>
    /// <param name="programID">ID programu</param>
    internal controlRegistrationOnLine(pomocnicze.registrationDataInstant programID, Lang lang) : this() {
        // Both fields must be set before urlBuild runs, because it reads the language and the
        // registration instance.
        m_lang = lang;
        m_registrationInstant = programID;
        // Relies on the parameterless constructor having created the browser, which happens only
        // outside design time.
        chromeBrowser!.Load(urlBuild());
    }

    #endregion

    #region METHODS

    #region METHODSPRIVATE

    /// <summary>
    /// Zbudowanie url'a do logowania (z parametrami)
    /// </summary>
    /// <returns>
    /// Ciąg znaków zawierający url
    /// </returns>
    private string urlBuild() {
        // The result is the registration base URL followed directly by Base64(UTF-8(JSON)), with
        // no separator added here.
        var url = new StringBuilder();

        url.Append(pomocnicze.urlToRegistration);

        JObject jsonParams = new JObject();
        // Enum and ID values are sent as decimal strings, e.g. a registration type whose
        // underlying value is 2 becomes "enums":"2".
        jsonParams["enums"] = ((int)m_registrationInstant!.typeRegistration).ToString();
        jsonParams["hid"] = m_registrationInstant.hid;
        jsonParams["lang"] = m_lang.ReadLanguage();
        jsonParams["programID"] = ((UInt64)m_registrationInstant.programInstantID).ToString();

        // Stored serial number, AK and company name are added only when present; a missing entry
        // simply leaves that property out of the JSON.
        Dictionary<reg.registrationKey, string> regData = reg.getRegistrationData();
        if (regData.ContainsKey(reg.registrationKey.SN))
            jsonParams["sn"] = regData[reg.registrationKey.SN];
        if (regData.ContainsKey(reg.registrationKey.AK))
            jsonParams["ak"] = regData[reg.registrationKey.AK];
        if (regData.ContainsKey(reg.registrationKey.companyName))
            jsonParams["Nazwa"] = regData[reg.registrationKey.companyName];


        // Encoding the whole JSON as Base64 means quotes and braces never appear raw in the URL.
        url.Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(jsonParams.ToString())));


        return url.ToString();
    }


    /// <summary>
    /// Inicjalizacja kontrolki WEB
    /// </summary>
    private void InitializeChromium() {
        // Called before the browser is created, since CefSharp needs its runtime initialized
        // before any ChromiumWebBrowser exists.
        reg.InitializeCef(null);
        // Create a browser component
        chromeBrowser = new ChromiumWebBrowser(string.Empty);
        chromeBrowser.AllowDrop = false;
        Controls.Add(chromeBrowser);
        // Index 0 puts the browser at the front of the z-order, so with Fill docking it takes the
        // space left after any other docked children.
        Controls.SetChildIndex(chromeBrowser, 0);


        //Dock browser so it fills parent (We do this last as if we set it before the Add call
        //it can cause flicker due to content being re-laid out when added to parent
        chromeBrowser.Dock = DockStyle.Fill;

        // Here we disable the context menu popup
        chromeBrowser.MenuHandler = new CustomContextHandler();

        // Console output is the only channel in this control through which the page reports
        // results back.
        chromeBrowser.ConsoleMessage += ChromeBrowser_ConsoleMessage;
    }

    /// <summary>
    /// Zdarzenie odbioru komunikatu z przeglądarki.
    /// </summary>
    /// <param name="sender">Nadawca</param>
    /// <param name="e">Argumenty zdarzenia</param>
    private void ChromeBrowser_ConsoleMessage(object? sender, ConsoleMessageEventArgs e) {
        // Every console line is echoed, whether or not it carries a payload.
        Console.Write("WEB Message: " + e.Message + "\n");

        // Only prefixed messages are treated as replies; all other console output is just logged.
        if (e.Message.StartsWith("#base64:")) {
            // Replace strips every occurrence of the prefix, not only the leading one, before
            // decoding.
            string b64Data = e.Message.Replace("#base64:", "");
            // A payload that is not valid Base64 makes FromBase64String throw inside the event
            // handler.
            byte[] plainTextBytes = Convert.FromBase64String(b64Data);
            string plainText = Encoding.UTF8.GetString(plainTextBytes);
            Console.Write("JSON ODP: \n" + plainText + "\n");
            JsonAnalize(plainText);
        }
    }

    /// <summary>
    /// Analiza odpwoedzi JSON
    /// </summary>
    /// <param name="text">Json w postaci tekstu</param>
    private void JsonAnalize(string text) {
        // Text that is not a JSON object makes Parse throw.
        JObject jsonResponse = JObject.Parse(text);

        // A reply without "typ", or one whose value is not an integer, is ignored.
        if (jsonResponse.TryGetValue("typ", out var typeReturnToken)) {
            if (!int.TryParse(typeReturnToken.ToString(), out var typeReturn)) return;
            // A UI action is handled the same way for every registration type; only "close" has an
            // effect, and only when the host form is a registrationForm. Any other integer is cast
            // to activationResult and routed by registration type: standard goes to the software
            // path, the three hardware-key types go to the hardware path, and other types are
            // ignored.
            if (typeReturn == (int)pomocnicze.activationResult.UI_Action) {
                if (!jsonResponse.TryGetValue("action", out var actionToken)) return;

                if (actionToken.ToString() != "close") return;
                if (FindForm() is registrationForm) ((registrationForm)FindForm()).ProgramicalClose();
            }
            else if (m_registrationInstant!.typeRegistration == Pomocnicze.registrationType.standard)
                endActivationSoftware((pomocnicze.activationResult)typeReturn, jsonResponse);
            else if (m_registrationInstant.typeRegistration == Pomocnicze.registrationType.hardwareKey ||
                     m_registrationInstant.typeRegistration == Pomocnicze.registrationType.hardwareKey1 ||
                     m_registrationInstant.typeRegistration == Pomocnicze.registrationType.hardwareKey2)
                endActivationHardware((pomocnicze.activationResult)typeReturn, jsonResponse);
        }
    }

    /// <summary>
    /// Zakończenie uwierzytelniania bez-klucza
    /// </summary>
    /// <param name="endResult">Status zakończenia</param>
    /// <param name="inputJson">Json w postaci odpowiedzi</param>
    private void endActivationSoftware(pomocnicze.activationResult endResult, JObject inputJson) {
        // Result values not listed here fall through and do nothing.
        switch (endResult) {
            case pomocnicze.activationResult.Activated:
                // Activated and SendToValid both save the full reply JSON under the program
                // instance ID; a failed save only shows a localized message.
                if (!pomocnicze.SaveToFile(inputJson, m_registrationInstant!.programInstantID))
                    MessageBox.Show(this, m_lang.ReadString(nameof(controlRegistrationOnLine),
                        nameof(m_lang.errorSavingData), nameof(m_lang.errorSavingData)));
                break;
            case pomocnicze.activationResult.NotActivated:
                // A negative result removes any stored activation file for this program instance.
                pomocnicze.DeleteFile(m_registrationInstant!.programInstantID);
                break;
            case pomocnicze.activationResult.SendToValid:
                if (!pomocnicze.SaveToFile(inputJson, m_registrationInstant!.programInstantID))
                    MessageBox.Show(m_lang.ReadString(nameof(controlRegistrationOnLine),
                        nameof(m_lang.errorSavingData), nameof(m_lang.errorSavingData)));
                break;
        }
    }

    /// <summary>
    /// Delegat do okienka dialogu
    /// </summary>
    private delegate void ShowDialogFormCallback();

    /// <summary>
    /// Delegat do drugiego okienka komunikatu błędu
    /// </summary>
    private delegate void ShowCloseAllCallback();


    /// <summary>
    /// Wyświetlenie okienka dialogowego
    /// </summary>
    private void ShowErrorDialog() {
        // When called from a thread other than the one owning the control, this re-invokes itself
        // through the parent form, so the message box runs on the UI thread.
        if (InvokeRequired) {
            var d = new ShowDialogFormCallback(ShowErrorDialog);
            FindForm().Invoke(d);
        }
        else {
            MessageBox.Show(FindForm(),
                m_lang.ReadString(nameof(controlRegistrationOnLine), nameof(m_lang.errorSavingData),
                    nameof(m_lang.errorSavingData)));
        }
    }

    /// <summary>
    /// Wyświetlenie komunikatu o błędzie zapisu danych
    /// </summary>
    private void CloseAllDialog() {
        // Uses the same marshaling as ShowErrorDialog before showing its message.
        if (InvokeRequired) {
            var d = new ShowCloseAllCallback(CloseAllDialog);
            FindForm().Invoke(d);
        }
        else {
            MessageBox.Show(FindForm(),
                m_lang.ReadString(nameof(controlRegistrationOnLine), nameof(m_lang.errorSavingData),
                    nameof(m_lang.errorSavingData)));
        }
    }


    /// <summary>
    /// Zakończenie autoryzacji ze sprzętowym kluczem
    /// </summary>
    /// <param name="endResult">Wynik logowania</param>
    /// <param name="inputJson">Json w postaci odpowiedzi</param>
    private void endActivationHardware(pomocnicze.activationResult endResult, JObject inputJson) {
        switch (endResult) {
            case pomocnicze.activationResult.Activated:
                // On a failed write to the hardware key two messages are shown in turn, each
                // marshaled to the UI thread.
                if (!pomocnicze.SaveToKey(inputJson)) {
                    ShowErrorDialog();
                    CloseAllDialog();
                }

                break;
            case pomocnicze.activationResult.NotActivated:
                // A negative result clears the hardware key's data.
                pomocnicze.ClearHardwareKeyKey(true);
                break;
            case pomocnicze.activationResult.SendToValid:
                if (!pomocnicze.SaveToKey(inputJson))
                    MessageBox.Show(@"Save data error");
                break;
        }
    }


    /// <summary>
    /// Release unmanaged resources.
    /// </summary>
    /// <param name="disposing">
    /// Releases only the unmanaged resources when false, otherwise disposes of all resources when true.
    /// </param>
    protected override void Dispose(bool disposing) {
        // Child controls, including the browser added to Controls, are disposed by base.Dispose.
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }

    #region COMPONENT

    /// <summary>
    /// Has an empty body, so the browser added in InitializeChromium is the only child this control
    /// creates.
    /// </summary>
    private void InitializeComponent() {
    }

    #endregion

    #endregion

    #endregion
}
