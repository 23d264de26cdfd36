/*
 * Describes a table header as rows of columns with widths, heights and spans, and derives vertical
 * offsets, spanned heights and the overall size from them. Every method walks wiersze, which must
 * be set before any call, and the row width sums kolumny, which must be non-null.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

class TabelaNaglowek
{
    public class Wiersz
    {

        public int Szerokosc_wiersza
        {
            get
            {
                int width = 0;
                foreach(Wiersz.Kolumna col in kolumny)
                {
                    width += col.width;
                }
                return width;
            }
        }
        public int Wysokosc_wiersza = 10;
        public List<Kolumna> kolumny;

        public class Kolumna
        {
            public string symbol = "";
            public string opis = "";
            public string name = "";
            public int width;
            public int hspan;
            public int vspan;
            public bool pionowo;
            public string db_value = "";
            public float fontSize = 12;
        }
    }
    public List<Wiersz> wiersze;
    

    public List<int> szerokosci_kolumn;

    /// <summary>
    /// Sums the heights of the rows above; with heights 10, 20, 15, row 2 gives 30. A row number at
    /// or beyond the count returns 0.
    /// </summary>
    public int DajPozycjeTop(int numerwiersza)
    {
        int top = 0;
        if (numerwiersza < wiersze.Count)
        {
            for (int i = 0; i < numerwiersza; i++)
            {
                top += wiersze[i].Wysokosc_wiersza;
            }
        }
        return top;

    }


    /// <summary>
    /// Wysokość kolumny liczona od numeru wiersza i wartości hspan.
    /// nie sprawda czy liczba kolumn sie zgadza.
    /// </summary>
    public int DajWysokoscKolumny(int hspan, int numer_wiersza)
    {
        int wysokosc = 0;
        if(hspan <= 0)
        {
            return 0;
        }
        // Here hspan counts rows downward. A span of 1, or the last row, gives that row's own
        // height; otherwise heights are summed from numer_wiersza and clipped at the last row.
        // With heights 10, 20, 15, row 0 span 2 gives 30 and row 1 span 5 gives 35. numer_wiersza
        // must be a valid index.
        if (hspan == 1 || numer_wiersza > wiersze.Count - 2)
        {
            return this.wiersze[numer_wiersza].Wysokosc_wiersza;
        }
        else
        {
            int numer_konc_wiersza = 0;
            if (numer_wiersza + hspan <= wiersze.Count)
            {
                numer_konc_wiersza = numer_wiersza + hspan;
            }
            else
            {
                numer_konc_wiersza = wiersze.Count;
            }

            for (int i = numer_wiersza; i < numer_konc_wiersza; i++)
            {
                wysokosc += wiersze[i].Wysokosc_wiersza;
            }
        }
        return wysokosc;
    }


    public int Wysokosc
    {
        get
        {
            int height = 0;
            foreach(Wiersz row in wiersze)
            {
                height += row.Wysokosc_wiersza;
            }
            return height;
        }
    }
    /// <summary>
    /// Width of the widest row rather than a sum; 0 when there are no rows.
    /// </summary>
    public int Szerokosc
    {
        get
        {
            int width = 0;
            foreach(Wiersz row in wiersze)
            {
                int row_width = row.Szerokosc_wiersza;
                if(row_width > width)
                {
                    width = row_width;
                }
            }
            return width;
        }
    }
}
