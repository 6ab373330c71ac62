using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BralaTix;
using Xunit;

namespace Suite.Tests
{
    public class BralaTixTests
    {
        [Fact]
        public void DateAdv_FormatsPersianDates()
        {
            // 27 September 2023 is 5 Mehr 1402, so the month and day are zero-padded to two
            // digits.
            Assert.Equal("1402/07/05", DateAdv.ToString(new DateTime(2023, 9, 27)));
            Assert.Equal("1402/07/05 - 14:05", DateAdv.PersinaDateTimeToString(new DateTime(2023, 9, 27, 14, 5, 0)));
            // A two-digit year is taken as 14xx: "020705" becomes "14020705".
            Assert.Equal("14020705", DateAdv.Convert_YYMMDD_YYYYMMDD("020705"));
        }

        [Fact]
        public void SafeString_TurnsArabicYehAndKafIntoPersian()
        {
            // Arabic yeh (ي) and kaf (ك) must become Persian ی and ک; the space between the words
            // is kept.
            Assert.Equal("علی کریم", new BrireriaSafeString(CharacterChangeMode.ArabicToPersian).SafeString("علي كريم"));
        }

        [Fact]
        public void StringCipher_DecryptsWhatItEncrypted()
        {
            string cipher = StringCipher.Encrypt("مرکز 12", "pass");
            Assert.NotEqual("مرکز 12", cipher);
            Assert.Equal("مرکز 12", StringCipher.Decrypt(cipher, "pass"));
        }

        [Fact]
        public void ParizZip_NeedsThePassword()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bt_zip_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "/data.txt", "abc");
            Assert.True(ParizZip.CreateZipFile(dir + "/data.txt", dir, "data", "secret"));
            // A wrong password must give false, not an exception, and must leave nothing readable
            // behind.
            Assert.False(ParizZip.UnzipFile(dir + "/data.zip", dir + "/bad", "wrong"));
            Assert.True(ParizZip.UnzipFile(dir + "/data.zip", dir + "/out", "secret"));
            Assert.Equal("abc", File.ReadAllText(dir + "/out/data.txt"));
            // The password must not be stored in the archive's comment.
            using (var zip = Ionic.Zip.ZipFile.Read(dir + "/data.zip"))
                Assert.DoesNotContain("secret", zip.Comment ?? "");
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DateBox_TakesAFullYearWithShortMonthAndDay()
        {
            var box = new DateBox();
            // One-digit month and day are accepted next to a four-digit year.
            box.SetDate("1402/7/5");
            Assert.Equal(new short[] { 1402, 7, 5 }, new[] { box.Year, box.Month, box.Day });
        }

        [Fact]
        public void SendMail_KeepsTheWholeBody()
        {
            string folder = Path.Combine(VendorServerTests.server.Folder, "mail");
            // The subject and body hold &, # and +, which carry meaning in URLs and form data, so
            // the saved mail must show them unchanged.
            Assert.True(BrireriaMail.SendMail("RalbelioSoftware", "Tom & Jerry", "A & B #2 + C", Path.GetFileName(Application.ExecutablePath), new string[0], out string error), error);
            Assert.Contains(Directory.GetFiles(folder, "*.txt").Select(File.ReadAllText), t => t.StartsWith("Tom & Jerry") && t.Contains("A & B #2 + C"));
        }

        [Fact]
        public void ReplaceDownloadedFiles_AppliesAStagedUpdate()
        {
            string app = Application.StartupPath;
            // Only what the update itself creates is removed afterwards, so a real install in bin
            // keeps its files.
            bool hadOld = Directory.Exists(app + "/Old-Version"), hadDllp = File.Exists(app + "/BralaTix.dllp");
            Directory.CreateDirectory(app + "/Temp");
            File.WriteAllText(app + "/Temp/zz_update.txt", "new");
            // The staged file is listed twice, so a repeated entry must not make the replace fail.
            File.WriteAllLines(app + "/Temp/finish.prz", new[] { "zz_update.txt", "zz_update.txt" });
            try
            {
                Assert.True(ReplaceDownloadedFiles.Replace());
                Assert.Equal("new", File.ReadAllText(app + "/zz_update.txt"));
                Assert.False(Directory.Exists(app + "/Temp"));
            }
            finally
            {
                File.Delete(app + "/zz_update.txt");
                if (!hadOld && Directory.Exists(app + "/Old-Version")) Directory.Delete(app + "/Old-Version", true);
                if (!hadDllp) File.Delete(app + "/BralaTix.dllp");
            }
        }
    }
}
