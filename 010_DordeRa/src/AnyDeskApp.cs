using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace AnyDesk
{
    /// <summary>
    /// Stand-in for the maker's AnyDesk launcher (remote support): starts StartupPath\AnyDesk.exe when it is there.
    /// </summary>
    internal static class AnyDeskApp
    {
        internal static void ExecuteApp()
        {
            var path = Path.Combine(Application.StartupPath, "AnyDesk.exe");
            try
            {
                if (!File.Exists(path))
                    throw new FileNotFoundException(path);
                Process.Start(path);
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 546");
                BralaTix.ParizMessage.ShowOkMessage("برنامه AnyDesk یافت نشد!", BralaTix.ParizMessageIcon.Error, "Error 546");
            }
        }
    }
}
