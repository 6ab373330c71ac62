/*
 * Runs a data-entry form for one prescription record and its list of services: a new one when
 * built with no arguments, or an existing one loaded by pid when built with an id. The constructor
 * fills the lookup combo boxes and autocomplete lists from the database. The user then edits the
 * patient, insurance, date and doctor fields, while the service rows live in the shared
 * Prescription_Service object PS, which feeds the grid and the three price totals. Adding or
 * editing a service through frmServiceDetailPhy triggers a save: CheckValidation runs first, then
 * SavePrescription writes the Prescription row and rebuilds its PresDetail rows in one batch of
 * statements. Leave handlers on the serial, date and doctor fields prefill other fields, and the
 * insurance combo reshapes the form per insurer code.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
namespace RadMain
{
    public partial class frmPrescriptionPhy : ParizForm
    {
        /// <summary>
        /// Sets up the form for a new prescription, with PresID left at 0.
        /// </summary>
        public frmPrescriptionPhy()
        {
            InitializeComponent();

            BackColor = MedicalVars.formBackColor;
            gridServices.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;

            // Doctor data is initialized only when not loaded yet, because the doctor-name
            // autocomplete and the code/name leave handlers read from it.
            if (!Doctor.loaded)
                Doctor.Initialize();

            // PS must exist before FillInsuranceComboBox, because binding that combo can raise
            // cbInsurance_SelectedValueChanged, which calls PS.ListCount().
            PS = new Prescription_Service();
            FillInsuranceComboBox();
            FillDoctorBox();
            InitializeDiagnosis();
            // Shows the value Database.MaxField returns for pid, the same call SavePrescription
            // makes to pick the pid of a new row.
            LoadRegisterNumber();
            LoadSickNamesForAutoComplete();
            LoadDoctorNamesForAutoComplete();
        }

        /// <summary>
        /// Opens an existing prescription for editing. this() runs first with PresID still 0, so
        /// everything bound there behaves as in new mode until the record is loaded.
        /// </summary>
        public frmPrescriptionPhy(int presid)
            : this()
        {
            this.Text = "ویرایش نسخه";
            PresID = presid;
            // The register box shows the record's own pid instead of the MaxField value set by the
            // base constructor.
            ntxtRegisterNumber.Value = presid;
            // Print is offered only here, because btnPrint_Click needs a saved PresID.
            btnPrint.Visible = true;
            LoadPrescription();
        }

        /// <summary>
        /// PresID 0 means a new prescription; any other value is the pid being edited. A non-zero
        /// value turns the save into an UPDATE plus a detail delete, disables the monthly count and
        /// the serial lookup, and makes ClearPrescription reload.
        /// </summary>
        int PresID;
        /// <summary>
        /// PS holds the in-memory service rows. The grid, the totals, the service count used by
        /// validation and the detail SQL all come from it, and frmServiceDetailPhy receives it to
        /// add or change rows.
        /// </summary>
        Prescription_Service PS;
        /// <summary>
        /// OldPT is the last insurance id accepted by cbInsurance_SelectedValueChanged and starts
        /// at 0. It is used to roll back a change that would switch the insurer code while services
        /// exist.
        /// </summary>
        int OldPT;

        /// <summary>
        /// Builds the value stored as ND and used in the duplicate check. It takes dateRD's text,
        /// or dateLD's text instead when the program type is Unknown and the insurance is Niroo, or
        /// NirooDaru with Parameters.NirooPhyLastSession set. An invalid date in the chosen box
        /// gives "", even if the other box is valid.
        /// </summary>
        internal string PrescriptionDate
        {
            get
            {
                string s = "";

                if (!dateRD.IsPersianDate(out s))
                    s = "";

                int pt = Convert.ToInt32(cbInsurance.SelectedValue);
                if (MedicalVars.programType == MedicalVars.ProgramType.Unknown)
                {
                    if (pt == (int)GlobalTasks.InsuranceType.Niroo || (pt == (int)GlobalTasks.InsuranceType.NirooDaru && Parameters.NirooPhyLastSession))
                    {
                        if (!dateLD.IsPersianDate(out s))
                            s = "";
                    }
                }

                // A ten-character year-month-day text with separators at positions 4 and 7 keeps
                // characters 2-3, 5-6 and 8-9, giving six digits, two each for year, month and
                // day. Any other length, including "", is returned unchanged.
                if (s.Length == 10)
                    s = s.Substring(2, 2) + s.Substring(5, 2) + s.Substring(8, 2);

                return s;
            }
        }

        /// <summary>
        /// Fills the first- and last-name autocomplete lists with every distinct non-empty name
        /// stored in Prescription. Both queries run before either list is filled, so a failure in
        /// either one leaves both lists untouched and returns false.
        /// </summary>
        bool LoadSickNamesForAutoComplete()
        {
            string sqlSel;
            DataTable tblFnames = null, tblLnames = null;
            try
            {
                sqlSel = "SELECT distinct fname FROM Prescription where fname<>'' order by fname";
                // The SQL condition fname<>'' also excludes NULL rows, so the string casts below
                // never meet DBNull.
                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel, out tblFnames))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 209", ParizMessageIcon.Error, "Error 209");
                    return false;
                }

                sqlSel = "SELECT distinct lname FROM Prescription where lname<>'' order by lname";
                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel, out tblLnames))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 210", ParizMessageIcon.Error, "Error 210");
                    return false;
                }

                foreach (DataRow row in tblFnames.Rows)
                    txtFname.AutoCompleteCustomSource.Add((string)row[0]);

                foreach (DataRow row in tblLnames.Rows)
                    txtLname.AutoCompleteCustomSource.Add((string)row[0]);

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 211");
                ParizMessage.ShowOkMessage("خطای شماره 211", ParizMessageIcon.Error, "Error 211");
                return false;
            }
        }

        /// <summary>
        /// Adds each name from Doctor.GetDoctorNames to the doctor autocomplete, skipping names
        /// already present, so repeated calls add no duplicates.
        /// </summary>
        bool LoadDoctorNamesForAutoComplete()
        {
            try
            {
                foreach (string s in Doctor.GetDoctorNames())
                {
                    if (!txtDoctorName.AutoCompleteCustomSource.Contains(s))
                        txtDoctorName.AutoCompleteCustomSource.Add(s);
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 211");
                ParizMessage.ShowOkMessage("خطای شماره 211", ParizMessageIcon.Error, "Error 211");
                return false;
            }
        }

        /// <summary>
        /// مقدار بیشینه شماره نسخه را در پایگاه داده جست و جو می نماید
        /// و مقدار به دست آمده را در فیلد شماره ثبت قرار می دهد
        /// </summary>
        /// <returns>خروجی نتیجه عملیات</returns>
        bool LoadRegisterNumber()
        {
            try
            {
                // MaxField's result is unboxed straight to int, so a value of any other boxed type
                // throws and is reported as an error.
                int maxID = (int)Database.MaxField(MedicalVars.dataConnectionString, "Prescription", "pid");

                ntxtRegisterNumber.Value = maxID;
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 212");
                ParizMessage.ShowOkMessage("خطای شماره 212", ParizMessageIcon.Error, "Error 213");
                return false;
            }
        }

        /// <summary>
        /// Shows the next running number for the selected insurance within the prescription's year
        /// and month: if GlobalTasks.GetListCount reports 7, the box shows 8. If the lookup fails,
        /// the box is cleared. If datePrescription is not a valid date, the box is left untouched
        /// and the method still returns true.
        /// </summary>
        bool LoadPresCountInThisMonth()
        {
            DateTime date = new DateTime();
            try
            {
                if (datePrescription.IsPersianDate(out date))
                {
                    int count;
                    int insuranceID = Convert.ToInt32(cbInsurance.SelectedValue);
                    if (GlobalTasks.GetListCount(insuranceID, datePrescription.Year, datePrescription.Month, out count))
                        ntxtPresCount.Value = count + 1;
                    else
                        ntxtPresCount.Clear();
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 214");
                ParizMessage.ShowOkMessage("خطای شماره 214", ParizMessageIcon.Error, "Error 214");
                return false;
            }
        }

        /// <summary>
        /// اطلاعات نوع بیمه را از پایگاه داده جست و جو میکند
        /// و به نمایش در کومبوباکس نوع بیمه می پردازد
        /// </summary>
        /// <returns>خروجی نتیجه‌عملیات</returns>
        bool FillInsuranceComboBox()
        {
            string whereCon;
            string sqlSel;
            DataTable tbl = null;
            try
            {
                // Only insurances with flag set are listed, and outside clinic mode they must also
                // have fordoctor set.
                whereCon = " WHERE flag = True ";
                if (!MedicalVars.isClinic)
                    whereCon += " AND fordoctor = True ";
                sqlSel = String.Format("select * from insurance {0} order by SortIndex", whereCon);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel, out tbl))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 215", ParizMessageIcon.Error, "Error 215");
                    return false;
                }

                // With a single insurance there is nothing to choose, so Tab skips the combo.
                if (tbl.Rows.Count == 1)
                    cbInsurance.TabStop = false;
                // DataSource is assigned before DisplayMember and ValueMember. If the
                // value-changed handler runs at that point, SelectedValue is still a row object,
                // the handler's int cast fails, and it returns early.
                cbInsurance.DataSource = tbl;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 216");
                ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Error, "Error 216");
                return false;
            }
        }

        /// <summary>
        /// اطلاعات مسئولین فنی را از پایگاه داده جست و جو میکند
        /// و به نمایش در کومبوباکس مسئولین می پردازد
        /// </summary>
        bool FillDoctorBox()
        {
            string sqlSel;
            DataTable tbl = null;
            try
            {
                // Each entry shows the name, " - " and the code, and the code PC is the bound
                // value.
                sqlSel = String.Format("select PC, PF + ' - ' + str(PC) AS doctor_name from doctor where flag=True order by PC");
                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel, out tbl))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 217", ParizMessageIcon.Error, "Error 217");
                    return false;
                }

                //در صورتی که تنها یک رکورد در دیتابیس مندسان موجود باشد، اما به عنوان مسئول فنی نمایش داده شود 
                if (tbl.Rows.Count <= 1)
                    cbTechnicalOfficer.TabStop = false;
                else
                {
                    // With two or more officers, a placeholder row with PC "0" goes in at index 0,
                    // so index 0 means nothing was chosen. The officer checks in
                    // btnAddService_Click, gridServices_CellDoubleClick and CheckValidation accept
                    // index 0 only when the list has exactly one item. With zero rows,
                    // SelectedIndex is -1 and every check refuses.
                    DataRow newRow = tbl.NewRow();
                    newRow["PC"] = "0";
                    newRow["doctor_name"] = "انتخاب کنید...";
                    tbl.Rows.InsertAt(newRow, 0);
                }
                // Binding after the insert makes the placeholder the first selection.
                cbTechnicalOfficer.DataSource = tbl;
                cbTechnicalOfficer.DisplayMember = "doctor_name";
                cbTechnicalOfficer.ValueMember = "PC";

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 218");
                ParizMessage.ShowOkMessage("خطای شماره 218", ParizMessageIcon.Error, "Error 218");
                return false;
            }
        }


        /// <summary>
        /// Loads the diagnosis list and always puts a placeholder with ID 0 at the top.
        /// ClearPrescription selects 0, LoadPrescription uses 0 for a NULL Diagnosis, and
        /// SavePrescription stores 0 when nothing was chosen.
        /// </summary>
        bool InitializeDiagnosis()
        {
            string sqlSel;
            DataTable tbl = null;
            try
            {
                sqlSel = String.Format("select ID,Description from tbDiagnosis order by ID");
                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel, out tbl))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 219", ParizMessageIcon.Error, "Error 219");
                    return false;
                }

                DataRow newRow = tbl.NewRow();
                newRow["ID"] = "0";
                newRow["Description"] = "انتخاب کنید...";
                tbl.Rows.InsertAt(newRow, 0);

                cmbDiagnosis.DataSource = tbl;
                cmbDiagnosis.DisplayMember = "Description";
                cmbDiagnosis.ValueMember = "ID";

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 220");
                ParizMessage.ShowOkMessage("خطای شماره 220", ParizMessageIcon.Error, "Error 220");
                return false;
            }
        }

        /// <summary>
        /// Reads the Prescription row for PresID into the fields and its PresDetail rows into PS,
        /// then redraws the grid and totals. It returns false if either query fails.
        /// </summary>
        bool LoadPrescription()
        {
            string sqlSel;
            DataRow row = null;
            string ND, RD, VD, LD;
            int PT;
            string sqlSel2;
            DataTable tbl = null;
            try
            {
                sqlSel = String.Format("select * from prescription where pid = {0}", PresID);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel, out row))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 221", ParizMessageIcon.Error, "Error 221");
                    return false;
                }

                // ND, RD, VD, SN and GR are read with plain string casts, so a NULL in any of them
                // throws and is reported as error 223. LD, NN, komitehRefer and the name and
                // doctor columns are checked for NULL first.
                ND = (string)row["ND"];
                if (ND != "")
                    datePrescription.SetDate(ND);
                RD = (string)row["RD"];
                if (RD != "")
                    dateRD.SetDate(RD);
                VD = (string)row["VD"];
                // dateExp is cleared explicitly on an empty VD, while the other date boxes keep
                // whatever they held.
                if (VD != "")
                    dateExp.SetDate(VD);
                else
                    dateExp.Clear();
                LD = row.IsNull("LD") ? "" : (string)row["LD"];
                if (LD != "")
                    dateLD.SetDate(LD);
                
                PT = (int)row["PT"];
                // Only PT 104 shows the two checkboxes here. A stored soldier flag is ignored when
                // janbaz is set, the same way the flags are combined on save.
                if (PT == 104) //بنیادشهید
                {
                    cb_janbaz.Visible = true;
                    cb_janbaz.Checked = (bool)row["janbaz"];

                    chkSoldier.Visible = true;
                    chkSoldier.Checked = false;
                    if (!row.IsNull("Soldier"))
                        chkSoldier.Checked = (bool)row["Soldier"] && !cb_janbaz.Checked;
                }
                else
                {
                    cb_janbaz.Visible = false;
                    chkSoldier.Visible = false;
                }

                // The inner join keeps only detail rows whose SID exists in phyServiceDetail. The
                // aliases fullname and MG are the column names handed to PS.LoadFromDataTable.
                sqlSel2 = string.Format(@"SELECT phyServiceDetail.sname AS fullname, phyServiceDetail.scode AS MG, phyServiceDetail.SID, 
                        PresDetail.MP, PresDetail.MS, PresDetail.MR, PresDetail.MI, PresDetail.OrganID, PresDetail.OrganCount, PresDetail.TestResult
                    FROM PresDetail INNER JOIN phyServiceDetail ON PresDetail.SID = phyServiceDetail.SID where PresDetail.pid = {0}", PresID);
                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel2, out tbl))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 222", ParizMessageIcon.Error, "Error 222");
                    return false;
                }

                // Setting the insurance runs cbInsurance_SelectedValueChanged when the value
                // changes, and that handler may reset the checkbox visibility set above from the
                // insurer code. This has to happen before PS.LoadFromDataTable: while PS is still
                // empty, the handler's rollback for a changed insurer code does not undo the
                // selection.
                cbInsurance.SelectedValue = PT;
                // komitehRefer is read only for PT 109.
                if (PT == 109 && !row.IsNull("komitehRefer"))
                    txt_komitehRefer.Text = (string)row["komitehRefer"];
                txtSN.Text = (string)row["SN"];
                if (!row.IsNull("NN"))
                    ntxtPageNo.Value = Convert.ToInt32(row["NN"]);
                else
                    ntxtPageNo.Value = 0;
                // GR "1" selects male and any other value selects female, matching the "1"/"0"
                // that SavePrescription writes.
                if ((string)row["GR"] == "1")
                    rbMale.Checked = true;
                else
                    rbFemale.Checked = true;
                cbTechnicalOfficer.SelectedValue = row["PC"];
                if (!row.IsNull("fname"))
                    txtFname.Text = (string)row["fname"];
                if (!row.IsNull("lname"))
                    txtLname.Text = (string)row["lname"];
                if (!row.IsNull("DoctorCode"))
                    ntxtDoctorCode.Value = Convert.ToInt32(row["DoctorCode"]);
                if (!row.IsNull("DoctorName"))
                    txtDoctorName.Text = (string)row["DoctorName"];
                cmbDiagnosis.SelectedValue = row.IsNull("Diagnosis") ? 0 : Convert.ToInt32(row["Diagnosis"]);

                // PS is filled only after all header fields, so the insurance change above is not
                // blocked.
                PS.LoadFromDataTable(tbl);

                RefreshServiceDetail(false);

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 223");
                ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Error, "Error 223");
                return false;
            }
        }

        /// <summary>
        /// Refills the grid from PS and shows the three totals it sums through the ref arguments.
        /// With scrollToBottom set, the last row is scrolled into view; every caller in this form
        /// passes false.
        /// </summary>
        internal void RefreshServiceDetail(bool scrollToBottom = false)
        {
            try
            {
                long TotalPrice = 0, TotalSick = 0, TotalIns = 0;
                PS.FillDataGrid(gridServices, ref TotalPrice, ref TotalSick, ref TotalIns);
                mtxtTotalPrice.Value = TotalPrice;
                mtxtSickPrice.Value = TotalSick;
                mtxtInsurancePrice.Value = TotalIns;

                if (scrollToBottom)
                    gridServices.FirstDisplayedScrollingRowIndex = gridServices.RowCount - 1;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 224");
                ParizMessage.ShowOkMessage("خطای شماره 224", ParizMessageIcon.Error, "Error 224");
            }
        }

        /// <summary>
        /// Resets the form for the next entry after a save. datePrescription, the insurance and the
        /// technical officer are not cleared, so they carry over to the next prescription. With
        /// PresID set, it reloads the stored record instead of leaving an empty service list.
        /// </summary>
        void ClearPrescription()
        {
            try
            {
                //پاک کردن فیلدها
                txtFname.Clear();
                txtLname.Clear();
                ntxtPageNo.Clear();
                txtSN.Clear();
                dateExp.Clear();
                dateRD.Clear();
                dateLD.Clear();
                rbMale.Checked = true;
                // Empties PS before the totals are zeroed and the grid is refreshed.
                PS.DeleteService();
                mtxtSickPrice.Value = mtxtTotalPrice.Value = mtxtInsurancePrice.Value = 0;

                //بارگذاری اطلاعات مربوط به نسخه
                if (PresID != 0)
                    LoadPrescription();
                else
                    RefreshServiceDetail(false);

                //focus کردن در فیلد سریال دفترچه
                txtSN.Focus();

                cb_janbaz.Checked = chkSoldier.Checked = false;
                cbInsurance.Enabled = true;
                ntxtPresCount.Clear();
                txt_komitehRefer.Clear();
                ntxtDoctorCode.Clear();
                txtDoctorName.Clear();
                cmbDiagnosis.SelectedValue = 0;
                // Recomputes the register number so it reflects the row just saved.
                LoadRegisterNumber();
                ActiveControl = txtSN;
                txtSN.Focus();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 225");
                ParizMessage.ShowOkMessage("خطای شماره 225", ParizMessageIcon.Error, "Error 225");
            }
        }

        /// <summary>
        /// Handles only the image delete column; clicks on other columns do nothing here. The guard
        /// drops header clicks and clicks on an empty grid.
        /// </summary>
        private void gridServices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //ابتدا چک می کند، آیا ستونی که انتخاب شده، جزو ستون های فعال می باشد یا خیر
                if (e.RowIndex < 0 || gridServices.Rows.Count < 1)
                    return;

                //آیا ستون حذف، انتخاب شده است؟؟
                if (e.ColumnIndex == clDelete.Index)
                {
                    if (ParizMessage.ShowYesNoMessage("آیا خدمت انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف")
                        == DialogResult.Yes)
                    {
                        // With full-row select and MultiSelect off, the clicked row is the single
                        // selected row, and its cl_ID value identifies the service in PS.
                        PS.DeleteService((int)gridServices.SelectedRows[0].Cells["cl_ID"].Value);
                        RefreshServiceDetail(false);
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 226");
                ParizMessage.ShowOkMessage("خطای شماره 226", ParizMessageIcon.Error, "Error 226");
            }
        }

        //عملکرد فرم
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //فراخوانی فرم افزودن خدمات
        private void btnAddService_Click(object sender, EventArgs e)
        {
            // Opens frmServiceDetailPhy for a new service, but only after the technical officer,
            // dateRD and dateLD pass their checks.
            bool isJanbaz, isSoldier;
            DateTime date = new DateTime();
            try
            {
                // Accepts the only entry of a one-item officer list, or any real entry after the
                // placeholder at index 0 of a longer list.
                if ((cbTechnicalOfficer.Items.Count == 1 && cbTechnicalOfficer.SelectedIndex == 0) || (cbTechnicalOfficer.SelectedIndex > 0))
                {
                    // Each flag counts only while its checkbox is visible, and janbaz takes
                    // precedence over soldier.
                    isJanbaz = (cb_janbaz.Visible && cb_janbaz.Checked);
                    isSoldier = (chkSoldier.Visible && chkSoldier.Checked && !isJanbaz);

                    if (!dateRD.IsPersianDate(out date))
                    {
                        ParizMessage.ShowOkMessage("تاریخ اولین جلسه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "افزودن خدمت");
                        datePrescription.Focus();
                        return;
                    }
                    if (!dateLD.IsPersianDate(out date))
                    {
                        ParizMessage.ShowOkMessage("تاریخ آخرین جلسه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "افزودن خدمت");
                        dateLD.Focus();
                        return;
                    }

                    // The detail form receives PS itself and edits it directly, along with the
                    // insurance id and the officer code.
                    if (new frmServiceDetailPhy(this, Convert.ToInt32(cbInsurance.SelectedValue), PS, false, isJanbaz, isSoldier, Convert.ToInt32(cbTechnicalOfficer.SelectedValue))
                        .ShowDialog() == DialogResult.OK)
                    {
                        // A confirmed service saves the whole prescription at once through
                        // btnSave, which runs full validation. If validation fails, the new
                        // service stays in PS but is not written.
                        btnSave.PerformClick();
                    }
                }
                else
                {
                    ParizMessage.ShowOkMessage("ابتدا مسئول فنی را از لیست انتخاب نمایید!", ParizMessageIcon.Error, "افزودن خدمت");
                    cbTechnicalOfficer.Focus();
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 227");
                ParizMessage.ShowOkMessage("خطای شماره 227", ParizMessageIcon.Error, "Error 227");
            }
        }

        //ثبت اطلاعات
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validates the form, saves it, then offers to print the saved pid.
            int insertedPID = 0;
            try
            {
                //بررسی کردن وقوع شرایط لازم پیش از ثبت نسخه
                if (CheckValidation())
                {
                    if (SavePrescription(out insertedPID))
                    {
                        // Printing happens only when the success message returns OK.
                        if (ParizMessage.Show("اطلاعات نسخه با موفقیت ثبت گردید!", "ثبت نسخه", ParizMessageButtons.OK, ParizMessageIcon.Information) == DialogResult.OK)
                            new PrintPrescription(insertedPID).Print();

                        // A new prescription clears the form for the next entry. An edited one
                        // sets DialogResult to Yes, which closes the form when it was shown with
                        // ShowDialog.
                        if (PresID == 0)
                            ClearPrescription();
                        else
                            DialogResult = System.Windows.Forms.DialogResult.Yes;
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 228");
                ParizMessage.ShowOkMessage("خطای شماره 228", ParizMessageIcon.Error, "Error 228");
            }
        }

        //بررسی شرایط ثبت نسخه
        bool CheckValidation()
        {
            // Runs the checks in a fixed order and stops at the first failure, showing its message
            // and moving focus to the field at fault. It returns true only when every check
            // passes, and an exception also returns false.
            int insuranceID;
            DateTime date = new DateTime();
            bool IsValidED, IsValidVD, IsValidRD, IsValidLD;
            try
            {
                if (cbInsurance.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    cbInsurance.Focus();
                    return false;
                }
                insuranceID = Convert.ToInt32(cbInsurance.SelectedValue);

                // This is the officer rule from btnAddService_Click in negated form: a one-item
                // list needs any selection, and a longer list needs index 1 or more.
                if ((cbTechnicalOfficer.Items.Count == 1 && cbTechnicalOfficer.SelectedIndex < 0) || (cbTechnicalOfficer.Items.Count != 1 && cbTechnicalOfficer.SelectedIndex < 1))
                {
                    ParizMessage.ShowOkMessage("مسئول فنی را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    cbTechnicalOfficer.Focus();
                    return false;
                }
                if (txtSN.Text.Trim().Length <= 0)
                {
                    if (insuranceID == (int)GlobalTasks.InsuranceType.Komitehdolat)
                        ParizMessage.ShowOkMessage("کد مددجو را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    else
                        ParizMessage.ShowOkMessage("شماره سریال دفترچه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    txtSN.Focus();
                    return false;
                }
                // For the Janbazan types, the trimmed serial must be exactly ten characters and
                // pass GlobalTasks.IsNumber.
                if (insuranceID == (int)GlobalTasks.InsuranceType.Janbazan || insuranceID == (int)GlobalTasks.InsuranceType.JanbazanDaru) //گروه بیمه ای بنیاد شهید و مستضعفان
                {
                    if (txtSN.Text.Trim().Length != 10 || !GlobalTasks.IsNumber(txtSN.Text.Trim()))
                    {
                        ParizMessage.ShowOkMessage("شماره سریال دفترچه برای بیمه انتخاب شده، باید ده رقمی باشد!", ParizMessageIcon.Error, "ثبت نسخه");
                        txtSN.Focus();
                        return false;
                    }
                }
                if (insuranceID == (int)GlobalTasks.InsuranceType.TaminEjtemai) //گروه بیمه ای تامین اجتماعی
                {
                    // For TaminEjtemai only the length is checked: 16, 17 or 18 characters after
                    // trimming.
                    if (txtSN.Text.Trim().Length > 18 || txtSN.Text.Trim().Length < 16)
                    {
                        ParizMessage.ShowOkMessage("شماره سریال دفترچه برای بیمه تامین اجتماعی، باید بین 16 تا 18 رقم باشد!", ParizMessageIcon.Error, "ثبت نسخه");
                        txtSN.Focus();
                        return false;
                    }
                }
                // The designer starts the page box at long.MinValue, so an untouched box fails the
                // <= 0 test. Komitehdolat has no page number and skips this check.
                if((ntxtPageNo.Value <= 0) && (insuranceID != (int)GlobalTasks.InsuranceType.Komitehdolat))
                {
                    ParizMessage.ShowOkMessage("شماره صفحه دفترچه را وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    ntxtPageNo.Focus();
                    return false;
                }


                // All four dates are parsed first; only the validity flags are used below.
                IsValidED = datePrescription.IsPersianDate(out date);
                IsValidVD = dateExp.IsPersianDate(out date);
                IsValidRD = dateRD.IsPersianDate(out date);
                IsValidLD = dateLD.IsPersianDate(out date);


                if (!IsValidED)
                {
                    ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    datePrescription.Focus();
                    return false;
                }
                if (!IsValidVD)
                {
                    // An invalid expiry date passes only when the insurance is TaminEjtemai and
                    // dateExp is empty. For any other insurance, or for a non-empty bad date, it
                    // is rejected.
                    if (Convert.ToInt32(cbInsurance.SelectedValue) != (int)GlobalTasks.InsuranceType.TaminEjtemai || !dateExp.IsEmpty()) //گروه بیمه ای تامین اجتماعی
                    {
                        ParizMessage.ShowOkMessage("تاریخ اعتبار نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                        dateExp.Focus();
                        return false;
                    }
                }
                if (!IsValidRD)
                {
                    ParizMessage.ShowOkMessage("تاریخ اولین را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    dateRD.Focus();
                    return false;
                }
                if (!IsValidLD)
                {
                    ParizMessage.ShowOkMessage("تاریخ آخرین جلسه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    dateLD.Focus();
                    return false;
                }

                // The expiry comparison applies only when an expiry date is given and the
                // insurance is not Refah. A result of 1 from datePrescription.Equal(dateExp) asks
                // for confirmation, and any answer but Yes stops the save.
                if (!dateExp.IsEmpty())
                {
                    int ins = 0;
                    try
                    {
                        ins = Convert.ToInt32(cbInsurance.SelectedValue);
                    }
                    catch { ins = 0; }

                    if (ins != (int)GlobalTasks.InsuranceType.Refah)
                    {
                        if ((datePrescription.Equal(dateExp) == 1) &&
                            (ParizMessage.ShowYesNoMessage("تاریخ اعتبار نسخه به پایان رسیده است، آیا این نسخه ثبت گردد؟", ParizMessageIcon.Question, "ثبت نسخه")
                            != DialogResult.Yes))
                        {
                            dateExp.Focus();
                            return false;
                        }
                    }
                }
                // A result of 1 from Equal against dateRD is refused with no option to continue.
                if (datePrescription.Equal(dateRD) == 1)
                {
                    ParizMessage.ShowOkMessage("تاریخ نسخه و تاریخ ارائه خدمت را به صورت صحیح وارد نمایید.\nتاریخ نسخه باید قبل از تاریخ ارائه خدمت باشد!", ParizMessageIcon.Error, "ثبت نسخه");
                    dateRD.Focus();
                    return false;
                }

                // Both an untouched doctor code (long.MinValue) and zero fail this check.
                if (ntxtDoctorCode.Value <= 0)
                {
                    ParizMessage.ShowOkMessage("شماره نظام پزشکی پزشک معالج را وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    ntxtDoctorCode.Focus();
                    return false;
                }
                if (PS.ListCount() <= 0)
                {
                    ParizMessage.ShowOkMessage("برای ثبت نسخه، حداقل باید یک خدمت به آن افزوده شود!", ParizMessageIcon.Error, "ثبت نسخه");
                    btnAddService.Focus();
                    return false;
                }

                //بررسی تکراری بودن نسخه
                datePrescription.IsPersianDate(out date);
                // The date saved as ND (the last session for Niroo), so a saved copy is found.
                string ND = PrescriptionDate;
                // The duplicate check uses the same ND, page-number rule and trimmed serial that
                // SavePrescription stores, and passes PresID, which is 0 for a new record.
                var pageNo = insuranceID == (int)GlobalTasks.InsuranceType.Komitehdolat ? 0 : (int)ntxtPageNo.Value;
                if (GlobalTasks.IsDuplicatePres(txtSN.Text.Trim(), pageNo, ND, (int)cbInsurance.SelectedValue, PresID))
                {
                    ParizMessage.ShowOkMessage("این نسخه قبلا ثبت شده است!", ParizMessageIcon.Error, "ثبت نسخه");
                    txtSN.Focus();
                    return false;
                }

                // With the alarm parameter on, a blank first or last name needs a Yes to continue.
                // Ticking the do-not-show-again option with either Yes or No turns the parameter
                // off for later saves. Any answer other than Yes returns false and focuses the
                // first blank name box; with the parameter off, blank names pass silently.
                if ((txtFname.Text.Trim() == "") || (txtLname.Text.Trim() == ""))
                {
                    if (Parameters.ShowAlarmForBlankPatientName)
                    {
                        bool notShowAgain = false;
                        DialogResult result = ParizMessage.ShowYesNoMessage("نام یا نام خانوادگی بیمار وارد نشده است، آیا این نسخه ثبت گردد؟",
                            ParizMessageIcon.Question, "ثبت نسخه", ref notShowAgain);
                        if (((result == DialogResult.Yes) || (result == DialogResult.No)) & notShowAgain)
                            Parameters.ShowAlarmForBlankPatientName = false;

                        if (result != DialogResult.Yes)
                        {
                            if (txtFname.Text.Trim() == "")
                                txtFname.Focus();
                            else if (txtLname.Text.Trim() == "")
                                txtLname.Focus();

                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 230");
                ParizMessage.ShowOkMessage("خطای شماره 230", ParizMessageIcon.Error, "Error 230");
                return false;
            }
        }

        /// <summary>
        /// Builds every SQL statement for the save into one array and runs them with a single
        /// Database.NonQuery call; on success, insertPID receives the pid that was written. The
        /// array holds the Prescription INSERT or UPDATE, then the PresDetail DELETE for an edit,
        /// then the service slots that PS.SetCommandText fills.
        /// </summary>
        bool SavePrescription(out int insertPID)
        {
            insertPID = 0;

            int count_sqls;
            string[] sqlNonQuery;
            int s, pid_val;
            DateTime date = new DateTime();
            string edate;
            DateTime date2 = new DateTime();
            string PrD;
            DateTime date3 = new DateTime();
            string rdate;
            DateTime date4 = new DateTime();
            string ldate;
            try
            {
                // The array is sized as service count plus one, plus one more for an edit. For
                // example, three services need 4 slots for a new prescription (insert plus three
                // details) and 5 for an edit (update, delete, three details).
                count_sqls = PS.ListCount() + 1;
                if (PresID != 0)
                    count_sqls = count_sqls + 1;
                sqlNonQuery = new string[count_sqls];
                s = 0;
                pid_val = 0;

                // The new pid comes from Database.MaxField at save time, the same call
                // LoadRegisterNumber displays.
                if (PresID == 0)
                    pid_val = (int)Database.MaxField(MedicalVars.dataConnectionString, "Prescription", "pid");

                // The dates are stored in different shapes: VD and LD as eight digits with a
                // four-digit year, RD as six digits with a two-digit year, and ND as the six
                // digits from PrescriptionDate. An empty expiry date or an invalid RD or LD is
                // stored as "".
                dateExp.IsPersianDate(out date);
                edate = "";
                if (!dateExp.IsEmpty())
                {
                    edate = DateAdv.PersinaDateTimeToString(date);
                    // Taking characters 0-3, 5-6 and 8-9 relies on the text from
                    // DateAdv.PersinaDateTimeToString having separators at positions 4 and 7.
                    edate = edate.Substring(0, 4) + edate.Substring(5, 2) + edate.Substring(8, 2);
                }

                datePrescription.IsPersianDate(out date2);
                PrD = PrescriptionDate;

                if (!dateRD.IsPersianDate(out date3))
                    rdate = "";
                else
                {
                    rdate = DateAdv.PersinaDateTimeToString(date3);
                    rdate = rdate.Substring(2, 2) + rdate.Substring(5, 2) + rdate.Substring(8, 2);
                }

                if (!dateLD.IsPersianDate(out date4))
                    ldate = "";
                else
                {
                    ldate = DateAdv.PersinaDateTimeToString(date4);
                    ldate = ldate.Substring(0, 4) + ldate.Substring(5, 2) + ldate.Substring(8, 2);
                }

                // Names are added to their autocomplete lists before the write, so they stay
                // offered even if the statements fail.
                string fname = txtFname.Text.Trim();
                if ((fname != "") && (!txtFname.AutoCompleteCustomSource.Contains(fname)))
                    txtFname.AutoCompleteCustomSource.Add(fname);

                string lname = txtLname.Text.Trim();
                if ((lname != "") && (!txtLname.AutoCompleteCustomSource.Contains(lname)))
                    txtLname.AutoCompleteCustomSource.Add(lname);

                // PrP, CK, RP and the zero flags passed below are written as the same fixed values
                // on every save.
                string PrP = "";
                int CK = 1;
                int RP = 0;
                string GR = "1"; //جنسیت مرد
                if (rbFemale.Checked)
                    GR = "0"; //جنسیت مونث

                // Komitehdolat always stores page 0, matching the duplicate check in
                // CheckValidation.
                var pageNo = Convert.ToInt32(cbInsurance.SelectedValue) == (int)GlobalTasks.InsuranceType.Komitehdolat ? 0 : (int)ntxtPageNo.Value;

                long doctorCode = ntxtDoctorCode.Value; //کد پزشک 
                // An empty doctor name becomes the SQL literal null, which is why its placeholder
                // in the statements is unquoted. Any other name is wrapped in quotes with single
                // quotes doubled.
                string doctorName = txtDoctorName.Text.Trim() == "" ? "null" : "'" + txtDoctorName.Text.Trim().Replace("'", "''") + "'"; //نام و نام خانوادگی پزشک
                if ((txtDoctorName.Text.Trim() != "") && (!txtDoctorName.AutoCompleteCustomSource.Contains(txtDoctorName.Text.Trim())))
                    txtDoctorName.AutoCompleteCustomSource.Add(txtDoctorName.Text.Trim());
                // diagnosis is 0 when the placeholder is selected.
                int diagnosis = Convert.ToInt32(cmbDiagnosis.SelectedValue); //تشخیص

                bool isJanbaz = (cb_janbaz.Visible && cb_janbaz.Checked);
                bool isSoldier = (chkSoldier.Visible && chkSoldier.Checked && !isJanbaz);

                if (PresID == 0)
                {
                    // Text values are quoted with embedded single quotes doubled, numeric ids go
                    // in unquoted, and janbaz and soldier are written as 1 or 0.
                    sqlNonQuery[s] = String.Format(@"INSERT INTO Prescription
                        (PID,ND,RD,VD,KD,PT,CK,SN,NN,GR,RP,PC,fname,lname,janbaz,komitehRefer,komitehReferFlag,paraClinicFlag,
                         doctorCode,doctorName,mama,LD,diagnosis,soldier)
                        VALUES({0},'{1}','{2}','{3}','{4}',
                        {5},{6},'{7}',{8},'{9}',
                        {10},{11},'{12}','{13}',{14},'{15}',{16},{17},
                        {18},{19},{20},'{21}',{22},{23})", pid_val, PrD, rdate, edate, PrP, cbInsurance.SelectedValue, CK,
                        txtSN.Text.Trim().Replace("'", "''"), pageNo, GR, RP, cbTechnicalOfficer.SelectedValue, fname.Replace("'", "''"), lname.Replace("'", "''"), isJanbaz ? 1 : 0, txt_komitehRefer.Text.Trim().Replace("'", "''"), 0, 0,
                        doctorCode, doctorName, 0, ldate, diagnosis, isSoldier ? 1 : 0);
                }
                else
                {
                    // The update rewrites every column the insert sets, except PID, which only
                    // selects the row.
                    sqlNonQuery[s] = String.Format(@"UPDATE Prescription SET ND='{0}',RD='{1}',VD='{2}',KD='{3}',
                        PT={4},CK={5},SN='{6}',NN={7},GR='{8}',
                        RP={9},PC={10},fname='{11}',lname='{12}', janbaz={13}, komitehRefer='{14}', komitehReferFlag={15}, paraClinicFlag={16},
                        doctorCode={17}, doctorName={18}, mama={19}, LD='{20}' ,diagnosis={21}, soldier={22} WHERE PID = {23}", PrD, rdate, edate, PrP, cbInsurance.SelectedValue, CK,
                        txtSN.Text.Trim().Replace("'", "''"), pageNo, GR, RP, cbTechnicalOfficer.SelectedValue, fname.Replace("'", "''"), lname.Replace("'", "''"), isJanbaz ? 1 : 0, txt_komitehRefer.Text.Trim().Replace("'", "''"), 0, 0,
                        doctorCode, doctorName, 0, ldate, diagnosis, isSoldier ? 1 : 0, PresID);
                }
                s = s + 1;

                if (PresID != 0)
                {
                    // Old detail rows are removed so that the services now in PS can be written
                    // again as fresh rows.
                    sqlNonQuery[s] = String.Format("DELETE FROM PresDetail WHERE PID = {0}", PresID);
                    s = s + 1;
                }

                // Detail statements start at index s, after the header statement and any delete,
                // and use the pid of the row being written.
                if (PresID == 0)
                    PS.SetCommandText(ref sqlNonQuery, s, pid_val); //برای درج رکورد جدید در جدول جزئیات نسخه
                else
                    PS.SetCommandText(ref sqlNonQuery, s, PresID); //برای ویرایش و ایجاد رکوردهای جدید در جدول جزئیات نسخه

                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqlNonQuery))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 231", ParizMessageIcon.Error, "Error 231");
                    return false;
                }
                // This runs only after a successful write and passes the entered code and the
                // untrimmed name.
                Doctor.UpdateDoctorData((int)doctorCode, txtDoctorName.Text.ToString(), false);

                insertPID = PresID == 0 ? pid_val : PresID;

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 232");
                ParizMessage.ShowOkMessage("خطای شماره 232", ParizMessageIcon.Error, "Error 232");
                return false;
            }
        }

        /// <summary>
        /// For a new prescription, looks up the most recent earlier prescription with the same
        /// serial and fills blank patient fields from it. For TaminEjtemai it compares only the
        /// first ten characters against rows with PT 103. For any other insurer code it compares
        /// the whole serial against rows whose insurance has the same insurer code.
        /// </summary>
        private void txtSN_Leave(object sender, EventArgs e)
        {
            int ins_type;
            string sqlSel, ins_codes;
            DataRow row = null;
            try
            {
                if (PresID != 0 || txtSN.Text.Trim() == "")
                    return;

                ins_type = GlobalTasks.GetInsurerCode(Convert.ToInt32(cbInsurance.SelectedValue));
                string sick_code = txtSN.Text.Trim();
                if (ins_type != (int)GlobalTasks.InsuranceType.TaminEjtemai)
                {
                    string InsType = String.Format("Insurance.InsurerCode={0}", ins_type);
                    sqlSel = string.Format("SELECT TOP 1 fname, lname, VD, CK, GR,PT,janbaz,soldier FROM Prescription INNER JOIN Insurance ON Prescription.PT=Insurance.ID " +
                        "WHERE SN='{0}' and {1} ORDER BY PID DESC", sick_code.Replace("'", "''"), InsType);
                }
                else
                {
                    if (sick_code.Length >= 10)
                        sick_code = sick_code.Substring(0, 10);
                    sqlSel = string.Format("SELECT TOP 1 fname, lname, VD, CK, GR,PT,janbaz,soldier FROM Prescription " +
                        "WHERE PT=103 " +
                        "and Len(SN)>=10 and Mid(SN, 1, 10)='{0}' ORDER BY PID DESC",
                        sick_code.Replace("'", "''"));

                    sick_code = txtSN.Text.Trim();
                    int pageNo = 0;
                    // An 18-character serial carries the page number in its last two characters: a
                    // serial ending in "07", with the page box still negative, sets the page to 7.
                    // A page number already entered is never overwritten.
                    if (sick_code.Length == 18 && ntxtPageNo.Value < 0 && int.TryParse(sick_code.Substring(16, 2), out pageNo))
                        ntxtPageNo.Value = pageNo;
                }

                if (!Database.Query(MedicalVars.dataConnectionString, sqlSel, out row))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 233", ParizMessageIcon.Error, "Error 233");
                    return;
                }

                // With no earlier row, GlobalTasks.FetchOtherKianaSick is tried with the full
                // serial and the selected insurance, and the handler stops if that finds nothing.
                if (row == null)
                {
                    if (!GlobalTasks.FetchOtherKianaSick(txtSN.Text.Trim(), (int)cbInsurance.SelectedValue, out row))
                        return;
                }

                // Names are copied only into empty boxes, so names the user typed are kept.
                if (!row.IsNull("fname") && txtFname.Text == "")
                    txtFname.Text = (string)row["fname"];
                if (!row.IsNull("lname") && txtLname.Text == "")
                    txtLname.Text = (string)row["lname"];

                // The expiry date and gender are copied only while dateExp is empty, so once an
                // expiry date is present neither is overwritten.
                if (dateExp.IsEmpty())
                {
                    string VD = (string)row["VD"];
                    if (VD != "")
                        dateExp.SetDate(VD);

                    if ((string)row["GR"] == "1")
                        rbMale.Checked = true;
                    else
                        rbFemale.Checked = true;
                }

                // janbaz and soldier are copied whenever present, and soldier is again suppressed
                // when janbaz is set.
                if (!row.IsNull("janbaz"))
                    cb_janbaz.Checked = Convert.ToBoolean(row["janbaz"]);
                if (!row.IsNull("soldier"))
                    chkSoldier.Checked = Convert.ToBoolean(row["soldier"]) && !cb_janbaz.Checked;

                // With both names filled, the cursor skips ahead to the page number.
                if (txtFname.Text != "" && txtLname.Text != "")
                    ntxtPageNo.Focus();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 234");
                ParizMessage.ShowOkMessage("خطای شماره 234", ParizMessageIcon.Error, "Error 234");
            }
        }

        private void frmPrescription_Load(object sender, EventArgs e)
        {
            // Appends the shortcut keys that frmPrescription_KeyDown handles to the button
            // captions.
            btnSave.Text = "ثبت" + " F5";
            btnAddService.Text = "افزودن" + " F2";

            txtSN.Focus();
        }

        /// <summary>
        /// On leaving the prescription date, new prescriptions refresh the monthly count. A valid
        /// date is then copied into dateRD, replacing its content, and focus moves to dateExp.
        /// </summary>
        void datePrescription_Leave(object sender, EventArgs e)
        {
            DateTime date = new DateTime();

            if (PresID == 0)
                LoadPresCountInThisMonth();

            if (datePrescription.IsPersianDate(out date))
                dateRD.SetDate(date);

            dateExp.Focus();
        }

        /// <summary>
        /// Runs on every change of the selected insurance, including changes made from code by
        /// binding, by LoadPrescription and by this handler's own rollback.
        /// </summary>
        private void cbInsurance_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int insuranceID = 0;
                // The cast fails while SelectedValue is not an int, for example a row object
                // during binding or null, and the handler then does nothing.
                try { insuranceID = (int)cbInsurance.SelectedValue; }
                catch { return; }

                int insuranceTypeNew = GlobalTasks.GetInsurerCode(insuranceID);
                int insuranceTypeOld = GlobalTasks.GetInsurerCode(OldPT);
                // A switch to an insurance with a different insurer code is refused while PS holds
                // services; a switch within the same code is allowed. Setting SelectedValue back
                // to OldPT re-enters this handler. In that inner call the codes match, so it
                // redoes the layout for OldPT and keeps OldPT, and then this call returns.
                if ((PS.ListCount() > 0) && (insuranceTypeNew != insuranceTypeOld))
                {
                    cbInsurance.SelectedValue = OldPT;
                    ParizMessage.ShowOkMessage("برای تغییر نوع بیمه، ابتدا خدمات نسخه را حذف نمایید!", ParizMessageIcon.Warning, "تغییر نوع بیمه");
                    return;
                }

                // Komitehdolat changes the serial and page labels, hides the page number and shows
                // the komitehRefer box; every other insurer code restores them.
                if (insuranceTypeNew == (int)GlobalTasks.InsuranceType.Komitehdolat)
                {
                    lbl_serial.Text = "کد مددجو*:";
                    lbl_page_number.Text = "سریال نسخه*:";

                    ntxtPageNo.Visible = false;

                    txt_komitehRefer.Visible = true;
                }
                else
                {
                    lbl_serial.Text = "شماره سریال دفترچه*:";
                    lbl_page_number.Text = "شماره صفحه دفترچه*:";

                    ntxtPageNo.Visible = true;

                    txt_komitehRefer.Visible = false;
                }

                if (PresID == 0)
                    LoadPresCountInThisMonth();

                // The janbaz and soldier boxes show only for the Janbazan insurer code. Their
                // checked state survives while hidden, but the save and service forms ignore
                // hidden boxes.
                cb_janbaz.Visible = insuranceTypeNew == (int)GlobalTasks.InsuranceType.Janbazan; // بیمه ای بنیاد شهید
                chkSoldier.Visible = insuranceTypeNew == (int)GlobalTasks.InsuranceType.Janbazan;

                // OldPT is updated only after the change has been accepted.
                OldPT = insuranceID;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 235");
                ParizMessage.ShowOkMessage("خطای شماره 235", ParizMessageIcon.Error, "Error 235");
            }
        }

        /// <summary>
        /// Double-clicking any column except delete opens frmServiceDetailPhy on the selected row's
        /// cl_ID to edit that service. The officer rule matches btnAddService_Click, but here only
        /// datePrescription must be a valid date. An OK result saves the whole prescription through
        /// btnSave.
        /// </summary>
        private void gridServices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            bool isJanbaz, isSoldier;
            DateTime date = new DateTime();
            try
            {
                if (e.RowIndex < 0 || gridServices.Rows.Count < 1)
                    return;

                if (e.ColumnIndex != clDelete.Index)
                {
                    if ((cbTechnicalOfficer.Items.Count == 1 && cbTechnicalOfficer.SelectedIndex == 0) || (cbTechnicalOfficer.SelectedIndex > 0))
                    {
                        isJanbaz = (cb_janbaz.Visible && cb_janbaz.Checked);
                        isSoldier = (chkSoldier.Visible && chkSoldier.Checked && !isJanbaz);

                        if (!datePrescription.IsPersianDate(out date))
                        {
                            ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ویرایش خدمت");
                            datePrescription.Focus();
                            return;
                        }

                        if (new frmServiceDetailPhy(this, Convert.ToInt32(cbInsurance.SelectedValue), PS, false, isJanbaz, isSoldier, Convert.ToInt32(cbTechnicalOfficer.SelectedValue), (int)gridServices.SelectedRows[0].Cells["cl_ID"].Value)
                            .ShowDialog() == DialogResult.OK)
                        {
                            btnSave.PerformClick();
                        }
                    }
                    else
                    {
                        ParizMessage.ShowOkMessage("ابتدا مسئول فنی را از لیست انتخاب نمایید!", ParizMessageIcon.Error, "افزودن خدمت");
                        cbTechnicalOfficer.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 237");
                ParizMessage.ShowOkMessage("خطای شماره 237", ParizMessageIcon.Error, "Error 237");
            }
        }

        /// <summary>
        /// F2 and F5 call the add and save handlers directly with null arguments, which those
        /// handlers never read. F12 calls Backup.CreateBackup with three true flags.
        /// </summary>
        private void frmPrescription_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F2://افزودن خدمت
                    btnAddService_Click(null, null);
                    break;
                case Keys.F5://ثبت نسخه
                    btnSave_Click(null, null);
                    break;
                case Keys.F12://پشتیبان گیری
                    Backup.CreateBackup(true, true, true);
                    break;
            }
        }

        private void txtSN_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaving an empty expiry date moves focus to btnLastPage, which can fill it in. When both
        /// dates are valid and the insurance is not Refah, a result of 1 from Equal only shows a
        /// warning; CheckValidation asks again at save time.
        /// </summary>
        private void dateExp_Leave(object sender, EventArgs e)
        {
            if (dateExp.IsEmpty())
            {
                btnLastPage.Focus();
                return;
            }

            DateTime date = new DateTime();
            bool IsValid = datePrescription.IsPersianDate(out date);
            bool IsValid2 = dateExp.IsPersianDate(out date);
            if (!IsValid || !IsValid2)
                return;

            int insID = 0;
            try
            {
                insID = Convert.ToInt32(cbInsurance.SelectedValue);
            }
            catch { insID = 0; }

            if (insID != (int)GlobalTasks.InsuranceType.Refah)
            {
                if (datePrescription.Equal(dateExp) == 1)
                {
                    ParizMessage.ShowOkMessage("تاریخ اعتبار نسخه به پایان رسیده است!", ParizMessageIcon.Warning, "ثبت نسخه");
                    return;
                }
            }
        }

        /// <summary>
        /// Fills the doctor name from Doctor.GetDoctorNameByCode when the name box is blank and the
        /// code is not negative. An untouched code box holds long.MinValue and is skipped, while 0
        /// is looked up.
        /// </summary>
        private void ntxtDoctorCode_Leave(object sender, EventArgs e)
        {
            string name;
            bool isFemale;
            if (txtDoctorName.Text.Trim() == "" && ntxtDoctorCode.Value >= 0)
            {
                if (Doctor.GetDoctorNameByCode((int)ntxtDoctorCode.Value, out name, out isFemale))
                    txtDoctorName.Text = name;
            }
        }

        /// <summary>
        /// This button prints only a prescription that is already saved and being edited; new
        /// prescriptions are printed from btnSave_Click after saving.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (PresID != 0)
            {
                new PrintPrescription(PresID).Print();
                return;
            }

            ParizMessage.ShowOkMessage("اطلاعات این نسخه هنوز ثبت نشده است!", ParizMessageIcon.Information, "چاپ نسخه");
        }

        /// <summary>
        /// Works the other way from ntxtDoctorCode_Leave: with a name entered and a negative code,
        /// it looks up the code and sets it only if it parses as an int.
        /// </summary>
        private void txtDoctorName_Leave(object sender, EventArgs e)
        {
            string code;
            bool isFemale;
            int v;

            if (txtDoctorName.Text.Trim() != "" && ntxtDoctorCode.Value < 0)
            {
                if (Doctor.GetDoctorCodeByName(txtDoctorName.Text.Trim(), out code, out isFemale))
                {
                    if (int.TryParse(code, out v))
                        ntxtDoctorCode.Value = v;
                }
            }
        }

        private void cbInsurance_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the expiry date to day 29 of month 12 of the current Persian year, a day that
        /// exists in every Persian year, then moves focus to dateRD.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            var persianCalendar = new PersianCalendar();
            var persianYear = persianCalendar.GetYear(DateTime.Today);
            dateExp.SetDate((short)persianYear, 12, 29);
            dateRD.Focus();
        }
    }
}
