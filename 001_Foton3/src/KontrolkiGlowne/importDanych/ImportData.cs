using System;
using System.Data;

namespace Foton3.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Odczyt tabel bazy danych poprzedniej wersji programu (otwarcie i zamknięcie jak w ImporterDataFromOtherVersion)
    /// </summary>
    public class ImportData : IDisposable
    {
        private ImporterDataFromOtherVersion baza;

        public ImportData(string plik)
        {
            baza = new ImporterDataFromOtherVersion(plik);
        }

        public DataTable GetElements(string sql)
        {
            return baza.GetElements(sql);
        }

        public void Dispose()
        {
            baza.Dispose();
        }
    }
}
