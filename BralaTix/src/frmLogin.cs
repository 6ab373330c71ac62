/*
 * A modal login dialog that checks a user name and password in one of two modes, chosen by which
 * constructor is used. In SQL-user mode it builds a SQL Server connection string and tries to open
 * it. In query mode it runs a formatted query against a given connection string and keeps the
 * first returned row. On success it sets DialogResult to Yes and closes, and only then should the
 * caller read GetDataRow or GetConnectionString. On load it may fill in credentials from
 * AutoLogin.prz next to the executable and press login at once.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.SqlClient;

namespace BralaTix
{
    #region Form Login
    class frmLogin : Form
    {
        #region Private Properties

        private string constr;
        private string cmdtxt;
        private bool encode;
        /// <summary>
        /// Holds the first row of the query result. It stays null until a query-mode login
        /// succeeds.
        /// </summary>
        private DataRow dr;
        private string datasource;
        private string database;
        /// <summary>
        /// This is set only by the two-argument constructor and picks the SQL-user branch in
        /// btnLogin_Click.
        /// </summary>
        private bool with_sql_user;
        /// <summary>
        /// This is assigned before the connection test, so after a failed attempt it still holds
        /// the string that was tried. Read it only after DialogResult.Yes.
        /// </summary>
        private string output_constr;

        #endregion
        /// <summary>
        /// Query mode: cmdtxt must be a format string with {0} for the user name and {1} for the
        /// password.
        /// </summary>
        public frmLogin(string constr, string cmdtxt, bool encode)
        {
            InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.constr = constr;
            this.cmdtxt = cmdtxt;
            this.encode = encode;
            this.BackColor = FormColor.GetColor();
            this.btn_setting.Visible = false;
            this.AcceptButton = this.btnLogin;
        }
        /// <summary>
        /// SQL-user mode leaves constr, cmdtxt and encode unset and shows the settings button.
        /// </summary>
        public frmLogin(string datasource, string database)
        {
            InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.datasource = datasource;
            this.database = database;
            this.with_sql_user = true;
            this.btn_setting.Visible = true;
            this.BackColor = FormColor.GetColor();
            this.AcceptButton = this.btnLogin;
        }
        #region Public Methods

        public DataRow GetDataRow()
        {
            return dr;

        }
        public string GetConnectionString()
        {
            return output_constr ;

        }

        #endregion

        #region Events

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // If the user name or password is blank or only whitespace, the click does nothing and
            // shows no message.
            if (txtusername.Text.Trim() == "" || txtpassword.Text.Trim() == "")
            {
                return;
            }
            if (with_sql_user == true)
            {
                #region With SQL User

                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                sb.DataSource = datasource;
                sb.InitialCatalog = database;
                sb.IntegratedSecurity = false;
                sb.UserID = txtusername.Text.Trim();
                sb.Password = txtpassword.Text.Trim();

                try
                {
                    output_constr = sb.ConnectionString;
                    // Opening the connection is the credential check. Any failure falls into the
                    // catch below.
                    SqlConnection cnn = new SqlConnection(output_constr);
                    cnn.Open();
                    try
                    { cnn.Close(); }
                    catch { }
                    // Login.ShowFrom treats only DialogResult.Yes as a successful login.
                    DialogResult = DialogResult.Yes;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // Known exception texts are matched by substring and shown as friendly
                    // messages. Anything else is written to the error file and shown raw.
                    if (ex.Message.Contains("The server was not found"))
                        ParizMessage.ShowOkMessage("خطا در برقراري ارتباط، لطفا مجددا تلاش نماييد!", ParizMessageIcon.Error,"خطا");
                    else if (ex.Message.Contains("Login failed for user"))
                        ParizMessage.ShowOkMessage("نام كاربري يا رمز عبور اشتباه است!", ParizMessageIcon.Warning,"خطا");
                    else
                    {
                        Error.SaveToFile(ex, "err_login");
                        ParizMessage.ShowOkMessage(ex.Message, ParizMessageIcon.Warning,"خطای سیستمی");
                    }
                        
                }

                #endregion
            }
            else
            {
                #region Without SQL User

                DataTable dt = new DataTable();
                string strpasswd = txtpassword.Text.Trim();
                // Encoding happens before quoting, so the stored password must be in Encode's
                // output form.
                if (encode == true)
                    strpasswd = Encode(strpasswd);
                // Single quotes are doubled in both values so that they fit inside quoted literals
                // in cmdtxt.
                string cmd = string.Format(cmdtxt, txtusername.Text.Trim().Replace("'", "''"), strpasswd.Replace("'", "''"));
                // A false result is reported as a connection error, and an empty table as wrong
                // credentials. In both cases focus goes back to the user name box.
                bool result = Database.Query(constr, cmd, out dt);
                if (result == false)
                {
                    ParizMessage.ShowOkMessage("خطا در برقراري ارتباط، لطفا مجددا تلاش نماييد!",ParizMessageIcon.Error,"خطا");
                    txtusername.Focus();
                    return;
                }
                else if (dt.Rows.Count == 0)
                {
                    ParizMessage.ShowOkMessage("نام كاربري يا رمز عبور اشتباه است!",ParizMessageIcon.Warning,"خطا");
                    txtusername.Focus();
                    return;
                }
                // If several rows match, only the first is kept.
                dr = dt.Rows[0];
                DialogResult = DialogResult.Yes;
                this.Close();

                #endregion
            }


        }
        /// <summary>
        /// Each character is shifted up by (index mod 7) + 5, so the offsets cycle from 5 to 11.
        /// For example, "ab" becomes "fh" ('a'+5, 'b'+6), and index 7 goes back to +5.
        /// </summary>
        private string Encode(string input)
        {
            string output = "";
            for (int i = 0; i < input.Length; i++)
            {
                char ch = input[i];
                ch = (char)(ch + (i % 7 + 5));
                output += ch;
            }
            return output;
        }
        private void btn_setting_Click(object sender, EventArgs e)
        {
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            CheckForAutoLogin();
        }
        /// <summary>
        /// A missing file returns quietly, and any read error is swallowed.
        /// </summary>
        private void CheckForAutoLogin()
        {
            try
            {
                string path = Application.StartupPath + "\\AutoLogin.prz";
                if (File.Exists(path) == false)
                    return;
                StreamReader sr = new StreamReader(path);
                string[] mylines = sr.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                sr.Close();
                string username = "";
                string password = "";
                foreach (string mylin in mylines)
                {
                    // A line counts only if it splits into exactly two non-empty parts. For
                    // example, "password=a=b" gives three parts and is ignored. Keys are compared
                    // in lower case, and a later duplicate overwrites an earlier one.
                    string[] split = mylin.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length == 2)
                    {
                        string key = split[0].Trim().ToLower();
                        string val = split[1].Trim();
                        if (key == "username")
                            username = val;
                        else if (key == "password")
                            password = val;
                    }
                }
                txtusername.Text = username;
                txtpassword.Text = password;
                // This calls the click handler directly. If an entry is empty, the handler returns
                // without a message and the form stays open for manual entry.
                btnLogin_Click(null, null);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// This only fires because KeyPreview is true. Closing without setting Yes makes ShowDialog
        /// return Cancel.
        /// </summary>
        private void frmLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region Windows Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtusername;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtpassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private ParizButton btnCancel;
        private ParizButton btnLogin;
        private System.Windows.Forms.Button btn_setting;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The user name box forces lower case, and both boxes take at most 15 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.txtusername = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtpassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_setting = new System.Windows.Forms.Button();
            this.btnLogin = new BralaTix.ParizButton();
            this.btnCancel = new BralaTix.ParizButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtusername
            // 
            this.txtusername.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtusername.Location = new System.Drawing.Point(13, 11);
            this.txtusername.MaxLength = 15;
            this.txtusername.Name = "txtusername";
            this.txtusername.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtusername.Size = new System.Drawing.Size(174, 22);
            this.txtusername.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(191, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "نام كاربر:";
            // 
            // txtpassword
            // 
            this.txtpassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtpassword.Location = new System.Drawing.Point(13, 42);
            this.txtpassword.MaxLength = 15;
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtpassword.Size = new System.Drawing.Size(174, 22);
            this.txtpassword.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(191, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "رمز عبور:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_setting);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnLogin);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtusername);
            this.panel1.Controls.Add(this.txtpassword);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(257, 117);
            this.panel1.TabIndex = 0;
            // 
            // btn_setting
            // 
            this.btn_setting.Image = global::BralaTix.Properties.Resources.setting;
            this.btn_setting.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_setting.Location = new System.Drawing.Point(153, 76);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(72, 28);
            this.btn_setting.TabIndex = 4;
            this.btn_setting.Text = "تنظیمات";
            this.btn_setting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_setting.UseVisualStyleBackColor = true;
            // 
            // btnLogin
            // 
            this.btnLogin.Text = "ورود";
            this.btnLogin.ButtonMode = BralaTix.ParizButton.Mode.Enter;
            this.btnLogin.Image = ((System.Drawing.Image)(resources.GetObject("btnLogin.Image")));
            this.btnLogin.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLogin.Location = new System.Drawing.Point(97, 76);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(53, 28);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "انصراف";
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(30, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 117);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(263, 145);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(263, 145);
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ورود";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLogin_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion

}
