/*
 * When any of six report and Excel interop DLLs is missing from the startup folder, an embedded
 * zip resource is written there, extracted into that folder, and then deleted.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BralaTix;

namespace LorneTix
{
    public static class ReportFiles
    { 
        public static void CheckStiReportDLL()
        {
            if (!(File.Exists(Application.StartupPath + @"\Stimulsoft.Base.dll") &&
                  File.Exists(Application.StartupPath + @"\Stimulsoft.Controls.dll") &&
          File.Exists(Application.StartupPath + @"\Stimulsoft.Controls.Win.dll") &&
          File.Exists(Application.StartupPath + @"\Stimulsoft.Report.dll") &&
          File.Exists(Application.StartupPath + @"\Stimulsoft.Report.Win.dll") &&
        File.Exists(Application.StartupPath + @"\Microsoft.Office.Interop.Excel.dll")))
            {

                 Stream stream1 = Assembly.GetExecutingAssembly().GetManifestResourceStream("LorneTix.Stimulsoft.zip");
                 string zipPatch = Application.StartupPath + "\\Stimulsoft.zip";
                 // An old zip left at this path is deleted first because File.OpenWrite does not
                 // truncate, so a longer stale file would leave trailing bytes after the copy.
                 if (File.Exists(zipPatch)) File.Delete(zipPatch);

                 using (Stream str = File.OpenWrite(zipPatch))
                     CopyStream(stream1, str);

                 ParizZip.UnzipFile(zipPatch, Application.StartupPath);
                    File.Delete(zipPatch);

            }
        }
        private static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[8192];
            int bytesRead;
            // Read returns 0 only at end of stream, and each pass writes just bytesRead. For
            // example, 20000 bytes are copied as 8192, 8192 and 3616.
            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }

    }
}
