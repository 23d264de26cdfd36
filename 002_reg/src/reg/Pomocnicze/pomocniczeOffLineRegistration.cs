/*
 * Builds and reads the short offline registration key, and writes or reads offline registration
 * data files. generateOfflineHID packs a program flag, a type digit, a check character and a
 * hardware id into one string, and parseOfflineKey splits a 12- or 36-character key back into
 * flag, type and id without checking the fourth character. SaveOffLineDataToFile writes a header
 * plus Base64 JSON, while LoadOffLineData reads a separate two-line format.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using static reg_wspulne.Programy;

namespace reg.Pomocnicze
{
    class pomocniczeOffLineRegistration
    {
        internal static string generateOfflineHID(ListaProgramow programID, int enumTyp, string hid)
        {
            try
            {
                // pID ends as the index of the highest set bit, since only that shift leaves
                // exactly 1: a flag value of 8 gives 8 >> 3 == 1, so pID = 3. Values 0 and 1 both
                // leave pID at 0 and return null.
                int pID = 0;
                //pierwszy programID
                for (int i = 0; i < 64; i++)
                {
                    //szukamy miejsca gdzie pierwsza jedynka jest w zapisie programID - wszystko wcześniej zawiera błąd
                    if ((UInt64)programID >> i == 1)
                    {
                        pID = i;
                        break;
                    }
                }
                //gdy wystąpił błąd przy nadaniu kodu programu ID
                if (pID == 0) return null;

                hid = hid.Replace("-", null);

                //numer programu + typ + crc + hid
                string offlineKey = pID.ToString("D2") + enumTyp.ToString("D1") + CRC(hid).ToString() + hid;

                while (offlineKey.Length % 4 != 0) offlineKey = "0"+offlineKey; //dorównaj do wielokrotności 4 znaków

                // Example: pID 3, type 0 and a 32-character id give 2 + 1 + 1 + 32 = 36
                // characters, already a multiple of 4, so no zeros are added; an 8-character id
                // gives 12.
                return offlineKey;
            }
            catch (Exception) { }
            return null;
        }
        /// <summary>
        /// The out values get defaults first so they are set even when false is returned.
        /// </summary>
        internal static bool parseOfflineKey(string offlineKey, out ListaProgramow programID, out registrationType enumTyp, out string hid)
        {
            programID = ListaProgramow.NaN;
            enumTyp = registrationType.standard;
            hid = "";

            if (offlineKey.Length == 12 || offlineKey.Length == 36)
            {
                string prefix = offlineKey.Substring(0, 4); //prefix - pierwsze 4 znaki
                hid = offlineKey.Substring(4); //sama hid

                int prefix1;
                if (int.TryParse(prefix.Substring(0, 2), out prefix1)) //wyciąga pierwsze 2 znaki
                {
                    // The two digits become a flag again by shifting 1: "03" gives 1 << 3 = 8.
                    programID = (reg_wspulne.Programy.ListaProgramow)(1 << prefix1);
                }
                else return false;

                int prefix2;
                if (!int.TryParse(prefix.Substring(2, 1), out prefix2)) //wyciąga 3 znak
                {
                    return false;
                }
                else enumTyp = (registrationType)prefix2;

                // The type fixes the id length: standard needs 32 characters, hardwareKey 8, and
                // any other type is refused.
                if (enumTyp == registrationType.standard)
                {
                    if (hid.Length != 32) return false;
                }
                else if (enumTyp == registrationType.hardwareKey)
                {
                    if (hid.Length != 8) return false;
                }
                else return false;

                return true;
            }
            return false;
        }
        //suma kodów znaków hid, zwracany pierwszy znak zapisu HEX - to nie kontrola nadmiarowości, to mały filtr
        private static char CRC(string hid)
        {
            // The byte sum wraps modulo 256. A sum of 0xA7 formats as "A7" and yields 'A'; a sum
            // under 16, such as 0x05, formats as "5" and yields '5'.
            byte crc = 0;
            for (int i = 0; i < hid.Length; i++)
            {
                crc += (byte)hid[i];
            }

            return crc.ToString("X1")[0];
        }

        internal static string saveToBase64Json(ListaProgramow programID, registrationType enumTyp, string hid)
        {
            try
            {
                JObject j = new JObject();
                j["hid"] = hid;
                j["enums"] = ((int)enumTyp).ToString();
                j["programID"] = ((UInt64)programID).ToString();

                return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(j.ToString()));
            }
            catch (Exception) { }
            return null;
        }
        internal static bool SaveOffLineDataToFile(string path, reg_wspulne.Programy.ListaProgramow programID, registrationType enumTyp, string hid)
        {
            try
            {
                // If saveToBase64Json returns null, only the header is written.
                string pack = "OFF-Line Registration3:";

                pack += saveToBase64Json(programID, enumTyp, hid);

                File.WriteAllText(path, pack);

                return true;
            }
            catch (Exception) { }
            return false;
        }

        internal static string LoadOffLineData(string path)
        {
            try
            {
                // A missing file makes FileInfo.Length throw, which is caught and gives an empty
                // string, as does a file of 1 MiB or more or one not made of exactly two lines
                // starting with "activation data".
                if (new FileInfo(path).Length < 1048576)
                {
                    string[] lines = File.ReadAllLines(path);
                    if (lines.Length == 2)
                    {
                        if (lines[0].Trim() == "activation data") return lines[1];
                    }
                }
            }
            catch (Exception) { }
            return "";
        }

    }
}
