/*
 * Gives typed access to per-user settings that the base class keeps as string key/value pairs.
 * Each setting's key is the name of a settingElement entry: GetValue<T> converts the stored text
 * back with Convert.ChangeType, and SetValue<T> stores Convert.ToString of the value. The
 * constructor assigns the defaults source before calling Load(), because FillDefaultSetting copies
 * every key of the sekcjaDomyslnych section from it. Properties wrap single keys with their own
 * fallback values, and autoFinger groups three keys into one struct.
 */
using System;
using System.Drawing;
using System.IO;

namespace Foton3.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Ustawienia użytkownika programu (tabela Settings w katalogu danych). Nowy plik dostaje
    /// wartości z sekcji userProgramSetting pliku programSetting.xml.
    /// </summary>
    public class userProgramSettingClass : defaultSettingSQLite
    {
        /// <summary>
        /// The entry names are the stored keys, so renaming an entry makes values saved under the
        /// old name unreachable.
        /// </summary>
        public enum settingElement
        {
            interfaceLang, lastOpenFile, lastOpenDirectory, treeViewShow, showInfoRowEnable, AutoSymbol,
            autoFingerEnable, autoFingerGoToOnlyEmpty, autoFingerAutoEdit,
            StatystykiProtocolAutoObiectList, StatystykiProtocolTreeObiectList, StatystykiProtocolTitleRowObiectList,
            doubleRowAsNewRow, doubleRowFillOnlyEmptyCell, mainForm_PastOnlyIfEmpty, AutoSaveInterval,
            obiectBadaniaControl_CascadeMenu, UseUserPrintStyle,
            NumberNextProtocol, NumberProtocolMask, NumberPrzedrostekProtocol,
            compatibleWithMPI530, compatibleWithMPI540, compatibleWithMPI540PV,
            fakturaKonto, fakturaNIP, Logo
        }

        public struct autoFingerOptions
        {
            public bool enable;
            public bool goToOnlyEmpty;
            public bool autoEdit;
        }

        private Napisy domyslne;
        /// <summary>
        /// A derived class can override this to take its defaults from another section.
        /// </summary>
        protected virtual string sekcjaDomyslnych { get { return "userProgramSetting"; } }

        public userProgramSettingClass(string katalog, Napisy domyslne) : base(false, katalog, true)
        {
            this.domyslne = domyslne;
            Load();
        }

        public override void FillDefaultSetting()
        {
            // Without a defaults source nothing is added; a key with no readable value is added
            // with an empty string.
            if (domyslne == null) return;
            foreach (string klucz in domyslne.ReadeSection(sekcjaDomyslnych))
                AddValue(klucz, domyslne.ReadString(sekcjaDomyslnych, klucz, ""));
        }

        public T GetValue<T>(settingElement element, T defaultValue) where T : IConvertible
        {
            // A missing key gives defaultValue, and so does text that cannot be converted, e.g.
            // "abc" read as bool; "True", as written by SetValue for true, reads back as true.
            string wartosc = GetValue(element.ToString(), null);
            if (wartosc == null) return defaultValue;
            try { return (T)Convert.ChangeType(wartosc, typeof(T)); }
            catch (Exception) { return defaultValue; }
        }

        public void SetValue<T>(settingElement element, T value) where T : IConvertible
        {
            SetValue(element.ToString(), Convert.ToString(value));
        }

        public string interfaceLang
        {
            get { return GetValue(settingElement.interfaceLang, "PL"); }
            set { SetValue(settingElement.interfaceLang, value); }
        }

        /// <summary>
        /// Ścieżki ostatnio otwartych plików rozdzielone znakiem nowej linii.
        /// </summary>
        public string lastOpenFile
        {
            get { return GetValue(settingElement.lastOpenFile, ""); }
            set { SetValue(settingElement.lastOpenFile, value); }
        }

        public string lastOpenDirectory
        {
            // Falls back to the user's Documents folder when no directory has been stored.
            get { return GetValue(settingElement.lastOpenDirectory, Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)); }
            set { SetValue(settingElement.lastOpenDirectory, value); }
        }

        public bool treeViewShow
        {
            get { return GetValue(settingElement.treeViewShow, true); }
            set { SetValue(settingElement.treeViewShow, value); }
        }

        public bool showInfoRowEnable
        {
            get { return GetValue(settingElement.showInfoRowEnable, false); }
            set { SetValue(settingElement.showInfoRowEnable, value); }
        }

        public bool AutoSymbol
        {
            get { return GetValue(settingElement.AutoSymbol, true); }
            set { SetValue(settingElement.AutoSymbol, value); }
        }

        public bool CompatibleWithMPI530
        {
            get { return GetValue(settingElement.compatibleWithMPI530, true); }
            set { SetValue(settingElement.compatibleWithMPI530, value); }
        }

        public bool CompatibleWithMPI540
        {
            get { return GetValue(settingElement.compatibleWithMPI540, true); }
            set { SetValue(settingElement.compatibleWithMPI540, value); }
        }

        public bool StatystykiProtocolAutoObiectList
        {
            get { return GetValue(settingElement.StatystykiProtocolAutoObiectList, true); }
            set { SetValue(settingElement.StatystykiProtocolAutoObiectList, value); }
        }

        public bool StatystykiProtocolTreeObiectList
        {
            get { return GetValue(settingElement.StatystykiProtocolTreeObiectList, true); }
            set { SetValue(settingElement.StatystykiProtocolTreeObiectList, value); }
        }

        public bool StatystykiProtocolTitleRowObiectList
        {
            get { return GetValue(settingElement.StatystykiProtocolTitleRowObiectList, false); }
            set { SetValue(settingElement.StatystykiProtocolTitleRowObiectList, value); }
        }

        public autoFingerOptions autoFinger
        {
            get
            {
                // Builds a new struct on every read, so changing a field of the returned value
                // saves nothing; the whole struct must be assigned back to store it.
                return new autoFingerOptions
                {
                    enable = GetValue(settingElement.autoFingerEnable, false),
                    goToOnlyEmpty = GetValue(settingElement.autoFingerGoToOnlyEmpty, true),
                    autoEdit = GetValue(settingElement.autoFingerAutoEdit, false)
                };
            }
            set
            {
                SetValue(settingElement.autoFingerEnable, value.enable);
                SetValue(settingElement.autoFingerGoToOnlyEmpty, value.goToOnlyEmpty);
                SetValue(settingElement.autoFingerAutoEdit, value.autoEdit);
            }
        }

        /// <summary>
        /// Logo użytkownika do wydruków, zapisane jako obraz w Base64.
        /// </summary>
        public bool LogoIsEmpty()
        {
            // An unset key and an empty stored value both count as no logo.
            return string.IsNullOrEmpty(GetValue(settingElement.Logo, ""));
        }

        public Image LoadLogo()
        {
            if (LogoIsEmpty()) return null;
            // The Base64 text is decoded into a memory stream and copied into a new Bitmap, so the
            // returned image does not depend on the stream closed at the end of the using block.
            // Text that is not valid Base64 makes Convert.FromBase64String throw.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(GetValue(settingElement.Logo, ""))))
                return new Bitmap(Image.FromStream(ms));
        }
    }
}
