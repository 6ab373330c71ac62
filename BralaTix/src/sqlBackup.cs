using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace BralaTix
{
    /// <summary>
    /// SQL Server backup and restore, driven by dialogs. Both refuse to run unless the server is
    /// local.
    /// </summary>
    public class sqlBackup
    {
        #region Backup
        #region 1
        /// <summary>Whether a data source's server (before any "\instance" or ",port") is this machine: its name, ".",
        /// "(local)", "localhost" or "127.0.0.1".</summary>
        internal static bool IsThisMachine(string dataSource)
        {
            return Array.IndexOf(new[] { Environment.MachineName.ToLower(), ".", "(local)", "localhost", "127.0.0.1" },
                dataSource.Split('\\', ',', ';')[0].Trim().ToLower()) >= 0;
        }

        /// <summary>
        /// تهيه پشتيبان و کپي آن در مسيرهايي که در فايل Backup موجود است
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="bkPass">رمز پشتيپان</param>
        /// <param name="path_list">ليست مسيرهاي پشتيبان گيري</param>
        /// <param name="silent">پيغام کپي عدم نمايش</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns> 
        public static bool Backup(string constr, string dbName, string bkName, string bkPass, List<string> path_list, bool silent,bool compress)
        {
            try
            {
                SqlConnectionStringBuilder conStr = new SqlConnectionStringBuilder(constr);
                // The data source's server must be this machine. Otherwise BACKUP would write to a
                // path on another machine.
                if (!IsThisMachine(conStr.DataSource))
                {
                    ParizMessage.ShowOkMessage("تهيه پشتيبان تنها از طريق سيستم سرور امكان پذير مي باشد!", ParizMessageIcon.Warning, "عدم دسترسي");
                    return false;
                }
                List<string> path_items = new List<string>();

                if (path_list == null || path_list.Count == 0)
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    fbd.ShowNewFolderButton = true;
                    fbd.Description = "انتخاب مسير براي تهيه پشتيبان";
                    if (fbd.ShowDialog() != DialogResult.OK)
                        return false;
                    else path_items.Add(fbd.SelectedPath);
                }
                else
                    path_items = path_list;


                string fileName = "BK_" + bkName + "_";
                PersianCalendar pc = new PersianCalendar();
                fileName +=
                    pc.GetYear(DateTime.Today).ToString() +
                    pc.GetMonth(DateTime.Today).ToString("D2") +
                    pc.GetDayOfMonth(DateTime.Today).ToString("D2") + "_" +
                    DateTime.Now.Hour.ToString("D2") +
                    DateTime.Now.Minute.ToString("D2") +
                    DateTime.Now.Second.ToString("D2") + ".Bak";

                string bkPath = "";
                // With a single uncompressed target, the server writes straight into that folder.
                // Otherwise it writes to a temp folder and the file is copied or zipped to each
                // target afterwards.
                if (path_items.Count == 1 && !compress)
                    bkPath = path_items[0] + (path_items[0].EndsWith("\\") ? "" : @"\") + fileName;
                else
                {
                    bkPath = TempPath.CreateTempFolder() + fileName;
                    // An empty folderName is taken to mean the temp folder could not be made, so
                    // the system temp path is used instead.
                    if (TempPath.folderName == "")
                        bkPath = Path.GetTempPath() + fileName;
                }

                // Every value is escaped through SqlName and SqlText before it goes into the
                // command. WITH FORMAT overwrites any existing media at that path.
                string cmd = "BACKUP DATABASE " + SqlName(dbName) + " TO DISK = '" + SqlText(bkPath) + "' WITH FORMAT, NAME = 'Full Backup of "
                    + SqlText(bkName) + " Database'";
               

                if (bkPass != "")
                    cmd = cmd + " , PASSWORD = '" + SqlText(bkPass) + "'";

                // The success message shows unless path_list was given and silent is true. A
                // dialog-picked path always shows it.
                var bSilent = (path_list != null && silent != false ? false : true);
                var bDoCopy = (path_items.Count == 1 && !compress ? false : true);
                frmBackup frmbackup = new frmBackup(1, cmd, constr, bkPath, bSilent, bDoCopy);
                // If writing directly to the target folder fails, the backup is tried once more
                // through the temp folder, followed by a copy. A failure that already went through
                // temp is final.
                if(frmbackup.ShowDialog() != DialogResult.Yes)
                {
                    if (!bDoCopy)
                    {
                        bkPath = TempPath.CreateTempFolder() + fileName;
                        if (TempPath.folderName == "")
                            bkPath = Path.GetTempPath() + fileName;

                        cmd = "BACKUP DATABASE " + SqlName(dbName) + " TO DISK = '" + SqlText(bkPath) + "' WITH FORMAT, NAME = 'Full Backup of "
                            + SqlText(bkName) + " Database'";


                        if (bkPass != "")
                            cmd = cmd + " , PASSWORD = '" + SqlText(bkPass) + "'";

                        bDoCopy = true;
                        frmBackup frmbackup1 = new frmBackup(1, cmd, constr, bkPath, bSilent, bDoCopy);
                        if (frmbackup1.ShowDialog() != DialogResult.Yes)
                        {
                            ParizMessage.ShowOkMessage("خطا در تهيه پشتيبان، لطفا مجددا تلاش نماييد!", ParizMessageIcon.Error, "خطا");
                            return false;
                        }
                    }
                    else
                    {
                        ParizMessage.ShowOkMessage("خطا در تهيه پشتيبان، لطفا مجددا تلاش نماييد!", ParizMessageIcon.Error, "خطا");
                        return false;
                    }
                }
           



                if (bDoCopy)
                {
                    // The copy runs on a worker thread while frmWait is shown modally.
                    // CopyToBackupPath hides frmWait when it finishes, which ends the wait.
                    Thread thr = new Thread(CopyToBackupPath);
                    object[] obj = new object[] { path_items, compress, bkPath, fileName};
                    frmWait waitFrm = new frmWait(thr, (object)obj);
                    waitFrm.ShowDialog();

                    if (bSilent && bDoCopy)
                        ParizMessage.ShowOkMessage("تهيه پشتيبان با موفقيت انجام شد!", ParizMessageIcon.Information, "تهیه پشتیبان");
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "sqlBackup.Backup1");
                ParizMessage.ShowOkMessage("خطا در تهيه پشتيبان، لطفا مجددا تلاش نماييد!", ParizMessageIcon.Error, "خطا");
                return false;
            }
            finally
            {
                // The temp folder is always removed, including after a successful copy, so the
                // .Bak kept in temp is not meant to last.
                TempPath.DeleteTempFolder();
            }
        }
        /// <summary>
        /// Takes path_items, compress, bkPath and fileName, in that order, as an object array.
        /// Failures on single targets are ignored so that the other targets are still written.
        /// </summary>
        static void CopyToBackupPath(object param)
        {
            object[] p = (object[])param;
            List<string> path_items = (List<string>)p[0];
            bool compress = (bool)p[1];
            string bkPath = (string)p[2];
            string fileName = (string)p[3];

            foreach (string item in path_items)
            {
                try
                {
                    if (compress)
                        ParizZip.CreateZipFile(bkPath, item, "");
                    else
                        File.Copy(bkPath, item + (item.EndsWith(@"\") ? "" : @"\") + fileName, true);
                }
                catch { }
            }
            // The wait form is looked up by name. This must stay the last step, or the modal wait
            // returns before all copies have finished.
            ThreadFunction.SetControlVisible(Application.OpenForms["frmWait"], Application.OpenForms["frmWait"], false);
        }
        #endregion

        #region 1-2
        /// <summary>
        /// تهيه پشتيبان و کپي آن در مسيرهايي که در فايل Backup موجود است
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="bkPass">رمز پشتيپان</param>
        /// <param name="path_list">ليست مسيرهاي پشتيبان گيري</param>
        /// <param name="silent">پيغام کپي عدم نمايش</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns> 
        public static bool Backup(string constr, string dbName, string bkName, string bkPass, List<string> path_list, bool silent)
        {
            return Backup(constr, dbName, bkName, bkPass, path_list, silent,false);
        }
        #endregion

        #region 2
        /// <summary>
        /// تهيه پشتيبان از بانک اطلاعاتي
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="bkPass">رمز پشتيپان</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool Backup(string constr, string dbName, string bkName, string bkPass)
        {
            return Backup(constr, dbName, bkName, bkPass, null);
        }
        #endregion

        #region 3
        /// <summary>
        /// تهيه پشتيبان از بانک اطلاعاتي
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool Backup(string constr, string dbName, string bkName)
        {
            return Backup(constr, dbName, bkName, "", null);
        }
        #endregion

        #region 4
        /// <summary>
        /// تهيه پشتيبان و کپي آن در مسيرهايي که در فايل Backup موجود است
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="bkPass">رمز پشتيپان</param>
        /// <param name="path_list">ليست مسيرهاي پشتيبان گيري</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns> 
        public static bool Backup(string constr, string dbName, string bkName, string bkPass, List<string> path_list)
        {
            return Backup(constr, dbName, bkName, bkPass, path_list, false);
        }
        #endregion
        #endregion

        #region Restore
        #region 1
        /// <summary>
        /// بازيابي پشتيبان
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="dbPath">تنظيم مسير محل ذخيره بانک اطلاعاتي</param>
        /// <param name="bkPass">رمز پشتيبان</param>
        /// <param name="qs">پرسش تاييد پيش از بازيابي</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool Restore(string constr, string dbName, string bkName, string dbPath, string bkPass, bool qs, bool msg)
        {
            try
            {

                SqlConnectionStringBuilder conStr = new SqlConnectionStringBuilder(constr);
                if (!IsThisMachine(conStr.DataSource))
                {
                    ParizMessage.ShowOkMessage("بازيابي پشتيبان تنها از طريق سيستم سرور امكان پذير مي باشد!", ParizMessageIcon.Warning, "عدم دسترسي");
                    return false;
                }

                if (qs && ParizMessage.ShowYesNoMessage("با بازيابي پشتيبان اطلاعات پشتيبان جايگزين اطلاعات فعلي مي شود! آيا ادامه مي دهيد؟", ParizMessageIcon.Question, "بازيابي پشتيبان")
                    != DialogResult.Yes)
                    return false;

                OpenFileDialog fd = new OpenFileDialog();
                // The leading "|" gives the filter an empty description. Only files named
                // BK_<bkName>_*.bak or .zip are offered.
                string filter = "|BK_" + bkName + "_*.bak;BK_" + bkName + "_*.zip";
                fd.Filter = filter;
                fd.FilterIndex = 1;
                fd.Title = "انتخاب فايل پشتيبان";
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    string filePath = fd.FileName;
                    FileInfo fileInfo = new FileInfo(filePath);
                    // The comparison is case sensitive, so a ".ZIP" file is not unzipped. The zip
                    // is assumed to hold a .bak with the same base name.
                    if (fileInfo.Extension == ".zip")
                    {
                        ParizZip.UnzipFile(filePath, TempPath.CreateTempFolder());
                        filePath = TempPath.folderName + fileInfo.Name;
                        filePath = filePath.Substring(0, filePath.Length - fileInfo.Extension.Length) + ".bak";
                    }

                    if (!Directory.Exists(dbPath))
                        Directory.CreateDirectory(dbPath);

                    string bkdbName = "";
                    string bkdbNameLog = "";
                    string bkOrgPath = "";
                    // Reads the backup's logical data and log file names and its original folder.
                    // These are needed for the MOVE clauses below.
                    GetBackupInf.GetPath(new SqlConnection(constr), filePath, bkPass, out bkdbName, out bkdbNameLog, out bkOrgPath);

                    // Before RESTORE, the cursor kills the sleeping sessions on the target
                    // database. Active sessions are left alone and can still block the restore.
                    string cmd = @"DECLARE @dbid int
                        SELECT @dbid = database_id FROM sys.databases WHERE NAME = '{2}'
                        DECLARE @pid smallint
                        DECLARE @str nvarchar(20)
                        DECLARE PCursor CURSOR FOR SELECT spid FROM sys.sysprocesses
                        WHERE dbid = @dbid AND status = 'sleeping'
                        OPEN PCursor
                        FETCH NEXT FROM PCURSOR INTO @pid
                        WHILE @@FETCH_STATUS = 0
                        BEGIN
                            SET @str = 'KILL '+CAST(@pid AS nvarchar(15))
                            exec(@str)
                            FETCH NEXT FROM PCursor INTO @pid
                        END
                        CLOSE PCursor
                        DEALLOCATE PCursor
                        RESTORE DATABASE {0} FROM DISK = '{1}' WITH REPLACE";

                    cmd = string.Format(cmd, SqlName(dbName), SqlText(filePath), SqlText(dbName));

                    // MOVE is added only when the original folder differs from dbPath. The files
                    // then become <dbName>_data.mdf and <dbName>_log.ldf.
                    if (bkOrgPath != dbPath)
                    {
                        cmd = cmd + " , MOVE '" + SqlText(bkdbName) + "' TO '" + SqlText(dbPath + @"\" + dbName) + "_data.mdf', " +
                            "MOVE '" + SqlText(bkdbNameLog) + "' TO '" + SqlText(dbPath + @"\" + dbName) + "_log.ldf'";
                    }
                    if (bkPass != "")
                        cmd = cmd + " , PASSWORD = '" + SqlText(bkPass) + "'";

                    frmBackup frmbackup = new frmBackup(2, cmd, constr, filePath, msg);
                    frmbackup.ShowDialog();
                    // If the first attempt fails, the file is copied into the temp folder and the
                    // restore is tried once more. This covers the case where the chosen file is
                    // not readable from the path first given.
                    if (frmbackup.DialogResult != DialogResult.Yes)
                    {
                        //کپي فايل از سرور
                        filePath = TempPath.CreateTempFolder() + fileInfo.Name;
                        // Copies from fd.FileName, the chosen file itself, not from any unzipped
                        // file.
                        File.Copy(fd.FileName, filePath, true);

                        GetBackupInf.GetPath(new SqlConnection(constr), filePath, bkPass, out bkdbName, out bkdbNameLog, out bkOrgPath);

                        cmd = @"DECLARE @dbid int
                        SELECT @dbid = database_id FROM sys.databases WHERE NAME = '{2}'
                        DECLARE @pid smallint
                        DECLARE @str nvarchar(20)
                        DECLARE PCursor CURSOR FOR SELECT spid FROM sys.sysprocesses
                        WHERE dbid = @dbid AND status = 'sleeping'
                        OPEN PCursor
                        FETCH NEXT FROM PCURSOR INTO @pid
                        WHILE @@FETCH_STATUS = 0
                        BEGIN
                            SET @str = 'KILL '+CAST(@pid AS nvarchar(15))
                            exec(@str)
                            FETCH NEXT FROM PCursor INTO @pid
                        END
                        CLOSE PCursor
                        DEALLOCATE PCursor
                        RESTORE DATABASE {0} FROM DISK = '{1}' WITH REPLACE";

                        cmd = string.Format(cmd, SqlName(dbName), SqlText(filePath), SqlText(dbName));

                        if (bkOrgPath != dbPath)
                        {
                            cmd = cmd + " , MOVE '" + SqlText(bkdbName) + "' TO '" + SqlText(dbPath + @"\" + dbName) + "_data.mdf', " +
                                "MOVE '" + SqlText(bkdbNameLog) + "' TO '" + SqlText(dbPath + @"\" + dbName) + "_log.ldf'";
                        }
                        if (bkPass != "")
                            cmd = cmd + " , PASSWORD = '" + SqlText(bkPass) + "'";

                        frmBackup frmbackup1 = new frmBackup(2, cmd, constr, filePath, msg);
                        frmbackup1.ShowDialog();
                        if (frmbackup1.DialogResult != DialogResult.Yes)
                        {
                            ParizMessage.ShowOkMessage("خطا در بازيابي پشتيبان، لطفا مجددا تلاش نماييد!", ParizMessageIcon.Error, "خطا");
                            return false;
                        }

                    }
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "sqlBackup.Restore1");
                ParizMessage.ShowOkMessage("خطا در بازيابي پشتيبان، لطفا مجددا تلاش نماييد!", ParizMessageIcon.Error, "خطا");
                return false;
            }
            finally
            {
                TempPath.DeleteTempFolder();
                // restoreResult is a static field set outside this method. When it is true the
                // process exits here, so callers never see the return value.
                if (restoreResult)
                    Environment.Exit(0);
            }
        }
        #endregion

        #region 2
        /// <summary>
        /// بازيابي پشتيبان
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="dbPath">تنظيم مسير محل ذخيره بانک اطلاعاتي</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool Restore(string constr, string dbName, string bkName, string dbPath)
        {
            return Restore(constr, dbName, bkName, dbPath, "", false, true);
        }
        #endregion

        #region 3
        /// <summary>
        /// بازيابي پشتيبان
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="dbPath">تنظيم مسير محل ذخيره بانک اطلاعاتي</param>
        /// <param name="bkPass">رمز پشتيبان</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool Restore(string constr, string dbName, string bkName, string dbPath, string bkPass)
        {
            return Restore(constr, dbName, bkName, dbPath, bkPass, false, true);
        }
        #endregion

        #region 4
        /// <summary>
        /// بازيابي پشتيبان
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="dbPath">تنظيم مسير محل ذخيره بانک اطلاعاتي</param>
        /// <param name="qs">پرسش تاييد پيش از بازيابي</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool Restore(string constr, string dbName, string bkName, string dbPath, bool qs)
        {
            return Restore(constr, dbName, bkName, dbPath, "", qs, true);
        }
        #endregion

        #region 5
        /// <summary>
        /// بازيابي پشتيبان بدون تنظيم مسير محل ذخيره سازي بانک اطلاعاتي
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="bkPass">رمز پشتيبان</param>
        /// <param name="qs">پرسش تاييد پيش از بازيابي</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool RestoreWithoutPath(string constr, string dbName, string bkName, string bkPass, bool qs, bool msg)
        {
            string basrNew = GetDataBasePath.GetPath(new SqlConnection(constr));
            return Restore(constr, dbName, bkName, basrNew, bkPass, qs, msg);
        }
        #endregion

        #region 6
        /// <summary>
        /// بازيابي پشتيبان بدون تنظيم مسير محل ذخيره سازي بانک اطلاعاتي
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool RestoreWithoutPath(string constr, string dbName, string bkName)
        {
            return RestoreWithoutPath(constr, dbName, bkName, "", false, true);
        }
        #endregion

        #region 7
        /// <summary>
        /// بازيابي پشتيبان بدون تنظيم مسير محل ذخيره سازي بانک اطلاعاتي
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="bkPass">رمز پشتيبان</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool RestoreWithoutPath(string constr, string dbName, string bkName, string bkPass)
        {
            return RestoreWithoutPath(constr, dbName, bkName, bkPass, false, true);
        }
        #endregion

        #region 8
        /// <summary>
        /// بازيابي پشتيبان بدون تنظيم مسير محل ذخيره سازي بانک اطلاعاتي
        /// </summary>
        /// <param name="constr">رشته اتصال به بانک اطلاعاتي</param>
        /// <param name="dbName">نام بانک اطلاعاتي</param>
        /// <param name="bkName">نام پشتيبان گيري</param>
        /// <param name="qs">پرسش تاييد پيش از بازيابي</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool RestoreWithoutPath(string constr, string dbName, string bkName, bool qs)
        {
            return RestoreWithoutPath(constr, dbName, bkName, "", qs, true);
        }
        #endregion
        #endregion

        #region other

        /// <summary>
        /// These are static fields, shared by every call and every thread.
        /// </summary>
        internal static BackupResult backupResult;
        internal static bool restoreResult;

        /// <summary>
        /// نوشتن مقدار متني درون رشته دستور
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so that the value stays inside one T-SQL string literal. Null
            // passes through unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// نوشتن نام بانک اطلاعاتي درون رشته دستور
        /// </summary>
        private static string SqlName(string name)
        {
            // Wraps the name in brackets and doubles "]". For example, a]b becomes [a]]b].
            return name == null ? name : "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// برگرداندن مسير هايي که فايل هاي پشتيبان در آن ها کپي خواهد شد
        /// </summary>
        /// <param name="path_list">ليست مسيرهاي پشتيبان گيري</param>
        /// <returns>خروجي موفقيت آميز يا خطا</returns>
        public static bool GetPathListForBackup(out List<string> path_list)
        {
            path_list = new List<string>();
            try
            {
                string fileName = Application.StartupPath + @"\Backup.prz";
                if (!File.Exists(fileName))
                {
                    return false;
                }

                StreamReader DataFile = new StreamReader(fileName);
                string[] sLines = DataFile.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                DataFile.Close();

                foreach (string sLine in sLines)
                {
                    // Empty parts are dropped, so "path=" or a value that holds "=" gives a count
                    // other than 2 and the line is skipped.
                    string[] sItems = (sLine).Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    if (sItems.Length == 2)//کليد و مقدار
                    {
                        string key = sItems[0].Trim().ToLower();
                        string value = sItems[1].Trim();

                        if (key == "path" && Directory.Exists(value))
                        {
                            if (!value.EndsWith(@"\"))
                                value += @"\";
                            path_list.Add(value);
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
