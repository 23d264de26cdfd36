// Stand-ins inside this file: TVK_TeleKey (the driver of the USB key "TeleKey", a device: it reports that no key is
// present and reads/writes nothing) and AnalizujSN/GenerujAK (the maker's licence service: its serial-number and
// activation-code algorithms are not part of this source, so it always refuses). KodujMD5 is real.
using System.Security.Cryptography;
using System.Text;

namespace reg_wspulne
{
	public enum TeleKeyTyp
	{
		Nan = 0,
		C
	}

	public static class funkcjeWspulne
	{
		// Hasła dostępu do klucza; sterownik zastępczy ich nie sprawdza.
		public const ushort PASS1 = 0;
		public const ushort PASS2 = 0;

		/// <summary>
		/// Wywołanie sterownika klucza USB (polecenie 2 odczyt, 3 zapis, 5 otwarcie). Zastępczy sterownik:
		/// brak klucza, więc każde polecenie kończy się błędem (wynik = 1), a dana = 0.
		/// </summary>
		public static void TVK_TeleKey(int polecenie, ushort pass1, ushort pass2, ref ushort wynik, ref ushort adres, ref ushort dana)
		{
			wynik = 1;
			dana = 0;
		}

		/// <summary>
		/// Sprawdza, czy klucz USB jest podłączony (otwarcie klucza poleceniem 5).
		/// </summary>
		public static TeleKluczInfo SprawdzObecnoscKlucza()
		{
			TeleKluczInfo info = new TeleKluczInfo();
			ushort wynik = 0, adres = 0, dana = 0;
			TVK_TeleKey(5, PASS1, PASS2, ref wynik, ref adres, ref dana);
			if (wynik != 1)
				info.TYP = TeleKeyTyp.C;
			return info;
		}

		/// <summary>
		/// Skrót MD5 tekstu (UTF-8) jako 32 małe znaki szesnastkowe.
		/// </summary>
		public static string KodujMD5(string tekst)
		{
			using (MD5 md5 = MD5.Create())
			{
				StringBuilder wynik = new StringBuilder();
				foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(tekst)))
					wynik.Append(b.ToString("x2"));
				return wynik.ToString();
			}
		}

		/// <summary>
		/// Usługa licencyjna (zastępcza): żaden numer seryjny nie jest uznany.
		/// </summary>
		internal static void AnalizujSN(ref SerialNumber sn)
		{
			sn.OK = false;
			sn.Programy = Programy.ListaProgramow.NaN;
		}

		/// <summary>
		/// Usługa licencyjna (zastępcza): zwraca null, któremu nie równa się żaden zapisany kod aktywacji.
		/// </summary>
		public static string GenerujAK(int tydzien, string nazwa, string hid, string sn)
		{
			return null;
		}
	}
}
