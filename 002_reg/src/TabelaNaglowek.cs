/*
 * Describes a table header as rows of columns, where each column has a width, spans and text
 * fields. Row width is the sum of its column widths, the header width is the widest row, and the
 * header height is the sum of row heights. DajPozycjeTop and DajWysokoscKolumny place a cell
 * vertically from row heights alone, so wiersze must be filled before they are called.
 */
using System;
using System.Collections.Generic;

class TabelaNaglowek
{
    public List<Wiersz> wiersze;
    public List<int> szerokosci_kolumn;
    public class Wiersz
    {
        public class Kolumna
        {
            public int width;
            public int hspan;
            public int vspan;
            public bool pionowo;
            public string symbol = "";
            public string opis = "";
            public string name = "";
            public string db_value = "";
            public float fontSize = 12;
        }
        public List<Kolumna> kolumny;
        public int Wysokosc_wiersza = 10;
        public int Szerokosc_wiersza {
            get
            {
                int wiersz_szer = 0;
                foreach (Kolumna k in kolumny) {
                    wiersz_szer += k.width;
                }
                return wiersz_szer;
            }
        }
    }

    /// <summary>
    /// Top offset of a row as the sum of the heights above it; with heights 10, 20 and 15, row 2
    /// gives 30, and any index at or past the row count gives 0.
    /// </summary>
    public int DajPozycjeTop(int numerwiersza)
    {
        int suma = 0;
        if (numerwiersza < wiersze.Count)
        {
            for (var i = 0; i < numerwiersza; i++)
            {
                suma += wiersze[i].Wysokosc_wiersza;
            }
        }
        return suma;
    }
    /// <summary>
    /// Height of a cell spanning hspan rows from numer_wiersza, clipped at the last row: with
    /// heights 10, 20 and 15, row 0 with hspan 2 gives 30, and row 1 with hspan 5 sums rows 1 and 2
    /// for 35. A span of 0 or less gives 0, a span of 1 or a start in the last row gives that row's
    /// own height, and a row index past the end throws.
    /// </summary>
    public int DajWysokoscKolumny(int hspan, int numer_wiersza)
    {
        int wysokosc = 0;
        if (hspan <= 0) return 0;
        if (hspan == 1 || numer_wiersza > wiersze.Count - 2)
        {
            return wiersze[numer_wiersza].Wysokosc_wiersza;
        }
        int wiersz_do = 0;
        if (numer_wiersza + hspan <= wiersze.Count)
        {
            wiersz_do = numer_wiersza + hspan;
        }
        else
        {
            wiersz_do = wiersze.Count;
        }

        for (int i = numer_wiersza; i < wiersz_do; i++)
        {
            wysokosc += wiersze[i].Wysokosc_wiersza;
        }

        return wysokosc;
    }
    public int Wysokosc
    {
        get
        {
            int wysokosc = 0;
            foreach (var w in wiersze)
            {
                wysokosc += w.Wysokosc_wiersza;
            }
            return wysokosc;
        }
    }
    public int Szerokosc
    {
        get
        {
            int szerokosc = 0;
            foreach (var w in wiersze)
            {
                var wiersz_max= w.Szerokosc_wiersza;
                if (wiersz_max > szerokosc) szerokosc = wiersz_max;
            }
            return szerokosc;
        }
    }
}
