/*
 * Handles the service grid, the add and edit buttons, and the save path of a prescription form.
 * Adding or editing a service first checks the insurer, the doctor and the service date, and may
 * call UpdatePrice96.CheckNirooIndex. It then opens frmServiceDetail, either as an MDI child or as
 * a modal dialog, and shares the PS service list with it. A successful detail form triggers
 * btnSave, which runs CheckValidation and then SavePrescription. SavePrescription writes the
 * Prescription row and the PresDetail rows generated by PS, then calls SavePatientFile to fill in
 * the patient columns of the same row. PresID 0 means a new prescription, and that choice drives
 * the INSERT-or-UPDATE branch and what the form does after saving.
 */
using System;
using BralaTix;
using System.Windows.Forms;
using System.Collections.Generic;
using DordeRa;
namespace Dentist
{
    public partial class frmPrescription : ParizForm
    {
        /// <summary>
        /// Only clicks on the delete and edit columns do anything; clicks on any other column fall
        /// through both branches and return.
        /// </summary>
        private void gridServices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks arrive with RowIndex -1, and an empty grid has no row to act on,
                // so both cases return early.
                if (gridServices.Rows.Count < 1 || e.RowIndex < 0)
                    return;

                if (e.ColumnIndex == this.clDelete.Index)
                {
                    //حذف خدمت
                    if (ParizMessage.ShowYesNoMessage("آیا خدمت انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف") == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The service ID is read from the cl_ID cell of the first selected row,
                        // not from e.RowIndex. It is removed from the shared PS list and the grid
                        // is then rebuilt through RefreshServiceDetail.
                        PS.DeleteService((int)this.gridServices.SelectedRows[0].Cells["cl_ID"].Value);
                        this.RefreshServiceDetail(false);
                    }

                }
                else if (e.ColumnIndex == this.clEdit.Index)
                {
                    // The cast throws when SelectedValue is null or not an int, for example while
                    // the combo box is still unbound. The catch maps that case to 0, which the
                    // next check treats as "no insurer chosen".
                    int insuranceID = 0;
                    try
                    {
                        insuranceID = (int)cbInsurance.SelectedValue;
                    }
                    catch
                    {
                        insuranceID = 0;
                    }
                    if (insuranceID == 0)
                    {
                        ParizMessage.ShowOkMessage("ابتدا نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Message, "توجه");
                        // Each failed precheck moves to the first tab before focusing, so the
                        // control with the problem is visible when it gets focus.
                        tabControl1.SelectedIndex = 0;
                        cbInsurance.Focus();
                        return;
                    }


                    // Same pattern as the insurer check: an unbound or missing doctor selection
                    // ends up as 0 and blocks the edit.
                    int doctorID = 0;
                    try
                    {
                        doctorID = (int)cbDoctorName.SelectedValue;
                    }
                    catch
                    {
                        doctorID = 0;
                    }
                    if (doctorID == 0)
                    {
                        ParizMessage.ShowOkMessage("ابتدا پزشک مربوط به نسخه را انتخاب نمایید!", ParizMessageIcon.Message, "توجه");
                        tabControl1.SelectedIndex = 0;
                        cbDoctorName.Focus();
                        return;
                    }

                    DateTime dReceive = new DateTime();
                    // IsPersianDate both validates the text and fills dReceive. The date string
                    // and the 13960401 comparison below depend on it succeeding.
                    if (!dateRD.IsPersianDate(out dReceive))
                    {
                        ParizMessage.ShowOkMessage("تاریخ ارائه خدمت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Message, "افزودن خدمت");
                        tabControl1.SelectedIndex = 0;
                        dateRD.Focus();
                        return;
                    }
                    string rDateString = DateAdv.PersinaDateTimeToString(dReceive);
                    // Cuts the Persian date string down to yyyymmdd. For example, "1396/04/15" gives
                    // "1396" + "04" + "15", which is "13960415". The index arithmetic expects the
                    // string to have a four-digit year and slashes at positions 4 and 7.
                    rDateString = rDateString.Substring(0, 4) + rDateString.Substring(5, 2) + rDateString.Substring(8, 2);
                    // Turning yyyymmdd into an integer lets it be compared numerically with 13960401.
                    int received = Convert.ToInt32(rDateString);
                    // Insurer 104 with a service date on or after 13960401 must pass
                    // CheckNirooIndex. If that check fails, the editor is not opened.
                    if (insuranceID == 104 && received >= 13960401)
                    {
                        //آپدیت آی دی نیرو
                        if (!UpdatePrice96.CheckNirooIndex())
                            return;
                    }

                    // A flag is true only when its control is both visible and checked. A checked
                    // box that is hidden for the current insurer therefore passes false to the
                    // detail form.
                    bool janbazi = (cb_janbaz.Visible && cb_janbaz.Checked) ? true : false;
                    bool soldier = (rb_soldier.Visible && rb_soldier.Checked) ? true : false;

                    //in nested form
                    if (MedicalVars.useNestedWindow)
                    {
                        // In nested-window mode, the code looks for an open frmServiceDetail with
                        // the same presID, so that a prescription has at most one detail window.
                        // For a new prescription, PresID is 0, so any other open detail window
                        // with presID 0 also matches.
                        var openForms = Application.OpenForms;
                        foreach (Form item in openForms)
                        {
                            // GetType() == typeof(...) matches the exact type only. A form derived
                            // from frmServiceDetail is not reused.
                            if (item.GetType() == typeof(frmServiceDetail) && ((frmServiceDetail)item).presID == PresID)
                            {
                                if (item.WindowState == FormWindowState.Minimized)
                                    item.WindowState = FormWindowState.Normal;
                                item.Activate();
                                // When a matching window exists, it is restored and brought
                                // forward, and no new editor is created for the clicked service.
                                return;
                            }
                        }

                        // The trailing cl_ID argument selects the service to edit;
                        // btnAddService_Click calls the same constructor without it. The MDI
                        // parent is looked up in Application.OpenForms by the name string
                        // "frmMain", which matches a form whose Name is that string.
                        var frm = new frmServiceDetail(this, PresID, doctorID, PS, janbazi, soldier, (int)this.gridServices.SelectedRows[0].Cells["cl_ID"].Value) { MdiParent = Application.OpenForms[typeof(frmMain).Name] };
                        // Show() does not block, so the save step is attached to FormClosing
                        // instead of following the call as it does in the modal path.
                        frm.FormClosing += new FormClosingEventHandler(frmServiceDetail_FormClosing);
                        frm.Show();
                        return;
                    }


                    //Show frmServiceDetail
                    frmServiceDetail frmServiceDetail = new frmServiceDetail(this, PresID, doctorID, PS, janbazi, soldier, (int)this.gridServices.SelectedRows[0].Cells["cl_ID"].Value);
                    // In the modal path, the prescription is saved only when the dialog returns OK
                    // and the detail form also set finalResult. An OK without finalResult saves
                    // nothing.
                    if (frmServiceDetail.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmServiceDetail.finalResult)
                        this.btnSave.PerformClick();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the error file under code 203 and the user only sees
                // the numbered message.
                Error.SaveToFile(ex, "Error 203");
                ParizMessage.ShowOkMessage("خطای شماره 203", ParizMessageIcon.Message, "Error 203");
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving. Services already added to PS stay unsaved unless btnSave ran
            // earlier.
            this.Close();
        }
        /// <summary>
        /// Runs the same insurer, doctor, service-date and CheckNirooIndex prechecks as the edit
        /// path, then opens frmServiceDetail with no service ID, so a new service is added.
        /// </summary>
        private void btnAddService_Click(object sender, EventArgs e)
        {
            try
            {
                // An unbound insurer combo box becomes 0 through the catch and stops the add with
                // a prompt.
                int insuranceID = 0;
                try
                {
                    insuranceID = (int)cbInsurance.SelectedValue;
                }
                catch
                {
                    insuranceID = 0;
                }
                if (insuranceID == 0)
                {
                    ParizMessage.ShowOkMessage("ابتدا نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Message, "توجه");
                    tabControl1.SelectedIndex = 0;
                    cbInsurance.Focus();
                    return;
                }


                // A missing doctor selection also becomes 0 and stops the add.
                int doctorID = 0;
                try
                {
                    doctorID = (int)cbDoctorName.SelectedValue;
                }
                catch
                {
                    doctorID = 0;
                }
                if (doctorID == 0)
                {
                    ParizMessage.ShowOkMessage("ابتدا پزشک مربوط به نسخه را انتخاب نمایید!", ParizMessageIcon.Message, "توجه");
                    tabControl1.SelectedIndex = 0;
                    cbDoctorName.Focus();
                    return;
                }

                DateTime dReceive = new DateTime();
                // A service date that does not parse blocks the add, because the yyyymmdd
                // comparison below needs it.
                if (!dateRD.IsPersianDate(out dReceive))
                {
                    ParizMessage.ShowOkMessage("تاریخ ارائه خدمت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Message, "افزودن خدمت");
                    tabControl1.SelectedIndex = 0;
                    dateRD.Focus();
                    return;
                }
                string rDateString = DateAdv.PersinaDateTimeToString(dReceive);
                // Same yyyymmdd derivation as in the edit path: "1396/04/15" becomes 13960415.
                rDateString = rDateString.Substring(0, 4) + rDateString.Substring(5, 2) + rDateString.Substring(8, 2);
                // For example, a service date of 1396/03/31 gives 13960331, which is below
                // 13960401, so CheckNirooIndex is skipped even for insurer 104.
                int received = Convert.ToInt32(rDateString);
                if (insuranceID == 104 && received >= 13960401)
                {
                    //آپدیت آی دی نیرو
                    if (!UpdatePrice96.CheckNirooIndex())
                        return;
                }

                // A new Salamat prescription gets the default visit before its first service.
                if (PresID == 0 && PS.ListCount == 0 && InsurerCode == 105)
                    AddDefaultVisit(doctorID);

                // As in the edit path, hidden controls always yield false whatever their checked
                // state.
                bool janbazi = (cb_janbaz.Visible && cb_janbaz.Checked) ? true : false;
                bool soldier = (rb_soldier.Visible && rb_soldier.Checked) ? true : false;

                //in nested form
                if (MedicalVars.useNestedWindow)
                {
                    // Reuses an already open detail window for this presID instead of opening a
                    // second one.
                    var openForms = Application.OpenForms;
                    foreach (Form item in openForms)
                    {
                        if (item.GetType() == typeof(frmServiceDetail) && ((frmServiceDetail)item).presID == PresID)
                        {
                            if (item.WindowState == FormWindowState.Minimized)
                                item.WindowState = FormWindowState.Normal;
                            item.Activate();
                            return;
                        }
                    }

                    // With no service ID, frmServiceDetail is created for a new service on this
                    // prescription.
                    var frm = new frmServiceDetail(this, PresID, doctorID, PS, janbazi, soldier) { MdiParent = Application.OpenForms[typeof(frmMain).Name] };
                    frm.FormClosing += new FormClosingEventHandler(frmServiceDetail_FormClosing);
                    frm.Show();
                    return;
                }


                //Show frmServiceDetail
                frmServiceDetail frmServiceDetail = new frmServiceDetail(this, PresID, doctorID, PS, janbazi, soldier);
                // A modal add saves the prescription right away when the detail form reports OK
                // and finalResult.
                if (frmServiceDetail.ShowDialog() == System.Windows.Forms.DialogResult.OK && frmServiceDetail.finalResult)
                    this.btnSave.PerformClick();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 204");
                // Unlike the other handlers, the message body here shows only the bare number.
                ParizMessage.ShowOkMessage("204", ParizMessageIcon.Message, "Error 204");
            }
        }

        /// <summary>
        /// رخداد بسته شدن فرم فعالیت برای به روز کردن فرم نخست بعد از ثبت موفق فعالیت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmServiceDetail_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // finalResult is reset before saving, so that one successful detail result leads to
            // one save even if FormClosing fires again for the same form.
            if (((frmServiceDetail)sender).finalResult)
            {
                ((frmServiceDetail)sender).finalResult = false;
                // PerformClick goes through btnSave_Click, so the full CheckValidation runs before
                // anything is written.
                this.btnSave.PerformClick();
            }
        }


        /// <summary>
        /// The save pipeline is CheckValidation, then SavePrescription, then a search refresh and
        /// optional printing. An exception anywhere is reported as 205.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //چک کردن درستی های قبل از ثبت
                if (CheckValidation())
                {
                    // insert_pid receives the new ID for an insert, or PresID for an edit. It is
                    // what Print_Prescription prints.
                    int insert_pid = 0;
                    //ثبت نهایی
                    if (SavePrescription(out insert_pid))
                    {
                        // The shared search data is refreshed only after a successful database
                        // write.
                        GlobalTasks.RefreshSearchData();
                        // The dialog offers only an OK button, so printing is skipped only when
                        // the dialog returns something other than OK, for example when it is
                        // dismissed.
                        if (ParizMessage.Show("اطلاعات نسخه با موفقیت ثبت گردید!", "ثبت نسخه", ParizMessageButtons.OK, ParizMessageIcon.Information) == System.Windows.Forms.DialogResult.OK)
                        {
                            Print_Prescription prePrint = new Print_Prescription(insert_pid);
                            prePrint.Print();
                        }

                        // A new prescription leaves the form open and cleared for the next entry.
                        // An edited one closes the form with DialogResult.Yes, which the opener
                        // can read.
                        if (this.PresID == 0)
                        {
                            this.ClearPrescription();
                            tabControl1.SelectedIndex = 0;
                        }
                        else
                        {
                            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 205");
                ParizMessage.ShowOkMessage("خطای شماره 205", ParizMessageIcon.Message, "Error 205");
            }
        }

        /// <summary>
        /// بازبینی اطلاعات وارد شده در فرم نسخه
        /// بازبینی ها قبل از ثبت نهایی نسخه انجام می شود
        /// چنانچه یکی از موارد صحیح نباشد پیغام مربوط به آن، مورد نمایش قرار می گیرد
        /// </summary>
        /// <returns></returns>
        private bool CheckValidation()
        {
            // The checks run in a fixed order and stop at the first failure: show a message,
            // switch to the first tab where it is done, focus the field, and return false. Some
            // checks ask Yes/No instead, and only a Yes lets validation continue. Any exception
            // also returns false, so nothing is saved.
            try
            {
                //نوع بیمه
                int insuranceID = 0;
                try
                {
                    // A null or non-int SelectedValue throws, and the catch turns it into 0, which
                    // fails the insurer check.
                    insuranceID = (int)cbInsurance.SelectedValue;
                }
                catch
                {
                    insuranceID = 0;
                }
                if (insuranceID == 0)
                {
                    ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    cbInsurance.Focus();
                    return false;
                }

                //پزشک مربوط به نسخه
                int doctorID = 0;
                try
                {
                    // The doctor is required. A missing selection becomes 0 and fails here.
                    doctorID = (int)cbDoctorName.SelectedValue;
                }
                catch
                {
                    doctorID = 0;
                }
                if (doctorID == 0)
                {
                    ParizMessage.ShowOkMessage("نام دندانپزشک را انتخاب نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    cbDoctorName.Focus();
                    return false;
                }

                //شماره سریال
                if (this.txtSN.Text.Trim().Length <= 0)
                {
                    // An empty or whitespace-only serial number is rejected for every insurer.
                    ParizMessage.ShowOkMessage("شماره سریال دفترچه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.txtSN.Focus();
                    return false;
                }
                //چک کردن اینکه اگر بیمه نیروهای مسلح است شماره سریال 10 رقم باشد
                if (Convert.ToInt32(cbInsurance.SelectedValue) == 104)
                {
                    // For insurer 104 the serial must be exactly ten characters and pass
                    // GlobalTasks.IsNumber. For example, "12345" or "12345678AB" fails. This
                    // branch does not switch tabs before focusing.
                    if (this.txtSN.Text.Trim().Length != 10 || !GlobalTasks.IsNumber(this.txtSN.Text.Trim()))
                    {
                        ParizMessage.ShowOkMessage("شماره سریال دفترچه برای بیمه نیروهای مسلح باید ده رقمی باشد!", ParizMessageIcon.Message, "ثبت نسخه");
                        this.txtSN.Focus();
                        return false;
                    }
                }

                //شماره صفحه دفترچه
                if (this.ntxtPageNo.Value <= 0)
                {
                    // The page number has to be positive; 0 and negative values are rejected.
                    ParizMessage.ShowOkMessage("شماره صفحه دفترچه را وارد نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.ntxtPageNo.Focus();
                    return false;
                }


                //چک کردن صحت تاریخ ها
                DateTime dPrescription = new DateTime(), dExpires = new DateTime(), dReceive = new DateTime();
                // All three dates are parsed up front so that each result can be tested separately
                // below.
                bool isPres = datePrescription.IsPersianDate(out dPrescription);
                bool isExp = dateExp.IsPersianDate(out dExpires);
                bool isReceive = dateRD.IsPersianDate(out dReceive);
                if (!isPres)
                {
                    ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.datePrescription.Focus();
                    return false;
                }
                if (!isExp)
                {
                    // An unparseable expiry date is accepted only when the insurer is 103 and the
                    // field is empty. For insurer 103 with a malformed non-empty expiry, or any
                    // other insurer with an empty expiry, validation fails.
                    if (Convert.ToInt32(cbInsurance.SelectedValue) != 103 || !dateExp.IsEmpty())
                    {
                        ParizMessage.ShowOkMessage("تاریخ اعتبار نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                        tabControl1.SelectedIndex = 0;
                        this.dateExp.Focus();
                        return false;
                    }
                }
                if (!isReceive)
                {
                    ParizMessage.ShowOkMessage("تاریخ ارائه خدمت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.dateRD.Focus();
                    return false;
                }

                // An empty expiry skips this check. Otherwise, a result of 1 from Equal triggers
                // the expired-validity prompt, and only a Yes continues.
                if (!dateExp.IsEmpty() && datePrescription.Equal(dateExp) == 1)
                {
                    if (ParizMessage.ShowYesNoMessage("تاریخ اعتبار نسخه به پایان رسیده است، آیا این نسخه ثبت گردد؟", ParizMessageIcon.Question, "ثبت نسخه") != System.Windows.Forms.DialogResult.Yes)
                    {
                        tabControl1.SelectedIndex = 0;
                        this.dateExp.Focus();
                        return false;
                    }
                }

                // The same Equal == 1 result against the service date is a hard stop with no
                // override, unlike the expiry case above.
                if (this.datePrescription.Equal(this.dateRD) == 1)
                {
                    ParizMessage.ShowOkMessage("تاریخ نسخه و تاریخ ارائه خدمت را به صورت صحیح وارد نمایید.\nتاریخ نسخه باید قبل از تاریخ ارائه خدمت باشد!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.dateRD.Focus();
                    return false;
                }
                //تاریخ ویزیت پزشک خانواده
                if (!this.dateKD.IsEmpty())
                {
                    // The family-visit date is optional; it is validated only when something was
                    // entered.
                    DateTime dResult = new DateTime();
                    bool isValid = this.dateKD.IsPersianDate(out dResult);
                    if (!isValid)
                    {
                        ParizMessage.ShowOkMessage("تاریخ ویزیت پزشک خانواده را به صورت صحیح وارد نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                        tabControl1.SelectedIndex = 0;
                        this.dateKD.Focus();
                        return false;
                    }
                }

                //خدمت ارائه شده
                if (PS.ListCount <= 0)
                {
                    // PS must hold at least one service. The focus goes to the add-service button
                    // so the user can add one.
                    ParizMessage.ShowOkMessage("برای ثبت نسخه، حداقل باید یک خدمت دندانپزشکی به آن افزوده شود!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.btnAddService.Focus();
                    return false;
                }

                //شماره نظام پزشک درخواست دهنده
                if (PS.ContainConfirmService(insuranceID) && doctorForConfirm == "")
                {
                    // This is reached when PS contains a service needing confirmation under the
                    // current insurer and doctorForConfirm is the empty string.
                    ParizMessage.ShowOkMessage("لطفا شماره نظام پزشک درخواست دهنده را وارد نمایید!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.dtxtDoctorForConfirm.Focus();
                    return false;
                }
                //مورد تکراری بودن نسخه
                DateTime d = new DateTime();
                // The prescription date is parsed again here; it already passed validation above,
                // so the return value is not checked.
                datePrescription.IsPersianDate(out d);
                string do_prescription = DateAdv.PersinaDateTimeToString(d);
                // This builds a yymmdd string, the same format SavePrescription writes to ND. For
                // example, "1396/04/15" becomes "960415". This differs from the eight-digit
                // yyyymmdd used for the 13960401 comparisons.
                do_prescription = do_prescription.Substring(2, 2) + do_prescription.Substring(5, 2) + do_prescription.Substring(8, 2);
                // A match in IsDuplicatePres, which is given serial, page, date, insurer, doctor
                // and PresID, is a hard stop. The next check omits the page number and only asks
                // for confirmation.
                if (GlobalTasks.IsDuplicatePres(txtSN.Text.Trim(), (int)ntxtPageNo.Value, do_prescription, (int)cbInsurance.SelectedValue, doctorID, PresID))
                {
                    ParizMessage.ShowOkMessage("این نسخه قبلا ثبت شده است!", ParizMessageIcon.Message, "ثبت نسخه");
                    tabControl1.SelectedIndex = 0;
                    this.txtSN.Focus();
                    return false;
                }

                //نسخه های تکراری برای یک بیمار در یک تاریخ
                if (GlobalTasks.CheckDuplicatePres(this.txtSN.Text.Trim(), do_prescription, Convert.ToInt32(cbInsurance.SelectedValue), Convert.ToInt32(cbDoctorName.SelectedValue), PresID))
                {
                    // Another prescription for the same serial and date lets the user choose to
                    // continue; any answer other than Yes stops the save.
                    if (ParizMessage.ShowYesNoMessage("برای این بیمار در تاریخ وارد شده، نسخه دیگری ثبت شده است. آیا ادامه می دهید؟!", ParizMessageIcon.Question, "ثبت نسخه") != System.Windows.Forms.DialogResult.Yes)
                    {
                        tabControl1.SelectedIndex = 0;
                        this.txtSN.Focus();
                        return false;
                    }
                }

                //نام و نام خانوادگی
                if (this.txtFname.Text.Trim() == "" || this.txtLname.Text.Trim() == "")
                {
                    // The prompt appears only while Parameters.ShowMessageOnEmptyPatientName is
                    // true. When the dialog sets isGamThisTime alongside a Yes or No answer, the
                    // parameter is switched off and later saves skip this prompt.
                    if (Parameters.ShowMessageOnEmptyPatientName)
                    {
                        bool isGamThisTime = false;
                        var res = ParizMessage.ShowYesNoMessage("نام یا نام خانوادگی بیمار وارد نشده است، آیا این نسخه ثبت گردد؟", ParizMessageIcon.Question, "ثبت نسخه", ref isGamThisTime);
                        if ((res == DialogResult.Yes || res == DialogResult.No) && isGamThisTime)
                            Parameters.ShowMessageOnEmptyPatientName = false;
                        if (res != System.Windows.Forms.DialogResult.Yes)
                        {
                            // On refusal, the focus goes to the first empty name field, first name
                            // before last name.
                            if (this.txtFname.Text.Trim() == "")
                            {
                                tabControl1.SelectedIndex = 0;
                                this.txtFname.Focus();
                            }
                            else if (this.txtLname.Text.Trim() == "")
                            {
                                tabControl1.SelectedIndex = 0;
                                this.txtLname.Focus();
                            }
                            return false;
                        }
                    }
                }

                //ویزیت
                int countVisit = PS.ContainVisitCode();
                if (countVisit > 0)
                {
                    if (countVisit > 1)
                        if (ParizMessage.ShowYesNoMessage("در این نسخه، بیش از یک بار، ویزیت برای بیمار ثبت شده است، آیا ادامه می دهید؟", ParizMessageIcon.Warning, "ثبت نسخه") != System.Windows.Forms.DialogResult.Yes)
                            return false;

                    int ins = Convert.ToInt32(cbInsurance.SelectedValue);
                    string sp_z = "";
                    // The insurer filter compares exactly for IDs below 1050 and otherwise matches
                    // any PT above 1050. For example, 105 gives "PT=105" and 1052 gives "PT>1050".
                    if (ins < 1050)
                        sp_z = string.Format("PT={0}", ins);
                    else
                        sp_z = "PT>1050";

                    // Counts other prescriptions with the same yymmdd date, serial, insurer filter
                    // and doctor that have a service whose gid is 51. The current record is
                    // excluded by ID, and for a new prescription that ID is 0.
                    string sqlC = string.Format(@"SELECT count(*)
                        FROM (Prescription INNER JOIN PresDetail ON Prescription.ID = PresDetail.ID) 
                        INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid
                        WHERE Prescription.ND = '{0}' AND Prescription.SN = '{1}' AND {2} AND 
                            Prescription.PC={3} AND ServiceDetail2.gid=51 AND Prescription.ID<>{4}",
                            do_prescription, txtSN.Text.Trim().Replace("'", "''"), sp_z, cbDoctorName.SelectedValue, PresID);

                    object counts = null;
                    // If the count query fails, the save is blocked with error 206 rather than
                    // going ahead without the check.
                    if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, sqlC, out counts))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 206", ParizMessageIcon.Message, "Error 206");
                        return false;
                    }
                    int cc = Convert.ToInt32(counts);
                    // A non-zero count asks the user to confirm. The message shows the
                    // prescription date in its full Persian form.
                    if (cc > 0)
                        if (ParizMessage.ShowYesNoMessage(string.Format("ویزیت به تاریخ {0} ، یکبار برای این بیمار ثبت شده است، آیا ادامه می دهید؟", DateAdv.PersinaDateTimeToString(d)),
                            ParizMessageIcon.Warning, "ثبت نسخه") != System.Windows.Forms.DialogResult.Yes)
                            return false;
                }


                //تمام بازبینی های صحت اطلاعات ثبت شده با موفقیت سپری شد
                return true;
            }
            catch (Exception ex)
            {
                // Any exception inside validation is logged as 207 and treated as a failed
                // validation.
                Error.SaveToFile(ex, "Error 207");
                ParizMessage.ShowOkMessage("خطای شماره 207", ParizMessageIcon.Message, "Error 207");
                return false;
            }
        }

        /// <summary>
        /// ثبت کلی اطلاعات نسخه در دیتابیس
        /// </summary>
        /// <returns></returns>
        private bool SavePrescription(out int insert_pid)
        {
            // insert_pid is set before the try, so the out parameter has a value on every return
            // path, including exceptions.
            insert_pid = 0;
            try
            {
                //استرینگ ذخیره سازی در بانک اطلاعاتی
                List<string> cmd = new List<string>();

                //در صورتی که رکورد جدید باشد تولید شماره نسخه جدید
                int pid = 0, tid = 0;
                // For a new record, tid comes from Database.MaxField over Prescription.id. The
                // same value is the INSERT's ID and the key given to PS for the PresDetail rows.
                // pid stays 0.
                if (PresID == 0)
                    tid = (int)Database.MaxField(MedicalVars.dataConnectionString, "Prescription", "id");

                //چنانچه تاریخ اعتبار نسخه خالی نباشد استرینگ مورد نظر برای تاریخ اعتبار نسخه، تهیه می گردد
                DateTime dExpirs = new DateTime();
                // Expiry is stored as eight-digit yyyymmdd, while ND and RD are six-digit yymmdd.
                // An empty expiry field stores an empty string.
                this.dateExp.IsPersianDate(out dExpirs);
                string expirsDate = "";
                if (!dateExp.IsEmpty())
                {
                    expirsDate = "" + DateAdv.PersinaDateTimeToString(dExpirs);
                    expirsDate = expirsDate.Substring(0, 4) + expirsDate.Substring(5, 2) + expirsDate.Substring(8, 2);
                }

                //تاریخ نسخه و تاریخ ارائه سرویس به رشته تبدیل می شوند
                DateTime dPrescription = new DateTime();
                this.datePrescription.IsPersianDate(out dPrescription);
                string presdate = DateAdv.PersinaDateTimeToString(dPrescription);
                // Both the prescription date and the service date are reduced to yymmdd. For
                // example, 1396/04/15 becomes 960415.
                presdate = presdate.Substring(2, 2) + presdate.Substring(5, 2) + presdate.Substring(8, 2);
                DateTime dReceive = new DateTime();
                this.dateRD.IsPersianDate(out dReceive);
                string receiveDate = DateAdv.PersinaDateTimeToString(dReceive);
                receiveDate = receiveDate.Substring(2, 2) + receiveDate.Substring(5, 2) + receiveDate.Substring(8, 2);

                //فرد پاسخگو
                string firstName = this.txtFname.Text.Trim();
                if (firstName != "")
                {
                    // Names that are not empty and not already listed are added to the text boxes'
                    // autocomplete lists, which apply to later entries while the form is open.
                    if (!this.txtFname.AutoCompleteCustomSource.Contains(firstName))
                        this.txtFname.AutoCompleteCustomSource.Add(firstName);
                }
                string lastName = this.txtLname.Text.Trim();
                if (lastName != "")
                {
                    if (!this.txtLname.AutoCompleteCustomSource.Contains(lastName))
                        this.txtLname.AutoCompleteCustomSource.Add(lastName);
                }

                //تاریخ معاینه پزشک خانواده
                string KD_d = "";
                //شرکت بیمه
                int insuranceCompany = 1;
                //تعداد لویزس در نسخه
                int retakes = 0;
                //تاریخ معاینه پزشک خانواده در صورت وارد شدن تبدیل به رشته م می گردد و بعد در رکورد در بانک اطلاعاتی درج می گردد
                if (Convert.ToInt32(cbInsurance.SelectedValue).ToString().Substring(0, 3) == "105")
                {
                    // The enclosing check compares the first three digits of the insurer ID, so
                    // 105 and any longer ID starting with 105, such as 1052, enter this block. An
                    // ID with fewer than three digits would make Substring throw, ending in error
                    // 209. Inside the block, the KD date, booklet type and RP count are read.
                    if (!dateKD.IsEmpty())
                    {
                        //بیمه خانواده
                        DateTime d = new DateTime();
                        this.dateKD.IsPersianDate(out d);
                        KD_d = DateAdv.PersinaDateTimeToString(d);
                        KD_d = KD_d.Substring(2, 2) + KD_d.Substring(5, 2) + KD_d.Substring(8, 2);
                    }

                    //نوع دفترچه
                    insuranceCompany = Convert.ToInt32(cbBookletType.SelectedValue);

                    //لویزها
                    if (this.ntxtRP.Value > 0)
                        retakes = Convert.ToInt32(this.ntxtRP.Value);
                }
                //در صورت انتخاب بیمه تکمیلی ایران نوع شرکت بیمه مورد انتخاب قرار می گیرد
                if (Convert.ToInt32(cbInsurance.SelectedValue).ToString().Substring(0, 3) == "103")
                {
                    // IDs starting with 103 also take insuranceCompany from cbBookletType. All
                    // other insurers keep the default of 1.
                    insuranceCompany = Convert.ToInt32(cbBookletType.SelectedValue);
                }

                //جنسیت
                string gender = "1";
                // Gender is stored as the text "1" unless the female option is checked, in which
                // case it is "0".
                if (rbFemale.Checked)
                    gender = "0";


                //تاریخ تولد
                //در صورت خالی بودن نال ذخیره می گردد
                string birthDateString = BirthDate;
                // An empty BirthDate becomes the unquoted SQL NULL. Otherwise it is quoted with
                // any apostrophes doubled.
                if (birthDateString == "")
                    birthDateString = "NULL";
                else
                    birthDateString = string.Format("'{0}'", birthDateString.Replace("'", "''"));

                //چنانچه رکورد تازه باشد، MAX ID
                if (PresID == 0)
                {
                    // A new record is inserted with flag '1'. janbaz and soldier use the same
                    // visible-and-checked rule as the flags passed to frmServiceDetail.
                    cmd.Add(string.Format(@"INSERT INTO Prescription
                        (ID,ND,RD,VD,KD,PT,CK,SN,NN,GR,RP,PC,NE,FY,janbaz,flag,soldier,DoctorForConfirm,BirthDate)
                        VALUES({0},'{1}','{2}','{3}','{4}',
                        {5},{6},'{7}',{8},'{9}',
                        {10},{11},'{12}','{13}',{14},'1',{15},'{16}',{17})",
                        tid, presdate, receiveDate, expirsDate, KD_d,
                        cbInsurance.SelectedValue, insuranceCompany, txtSN.Text.Trim().Replace("'", "''"), ntxtPageNo.Value, gender,
                        retakes, cbDoctorName.SelectedValue, firstName.Replace("'", "''"), lastName.Replace("'", "''"), ((this.cb_janbaz.Visible && this.cb_janbaz.Checked) ? 1 : 0), ((this.gb_soldier.Visible && this.rb_soldier.Checked == true) ? 1 : 0), (doctorForConfirm ?? "").Replace("'", "''"), birthDateString));
                }
                else
                {
                    // The placeholders are not in order: {15} is PresID and appears in the WHERE
                    // clause, after {16} DoctorForConfirm and {17} BirthDate. Keep the argument
                    // order in step with the text when editing either one.
                    cmd.Add(string.Format(@"UPDATE Prescription SET ND='{0}',RD='{1}',VD='{2}',KD='{3}',
                        PT={4},CK={5},SN='{6}',NN={7},GR='{8}',
                        RP={9},PC={10},NE='{11}',FY='{12}', janbaz={13}, soldier={14}, DoctorForConfirm='{16}', BirthDate={17} WHERE ID = {15}",
                        presdate, receiveDate, expirsDate, KD_d,
                        cbInsurance.SelectedValue, insuranceCompany, txtSN.Text.Trim().Replace("'", "''"), ntxtPageNo.Value, gender,
                        retakes, cbDoctorName.SelectedValue, firstName.Replace("'", "''"), lastName.Replace("'", "''"), ((cb_janbaz.Visible && cb_janbaz.Checked) ? 1 : 0), ((gb_soldier.Visible && rb_soldier.Checked == true) ? 1 : 0), PresID, (doctorForConfirm ?? "").Replace("'", "''"), birthDateString));
                }
                //در صورت ادیت موارد نسخه پاک خواهند شد و دوباره ثبت خواهند شد
                if (PresID != 0)
                    cmd.Add(string.Format("DELETE FROM PresDetail WHERE id = {0}", PresID));

                //PresDetail
                if (PresID == 0)
                    PS.SetCommandText(ref cmd, pid, tid);
                else
                    PS.SetCommandText(ref cmd, pid, PresID);

                // The prescription statement, the DELETE of the old PresDetail rows on edit, and
                // the PresDetail rows generated by PS.SetCommandText are all passed to one
                // Database.NonQuery call in that order.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmd.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 208", ParizMessageIcon.Message, "Error 208");
                    return false;
                }

                // The ID returned for printing is tid for a new record and PresID for an edit.
                if (PresID == 0)
                    insert_pid = tid;
                else
                    insert_pid = PresID;
                // The result of SavePatientFile is not checked. If it fails, it shows its own
                // message, but SavePrescription still returns true and the caller continues to
                // print.
                this.SavePatientFile(insert_pid);
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 209");
                ParizMessage.ShowOkMessage("خطای شماره 209", ParizMessageIcon.Message, "Error 209");
                return false;
            }
        }
        /// <summary>
        /// The parameter is a prescription ID; the patient details are written as extra columns on
        /// that same Prescription row.
        /// </summary>
        private bool SavePatientFile(int patientID)
        {
            try
            {
                //فرمت تاریخ تولد
                string birthdate = "null";
                // When the BirthDate property is empty, dateBirth is used instead, in yyyymmdd
                // form. If that also fails to parse, null is stored. This update overwrites any
                // birth date that SavePrescription wrote moments earlier.
                if (BirthDate == "")
                {
                    DateTime d = new DateTime();
                    if (dateBirth.IsPersianDate(out d))
                    {
                        string dateE = DateAdv.PersinaDateTimeToString(d);
                        birthdate = "'" + dateE.Substring(0, 4) + dateE.Substring(5, 2) + dateE.Substring(8, 2) + "'";
                    }
                }
                else
                {
                    birthdate = "'" + BirthDate.Replace("'", "''") + "'";
                }

                //اطلاعات
                string updateStmntPatient = string.Format(@"UPDATE Prescription SET nationalCode={0},
                    fatherName={1},
                    phones={2},
                    address={3},
                    birthdate ={4},                    
                    fileNumber={5},
                    history={6},
                    comments={7},
                    job={8},
                    drugs={9}",
                    this.dtxtNationalCode._Text.Length == 10 ? "'" + this.dtxtNationalCode._Text.Replace("'", "''") + "'" : "null",
                    this.txtFatherName.Text.Trim() == "" ? "null" : "'" + this.txtFatherName.Text.Trim().Replace("'", "''") + "'",
                    this.txtPhones.Text.Trim() == "" ? "null" : "'" + this.txtPhones.Text.Trim().Replace("'", "''") + "'",
                    this.txtAddress.Text.Trim() == "" ? "null" : "'" + this.txtAddress.Text.Trim().Replace("'", "''") + "'",
                    birthdate,
                    this.txtFileNumber.Text.Trim() == "" ? "null" : "'" + this.txtFileNumber.Text.Trim().Replace("'", "''") + "'",
                    this.txtHistory.Text.Trim() == "" ? "null" : "'" + this.txtHistory.Text.Trim().Replace("'", "''") + "'",
                    this.txtComments.Text.Trim() == "" ? "null" : "'" + this.txtComments.Text.Trim().Replace("'", "''") + "'",
                    this.txtJob.Text.Trim() == "" ? "null" : "'" + this.txtJob.Text.Trim().Replace("'", "''") + "'",
                    this.txtDrugs.Text.Trim() == "" ? "null" : "'" + this.txtDrugs.Text.Trim().Replace("'", "''") + "'");
                // Appends sickness1 to sickness11 from checkBox1 to checkBox11 in gbSickness. Each
                // bool is formatted as True or False. A missing checkbox makes the indexer return
                // null, and the Checked access then throws, which is reported as 209.
                for (int l = 1; l <= 11; l++)
                    updateStmntPatient += string.Format(" ,sickness{0}={1}", l, ((CheckBox)this.gbSickness.Controls["checkBox" + l.ToString()]).Checked);
                // The WHERE clause is added last, after the sickness columns, so it has to stay
                // after the loop.
                updateStmntPatient += string.Format(" WHERE ID = {0}", patientID);

                // A failed update shows the same 208 code that SavePrescription uses for its own
                // write failure.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, updateStmntPatient))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 208", ParizMessageIcon.Message, "Error 208");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 209");
                ParizMessage.ShowOkMessage("خطای شماره 209", ParizMessageIcon.Message, "Error 209");
                return false;
            }
        }
    }
}
