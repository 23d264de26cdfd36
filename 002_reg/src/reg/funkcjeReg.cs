/*
 * Computes a hardware fingerprint of the machine and reads and writes fixed cell ranges of a USB
 * key through funkcjeWspulne.TVK_TeleKey. The fingerprint comes from WMI properties joined into
 * one string and hashed with funkcjeWspulne.KodujMD5. Each key field has its own range of cells,
 * addressed one at a time: 0–31 for SN, 32–63 for AK, 64–113 for the name, 114–119 for the Pesel
 * read and 120–251 for the extended data. The looping readers call TVK_TeleKey with code 2 for
 * each cell. The writers call it once with code 5, then with code 3 for each cell, padding with
 * zeros. In the looping readers and writers, a call result of 1 ends the operation with an empty,
 * null or false result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;

using System.Management;
using System.Security.Cryptography;

using reg_wspulne;

using System.Runtime.InteropServices.WindowsRuntime;
using System.Security.Principal;




namespace reg
{
    internal static class funkcjeReg
    {
        

        /// <summary>
        /// Checks whether the current Windows identity is in the built-in Administrators role. Any
        /// failure while getting the identity is logged through Logger.WriteError and reported as
        /// not admin.
        /// </summary>
        internal static Boolean IsAdmin()
        {
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                Logger.WriteError("Admin detect error", true);
                return false;
            }
        }


        /// <summary>
        /// Builds the fingerprint by appending, in this fixed order and for every instance,
        /// ProcessorId, the BIOS BiosCharacteristics, the BIOS SerialNumber and the
        /// ComputerSystemProduct UUID, then hashing the joined text. Changing the order or the set
        /// of properties changes the hash for the same machine.
        /// </summary>
        public static string DajHIDCPU2()
        {
            List<string> lista = new List<string>();


            // Any exception, such as a null property value reaching ToString, stops the gathering
            // and is swallowed. Values already collected are still hashed, so a partial read
            // yields a different hash instead of an error.
            try
            {

                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    foreach (PropertyData p in mo.Properties)
                    {
                        if (p.Name == "ProcessorId")
                        {
                            lista.Add(p.Value.ToString());

                            
                        }
                    }
                }


                mc = new ManagementClass("Win32_BIOS");
                moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    foreach (PropertyData p in mo.Properties)
                    {
                        if (p.Name == "BiosCharacteristics")
                        {
                            if (p.Value is UInt16[])
                            {
                                UInt16[] Tab = (UInt16[])p.Value;
                                string Linia = "";
                                // Each code gets a leading space, so an array {3, 7} becomes " 3
                                // 7" and an empty array adds an empty string.
                                for (int i = 0; i < Tab.Length; i++) Linia += " " + Tab[i].ToString();
                                lista.Add(Linia);
                            }


                        }
                    }
                }



                // Win32_BIOS is queried a second time so that the serial numbers come after the
                // characteristics of all BIOS instances.
                mc = new ManagementClass("Win32_BIOS");
                moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    foreach (PropertyData p in mo.Properties)
                    {
                        if (p.Name == "SerialNumber")
                        {
                            lista.Add(p.Value.ToString());


                        }
                    }
                }



                mc = new ManagementClass("Win32_ComputerSystemProduct");
                moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    foreach (PropertyData p in mo.Properties)
                    {
                        if (p.Name == "UUID")
                        {
                            lista.Add(p.Value.ToString());


                        }
                    }
                }

            }
            catch
            {

            }

            // Values are joined with no separator, so the lists ["AB", "C"] and ["A", "BC"]
            // produce the same text and the same hash.
            string wynik = "";
            for (int i = 0; i < lista.Count; i++)
            {
                wynik = wynik + lista[i];

            }



            return funkcjeWspulne.KodujMD5(wynik);





        }

        /// <summary>
        /// Reads cells 0–31 one at a time. Zero cells are skipped, and each other cell contributes
        /// its low byte decoded as one character with Encoding.GetEncoding(0). The typ argument is
        /// not consulted.
        /// </summary>
        public static string OdczytajSNZKluczaUSB(TeleKeyTyp typ)
        {

            ushort dana = 0;
            ushort wynik = 0;
            string tmp2 = "";

            for (ushort w = 0; w < 32; w++)
            {
                funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                // A result of 1 aborts the whole read with an empty string and discards the
                // characters already read.
                if (wynik == 1) return "";
                if (dana != 0) tmp2 = tmp2 + System.Text.Encoding.GetEncoding(0).GetString(new byte[] { (byte)dana });
            }


            return tmp2;
        }

        /// <summary>
        /// Uses the same scheme as the SN read, over cells 32–63, the range that
        /// ZapiszAKDoKluczaUSB fills.
        /// </summary>
        public static string OdczytajAKzKluczaUSB(TeleKeyTyp typ)
        {

            ushort dana = 0;
            ushort wynik = 0;
            string tmp2 = "";

            for (ushort w = 32; w < 64; w++)
            {
                funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return "";
                if (dana != 0) tmp2 = tmp2 + System.Text.Encoding.GetEncoding(0).GetString(new byte[] { (byte)dana });
            }


            return tmp2;
        }

        /// <summary>
        /// Only for type C keys: reads the 50 cells 64–113 written by ZapiszNazweDoKluczaUSB. Other
        /// types get an empty string.
        /// </summary>
        public static string OdczytajNazweZKluczaUSB(TeleKeyTyp typ)
        {

            if (typ == TeleKeyTyp.C)
            {
                ushort dana = 0;
                ushort wynik = 0;
                string tmp2 = "";

                for (ushort w = 64; w < 114; w++)
                {
                    funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                    if (wynik == 1) return "";
                    if (dana != 0) tmp2 = tmp2 + System.Text.Encoding.GetEncoding(0).GetString(new byte[] { (byte)dana });
                }


                return tmp2;
            }
            return "";

        }

        /// <summary>
        /// For type C keys, reads cell 120 once and maps only the call result, giving "128" when it
        /// is 1 and "256" otherwise. The cell value is unused, and other types get null.
        /// </summary>
        public static string OdczytajWersjeKluczaUSB(TeleKeyTyp typ)
        {

            if (typ == TeleKeyTyp.C)
            {
                ushort dana = 0;
                ushort wynik = 0;
                ushort w = 120;
                string tmp2 = "???";

                funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return "128";
                else
                { tmp2 = "256"; return tmp2; }



            }
            return null;

        }

        /// <summary>
        /// Reads the 132 cells 120–251, keeps the nonzero bytes as characters and splits the text
        /// on '\x01' into positional values. Missing trailing parts are padded, so "A\x01B" gives
        /// Miasto "A", KodPocztowy "B" and five empty entries. Parts beyond the seventh are
        /// ignored.
        /// </summary>
        public static Dictionary<string, string> OdczytajRozszezoneDaneZkluczaUSB(TeleKeyTyp typ)
        {

            ushort dana = 0;
            ushort wynik = 0;
            string tmp2 = "";

            for (ushort w = 120; w < 252; w++)
            {
                funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return null;
                if (dana != 0) tmp2 = tmp2 + System.Text.Encoding.GetEncoding(0).GetString(new byte[] { (byte)dana });
            }



            Dictionary<string, string> dane = new Dictionary<string, string>();
            List<string> daneP = new List<string>();
            daneP.AddRange(tmp2.Split('\x01'));
            while (daneP.Count < 7) daneP.Add("");

            dane.Add("Miasto", daneP[0]);
            dane.Add("KodPocztowy", daneP[1]);
            dane.Add("Ulica", daneP[2]);
            dane.Add("Telefon", daneP[3]);
            dane.Add("Www", daneP[4]);
            dane.Add("Email", daneP[5]);
            dane.Add("NIP", daneP[6]);

            return dane;
        }


        /// <summary>
        /// Reads cells 114–119 and keeps only letters and digits, so zero or padding bytes never
        /// appear and at most six characters result.
        /// </summary>
        public static string OdczytajPeselKluczaUSB(TeleKeyTyp typ)
        {

            ushort dana = 0;
            ushort wynik = 0;
            string tmp2 = "";

            for (ushort w = 114; w < 120; w++)
            {
                funkcjeWspulne.TVK_TeleKey(2, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return "";
                char tmp3 = System.Text.Encoding.GetEncoding(0).GetString(new byte[] { (byte)dana })[0];
                if (char.IsLetterOrDigit(tmp3)) tmp2 = tmp2 + tmp3.ToString();
            }

            return tmp2;
        }

        /// <summary>
        /// Joins the field values with '\x01' and writes them into cells 120–251. The keys Miasto,
        /// KodPocztowy, Ulica, Telefon, Fax, Email and Panstwo must all exist in the dictionary, or
        /// the indexer throws.
        /// </summary>
        public static bool ZapiszRozszezoneDaneDoKluczaUSB(TeleKeyTyp typ, Dictionary<string, string> daneSparsowane)
        {

            ushort dana = 0;
            ushort wynik = 0;
            ushort w = 0;
            string tmp2 = "";

            // The code-5 call runs once before the cell writes, and its result is not checked.
            funkcjeWspulne.TVK_TeleKey(5, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);


            int maksymalnaDlugosc = 132;

            tmp2 = daneSparsowane["Miasto"];
            // A field is appended only while the joined text stays under 132 characters. A field
            // that would overflow is dropped whole, while later, shorter ones may still fit.
            // Example: with Miasto at 120 characters, a 6-character KodPocztowy gives 127 and is
            // added, a 10-character Ulica would give 138 and is skipped, and a 3-character Telefon
            // gives 131 and is added, so on read it lands in position 2.
            if ((tmp2 + "\x01" + daneSparsowane["KodPocztowy"]).Length < maksymalnaDlugosc) tmp2 = tmp2 + "\x01" + daneSparsowane["KodPocztowy"];
            if ((tmp2 + "\x01" + daneSparsowane["Ulica"]).Length < maksymalnaDlugosc) tmp2 = tmp2 + "\x01" + daneSparsowane["Ulica"];
            if ((tmp2 + "\x01" + daneSparsowane["Telefon"]).Length < maksymalnaDlugosc) tmp2 = tmp2 + "\x01" + daneSparsowane["Telefon"];
            if ((tmp2 + "\x01" + daneSparsowane["Fax"]).Length < maksymalnaDlugosc) tmp2 = tmp2 + "\x01" + daneSparsowane["Fax"];
            if ((tmp2 + "\x01" + daneSparsowane["Email"]).Length < maksymalnaDlugosc) tmp2 = tmp2 + "\x01" + daneSparsowane["Email"];
            if ((tmp2 + "\x01" + daneSparsowane["Panstwo"]).Length < maksymalnaDlugosc) tmp2 = tmp2 + "\x01" + daneSparsowane["Panstwo"];

            // Only a Miasto value longer than 132 characters can reach this cut, since every
            // append keeps the length below 132.
            if (tmp2.Length > maksymalnaDlugosc) tmp2 = tmp2.Substring(0, maksymalnaDlugosc);

            // All 132 cells are written, with zeros after the text, so older and longer content is
            // overwritten and readers that skip zero cells see only the new text.
            w = 120;
            for (int i = 0; i < maksymalnaDlugosc; i++)
            {
                // Only the first byte of each character's encoding in Encoding.GetEncoding(0) is
                // stored.
                if (i < tmp2.Length) dana = System.Text.Encoding.GetEncoding(0).GetBytes(tmp2[i].ToString())[0];
                else dana = 0;

                funkcjeWspulne.TVK_TeleKey(3, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return false;

                // w is advanced separately because i indexes the text while w addresses the cell.
                w++;
            }
            return true;
        }



        /// <summary>
        /// Writes the name, cut to 50 characters, into cells 64–113 and zero-pads the rest. A null
        /// nazwa throws on Length. The method returns false as soon as a cell write reports 1, and
        /// earlier cells stay changed.
        /// </summary>
        public static bool ZapiszNazweDoKluczaUSB(TeleKeyTyp typ, string nazwa)
        {
            int maksymalnaDlugosc = 50;
            if (nazwa.Length > maksymalnaDlugosc) nazwa = nazwa.Substring(0, maksymalnaDlugosc);
            ushort dana = 0;
            ushort wynik = 0;
            ushort w = 0;

            funkcjeWspulne.TVK_TeleKey(5, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);

            w = 64;
            for (int i = 0; i < maksymalnaDlugosc; i++)
            {
                if (i < nazwa.Length) dana = System.Text.Encoding.GetEncoding(0).GetBytes(nazwa[i].ToString())[0];
                else dana = 0;

                funkcjeWspulne.TVK_TeleKey(3, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return false;

                w++;
            }
            return true;
        }


        /// <summary>
        /// Writes SN into cells 0–31 in the same way, cut to 32 characters and zero-padded.
        /// </summary>
        public static bool ZapiszSNDoKluczaUSB(TeleKeyTyp typ, string SN)
        {
            int maksymalnaDlugosc = 32;
            if (SN.Length > maksymalnaDlugosc) SN = SN.Substring(0, 32);
            ushort dana = 0;
            ushort wynik = 0;
            ushort w = 0;

            funkcjeWspulne.TVK_TeleKey(5, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);

            w = 0;
            for (int i = 0; i < maksymalnaDlugosc; i++)
            {
                if (i < SN.Length) dana = System.Text.Encoding.GetEncoding(0).GetBytes(SN[i].ToString())[0];
                else dana = 0;

                funkcjeWspulne.TVK_TeleKey(3, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return false;

                w++;
            }
            return true;
        }

        /// <summary>
        /// Writes AK into cells 32–63, cut to 32 characters and zero-padded, after the same
        /// unchecked code-5 call as the other writers.
        /// </summary>
        public static bool ZapiszAKDoKluczaUSB(TeleKeyTyp typ, string AK)
        {
            int maksymalnaDlugosc = 32;
            if (AK.Length > maksymalnaDlugosc) AK = AK.Substring(0, 32);
            ushort dana = 0;
            ushort wynik = 0;
            ushort w = 0;

            funkcjeWspulne.TVK_TeleKey(5, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);

            w = 32;
            for (int i = 0; i < maksymalnaDlugosc; i++)
            {
                if (i < AK.Length) dana = System.Text.Encoding.GetEncoding(0).GetBytes(AK[i].ToString())[0];
                else dana = 0;

                funkcjeWspulne.TVK_TeleKey(3, funkcjeWspulne.PASS1, funkcjeWspulne.PASS2, ref wynik, ref w, ref dana);
                if (wynik == 1) return false;

                w++;
            }
            return true;
        }

    }
}
