using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Plik językowy interfejsu (format Napisy): sekcja = nazwa formy/kontrolki (albo "Other",
/// "Ribbon", ...), pole = klucz tekstu, tekst w atrybucie value, dodatkowe teksty w innych
/// atrybutach (np. Hint, description). Kod języka: Lang/Name, domyślnie nazwa katalogu pliku.
/// </summary>
public class Lang
{
    public Napisy langfile;
    protected string rootName;
    private string jezyk;

    public Lang(string fileName, string rootName)
    {
        this.rootName = rootName;
        langfile = new Napisy(fileName, true, rootName);
        string katalog = Path.GetFileName(Path.GetDirectoryName(Path.GetFullPath(fileName)));
        jezyk = string.IsNullOrEmpty(katalog) ? "PL" : katalog.ToUpperInvariant();
    }

    public Lang(Stream file, string rootName)
    {
        this.rootName = rootName;
        XmlDocument dokument = new XmlDocument();
        dokument.Load(file);
        langfile = new Napisy(dokument);
        jezyk = "PL";
    }

    /// <summary>
    /// Kod języka pliku (np. "PL").
    /// </summary>
    public string WczytajJezyk()
    {
        return langfile.ReadString("Lang", "Name", jezyk);
    }

    public string ReadLanguage()
    {
        return WczytajJezyk();
    }

    public string errorSavingData
    {
        get { return ReadString("Other", nameof(errorSavingData), nameof(errorSavingData)); }
    }

    public string ReadString(string section, string key, string defaultValue)
    {
        return langfile.ReadString(section, key, defaultValue, true);
    }

    /// <summary>
    /// Tekst z dodatkowego atrybutu pola (np. "Hint", "description", "ComboBox").
    /// </summary>
    public string ReadStringFromValue(string section, string key, string valueName, string defaultValue)
    {
        return langfile.ReadStringExactValue(section, key, valueName, defaultValue).Replace("\\n", Environment.NewLine);
    }

    /// <summary>
    /// Kontrolki, które same wczytują swoje teksty, są pomijane przy przechodzeniu kontenera.
    /// </summary>
    public virtual bool CzyPominacBoWczytaSieSama(Control kontrolka)
    {
        return false;
    }

    /// <summary>
    /// Ustawia Text każdej kontrolki (klucz = Name) z sekcji formName, rekurencyjnie. Przy
    /// autoTabulatorEnabled kolejność tabulacji idzie za położeniem (z góry na dół, od lewej).
    /// </summary>
    public void WczytajAutoDlaKontenera(Control.ControlCollection kontrolki, bool autoTabulatorEnabled, string formName)
    {
        if (kontrolki == null) return;
        Control[] lista = kontrolki.Cast<Control>().ToArray();
        if (autoTabulatorEnabled)
        {
            int tab = 0;
            foreach (Control kontrolka in lista.OrderBy(k => k.Top).ThenBy(k => k.Left))
                kontrolka.TabIndex = tab++;
        }
        foreach (Control kontrolka in lista)
        {
            if (CzyPominacBoWczytaSieSama(kontrolka)) continue;
            string klucz = string.IsNullOrEmpty(kontrolka.Name) ? kontrolka.Tag as string : kontrolka.Name;
            string tekst = string.IsNullOrEmpty(klucz) ? null : ReadString(formName, klucz, kontrolka.Text);
            if (tekst != null && tekst != kontrolka.Text)
                kontrolka.Text = tekst;
            if (!(kontrolka is ListControl || kontrolka is ListView))
                WczytajElementy(kontrolka, formName);
            WczytajAutoDlaKontenera(kontrolka.Controls, autoTabulatorEnabled, formName);
        }
    }

    /// <summary>
    /// Teksty sekcji przypisywane właściwościom tekstowym obiektu o nazwie pola (np. "Ribbon"
    /// dla napisów menedżera wyglądu); nazwa z kropkami wskazuje właściwość zagnieżdżoną.
    /// </summary>
    public void LoadGlobalString(object cel, string section)
    {
        foreach (string klucz in langfile.ReadeSection(section))
        {
            object obiekt = cel;
            string[] sciezka = klucz.Split('.');
            for (int i = 0; obiekt != null && i < sciezka.Length - 1; i++)
                obiekt = Wlasciwosc(obiekt, sciezka[i])?.GetValue(obiekt);
            PropertyInfo wlasciwosc = obiekt == null ? null : Wlasciwosc(obiekt, sciezka[sciezka.Length - 1]);
            if (wlasciwosc != null && wlasciwosc.CanWrite && wlasciwosc.PropertyType == typeof(string))
                wlasciwosc.SetValue(obiekt, ReadString(section, klucz, (string)wlasciwosc.GetValue(obiekt)));
        }
    }

    /// <summary>
    /// Teksty pozycji menu kontekstowego (sekcja = Tag menu, klucz = Tag pozycji).
    /// </summary>
    public void ReadKryptonContextMenu(object menu)
    {
        string section = (menu == null ? null : Wlasciwosc(menu, "Tag")?.GetValue(menu)) as string;
        if (!string.IsNullOrEmpty(section))
            WczytajElementy(menu, section);
    }

    private static readonly string[] kolekcjeElementow = { "RibbonTabs", "Groups", "Items", "RibbonAppButton", "AppButtonMenuItems" };

    /// <summary>
    /// Elementy, które nie są kontrolkami (zakładki i przyciski wstążki, pozycje menu, elementy
    /// paska stanu): tekst (Text albo TextLine1) z klucza = Tag elementu, rekurencyjnie.
    /// </summary>
    private void WczytajElementy(object element, string section)
    {
        foreach (string nazwa in kolekcjeElementow)
        {
            object wartosc = Wlasciwosc(element, nazwa)?.GetValue(element);
            if (wartosc == null || wartosc is string || wartosc is Control) continue;
            foreach (object pozycja in wartosc as IEnumerable ?? new[] { wartosc })
            {
                if (pozycja == null || pozycja is string || pozycja is Control) continue;
                // przycisk aplikacji nie ma Tag: kluczem jest jego tekst ("buttonStart")
                if ((Wlasciwosc(pozycja, "Tag")?.GetValue(pozycja) ?? Wlasciwosc(pozycja, "AppButtonText")?.GetValue(pozycja)) is string klucz)
                    foreach (string wlasciwosc in new[] { "Text", "TextLine1", "AppButtonText" })
                    {
                        PropertyInfo tekst = Wlasciwosc(pozycja, wlasciwosc);
                        if (tekst != null && tekst.CanWrite && tekst.PropertyType == typeof(string))
                            tekst.SetValue(pozycja, ReadString(section, klucz, (string)tekst.GetValue(pozycja)));
                    }
                WczytajElementy(pozycja, section);
            }
        }
    }

    /// <summary>
    /// Właściwość o danej nazwie (najbardziej pochodna, gdy typ ukrywa właściwość bazową).
    /// </summary>
    private static PropertyInfo Wlasciwosc(object obiekt, string nazwa)
    {
        return obiekt.GetType().GetProperties().FirstOrDefault(p => p.Name == nazwa && p.GetIndexParameters().Length == 0);
    }
}
