using System;
using System.IO;
using Xunit;
using reg_wspulne;

namespace Foton3.Tests
{
    /// <summary>
    /// Licence check of reg.dll: without a registration file and with a file of made-up data the program stays
    /// unregistered. The file is where reg looks for it (CommonApplicationData, not configurable); a file found
    /// there before the test is put back afterwards.
    /// </summary>
    public class RegistrationTests : IDisposable
    {
        private static readonly string plikRejestracji = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "BRIRODORSystems\\Registration\\" + Programy.ListaProgramow.Foton3 + ".reg");

        private readonly string kopia;

        public RegistrationTests()
        {
            if (File.Exists(plikRejestracji))
                kopia = File.ReadAllText(plikRejestracji);
            reg.reg.inicialise((UInt64)Programy.ListaProgramow.Foton3);
            reg.reg.DeleteFromThisMachine();
        }

        public void Dispose()
        {
            reg.reg.DeleteFromThisMachine();
            if (kopia != null)
                File.WriteAllText(plikRejestracji, kopia);
        }

        [Fact]
        public void BezPlikuRejestracjiProgramNieJestAktywowany()
        {
            Assert.False(File.Exists(plikRejestracji));
            Assert.False(reg.reg.confirmActivation());
        }

        [Fact]
        public void ZmyslonaRejestracjaJestOdrzucona()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(plikRejestracji));
            File.WriteAllText(plikRejestracji,
                "{\"sn\":\"0123456789ABCDEF0123456789ABCDEF\",\"hid\":\"\",\"ak\":\"07112233445566778899AABBCCDDEEFF\"," +
                "\"clientName\":\"Firma Testowa\",\"clientAdres\":\"ul. Prosta 1\",\"clientZipCode\":\"00-001\"," +
                "\"clientCity\":\"Warszawa\",\"clientEmail\":\"biuro@firma.example\",\"clientTelephone\":\"123456789\"," +
                "\"clientWWW\":\"www.firma.example\",\"clientNIP\":\"1234567890\"}");

            // the file is read ...
            Assert.Equal("Firma Testowa", reg.reg.getRegistrationData()[reg.reg.registrationKey.companyName]);
            // ... and refused
            Assert.False(reg.reg.confirmActivation());
        }
    }
}
