/*
 * Checks three static helpers of the program. LoadIniSettings reads key=value lines from
 * archiveit.ini in Program.AppDir into static fields of Program and DB. The drive serial and the
 * cipher setup give stable values that round-trip. The password hash gives lower-case hex.
 */
using System;
using System.IO;
using renlevik;
using Xunit;

namespace Personal_Archive.Tests
{
    [Collection("program")]
    public class ProgramTests
    {
        [Fact]
        public void LoadIniSettingsReadsKeysAndSkipsComments()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "pa-ini-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            // The first line starts with '#'; dir keeps its trailing slash, as the DB.sDirectory
            // assertion shows.
            File.WriteAllText(Path.Combine(sDir, "archiveit.ini"),
                "# port=1\nattachment=5\ndir=/srv/db/\nport=3051\n");
            Program.AppDir = sDir;
            // Presetting 2 means the later assertion of 5 can only pass if the value came from the
            // file.
            Program.iDelAttachment = 2;

            Program.LoadIniSettings();

            Assert.Equal(5, Program.iDelAttachment);
            Assert.Equal("/srv/db/", DB.sDirectory);
            Assert.Equal("3051", DB.sPort);

            // A value that is not a number leaves the setting as it was.
            File.WriteAllText(Path.Combine(sDir, "archiveit.ini"), "attachment=many\n");
            Program.LoadIniSettings();
            Assert.Equal(5, Program.iDelAttachment);
            Directory.Delete(sDir, true);
        }

        [Fact]
        public void CryptSetupKeyIsStableAndRoundTrips()
        {
            // The serial is read twice to show it is stable, and an empty string or "0" fails.
            string sSerial = HddSerial.GetSerial();
            Assert.False(string.IsNullOrEmpty(sSerial));
            Assert.NotEqual("0", sSerial);
            Assert.Equal(sSerial, HddSerial.GetSerial());

            // Key setup comes first; then the byte cipher and the DES string pair must each return
            // their input unchanged.
            CryptPimped.CryptSetup();
            byte[] bData = System.Text.Encoding.ASCII.GetBytes("12/13/2026");
            Assert.Equal(bData, CryptPimped.Decrypt(CryptPimped.Encrypt(bData)));
            Assert.Equal("masterkey", CryptPimped.DecryptDes(CryptPimped.EncryptDes("masterkey")));
        }

        [Fact]
        public void HashPasswordIsLowerCaseMd5Hex()
        {
            // The expected hash is 32 lower-case hex digits.
            Assert.Equal("9098b617171e5464c43a69093fed6963", HashPassword.getMd5Hash("abc"));
        }
    }
}
