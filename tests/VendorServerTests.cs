using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BralaTix;
using Xunit;

namespace Suite.Tests
{
    /// <summary>The jobs that talk to the maker's server, against the stand-in (stubs/VendorServer) on 127.0.0.1.</summary>
    public class VendorServerTests : IDisposable
    {
        /// <summary>
        /// Static, so the server starts once for the class and the address variable is set before
        /// any test runs.
        /// </summary>
        internal static readonly VendorServer.Server server = Start();
        string message;

        static VendorServer.Server Start()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped so the server can bind
            // that port itself.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Environment.SetEnvironmentVariable("RALBELIO_SERVER", "http://127.0.0.1:" + port);
            // A fresh folder per run keeps mail from earlier runs out of the Single lookups below.
            return new VendorServer.Server(port, Path.Combine(Path.GetTempPath(), "vendor_" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// xUnit builds a new instance per test, so each test captures its own message instead of
        /// showing a dialog.
        /// </summary>
        public VendorServerTests() => ParizMessage.Answer = (text, caption) => { message = text; return DialogResult.OK; };

        public void Dispose() => ParizMessage.Answer = null;

        [Fact]
        public void SupportStatus_RefusesAnUnknownCustomer()
        {
            Assert.False(ParizUpdate.SupportStatus("5555", out DateTime expiry, out int paymentType));
            Assert.Equal(-1, paymentType);
        }

        [Fact]
        public void IsAvailableUpdate_EmptyListsMeanTheLastVersion()
        {
            Assert.False(ParizUpdate.IsAvailableUpdate(true, "5555"));
            Assert.StartsWith("شما از آخرين نسخه", message);
        }

        [Fact]
        public void SendMail_DeliversTheMessageAndItsAttachment()
        {
            string file = Path.Combine(Path.GetTempPath(), "Errors-test.txt");
            File.WriteAllText(file, "log");
            Assert.True(BrireriaMail.SendMail("RalbelioSoftware", "پیام تست", "متن پیام", Path.GetFileName(Application.ExecutablePath), new[] { file }, out string error), error);
            string mail = Directory.GetFiles(Path.Combine(server.Folder, "mail"), "*.txt").Select(File.ReadAllText).Single(t => t.StartsWith("پیام تست"));
            Assert.Contains("متن پیام", mail);
            string attachment = Directory.GetFiles(Path.Combine(server.Folder, "mail"), "*-Errors-test.txt").Single();
            Assert.Contains(Path.GetFileName(attachment), mail);
            Assert.Equal("log", File.ReadAllText(attachment));
        }
    }
}
