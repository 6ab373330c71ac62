/*
 * Provides a prescription search window: combo boxes for insurance, sub-insurance and doctor are
 * filled from the database, then a search builds SQL WHERE text from those choices plus one of
 * three modes (date range, insurance number, patient picked from a lookup dialog).
 * SearchPrescription runs two queries, one for the prescription list bound to gridPrescription and
 * one for the column sums shown in the bottom boxes. Changing the selected grid row loads that
 * prescription's services into gridServices with per-prescription totals. Double-clicking a row
 * opens it for editing, and the delete image column removes it; either way the search is rerun and
 * the selection and scroll position are restored. The second constructor reuses the first and then
 * runs a fixed monthly search with the filter panel hidden.
 */
using System;
using System.Linq;
using BralaTix;
using DordeRa;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
namespace ObraLix
{
    public partial class frmSearch : ParizForm
    {
        /// <summary>
        /// When null, no ClinicCode condition is added to the search; otherwise every query is
        /// limited to that clinic.
        /// </summary>
        int? ClinicCode;
         
        /// <summary>
        /// Id returned by the patient lookup dialog; the patient-name search mode filters on this
        /// value, not on the text shown in txtSickName.
        /// </summary>
        string SelectedInsuranceCode="";
        /// <summary>
        /// The combo boxes are filled before PrepareFormForSearch so the controls it touches
        /// already have their data.
        /// </summary>
        public frmSearch(int? clinicCode)
        {
            InitializeComponent();

            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.CancelButton = btnCancel;
            ClinicCode = clinicCode;
            BackColor = MedicalVars.formBackColor;
            gridPrescription.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            gridServices.AlternatingRowsDefaultCellStyle.BackColor = MedicalVars.formBackColor;
            gridPrescription.AutoGenerateColumns = false;
            gridServices.AutoGenerateColumns = false;
            
            FillInsuranceComboBox();
            FillInsuranceComboBox2();
            FillDoctorBox();

            PrepareFormForSearch();
        }
        /// <summary>
        /// Runs the first constructor first, so the default search setup (date mode, current month)
        /// has already happened and is then overwritten by the monthly values.
        /// </summary>
        public frmSearch(int? clinicCode,int bid,short year,short month,int  doctorid):this(clinicCode)
        {
            // With pnlTop hidden, the prescription grid is moved up to pnlTop's Y position and
            // made taller to fill the freed space.
            gridPrescription.Location = new System.Drawing.Point(gridPrescription.Location.X, pnlTop.Location.Y);
            gridPrescription.Size = new Size(975, 373);
            pnlTop.Visible = false;
            this.Text = "مشاهده نسخ";
            chkPresWithDoubleService.Visible = false;

            PrepareFormForMontlyReport(bid,year,month,doctorid);
        }

        

        /// <summary>
        /// Applies a fixed insurance, month and optional doctor, then searches without the "nothing
        /// found" message.
        /// </summary>
        private void PrepareFormForMontlyReport(int bid, short year, short month, int doctorid)
        {
            try
            {
                // Ids 1050 to 1059 are not in cbInsurance directly; they are chosen by selecting
                // 105 there and the specific id in cbInsurance2. Setting 105 first lets
                // cbInsurance_SelectedValueChanged show pnlKhadamat and reset cbInsurance2 to its
                // first item. Only then is the real sub id set; reversing the two lines would let
                // that reset overwrite it.
                if (bid < 1050 || bid > 1059)
                    cbInsurance.SelectedValue = bid;
                else
                {
                    cbInsurance.SelectedValue = 105;
                    cbInsurance2.SelectedValue = bid;
                }

                
                // The first constructor has already checked this radio button, so no
                // CheckedChanged fires here and the dates are set explicitly below.
                rbPressDate.Checked = true;

                // The range runs from day 1 to the last day of the given month, using the day
                // count that DateAdv returns for that year and month.
                short monthdays = (short)DateAdv.DayCount(year, month);
                startDate.SetDate(year, month, 1);
                finishDate.SetDate(year, month, monthdays);
                
                 



                // A doctorid of 0 leaves the doctor combo at whatever FillDoctorBox selected.
                if (doctorid != 0)
                {
                    cbDoctorName.SelectedValue = doctorid;
                    
                }


                SearchPrescription(false);
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 249");
                ParizMessage.ShowOkMessage("خطای شماره 249", ParizMessageIcon.Error, "Error 249");
            }
        }

        /// <summary>
        /// Hides the insurance and doctor columns until a search has run. Checking rbPressDate
        /// fires checkBoxPresDate_CheckedChanged, which enables and fills the date boxes.
        /// </summary>
        void PrepareFormForSearch()
        {
            try
            {
                cl_insurance_name.Visible = false;
                cl_doctorname.Visible = false;
                rbPressDate.Checked = true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 250");
                ParizMessage.ShowOkMessage("خطای شماره 250", ParizMessageIcon.Error, "Error 250");
            }
        }

        /// <summary>
        /// Loads the insurance rows with a nonzero flag into cbInsurance, ordered by id.
        /// </summary>
        bool FillInsuranceComboBox()
        {
            try
            {
                string sqlstr = string.Format("select * from insurance2 where flag<>0 order by id");
                DataTable result;
                bool succeeded = MedicalVars.DataConnection.ExecuteQuery(sqlstr, out result);

                if (succeeded == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 251", ParizMessageIcon.Error, "Error 251");
                    return false;
                }

                // When exactly one insurance exists, no "all" row (id 0) is added and the combo
                // gets no tab stop. SearchPrescription relies on this: with a single item, index 0
                // is a real insurance and is still filtered on.
                if (result.Rows.Count == 1)
                    cbInsurance.TabStop = false;
                else
                {
                    DataRow row = result.NewRow();
                    row["id"] = "0";
                    row["bname"] = "همه موارد";
                    result.Rows.InsertAt(row, 0);
                }
                
                cbInsurance.DataSource = result;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 252");
                ParizMessage.ShowOkMessage("خطای شماره 252", ParizMessageIcon.Error, "Error 252");
                return false;
            }
        }


        /// <summary>
        /// Loads only insurance ids 1050 to 1059, using SubInsurerName as the display text, into
        /// cbInsurance2. It is shown only when 105 is chosen in cbInsurance.
        /// </summary>
        bool FillInsuranceComboBox2()
        {
            try
            {
                string wherestr = (" WHERE flag <> 0");
                // Outside clinic mode, only rows with a nonzero fordoctor flag are listed.
                if (!MedicalVars.isClinic)
                    wherestr += (" AND fordoctor <> 0 ");

                string sqlstr = string.Format("select ID,SubInsurerName AS bname from insurance {0} and ID>=1050 and ID<=1059 order by SortIndex", wherestr);
               
               

                DataTable result;
                bool succeeded = MedicalVars.DataConnection.ExecuteQuery(sqlstr, out result);

                if (succeeded == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 253", ParizMessageIcon.Error, "Error 253");
                    return false;
                }

                // An "all" row with id 0 is always placed first. In SearchPrescription, index 0 of
                // this combo means the whole 1050 to 1059 range.
                DataRow row = result.NewRow();
                row["id"] = "0";
                row["bname"] = "همه موارد";
                result.Rows.InsertAt(row, 0);

                cbInsurance2.DataSource = result;
                cbInsurance2.DisplayMember = "bname";
                cbInsurance2.ValueMember = "id";
                
                

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 254");
                ParizMessage.ShowOkMessage("خطای شماره 254", ParizMessageIcon.Error, "Error 254");
                return false;
            }
        }

        /// <summary>
        /// Each doctor's display text is PF followed by " - " and the PC code converted with the
        /// SQL str function; the value is PC.
        /// </summary>
        bool FillDoctorBox()
        {
            try
            {
                string sqlstr = string.Format("select PC, PF + ' - ' + str(PC) AS doctor_name from doctor where flag<>0 order by PC");
                DataTable result;
                bool succeeded = MedicalVars.DataConnection.ExecuteQuery(sqlstr, out result);

                if (succeeded == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 255", ParizMessageIcon.Error, "Error 255");
                    return false;
                }

                // The "all" row (PC 0) is added only in clinic mode. Outside it the first doctor
                // is selected, but SearchPrescription adds no doctor filter anyway.
                if (MedicalVars.isClinic)
                {
                    DataRow row = result.NewRow();
                    row["PC"] = "0";
                    row["doctor_name"] = "همه موارد";
                    result.Rows.InsertAt(row, 0);
                }

                cbDoctorName.DataSource = result;
                cbDoctorName.DisplayMember = "doctor_name";
                cbDoctorName.ValueMember = "PC";

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 256");
                ParizMessage.ShowOkMessage("خطای شماره 256", ParizMessageIcon.Error, "Error 256");
                return false;
            }
        }




        /// <summary>
        /// Validation must pass before searching; a manual search shows a message when nothing is
        /// found.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!CheckValidation())
                return;
            SearchPrescription(true);
            
        }

        /// <summary>
        /// Returns false after showing a message and focusing the first offending control. The
        /// checks run in order: insurance and doctor selections, then only the fields of the active
        /// search mode.
        /// </summary>
        private bool CheckValidation()
        {
            try
            {
                if (cbInsurance.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نوع بیمه را انتخاب نمایید!", ParizMessageIcon.Error, "جستجو");
                    cbInsurance.Focus();
                    return false;
                }

                if (cbDoctorName.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نام پزشک را انتخاب نمایید!", ParizMessageIcon.Error, "جستجو");
                    cbDoctorName.Focus();
                    return false;
                }

                if (rbPressDate.Checked)
                {
                    System.DateTime dt;
                    // The same DateTime variable receives both parsed dates; only the bool results
                    // are used here.
                    bool dstart = startDate.IsPersianDate(out dt);
                    bool dfinish = finishDate.IsPersianDate(out dt);

                    if (!dstart)
                    {
                        ParizMessage.ShowOkMessage("تاریخ ابتدا را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        startDate.Focus();
                        return false;
                    }

                    if (!dfinish)
                    {
                        ParizMessage.ShowOkMessage("تاریخ انتها را به صورت صحیح وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        finishDate.Focus();
                        return false;
                    }
                   

                    // A result of 1 is rejected with a message saying the start date must come
                    // before the end date. Other results, including equal dates, pass.
                    if (startDate.Equal(finishDate) == 1)
                    {
                        ParizMessage.ShowOkMessage("تاریخ ابتدا و انتها را به صورت صحیح وارد نمایید.\nتاریخ ابتدا باید قبل از تاریخ انتها باشد!", ParizMessageIcon.Error, "جستجو");
                        startDate.Focus();
                        return false;
                    }
                }

            

                if (rbInsuranceCode.Checked)
                {
                    if (txtSN.Text.Trim() == "")
                    {
                        ParizMessage.ShowOkMessage("شماره بیمه بیمار را وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        txtSN.Focus();
                        return false;
                    }
                }

                if (rbSickName.Checked)
                {
                    if (txtSickName.Text.Trim() == "")
                    {
                        ParizMessage.ShowOkMessage("نام بیمار را وارد نمایید!", ParizMessageIcon.Error, "جستجو");
                        txtSickName.Focus();
                        return false;
                    }
                }
                

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 257");
                ParizMessage.ShowOkMessage("خطای شماره 257", ParizMessageIcon.Error, "Error 257");
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null becomes
        /// an empty string.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds WHERE text step by step: each condition adds " WHERE " when the string is still
        /// empty and " AND " otherwise, so the order of the blocks does not matter. The same filter
        /// text feeds both the list query and the totals query. bid stays 0 unless an insurance
        /// filter is applied, and the SN conditions below depend on it.
        /// </summary>
        bool SearchPrescription(bool showmessage)
        {
            try
            {
                string wherestr = "";
                int bid=0;
               if (ClinicCode.HasValue)
                    wherestr += string.Format(" WHERE Prescription.ClinicCode={0} ",ClinicCode);
               
               // Index 0 is the "all" row except when the combo holds a single real insurance; see
               // FillInsuranceComboBox.
               if (cbInsurance.SelectedIndex > 0 || (cbInsurance.SelectedIndex == 0 && cbInsurance.Items.Count == 1))
               {
                   if (wherestr == "")
                       wherestr += " WHERE ";
                   else
                       wherestr += " AND ";
                   bid = (int)cbInsurance.SelectedValue;
                   // The selected id is mapped to Prescription.PT conditions. 105 uses
                   // cbInsurance2 (index 0 gives the range 1050 to 1059, anything else that exact
                   // id). 201 and 301 expand to fixed id lists. 103, 104 and 109 match exactly.
                   // Any other id compares the first three characters of PT with it. For example,
                   // choosing 106 builds " LEFT(Prescription.PT,3) = 106 ".
                   switch (bid)
                   { 
                       case 105 :
                           if (cbInsurance2.SelectedIndex == 0)
                               wherestr += " (Prescription.PT>=1050 and Prescription.PT<=1059) ";
                           else
                           {
                               int bid2 = Convert.ToInt32(cbInsurance2.SelectedValue);
                               wherestr += string.Format(" Prescription.PT={0} ", bid2);
                           }
                          break;
                       case 201 :
                           wherestr += string.Format(" (Prescription.PT=201 OR Prescription.PT=2012 OR Prescription.PT=2013) ");
                          break ;
                       case 301:
                           wherestr += string.Format(" (Prescription.PT=3010 OR Prescription.PT=3011) ");
                           break ;
                       case 103:
                       case 104:
                       case 109 :
                           wherestr += string.Format(" Prescription.PT = {0} ",cbInsurance.SelectedValue);
                          break;
                       case 106:
                       case 107:
                       case 108:
                       default:
                           wherestr += string.Format(" LEFT(Prescription.PT,3) = {0} ",cbInsurance.SelectedValue);
                           break;

                   }
               }


               // The doctor filter applies only in clinic mode and only when the "all" row at
               // index 0 is not selected.
               if (MedicalVars.isClinic && cbDoctorName.SelectedIndex != 0)
               {
                   if (wherestr == "")
                       wherestr += " WHERE ";
                   else
                       wherestr += " AND ";
                   wherestr += string.Format(" Prescription.PC = {0} ", cbDoctorName.SelectedValue);
               }


                if (rbInsuranceCode.Checked)
                {
                    if (wherestr == "")
                        wherestr += " WHERE ";
                    else
                        wherestr += " AND ";
                    
                    

                    // For 103 only the first 10 characters are compared. A 12-character entry
                    // keeps its first 10, and stored SN values shorter than 10 are excluded by the
                    // Len check. With bid 0 ("all"), the 10-character rule applies only to PT=103
                    // rows, and other rows need an exact SN match.
                    string sn = txtSN.Text.Trim();
                    if (sn.Length >= 10)
                        sn = sn.Substring(0, 10);

                    if (bid == 103)
                    {
                        wherestr += string.Format(" Len(SN)>=10 and LEFT(SN, 10)='{0}' ", SqlText(sn));
                    }
                    else if (bid == 0)
                    {
                        wherestr += string.Format(" ((PT=103 and Len(SN)>=10 and LEFT(SN, 10)='{0}') or (PT<>103 and SN='{1}')) ", SqlText(sn), SqlText(txtSN.Text.Trim()));
                    }
                    else
                    {
                        wherestr += string.Format(" SN='{0}' ", SqlText(txtSN.Text.Trim()));
                    }

                    
                   
                }
                

                if (rbSickName.Checked)
                {
                    if (wherestr == "")
                        wherestr += " WHERE ";
                    else
                        wherestr += " AND ";

                    
                    // Same SN matching as the insurance-number mode, using the id chosen in the
                    // patient lookup dialog instead of typed text.
                    string sn = SelectedInsuranceCode;
                    if (sn.Length >= 10)
                        sn = sn.Substring(0, 10);

                    if (bid == 103)
                    {
                        wherestr += string.Format(" Len(SN)>=10 and Mid(SN, 1, 10)='{0}' ", SqlText(sn));
                    }
                    else if (bid == 0)
                    {
                        wherestr += string.Format(" ((PT=103 and Len(SN)>=10 and LEFT(SN, 10)='{0}') or (PT<>103 and SN='{1}')) ", SqlText(sn), SqlText(SelectedInsuranceCode));
                    }
                    else
                    {
                        wherestr += string.Format(" SN='{0}' ", SqlText(SelectedInsuranceCode));
                    }


                    
                }





                if (rbPressDate.Checked)
                {
                    if (wherestr == "")
                        wherestr += " WHERE ";
                    else
                        wherestr += " AND ";
                    // The parsed dates are reformatted and cut down to a six-character key by
                    // taking characters 2-3, 5-6 and 8-9. A string shaped like yyyy/MM/dd
                    // therefore becomes yyMMdd, which is compared as text against Prescription.ND.
                    DateTime dt;
                    startDate.IsPersianDate(out dt);
                    string PersianDate = DateAdv.PersinaDateTimeToString(dt);
                    string PersianDateStart = PersianDate.Substring(2, 2) + PersianDate.Substring(5, 2) + PersianDate.Substring(8, 2);

                    finishDate.IsPersianDate(out dt);
                    PersianDate = DateAdv.PersinaDateTimeToString(dt);
                    string PersianDateEnd = PersianDate.Substring(2, 2) + PersianDate.Substring(5, 2) + PersianDate.Substring(8, 2);

                    wherestr += string.Format(" Prescription.ND >= '{0}' AND Prescription.ND <= '{1}'", PersianDateStart, PersianDateEnd);
                }



                // The Insurance.flag condition is always appended, after a WHERE or AND depending
                // on whether any earlier filter exists.
                string wherestr2 = "";

                if (wherestr == "")
                    wherestr2 += " WHERE ";
                else
                    wherestr2 += " AND ";


                wherestr2 += " Insurance.flag<>0 ";

                // Grouping gives one row per prescription even though PresDetail is joined. When
                // the checkbox is on, HAVING COUNT(1)>1 keeps only prescriptions with more than
                // one joined detail row.
                string groupstr = " GROUP BY Prescription.pid, Insurance.bname, Prescription.SN,Prescription.lname,Prescription.fname,Doctor.PF, Prescription.NN,Prescription.VD,Prescription.ND ";
                if (chkPresWithDoubleService.Checked)
                    groupstr += " having COUNT(1)>1 ";

                string sqlstr = string.Format(@"SELECT Prescription.pid, Insurance.bname AS Insurance_name, Prescription.SN, 
                Prescription.lname+' '+Prescription.fname AS SickName, 
                Doctor.PF, Prescription.NN,  Prescription.VD AS ExpDate, 
                Prescription.ND AS PresDate
                FROM Insurance INNER JOIN ((Doctor INNER JOIN Prescription ON Doctor.PC = Prescription.PC) LEFT JOIN PresDetail ON Prescription.PID = PresDetail.PID) ON Insurance.ID = Prescription.PT 
                {0} {1} ORDER BY Prescription.ND, Prescription.pid", wherestr+wherestr2, groupstr);

                // The totals query inner-joins PresDetail, so prescriptions with no detail rows
                // add nothing to the sums.
                string sqlstr2 = string.Format(@"SELECT Sum(PresDetail.MP) AS SumOfMP, Sum(PresDetail.MS) AS SumOfMS, Sum(PresDetail.MI) AS SumOfMI
                    FROM Insurance INNER JOIN (Prescription INNER JOIN PresDetail ON Prescription.pid = PresDetail.pid) ON
                    Insurance.ID = Prescription.PT {0} 
                    ", wherestr+wherestr2);

                // With the checkbox on, sums are first computed per prescription with the same
                // HAVING rule and then added up. This keeps the totals consistent with the
                // filtered list.
                if (chkPresWithDoubleService.Checked)
                {
                    sqlstr2 = string.Format(@"SELECT SUM(SumOfMP) AS SumOfMP, SUM(SumOfMS) AS SumOfMS, SUM(SumOfMI) AS SumOfMI FROM(SELECT Prescription.pid, Sum(PresDetail.MP) AS SumOfMP, Sum(PresDetail.MS) AS SumOfMS, Sum(PresDetail.MI) AS SumOfMI
                    FROM Insurance INNER JOIN ((Doctor INNER JOIN Prescription ON Doctor.PC = Prescription.PC) INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) ON Insurance.ID = Prescription.PT  
                    {0} 
                    GROUP BY Prescription.pid having COUNT(1)>1)A 
                    ", wherestr + wherestr2);
                }
                DataTable result = new DataTable();
    
                bool succeeded = MedicalVars.DataConnection.ExecuteQuery(sqlstr, out result);

                if (succeeded == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 258", ParizMessageIcon.Error, "Error 258");
                    return false;
                }


                // The display columns are reformatted in place. ExpDate gets slashes before its
                // last four and last two characters, so "12345678" becomes "1234/56/78". PresDate
                // is split into three pairs from its first six characters, so "123456" becomes
                // "12/34/56". A PresDate shorter than six characters throws and ends in the Error
                // 260 handler.
                foreach (DataRow dr in result.Rows)
                {
                    if (!dr.IsNull("ExpDate") && dr["ExpDate"].ToString() != "")
                    {
                        string expdate = dr["ExpDate"].ToString();
                        dr["ExpDate"] = expdate.Substring(0, expdate.Length - 4) + "/" + expdate.Substring(expdate.Length - 4, 2) + "/" + expdate.Substring(expdate.Length - 2, 2);
                    }


                    string Pdate = dr["PresDate"].ToString();
                    dr["PresDate"] = string.Format("{0}/{1}/{2}", Pdate.Substring(0, 2), Pdate.Substring(2, 2), Pdate.Substring(4, 2));
                }


                
                DataRow resultrow;
                
                bool succeeded2 = MedicalVars.DataConnection.ExecuteQuery(sqlstr2, out resultrow);

                if (succeeded2 == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 259", ParizMessageIcon.Error, "Error 259");
                    return false;
                }

                // Each null sum, as happens when no detail rows match, shows as 0. The one
                // exception is a null MI sum, which is derived as total minus patient share; for
                // example 1000 − 300 gives 700.
                if (!resultrow.IsNull("SumOfMP"))
                    mtxtSumTotal.Value= Convert.ToInt64(resultrow["SumOfMP"]);
                else
                    mtxtSumTotal.Value= 0;
                if (!resultrow.IsNull("SumOfMS"))
                    mtxtSumSick.Value= Convert.ToInt64(resultrow["SumOfMS"]);
                else
                    mtxtSumSick.Value= 0;
                if (!resultrow.IsNull("SumOfMI"))
                    mtxtSumInsurance.Value= Convert.ToInt64(resultrow["SumOfMI"]);
                else
                    mtxtSumInsurance.Value= mtxtSumTotal.Value-mtxtSumSick.Value;

                // The rowno column is added after the query and numbered from 1 in result order,
                // that is by ND and then pid. The designer's cl_presrow column binds to it.
                result.Columns.Add("rowno", typeof(int));
                int j = 1;
                foreach (DataRow dr in result.Rows)
                {
                  dr["rowno"] = j++;
                }

                // Rebinding changes the selection, which reloads gridServices through
                // gridPrescription_SelectionChanged.
                gridPrescription.DataSource = result;

                // The doctor column is shown only in clinic mode with "all doctors" selected,
                // where rows can belong to different doctors.
                if (!MedicalVars.isClinic || (MedicalVars.isClinic && cbDoctorName.SelectedIndex > 0))
                    cl_doctorname.Visible = false;
                else
                    cl_doctorname.Visible = true;

                cl_insurance_name.Visible = true;

                // With no results, the service grid and per-prescription totals are cleared here
                // because no selection event will reload them.
                if (gridPrescription.Rows.Count == 0)
                {
                    gridServices.Rows.Clear();
                    mtxtTotalPrice.Clear();
                    mtxtSickPrice.Clear();
                    mtxtInsurancePrice.Clear();

                    if (showmessage)
                        ParizMessage.ShowOkMessage("موردی پیدا نشد!", ParizMessageIcon.Information, "جستجو");
                }

                gridPrescription.Focus();

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 260");
                ParizMessage.ShowOkMessage("خطای شماره 260", ParizMessageIcon.Error, "Error 260");
                return false;
            }

        }

        /// <summary>
        /// Enabling date mode sets the range from day 1 of the current Persian month to today;
        /// leaving it clears both boxes.
        /// </summary>
        private void checkBoxPresDate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                startDate.Enabled = finishDate.Enabled =rbPressDate.Checked;
                if (!rbPressDate.Checked)
                {
                    startDate.Clear();
                    finishDate.Clear();
                }
                else
                {
                    short year = (short)(new PersianCalendar()).GetYear(DateTime.Today);
                    short month = (short)(new PersianCalendar()).GetMonth(DateTime.Today);

                    startDate.SetDate(year, month, 1);
                    finishDate.Today();

                    startDate.Focus();
                }
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 261");
                ParizMessage.ShowOkMessage("خطای شماره 261", ParizMessageIcon.Error, "Error 261");
            }
        }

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
                Error.SaveToFile(exp, "Error 262");
                ParizMessage.ShowOkMessage("خطای شماره 262", ParizMessageIcon.Error, "Error 262");
            }
        }

        /// <summary>
        /// Checking this mode opens the patient lookup right away.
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
                Error.SaveToFile(exp, "Error 263");
                ParizMessage.ShowOkMessage("خطای شماره 263", ParizMessageIcon.Error, "Error 263");
            }
        }

        /// <summary>
        /// Only clicks on the delete image column act. The row that is deleted is the selected row,
        /// which FullRowSelect makes the clicked row.
        /// </summary>
        private void gridPrescription_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                if (e.ColumnIndex == cl_pres_delete.Index)
                {
                    if (ParizMessage.ShowYesNoMessage("آیا نسخه انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف") == DialogResult.Yes)
                    {
                        // The scroll position is saved before the search reruns. Afterwards the
                        // same row index is reselected, clamped to the new last row: deleting row
                        // 4 of 5 rows leaves 4 rows and selects index 3. When no rows remain,
                        // nothing is selected.
                        int gridRow = gridPrescription.FirstDisplayedScrollingRowIndex;
                        int presid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
                        if (DeletePrescription(presid))
                        {
                            SearchPrescription(false);


                            int rowindex = e.RowIndex;
                            if (rowindex >= gridPrescription.Rows.Count)
                                rowindex = gridPrescription.Rows.Count - 1;

                            gridPrescription.ClearSelection();
                            if (rowindex >= 0)
                            {
                                gridPrescription.Rows[rowindex].Selected = true;
                                gridPrescription.FirstDisplayedScrollingRowIndex = gridRow;
                            }
                            ParizMessage.ShowOkMessage("نسخه مورد نظر حذف گردید!", ParizMessageIcon.Information, "حذف");
                        }
                    }
                }




            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 264");
                ParizMessage.ShowOkMessage("خطای شماره 264", ParizMessageIcon.Error, "Error 264");
            }
        }

        /// <summary>
        /// PresDetail rows are deleted before their Prescription row, and both statements go to
        /// ExecuteNonQuery as one array.
        /// </summary>
        bool DeletePrescription(int id)
        {
            try
            {
                string[] sqls = new string[2];
                sqls[0] = string.Format("DELETE FROM PresDetail WHERE pid = {0}", id);
                sqls[1] = string.Format("DELETE FROM Prescription WHERE pid = {0}", id);
                

                bool succeeded = MedicalVars.DataConnection.ExecuteNonQuery(sqls);
                if (!succeeded)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 265", ParizMessageIcon.Error, "Error 265");
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 266");
                ParizMessage.ShowOkMessage("خطای شماره 266", ParizMessageIcon.Error, "Error 266");
                return false;
            }

        }

        private void gridPrescription_SelectionChanged(object sender, EventArgs e)
        {
            FillServiceItem();
        }

        /// <summary>
        /// With no selected row, gridServices is unbound. Otherwise the hidden cl_presid value
        /// identifies the prescription to load.
        /// </summary>
        void FillServiceItem()
        {
            try
            {
                if (gridPrescription.SelectedRows.Count < 1)
                {
                    gridServices.DataSource = null;
                    return;
                }
                int presid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
                LoadPrescription(presid);
                gridServices.ClearSelection();
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 267");
                ParizMessage.ShowOkMessage("خطای شماره 267", ParizMessageIcon.Error, "Error 267");
            }

        }

        /// <summary>
        /// In optometry mode the service name is used alone; otherwise the group name and " - " are
        /// prefixed. Prescription_Service fills gridServices and returns the three totals through
        /// its ref arguments, which start at 0.
        /// </summary>
        bool LoadPrescription(int presid)
        {
            try
            {
                string sqlstr = string.Format(@"SELECT {0}ServiceDetail2.sname AS fullname,
                    ServiceDetail2.scode AS MG, ServiceDetail2.SID, PresDetail.MP, PresDetail.MS, PresDetail.MI, PresDetail.MR, PresDetail.CalcPercent
                    FROM Service INNER JOIN (PresDetail INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.SID) ON 
                    Service.GID = ServiceDetail2.GID where PresDetail.pid = {1}", MedicalVars.optometry ? "" : "Service.gname+' - '+", presid);

                DataTable result;
              
                bool succeeded = MedicalVars.DataConnection.ExecuteQuery(sqlstr, out result);
                if (!succeeded)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 269", ParizMessageIcon.Error, "Error 269");
                    return false;
                }

                Prescription_Service presObj = new Prescription_Service();
                presObj.LoadFromDataTable(result);
                long price = 0;
                long sickprice = 0;
                long insuranceprice = 0;
                presObj.FillDataGrid(gridServices, ref price, ref sickprice, ref insuranceprice);

                mtxtTotalPrice.Value = price;
                mtxtSickPrice.Value= sickprice;
                mtxtInsurancePrice.Value = insuranceprice;

                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 270");
                ParizMessage.ShowOkMessage("خطای شماره 270", ParizMessageIcon.Error, "Error 270");
                return false;
            }
        }



        /// <summary>
        /// On success the chosen id and name are stored and a search runs with the "nothing found"
        /// message. If the dialog is cancelled, the text box is cleared but SelectedInsuranceCode
        /// keeps its previous value.
        /// </summary>
        void SearchBySickName()
        {
            try
            {
                string id = "", name = "";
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
                Error.SaveToFile(exp, "Error 271");
                ParizMessage.ShowOkMessage("خطای شماره 271", ParizMessageIcon.Error, "Error 271");
            }
        }

        /// <summary>
        /// The lookup dialog receives the current insurance id and counts as a success only when it
        /// closes with DialogResult.Yes. The out values stay empty strings otherwise.
        /// </summary>
        bool FindSick(out string id, out string name)
        {
            id = "";
            name = "";
            try
            {
                int bid= Convert.ToInt32(cbInsurance.SelectedValue);

                frmFindSick frm = new frmFindSick(bid);
                if (frm.ShowDialog() != DialogResult.Yes)
                    return false;
                frm.GetSickInformation(out id, out name);
                return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 274");
                ParizMessage.ShowOkMessage("خطای شماره 274", ParizMessageIcon.Error, "Error 274");
                return false;
            }
        }

      

      
        /// <summary>
        /// Entering or clicking the patient box reopens the lookup, but only while the patient-name
        /// mode is active.
        /// </summary>
        private void txtSickName_Enter(object sender, EventArgs e)
        {
            if (rbSickName.Checked)
                SearchBySickName();
        }

        private void dtxtInsuranceCode_Enter(object sender, EventArgs e)
        {
            this.AcceptButton = this.btnSearch;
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
        /// The inner catch returns silently when SelectedValue is not an int, as can happen while
        /// the data source is being bound. Choosing 105 shows the sub-insurance panel and resets
        /// cbInsurance2 to its "all" row.
        /// </summary>
        private void cbInsurance_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int bid = 0;
                try
                {
                    bid = (int)cbInsurance.SelectedValue;
                }
                catch { return; }
                if (bid == 105)
                {
                    pnlKhadamat.Visible = true;
                    if (cbInsurance2.Items.Count > 0)
                        cbInsurance2.SelectedIndex = 0;
                }
                else
                {
                    pnlKhadamat.Visible = false;
                }
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 275");
                ParizMessage.ShowOkMessage("خطای شماره 275", ParizMessageIcon.Error, "Error 275");
            }
        }

        /// <summary>
        /// Any column other than delete opens the prescription editor. A Yes result reruns the
        /// search and restores the selection and scroll position the same way a delete does.
        /// </summary>
        private void gridPrescription_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                if (e.ColumnIndex != cl_pres_delete.Index)
                {
                    int presid = (int)gridPrescription.SelectedRows[0].Cells["cl_presid"].Value;
                    frmPrescription frm = new frmPrescription(presid);
                    DialogResult dlgr = frm.ShowDialog();
                    if (dlgr == DialogResult.Yes)
                    {
                        
                        int gridRow = gridPrescription.FirstDisplayedScrollingRowIndex;
                        SearchPrescription(false);


                        int rowindex = e.RowIndex;
                        if (rowindex >= gridPrescription.Rows.Count)
                            rowindex = gridPrescription.Rows.Count - 1;

                        gridPrescription.ClearSelection();
                        if (rowindex >= 0)
                        {
                            gridPrescription.Rows[rowindex].Selected = true;
                            gridPrescription.FirstDisplayedScrollingRowIndex = gridRow;
                        }
                    }
                    else if (dlgr == DialogResult.Retry)
                    {
                      DialogResult dlgr2 =  DialogResult.Retry;
                      int id = frm.ResultPresID;
                      while (dlgr2 == DialogResult.Retry)
                      {
                          frmPrescription frm2 = new frmPrescription(id);
                          dlgr2 = frm2.ShowDialog();
                          id = frm2.ResultPresID;
                      }
                    }
                }
                

            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 276");
                ParizMessage.ShowOkMessage("خطای شماره 276", ParizMessageIcon.Error, "Error 276");
            }
        }

        private void frmSearch_Load(object sender, EventArgs e)
        {
        }

      
    }
}
