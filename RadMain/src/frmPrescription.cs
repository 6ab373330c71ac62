/*
 * Edits one prescription: patient, booklet, date, doctor and insurance fields on the form, plus a
 * service list in PS, saved as one Prescription row with its PresDetail rows. The parameterless
 * constructor fills the lookup combo boxes and autocomplete lists from the database. The int
 * constructor then reads an existing record into the controls; a PresID of 0 means a new record.
 * Changing the insurance combo decides which controls are shown, enabled or refilled, and the
 * change is refused while services exist under a different insurer code. Saving runs
 * CheckValidation, then SavePrescription, then prints, and finally either clears the form for the
 * next entry or closes with DialogResult.Yes.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using BralaTix;
using DordeRa;

using System.Data;

namespace RadMain
{
    public partial class frmPrescription : ParizForm
    {
        /// <summary>
        /// Primary key of the record being edited; the default 0 marks a new prescription. Several
        /// handlers branch on it: the serial lookup, the monthly count and clearing after save
        /// happen only while it is 0.
        /// </summary>
        int PresID;
        /// <summary>
        /// Service list for this prescription. The grid, the three price boxes and the PresDetail
        /// statements all come from it, and its ListCount gates insurance changes and saving.
        /// </summary>
        Prescription_Service PS;
        /// <summary>
        /// Insurance id accepted by the last cbInsurance change. The change handler compares
        /// insurer codes of the new value and this one, and writes this value back to undo a
        /// refused change.
        /// </summary>
        int OldPT;
        /// <summary>
        /// Set in dateExp_Enter and cleared in dateExp_Leave, so the expiry warning fires at most
        /// once per Enter on that box.
        /// </summary>
        bool checkExpDate;

        /// <summary>
        /// Shared setup for new and edit modes; the int constructor chains here first.
        /// </summary>
        public frmPrescription()
        {
            InitializeComponent();

            this.BackColor = MedicalVars.formBackColor;
            gridServices.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;

            // Mama exists only in the radiology program type. The Mama property ignores the box
            // elsewhere.
            ckbMama.Visible = MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaRad;

            // Initialize runs only while Doctor.loaded is false. It comes before
            // LoadDoctorNamesForAutoComplete, which reads Doctor.GetDoctorNames.
            if (Doctor.loaded == false)
                Doctor.Initialize();

            btnAddVisit.Text = "افزودن ویزیت F3";

            // PS must exist before FillInsuranceComboBox, because binding cbInsurance raises
            // cbInsurance_SelectedValueChanged, which calls PS.ListCount.
            PS = new Prescription_Service();
            
            // Order matters: FillBookletTypeBox reads cbInsurance.SelectedValue, so the insurance
            // list is bound first. FillDoctorBox builds the technical officer list whose selection
            // rules the add and save paths check later.
            FillInsuranceComboBox();
            FillDoctorBox();
            FillBookletTypeBox();
            // For a new record this shows the value Database.MaxField returns for pid.
            // SavePrescription calls MaxField again at save time and uses that result as the new
            // PID.
            LoadRegisterNumber();
            LoadSickNamesForAutoComplete();
            LoadDoctorNamesForAutoComplete();
        }

        /// <summary>
        /// Edit mode. The shared constructor runs first, then the register number set by
        /// LoadRegisterNumber is overwritten with the record's own pid, and the controls are filled
        /// from the database.
        /// </summary>
        public frmPrescription(int presid)
            : this()
        {
            this.Text = "ویرایش نسخه";

            this.PresID = presid;

            this.ntxtRegisterNumber.Value = presid;

            // A new record has no pid until it is saved, so the print button is made visible only
            // here; btnPrint_Click still checks PresID.
            this.btnPrint.Visible = true;

            // PresID has to be assigned before this call, because LoadPrescription queries by it.
            LoadPrescription();
        }        

        /// <summary>
        /// Returns the prescription date compacted to six characters, or an empty string when
        /// datePrescription does not hold a valid Persian date. A ten-character value laid out as
        /// yyyy/mm/dd keeps characters 2-3, 5-6 and 8-9, giving yymmdd. A string of any other
        /// length is returned unchanged.
        /// </summary>
        internal string PrescriptionDate
        {
            get
            {
                string Pdate = "";

                // On failure Pdate is forced to empty rather than keeping whatever the out
                // parameter received.
                if (datePrescription.IsPersianDate(out Pdate) == false)
                    Pdate = "";

                if (Pdate.Length == 10)
                    Pdate = Pdate.Substring(2, 2) + Pdate.Substring(5, 2) + Pdate.Substring(8, 2);

                return Pdate;
            }            
        }

        /// <summary>
        /// SavePrescription writes this value as 1 or 0 and passes it to Doctor.UpdateDoctorData.
        /// Because the getter returns false outside KianaRad, the stored flag there is always 0.
        /// </summary>
        private bool Mama
        {
            get
            {
                return ckbMama.Checked && MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaRad;
            }
            set
            {
                if (MedicalVars.programType == DordeRa.MedicalVars.ProgramType.KianaRad)
                    ckbMama.Checked = value;
            }
        }

        /// <summary>
        /// Fills the first-name and last-name autocomplete lists with every distinct non-empty name
        /// already stored in Prescription. Both queries run before anything is added, so a failure
        /// in either leaves both lists untouched and returns false, with error 209 or 210.
        /// Exceptions are logged to file and shown as error 211.
        /// </summary>
        private bool LoadSickNamesForAutoComplete()
        {
            string Q; DataTable DT_1 = null, DT_2 = null;

            try
            {
                Q = @"SELECT distinct fname FROM Prescription where fname<>'' order by fname";

                if (Database.Query(MedicalVars.dataConnectionString, Q, out DT_1) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 209", ParizMessageIcon.Error, "Error 209");
                    return false;
                }

                Q = @"SELECT distinct lname FROM Prescription where lname<>'' order by lname";

                if (Database.Query(MedicalVars.dataConnectionString, Q, out DT_2) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 210", ParizMessageIcon.Error, "Error 210");
                    return false;
                }

                foreach (DataRow DR in DT_1.Rows)
                {
                    this.txtFname.AutoCompleteCustomSource.Add((string)DR[0]);
                }

                foreach (DataRow DR in DT_2.Rows)
                {
                    this.txtLname.AutoCompleteCustomSource.Add((string)DR[0]);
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
        /// Adds each name from Doctor.GetDoctorNames to the doctor-name autocomplete list and skips
        /// names already present, so a repeated name appears once.
        /// </summary>
        private bool LoadDoctorNamesForAutoComplete()
        {
            try
            {
                foreach (string DoctorName in Doctor.GetDoctorNames())
                {
                    if (!txtDoctorName.AutoCompleteCustomSource.Contains(DoctorName))
                        this.txtDoctorName.AutoCompleteCustomSource.Add(DoctorName);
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
        /// Shows, in the read-only register box, the value Database.MaxField returns for the pid
        /// column of Prescription. It is called again after each new save so the box follows the
        /// table.
        /// </summary>
        private bool LoadRegisterNumber()
        {
            int RegisterNumber;

            try
            {
                RegisterNumber = (int)Database.MaxField(MedicalVars.dataConnectionString, "Prescription", "pid");

                ntxtRegisterNumber.Value = RegisterNumber;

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
        /// Shows in ntxtPresCount one more than the count GlobalTasks.GetListCount reports for the
        /// selected insurance id and the prescription date's year and month; a reported count of 41
        /// shows 42. When the date is not a valid Persian date the box is left as it is, and when
        /// GetListCount fails the box is cleared.
        /// </summary>
        private bool LoadPresCountInThisMonth()
        {
            DateTime psDate = default(DateTime);
            int count = 0;

            try
            {
                if (datePrescription.IsPersianDate(out psDate))
                {
                    if (GlobalTasks.GetListCount((int)cbInsurance.SelectedValue, datePrescription.Year, datePrescription.Month, out count))
                        this.ntxtPresCount.Value = count + 1;
                    else
                        this.ntxtPresCount.Clear();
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
        /// Binds cbInsurance to insurance rows with flag set, ordered by SortIndex. When
        /// MedicalVars.isClinic is false, only rows with fordoctor set are included. Items show
        /// bname and carry id as their value.
        /// </summary>
        private bool FillInsuranceComboBox()
        {
            string whereClause, Q; DataTable DT = null;

            try
            {
                whereClause = " WHERE flag = True ";

                if (DordeRa.MedicalVars.isClinic == false)
                    whereClause += " AND fordoctor = True ";

                Q = String.Format(@"select * from insurance {0} order by SortIndex", whereClause);

                if (Database.Query(MedicalVars.dataConnectionString, Q, out DT) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 215", ParizMessageIcon.Error, "Error 215");

                    return false;
                }

                // With a single insurer there is nothing to choose, so tabbing skips the box.
                if (DT.Rows.Count == 1)
                    cbInsurance.TabStop = false;

                // Setting DataSource raises cbInsurance_SelectedValueChanged. Until ValueMember is
                // set, SelectedValue is the bound row rather than the int id, and that handler
                // returns early when its int cast fails.
                cbInsurance.DataSource = DT;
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
        /// Binds cbTechnicalOfficer to doctors with flag true, ordered by PC, each shown as PF, a
        /// dash and PC, with PC as the value.
        /// </summary>
        private bool FillDoctorBox()
        {
            string Q; DataTable DT = null;

            try
            {
                Q = String.Format(@"select PC, PF + ' - ' + str(PC) AS doctor_name from doctor where flag=True order by PC");

                if (Database.Query(MedicalVars.dataConnectionString, Q, out DT) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 217", ParizMessageIcon.Error, "Error 217");

                    return false;
                }

                // With two or more rows, a placeholder with PC 0 is inserted at index 0, so real
                // choices start at index 1. With zero or one row no placeholder is added and the
                // box leaves the tab order. btnAddService_Click, gridServices_CellDoubleClick and
                // CheckValidation all follow this: one item is valid at index 0, otherwise the
                // index must be above 0. With zero rows no index is valid.
                if (DT.Rows.Count <= 1)
                    cbTechnicalOfficer.TabStop = false;
                else
                {
                    DataRow DR = DT.NewRow();

                    DR["PC"] = "0";
                    DR["doctor_name"] = "انتخاب کنید...";
                    DT.Rows.InsertAt(DR, 0);
                }

                cbTechnicalOfficer.DataSource = DT;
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
        /// Binds cbBookletType to booklettype rows whose InsuranceID equals
        /// GlobalTasks.GetInsurerCode of the selected insurance, ordered by id, showing tname with
        /// id as the value. If the selection is not an int yet, it returns false without touching
        /// the box.
        /// </summary>
        private bool FillBookletTypeBox()
        {
            int insurer, insurerCode;
            string Q; DataTable DT = null;

            try
            {
                insurer = 100;

                try { insurer = (int)cbInsurance.SelectedValue; }
                catch { return false; }

                insurerCode = GlobalTasks.GetInsurerCode(insurer);

                Q = String.Format(@"select * from booklettype WHERE InsuranceID = {0} order by id", insurerCode);

                if (Database.Query(MedicalVars.dataConnectionString, Q, out DT) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 219", ParizMessageIcon.Error, "Error 219");

                    return false;
                }

                cbBookletType.DataSource = DT;
                cbBookletType.DisplayMember = "tname";
                cbBookletType.ValueMember = "id";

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
        /// Reads the Prescription row for PresID and its PresDetail rows, spreads them over the
        /// controls, then hands the detail rows to PS and redraws the grid and totals. Columns read
        /// without an IsNull check (ND, RD, VD, PT, SN, GR, and per branch janbaz, KD, CK, RP) must
        /// hold values. A DBNull there throws; it is logged as error 223 and the controls stay
        /// filled only up to that point.
        /// </summary>
        private bool LoadPrescription()
        {
            string Q; DataRow DR = null;
            string Tx, RD, VD, KD;
            int PT, PT_Code;
            string GR;
            string Q_2; DataTable DT_2 = null;
            int booletCode;
            int doctorSpecialty;

            try
            {
                Q = string.Format("select * from prescription where pid = {0}", this.PresID);

                if (Database.Query(MedicalVars.dataConnectionString, Q, out DR) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 221", ParizMessageIcon.Error, "Error 221");

                    return false;
                }

                // Empty date strings leave the prescription and service date boxes as they are.
                // The expiry box is cleared instead, so a blank stored expiry shows blank.
                Tx = (string)DR["ND"];

                if (Tx != "")
                    datePrescription.SetDate(Tx);

                RD = (string)DR["RD"];

                if (RD != "")
                    dateRD.SetDate(RD);

                VD = (string)DR["VD"];

                if (VD != "")
                    dateExp.SetDate(VD);
                else
                    dateExp.Clear();

                // PT is the stored insurance id; its insurer code from GetInsurerCode selects the
                // branches below.
                PT = (int)DR["PT"];
                PT_Code = GlobalTasks.GetInsurerCode(PT);

                if (PT_Code == 104)
                {
                    cb_janbaz.Visible = true;
                    cb_janbaz.Checked = (bool)DR["janbaz"];

                    this.chkSoldier.Visible = true;
                    this.chkSoldier.Checked = false;

                    // Soldier is read only when the column is set and janbaz is unchecked, which
                    // keeps the two flags exclusive; SavePrescription applies the same exclusion.
                    if (!DR.IsNull("Soldier") && !cb_janbaz.Checked)
                        chkSoldier.Checked = (bool)DR["Soldier"];
                }
                else
                {
                    this.cb_janbaz.Visible = false;
                    this.chkSoldier.Visible = false;
                }

                // Joins PresDetail to the prefixed ServiceDetail and Service tables. Each detail
                // row gets a display name built from the group and service names, the service code
                // as MG, and its stored PresDetail columns, ordered by PresDetail.ID.
                Q_2 = String.Format(@"SELECT " + MedicalVars.dbPrefix + @"Service.gname + ' - ' + " + MedicalVars.dbPrefix + @"ServiceDetail.sname AS fullname,
                    " + MedicalVars.dbPrefix + @"ServiceDetail.scode AS MG, " + MedicalVars.dbPrefix + @"ServiceDetail.SID, PresDetail.MP, PresDetail.MS, PresDetail.MR, PresDetail.MI, PresDetail.OrganID, PresDetail.OrganCount, PresDetail.TestResult
                    FROM " + MedicalVars.dbPrefix + @"Service INNER JOIN (PresDetail INNER JOIN " + MedicalVars.dbPrefix + @"ServiceDetail ON PresDetail.SID = " + MedicalVars.dbPrefix + @"ServiceDetail.SID) ON 
                    " + MedicalVars.dbPrefix + @"Service.GID = " + MedicalVars.dbPrefix + @"ServiceDetail.GID where PresDetail.pid = {0} ORDER BY PresDetail.ID", this.PresID);

                if (Database.Query(MedicalVars.dataConnectionString, Q_2, out DT_2) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 222", ParizMessageIcon.Error, "Error 222");

                    return false;
                }

                // Selecting the insurance raises cbInsurance_SelectedValueChanged, which sets
                // visibility, enables or disables the booklet controls and may refill
                // cbBookletType. The booklet values below are set afterwards so the handler does
                // not overwrite them. PS is filled only at the end of this method, after this
                // switch.
                cbInsurance.SelectedValue = PT;

                // For code 105, the RP box, dateKD and booklet type are enabled and filled. RP is
                // shown only when positive, since 0 is what SavePrescription stores when none was
                // entered.
                if (PT_Code == 105)
                {
                    this.ntxtRP.Enabled = this.dateKD.Enabled = this.cbBookletType.Enabled = true;

                    KD = (string)DR["KD"];

                    if (KD != "")
                        this.dateKD.SetDate(KD);

                    this.cbBookletType.SelectedValue = (int)DR["CK"];
                    
                    booletCode = (int)DR["RP"];

                    if (booletCode > 0)
                        this.ntxtRP.Value = booletCode;
                }
                else if (PT_Code == 103)
                {
                    // Booklet types are refilled unless exactly three items are bound, the same
                    // test the insurance handler uses for code 103.
                    if (this.cbBookletType.Items.Count != 3)
                        FillBookletTypeBox();

                    this.cbBookletType.Enabled = true;

                    cbBookletType.SelectedValue = (int)DR["CK"];

                    // A null paraClinicFlag is shown as unchecked.
                    if (!DR.IsNull("paraClinicFlag"))
                        this.cb_paraClinic.Checked = Convert.ToBoolean(DR["paraClinicFlag"]);
                    else
                        this.cb_paraClinic.Checked = false;
                }
                else
                    this.cbBookletType.Enabled = false;

                // Code 109 rows carry a referral text and a referral flag; a null flag unchecks
                // the box.
                if (PT_Code == 109)
                {
                    if (!DR.IsNull("komitehRefer"))
                        this.txt_komitehRefer.Text = (string)DR["komitehRefer"];

                    if (!DR.IsNull("komitehReferFlag"))
                        this.cb_refer.Checked = Convert.ToBoolean(DR["komitehReferFlag"]);
                    else
                        this.cb_refer.Checked = false;
                }

                this.txtSN.Text = (string)DR["SN"];

                // A null page number is shown as 0.
                if (!DR.IsNull("NN"))
                    this.ntxtPageNo.Value = Convert.ToInt32(DR["NN"]);
                else
                    this.ntxtPageNo.Value = 0;

                // Gender is stored as the string "1" for male; any other value, including "0",
                // selects female.
                GR = (string)DR["GR"];

                if (GR == "1")
                    rbMale.Checked = true;
                else
                    rbFemale.Checked = true;

                cbTechnicalOfficer.SelectedValue = DR["PC"];

                if (!DR.IsNull("fname"))
                    this.txtFname.Text = (string)DR["fname"];

                if (!DR.IsNull("lname"))
                    this.txtLname.Text = (string)DR["lname"];

                // Doctor code and name are set only when present, so a record without them leaves
                // those boxes as they were.
                if (!DR.IsNull("DoctorCode"))
                    this.ntxtDoctorCode.Value = Convert.ToInt32(DR["DoctorCode"]);

                if (!DR.IsNull("DoctorName"))
                    this.txtDoctorName.Text = (string)DR["DoctorName"];

                // DoctorSpecialty 1 selects the specialist button; 0, null or any other value
                // selects general.
                doctorSpecialty = 0;

                if (!DR.IsNull("DoctorSpecialty"))
                    doctorSpecialty = Convert.ToInt32(DR["DoctorSpecialty"]);

                if (doctorSpecialty == 1)
                    rbSpecialistDoctor.Checked = true;
                else
                    rbGeneralDoctor.Checked = true;

                // Goes through the Mama setter, so outside KianaRad the stored flag has no effect
                // on the box.
                if (!DR.IsNull("mama"))
                    this.Mama = Convert.ToBoolean(DR["mama"]);

                // Services are loaded last, after the insurance switch above, and the grid and
                // totals are then redrawn from them.
                PS.LoadFromDataTable(DT_2);
                this.RefreshServiceDetail();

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
        /// Redraws gridServices from PS and shows the three totals that PS.FillDataGrid accumulates
        /// into the by-ref counters. The counters start at 0 on each call, so totals do not carry
        /// over between calls. With scrollToBottom, the last row becomes the first displayed row.
        /// </summary>
        internal void RefreshServiceDetail(bool scrollToBottom = false)
        {
            try
            {
                long totalPrice = 0, sickPrice = 0, insurancePrice = 0;

                PS.FillDataGrid(this.gridServices, ref totalPrice, ref  sickPrice, ref  insurancePrice);

                this.mtxtTotalPrice.Value = totalPrice;
                this.mtxtSickPrice.Value = sickPrice;
                this.mtxtInsurancePrice.Value = insurancePrice;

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
        /// Resets the form for the next entry. It clears the patient, booklet, referral and doctor
        /// fields, empties PS, zeroes the totals, re-reads the register number and focuses the
        /// serial box. Insurance, technical officer, prescription date and service date are left as
        /// they were, so consecutive entries share them.
        /// </summary>
        private void ClearPrescription()
        {
            try
            {
                this.txtFname.Clear();
                this.txtLname.Clear();
                this.ntxtPageNo.Clear();
                this.txtSN.Clear();
                this.dateExp.Clear();
                this.dateKD.Clear();
                this.ntxtRP.Clear();
                this.rbMale.Checked = true;

                this.PS.DeleteService();

                this.mtxtSickPrice.Value = this.mtxtTotalPrice.Value = this.mtxtInsurancePrice.Value = 0;

                // With a PresID the record is reloaded from the database, which also redraws the
                // grid; otherwise the grid is redrawn from PS.
                if (this.PresID != 0)
                    LoadPrescription();
                else
                    RefreshServiceDetail();

                txtSN.Focus();

                // When Parameters.NoClearJabnazBox is set, the janbaz and soldier flags are kept
                // across entries.
                if (Parameters.NoClearJabnazBox == false)
                {
                    this.cb_janbaz.Checked = false;
                    this.chkSoldier.Checked = false;
                }

                this.cbInsurance.Enabled = true;
                this.ntxtPresCount.Clear();

                this.txt_komitehRefer.Clear();
                this.cb_refer.Checked = this.cb_paraClinic.Checked = false;

                this.ntxtDoctorCode.Clear();
                this.txtDoctorName.Clear();

                this.ckbMama.Checked = false;

                // Re-read after a save so the register box follows the Prescription table's
                // current pid values.
                LoadRegisterNumber();

                this.ActiveControl = this.txtSN;
                this.txtSN.Focus();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 225");
                ParizMessage.ShowOkMessage("خطای شماره 225", ParizMessageIcon.Error, "Error 225");
            }
        }

        /// <summary>
        /// Only clicks in the delete image column act. After a yes/no confirmation, the service
        /// whose id is in the cl_ID cell is removed from PS and the grid and totals are redrawn.
        /// Header clicks, which have row index -1, and an empty grid are ignored.
        /// </summary>
        private void gridServices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || this.gridServices.Rows.Count < 1)
                    return;

                if (e.ColumnIndex == clDelete.Index)
                {
                    if (ParizMessage.ShowYesNoMessage("آیا خدمت انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف") == DialogResult.Yes)
                    {
                        // The id comes from the selected row; with full-row, single selection that
                        // is the clicked one.
                        this.PS.DeleteService((int)this.gridServices.SelectedRows[0].Cells["cl_ID"].Value);
                        this.RefreshServiceDetail();
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 226");
                ParizMessage.ShowOkMessage("خطای شماره 226", ParizMessageIcon.Error, "Error 226");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens frmServiceDetail to add a service to PS, passing the insurance id, IsSpecial, the
        /// janbaz and soldier flags and the technical officer's PC. A valid technical officer
        /// selection and a valid prescription date are required first. When the dialog returns OK,
        /// the whole save path runs through btnSave.PerformClick, so validation messages may
        /// follow, and a successful save of a new record then clears the form.
        /// </summary>
        private void btnAddService_Click(object sender, EventArgs e)
        {
            bool janbaz, soldier; DateTime psDate = default(DateTime);

            try
            {
                if ((cbTechnicalOfficer.Items.Count == 1 && cbTechnicalOfficer.SelectedIndex == 0) || cbTechnicalOfficer.SelectedIndex > 0)
                {
                    // A flag counts only while its box is visible, which the insurance handler
                    // allows only for code 104. Soldier is dropped when janbaz is set;
                    // SavePrescription applies the same rule.
                    janbaz = this.cb_janbaz.Visible && this.cb_janbaz.Checked ? true : false;
                    soldier = this.chkSoldier.Visible && this.chkSoldier.Checked && !janbaz ? true : false;

                    if (!datePrescription.IsPersianDate(out psDate))
                    {
                        ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "افزودن خدمت");
                        datePrescription.Focus();

                        return;
                    }

                    frmServiceDetail FSS = new frmServiceDetail(this, (int)cbInsurance.SelectedValue, PS, IsSpecial(), janbaz, soldier, Convert.ToInt32(cbTechnicalOfficer.SelectedValue));

                    if (FSS.ShowDialog() == DialogResult.OK)
                        this.btnSave.PerformClick();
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

        /// <summary>
        /// Validates, saves and confirms. It then prints the saved pid if the success message
        /// returns OK, and either clears the form for a new record or sets DialogResult.Yes for an
        /// edit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int insertPID;

            try
            {
                if (CheckValidation() == true)
                {
                    if (SavePrescription(out insertPID) == true)
                    {
                        if (ParizMessage.Show("اطلاعات نسخه با موفقیت ثبت گردید!", "ثبت نسخه", ParizMessageButtons.OK, ParizMessageIcon.Information) == System.Windows.Forms.DialogResult.OK)
                        {
                            PrintPrescription PP = new PrintPrescription(insertPID);

                            PP.Print();
                        }

                        // Setting DialogResult on a form shown with ShowDialog closes it, so the
                        // caller sees Yes only after a successful edit.
                        if (this.PresID == 0)
                            ClearPrescription();
                        else
                            this.DialogResult = DialogResult.Yes;
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 228");
                ParizMessage.ShowOkMessage("خطای شماره 228", ParizMessageIcon.Error, "Error 228");
            }
        }

        /// <summary>
        /// Checks the form in a fixed order and stops at the first failure, showing a message and
        /// focusing the offending control; later checks can therefore rely on earlier ones having
        /// passed. Most insurer tests here compare the selected id itself (103, 104, 109, 1054,
        /// 1057), not the code from GetInsurerCode used elsewhere. After the field checks it
        /// rejects duplicates through GlobalTasks.IsDuplicatePres and may ask about a blank patient
        /// name.
        /// </summary>
        private bool CheckValidation()
        {
            int insurerInt, page_number; string insertDate;
            DateTime psDate = default(DateTime);
            bool PresDateFlag, KDFlag, RDFlag;

            try
            {
                #region controle asliy

                if (cbInsurance.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    cbInsurance.Focus();

                    return false;
                }

                insurerInt = Convert.ToInt32(cbInsurance.SelectedValue);

                // Follows FillDoctorBox. With exactly one item, that item must be selected. With
                // any other count, index 0 is the placeholder (or there are no items), so the
                // index must be at least 1. For example, three doctors give four items, and index
                // 0 fails.
                if (cbTechnicalOfficer.Items.Count == 1 && cbTechnicalOfficer.SelectedIndex < 0 || cbTechnicalOfficer.Items.Count != 1 && cbTechnicalOfficer.SelectedIndex < 1)
                {
                    ParizMessage.ShowOkMessage("مسئول فنی را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    cbTechnicalOfficer.Focus();

                    return false;
                }

                // The message differs for id 109, but the rule is the same for every insurer: the
                // serial must not be blank after trimming.
                if (txtSN.Text.Trim().Length <= 0)
                {
                    if (insurerInt == 109)
                        ParizMessage.ShowOkMessage("کد مددجو را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    else
                        ParizMessage.ShowOkMessage("شماره سریال دفترچه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");

                    txtSN.Focus();

                    return false;
                }

                // The serial must be exactly ten characters after trimming, all digits according
                // to GlobalTasks.IsNumber.
                if (insurerInt == 104 || insurerInt == 1057)
                {
                    if (txtSN.Text.Trim().Length != 10 || !GlobalTasks.IsNumber(txtSN.Text.Trim()))
                    {
                        ParizMessage.ShowOkMessage("شماره سریال دفترچه برای بیمه انتخاب شده، باید ده رقمی باشد!", ParizMessageIcon.Error, "ثبت نسخه");
                        txtSN.Focus();

                        return false;
                    }
                }

                #region for wallets

                // Only the length is checked for id 103, 16 to 18 characters after trimming;
                // digits are not tested here.
                if (insurerInt == 103)
                {
                    if (txtSN.Text.Trim().Length > 18 || txtSN.Text.Trim().Length < 16)
                    {
                        ParizMessage.ShowOkMessage("شماره سریال دفترچه برای بیمه تامین اجتماعی، باید بین 16 تا 18 رقم باشد!", ParizMessageIcon.Error, "ثبت نسخه");
                        txtSN.Focus();

                        return false;
                    }
                }

                // Id 109 skips the page number. Otherwise the box must be positive, so both the
                // long.MinValue set by InitializeComponent and 0 fail.
                if (ntxtPageNo.Value <= 0 && insurerInt != 109)
                {
                    ParizMessage.ShowOkMessage("شماره صفحه دفترچه را وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    ntxtPageNo.Focus();

                    return false;
                }

                #endregion

                // All three dates are parsed up front. psDate ends up holding dateRD's value and
                // is not used until it is parsed again below.
                PresDateFlag = datePrescription.IsPersianDate(out psDate);
                KDFlag = dateExp.IsPersianDate(out psDate);
                RDFlag = dateRD.IsPersianDate(out psDate);

                if (!PresDateFlag)
                {
                    ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    datePrescription.Focus();

                    return false;
                }

                // An invalid expiry is accepted only for id 103 with an empty box; any other
                // insurer, or a partly filled box, fails.
                if (!KDFlag)
                {
                    if (Convert.ToInt32(cbInsurance.SelectedValue) != 103 || !dateExp.IsEmpty())
                    {
                        ParizMessage.ShowOkMessage("تاریخ اعتبار نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                        dateExp.Focus();

                        return false;
                    }
                }

                if (!RDFlag)
                {
                    ParizMessage.ShowOkMessage("تاریخ ارائه خدمت را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    dateRD.Focus();

                    return false;
                }

                // Only a filled expiry is compared, and id 1054 is exempt. When
                // datePrescription.Equal(dateExp) returns 1, the user may still choose to save.
                if (!dateExp.IsEmpty())
                {
                    int insurer = 0;

                    try { insurer = (int)cbInsurance.SelectedValue; }
                    catch { insurer = 0; }

                    if (insurer != 1054)
                    {
                        if (datePrescription.Equal(dateExp) == 1)
                        {
                            if (ParizMessage.ShowYesNoMessage("تاریخ اعتبار نسخه به پایان رسیده است، آیا این نسخه ثبت گردد؟", ParizMessageIcon.Question, "ثبت نسخه") != System.Windows.Forms.DialogResult.Yes)
                            {
                                dateExp.Focus();

                                return false;
                            }
                        }
                    }
                }

                // When Equal against dateRD returns 1, the save is blocked outright, unlike the
                // expiry case.
                if (datePrescription.Equal(dateRD) == 1)
                {
                    ParizMessage.ShowOkMessage("تاریخ نسخه و تاریخ ارائه خدمت را به صورت صحیح وارد نمایید.\nتاریخ نسخه باید قبل از تاریخ ارائه خدمت باشد!", ParizMessageIcon.Error, "ثبت نسخه");
                    dateRD.Focus();

                    return false;
                }

                // The doctor code must be positive; the long.MinValue set by InitializeComponent
                // and 0 both fail.
                if (ntxtDoctorCode.Value <= 0)
                {
                    ParizMessage.ShowOkMessage("شماره نظام پزشکی پزشک معالج را وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    ntxtDoctorCode.Focus();

                    return false;
                }

                // dateKD is optional, but anything typed into it must form a valid date.
                if (!dateKD.IsEmpty() && !dateKD.IsPersianDate(out psDate))
                {
                    ParizMessage.ShowOkMessage("تاریخ ویزیت پزشک خانواده را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "ثبت نسخه");
                    dateKD.Focus();

                    return false;
                }

                // At least one service is required before anything is saved.
                if (PS.ListCount() <= 0)
                {
                    ParizMessage.ShowOkMessage("برای ثبت نسخه، حداقل باید یک خدمت به آن افزوده شود!", ParizMessageIcon.Error, "ثبت نسخه");
                    btnAddService.Focus();

                    return false;
                }

                #endregion

                // The date is parsed again and compacted to yymmdd, the same form SavePrescription
                // stores in ND, so the duplicate check compares like with like. The page number is
                // 0 for id 109, matching what is saved.
                datePrescription.IsPersianDate(out psDate);
                insertDate = DateAdv.PersinaDateTimeToString(psDate);
                insertDate = insertDate.Substring(2, 2) + insertDate.Substring(5, 2) + insertDate.Substring(8, 2);

                page_number = insurerInt == 109 ? 0 : (int)ntxtPageNo.Value;

                // PresID is passed along with the serial, page, date and insurance id.
                if (GlobalTasks.IsDuplicatePres(txtSN.Text.Trim(), page_number, insertDate, (int)cbInsurance.SelectedValue, this.PresID) == true)
                {
                    ParizMessage.ShowOkMessage("این نسخه قبلا ثبت شده است!", ParizMessageIcon.Error, "ثبت نسخه");
                    txtSN.Focus();

                    return false;
                }

                // Asked only while Parameters.ShowAlarmForBlankPatientName is set. Answering Yes
                // or No with showAgain returned true turns the alarm off for later saves. Any
                // answer other than Yes cancels and focuses the first blank name box.
                if (txtFname.Text.Trim() == "" || txtLname.Text.Trim() == "")
                {
                    if (Parameters.ShowAlarmForBlankPatientName == true)
                    {
                        bool showAgain = false;
                        DialogResult result = ParizMessage.ShowYesNoMessage("نام یا نام خانوادگی بیمار وارد نشده است، آیا این نسخه ثبت گردد؟", ParizMessageIcon.Question, "ثبت نسخه", ref showAgain);

                        if ((result == DialogResult.Yes || result == DialogResult.No) && showAgain == true)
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
        /// Builds every SQL statement for the save into one array and passes it to
        /// Database.NonQuery in a single call. A new record gets an INSERT; an edit gets an UPDATE
        /// plus a DELETE of its PresDetail rows. Then come the statements PS.SetCommandText writes
        /// from index idx on. On success it updates the doctor's stored data and returns the pid
        /// through insertPID; on failure insertPID stays 0.
        /// </summary>
        private bool SavePrescription(out int insertPID)
        {
            insertPID = 0;

            int qCount, idx = 0;
            string[] Q;

            int maxID = 0;
            DateTime psDate = default(DateTime);
            string exp_date;
            string PrescDate;
            string SDate;
            string fname, lname;
            string workDate;
            int paymentType, bookletCode;
            string gender;
            bool janbaz, soldier; string doctorSepecialty;

            try
            {
                // The array holds one slot per service plus the header statement, plus one more
                // for the DELETE when editing. For example, editing with three services gives 5
                // slots: the UPDATE at 0, the DELETE at 1, and idx 2 handed to SetCommandText for
                // slots 2 to 4.
                qCount = PS.ListCount() + 1;

                if (this.PresID != 0)
                    qCount++;

                Q = new string[qCount];

                // A new record takes its PID from Database.MaxField at save time, not from the
                // register box shown earlier.
                if (this.PresID == 0)
                    maxID = (int)Database.MaxField(MedicalVars.dataConnectionString, "Prescription", "pid");

                #region var

                // An empty expiry is stored as an empty string. A filled one keeps the four-digit
                // year, so yyyy/mm/dd becomes yyyymmdd, unlike the six-character yymmdd used for
                // ND, RD and KD.
                dateExp.IsPersianDate(out psDate);
                exp_date = String.Empty;

                if (!dateExp.IsEmpty())
                {
                    exp_date = DateAdv.PersinaDateTimeToString(psDate);
                    exp_date = exp_date.Substring(0, 4) + exp_date.Substring(5, 2) + exp_date.Substring(8, 2);
                }

                datePrescription.IsPersianDate(out psDate);
                PrescDate = DateAdv.PersinaDateTimeToString(psDate);
                PrescDate = PrescDate.Substring(2, 2) + PrescDate.Substring(5, 2) + PrescDate.Substring(8, 2);

                dateRD.IsPersianDate(out psDate);
                SDate = DateAdv.PersinaDateTimeToString(psDate);
                SDate = SDate.Substring(2, 2) + SDate.Substring(5, 2) + SDate.Substring(8, 2);

                // Names are added to their autocomplete lists before the statements run, so they
                // appear there even if the save then fails.
                fname = txtFname.Text.Trim();

                if (fname != "" && !txtFname.AutoCompleteCustomSource.Contains(fname))
                    this.txtFname.AutoCompleteCustomSource.Add(fname);

                lname = txtLname.Text.Trim();

                if (lname != "" && !txtLname.AutoCompleteCustomSource.Contains(lname))
                    this.txtLname.AutoCompleteCustomSource.Add(lname);

                workDate = "";

                #region for PT=105 tamin ejtemaiy bazneshastegan

                // paymentType defaults to 1 and bookletCode to 0. Only codes 105 and 103 take the
                // booklet type, and only 105 takes RP and the dateKD value.
                paymentType = 1;
                bookletCode = 0;
                int PT = (int)cbInsurance.SelectedValue;

                int PT_Code = GlobalTasks.GetInsurerCode(PT);

                if (PT_Code == 105)
                {
                    if (!dateKD.IsEmpty())
                    {
                        dateKD.IsPersianDate(out psDate);
                        workDate = DateAdv.PersinaDateTimeToString(psDate);
                        workDate = workDate.Substring(2, 2) + workDate.Substring(5, 2) + workDate.Substring(8, 2);
                    }

                    paymentType = (int)cbBookletType.SelectedValue;

                    if (ntxtRP.Value > 0)
                        bookletCode = (int)ntxtRP.Value;
                }
                else if (PT_Code == 103)
                    paymentType = (int)cbBookletType.SelectedValue;

                #endregion

                gender = "1";

                if (rbFemale.Checked)
                    gender = "0";

                // The page number is stored as 0 for id 109, matching the duplicate check.
                int page_number = (Convert.ToInt32(cbInsurance.SelectedValue) == 109 ? 0 : (int)ntxtPageNo.Value);

                long docCode = this.ntxtDoctorCode.Value;
                // docName is already a SQL literal: the word null when the box is blank, otherwise
                // single-quoted with apostrophes doubled. The INSERT and UPDATE therefore insert
                // it without adding quotes.
                string docName = this.txtDoctorName.Text.Trim() == "" ? "null" : "'" + this.txtDoctorName.Text.Trim().Replace("'", "''") + "'";

                if (txtDoctorName.Text.Trim() != "" && !txtDoctorName.AutoCompleteCustomSource.Contains(txtDoctorName.Text.Trim()))
                    txtDoctorName.AutoCompleteCustomSource.Add(txtDoctorName.Text.Trim());

                janbaz = this.cb_janbaz.Visible && this.cb_janbaz.Checked ? true : false;
                soldier = this.chkSoldier.Visible && this.chkSoldier.Checked && !janbaz ? true : false;

                // DoctorSpecialty is written as null except for code 105, where the specialist
                // button gives 1 and general gives 0.
                doctorSepecialty = "null";

                if (PT_Code == 105)
                    doctorSepecialty = this.rbSpecialistDoctor.Checked ? "1" : "0";

                #endregion                

                if (this.PresID == 0)
                {
                    // Text values are quoted with single quotes doubled, and flags are written as
                    // 1 or 0.
                    Q[idx++] = string.Format(@"INSERT INTO Prescription
                        (PID,ND,RD,VD,KD,PT,CK,SN,NN,GR,RP,PC,fname,lname,janbaz,komitehRefer,komitehReferFlag,paraClinicFlag,
                         doctorCode,doctorName,mama,soldier,DoctorSpecialty)
                        VALUES({0},'{1}','{2}','{3}','{4}',
                        {5},{6},'{7}',{8},'{9}',
                        {10},{11},'{12}','{13}',{14},'{15}',{16},{17},
                        {18},{19},{20},{21},{22})",
                        maxID, PrescDate, SDate, exp_date, workDate,
                        PT, paymentType, txtSN.Text.Trim().Replace("'", "''"), page_number, gender,
                        bookletCode, cbTechnicalOfficer.SelectedValue, fname.Replace("'", "''"), lname.Replace("'", "''"), janbaz ? 1 : 0, txt_komitehRefer.Text.Trim().Replace("'", "''"), cb_refer.Checked ? 1 : 0, cb_paraClinic.Checked ? 1 : 0,
                        docCode, docName, this.Mama == true ? 1 : 0, soldier == true ? 1 : 0, doctorSepecialty);
                }
                else
                {
                    Q[idx++] = string.Format(@"UPDATE Prescription SET ND='{0}',RD='{1}',VD='{2}',KD='{3}',
                        PT={4},CK={5},SN='{6}',NN={7},GR='{8}',
                        RP={9},PC={10},fname='{11}',lname='{12}', janbaz={13}, komitehRefer='{14}', komitehReferFlag={15}, paraClinicFlag={16},
                        doctorCode={17}, doctorName={18}, mama={19}, soldier={20}, DoctorSpecialty={21} WHERE PID = {22}", 
                        PrescDate, SDate, exp_date, workDate, PT, paymentType, txtSN.Text.Trim().Replace("'", "''"), page_number, gender, bookletCode,
                        cbTechnicalOfficer.SelectedValue, fname.Replace("'", "''"), lname.Replace("'", "''"), janbaz ? 1 : 0, txt_komitehRefer.Text.Trim().Replace("'", "''"), cb_refer.Checked ? 1 : 0, cb_paraClinic.Checked ? 1 : 0,
                        docCode, docName, this.Mama == true ? 1 : 0, soldier == true ? 1 : 0, doctorSepecialty, this.PresID);
                }

                // Existing detail rows for the pid are deleted before the statements from
                // PS.SetCommandText for the same pid, within the same NonQuery call.
                if (this.PresID != 0)
                    Q[idx++] = String.Format(@"DELETE FROM PresDetail WHERE PID = {0}", this.PresID);

                if (this.PresID == 0)
                    PS.SetCommandText(ref Q, idx, maxID);
                else
                    PS.SetCommandText(ref Q, idx, this.PresID);

                if (Database.NonQuery(MedicalVars.dataConnectionString, Q) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 231", ParizMessageIcon.Error, "Error 231");

                    return false;
                }

                // Runs only after NonQuery succeeds. The long code from the box is cast to int.
                Doctor.UpdateDoctorData((int)docCode, txtDoctorName.Text.ToString(), Mama);

                insertPID = this.PresID == 0 ? maxID : this.PresID;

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
        /// For a new record with a serial entered, copies patient data from the most recent
        /// Prescription row (highest PID) with a matching serial. If no row matches, the
        /// GlobalTasks fallback in the existing comment is tried.
        /// </summary>
        private void txtSN_Leave(object sender, EventArgs e)
        {
            int insurer, PT_Code; string SN, Q; DataRow DR = null;

            try
            {
                if (this.PresID != 0 || txtSN.Text.Trim() == "")
                    return;

                insurer = Convert.ToInt32(cbInsurance.SelectedValue);
                PT_Code = GlobalTasks.GetInsurerCode(insurer);
                SN = txtSN.Text.Trim();

                // Outside code 103, a row must match the whole serial and the same insurance id.
                if (PT_Code != 103)
                {
                    string whereClause = string.Format("PT={0}", insurer);
                    Q = string.Format(@"SELECT TOP 1 fname, lname, VD, CK, GR,PT,janbaz,soldier FROM Prescription WHERE SN='{0}' and {1} ORDER BY PID DESC", SN.Replace("'", "''"), whereClause);
                }
                else
                {
                    // For code 103, only the first ten characters are matched, against rows stored
                    // with id 103. SN is then restored to the full text for the page check.
                    if (SN.Length >= 10)
                        SN = SN.Substring(0, 10);

                    Q = string.Format(@"SELECT TOP 1 fname, lname, VD, CK, GR,PT,janbaz,soldier FROM Prescription WHERE PT=103 and Len(SN)>=10 and Mid(SN, 1, 10)='{0}' ORDER BY PID DESC", SN.Replace("'", "''"));

                    SN = txtSN.Text.Trim();

                    int serial = 0;

                    // For an 18-character serial whose page box is still negative (unset), the
                    // last two characters become the page number; a serial ending in 07 sets page
                    // 7. Non-numeric endings are ignored.
                    if (SN.Length == 18 && ntxtPageNo.Value < 0)
                    {
                        if (int.TryParse(SN.Substring(16, 2), out serial))
                            ntxtPageNo.Value = serial;
                    }
                }

                if (Database.Query(MedicalVars.dataConnectionString, Q, out DR) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 233", ParizMessageIcon.Error, "Error 233");

                    return;
                }

                // If no local prescription matches, the lookup falls back to
                // GlobalTasks.FetchOtherKianaSick. When that also finds nothing, the method
                // returns without changing any field.
                if (DR == null)
                {
                    if (GlobalTasks.FetchOtherKianaSick(this.txtSN.Text.Trim(), (int)this.cbInsurance.SelectedValue, out DR) == false)
                        return;
                }

                // Names fill only empty boxes, so names already typed take precedence.
                if (!DR.IsNull("fname") && txtFname.Text == "")
                    this.txtFname.Text = (string)DR["fname"];

                if (!DR.IsNull("lname") && txtLname.Text == "")
                    this.txtLname.Text = (string)DR["lname"];

                #region age baham naamy

                // Expiry, booklet type and gender are copied only while the expiry box is empty.
                // The booklet type is skipped for code 104.
                if (dateExp.IsEmpty())
                {
                    string vd = (string)DR["VD"];
                    if (vd != "")
                        this.dateExp.SetDate(vd);

                    if (PT_Code != 104)
                        this.cbBookletType.SelectedValue = (int)DR["CK"];

                    if ((string)DR["GR"] == "1")
                        rbMale.Checked = true;
                    else
                        rbFemale.Checked = true;
                }

                #endregion

                // The janbaz and soldier flags are overwritten whenever the row has them, and
                // soldier is cleared if janbaz ends up checked.
                if (!DR.IsNull("janbaz"))
                    this.cb_janbaz.Checked = Convert.ToBoolean(DR["janbaz"]);

                if (!DR.IsNull("soldier"))
                    this.chkSoldier.Checked = Convert.ToBoolean(DR["Soldier"]) && !cb_janbaz.Checked;

                // With both names filled, focus jumps to the page number.
                if (txtFname.Text != "" && txtLname.Text != "")
                    ntxtPageNo.Focus();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 234");
                ParizMessage.ShowOkMessage("خطای شماره 234", ParizMessageIcon.Error, "Error 234");
            }
        }

        /// <summary>
        /// Sets the shortcut captions and puts focus on the serial box first.
        /// </summary>
        private void frmPrescription_Load(object sender, EventArgs e)
        {
            btnSave.Text = "ثبت F5";
            btnAddService.Text = "افزودن F2";
            this.txtSN.Focus();
        }

        /// <summary>
        /// On leaving the prescription date, a new record refreshes its monthly count. A valid date
        /// is copied into dateRD, and focus moves to the expiry box.
        /// </summary>
        private void datePrescription_Leave(object sender, EventArgs e)
        {
            DateTime psDate = default(DateTime);

            if (this.PresID == 0)
                LoadPresCountInThisMonth();

            if (datePrescription.IsPersianDate(out psDate))
                this.dateRD.SetDate(psDate);

            dateExp.Focus();
        }

        /// <summary>
        /// Reacts to each insurance change. It refuses the change when services exist and the
        /// insurer code differs from OldPT's. Otherwise it relabels the serial and page fields,
        /// shows, enables or refills the controls for that insurer code, and records the accepted
        /// id in OldPT.
        /// </summary>
        private void cbInsurance_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int insurer = 0;
                // SelectedValue is not an int while binding is still being set up; the handler
                // then does nothing.
                try { insurer = (int)cbInsurance.SelectedValue; }
                catch { return; }

                int PT_Code = GlobalTasks.GetInsurerCode(insurer);
                int OldPT_Code = GlobalTasks.GetInsurerCode(this.OldPT);

                if (PS.ListCount() > 0 && PT_Code != OldPT_Code)
                {
                    // Writing OldPT back raises this handler again. That nested call sees matching
                    // codes, applies OldPT's layout and finishes before the warning below is
                    // shown.
                    cbInsurance.SelectedValue = this.OldPT;
                    ParizMessage.ShowOkMessage("برای تغییر نوع بیمه، ابتدا خدمات نسخه را حذف نمایید!", ParizMessageIcon.Warning, "تغییر نوع بیمه");

                    return;
                }

                // Code 109 hides the page number and shows the referral text box and its flag;
                // every other code reverses that.
                if (PT_Code == 109)
                {
                    lbl_serial.Text = "کد مددجو*:";
                    lbl_page_number.Text = "سریال نسخه*:";

                    this.ntxtPageNo.Visible = false;
                    this.txt_komitehRefer.Visible = cb_refer.Visible = true;
                }
                else
                {
                    lbl_serial.Text = "شماره سریال دفترچه*:";
                    lbl_page_number.Text = "شماره صفحه دفترچه*:";

                    this.ntxtPageNo.Visible = true;

                    this.txt_komitehRefer.Visible = this.cb_refer.Visible = false;
                }

                // The count depends on the insurance, so a new record re-reads it.
                if (this.PresID == 0)
                    LoadPresCountInThisMonth();

                if (PT_Code == 105)
                {
                    this.dateKD.Enabled = this.ntxtRP.Enabled = this.cbBookletType.Enabled = true;

                    // For code 105 the booklet types are refilled when the box holds three items
                    // or fewer; FillBookletTypeBox filters by the new insurer code.
                    if (this.cbBookletType.Items.Count <= 3)
                        FillBookletTypeBox();

                    // The general/specialist choice appears for 105 only when
                    // Parameters.SalamatSeparationForGeneralAndSpecialist is set, and is hidden
                    // for every other code.
                    pnlDoctorSpecialist.Visible = Parameters.SalamatSeparationForGeneralAndSpecialist;
                }
                else
                {
                    pnlDoctorSpecialist.Visible = false;

                    // Outside 105, dateKD and RP are cleared and disabled; SavePrescription reads
                    // them only for 105.
                    this.dateKD.Clear();
                    this.ntxtRP.Clear();
                    this.dateKD.Enabled = this.ntxtRP.Enabled = false;

                    if (PT_Code == 103)
                    {
                        if (this.cbBookletType.Items.Count != 3)
                            FillBookletTypeBox();

                        this.cbBookletType.Enabled = true;
                    }
                    else
                        this.cbBookletType.Enabled = false;
                }

                // The janbaz and soldier boxes are visible only for code 104. The add, edit and
                // save paths ignore their checked state while they are hidden.
                if (PT_Code == 104)
                {
                    cb_janbaz.Visible = true;
                    chkSoldier.Visible = true;
                }
                else
                {
                    cb_janbaz.Visible = false;
                    chkSoldier.Visible = false;
                }

                if (PT_Code == 103)
                    cb_paraClinic.Visible = true;
                else
                    cb_paraClinic.Visible = false;

                // OldPT is updated only after a change has been accepted.
                OldPT = insurer;
                // The gender buttons are disabled whenever Parameters.DisableGenderBox is set.
                rbFemale.Enabled = rbMale.Enabled = !Parameters.DisableGenderBox;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 235");
                ParizMessage.ShowOkMessage("خطای شماره 235", ParizMessageIcon.Error, "Error 235");
            }
        }

        private void btnAddVisit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true only when the selected insurance id is exactly 103 and the selected booklet
        /// type id is 2. A missing or non-int selection gives false. The result is passed to
        /// frmServiceDetail.
        /// </summary>
        private bool IsSpecial()
        {
            try
            {
                int insurer = 0;

                try { insurer = (int)cbInsurance.SelectedValue; }
                catch { return false; }
                if (insurer != 103)
                    return false;

                int bookletType = 0;
                try { bookletType = (int)cbBookletType.SelectedValue; }
                catch { return false; }
                if (bookletType != 2)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 236");
                ParizMessage.ShowOkMessage("خطای شماره 236", ParizMessageIcon.Error, "Error 236");
                return false;
            }
        }

        /// <summary>
        /// Double-clicking any column except the delete image opens frmServiceDetail for the
        /// service whose id is in cl_ID of the selected row. It has the same preconditions and the
        /// same save-after-OK behavior as btnAddService_Click; the extra constructor argument is
        /// that id.
        /// </summary>
        private void gridServices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            bool janbaz, soldier; DateTime psDate = default(DateTime);

            try
            {
                if (e.RowIndex < 0 || this.gridServices.Rows.Count < 1)
                    return;

                if (e.ColumnIndex != clDelete.Index)
                {
                    if ((cbTechnicalOfficer.Items.Count == 1 && cbTechnicalOfficer.SelectedIndex == 0) || cbTechnicalOfficer.SelectedIndex > 0)
                    {
                        janbaz = this.cb_janbaz.Visible && this.cb_janbaz.Checked ? true : false;
                        soldier = this.chkSoldier.Visible && this.chkSoldier.Checked && !janbaz ? true : false;

                        if (!datePrescription.IsPersianDate(out psDate))
                        {
                            ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "افزودن خدمت");
                            datePrescription.Focus();

                            return;
                        }

                        frmServiceDetail FSS = new frmServiceDetail(this, (int)cbInsurance.SelectedValue, PS, IsSpecial(), janbaz, soldier, Convert.ToInt32(cbTechnicalOfficer.SelectedValue), (int)this.gridServices.SelectedRows[0].Cells["cl_ID"].Value);

                        if (FSS.ShowDialog() == DialogResult.OK)
                            btnSave.PerformClick();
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
        /// F2 adds a service, F5 saves and F12 calls Backup.CreateBackup. The two click handlers
        /// never read their sender or event arguments, so nulls are passed.
        /// </summary>
        private void frmPrescription_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F2:
                    btnAddService_Click(null, null);
                    break;
                case Keys.F5:
                    btnSave_Click(null, null);
                    break;
                case Keys.F12:
                    Backup.CreateBackup(true, true, true);
                    break;
            }
        }

        private void txtSN_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a visit that began with dateExp_Enter, warns once when both dates are valid, the
        /// insurance id is not 1054 and datePrescription.Equal(dateExp) returns 1; unlike
        /// CheckValidation, it only warns. Focus then goes to btnLastPage when the expiry is empty;
        /// otherwise it goes to the doctor code if there are no services yet, or to Save.
        /// </summary>
        private void dateExp_Leave(object sender, EventArgs e)
        {
            if (checkExpDate)
            {
                DateTime psPresDate = default(DateTime);
                DateTime psExpDate = default(DateTime);

                bool presDateOk = datePrescription.IsPersianDate(out psPresDate);
                bool expDateOk = dateExp.IsPersianDate(out psExpDate);

                if (presDateOk && expDateOk)
                {
                    int insurer = 0;

                    try { insurer = Convert.ToInt32(cbInsurance.SelectedValue); }
                    catch { insurer = 0; }

                    if (insurer != 1054)
                    {
                        if (datePrescription.Equal(dateExp) == 1)
                            ParizMessage.ShowOkMessage("تاریخ اعتبار نسخه به پایان رسیده است!", ParizMessageIcon.Warning, "ثبت نسخه");
                    }
                }

                checkExpDate = false;
            }

            if (dateExp.IsEmpty())
            {
                this.btnLastPage.Focus();
                return;
            }

            if (PS.ListCount() == 0) { ntxtDoctorCode.Focus(); }
            else { btnSave.Focus(); }
        }

        /// <summary>
        /// When the name box is blank and a code has been entered, fills the doctor name and mama
        /// flag from Doctor.GetDoctorNameByCode. An unset box holds long.MinValue and fails the
        /// test.
        /// </summary>
        private void ntxtDoctorCode_Leave(object sender, EventArgs e)
        {
            if (txtDoctorName.Text.Trim() == "" && this.ntxtDoctorCode.Value >= 0)
            {
                string doctorName; bool mama;

                if (Doctor.GetDoctorNameByCode((int)this.ntxtDoctorCode.Value, out doctorName, out mama) == true)
                {
                    txtDoctorName.Text = doctorName;
                    this.Mama = mama;
                }
            }
        }

        /// <summary>
        /// Prints the stored record by pid; an unsaved form only gets a message.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.PresID != 0)
            {
                PrintPrescription PP = new PrintPrescription(this.PresID);

                PP.Print();
            }
            else
            {
                ParizMessage.ShowOkMessage("اطلاعات این نسخه هنوز ثبت نشده است!", ParizMessageIcon.Information, "چاپ نسخه");
            }
        }

        /// <summary>
        /// The reverse lookup: a typed name with no code entered yet fills in the code and mama
        /// flag, but only when the returned code parses as an int.
        /// </summary>
        private void txtDoctorName_Leave(object sender, EventArgs e)
        {
            if (txtDoctorName.Text.Trim() != "" && this.ntxtDoctorCode.Value < 0)
            {
                string doctorCode; bool mama;

                if (Doctor.GetDoctorCodeByName(txtDoctorName.Text.Trim(), out doctorCode, out mama) == true)
                {
                    int doctorCodeInt;

                    if (int.TryParse(doctorCode, out doctorCodeInt) == true)
                    {
                        this.ntxtDoctorCode.Value = doctorCodeInt;
                        this.Mama = mama;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the expiry to day 29 of month 12 in the Persian year of today's date. Focus then
        /// moves as dateExp_Leave would move it for a filled box.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            PersianCalendar Cal = new PersianCalendar();
            this.dateExp.SetDate((short)Cal.GetYear(DateTime.Today), (short)12, 29);

            if (PS.ListCount() == 0) { ntxtDoctorCode.Focus(); }
            else { btnSave.Focus(); }
        }

        /// <summary>
        /// Arms the one-time expiry check in dateExp_Leave.
        /// </summary>
        private void dateExp_Enter(object sender, EventArgs e)
        {
            this.checkExpDate = true;
        }
    }
}
