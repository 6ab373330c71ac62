/*
 * Shows a small progress dialog that runs one SQL Server backup or restore command and reports the
 * outcome through sqlBackup's static result fields. The constructor stores the command, connection
 * string and options, and workType selects the mode. The Load handler then calls
 * Start_Backup_Restore, which dispatches to BackupRunner or RestoreRunner. Each runner opens its
 * own connection and runs the command with no timeout. On success it sets DialogResult to Yes and
 * closes the form, while failures close the form and record FAIL. Cancel suspends the thread held
 * in th, asks for confirmation and aborts it; in backup mode it also deletes the file at path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Threading;
using System.Data.SqlClient;
namespace BralaTix
{
    internal partial class frmBackup : Form
    {
        /// <summary>
        /// SQL text run as-is by either runner; it is not built or checked here.
        /// </summary>
        private string backupCommand;
        private string constr;
        /// <summary>
        /// Target file of a backup, which is deleted when a backup is cancelled.
        /// </summary>
        private string path;

        private bool ErrorMsg = true;

        /// <summary>
        /// When false, the runners skip the success message and also leave the SUCCESSFUL result
        /// unset.
        /// </summary>
        private bool msg;
        /// <summary>
        /// 1 means backup and 2 means restore. Any other value makes both the constructor switch
        /// and Start_Backup_Restore do nothing.
        /// </summary>
        private int workType;

        /// <summary>
        /// The worker thread that Cancel suspends, resumes and aborts.
        /// </summary>
        private Thread th;
        /// <summary>
        /// In backup mode, true suppresses the success message and the SUCCESSFUL assignment even
        /// when msg is true.
        /// </summary>
        private bool multiPathOrCompress;

        #region "Constructors"
        public frmBackup(int workType, string backupCommand, string constr, string path, bool msg)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.constr = constr;
            this.backupCommand = backupCommand;
            this.workType = workType;
            this.path = path;
            this.msg = msg;

            // Cancel starts disabled in both modes, and the Load handler disables it again.
            switch (workType)
            {
                case 1:
                    this.Text = "تهيه پشتيبان";



                    ThreadFunction.SetControlEnabled(this, btnCancel, false);
                    break;

                case 2:
                    this.Text = "بازيابي پشتيبان";

                    ThreadFunction.SetControlEnabled(this, btnCancel, false);
                    break;
            }

        }
        /// <summary>
        /// Chains to the five-argument constructor, then stores the extra flag.
        /// </summary>
        public frmBackup(int workType, string backupCommand, string constr, string path, bool msg, bool multiPathOrCompress)
            : this( workType,  backupCommand,  constr,  path,  msg)
        {
            this.multiPathOrCompress = multiPathOrCompress;
        }
        #endregion

        #region "Run Methods"
        internal void Start_Backup_Restore()
        {
            switch (workType)
            {
                //***** Backup
                case 1:
                    this.BackupRunner();
                    break;

            //***** Restore
                case 2:
                    this.RestoreRunner();
                    break;
            }
        }
        #endregion



        #region "Events"
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Suspend pauses the worker while the confirmation box is open. Every branch below
                // resumes it.
                th.Suspend();

                if (ParizMessage.ShowYesNoMessage("آيا شما مي خواهيد " + this.Text + " را متوقف نماييد؟", ParizMessageIcon.Warning, "خروج از " + this.Text) == DialogResult.Yes)
                {
                    this.ErrorMsg = false;
                    // Resume must come before Abort, because aborting a suspended thread raises
                    // ThreadStateException in the caller.
                    th.Resume();
                    th.Abort();

                    if (this.workType == 1)
                    {
                        try
                        {
                            // Removes the partly written backup file. Any delete error is ignored
                            // so the form still closes.
                            File.Delete(this.path);
                        }
                        catch
                        {
                        }
                    }

                    ThreadFunction.CloseForm(this);
                }
                else
                {
                    th.Resume();
                }
            }
            catch (Exception ex)
            {
                // Any failure while cancelling is logged and reported, and the form stays open.
                Error.SaveToFile(ex, "sqlBackup.BackupForm1"); 
                ParizMessage.ShowOkMessage("خطا در " + this.Text +"، لطفا مجددا تلاش نماييد!", ParizMessageIcon.Error, "خطا");
            }

        }
        #endregion

        #region "Backup - Restore Methods"
        /// <summary>
        /// تهيه پشتيبان از بانک اطلاعاتي موجود
        /// </summary>
        private void BackupRunner()
        {
            SqlConnectionStringBuilder stb = new SqlConnectionStringBuilder(constr);
            // ConnectTimeout set to int.MaxValue and CommandTimeout set to 0 (no limit) let a long
            // backup run until the server finishes.
            stb.ConnectTimeout = int.MaxValue;
            SqlConnection conn = new SqlConnection(stb.ConnectionString);

            try
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    ThreadFunction.CloseForm(this);
                    // An open failure closes the form and records FAIL without logging the
                    // exception.
                    sqlBackup.backupResult = BackupResult.FAIL; 
                    return;
                }
                SqlCommand cmd = new SqlCommand(backupCommand, conn);
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();

                try
                {
                    conn.Close();
                }
                catch
                {
                }

                // DialogResult is set to Yes before closing so a ShowDialog caller reads Yes. The
                // failure paths close without setting it.
                ThreadFunction.SetFormDialogResult(this, DialogResult.Yes);

                try
                {
                    ThreadFunction.CloseForm(this);
                }
                catch
                {
                }

                // Example: with msg true and multiPathOrCompress false, the message is shown and
                // SUCCESSFUL is recorded. Any other combination leaves backupResult as it was.
                if (msg && !multiPathOrCompress)
                {
                    ParizMessage.ShowOkMessage("تهيه پشتيبان با موفقيت انجام شد!", ParizMessageIcon.Information, this.Text);
                    sqlBackup.backupResult = BackupResult.SUCCESSFUL; 
                }

            }
            catch (Exception ex)
            {
                try
                {
                    conn.Close();
                }
                catch
                {
                }

                ThreadFunction.CloseForm(this);
                Error.SaveToFile(ex, "sqlBackup.Backup2");
                sqlBackup.backupResult = BackupResult.FAIL; 
            }

        }
        /// <summary>
        /// بازآوري پشتيبان از بانک اطلاعاتي موجود
        /// </summary>
        private void RestoreRunner()
        {
            SqlConnectionStringBuilder stb = new SqlConnectionStringBuilder(constr);
            stb.ConnectTimeout = int.MaxValue;
            // Connects to master rather than the target catalog, since SQL Server cannot restore a
            // database that this connection is using.
            stb.InitialCatalog = "Master";
            SqlConnection conn = new SqlConnection(stb.ConnectionString);

            try
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    ThreadFunction.CloseForm(this);
                    sqlBackup.backupResult = BackupResult.FAIL; 
                    return;
                }
                SqlCommand cmd = new SqlCommand(backupCommand, conn);
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();

                try
                {
                    conn.Close();
                }
                catch
                {
                }

                ThreadFunction.SetFormDialogResult(this, DialogResult.Yes);

                try
                {
                    ThreadFunction.CloseForm(this);
                }
                catch
                {
                }

                // restoreResult is set only together with the message, so with msg false neither
                // result is written on success.
                if (msg)
                {
                    ParizMessage.ShowOkMessage("بازيابي پشتيبان با موفقيت انجام شد، برنامه را مجددا اجرا نمایید!", ParizMessageIcon.Information, this.Text);
                    sqlBackup.backupResult = BackupResult.SUCCESSFUL; 
                    sqlBackup.restoreResult = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    conn.Close();
                }
                catch
                {
                }

                ThreadFunction.CloseForm(this);
                Error.SaveToFile(ex, "sqlBackup.Restore2");
                sqlBackup.backupResult = BackupResult.FAIL; 
            }
        }
        #endregion

        private void frmBackup_Load(object sender, EventArgs e)
        {
            TopMost = false;
            this.TopMost = true;

            btnCancel.Enabled = false;
            // The runner is called directly inside Load, on the thread that raised it. The
            // ThreadFunction calls in the runners therefore take their direct branch, and Load
            // returns only after the SQL command ends.
            Start_Backup_Restore();
        }

        private void frmBackup_KeyDown(object sender, KeyEventArgs e)
        {
        }

    }
}
