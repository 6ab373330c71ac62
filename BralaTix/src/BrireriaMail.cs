/*
 * Sends a message through the web service in MySQL. It fetches mailbox settings with
 * FillDataTableFromRequest: FTP folder, user, encoded password, download link, server time and an
 * offset. Each attachment is uploaded by FTP under a time-stamped name, and its download link, the
 * user, machine, date and program version are appended to the body. Subject and body are then sent
 * with GetDataFromWeb. Handled failures return false with a Persian text in errorMessage, and
 * exceptions inside the try are logged through Error.SaveToFile.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace BralaTix
{
    public class BrireriaMail
    {
        public static bool SendMail(string mailBox, string subject, string body, string mainFileName, string[] files, out string errorMessage)
        {
            DataTable dt;

            // The request must succeed and return at least one row; only the first row is used.
            if (!MySQL.FillDataTableFromRequest(String.Format("?p=22&p39={0}", mailBox), out dt) || dt.Rows.Count < 1)
            { errorMessage = "خطا در اتصال به اینترنت!"; return false; }

            DataRow r = dt.Rows[0];

            string ftpDir = (string)r["column1"];
            string ftpUname = (string)r["column2"];
            string ftpPwd = PasswordRecover((string)r["column3"]);
            string downloadLink = (string)r["column4"];
            // These parses run before the try block, so a malformed column5 or column6 throws to
            // the caller. column6 is added as minutes: a value of 90 moves the time forward by an
            // hour and a half.
            DateTime sysDate = DateTime.Parse((string)r["column5"], System.Globalization.CultureInfo.InvariantCulture);
            int hoursDifference = int.Parse((string)r["column6"]);
            sysDate = sysDate.AddMinutes(hoursDifference);

            errorMessage = "";

            try
            {
                if (files.Length > 0) body = body + Environment.NewLine + "--------------------------------------------------------" + Environment.NewLine + "Attachment:" + Environment.NewLine;

                PersianCalendar pc = new PersianCalendar();

                // The prefix is the Persian date with 1300 taken off the year, then the time. For
                // 1399/03/05 14:07:09 it is 990305-140709, so a.txt is uploaded as
                // 990305-140709-a.txt.
                string pref = string.Concat((pc.GetYear(sysDate) - 1300).ToString("D2"), pc.GetMonth(sysDate).ToString("D2"), pc.GetDayOfMonth(sysDate).ToString("D2"), "-",
                    sysDate.Hour.ToString("D2"), sysDate.Minute.ToString("D2"), sysDate.Second.ToString("D2"));

                foreach (string file in files)
                {
                    FileInfo fi = new FileInfo(file);
                    string ftpFile = pref + "-" + fi.Name;

                    // The first failed upload returns false at once, so no mail is sent for any
                    // file.
                    if (!ftpTask.Upload("", file, ftpFile, ftpDir, ftpUname, ftpPwd))
                    {
                        errorMessage = "خطا در ارسال فایل!"; return false;
                    }
                    body = body + downloadLink + ftpFile + Environment.NewLine;
                }

                string strDate = string.Concat((pc.GetYear(sysDate) - 1300).ToString("D2"), "/", pc.GetMonth(sysDate).ToString("D2"), "/", pc.GetDayOfMonth(sysDate).ToString("D2"), "  ",
                        sysDate.Hour.ToString("D2"), ":", sysDate.Minute.ToString("D2"), ":", sysDate.Second.ToString("D2"));
                // The version comes from mainFileName in the startup folder; if that file is
                // missing, GetVersionInfo throws and the catch below reports it.
                string version = ParizFileVersion.ProcessFileVersion(System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\" + mainFileName).FileVersion);

                body = body + Environment.NewLine + "--------------------------------------------------------" + Environment.NewLine +
                    Environment.UserName + Environment.NewLine + Environment.MachineName + Environment.NewLine + strDate + Environment.NewLine + "Version: " + version;


                // Subject and body are URL-escaped into the query string of a GET request.
                if (!MySQL.GetDataFromWeb(String.Format("?p=21&p37={0}&p38={1}", Uri.EscapeDataString(subject), Uri.EscapeDataString(body))))
                {
                    errorMessage = "خطا در اتصال به اینترنت!";
                    MessageBox.Show(errorMessage);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                errorMessage = "خطا در ارسال اطلاعات!";
                Error.SaveToFile(ex, @"SendNewMail");
                return false;
            }
        }

        /// <summary>
        /// Undoes a position-based shift: each character code is lowered by 5 plus its index modulo
        /// 7, so offsets run from 5 to 11 and repeat every seven characters. "fg" becomes "aa".
        /// </summary>
        private static string PasswordRecover(string input)
        {
            string output = "";
            for (int i = 0; i < input.Length; i++)
            {
                int k = ((int)input[i]);
                k -= ((i % 7) + 5);
                output = output + ((char)k).ToString();
            }
            return output;
        }
    }
}
