/*
 * Builds the insurer-specific prescription output for a chosen period and clinic.
 * ReportCreationThread opens a connection and prepares the base output folder. It then builds a PT
 * filter for the selected insurer and loads prescription headers into dtPrescription and their
 * service lines into dtPresDetail. Next it adds summary columns to the header rows or drops some
 * of them, and finally calls the per-insurer Process and cover methods, passing the connection and
 * an output folder. Any failed step sets reportResult to false and returns early, and the finally
 * block hides the wait form, closes the connection and shows any error message.
 * GetNirooSubInsurerWhere adds a filter on the Janbaz and Soldier columns to the Niroo
 * prescription query, and ProcessTaminPrescription runs the Tamin detail output in one or two
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BralaTix;


namespace ObraLix
{
    internal partial class OutputReports
    {
        /// <summary>
        /// Reports its outcome through fields rather than a return value: reportResult is set to
        /// true only at the very end, after every query and output step has succeeded, and
        /// errorTitle and errorMessage carry the numbered error shown in the finally block.
        /// Progress-bar and wait-form changes go through ThreadFunction with parentForm. The fields
        /// dtPrescription, dtPresDetail, specialtyList and singleSpecialtyIndex are filled here
        /// before the Process methods are called.
        /// </summary>
        private void ReportCreationThread()
        {
            // Declared outside the try block so that the finally block can close the connection.
            // If GetOpenConnection throws, con stays null, the Close call in finally throws, and
            // the empty catch there absorbs that exception.
            DatabaseConnection con = null;
            try
            {
                // This connection is passed to the Niroo confirmation query and to every Process
                // and cover method. The other queries here use the ExecuteQuery overload that
                // takes no connection.
                con = DordeRa.MedicalVars.DataConnection.GetOpenConnection();

                // Prepare output directory name
                string prescriptionOutputPath = "";
                // PrepareDirectory with no group argument gives the base output folder. Later
                // branches overwrite prescriptionOutputPath with per-group folders. This early
                // return sets no errorTitle or errorMessage of its own.
                if ( !this.PrepareDirectory(out prescriptionOutputPath))
                {
                    this.reportResult = false;
                    return;
                }

                // A SQL fragment over PT that is placed, unchanged, into the header, detail and
                // grouping queries below. Its form depends on which insurer is selected.
                string subInsurerWhere = "";
                switch (this.insuranceCode)
                {
                    case GlobalVars.InsuranceType.Salamat:
                        foreach (int item in this._lstSubInsurer)
                        {
                            if (subInsurerWhere == "")
                                subInsurerWhere = "(";
                            else
                                subInsurerWhere += " OR ";
                            subInsurerWhere += string.Format("PT={0}", item);
                        }
                        subInsurerWhere += ")";
                        // When merging is on and 1058 is one of the selected codes, PT=109 is
                        // placed inside the same parentheses. For example, "(PT=1058 OR PT=5)"
                        // becomes "(PT=1058 OR PT=109 OR PT=5)", so rows with PT 109 are loaded
                        // together with 1058.
                        if (Parameters.MergeSalamatAndKomiteh && subInsurerWhere.Contains("PT=1058"))
                            subInsurerWhere = subInsurerWhere.Replace("PT=1058", "PT=1058 OR PT=109");
                        break;
                    case GlobalVars.InsuranceType.Naft:
                        subInsurerWhere = string.Format("(PT=201 OR PT=2012 OR PT=2013)");
                        break;
                    case GlobalVars.InsuranceType.Shahrdari:
                        subInsurerWhere = string.Format("(PT=3010 OR PT=3011)");
                        break;
                    case GlobalVars.InsuranceType.Tamin:
                    case GlobalVars.InsuranceType.Niroo:
                    case GlobalVars.InsuranceType.Komiteh:
                        // These three insurers match PT exactly against the enum's integer value.
                        // The default case matches PT by its first three characters instead, so an
                        // enum value of 123 selects PT 123 as well as PT 1234.
                        subInsurerWhere = string.Format("PT={0}", (int)this.insuranceCode);
                        break;
                    default:
                        subInsurerWhere = string.Format("LEFT(PT,3)={0}", (int)this.insuranceCode);
                        break;
                }

                // Get data from prescription table
                string prescriptionSql = "";
                // Advance mode takes a range of months on RD, from datePattern to datePatternTo,
                // and fills the doctor grouping columns with constant zeros. It derives the two
                // visit codes from TbDegree.BaseDegreeCode with Access Switch, which gives the
                // value paired with the first true condition and Null when none holds. Normal mode
                // takes the single month equal to datePattern and reads the grouping columns from
                // Doctor and VisitGroup.
                if (advanceMode)
                {
                    // The {2} slot goes first in WHERE. It is empty when ClinicCode is null and
                    // otherwise "Prescription.ClinicCode=X AND", so the clinic filter joins the
                    // date condition without breaking the syntax. The date tests compare the first
                    // four characters of RD as text.
                    prescriptionSql = string.Format(@"SELECT Prescription.PID, Prescription.PT, Prescription.ND, Prescription.RD, Prescription.VD, Prescription.LD, 
                        Prescription.SN, Prescription.NN, Prescription.PC, Prescription.KD, Prescription.CK, Prescription.GR, Prescription.RP, 
                        Prescription.fname, Prescription.lname, Prescription.paraClinicFlag, Prescription.janbaz,
                        Prescription.fname+' '+Prescription.lname as fullname,
                        Doctor.PG, Doctor.PF, Doctor.PreDoctorCode,
                        0 AS DoctorVisitGroup,
                        0 AS DoctorSpecialty,
                        0 AS VisitGroupSpecialty, 
                        0 AS DoctorFullTime,
                        0 AS VisitGroupFullTime,
                        Switch(TbDegree.BaseDegreeCode=1 OR TbDegree.BaseDegreeCode=10,999001
                            ,TbDegree.BaseDegreeCode=2 OR TbDegree.BaseDegreeCode=5,999003
                            ,TbDegree.BaseDegreeCode=3 OR TbDegree.BaseDegreeCode=6,999005
                            ,TbDegree.BaseDegreeCode=4 OR TbDegree.BaseDegreeCode=7,999004
                            ,TbDegree.BaseDegreeCode=8 OR TbDegree.BaseDegreeCode=9,999008) AS ShahrdariVisitCode,
                        Switch(TbDegree.BaseDegreeCode=1,970001
                            ,TbDegree.BaseDegreeCode=2 AND TbDegree.K2=0,970017
                            ,TbDegree.BaseDegreeCode=2 AND TbDegree.K2=1,970018
                            ,TbDegree.BaseDegreeCode=4 AND TbDegree.K2=0,970032
                            ,TbDegree.BaseDegreeCode=4 AND TbDegree.K2=1,970031) AS NaftVisitCode,
                        komitehRefer, komitehReferFlag, 0 AS IsSurgery, IsDual, cardIndex,
                        TbDegree.DegreeTitle
                        FROM (Prescription LEFT JOIN Doctor ON Prescription.PC = Doctor.PC) LEFT JOIN TbDegree ON Doctor.DegreeCode = TbDegree.DegreeCode
                        WHERE {2} LEFT(RD,4)>='{0}' and LEFT(RD,4)<='{3}' and {1} ",
                        datePattern, subInsurerWhere, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), this.datePatternTo);
                }
                else
                {
                    // NaftVisitCode comes from the doctor's own row when Doctor.VisitGroup is 0
                    // and from the joined VisitGroup row otherwise. The LEFT JOINs keep
                    // prescriptions whose doctor or visit group is missing, with Null in those
                    // columns.
                    prescriptionSql = string.Format(@"SELECT Prescription.PID, Prescription.PT, Prescription.ND, Prescription.RD, Prescription.VD, Prescription.LD, 
                        Prescription.SN, Prescription.NN, Prescription.PC, Prescription.KD, Prescription.CK, Prescription.GR, Prescription.RP, 
                        Prescription.fname, Prescription.lname, Prescription.paraClinicFlag, Prescription.janbaz,
                        Prescription.fname+' '+Prescription.lname as fullname,
                        Doctor.PG, Doctor.PF, Doctor.PreDoctorCode,
                        Doctor.VisitGroup AS DoctorVisitGroup,
                        Doctor.specialty AS DoctorSpecialty,
                        VisitGroup.specialty AS VisitGroupSpecialty, 
                        Doctor.FullTime AS DoctorFullTime,
                        VisitGroup.FullTime AS VisitGroupFullTime,
                        IIF(Doctor.VisitGroup=0, Doctor.NaftVisitCode, VisitGroup.NaftVisitCode) AS NaftVisitCode,
                        komitehRefer, komitehReferFlag, 0 AS IsSurgery, IsDual, cardIndex
                        FROM (Prescription LEFT JOIN Doctor ON Prescription.PC = Doctor.PC) LEFT JOIN VisitGroup ON Doctor.VisitGroup = VisitGroup.ID
                        WHERE {2} LEFT(RD,4)='{0}' and {1} ",
                        datePattern, subInsurerWhere, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode));
                }
                // Both fragments are appended after the final "and {1}" of the WHERE clause, so
                // each must be empty or begin with a connective. GetNirooSubInsurerWhere returns
                // "" for every insurer except Niroo.
                prescriptionSql += GetLimitWhereForOutput();
                prescriptionSql += this.GetNirooSubInsurerWhere();


                // The else binds to the inner if, because neither if has braces. Both the global
                // StaffMedicalPlan parameter and the Niroo insurer are required before any staff
                // filter is added. The staffMedicalPlan field then chooses marked rows or unmarked
                // rows, and a Null StaffMedicalPlan counts as unmarked.
                if (Parameters.StaffMedicalPlan && insuranceCode == GlobalVars.InsuranceType.Niroo)
                    if (staffMedicalPlan)
                        prescriptionSql += " AND (StaffMedicalPlan=1)";
                    else
                        prescriptionSql += "  AND (StaffMedicalPlan is null or StaffMedicalPlan=0)";


                // Open prescription table
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(prescriptionSql, out this.dtPrescription))
                {
                    // A failed query ends the run with error 376, which the finally block
                    // displays. None of the later steps run.
                    this.reportResult = false;
                    this.errorTitle = "Error 376";
                    this.errorMessage = "خطای شماره 376";
                    return;
                }

                // Get data from presDetail table
                string presDetailSql = string.Format(@"SELECT presDetail.pid, PresDetail.MR, PresDetail.MP, PresDetail.MS, PresDetail.MI,
                    ServiceDetail2.sid, ServiceDetail2.gid, IIF(ServiceDetail2.OutputCode IS NULL,ServiceDetail2.scode,ServiceDetail2.OutputCode) AS MG, ServiceDetail2.sname AS FullName, ServiceDetail2.isSurgery
                    FROM ((PresDetail INNER JOIN Prescription ON PresDetail.PID = Prescription.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) 
                        INNER JOIN Service ON ServiceDetail2.gid = Service.GID
                    WHERE {2} LEFT(RD,4)>='{0}' and LEFT(RD,4)<='{3}' and {1} ",
                    datePattern, subInsurerWhere, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), this.datePatternTo);

                // In both modes the detail query uses the RD range from datePattern to
                // datePatternTo. The INNER JOINs drop detail lines whose prescription, service
                // detail or service group is missing. MG is OutputCode when that column is set and
                // scode otherwise.
                presDetailSql += GetLimitWhereForOutput();

                if (Parameters.StaffMedicalPlan && insuranceCode == GlobalVars.InsuranceType.Niroo)
                    if (staffMedicalPlan)
                        presDetailSql += " AND (StaffMedicalPlan=1)";
                    else
                        presDetailSql += "  AND (StaffMedicalPlan is null or StaffMedicalPlan=0)";


                // Open presDetail table
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(presDetailSql, out this.dtPresDetail))
                {
                    // The error handling is the same as for the header query: error 376, and no
                    // output is written.
                    this.reportResult = false;
                    this.errorTitle = "Error 376";
                    this.errorMessage = "خطای شماره 376";
                    return;
                }

                // For every insurer except Niroo, each header row gets a summary of its detail
                // lines, and rows with no lines are dropped unless they are dual. Niroo instead
                // gets a confirmation flag and, in staff-plan mode, an output type.
                if (this.insuranceCode != GlobalVars.InsuranceType.Niroo)
                {
                    // Create necessary columns
                    this.dtPrescription.Columns.Add("clgroup", typeof(Int32));
                    // These columns are added after the query has loaded, so they start as DBNull.
                    // The loop below fills them only for rows that have detail lines, and removes
                    // the other rows unless they are dual.
                    this.dtPrescription.Columns.Add("clservice", typeof(Int32));
                    this.dtPrescription.Columns.Add("visit", typeof(Int32));
                    this.dtPrescription.Columns.Add("service", typeof(Int32));
                    this.dtPrescription.Columns.Add("serviceCode", typeof(string));

                    // Create new table
                    ThreadFunction.SetProgressBarMaximum(this.parentForm, this.waitForm.progressBar1, this.dtPrescription.Rows.Count);
                    // The maximum equals the row count before any removal. Because the loop below
                    // adds one per row visited, the bar ends exactly at the maximum even when rows
                    // are removed.
                    ThreadFunction.SetProgressBarValue(this.parentForm, this.waitForm.progressBar1, 0);

                    for (int i = this.dtPrescription.Rows.Count - 1; i >= 0; i--)
                    {
                        // The next value is read straight from progressBar1.Value, and the new
                        // value is written back through ThreadFunction.
                        ThreadFunction.SetProgressBarValue(this.parentForm, this.waitForm.progressBar1, this.waitForm.progressBar1.Value + 1);

                        // The query returns the column as PID. DataRow lookup by name falls back
                        // to a case-insensitive match, so "pid" finds it.
                        int pid = Convert.ToInt32(this.dtPrescription.Rows[i]["pid"]);
                        string filter = string.Format("pid={0}", pid);
                        string sort = "gid,sid";
                        // Sorting by gid and then sid matters, because the scan below keeps the
                        // values from the last qualifying row. With gid ascending, lines in groups
                        // below 14 are read before the visit line, and lines in groups above 14
                        // after it.
                        DataRow[] rows = this.dtPresDetail.Select(filter, sort);

                        // Initialize values by zero
                        int clgroup = 0;
                        int clservice = 0;
                        int visit = 0;
                        int service = 0;
                        string serviceCode = "";

                        // Trace with gids [3 (sid 40), 14]: the first row gives clgroup 3,
                        // clservice 40 and service 1. The second gives clgroup -1, clservice 0 and
                        // visit 1. Result: -1, 0, 1, 1, with serviceCode taken from the first
                        // row's MG. With gids [14, 20 (sid 55)], the result is clgroup 20 and
                        // clservice 0, because visit is already 1 when sid 55 is reached.
                        if (rows.Length != 0)
                        {
                            // Scan records
                            foreach (DataRow row in rows)
                            {
                                // A null gid leaves clgroup at its previous value, which is 0
                                // before the first row. That row then takes the non-visit branch,
                                // unless the previous row already set clgroup to 14.
                                if (!row.IsNull("gid"))
                                    clgroup = Convert.ToInt32(row["gid"]);

                                if (clgroup == 14) // Visit Group
                                {
                                    // -1 separates a visit from a real group id. A later row with
                                    // a higher gid can still overwrite clgroup, but clservice
                                    // stays 0 because visit is now 1.
                                    clgroup = -1;
                                    clservice = 0;
                                    visit = 1;
                                }
                                else
                                {
                                    // Once a visit line has been seen, later lines no longer
                                    // change clservice. Before that, clservice holds the sid of
                                    // the most recent non-visit line.
                                    if (visit == 0)
                                    {
                                        if (!row.IsNull("sid"))
                                            clservice = Convert.ToInt32(row["sid"]);
                                    }
                                    service = 1;
                                    // serviceCode ends up as the MG of the last non-visit line in
                                    // gid, sid order. It stays "" when every line is a visit.
                                    serviceCode = row["MG"].ToString();
                                }
                            }

                            // These values are written only when the prescription has at least one
                            // detail line. Rows without lines take the else branch and may be
                            // removed.
                            this.dtPrescription.Rows[i]["clgroup"] = clgroup;
                            this.dtPrescription.Rows[i]["clservice"] = clservice;
                            this.dtPrescription.Rows[i]["visit"] = visit;
                            this.dtPrescription.Rows[i]["service"] = service;
                            this.dtPrescription.Rows[i]["serviceCode"] = serviceCode;

                            // For Komiteh, the IsSurgery column, which the query loads as the
                            // constant 0, is replaced by true as soon as any detail line has
                            // isSurgery set. The (bool) cast throws on a DBNull value, and the
                            // outer catch turns that into error 419.
                            if (insuranceCode == GlobalVars.InsuranceType.Komiteh)
                            {
                                bool isSurgery = false;
                                foreach (DataRow row in rows)
                                {
                                    if ((bool)row["isSurgery"])
                                    {
                                        isSurgery = true;
                                        break;
                                    }
                                }
                                this.dtPrescription.Rows[i]["isSurgery"] = isSurgery;

                            }
                        }
                        else
                        {
                            // A prescription with no detail lines is kept only when IsDual is
                            // true. A null IsDual counts as false, so that row is removed.
                            bool isDual = this.dtPrescription.Rows[i].IsNull("IsDual") ? false : Convert.ToBoolean(this.dtPrescription.Rows[i]["IsDual"]);

                            if (!isDual)
                                this.dtPrescription.Rows.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    // Add new column for check if have confirmation of CL in Filter of Niroo=104
                    string sql = string.Format(@"SELECT P.pid
                    FROM (Prescription AS P INNER JOIN PresDetail AS D ON P.pid = D.pid) INNER JOIN ServiceDetail2 S ON D.sid = S.sid
                    WHERE {1} (P.PT=104) and (LEFT(P.ND,4)>='{0}' and LEFT(P.ND,4)<='{2}') and (S.scode='90500' OR S.scode='90501')
                    GROUP BY P.pid", datePattern, ClinicCode == null ? "" : string.Format("P.ClinicCode={0} AND", ClinicCode), this.datePatternTo);

                    // This query runs on the open con, unlike the header and detail queries. It
                    // filters PT with the literal 104 rather than subInsurerWhere, and it does not
                    // append GetLimitWhereForOutput or the sub-insurer and staff filters. The new
                    // DataTable is replaced by the out argument.
                    DataTable dt = new DataTable();
                    // Finds Niroo prescriptions (PT=104) in the months that contain service 90500
                    // or 90501. Note that the months are filtered on ND here, not on RD.
                    if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(con, sql, out dt))
                    {
                        this.reportResult = false;
                        this.errorTitle = "Error 376";
                        this.errorMessage = "خطای شماره 376";
                        return;
                    }

                    // The column starts as DBNull for every row, and only the PIDs returned by the
                    // confirmation query are set to true. Unconfirmed rows therefore hold DBNull,
                    // not false.
                    this.dtPrescription.Columns.Add("clConfirm", typeof(bool));
                    foreach (DataRow row in dt.Rows)
                    {
                        int ppid = Convert.ToInt32(row[0]);
                        // A PID from the confirmation query that is not in dtPrescription is
                        // skipped. That happens when the header query's RD month, sub-insurer,
                        // clinic or staff filters left it out. Only the first matching row is
                        // flagged.
                        DataRow[] baseRows = this.dtPrescription.Select(string.Format("PID={0}", ppid));
                        if (baseRows.Length == 0)
                            continue;
                        DataRow base_row = baseRows[0];
                        base_row["clConfirm"] = true; // pay attention to null column
                    }

                    // In staff-plan mode, each Niroo prescription gets the MG of a detail line and
                    // a numeric Type derived from it. Prescriptions with no detail lines are
                    // removed, whatever their IsDual value.
                    if (this.staffMedicalPlan)
                    {
                        this.dtPrescription.Columns.Add("Type", typeof(Int32));
                        this.dtPrescription.Columns.Add("MG", typeof(string));

                        // Create new table
                        ThreadFunction.SetProgressBarMaximum(this.parentForm, this.waitForm.progressBar1, this.dtPrescription.Rows.Count);
                        // As in the other branch, the bar's maximum is the row count before
                        // removals, and the bar advances once for every row visited.
                        ThreadFunction.SetProgressBarValue(this.parentForm, this.waitForm.progressBar1, 0);
                        for (int i = this.dtPrescription.Rows.Count - 1; i >= 0; i--)
                        {
                            ThreadFunction.SetProgressBarValue(this.parentForm, this.waitForm.progressBar1, this.waitForm.progressBar1.Value + 1);

                            int pid = Convert.ToInt32(this.dtPrescription.Rows[i]["pid"]);
                            string filter = string.Format("pid={0}", pid);
                            // With an empty sort string the rows come back in the table's own
                            // order, so type ends up as the MG of the last matching line in that
                            // order.
                            DataRow[] rows = this.dtPresDetail.Select(filter, "");

                            if (rows.Length != 0)
                            {
                                string type = "";
                                foreach (DataRow row in rows)
                                    type = row["MG"].ToString();

                                // The nested switches amount to one lookup: 90000 gives 1, 90001
                                // gives 2, 700195 gives 3, 24 gives 4, 90002 gives 6, and any
                                // other code gives 5. Type 0 from the list below is never assigned
                                // here. For example, "90001" gives 2 and "12345" gives 5.
                                this.dtPrescription.Rows[i]["MG"] = type;

                                #region OutputType

                                /*
                                0: آزمایش تشخیصی
                                1: ویزیت	Visit (with all parents)
                                2: نوار قلب	Electrocardiograpy
                                3: ماموگرافی	Mamography
                                4: سونوگرافی	Sonography
                                5: خدمات تشخیصی و درمانی
                                6: لوله الیزایی	ارزیابی تستوسترون و استروژن جنسی
                                */
                                switch (type)
                                {
                                    case "90000":
                                        this.dtPrescription.Rows[i]["Type"] = 1;
                                        break;
                                    default:
                                        switch (type)
                                        {
                                            case "90001":
                                                this.dtPrescription.Rows[i]["Type"] = 2;
                                                break;
                                            default:
                                                switch (type)
                                                {
                                                    case "700195":
                                                        this.dtPrescription.Rows[i]["Type"] = 3;
                                                        break;
                                                    default:
                                                        switch (type)
                                                        {
                                                            case "24":
                                                                this.dtPrescription.Rows[i]["Type"] = 4;
                                                                break;
                                                            default:
                                                                switch (type)
                                                                {
                                                                    case "90002":
                                                                        this.dtPrescription.Rows[i]["Type"] = 6;
                                                                        break;
                                                                    default:
                                                                        this.dtPrescription.Rows[i]["Type"] = 5;
                                                                        break;
                                                                }
                                                                break;
                                                        }
                                                        break;
                                                }
                                                break;
                                        }
                                        break;
                                }
                                #endregion OutputType
                            }
                            else
                            {
                                // A prescription with no detail lines is removed here even when it
                                // is dual, unlike the non-Niroo branch.
                                this.dtPrescription.Rows.RemoveAt(i);
                            }
                        }


                        // Rewrites the display name of five MG codes across every detail row,
                        // including rows whose prescription was removed above. Other names are
                        // written back unchanged.
                        for (int i = 0; i < this.dtPresDetail.Rows.Count; i++)
                        {
                            // The (string) casts throw on a DBNull MG or FullName, and the outer
                            // catch reports that as error 419.
                            string Key = (string)this.dtPresDetail.Rows[i]["MG"];
                            string FullName = (string)this.dtPresDetail.Rows[i]["FullName"];
                            #region convert fullname
                            switch (Key)
                            {
                                case "900100":
                                    FullName = "روانشناسی";//آزمون روانشناسی    
                                    break;
                                case "900470":
                                    FullName = "شنوایی سنجی";
                                    break;
                                case "900235":
                                    FullName = "بینایی سنجی";
                                    break;
                                case "900710":
                                    FullName = "نوار قلب";
                                    break;
                                case "700195":
                                    FullName = "ماموگرافی دو طرفه (روی چهار فیلم مخصوص ماموگرافی)";
                                    break;
                            }
                            #endregion convert fullname
                            dtPresDetail.Rows[i]["FullName"] = FullName;
                        }

                    }
                }

                // Dispatches to the insurer's output routines after both tables are loaded and
                // adjusted. Every routine returns false on failure, which ends the run with
                // reportResult false and no error message set here.
                switch (this.insuranceCode)
                {
                    case GlobalVars.InsuranceType.Niroo:
                        // Niroo and Komiteh each write their output in one call into the base
                        // folder.
                        if (!ProcessNirooPrescription(con, prescriptionOutputPath))
                        {
                            this.reportResult = false;
                            return;
                        }
                        break;

                    case GlobalVars.InsuranceType.Komiteh:
                        if (!ProcessKomitehPrescription(con, prescriptionOutputPath))
                        {
                            this.reportResult = false;
                            return;
                        }
                        break;

                    case GlobalVars.InsuranceType.Naft:
                        string naftOutputPath = prescriptionOutputPath;

                        // WithoutSepration writes one combined output. VisitAndService and
                        // OnlyVisit split the output by doctor group. Any other setting writes
                        // nothing in this switch, but the cover is still saved.
                        switch (Parameters.NaftOutputSeparationByDoctorSpecialty)
                        {
                            case NaftOutputSeparationByDoctorDegree.WithoutSepration:
                                if (!ProcessNaftPrescription(con, prescriptionOutputPath, null, NaftOutputDataType.VisitAndService))
                                {
                                    this.reportResult = false;
                                    return;
                                }
                                break;

                            // -------------------------------------------------------

                            case NaftOutputSeparationByDoctorDegree.VisitAndService:
                            case NaftOutputSeparationByDoctorDegree.OnlyVisit:
                                // Advance mode groups doctors by degree over the ND range, and the
                                // INNER JOIN to TbDegree leaves out doctors without a degree row.
                                // Normal mode groups by the doctor's specialty, or the visit
                                // group's specialty when the doctor has one, within the single ND
                                // month.
                                DataTable dt;

                                // Lists the doctor groups that take part. Advance mode groups by
                                // degree. Normal mode groups by specialty alone, so rptFullTime is
                                // -1 (EDoctorTime.Empty) there.
                                if (advanceMode)
                                {
                                    prescriptionSql = string.Format(@"select distinct 0 AS rptSpecialty, 0 AS rptFullTime, TbDegree.DegreeTitle,
                                        TbDegree.BaseDegreeCode
                                    FROM (Doctor INNER JOIN Prescription ON Doctor.PC = Prescription.PC) INNER JOIN TbDegree ON Doctor.DegreeCode = TbDegree.DegreeCode 
                                    WHERE {2} ({1}) and 
                                    (LEFT(ND,4)>='{0}' and LEFT(ND,4)<='{3}')", datePattern, subInsurerWhere, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), this.datePatternTo);
                                }
                                else
                                {
                                    // In this format string, {0} is datePattern, {1} is the clinic
                                    // prefix and {2} is the PT filter. The RIGHT JOIN keeps
                                    // doctors who have no visit group.
                                    prescriptionSql = string.Format(@"select distinct IIF(Doctor.VisitGroup=0, Doctor.specialty, VisitGroup.specialty) AS rptSpecialty, -1 AS rptFullTime
                                            FROM (VisitGroup RIGHT JOIN Doctor ON VisitGroup.ID = Doctor.VisitGroup) 
                                                INNER JOIN Prescription ON Doctor.PC = Prescription.PC WHERE {1} ({2}) and LEFT(ND,4)='{0}'", datePattern, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), subInsurerWhere);
                                }

                                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(prescriptionSql, out dt))
                                {
                                    this.reportResult = false;
                                    this.errorTitle = "Error 376";
                                    this.errorMessage = "خطای شماره 376";
                                    return;
                                }

                                // specialtyList is a field that is rebuilt from scratch on each
                                // run. Rows whose grouping key is null are skipped. Each
                                // DoctorType carries either the degree title and base code
                                // (advance mode) or the specialty and time values (normal mode).
                                this.specialtyList = new List<DoctorType>();

                                foreach (DataRow row in dt.Rows)
                                {
                                    if (advanceMode)
                                    {
                                        if (!row.IsNull("DegreeTitle"))
                                        {
                                            this.specialtyList.Add(new DoctorType(ESpecialty.Empty, EDoctorTime.Empty, row["DegreeTitle"].ToString(), Convert.ToInt32(row["BaseDegreeCode"])));
                                        }
                                    }
                                    else
                                    {
                                        if (!row.IsNull("rptSpecialty") && !row.IsNull("rptFullTime"))
                                        {
                                            this.specialtyList.Add(new DoctorType((ESpecialty)Convert.ToInt32(row["rptSpecialty"]), (EDoctorTime)Convert.ToInt32(row["rptFullTime"]), "", 0));
                                        }
                                    }
                                }

                                // The output type is chosen once: VisitAndService for that setting
                                // and OnlyVisit otherwise. It is used for every group.
                                NaftOutputDataType outputType = Parameters.NaftOutputSeparationByDoctorSpecialty == NaftOutputSeparationByDoctorDegree.VisitAndService ? NaftOutputDataType.VisitAndService : NaftOutputDataType.OnlyVisit;

                                // With exactly one group, the output goes to the base folder with
                                // a null group. With two or more groups, each gets its own folder
                                // and its own call; for example, groups {A, B} give two folders.
                                // With no groups the loop does nothing, so no visit output is
                                // written.
                                if (specialtyList.Count == 1)
                                {
                                    if (!ProcessNaftPrescription(con, prescriptionOutputPath, null, outputType))
                                    {
                                        this.reportResult = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    foreach (DoctorType index in specialtyList)
                                    {
                                        // Each pass overwrites prescriptionOutputPath, so after
                                        // the loop it holds the folder of the last group.
                                        if (!PrepareDirectory(out prescriptionOutputPath, index))
                                        {
                                            this.reportResult = false;
                                            return;
                                        }
                                        if (!ProcessNaftPrescription(con, prescriptionOutputPath, index, outputType))
                                        {
                                            this.reportResult = false;
                                            return;
                                        }
                                    }
                                }

                                // Additional part for rept05Only for Naft Insurance
                                if (Parameters.NaftOutputSeparationByDoctorSpecialty == NaftOutputSeparationByDoctorDegree.OnlyVisit)
                                {
                                    // In OnlyVisit mode, an extra service-only pass with a null
                                    // group writes into prescriptionOutputPath. That path is the
                                    // last group's folder when there were several groups, and the
                                    // base folder otherwise.
                                    if (!ProcessNaftPrescription(con, prescriptionOutputPath, null, NaftOutputDataType.Service))
                                    {
                                        this.reportResult = false;
                                        return;
                                    }
                                }
                                break;
                        }
                        // ---------------------------------------

                        // Save Naft insurance cover
                        if (!SaveNaftCover(con, naftOutputPath, null))
                        {
                            this.reportResult = false;
                            return;
                        }
                        break;

                    case GlobalVars.InsuranceType.Tamin:
                        // Writes one output per distinct specialty of Tamin (PT=103) doctors in
                        // the months. A null specialty is skipped.
                        if (Parameters.TaminOutputSeparation)
                        {
                            // Tamin requires separating by specialty
                            prescriptionSql = string.Format(@"select distinct IIF(Doctor.VisitGroup=0, Doctor.specialty, VisitGroup.specialty) AS rptSpecialty
                                FROM (VisitGroup RIGHT JOIN Doctor ON VisitGroup.ID = Doctor.VisitGroup) 
                                    INNER JOIN Prescription ON Doctor.PC = Prescription.PC WHERE {1} PT=103 and LEFT(ND,4)>='{0}' and LEFT(ND,4)<='{2}'", datePattern, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), this.datePatternTo);

                            DataTable dt;
                            // Lists the distinct specialties over the ND range from datePattern to
                            // datePatternTo, using the doctor's own specialty unless the doctor
                            // belongs to a visit group.
                            if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(prescriptionSql, out dt))
                            {
                                this.reportResult = false;
                                this.errorTitle = "Error 376";
                                this.errorMessage = "خطای شماره 376";
                                return;
                            }

                            foreach (DataRow row in dt.Rows)
                            {
                                if (!row.IsNull(0))
                                {
                                    // Every non-null specialty value leads to a separate
                                    // ProcessTaminPrescription call with that code, all into the
                                    // same base folder. The first failure stops the loop.
                                    int missed = Convert.ToInt32(row[0]);
                                    if (!ProcessTaminPrescription(con, prescriptionOutputPath, missed))
                                    {
                                        this.reportResult = false;
                                        return;
                                    }
                                }
                            }
                        }
                        else // no need to separate
                        {
                            // Without separation, the specialty code keeps its default of -1, and
                            // a single pass covers every Tamin prescription.
                            if (!ProcessTaminPrescription(con, prescriptionOutputPath))
                            {
                                this.reportResult = false;
                                return;
                            }
                        }

                        // The Tamin cover is saved to the base folder after all specialty passes
                        // have run.
                        if (!SaveTaminCover(con, prescriptionOutputPath))
                        {
                            this.reportResult = false;
                            return;
                        }
                        break;

                    case GlobalVars.InsuranceType.Salamat:
                        // with separating by specialty and doctor time

                        if (advanceMode)
                        {
                            // Advance mode lists the distinct degree titles over the ND range,
                            // with rptSpecialty and rptFullTime fixed at 0.
                            prescriptionSql = string.Format(@"select distinct 0 AS rptSpecialty, 0 AS rptFullTime, TbDegree.DegreeTitle,
                                    TbDegree.BaseDegreeCode
                                FROM (Doctor INNER JOIN Prescription ON Doctor.PC = Prescription.PC) INNER JOIN TbDegree ON Doctor.DegreeCode = TbDegree.DegreeCode 
                                WHERE {3} ({2}) and 
                                (LEFT(ND,4)>='{1}' and LEFT(ND,4)<='{4}')",
                                Parameters.SalamatOutputSeparation == ESalamatOutputSpecialtySeparation.SeparationBySpecialtyAndDoctorTime ? "IIF(Doctor.VisitGroup=0, Doctor.fullTime, VisitGroup.fullTime)" : "-1",
                                datePattern, subInsurerWhere, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), this.datePatternTo);
                        }
                        else
                        {
                            // In normal mode, rptFullTime is the doctor's or the visit group's
                            // fullTime only under SeparationBySpecialtyAndDoctorTime, and -1
                            // otherwise. For example, full-time and part-time doctors of one
                            // specialty give two groups under that setting and one group
                            // otherwise.
                            prescriptionSql = string.Format(@"select distinct IIF(Doctor.VisitGroup=0, Doctor.specialty, VisitGroup.specialty) AS rptSpecialty, {0} AS rptFullTime
                            FROM (VisitGroup RIGHT JOIN Doctor ON VisitGroup.ID = Doctor.VisitGroup) 
                            INNER JOIN Prescription ON Doctor.PC = Prescription.PC WHERE {3} ({2}) and 
                            (LEFT(ND,4)='{1}')",
                                Parameters.SalamatOutputSeparation == ESalamatOutputSpecialtySeparation.SeparationBySpecialtyAndDoctorTime ? "IIF(Doctor.VisitGroup=0, Doctor.fullTime, VisitGroup.fullTime)" : "-1",
                                datePattern, subInsurerWhere, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode));
                        }

                        // Unlike the Naft and other-insurer grouping queries, this one also
                        // receives the output limit fragment.
                        prescriptionSql += GetLimitWhereForOutput();

                        DataTable dt2;
                        if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(prescriptionSql, out dt2))
                        {
                            this.reportResult = false;
                            this.errorTitle = "Error 376";
                            this.errorMessage = "خطای شماره 376";
                            return;
                        }

                        // The list is built the same way as in the Naft branch: rows with a null
                        // title or a null key are skipped.
                        this.specialtyList = new List<DoctorType>();
                        foreach (DataRow row in dt2.Rows)
                        {
                            if (advanceMode)
                            {
                                if (!row.IsNull("DegreeTitle"))
                                {
                                    this.specialtyList.Add(new DoctorType(ESpecialty.Empty, EDoctorTime.Empty, row["DegreeTitle"].ToString(), Convert.ToInt32(row["BaseDegreeCode"])));
                                }
                            }
                            else
                            {
                                if (!row.IsNull("rptSpecialty") && !row.IsNull("rptFullTime"))
                                {
                                    this.specialtyList.Add(new DoctorType((ESpecialty)Convert.ToInt32(row["rptSpecialty"]), (EDoctorTime)Convert.ToInt32(row["rptFullTime"]), "", 0));
                                }
                            }
                        }

                        // With a single group, the folder is prepared again without a group and
                        // the output is written with emptyDoctorType rather than null, while the
                        // group itself is kept in singleSpecialtyIndex. With several groups, each
                        // gets its own folder. With none, nothing is written.
                        if (this.specialtyList.Count == 1)
                        {
                            this.singleSpecialtyIndex = this.specialtyList[0];

                            // Prepare output directory name
                            if (!PrepareDirectory(out prescriptionOutputPath))
                            {
                                this.reportResult = false;
                                return;
                            }

                            if (!ProcessSalamatPrescription(con, prescriptionOutputPath, this.emptyDoctorType))
                            {
                                this.reportResult = false;
                                return;
                            }
                        }
                        else
                        {
                            foreach (DoctorType index in this.specialtyList)
                            {
                                if (!PrepareDirectory(out prescriptionOutputPath, index))
                                {
                                    this.reportResult = false;
                                    return;
                                }

                                if (!ProcessSalamatPrescription(con, prescriptionOutputPath, index))
                                {
                                    this.reportResult = false;
                                    return;
                                }
                            }
                        }
                        break;

                    // ----------------

                    case GlobalVars.InsuranceType.Shahrdari:
                    // Shahrdari and every insurer without its own case share this path. It mirrors
                    // the Naft branch but reads OtherInsOutputSeparationByDoctorSpecialty and
                    // calls the other-insurer routines.
                    default:
                        // Keeps the base folder for the cover, because the per-group loop
                        // overwrites prescriptionOutputPath.
                        string othOutputPath = prescriptionOutputPath;

                        switch (Parameters.OtherInsOutputSeparationByDoctorSpecialty)
                        {
                            case NaftOutputSeparationByDoctorDegree.WithoutSepration:
                                if (!ProcessOtherInsPrescription(con, prescriptionOutputPath, null, NaftOutputDataType.VisitAndService))
                                {
                                    this.reportResult = false;
                                    return;
                                }
                                break;

                            // -------------------------------------------------------

                            case NaftOutputSeparationByDoctorDegree.VisitAndService:
                            case NaftOutputSeparationByDoctorDegree.OnlyVisit:
                                DataTable dt;

                                if (advanceMode)
                                {
                                    // This is the same degree grouping as the Naft advance query,
                                    // using the ND range and the inner join to TbDegree.
                                    prescriptionSql = string.Format(@"select distinct 0 AS rptSpecialty, 0 AS rptFullTime, TbDegree.DegreeTitle,
                                        TbDegree.BaseDegreeCode
                                    FROM (Doctor INNER JOIN Prescription ON Doctor.PC = Prescription.PC) INNER JOIN TbDegree ON Doctor.DegreeCode = TbDegree.DegreeCode 
                                    WHERE {2} ({1}) and 
                                    (LEFT(ND,4)>='{0}' and LEFT(ND,4)<='{3}')", datePattern, subInsurerWhere, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), this.datePatternTo);
                                }
                                else
                                {
                                    // Like the Naft branch, this groups the chosen insurer's
                                    // doctors by specialty alone, with rptFullTime -1.
                                    prescriptionSql = string.Format(@"select distinct IIF(Doctor.VisitGroup=0, Doctor.specialty, VisitGroup.specialty) AS rptSpecialty, -1 AS rptFullTime
                                            FROM (VisitGroup RIGHT JOIN Doctor ON VisitGroup.ID = Doctor.VisitGroup) 
                                                INNER JOIN Prescription ON Doctor.PC = Prescription.PC WHERE {1} ({2}) and LEFT(ND,4)='{0}'", datePattern, ClinicCode == null ? "" : string.Format("Prescription.ClinicCode={0} AND", ClinicCode), subInsurerWhere);
                                }


                                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(prescriptionSql, out dt))
                                {
                                    this.reportResult = false;
                                    this.errorTitle = "Error 376";
                                    this.errorMessage = "خطای شماره 376";
                                    return;
                                }

                                // Rows with a null grouping key are skipped, so doctors without a
                                // degree or a specialty do not get a group of their own.
                                this.specialtyList = new List<DoctorType>();
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (advanceMode)
                                    {
                                        if (!row.IsNull("DegreeTitle"))
                                        {
                                            this.specialtyList.Add(new DoctorType(ESpecialty.Empty, EDoctorTime.Empty, row["DegreeTitle"].ToString(), Convert.ToInt32(row["BaseDegreeCode"])));
                                        }
                                    }
                                    else
                                    {
                                        if (!row.IsNull("rptSpecialty") && !row.IsNull("rptFullTime"))
                                        {
                                            this.specialtyList.Add(new DoctorType((ESpecialty)Convert.ToInt32(row["rptSpecialty"]), (EDoctorTime)Convert.ToInt32(row["rptFullTime"]), "", 0));
                                        }
                                    }
                                }

                                // One group writes to the base folder with a null group. Several
                                // groups each get their own folder. No groups means no visit
                                // output, as in the Naft branch.
                                if (specialtyList.Count == 1)
                                {
                                    if (!ProcessOtherInsPrescription(con, prescriptionOutputPath, null, Parameters.OtherInsOutputSeparationByDoctorSpecialty == NaftOutputSeparationByDoctorDegree.VisitAndService ? NaftOutputDataType.VisitAndService : NaftOutputDataType.OnlyVisit))
                                    {
                                        this.reportResult = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    foreach (DoctorType index in specialtyList)
                                    {
                                        if (!PrepareDirectory(out prescriptionOutputPath, index))
                                        {
                                            this.reportResult = false;
                                            return;
                                        }
                                        if (!ProcessOtherInsPrescription(con, prescriptionOutputPath, index, Parameters.OtherInsOutputSeparationByDoctorSpecialty == NaftOutputSeparationByDoctorDegree.VisitAndService ? NaftOutputDataType.VisitAndService : NaftOutputDataType.OnlyVisit))
                                        {
                                            this.reportResult = false;
                                            return;
                                        }
                                    }
                                }

                                // Additional part for service-only output
                                if (Parameters.OtherInsOutputSeparationByDoctorSpecialty == NaftOutputSeparationByDoctorDegree.OnlyVisit)
                                {
                                    // The service-only pass writes into the last folder assigned
                                    // to prescriptionOutputPath: the last group's folder when
                                    // there were several groups, and the base folder otherwise.
                                    if (!ProcessOtherInsPrescription(con, prescriptionOutputPath, null, NaftOutputDataType.Service))
                                    {
                                        this.reportResult = false;
                                        return;
                                    }
                                }
                                break;
                        }
                        // ---------------------------------------

                        // Save other insurance cover
                        if (!SaveOtherInsCover(con, othOutputPath, null))
                        {
                            this.reportResult = false;
                            return;
                        }
                        break;
                }

                // The total report is built only outside staff-plan mode, and only for these five
                // insurers. Shahrdari and every insurer in the default case get no total.
                // reportList is passed by reference so that TotalPres can update it.
                if (!staffMedicalPlan)
                {
                    if (this.insuranceCode == GlobalVars.InsuranceType.Komiteh ||
                        this.insuranceCode == GlobalVars.InsuranceType.Naft ||
                        this.insuranceCode == GlobalVars.InsuranceType.Niroo ||
                        this.insuranceCode == GlobalVars.InsuranceType.Salamat ||
                        this.insuranceCode == GlobalVars.InsuranceType.Tamin)
                        new ReportAdv(this.ClinicCode).TotalPres(this.reportYear, this.reportMonth, this.reportFinalPath, ref this.reportList);
                }

                // This is reached only when no step returned early and nothing threw.
                this.reportResult = true;
            }
            catch (Exception ex)
            {
                // Every exception thrown in the try block, including the casts and Convert calls
                // above, is logged with the tag 419 and reported to the user as error 419.
                Error.SaveToFile(ex, "Error 419");
                this.reportResult = false;
                this.errorTitle = "Error 419";
                this.errorMessage = "خطای شماره 419";
            }
            finally
            {
                // The finally block also runs after every early return, so the wait form is hidden
                // whether the run ended in success, failure or an exception.
                ThreadFunction.SetControlVisible(this.parentForm, this.waitForm, false);
                try
                {
                    // Errors from Close are swallowed, including the exception thrown when con is
                    // still null.
                    con.Close();
                }
                catch { }

                // A message is shown only when errorMessage has been set. Failures that set only
                // reportResult show nothing here. This method sets errorMessage but never clears
                // it.
                if (this.errorMessage != "")
                    ParizMessage.ShowOkMessage(this.errorMessage, ParizMessageIcon.Error, this.errorTitle);
            }
        }

        /// <summary>
        /// Returns "" unless the insurer is Niroo and fewer than three sub-insurers are selected.
        /// Otherwise each row is labelled J when Janbaz is non-zero, else S when Soldier is
        /// non-zero, else N, so Janbaz wins over Soldier. A Null in either column counts as zero.
        /// Unselected kinds become '' in the IN list. With Janbaz and Normal selected, the list is
        /// ('J','','N'), and a row with Janbaz 0 and Soldier 1 is excluded. With nothing selected,
        /// no row matches.
        /// </summary>
        private string GetNirooSubInsurerWhere()
        {
            if (this.insuranceCode != GlobalVars.InsuranceType.Niroo)
                return "";

            if (this._lstNirooSubInsurer.Count == 3)
                return "";

            string result = string.Format(" AND IIF(Janbaz<>0,'J',IIF(Soldier<>0,'S','N')) IN ('{0}','{1}','{2}') ",
                this._lstNirooSubInsurer.Contains(NirooSubInsurance.Janbaz) ? "J" : "",
                this._lstNirooSubInsurer.Contains(NirooSubInsurance.Soldier) ? "S" : "",
                this._lstNirooSubInsurer.Contains(NirooSubInsurance.Normal) ? "N" : "");

            return result;
        }

        /// <summary>
        /// When TaminOutputSeprationForSpecialPres is on, the Normal and Special detail outputs are
        /// written as two passes, in that order. The first failure returns false, so Special is
        /// skipped if Normal fails. Otherwise a single NormalAndSpecial pass runs. The specialty
        /// code, -1 when separation is off, is passed through unchanged.
        /// </summary>
        private bool ProcessTaminPrescription(DatabaseConnection con, string outputPath, int taminSpecialtyCode = -1)
        {
            if (Parameters.TaminOutputSeprationForSpecialPres)
            {
                if (!ProcessTaminPrescriptionDetail(con, outputPath, TaminPrescriptionType.Normal, taminSpecialtyCode))
                    return false;
                if (!ProcessTaminPrescriptionDetail(con, outputPath, TaminPrescriptionType.Special, taminSpecialtyCode))
                    return false;
            }
            else
            {
                if (!ProcessTaminPrescriptionDetail(con, outputPath, TaminPrescriptionType.NormalAndSpecial, taminSpecialtyCode))
                    return false;
            }

            return true;
        }
    }
}
