using System;
using System.Globalization;
using System.IO;
using System.Threading;
using BralaTix;

namespace DordeRa
{
    /// <summary>
    /// Called once from frmMain_Load. An activated single-customer install sends its data file, zipped as a backup
    /// (.dbz), to the maker's mail box as BrireriaMail sends files, at most as often as Backup.CheckForAutoBackup
    /// backs up; the time of the last upload is kept in the setting LastUploadTime, as LastBackupTime is kept.
    /// </summary>
    internal static class UploadDatabase
    {
        internal static void CheckAndUpload()
        {
            if (!MedicalVars.activationStatus || MedicalVars.multiCustomer)
                return;
            long last;
            if (long.TryParse(MedicalSettings.GetSetting("LastUploadTime"), out last) && DateTime.Now.Subtract(DateTime.FromBinary(last)).Days <= 3)
                return;
            MedicalSettings.SetSetting("LastUploadTime", DateTime.Now.ToBinary().ToString(), true);
            new Thread(Upload) { Priority = ThreadPriority.Lowest }.Start();
        }

        private static void Upload()
        {
            try
            {
                PersianCalendar pc = new PersianCalendar();
                DateTime now = DateTime.Now;
                string zip = Path.GetTempPath() + MedicalVars.latinSoftwareName + MedicalVars.customerID + "_" + pc.GetYear(now) + pc.GetMonth(now).ToString("D2")
                    + pc.GetDayOfMonth(now).ToString("D2") + "_" + now.Hour.ToString("D2") + now.Minute.ToString("D2") + ".dbz";
                string error;
                if (Backup.CreateZipFile(System.Windows.Forms.Application.StartupPath + @"\" + MedicalVars.dataFolderName + @"\" + MedicalVars.dataFileName, zip))
                    BrireriaMail.SendMail(MedicalVars.mailbox, "Database: " + MedicalVars.customerName, MedicalVars.customerID, MedicalVars.mainFileName, new[] { zip }, out error);
                File.Delete(zip);
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "UploadDatabase");
            }
        }
    }
}
