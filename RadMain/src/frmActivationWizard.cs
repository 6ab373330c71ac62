/*
 * Runs the activation steps as borderless MDI child pages and moves between them on each Next
 * click, collecting into its own fields the values each page returns. Each GoTo method creates a
 * page, sets _current_stage and shows the page, and btnNext_Click casts _current_form according to
 * that stage, so the two must stay in step. On first run the flow starts at the type page;
 * otherwise the constructor preloads the existing settings and the flow starts at the name page.
 * At the last stage the insurance flags and contract codes, plus doctor data for an office, are
 * written as one NonQuery batch.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DordeRa;

namespace RadMain
{
    public partial class frmActivationWizard : Form
    {
        #region Dispose از بین بردن تمامی قسمت های استفاده شده در فرم 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        //============================================================================================================================
        //Flow: 1 -> 2 -> 3 -> (4) -> 5, (1 = Type, 2 = Name, 3 = Franchise, 4 = Password, 5 = Finish)
        int _current_stage = 1;
        /// <summary>
        /// The page now shown; its concrete type must match _current_stage, because btnNext_Click
        /// casts it to the page type for that stage.
        /// </summary>
        Form _current_form = null;
        /// <summary>
        /// Decides the starting page and whether the password stage may be skipped.
        /// </summary>
        ActivationForm_EnterType _enter_type;
        string _customer_name = "";         //نام مرکز یا پزشک
        int _doctor_id = 0;                 //شماره نظام پزشکی
        /// <summary>
        /// Only the password page's GetParam changes this after construction.
        /// </summary>
        bool _is_active = true;             //مجاز به استفاده
        bool _is_clinic;                    //نوع نرم افزار: کلینیک یا مطب
        string _customer_id = "";           //کد شناسه مرکز
        string _supportdate = "";           //تاریخ پایان پشتیبانی
        string _taminCode = "";              //کد قرارداد تامین
        string _salamatCode = "";            //کد قرار داد خدمات درمانی
        string _nirooCode = "";              //کد قرارداد نیرو
        string _komitehCode = "";            //کد قرارداد کمیته امداد
        string _naftCode = "";               //کد قرارداد نفت
        /// <summary>
        /// Filled by the franchise page; each flag is paired with the code field of the same
        /// prefix, and only flagged entries appear in the confirmation text.
        /// </summary>
        bool _taminFlag;
        bool _salamatFlag;
        bool _nirooFlag;
        bool _komitehFlag;
        bool _naftFlag;
        /// <summary>
        /// Read from the database only when the program type is Physiotherapy; otherwise it stays 0
        /// unless the name page returns another value.
        /// </summary>
        int _physType = 0;
        //============================================================================================================================
        public frmActivationWizard(ActivationForm_EnterType enter_type)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            GlobalTasks.LoadCenterData();
            // Replaces the button text set in the designer.
            btnNext.Text = "مرحله بعد";

            _enter_type = enter_type;

            // Outside first run the existing settings are copied in, so the name page opens with
            // the current values.
            if (enter_type != ActivationForm_EnterType.FIRST_RUN)
            {
                _is_clinic = MedicalVars.isClinic;
                _is_active = MedicalVars.activationStatus;
                _customer_name = MedicalVars.customerName;
                _customer_id = MedicalVars.customerID;
                if (_is_clinic == false)
                {
                    // string.Format with no arguments returns the text unchanged; only PC and
                    // PhysType are read from the row.
                    string str = string.Format("SELECT PC, PG, PhysType FROM Doctor");
                    DataRow doctor_row = null;
                    // On query failure error 133 is shown and the constructor returns early,
                    // leaving _doctor_id and _physType at 0; the form is still created.
                    if (Database.Query(MedicalVars.dataConnectionString, str, out doctor_row) == false)
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 133", ParizMessageIcon.Error, "Error 133");
                        return;
                    }
                    // A missing row or a null PC leaves _doctor_id at 0.
                    if (doctor_row != null && doctor_row.IsNull("PC") == false)
                        _doctor_id = Convert.ToInt32(doctor_row["PC"]);
                    if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                        _physType = (doctor_row == null || doctor_row.IsNull("PhysType")) ? 0 : Convert.ToInt32(doctor_row["PhysType"]);
                }
            }
        }
        //============================================================================================================================
        //این قسمت برای بررسی فرم هایی که از قبل باز شده
        bool Prepare_FormShow(Type form_type)
        {
            // With a single open form there is nothing to close or find.
            if (Application.OpenForms.Count > 1)
            {
                // If a form of the target type is already open, false is returned so the caller
                // neither creates a duplicate nor changes the stage.
                foreach (var form in Application.OpenForms)
                    if (((Form)form).GetType() == form_type)
                        return false;
                // Closes at most one form, the first in OpenForms that is not named frmStart and
                // is neither the main form nor this wizard.
                foreach (var form in Application.OpenForms)
                {
                    var form_obj = ((Form)form);
                    if (form_obj.Name != "frmStart" && form_obj.GetType() != typeof(DordeRa.frmMain) && form_obj.GetType() != typeof(frmActivationWizard))
                    {
                        form_obj.Close();
                        // Returning right after Close stops the loop from going on over a
                        // collection that Close has just changed.
                        return true;
                    }
                }
            }
            return true;
        }
        //============================================================================================================================
        //این قسمت برای بستن تمامی فرم ها بجز فرم های مورد نظر
        void CloseAllForm()
        {
            // Walks backward because each Close removes an entry from OpenForms and shifts later
            // indices; unlike Prepare_FormShow, frmStart is not spared here.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i].GetType() != typeof(DordeRa.frmMain) && Application.OpenForms[i].GetType() != typeof(frmActivationWizard))
                    Application.OpenForms[i].Close();
        }
        //============================================================================================================================
        //این قسمت برای منظوم کردن فرم به فرم اصلی نرم افزار
        void FormShow(Form new_form)
        {
            // Setting MdiParent to this works because the designer sets IsMdiContainer on the
            // wizard.
            new_form.MdiParent = this;
            new_form.FormBorderStyle = FormBorderStyle.None;
            // A size of 0 by 0 lifts any maximum size the page set for itself.
            new_form.MaximumSize = new Size(0, 0);
            new_form.StartPosition = FormStartPosition.CenterScreen;
            // Dock Fill makes the page fill the MDI client area above the docked pnlDown.
            new_form.Dock = DockStyle.Fill;
            new_form.Show();
        }
        //============================================================================================================================
        void GoToActivationTypePage()
        {
            #region بررسی صحت فرمهای بارز شده، در صورت خطا خروج تابع
            if (Prepare_FormShow(typeof(frmActivationType)) == false)
                return;
            #endregion
            _current_form = new frmActivationType();
            _current_stage = 1;
            FormShow(_current_form);
        }
        //============================================================================================================================
        void GoToActivationNamePage()
        {
            #region بررسی صحت فرمهای بارز شده، در صورت خطا خروج تابع
            if (Prepare_FormShow(typeof(frmActivationName)) == false)
                return;
            #endregion
            _current_form = new frmActivationName(_enter_type, _is_clinic, _customer_name, _doctor_id, _physType);
            _current_stage = 2;
            FormShow(_current_form);
        }
        //============================================================================================================================
        void GoToActivationFranshisPage()
        {
            #region بررسی صحت فرمهای بارز شده، در صورت خطا خروج تابع
            if (Prepare_FormShow(typeof(frmActivationFranshiz)) == false)
                return;
            #endregion
            
            _current_form = new frmActivationFranshiz(_is_clinic);
            _current_stage = 3;
            FormShow(_current_form);
        }
        //============================================================================================================================
        void GoToActivationPasswordPage()
        {
            #region بررسی صحت فرمهای بارز شده، در صورت خطا خروج تابع
            if (Prepare_FormShow(typeof(frmActivationPassword)) == false)
                return;
            #endregion
            _current_form = new frmActivationPassword(_is_clinic, _taminCode, _salamatCode, _nirooCode, _doctor_id);
            _current_stage = 4;
            FormShow(_current_form);
        }
        //============================================================================================================================
        void GoToActivationFinishPage()
        {
            #region بررسی صحت فرمهای بارز شده، در صورت خطا خروج تابع
            if (Prepare_FormShow(typeof(frmActivationFinish)) == false)
                return;
            #endregion
            // The summary is built from the fields as they are at this moment, so it reflects
            // every earlier GetParam.
            _current_form = new frmActivationFinish(GetDataForConfirm());
            _current_stage = 5;
            FormShow(_current_form);
            // From here the next click hits stage 5 and saves, so the button is shown as the
            // finish button.
            btnNext.ButtonMode = ParizButton.Mode.FINISH;
            btnNext.Text = "ثبت اطلاعات";
        }
        //============================================================================================================================
        string GetDataForConfirm()
        {
            // Blocks are separated by blank lines; for an office with only _taminFlag set the text
            // has four blocks: type, doctor name, medical ID and the one insurance with its code.
            string result = string.Format("نوع مرکز: {0}\n\n", _is_clinic ? "مرکز درمانی" : "مطب پزشک");
            if (_is_clinic)
                result += "نام مرکز درمانی: " + _customer_name + "\n\n";
            else
                result += "نام پزشک: " + _customer_name + "\n\n" +
                          "شماره نظام پزشکی: " + _doctor_id + "\n\n";

            if (_taminFlag)
                result += "* بیمه تأمین اجتماعی\nکد قرارداد: " + _taminCode + "\n\n";

            if (_salamatFlag)
                result += "* بیمه خدمات درمانی\nکد قرارداد: " + _salamatCode + "\n\n";

            if (_komitehFlag)
                result += "* بیمه کمیته امداد امام خمینی\nکد قرارداد: " + _komitehCode + "\n\n";

            if (_nirooFlag)
                result += "* بیمه نیروهای مسلح\nکد قرارداد: " + _nirooCode + "\n\n";

            return result;
        }
        //============================================================================================================================
        private void frmActivationVizard_Load(object sender, EventArgs e)
        {
            // Matches the constructor: first run has no stored type yet, so it must be chosen
            // first.
            if (_enter_type == ActivationForm_EnterType.FIRST_RUN)
                GoToActivationTypePage();
            else
                GoToActivationNamePage();
        }
        //============================================================================================================================
        private void btnNext_Click(object sender, EventArgs e)
        {
            //Flow: 1 -> 2 -> 3 -> (4) -> 5, (1 = Type, 2 = Name, 3 = Franchise, 4 = Password, 5 = Finish)
            switch (_current_stage)
            {
                // Each case reads the current page through GetParam into the fields; a false
                // result returns without moving, so the user stays on the same page.
                case 1:
                    if (((frmActivationType)_current_form).GetParam(out _is_clinic) == false)
                        return;
                    GoToActivationNamePage();
                    break;
                case 2:
                    if (((frmActivationName)_current_form).GetParam(out _customer_name, out _doctor_id, out _physType) == false)
                        return;
                    GoToActivationFranshisPage();
                    break;
                case 3:
                    if (((frmActivationFranshiz)_current_form).GetParam(out _taminCode, out _salamatCode, out _nirooCode, out _komitehCode, out _naftCode, out _taminFlag, out _salamatFlag, out _nirooFlag, out _komitehFlag, out _naftFlag) == false)
                        return;
                    // In EDIT_MODE the password page is skipped for an office, or for a clinic
                    // whose codes still match the stored customer code; every other case goes
                    // through the password page.
                    if (_enter_type == ActivationForm_EnterType.EDIT_MODE && (_is_clinic == false || ChangedCustomerID() == false))
                        GoToActivationFinishPage();
                    else
                        GoToActivationPasswordPage();
                    break;
                case 4:
                    if (((frmActivationPassword)_current_form).GetParam(out _is_active, out _customer_id, out _supportdate) == false)
                        return;
                    GoToActivationFinishPage();
                    break;
                case 5:
                    // A failed save leaves the stage at 5 so the user can click again; success
                    // sets DialogResult to OK for the caller.
                    if (SaveAllData() == true)
                        this.DialogResult = DialogResult.OK;
                    break;
            }
        }
        //============================================================================================================================
        static string SqlText(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes
            // an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        //============================================================================================================================
        bool SaveAllData()
        {
            try
            {
                List<string> cmd_list = new List<string>();
                // string.Format writes a bool as True or False; each flag updates the Insurance
                // row whose InsurerCode pairs with it.
                cmd_list.Add(string.Format("UPDATE Insurance SET flag={0} WHERE InsurerCode=103", _taminFlag));
                cmd_list.Add(string.Format("UPDATE Insurance SET flag={0} WHERE InsurerCode=104", _nirooFlag));
                cmd_list.Add(string.Format("UPDATE Insurance SET flag={0} WHERE InsurerCode=105", _salamatFlag));
                cmd_list.Add(string.Format("UPDATE Insurance SET flag={0} WHERE InsurerCode=109", _komitehFlag));
                cmd_list.Add(string.Format("UPDATE Insurance SET flag={0} WHERE InsurerCode=201", _naftFlag));
                // Insurance2 gets the same flags keyed by ID, along with the escaped contract
                // code.
                cmd_list.Add(string.Format("UPDATE Insurance2 SET flag={0}, contractCode='{1}' WHERE ID=103", _taminFlag, SqlText(_taminCode)));
                cmd_list.Add(string.Format("UPDATE Insurance2 SET flag={0}, contractCode='{1}' WHERE ID=104", _nirooFlag, SqlText(_nirooCode)));
                cmd_list.Add(string.Format("UPDATE Insurance2 SET flag={0}, contractCode='{1}' WHERE ID=105", _salamatFlag, SqlText(_salamatCode)));
                cmd_list.Add(string.Format("UPDATE Insurance2 SET flag={0}, contractCode='{1}' WHERE ID=109", _komitehFlag, SqlText(_komitehCode)));
                cmd_list.Add(string.Format("UPDATE Insurance2 SET flag={0}, contractCode='{1}' WHERE ID=201", _naftFlag, SqlText(_naftCode)));
                if (_is_clinic == false)
                {
                    // This UPDATE has no WHERE clause, so every Doctor row gets the name, PG set
                    // to 1 and the physType value.
                    cmd_list.Add(string.Format("UPDATE Doctor SET PF='{0}', PG={1}, physType={2}", SqlText(_customer_name), (int)1, _physType));
                }
                // The whole list is handed over in a single NonQuery call; on false error 135 is
                // shown and nothing further happens.
                if (Database.NonQuery(MedicalVars.dataConnectionString, cmd_list.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 135", ParizMessageIcon.Error, "Error 135");
                    return false;
                }
                // On success the user is asked to run the program again.
                ParizMessage.ShowOkMessage("اطلاعات وارد شده با موفقيت ثبت شد، برنامه را مجددا اجرا نمایید!", ParizMessageIcon.Information, "ثبت اطلاعات");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception while building or running the batch is written to the error file
                // before error 136 is shown.
                Error.SaveToFile(ex, "Error 136");
                ParizMessage.ShowOkMessage("خطای شماره 136", ParizMessageIcon.Error, "Error 136");
                return false;
            }
        }
        //============================================================================================================================
        /// <summary>
        /// بررسی تغییر کد قرارداد و تغییر کد شناسه مرکز
        /// </summary>
        bool ChangedCustomerID()
        {
            // Only the niroo, salamat and tamin codes are compared: a non-empty code whose prefix
            // plus code equals customerCode returns false, meaning unchanged; if _taminCode is "5"
            // and taminPreCode plus "5" equals customerCode, the result is false.
            var customerCode = CenterInf.customerCode;
            if (_nirooCode != "" && (MedicalVars.nirooPreCode + _nirooCode) == customerCode)
                return false;
            if (_salamatCode != "" && (MedicalVars.salamatPreCode + _salamatCode) == customerCode)
                return false;
            if (_taminCode != "" && (MedicalVars.taminPreCode + _taminCode) == customerCode)
                return false;
            return true;
        }
        //============================================================================================================================
    }
}
