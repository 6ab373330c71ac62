/*
 * Lets the user choose an insurer, a Persian-calendar year and month, and a report type, then
 * checks the choices and passes them to SpecialReport. SpecialReport turns them into one SQL
 * query, loads the rows, and opens them in a JalbeLor viewer with a report stream and parameters.
 * Query text, report stream, report name and extra parameters are each picked by a switch on
 * ReportType, and each switch throws for a type it lacks. A new type therefore needs a case in all
 * three throwing switches and a row in DataTableOfReportType. Failures are shown as numbered
 * message boxes; caught exceptions are also written out through Error.SaveToFile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix.SpecialReport
{
    public partial class frmSpecialReport : Form
    {
        /// <summary>
        /// Passed through to SpecialReport. Null means no clinic condition is added to the report
        /// query.
        /// </summary>
        private int? ClinicCode;

        //-----------------------------------------------------------------------
        public frmSpecialReport(int? clinicCode)
        //-----------------------------------------------------------------------
        {
            InitializeComponent();
            // Uses the icon of the running executable as the window icon.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            ClinicCode = clinicCode;
            // Must run before InitComponentData, which selects index 0 in the insurer combo this
            // call fills.
            FillInsuranceComboBox();

            InitComponentData();
        }

        //-------------------------------------------------------
        private bool FillInsuranceComboBox()
        //-------------------------------------------------------
        {
            try
            {
                // Lists only rows with a nonzero flag, sorted by ID. Unless
                // SpecialCustomer.IntegeratedReportForAllIns is set, the list is narrowed to ID
                // 103.
                string cmdt = string.Format("select ID,bname from insurance2 where flag<>0 {0} order by id", 
                    !SpecialCustomer.IntegeratedReportForAllIns ? "and ID=103" : "");
                DataTable dt;
                bool result = MedicalVars.DataConnection.ExecuteQuery(cmdt, out dt);

                // On a failed query the combo keeps no data source; the constructor ignores this
                // return value.
                if (!result)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 436", ParizMessageIcon.Error, "Error 436");
                    return false;
                }

                // With exactly one insurer, that insurer is the only entry and tabbing skips the
                // combo. With any other count, including zero, a placeholder row with id "0" is
                // put first, so ShowReport rejects the form until a real insurer is picked.
                if (dt.Rows.Count == 1)
                    cbInsurance.TabStop = false;
                else
                {
                    DataRow dr = dt.NewRow();
                    dr["id"] = "0";
                    dr["bname"] = "انتخاب کنید...";
                    dt.Rows.InsertAt(dr, 0);
                }
                // DisplayMember and ValueMember name the two columns selected by the query; "id"
                // and "bname" must match them.
                cbInsurance.DataSource = dt;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged before the dialog appears, so the details are kept even
                // though the user sees only the error number.
                Error.SaveToFile(ex, "Error 437");
                ParizMessage.ShowOkMessage("خطای شماره 437", ParizMessageIcon.Error, "Error 437");
                return false;
            }
        }

        //----------------------------------
        private void InitComponentData()
        //----------------------------------
        {
            // Selects the placeholder, or the single insurer when only one was listed.
            cbInsurance.SelectedIndex = 0;

            // DataTableOfReportType builds a new table on each call. ValueMember "ID" supplies the
            // value that ShowReport casts to SpecialReportType.
            cmbReportType.DataSource = SpecialReport.DataTableOfReportType;
            cmbReportType.DisplayMember = "Title";
            cmbReportType.ValueMember = "ID";

            // Defaults the year and month to today's date in the Persian calendar.
            short year = (short)(new PersianCalendar()).GetYear(DateTime.Today);
            short month = (short)(new PersianCalendar()).GetMonth(DateTime.Today);
            ntxtYear.Value = year;
            // cbMonth lists the twelve Persian months from index 0, so month 7 selects index 6.
            // ShowReport adds the 1 back.
            cbMonth.SelectedIndex = month - 1;
        }

        //---------------------------------------------------------------------------
        private void btnShowReport_Click(object sender, EventArgs e)
        //---------------------------------------------------------------------------
        {
            // The bool result is not used here; ShowReport reports its own failures with message
            // boxes.
            ShowReport();
        }

        //-----------------------------
        private bool ShowReport()
        //-----------------------------
        {
            try
            {
                // Convert.ToInt32 turns a null SelectedValue into 0, so "nothing selected" and the
                // placeholder row (id 0) are both caught by the same check.
                int insurerCode = Convert.ToInt32(cbInsurance.SelectedValue);
                if (cbInsurance.SelectedIndex < 0 || insurerCode == 0)
                {
                    ParizMessage.ShowOkMessage("نوع بيمه مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                    cbInsurance.Focus();
                    return false;
                }

                // سال يکبار ديگر محاسبه مي شود
                ntxtYear.Value = DateAdv.GetYear((int)ntxtYear.Value, DateAdv.YearFormat.Short);

                // The year value is rewritten through DateAdv.GetYear in short form just before
                // this check. The check then needs the box text to have at least 4 characters.
                if (ntxtYear._Text.Length < 4)
                {
                    ParizMessage.ShowOkMessage("سال نسخ مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                    ntxtYear.Focus();
                    return false;
                }

                // Each failed check puts focus on the offending control and stops without building
                // a report.
                if (cbMonth.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("ماه نسخ مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                    cbMonth.Focus();
                    return false;
                }

                if (cmbReportType.SelectedIndex < 0)
                {
                    ParizMessage.ShowOkMessage("نوع گزارش مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                    cmbReportType.Focus();
                    return false;
                }

                // year is the value rewritten above; SpecialReport converts it again to the long
                // form for the date filter and to the short form for the printed year.
                int year = (int)ntxtYear.Value;
                int month = cbMonth.SelectedIndex + 1;
                // The combo value comes from the ID column of DataTableOfReportType and is cast
                // straight to the enum.
                SpecialReportType reportType = (SpecialReportType)Convert.ToInt16(cmbReportType.SelectedValue);

                // Any exception from SpecialReport, including the throws for an undefined report
                // type, lands in the catch below as error 435.
                SpecialReport specialReport = new SpecialReport(ClinicCode, insurerCode, reportType, year, month);
                specialReport.ShowReport();

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 435");
                ParizMessage.ShowOkMessage("خطای شماره 435", ParizMessageIcon.Error, "Error 435");
                return false;
            }
        }
    }

    /// <summary>
    /// Holds one report request and builds everything the viewer needs from its five fields.
    /// ShowReport is the only entry point; the other members are helpers it calls.
    /// </summary>
    class SpecialReport
    {
        //-----------------------------------------------------------------------
        public SpecialReport(int? clinicCode, int insurerCode, SpecialReportType reportType, int year, int month)
        //-----------------------------------------------------------------------
        {
            ClinicCode = clinicCode;
            InsurerCode = insurerCode;
            ReportType = reportType;
            Year = year;
            Month = month;
        }

        /// <summary>
        /// Year text from DateAdv.GetYear in long form, padded to at least two digits, followed by
        /// the month padded to two digits. For example, month 3 adds "03". Each query compares the
        /// start of the ND column with this text.
        /// </summary>
        private string DatePattern
        {
            get
            {
                string yearTxt = DateAdv.GetYear(Year, DateAdv.YearFormat.Long).ToString("D2");
                string res = string.Format("{0}{1}", yearTxt, Month.ToString("D2"));
                return res;
            }
        }

        private int? ClinicCode;
        /// <summary>
        /// Ends in "AND" because each query places it directly before the insurer condition. With
        /// ClinicCode 7 the WHERE starts "ClinicCode=7 AND PT=…"; with no clinic it is empty and
        /// the WHERE starts with the insurer condition.
        /// </summary>
        private string ClinicCodeWhere {
            get
            {
                if (ClinicCode.HasValue)
                    return string.Format("ClinicCode={0} AND", ClinicCode);
                return "";
            }
        }

        /// <summary>
        /// Order: build the SQL, load the rows, then gather the report stream, data set, parameters
        /// and name. An empty or failed load stops here after GetDataFromBank has already told the
        /// user.
        /// </summary>
        internal void ShowReport()
        {
            string cmdt = CreateCommandText();

            DataTable dt;
            if (!GetDataFromBank(cmdt, out dt))
                return;

            Stream reportAssembly = GetReportAssemblyStream();
            DataSet ds = GetReportDataSet(dt);
            SortedList reportParam = GetReportParam();
            string reportName = GetReportName();

            // Show(false) opens the viewer for the loaded rows.
            JalbeLor stiReport = new JalbeLor(reportAssembly, ds, reportParam, reportName, "");
            stiReport.Show(false);
        }

        /// <summary>
        /// The viewer gets this name. It is separate from the Title column in
        /// DataTableOfReportType, and several of the two texts differ.
        /// </summary>
        private string GetReportName()
        {
            switch (ReportType)
            {
                case SpecialReportType.VisitList: return "فرم صورت خلاصه نسخ ویزیت";
                case SpecialReportType.ServiceList: return "فرم صورت خلاصه نسخ خدمات سرپایی";
                case SpecialReportType.DoctorCover: return "فرم تحویل صورتحساب پزشکان متخصص";
                case SpecialReportType.VisitAgentByDoctorDegree: return "نماینده هزینه ویزیت به تفکیک رده علمی";
                case SpecialReportType.ServiceAgentByDoctor: return "نماینده هزینه خدمات سرپایی به تفکیک پزشک";
                case SpecialReportType.Integrated1_Visit: return "گزارش یکپارچه 1 - ویزیت";
                case SpecialReportType.Integrated2_Service: return "گزارش یکپارچه 2 - خدمات سرپایی";
                // This switch has no case for an undefined type, so the caller's catch reports it
                // as error 435.
                default: throw new Exception(string.Format("Report name for {0} not defined!", ReportType.ToString()));
            }
        }

        /// <summary>
        /// Every report gets the center name, month name, short-form year and insurer name. Only
        /// the two integrated types also get a title and subtitle.
        /// </summary>
        private SortedList GetReportParam()
        {
            SortedList param = new SortedList();

            param.Add("CenterName", MedicalVars.customerName);
            param.Add("MonthName", DateAdv.PersianMonth(Month));
            param.Add("Year", DateAdv.GetYear(Year, DateAdv.YearFormat.Short).ToString());

            object insurerName;
            string cmdt = string.Format("select bname from Insurance2 where ID={0}", InsurerCode);
            // The insurer name is read again from the database by ID. If this lookup fails, an
            // exception is thrown rather than showing the report without a name.
            if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, cmdt, out insurerName))
                throw new Exception("Insurer name not found!");
            param.Add("InsurerName", insurerName.ToString());

            // Both integrated types use the same report stream, so these parameters are what set
            // their printed titles apart.
            switch (ReportType)
            {
                case SpecialReportType.Integrated1_Visit:
                    param.Add("ReportTitle", "گزارش یکپارچه - 1");
                    param.Add("ReportSubTitle", "ویزیت");
                    break;
                case SpecialReportType.Integrated2_Service:
                    param.Add("ReportTitle", "گزارش یکپارچه - 2");
                    param.Add("ReportSubTitle", "خدمات سرپایی");
                    break;
                default: break;
            }

            return param;
        }

        private DataSet GetReportDataSet(DataTable dt)
        {
            DataSet res = new DataSet();
            // The freshly queried table becomes the only table of a new DataSet.
            res.Tables.Add(dt);
            return res;
        }

        private Stream GetReportAssemblyStream()
        {
            switch (ReportType)
            {
                case SpecialReportType.VisitList: return GalviLor.Reports.Special.VisitList;
                case SpecialReportType.ServiceList: return GalviLor.Reports.Special.ServiceList;
                case SpecialReportType.DoctorCover: return GalviLor.Reports.Special.DoctorCover;
                case SpecialReportType.VisitAgentByDoctorDegree: return GalviLor.Reports.Special.VisitAgentByDoctorDegree;
                // Integrated1_Visit and Integrated2_Service share one report stream.
                case SpecialReportType.Integrated1_Visit:
                case SpecialReportType.Integrated2_Service: return GalviLor.Reports.Special.Integrated;
                case SpecialReportType.ServiceAgentByDoctor: return GalviLor.Reports.Special.ServiceAgentByDoctor;
                default: throw new Exception(string.Format("Assembly stream for {0} not defined!", ReportType.ToString()));
            }
        }

        /// <summary>
        /// dt is set to null first so the out parameter is assigned on every path.
        /// </summary>
        private bool GetDataFromBank(string cmdtxt, out DataTable dt)
        {
            dt = null;
            if (!MedicalVars.DataConnection.ExecuteQuery(cmdtxt, out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "SpecialReport-GetDataFromBank");
                return false;
            }

            // An empty result counts as failure. It gets an information message instead of an
            // error, and no viewer is opened.
            if (dt.Rows.Count == 0)
            {
                ParizMessage.ShowOkMessage("با شرایط انتخاب شده، نسخه ای پیدا نشد", ParizMessageIcon.Information, "گزارش بیمه");
                return false;
            }

            return true;
        }

        private int InsurerCode;
        /// <summary>
        /// Turns InsurerCode into a condition on the PT column. Code 105 matches any PT from 1050
        /// to 1059, and code 201 matches 201, 2012 or 2013. Any other code must equal PT exactly,
        /// so 103 gives "PT=103".
        /// </summary>
        private string InsurerCodeWhere
        {
            get
            {
                if (InsurerCode == 105)
                    return "(PT>=1050 AND PT<=1059)";
                if (InsurerCode == 201)
                    return "(PT=201 OR PT=2012 OR PT=2013)";
                return string.Format("PT={0}", InsurerCode);
            }
        }

        private SpecialReportType ReportType;
        private int Year;
        private int Month;

        /// <summary>
        /// Each query uses {0} for DatePattern, {1} for InsurerCodeWhere and {2} for
        /// ClinicCodeWhere. Their order in the WHERE clause follows the trailing "AND" of
        /// ClinicCodeWhere.
        /// </summary>
        private string CreateCommandText()
        {
            string cmd;

            switch (ReportType)
            {
                case SpecialReportType.VisitList:
                    // One row per detail line with gid 14, ordered by doctor, then ND, then
                    // prescription ID.
                    cmd = string.Format(
@"SELECT Prescription.PID, Prescription.fname, Prescription.lname, Prescription.SN, Prescription.ND, Prescription.PC, Doctor.PF, PresDetail.MP, PresDetail.MS, PresDetail.MI, Doctor.SpecialityTitle AS DoctorSpeciality
                        FROM((Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Doctor ON Prescription.PC = Doctor.PC
                        WHERE {2} {1} AND LEFT(ND,4)='{0}' AND ServiceDetail2.gid=14 order by Prescription.PC, Prescription.ND, Prescription.PID",
                        DatePattern, InsurerCodeWhere, ClinicCodeWhere);
                    return cmd;

                case SpecialReportType.ServiceList:
                    // Same listing as VisitList but for gid other than 14, adding the service code
                    // and name. Mid(ND,1,4) takes the same four characters as LEFT(ND,4).
                    cmd = string.Format(
@"SELECT Prescription.PID, Prescription.fname, Prescription.lname, Prescription.SN, Prescription.ND, Prescription.PC, Doctor.PF, PresDetail.MP, PresDetail.MS, PresDetail.MI, Doctor.SpecialityTitle AS DoctorSpeciality,
                            ServiceDetail2.scode, ServiceDetail2.sname
                        FROM((Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Doctor ON Prescription.PC = Doctor.PC
                        WHERE {2} {1} AND Mid(ND,1, 4)= '{0}' AND ServiceDetail2.gid <> 14 order by Prescription.PC, Prescription.ND, Prescription.PID",
                        DatePattern, InsurerCodeWhere, ClinicCodeWhere);
                    return cmd;

                case SpecialReportType.DoctorCover:
                    // The inner query maps every gid 14 line to code '90000' with one fixed name,
                    // so those lines merge into one group per doctor. SortIndex is 0 for that
                    // group and the service code otherwise. Grouping by janbaz keeps lines with a
                    // nonzero janbaz apart, and the outer SELECT adds a suffix to their name. The
                    // SUM(IIF(...)) pairs split counts and the MP, MS and MI totals between CK=1
                    // (Normal columns) and CK=2 (Special columns).
                    cmd = string.Format(
@"select PC,PF,scode,sname+iif(janbaz<>0,' - جانباز','') as sname, DoctorSpeciality, IIF(scode='90000', 0, scode) AS SortIndex,
                        SUM(IIF(CK=1, 1, 0)) AS NormalCount, 
                        SUM(IIF(CK=2, 1, 0)) AS SpecialCount,
                        SUM(IIF(CK=1, MP, 0)) AS NormalMP,
                        SUM(IIF(CK=2, MP, 0)) AS SpecialMP,
                        SUM(IIF(CK=1, MS, 0)) AS NormalMS,
                        SUM(IIF(CK=2, MS, 0)) AS SpecialMS,
                        SUM(IIF(CK=1, MI, 0)) AS NormalMI,
                        SUM(IIF(CK=2, MI, 0)) AS SpecialMI
                        from
                        (
                        SELECT Prescription.CK, Prescription.PC, Doctor.PF, IIF(ServiceDetail2.gid=14, '90000', ServiceDetail2.scode) AS scode, IIF(ServiceDetail2.gid=14, 'ویزیت',ServiceDetail2.sname) AS sname,
                        PresDetail.MP, PresDetail.MS, PresDetail.MI, ServiceDetail2.gid, Doctor.SpecialityTitle AS DoctorSpeciality
                        , janbaz FROM ((Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Doctor ON Prescription.PC = Doctor.PC
                        WHERE {2} {1} AND LEFT(ND,4)='{0}' 
                        )A
                        group by PC,PF,scode,sname, DoctorSpeciality,janbaz",
                        DatePattern, InsurerCodeWhere, ClinicCodeWhere);
                    return cmd;

                case SpecialReportType.VisitAgentByDoctorDegree:
                    // The inner join to VisitGroup drops doctors whose VisitGroup has no matching
                    // row. Counts and MI totals are split by CK as in DoctorCover.
                    cmd = string.Format(
@"SELECT Prescription.PC, Doctor.PF, Sum(IIf(CK=1,1,0)) AS NormalCount, Sum(IIf(CK=2,1,0)) AS SpecialCount, Sum(IIf(CK=1,MI,0)) AS NormalMI, Sum(IIf(CK=2,MI,0)) AS SpecialMI, Doctor.VisitGroup, VisitGroup.groupname, Doctor.SpecialityTitle
                        FROM VisitGroup INNER JOIN (((Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Doctor ON Prescription.PC = Doctor.PC) ON VisitGroup.ID = Doctor.VisitGroup
                        WHERE {2} {1} AND Mid(ND,1, 4)= '{0}' AND(ServiceDetail2.gid) = 14
                        GROUP BY Prescription.PC, Doctor.PF, Doctor.VisitGroup, VisitGroup.groupname, Doctor.SpecialityTitle",
                        DatePattern, InsurerCodeWhere, ClinicCodeWhere);
                    return cmd;

                case SpecialReportType.Integrated1_Visit:
                    // Totals gid 14 lines per CK and visit group. groupcode is a constant blank so
                    // the rows have the same columns as Integrated2_Service, which uses the same
                    // report stream. Count(1) counts joined detail lines.
                    cmd = string.Format(
@"SELECT Prescription.CK, ' ' AS groupcode, VisitGroup.groupname, Count(1) AS PresCount, Sum(PresDetail.MP) AS MP, Sum(PresDetail.MS) AS MS, Sum(PresDetail.MI) AS MI
                        FROM (((Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Doctor ON Prescription.PC = Doctor.PC) INNER JOIN VisitGroup ON Doctor.VisitGroup = VisitGroup.ID
                        WHERE {2} {1} AND LEFT(ND,4)='{0}' AND ServiceDetail2.gid=14
                        GROUP BY Prescription.CK, VisitGroup.groupname",
                        DatePattern, InsurerCodeWhere, ClinicCodeWhere);
                    return cmd;

                case SpecialReportType.Integrated2_Service:
                    // The RIGHT JOIN keeps doctors with no matching VisitGroup. For them groupname
                    // is null and the label is just the service name; otherwise " - " and the
                    // group name are appended.
                    cmd = string.Format(
@"SELECT Prescription.CK, ServiceDetail2.scode AS groupcode, ServiceDetail2.sname + IIf(VisitGroup.groupname Is Null,'',' - '+VisitGroup.groupname) AS groupname, Count(1) AS PresCount, Sum(PresDetail.MP) AS MP, Sum(PresDetail.MS) AS MS, Sum(PresDetail.MI) AS MI
                        FROM VisitGroup RIGHT JOIN (((Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) INNER JOIN Doctor ON Prescription.PC = Doctor.PC) ON VisitGroup.ID = Doctor.VisitGroup
                        where {2} {1} AND LEFT(ND,4)='{0}' AND ServiceDetail2.gid<>14
                        GROUP BY Prescription.CK, ServiceDetail2.scode, ServiceDetail2.sname, VisitGroup.groupname",
                        DatePattern, InsurerCodeWhere, ClinicCodeWhere);
                    return cmd;

                case SpecialReportType.ServiceAgentByDoctor:
                    // Same janbaz handling as DoctorCover, but only for gid other than 14. Only
                    // counts and MI are split by CK.
                    cmd = string.Format(
@"SELECT PC, PF, scode, sname+iif(janbaz<>0,' - جانباز','') as sname, SUM(IIF(CK=1, 1, 0)) AS NormalCount, SUM(IIF(CK=2, 1, 0)) AS SpecialCount, SUM(IIF(CK=1, MI, 0)) AS NormalMI, SUM(IIF(CK=2, MI, 0)) AS SpecialMI 
                        FROM (SELECT janbaz, Prescription.CK, Prescription.PC, Doctor.PF, ServiceDetail2.scode, ServiceDetail2.sname, PresDetail.MI 
                            FROM ((Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) 
                                INNER JOIN Doctor ON Prescription.PC = Doctor.PC 
                            WHERE {2} {1} AND LEFT(ND,4)='{0}' AND ServiceDetail2.gid <> 14) AS A
                        GROUP BY PC, PF, scode, sname,janbaz",
                        DatePattern, InsurerCodeWhere, ClinicCodeWhere);
                    return cmd;

                // Reached only if an enum value has no case above; the message includes the type
                // name.
                default:
                    throw new Exception(string.Format("Report for {0} not defined!", ReportType.ToString()));
            }
        }

        /// <summary>
        /// The row order here sets the order of the report type combo. Each row holds an enum value
        /// in a short ID column and a display title.
        /// </summary>
        internal static DataTable DataTableOfReportType
        {
            get
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("ID", typeof(short));
                dt.Columns.Add("Title", typeof(string));

                dt.Rows.Add(SpecialReportType.VisitList,    "فرم صورت خلاصه نسخ ویزیت پزشک");
                dt.Rows.Add(SpecialReportType.ServiceList,  "فرم صورت خلاصه نسخ خدمات سرپایی پزشک");
                dt.Rows.Add(SpecialReportType.DoctorCover,  "فرم تحویل صورتحساب پزشکان متخصص");
                dt.Rows.Add(SpecialReportType.VisitAgentByDoctorDegree, "فرم درخواست هزینه ویزیت");
                dt.Rows.Add(SpecialReportType.ServiceAgentByDoctor, "فرم درخواست هزینه خدمات سرپایی");
                dt.Rows.Add(SpecialReportType.Integrated1_Visit, "گزارش یکپارچه 1 -ویزیت");
                dt.Rows.Add(SpecialReportType.Integrated2_Service, "گزارش یکپارچه 2-خدمات سرپایی");

                return dt;
            }
        }
    }
}
