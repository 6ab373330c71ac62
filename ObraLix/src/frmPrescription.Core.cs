using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>Constructors, loading and saving of the prescription form (the rest is in frmPrescription.cs).</summary>
    public partial class frmPrescription
    {
        public int ResultPresID;
        internal Prescription_Service PS = new Prescription_Service();
        int PresID;
        int? ClinicCode;
        bool StaffMedicalPlan_IsActive, checkExpDate, changeFirstName, changeLastName, changeExpDate;

        /// <summary>
        /// Recomputed from the date box on every read; CheckHeader treats an empty result as an
        /// invalid date.
        /// </summary>
        string PrescriptionDate => Sql.YYMMDD(datePrescription);

        /// <summary>
        /// New prescription. ClinicCode is set before Prepare and ClearPrescription, and PresID
        /// stays 0, so the first save inserts.
        /// </summary>
        public frmPrescription(int? clinicCode)
        {
            InitializeComponent();
            ClinicCode = clinicCode;
            Prepare();
            ClearPrescription();
        }

        /// <summary>
        /// Existing prescription. ClearPrescription runs first so nothing from the defaults
        /// survives, then the row overwrites the boxes. ClinicCode comes from the row.
        /// </summary>
        public frmPrescription(int presId)
        {
            InitializeComponent();
            Prepare();
            ClearPrescription();
            LoadPrescription(presId);
        }

        /// <summary>
        /// A combo gets a data source only when its query succeeds. An empty combo then stops
        /// CheckHeader, so nothing can be priced or saved.
        /// </summary>
        void Prepare()
        {
            BackColor = MedicalVars.formBackColor;
            gridServices.CellClick += gridServices_CellClick;
            cbInsurance.DisplayMember = "bname"; cbInsurance.ValueMember = "ID";
            cbDoctorName.DisplayMember = "PF"; cbDoctorName.ValueMember = "PC";
            if (MedicalVars.DataConnection.ExecuteQuery("select ID, bname from Insurance order by SortIndex, ID", out DataTable ins))
                cbInsurance.DataSource = ins;
            if (MedicalVars.DataConnection.ExecuteQuery("select PC, PF from Doctor where flag<>0 order by PC", out DataTable doc))
                cbDoctorName.DataSource = doc;
            lblTestVersion.Visible = false;
            chkStaffMedicalPlan.Visible = Parameters.StaffMedicalPlan;
            btnStaffMedicalPlan.Visible = false;
            // In optometry mode services are not added by hand; PutOptometryService supplies the
            // only one.
            btnAddService.Visible = btnAddVisit.Visible = btnUsefulService.Visible = !MedicalVars.optometry;
        }

        /// <summary>
        /// PresID 0 makes the next save an INSERT. The date is kept while chkDateLock is checked,
        /// so a run of prescriptions can share it.
        /// </summary>
        internal void ClearPrescription()
        {
            PresID = 0;
            PS.DeleteService();
            txtSN.Clear(); txtFname.Clear(); txtLname.Clear(); txtAge.Clear(); dtxtNationalCode._Text = "";
            if (!chkDateLock.Checked) datePrescription.Today();
            dateExp.Clear(); dateKD.Clear(); dateBirth.Clear();
            chkDual.Checked = cb_refer.Checked = cb_janbaz.Checked = false;
            chkStaffMedicalPlan.Checked = false; chkStaffMedicalPlan.Enabled = true;
            ntxtPageNo.Clear(); cbBookletType.SelectedIndex = 0; rbMale.Checked = true;
            StaffMedicalPlan_IsActive = false;
            changeFirstName = changeLastName = changeExpDate = false;
            // Runs after PS.DeleteService so the optometry service is put back into the emptied
            // list.
            PutOptometryService();
            RefreshServiceDetail();
        }

        /// <summary>In optometry mode the prescription holds the optometry service (ServiceDetail2 sid 1) under key 1,
        /// priced for the janbaz box by Prescription_Service.UpdateOptometryService.</summary>
        void PutOptometryService()
        {
            // Returns silently when not in optometry mode, when the query fails, or when sid 1 has
            // no row.
            if (!MedicalVars.optometry || !Sql.Query("select scode, sname, sprice, franshizM from ServiceDetail2 where sid=1", out DataTable dt) || dt.Rows.Count == 0) return;
            DataRow r = dt.Rows[0];
            int price = Convert.ToInt32(r["sprice"]), sick = Convert.ToInt32(r["franshizM"]);
            // Insurer share is price minus patient share, e.g. sprice 500000 and franshizM 150000
            // give 350000.
            PS.AddService(new Service_Struct { sid = 1, code = r["scode"].ToString(), name = r["sname"].ToString(), price = price, sick_price = sick, insuranceShare = price - sick, mr = 1, calcPercent = 100 });
            PS.UpdateOptometryService(cb_janbaz.Checked);
        }

        void LoadPrescription(int presId)
        {
            // An unknown id leaves the cleared form with PresID 0, so saving it inserts a new
            // prescription.
            if (!Sql.Query("select * from Prescription where PID=?", out DataTable dt, presId) || dt.Rows.Count == 0) return;
            DataRow r = dt.Rows[0];
            PresID = ResultPresID = presId;
            ClinicCode = r.IsNull("ClinicCode") ? (int?)null : Convert.ToInt32(r["ClinicCode"]);
            cbInsurance.SelectedValue = Convert.ToInt32(r["PT"]);
            cbDoctorName.SelectedValue = Convert.ToInt32(r["PC"]);
            txtSN.Text = r["SN"].ToString();
            txtFname.Text = r["fname"].ToString();
            txtLname.Text = r["lname"].ToString();
            dtxtNationalCode._Text = r["nationalCode"].ToString();
            SetDate(datePrescription, r["ND"]); SetDate(dateExp, r["VD"]); SetDate(dateKD, r["KD"]); SetDate(dateBirth, r["birthDate"]);
            UpdateAgeBox();
            // The handler is detached while the stored value is set, so loading does not run
            // cb_janbaz_CheckedChanged.
            cb_janbaz.CheckedChanged -= cb_janbaz_CheckedChanged;
            cb_janbaz.Checked = Flag(r["janbaz"]);
            cb_janbaz.CheckedChanged += cb_janbaz_CheckedChanged;
            chkDual.Checked = Flag(r["IsDual"]);
            cb_refer.Checked = Flag(r["komitehReferFlag"]);
            // Only a stored 1 counts. The box is only set here, never unchecked; ClearPrescription
            // already unchecked it.
            StaffMedicalPlan_IsActive = !r.IsNull("StaffMedicalPlan") && Convert.ToInt32(r["StaffMedicalPlan"]) == 1;
            if (StaffMedicalPlan_IsActive) chkStaffMedicalPlan.Checked = true;
            // CK 2 selects index 1; any other value, including null, selects 0. Saving writes
            // SelectedIndex + 1, so this round-trips.
            cbBookletType.SelectedIndex = !r.IsNull("CK") && Convert.ToInt32(r["CK"]) == 2 ? 1 : 0;
            ntxtPageNo.Value = r.IsNull("NN") ? 0 : Convert.ToInt32(r["NN"]);
            (r["GR"].ToString() == "1" ? rbMale : rbFemale).Checked = true;
            const string sql = @"SELECT PresDetail.sid, Service.gname + ' - ' + ServiceDetail2.sname AS fullname, ServiceDetail2.scode AS MG, MP, MS, MR, MI, CalcPercent
                FROM Service INNER JOIN (ServiceDetail2 INNER JOIN PresDetail ON ServiceDetail2.sid = PresDetail.sid) ON Service.gid = ServiceDetail2.gid where PresDetail.pid = ?";
            if (Sql.Query(sql, out DataTable det, presId)) PS.LoadFromDataTable(det);
            RefreshServiceDetail();
            // Cleared after every box is filled, so the load itself is not counted as a name or
            // expiry change.
            changeFirstName = changeLastName = changeExpDate = false;
        }

        /// <summary>
        /// DBNull reads as false.
        /// </summary>
        static bool Flag(object o) => o != DBNull.Value && Convert.ToBoolean(o);

        /// <summary>
        /// Stored dates are YYMMDD. A value shorter than 6 characters, or null, leaves the box as
        /// ClearPrescription left it.
        /// </summary>
        static void SetDate(DateBox box, object v)
        {
            string s = v == DBNull.Value ? "" : v.ToString();
            if (s.Length >= 6) box.SetDate(DateAdv.Convert_YYMMDD_YYYYMMDD(s));
        }

        internal void RefreshServiceDetail()
        {
            long total = 0, sick = 0, ins = 0;
            // Totals are summed as long to avoid overflowing int over many rows.
            PS.FillDataGrid(gridServices, ref total, ref sick, ref ins);
            mtxtTotalPrice.Value = total; mtxtSickPrice.Value = sick; mtxtInsurancePrice.Value = ins;
        }

        /// <summary>The price conditions follow the patient's boxes and age as they are when a service is priced, on every path.</summary>
        List<EPriceCondition> lstPriceCondition
        {
            get
            {
                var list = new List<EPriceCondition>();
                int pt = Convert.ToInt32(cbInsurance.SelectedValue);
                if (pt == 103 && cbBookletType.SelectedIndex == 1) list.Add(EPriceCondition.TaminSpecial);
                if (pt == 104 && cb_janbaz.Checked) list.Add(EPriceCondition.NirooJanbaz);
                if (pt == 104 && chkStaffMedicalPlan.Checked) list.Add(EPriceCondition.NirooStaffMedicalPlan);
                if (pt == 109 && chkDual.Checked) list.Add(EPriceCondition.KomitehDual);
                if (pt == 109 && cb_refer.Checked) list.Add(EPriceCondition.KomitehRefer);
                // Only a parseable age counts, so an empty or non-numeric age box adds no
                // condition.
                if (int.TryParse(txtAge.Text.Trim(), out int age) && age < 7) list.Add(EPriceCondition.Under7Year);
                return list;
            }
        }

        /// <summary>Insurer, doctor and date must be chosen before a service is priced.</summary>
        bool CheckHeader(out int pt, out int doctor)
        {
            // Both outs are 0 whenever validation fails.
            pt = doctor = 0;
            if (cbInsurance.SelectedValue == null) { ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Information, "ورود نسخ"); cbInsurance.Focus(); return false; }
            if (cbDoctorName.SelectedValue == null) { ParizMessage.ShowOkMessage("پزشک مربوط به نسخه را انتخاب نمایید!", ParizMessageIcon.Information, "ورود نسخ"); cbDoctorName.Focus(); return false; }
            if (PrescriptionDate == "") { ParizMessage.ShowOkMessage("تاریخ نسخه را به صورت صحیح وارد نمایید!", ParizMessageIcon.Close, "تاریخ نسخه"); datePrescription.Focus(); return false; }
            pt = Convert.ToInt32(cbInsurance.SelectedValue);
            doctor = Convert.ToInt32(cbDoctorName.SelectedValue);
            return true;
        }

        private void btnAddService_Click(object sender, EventArgs e)
        {
            if (!CheckHeader(out int pt, out int doctor)) return;
            // The dialog works on the same PS list; the grid is refreshed only on
            // DialogResult.Yes.
            if (new frmServiceDetail(pt, doctor, PS, lstPriceCondition, PrescriptionDate).ShowDialog() == DialogResult.Yes)
                RefreshServiceDetail();
        }

        /// <summary>Tamin and Naft take the doctor's visit tariff; the others pick a visit code (frmAddVisit) priced by Price.</summary>
        private void btnAddVisit_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckHeader(out int pt, out int doctor)) return;
                // The first three digits of pt select the insurer, e.g. 20105 gives 201. A pt
                // under three digits throws, which the catch reports as Error 226.
                int insurer = int.Parse(pt.ToString().Substring(0, 3));
                if (insurer == 103) { AddVisitToTamin(doctor); return; }
                // The flag is false only for exactly 201, not for longer codes that start with
                // 201.
                if (insurer == 201) { AddVisitToNaft(doctor, pt != 201); return; }
                // Visit code for every insurer except 105, whose user picks one; cancelling adds
                // nothing.
                string code = "000999";
                if (insurer == 105)
                {
                    var frm = new frmAddVisit();
                    if (frm.ShowDialog() != DialogResult.OK) return;
                    code = frm.GetVisitCode();
                }
                if (!Sql.Query("select sid, sname from ServiceDetail2 where gid=14 and InsuranceType=? and scode=?", out DataTable dt, Insurer.GetMappedInsurer(insurer), code)) return;
                // With no row for the code, this falls back to the insurer's lowest-sid visit
                // service.
                if (dt.Rows.Count == 0 && !Sql.Query("select sid, sname from ServiceDetail2 where gid=14 and InsuranceType=? order by sid", out dt, Insurer.GetMappedInsurer(insurer))) return;
                if (dt.Rows.Count == 0) { ParizMessage.ShowOkMessage("کد ویزیت برای این بیمه تعریف نشده است!", ParizMessageIcon.Warning, "افزودن ویزیت"); return; }
                int sid = Convert.ToInt32(dt.Rows[0]["sid"]);
                // A pricing failure returns without adding anything.
                if (!Price.GetServicePriceForInsert(pt, doctor, lstPriceCondition, sid, out int price, out int sick, out int share, out string scode, PrescriptionDate, 100)) return;
                PS.AddService(new Service_Struct { sid = sid, code = scode, name = dt.Rows[0]["sname"].ToString(), price = price, sick_price = sick, insuranceShare = share, mr = 1 });
                RefreshServiceDetail();
                btnSave.Focus();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 226");
                ParizMessage.ShowOkMessage("خطای شماره 226", ParizMessageIcon.Close, "Error 226");
            }
        }

        private void gridServices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and other columns are ignored. The list cannot be edited while
            // StaffMedicalPlan_IsActive.
            if (e.RowIndex < 0 || e.ColumnIndex != clDelete.Index || StaffMedicalPlan_IsActive) return;
            PS.DeleteService((int)gridServices.Rows[e.RowIndex].Cells["cl_ID"].Value);
            RefreshServiceDetail();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SavePrescription())
            {
                // ResultPresID changes only after a successful save; setting DialogResult closes
                // the modal form.
                ResultPresID = PresID;
                DialogResult = DialogResult.Yes;
            }
        }

        bool SavePrescription()
        {
            try
            {
                if (!CheckHeader(out int pt, out int doctor)) return false;
                string sn = txtSN.Text.Trim();
                if (sn == "") { ParizMessage.ShowOkMessage("شماره بیمه را وارد نمایید!", ParizMessageIcon.Warning, "ثبت نسخه"); txtSN.Focus(); return false; }
                // An empty service list is allowed only for a dual prescription.
                if (PS.ListCount == 0 && !chkDual.Checked) { ParizMessage.ShowOkMessage("هیچ خدمتی برای نسخه ثبت نشده است!", ParizMessageIcon.Warning, "ثبت نسخه"); return false; }
                // An empty page number is saved and checked for duplicates as 0.
                int nn = ntxtPageNo.IsEmpty() ? 0 : (int)ntxtPageNo.Value;
                if (GlobalTasks.IsDuplicatePres(sn, nn, PrescriptionDate, pt, PresID, doctor))
                {
                    ParizMessage.ShowOkMessage("این نسخه قبلا ثبت شده است!", ParizMessageIcon.Warning, "ثبت نسخه");
                    return false;
                }
                bool isNew = PresID == 0;
                // A new row takes its PID from MaxField; an edit keeps PresID.
                int pid = isNew ? (int)MedicalVars.DataConnection.MaxField("Prescription", "PID") : PresID;
                // Order must match cols, with PID last: 20 columns plus PID fill the 21 INSERT
                // placeholders, and the last value serves as the UPDATE's WHERE PID. ND and RD
                // both get the prescription date.
                object[] values = { PrescriptionDate, PrescriptionDate, Sql.YYMMDD(dateExp), Sql.YYMMDD(dateKD), pt, cbBookletType.SelectedIndex + 1, sn, nn, rbFemale.Checked ? "0" : "1",
                    doctor, txtFname.Text.Trim(), txtLname.Text.Trim(), cb_janbaz.Checked, chkDual.Checked, cb_refer.Checked,
                    chkStaffMedicalPlan.Checked ? 1 : 0, dtxtNationalCode._Text, Sql.YYMMDD(dateBirth), ClinicCode, false, pid };
                string cols = "ND,RD,VD,KD,PT,CK,SN,NN,GR,PC,fname,lname,janbaz,IsDual,komitehReferFlag,StaffMedicalPlan,nationalCode,birthDate,ClinicCode,AfterLimit";
                var cmds = new List<object[]>();
                var head = new object[values.Length + 1];
                // For UPDATE, "ND,RD,…,AfterLimit" becomes "ND=?,RD=?,…,AfterLimit=?" followed by
                // " WHERE PID=?".
                head[0] = isNew ? "INSERT INTO Prescription(" + cols + ",PID) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)"
                                : "UPDATE Prescription SET " + cols.Replace(",", "=?,") + "=? WHERE PID=?";
                // Slot 0 holds the SQL and the parameters follow in order.
                values.CopyTo(head, 1);
                cmds.Add(head);
                // On edit, the old detail rows are deleted before the current list is written
                // again.
                if (!isNew) cmds.Add(new object[] { "DELETE FROM PresDetail WHERE PID=?", pid });
                string[] detail = new string[PS.ListCount];
                // Fills one command per service, starting at index 0, all for this pid.
                PS.SetCommandText(ref detail, 0, pid);
                foreach (string d in detail) cmds.Add(new object[] { d });
                // On failure PresID is left unchanged, so a new prescription is still inserted on
                // the next try.
                if (!Sql.Run(cmds.ToArray())) return false;
                // From here on, saving again updates this row instead of inserting.
                PresID = pid;
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 231");
                ParizMessage.ShowOkMessage("خطای شماره 231", ParizMessageIcon.Error, "Error 231");
                return false;
            }
        }
    }
}
