/*
 * Runs a Windows Forms screen that finds prescriptions and shows two sets of totals: grand totals
 * for everything matched, and the service lines and totals of the prescription row that is
 * selected. A search filters by insurer, sub-insurer and doctor, plus one of three criteria: a
 * date range, an insurance number, or a patient picked in a dialog. The parameterless constructor
 * fills the three combo boxes from the database and selects the date criterion. The second
 * constructor reuses it, hides the criteria panel and searches one month at once.
 * SearchPrescription builds one filter string that feeds both a list query and a sum query, then
 * binds the list; the grid's SelectionChanged then loads the selected prescription's services.
 * Deleting or editing a row re-runs the search and restores the selection and scroll position.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BralaTix;
using System.Globalization;
using System.Drawing;
using DordeRa;

namespace RadMain
{
    public partial class frmSearch : Form
    {
        /// <summary>
        /// Holds the id returned by the patient-finder dialog. When the patient-name option is
        /// checked, SearchPrescription matches it against Prescription.SN. It keeps its last value
        /// when the dialog is cancelled.
        /// </summary>
        string SelectedInsuranceCode = "";

        public frmSearch()
        {
            InitializeComponent();

            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.CancelButton = btnCancel;
            this.BackColor = MedicalVars.formBackColor;
            gridPrescription.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            gridServices.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;

            // Columns are bound through the DataPropertyName values set in the designer. Without
            // this line the grids would add an extra column for every query field that is not
            // already mapped.
            gridPrescription.AutoGenerateColumns = false;
            gridServices.AutoGenerateColumns = false;

            // The insurer list is bound before the handler is attached, so binding does not
            // trigger a sub-insurer load. The handler is then called once by hand so that
            // cmbSubInsurer matches the initial insurer row.
            FetchInsurerList();
            cmbInsurer.SelectedValueChanged += new EventHandler(cmbInsurer_SelectedValueChanged);
            cmbInsurer_SelectedValueChanged(EventArgs.Empty, EventArgs.Empty);
            FillDoctorBox();
            // Checking rbPressDate here fires checkBoxPresDate_CheckedChanged, which enables the
            // date boxes and fills them with the start of the current Persian year and today.
            PrepareFormForSearch();
        }

        void cmbInsurer_SelectedValueChanged(object sender, EventArgs e)
        {
            // Rebinds cmbSubInsurer to the new insurer's list, which drops any earlier sub-insurer
            // choice.
            FetchSubInsurerList();
        }

        /// <summary>
        /// Opens the form as a view of one month. The search panel is hidden, the prescription grid
        /// is moved up to the panel's top and stretched to 373 pixels, and the month is searched
        /// straight away. A doctorid of 0 and a null subInsurerCode leave those boxes on whatever
        /// entry binding selected.
        /// </summary>
        public frmSearch(Int16 year, Int16 month, int doctorid, int insurerCode, int? subInsurerCode)
            : this()
        {
            Point p = new Point(gridPrescription.Location.X, pnlTop.Location.Y);
            gridPrescription.Location = p;
            gridPrescription.Size = new System.Drawing.Size(975, 373);
            pnlTop.Visible = false;
            this.Text = "مشاهده نسخ";

            PrepareFormForMontlyReport(year, month, doctorid, insurerCode, subInsurerCode);
        }

        private void PrepareFormForMontlyReport(Int16 year, Int16 month, int doctorid, int insurerCode, int? subInsurerCode)
        {
            try
            {
                // Assigning the insurer raises SelectedValueChanged, which rebinds cmbSubInsurer.
                // It must come before the sub-insurer assignment, or that value would be looked up
                // in the old list.
                cmbInsurer.SelectedValue = insurerCode;

                if (subInsurerCode.HasValue)
                    cmbSubInsurer.SelectedValue = subInsurerCode.Value;

                // rbPressDate is already checked by the parameterless constructor, so no
                // CheckedChanged fires here. The default year-to-today range is instead replaced
                // by the two SetDate calls below.
                rbPressDate.Checked = true;
                // DayCount gives the number of days in the month, so the range runs from day 1 to
                // the month's last day; for a 30-day month, finishDate becomes day 30.
                Int16 dayCount = (Int16)DateAdv.DayCount(year, month);
                startDate.SetDate(year, month, 1);
                finishDate.SetDate(year, month, dayCount);

                if (doctorid != 0)
                    cmbDoctorName.SelectedValue = doctorid;

                // CheckValidation is not run on this path. Passing false suppresses the not-found
                // notice when the month has no prescriptions.
                SearchPrescription(false);
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 184");
                ParizMessage.ShowOkMessage("خطای شماره 184", ParizMessageIcon.Error, "Error 184");
            }
        }

        private void PrepareFormForSearch()
        {
            try
            {
                // The insurer and doctor columns start hidden; SearchPrescription decides their
                // visibility after each search.
                cl_insurance_name.Visible = false;
                cl_doctorname.Visible = false;
                rbPressDate.Checked = true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 185");
                ParizMessage.ShowOkMessage("خطای شماره 185", ParizMessageIcon.Error, "Error 185");
            }
        }

        private bool FetchInsurerList()
        {
            string sqlCmd;
            DataTable dt;

            try
            {
                // No arguments are formatted in, so string.Format returns the text unchanged.
                sqlCmd = string.Format("select * from insurance2 where flag=true order by id");

                if (!Database.Query(MedicalVars.dataConnectionString, sqlCmd, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 186", ParizMessageIcon.Error, "Error 186");
                    return false;
                }
                // A synthetic row with id 0 is placed at index 0 as the "all" choice.
                // SearchPrescription treats SelectedIndex 0 as no insurer filter, so this row must
                // stay first.
                DataRow drNew = dt.NewRow();
                drNew["id"] = "0";
                drNew["bname"] = "همه موارد";
                dt.Rows.InsertAt(drNew, 0);

                cmbInsurer.DataSource = dt;
                cmbInsurer.DisplayMember = "bname";
                cmbInsurer.ValueMember = "id";

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 187");
                ParizMessage.ShowOkMessage("خطای شماره 187", ParizMessageIcon.Error, "Error 187");
                return false;
            }
        }

        private bool FetchSubInsurerList()
        {
            int insurCode;
            string sqlCmd;

            DataTable dt;

            try
            {
                // If Convert.ToInt32 cannot turn SelectedValue into an int, the method returns
                // false and leaves cmbSubInsurer as it was.
                try { insurCode = Convert.ToInt32(cmbInsurer.SelectedValue); }
                catch { return false; }

                // Outside clinic mode, an extra fordoctor=True condition narrows the list. With
                // the "all" insurer, whose id is 0, the query asks for InsurerCode=0.
                sqlCmd = string.Format("select ID,SubInsurerName from insurance WHERE flag=True AND InsurerCode={0} {1} order by SortIndex", 
                    insurCode, MedicalVars.isClinic ? "" : "AND fordoctor=True");

                if (!Database.Query(MedicalVars.dataConnectionString, sqlCmd, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 188", ParizMessageIcon.Error, "Error 188");
                    return false;
                }

                // The "all" row is added unless exactly one sub-insurer came back. With one row,
                // that row stays as the only entry; with zero rows, the box still gets "all".
                // SearchPrescription filters by sub-insurer only when SelectedIndex is above 0,
                // which never happens with a single row.
                if (dt.Rows.Count != 1)
                {
                    DataRow drNew = dt.NewRow();
                    drNew["id"] = "0";
                    drNew["SubInsurerName"] = "همه موارد";
                    dt.Rows.InsertAt(drNew, 0);
                }

                cmbSubInsurer.DataSource = dt;
                cmbSubInsurer.DisplayMember = "SubInsurerName";
                cmbSubInsurer.ValueMember = "id";
                
                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 189");
                ParizMessage.ShowOkMessage("خطای شماره 189", ParizMessageIcon.Error, "Error 189");
                return false;
            }
        }

        private bool FillDoctorBox()
        {
            string sqlCmd;
            DataTable dt;

            try
            {
                // Each entry displays the doctor's name and code joined by " - ", with PC as the
                // value. dbPrefix is passed in, but this format string has no placeholder for it.
                sqlCmd = string.Format("select PC, PF + ' - ' + str(PC) AS doctor_name from Doctor where flag=True order by PC", MedicalVars.dbPrefix);

                if (!Database.Query(MedicalVars.dataConnectionString, sqlCmd, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 190", ParizMessageIcon.Error, "Error 190");
                    return false;
                }

                // Only clinic mode gets the "all doctors" row at index 0. Otherwise index 0 is a
                // real doctor, and SearchPrescription adds no doctor filter at all outside clinic
                // mode.
                if (MedicalVars.isClinic)
                {
                    DataRow drNew = dt.NewRow();
                    drNew["PC"] = "0";
                    drNew["doctor_name"] = "همه موارد";
                    dt.Rows.InsertAt(drNew, 0);
                }

                cmbDoctorName.DataSource = dt;
                cmbDoctorName.DisplayMember = "doctor_name";
                cmbDoctorName.ValueMember = "PC";

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 191");
                ParizMessage.ShowOkMessage("خطای شماره 191", ParizMessageIcon.Error, "Error 191");
                return false;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Validation guards only the button path. Searches started from the patient dialog,
            // from delete or edit, or from the monthly constructor skip it.
            if (!CheckValidation())
                return;

            SearchPrescription(true);
        }

        private bool CheckValidation()
        {
            DateTime tmpDate;
            try
            {
                // SelectedIndex is -1 only when nothing is selected, as with an empty list; the
                // "all" row at index 0 passes this check.
                if (cmbInsurer.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Warning, "جستجو");
                    cmbInsurer.Focus();
                    return false;
                }

                if (cmbDoctorName.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نام پزشک را انتخاب نمایید!", ParizMessageIcon.Warning, "جستجو");
                    cmbDoctorName.Focus();
                    return false;
                }

                if (rbPressDate.Checked)
                {
                    // Both dates are parsed up front, and the first one that fails gets the focus.
                    // tmpDate itself is discarded.
                    bool startDateOK = startDate.IsPersianDate(out tmpDate);
                    bool finishsDateOK = finishDate.IsPersianDate(out tmpDate);

                    if (!startDateOK)
                    {
                        ParizMessage.ShowOkMessage("تاریخ ابتدا را به صورت صحیح وارد نمایید!", ParizMessageIcon.Warning, "جستجو");
                        startDate.Focus();
                        return false;
                    }

                    if (!finishsDateOK)
                    {
                        ParizMessage.ShowOkMessage("تاریخ انتها را به صورت صحیح وارد نمایید!", ParizMessageIcon.Warning, "جستجو");
                        finishDate.Focus();
                        return false;
                    }

                    // A result of 1 from Equal is rejected with the message that the start date
                    // must come before the finish date; any other result passes.
                    if (startDate.Equal(finishDate) == 1)
                    {
                        ParizMessage.ShowOkMessage("تاریخ ابتدا و انتها را به صورت صحیح وارد نمایید.\nتاریخ ابتدا باید قبل از تاریخ انتها باشد!", ParizMessageIcon.Warning, "جستجو");
                        startDate.Focus();
                        return false;
                    }
                }

                // The text is trimmed, so a box holding only spaces counts as empty.
                // SearchPrescription puts the same trimmed text into the query.
                if (rbInsuranceCode.Checked)
                    if (txtSN.Text.Trim() == "")
                    {
                        ParizMessage.ShowOkMessage("شماره بیمه بیمار را وارد نمایید!", ParizMessageIcon.Warning, "جستجو");
                        txtSN.Focus();
                        return false;
                    }

                // txtSickName is read-only and filled only from the patient dialog, so an empty
                // box means no patient was picked.
                if (rbSickName.Checked)
                    if (txtSickName.Text.Trim() == "")
                    {
                        ParizMessage.ShowOkMessage("نام بیمار را وارد نمایید!", ParizMessageIcon.Warning, "جستجو");
                        txtSickName.Focus();
                        return false;
                    }

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 192");
                ParizMessage.ShowOkMessage("خطای شماره 192", ParizMessageIcon.Error, "Error 192");
                return false;
            }
        }

        /// <summary>
        /// Builds the filter as one string: the first condition starts with " WHERE " and each
        /// later one with " AND ". The same string then serves both the list query and the totals
        /// query, and showmessage controls only the not-found notice. Returns false after a failed
        /// query or an exception. For example, an insurer plus a date range gives " WHERE
        /// Insurance.InsurerCode=n  AND  Prescription.RD &gt;= ... AND Prescription.RD &lt;= ..."
        /// followed by " AND  Insurance.flag=true ".
        /// </summary>
        private bool SearchPrescription(bool showmessage)
        {
            string searchString, join, sqlCmd1, sqlCmd2;
            DataTable dt1;
            DataRow drSumTotal;
            int rowno;
            DateTime tmpDate;
            try
            {
                searchString = "";

                // Index 0 is the "all" row, so only a real insurer adds a condition. The
                // sub-insurer filter sits inside this block because its list depends on the
                // insurer.
                if (cmbInsurer.SelectedIndex > 0)
                {
                    searchString += searchString == "" ? " WHERE " : " AND ";
                    int controlCode = (int)cmbInsurer.SelectedValue;

                    // The mapping changes only the value written into the query; cmbInsurer still
                    // holds 108, and the column logic below reads it again.
                    if (controlCode == 108)
                        controlCode = 104; //convert code to → بيمه هما

                   
                    // Placeholder {0} receives dbPrefix but is not used; the code goes into {1}.
                    // The later filter formats follow the same layout.
                    searchString += string.Format(" Insurance.InsurerCode={1} ", MedicalVars.dbPrefix, controlCode);

                    if (cmbSubInsurer.SelectedIndex > 0)
                    {
                        int subControlCode = (int)cmbSubInsurer.SelectedValue;
                        searchString += string.Format(" AND Insurance.ID={1} ", MedicalVars.dbPrefix, subControlCode);
                    }
                }

                // Outside clinic mode no doctor condition is added, whatever the box shows. In
                // clinic mode, index 0 is the "all" row.
                if (MedicalVars.isClinic && cmbDoctorName.SelectedIndex != 0)
                {
                    if (searchString == "")
                        searchString += " WHERE ";
                    else
                        searchString += " AND ";

                    searchString += string.Format(" Prescription.PC = {1} ", MedicalVars.dbPrefix, cmbDoctorName.SelectedValue);
                }

                if (rbInsuranceCode.Checked)
                {
                    if (searchString == "")
                        searchString += " WHERE ";
                    else
                        searchString += " AND ";

                    // Single quotes are doubled so the number stays inside one SQL string literal.
                    searchString += string.Format(" Prescription.SN = '{1}' ", MedicalVars.dbPrefix, txtSN.Text.Trim().Replace("'", "''"));
                }

                if (rbSickName.Checked)
                {
                    if (searchString == "")
                        searchString += " WHERE ";
                    else
                        searchString += " AND ";

                    // The patient option matches the id picked in the dialog against
                    // Prescription.SN, the same column the insurance-number option uses. A null id
                    // becomes an empty literal.
                    searchString += string.Format(" Prescription.SN = '{1}' ", MedicalVars.dbPrefix, (SelectedInsuranceCode ?? "").Replace("'", "''"));
                }

                if (rbPressDate.Checked)
                {
                    if (searchString == "")
                        searchString += " WHERE ";
                    else
                        searchString += " AND ";

                    // Return values are not checked here. The dates were either validated by
                    // CheckValidation on the button path or set with SetDate on the other paths.
                    startDate.IsPersianDate(out tmpDate);
                    string t1 = DateAdv.PersinaDateTimeToString(tmpDate);
                    // Two characters each, taken from offsets 2, 5 and 8 of the formatted date,
                    // are joined into a six-character key. RD is compared to this key as text, so
                    // the range holds only while RD stores keys in that same layout.
                    string t2 = t1.Substring(2, 2) + t1.Substring(5, 2) + t1.Substring(8, 2);

                    finishDate.IsPersianDate(out tmpDate);
                    t1 = DateAdv.PersinaDateTimeToString(tmpDate);
                    string t3 = t1.Substring(2, 2) + t1.Substring(5, 2) + t1.Substring(8, 2);

                    searchString += string.Format(" Prescription.RD >= '{1}' AND Prescription.RD <= '{2}'", MedicalVars.dbPrefix, t2, t3);
                }

                // Every query also requires Insurance.flag=true; join supplies WHERE or AND
                // depending on whether any other condition was added.
                join = "";
                if (searchString == "")
                    join += " WHERE ";
                else
                    join += " AND ";

                join += string.Format(" Insurance.flag=true ", MedicalVars.dbPrefix);

                // PresDate is assembled in SQL from ND's three two-character pieces with "/"
                // between them. Mid is one-based, so it takes positions 1-2, 3-4 and 5-6. Rows are
                // ordered by RD, then by pid.
                sqlCmd1 = string.Format("SELECT Prescription.pid, Insurance.bname AS Insurance_name, Prescription.SN, \r\n" + 
                "                Prescription.lname+' '+Prescription.fname AS SickName, \r\n" +
                "                Doctor.PF, Prescription.NN,  Prescription.VD AS ExpDate, \r\n" +
                "                Mid(Prescription.ND,1,2)+'/'+Mid(Prescription.ND,3,2)+'/'+Mid(Prescription.ND,5,2) AS PresDate\r\n" +
                "                FROM Insurance INNER JOIN (Doctor INNER JOIN Prescription ON Doctor.PC = Prescription.PC) ON \r\n" +
                "                Insurance.id = Prescription.PT {1} ORDER BY Prescription.RD, Prescription.pid"
                , MedicalVars.dbPrefix, searchString + join);

                // Uses the same filter text as the list, so the sums cover the detail rows of
                // prescriptions matched by those conditions. Unlike the list, it does not join
                // Doctor. With no matching rows, each Sum is null.
                sqlCmd2 = string.Format("SELECT Sum(PresDetail.MP) AS SumOfMP, Sum(PresDetail.MS) AS SumOfMS, Sum(PresDetail.MI) AS SumOfMI" +
                    "\r\n                    FROM Insurance INNER JOIN (Prescription INNER JOIN PresDetail ON Prescription.pid = PresDetail.pid) ON\r\n" +
                    "                    Insurance.ID = Prescription.PT {1} ", MedicalVars.dbPrefix, searchString + join);

                dt1 = new DataTable();

                if (!Database.Query(MedicalVars.dataConnectionString, sqlCmd1, out dt1))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 193", ParizMessageIcon.Error, "Error 193");
                    return false;
                }

                // ExpDate is rewritten in the table before binding. The last four characters
                // become two "/"-separated pairs and everything before them is kept, so "ABCDEF"
                // becomes "AB/CD/EF". A non-empty value shorter than four characters throws and
                // ends in error 195.
                foreach (DataRow dr in dt1.Rows)
                    if (!dr.IsNull("ExpDate") && dr["ExpDate"].ToString() != "")
                    {
                        string expDate = dr["ExpDate"].ToString();
                        dr["ExpDate"] = expDate.Substring(0, expDate.Length - 4) + "/" + expDate.Substring(expDate.Length - 4, 2) + "/" + expDate.Substring(expDate.Length - 2, 2);
                    }

                // The totals query is read into a single DataRow rather than a table.
                if (!Database.Query(MedicalVars.dataConnectionString, sqlCmd2, out drSumTotal))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 194", ParizMessageIcon.Error, "Error 194");
                    return false;
                }

                // Unboxing with (double) requires the sum to arrive as a double, and the cast to
                // long then drops any fraction, so 1234.9 shows as 1234. A null sum, as when
                // nothing matched, shows 0.
                if (!drSumTotal.IsNull("SumOfMP"))
                    mtxtSumTotal.Value = (long)(double)drSumTotal["SumOfMP"];
                else
                    mtxtSumTotal.Value = 0;

                if (!drSumTotal.IsNull("SumOfMS"))
                    mtxtSumSick.Value = (long)(double)drSumTotal["SumOfMS"];
                else
                    mtxtSumSick.Value = 0;

                if (!drSumTotal.IsNull("SumOfMI"))
                    mtxtSumInsurance.Value = (long)(double)drSumTotal["SumOfMI"];
                else
                    mtxtSumInsurance.Value = 0;


                // rowno is added after the query and numbered from 1 in list order; cl_presrow
                // binds to it.
                dt1.Columns.Add("rowno", typeof(int));

                rowno = 1;
                foreach (DataRow dr in dt1.Rows)
                    dr["rowno"] = rowno++;

                // Binding can raise SelectionChanged, which loads the services of whichever row
                // becomes selected.
                gridPrescription.DataSource = dt1;

                // The doctor column shows only in clinic mode when the "all" row or no row is
                // chosen. A single chosen doctor, or non-clinic mode, hides it.
                if (!MedicalVars.isClinic || (MedicalVars.isClinic && cmbDoctorName.SelectedIndex > 0))
                    cl_doctorname.Visible = false;
                else
                    cl_doctorname.Visible = true;

                // The insurer column shows when all insurers are searched, or for insurer 105 with
                // its "all" sub-insurer row; any other chosen insurer hides it.
                if (cmbInsurer.SelectedIndex > 0)
                {
                    int controlCode = (int)cmbInsurer.SelectedValue;

                    if (controlCode == 105 && cmbSubInsurer.SelectedIndex == 0)
                        cl_insurance_name.Visible = true;
                    else
                        cl_insurance_name.Visible = false;
                }
                else
                    cl_insurance_name.Visible = true;

                // With no rows, the service grid and the selected-prescription price boxes are
                // emptied so they do not keep showing the previous result. The grand totals were
                // already set to 0 above.
                if (gridPrescription.Rows.Count == 0)
                {
                    gridServices.Rows.Clear();

                    mtxtTotalPrice.Clear();
                    mtxtSickPrice.Clear();
                    mtxtInsurancePrice.Clear();

                    if (showmessage)
                        ParizMessage.ShowOkMessage("موردی پیدا نشد!", ParizMessageIcon.Stop, "جستجو");
                }

                gridPrescription.Focus();
                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 195");
                ParizMessage.ShowOkMessage("خطای شماره 195", ParizMessageIcon.Error, "Error 195");
                return false;
            }
        }

        /// <summary>
        /// Turning the date option on enables both boxes and sets the range from the first day of
        /// the current Persian year to today; turning it off disables and clears them. Any change
        /// of radio selection fires this for the button losing the check and for the one gaining
        /// it.
        /// </summary>
        private void checkBoxPresDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                startDate.Enabled = finishDate.Enabled = rbPressDate.Checked;

                if (!rbPressDate.Checked)
                {
                    startDate.Clear();
                    finishDate.Clear();
                }
                else
                {
                    PersianCalendar pcal = new PersianCalendar();
                    Int16 yy = (Int16)pcal.GetYear(DateTime.Today);
                    // SetDate takes year, month and day, so month 1, day 1 is the first day of the
                    // year.
                    startDate.SetDate(yy, 1, 1);
                    finishDate.Today();
                    startDate.Focus();
                }
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 196");
                ParizMessage.ShowOkMessage("خطای شماره 196", ParizMessageIcon.Error, "Error 196");
            }
        }

        /// <summary>
        /// Enables txtSN only while its option is checked. Leaving the option clears the box so an
        /// old number is not searched later.
        /// </summary>
        private void checkBoxSN_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtSN.Enabled = rbInsuranceCode.Checked;

                if (!rbInsuranceCode.Checked)
                    txtSN.Clear();
                else
                    txtSN.Focus();
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 197");
                ParizMessage.ShowOkMessage("خطای شماره 197", ParizMessageIcon.Error, "Error 197");
            }
        }

        /// <summary>
        /// Checking the patient option opens the finder at once and searches if a patient is
        /// chosen. Unchecking clears the shown name but not SelectedInsuranceCode.
        /// </summary>
        private void rbSickName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                txtSickName.Enabled = rbSickName.Checked;

                if (!rbSickName.Checked)
                    txtSickName.Clear();
                else
                    SearchBySickName();
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 198");
                ParizMessage.ShowOkMessage("خطای شماره 198", ParizMessageIcon.Error, "Error 198");
            }
        }

        /// <summary>
        /// Only the delete image column acts on a single click; header clicks, which have RowIndex
        /// -1, are ignored.
        /// </summary>
        private void gridPrescription_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;

                if (e.ColumnIndex == cl_pres_delete.Index)
                {
                    if(ParizMessage.ShowYesNoMessage("آیا نسخه انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف") ==
                        System.Windows.Forms.DialogResult.Yes)
                    {
                        int firstRow = gridPrescription.FirstDisplayedScrollingRowIndex; //used for go back to last first row after update

                        // The pid is read from the first selected row through the hidden cl_presid
                        // column, so it relies on the clicked row already being selected.
                        int pid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
                        if (DeletePrescription(pid))
                        {
                            // After the reload, e.RowIndex points at the row that followed the
                            // deleted one. Deleting index 3 of five rows leaves four and selects
                            // index 3, the former index 4. Deleting index 4 of five clamps to 3.
                            // Deleting the only row gives -1, and nothing is selected.
                            SearchPrescription(false);

                            //go one row below of deleted row
                            int rowIndex = e.RowIndex;

                            //if deleted row was last row of gridView
                            if (rowIndex >= gridPrescription.Rows.Count)
                                rowIndex = gridPrescription.Rows.Count - 1;

                            gridPrescription.ClearSelection();
                            if (rowIndex >= 0)
                            {
                                gridPrescription.Rows[rowIndex].Selected = true;//Select the row below of deleted row
                                gridPrescription.FirstDisplayedScrollingRowIndex = firstRow; //coordinat first row
                            }

                            ParizMessage.ShowOkMessage("نسخه مورد نظر حذف گردید!", ParizMessageIcon.Information, "حذف");
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 199");
                ParizMessage.ShowOkMessage("خطای شماره 199", ParizMessageIcon.Error, "Error 199");
            }
        }

        /// <summary>
        /// Detail rows are deleted before the prescription row they belong to, both keyed by the
        /// same pid, and both commands go through one NonQuery call.
        /// </summary>
        private bool DeletePrescription(int id)
        {
            try
            {
                string[] sqlCmds = new string[2];
                sqlCmds[0] = string.Format("DELETE FROM PresDetail WHERE pid = {0}", id);
                sqlCmds[1] = string.Format("DELETE FROM Prescription WHERE pid = {0}", id);

                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqlCmds))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 200", ParizMessageIcon.Error, "Error 200");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 201");
                ParizMessage.ShowOkMessage("خطای شماره 201", ParizMessageIcon.Error, "Error 201");
                return false;
            }
        }

        private void gridPrescription_SelectionChanged(object sender, EventArgs e)
        {
            FillServiceItem();
        }

        /// <summary>
        /// With no selected row, the service grid is unbound and the method stops; the three price
        /// boxes keep their last values.
        /// </summary>
        private void FillServiceItem()
        {
            try
            {
                if (gridPrescription.SelectedRows.Count < 1)
                {
                    gridServices.DataSource = null;
                    return;
                }

                // cl_presid is bound to pid, so the unboxing cast relies on pid arriving as an
                // int.
                int presid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
                LoadPrescription(presid);

                gridServices.ClearSelection();
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 202");
                ParizMessage.ShowOkMessage("خطای شماره 202", ParizMessageIcon.Error, "Error 202");
            }
        }

        /// <summary>
        /// Fetches one prescription's detail lines with service name, code and amounts, then hands
        /// the table to Prescription_Service, which fills gridServices and the three totals.
        /// </summary>
        private bool LoadPrescription(int presid)
        {
            string sqlCmd;
            DataTable dtService;
            Prescription_Service presService;
            try
            {
                // Physiotherapy builds read service names from phyServiceDetail without the database
                // prefix. Other builds join the prefixed service and group tables.
                if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                {
                    sqlCmd = string.Format("SELECT phyServiceDetail.sname AS fullname, phyServiceDetail.scode AS MG, phyServiceDetail.SID, " + 
                            "PresDetail.MP, PresDetail.MS, PresDetail.MR, PresDetail.MI, PresDetail.OrganCount, PresDetail.OrganID, PresDetail.TestResult\r\n" +
                        "                        FROM PresDetail INNER JOIN phyServiceDetail ON PresDetail.SID = phyServiceDetail.SID where PresDetail.pid = {0}", presid);
                }
                else
                {
                    // {0} prefixes the service and service-detail table names with dbPrefix;
                    // PresDetail has no prefix. The displayed name joins group name and service
                    // name with " - ", in PresDetail.ID order.
                    sqlCmd = string.Format("SELECT {0}Service.gname + ' - ' + {0}ServiceDetail.sname AS fullname,\r\n" +
                    "                    {0}ServiceDetail.scode AS MG, {0}ServiceDetail.SID, PresDetail.MP, PresDetail.MS, PresDetail.MR, PresDetail.MI, PresDetail.OrganCount, PresDetail.OrganID, PresDetail.TestResult\r\n" +
                    "                    FROM {0}Service INNER JOIN (PresDetail INNER JOIN {0}ServiceDetail ON PresDetail.SID = {0}ServiceDetail.SID) ON \r\n" +
                    "                    {0}Service.GID = {0}ServiceDetail.GID where PresDetail.pid = {1} ORDER BY PresDetail.ID", MedicalVars.dbPrefix, presid);
                }

                if (!Database.Query(MedicalVars.dataConnectionString, sqlCmd, out dtService))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 203", ParizMessageIcon.Error, "Error 203");
                    return false;
                }

                presService = new Prescription_Service();
                presService.LoadFromDataTable(dtService);

                // The totals start at zero and are shown after FillDataGrid has set them through
                // ref.
                long totalPrice = 0;
                long sickPrice = 0;
                long insurancePrice = 0;
                presService.FillDataGrid(this.gridServices, ref totalPrice, ref sickPrice, ref insurancePrice);

                mtxtTotalPrice.Value = totalPrice;
                mtxtSickPrice.Value = sickPrice;
                mtxtInsurancePrice.Value = insurancePrice;

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 204");
                ParizMessage.ShowOkMessage("خطای شماره 204", ParizMessageIcon.Error, "Error 204");
                return false;
            }
        }

        /// <summary>
        /// A chosen patient replaces SelectedInsuranceCode and the displayed name, then starts a
        /// search that shows the not-found notice. A cancelled dialog only clears the name box.
        /// </summary>
        private void SearchBySickName()
        {
            try
            {
                string id, name;
                if (FindSick(out id, out name))
                {
                    SelectedInsuranceCode = id;
                    txtSickName.Text = name;

                    SearchPrescription(true);
                }
                else
                    txtSickName.Clear();
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 205");
                ParizMessage.ShowOkMessage("خطای شماره 205", ParizMessageIcon.Error, "Error 205");
            }
        }

        /// <summary>
        /// The outputs are set to empty strings first so they are defined on every return. Only
        /// DialogResult.Yes from the finder counts as a choice.
        /// </summary>
        private bool FindSick(out string id, out string name)
        {
            id = "";
            name = "";
            try
            {
                frmFindSick f = new frmFindSick();
                if (f.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                    return false;

                f.GetSickInformation(out id, out name);
                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 206");
                ParizMessage.ShowOkMessage("خطای شماره 206", ParizMessageIcon.Error, "Error 206");
                return false;
            }
        }

        /// <summary>
        /// The box is read-only, so entering or clicking it reopens the patient finder while the
        /// name option is checked.
        /// </summary>
        private void txtSickName_Enter(object sender, EventArgs e)
        {
            if (rbSickName.Checked)
                SearchBySickName();
        }

        /// <summary>
        /// While focus is in the insurance-number box, the Enter key presses btnSearch; leaving the
        /// box removes that default button again.
        /// </summary>
        private void dtxtInsuranceCode_Enter(object sender, EventArgs e)
        {
            this.AcceptButton = btnSearch;
        }

        private void dtxtInsuranceCode_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        private void txtSickName_Click(object sender, EventArgs e)
        {
            if (rbSickName.Checked)
                SearchBySickName();
        }

        /// <summary>
        /// Double-clicking a data cell other than the delete icon opens the editor for that
        /// prescription; the physiotherapy build uses its own editor form.
        /// </summary>
        private void gridPrescription_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;

                if (e.ColumnIndex == cl_pres_delete.Index)
                    return;

                int pid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;

                DialogResult btn;

                if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                {
                    frmPrescriptionPhy frmPresPhy = new frmPrescriptionPhy(pid);
                    btn = frmPresPhy.ShowDialog();
                }
                else
                {
                    frmPrescription frmPres = new frmPrescription(pid);
                    btn = frmPres.ShowDialog();
                }

                // Only DialogResult.Yes from the editor reloads the list. The same row index is
                // then reselected, clamped to the last row, and the saved scroll position
                // restored, as after a delete.
                if(btn == DialogResult.Yes)
                {
                    int firstRow = gridPrescription.FirstDisplayedScrollingRowIndex;   //used for go back to last first row after update

                    SearchPrescription(false);

                    int rowIndex = e.RowIndex;

                    if (rowIndex >= gridPrescription.Rows.Count)
                        rowIndex = gridPrescription.Rows.Count - 1;

                    gridPrescription.ClearSelection();
                    if (rowIndex >= 0)
                    {
                        gridPrescription.Rows[rowIndex].Selected = true;
                        gridPrescription.FirstDisplayedScrollingRowIndex = firstRow; //coordinat first row
                    }
                }
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 208");
                ParizMessage.ShowOkMessage("خطای شماره 208", ParizMessageIcon.Error, "Error 208");
            }
        }
    }
}
