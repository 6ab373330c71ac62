// Stand-in for the maker's web server (ralbelio_customer.php, activation.php, changes.php, payment.php) and the FTP box
// where mail attachments go, on 127.0.0.1 only. It is not the maker's server: every licence, activation, account, support
// and payment question is refused (unknown customer / not paid), the update file lists are empty, and mail (mail\*.txt),
// attachments (mail\) and statistics (statistics.txt) are stored in its folder; the changes page lists the update list's
// entries after the version asked for; the mailbox question is answered only for the code's mail box.
// Run: mono bin/VendorServer.exe [port=8086] [folder=bin/VendorServer]; the suite finds it through RALBELIO_SERVER.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VendorServer
{
    public class Server : IDisposable
    {
        readonly HttpListener http = new HttpListener();
        readonly TcpListener ftp = new TcpListener(IPAddress.Loopback, 0);
        public readonly string Folder;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8086;
            string folder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VendorServer");
            new Server(port, folder);
            Console.WriteLine("Vendor server stand-in on http://127.0.0.1:{0}/, files in {1}", port, folder);
            Thread.Sleep(Timeout.Infinite);
        }

        public Server(int port, string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(Path.Combine(folder, "mail"));
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            ftp.Start();
            new Thread(ServeHttp) { IsBackground = true }.Start();
            new Thread(ServeFtp) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            http.Close();
            ftp.Stop();
        }

        void ServeHttp()
        {
            while (true)
            {
                HttpListenerContext c;
                try { c = http.GetContext(); } catch { return; }
                try
                {
                    string path = c.Request.Url.AbsolutePath.ToLowerInvariant(), raw = c.Request.RawUrl;
                    var query = Parse(raw.Contains("?") ? raw.Substring(raw.IndexOf('?') + 1) : "");
                    string page = "";
                    if (path.EndsWith("/activation.php"))
                        // SMS password, customer name, error code, error message, SMS sent, expiry date: refused.
                        page = Rows(new[] { "", "", "1", "اطلاعات شما در سیستم موجود نمی باشد، برای خرید نرم افزار با واحد پشتیبانی تماس بگیرید!", "0", "" });
                    else if (path.EndsWith("/changes.php"))
                        page = Changes(query);
                    else if (path.EndsWith("/payment.php"))
                        page = "<html><body dir=\"rtl\">پرداختی برای این مشتری ثبت نشده است.</body></html>";
                    else if (path.EndsWith("/ralbelio_customer.php"))
                        page = Customer(query);
                    else
                        c.Response.StatusCode = 404;
                    byte[] b = Encoding.UTF8.GetBytes(page);
                    c.Response.ContentType = "text/html; charset=utf-8";
                    c.Response.OutputStream.Write(b, 0, b.Length);
                    c.Response.Close();
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        static Dictionary<string, string> Parse(string query)
        {
            var p = new Dictionary<string, string>();
            foreach (string pair in query.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0) p[pair.Substring(0, i)] = Uri.UnescapeDataString(pair.Substring(i + 1));
            }
            return p;
        }

        // The answer MySQL.FillDataTableFromRequest parses: rows of cells, read as column1..N.
        static string Rows(params string[][] rows)
        {
            return "<div><table>" + string.Concat(rows.Select(r => "<tr><td>" + string.Join("</td><td>", r) + "</td></tr>")) + "</table>Success</div>";
        }

        // The update list p=8, p=9 and p=20 serve (file name, size, version, folder, address, then the yymmdd date of the
        // change, which the code's parsers do not read): empty.
        static readonly string[][] Updates = new string[0][];

        // frmPreUpdate shows this page: the changes after the version asked for (d, its setup date as yymmdd).
        static string Changes(Dictionary<string, string> p)
        {
            string d;
            p.TryGetValue("d", out d);
            return "<html><body dir=\"rtl\"><ul>" + string.Concat(Updates.Where(u => string.CompareOrdinal(u[5], d ?? "") > 0)
                .Select(u => "<li>" + u[0] + " " + u[2] + "</li>")) + "</ul></body></html>";
        }

        string Customer(Dictionary<string, string> p)
        {
            string v;
            switch (p.TryGetValue("p", out v) ? v : "")
            {
                case "4":   // support end date, server date: no row = unknown customer
                case "8":   // update files of the customer (name, size, version, folder, address): none
                case "9":   // extra files of the customer: none
                case "20":  // update files of a level: none
                    return Rows(Updates);
                case "19":  // statistics
                    File.AppendAllText(Path.Combine(Folder, "statistics.txt"), string.Join("\t", p.Select(kv => kv.Key + "=" + kv.Value)) + Environment.NewLine);
                    return "<div>Success</div>";
                case "21":  // mail: p37 subject, p38 body
                    File.WriteAllText(Path.Combine(Folder, "mail", DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".txt"),
                        (p.TryGetValue("p37", out v) ? v : "") + Environment.NewLine + (p.TryGetValue("p38", out v) ? v : ""));
                    return "<div>Success</div>";
                case "22" when p.TryGetValue("p39", out v) && v == "RalbelioSoftware":  // the code's mail box (MedicalVars.mailbox): FTP folder, user, password (shifted as BrireriaMail.PasswordRecover undoes), link, server time, minutes
                    return Rows(new[] { "127.0.0.1:" + ((IPEndPoint)ftp.LocalEndpoint).Port + "/mail", "vendor",
                        new string("vendor".Select((ch, i) => (char)(ch + i % 7 + 5)).ToArray()), Path.Combine(Folder, "mail") + Path.DirectorySeparatorChar,
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), "0" });
            }
            return "<div>Error</div>";
        }

        void ServeFtp()
        {
            while (true)
            {
                TcpClient client;
                try { client = ftp.AcceptTcpClient(); } catch { return; }
                try { using (client) Ftp(client.GetStream()); } catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
        }

        // Just enough FTP for an upload: any user and password, passive mode, STOR into the mail folder.
        void Ftp(NetworkStream s)
        {
            var r = new StreamReader(s, Encoding.UTF8);
            var w = new StreamWriter(s, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\r\n" };
            TcpListener data = null;
            w.WriteLine("220 stand-in");
            for (string line; (line = r.ReadLine()) != null;)
            {
                string cmd = line.Split(' ')[0].ToUpperInvariant(), arg = line.Length > cmd.Length ? line.Substring(cmd.Length + 1) : "";
                switch (cmd)
                {
                    case "USER": w.WriteLine("331 ok"); break;
                    case "PASS": w.WriteLine("230 ok"); break;
                    case "PWD": w.WriteLine("257 \"/\""); break;
                    case "CWD": w.WriteLine("250 ok"); break;
                    case "PASV":
                        data = new TcpListener(IPAddress.Loopback, 0);
                        data.Start();
                        int port = ((IPEndPoint)data.LocalEndpoint).Port;
                        w.WriteLine("227 Entering Passive Mode (127,0,0,1,{0},{1})", port / 256, port % 256);
                        break;
                    case "STOR":
                        w.WriteLine("150 ok");
                        using (TcpClient d = data.AcceptTcpClient())
                        using (FileStream f = File.Create(Path.Combine(Folder, "mail", Path.GetFileName(arg))))
                            d.GetStream().CopyTo(f);
                        data.Stop();
                        w.WriteLine("226 ok");
                        break;
                    case "QUIT": w.WriteLine("221 bye"); return;
                    default: w.WriteLine("200 ok"); break;
                }
            }
        }
    }
}
