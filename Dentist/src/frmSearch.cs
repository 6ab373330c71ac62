/*
 * Runs a prescription search screen. The insurance, insurance-detail and doctor combo boxes, plus
 * one radio-selected criterion (a date range, an insurance number, or a patient picked in a
 * separate dialog), become one WHERE clause. SearchPrescription runs that clause against both the
 * prescription list query and a summed totals query. Selecting a prescription row loads its
 * service lines and totals into the lower grid through FillServiceItem and LoadPrescription. A
 * delete, or a call to RefreshData, reruns the search and restores the selection and scroll
 * position. A second constructor hides the filters and drives the same controls to list one
 * month's prescriptions.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

using BralaTix;
using DordeRa;


namespace Dentist
{
    public partial class frmSearch : ParizForm
    {
        /// <summary>
        /// Insurance number of the patient chosen in the sick-name dialog; SearchPrescription
        /// filters Prescription.SN by it when rbSickName is checked, while txtSickName only shows
        /// the chosen name.
        /// </summary>
        string SelectedInsuranceCode = "";
        /// <summary>
        /// Cleared by the monthly-report constructor; this class only writes it.
        /// </summary>
        internal bool searchMode = true;

        #region Constructors

        /// <summary>
        /// Default search mode: builds the controls, fills the three combo boxes from the database,
        /// then checks the date-range criterion.
        /// </summary>
        public frmSearch()
        {
            // Must run first, because every later step touches the controls it creates.
            InitializeComponent();

            // Extract form icon from Application Main executable file.
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            // Form Color
            this.BackColor = MedicalVars.formBackColor;
            // Alternating rows take the form colour so the two grids match the form background.
            this.gridPrescription.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            this.gridServices.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;

            // With generation off, only the designer columns appear; each one binds to the result
            // column named in its DataPropertyName, such as "rowno" for the row number.
            this.gridPrescription.AutoGenerateColumns = false;
            this.gridServices.AutoGenerateColumns = false;

            // Fill ComboBox
            FillInsuranceComboBox();
            // Combo boxes are filled before any selection is made, so the monthly-report
            // constructor can assign SelectedValue to the rows loaded here.
            FillInsuranceComboBox2();
            FillDoctorBox();

            // Runs after the combos are filled; checking rbPressDate fires its handler, which
            // enables the date boxes and gives them default dates.
            PrepareFormForSearch();
        }

        // فراخوانی فرم جستجو بر اساس دکمه‌های سفید سیستم حسابداری
        public frmSearch(int bid, int year, int month, int doctorid)
            : this()
        {
            // Change gridPrescription location and size
            Point location = new Point(this.gridPrescription.Location.X, this.pnlTop.Location.Y);
            // Moves the prescription grid up to where the hidden filter panel started and adds
            // that panel's height to the grid, so the grid fills the freed space.
            this.gridPrescription.Location = location;
            this.gridPrescription.Size = new Size(this.gridPrescription.Size.Width, this.gridPrescription.Size.Height + this.pnlTop.Height);

            // Hide pnlTop
            this.pnlTop.Visible = false;

            // The form is retitled for viewing, and the search criteria are set by code rather
            // than by the user.
            this.Text = "مشاهده نسخ";
            this.searchMode = false;

            // Every filter control is already filled and initialised by the chained default
            // constructor, so it only needs new values before the search runs.
            PrepareFormForMontlyReport(bid, year, month, doctorid);
        }

        /// <summary>
        /// Selects the insurance, the whole month and the doctor, then searches without the "not
        /// found" message. Example: for a 31-day month, the range runs from day 1 to day 31 of that
        /// month.
        /// </summary>
        internal void PrepareFormForMontlyReport(int bid, int year, int month, int doctorid)
        {
            // Any failure is logged and shown as error 214; no rows are loaded in that case.
            try
            {
                // Select insurance type
                if (bid < 1050)
                {
                    // Ids under 1050 are direct entries in the main insurance list.
                    this.cbInsurance.SelectedValue = bid;
                }
                else
                {
                    // Larger ids are detail rows, which the second combo loads only when their ID
                    // is above 1050. Selecting group 105 first fires
                    // cbInsurance_SelectedValueChanged, which shows the detail panel and resets it
                    // to index 0. The detail value must therefore be set after the group, or that
                    // reset would undo it.
                    this.cbInsurance.SelectedValue = 105;
                    this.cbInsurance2.SelectedValue = bid;
                }

                // Period
                this.rbPressDate.Checked = true;

                // Other Criteria: SearchPrescription Function returns 0 records if we set this line later!
                int dayCount = DateAdv.DayCount(year, month);
                // Month numbers are cast to short because the DateBox setter takes shorts; the
                // first day of the month is the start of the range.
                this.startDate.SetDate((short)year, (short)month, (short)1);
                // DayCount supplies the month's last day, so the range covers the whole month.
                this.finishDate.SetDate((short)year, (short)month, (short)dayCount);

                // Select Doctor name
                if (doctorid != 0)
                {
                    // A doctorid of 0 leaves the doctor combo at its current row; in clinic mode
                    // that is the "all" row inserted at index 0.
                    this.cbDoctorName.SelectedValue = doctorid;
                }

                // Search
                this.SearchPrescription(false);
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 214");
                ParizMessage.ShowOkMessage("خطای شماره 214", ParizMessageIcon.Error, "Error 214");
            }
        }

        /// <summary>
        /// Hides the insurance-name and doctor-name columns until a search decides whether they are
        /// needed, and selects the date criterion.
        /// </summary>
        private void PrepareFormForSearch()
        {
            try
            {
                // Hide these columns
                this.cl_insurance_name.Visible = false;
                // SearchPrescription later shows these columns again when the results mix several
                // insurances or doctors.
                this.cl_doctorname.Visible = false;

                // Period
                this.rbPressDate.Checked = true;
            }
            catch (Exception ex)
            {
                // A failure here is logged and reported as error 215; construction still goes on.
                BralaTix.Error.SaveToFile(ex, "Error 215");
                ParizMessage.ShowOkMessage("خطای شماره 215", ParizMessageIcon.Error, "Error 215");
            }
        }
        #endregion

        #region FillComboBoxes
        /// <summary>
        /// Loads active insurances, ordered by id, into cbInsurance and returns false on a query
        /// failure or exception.
        /// </summary>
        private bool FillInsuranceComboBox()
        {
            try
            {
                // Only rows with flag=true are offered; the same flag is required again in the
                // search through Insurancedetail.flag.
                string q = string.Format(@"select * from insurance where flag=true order by id");

                DataTable dt = null;
                // Database.Query reports failure through its return value; the message is shown
                // here and the combo stays unbound.
                if (!Database.Query(MedicalVars.dataConnectionString, q, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Error, "Error 216");
                    return false;
                }

                // With exactly one insurance, no "all" row is added, so index 0 is that insurance.
                // SearchPrescription applies an insurance filter only when SelectedIndex > 0, so
                // in this case no insurance filter is added.
                if (dt.Rows.Count == 1)
                {
                    // A single fixed choice gets no tab stop, so keyboard focus skips it.
                    this.cbInsurance.TabStop = false;
                }
                else
                {
                    // The "all" row has id 0 and sits at index 0; the search code treats index 0
                    // as "no insurance filter".
                    DataRow dr = dt.NewRow();
                    dr["id"] = "0";
                    dr["name"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }

                // The DataSource is set before ValueMember, so SelectedValueChanged can fire while
                // SelectedValue is still a row object; cbInsurance_SelectedValueChanged returns
                // early on that.
                this.cbInsurance.DataSource = dt;
                this.cbInsurance.DisplayMember = "name";
                this.cbInsurance.ValueMember = "id";

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 217");
                ParizMessage.ShowOkMessage("خطای شماره 217", ParizMessageIcon.Error, "Error 217");
                return false;
            }
        }

        /// <summary>
        /// Loads the detail insurances of group 105 into cbInsurance2, with an "all" row when more
        /// than one exists.
        /// </summary>
        private bool FillInsuranceComboBox2()
        {
            try
            {
                // Outside clinic mode, only rows marked fordoctor are listed as well as active
                // ones.
                string where = " WHERE flag = True ";
                if (!MedicalVars.isClinic)
                    where += " AND fordoctor = True ";

                // Mid(bname,9,len(bname)-8) drops the first eight characters of each name.
                // Example: a 20-character bname is shown as its last 12 characters. The condition
                // ID>1050 keeps only the detail ids that PrepareFormForMontlyReport routes to this
                // combo.
                string q = string.Format(@"select ID,Mid(bname,9,len(bname)-8) AS bname from insurancedetail {0} and ID>1050 order by SortIndex", where);

                DataTable dt = null;
                if (!Database.Query(MedicalVars.dataConnectionString, q, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 218", ParizMessageIcon.Error, "Error 218");
                    return false;
                }

                // Same single-row rule as the main insurance combo: no "all" row, and the combo
                // gets no tab stop.
                if (dt.Rows.Count == 1)
                {
                    this.cbInsurance2.TabStop = false;
                }
                else
                {
                    // Index 0 means all detail types; SearchPrescription then filters with PT >
                    // 1050 instead of a single id.
                    DataRow dr = dt.NewRow();
                    dr["id"] = "0";
                    dr["bname"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }

                this.cbInsurance2.DataSource = dt;
                this.cbInsurance2.DisplayMember = "bname";
                this.cbInsurance2.ValueMember = "id";

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 219");
                ParizMessage.ShowOkMessage("خطای شماره 219", ParizMessageIcon.Error, "Error 219");
                return false;
            }
        }

        /// <summary>
        /// Fills cbDoctorName with doctors where Exist=1, each shown as the name followed by its
        /// code.
        /// </summary>
        private bool FillDoctorBox()
        {
            try
            {
                // The doctor code PC is appended to the name, so two doctors with the same name
                // stay distinct in the list.
                string q = string.Format(@"select PC, PF + ' - ' + str(PC) AS doctor_name from doctor where Exist=1 order by PC");
                DataTable dt = null;
                if (!Database.Query(MedicalVars.dataConnectionString, q, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 220", ParizMessageIcon.Error, "Error 220");
                    return false;
                }

                // Only clinic mode gets an "all" row, because SearchPrescription filters by doctor
                // only when isClinic is set. Outside a clinic, the doctor combo has no effect on
                // the search.
                if (MedicalVars.isClinic)
                {
                    DataRow dr = dt.NewRow();
                    dr["PC"] = "0";
                    dr["doctor_name"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }
                else
                {
                    // Outside a clinic the selection does not change the search, so the combo is
                    // taken out of the tab order.
                    this.cbDoctorName.TabStop = false;
                }

                this.cbDoctorName.DataSource = dt;
                this.cbDoctorName.DisplayMember = "doctor_name";
                this.cbDoctorName.ValueMember = "PC";

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 221");
                ParizMessage.ShowOkMessage("خطای شماره 221", ParizMessageIcon.Error, "Error 221");
                return false;
            }
        }
        #endregion

        #region Button Event
        /// <summary>
        /// A user-started search shows the "not found" message when nothing matches, unlike the
        /// searches run by code.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Stops before querying when a combo has no selection or the active criterion's input
            // is missing or invalid.
            if (!CheckValidation()) return;

            this.SearchPrescription(true);
        }

        /// <summary>
        /// Checks the combos first, then only the input that belongs to the checked radio button.
        /// It focuses the first failing control and returns false.
        /// </summary>
        private bool CheckValidation()
        {
            try
            {
                // نوع بیمه
                if (this.cbInsurance.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "جستجو");
                    this.cbInsurance.Focus();
                    return false;
                }

                // نام دندانپزشک
                if (this.cbDoctorName.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نام دندانپزشک را انتخاب نمایید!", ParizMessageIcon.Error, "جستجو");
                    this.cbDoctorName.Focus();
                    return false;
                }

                if (this.rbPressDate.Checked)
                {
                    // Only the success flag matters here; the parsed date is thrown away.
                    DateTime dtTemp = new DateTime();
                    // شروع
                    if (this.startDate.IsPersianDate(out dtTemp) == false)
                    {
                        ParizMessage.ShowOkMessage("تاریخ ابتدا را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        this.startDate.Focus();
                        return false;
                    }
                    // پایان
                    if (this.finishDate.IsPersianDate(out dtTemp) == false)
                    {
                        ParizMessage.ShowOkMessage("تاریخ انتها را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        this.finishDate.Focus();
                        return false;
                    }

                    // مقایسه تاریخ شروع و پایان
                    if (this.startDate.Equal(this.finishDate) == 1)
                    {
                        // Equal returning 1 is rejected, per the message requiring start before
                        // finish; equal dates pass and search a single day.
                        ParizMessage.ShowOkMessage("تاریخ ابتدا و انتها را به صورت صحیح وارد نمایید.\nتاریخ ابتدا باید قبل از تاریخ انتها باشد!", ParizMessageIcon.Error, "جستجو");
                        this.startDate.Focus();
                        return false;
                    }
                }

                if (this.rbInsuranceCode.Checked)
                {
                    // The insurance number is trimmed, so input made only of spaces counts as
                    // empty.
                    if (this.txtSN.Text.Trim() == "")
                    {
                        ParizMessage.ShowOkMessage("شماره بیمه بیمار را وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        this.txtSN.Focus();
                        return false;
                    }
                }

                if (this.rbSickName.Checked)
                {
                    // txtSickName is read-only and filled only by the patient dialog. An empty box
                    // therefore means no patient was chosen, even if SelectedInsuranceCode still
                    // holds an earlier value.
                    if (this.txtSickName.Text.Trim() == "")
                    {
                        ParizMessage.ShowOkMessage("نام بیمار را وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        this.txtSickName.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 222");
                ParizMessage.ShowOkMessage("خطای شماره 222", ParizMessageIcon.Error, "Error 222");
                return false;
            }
        }

        /// <summary>
        /// Builds one WHERE clause, then runs two queries with it: the prescription list for the
        /// grid and the sums for the footer totals. It returns false on a query failure or
        /// exception. showmessage only controls the "not found" notice.
        /// </summary>
        private bool SearchPrescription(bool showmessage)
        {
            try
            {
                // Each filter block adds " WHERE " when the clause is still empty and " AND "
                // otherwise, so the blocks can be added in any combination.
                string where = "";
                #region where
                // Insurance
                if (cbInsurance.SelectedIndex > 0)
                {
                    if (where == "")
                    {
                        where += " WHERE ";
                    }
                    else
                    {
                        where += " AND ";
                    }

                    // 103 and 106 match one type each, 104 also matches type 108, and 105 stands
                    // for the detail ids above 1050.
                    int insid = Convert.ToInt32(cbInsurance.SelectedValue);
                    if (insid == 103 || insid == 106)
                    {
                        where += string.Format(" Prescription.PT = {0} ", insid);
                    }
                    else if (insid == 104)
                    {
                        where += " (Prescription.PT = 104 OR Prescription.PT = 108) ";
                    }
                    else if (insid == 105)
                    {
                        // Index 0 of the detail combo is "all", which becomes a range test instead
                        // of an equality test.
                        if (this.cbInsurance2.SelectedIndex == 0)
                        {
                            where += " Prescription.PT > 1050 ";
                        }
                        else
                        {
                            // A chosen detail id is matched exactly against Prescription.PT.
                            int khadamat_id = Convert.ToInt32(cbInsurance2.SelectedValue);
                            where += string.Format(" Prescription.PT={0} ", khadamat_id);
                        }
                    }
                }

                // Doctor Name
                if (MedicalVars.isClinic && this.cbDoctorName.SelectedIndex != 0)
                {
                    // The doctor filter applies only in clinic mode with a specific doctor chosen;
                    // index 0 is the "all" row.
                    if (where == "")
                    {
                        where += " WHERE ";
                    }
                    else
                    {
                        where += " AND ";
                    }

                    where += string.Format(" Prescription.PC = {0} ", this.cbDoctorName.SelectedValue);
                }

                // SN
                if (this.rbInsuranceCode.Checked)
                {
                    // Single quotes are doubled so the trimmed number stays inside the SQL string
                    // literal.
                    if (where == "")
                    {
                        where += " WHERE ";
                    }
                    else
                    {
                        where += " AND ";
                    }

                    where += string.Format(" Prescription.SN = '{0}' ", txtSN.Text.Trim().Replace("'", "''"));
                }

                // Sick Name
                if (this.rbSickName.Checked)
                {
                    // The name box is not searched; the patient's insurance number from the dialog
                    // is, so every prescription with that number is listed.
                    if (where == "")
                    {
                        where += " WHERE ";
                    }
                    else
                    {
                        where += " AND ";
                    }

                    where += string.Format(" Prescription.SN = '{0}' ", (this.SelectedInsuranceCode ?? "").Replace("'", "''"));
                }

                // Pres Date
                if (this.rbPressDate.Checked)
                {
                    // Both dates are turned into six-character keys and compared as strings
                    // against the RD column.
                    if (where == "")
                    {
                        where += " WHERE ";
                    }
                    else
                    {
                        where += " AND ";
                    }

                    // Start date
                    DateTime dtTemp = new DateTime();
                    // Validation has already checked the date, so the success flag is ignored
                    // here.
                    this.startDate.IsPersianDate(out dtTemp);
                    string temp = DateAdv.PersinaDateTimeToString(dtTemp);
                    // Characters 2-3, 5-6 and 8-9 of a yyyy/MM/dd string give a yyMMdd key, the
                    // same six-character layout the PresDate expression splits back into three
                    // parts.
                    string dt1 = temp.Substring(2, 2) + temp.Substring(5, 2) + temp.Substring(8, 2);

                    // Finish date
                    this.finishDate.IsPersianDate(out dtTemp);
                    temp = DateAdv.PersinaDateTimeToString(dtTemp);
                    string dt2 = temp.Substring(2, 2) + temp.Substring(5, 2) + temp.Substring(8, 2);

                    where += string.Format(" Prescription.RD >= '{0}' AND Prescription.RD <= '{1}'", dt1, dt2);
                }
                #endregion

                // The flag=true filter is always appended, prefixed with WHERE or AND depending on
                // whether any user filter was added.
                string where2 = "";
                if (where == "")
                {
                    where2 += " WHERE ";
                }
                else
                {
                    where2 += " AND ";
                }
                where2 += " Insurancedetail.flag=true ";

                // The right join keeps prescriptions whose doctor code has no Doctor row, showing
                // an empty doctor name. The inner join drops prescriptions whose PT has no
                // Insurancedetail row. PresDate turns the stored yyMMdd into yy/MM/dd.
                string q = string.Format(@"SELECT Prescription.id, Insurancedetail.bname AS Insurance_name, Prescription.SN, 
                Prescription.FY+' '+Prescription.NE AS SickName, 
                Doctor.PF, Prescription.NN,  Prescription.VD AS ExpDate, 
                Mid(Prescription.RD,1,2)+'/'+Mid(Prescription.RD,3,2)+'/'+Mid(Prescription.RD,5,2) AS PresDate
                FROM Insurancedetail INNER JOIN (Doctor right JOIN Prescription ON Doctor.PC = Prescription.PC) ON 
                Insurancedetail.id = Prescription.PT {0} ORDER BY Prescription.RD, Prescription.id", (where + where2));

                // Inner joins with PresDetail mean only prescriptions with service lines add to
                // the sums. MP feeds the total and MS the patient share.
                string q2 = string.Format(@"SELECT Sum(PresDetail.MP) AS SumOfMP, Sum(PresDetail.MS) AS SumOfMS
                    FROM InsuranceDetail INNER JOIN (Prescription INNER JOIN PresDetail ON Prescription.id = PresDetail.id) ON 
                    InsuranceDetail.ID = Prescription.PT {0} ", (where + where2));

                // The table is replaced by the out parameter of Query; this initial instance is
                // not read.
                DataTable dt = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, q, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 223", ParizMessageIcon.Error, "Error 223");
                    return false;
                }
                // modify = date
                foreach (DataRow dr in dt.Rows)
                {
                    // Null and empty expiry values stay as they are; others get slashes before the
                    // last four and last two characters.
                    if (dr.IsNull("ExpDate") == false && dr["ExpDate"].ToString() != "")
                    {
                        string temp = dr["ExpDate"].ToString();
                        // Example: an eight-character value splits into its first four, next two
                        // and last two characters, joined by slashes; a six-character value splits
                        // 2/2/2 the same way.
                        dr["ExpDate"] = temp.Substring(0, temp.Length - 4) + "/" + temp.Substring(temp.Length - 4, 2) + "/" + temp.Substring(temp.Length - 2, 2);
                    }
                }

                DataRow dr2 = null;
                // The overload with a DataRow returns a single row of sums, even when nothing
                // matches; the sums are then null.
                if (!Database.Query(MedicalVars.dataConnectionString, q2, out dr2))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 224", ParizMessageIcon.Error, "Error 224");
                    return false;
                }
                // The sums come back as double and are truncated to long for the money boxes; a
                // null sum, from no matching lines, shows as zero.
                if (dr2.IsNull("SumOfMP") == false)
                {
                    this.mtxtSumTotal.Value = (long)(double)dr2["SumOfMP"];
                }
                else
                {
                    this.mtxtSumTotal.Value = 0;
                }
                if (dr2.IsNull("SumOfMS") == false)
                {
                    this.mtxtSumSick.Value = (long)(double)dr2["SumOfMS"];
                }
                else
                {
                    this.mtxtSumSick.Value = 0;
                }
                // The insurer's share is derived, not queried. Example: a total of 500000 and a
                // patient share of 150000 give 350000.
                this.mtxtSumInsurance.Value = this.mtxtSumTotal.Value - this.mtxtSumSick.Value;

                // Row numbers are added after the query, so they follow the ORDER BY on RD and id
                // and restart at 1 on every search.
                dt.Columns.Add("rowno", typeof(int));
                int i = 1;
                foreach (DataRow dr3 in dt.Rows)
                {
                    dr3["rowno"] = i++;
                }

                // Rebinding replaces the previous result; the services grid follows the new
                // selection through gridPrescription_SelectionChanged.
                this.gridPrescription.DataSource = dt;
                // The count box shows the number of rows bound to the grid.
                this.ntxtPresCount.Value = this.gridPrescription.Rows.Count;

                // The doctor column is shown only in clinic mode with "all" doctors, the one case
                // where rows can belong to different doctors.
                if ((MedicalVars.isClinic == false) || (MedicalVars.isClinic == true && cbDoctorName.SelectedIndex > 0))
                {
                    this.cl_doctorname.Visible = false;
                }
                else
                {
                    this.cl_doctorname.Visible = true;
                }

                // Show Category column
                if (this.cbInsurance.SelectedIndex > 0)    // not 'همه موارد'
                {
                    // With a specific insurance, a name column is only useful for group 105 with
                    // all detail types, because only then do the rows carry different insurance
                    // names.
                    if (Convert.ToInt32(cbInsurance.SelectedValue) == 105 && this.cbInsurance2.SelectedIndex == 0)
                    {
                        this.cl_insurance_name.Visible = true;
                    }
                    else
                    {
                        this.cl_insurance_name.Visible = false;
                    }
                }
                else
                {
                    this.cl_insurance_name.Visible = true;
                }

                this.gridPrescription.Focus();

                // With no matches, the lower grid and per-prescription totals are cleared, so they
                // do not keep showing the previous selection.
                if (this.gridPrescription.Rows.Count == 0)
                {
                    this.gridServices.Rows.Clear();
                    this.mtxtTotalPrice.Clear();
                    this.mtxtSickPrice.Clear();
                    this.mtxtInsurancePrice.Clear();

                    // Searches started by code, such as refreshes after a delete, stay silent when
                    // nothing is found.
                    if (showmessage)
                    {
                        ParizMessage.ShowOkMessage("موردی پیدا نشد!", ParizMessageIcon.Exclamation, "جستجو");
                        this.cbInsurance.Focus();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 225");
                ParizMessage.ShowOkMessage("خطای شماره 225", ParizMessageIcon.Error, "Error 225");
                return false;
            }
        }

        /// <summary>
        /// Handler for rbPressDate: enables the date boxes only while it is checked, clears them
        /// when it is unchecked, and fills default dates when it is checked.
        /// </summary>
        private void checkBoxPresDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.startDate.Enabled = this.finishDate.Enabled = this.rbPressDate.Checked;
                if (this.rbPressDate.Checked == false)
                {
                    this.startDate.Clear();
                    this.finishDate.Clear();
                }
                else
                {
                    // Set default dates
                    short year = (short)(new PersianCalendar().GetYear(DateTime.Today));
                    // Both parts come from the Persian calendar, so the default start is the first
                    // day of the current Persian month; the finish date is set to today.
                    short month = (short)(new PersianCalendar().GetMonth(DateTime.Today));
                    this.startDate.SetDate(year, month, 1);
                    this.finishDate.Today();

                    // Focus to startDate
                    this.startDate.Focus();
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 226");
                ParizMessage.ShowOkMessage("خطای شماره 226", ParizMessageIcon.Error, "Error 226");
            }
        }

        /// <summary>
        /// Handler for rbInsuranceCode: enables the number box only while it is checked and clears
        /// it when the choice moves elsewhere, so an old number is not submitted.
        /// </summary>
        private void checkBoxSN_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtSN.Enabled = this.rbInsuranceCode.Checked;
                if (this.rbInsuranceCode.Checked == false)
                {
                    this.txtSN.Clear();
                }
                else
                {
                    this.txtSN.Focus();
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 227");
                ParizMessage.ShowOkMessage("خطای شماره 227", ParizMessageIcon.Error, "Error 227");
            }
        }

        /// <summary>
        /// Checking this option immediately opens the patient picker through SearchBySickName;
        /// unchecking it clears the shown name.
        /// </summary>
        private void rbSickName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtSickName.Enabled = this.rbSickName.Checked;
                if (this.rbSickName.Checked == false)
                {
                    this.txtSickName.Clear();
                }
                else
                {
                    SearchBySickName();
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 228");
                ParizMessage.ShowOkMessage("خطای شماره 228", ParizMessageIcon.Error, "Error 228");
            }
        }

        /// <summary>
        /// Handles the image columns: delete, print and edit. It acts on SelectedRows[0]; with
        /// full-row selection and MultiSelect off, that is the row just clicked.
        /// </summary>
        private void gridPrescription_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the header row (index -1) are ignored.
                if (e.RowIndex < 0) return;

                // Top visible row before the delete, used to put the scroll position back after
                // the grid is rebound.
                int oldFirstPosition = 0;
                // Delete button
                if (e.ColumnIndex == this.cl_pres_delete.Index)
                {
                    // سوال
                    if (ParizMessage.ShowYesNoMessage("آیا نسخه انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف")
                        == System.Windows.Forms.DialogResult.Yes)
                    {

                        // Save old position
                        try { oldFirstPosition = gridPrescription.FirstDisplayedScrollingRowIndex; }
                        catch { ; }

                        // The id comes from the hidden-from-edit registration-number column bound
                        // to Prescription.id.
                        int presid = Convert.ToInt32(this.gridPrescription.SelectedRows[0].Cells["cl_presid"].Value);

                        // The grid is reloaded only after a successful delete; on failure,
                        // DeletePrescription has already shown its message.
                        if (DeletePrescription(presid))
                        {
                            // Refresh Grid
                            SearchPrescription(false);

                            // Restore position
                            try
                            {
                                // The selection stays at the same index, clamped to the new last
                                // row. Example: deleting row 9 of 10 rows leaves 9 rows, so row 8
                                // is selected. An empty grid gives -1 and nothing is selected.
                                int newPosition = e.RowIndex;
                                if (newPosition >= gridPrescription.Rows.Count) newPosition = gridPrescription.Rows.Count - 1;   // last row
                                gridPrescription.ClearSelection();
                                if (newPosition >= 0)
                                {
                                    gridPrescription.Rows[newPosition].Selected = true;
                                    gridPrescription.FirstDisplayedScrollingRowIndex = oldFirstPosition;
                                }
                            }
                            catch
                            { ; }

                            // Scroll and selection errors are swallowed above, so the confirmation
                            // still appears once the delete has succeeded.
                            ParizMessage.ShowOkMessage("نسخه مورد نظر حذف گردید!", ParizMessageIcon.Exclamation, "حذف");
                        }
                    }

                }
                // Printing
                else if (e.ColumnIndex == this.cl_print.Index)
                {
                    // Printing is handed to Print_Prescription with the prescription id from the
                    // selected row.
                    Print_Prescription PP = new Print_Prescription(
                        Convert.ToInt32(this.gridPrescription.SelectedRows[0].Cells["cl_presid"].Value));
                    PP.Print();
                }
                // Edit button
                else if (e.ColumnIndex == this.cl_pres_edit.Index)
                {
                    int presid = Convert.ToInt32(this.gridPrescription.SelectedRows[0].Cells["cl_presid"].Value);

                    // In nested-window mode, an already open edit window for the same prescription
                    // is brought forward instead of opening a second one.
                    if (MedicalVars.useNestedWindow)
                    {
                        foreach (Form ff in Application.OpenForms)
                        {
                            if (ff.GetType() == typeof(frmPrescription))
                            {
                                if (((frmPrescription)ff).PresID == presid)
                                {
                                    // Activate Form
                                    if (ff.WindowState == FormWindowState.Minimized)
                                        ff.WindowState = FormWindowState.Normal;
                                    ff.Activate();
                                    return;
                                }
                            }
                        }

                        frmPrescription prescriptionform = new frmPrescription(presid);
                        // The editor becomes an MDI child of the open form whose Name is the
                        // frmMain type name.
                        prescriptionform.MdiParent = Application.OpenForms[typeof(frmMain).Name];
                        prescriptionform.Show();
                    }
                    else
                    {
                        // Without nested windows, the editor is modal, so this handler waits until
                        // it closes.
                        frmPrescription prescriptionform = new frmPrescription(presid);
                        prescriptionform.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 229");
                ParizMessage.ShowOkMessage("خطای شماره 229", ParizMessageIcon.Error, "Error 229");
            }
        }

        /// <summary>
        /// Deletes the prescription's service lines and then its header in one NonQuery call.
        /// Detail rows are removed first so no PresDetail row is left pointing at a deleted id.
        /// Returns false after showing an error.
        /// </summary>
        private bool DeletePrescription(int id)
        {
            try
            {
                string[] q = new string[2];
                q[0] = string.Format(@"DELETE FROM PresDetail WHERE id = {0}", id);
                q[1] = string.Format(@"DELETE FROM Prescription WHERE id = {0}", id);

                if (!Database.NonQuery(MedicalVars.dataConnectionString, q))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 230", ParizMessageIcon.Error, "Error 230");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 231");
                ParizMessage.ShowOkMessage("خطای شماره 231", ParizMessageIcon.Error, "Error 231");
                return false;
            }
        }

        #endregion

        #region Prescription
        /// <summary>
        /// Every selection change reloads the services grid, including changes caused by rebinding
        /// after a search.
        /// </summary>
        private void gridPrescription_SelectionChanged(object sender, EventArgs e)
        {
            FillServiceItem();
        }

        /// <summary>
        /// Shows the service lines of the selected prescription; with no selection, the services
        /// grid is unbound.
        /// </summary>
        private void FillServiceItem()
        {
            try
            {
                // if null then clear datagrid & return
                if (this.gridPrescription.SelectedRows.Count < 1)
                {
                    this.gridServices.DataSource = null;
                    return;
                }

                // else load prescription
                int presid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
                // LoadPrescription fills the grid and the three per-prescription totals, then the
                // highlight is cleared so no service row appears chosen.
                LoadPrescription(presid);

                gridServices.ClearSelection();
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 232");
                ParizMessage.ShowOkMessage("خطای شماره 232", ParizMessageIcon.Error, "Error 232");
            }
        }

        /// <summary>
        /// Queries the service lines of one prescription with group name and detail name joined as
        /// the display name. Prescription_Service then fills the services grid and sums the three
        /// totals through ref parameters.
        /// </summary>
        private bool LoadPrescription(int presid)
        {
            try
            {
                string q = string.Format(@"SELECT PresDetail.sid, Service.name + ' - ' + ServiceDetail2.sname AS fullname,ServiceDetail2.scode AS  MG, MP, MS, MR
                FROM Service INNER JOIN (ServiceDetail2 INNER JOIN PresDetail ON ServiceDetail2.sid = PresDetail.sid) 
                ON Service.id = ServiceDetail2.gid where PresDetail.id = {0}", presid);

                DataTable dtTemp = null;
                if (!Database.Query(MedicalVars.dataConnectionString, q, out dtTemp))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 233", ParizMessageIcon.Error, "Error 233");
                    return false;
                }

                Prescription_Service PS = new Prescription_Service();
                PS.LoadFromDataTable(dtTemp);

                long totalPrice, sickPrice, insurancePrice;
                // The totals start at zero because FillDataGrid receives them by ref; a
                // prescription with no lines leaves them at zero.
                totalPrice = sickPrice = insurancePrice = 0;

                PS.FillDataGrid(this.gridServices, ref totalPrice, ref sickPrice, ref insurancePrice);
                this.mtxtTotalPrice.Value = totalPrice;
                this.mtxtSickPrice.Value = sickPrice;
                this.mtxtInsurancePrice.Value = insurancePrice;

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 234");
                ParizMessage.ShowOkMessage("خطای شماره 234", ParizMessageIcon.Error, "Error 234");
                return false;
            }
        }
        #endregion

        #region Sick Selection
        /// <summary>
        /// Opens the patient picker; on a choice it stores the insurance number, shows the name and
        /// runs a search with messages, and on cancel it clears the shown name.
        /// </summary>
        private void SearchBySickName()
        {
            try
            {
                string id;
                string name;
                if (FindSick(out id, out name))
                {
                    // The stored number is what the sick-name search filters on; cancelling clears
                    // only the text box and leaves this field unchanged.
                    this.SelectedInsuranceCode = id;
                    this.txtSickName.Text = name;
                    SearchPrescription(true);
                }
                else
                {
                    this.txtSickName.Clear();
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 235");
                ParizMessage.ShowOkMessage("خطای شماره 235", ParizMessageIcon.Error, "Error 235");
            }
        }

        /// <summary>
        /// Returns true only when frmFindSick closes with DialogResult.Yes, copying its id and
        /// name. In every other case the outputs are empty strings.
        /// </summary>
        private bool FindSick(out string id, out string name)
        {
            id = "";
            name = "";

            try
            {
                frmFindSick f = new frmFindSick();
                if (f.ShowDialog() != DialogResult.Yes)
                    return false;

                f.GetSickInformation(out id, out name);

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 236");
                ParizMessage.ShowOkMessage("خطای شماره 236", ParizMessageIcon.Error, "Error 236");
                return false;
            }
        }

        /// <summary>
        /// Entering the read-only name box reopens the picker, so keyboard focus alone is enough to
        /// change the patient.
        /// </summary>
        private void txtSickName_Enter(object sender, EventArgs e)
        {
            if (this.rbSickName.Checked)
                SearchBySickName();
        }
        #endregion

        #region Extera Methods and Functions
        /// <summary>
        /// While the insurance-number box has focus, Enter triggers btnSearch.
        /// </summary>
        private void txtSN_Enter(object sender, EventArgs e)
        {
            this.AcceptButton = this.btnSearch;
        }

        private void txtSN_Leave(object sender, EventArgs e)
        {
            // Clearing AcceptButton on leave keeps Enter in other controls from starting a search.
            this.AcceptButton = null;
        }

        private void txtSickName_Click(object sender, EventArgs e)
        {
            if (this.rbSickName.Checked)
                SearchBySickName();
        }
        #endregion

        /// <summary>
        /// Double-clicking any data cell outside the three image columns opens the prescription for
        /// editing, the same way as the edit column.
        /// </summary>
        private void gridPrescription_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;

                // Edit button
                if (e.ColumnIndex != this.cl_pres_delete.Index && e.ColumnIndex != this.cl_print.Index && e.ColumnIndex != this.cl_pres_edit.Index)
                {
                    // Same lookup as the edit column: reuse an open editor for this id in nested
                    // mode, otherwise open a new one.
                    int presid = Convert.ToInt32(this.gridPrescription.SelectedRows[0].Cells["cl_presid"].Value);

                    if (MedicalVars.useNestedWindow)
                    {
                        foreach (Form ff in Application.OpenForms)
                        {
                            if (ff.GetType() == typeof(frmPrescription))
                            {
                                if (((frmPrescription)ff).PresID == presid)
                                {
                                    // Activate Form
                                    if (ff.WindowState == FormWindowState.Minimized)
                                        ff.WindowState = FormWindowState.Normal;
                                    ff.Activate();
                                    return;
                                }
                            }
                        }

                        frmPrescription prescriptionform = new frmPrescription(presid);
                        prescriptionform.MdiParent = Application.OpenForms[typeof(frmMain).Name];
                        prescriptionform.Show();
                    }
                    else
                    {
                        frmPrescription prescriptionform = new frmPrescription(presid);
                        prescriptionform.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 237");
                ParizMessage.ShowOkMessage("خطای شماره 237", ParizMessageIcon.Error, "Error 237");
            }
        }

        /// <summary>
        /// Shows the detail-insurance panel only for group 105 and resets it to index 0, the "all"
        /// row when more than one detail exists.
        /// </summary>
        private void cbInsurance_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int ins;
                // While the combo is being bound, SelectedValue can hold a whole row instead of an
                // id; the conversion then throws and the handler does nothing.
                try { ins = Convert.ToInt32(this.cbInsurance.SelectedValue); }
                catch { return; }

                // خدمات
                if (ins == 105)
                {
                    this.pnlKhadamat.Visible = true;
                    this.cbInsurance2.SelectedIndex = 0;
                }
                else
                {
                    this.pnlKhadamat.Visible = false;
                }
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 238");
                ParizMessage.ShowOkMessage("خطای شماره 238", ParizMessageIcon.Error, "Error 238");
            }
        }

        /// <summary>
        /// Reruns the current search silently and keeps the user's place: it remembers the selected
        /// row index and top visible row, then restores both, clamped to the new row count.
        /// </summary>
        internal void RefreshData()
        {
            int firstPosition = 0;  // Position of Top Row in view area.
            // Defaults to 0, so the first row is selected after the refresh when nothing was
            // selected before.
            int selectedRowIndex = 0;

            if (gridPrescription.SelectedRows.Count > 0)
            {
                selectedRowIndex = gridPrescription.Rows.IndexOf(gridPrescription.SelectedRows[0]);
            }

            // Reading the scroll index can fail, for example on an empty grid; in that case the
            // top position stays 0.
            try { firstPosition = gridPrescription.FirstDisplayedScrollingRowIndex; }
            catch { ; }

            SearchPrescription(false);

            try
            {
                // Example: 5 rows with index 4 selected, then a refresh returning 3 rows, moves
                // the selection to index 2; a refresh returning no rows selects nothing.
                if (selectedRowIndex >= gridPrescription.Rows.Count) selectedRowIndex = gridPrescription.Rows.Count - 1;    // last row
                gridPrescription.ClearSelection();
                if (selectedRowIndex >= 0)
                {
                    gridPrescription.Rows[selectedRowIndex].Selected = true;
                    gridPrescription.FirstDisplayedScrollingRowIndex = firstPosition;
                }
            }
            catch
            { ; }
        }

        /// <summary>
        /// Closes the form without any further checks.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resizes to the size GlobalTasks computes and moves the form to the screen's top-left
        /// corner, overriding the designer's centred start position.
        /// </summary>
        private void frmSearch_Load(object sender, EventArgs e)
        {
            // Set default Form Size
            this.Size = GlobalTasks.GetFormMaximumSize(this);
            this.Top = 0;
            this.Left = 0;
        }
    }
}
