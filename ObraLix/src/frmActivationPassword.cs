/*
 * A dialog where a doctor or clinic chooses between the trial version and activation. The
 * constructor stores how the customer is identified: a doctor number, or up to three clinic ids.
 * In multi-customer mode it also pre-selects activation with the server lookup suppressed.
 * Checking the activation button calls LoadPasswordFromInternet, which asks the support server to
 * fill in the support date and password; if that fails, help labels ask for manual entry. GetParam
 * then builds a customer id from a one-letter prefix plus an id and checks the password with
 * MedicalTasks.CheckPassword. It returns whether the dialog may close and reports trial or
 * activation through is_active.
 */
using System;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;

namespace ObraLix
{
    public class frmActivationPassword : Form
    {
        /// <summary>
        /// When true, customer ids come from the clinic ids _b3, _b2 and _b1 instead of _doctor_id.
        /// </summary>
        bool _is_clinic;
        /// <summary>
        /// For a doctor only, selects the C prefix instead of P.
        /// </summary>
        bool _optometry;
        /// <summary>
        /// Clinic ids. An empty string means the id is absent. They are tried in the order _b3
        /// (prefix M), _b2 (prefix K), _b1 (prefix T).
        /// </summary>
        string _b1;
        string _b2;
        string _b3;
        /// <summary>
        /// Read only on the doctor path. For example, 1234 gives customer id "P1234", or "C1234"
        /// when _optometry is set.
        /// </summary>
        int _doctor_id;

        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private GroupBox gb_activation;
        private Label label2;
        private TextBox txtPassword;
        private DateBox dateSupport;
        private Label label1;
        private RadioButton rbActivation;
        private RadioButton rbTrail;
        private Label label3;
        private Label lblHelp1;
        private Label lblHelp2;

        public frmActivationPassword(bool is_clinic, string b1, string b2, string b3, int doctor_id, bool optometry)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(System.Windows.Forms.Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;

            _is_clinic = is_clinic;
            _optometry = optometry;
            _b1 = b1;
            _b2 = b2;
            _b3 = b3;
            _doctor_id = doctor_id;

            if (MedicalVars.multiCustomer)
            {
                // With myLock false the CheckedChanged handler does nothing, so selecting
                // activation here makes no support-server request; the lock is restored right
                // after so later user clicks still trigger it.
                myLock = false;
                rbActivation.Checked = true;
                myLock = true;
                // In multi-customer mode the fields stay disabled, because GetParam returns before
                // reading the date or password.
                gb_activation.Enabled = false;
            }

            // The help labels stay hidden until a server lookup started from
            // rbActivation_CheckedChanged fails.
            lblHelp1.Visible = lblHelp2.Visible = false;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the lock is already true when the
        /// constructor starts. Only the multi-customer branch clears it, and only around one
        /// assignment.
        /// </summary>
        bool myLock = true;

        /// <summary>
        /// Returns false when the user must stay in the dialog; true with is_active false means
        /// trial, true with is_active true means activation. supportdate stays empty except when
        /// the date box parses.
        /// </summary>
        internal bool GetParam(out bool is_active, out string customer_id, out string supportdate)
        {
            // These defaults are what every false return leaves in the out parameters.
            is_active = false;
            customer_id = supportdate = "";
            // In this mode no date or password is checked at all. The id is built with the same
            // prefixes used below, and true is returned even when a clinic has all three ids empty
            // and customer_id stays "".
            if (MedicalVars.multiCustomer)
            {
                is_active = true;
                if (!_is_clinic)
                {
                    if (_optometry)
                    {
                        customer_id = "C" + _doctor_id.ToString();
                    }
                    else
                    {
                        customer_id = "P" + _doctor_id.ToString();
                    }
                }
                else if (_b3 != "")
                {
                    // The first non-empty clinic id wins outright here, unlike the password path
                    // below, which moves on to the next id when the password fails.
                    customer_id = "M" + _b3;
                }
                else if (_b2 != "")
                {
                    customer_id = "K" + _b2;
                }
                else if (_b1 != "")
                {
                    customer_id = "T" + _b1;
                }
                return true;
            }
            // Trial needs only a Yes on the confirmation; any other answer keeps the dialog open.
            if (!rbActivation.Checked)
            {
                string msg = "در نسخه آزمایشی برنامه، قسمت های خروجی بیمه و گزارش چاپی غیرفعال است. آیا ادامه می دهید؟";
                if (ParizMessage.ShowYesNoMessage(msg, ParizMessageIcon.Question, "فعال سازی") != DialogResult.Yes)
                {
                    return false;
                }
                return true;
            }
            // IsPersianDate both validates the date box and writes the date text into supportdate.
            if (!dateSupport.IsPersianDate(out supportdate))
            {
                ParizMessage.ShowOkMessage("تاریخ اتمام پشتیبانی صحیح نیست!", ParizMessageIcon.Warning, "فعال سازي");
                dateSupport.Focus();
                return false;
            }
            // The year is normalised only after IsPersianDate has set supportdate, so supportdate
            // keeps the year as typed while CheckPassword gets the converted one.
            dateSupport.Year = (short)(DateAdv.GetYear(dateSupport.Year, DateAdv.YearFormat.sh4));
            // The password is checked only after the date, so a bad date is reported first even
            // when the password is also blank.
            if (this.txtPassword.Text.Trim() == "")
            {
                ParizMessage.ShowOkMessage("رمز عبور وارد نشده است!", ParizMessageIcon.Warning, "فعال سازي");
                this.txtPassword.Focus();
                return false;
            }
            // diff stays 0 if a clinic has no _b1, _b2 or _b3; zero matches none of the checks
            // below, so activation then succeeds with customer_id empty.
            int diff = 0;
            if (!_is_clinic)
            {
                if (_optometry)
                {
                    customer_id = "C" + _doctor_id.ToString();
                }
                else
                {
                    // For example, a non-optometry doctor with id 1234 is checked as "P1234"
                    // against the date in the box and the trimmed password.
                    customer_id = "P" + _doctor_id.ToString();
                }
                diff = MedicalTasks.CheckPassword(customer_id, dateSupport.Year, dateSupport.Month, dateSupport.Day,
                this.txtPassword.Text.Trim(), GlobalVars.ps);
            }
            else
            {
                bool is_ok = false;
                if (_b3 != "")
                {
                    customer_id = "M" + _b3;
                    diff = MedicalTasks.CheckPassword(customer_id, dateSupport.Year, dateSupport.Month, dateSupport.Day,
                        this.txtPassword.Text.Trim(), GlobalVars.ps);
                    // -3 is the result treated as a wrong password. Any other value, including a
                    // warning such as -1, accepts this id and skips _b2 and _b1.
                    if (diff != -3)
                    {
                        is_ok = true;
                    }
                }
                if (!is_ok && _b2 != "")
                {
                    customer_id = "K" + _b2;
                    diff = MedicalTasks.CheckPassword(customer_id, dateSupport.Year, dateSupport.Month, dateSupport.Day,
                        this.txtPassword.Text.Trim(), GlobalVars.ps);
                    if (diff != -3)
                    {
                        is_ok = true;
                    }
                }
                // _b1 is the last fallback and sets no is_ok, so its result is final even when it
                // is -3.
                if (!is_ok && _b1 != "")
                {
                    customer_id = "T" + _b1;
                    diff = MedicalTasks.CheckPassword(customer_id, dateSupport.Year, dateSupport.Month, dateSupport.Day,
                        this.txtPassword.Text.Trim(), GlobalVars.ps);
                }
            }

            // -3 and -2 block activation. -1 and a positive count only warn, and activation still
            // goes ahead.
            if (diff == -3)
            {
                // The password box is cleared on both blocking results. Only the wrong-password
                // case moves focus back to it.
                txtPassword.Clear();
                ParizMessage.ShowOkMessage("رمز عبور شما صحيح نيست!", ParizMessageIcon.Error, "خطا");
                this.txtPassword.Focus();
                return false;
            }
            if (diff == -2)
            {
                txtPassword.Clear();
                ParizMessage.ShowOkMessage("تاریخ سیستم شما اشتباه است، پس از تصحیح تاریخ برنامه را اجرا نمایید!", ParizMessageIcon.Error, "خطا");
                return false;
            }
            if (diff == -1)
            {
                ParizMessage.ShowOkMessage("تاریخ پشتیبانی شما به پایان رسیده است, لطفا با واحد فروش تماس بگیرید!", ParizMessageIcon.Warning, "خطا");
            }
            if (diff > 0)
            {
                // For example, diff 5 shows a warning that 5 days of support remain, and
                // activation continues.
                string msg = string.Format("فقط {0} روز دیگر تا اتمام پشتیبانی برنامه باقیمانده است, لطفا با واحد فروش تماس بگیرید!", diff);
                ParizMessage.ShowOkMessage(msg, ParizMessageIcon.Warning, "خطا");
            }

            // is_active becomes true only after CheckPassword accepted an id without -3 or -2, or
            // after the branches above left diff at 0.
            is_active = true;
            return true;
        }

        /// <summary>
        /// Asks the support server for the customer's status and, on 0 or 1, fills the date box
        /// with the returned date and the password built from it. diff meanings as used here: -2
        /// means no answer (silent failure), -1 means unknown customer, 0 means support ended
        /// (warned but still filled), 1 means active. Returns false whenever the fields are left
        /// empty, so the caller shows the help labels.
        /// </summary>
        private bool LoadPasswordFromInternet()
        {
            try
            {
                // The fields are cleared before any server call, so an early return or an
                // exception leaves no value from an earlier lookup.
                this.txtPassword.Clear();
                this.dateSupport.Clear();
                string cust_id = "";
                // Passed by ref, so SupportStatus may replace it with the server's date; the
                // Persian date below is taken from it after the call.
                DateTime today = DateTime.Now;
                if (!_is_clinic)
                {
                    int diff = -1;
                    if (_optometry)
                    {
                        cust_id = "C" + _doctor_id.ToString();
                    }
                    else
                    {
                        cust_id = "P" + _doctor_id.ToString();
                    }
                    // The local diff starts at -1 but is replaced by the out value, so the checks
                    // below depend only on the server's answer.
                    ParizUpdate.SupportStatus(cust_id, out today, out diff);
                    if (diff == -2)
                    {
                        return false;
                    }
                    if (diff == -1)
                    {
                        ParizMessage.ShowOkMessage("اطلاعات شما در سیستم موجود نمی باشد، برای خرید نرم افزار با واحد پشتیبانی تماس بگیرید!",
                            ParizMessageIcon.Information, "عدم خرید نرم افزار");
                        return false;
                    }
                    // A status of 0 only warns. It falls through to the fill below, so an
                    // ended-support customer still gets a date and password.
                    if (diff == 0)
                    {
                        ParizMessage.ShowOkMessage("پشتیبانی نرم افزار به پایان رسیده است، برای تمدید آن با واحد پشتیبانی تماس بگیرید!",
                            ParizMessageIcon.Information, "اتمام پشتیبانی نرم افزار");
                    }
                    if (diff == 0 || diff == 1)
                    {
                        // Splits the server's date into Persian year, month and day. These same
                        // numbers go into the date box and into CreatePassword, which keeps the
                        // displayed date and the generated password consistent.
                        System.Globalization.PersianCalendar calend = new System.Globalization.PersianCalendar();
                        short year = (short)calend.GetYear(today);
                        short month = (short)calend.GetMonth(today);
                        short day = (short)calend.GetDayOfMonth(today);
                        this.dateSupport.Year = year;
                        this.dateSupport.Month = month;
                        this.dateSupport.Day = day;
                        // GetParam later checks this password against the date box, using the same
                        // id prefixes, when the user confirms.
                        this.txtPassword.Text = MedicalTasks.CreatePassword(cust_id, year, month, day, GlobalVars.ps);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                // Uses the same M, K, T fallback order as GetParam, but here a status of 0 or more
                // stops the search. -2 from any server call aborts at once, even if an earlier id
                // was found.
                int diff2 = -1;
                // Tracks whether an earlier clinic id already received a status of 0 or more, so
                // later ids are not queried.
                bool is_ok = false;
                if (_b3 != "")
                {
                    cust_id = "M" + _b3;
                    ParizUpdate.SupportStatus(cust_id, out today, out diff2);
                    if (diff2 == -2)
                    {
                        return false;
                    }
                    if (diff2 >= 0)
                    {
                        is_ok = true;
                    }
                }
                if (!is_ok && _b2 != "")
                {
                    cust_id = "K" + _b2;
                    ParizUpdate.SupportStatus(cust_id, out today, out diff2);
                    if (diff2 == -2)
                    {
                        return false;
                    }
                    if (diff2 >= 0)
                    {
                        is_ok = true;
                    }
                }
                // _b1 is queried without setting is_ok. Its status, whatever it is, decides the
                // outcome below.
                if (!is_ok && _b1 != "")
                {
                    cust_id = "T" + _b1;
                    ParizUpdate.SupportStatus(cust_id, out today, out diff2);
                    if (diff2 == -2)
                    {
                        return false;
                    }
                }
                // cust_id is the last id tried, so the password below is built for the id whose
                // status was accepted.
                if (diff2 == -1)
                {
                    ParizMessage.ShowOkMessage("اطلاعات شما در سیستم موجود نمی باشد، برای خرید نرم افزار با واحد پشتیبانی تماس بگیرید!",
                        ParizMessageIcon.Information, "عدم خرید نرم افزار");
                    return false;
                }
                if (diff2 == 0)
                {
                    ParizMessage.ShowOkMessage("پشتیبانی نرم افزار به پایان رسیده است، برای تمدید آن با واحد پشتیبانی تماس بگیرید!",
                        ParizMessageIcon.Information, "اتمام پشتیبانی نرم افزار");
                }
                // Values above 1 are treated like failure: the fields stay cleared and false is
                // returned.
                if (diff2 == 0 || diff2 == 1)
                {
                    // Same conversion as the doctor path, applied to the date returned for
                    // whichever clinic id was queried last.
                    System.Globalization.PersianCalendar calend = new System.Globalization.PersianCalendar();
                    short year = (short)calend.GetYear(today);
                    short month = (short)calend.GetMonth(today);
                    short day = (short)calend.GetDayOfMonth(today);
                    this.dateSupport.Year = year;
                    this.dateSupport.Month = month;
                    this.dateSupport.Day = day;
                    this.txtPassword.Text = MedicalTasks.CreatePassword(cust_id, year, month, day, GlobalVars.ps);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the server call or the calendar conversion, is
                // logged and shown as error 116. The method then returns false, so the help labels
                // appear.
                Error.SaveToFile(ex, "Error 116");
                ParizMessage.ShowOkMessage("خطای شماره 116", ParizMessageIcon.Error, "Error 116");
                return false;
            }
        }

        private void frmActivationPassword_Load(object sender, EventArgs e)
        {
            // Runs each time the form loads and passes LanguageType.Persian to
            // Language.SetLanguage.
            Language.SetLanguage(LanguageType.Persian);
        }

        private void rbActivation_CheckedChanged(object sender, EventArgs e)
        {
            // myLock is false only while the constructor pre-selects activation.
            if (myLock)
            {
                // The handler also runs when the button is unchecked; only the checked transition
                // loads from the server.
                if (rbActivation.Checked)
                {
                    // LoadPasswordFromInternet runs synchronously on the UI thread, so the wait
                    // cursor stays until the server call returns or fails.
                    this.Cursor = Cursors.WaitCursor;
                    // On failure the help labels tell the user to enter the date and password by
                    // hand; the group box is enabled either way.
                    if (!LoadPasswordFromInternet())
                    {
                        lblHelp1.Visible = lblHelp2.Visible = true;
                    }
                    this.Cursor = Cursors.Default;
                    gb_activation.Enabled = true;
                    txtPassword.Focus();
                }
            }
        }

        /// <summary>
        /// The components container is disposed only if it exists. InitializeComponent here never
        /// creates it, so in practice only base.Dispose does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. gb_activation starts disabled and rbTrail starts checked, so trial is
        /// the default until activation is selected. The password box forces upper case and allows
        /// at most 20 characters. The only event handlers wired are rbActivation's CheckedChanged
        /// and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.gb_activation = new GroupBox();
            this.label2 = new Label();
            this.txtPassword = new TextBox();
            this.dateSupport = new DateBox();
            this.rbTrail = new RadioButton();
            this.rbActivation = new RadioButton();
            this.label1 = new Label();
            this.label3 = new Label();
            this.lblHelp1 = new Label();
            this.lblHelp2 = new Label();
            this.panel1.SuspendLayout();
            this.gb_activation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblHelp2);
            this.panel1.Controls.Add(this.lblHelp1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.rbActivation);
            this.panel1.Controls.Add(this.rbTrail);
            this.panel1.Controls.Add(this.gb_activation);
            this.panel1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(490, 278);
            this.panel1.TabIndex = 0;
            // 
            // gb_activation
            // 
            this.gb_activation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gb_activation.Controls.Add(this.label3);
            this.gb_activation.Controls.Add(this.label2);
            this.gb_activation.Controls.Add(this.txtPassword);
            this.gb_activation.Controls.Add(this.dateSupport);
            this.gb_activation.Enabled = false;
            this.gb_activation.ForeColor = Color.MediumBlue;
            this.gb_activation.Location = new Point(7, 154);
            this.gb_activation.Name = "gb_activation";
            this.gb_activation.Size = new Size(474, 61);
            this.gb_activation.TabIndex = 1;
            this.gb_activation.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(127, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(112, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "تاریخ اتمام پشتیبانی:";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Top;
            this.txtPassword.CharacterCasing = CharacterCasing.Upper;
            this.txtPassword.ForeColor = Color.Black;
            this.txtPassword.Location = new Point(260, 24);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.RightToLeft = RightToLeft.No;
            this.txtPassword.Size = new Size(117, 22);
            this.txtPassword.TabIndex = 1;
            // 
            // dateSupport
            // 
            this.dateSupport.Anchor = AnchorStyles.Top;
            this.dateSupport.Day = ((short)(0));
            this.dateSupport.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.dateSupport.ForeColor = Color.Black;
            this.dateSupport.Location = new Point(9, 24);
            this.dateSupport.Margin = new Padding(0);
            this.dateSupport.Month = ((short)(0));
            this.dateSupport.Name = "dateSupport";
            this.dateSupport.Size = new Size(117, 23);
            this.dateSupport.TabIndex = 2;
            this.dateSupport.Year = ((short)(0));
            // 
            // rbTrail
            // 
            this.rbTrail.AutoSize = true;
            this.rbTrail.Checked = true;
            this.rbTrail.ForeColor = Color.Black;
            this.rbTrail.Location = new Point(363, 17);
            this.rbTrail.Name = "rbTrail";
            this.rbTrail.Size = new Size(105, 18);
            this.rbTrail.TabIndex = 2;
            this.rbTrail.TabStop = true;
            this.rbTrail.Text = "نسخه آزمایشی";
            this.rbTrail.UseVisualStyleBackColor = true;
            // 
            // rbActivation
            // 
            this.rbActivation.AutoSize = true;
            this.rbActivation.ForeColor = Color.Black;
            this.rbActivation.Location = new Point(386, 77);
            this.rbActivation.Name = "rbActivation";
            this.rbActivation.Size = new Size(82, 18);
            this.rbActivation.TabIndex = 2;
            this.rbActivation.Text = "فعال سازی";
            this.rbActivation.UseVisualStyleBackColor = true;
            this.rbActivation.CheckedChanged += new EventHandler(this.rbActivation_CheckedChanged);
            // 
            // label1
            // 
            this.label1.ForeColor = Color.MediumBlue;
            this.label1.Location = new Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(345, 35);
            this.label1.TabIndex = 3;
            this.label1.Text = "با انتخاب این گزینه قبل از خرید می توانید با امکانات نرم افزار آَشنا شوید و سپس برای خرید اقدام نمایید.";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(381, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "رمز فعال سازی:";
            // 
            // lblHelp1
            // 
            this.lblHelp1.ForeColor = Color.MediumBlue;
            this.lblHelp1.Location = new Point(12, 79);
            this.lblHelp1.Name = "lblHelp1";
            this.lblHelp1.Size = new Size(345, 46);
            this.lblHelp1.TabIndex = 3;
            this.lblHelp1.Text = "چنانچه نرم افزار را خریداری نموده اید، شماره نظام پزشکی خود را به سامانه 30001234567890 پیامک نمایید و اطلاعات دریافتی را در کادرهای زیر وارد نمایید.";
            // 
            // lblHelp2
            // 
            this.lblHelp2.ForeColor = Color.MediumBlue;
            this.lblHelp2.Location = new Point(12, 123);
            this.lblHelp2.Name = "lblHelp2";
            this.lblHelp2.Size = new Size(345, 22);
            this.lblHelp2.TabIndex = 3;
            this.lblHelp2.Text = "در صورت عدم دریافت رمز و بروز مشکل با ما تماس بگیرید.";
            // 
            // frmActivationPassword
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(514, 302);
            this.Controls.Add(this.panel1);
            this.Name = "frmActivationPassword";
            this.Text = "frmActivationPassword";
            this.Load += new EventHandler(this.frmActivationPassword_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gb_activation.ResumeLayout(false);
            this.gb_activation.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
