/*
 * Builds monthly insurance and count reports from the prescription database and hands each one
 * back through the caller's reportList. Each report method picks the Prescription rows whose RD
 * starts with the two-digit year and two-digit month, and counts prescriptions or services into
 * tables or named counters. It then adds a footer from GetReportFooter and other values to a
 * SortedList of parameters, loads an embedded template, and appends a TeltazoReportStruct holding
 * a JalbeLor before returning true. TaminCover hands months from Price1400StartDateSalamat on to
 * TaminCover1400. On failure the methods return false: some first hide the wait form with
 * CloseWaitForm and show a numbered error message, and some return silently.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using BralaTix;

using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Has no instance fields. The report methods are instance methods, but they use only their
    /// arguments, their locals and static settings such as MedicalVars, so one instance can build
    /// several reports one after another.
    /// </summary>
    class ReportAdv
    {
        internal const bool ShowDialogForReport = false;

        public ReportAdv()
        {
        }


        /// <summary>
        /// Looks through every open form for one whose exact runtime type is BralaTix.frmWait. The
        /// GetType comparison is an equality test, so a form derived from frmWait would not match.
        /// When no wait form is open, the method does nothing.
        /// </summary>
        internal static void CloseWaitForm()
        {
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.GetType() == typeof(BralaTix.frmWait))
                {
                    // The wait form is hidden rather than closed, and only the first one found is
                    // hidden. This runs before any error message box, so the message is not hidden
                    // behind the wait form.
                    ThreadFunction.SetControlVisible(frm, frm, false);
                    // Returning here also stops the enumeration of Application.OpenForms right
                    // after the first match.
                    return;
                }
            }
        }


        /// <summary>
        /// Builds the count list for the month. One grouped query counts prescriptions per PC and
        /// PT, the loop pivots those rows into one ds_total_list row per PC with a B column per PT,
        /// and a JalbeLor for the total_list template is appended to reportList. It returns false
        /// when isClinic is false, when the month has no prescriptions, or on any failure. Only the
        /// failures show a message.
        /// </summary>
        internal bool totalPres(int year, int month, string filePath, ref List<TeltazoReportStruct> reportList)
        {
            string yearMonth, strquery;
            DataTable tblPres = null;
            try
            {
                // A single practice gets false here with no message and nothing added, the same
                // outcome as an empty month.
                if (!MedicalVars.isClinic)
                {
                    return false;
                }

                // RD starts with a two-digit year and a two-digit month, so the filter text is
                // built the same way. For example, year 1399 and month 7 give "9907". This assumes
                // the year has at least three digits.
                yearMonth = year.ToString().Substring(2);
                yearMonth += month.ToString("D2");
                // The counting is done in the database: each result row is one PC and PT pair with
                // the number of its prescriptions in the month. The LEFT JOIN keeps prescriptions
                // whose PC has no Doctor row, and those come back with a null PF.
                strquery = string.Format(@"SELECT Prescription.PC ,Doctor.PF, Prescription.PT, Count(*) AS pres_count
                    FROM Prescription LEFT JOIN Doctor ON Prescription.PC = Doctor.PC
                    WHERE Mid(Prescription.RD,1,4)='{0}'
                    GROUP BY Prescription.PC, Prescription.PT, Doctor.PF", yearMonth);

                // A false result from Database.Query shows error 345, and this method makes no
                // Error.SaveToFile call on that path. Exceptions thrown later inside the try are
                // logged as error 346 instead.
                if (!Database.Query(MedicalVars.dataConnectionString, strquery, out tblPres))
                {
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 345", ParizMessageIcon.Error, "Error 345");
                    return false;
                }

                // An empty month returns false without a message and without adding anything to
                // reportList.
                if (tblPres.Rows.Count == 0)
                {
                    return false;
                }

                // The first table of this data set receives the pivoted rows. Its columns decide
                // which PT values can be stored.
                ds_total_list ds_report = new ds_total_list();
                foreach (DataRow row in tblPres.Rows)
                {
                    // PC, PT and pres_count go through Convert.ToInt32, so a null PC or PT in a
                    // grouped row throws on DBNull and ends in error 346.
                    int pc = Convert.ToInt32(row["PC"]);
                    string pf = "";
                    // PF is null when the LEFT JOIN found no Doctor row for this PC, and the name
                    // then stays an empty string.
                    if (!row.IsNull("PF"))
                    {
                        pf = row["PF"].ToString();
                    }

                    int pt = Convert.ToInt32(row["PT"]);
                    int pres_count = Convert.ToInt32(row["pres_count"]);

                    bool recFound = false;
                    // There is only one output row per doctor code. Each grouped query row fills
                    // the B column of its prescription type in that row, so a PT value with no B
                    // column throws and ends in error 346.
                    foreach (DataRow recRow in ds_report.Tables[0].Rows)
                    {
                        // The match is found by a linear search over the rows already added. For
                        // example, a month with rows (PC 5, PT 103) and (PC 5, PT 104) builds one
                        // row for PC 5 and fills B103 and then B104 in it.
                        if (Convert.ToInt32(recRow["PC"]) == pc)
                        {
                            recFound = true;
                            // The count is assigned, not added. A later grouped row with the same
                            // PC and PT replaces the earlier count in this cell.
                            recRow["B" + pt.ToString()] = pres_count;
                            break;
                        }
                    }

                    if (!recFound)
                    {
                        DataRow newRow = ds_report.Tables[0].NewRow();
                        // PC is stored here as text. The search above converts recRow["PC"] back
                        // with Convert.ToInt32, so the comparison is still made on the number.
                        newRow["PC"] = pc.ToString();
                        // PF is taken from the first grouped row seen for this PC. Later rows for
                        // the same PC do not change it.
                        newRow["PF"] = pf;
                        // Every known type column starts at zero, so types with no prescriptions
                        // print 0 rather than blank.
                        newRow["B103"] = 0;
                        newRow["B104"] = 0;
                        newRow["B109"] = 0;
                        newRow["B1051"] = 0;
                        newRow["B1052"] = 0;
                        newRow["B1053"] = 0;
                        newRow["B1054"] = 0;
                        newRow["B1055"] = 0;
                        newRow["B1056"] = 0;
                        newRow["B1057"] = 0;
                        newRow["B1058"] = 0;
                        // This is written after the zeros, so the current group's own type
                        // replaces its starting zero. The other types keep 0 until a later row for
                        // the same PC fills them.
                        newRow["B" + pt.ToString()] = pres_count;
                        ds_report.Tables[0].Rows.Add(newRow);
                    }
                }

                // SortedList.Add throws ArgumentException on a duplicate key, so each key is added
                // only once below.
                SortedList parameters = new SortedList();
                // On failure GetReportFooter shows its own error and returns an empty string. The
                // report is then still built, with a blank footer.
                parameters.Add("parnak", GetReportFooter());
                string title = "نام مرکز درمانی:  <b>";
                // This branch never runs, because the method returns early when isClinic is false.
                if (!MedicalVars.isClinic)
                {
                    title += "مطب ";
                }
                title += MedicalVars.customerName + "</b>";
                parameters.Add("title", title);
                // The date line uses the month name from DateAdv.PersianMonth and the full year
                // passed in, not the two-digit filter text.
                string date = "تاریخ نسخه:  <b>" + DateAdv.PersianMonth(month) + " " + year.ToString() + "</b>";
                parameters.Add("pres_date", date);
                // GetManifestResourceStream returns null when no embedded resource has this name,
                // and that null would be passed on to JalbeLor.
                Stream sr = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.total_list.mrt");
                // The output path is filePath, a backslash and a fixed file name. A filePath that
                // already ends in a separator gives a doubled separator.
                string outfile = filePath + @"\pres_list.pdf";
                string reportTitle = "لیست تعداد نسخ";

                // JalbeLor receives the template stream, the pivoted data set, the parameters, the
                // title and the output path. The stream is handed over and not closed in this
                // method.
                JalbeLor stiReport = new JalbeLor(sr, ds_report, parameters, reportTitle, outfile);
                // report is declared without new, which only compiles for a value type. Each of
                // its fields must be assigned below before it is passed to Add, and Add stores a
                // copy.
                TeltazoReportStruct report;
                report.Report_Type = TeltazoReportType.TOTAL_LIST;
                report.Report_Name = reportTitle;
                report.stiReport = stiReport;
                reportList.Add(report);

                return true;
            }
            catch (Exception ex)
            {
                // An exception in the conversions, the pivot, the parameter setup or the JalbeLor
                // constructor is logged as error 346. The wait form is hidden and the message is
                // shown after that.
                Error.SaveToFile(ex, "Error 346");
                CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 346", ParizMessageIcon.Error, "Error 346");
                return false;
            }
        }


        /// <summary>
        /// Builds the HTML footer that each report in this class adds under the key parnak. The raw
        /// file version is put through ParizFileVersion.ProcessFileVersion before it is placed into
        /// the div. The method is static, so it needs no instance.
        /// </summary>
        internal static string GetReportFooter()
        {
            try
            {
                // The version shown is the file version of MainDen.dll in the startup folder. If
                // it cannot be read, an error is shown and the footer is empty.
                string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.StartupPath + @"\MainDen.dll").FileVersion;

                // GetVersionInfo throws FileNotFoundException when the file is missing, which
                // lands in the catch. FileVersion can be null when the file has no version
                // resource, and that value is passed on as it is.
                version = ParizFileVersion.ProcessFileVersion(version);

                string footer = string.Format("<div>نرم افزار کیمیا ( نسخه {0} ) - گروه نرم افزاری نمونه - تلفن: 00000000-000</div>", version);
                return footer;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 347");
                CloseWaitForm();

                ParizMessage.ShowOkMessage("خطای شماره 347", ParizMessageIcon.Error, "Error 347");
                // The empty string lets each caller go on. Every caller adds the result as parnak
                // whatever it is.
                return "";
            }
        }






        /// <summary>
        /// Builds the insurance cover page for the month. It counts, per CK value, how many
        /// prescriptions were visits and how many were services, and it counts service rows per
        /// price group. It then reads the center details from the Cover table and appends a
        /// COVER_TAMIN report. Months on or after Price1400StartDateSalamat are handed whole to
        /// TaminCover1400, which uses other price groups and another template.
        /// </summary>
        internal bool TaminCover(int year, int month, string filePath, ref List<TeltazoReportStruct> reportList)
        {
            // yearMonth is computed before the date check, but only the older branch below uses
            // it.
            string yearMonth = year.ToString().Substring(2);
            yearMonth += month.ToString("D2");

            // The price groups are chosen by the first day of the report month, built as a
            // yyyyMMdd number. For example, year 1400 and month 3 give 14000301. From
            // Price1400StartDateSalamat on, the 1400 price groups and cover template are used.
            if (int.Parse(year.ToString() + month.ToString("D2") + "01") >= Parameters.Price1400StartDateSalamat)
            {
                // The same arguments are passed on, so this method returns the newer method's
                // result and whatever report it adds.
                return TaminCover1400(year, month, filePath, ref reportList);
            }
            else
            {
                // One connection is opened and shared by every query below, including the query
                // run once per prescription. The finally block closes it on each return path and
                // after the catch.
                OleDbConnection Cnn = null;

                string strquery;
                DataTable tbl = null;

                int pres_Id, TD;

                try
                {
                    Cnn = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                    // A bad connection string or an unreachable database throws here, and the
                    // catch reports it as error 428.
                    Cnn.Open();

                    // Only PT 103 prescriptions are counted on the cover page. A null CK is taken
                    // as normal time (1).
                    strquery = string.Format("SELECT id,CK FROM Prescription WHERE Mid(RD,1,4)='{0}' and PT=103", yearMonth);
                    // AccessDatabase.Query fills tbl through its out parameter. A false result
                    // shows error 425 and returns false, and the finally block still closes the
                    // connection.
                    if (!AccessDatabase.Query(Cnn, strquery, out tbl))
                    {
                        CloseWaitForm();
                        ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }

                    // Each prescription adds to at most one of these four totals. Which one is
                    // decided after all of its service rows have been read.
                    int normalVisitCount = 0, specialVisitCount = 0, normalServiceCount = 0, specialServiceCount = 0;

                    // Each param counter counts service rows, not prescriptions, that fall in its
                    // price group. A group number not named in the switch below changes no
                    // counter. This branch has no param2 to param11 and no param23 to param25.
                    int param1 = 0, param12 = 0, param13 = 0, param14 = 0, param15 = 0, param16 = 0,
                        param17 = 0, param18 = 0, param19 = 0, param20 = 0, param21 = 0, param22 = 0,
                        param26 = 0, param27 = 0, param28 = 0;

                    foreach (DataRow row in tbl.Rows)
                    {
                        pres_Id = Convert.ToInt32(row["id"]);
                        TD = row.IsNull("CK") ? 1 : Convert.ToInt32(row["CK"]);

                        // The detail query joins PresDetail to servicedetail2 on sid, so a detail
                        // row whose sid has no servicedetail2 row is left out of every count.
                        strquery = string.Format(@"SELECT servicedetail2.gid, servicedetail2.fk_groupPrice FROM PresDetail inner join servicedetail2 on PresDetail.sid=servicedetail2.sid WHERE PresDetail.ID={0}", pres_Id);
                        // This reuses tbl while the outer foreach is still looping over it. The
                        // service rows are read into the table the outer loop enumerates.
                        if (!AccessDatabase.Query(Cnn, strquery, out tbl))
                        {
                            CloseWaitForm();
                            ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                            return false;
                        }

                        // Both flags start false for each prescription. A prescription with no
                        // matching service rows keeps them both false and is left out of all four
                        // totals.
                        bool onlyVisit = false;
                        bool onlyService = false;

                        foreach (DataRow serviceRow in tbl.Rows)
                        {
                            int srvGenre = Convert.ToInt32(serviceRow["gid"]);
                            // A gid of 51 marks a visit, and any other gid marks a service. A
                            // prescription with at least one service counts as a service, even if
                            // it also holds a visit.
                            if (srvGenre == 51)
                            {
                                onlyVisit = true;
                            }
                            else
                            {
                                onlyService = true;
                            }

                            // fk_groupPrice is read for every service row, visit rows included, so
                            // a visit whose group is listed below also adds to that group's
                            // counter.
                            int gprice = Convert.ToInt32(serviceRow["fk_groupPrice"]);
                            switch (gprice)
                            {
                                // For example, a prescription with two rows in group 1030 and one
                                // row in group 1080 with gid 7 adds 2 to param1 and 1 to param12.
                                case 1030:
                                    param1++;
                                    break;
                                case 1080:
                                    // Groups 1080 and 1090 split on gid. Gid 7 counts in param12
                                    // or param13, and any other gid counts in param15 or param16,
                                    // so each pair together holds every row of its group.
                                    if (srvGenre == 7)
                                        param12++;
                                    else
                                        param15++;
                                    break;
                                case 1090:
                                    if (srvGenre == 7)
                                        param13++;
                                    else
                                        param16++;
                                    break;
                                case 1100:
                                    param14++;
                                    break;
                                case 1051:
                                    param17++;
                                    break;
                                case 1052:
                                    param18++;
                                    break;
                                case 1053:
                                    param19++;
                                    break;
                                // The 1050 group adds to all three of the 1051, 1052 and 1053
                                // counters.
                                case 1050:
                                    param17++;
                                    param18++;
                                    param19++;
                                    break;
                                case 1110:
                                    param20++;
                                    break;
                                case 1120:
                                    param21++;
                                    break;
                                case 1130:
                                    param22++;
                                    break;
                                case 1170:
                                    param26++;
                                    break;
                                case 1180:
                                    param27++;
                                    break;
                                case 1190:
                                    param28++;
                                    break;
                            }
                        }

                        // Only CK values 1 and 2 are counted in the visit and service totals.
                        // Other values still add to the price-group counters above.
                        switch (TD)
                        {
                            case 1: //normal time
                                if (onlyService)
                                    normalServiceCount++;
                                else if (onlyVisit)
                                    normalVisitCount++;
                                break;
                            case 2: //special time
                                if (onlyService)
                                    specialServiceCount++;
                                else if (onlyVisit)
                                    specialVisitCount++;
                                break;
                        }
                    }


                    //make cover page

                    SortedList parameters = new SortedList();
                    // Each counter is added even when it is zero, so every key is present in the
                    // parameter list.
                    parameters.Add("normalVisitCount", normalVisitCount);
                    parameters.Add("specialVisitCount", specialVisitCount);
                    parameters.Add("normalServiceCount", normalServiceCount);
                    parameters.Add("specialServiceCount", specialServiceCount);
                    parameters.Add("param1", param1);
                    parameters.Add("param12", param12);
                    parameters.Add("param13", param13);
                    parameters.Add("param14", param14);
                    parameters.Add("param15", param15);
                    parameters.Add("param16", param16);
                    parameters.Add("param17", param17);
                    parameters.Add("param18", param18);
                    parameters.Add("param19", param19);
                    parameters.Add("param20", param20);
                    parameters.Add("param21", param21);
                    parameters.Add("param22", param22);
                    parameters.Add("param26", param26);
                    parameters.Add("param27", param27);
                    parameters.Add("param28", param28);

                    //get other info from database
                    DataRow row1 = null;
                    // The center details come from the one Cover row whose ID is 1. A false query
                    // result stops the cover with error 425.
                    strquery = "SELECT * FROM Cover WHERE ID=1";
                    if (!AccessDatabase.Query(Cnn, strquery, out row1))
                    {
                        CloseWaitForm();
                        ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }

                    // Each field falls back to an empty string when it is null. The direct string
                    // cast throws if a column holds a value that is not text, and the catch
                    // reports that as error 428.
                    string centerName = row1.IsNull("centerName") ? "" : (string)row1["centerName"];
                    string speciality = row1.IsNull("Speciality") ? "" : (string)row1["Speciality"];
                    string city = row1.IsNull("city") ? "" : (string)row1["city"];
                    string statename = row1.IsNull("statename") ? "" : (string)row1["statename"];

                    // statename is appended to the fixed heading text, so an empty value leaves
                    // only that text.
                    string firstTitle = @"مدیریت درمان تامین اجتماعی " + statename;
                    // The title is HTML, with the month name from DateAdv.PersianMonth and the
                    // full year placed inside bold tags.
                    string title = @"<div style=""line-height:1.4;""><b>دفتر رسیدگی به اسناد پزشکی سازمان تامین اجتماعی :</b>" +
                        @"<br/>احتراما بدینوسیله صورتحساب    <b>" +
                        DateAdv.PersianMonth(month) + "    </b>ماه سال    <b>" +
                        year.ToString() + @"</b>    مربوط به بیمه شدگان تحت پوشش آن سازمان جهت رسیدگی و پرداخت به شرح ذیل ارسال می گردد.";

                    parameters.Add("parnak", GetReportFooter());
                    parameters.Add("title", title);
                    parameters.Add("firstTitle", firstTitle);
                    // The doctor code and name are shown only for a single practice. For a clinic
                    // they are left blank.
                    parameters.Add("doctorid", MedicalVars.isClinic ? "" : MedicalVars.customerID);
                    parameters.Add("doctorname", MedicalVars.isClinic ? "" : GlobalTasks.ChangeDoctorName(MedicalVars.customerName));
                    parameters.Add("speciality", speciality);
                    parameters.Add("city", city);

                    // This branch loads the cover_tamin template, while TaminCover1400 loads
                    // cover_tamin1400.
                    Stream sr = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.cover_tamin.mrt");

                    string outfile = filePath + @"\cover.pdf";
                    // The cover is built from parameters alone. This JalbeLor constructor takes no
                    // data set.
                    JalbeLor stiReport = new JalbeLor(sr, parameters, "جلد گزارش بیمه", outfile);
                    TeltazoReportStruct report;
                    // Both cover methods tag their report COVER_TAMIN under the same name and with
                    // the same cover.pdf output, so the struct alone does not show which template
                    // was used.
                    report.Report_Type = TeltazoReportType.COVER_TAMIN;
                    report.Report_Name = "جلد گزارش بیمه";
                    report.stiReport = stiReport;
                    reportList.Add(report);

                    return true;
                }
                catch (Exception ex)
                {
                    // If the OleDbConnection constructor threw, Cnn is still null and the
                    // exception from this call is swallowed by the empty catch. Calling Close
                    // again in the finally block is harmless on an OleDbConnection that is already
                    // closed.
                    try
                    {
                        Cnn.Close();
                    }
                    catch
                    { }
                    // Both cover methods log under error 428 and show the same message.
                    Error.SaveToFile(ex, "Error 428");
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                    return false;
                }
                finally
                {
                    if (Cnn != null)
                        Cnn.Close();
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the older branch of TaminCover, with other price group numbers.
        /// Every group from 1501 to 1518 maps to a counter from param12 to param28, and 1030 still
        /// maps to param1. Unlike the older mapping, gid no longer splits any group. The visit and
        /// service totals follow the same flag and CK rules.
        /// </summary>
        internal bool TaminCover1400(int year, int month, string filePath, ref List<TeltazoReportStruct> reportList)
        {
            // The same two-digit year and month text filters the prescriptions. This method does
            // not check the month against Price1400StartDateSalamat itself, so a direct call uses
            // the 1400 groups for any month.
            string yearMonth = year.ToString().Substring(2);
            yearMonth += month.ToString("D2");
            OleDbConnection Cnn = null;

            string strquery;
            DataTable tbl = null;

            int pres_Id, TD;

            try
            {
                Cnn = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                Cnn.Open();

                // As in the older branch, only PT 103 prescriptions of the month are read, and a
                // null CK is taken as 1 below.
                strquery = string.Format("SELECT id,CK FROM Prescription WHERE Mid(RD,1,4)='{0}' and PT=103", yearMonth);
                if (!AccessDatabase.Query(Cnn, strquery, out tbl))
                {
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                int normalVisitCount = 0, specialVisitCount = 0, normalServiceCount = 0, specialServiceCount = 0;

                int param1 = 0, param12 = 0, param13 = 0, param14 = 0, param15 = 0, param16 = 0,
                    param17 = 0, param18 = 0, param19 = 0, param20 = 0, param21 = 0, param22 = 0,
                    param23 = 0, param24 = 0, param25 = 0, param26 = 0, param27 = 0, param28 = 0;

                foreach (DataRow row in tbl.Rows)
                {
                    pres_Id = Convert.ToInt32(row["id"]);
                    TD = row.IsNull("CK") ? 1 : Convert.ToInt32(row["CK"]);

                    // One detail query runs per prescription on the shared connection, so the
                    // number of queries grows with the month's prescription count.
                    strquery = string.Format(@"SELECT servicedetail2.gid, servicedetail2.fk_groupPrice FROM PresDetail inner join servicedetail2 on PresDetail.sid=servicedetail2.sid WHERE PresDetail.ID={0}", pres_Id);
                    if (!AccessDatabase.Query(Cnn, strquery, out tbl))
                    {
                        CloseWaitForm();
                        ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }

                    bool onlyVisit = false;
                    bool onlyService = false;

                    foreach (DataRow serviceRow in tbl.Rows)
                    {
                        // Here gid is used only for the visit test. The price group alone picks
                        // the counter.
                        if (Convert.ToInt32(serviceRow["gid"]) == 51)
                        {
                            onlyVisit = true;
                        }
                        else
                        {
                            onlyService = true;
                        }

                        int gprice = Convert.ToInt32(serviceRow["fk_groupPrice"]);
                        switch (gprice)
                        {
                            // Group 1030 counts in param1, as in the older mapping.
                            case 1030:
                                param1++;
                                break;
                            // Groups 1501 to 1506 map in order to param12 to param17. For example,
                            // a row in group 1504 adds one to param15.
                            case 1501:
                                param12++;
                                break;
                            case 1502:
                                param13++;
                                break;
                            case 1503:
                                param14++;
                                break;
                            case 1504:
                                param15++;
                                break;
                            case 1505:
                                param16++;
                                break;
                            case 1506:
                                param17++;
                                break;
                            // In the 1400 groups, 1516 and 1518 share one counter.
                            case 1516:
                            case 1518:
                                param18++;
                                break;
                            case 1517:
                                param19++;
                                break;
                            // Groups 1507 to 1515 map in order to param20 to param28. The cases
                            // above send 1516 and 1518 to param18 and 1517 to param19.
                            case 1507:
                                param20++;
                                break;
                            case 1508:
                                param21++;
                                break;
                            case 1509:
                                param22++;
                                break;
                            case 1510:
                                param23++;
                                break;
                            case 1511:
                                param24++;
                                break;
                            case 1512:
                                param25++;
                                break;
                            case 1513:
                                param26++;
                                break;
                            case 1514:
                                param27++;
                                break;
                            case 1515:
                                param28++;
                                break;
                        }
                    }

                    // CK values other than 1 and 2 leave the four totals unchanged here too, while
                    // their rows still added to the group counters above.
                    switch (TD)
                    {
                        case 1: //normal time
                            if (onlyService)
                                normalServiceCount++;
                            else if (onlyVisit)
                                normalVisitCount++;
                            break;
                        case 2: //special time
                            if (onlyService)
                                specialServiceCount++;
                            else if (onlyVisit)
                                specialVisitCount++;
                            break;
                    }
                }


                //make cover page

                SortedList parameters = new SortedList();
                // All eighteen group counters and the four totals are passed, including param23 to
                // param25, which the older branch does not send.
                parameters.Add("normalVisitCount", normalVisitCount);
                parameters.Add("specialVisitCount", specialVisitCount);
                parameters.Add("normalServiceCount", normalServiceCount);
                parameters.Add("specialServiceCount", specialServiceCount);
                parameters.Add("param1", param1);
                parameters.Add("param12", param12);
                parameters.Add("param13", param13);
                parameters.Add("param14", param14);
                parameters.Add("param15", param15);
                parameters.Add("param16", param16);
                parameters.Add("param17", param17);
                parameters.Add("param18", param18);
                parameters.Add("param19", param19);
                parameters.Add("param20", param20);
                parameters.Add("param21", param21);
                parameters.Add("param22", param22);
                parameters.Add("param23", param23);
                parameters.Add("param24", param24);
                parameters.Add("param25", param25);
                parameters.Add("param26", param26);
                parameters.Add("param27", param27);
                parameters.Add("param28", param28);

                //get other info from database
                DataRow row1 = null;
                // The Cover row with ID 1 supplies the same center fields as in the older branch.
                strquery = "SELECT * FROM Cover WHERE ID=1";
                if (!AccessDatabase.Query(Cnn, strquery, out row1))
                {
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                string centerName = row1.IsNull("centerName") ? "" : (string)row1["centerName"];
                string speciality = row1.IsNull("Speciality") ? "" : (string)row1["Speciality"];
                string city = row1.IsNull("city") ? "" : (string)row1["city"];
                string statename = row1.IsNull("statename") ? "" : (string)row1["statename"];

                string firstTitle = @"مدیریت درمان تامین اجتماعی " + statename;
                string title = @"<div style=""line-height:1.4;""><b>دفتر رسیدگی به اسناد پزشکی سازمان تامین اجتماعی :</b>" +
                    @"<br/>احتراما بدینوسیله صورتحساب    <b>" +
                    DateAdv.PersianMonth(month) + "    </b>ماه سال    <b>" +
                    year.ToString() + @"</b>    مربوط به بیمه شدگان تحت پوشش آن سازمان جهت رسیدگی و پرداخت به شرح ذیل ارسال می گردد.";

                // The footer is fetched after all counting is done. A version read failure shows
                // its own message, and the cover is still built with an empty footer.
                parameters.Add("parnak", GetReportFooter());
                parameters.Add("title", title);
                parameters.Add("firstTitle", firstTitle);
                parameters.Add("doctorid", MedicalVars.isClinic ? "" : MedicalVars.customerID);
                parameters.Add("doctorname", MedicalVars.isClinic ? "" : GlobalTasks.ChangeDoctorName(MedicalVars.customerName));
                parameters.Add("speciality", speciality);
                parameters.Add("city", city);
                

                // Only the template name differs from the older branch. The output file name
                // cover.pdf is the same.
                Stream sr = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.cover_tamin1400.mrt");

                string outfile = filePath + @"\cover.pdf";
                JalbeLor stiReport = new JalbeLor(sr, parameters, "جلد گزارش بیمه", outfile);
                TeltazoReportStruct report;
                report.Report_Type = TeltazoReportType.COVER_TAMIN;
                report.Report_Name = "جلد گزارش بیمه";
                report.stiReport = stiReport;
                reportList.Add(report);

                return true;
            }
            catch (Exception ex)
            {
                // A null Cnn makes this call throw, and the empty catch swallows it. The finally
                // block checks for null itself before closing.
                try
                {
                    Cnn.Close();
                }
                catch
                { }
                Error.SaveToFile(ex, "Error 428");
                CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
            finally
            {
                if (Cnn != null)
                    Cnn.Close();
            }
        }





        /// <summary>
        /// Builds a statistics list of the month's PT 103 prescriptions. One query returns every
        /// service row of those prescriptions. A second query returns one grouped row per
        /// prescription with its counter columns set to zero, and each service row adds one to a
        /// counter in its own prescription's row. A false query result shows error 425, while any
        /// exception returns false without a log or a message.
        /// </summary>
        internal bool RptStatisticsPrescription(int year, int month, string filePath, ref List<TeltazoReportStruct> reportList)
        {
            DataTable dt = null;
            DataSet ds = null;
            string yearMonth = year.ToString().Substring(2);
            yearMonth += month.ToString("D2");
            int pres_Id, grid;

            OleDbConnection Cnn = null;
            try
            {
                Cnn = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                Cnn.Open();

                // The detail rows are ordered by id, but the loop below finds each target row by
                // id, so the order does not change the counts.
                string strquery = string.Format(@"SELECT Prescription.id, ServiceDetail2.gid, ServiceDetail2.scode, ServiceDetail2.fk_groupPrice
                        FROM (Prescription INNER JOIN PresDetail ON Prescription.id = PresDetail.id) INNER JOIN ServiceDetail2 ON PresDetail.sid = ServiceDetail2.sid
                        WHERE Mid(Prescription.RD,1,4)='{0}' and Prescription.PT=103 ORDER BY Prescription.id", yearMonth);
                if (!AccessDatabase.Query(Cnn, strquery, out dt))
                {
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                // The grouped query gives one row per prescription, with every counter column
                // starting at zero, so the loop below can add to them. InsuranceShare is the sum
                // of MP minus the sum of MS over that prescription's detail rows.
                strquery = string.Format(@"SELECT Prescription.id, Prescription.NE + ' ' + Prescription.FY AS PatientName, Prescription.SN, Prescription.RD, Sum(PresDetail.MP)-Sum(PresDetail.MS) AS InsuranceShare, 0 AS visit,
                        0 AS graphi, 0 AS keshidanGhodami, 0 AS keshidanKhalfi, 0 AS keshidanAghl, 0 AS jermgiriBala, 0 AS jermgiriZir, 0 AS keshidanGhodamiShiri, 0 AS keshidanKhalfiShiri, 0 AS others
                    FROM (Prescription INNER JOIN PresDetail ON Prescription.id = PresDetail.id) INNER JOIN ServiceDetail2 ON PresDetail.sid = ServiceDetail2.sid
                    WHERE Mid(Prescription.RD,1,4)='{0}' and Prescription.PT=103 
                    GROUP BY Prescription.id, Prescription.NE, Prescription.FY, Prescription.SN, Prescription.RD ORDER BY Prescription.RD, Prescription.id", yearMonth);
                // This overload fills a DataSet, and the loop and the report both use its first
                // table.
                if (!AccessDatabase.Query(Cnn, strquery, out ds))
                {
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                string columnName;
                foreach (DataRow row in dt.Rows)
                {
                    // Every row starts as others, so a service whose price group is not handled in
                    // the switch counts in the others column.
                    columnName = "others";
                    pres_Id = Convert.ToInt32(row["id"]);
                    grid = Convert.ToInt32(row["gid"]);
                    // Visit rows are sent to the visit column before their price group is read, so
                    // a visit's group never changes the result.
                    if (grid == 51)
                    {
                        columnName = "visit";
                    }
                    else
                    {
                        int gprice = Convert.ToInt32(row["fk_groupPrice"]);
                        switch (gprice)
                        {
                            case 1030:
                                columnName = "graphi";
                                break;
                            case 1080:
                                // Within the 1080 and 1090 groups, gid 7 goes to the
                                // permanent-tooth column and any other gid goes to the Shiri
                                // column.
                                columnName = grid == 7 ? "keshidanGhodami" : "keshidanGhodamiShiri";
                                break;
                            case 1090:
                                columnName = grid == 7 ? "keshidanKhalfi" : "keshidanKhalfiShiri";
                                break;
                            case 1100:
                                columnName = "keshidanAghl";
                                break;
                            case 1051:
                                columnName = "jermgiriBala";
                                break;
                            case 1052:
                                columnName = "jermgiriZir";
                                break;
                            case 1050:
                                // The 1050 group counts as both an upper and a lower scaling. The
                                // comma-separated name is split below, so each of the two columns
                                // goes up by one.
                                columnName = "jermgiriBala,jermgiriZir";
                                break;
                        }
                    }

                    // Splitting on the comma turns a single name into a one-item array, so the
                    // same loop handles both one column and the 1050 pair. For example, a
                    // prescription with one 1030 row and one 1050 row ends with graphi 1,
                    // jermgiriBala 1 and jermgiriZir 1.
                    foreach (string tempCol in columnName.Split(new char[] { ',' }))
                    {
                        // Each service row adds one to the column of its prescription's row in the
                        // grouped table. Select returns the same single row on both sides, because
                        // the grouped table has one row per id. A row whose id is missing there
                        // throws, and the catch returns false.
                        ds.Tables[0].Select(string.Format("id={0}", pres_Id))[0][tempCol] = Convert.ToInt32(ds.Tables[0].Select(string.Format("id={0}", pres_Id))[0][tempCol]) + 1;
                    }
                }

                // The key here is Title with a capital T, unlike the title key that totalPres and
                // the cover methods use.
                SortedList parameters = new SortedList();
                string title = "لیست نسخ بیمه تأمین اجتماعی - " + DateAdv.PersianMonth(month) + " " + year.ToString();
                parameters.Add("Title", title);
                parameters.Add("parnak", GetReportFooter());
                Stream sr = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"Dentist.StiReport.TaminStatisticsPrescription.mrt");
                // The output file is TaminReport.pdf in filePath.
                string outfile = filePath + @"\TaminReport.pdf";

                JalbeLor stiReport = new JalbeLor(sr, ds, parameters, "جلد گزارش بیمه", outfile);
                TeltazoReportStruct report;
                // Tagged GENERAL_LIST, the same type that RptGraphicalList uses.
                report.Report_Type = TeltazoReportType.GENERAL_LIST;
                report.Report_Name = "گزارش آماری بیمه";
                report.stiReport = stiReport;
                reportList.Add(report);

                return true;
            }
            catch
            {
                // Any exception, such as a failed Open or a prescription id missing from the
                // grouped table, returns false here. Nothing is logged, no message is shown and
                // the wait form is not hidden.
                return false;
            }
            finally
            {
                // The connection is closed on every path that got past its construction.
                if (Cnn != null)
                    Cnn.Close();
            }
        }


        /// <summary>
        /// Builds a service grid of the month's PT 103 prescriptions. Each service row writes an
        /// entry into one text cell of its prescription's row and adds one to a matching count
        /// column. A second pass then fills Age from RD and birthDate. groupByDoctor only chooses
        /// which embedded template lays out the same data. A false query result shows error 425,
        /// and an exception returns false silently.
        /// </summary>
        internal bool RptGraphicalList(int year, int month, string filePath, bool groupByDoctor, ref List<TeltazoReportStruct> reportList)
        {
            DataTable dt = null;
            DataSet ds = null;
            string yearMonth = year.ToString().Substring(2);
            yearMonth += month.ToString("D2");
            int pres_Id, grid;

            OleDbConnection Cnn = null;
            try
            {
                Cnn = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                Cnn.Open();

                // The join on priceGroup makes gid here the price group's own gid, which equals
                // the service's fk_groupPrice. Service rows whose group has no priceGroup row are
                // dropped from the grid.
                string strquery = string.Format(@"SELECT Prescription.id, ServiceDetail2.scode, priceGroup.gid, 
                        priceGroup.gname
                    FROM ((Prescription INNER JOIN PresDetail ON Prescription.id = PresDetail.id) INNER JOIN ServiceDetail2 ON PresDetail.sid = ServiceDetail2.sid) 
                        INNER JOIN priceGroup ON ServiceDetail2.fk_groupPrice = priceGroup.gid
                    WHERE Mid(Prescription.RD,1,4)='{0}' AND Prescription.PT=103", yearMonth);
                if (!AccessDatabase.Query(Cnn, strquery, out dt))
                {
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                // This query reads Prescription LEFT JOIN Doctor with no PresDetail join, so
                // prescriptions without any service row still appear, with empty cells and zero
                // counts. The text cells start as empty strings and the counters start at zero, so
                // the loop below can append to them and add to them.
                strquery = string.Format(@"SELECT Prescription.id, Prescription.SN, Prescription.NE+' '+Prescription.FY AS PatientName, Prescription.RD, Prescription.PC, Doctor.PF,
                        '' as KG1, '' as KG2, '' as KG3, '' as KG4, 
                        '' as KK1, '' as KK2, '' as KK3, '' as KK4, 
                        '' as KA1, '' as KA2, '' as KA3, '' as KA4, 
                        '' as F1, '' as F2, '' as F3, '' as F4, 
                        '' AS Visit, '' AS Others, BirthDate, '' AS Age,
                        0 as countKG, 0 as countKK, 0 as countKA, 0 as countF, 0 as countVisit, 0 as countOther
                    FROM Prescription LEFT JOIN Doctor ON Prescription.PC=Doctor.PC
                    WHERE Mid(Prescription.RD,1,4)='{0}' AND Prescription.PT=103
                    ORDER BY Prescription.RD, Prescription.id", yearMonth);
                if (!AccessDatabase.Query(Cnn, strquery, out ds))
                {
                    CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                int count;
                string rec, entry, columnName;
                foreach (DataRow row in dt.Rows)
                {
                    pres_Id = Convert.ToInt32(row["id"]);
                    grid = Convert.ToInt32(row["gid"]);

                    string code = Convert.ToString(row["scode"]);
                    string gname = Convert.ToString(row["gname"]);

                    // For each service row the switch sets rec, the text column to write, entry,
                    // the text to add, and columnName, the count column to raise.
                    switch (grid)
                    {
                        case 1010://ملاقات كشيك
                        case 1020://ملاقات بیمارستانی
                            rec = "Visit";
                            entry = "*";
                            columnName = "countVisit";
                            break;
                        case 1080://کشیدن دندان
                            // The fourth character of the service code picks the column through
                            // CheckDenCode, and the fifth character is the entry written into it.
                            // Codes shorter than five characters throw here, and the catch then
                            // makes the whole report return false.
                            rec = "KG" + CheckDenCode(code.Substring(3, 1));
                            entry = code.Substring(4, 1);
                            columnName = "countKG";
                            break;
                        case 1090: //کشیدن دندان
                            // For example, code "12361" in group 1090 gives the fourth character
                            // "6", which CheckDenCode turns into "2", so rec is KK2, entry is "1"
                            // and countKK goes up by one.
                            rec = "KK" + CheckDenCode(code.Substring(3, 1));
                            entry = code.Substring(4, 1);
                            columnName = "countKK";
                            break;
                        case 1100: //کشیدن دندان
                            rec = "KA" + CheckDenCode(code.Substring(3, 1));
                            entry = code.Substring(4, 1);
                            columnName = "countKA";
                            break;
                        case 1070: //عکس
                            switch (code)
                            {
                                case "830005": rec = "F1";
                                    break;
                                case "830025": rec = "F2";
                                    break;
                                case "830035": rec = "F3";
                                    break;
                                case "830015": rec = "F4";
                                    break;
                                // A picture code not listed here is counted in F1.
                                default : rec = "F1";
                                    break;
                            }
                            // Every picture code writes the entry 6 into one of F1 to F4. Because
                            // of the Contains check below, a cell shows 6 at most once however
                            // many pictures fall in it.
                            entry = "6";
                            columnName = "countF";
                            break;
                        // Any other price group lands in Others, with the group name as the entry
                        // text.
                        default:
                            // rec is lower-case others while the query names the column Others.
                            // DataRow lookup by column name falls back to a case-insensitive
                            // match, so the Others column is found.
                            rec = "others";
                            entry = gname;
                            columnName = "countOther";
                            break;
                    }

                    // The tooth and visit cells hold space-separated entries, and an entry is
                    // added only if the text is not already in the cell. This is a substring test,
                    // so an entry that is part of one already present is skipped, while the count
                    // below still goes up. For example, with "12" in the cell, adding "1" changes
                    // nothing in the text.
                    string recValue = ds.Tables[0].Select(string.Format("id={0}", pres_Id))[0][rec].ToString();
                    if (!recValue.Contains(entry))
                    {
                        if (recValue != "")
                        {
                            recValue += " ";
                        }
                        recValue += entry;
                        // Select runs again for the write, and it returns the same first row with
                        // this id as the read above.
                        ds.Tables[0].Select(string.Format("id={0}", pres_Id))[0][rec] = recValue;
                    }

                    // The count column goes up once per service row, even when the entry text
                    // above was not added, so the counts hold how many services there were, not
                    // how many distinct entries.
                    count = Convert.ToInt32(ds.Tables[0].Select(string.Format("id={0}", pres_Id))[0][columnName]) + 1;
                    ds.Tables[0].Select(string.Format("id={0}", pres_Id))[0][columnName] = count;
                }

                // This second pass runs after every service has been placed and fills Age in each
                // row that has a birth date.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // The query selects the column as BirthDate. The lower-case name here still
                    // finds it through the case-insensitive column lookup.
                    if (!row.IsNull("birthDate"))
                    {
                        try
                        {
                            // The age is worked out from the two-digit year at the start of RD and
                            // the four-digit year at the start of birthDate. For example, RD
                            // "9912..." with birthDate "1380..." gives 1399 - 1380 = 19, if
                            // GetYear turns 99 into 1399. An age of zero or less is left blank,
                            // and a bad value only skips that row.
                            int currentYear = DateAdv.GetYear(Convert.ToInt32(row["RD"].ToString().Substring(0, 2)), DateAdv.YearFormat.Digit2);
                            int birthYear = Convert.ToInt32(row["birthDate"].ToString().Substring(0, 4));
                            int age = currentYear - birthYear;
                            row["Age"] = age > 0 ? age.ToString() : "";
                        }
                        catch
                        { }
                    }
                }

                SortedList parameters = new SortedList();
                string title = "لیست خدمات دندانپزشکان بیمه تأمین اجتماعی - " + DateAdv.PersianMonth(month) + " " + year.ToString();
                parameters.Add("Title", title);
                parameters.Add("parnak", GetReportFooter());
                // With groupByDoctor, the layout that groups rows by the doctor code PC is used.
                // The data is the same either way.
                string resourceName = groupByDoctor ? @"Dentist.StiReport.TaminGraphicalReportPC.mrt" : @"Dentist.StiReport.TaminGraphicalReport.mrt";
                Stream sr = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                // Both layouts write to GraphicalReport.pdf in filePath.
                string outfile = filePath + @"\GraphicalReport.pdf";

                JalbeLor stiReport = new JalbeLor(sr, ds, parameters, "لیست خدمات دندانپزشکان", outfile);
                TeltazoReportStruct report;
                report.Report_Type = TeltazoReportType.GENERAL_LIST;
                report.Report_Name = "لیست خدمات دندانپزشکان";
                report.stiReport = stiReport;
                reportList.Add(report);

                return true;
            }
            catch
            {
                // As in the statistics list, an exception returns false without a log, a message
                // or hiding the wait form.
                return false;
            }
            finally
            {
                if (Cnn != null)
                    Cnn.Close();
            }
        }


        /// <summary>
        /// Maps "5" to "1", "6" to "2", "7" to "3" and "8" to "4", so each pair shares one of the
        /// four KG, KK or KA columns. Any other value passes through unchanged, and a result
        /// outside "1" to "4" names a column that does not exist, which throws in the caller.
        /// </summary>
        string CheckDenCode(string denNumber)
        {
            switch (denNumber)
            {
                case "5": return "1";
                case "6": return "2";
                case "7": return "3";
                case "8": return "4";
                // For example, "2" comes back as "2" and selects KG2, while "9" comes back as "9"
                // and selects KG9, which the grouped query does not create.
                default: return denNumber;
            }
        }







    }
}
