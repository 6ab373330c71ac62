/*
 * Shows a startup dialog that reads a machine name and an instance name from Server.prz beside the
 * executable and tests a SQL Server connection on a background thread. When the server is this
 * machine, it can also create the SQL login or restore the database from a backup. MakeThread
 * resets the UI and starts RunThread. When both steps pass, RunThread sets DialogResult.Yes and
 * closes the form; when either fails, it shows the error and clears Start_Thread. A one-second
 * timer then counts Thread_Time down and calls MakeThread again, so attempts repeat until one
 * succeeds or the user exits. Callers read the result through GetSqlConnectionString.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BralaTix
{
    internal class ConfigStartForm : Form
    {
        #region Start Variable Define

        /// <summary>
        /// GetFromFile fills these from the first and second lines of Server.prz. They stay "" when
        /// the file has fewer lines, and CheckConnection joins them as pcName\serverName.
        /// </summary>
        private string pcName = "";
        private string serverName = "";
        /// <summary>
        /// Stays "" until CheckConnection opens a connection, either directly or after recovery;
        /// GetSqlConnectionString returns it.
        /// </summary>
        private string sqlConnectionString = "";

        private string path;
        private string dbName;
        private string dbPath;
        private string bkName;
        private string bkPass;

        private const string sqlLoginName = "brireria";
        private const string sqlLoginPassword = "<SQL_LOGIN_PASSWORD>";

        private System.Threading.Thread SQlThread;

        /// <summary>
        /// ConnectTimeout in seconds for every connection string built in CheckConnection; the
        /// constructor replaces it with connectionTimeout.
        /// </summary>
        private int _CONNECTION_TIMEOUT = 10;
        /// <summary>
        /// Starting value of Thread_Time: with 20 and a 1000 ms timer, a failed attempt is retried
        /// about 20 seconds later.
        /// </summary>
        private int _TRY_TIMEOUT = 20;

        /// <summary>
        /// Seconds left before the next automatic retry, shown in btnEnter's text while counting
        /// down.
        /// </summary>
        private int Thread_Time;
        /// <summary>
        /// True while an attempt runs or the settings dialog is open, which stops the countdown.
        /// RunThread sets it false after a failure so myTimer_Tick starts counting.
        /// </summary>
        private bool Start_Thread = true;

        private System.ComponentModel.IContainer components;
        private ProgressBar progressBar1;
        private Label label1;
        private Panel panel1;
        private Button btnEnter;
        private Button btnExit;
        private Button btnSetting;
        private Label label2;

        #endregion

        #region Config From Constructor
        /// <summary>
        /// Copies the database and backup parameters that CheckConnection and the restore calls
        /// use. It then starts the timer and the first attempt, so the check begins during
        /// construction, before the form is shown.
        /// </summary>
        public ConfigStartForm(string dbName, string dbPath, string bkName,
            string bkPass, int connectionTimeout)
        {

            InitializeComponent();

            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            path = Application.StartupPath + "\\Server.prz";

            this.dbName = dbName;
            this.dbPath = dbPath;
            this.bkName = bkName;
            this.bkPass = bkPass;

            _CONNECTION_TIMEOUT = connectionTimeout;

            // Fires every second while the form is shown (stopped when it closes, started again
            // when it is shown) and drives the retry countdown in myTimer_Tick.
            Timer myTimer = new Timer();
            myTimer.Tick += new EventHandler(myTimer_Tick);
            myTimer.Interval = 1000;
            myTimer.Start();
            this.FormClosed += delegate { myTimer.Stop(); };
            this.Shown += delegate { myTimer.Start(); };
            MakeThread();
        }

        #endregion

        #region Member Function

        /// <summary>
        /// Returns "" if no attempt has succeeded, so callers should check for the Yes dialog
        /// result first.
        /// </summary>
        public string GetSqlConnectionString()
        {
            return sqlConnectionString;
        }

        #endregion

        #region Private Function

        #region Thread Function

        /// <summary>
        /// Called on the UI thread from the constructor, the timer and the Enter and Settings
        /// buttons. Setting Start_Thread first halts the countdown. Disabling Enter and Settings
        /// keeps the user from starting a second attempt while this one runs. The worker is an STA
        /// thread at highest priority that runs RunThread.
        /// </summary>
        private void MakeThread()
        {
            Start_Thread = true;
            Thread_Time = _TRY_TIMEOUT;
            btnEnter.Text = "ورود";
            ThreadFunction.SetFormTopMost(this, false);
            ThreadFunction.SetControlText(this, label1, "لطفا منتظر بمانيد . . .");
            ThreadFunction.SetControlVisible(this, label2, false);
            ThreadFunction.SetControlVisible(this, progressBar1, true);
            ThreadFunction.SetControlEnabled(this, btnEnter, false);
            ThreadFunction.SetControlEnabled(this, btnSetting, false);
            ThreadFunction.SetProgressBarStyle(this, progressBar1, ProgressBarStyle.Marquee);
            SQlThread = new System.Threading.Thread(new System.Threading.ThreadStart(RunThread));
            SQlThread.Priority = System.Threading.ThreadPriority.Highest;
            SQlThread.SetApartmentState(System.Threading.ApartmentState.STA);
            SQlThread.Start();
          
        }
        /// <summary>
        /// Runs on the worker thread, so UI changes go through ThreadFunction with this form.
        /// GetFromFile must run first because CheckConnection builds the data source from the names
        /// it reads; the short-circuit skips CheckConnection when the file can't be read.
        /// </summary>
        private void RunThread()
        {
            if (!GetFromFile() || !CheckConnection())
            {
                ShowError("امكان برقراري ارتباط وجود ندارد!");
                // Clearing Start_Thread and resetting Thread_Time arms the countdown in
                // myTimer_Tick for the next retry. AppCancel then aborts SQlThread, which is the
                // thread running this code.
                Start_Thread = false;
                Thread_Time = _TRY_TIMEOUT;
                AppCancel();
            }
            // DialogResult.Yes tells a modal caller that the check passed and sqlConnectionString
            // is set.
            ThreadFunction.SetFormDialogResult(this, DialogResult.Yes);
            ThreadFunction.CloseForm(this);
        }
        /// <summary>
        /// Runs every second on the UI thread and does nothing while Start_Thread is true.
        /// Otherwise it decrements and shows the count: from 20 the button reads 19, 18 … 1. On the
        /// next tick, with Thread_Time at 1, MakeThread starts a new attempt about 20 ticks after
        /// the failure.
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            if (!Start_Thread)
            {
                if (Thread_Time <= 1)
                {
                    MakeThread();
                }
                else
                {
                    Thread_Time--;
                    btnEnter.Text = "(ورود (" + Thread_Time.ToString();
                }
            }
        }
        /// <summary>
        /// Aborts the worker; called on exit, on form close and by RunThread after a failure.
        /// </summary>
        private void AppCancel()
        {
            SQlThread.Abort();  
        }

        /// <summary>
        /// btnExit is wired here and also carries DialogResult.Cancel, so a modal caller sees
        /// Cancel rather than Yes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            AppCancel();
            Close();
        }
        private void btnEnter_Click(object sender, EventArgs e)
        {
            MakeThread();  
        }
        /// <summary>
        /// Closing the form by any route, Escape included, aborts the worker as well as stopping
        /// the timer.
        /// </summary>
        private void frmStart_FormClosed(object sender, FormClosedEventArgs e)
        {
            AppCancel();
        }
        /// <summary>
        /// Switches the dialog from the waiting state to the error state: the message goes in
        /// label1 and label2 replaces the progress bar. Enter and Settings are re-enabled so the
        /// user can retry or edit settings at once.
        /// </summary>
        private void ShowError(string ErrorText)
        {
            ThreadFunction.SetControlText(this, label1, ErrorText);
            ThreadFunction.SetControlEnabled(this, btnEnter, true);
            ThreadFunction.SetControlEnabled(this, btnSetting, true);
            ThreadFunction.SetControlVisible(this, progressBar1, false);
            ThreadFunction.SetControlVisible(this, label2, true);
            ThreadFunction.SetProgressBarStyle(this, progressBar1, ProgressBarStyle.Continuous);
        }

        #endregion

        #region Methode

        /// <summary>
        /// Reads at most two lines of Server.prz: the first into pcName and the second into
        /// serverName; a missing line keeps the previous value. Returns false if opening or reading
        /// throws, for example when the file does not exist. In that case rdr is still null, and
        /// the inner catch swallows the NullReferenceException from Close.
        /// </summary>
        private bool GetFromFile()
        {
            StreamReader rdr = null;
            bool isSuccess = true;
            try
            {
                rdr = new StreamReader(path);
                if (!rdr.EndOfStream)
                {
                    pcName = rdr.ReadLine();
                }
                if (!rdr.EndOfStream)
                {
                    serverName = rdr.ReadLine();
                }
            }
            catch
            {
                isSuccess = false;
            }
            finally
            {
                try { rdr.Close(); }
                catch { }
            }
            return isSuccess;
        }

        /// <summary>
        /// Returns true only when a connection to dbName opens, and stores its string in
        /// sqlConnectionString. For pcName "PC1" and serverName "SQLEXPRESS", the data source is
        /// "PC1\SQLEXPRESS" with Windows authentication, since the name matches "sqlexpress"
        /// ignoring case. Any other instance name, or an empty one giving just "PC1", uses the
        /// fixed SQL login.
        /// </summary>
        private bool CheckConnection()
        {
            bool isSuccess = true;

            System.Data.SqlClient.SqlConnectionStringBuilder sqlBuilder =
                    new System.Data.SqlClient.SqlConnectionStringBuilder();

            if (serverName != "")
            {
                sqlBuilder.DataSource = pcName + "\\" + serverName;
            }
            else
            {
                sqlBuilder.DataSource = pcName;
            }


            // The network check on the data source runs before any connection attempt; if it
            // fails, the method returns false without contacting SQL Server.
            if (!BrireriaPing.CheckNetwork(sqlBuilder.DataSource, false))
            {
                return false;
            }



            if (serverName.ToLower() != "sqlexpress")
            {
                sqlBuilder.IntegratedSecurity = false;
                sqlBuilder.UserID = sqlLoginName;
                sqlBuilder.Password = sqlLoginPassword;
            }
            else
            {
                sqlBuilder.IntegratedSecurity = true;
                sqlBuilder.UserID = "";
                sqlBuilder.Password = "";
            }
            sqlBuilder.ConnectTimeout = _CONNECTION_TIMEOUT;

            sqlBuilder.InitialCatalog = dbName;

            System.Data.SqlClient.SqlConnection cn =
              new System.Data.SqlClient.SqlConnection(sqlBuilder.ConnectionString);

            try
            {
                cn.Open();
                sqlConnectionString = sqlBuilder.ConnectionString;
            }
            catch
            {
                isSuccess = false;
            }
            finally
            {
                try { cn.Close(); }
                catch { }
            }


            // On the local server, recovery connects to master, first with the same credentials.
            // If that fails, it retries with Windows authentication and queues a script that
            // creates the SQL login with the sysadmin role when absent. If both fail, the method
            // returns false.
            if (!isSuccess)
            {
                // Recovery is tried only when the server name refers to this machine: its machine
                // name, ".", "(local)", "localhost" or "127.0.0.1".
                if (sqlBackup.IsThisMachine(sqlBuilder.DataSource))
                {
                   
                        sqlBuilder.InitialCatalog = "Master";
                        string chkDB = "SELECT COUNT(*) " +
                            "FROM sys.databases " +
                            "WHERE NAME = @dbName ";

                        System.Data.SqlClient.SqlConnection sqlCN =
                            new System.Data.SqlClient.SqlConnection(sqlBuilder.ConnectionString);

                        string sqlCreateLogin="";

                        
                        try
                        {
                            sqlCN.Open();
                        }
                        catch
                        {
                            sqlBuilder.IntegratedSecurity = true;
                            sqlBuilder.UserID = "";
                            sqlBuilder.Password = "";
                            sqlCreateLogin = "IF NOT EXISTS(SELECT * FROM sys.syslogins WHERE loginname='brireria') " +
                                "CREATE LOGIN brireria WITH PASSWORD='<SQL_LOGIN_PASSWORD>', DEFAULT_DATABASE=[master], " +
                                "   CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF " +
                            "EXEC master..sp_addsrvrolemember @loginame = 'brireria', @rolename = 'sysadmin'";
                            sqlCN.ConnectionString = sqlBuilder.ConnectionString;
                            try
                            {
                                sqlCN.Open();
                            }
                            catch
                            {
                                return false;
                            }
                        }

                        try
                        {
                            // The login script runs only after the Windows-authentication
                            // fallback, and only for an instance other than sqlexpress, whose
                            // connections need that login.
                            if (serverName.ToLower() != "sqlexpress" && sqlCreateLogin != "")
                            {
                                new System.Data.SqlClient.SqlCommand(sqlCreateLogin, sqlCN).ExecuteNonQuery();
                            }

                            System.Data.SqlClient.SqlCommand chkCmd =
                                new System.Data.SqlClient.SqlCommand(chkDB, sqlCN);
                            chkCmd.Parameters.AddWithValue("@dbName", dbName ?? "");
                            // sys.databases names are unique, so the count is 0 or 1.
                            int dbExists = (int)chkCmd.ExecuteScalar();
                            try
                            {
                                sqlCN.Close();
                            }
                            catch { }

                            //dbexists=1  exists-true
                            //dbexists=0  exists-fail

                            if (dbExists == 1)
                            {
                                // The database already exists, so the only step is reconnecting to
                                // it with the normal credentials rather than the fallback ones
                                // held in sqlBuilder; success sets isSuccess.
                                System.Data.SqlClient.SqlConnectionStringBuilder sqlBuild2
                                    = new System.Data.SqlClient.SqlConnectionStringBuilder();

                                sqlBuild2.DataSource = sqlBuilder.DataSource;
                                sqlBuild2.ConnectTimeout = _CONNECTION_TIMEOUT;

                                if (serverName.ToLower() != "sqlexpress")
                                {
                                    sqlBuild2.UserID = sqlLoginName;
                                    sqlBuild2.Password = sqlLoginPassword;
                                    sqlBuild2.IntegratedSecurity = false;
                                }
                                else
                                {
                                    sqlBuild2.IntegratedSecurity = true;
                                    sqlBuild2.UserID = "";
                                    sqlBuild2.Password = "";
                                }

                                sqlBuild2.InitialCatalog = dbName;

                                System.Data.SqlClient.SqlConnection Checked_cn =
                                  new System.Data.SqlClient.SqlConnection(sqlBuild2.ConnectionString);

                                try
                                {
                                    Checked_cn.Open();
                                    isSuccess = true;
                                    try { Checked_cn.Close(); }
                                    catch { }
                                }
                                catch
                                {
                                    isSuccess = false;
                                }
                            }
                            // The database is missing, so it is restored from bkName with bkPass:
                            // into dbPath when one is given, or through RestoreWithoutPath when
                            // dbPath is "". A failed restore makes the form topmost; a successful
                            // one waits five seconds before continuing.
                            if (dbExists == 0)
                            {
                                if (dbPath == "")
                                {
                                    isSuccess = sqlBackup.RestoreWithoutPath(sqlBuilder.ConnectionString,
                                        dbName, bkName, bkPass, false, false);
                                }
                                else
                                {
                                    isSuccess = sqlBackup.Restore(sqlBuilder.ConnectionString, dbName, bkName,
                                       dbPath, bkPass, false, false);
                                }
                                if (!isSuccess)
                                {                                    
                                    ThreadFunction.SetFormTopMost(this, true);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(5000);
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the login script, the count or the restore is
                            // logged and counts as failure, with sqlCN closed.
                            Error.SaveToFile(ex, "Confis.CheckConnection1");
                            isSuccess = false;
                            try { sqlCN.Close(); }
                            catch { }
                        }

                        // sqlBuilder may still hold Windows authentication and the master catalog
                        // from recovery, so the credentials and catalog are reset to those of the
                        // first attempt before saving. For a server other than sqlexpress, the
                        // saved string therefore uses the SQL login.
                        if (isSuccess)
                        {
                            if (serverName.ToLower() != "sqlexpress")
                            {
                                sqlBuilder.IntegratedSecurity = false;
                                sqlBuilder.UserID = sqlLoginName;
                                sqlBuilder.Password = sqlLoginPassword;
                            }
                            else
                            {
                                sqlBuilder.IntegratedSecurity = true;
                                sqlBuilder.UserID = "";
                                sqlBuilder.Password = "";
                            }
                            
                            sqlBuilder.InitialCatalog = dbName;

                            sqlConnectionString = sqlBuilder.ConnectionString;
                        }
                    }
                }
            
            return isSuccess;
        }

        #endregion

        #endregion

        #region Buttons, TextBoxs, Label Function

        /// <summary>
        /// Setting Start_Thread keeps myTimer_Tick from starting an attempt while the modal
        /// ConfigSettingForm is open. After it closes, MakeThread starts a fresh attempt, which
        /// rereads Server.prz through GetFromFile.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            btnEnter.Text = "ورود";
            Start_Thread = true;
            ThreadFunction.SetFormTopMost(this, false);
            new ConfigSettingForm().ShowDialog();
            MakeThread();  
           
        }

        #endregion

        /// <summary>
        /// Leaves the form topmost when it loads; MakeThread and btnSetting_Click clear topmost
        /// again through ThreadFunction.
        /// </summary>
        private void ConfigStartForm_Load(object sender, EventArgs e)
        {
            TopMost = false;
            TopMost = true;
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches this handler even when a
        /// button has focus. Closing stops the timer and aborts the worker through the FormClosed
        /// handlers.
        /// </summary>
        private void ConfigStartForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }  

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. label2 overlaps the progress bar and takes its place when ShowError
        /// hides the bar, and AcceptButton makes the Enter key press btnEnter.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.btnExit = new Button();
            this.btnEnter = new Button();
            this.btnSetting = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(15, 42);
            this.progressBar1.MarqueeAnimationSpeed = 50;
            this.progressBar1.Maximum = 50;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeftLayout = true;
            this.progressBar1.Size = new Size(284, 15);
            this.progressBar1.Step = 0;
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(51, 14);
            this.label1.Name = "label1";
            this.label1.RightToLeft = RightToLeft.Yes;
            this.label1.Size = new Size(251, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "لطفا منتظر بمانيد . . .";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(315, 90);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(15, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(284, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "------------------------------------------------------------------------------------";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnExit.Image = Properties.Resources.cancel;
            this.btnExit.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExit.Location = new Point(59, 108);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(64, 27);
            this.btnExit.TabIndex = 2;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnEnter.Image = Properties.Resources.ok;
            this.btnEnter.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEnter.Location = new Point(127, 108);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(75, 27);
            this.btnEnter.TabIndex = 0;
            this.btnEnter.Text = "ورود";
            this.btnEnter.TextAlign = ContentAlignment.MiddleRight;
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnSetting.Image = Properties.Resources.setting;
            this.btnSetting.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnSetting.Location = new Point(206, 108);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new Size(74, 27);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "تنظيمات";
            this.btnSetting.TextAlign = ContentAlignment.MiddleRight;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
            // 
            // ConfigStartForm
            // 
            this.AcceptButton = this.btnEnter;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(338, 141);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "ConfigStartForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "اتصال به پايگاه داده";
            this.FormClosed += new FormClosedEventHandler(this.frmStart_FormClosed);
            this.Load += new EventHandler(this.ConfigStartForm_Load);
            this.KeyDown += new KeyEventHandler(this.ConfigStartForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
