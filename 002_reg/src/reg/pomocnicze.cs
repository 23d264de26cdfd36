/*
 * Keeps the local copy of a program's registration: either a JSON file in the common application
 * data folder or, when a USB key is present, fields on that key. getRegistrationData picks the
 * store through registrationDataInstant, builds a dictionary keyed by registrationKey and keeps it
 * in the shared m_RegistrationData cache. confirmActivation reuses that cache, reloads it when it
 * is empty or the licence type has changed, and then checks SN, company name and AK, with an
 * optional server check. The JObject overload of SaveToFile and ShowRegistrationWindow reset the
 * cache, so the next read goes back to storage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static reg.reg;

namespace reg
{
    /// <summary>
    /// All members are static, so the cache and simulateOffMode are shared by every caller in the
    /// process.
    /// </summary>
    class pomocnicze
    {
        #region SIECI
        /// <summary>
        /// Win32 call that reports whether the system has a connection; the flags returned through
        /// Description are not used here.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        internal static bool IsConnectedToInternet()
        {
            // When simulateOffMode is set, this reports offline without asking the system, so
            // confirmActivation skips its online check and fails when the stored AK is empty.
            if (simulateOffMode)
                return false;
            else
            {
                int Desc;
                return InternetGetConnectedState(out Desc, 0);
            }
        }
        #endregion
        #region Descrucktor
        /// <summary>
        /// The IsInitialized check lets this run safely at exit even when no browser was ever
        /// started.
        /// </summary>
        internal static void Deinicialise()
        {
            if (CefSharp.Cef.IsInitialized)
                CefSharp.Cef.Shutdown();
        }

        #endregion

        /// <summary>
        /// Both are internal, static and not readonly, so any code in the assembly can change them
        /// at run time.
        /// </summary>
        internal static string urlToRegistration = "http://www.registration.example/#/rejestracja/program/";
        internal static string urlToCheckRegistration = "http://www.registration.example/#/valid/";

        #region File_operation
        /// <summary>
        /// The file name is the enum value's ToString result plus .reg, inside a fixed subfolder.
        /// Renaming an enum member therefore changes which file is read, and files stored under the
        /// old name are no longer found.
        /// </summary>
        internal static string GeneratePathToRegistrationFile(string programName)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "BRIRODORSystems\\Registration\\" + programName + ".reg");
        }

        /// <summary>
        /// Zapisuje rejestrację do pliku
        /// </summary>
        /// <param name="data">Obiek ze srtingami do zapisu</param>
        /// <param name="programName">Nazwa pliku</param>
        /// <returns>OK</returns>
        internal static bool SaveToFile(Dictionary<registrationKey, string> data, reg_wspulne.Programy.ListaProgramow programName)
        {
            // The path is computed before the try so that the catch can log it.
            string pathToFile = GeneratePathToRegistrationFile(programName.ToString());

            try
            {
                JObject outData = new JObject();

                // The dictionary indexer throws KeyNotFoundException if any of these keys is
                // missing; the catch then logs the error and returns false without writing
                // anything.
                outData["sn"] = data[registrationKey.SN];
                outData["hid"] = data[registrationKey.HID];
                outData["ak"] = data[registrationKey.AK];
                outData["clientName"] = data[registrationKey.companyName];
                outData["clientAdres"] = data[registrationKey.comapnyAdres];
                outData["clientZipCode"] = data[registrationKey.companyZipCode];
                outData["clientCity"] = data[registrationKey.companyCity];
                outData["clientEmail"] = data[registrationKey.comapnyEmail];
                outData["clientTelephone"] = data[registrationKey.comapnyTelephon];
                outData["clientWWW"] = data[registrationKey.companyWWW];
                outData["clientNIP"] = data[registrationKey.comapnyNIP];

                // licencType is not written, because getRegistrationData works it out again from
                // the current hardware on every load.
                return WriteToFile(pathToFile, outData.ToString());
            }
            catch (Exception ee)
            {
                Logger.WriteError("reg.pomocnicze.SaveToFile: path=" + pathToFile, true);
                Logger.WriteError("reg.pomocnicze.SaveToFile: ee=" + ee.ToString(), true);
            }
            return false;
        }

        /// <summary>
        /// Zapisuje rejestrację do pliku
        /// </summary>
        /// <param name="inputJson">Obiek ze srtingami do zapisu</param>
        /// <param name="programName">Nazwa pliku</param>
        /// <returns>OK</returns>
        internal static bool SaveToFile(JObject inputJson, reg_wspulne.Programy.ListaProgramow programName)
        {
            string pathToFile = GeneratePathToRegistrationFile(programName.ToString());

            // The cache is dropped before the reply is parsed, even if the save then fails, so the
            // next read goes back to storage.
            m_RegistrationData = null;

            try
            {
                JObject outData = new JObject();

                // result must equal true, ignoring case, and typ picks the action: 0 stores SN,
                // HID and AK, 2 stores SN and HID with an empty AK, and 1 deletes the file. Any
                // other typ, or a false result, returns false and leaves the file alone. A missing
                // result or typ makes the JObject indexer return null, ToString then throws, and
                // the catch logs it.
                if (inputJson["result"].ToString().ToLower() == "true")
                {
                    if (inputJson["typ"].ToString() == "0")
                    {
                        // Both activationJSON and User must be present; if either is missing, the
                        // branch falls through to return false.
                        if (inputJson.TryGetValue("activationJSON", out JToken JSON_data)
                            && inputJson.TryGetValue("User", out JToken JSON_User))
                        {
                            // The stored hid is taken from the server reply, but
                            // getRegistrationData never reads it back. It always takes HID from
                            // registrationDataInstant instead.
                            outData["sn"] = JSON_data["sn"].ToString();
                            outData["hid"] = JSON_data["hid"].ToString();
                            outData["ak"] = JSON_data["ak"].ToString();

                            // User fields are mapped onto the file's client* names; for example,
                            // Ulica becomes clientAdres and Kod becomes clientZipCode.
                            outData["clientName"] = JSON_User["Nazwa"].ToString();
                            outData["clientAdres"] = JSON_User["Ulica"].ToString();
                            outData["clientZipCode"] = JSON_User["Kod"].ToString();
                            outData["clientCity"] = JSON_User["Miasto"].ToString();
                            outData["clientEmail"] = JSON_User["EMail"].ToString();
                            outData["clientTelephone"] = JSON_User["Tel"].ToString();
                            outData["clientWWW"] = JSON_User["WWW"].ToString();
                            outData["clientNIP"] = JSON_User["Nip"].ToString();
                            return WriteToFile(pathToFile, outData.ToString());
                        }
                    }
                    else if (inputJson["typ"].ToString() == "2")
                    {
                        if (inputJson.TryGetValue("activationJSON", out JToken JSON_data)
                            && inputJson.TryGetValue("User", out JToken JSON_User))
                        {
                            outData["sn"] = JSON_data["sn"].ToString();
                            outData["hid"] = JSON_data["hid"].ToString();
                            // confirmActivation treats an empty AK as pending. When online, it
                            // asks the server for the AK and writes it back through the dictionary
                            // overload of SaveToFile.
                            outData["ak"] = "";

                            outData["clientName"] = JSON_User["Nazwa"].ToString();
                            outData["clientAdres"] = JSON_User["Ulica"].ToString();
                            outData["clientZipCode"] = JSON_User["Kod"].ToString();
                            outData["clientCity"] = JSON_User["Miasto"].ToString();
                            outData["clientEmail"] = JSON_User["EMail"].ToString();
                            outData["clientTelephone"] = JSON_User["Tel"].ToString();
                            outData["clientWWW"] = JSON_User["WWW"].ToString();
                            outData["clientNIP"] = JSON_User["Nip"].ToString();
                            return WriteToFile(pathToFile, outData.ToString());
                        }
                    }
                    else if (inputJson["typ"].ToString() == "1")
                    {
                        // The result of DeleteFile is passed straight back to the caller.
                        return DeleteFile(programName);
                    }
                }
            }
            catch (Exception ee)
            {
                Logger.WriteError("reg.pomocnicze.SaveToFile: path=" + pathToFile, true);
                Logger.WriteError("reg.pomocnicze.SaveToFile: ee=" + ee.ToString(), true);
            }
            return false;
        }

        /// <summary>
        /// Metoda zapisująca plik
        /// </summary>
        /// <param name="fullPath">Pełna sciezka do pliku</param>
        /// <param name="data">Dane które będą zapisane w pliku</param>
        /// <returns>OK</returns>
        private static bool WriteToFile(string fullPath, string data)
        {
            try
            {
                // CreateDirectory also creates any missing parent folders, so the first save on a
                // machine builds the whole tree.
                string dirPath = Path.GetDirectoryName(fullPath);

                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
                File.WriteAllText(fullPath, data);
                return true;
            }
            catch (Exception ee)
            {
                // Errors are logged and turned into false; both SaveToFile overloads return this
                // value unchanged.
                Logger.WriteError(ee.ToString(), true);
            }
            return false;
        }

        /// <summary>
        /// Kasuje plik z rejestracją
        /// </summary>
        /// <param name="idProgram">Nazwa pliku</param>
        /// <returns>OK</returns>
        internal static bool DeleteFile(reg_wspulne.Programy.ListaProgramow idProgram)
        {
            // File.Delete does not throw when the file is missing but its folder exists, so that
            // case returns true. If the folder itself is missing, the call throws, the error is
            // logged and false is returned.
            string pathToFile = GeneratePathToRegistrationFile(idProgram.ToString());
            try
            {
                File.Delete(pathToFile);
                return true;
            }
            catch (Exception ee)
            {
                Logger.WriteError("reg.pomocnicze.DeleteFile: path=" + pathToFile, true);
                Logger.WriteError("reg.pomocnicze.DeleteFile: ee=" + ee.ToString(), true);
            }
            return false;
        }

        /// <summary>
        /// Sprawdza czy plik istnieje
        /// </summary>
        /// <param name="idProgram">Nazwa pliku</param>
        /// <returns></returns>
        internal static bool FileExists(reg_wspulne.Programy.ListaProgramow idProgram)
        {
            // Only checks that the file exists, not whether its content parses.
            string pathToFile = GeneratePathToRegistrationFile(idProgram.ToString());
            return File.Exists(pathToFile);
        }

        /// <summary>
        /// Odczytuje plik rejestracji
        /// </summary>
        /// <param name="id_Program">Nazwa pliku</param>
        /// <returns>Obiekt z danymi</returns>
        internal static JObject LoadFile(reg_wspulne.Programy.ListaProgramow id_Program)
        {
            string pathToFile = GeneratePathToRegistrationFile(id_Program.ToString());
            try
            {
                // Returns null both when the file is missing and when reading or JSON parsing
                // throws. getRegistrationData handles both cases the same way and returns only HID
                // and licencType.
                if (File.Exists(pathToFile))
                {
                    JObject regData = JObject.Parse(File.ReadAllText(pathToFile));
                    return regData;
                }
            }
            catch (Exception ee)
            {
                Logger.WriteError("reg.pomocnicze.LoadFile: path=" + pathToFile, true);
                Logger.WriteError("reg.pomocnicze.LoadFile: ee=" + ee.ToString(), true);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Pobiera hardwareID urządzenia
        /// </summary>
        /// <returns>Np: "39b8e62cbb05d92234c236dcc823a0d7</returns>
        private static string DajHIDCPU2()
        {
            // Joins, in a fixed order, each ProcessorId, the BiosCharacteristics codes, the BIOS
            // SerialNumber and the product UUID, then hashes the joined text with KodujMD5. The
            // order and formatting are part of the hashed text, so changing either changes the HID
            // this machine reports.
            List<string> lst = new List<string>();
            // An exception from any query or ToString call ends the collection, but the values
            // already in lst are still hashed. The result then depends on how far the queries got.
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
                            lst.Add(p.Value.ToString());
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
                            // Only a ushort array is used; if BiosCharacteristics has any other
                            // type, nothing is added for it.
                            if (p.Value is ushort[])
                            {
                                ushort[] Tabl = p.Value as ushort[];
                                string tmp = "";
                                // Each code is added with a leading space; for example, codes 4
                                // and 7 give " 4 7".
                                for (int i = 0; i < Tabl.Length; i++)
                                    tmp += " " + Tabl[i].ToString();
                                lst.Add(tmp);
                            }
                        }
                    }
                }

                mc = new ManagementClass("Win32_BIOS");
                moc = mc.GetInstances();

                foreach (ManagementObject mo in moc)
                {
                    foreach (PropertyData p in mo.Properties)
                    {
                        if (p.Name == "SerialNumber")
                        {
                            lst.Add(p.Value.ToString());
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
                            lst.Add(p.Value.ToString());
                        }
                    }
                }
            }
            catch
            {
            }

            string plain = "";
            for (int i = 0; i < lst.Count; i++)
            {
                plain += lst[i];
            }

            return reg_wspulne.funkcjeWspulne.KodujMD5(plain);
        }
        #region Pomocnicze_z_reg_dll
        internal enum activationResult
        {
            Activated = 0,
            NotActivated,
            SendToValid,
            UI_Action
        }

        /// <summary>
        /// Decides which store applies when it is constructed. If SprawdzObecnoscKlucza reports a
        /// key, the type is hardwareKey and the HID is read from the key; otherwise the type is
        /// standard and the HID comes from DajHIDCPU2. Each new instance queries the hardware
        /// again, so plugging in or removing a key between calls changes the result.
        /// </summary>
        internal class registrationDataInstant
        {
            public registrationDataInstant(reg_wspulne.Programy.ListaProgramow _programInstantID)
            {
                programInstantID = _programInstantID;

                if (reg_wspulne.funkcjeWspulne.SprawdzObecnoscKlucza().Exists)
                {
                    typeRegistration = Pomocnicze.registrationType.hardwareKey;
                    hid = funkcjeReg.OdczytajPeselKluczaUSB(reg_wspulne.TeleKeyTyp.C);
                }
                else
                {
                    typeRegistration = Pomocnicze.registrationType.standard;
                    hid = DajHIDCPU2();
                }
            }
            public string hid;
            public reg_wspulne.Programy.ListaProgramow programInstantID;
            public Pomocnicze.registrationType typeRegistration;
        }

        /// <summary>
        /// USB-key counterpart of the JObject SaveToFile. For typ 0 it writes SN, AK and name, then
        /// the extended fields, and returns the result of that last write. HID is not written,
        /// because for a key it is read from the key itself.
        /// </summary>
        internal static bool SaveToKey(JObject inputJson)
        {
            try
            {
                if (inputJson["result"].ToString().ToLower() == "true")
                {
                    if (inputJson["typ"].ToString() == "0")
                    {
                        if (inputJson.TryGetValue("activationJSON", out JToken JSON_data)
                            && inputJson.TryGetValue("User", out JToken JSON_User))
                        {
                            funkcjeReg.ZapiszSNDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, JSON_data["sn"].ToString());
                            funkcjeReg.ZapiszAKDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, JSON_data["ak"].ToString());
                            funkcjeReg.ZapiszNazweDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, JSON_User["Nazwa"].ToString());

                            // Extended data is passed as a map from field name to value; the
                            // reply's Kraj goes under Panstwo and Fax is written empty.
                            Dictionary<string, string> rozszeone = new Dictionary<string, string>();
                            rozszeone.Add("Miasto", JSON_User["Miasto"].ToString());
                            rozszeone.Add("KodPocztowy", JSON_User["Kod"].ToString());
                            rozszeone.Add("Ulica", JSON_User["Ulica"].ToString());
                            rozszeone.Add("Telefon", JSON_User["Tel"].ToString());
                            rozszeone.Add("Email", JSON_User["EMail"].ToString());
                            rozszeone.Add("Panstwo", JSON_User["Kraj"].ToString());
                            rozszeone.Add("Fax", "");

                            return funkcjeReg.ZapiszRozszezoneDaneDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, rozszeone);
                        }
                    }
                    else if (inputJson["typ"].ToString() == "1")
                    {
                        ClearHardwareKeyKey();
                    }
                }
            }
            catch (Exception ee)
            {
                Logger.WriteError("reg.pomocnicze.SaveToKey: ee=" + ee.ToString(), true);
            }
            return false;
        }

        /// <summary>
        /// Writes empty strings for SN, AK, name and every extended field; only the result of the
        /// extended-data write is returned.
        /// </summary>
        internal static bool ClearHardwareKeyKey(bool clearSN = true)
        {
            funkcjeReg.ZapiszSNDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, "");
            funkcjeReg.ZapiszAKDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, "");
            funkcjeReg.ZapiszNazweDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, "");

            Dictionary<string, string> rozszeone = new Dictionary<string, string>();
            rozszeone.Add("Panstwo", "");
            rozszeone.Add("Miasto", "");
            rozszeone.Add("KodPocztowy", "");
            rozszeone.Add("Ulica", "");
            rozszeone.Add("Telefon", "");
            rozszeone.Add("Email", "");
            rozszeone.Add("Fax", "");

            return funkcjeReg.ZapiszRozszezoneDaneDoKluczaUSB(reg_wspulne.TeleKeyTyp.C, rozszeone);
        }
        #endregion
        #region Pomocnicze
        /// <summary>
        /// Adds HID and licencType first, then the remaining keys from the file or the USB key. The
        /// result is stored in m_RegistrationData, which confirmActivation reads directly after
        /// calling this method.
        /// </summary>
        internal static Dictionary<registrationKey, string> getRegistrationData(reg_wspulne.Programy.ListaProgramow m_programID)
        {
            try
            {
                // NaN is the value reg.inicialise sets for a program ID it rejects; it produces an
                // empty dictionary without touching the hardware or the cache.
                if (m_programID == reg_wspulne.Programy.ListaProgramow.NaN)
                    return new Dictionary<registrationKey, string>();

                // Builds a new instance, so WMI or the key is queried on every call, even when the
                // cached data ends up being used.
                registrationDataInstant instant = new registrationDataInstant(m_programID);


                Dictionary<registrationKey, string> outData = new Dictionary<registrationKey, string>();
                outData.Add(registrationKey.HID, instant.hid);
                outData.Add(registrationKey.licencType, instant.typeRegistration.ToString());

                if (instant.typeRegistration == Pomocnicze.registrationType.standard)
                {
                    // The cache is reused only while the file still exists; if the file has been
                    // deleted, the data is reloaded, which then yields only HID and licencType.
                    if (m_RegistrationData != null
                        && FileExists(instant.programInstantID))
                    {
                        return m_RegistrationData;
                    }
                    // If reading the file below throws, the catch leaves the cache null at this
                    // point, and an empty dictionary is returned.
                    m_RegistrationData = null;
                    JObject inputData = LoadFile(instant.programInstantID);
                    if (inputData != null)
                    {
                        // Every client* property must be present in the file. A missing one makes
                        // the indexer return null, ToString throws, and the whole result is lost,
                        // not just that one field.
                        outData.Add(registrationKey.SN, inputData["sn"].ToString());
                        outData.Add(registrationKey.AK, inputData["ak"].ToString());
                        outData.Add(registrationKey.companyName, inputData["clientName"].ToString());
                        outData.Add(registrationKey.comapnyAdres, inputData["clientAdres"].ToString());
                        outData.Add(registrationKey.companyZipCode, inputData["clientZipCode"].ToString());
                        outData.Add(registrationKey.companyCity, inputData["clientCity"].ToString());
                        outData.Add(registrationKey.comapnyEmail, inputData["clientEmail"].ToString());
                        outData.Add(registrationKey.comapnyTelephon, inputData["clientTelephone"].ToString());
                        outData.Add(registrationKey.companyWWW, inputData["clientWWW"].ToString());
                        outData.Add(registrationKey.comapnyNIP, inputData["clientNIP"].ToString());
                    }
                }
                else if (instant.typeRegistration == Pomocnicze.registrationType.hardwareKey)
                {
                    // Each step unlocks the next: SN and AK must each be 32 characters after
                    // trimming (they are stored untrimmed), and the name must be longer than 3.
                    // Otherwise later keys are left out. For example, a valid SN with a blank AK
                    // gives only HID, licencType and SN, and confirmActivation then fails at the
                    // companyName check.
                    string tmpSN = funkcjeReg.OdczytajSNZKluczaUSB(reg_wspulne.TeleKeyTyp.C);
                    if (tmpSN.Trim().Length == 32)
                    {
                        outData.Add(registrationKey.SN, tmpSN);
                        tmpSN = funkcjeReg.OdczytajAKzKluczaUSB(reg_wspulne.TeleKeyTyp.C);
                        if (tmpSN.Trim().Length == 32)
                        {
                            outData.Add(registrationKey.AK, tmpSN);
                            string nazwa = funkcjeReg.OdczytajNazweZKluczaUSB(reg_wspulne.TeleKeyTyp.C);
                            if (nazwa.Trim().Length > 3)
                            {

                                outData.Add(registrationKey.companyName, nazwa);
                                // The map must contain Ulica, KodPocztowy, Miasto, Email, Telefon,
                                // Www and NIP; a missing key throws KeyNotFoundException, and the
                                // catch discards the whole dictionary.
                                Dictionary<string, string> rozsz = funkcjeReg.OdczytajRozszezoneDaneZkluczaUSB(reg_wspulne.TeleKeyTyp.C);
                                outData.Add(registrationKey.comapnyAdres, rozsz["Ulica"].ToString());
                                outData.Add(registrationKey.companyZipCode, rozsz["KodPocztowy"].ToString());
                                outData.Add(registrationKey.companyCity, rozsz["Miasto"].ToString());
                                outData.Add(registrationKey.comapnyEmail, rozsz["Email"].ToString());
                                outData.Add(registrationKey.comapnyTelephon, rozsz["Telefon"].ToString());
                                outData.Add(registrationKey.companyWWW, rozsz["Www"].ToString());
                                outData.Add(registrationKey.comapnyNIP, rozsz["NIP"].ToString());

                            }
                        }

                    }
                }

                // Assigned only once the whole dictionary has been built; an exception skips this,
                // so the lines below return whatever the cache held at that point.
                m_RegistrationData = outData;
            }
            catch (Exception)
            {

            }
            if (m_RegistrationData == null)
                return new Dictionary<registrationKey, string>();

            // A copy is returned here, so changes the caller makes to it do not reach the cache.
            return new Dictionary<registrationKey, string>(m_RegistrationData);

        }

        /// <summary>
        /// Uses the store chosen by a new registrationDataInstant. For standard, it deletes the
        /// file and clears the cache only if the delete succeeded; for hardwareKey, it blanks the
        /// key fields and returns that result.
        /// </summary>
        internal static bool DeleteFromThisMachine(reg_wspulne.Programy.ListaProgramow m_programID)
        {
            try
            {
                registrationDataInstant instant = new registrationDataInstant(m_programID);
                if (instant.typeRegistration == Pomocnicze.registrationType.standard)
                {
                    if (DeleteFile(instant.programInstantID))
                    {
                        m_RegistrationData = null;
                        return true;
                    }
                }
                else if (instant.typeRegistration == Pomocnicze.registrationType.hardwareKey)
                {
                    return ClearHardwareKeyKey(true);
                }
            }
            catch (Exception ee)
            {
                Logger.WriteError("Reg.DeleteFromThisMachine: " + ee.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Blocks in ShowDialog until the form closes, then drops the cache and reloads it so that
        /// data saved during the dialog is picked up. true means only that the dialog opened and
        /// closed without an exception; NaN returns false without showing anything.
        /// </summary>
        internal static bool ShowRegistrationWindow(string lang, reg_wspulne.Programy.ListaProgramow programID)
        {
            try
            {
                if (programID == reg_wspulne.Programy.ListaProgramow.NaN)
                    return false;

                frm.registrationForm localForm = new frm.registrationForm(programID, lang);

                localForm.ShowDialog();
                m_RegistrationData = null;
                getRegistrationData(programID);
                return true;
            }
            catch (Exception ee)
            {
                // Errors here go to the console, not to Logger.
                Console.WriteLine(ee.Message);
            }
            return false;
        }

        /// <summary>
        /// Last registration dictionary loaded in this process; null means not loaded.
        /// getRegistrationData writes it, and confirmActivation reads it, edits it and clears it.
        /// </summary>
        private static Dictionary<registrationKey, string> m_RegistrationData = null;

        /// <summary>
        /// When true, IsConnectedToInternet returns false.
        /// </summary>
        internal static bool simulateOffMode = false;

        /// <summary>
        /// Checks, in order, that the licence type matches the current hardware, that the SN
        /// exists, passes AnalizujSN and covers this program, that the company name is not empty,
        /// and that an AK exists. Any failed check returns false. If the AK does not match
        /// GenerujAK, or the server rejects the online check, the file is also deleted and the
        /// cache emptied.
        /// </summary>
        internal static bool confirmActivation(registrationDataInstant instant, bool runOnLineTest = true)
        {
            // Set to false only by a short or unparsable AK, an unknown licence type, or a
            // negative answer from the server.
            bool LastTestResult = true;
            if (m_RegistrationData != null)
            {
                // A cache without licencType is rejected straight away, not reloaded.
                if (!m_RegistrationData.ContainsKey(registrationKey.licencType))
                    return false;
                // If a USB key has been inserted or removed since the cache was filled, the types
                // differ, and the cache is dropped so it is reloaded from the other store.
                if (m_RegistrationData[registrationKey.licencType] != instant.typeRegistration.ToString())
                {
                    m_RegistrationData = null;
                }
            }
            if (m_RegistrationData == null || m_RegistrationData.Count == 0)
            {
                getRegistrationData(instant.programInstantID);
                if (m_RegistrationData == null || m_RegistrationData.Count == 0)
                    return false;
            }
            if (!m_RegistrationData.ContainsKey(registrationKey.SN))
                return false;
            if (String.IsNullOrEmpty(m_RegistrationData[registrationKey.SN]))
                return false;
            // AnalizujSN fills the struct through ref; its OK and Programy fields are read next.
            reg_wspulne.SerialNumber sn = new reg_wspulne.SerialNumber();
            sn.SN = m_RegistrationData[registrationKey.SN];
            reg_wspulne.funkcjeWspulne.AnalizujSN(ref sn);
            if (!sn.OK)
                return false;
            // Programy is a bit mask that passes when it shares at least one bit with this
            // program's ID; for example, 0b0110 & 0b0100 gives 0b0100, which is non-zero.
            if ((sn.Programy & instant.programInstantID) == 0)
                return false;
            if (!m_RegistrationData.ContainsKey(registrationKey.companyName))
                return false;
            if (String.IsNullOrEmpty(m_RegistrationData[registrationKey.companyName]))
                return false;
            if (!m_RegistrationData.ContainsKey(registrationKey.AK))
                return false;

            // An empty AK is what a typ 2 save leaves behind. When online, the server is asked for
            // the AK with an empty AK argument; a non-empty answer is stored in both the cache and
            // the file, and any other outcome fails activation. Offline, it fails at once.
            if (String.IsNullOrEmpty(m_RegistrationData[registrationKey.AK]))
            {
                if (IsConnectedToInternet())
                {
                    shortRequest request = new shortRequest();
                    request.isLastActivation(m_RegistrationData[registrationKey.SN], "", m_RegistrationData[registrationKey.HID], m_RegistrationData[registrationKey.companyName]);
                    string result = request.waitToAnsverGetAK();
                    request.Dispose();
                    if (!String.IsNullOrEmpty(result))
                    {
                        m_RegistrationData[registrationKey.AK] = result;
                        SaveToFile(m_RegistrationData, instant.programInstantID);
                    }
                    else
                        return false;
                }
                else
                    return false;
            }


            int tydzienRejestracji = 0;
            // The first two characters are parsed as an int and passed to GenerujAK together with
            // the name, HID and SN; the recomputed value must equal the stored AK exactly. For
            // example, an AK starting with "17" gives tydzienRejestracji 17. An AK of two
            // characters or fewer, or a prefix that does not parse, skips the comparison and fails
            // the final check.
            if (m_RegistrationData[registrationKey.AK].Length > 2)
            {
                if (!int.TryParse(m_RegistrationData[registrationKey.AK].Substring(0, 2), out tydzienRejestracji))
                {
                    LastTestResult = false;
                }
                else
                {
                    string AK_Client = reg_wspulne.funkcjeWspulne.GenerujAK(tydzienRejestracji, m_RegistrationData[registrationKey.companyName], m_RegistrationData[registrationKey.HID], m_RegistrationData[registrationKey.SN]);
                    // On a mismatch, the file is deleted and the cache emptied, and no online
                    // check is made.
                    if (AK_Client != m_RegistrationData[registrationKey.AK])
                    {
                        DeleteFile(instant.programInstantID);
                        m_RegistrationData.Clear();
                        return false;
                    }
                }
            }
            else
            {
                LastTestResult = false;
            }

            // The online check applies only to standard licences, and only when runOnLineTest is
            // set, the local AK check passed and the machine is online; when offline, the local
            // result stands. A hardwareKey licence relies on the local check alone.
            if (m_RegistrationData[registrationKey.licencType] == Pomocnicze.registrationType.standard.ToString())
            {
                if (runOnLineTest && LastTestResult)
                {
                    if (IsConnectedToInternet())
                    {
                        shortRequest request = new shortRequest();
                        request.isLastActivation(m_RegistrationData[registrationKey.SN], m_RegistrationData[registrationKey.AK],
                            m_RegistrationData[registrationKey.HID], m_RegistrationData[registrationKey.companyName]);
                        // The server's answer replaces the local result, so a false reply removes
                        // the registration below.
                        LastTestResult = request.waitToAnsverisLastActive();
                        request.Dispose();
                    }
                }
            }
            else if (m_RegistrationData[registrationKey.licencType] == Pomocnicze.registrationType.hardwareKey.ToString())
            {

            }
            else
                LastTestResult = false;

            if (!LastTestResult)
            {
                DeleteFile(instant.programInstantID);
                // Clear leaves the cache non-null but empty. Later confirmActivation calls return
                // false at the licencType check until getRegistrationData, ShowRegistrationWindow
                // or the JObject SaveToFile replaces or resets the cache.
                m_RegistrationData.Clear();
                return false;
            }

            return true;
        }
        #endregion
    }
}
