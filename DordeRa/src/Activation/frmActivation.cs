using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BralaTix;

namespace DordeRa.Activation
{
    /// <summary>
    /// Activation by a code (sent by SMS through the maker's server, or an offline code) or, on first run, a trial.
    /// On OK, FinalResult holds what act.prz gets.
    /// </summary>
    internal partial class frmActivation : Form
    {
        readonly bool _firstRun;
        readonly MedicalVars.ProgramType _programType;
        string _smsPassword = "";
        DateTime _smsExpirationDate;
        internal ActivationResult FinalResult;

        internal frmActivation(bool firstRun, MedicalVars.ProgramType programType)
        {
            InitializeComponent();
            _firstRun = firstRun;
            _programType = programType;
            cmbSoftware.DisplayMember = cmbInsurer.DisplayMember = "DisplayMember";
            cmbSoftware.ValueMember = cmbInsurer.ValueMember = "ValueMember";
            cmbSoftware.DataSource = (DataTable)ActivationModule.GetSoftwareList();
            cmbInsurer.DataSource = (DataTable)ActivationModule.GetInsurerList();
            // On a repeat activation the combo starts on the product of the last result; on first
            // run it starts on the running product.
            cmbSoftware.SelectedValue = (int)(!firstRun && ActivationModule.LastResult != null ? ActivationModule.LastResult.ProgramType : programType);
            // Only the Kiana install may choose between Kiana and optometry; the other products are fixed.
            cmbSoftware.Enabled = firstRun && IsKiana(programType);
            btnTrial.Visible = firstRun;
            // Called directly so the insurer combo and code label match the initial office choice
            // before any click.
            rbClinic_CheckedChanged(null, null);
        }

        static bool IsKiana(MedicalVars.ProgramType type)
        {
            return type == MedicalVars.ProgramType.Kiana || type == MedicalVars.ProgramType.Optometry;
        }

        void rbClinic_CheckedChanged(object sender, EventArgs e)
        {
            cmbInsurer.Enabled = rbClinic.Checked;
            lblCode.Text = rbClinic.Checked ? "کد قرارداد:" : "کد نظام پزشکی:";
        }

        /// <summary>
        /// Reads the form; customerCode is the product's pre-code plus the entered code.
        /// </summary>
        bool GetParam(out MedicalVars.ProgramType type, out ActivationInsurer? insurer, out string customerCode)
        {
            type = (MedicalVars.ProgramType)(int)cmbSoftware.SelectedValue;
            insurer = null;
            customerCode = "";
            var msg = "";
            // Kiana and optometry count as one product here, so either may be chosen from either
            // install; any other mismatch is refused.
            if (type != _programType && !(IsKiana(type) && IsKiana(_programType)))
                msg = "نرم افزار انتخاب شده با برنامه در حال اجرا یکسان نیست!";
            else if (type == MedicalVars.ProgramType.Optometry && rbClinic.Checked)
                msg = "بینایی سنجی فقط برای مطب قابل فعالسازی است!";
            else if (rbClinic.Checked && (int)cmbInsurer.SelectedValue == 0)
                msg = "بیمه را انتخاب نمایید!";
            else if (txtCode.Text.Trim() == "" || !txtCode.Text.Trim().All(char.IsDigit))
                msg = "کد را به صورت عددی وارد نمایید!";
            else if (txtName.Text.Trim() == "")
                msg = "نام را وارد نمایید!";
            if (msg != "")
            {
                ParizMessage.ShowOkMessage(msg, ParizMessageIcon.Warning, "فعال سازی");
                return false;
            }
            // For an office the insurer stays null, and GetPreCode receives null.
            if (rbClinic.Checked)
                insurer = (ActivationInsurer)(int)cmbInsurer.SelectedValue;
            customerCode = ActivationModule.GetPreCode(type, insurer, rbClinic.Checked) + txtCode.Text.Trim();
            return true;
        }

        void btnSms_Click(object sender, EventArgs e)
        {
            MedicalVars.ProgramType type;
            ActivationInsurer? insurer;
            string customerCode, customerName, errorMessage;
            int errorCode;
            bool sent;
            if (!GetParam(out type, out insurer, out customerCode))
                return;
            if (!ActivationModule.GetPasswordFromMobile(type, rbClinic.Checked, txtName.Text.Trim(), customerCode, txtMobile.Text.Trim(),
                out _smsPassword, out customerName, out errorCode, out errorMessage, out sent, out _smsExpirationDate))
            {
                // The out parameters may already hold values, so the password is cleared to keep a
                // failed request from enabling online activation.
                _smsPassword = "";
                ParizMessage.ShowOkMessage(errorMessage == "" ? "خطا در دریافت رمز فعالسازی" : errorMessage, ParizMessageIcon.Error, "فعال سازی");
                return;
            }
            ParizMessage.ShowOkMessage("رمز فعالسازی به شماره موبایل شما ارسال شد، آن را وارد نمایید.", ParizMessageIcon.Information, "فعال سازی");
        }

        void btnActivate_Click(object sender, EventArgs e)
        {
            MedicalVars.ProgramType type, codeType;
            ActivationInsurer? insurer;
            string customerCode, codeCustomer;
            DateTime codeDate, expirationDate;
            if (!GetParam(out type, out insurer, out customerCode))
                return;
            var code = txtActivationCode.Text.Trim();
            var method = ActivationMethod.Online;
            expirationDate = _smsExpirationDate;
            // A code that differs from the SMS password, or any code when no password was
            // received, is checked as an offline code.
            if (_smsPassword == "" || code != _smsPassword)
            {
                method = ActivationMethod.Offline;
                // The decoded customer and product must match the form exactly, so an optometry
                // code does not activate Kiana, even though GetParam allows that choice.
                if (!ActivationModule.DecodeOfflineMessage(code, out codeCustomer, out codeDate, out expirationDate, out codeType)
                    || codeCustomer != customerCode || codeType != type)
                {
                    ParizMessage.ShowOkMessage("کد فعالسازی صحیح نیست!", ParizMessageIcon.Error, "فعال سازی");
                    return;
                }
                // The code's date must be within two days of the system date either way; a code
                // dated day 10 passes from day 8 to day 12.
                if (Math.Abs(DateTime.Today.Subtract(codeDate.Date).TotalDays) > 2)
                {
                    ParizMessage.ShowOkMessage("تاریخ سیستم شما اشتباه است, لطفا تاریخ سیستم را تصحیح نمایید !", ParizMessageIcon.Error, "فعال سازی");
                    return;
                }
            }
            // The expiration date comes from the SMS reply when online and from the decoded code
            // when offline.
            FinalResult = new ActivationResult(type, rbClinic.Checked, customerCode, txtName.Text.Trim(), txtMobile.Text.Trim(), insurer, expirationDate, null, false, method);
            DialogResult = DialogResult.OK;
        }

        void btnTrial_Click(object sender, EventArgs e)
        {
            MedicalVars.ProgramType type;
            ActivationInsurer? insurer;
            string customerCode;
            if (!GetParam(out type, out insurer, out customerCode))
                return;
            if (ParizMessage.ShowYesNoMessage("در نسخه آزمایشی برنامه، قسمت های خروجی بیمه و گزارش چاپی غیرفعال است. آیا ادامه می دهید؟",
                ParizMessageIcon.Question, "فعال سازی") != DialogResult.Yes)
                return;
            // A trial has no expiration date and sets the trial flag.
            FinalResult = new ActivationResult(type, rbClinic.Checked, customerCode, txtName.Text.Trim(), txtMobile.Text.Trim(), insurer, null, null, true, ActivationMethod.Trial);
            DialogResult = DialogResult.OK;
        }
    }
}
