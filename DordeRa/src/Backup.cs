/*
 * Makes and restores password-protected zip backups of the application's Access data. It works in
 * one of two modes: a single data file, or, when multiCustomer is set, the main data file plus
 * numbered per-customer files from the data folder. Making a backup picks a target folder, builds
 * a .dbz name stamped with the Persian-calendar date, optionally lets the user change it, and
 * writes the zip. It then records the folder and the time in MedicalSettings, which
 * CheckForAutoBackup and the restore dialogs read back. Restoring extracts to the temp folder,
 * copies the files over the live data and ends the application.
 */
using System;
using System.IO;
using System.Data.OleDb;
using Ionic.Zip;
using Ionic.Zlib;
using BralaTix;
using SDK = BralaTix;
using System.Windows.Forms;
using System.Data;

namespace DordeRa
{
    public static class Backup
    {
        /// <summary>
        /// Returns true only when a zip, or the fallback .dbk copy, was written. manual adds the
        /// save dialog and a success message. silent suppresses the error message when writing
        /// fails. Multi-customer mode is checked before any single-file path is built.
        /// </summary>
        public static bool CreateBackup(bool manual, bool silent, bool fromPrescrptionForm = false)
        {
            // Coming from the prescription form, a backup runs only when the F12 setting is on;
            // otherwise it returns false without any message.
            if (fromPrescrptionForm && !MedicalSettings.BackupByPressF12Key)
                return false;
            if (MedicalVars.multiCustomer)
                return CreateBackupForMultiCustomer(manual, silent);

            string srcFile = System.Windows.Forms.Application.StartupPath +
                @"\" + MedicalVars.dataFolderName + @"\" + MedicalVars.dataFileName;
            string backupPath = "";

            // GetBackupPath returns a folder ending in a backslash, so the file name can be
            // appended directly. It fails only when the user cancels its folder dialog.
            if (!GetBackupPath(manual, silent, out backupPath))
                return false;

            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            // Month, day, hour and minute are padded to two digits and the year is not. For
            // example, customer "123" at month 5, day 9, 08:07 gives
            // "<latinSoftwareName>123_<year>0509_0807.dbz".
            string FileName = MedicalVars.latinSoftwareName + MedicalVars.customerID + "_"
                + pc.GetYear(System.DateTime.Now) + pc.GetMonth(System.DateTime.Now).ToString("D2")
                + pc.GetDayOfMonth(System.DateTime.Now).ToString("D2") + "_" + System.DateTime.Now.Hour.ToString("D2")
                + System.DateTime.Now.Minute.ToString("D2") + ".dbz";

            string desFile = backupPath + FileName;
            // A manual backup started from the prescription form skips the save dialog and writes
            // straight to the default name.
            if (manual && !fromPrescrptionForm)
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.InitialDirectory = backupPath;
                fd.FileName = FileName;
                fd.Filter = "Database Backup|*.dbz";
                fd.FilterIndex = 0;
                if (fd.ShowDialog() != DialogResult.OK)
                    return false;
                desFile = fd.FileName;
            }

            // CreateZipFile can fall back to a plain .dbk copy beside desFile and still report
            // success.
            if (!CreateZipFile(srcFile, desFile))
            {
                if (!silent)
                {
                    ParizMessage.ShowOkMessage("امکان ایجاد فایل پشتیبان در مسیر انتخاب شده وجود ندارد، لطفا مسیر دیگری را انتخاب نمایید!",
                        ParizMessageIcon.Error, "خطا");
                }
                return false;
            }

            // Storing the parent of the file actually written means a folder chosen in the save
            // dialog becomes the default next time. LastBackupTime drives CheckForAutoBackup.
            string bckPath = System.IO.Directory.GetParent(desFile).FullName;
            MedicalSettings.BackupPath = bckPath;
            MedicalSettings.LastBackupTime = DateTime.Now;

            // Shown for every manual call, including those from the prescription form, whatever
            // silent is.
            if (manual)
                ParizMessage.ShowOkMessage("پشتیبان بانک اطلاعاتی در مسیر پشتیبان با موفقیت کپی شد!", ParizMessageIcon.OK, "تهیه پشتیبان");

            return true;
        }

        /// <summary>
        /// Same flow as CreateBackup, but it archives the main and numbered data files together.
        /// The name carries no customer ID, and there is no prescription-form flag, so every manual
        /// call shows the save dialog.
        /// </summary>
        private static bool CreateBackupForMultiCustomer(bool manual, bool silent)
        {
            string srcFolder = System.Windows.Forms.Application.StartupPath +
                @"\" + MedicalVars.dataFolderName + @"\";
            string backupPath = "";

            if (!GetBackupPath(manual, silent, out backupPath))
                return false;

            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            string FileName = MedicalVars.latinSoftwareName + "_"
                + pc.GetYear(System.DateTime.Now) + pc.GetMonth(System.DateTime.Now).ToString("D2")
                + pc.GetDayOfMonth(System.DateTime.Now).ToString("D2") + "_"
                + System.DateTime.Now.Hour.ToString("D2") + System.DateTime.Now.Minute.ToString("D2") + ".dbz";
            string desFile = backupPath + FileName;
            if (manual)
            {
                SaveFileDialog fd = new SaveFileDialog();
                fd.InitialDirectory = backupPath;
                fd.FileName = FileName;
                fd.Filter = "Database Backup|*.dbz";
                fd.FilterIndex = 0;
                if (fd.ShowDialog() != DialogResult.OK)
                    return false;
                desFile = fd.FileName;
            }

            // A failed zip leaves the backup path and time as they were and returns false.
            if (!CreateZipFileForMultiCustomer(srcFolder, desFile))
            {
                if (!silent)
                {
                    ParizMessage.ShowOkMessage("امکان ایجاد فایل پشتیبان در مسیر انتخاب شده وجود ندارد، لطفا مسیر دیگری را انتخاب نمایید!",
                        ParizMessageIcon.Error, "خطا");
                }
                return false;
            }

            string bckPath = System.IO.Directory.GetParent(desFile).FullName;
            MedicalSettings.BackupPath = bckPath;
            MedicalSettings.LastBackupTime = DateTime.Now;

            if (manual)
                ParizMessage.ShowOkMessage("پشتیبان بانک اطلاعاتی در مسیر پشتیبان با موفقیت کپی شد!", ParizMessageIcon.OK, "تهیه پشتیبان");

            return true;
        }

        /// <summary>
        /// TimeSpan.Days counts whole days only. A last backup 4 days 2 hours ago gives 4 and
        /// triggers a backup; 3 days 23 hours gives 3 and does nothing. The call is non-manual and
        /// silent, so no dialog or message appears.
        /// </summary>
        internal static void CheckForAutoBackup()
        {
            int days = DateTime.Now.Subtract(GetLastBackupTime()).Days;
            if (days > 3)
                Backup.CreateBackup(false, true);
        }

        /// <summary>
        /// The saved BackupPath is used when it exists. Otherwise a fallback folder
        /// "&lt;latinSoftwareName&gt;_Backup" is built on a fixed drive and created. Manual and
        /// silent callers get that fallback directly. A non-manual, non-silent caller is shown a
        /// folder browser and fails on cancel.
        /// </summary>
        private static bool GetBackupPath(bool manual, bool silent, out string backuppath)
        {
            string backupLocation = MedicalSettings.BackupPath;
            if (backupLocation != "")
            {
                if (!backupLocation.EndsWith(@"\"))
                    backupLocation += @"\";
                if (System.IO.Directory.Exists(backupLocation))
                {
                    backuppath = backupLocation;
                    return true;
                }
            }

            string[] logicalDrives = System.IO.Directory.GetLogicalDrives();
            System.IO.DriveInfo[] driveinf = System.IO.DriveInfo.GetDrives();
            backupLocation = @"C:\";
            // The drives are scanned from last to first, so the fixed drive latest in the list
            // wins. With C: fixed, D: fixed and E: removable, the loop skips E and picks D:\. If
            // no drive is fixed, C:\ stays.
            for (int i = driveinf.Length - 1; i >= 0; i--)
                if (driveinf[i].DriveType == System.IO.DriveType.Fixed)
                {
                    backupLocation = driveinf[i].Name;
                    break;
                }
            backupLocation += MedicalVars.latinSoftwareName + "_Backup\\";
            if (!System.IO.Directory.Exists(backupLocation))
                System.IO.Directory.CreateDirectory(backupLocation);

            if (manual)
            {
                backuppath = backupLocation;
                return true;
            }
            else if (!silent)
            {
                System.Windows.Forms.FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
                fd.ShowNewFolderButton = true;
                fd.SelectedPath = backupLocation;
                fd.RootFolder = System.Environment.SpecialFolder.MyComputer;
                if (fd.ShowDialog() != DialogResult.OK)
                {
                    backuppath = "";
                    return false;
                }
                else
                {
                    backuppath = fd.SelectedPath;
                    // The trailing backslash is needed because callers concatenate the file name
                    // without a separator.
                    if (!backuppath.EndsWith(@"\"))
                        backuppath += @"\";
                    return true;
                }
            }
            else
            {
                backuppath = backupLocation;
                return true;
            }
        }

        /// <summary>
        /// If reading the setting throws, the result is one year ago, which makes
        /// CheckForAutoBackup's day count exceed 3 and start a backup.
        /// </summary>
        private static DateTime GetLastBackupTime()
        {
            DateTime dt = DateTime.Now.AddYears(-1);
            try
            {
                dt = MedicalSettings.LastBackupTime;
            }
            catch { }

            return dt;
        }

        /// <summary>
        /// Single-file restore: it requires activation, a confirmation and a chosen file. It then
        /// opens the candidate database and compares the DC column of its center table with the
        /// current customerID before overwriting the live file. On success the UI thread is ended
        /// so the user restarts with the restored data.
        /// </summary>
        internal static bool RestoreBackup()
        {

            if (MedicalVars.multiCustomer)
                return RestoreBackupForMultiCustomer();

            if (!MedicalVars.activationStatus)
            {
                ParizMessage.ShowOkMessage("ابتدا نرم افزار را فعال نمایید و سپس اقدام به بازیابی پشتیبان نمایید!",
                    ParizMessageIcon.Error, "بازیابی پشتیبان");
                return false;
            }
            string msg = "با بازیابی پشتیبان، اطلاعات فایل پشتیبان جایگزین اطلاعات فعلی می شود، آیا ادامه می دهید؟";
            if (ParizMessage.ShowYesNoMessage(msg, ParizMessageIcon.Question, "بازیابی پشتیبان") != DialogResult.Yes)
                return false;

            //select the file
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "بازیابی پشتیبان";
            fd.Filter = "Database Backup|*.dbz;*.dbk|All Files|*.*";
            fd.FilterIndex = 0;
            string backupPath = MedicalSettings.BackupPath;
            if (System.IO.Directory.Exists(backupPath))
                fd.InitialDirectory = backupPath;
            if (fd.ShowDialog() != DialogResult.OK)
                return false;

            //get zip file into dbfile
            string dbfile = "";
            // A file that cannot be unzipped, such as a .dbk copy made by CreateZipFile's
            // fallback, is opened directly as the Access database.
            if (!UnzipFile(fd.FileName, out dbfile))
                dbfile = fd.FileName;

            string tableName = "Center";
            // The Den_Data.mdb build keeps its center row in DCenter instead of Center.
            if (MedicalVars.dataFileName == "Den_Data.mdb")
                tableName = "DCenter";

            // check compatibility
            string con = SDK.Config.AccessConfig(dbfile, "DB_PASSWORD_PLACEHOLDER");
            OleDbConnection myCon = new OleDbConnection(con);
            string getComputerInfoSQL = "SELECT * FROM " + tableName;
            DataRow dr = null;
            SDK.DatabaseAdv mydatabase = new SDK.DatabaseAdv(con);
            // A failed query, for example on a file that is not an Access database, is reported as
            // an invalid file and nothing is copied.
            bool myConResult = mydatabase.ExecuteQuery(getComputerInfoSQL, out dr);
            if (!myConResult)
            {
                ParizMessage.ShowOkMessage("فایل انتخاب شده معتبر نیست!", ParizMessageIcon.Error, "خطا");
                return false;
            }
            // Only the row returned by ExecuteQuery is checked. A backup made for another customer
            // ID is rejected, and its ID is shown in the message.
            string compatibilityString = (string)dr["DC"];
            if (compatibilityString != MedicalVars.customerID)
            {
                ParizMessage.ShowOkMessage("فایل انتخاب شده مربوط به پزشک دیگری است!\n" + compatibilityString,
                    ParizMessageIcon.Error, "خطا");
                return false;
            }

            string desfile = System.Windows.Forms.Application.StartupPath +
                @"\" + MedicalVars.dataFolderName + @"\" + MedicalVars.dataFileName;

            // The copy happens only after the customer check and overwrites the live data file in
            // place.
            File.Copy(dbfile, desfile, true);

            ParizMessage.ShowOkMessage("بازیابی پشتیبان بانک اطلاعاتی با موفقیت انجام شد، لطفا برنامه را مجددا اجرا نمایید!",
            ParizMessageIcon.OK, "تهیه پشتیبان");
            // ExitThread ends the message loop of the calling thread rather than killing the
            // process.
            System.Windows.Forms.Application.ExitThread();
            return true;
        }

        /// <summary>
        /// Multi-customer restore has no activation or customer-ID check. All extraction,
        /// validation and copying happen in UnzipFileForMultiCustomer, which shows its own errors.
        /// After success the process exits at once.
        /// </summary>
        private static bool RestoreBackupForMultiCustomer()
        {
            string msg = "با بازیابی پشتیبان، اطلاعات فایل پشتیبان جایگزین اطلاعات فعلی می شود، آیا ادامه می دهید؟";
            if (ParizMessage.ShowYesNoMessage(msg, ParizMessageIcon.Question, "بازیابی پشتیبان") != DialogResult.Yes)
                return false;

            //select the file
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "بازیابی پشتیبان";
            fd.Filter = "Database Backup|*.dbz;*.dbk|All Files|*.*";
            fd.FilterIndex = 0;
            string backupPath = MedicalSettings.BackupPath;
            if (System.IO.Directory.Exists(backupPath))
                fd.InitialDirectory = backupPath;
            if (fd.ShowDialog() != DialogResult.OK)
                return false;

            if (!UnzipFileForMultiCustomer(fd.FileName))
                return false;

            ParizMessage.ShowOkMessage("بازیابی پشتیبان بانک اطلاعاتی با موفقیت انجام شد، لطفا برنامه را مجددا اجرا نمایید!",
            ParizMessageIcon.OK, "تهیه پشتیبان");
            Environment.Exit(0);
            return true;
        }

        /// <summary>
        /// Writes a single entry with best compression and a password. If Save leaves no file or
        /// throws, the raw source is copied to des with its last three characters replaced by
        /// "dbk", so "b.dbz" becomes "b.dbk" and "b.zip" becomes "b.dbk". It returns false only
        /// when that copy also fails.
        /// </summary>
        internal static bool CreateZipFile(string src, string des)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                    zip.Comment = "www.vendor.example";
                    zip.CompressionLevel = CompressionLevel.BestCompression;
                    // The empty directory puts the file at the archive root, so UnzipFile can look
                    // the entry up by dataFileName alone.
                    zip.AddFile(src, "");
                    zip.Save(des);
                    if (!File.Exists(des))
                    {
                        string dbkDes = des.Substring(0, des.Length - 3) + "dbk";
                        File.Copy(src, dbkDes, true);
                    }
                }
            }
            catch
            {
                try
                {
                    string dbkDes = des.Substring(0, des.Length - 3) + "dbk";
                    File.Copy(src, dbkDes, true);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Archives the top-level files of the data folder that equal dataFileName, or that start
        /// with "data" and whose rest parses as an int. So "data12" is included, while "data12.mdb"
        /// ("12.mdb" does not parse) and "database" are not. There is no .dbk fallback here: a
        /// failed save returns false.
        /// </summary>
        private static bool CreateZipFileForMultiCustomer(string src_folder, string des)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                    zip.Comment = "www.vendor.example";
                    zip.CompressionLevel = CompressionLevel.BestCompression;

                    string[] files = Directory.GetFiles(src_folder, "*", SearchOption.TopDirectoryOnly);
                    foreach (string path in files)
                    {
                        System.IO.FileInfo fin = new System.IO.FileInfo(path);
                        if (fin.Name == MedicalVars.dataFileName)
                            zip.AddFile(path, "");
                        else if (fin.Name.StartsWith("data") && fin.Name.Length > 4)
                        {
                            int num;
                            if (int.TryParse(fin.Name.Substring(4), out num))
                                zip.AddFile(path, "");
                        }
                    }

                    zip.Save(des);

                    if (!File.Exists(des))
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Extracts the entry named dataFileName into the temp folder, overwriting any earlier
        /// copy, and returns its full path. Any exception, such as a file that is not a zip, yields
        /// false and an empty output, which RestoreBackup treats as "use the file itself".
        /// </summary>
        private static bool UnzipFile(string input, out string output)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(input))
                {
                    ZipEntry entry = zip[MedicalVars.dataFileName];
                    output = System.IO.Path.GetTempPath();
                    entry.ExtractWithPassword(output, ExtractExistingFileAction.OverwriteSilently, "ZIP_PASSWORD_PLACEHOLDER");
                }
                // The path is rebuilt because ExtractWithPassword writes the entry under the temp
                // folder using its own name.
                output = output + @"\" + MedicalVars.dataFileName;
                if (File.Exists(output))
                    return true;
                else
                    return false;
            }
            catch
            {
                output = "";
                return false;
            }
        }

        /// <summary>
        /// Extracts every entry to the temp folder but copies into the data folder only the main
        /// data file and prefix-plus-number files. It returns false at the first missing or failed
        /// file, and files already copied stay replaced. Exceptions are logged under "extract" and
        /// reported to the user.
        /// </summary>
        private static bool UnzipFileForMultiCustomer(string input)
        {
            try
            {
                string output = System.IO.Path.GetTempPath();
                using (ZipFile zip = ZipFile.Read(input))
                {
                    foreach (ZipEntry entry in zip.Entries)
                    {
                        entry.ExtractWithPassword(output, ExtractExistingFileAction.OverwriteSilently, "ZIP_PASSWORD_PLACEHOLDER");
                        string fileInX = output + @"\" + entry.FileName;
                        if (!File.Exists(fileInX))
                        {
                            ParizMessage.ShowOkMessage("خطا در بازیابی پشتیبان", ParizMessageIcon.Error, "خطا");
                            return false;
                        }
                        // In the dental build the per-customer files are matched by a "Den_Data"
                        // prefix, and the number is read from just after the prefix.
                        string fileName = "data";
                        if (MedicalVars.dataFileName == "Den_Data.mdb")
                            fileName = "Den_Data";
                        
                        FileInfo fin = new System.IO.FileInfo(fileInX);
                        

                        if (fin.Name == MedicalVars.dataFileName)
                        {
                            if (!CopyFile(fileInX))
                                return false;
                        }
                        else if (fin.Name.StartsWith(fileName) && fin.Name.Length > 4)
                        {
                            int num;
                            if (int.TryParse(fin.Name.Substring(fileName.Length), out num))
                            {
                                if (!CopyFile(fileInX))
                                    return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                Error.SaveToFile(ex, "extract");
                ParizMessage.ShowOkMessage("خطا در بازیابی پشتیبان", ParizMessageIcon.Error, "خطا");
                return false;
            }
        }

        private static bool ProcessCenterDatabase(string center_filename)
        {
            try
            {
                return true;
            }
            catch
            {
                ParizMessage.ShowOkMessage("خطا در بازیابی پشتیبان", ParizMessageIcon.Error, "خطا");
                return false;
            }
        }

        /// <summary>
        /// Copies the file under its own name into the data folder, overwriting, and shows an error
        /// and returns false on any failure.
        /// </summary>
        private static bool CopyFile(string srcfile)
        {
            try
            {
                FileInfo fin = new System.IO.FileInfo(srcfile);
                string desfile = System.Windows.Forms.Application.StartupPath + @"\" + MedicalVars.dataFolderName + @"\" + fin.Name;
                File.Copy(srcfile, desfile, true);
                return true;
            }
            catch
            {
                ParizMessage.ShowOkMessage("خطا در بازیابی پشتیبان", ParizMessageIcon.Error, "خطا");
                return false;
            }
        }
    }
}
