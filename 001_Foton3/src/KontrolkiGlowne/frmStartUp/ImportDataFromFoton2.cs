using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.frmStartUp
{
    /// <summary>
    /// Nowy protokół, do którego konwersja wpisuje dane protokołu z poprzedniej wersji programu
    /// </summary>
    static class ImportDataFromFoton2
    {
        internal static classProtokol protocolFromFoton3 = null;
    }
}
