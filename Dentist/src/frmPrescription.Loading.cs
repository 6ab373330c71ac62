using System;
using System.Data;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Constructors, state and loaders of the prescription form; the events are in
    /// frmPrescription.cs and frmPrescription.Events.cs.
    /// </summary>
    public partial class frmPrescription : ParizForm
    {
        internal int PresID;
        int OldPT;
        Prescription_Service PS;
        bool changeExpDate, changeFirstName, changeLastName, checkExpDate;

        public frmPrescription()
        {
            InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            PS = new Prescription_Service();
            FillInsuranceBox();
            FillDoctorBox();
            FillBookletTypeBox();
            LoadNamesForAutoComplete();
            btn_print.Visible = false;
            lblTestVersion.Visible = false;
            dtxtDoctorForConfirm.Visible = pnlDoctorForConfirm.Visible = false;
            pnlBirthDate.Visible = Parameters.ShowBirthDateInDataEntryForm;
        }

        public frmPrescription(int presid) : this()
        {
            this.Text = "ویرایش نسخه";
            PresID = presid;
            btn_print.Visible = true;
            LoadPrescription();
        }

        /// <summary>Insurer of the prescription: the first three digits of the chosen PT (1051 gives 105).</summary>
        internal int InsurerCode
        {
            get { int pt = SubInsurerCode; return pt > 999 ? int.Parse(pt.ToString().Substring(0, 3)) : pt; }
        }

        /// <summary>The chosen PT itself (103, 104, 1051 ...), 0 when none is chosen.</summary>
        internal int SubInsurerCode
        {
            get { try { return Convert.ToInt32(cbInsurance.SelectedValue); } catch { return 0; } }
        }

        /// <summary>Prescription date as yymmdd; "" when the box holds no valid date.</summary>
        internal string PrescriptionDate
        {
            get
            {
                DateTime d;
                if (!datePrescription.IsPersianDate(out d))
                    return "";
                string s = DateAdv.PersinaDateTimeToString(d);
                return s.Substring(2, 2) + s.Substring(5, 2) + s.Substring(8, 2);
            }
        }

        /// <summary>The insurer can not be changed while a service window of this prescription is open.</summary>
        internal bool InsurerChangesStatus
        {
            get { return cbInsurance.Enabled; }
            set { cbInsurance.Enabled = value; }
        }

        /// <summary>Birth date of the data-entry page as yyyymmdd; "" when that box is not shown
        /// (Parameters.ShowBirthDateInDataEntryForm) or holds no valid date.</summary>
        internal string BirthDate
        {
            get
            {
                DateTime d;
                if (!Parameters.ShowBirthDateInDataEntryForm || !dateBirthEntry.IsPersianDate(out d))
                    return "";
                string s = DateAdv.PersinaDateTimeToString(d);
                return s.Substring(0, 4) + s.Substring(5, 2) + s.Substring(8, 2);
            }
        }

        private bool FillInsuranceBox()
        {
            try
            {
                string q = "select ID, bname from insurancedetail where flag=True" + (MedicalVars.isClinic ? "" : " and fordoctor=True") + " order by SortIndex, ID";
                DataTable dt;
                if (!Database.Query(MedicalVars.dataConnectionString, q, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 214", ParizMessageIcon.Error, "Error 214");
                    return false;
                }
                cbInsurance.DataSource = dt;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "ID";
                OldPT = SubInsurerCode;
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 215");
                ParizMessage.ShowOkMessage("خطای شماره 215", ParizMessageIcon.Error, "Error 215");
                return false;
            }
        }

        private bool FillDoctorBox()
        {
            try
            {
                DataTable dt;
                if (!Database.Query(MedicalVars.dataConnectionString, "select PC, PF AS doctor_name from doctor where Exist=1 order by PF", out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Error, "Error 216");
                    return false;
                }
                cbDoctorName.DataSource = dt;
                cbDoctorName.DisplayMember = "doctor_name";
                cbDoctorName.ValueMember = "PC";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 217");
                ParizMessage.ShowOkMessage("خطای شماره 217", ParizMessageIcon.Error, "Error 217");
                return false;
            }
        }

        /// <summary>Booklet types of the insurer (BookletType rows of 103 or 105).</summary>
        private bool FillBookletTypeBox()
        {
            try
            {
                int insurer = InsurerCode;
                if (insurer != 103 && insurer != 105)
                    insurer = 103;
                var cmd = new OleDbCommand("select id, tname from BookletType where InsuranceID=? order by id");
                cmd.Parameters.Add(new OleDbParameter("?", insurer));
                if (!Database.Query(MedicalVars.dataConnectionString, cmd, out DataTable dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 218", ParizMessageIcon.Error, "Error 218");
                    return false;
                }
                cbBookletType.DataSource = dt;
                cbBookletType.DisplayMember = "tname";
                cbBookletType.ValueMember = "id";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 219");
                ParizMessage.ShowOkMessage("خطای شماره 219", ParizMessageIcon.Error, "Error 219");
                return false;
            }
        }

        /// <summary>Shows the number the next prescription of this insurer takes in the month of the prescription date.</summary>
        private bool LoadPresCountInThisMonth()
        {
            try
            {
                DateTime d;
                int count;
                if (datePrescription.IsPersianDate(out d) && GlobalTasks.GetListCount(SubInsurerCode, datePrescription.Year, datePrescription.Month, out count))
                    ntxtPresCount.Value = count + 1;
                else
                    ntxtPresCount.Clear();
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 220");
                ParizMessage.ShowOkMessage("خطای شماره 220", ParizMessageIcon.Error, "Error 220");
                return false;
            }
        }

        private void LoadNamesForAutoComplete()
        {
            DataTable dt;
            if (Database.Query(MedicalVars.dataConnectionString, "select distinct NE from Prescription where NE<>''", out dt))
                foreach (DataRow r in dt.Rows) txtFname.AutoCompleteCustomSource.Add(Convert.ToString(r[0]));
            if (Database.Query(MedicalVars.dataConnectionString, "select distinct FY from Prescription where FY<>''", out dt))
                foreach (DataRow r in dt.Rows) txtLname.AutoCompleteCustomSource.Add(Convert.ToString(r[0]));
        }

        private static string Field(DataRow dr, string column)
        {
            return dr.IsNull(column) ? "" : Convert.ToString(dr[column]);
        }

        /// <summary>Fills the form with the saved prescription PresID and its services.</summary>
        private bool LoadPrescription()
        {
            try
            {
                var cmd = new OleDbCommand("select * from Prescription where ID=?");
                cmd.Parameters.Add(new OleDbParameter("?", PresID));
                if (!Database.Query(MedicalVars.dataConnectionString, cmd, out DataTable pres) || pres == null || pres.Rows.Count == 0)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 221", ParizMessageIcon.Error, "Error 221");
                    return false;
                }
                DataRow dr = pres.Rows[0];
                cmd = new OleDbCommand(@"SELECT PresDetail.sid, Service.name + ' - ' + ServiceDetail2.sname AS fullname, ServiceDetail2.scode AS MG, MP, MS, MR
                    FROM Service INNER JOIN (ServiceDetail2 INNER JOIN PresDetail ON ServiceDetail2.sid = PresDetail.sid)
                    ON Service.id = ServiceDetail2.gid where PresDetail.id = ?");
                cmd.Parameters.Add(new OleDbParameter("?", PresID));
                if (!Database.Query(MedicalVars.dataConnectionString, cmd, out DataTable services))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 222", ParizMessageIcon.Error, "Error 222");
                    return false;
                }
                PS.DeleteService();
                // The insurer is set first: its handler clears and refills the insurer-specific boxes.
                cbInsurance.SelectedValue = Convert.ToInt32(dr["PT"]);
                OldPT = SubInsurerCode;
                if (Field(dr, "ND") != "") datePrescription.SetDate(Field(dr, "ND"));
                if (Field(dr, "RD") != "") dateRD.SetDate(Field(dr, "RD"));
                if (Field(dr, "VD") != "") dateExp.SetDate(Field(dr, "VD")); else dateExp.Clear();
                if (Field(dr, "KD") != "") dateKD.SetDate(Field(dr, "KD"));
                if (!dr.IsNull("CK") && cbBookletType.Enabled) cbBookletType.SelectedValue = Convert.ToInt32(dr["CK"]);
                if (!dr.IsNull("RP") && Convert.ToInt32(dr["RP"]) > 0) ntxtRP.Value = Convert.ToInt32(dr["RP"]);
                txtSN.Text = Field(dr, "SN");
                if (!dr.IsNull("NN")) ntxtPageNo.Value = Convert.ToInt32(dr["NN"]);
                if (Field(dr, "GR") == "1") rbMale.Checked = true; else rbFemale.Checked = true;
                cbDoctorName.SelectedValue = dr["PC"];
                txtFname.Text = Field(dr, "NE");
                txtLname.Text = Field(dr, "FY");
                cb_janbaz.Checked = !dr.IsNull("janbaz") && Convert.ToBoolean(dr["janbaz"]);
                rb_soldier.Checked = !dr.IsNull("soldier") && Convert.ToBoolean(dr["soldier"]);
                rbKadr.Checked = !rb_soldier.Checked;
                dtxtNationalCode._Text = Field(dr, "nationalCode");
                txtFatherName.Text = Field(dr, "fatherName");
                txtPhones.Text = Field(dr, "phones");
                txtAddress.Text = Field(dr, "address");
                txtFileNumber.Text = Field(dr, "fileNumber");
                txtHistory.Text = Field(dr, "history");
                txtComments.Text = Field(dr, "comments");
                txtJob.Text = Field(dr, "job");
                txtDrugs.Text = Field(dr, "drugs");
                string birth = Field(dr, "BirthDate");
                if (birth.Length == 8) { dateBirth.SetDate(birth); dateBirthEntry.SetDate(birth); UpdateAgeBox(); }
                for (int l = 1; l <= 11; l++)
                    ((CheckBox)gbSickness.Controls["checkBox" + l]).Checked = dr.Table.Columns.Contains("sickness" + l) && !dr.IsNull("sickness" + l) && Convert.ToBoolean(dr["sickness" + l]);
                PS.LoadFromDataTable(services);
                RefreshServiceDetail();
                doctorForConfirm = Field(dr, "DoctorForConfirm");
                changeExpDate = changeFirstName = changeLastName = false;
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 224");
                ParizMessage.ShowOkMessage("خطای شماره 224", ParizMessageIcon.Error, "Error 224");
                return false;
            }
        }

        /// <summary>Puts the default Salamat visit (Parameters.SalamatDefaultVisit) on the prescription, priced for the doctor.</summary>
        private void AddDefaultVisit(int doctorID)
        {
            var cmd = new OleDbCommand(@"select ServiceDetail2.sid, Service.name + ' - ' + ServiceDetail2.sname AS fullname FROM Service INNER JOIN ServiceDetail2
                ON Service.id = ServiceDetail2.gid where ServiceDetail2.insuranceType=105 and ServiceDetail2.gid=51 and ServiceDetail2.flag=True and ServiceDetail2.scode=?");
            cmd.Parameters.Add(new OleDbParameter("?", Parameters.SalamatDefaultVisit));
            if (!Database.Query(MedicalVars.dataConnectionString, cmd, out DataTable dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 393", ParizMessageIcon.Error, "Error 393");
                return;
            }
            if (dt.Rows.Count == 0)
                return;
            Service_Struct s = new Service_Struct { sid = Convert.ToInt32(dt.Rows[0]["sid"]), name = Field(dt.Rows[0], "fullname"), service_count = 1 };
            if (Price.GetServicePriceForInsert(SubInsurerCode, doctorID, false, false, s.sid, 1, PrescriptionDate, out s.price, out s.sick_price, out s.code))
            {
                PS.AddService(s);
                RefreshServiceDetail();
            }
        }

        /// <summary>Empties the form for the next prescription; a saved one is loaded again.</summary>
        private void ClearPrescription()
        {
            try
            {
                txtFname.Clear(); txtLname.Clear(); txtSN.Clear(); ntxtPageNo.Clear();
                dateExp.Clear(); dateKD.Clear(); ntxtRP.Clear();
                rbMale.Checked = true;
                cb_janbaz.Checked = false;
                rbKadr.Checked = true;
                dtxtNationalCode._Text = "";
                foreach (TextBox t in new[] { txtAge, txtFatherName, txtAddress, txtPhones, txtJob, txtFileNumber, txtHistory, txtDrugs, txtComments })
                    t.Clear();
                dateBirth.Clear();
                dateBirthEntry.Clear();
                for (int l = 1; l <= 11; l++)
                    ((CheckBox)gbSickness.Controls["checkBox" + l]).Checked = false;
                doctorForConfirm = "";
                PS.DeleteService();
                cbInsurance.Enabled = true;
                if (PresID != 0)
                    LoadPrescription();
                else
                {
                    RefreshServiceDetail();
                    LoadPresCountInThisMonth();
                }
                changeExpDate = changeFirstName = changeLastName = false;
                ActiveControl = txtSN;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 226");
                ParizMessage.ShowOkMessage("خطای شماره 226", ParizMessageIcon.Error, "Error 226");
            }
        }
    }
}
