/*
 * Talks to a PHP endpoint over HTTP and turns each reply into a success flag or a DataTable. Every
 * request goes to the first address and, if that returns false, is repeated on the second. Both
 * addresses pass through ServerAddress first. A reply is cut down to the text inside its outer
 * div, and a call succeeds only when that text ends with "Success". FillDataTableFromRequest then
 * parses the HTML table in that text into string columns.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.XPath;

namespace BralaTix
{
    public static class MySQL
    {
        private static string WebPageAddress1 = @"http://primary.example/Software/ralbelio_customer.php";
        private static string WebPageAddress2 = @"http://secondary.example/Software/ralbelio_customer.php";

        /// <summary>
        /// The maker's server address: the environment variable RALBELIO_SERVER (e.g. http://127.0.0.1:8086), when set, takes the place of
        /// the scheme and host written in the code; the path and query stay. Every call to the maker's server reads it here.
        /// </summary>
        public static string ServerAddress(string address)
        {
            string server = Environment.GetEnvironmentVariable("RALBELIO_SERVER");
            if (string.IsNullOrEmpty(server))
                return address;
            return server.TrimEnd('/') + new Uri(address).PathAndQuery;
        }

        public static bool GetDataFromWeb(string request)
        {
            string result;
            return GetDataFromWeb(request, out result);
        }

        private static bool GetDataFromWeb(string request, out string result, string filename = "", bool postMode = false, NameValueCollection parameters = null)
        {
            result = "";

            // A false from the first address covers network errors and replies not ending in
            // Success alike; result then holds the second reply.
            if (GetDataFromWeb(ServerAddress(WebPageAddress1), request, out result, filename, postMode, parameters))
                return true;
            else
                return GetDataFromWeb(ServerAddress(WebPageAddress2), request, out result, filename, postMode, parameters);
        }

        private static bool GetDataFromWeb(string web_address, string request, out string result, string filename = "", bool postMode = false, NameValueCollection parameters = null)
        {
            result = "";

            try
            {
                if (postMode)
                {
                    string page = web_address;

                    // In POST mode request is ignored, a non-empty filename replaces the script
                    // name in the address, and parameters are sent as form values.
                    if (filename != "")
                        page = page.Replace("ralbelio_customer.php", filename);

                    using (WebClient client = new WebClient())
                    {
                        byte[] responsebytes = client.UploadValues(page, parameters);
                        result = Encoding.UTF8.GetString(responsebytes);
                    }
                }
                else
                {
                    // In GET mode request is appended as given, so it must start with '?', as the
                    // callers' strings do.
                    string page = web_address + request;
                    using (WebResponse response = WebRequest.Create(page).GetResponse())
                    {
                        using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                        {
                            result = sr.ReadToEnd();
                        }
                    }
                }

                // begin is at least 4, so the test turns on end. Without a closing tag, the text
                // from begin on is kept. With no <div> at all, that drops the first four
                // characters.
                int begin = result.IndexOf("<div>") + 5;
                int end = result.LastIndexOf("</div>");
                if (begin > 0 && end > 0)
                {
                    result = result.Substring(begin, end - begin).Trim();
                }
                else result = result.Substring(begin).Trim();

                return result.EndsWith("Success");
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Expects rows joined by exactly "&lt;/tr&gt;&lt;tr&gt;" and cells by
        /// "&lt;/td&gt;&lt;td&gt;", with no whitespace between tags. The first row fixes the column
        /// count, and a later row with more cells makes Rows.Add throw, which is logged.
        /// </summary>
        public static bool FillDataTableFromRequest(string request, out DataTable dt, string filename = "" , bool postMode = false , NameValueCollection parameters = null)
        {
            dt = null;

            try
            {
                string result;                
                if (!GetDataFromWeb(request, out result, filename, postMode , parameters)) return false;

                int begin = result.IndexOf("<table>") + 7;
                int end = result.LastIndexOf("</table>");

                // A reply without the table tags gives begin 6 and end -1, so Substring throws and
                // the catch logs it.
                result = result.Substring(begin, end - begin).Trim();

                dt = new DataTable();
                // Empty row entries are dropped, but cells are split with None so an empty value
                // keeps its position.
                string[] rows = result.Split(new string[] { "</tr><tr>" }, StringSplitOptions.RemoveEmptyEntries);

                bool first = true;
                foreach (string row in rows)
                {
                    string[] vals = row.Split(new string[] { "</td><td>" }, StringSplitOptions.None);

                    if (vals.Length > 0)
                    {
                        vals[0] = vals[0].Replace("<tr>", "");
                        vals[0] = vals[0].Replace("<td>", "");

                        vals[vals.Length - 1] = vals[vals.Length - 1].Replace("</td>", "");
                        vals[vals.Length - 1] = vals[vals.Length - 1].Replace("</tr>", "");
                    }

                    if (first)
                    {
                        // Columns are numbered from 1: a first row of three cells creates column1
                        // to column3, all strings.
                        for (int i = 1; i <= vals.Length; i++)
                        {
                            dt.Columns.Add("column" + i.ToString(), typeof(string));
                        }

                        first = false;
                    }

                    dt.Rows.Add(vals);
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 100");
                return false;
            }
        }
    }
}
