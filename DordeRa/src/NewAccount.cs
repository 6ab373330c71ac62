using System;
using System.IO;
using System.Windows.Forms;
using BralaTix;

namespace DordeRa
{
    /// <summary>
    /// Installs another copy of the program (for a new doctor or clinic) into an empty folder: the program files
    /// without act.prz, the lock file or any data folder, so the copy starts with its own first-run activation.
    /// </summary>
    internal static class NewAccount
    {
        internal static void CreateNewAccount()
        {
            try
            {
                var fd = new FolderBrowserDialog();
                fd.Description = "پوشه خالی برای نصب نرم افزار جدید را انتخاب نمایید";
                fd.ShowNewFolderButton = true;
                if (fd.ShowDialog() != DialogResult.OK)
                    return;
                if (Directory.GetFileSystemEntries(fd.SelectedPath).Length > 0)
                {
                    ParizMessage.ShowOkMessage("پوشه انتخاب شده خالی نیست!", ParizMessageIcon.Warning, "نصب نرم افزار جدید");
                    return;
                }
                foreach (var file in Directory.GetFiles(Application.StartupPath))
                {
                    var name = Path.GetFileName(file);
                    if (name != "act.prz" && name != "RalbelioStartLck")
                        File.Copy(file, Path.Combine(fd.SelectedPath, name));
                }
                ParizMessage.ShowOkMessage("نرم افزار جدید در مسیر " + fd.SelectedPath + " نصب شد، برای فعالسازی آن را از همان مسیر اجرا نمایید.",
                    ParizMessageIcon.Information, "نصب نرم افزار جدید");
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 541");
                ParizMessage.ShowOkMessage("خطای شماره 541", ParizMessageIcon.Error, "Error 541");
            }
        }
    }
}
