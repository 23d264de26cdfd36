/*
 * Writes error and info lines to one log file per day under the user's temp folder, and can prune
 * old files. Every public write method funnels into Zapisz, which creates the folder if needed and
 * appends one line "time level: text" under a shared lock. Any failure while writing or pruning is
 * swallowed, so logging never throws to the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Dziennik błędów programu: jeden plik na dzień w katalogu logów (katalog tymczasowy użytkownika,
/// podkatalog &lt;produkt&gt;_log). PathToLogFile podaje plik bieżącego dnia.
/// </summary>
public static class Logger
{
    private static readonly object blokada = new object();

    private static string KatalogLogow
    {
        get { return Path.Combine(Path.GetTempPath(), Application.ProductName + "_log"); }
    }

    public static string PathToLogFile
    {
        // The date is read on each access, so a run that passes midnight starts writing to the
        // next day's file.
        get { return Path.Combine(KatalogLogow, DateTime.Now.ToString("yyyy-MM-dd") + ".log"); }
    }

    /// <summary>
    /// Usuwa pliki logów starsze niż podana liczba dni.
    /// </summary>
    public static void CleanupLog(int dni)
    {
        try
        {
            if (!Directory.Exists(KatalogLogow)) return;
            foreach (string plik in Directory.GetFiles(KatalogLogow, "*.log"))
            {
                // Goes by last-write time, not creation time. With dni = 7, a file last written
                // eight days ago is deleted and one written six days ago stays; dni = 0 removes
                // nearly every log.
                if (File.GetLastWriteTime(plik) < DateTime.Now.AddDays(-dni))
                    File.Delete(plik);
            }
        }
        catch (Exception)
        {
        }
    }

    public static void StartLogSession(string program, string wersja)
    {
        Zapisz("START", program + " " + wersja, true);
    }

    public static void WriteError(string tekst, bool zCzasem = true)
    {
        Zapisz("ERROR", tekst, zCzasem);
    }

    public static void WriteError(Exception ex)
    {
        Zapisz("ERROR", ex.ToString(), true);
    }

    public static void LogError(string tekst)
    {
        Zapisz("ERROR", tekst, true);
    }

    public static void LogError(Exception ex)
    {
        Zapisz("ERROR", ex.ToString(), true);
    }

    public static void LogInfo(string tekst)
    {
        Zapisz("INFO", tekst, true);
    }

    /// <summary>
    /// Zapisuje błąd do dziennika i pokazuje go w oknie komunikatu.
    /// </summary>
    public static void ShowErrorWindow(string tekst)
    {
        Zapisz("ERROR", tekst, true);
        MessageBox.Show(tekst, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private static void Zapisz(string poziom, string tekst, bool zCzasem)
    {
        try
        {
            // Serializes writers within this process so that appends from two threads do not
            // interleave.
            lock (blokada)
            {
                Directory.CreateDirectory(KatalogLogow);
                File.AppendAllText(PathToLogFile,
                    (zCzasem ? DateTime.Now.ToString("HH:mm:ss.fff") + " " : "") + poziom + ": " + tekst + Environment.NewLine);
            }
        }
        catch (Exception)
        {
        }
    }
}
