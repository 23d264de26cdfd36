/*
 * Converts a protocol from the older format into a new protocol file placed beside it, showing
 * progress in frmImportFromPEX. Convert opens the progress form modally and runs Konwertuj from
 * its Start event, which closes the form when done. Konwertuj temporarily makes the new protocol
 * the global Program.protokol and creates it. It then copies definitions, tree, measuring persons,
 * meters and attachments in that order, advancing the progress bar one step per stage.
 */
using System;
using System.Data;
using System.IO;
using Foton3.DastawcyDanych.Protocol;
using Foton3.KontrolkiGlowne.frmStartUp;

namespace Foton3.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Konwersja protokołu poprzedniej wersji programu do nowego pliku protokołu (nazwa_Foton3.dsf3 obok starego)
    /// </summary>
    static class classOldFotonProtocolConvert
    {
        /// <summary>
        /// Zwraca ścieżkę nowego protokołu albo null, gdy konwersja się nie powiodła
        /// </summary>
        public static string Convert(string plik)
        {
            // For plik dir\raport.abc the new file is dir\raport_Foton3.dsf3.
            string nowyPlik = Path.Combine(Path.GetDirectoryName(plik), Path.GetFileNameWithoutExtension(plik) + "_Foton3.dsf3");
            bool wynik = false;
            frmImportFromPEX frm = new frmImportFromPEX();
            frm.Start += delegate
            {
                // wynik is captured by the delegate and set before the form closes, so its value
                // is final once ShowDialog returns.
                wynik = Konwertuj(plik, nowyPlik, frm);
                frm.Close();
            };
            frm.ShowDialog(Program.mainForm);
            frm.Dispose();
            return wynik ? nowyPlik : null;
        }

        private static bool Konwertuj(string plik, string nowyPlik, frmImportFromPEX frm)
        {
            ImporterDataFromOtherVersion stary = null;
            try
            {
                stary = new ImporterDataFromOtherVersion(plik);
                // klasy protokołu pracują na Program.protokol, który przy imporcie nie jest otwarty
                Program.protokol = ImportDataFromFoton2.protocolFromFoton3 = new classProtokol(nowyPlik);
                // If creation fails, the method returns false and the finally block still clears
                // the global protocol references.
                if (!ImportDataFromFoton2.protocolFromFoton3.CreateNew(true, false))
                    return false;
                // There are five stages, each followed by SetValue with its ordinal, so the bar
                // reaches 5 only when every stage completes.
                frm.SetMaxValue(5);
                frm.SetLabel(Program.interfaceLang.ReadString("classOldFotonProtocolConvert", "definicje", "definicje"));
                // wartości starego protokołu zastępują domyślne wartości nowego
                foreach (DataRow row in stary.GetFromSettingShortString().Rows)
                    ImportDataFromFoton2.protocolFromFoton3.SettingStringDelete(row[1].ToString(), false);
                ImporterDataFromOtherVersion.ConvertDefintions(stary);
                frm.SetValue(1);
                frm.SetLabel(Program.interfaceLang.ReadString("classOldFotonProtocolConvert", "drzewo", "drzewo"));
                ImporterDataFromOtherVersion.ConvertTree(stary);
                frm.SetValue(2);
                frm.SetLabel(Program.interfaceLang.ReadString("classOldFotonProtocolConvert", "pomiarowcy", "pomiarowcy"));
                ImporterDataFromOtherVersion.ConvertPersonPerformingTheMeasurement(stary);
                frm.SetValue(3);
                frm.SetLabel(Program.interfaceLang.ReadString("classOldFotonProtocolConvert", "mierniki", "mierniki"));
                ImporterDataFromOtherVersion.ConvertMeters(stary);
                frm.SetValue(4);
                frm.SetLabel(Program.interfaceLang.ReadString("classOldFotonProtocolConvert", "zalaczniki", "zalaczniki"));
                ImporterDataFromOtherVersion.ConvertAttachments(stary);
                frm.SetValue(5);
                // Close(true) runs only after all stages succeed. Any exception goes to the catch
                // instead, which logs the message and closes with false.
                ImportDataFromFoton2.protocolFromFoton3.Close(true);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("classOldFotonProtocolConvert.Convert:" + ex.Message, true);
                if (ImportDataFromFoton2.protocolFromFoton3 != null)
                    ImportDataFromFoton2.protocolFromFoton3.Close(false);
                return false;
            }
            finally
            {
                // Runs on every path, so after conversion Program.protokol is null and the
                // returned path still has to be opened. The old file's reader is disposed here
                // too.
                Program.protokol = ImportDataFromFoton2.protocolFromFoton3 = null;
                if (stary != null)
                    stary.Dispose();
            }
        }
    }
}
