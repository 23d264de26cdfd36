using System;
using System.Globalization;

/// <summary>
/// Przeliczanie wartości między przedrostkami jednostek (EnumPrefix = wykładnik potęgi 10)
/// i odczyt tekstu typu "1,5 kΩ" do jednostki podstawowej.
/// </summary>
public static class BraroraUnit
{
    public static decimal ConvertFromTo(decimal value, EnumPrefix from, EnumPrefix to)
    {
        int exponent = (int)from - (int)to;
        for (; exponent > 0; exponent--) value *= 10m;
        for (; exponent < 0; exponent++) value /= 10m;
        return value;
    }

    /// <summary>
    /// Jak wyżej, wynik sformatowany wzorcem zaokrąglenia kolumny (np. "0.00").
    /// </summary>
    public static string ConvertFromTo(decimal value, EnumPrefix from, EnumPrefix to, string roundFormat)
    {
        return ConvertFromTo(value, from, to).ToString(roundFormat);
    }

    /// <summary>
    /// Liczba (kropka lub przecinek) z opcjonalnym przedrostkiem i jednostką, np. "350", "350 lx",
    /// "1,5kΩ", "12 mA"; wynik w jednostce podstawowej. Inny tekst daje false.
    /// </summary>
    public static bool ParseToDefaultUnit(string text, out decimal value)
    {
        value = 0;
        if (text == null) return false;
        text = text.Trim();
        int end = 0;
        while (end < text.Length && (char.IsDigit(text[end]) || text[end] == ',' || text[end] == '.' || (end == 0 && (text[end] == '-' || text[end] == '+'))))
            end++;
        if (!decimal.TryParse(text.Substring(0, end).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            return false;
        string unit = text.Substring(end).Trim();
        if (unit.Length == 0 || IsUnit(unit))
            return true;
        EnumPrefix prefix;
        if (unit.Length > 1 && Enum.TryParse(unit.Substring(0, 1), false, out prefix) && prefix != EnumPrefix.NaN
            && Enum.IsDefined(typeof(EnumPrefix), prefix) && IsUnit(unit.Substring(1)))
        {
            value = ConvertFromTo(value, prefix, EnumPrefix.NaN);
            return true;
        }
        value = 0;
        return false;
    }

    private static bool IsUnit(string unit)
    {
        EnumUnit result;
        return !char.IsDigit(unit[0]) && unit != "NaN" && Enum.TryParse(unit, false, out result) && Enum.IsDefined(typeof(EnumUnit), result);
    }
}
