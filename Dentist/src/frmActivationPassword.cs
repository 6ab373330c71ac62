/*
 * Lets the user pick either a trial or activation and gathers the activation code and support end
 * date. Choosing activation queries an online support service, which fills the date and a
 * generated code. If the query fails, help labels are shown and the user types them in. GetParam
 * checks the code with MedicalTasks.CheckPassword and reports whether the install is active, which
 * customer ID was used, and the support date. In clinic mode the customer ID is built from the
 * first usable of _b3, "D"+_b2 and "A"+_b1, in that order. In multi-customer mode the form picks
 * the ID without any user input.
 */
using BralaTix;
using System;
using System.Windows.Forms;
using DordeRa;
using System.Globalization;

namespace Dentist
{
    public partial class frmActivationPassword : Form
    {
        public frmActivationPassword(bool is_clinic, string b1 , string b2, string b3,int doctor_id)
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            _is_clinic = is_clinic;
            _b1 =b1;
            _b2 = b2;
            _b3 = b3;
            _doctor_id = doctor_id;
            // myLock is cleared so that checking the activation option here does not run the
            // online lookup. The group stays disabled because GetParam returns early in this mode.
            if (MedicalVars.multiCustomer == true)
            {
                myLock = false;
                rbActivation.Checked = true;
                myLock = true;
                gb_activation.Enabled = false;
            }
            lblHelp1.Visible = lblHelp2.Visible = false;
        }

        bool _is_clinic;
        string _b1,_b2,_b3;
        int _doctor_id;
        /// <summary>
        /// Returns false to keep the dialog open. On true, is_active is false only for the trial
        /// path.
        /// </summary>
        internal bool GetParam(out bool is_active, out string customer_id, out string supportdate)
        {
            is_active = false;
            customer_id = supportdate = "";

            if (MedicalVars.multiCustomer == true)
            {
                is_active = true;
                // Takes the first non-empty ID without checking a password. If every value is
                // empty, customer_id stays "".
                if (_is_clinic == false)
                    customer_id = _doctor_id.ToString();
                else if (_b3 != "")
                    customer_id =_b3;
                else if (_b2 != "")
                    customer_id = "D" + _b2 ;
                else if (_b1 != "")
                    customer_id = "A" + _b1 ;
                return true;
            }
            // Trial path: after confirmation it returns true, with is_active false and the outputs
            // empty.
            if (rbActivation.Checked == false)
            {
                if (ParizMessage.ShowYesNoMessage("در نسخه آزمایشی برنامه، قسمت های خروجی بیمه و گزارش چاپی غیرفعال است. آیا ادامه می دهید؟",
                    ParizMessageIcon.Question,  "فعال سازی") != System.Windows.Forms.DialogResult.Yes)
                    return false;
                return true;
            }
            // On success, IsPersianDate also fills supportdate.
            if (dateSupport.IsPersianDate(out supportdate) == false)
            {
                ParizMessage.ShowOkMessage("تاریخ اتمام پشتیبانی صحیح نیست!", ParizMessageIcon.Error, "فعال سازي");
                dateSupport.Focus();
                return false;
            }
            // The year is rewritten through DateAdv.GetYear with the four-digit format before
            // CheckPassword uses it.
            dateSupport.Year = (short)DateAdv.GetYear(dateSupport.Year, DateAdv.YearFormat.Digit4);

            if (txtPassword.Text.Trim() == "")
            {
                ParizMessage.ShowOkMessage("رمز عبور وارد نشده است!", ParizMessageIcon.Error, "فعال سازي");
                txtPassword.Focus();
                return false;
            }

            // If clinic mode has no non-empty ID, no check runs and t stays 0, so execution falls
            // through to success.
            int t = 0;

            if (_is_clinic == false)
            {
                
                customer_id =_doctor_id.ToString();
                t = MedicalTasks.CheckPassword(customer_id, dateSupport.Year,
                    dateSupport.Month, dateSupport.Day, txtPassword.Text.Trim(), GlobalVars.ps);
            }
            else
            {
                bool ok =false;
                // A result of -3 for one ID moves on to the next candidate; any other result stops
                // the search. Example: _b3 is empty and _b2 is "12", so "D12" is tried; if it
                // returns -3, "A"+_b1 is tried. customer_id ends as the last ID tried.
                if (_b3 != "")
                {
                    customer_id = _b3;
                    t = MedicalTasks.CheckPassword(customer_id, dateSupport.Year,
                           dateSupport.Month, dateSupport.Day, txtPassword.Text.Trim(), GlobalVars.ps);
                    if (t != -3) ok = true;
                }
                if (ok == false && _b2 != "")
                {
                    customer_id ="D" + _b2;
                     t = MedicalTasks.CheckPassword(customer_id, dateSupport.Year,
                           dateSupport.Month, dateSupport.Day, txtPassword.Text.Trim(), GlobalVars.ps);
                     if (t != -3) ok = true;
                }
                if (ok == false && _b1 != "")
                {
                    customer_id = "A" + _b1 ;
                     t = MedicalTasks.CheckPassword(customer_id, dateSupport.Year,
                           dateSupport.Month, dateSupport.Day, txtPassword.Text.Trim(), GlobalVars.ps);
                }
            }

            // Reached when the last ID tried returned -3. The entered code is cleared and focus
            // goes back to it.
            if (t == -3)
            {
                txtPassword.Clear();
                ParizMessage.ShowOkMessage("رمز عبور شما صحيح نيست!", ParizMessageIcon.Stop, "خطا");
                txtPassword.Focus();
                return false;
            }
            // The code is cleared and false is returned, but focus is not moved.
            if (t == -2)
            {
                txtPassword.Clear();
                ParizMessage.ShowOkMessage("تاریخ سیستم شما اشتباه است، پس از تصحیح تاریخ برنامه را اجرا نمایید!",
                    ParizMessageIcon.Stop, "خطا");
                return false;
            }
            // This path does not return, so it shows the message and still ends in activation with
            // is_active true.
            if (t == -1)
            {
                ParizMessage.ShowOkMessage("تاریخ پشتیبانی شما به پایان رسیده است, لطفا با واحد فروش تماس بگیرید!", ParizMessageIcon.Error, "خطا");
            }
            // A positive t is shown as a day count in a warning; activation still succeeds.
            if (t > 0)
            {
                ParizMessage.ShowOkMessage(string.Format("فقط {0} روز دیگر تا اتمام پشتیبانی برنامه باقیمانده است, لطفا با واحد فروش تماس بگیرید!", t), ParizMessageIcon.Error, "خطا");
            }
            is_active = true;
            return true;
        }


        /// <summary>
        /// Looks up support status for the same ID order GetParam uses. -2 aborts at once without a
        /// message, and -1 from the last ID tried is reported as not found. 0 shows a warning but,
        /// like 1, fills the date and code; any other value returns false. Exceptions are logged
        /// and shown as a numbered error.
        /// </summary>
        private bool LoadPasswordFromInternet()
        {
            try
            {
                txtPassword.Clear();
                dateSupport.Clear();
                string customer_id = "";
                DateTime supportTime = DateTime.Now;
                // Starts at -1 so that a clinic with no IDs ends in the not-found message.
                int supportstatus = -1;

                if (_is_clinic == false)
                {
                    customer_id = _doctor_id.ToString();
                    ParizUpdate.SupportStatus(customer_id, out supportTime, out supportstatus);
                    if (supportstatus == -2) return false;
                }
                else
                {
                    bool ok = false;
                    if (_b3 != "")
                    {
                        customer_id = _b3;
                        ParizUpdate.SupportStatus(customer_id, out supportTime, out supportstatus);
                        if (supportstatus == -2) return false;
                        // Only -1 moves on to the next candidate ID.
                        if (supportstatus >=0) ok = true;

                    }
                    if (ok == false && _b2 != "")
                    {
                        customer_id ="D" + _b2;
                        ParizUpdate.SupportStatus(customer_id, out supportTime, out supportstatus);
                        if (supportstatus == -2) return false;
                        if (supportstatus >= 0) ok = true;
                    }
                    if (ok == false && _b1 != "")
                    {
                        customer_id ="A" + _b1 ;
                        ParizUpdate.SupportStatus(customer_id, out supportTime, out supportstatus);
                        if (supportstatus == -2) return false;
                    }
                }

                if (supportstatus == -1)
                {
                    ParizMessage.ShowOkMessage("اطلاعات شما در سیستم موجود نمی باشد، برای خرید نرم افزار با واحد پشتیبانی تماس بگیرید!",
                        ParizMessageIcon.Warning, "عدم خرید نرم افزار");
                    return false;
                }
                else if (supportstatus == 0)
                {
                    ParizMessage.ShowOkMessage("پشتیبانی نرم افزار به پایان رسیده است، برای تمدید آن با واحد پشتیبانی تماس بگیرید!",
                       ParizMessageIcon.Warning, "اتمام پشتیبانی نرم افزار");
                }

                if (supportstatus == 0 || supportstatus == 1)
                {
                    // The service time is converted to Persian-calendar parts because the date box
                    // holds year, month and day in that calendar.
                    PersianCalendar pc = new PersianCalendar();
                    short year = (short)pc.GetYear(supportTime);
                    short month = (short)pc.GetMonth(supportTime);
                    short day = (short)pc.GetDayOfMonth(supportTime);
                    dateSupport.Year = year;
                    dateSupport.Month =month;
                    dateSupport.Day = day;
                    // Generated from the same customer_id, date parts and GlobalVars.ps that
                    // GetParam later passes to CheckPassword.
                    txtPassword.Text = MedicalTasks.CreatePassword(customer_id, year, month, day, GlobalVars.ps);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 146");
                ParizMessage.ShowOkMessage("خطای شماره 146", ParizMessageIcon.Stop, "Error 146");
                return false;
            }
        }

        private void frmActivationPassword_Load(object sender, EventArgs e)
        {
            Language.SetLanguage(LanguageType.Both);
        }
        /// <summary>
        /// While true, checking the activation option triggers the online lookup; the constructor
        /// clears it briefly to suppress that.
        /// </summary>
        bool myLock = true;
        private void rbActivation_CheckedChanged(object sender, EventArgs e)
        {
            // Only the change to checked is handled, so switching back to trial leaves the group
            // enabled.
            if (myLock == true && rbActivation.Checked ==true)
            {
                this.Cursor = Cursors.WaitCursor;
                // The group is enabled whether or not the lookup works, so the code and date can
                // be typed in by hand after the help labels appear.
                if (LoadPasswordFromInternet() == false)
                    lblHelp1.Visible = lblHelp2.Visible = true;

                this.Cursor = Cursors.Default;
                gb_activation.Enabled = true;
                txtPassword.Focus();
            }
        }
    }
}
