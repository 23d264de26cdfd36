/*
 * Converts millimetre sizes to print units of 1/100 inch and back, maps grid cell alignment to
 * string alignment, and makes grayscale or proportionally scaled copies of images. All conversions
 * share one factor, so X and Y use the same scale. Both image helpers draw into a new Bitmap and
 * return it, and the caller owns and disposes it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

/// <summary>
/// Przeliczenia milimetrów na punkty wydruku (1/100 cala, jak Graphics strony) i pomocnicze
/// operacje na obrazach.
/// </summary>
public static class BraroRaTools
{
    /// <summary>
    /// 100 units per inch divided by 25.4 mm per inch gives about 3.937 units per millimetre, so 10
    /// mm becomes 39.37.
    /// </summary>
    private const double punktowNaMilimetr = 100.0 / 25.4;

    public static int ConvertToPixelX(double mm)
    {
        // Convert.ToInt32 rounds to the nearest integer rather than truncating, and ties go to the
        // even value, so 39.37 gives 39.
        return Convert.ToInt32(mm * punktowNaMilimetr);
    }

    public static int ConvertToPixelY(double mm)
    {
        return Convert.ToInt32(mm * punktowNaMilimetr);
    }

    public static float ConvertToPixelYf(double mm)
    {
        // Keeps the fraction for layouts drawn with float coordinates.
        return (float)(mm * punktowNaMilimetr);
    }

    public static int ConvertPixelXToMM(int pixel)
    {
        // Both directions round, so a round trip can shift the value: 39 units gives 9.906 mm,
        // which becomes 10.
        return Convert.ToInt32(pixel / punktowNaMilimetr);
    }

    public static StringAlignment ConvertAlignment(DataGridViewContentAlignment alignment)
    {
        // Left alignments and any value not listed fall through to Near.
        switch (alignment)
        {
            case DataGridViewContentAlignment.TopCenter:
            case DataGridViewContentAlignment.MiddleCenter:
            case DataGridViewContentAlignment.BottomCenter:
                return StringAlignment.Center;
            case DataGridViewContentAlignment.TopRight:
            case DataGridViewContentAlignment.MiddleRight:
            case DataGridViewContentAlignment.BottomRight:
                return StringAlignment.Far;
        }
        return StringAlignment.Near;
    }

    /// <summary>
    /// Zwraca szarą kopię obrazu; oryginał zostaje bez zmian.
    /// </summary>
    public static Image MakeColorImageToGrayscale(Image obraz)
    {
        Bitmap szary = new Bitmap(obraz.Width, obraz.Height);
        // Each output R, G and B becomes 0.3R + 0.59G + 0.11B of the source, the alpha row passes
        // transparency through unchanged, and the last row adds no offset.
        ColorMatrix macierz = new ColorMatrix(new float[][]
        {
            new float[] { .3f, .3f, .3f, 0, 0 },
            new float[] { .59f, .59f, .59f, 0, 0 },
            new float[] { .11f, .11f, .11f, 0, 0 },
            new float[] { 0, 0, 0, 1, 0 },
            new float[] { 0, 0, 0, 0, 1 }
        });
        using (ImageAttributes atrybuty = new ImageAttributes())
        using (Graphics g = Graphics.FromImage(szary))
        {
            atrybuty.SetColorMatrix(macierz);
            g.DrawImage(obraz, new Rectangle(0, 0, obraz.Width, obraz.Height), 0, 0, obraz.Width, obraz.Height, GraphicsUnit.Pixel, atrybuty);
        }
        return szary;
    }

    /// <summary>
    /// Skaluje obraz tak, by zmieścił się w podanym rozmiarze z zachowaniem proporcji.
    /// </summary>
    public static Image ResizeProportionalImage(Image obraz, Size rozmiar)
    {
        // The smaller ratio makes both sides fit: 400x200 into 100x100 gives min(0.25, 0.5) = 0.25
        // and a 100x50 result; a larger target enlarges the image.
        double skala = Math.Min((double)rozmiar.Width / obraz.Width, (double)rozmiar.Height / obraz.Height);
        // Math.Max keeps each side at least one pixel, since a Bitmap cannot have a zero size,
        // which a very thin image would otherwise reach.
        Bitmap wynik = new Bitmap(Math.Max(1, (int)(obraz.Width * skala)), Math.Max(1, (int)(obraz.Height * skala)));
        using (Graphics g = Graphics.FromImage(wynik))
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(obraz, 0, 0, wynik.Width, wynik.Height);
        }
        return wynik;
    }
}
