/*
 * Static wrapper over reg.reg that holds the beta flag, UI language and demo state for the rest of
 * the program. Initialise must run first with the program ID; CheckRegistration then sets demo
 * mode, and GetFullInfo and getData read the stored registration fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

static class Registration2
{
    internal static bool IsBeta
    {
        get { return m_Beta; }
        set { m_Beta = value; }
    }
    internal static bool IsDemo
    {
        get { return m_isDemo; }
    }
    internal static void Initialise(UInt64 ProgramID, bool IsBeta, string langName)
    {
        reg.reg.inicialise(ProgramID);
        m_Beta = IsBeta;
        m_langName = langName;
    }

    internal static bool CheckRegistration()
    {
        // m_isDemo starts true, so IsDemo stays true and GetFullInfo returns the demo text until
        // this call succeeds.
        m_isDemo = !reg.reg.confirmActivation();
        return !m_isDemo;
    }

    internal static void ShowRegistrationForm()
    {
        reg.reg.ShowRegistrationWindow(m_langName);
    }

    internal static bool m_Beta = false;
    private static bool m_isDemo = true;
    internal static string m_langName = "EN";

    /// <summary>
    /// Builds a multi-line block in fixed order: name, city, address with the zip code after a
    /// space, then phone, e-mail, www and NIP. The first four are appended even when empty, and the
    /// last four are skipped when empty. E.g. name "A", city "B", address "C 1", zip "00-001" gives
    /// "A\nB\nC 1 00-001".
    /// </summary>
    internal static string GetFullInfo()
    {
        if (m_isDemo)
        {
            return "DEMO\nDEMO\nDEMO\nDEMO";
        }
        Dictionary<reg.reg.registrationKey, string> regData = reg.reg.getRegistrationData();
        string fullData = "";
        string data = "";
        if (regData.TryGetValue(reg.reg.registrationKey.companyName, out data))
        {
            fullData += data;
        }
        if (regData.TryGetValue(reg.reg.registrationKey.companyCity, out data))
        {
            fullData += "\n" + data;
        }
        if (regData.TryGetValue(reg.reg.registrationKey.comapnyAdres, out data))
        {
            fullData += "\n" + data;
        }
        if (regData.TryGetValue(reg.reg.registrationKey.companyZipCode, out data))
        {
            fullData += " " + data;
        }
        if (regData.TryGetValue(reg.reg.registrationKey.comapnyTelephon, out data) && !string.IsNullOrEmpty(data))
        {
            // Below Windows major version 6, a "tel.:" text prefix replaces the telephone symbol.
            if (Environment.OSVersion.Version.Major < 6)
            {
                fullData += "\ntel.:" + data;
            }
            else
            {
                fullData += "\n☎" + data;
            }
        }
        if (regData.TryGetValue(reg.reg.registrationKey.comapnyEmail, out data) && !string.IsNullOrEmpty(data))
        {
            fullData += "\ne-mail: " + data;
        }
        if (regData.TryGetValue(reg.reg.registrationKey.companyWWW, out data))
        {
            fullData += string.IsNullOrEmpty(data) ? "" : ("\nwww: " + data);
        }
        if (regData.TryGetValue(reg.reg.registrationKey.comapnyNIP, out data) && !string.IsNullOrEmpty(data))
        {
            fullData += "\nNIP: " + data;
        }
        return fullData;

    }

    internal static Dictionary<reg.reg.registrationKey, string> getData()
    {
            return reg.reg.getRegistrationData();
    }

    /// <summary>
    /// Returns an empty string for an absent key; the whole data dictionary is fetched again on
    /// every call.
    /// </summary>
    internal static string getData(reg.reg.registrationKey data_key)
    {
        string value = "";
        if (reg.reg.getRegistrationData().TryGetValue(data_key, out value))
        {
            return value;
        }
        else
        {
            return "";
        }
    }
}
