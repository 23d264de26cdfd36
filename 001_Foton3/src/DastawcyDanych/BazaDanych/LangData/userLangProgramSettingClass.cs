/*
 * Keeps the program settings of one interface language in the Settings table through the
 * defaultSettingSQLite base. FillDefaultSetting supplies key/value pairs from the
 * userLangProgramSetting section of the given Napisy object. Typed accessors turn settingElement
 * members into key strings. GetAktyPrawnePath restores a missing file from resources and records
 * its path. Two queries return keys that match a LIKE pattern.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.DastawcyDanych.BazaDanych.LangData
{
    /// <summary>
    /// Ustawienia programu dla języka interfejsu (tabela Settings w katalogu języka): domyślne
    /// ustawienia nowych protokołów i ścieżka aktów prawnych. Nowy plik dostaje wartości z sekcji
    /// userLangProgramSetting pliku programSetting.xml.
    /// </summary>
    public class userLangProgramSettingClass : defaultSettingSQLite
    {
        public enum settingElement { AktyPrawnePath, protocolTitle }

        private const string sekcjaDomyslnych = "userLangProgramSetting";
        private Napisy domyslne;

        public userLangProgramSettingClass(string katalog, Napisy domyslne) : base(false, katalog, true)
        {
            // Load() runs only after domyslne is stored, because FillDefaultSetting and
            // VersionSettin read that field.
            this.domyslne = domyslne;
            Load();
        }

        public override void FillDefaultSetting()
        {
            // Without a defaults object, nothing is seeded.
            if (domyslne == null) return;
            foreach (string klucz in domyslne.ReadeSection(sekcjaDomyslnych))
                AddValue(klucz, domyslne.ReadString(sekcjaDomyslnych, klucz, ""));
        }

        /// <summary>
        /// Wersja domyślnych ustawień protokołu w tym programie.
        /// </summary>
        public int VersionSettin
        {
            get
            {
                int wersja;
                // Returns 20 when domyslne is null, the key is missing or its text is not an
                // integer.
                return int.TryParse(domyslne?.ReadString(sekcjaDomyslnych, nameof(VersionSettin), "20"), out wersja) ? wersja : 20;
            }
        }

        public string GetValue(settingElement element, string defaultValue)
        {
            // The enum member name is the key, so settingElement.protocolTitle reads the key
            // "protocolTitle".
            return GetValue(element.ToString(), defaultValue);
        }

        public void SetValue(settingElement element, string value)
        {
            SetValue(element.ToString(), value);
        }

        /// <summary>
        /// Plik aktów prawnych; gdy brak zapisanego, kopiowany jest domyślny z zasobów.
        /// </summary>
        public string GetAktyPrawnePath()
        {
            string sciezka = GetValue(settingElement.AktyPrawnePath, "");
            // Restores the file both when no path is stored and when the stored file no longer
            // exists.
            if (string.IsNullOrEmpty(sciezka) || !File.Exists(sciezka))
            {
                // The file goes into the working data directory as AktyPrawne.rtf for the current
                // interface language; a null result leaves the stored setting unchanged, and null
                // is returned.
                sciezka = foton3.resource.Zasoby.backUpDefaultAktyPrawne(KatalogRoboczyDanych + "AktyPrawne.rtf", Program.interfaceLang.WczytajJezyk());
                if (sciezka != null)
                    SetValue(settingElement.AktyPrawnePath, sciezka);
            }
            return sciezka;
        }

        public DataTable GetAllDefaultSetting()
        {
            return Wybierz("%");
        }

        public DataTable GetDefaultSettingForTable(TableAndElements tableName)
        {
            // Keys are prefixed with the table name and a dot, so a name X gives the pattern
            // "X.%"; in LIKE an underscore in the name also matches any single character.
            return Wybierz(tableName.ToString() + ".%");
        }

        private DataTable Wybierz(string wzorzec)
        {
            DataTable wynik = new DataTable();
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT `SET_Key`,`SET_Value` FROM `Settings` WHERE `SET_Key` LIKE @SET_Key", _connection))
                {
                    cmd.Parameters.AddWithValue("@SET_Key", wzorzec);
                    new SQLiteDataAdapter(cmd).Fill(wynik);
                }
            }
            catch (Exception er)
            {
                Logger.LogError("userLangProgramSettingClass.Wybierz:" + er.Message);
                // On any error the message is logged and null is returned instead of an empty
                // table, so callers must check for null.
                return null;
            }
            return wynik;
        }
    }
}
