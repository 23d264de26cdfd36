using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Plik XML z napisami/ustawieniami. Układ: korzeń, pod nim sekcje, w sekcji pola, wartość pola
/// w atrybucie "value", dodatkowe wartości w innych atrybutach pola:
/// &lt;Settings&gt;&lt;sekcja&gt;&lt;pole value="..." klucz="..."/&gt;&lt;/sekcja&gt;&lt;/Settings&gt;
/// Nazwy sekcji i pól, które nie są poprawnymi nazwami XML, są kodowane (XmlConvert).
/// </summary>
public class Napisy
{
    private XmlDocument dokument;
    private string plik;

    /// <param name="utworzJesliBrak">true: brak pliku daje pusty dokument (plik powstaje przy Save); false: brak pliku to błąd.</param>
    public Napisy(string plik, bool utworzJesliBrak) : this(plik, utworzJesliBrak, "Settings") { }

    public Napisy(string plik, bool utworzJesliBrak, string korzen)
    {
        this.plik = plik;
        dokument = new XmlDocument();
        if (File.Exists(plik))
            dokument.Load(plik);
        else if (!utworzJesliBrak)
            throw new FileNotFoundException(plik);
        if (dokument.DocumentElement == null)
            dokument.AppendChild(dokument.CreateElement(korzen));
    }

    /// <summary>
    /// Dokument tylko do odczytu (np. z zasobów); null daje pusty dokument.
    /// </summary>
    public Napisy(XmlDocument dokument)
    {
        this.dokument = dokument ?? new XmlDocument();
        if (this.dokument.DocumentElement == null)
            this.dokument.AppendChild(this.dokument.CreateElement("Settings"));
    }

    private static string Nazwa(string nazwa)
    {
        return XmlConvert.EncodeLocalName(nazwa);
    }

    private XmlElement Dziecko(XmlNode rodzic, string nazwa, bool utworz)
    {
        if (rodzic == null) return null;
        XmlElement wynik = rodzic[Nazwa(nazwa)];
        if (wynik == null && utworz)
            wynik = (XmlElement)rodzic.AppendChild(dokument.CreateElement(Nazwa(nazwa)));
        return wynik;
    }

    private XmlElement Pole(string sekcja, string pole, bool utworz)
    {
        return Dziecko(Dziecko(dokument.DocumentElement, sekcja, utworz), pole, utworz);
    }

    private static Dictionary<string, string> Atrybuty(XmlElement pole)
    {
        if (pole == null) return null;
        Dictionary<string, string> wynik = new Dictionary<string, string>();
        foreach (XmlAttribute atrybut in pole.Attributes)
            wynik[atrybut.Name] = atrybut.Value;
        return wynik;
    }

    public string ReadString(string sekcja, string pole, string domyslna)
    {
        return ReadStringExactValue(sekcja, pole, "value", domyslna);
    }

    /// <param name="format">true: zapis "\n" w tekście zamieniany jest na nową linię.</param>
    public string ReadString(string sekcja, string pole, string domyslna, bool format)
    {
        string wynik = ReadString(sekcja, pole, domyslna);
        return format && wynik != null ? wynik.Replace("\\n", Environment.NewLine) : wynik;
    }

    public string ReadStringExactValue(string sekcja, string pole, string klucz, string domyslna)
    {
        XmlElement element = Pole(sekcja, pole, false);
        return element != null && element.HasAttribute(klucz) ? element.GetAttribute(klucz) : domyslna;
    }

    public void WriteString(string sekcja, string pole, string wartosc)
    {
        WriteExString(sekcja, pole, "value", wartosc);
    }

    public void WriteExString(string sekcja, string pole, string klucz, string wartosc)
    {
        Pole(sekcja, pole, true).SetAttribute(klucz, wartosc);
    }

    public void DeletePoleWSekcji(string sekcja, string pole)
    {
        XmlElement element = Pole(sekcja, pole, false);
        element?.ParentNode.RemoveChild(element);
    }

    /// <summary>
    /// Nazwy pól sekcji w kolejności z pliku (pusta lista gdy sekcji brak).
    /// </summary>
    public List<string> ReadeSection(string sekcja)
    {
        List<string> wynik = new List<string>();
        XmlElement element = Dziecko(dokument.DocumentElement, sekcja, false);
        if (element != null)
            foreach (XmlNode wezel in element.ChildNodes)
                if (wezel is XmlElement)
                    wynik.Add(XmlConvert.DecodeName(wezel.Name));
        return wynik;
    }

    public int GetSectionItemsCount(string sekcja)
    {
        return ReadeSection(sekcja).Count;
    }

    /// <summary>
    /// Węzeł sekcji (pusty, gdy sekcji brak), do przejścia po jego dzieciach.
    /// </summary>
    public XmlNode ZwrocNode(string sekcja)
    {
        return Dziecko(dokument.DocumentElement, sekcja, false) ?? dokument.CreateElement(Nazwa(sekcja));
    }

    /// <summary>
    /// Wszystkie atrybuty pola (null gdy pola brak).
    /// </summary>
    public Dictionary<string, string> ReadeAllValues(string sekcja, string pole)
    {
        return Atrybuty(Pole(sekcja, pole, false));
    }

    /// <summary>
    /// Atrybuty pola leżącego bezpośrednio pod korzeniem.
    /// </summary>
    public Dictionary<string, string> ReadeAllValues(string pole)
    {
        return Atrybuty(Dziecko(dokument.DocumentElement, pole, false));
    }

    /// <summary>
    /// Atrybuty pola o numerze index w sekcji (null gdy go brak).
    /// </summary>
    public Dictionary<string, string> ReadeAllValues(string sekcja, int index)
    {
        List<string> pola = ReadeSection(sekcja);
        return index >= 0 && index < pola.Count ? ReadeAllValues(sekcja, pola[index]) : null;
    }

    /// <summary>
    /// Lista zapisywana w atrybutach value0, value1, ... pola; poprzednie atrybuty są usuwane.
    /// </summary>
    public void WriteAllValues(string sekcja, string pole, List<string> wartosci)
    {
        ZapiszListe(Pole(sekcja, pole, true), wartosci, true);
    }

    public void WriteAllValues(string pole, List<string> wartosci, bool usunStare)
    {
        ZapiszListe(Dziecko(dokument.DocumentElement, pole, true), wartosci, usunStare);
    }

    private static void ZapiszListe(XmlElement pole, List<string> wartosci, bool usunStare)
    {
        if (usunStare)
            pole.RemoveAllAttributes();
        for (int i = 0; i < wartosci.Count; i++)
            pole.SetAttribute("value" + i, wartosci[i]);
    }

    /// <summary>
    /// Pary nazwa pola → value z podsekcji sekcja/podsekcja/wezel[/wezel2]; pola bez value
    /// (zagnieżdżone podsekcje) są pomijane. Pusty słownik gdy ścieżki brak.
    /// </summary>
    public Dictionary<string, string> ReadSubSectionNameAndValue(string sekcja, string podsekcja, string wezel, string wezel2 = null)
    {
        Dictionary<string, string> wynik = new Dictionary<string, string>();
        XmlElement element = Dziecko(Pole(sekcja, podsekcja, false), wezel, false);
        if (wezel2 != null)
            element = Dziecko(element, wezel2, false);
        if (element != null)
            foreach (XmlNode dziecko in element.ChildNodes)
                if (dziecko is XmlElement pole && pole.HasAttribute("value"))
                    wynik[XmlConvert.DecodeName(pole.Name)] = pole.GetAttribute("value");
        return wynik;
    }

    public void Save()
    {
        if (string.IsNullOrEmpty(plik)) return;
        string katalog = Path.GetDirectoryName(plik);
        if (!string.IsNullOrEmpty(katalog))
            Directory.CreateDirectory(katalog);
        dokument.Save(plik);
    }
}
