using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace BralaTix
{
    /// <summary>
    /// Error log of the suite: one text file, Error.log, in the startup folder.
    /// </summary>
    public static class Error
    {
        public static string LogFile
        {
            get { return Application.StartupPath + "\\Error.log"; }
        }

        /// <summary>
        /// ثبت خطا در فایل؛ خطای نوشتن نادیده گرفته می شود
        /// </summary>
        public static void SaveToFile(this Exception ex, string where)
        {
            // Logging must never throw, since it is called from catch blocks. Any write failure is
            // dropped.
            try
            {
                // Each entry holds an invariant timestamp, the place, the full exception text and
                // a "----" line. Appending keeps earlier entries.
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) + "  " + where
                    + Environment.NewLine + ex + Environment.NewLine + "----" + Environment.NewLine);
            }
            catch { }
        }

        public static string ErrorMessage(int errorCode)
        {
            return "خطای شماره " + errorCode;
        }

        /// <summary>
        /// ارسال فایل خطاها: فایل خطا فشرده شده و از راه BrireriaMail فرستاده می شود
        /// </summary>
        public static bool SendAllError(string customerName, string mailBox, string mainFileName, bool showMessage, string mdiParent, string dataFolder)
        {
            // There is one zip per customer name in the temp folder. It is overwritten on each
            // send.
            string zipFile = Path.GetTempPath() + "Errors-" + customerName + ".zip";
            string errorMessage;
            bool result = false;
            try
            {
                if (!File.Exists(LogFile))
                {
                    errorMessage = "خطایی برای ارسال وجود ندارد!";
                }
                else
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        // The empty path puts Error.log at the zip root, without its folder path.
                        zip.AddFile(LogFile, "");
                        zip.Save(zipFile);
                    }
                    result = BrireriaMail.SendMail(mailBox, "Errors: " + customerName, customerName + Environment.NewLine + dataFolder,
                        mainFileName, new string[] { zipFile }, out errorMessage);
                    // The zip is deleted whatever the send returned. Error.log itself is kept.
                    File.Delete(zipFile);
                }
            }
            catch (Exception ex)
            {
                SaveToFile(ex, "SendAllError");
                errorMessage = "خطا در ارسال اطلاعات!";
            }
            // result stays false when the log is missing or an exception occurs, so the caller
            // sees failure either way.
            if (showMessage)
            {
                if (result)
                    ParizMessage.ShowOkMessage("خطاها با موفقیت ارسال شد!", ParizMessageIcon.Information, "ارسال خطا");
                else
                    ParizMessage.ShowOkMessage(errorMessage, ParizMessageIcon.Error, "ارسال خطا");
            }
            return result;
        }
    }
}
