/*
 * Static text helpers. They map a WinForms key to a character, produce an MD5 hex digest of UTF-8
 * text, pick the n-th field of a separator-delimited string, and count such fields.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

public class Tekstowe
{
	public static char GetCharFromKeyEventArgs(KeyEventArgs aa)
	{
		var charFromKeys = GetCharFromKeys(aa.KeyData);
		// The key code itself gives an upper-case letter, so it is lower-cased unless Shift is
		// held.
		if (!aa.Shift)
		{
			charFromKeys = Char.ToLower(charFromKeys);
		}

		return charFromKeys;
	}

	public static char GetCharFromKeys(Keys keyData)
	{
		char ret;
		switch (keyData)
		{
			case Keys.Add:
			case Keys.Oemplus:
			case Keys.Shift | Keys.Add:
			case Keys.Shift | Keys.Oemplus:
				ret = '+';
				break;
			case Keys.Subtract:
			case Keys.OemMinus:
				ret = '-';
				break;
			case Keys.Shift | Keys.OemQuestion:
				ret = '?';
				break;
			case Keys.Divide:
			case Keys.OemQuestion:
				ret = '/';
				break;
			case Keys.F2:
				ret = '\0';
				break;
			default:
				// Decimal and comma give the first character of the culture's currency decimal
				// separator. NumPad0 to NumPad9 are codes 96 to 105, and subtracting 48 gives '0'
				// to '9', so NumPad7 (103) becomes 55, '7'. Other keys are cast straight to a
				// char.
				if (keyData == Keys.Decimal || keyData == Keys.Oemcomma)
					ret = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator[0];
				else if (96 <= (int)keyData && (int)keyData <= 105)// NumPad
					ret = (char)((int)keyData - 48);
				else
					ret = (char)keyData;
				break;
		}

		return ret;
	}

	public static string CalculateMD5(string text)
	{
		MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
		byte[] bs = Encoding.UTF8.GetBytes(text);
		bs = x.ComputeHash(bs);
		StringBuilder s = new StringBuilder();
		foreach (byte b in bs)
		{
			// Each byte becomes two lower-case hex digits, giving a 32-character string.
			s.Append(b.ToString("x2").ToLower());
		}
		return s.ToString();
	}

	/// <summary>
	/// nrw is 1-based. Wrapping s in separators puts field nrw between separator nrw and the next
	/// one. For "a;b;c" with nrw 2, the string becomes ";a;b;c;", start is 2, stop is 4, and the
	/// result is "b". If no closing separator is found, the result is empty.
	/// </summary>
	public static string DajWyraz(string s, int nrw, char sep)
	{
		s = sep + s + sep;
		int start = SearchForSeparator(s, sep, 0, nrw);
		int stop = SearchForSeparator(s, sep, start + 1, 1);
		if (stop == 0)
		{
			return String.Empty;
		}
		return s.Substring(start + 1, stop - start - 1);
	}

	private static int SearchForSeparator(string s, char sep, int start, int nr_sep)
	{
		int count = 0;
		for (int i = start; i < s.Length; i++)
		{
			if (s[i] == sep)
			{
				count++;
				if (count == nr_sep)
				{
					return i;
				}
			}
		}
		// 0 means not found. It cannot be confused with a real match for stop, because that search
		// begins at index 1 or later.
		return 0;
	}

	/// <summary>
	/// Counts separators from index 1 onward, plus one if the last character is not a separator. So
	/// "a;b;c" gives 3, ";a" gives 1, and "a;" gives 1. Null and empty strings give 0.
	/// </summary>
	public static int DajLiczbeWyrazow(string s, char sep)
	{
		int count = 0;
		if (s == null)
		{
			return 0;
		}
		switch (s)
		{
			case "":
				return 0;

		}
		for (int i = 1; i < s.Length; i++)
		{
			if (s[i] == sep)
			{
				count++;
			}
		}
		if (s[s.Length - 1] != sep)
		{
			count++;
		}
		return count;
	}


	/* ************************  CONSTRUCTOR  *********************/
	public Tekstowe()
	{
	}

}
