using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using Ionic.Zip;
using Ionic.Zlib;
namespace BralaTix
{
    /// <summary>
    /// Applies a downloaded update staged in the Temp folder under the startup path, after first
    /// zipping the current files as a backup.
    /// </summary>
    public static class ReplaceDownloadedFiles
    {
        /// <summary>
        /// جایگزین فایل های بروزرسانی شده با فایل های قبلی
        /// </summary>
        public static bool Replace()
        {
            try
            {
                string appPath = Application.StartupPath;
                // Nothing happens unless Temp exists and holds finish.prz. That file marks a
                // complete download, so a partial Temp folder is left alone and the method still
                // returns true.
                if (Directory.Exists(appPath + @"\Temp") //پوشه موقت وجود دارد
                    && File.Exists(appPath + @"\Temp\finish.prz"))
                {
                    // The backup runs before any file is overwritten. It swallows its own errors,
                    // so a failed backup does not stop the update.
                    CopyFilesToBackupFolder();//پشتيبان‌گيري از فايل هاي فعلي

                    StreamReader sr = new StreamReader(appPath + @"\Temp\Finish.prz");
                    // finish.prz holds pairs of lines: a file name under Temp, then its
                    // destination relative to the startup path. An odd last line gives a null
                    // destination, and Path.Combine then throws into the catch below.
                    while (!sr.EndOfStream)
                    {
                        string fileName = sr.ReadLine();
                        string destinationPath = sr.ReadLine();
                        // BralaTix.dll is skipped here and never copied by this loop.
                        if (fileName != "BralaTix.dll")
                        {
                            string sourceFile = Path.GetFullPath(appPath + @"\Temp\" + fileName);
                            string destinationFile = Path.GetFullPath(Path.Combine(appPath, destinationPath));
                            // Both resolved paths must stay inside their folders. An entry such as
                            // "..\x" that resolves outside them aborts the whole update, and
                            // earlier entries stay copied.
                            if (!IsInsideFolder(sourceFile, appPath + @"\Temp")
                                || !IsInsideFolder(destinationFile, appPath))
                            {
                                sr.Close();
                                throw new InvalidDataException("Invalid update entry: " + fileName);
                            }
                            File.Copy(sourceFile, destinationFile, true);
                        }
                    }

                    sr.Close();
                    // Temp is deleted only after every entry has been copied. If the update fails,
                    // Temp stays and the update is tried again on the next call.
                    Directory.Delete(appPath + @"\Temp", true);
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "BralaTix.ReplaceDownloadedFiles");
                MessageBox.Show(ex.Message, "خطای بروزرسانی", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Expects fullPath to be already normalized by Path.GetFullPath. The trailing separator
        /// stops a sibling such as "C:\AppTemp2" from matching "C:\App".
        /// </summary>
        private static bool IsInsideFolder(string fullPath, string folder)
        {
            string basePath = Path.GetFullPath(folder).TrimEnd('\\', Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// پشتيبان‌گيري از فايل هاي فعلي
        /// </summary>
        private static void CopyFilesToBackupFolder()
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + @"\Old-Version"))
                    Directory.CreateDirectory(Application.StartupPath + @"\Old-Version");

                PersianCalendar pc = new PersianCalendar();
                // The name uses the Persian calendar date and the local hour and minute. For
                // example, 1402/7/5 at 09:03 gives backup-14020705-0903.zip, so two runs in the
                // same minute overwrite each other.
                string destinationPath =
                    Application.StartupPath + @"\Old-Version\backup-" +
                    pc.GetYear(DateTime.Today).ToString("D4") +
                    pc.GetMonth(DateTime.Today).ToString("D2") +
                    pc.GetDayOfMonth(DateTime.Today).ToString("D2") + "-" +
                    DateTime.Now.Hour.ToString("D2") +
                    DateTime.Now.Minute.ToString("D2") +
                    ".zip";

                using (ZipFile zip = new ZipFile())
                {
                    zip.Comment = "www.vendor.example";
                    zip.CompressionLevel = CompressionLevel.BestCompression;

                    string[] fileNames = Directory.GetFiles(Application.StartupPath, "*", SearchOption.TopDirectoryOnly);
                    foreach (string item in fileNames)
                    {
                        FileInfo fi = new FileInfo(item);
                        // Takes top-level DLLs but leaves out the Stimulsoft ones and BralaTix.dll,
                        // which is added separately below.
                        if (fi.Name.EndsWith(".dll", StringComparison.CurrentCultureIgnoreCase)
                            && !fi.Name.Contains("Stimulsoft") && !fi.Name.EndsWith("BralaTix.dll", StringComparison.CurrentCultureIgnoreCase)
                            )
                            zip.AddFile(item, "");
                    }

                    // BralaTix.dllp is the copy saved at the end of the previous backup. When it
                    // exists it goes into the zip under the name BralaTix.dll.
                    if (File.Exists(Application.StartupPath + "\\BralaTix.dllp"))
                        zip.AddFile(Application.StartupPath + "\\BralaTix.dllp", "").FileName = "BralaTix.dll";
                    else
                        zip.AddFile(Application.StartupPath + "\\BralaTix.dll", "");

                    string[] dirs = Directory.GetDirectories(Application.StartupPath, "Data*", SearchOption.TopDirectoryOnly);
                    foreach (string item in dirs)
                    {
                        fileNames = Directory.GetFiles(item, "*", SearchOption.TopDirectoryOnly);
                        foreach (string itemFile in fileNames)
                        {
                            // Files ending in .ldb inside the Data* folders are left out.
                            if (!new FileInfo(itemFile).Name.EndsWith(".ldb", StringComparison.CurrentCultureIgnoreCase))
                            {
                                string folderName = new DirectoryInfo(item).Name;
                                zip.AddFile(itemFile, folderName);
                            }
                        }
                    }
                    // The running executable is added last, at the zip root.
                    zip.AddFile(Process.GetCurrentProcess().MainModule.FileName, "");

                    zip.Save(destinationPath);
                }

                // Refreshes BralaTix.dllp from the current BralaTix.dll for the next backup. This is
                // skipped if saving the zip threw.
                File.Copy(Application.StartupPath + "\\BralaTix.dll", Application.StartupPath + "\\BralaTix.dllp", true);
            }
            catch (Exception) { }
        }
    }
}
