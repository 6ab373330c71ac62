/*
 * xUnit tests that drive the BralaTix library directly: Persian date formatting, character
 * substitution, string encryption, password-protected zips, mail, staged updates, Access database
 * calls, socket framing and SQL backup checks. Most tests make their own folder under the temp
 * path and delete it on success. The mail test depends on VendorServerTests.server, and the backup
 * test depends on FormDriver's message capture. Database tests count this process's open handles
 * on the data file after each call, so a connection left open on any path shows up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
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
            // 27 September 2023 is expected as Solar Hijri 1402/07/05, with month and day
            // zero-padded.
            Assert.Equal("1402/07/05", DateAdv.ToString(new DateTime(2023, 9, 27)));
            Assert.Equal("1402/07/05 - 14:05", DateAdv.PersinaDateTimeToString(new DateTime(2023, 9, 27, 14, 5, 0)));
            // The two-digit year "02" is expected to come back as "1402".
            Assert.Equal("14020705", DateAdv.Convert_YYMMDD_YYYYMMDD("020705"));
        }

        [Fact]
        public void SafeString_TurnsArabicYehAndKafIntoPersian()
        {
            // Only the letters change; the space and the letter order stay the same.
            Assert.Equal("علی کریم", new BrireriaSafeString(CharacterChangeMode.ArabicToPersian).SafeString("علي كريم"));
        }

        [Fact]
        public void StringCipher_DecryptsWhatItEncrypted()
        {
            // The same password must be used for Encrypt and Decrypt; the round trip must give
            // back the Persian text and the digits unchanged.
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
            // A wrong password must make UnzipFile return false rather than throw.
            Assert.False(ParizZip.UnzipFile(dir + "/data.zip", dir + "/bad", "wrong"));
            Assert.True(ParizZip.UnzipFile(dir + "/data.zip", dir + "/out", "secret"));
            Assert.Equal("abc", File.ReadAllText(dir + "/out/data.txt"));
            using (var zip = Ionic.Zip.ZipFile.Read(dir + "/data.zip"))
                Assert.DoesNotContain("secret", zip.Comment ?? "");
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DateBox_TakesAFullYearWithShortMonthAndDay()
        {
            var box = new DateBox();
            // A four-digit year with one-digit month and day must parse to 1402, 7, 5.
            box.SetDate("1402/7/5");
            Assert.Equal(new short[] { 1402, 7, 5 }, new[] { box.Year, box.Month, box.Day });
        }

        [Fact]
        public void SendMail_KeepsTheWholeBody()
        {
            // The test mail server saves each received mail as a .txt file in its "mail" folder.
            string folder = Path.Combine(VendorServerTests.server.Folder, "mail");
            // The subject and body carry &, # and +, which must survive the send unchanged; on
            // failure the error text becomes the assertion message.
            Assert.True(BrireriaMail.SendMail("RalbelioSoftware", "Tom & Jerry", "A & B #2 + C", Path.GetFileName(Application.ExecutablePath), new string[0], out string error), error);
            Assert.Contains(Directory.GetFiles(folder, "*.txt").Select(File.ReadAllText), t => t.StartsWith("Tom & Jerry") && t.Contains("A & B #2 + C"));
        }

        [Fact]
        public void ReplaceDownloadedFiles_AppliesAStagedUpdate()
        {
            string app = Application.StartupPath;
            // The earlier state is recorded so that cleanup removes only what Replace created
            // during this test.
            bool hadOld = Directory.Exists(app + "/Old-Version"), hadDllp = File.Exists(app + "/BralaTix.dllp");
            Directory.CreateDirectory(app + "/Temp");
            File.WriteAllText(app + "/Temp/zz_update.txt", "new");
            // finish.prz lists the staged file names; the same name is listed twice, so a
            // duplicate entry must not make Replace fail.
            File.WriteAllLines(app + "/Temp/finish.prz", new[] { "zz_update.txt", "zz_update.txt" });
            try
            {
                Assert.True(ReplaceDownloadedFiles.Replace());
                Assert.Equal("new", File.ReadAllText(app + "/zz_update.txt"));
                // After a successful replace, the Temp staging folder must be gone.
                Assert.False(Directory.Exists(app + "/Temp"));
            }
            finally
            {
                File.Delete(app + "/zz_update.txt");
                if (!hadOld && Directory.Exists(app + "/Old-Version")) Directory.Delete(app + "/Old-Version", true);
                if (!hadDllp) File.Delete(app + "/BralaTix.dllp");
            }
        }

        /// <summary>
        /// libc readlink returns the number of bytes written, with no terminating zero, or -1 on
        /// failure.
        /// </summary>
        [DllImport("libc")]
        static extern int readlink(string path, byte[] buf, int size);

        /// <summary>How many of this process's open file handles point at the file.</summary>
        static int OpenHandles(string file)
        {
            // One buffer is reused for every entry; this works because Count runs the lambda one
            // entry at a time.
            var buf = new byte[4096];
            // Each entry under /proc/self/fd is a symbolic link to the open path, so the count is
            // the number of descriptors on exactly that file name.
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                int n = readlink(fd, buf, buf.Length);
                return n > 0 && Encoding.UTF8.GetString(buf, 0, n) == file;
            });
        }

        [Fact]
        public void ParizDatabase_ClosesTheConnectionWhenAStatementFails()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bt_db_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = dir + "/Data.mdb";
            File.WriteAllBytes(file, new byte[0]);
            var db = new ParizDatabase(DatabaseType.MSAccess, Config.AccessConfig(dir + "\\Data.mdb", "pw"));
            // After every call below, the handle count must be zero, including after calls that
            // fail.
            Assert.True(db.NonQuery("CREATE TABLE T(ID INT CONSTRAINT k PRIMARY KEY)", 0, false));
            Assert.True(OpenHandles(file) == 0, "CREATE TABLE left the data file open");

            Assert.False(db.NonQuery("INSERT INTO Nope VALUES(1)", 0, false));
            Assert.True(OpenHandles(file) == 0, "NonQuery(command) left the data file open");
            // Both commands insert key 1, so the second breaks the primary key and the batch fails
            // partway through.
            Assert.False(db.NonQuery(new object[] { new OleDbCommand("INSERT INTO T VALUES(1)"), new OleDbCommand("INSERT INTO T VALUES(1)") }, 0, false));
            Assert.True(OpenHandles(file) == 0, "NonQuery(commands) left the data file open");
            // The first text is valid and the second names a missing table.
            Assert.False(db.NonQuery(new[] { "INSERT INTO T VALUES(2)", "INSERT INTO Nope VALUES(1)" }, 0, false));
            Assert.True(OpenHandles(file) == 0, "NonQuery(texts) left the data file open");
            Assert.False(db.Query(new OleDbCommand("SELECT X FROM Nope"), out DataTable table, 0, false));
            Assert.True(OpenHandles(file) == 0, "Query(command) left the data file open");
            Assert.False(db.ExecuteScalar("SELECT MAX(X) FROM Nope", out object max, 0, false));
            Assert.True(OpenHandles(file) == 0, "ExecuteScalar left the data file open");

            // A count of 0 shows that neither failed batch kept its first, valid insert.
            Assert.True(db.ExecuteScalar("SELECT COUNT(*) FROM T", out object count, 0, false));
            Assert.Equal(0, Convert.ToInt32(count));
            Assert.True(OpenHandles(file) == 0, "a good ExecuteScalar left the data file open");
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MaxField_AFailedQueryHandsOutNoNumber()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bt_max_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(dir + "/Data.mdb", new byte[0]);
            string constr = Config.AccessConfig(dir + "\\Data.mdb", "pw");
            Assert.True(Database.NonQuery(constr, new[] { "CREATE TABLE T(ID INT)", "INSERT INTO T VALUES(5)" }));
            // MaxField gives the largest value plus one: the only row is 5, so the result is 6.
            Assert.Equal(6, Database.MaxField(constr, "T", "ID"));

            // The data file can no longer be reached, as when the network share drops.
            File.Move(dir + "/Data.mdb", dir + "/Data.away");
            // Once the file is unreachable, both MaxField variants must throw DataException
            // instead of returning a number.
            Assert.Throws<DataException>(() => Database.MaxField(constr, "T", "ID"));
            Assert.Throws<DataException>(() => new DatabaseAdv(constr).MaxField("T", "ID"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BrireriaNet_HandsOnWholeMessagesHoweverTheBytesArrive()
        {
            var got = new System.Collections.Concurrent.BlockingCollection<string>();
            // Each whole message that arrives is put into got; the other two delegates just return
            // true.
            var net = new BrireriaNet(0, 1, "localhost", 60, 9, (s, m) => { got.Add(m); return true; }, () => true, () => true);
            using (var listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            using (var peer = new TcpClient())
            {
                listener.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                listener.Listen(1);
                IAsyncResult accepted = listener.BeginAccept(null, listener);
                peer.Connect((IPEndPoint)listener.LocalEndPoint);
                accepted.AsyncWaitHandle.WaitOne(5000);
                ((AsyncCallback)Delegate.CreateDelegate(typeof(AsyncCallback), net, "AcceptCallback"))(accepted);

                // What the server sends to the peer is echoed back: the first message split
                // inside a character, the rest arriving in one read with a second message.
                net.ServerSend(new[] { "9", "سلام" });
                // Everything the server sent is collected; reading stops once no more bytes arrive
                // within 300 ms.
                var wire = new List<byte>();
                var buffer = new byte[1024];
                peer.ReceiveTimeout = 5000;
                do wire.AddRange(buffer.Take(peer.GetStream().Read(buffer, 0, buffer.Length)));
                while (SpinWait.SpinUntil(() => peer.Available > 0, 300));
                peer.GetStream().Write(wire.ToArray(), 0, 3);
                // The pause makes the first 3 bytes arrive in a separate read from the rest.
                Thread.Sleep(300);
                // The length is the rest of the first copy plus one whole copy; for a 20-byte wire
                // that is 17 + 20 = 37.
                peer.GetStream().Write(wire.Skip(3).Concat(wire).ToArray(), 0, wire.Count * 2 - 3);

                // Exactly two messages are expected, each being the sent parts joined by a comma.
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(got.TryTake(out string message, 5000), "a message did not arrive");
                    Assert.Equal("9,سلام", message);
                }
                // A partial piece must never be delivered as a message of its own.
                Assert.False(got.TryTake(out string extra, 300), "an extra piece arrived: " + extra);
            }
        }

        [Fact]
        public void SqlBackup_TakesOnlyThisMachineAsTheServer()
        {
            // Listen makes FormDriver collect the shown message texts in messages.
            FormDriver.Listen();
            try
            {
                // No SQL Server runs here: another machine's named instance fails at once, this
                // machine's within the connect timeout.
                string rest = "\\SQLEXPRESS;Initial Catalog=Data;User ID=u;Password=p;Connect Timeout=2";
                // Appending "0" to the machine name gives a different machine, while "(local)"
                // names this one.
                string other = "Data Source=" + Environment.MachineName + "0" + rest, local = "Data Source=(local)" + rest;
                var to = new List<string> { Path.GetTempPath() };

                Assert.False(sqlBackup.Backup(other, "Data", "Data", "", to, true, false));
                Assert.Contains(FormDriver.messages, m => m.StartsWith("عدم دسترسي"));

                // IsDatabaseServer is private and is read through FormDriver.F; it is true for
                // (local) even though no SQL Server answers.
                Assert.False(FormDriver.F<bool>(new BrireriaBackup(other, "Data", ""), "IsDatabaseServer"));
                Assert.True(FormDriver.F<bool>(new BrireriaBackup(local, "Data", ""), "IsDatabaseServer"));
            }
            finally
            {
                // Cleared in finally so that later tests do not start with an answer left over
                // from this one.
                ParizMessage.Answer = null;
            }
        }
    }
}
