/*
 * Manages SQL Server backups of a WinForms application, with settings kept in the table
 * tbl_Backup_Settings. The constructor decides whether this machine hosts the database server, and
 * only then loads or creates the settings and, when an hour limit is set, starts a timer. The
 * timer checks every 58 minutes whether the last backup is older than that limit. The mode stored
 * through SetBackupResult decides what ProcessForExit does at exit. Every backup goes through
 * CreateBackup, which asks for a folder when no path is known and records the backup time on
 * success.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BralaTix
{
    public class BrireriaBackup
    {
        private Timer BackupTimer;
        private BackupModeForExit BackupResultForExit;
        private int MaxHourForBackup;
        private bool CreateBackup_RadioButton;
        private bool Compress;
        private string ConnectionString;
        private string DatabaseBackupName;
        private string DatabaseBackupPassword;
        private bool IsDatabaseServer;
        /// <summary>
        /// Defaults to one year before today, so when the stored row has no LastBackupTime the
        /// first check sees at least 8760 hours and backs up under any smaller limit.
        /// </summary>
        private DateTime LastBackupTime = DateTime.Today.AddYears(-1);
        private List<string> PathList = new List<string>();

        public BrireriaBackup(string connection_string, string database_backup_name, string database_backup_password)
        {
            ConnectionString = connection_string;

            DatabaseBackupName = database_backup_name;
            DatabaseBackupPassword = database_backup_password;

            // Passes everything after the first "=": for "Data Source=PC1" that is "PC1". With no
            // "=" at all, IndexOf gives -1, so the whole string is passed.
            IsDatabaseServer = sqlBackup.IsThisMachine(connection_string.Substring(connection_string.IndexOf("=") + 1));

            // The && skips loading on machines that are not the server, so they keep
            // MaxHourForBackup 0, an empty PathList and no timer.
            if (IsDatabaseServer && LoadSettingFromDatabase())
            {
                StartBackupTimer();
            }
        }
        /// درصورتی که پس از ایجاد نمونه برنامه، ارتباط با پایگاه داده تغییر کرد
        public void ChangeConnectionString(string connection_string)
        {
            // Only the string changes: IsDatabaseServer and the loaded settings are not recomputed
            // for the new connection.
            ConnectionString = connection_string;
        }
        /// <summary>
        /// بستن برنامه و تهیه پشتيبان
        /// </summary>
        public bool ShowExitForm(Form main_form, ref bool exit)
        {
            // The server machine gets the backup exit dialog, and other machines get a plain
            // yes/no question. Either refusal returns false with exit left unchanged.
            if (IsDatabaseServer)
            {
                BackupFormForExit backupform = new BackupFormForExit(this);
                if (backupform.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            else
            {
                if (ParizMessage.ShowYesNoMessage("از برنامه خارج مي شويد؟", ParizMessageIcon.Exit, "خروج") != DialogResult.Yes)
                {
                    return false;
                }
            }

            // Set before Close, so it is already true while the main form closes.
            exit = true;
            //بستن فرم اصلی
            main_form.Close();

            return true;
        }
        /// <summary>
        /// نمايش تنظيمات پشتيبان گيري خودکار
        /// </summary>
        public bool ShowSettingForm()
        {
            BackupSettingForm backupform = new BackupSettingForm(this);
            if (backupform.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            return true;
        }
        public void ProcessForExit()
        {
            // Any mode other than these two leaves the exit without a backup.
            switch (BackupResultForExit)
            {
                case BackupModeForExit.BackupWithExit:
                    {
                        //تهيه پشتیبان تیز
                        CreateBackup(true);
                        break;
                    }
                case BackupModeForExit.CheckForAutoBackup:
                    {
                        //در صورت تعیین شدن زمانی برای پشتیبان گیری خودکار
                        if (MaxHourForBackup > 0)
                        {
                            CheckForAutoBackup();
                        }
                        break;
                    }
            }
        }

        internal bool Get_CreateBackup_RadioButton()
        {
            return CreateBackup_RadioButton;
        }

        internal bool Get_IsDatabaseServer()
        {
            return IsDatabaseServer;
        }

        #region  ----------------------------------------- Settings ---------------------------------------
        //////////////////////////////////////////////////////////////
        /// <summary>
        /// بارگيري تنظيمات از بانک اطلاعاتی
        /// </summary>
        private bool LoadSettingFromDatabase()
        {
            try
            {
                string sql;
                object data;

                // LIKE without wildcards matches only the exact table name, so a count of 1 means
                // the table exists.
                sql = "SELECT COUNT(*) FROM sysobjects WHERE name LIKE 'tbl_Backup_Settings'";
                if (!Database.ExecuteScalar(ConnectionString, sql, out data))
                {
                    return ParizMessage.ShowErrorMessage(10001);
                }
                //چنانچه جدول تنظیمات پشتیبان گیری ایجاد نشده باشد
                if (Convert.ToInt32(data) != 1)
                {
                    sql = @"CREATE TABLE tbl_Backup_Settings(
	                        [LastBackupTime] [datetime] NULL,
	                        [MaxHourForBackup] [int] NULL,
	                        [CreateBackup_RadioButton] [bit] NULL,
                            [Compress] [bit] NULL,
	                        [PathList] [nvarchar](max) COLLATE Arabic_CI_AS NULL
                        ) ON [PRIMARY]";

                    if (!Database.NonQuery(ConnectionString, sql))
                    {
                        return ParizMessage.ShowErrorMessage(10002);
                    }
                }

                //خواندن تنظیمات پشتیبان گیری
                sql = "SELECT TOP 1 * FROM tbl_Backup_Settings";
                // The settings are read with a direct SqlClient reader, while the create and
                // insert statements go through Database.
                SqlConnection conn_backup = new SqlConnection(ConnectionString);
                SqlCommand command_backup = new SqlCommand(sql, conn_backup);
                conn_backup.Open();
                SqlDataReader tbl_backup_reader = command_backup.ExecuteReader();
                // Each column is copied only when it is not NULL, so a NULL keeps the field's
                // default, such as the year-old LastBackupTime.
                if (tbl_backup_reader.Read())
                {
                    if (tbl_backup_reader["Compress"] != Convert.DBNull)
                    {
                        Compress = Convert.ToBoolean(tbl_backup_reader["Compress"]);
                    }
                    if (tbl_backup_reader["LastBackupTime"] != Convert.DBNull)
                    {
                        LastBackupTime = Convert.ToDateTime(tbl_backup_reader["LastBackupTime"]);
                    }
                    if (tbl_backup_reader["MaxHourForBackup"] != Convert.DBNull)
                    {
                        MaxHourForBackup = Convert.ToInt32(tbl_backup_reader["MaxHourForBackup"]);
                    }
                    if (tbl_backup_reader["CreateBackup_RadioButton"] != Convert.DBNull)
                    {
                        CreateBackup_RadioButton = Convert.ToBoolean(tbl_backup_reader["CreateBackup_RadioButton"]);
                    }
                    if (tbl_backup_reader["PathList"] != Convert.DBNull)
                    {
                        // Paths are stored as one space-separated string, so a folder containing a
                        // space would be split into pieces. CreateBackup rejects such folders for
                        // this reason.
                        string[] all_path = tbl_backup_reader["PathList"].ToString().Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in all_path)
                        {
                            if (item.Trim() != "")
                            {
                                PathList.Add(item.Trim());
                            }
                        }
                    }
                }
                else
                {
                    // An empty table gets a default row: no auto backup, no exit radio choice,
                    // compression on. Compress is set to match.
                    sql = @"INSERT INTO tbl_Backup_Settings(MaxHourForBackup, 
                        CreateBackup_RadioButton,Compress)
                            VALUES(0,0,1)";

                    Compress = true;
                    if (!Database.NonQuery(ConnectionString, sql))
                    {
                        tbl_backup_reader.Close();
                        conn_backup.Close();
                        return ParizMessage.ShowErrorMessage(10003);
                    }
                }
                tbl_backup_reader.Close();
                conn_backup.Close();

                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends loading with the result of the error message call, so the
                // constructor starts the timer only when this returns true.
                return ParizMessage.ShowErrorMessage(ex, 10004);
            }
        }
        #endregion

        #region  ------------------------------------ AUTO-BACKUP -----------------------------------------
        //////////////////////////////////////////////////////////////
        /// <summary>
        /// راه اندازی تایمر تهيه پشتيبان
        /// </summary>
        private void StartBackupTimer()
        {
            // A limit of 0 or less leaves BackupTimer null and turns off the automatic backup.
            if (MaxHourForBackup > 0)
            {
                BackupTimer = new Timer();
                BackupTimer.Interval = 58 * 60 * 1000; ///58 دقیقه  
                // A Windows Forms timer raises Tick on the UI thread, so the dialogs that
                // CreateBackup may show run there.
                BackupTimer.Tick += new EventHandler(BackupTimer_Tick);
                BackupTimer.Start();

                // Checks once immediately instead of waiting 58 minutes for the first tick.
                CheckForAutoBackup();
            }
        }
        void BackupTimer_Tick(object sender, EventArgs e)
        {
            CheckForAutoBackup();
        }
        /// <summary>
        /// بررسی نیاز به تهیه پشتیبان گیری خودکار
        /// </summary>
        private void CheckForAutoBackup()
        {
            // Convert.ToInt64 rounds the hours to the nearest whole number. With a limit of 24, a
            // gap of 24.4 hours gives 24 and no backup, and 24.6 gives 25 and a backup. A later
            // tick catches anything missed.
            long hour_span = Convert.ToInt64(DateTime.Now.Subtract(LastBackupTime).TotalHours);
            if (hour_span > MaxHourForBackup)
            {
                CreateBackup(true);    
            }
        }
        //////////////////////////////////////////////////////////////
        #endregion

        #region  ------------------------------  CREATE BACKUP -------------------------------------------
        //////////////////////////////////////////////////////////////
        /// <summary>
        /// عملیات تهیه پشتیبان گیری
        /// </summary>
        public bool CreateBackup(bool silent)
        {
            // The connection is never opened: it only supplies conn.Database, the catalog named in
            // the connection string.
            SqlConnection conn = new SqlConnection(ConnectionString);

            // With no stored path, the user must pick a folder. Cancelling returns false without a
            // backup, and a folder containing a space is asked for again.
            if (PathList.Count == 0)
            {
                FolderBrowserDialog browse_folder = new FolderBrowserDialog();
                browse_folder.ShowNewFolderButton = true;
                browse_folder.Description = "انتخاب مسير براي تهيه پشتيبان";

                bool select_again = true;
                string filename = "";
                while (select_again)
                {
                    if (browse_folder.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    filename = browse_folder.SelectedPath;
                    if (filename.Contains(" "))
                    {
                        ParizMessage.ShowOkMessage("مسیر انتخاب شده معتبر نیست، مجددا مسیر پشتیبان را انتخاب نمایید!",ParizMessageIcon.Error, "خطا");
                    }
                    else
                    {
                        select_again = false;
                    }
                }
                SavePathToPathList(filename);
            }

            bool result = sqlBackup.Backup(ConnectionString, conn.Database, DatabaseBackupName, DatabaseBackupPassword, PathList, silent, Compress);

            if (result)
            {
                // The time is saved only after a successful backup, so a failed run is retried on
                // the next check.
                SaveBackupTime();
            }
            return result;
        }
        //////////////////////////////////////////////////////////////
        #endregion

        #region  --------------- SAVE-CHANGES ----------------
        //////////////////////////////////////////////////////////////
        private void SavePathToPathList(string path)
        {
            // Doubling single quotes keeps the path a valid N'' literal. The column is overwritten
            // with just this path.
            string sql = string.Format(@"UPDATE tbl_Backup_Settings SET PathList = N'{0}'", path.Replace("'", "''"));
            if (!Database.NonQuery(ConnectionString, sql))
            {
                ParizMessage.ShowErrorMessage(10006);
            }
            // The path is added in memory even when the database update fails, so this session
            // still backs up there.
            PathList.Add(path);
        }
        //////////////////
        /// <summary>
        /// ذخیره سازی زمان آخرین پشتیبان گیری
        /// </summary>
        private void SaveBackupTime()
        {
            // The stored time comes from the server clock and the in-memory time from the local
            // clock. The UPDATE has no WHERE and sets every row, while loading reads only the TOP
            // 1.
            string sql = "UPDATE tbl_Backup_Settings SET LastBackupTime = GETDATE()";
            if (!Database.NonQuery(ConnectionString, sql))
            {
                ParizMessage.ShowErrorMessage(10005);
            }

            LastBackupTime = DateTime.Now;
        }
        //////////////////////////////////////////////////////////////
        internal void Save_CreateBackup_RadioButton(bool create_backup)
        {
            // The bit column receives 1 or 0. The field changes even when the update fails.
            string sql = string.Format("UPDATE tbl_Backup_Settings SET CreateBackup_RadioButton = {0}", create_backup ? 1 : 0);
            if (!Database.NonQuery(ConnectionString, sql))
            {
                ParizMessage.ShowErrorMessage(10005);
            }
            CreateBackup_RadioButton = create_backup;
        }
        //////////////////////////////////////////////////////////////
        #endregion // SAVE CHANGES REGION


        internal void SetBackupResult(BackupModeForExit backup_mode)
        {
            BackupResultForExit = backup_mode;
        }
        internal string GetConnectionString()
        {
            return ConnectionString;
        }
        /// <summary>
        /// Replaces the in-memory list only, with the same space splitting used when loading.
        /// Nothing is written to the database here.
        /// </summary>
        internal void SavePathListToParent(string all_path)
        {
            PathList.Clear();
            string[] list = all_path.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in list)
            {
                if (item.Trim() != "")
                {
                    PathList.Add(item.Trim());
                }
            }
        }
        internal void SaveMaxHourToParent(int hour)
        {
            // Changes only the field: a running or missing BackupTimer is not started or stopped.
            // Later checks and ProcessForExit use the new value.
            MaxHourForBackup = hour;
        }


        internal void SaveCompressSettingToParent(bool compress)
        {
            // Used by the next CreateBackup call and not saved to the database here.
            Compress = compress;
        }
    }
}
