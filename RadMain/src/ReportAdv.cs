/*
 * Builds the insurance cover pages and one physiotherapy list for a range of months, each as a
 * JalbeLor report that is appended to the caller's list of GalviLorStruct entries. Most methods
 * turn the year and months into four-character year-month patterns and query the Prescription and
 * PresDetail tables through OLE DB. They add up counts and amounts per prescription category, read
 * the Cover settings row, and put HTML fragments and numbers into a SortedList of named values for
 * an embedded template stream. SalamatCover works instead from tables already loaded into an
 * OutputData. Most failure paths hide the wait form with CloseWaitForm, show a numbered error
 * message and return false; GetReportFooter supplies the shared "parnak" footer value.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using MedicalResource;
using DordeRa;
using BralaTix;


namespace RadMain
{
    /// <summary>
    /// Holds the report builders; TaminCoverF1105, TaminCoverWithMama, NirooCover and KomitehCover
    /// are instance methods, while SalamatCover and SalamatPhysiotherapyReport are static and need
    /// no instance.
    /// </summary>
    class ReportAdv
    {
        #region Variable Definition ...................................................................................................
        internal const bool ShowDialogForReport = false;
        #endregion


        #region Core Section --------------------------------------------------------------------------------------------------------
        #region " > ReportAdv(Constructor)()

        public ReportAdv()
        {

        }
        
        #endregion
        
        #region --- CloseWaitForm
        /// <summary>
        /// Hides the first open form whose runtime type is exactly frmWait and then stops looking,
        /// so any further frmWait instances stay as they are; with no such form it does nothing.
        /// </summary>
        internal static void CloseWaitForm()
        {
            foreach (Form frmc in Application.OpenForms)
            {
                // GetType() equality does not match subclasses of frmWait.
                if (frmc.GetType() == typeof(frmWait))
                {
                    ThreadFunction.SetControlVisible(frmc, frmc, false);
                    return;
                }
            }
        }
        #endregion
        
        #region --- totalPres
        internal void totalPres(int _year, int _month, string _final_path, ref List<GalviLorStruct> _ReportList)
        {
        }
        #endregion

        #region --- GetReportFooter()
        /// <summary>
        /// Returns an HTML div with the program's file version filled into its {0} slot; every
        /// report below stores it under the "parnak" key.
        /// </summary>
        internal static string GetReportFooter()
        {
            try
            {
                // Reads the version resource of the main executable, located as StartupPath plus
                // MedicalVars.mainFileName; a missing file ends up in the catch block.
                string versionFile = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.StartupPath + @"\" + MedicalVars.mainFileName).FileVersion;
                versionFile = ParizFileVersion.ProcessFileVersion(versionFile);

                // The software name is joined into the pattern before string.Format runs, so only
                // the processed version string goes through the {0} placeholder.
                return string.Format(@"<div>نرم افزار " + MedicalVars.persianSoftwareName + @" ( نسخه {0} ) - گروه نرم افزاری نمونه - تلفن: 00000000-000</div>", versionFile);

            }
            catch (Exception ex)
            {
                // On any failure the error is logged, the wait form is hidden and a message is
                // shown, and callers receive an empty footer string rather than an exception.
                Error.SaveToFile(ex, "Error 157");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 157", ParizMessageIcon.Error, "Error 157");
                return "";
            }
        }
        #endregion


        #region - TaminCoverF1105
        /// <summary>
        /// فرم تحویل صورت حساب مانده گیری
        /// </summary>
        internal bool TaminCoverF1105(int year, int month, int monthTo, string filePath, ref List<GalviLorStruct> reportList)
        {
            // The year keeps the digits after its first two and the month is padded to two digits,
            // so year 1402 with month 5 gives "0205"; these strings are compared with the first
            // four characters of RD.
            string datePatternF1105 = year.ToString().Substring(2) + (month).ToString("D2");
            string datePatternF1105To = year.ToString().Substring(2) + (monthTo).ToString("D2");


            // Declared outside the try block so that the catch block can reach it, even when the
            // constructor or Open call is the step that threw.
            OleDbConnection olcon = null;

            try
            {
                olcon = new OleDbConnection(MedicalVars.dataConnectionString);
                olcon.Open();

                string sql;

                // Selects insurance type 103 prescriptions whose RD prefix falls within the range.
                // The comparison is between strings, and it orders correctly only because both
                // patterns are fixed-width yyMM, for example "0201" to "0203".
                sql = string.Format("SELECT pid,CK FROM Prescription WHERE Mid(RD,1,4)>='{0}' and Mid(RD,1,4)<='{1}' and PT=103",
                      datePatternF1105, datePatternF1105To);

                // On a failed query the wait form is hidden, error 425 is shown and false is
                // returned; no report is added.
                DataTable dt = null;
                if (!AccessDatabase.Query(olcon, sql, out dt))
                {
                    CloseWaitForm();
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                int normalCount = 0;
                int specialCount = 0;

                // Each category keeps three running totals: total price (MP), insurance share (MI)
                // and patient share (MS).
                long normalPrice = 0, specialPrice = 0;

                long normalInsurancePrice = 0, specialInsurancePrice = 0;

                long normalPatientShare = 0, specialPatientShare = 0;


                // Sends one PresDetail query per prescription on the open connection. The price
                // sums are long.
                foreach (DataRow dr in dt.Rows)
                {
                    int pid = Convert.ToInt32(dr["pid"]);

                    // A null CK counts as 1; only CK equal to 2 goes to the special bucket and any
                    // other value goes to normal. For example, CK 3 is treated as normal.
                    int ck = dr.IsNull("CK") ? 1 : Convert.ToInt32(dr["CK"]);

                    sql = string.Format("SELECT MP, MS, MI FROM PresDetail WHERE PID={0}", pid);
                    DataTable dtDetail = null;
                    if (!AccessDatabase.Query(olcon, sql, out dtDetail))
                    {
                        CloseWaitForm();
                        BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }

                    // Every detail row of a prescription is added to the same bucket, the one
                    // chosen by that prescription's CK; each value goes through Convert.ToInt32
                    // before it is added to the long sum.
                    foreach (DataRow drDetail in dtDetail.Rows)
                    {
                        // Get Mali
                        if (ck == 2)
                        {
                            specialPrice += Convert.ToInt32(drDetail["mp"]);
                            specialInsurancePrice += Convert.ToInt32(drDetail["MI"]);
                            specialPatientShare += Convert.ToInt32(drDetail["MS"]);
                        }
                        else
                        {
                            normalPrice += Convert.ToInt32(drDetail["mp"]);
                            normalInsurancePrice += Convert.ToInt32(drDetail["MI"]);
                            normalPatientShare += Convert.ToInt32(drDetail["MS"]);
                        }
                    }

                    // The count goes up once per prescription and not per detail row, so a
                    // prescription with no detail rows still adds 1 to the count and nothing to
                    // the sums.
                    if (ck == 2)
                        specialCount++;
                    else
                        normalCount++;
                }


                // SortedList.Add throws on a duplicate key, so the keys added here and the keys
                // added just before the report is built must all differ.
                SortedList data = new SortedList();
                data.Add("normalCount", normalCount);
                data.Add("normalPrice", normalPrice);
                data.Add("normalInsurancePrice", normalInsurancePrice);
                data.Add("normalPatientShare", normalPatientShare);
                data.Add("specialCount", specialCount);
                data.Add("specialPrice", specialPrice);
                data.Add("specialInsurancePrice", specialInsurancePrice);
                data.Add("specialPatientShare", specialPatientShare);



                DataRow drCover=null;
                // Only the settings row with ID 1 is used for the center, bank and contact
                // details.
                sql = "SELECT * FROM Cover WHERE ID=1";
                if (!AccessDatabase.Query(olcon, sql, out drCover))
                {
                    CloseWaitForm();
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                // Each null column becomes an empty string, so the HTML lines below always receive
                // a string.
                string centerName = drCover.IsNull("centerName") ? "" : (string)drCover["centerName"];
                string doctorSpecialty = drCover.IsNull("taminDoctorSpecialty") ? "" : (string)drCover["taminDoctorSpecialty"];
                string accountNo = drCover.IsNull("tamin_accountNo") ? "" : (string)drCover["tamin_accountNo"];
                string bankName = drCover.IsNull("tamin_bankname") ? "" : (string)drCover["tamin_bankname"];
                string bankBranch = drCover.IsNull("taminBankBranch") ? "" : (string)drCover["taminBankBranch"];
                string cityName = drCover.IsNull("city") ? "" : (string)drCover["city"];
                string stateName = drCover.IsNull("statename") ? "" : (string)drCover["statename"];
                string address = drCover.IsNull("address") ? "" : (string)drCover["address"];
                string tel = drCover.IsNull("tel") ? "" : (string)drCover["tel"];
                string mobile = drCover.IsNull("mobile") ? "" : (string)drCover["mobile"];


                string contactPerson;
                string reportType = "";

                // Program types that are not listed leave reportType empty, and the title then has
                // nothing after its form label.
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaLab:
                        reportType = "آزمایشگاه";
                        break;
                    case MedicalVars.ProgramType.KianaRad:
                        reportType = "رادیولوژی";
                        break;
                    case MedicalVars.ProgramType.Physiotherapy:
                        reportType = "فیزیوتراپی";
                        break;
                }


                // The HTML title holds the state name, the service type and the month range, with
                // the year added after the range.
                string title = @"<div style=""line-height:1.4;"">" +
                               @"<b>دفتر رسیدگی به اسناد پزشکی استان " + stateName + @"</b><br/>" +
                               @"<b>فرم تحویل صورت حساب " + reportType + @"</b><br/>" +
                               @"مربوط به ماه  <b>" + DateAdv.PersianMonth(month);
                               // The second month is shown only when the range spans more than one
                               // month; for example, 1 to 3 gives the first month name, the
                               // joining word, then the third month name.
                               if (month != monthTo)
                                   title += @" تا " + DateAdv.PersianMonth(monthTo);
                    title+= @"  </b>سال  <b>" + year + @"</b></div>"
                               ;

                string centerNameLine = "";
                string doctorIDLine = "";
                string doctorSpecialtyLine = "";

                // A clinic shows the center name, falling back to customerName when the Cover row
                // has none. Otherwise the doctor's name and ID are shown, while
                // doctorSpecialtyLine stays empty in this form.
                if (MedicalVars.isClinic)
                    centerNameLine = @"نام مرکز: <b>" + (centerName == "" ? MedicalVars.customerName : centerName) + @"</b>";
                else
                {
                    centerNameLine = @"نام پزشک: <b>" + GlobalTasks.ChangeDoctorName(MedicalVars.customerName) + @"</b>";
                    // Substring(1) drops the first character of customerID; an empty customerID
                    // throws, and the catch block reports that as error 428.
                    doctorIDLine = @"شماره نظام پزشکی: <b>" + MedicalVars.customerID.Substring(1) + @"</b>";
                }

                string bankNameLine = @"بانک: <b>" + bankName + @"</b>";
                string bankBranchLine = @"شعبه: <b>" + bankBranch + @"</b>";
                string accountNoLine = @"شماره حساب: <b>" + accountNo + @"</b>";
                string cityNameLine = @"نام شهرستان: <b>" + cityName + @"</b>";




                string footer;
                // Telephone and mobile are joined with " - " only when both are present. For
                // example, tel "" and mobile "0912" give "0912", while both filled give "tel -
                // mobile".
                contactPerson = tel;
                if (mobile != "")
                {
                    if (contactPerson != "")
                        contactPerson += @" - ";
                    contactPerson += mobile;
                }
                footer = @"<div style=""line-height:1.2;"">آدرس: <b>" + address + @"</b><br/>" + @"تلفن: <b>" + contactPerson + @"</b></div>";


                
                // The embedded template for this cover form; the named values in data fill its
                // fields.
                Stream sourceStream = global::GalviLor.Reports.Tamin.CoverF1105;

                // The PDF target sits directly in filePath as cover.pdf, which is the same name
                // NirooCover and KomitehCover use.
                string targetFileName = filePath + @"\cover.pdf";

                // These keys carry ready-made HTML lines, while the earlier keys carry raw counts
                // and longs.
                data.Add("parnak", GetReportFooter());
                data.Add("title", title);
                data.Add("footer", footer);
                data.Add("centerName", centerNameLine);
                data.Add("doctorID", doctorIDLine);
                data.Add("doctorSpecialty", doctorSpecialtyLine);
                data.Add("bankName", bankNameLine);
                data.Add("bankBranch", bankBranchLine);
                data.Add("accountNo", accountNoLine);
                data.Add("city", cityNameLine);

                // The report object, with its display name and target file, is handed back through
                // reportList for the caller to process.
                JalbeLor rep = new JalbeLor(sourceStream, data, "جلد گزارش بیمه", targetFileName);


                // COVER_TAMIN is the type also used by TaminCoverWithMama, and the two are told
                // apart by Report_Name and file name.
                GalviLorStruct rs = new GalviLorStruct();
                rs.Report_Type = GalviLorType.COVER_TAMIN;
                rs.Report_Name = "جلد گزارش بیمه";
                rs.stiReport = rep;
                reportList.Add(rs);


                return true;


                
            }
            catch (Exception ex)
            {
                // Close is wrapped in its own try block because olcon may still be null or
                // unopened here; any error from it is ignored so that the original exception is
                // the one reported.
                try
                {
                    olcon.Close();
                }
                catch
                { }

                Error.SaveToFile(ex, "Error 428");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
        }
        #endregion

        #region - SalamatPhysiotherapyReport
        /// <summary>
        /// Unlike the cover methods, this one passes the raw joined rows as the report's data
        /// source, not aggregated values, and it opens no connection itself.
        /// </summary>
        internal static bool SalamatPhysiotherapyReport(int year, int month, int monthTo, string filePath, ref List<GalviLorStruct> reportList)
        {
            string datePattern = year.ToString().Substring(2) + (month).ToString("D2");
            string datePatternTo = year.ToString().Substring(2) + (monthTo).ToString("D2");

            try
            {
                string sql;

                // Joins Insurance, Prescription and PresDetail, giving one row per detail line.
                // Insurance types above 105 are kept, so a prescription with three detail lines
                // appears three times with its own session count, organ count and insurance share.
                sql = string.Format(@"SELECT Prescription.fname+' '+Prescription.lname AS PatientName, Prescription.SN AS InsuranceNumber, Prescription.DoctorName, Prescription.ND AS PrescriptionDate, 
                    Prescription.LD AS LastSessionDate, PresDetail.MR AS SessionCount, PresDetail.OrganCount, PresDetail.MI AS InsuranceShare, Insurance.SubInsurerName
                    FROM Insurance INNER JOIN (Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) ON Insurance.ID = Prescription.PT
                    WHERE Mid(RD,1,4)>='{0}' and Mid(RD,1,4)<='{1}' and PT>105",
                        datePattern, datePatternTo);

                DataSet dt = null;
                // Database.Query takes the connection string and fills a DataSet, so no connection
                // object has to be closed in the catch block.
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out dt))
                {
                    CloseWaitForm();
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }


                Stream sourceStream = global::GalviLor.Reports.Salamat.ServiceNew;

                string targetFileName = filePath + @"\ListPhy.pdf";

                SortedList data = new SortedList();

                string title = @"<div>فهرست نسخ ماه <b>" + DateAdv.PersianMonth(month);
                if (month != monthTo)
                    title += @" تا " + DateAdv.PersianMonth(monthTo);
                title += @"  </b>سال  <b>" + year + @"</b></div>";

                // The key is "Title" with a capital T, unlike the lowercase "title" used by the
                // cover templates.
                data.Add("Title", title);
                data.Add("parnak", GetReportFooter());

                // This JalbeLor overload also takes the DataSet, which supplies the template's
                // rows as well as the named values.
                JalbeLor rep = new JalbeLor(sourceStream, dt, data, "فهرست نسخ فیزیوتراپی", targetFileName);


                GalviLorStruct rs = new GalviLorStruct();
                rs.Report_Type = GalviLorType.SALAMAT_PHY_LIST;
                rs.Report_Name = "فهرست نسخ فیزیوتراپی";
                rs.stiReport = rep;
                reportList.Add(rs);

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 428");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
        }
        #endregion

        #region - TaminCoverWithMama
        /// <summary>
        /// فرم جلد تکه سازمان
        /// </summary>
        internal bool TaminCoverWithMama(int year, int month, int monthTo, string filePath, ref List<GalviLorStruct> reportList)
        {
            // Same yyMM patterns as TaminCoverF1105; for example, year 1401 with months 7 to 9
            // gives "0107" and "0109".
            string datePattern = year.ToString().Substring(2) + (month).ToString("D2");
            string datePatternTo = year.ToString().Substring(2) + (monthTo).ToString("D2");

            OleDbConnection olcon = null;

            try
            {
                olcon = new OleDbConnection(MedicalVars.dataConnectionString);
                olcon.Open();

                string sql;

                // Also fetches the mama column, which adds a third category next to normal and
                // special.
                sql = string.Format("SELECT pid,CK,mama FROM Prescription WHERE Mid(RD,1,4)>='{0}' and Mid(RD,1,4)<='{1}' and PT=103",
                      datePattern, datePatternTo);

                
                DataTable dt=null;
                if (!AccessDatabase.Query(olcon, sql, out dt))
                {
                    CloseWaitForm();
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                int normalCount = 0;
                int specialCount = 0;
                int mamaCount = 0;

                long normalPrice = 0, specialPrice = 0, mamaPrice = 0;

                long normalInsurancePrice = 0, specialInsurancePrice = 0, mamaInsurancePrice = 0;

                long normalPatientShare = 0, specialPatientShare = 0, mamaPatientShare = 0;


                foreach (DataRow dr in dt.Rows)
                {
                    int pid = Convert.ToInt32(dr["pid"]);

                    int ck = dr.IsNull("CK") ? 1 : Convert.ToInt32(dr["CK"]);
                    // A null mama counts as false.
                    bool mama = !dr.IsNull("mama") && Convert.ToBoolean(dr["mama"]);

                    sql = string.Format("SELECT MP, MS, MI FROM PresDetail WHERE PID={0}", pid);
                    DataTable dtDetail = null;
                    if (!AccessDatabase.Query(olcon, sql, out dtDetail))
                    {
                        CloseWaitForm();
                        BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }

                    // mama takes precedence over CK. A prescription with CK 2 and mama true goes
                    // entirely to the mama bucket, and only prescriptions without mama are split
                    // by CK as in TaminCoverF1105.
                    foreach (DataRow drDetail in dtDetail.Rows)
                    {
                        // Get Mali


                        if (mama == true)
                        {
                            mamaPrice += Convert.ToInt32(drDetail["mp"]);
                            mamaInsurancePrice += Convert.ToInt32(drDetail["MI"]);
                            mamaPatientShare += Convert.ToInt32(drDetail["MS"]);
                        }
                        else if (ck == 2)
                        {
                            specialPrice += Convert.ToInt32(drDetail["mp"]);
                            specialInsurancePrice += Convert.ToInt32(drDetail["MI"]);
                            specialPatientShare += Convert.ToInt32(drDetail["MS"]);
                        }
                        else
                        {
                            normalPrice += Convert.ToInt32(drDetail["mp"]);
                            normalInsurancePrice += Convert.ToInt32(drDetail["MI"]);
                            normalPatientShare += Convert.ToInt32(drDetail["MS"]);
                        }
                    }


                    // The count follows the same precedence as the sums, so every prescription is
                    // counted in exactly one of the three categories.
                    if (mama == true)
                        mamaCount++;
                    else if (ck == 2)
                        specialCount++;
                    else
                        normalCount++;
                }


                // The same eight keys as TaminCoverF1105 plus four mama keys, so the CoverF1105New
                // template receives all three categories.
                SortedList data = new SortedList();
                data.Add("normalCount", normalCount);
                data.Add("normalPrice", normalPrice);
                data.Add("normalInsurancePrice", normalInsurancePrice);
                data.Add("normalPatientShare", normalPatientShare);
                data.Add("specialCount", specialCount);
                data.Add("specialPrice", specialPrice);
                data.Add("specialInsurancePrice", specialInsurancePrice);
                data.Add("specialPatientShare", specialPatientShare);
                data.Add("mamaCount", mamaCount);
                data.Add("mamaPrice", mamaPrice);
                data.Add("mamaInsurancePrice", mamaInsurancePrice);
                data.Add("mamaPatientShare", mamaPatientShare);



                DataRow drCover=null;
                sql = "SELECT * FROM Cover WHERE ID=1";
                if (!AccessDatabase.Query(olcon, sql, out drCover))
                {
                    CloseWaitForm();
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                string centerName = drCover.IsNull("centerName") ? "" : (string)drCover["centerName"];
                string doctorSpecialty = drCover.IsNull("taminDoctorSpecialty") ? "" : (string)drCover["taminDoctorSpecialty"];
                string accountNo = drCover.IsNull("tamin_accountNo") ? "" : (string)drCover["tamin_accountNo"];
                string bankName = drCover.IsNull("tamin_bankname") ? "" : (string)drCover["tamin_bankname"];
                string bankBranch = drCover.IsNull("taminBankBranch") ? "" : (string)drCover["taminBankBranch"];
                string cityName = drCover.IsNull("city") ? "" : (string)drCover["city"];
                string stateName = drCover.IsNull("statename") ? "" : (string)drCover["statename"];
                string address = drCover.IsNull("address") ? "" : (string)drCover["address"];
                string tel = drCover.IsNull("tel") ? "" : (string)drCover["tel"];
                string mobile = drCover.IsNull("mobile") ? "" : (string)drCover["mobile"];

                string serviceName = "";

                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaLab:
                        serviceName = "آزمایشگاه";
                        break;
                    case MedicalVars.ProgramType.KianaRad:
                        serviceName = "رادیولوژی";
                        break;
                    case MedicalVars.ProgramType.Physiotherapy:
                        serviceName = "فیزیوتراپی";
                        break;
                }




                string title = @"<div style=""line-height:1.4;"">" +
                               @"<b>دفتر رسیدگی به اسناد پزشکی استان " + stateName + @"</b><br/>" +
                               @"<b>فرم تحویل صورت حساب " + serviceName + @"</b><br/>" +
                               @"مربوط به ماه  <b>" + DateAdv.PersianMonth(month);
                if (month != monthTo)
                    title += @" تا " + DateAdv.PersianMonth(monthTo);
                title += @"  </b>سال  <b>" + year + @"</b></div>"
                               ;

                string centerNameLine = "";
                string doctorIDLine = "";
                string doctorSpecialtyLine = "";

                if (MedicalVars.isClinic)
                    centerNameLine = @"نام مرکز: <b>" + (centerName == "" ? MedicalVars.customerName : centerName) + @"</b>";
                else
                {
                    centerNameLine = @"نام پزشک: <b>" + GlobalTasks.ChangeDoctorName(MedicalVars.customerName) + @"</b>";
                    doctorIDLine = @"شماره نظام پزشکی: <b>" + MedicalVars.customerID.Substring(1) + @"</b>";
                    // Here the specialty line is filled for the non-clinic case, and it stays
                    // empty for clinics.
                    doctorSpecialtyLine = @"نوع تخصص: <b>" + doctorSpecialty + @"</b>";
                }

                string bankNameLine = @"بانک: <b>" + bankName + @"</b>";
                string bankBranchLine = @"شعبه: <b>" + bankBranch + @"</b>";
                string accountNoLine = @"شماره حساب: <b>" + accountNo + @"</b>";
                string cityNameLine = @"نام شهرستان: <b>" + cityName + @"</b>";




                string footer;
                string contactPerson = tel;
                if (mobile != "")
                {
                    if (contactPerson != "")
                        contactPerson += @" - ";
                    contactPerson += mobile;
                }
                footer = @"<div style=""line-height:1.2;"">آدرس: <b>" + address + @"</b><br/>" + @"تلفن: <b>" + contactPerson + @"</b></div>";




                
                // The CoverF1105New template is used, which has the fields for the mama values.
                Stream sourceStream = global::GalviLor.Reports.Tamin.CoverF1105New;

                // Writing to cover2.pdf keeps this cover from overwriting the cover.pdf of
                // TaminCoverF1105 when both target the same folder.
                string targetFileName = filePath + @"\cover2.pdf";

                data.Add("parnak", GetReportFooter());
                data.Add("title", title);
                data.Add("footer", footer);
                data.Add("centerName", centerNameLine);
                data.Add("doctorID", doctorIDLine);
                data.Add("doctorSpecialty", doctorSpecialtyLine);
                data.Add("bankName", bankNameLine);
                data.Add("bankBranch", bankBranchLine);
                data.Add("accountNo", accountNoLine);
                data.Add("city", cityNameLine);

                JalbeLor rep = new JalbeLor(sourceStream, data, "جلد گزارش بیمه-2", targetFileName);


                GalviLorStruct rs = new GalviLorStruct();
                rs.Report_Type = GalviLorType.COVER_TAMIN;
                rs.Report_Name = "جلد گزارش بیمه-2";
                rs.stiReport = rep;
                reportList.Add(rs);


                return true;
                
            }
            catch (Exception ex)
            {
                try
                {
                    olcon.Close();
                }
                catch
                { }

                Error.SaveToFile(ex, "Error 428");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
        }
        #endregion


        #region - NirooCover
        /// <summary>
        /// Builds the cover for insurance type 104 from two separate aggregations: prescriptions
        /// with janbaz equal to 0 and prescriptions with janbaz not equal to 0. newCover selects
        /// between two templates and defaults to the newer one.
        /// </summary>
        internal bool NirooCover(int year, int month, int monthTo, string _final_path, ref List<GalviLorStruct> _ReportList, bool newCover = true)
        {
            string datePattern = year.ToString().Substring(2) + month.ToString("D2");
            string datePatternTo = year.ToString().Substring(2) + monthTo.ToString("D2");

            OleDbConnection olcon = null;

            try
            {
                olcon = new OleDbConnection(MedicalVars.dataConnectionString);
                olcon.Open();


                // The first call, with janbaz false, gives the non-janbaz totals. Its fourth out
                // value is stored in normalPatientShare, while janbazPatientShare is declared but
                // left unassigned.
                long janbazCount, janbazTotalCharge, janbazInsuranceShare, janbazPatientShare;
                long normalPatientShare;
                
                // GetNirooPresCount shows its own message on failure, so here the method only
                // returns false.
                if (!GetNirooPresCount(datePattern, datePatternTo, false, out janbazCount, out janbazTotalCharge, out janbazInsuranceShare, out normalPatientShare))
                {
                    return false;
                }

                long janbazCount2, janbazTotalCharge2, janbazInsuranceShare2, janbazPatientShare2;
                long normalPatientShare2;
                
                // The second call, with janbaz true, gives the janbaz totals, and each call opens
                // its own connection.
                if (!GetNirooPresCount(datePattern, datePatternTo, true, out janbazCount2, out janbazTotalCharge2, out janbazInsuranceShare2, out normalPatientShare2))
                {
                    return false;
                }

                
                // The same ID 1 settings row is read on the connection opened above.
                DataRow dr=null;
                string sql = "SELECT * FROM Cover WHERE ID=1";
                if (!AccessDatabase.Query(olcon, sql, out dr))
                {
                    CloseWaitForm();
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }


                // The eight fields start empty so that every param1 to param8 key is given a
                // string even when its Cover column is null.
                string[] data = new string[8];
                for (int i=0; i<=7; i++)
                {
                    data[i] = "";
                }


                string typeServiceNameIr = "";
                // Here the radiology program type gets a different service label from the one the
                // Tamin and Salamat covers use.
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaLab:
                        typeServiceNameIr = "آزمایشگاه";
                        break;
                    case MedicalVars.ProgramType.KianaRad:
                        typeServiceNameIr = "پرتوپزشکی";
                        break;
                    case MedicalVars.ProgramType.Physiotherapy:
                        typeServiceNameIr = "فیزیوتراپی";
                        break;
                }


                data[0] = "<b>نوع خدمت:</b> " + typeServiceNameIr;


                string centerNameIr = "";
                if (!dr.IsNull("CenterName"))
                    centerNameIr = (string)dr["CenterName"];
                data[1] = @"<b>نام مرکز:</b> " + centerNameIr;
                data[2] = @"<b>ماه:</b> " + DateAdv.PersianMonth(month);
                if (month != monthTo)
                    data[2] += @" تا " + DateAdv.PersianMonth(monthTo);
                data[2] += @" " + year;
                // Looks up the contract code at index 104, the same number used as pt in the
                // queries of GetNirooPresCount.
                data[3] = @"<b>کد کامپیوتری:</b> " + GlobalVars.contractCode[104];
                
                string accountNo = "";
                if (!dr.IsNull("niroo_AccountNo"))
                    accountNo = (string)dr["niroo_AccountNo"];
                data[4] = @"<b>شماره حساب:</b> " + accountNo;

                string bankName = "";
                if (!dr.IsNull("niroo_BankName"))
                    bankName = (string)dr["niroo_BankName"];
                data[5] = @"<b>نام بانک:</b> " + bankName;

                string address = "";
                if (!dr.IsNull("Address"))
                    address = (string)dr["Address"];
                data[6] = address;

                string tel = "";
                string mobile = "";
                if (!dr.IsNull("Tel"))
                    tel = (string)dr["Tel"];
                if (!dr.IsNull("mobile"))
                    mobile = (string)dr["mobile"];
                string contactPerson = tel;
                if (mobile != "")
                {
                    // Unlike the Tamin covers, telephone and mobile are separated by a newline, so
                    // they appear on two lines in this template.
                    if (contactPerson != "")
                        contactPerson += "\n";
                    contactPerson += mobile;
                }
                data[7] = contactPerson;



                // data[0] to data[7] become param1 to param8, for example data[3] with the
                // contract code becomes param3.
                SortedList dataSrc = new SortedList();
                for (int i = 0; i <= 7; i++)
                {
                    dataSrc.Add("param" + (i + 1), data[i]);
                }
                // param9 to param11 carry the non-janbaz count, total and insurance share, while
                // the Janbaz keys carry the same figures from the janbaz call.
                dataSrc.Add("param9", janbazCount);
                dataSrc.Add("param10", janbazTotalCharge);
                dataSrc.Add("param11", janbazInsuranceShare);
                dataSrc.Add("JanbazCount", janbazCount2);
                dataSrc.Add("JanbazTotalCharge", janbazTotalCharge2);
                dataSrc.Add("JanbazInsuranceShare", janbazInsuranceShare2);

                // NormalPatientShare comes from the non-janbaz call, and JanbazPatientShare takes
                // normalPatientShare2 from the janbaz call.
                dataSrc.Add("NormalPatientShare", normalPatientShare);
                dataSrc.Add("JanbazPatientShare", normalPatientShare2);



                string stateName = "";
                if (!dr.IsNull("statename"))
                    stateName = (string)dr["statename"];
                // The state name gets a prefix only when it is not empty, so an empty Cover value
                // leaves param15 empty rather than showing a dangling prefix.
                if (stateName != "")
                    stateName = @" استان " + stateName;
                dataSrc.Add("param15", stateName);
                dataSrc.Add("parnak", GetReportFooter());


                dataSrc.Add("serviceName", typeServiceNameIr);


                string serviceName = "";
                // JanbazServiceName stays empty when no janbaz prescriptions exist in the range,
                // so the janbaz service column shows no label.
                if (janbazCount2 > 0)
                    serviceName = typeServiceNameIr + @" جانبازان";
                dataSrc.Add("JanbazServiceName", serviceName);



                // The true default picks CoverNirooV9809, and false picks the plain Cover
                // template.
                Stream sourceStream = newCover ? global::GalviLor.Reports.Niroo.CoverNirooV9809 : global::GalviLor.Reports.Niroo.Cover;

                string targetFileName = _final_path + @"\cover.pdf";

                JalbeLor rep = new JalbeLor(sourceStream, dataSrc, "جلد گزارش بیمه", targetFileName);


                GalviLorStruct rs = new GalviLorStruct();
                rs.Report_Type = GalviLorType.COVER_NIROO_MOSALAH;
                rs.Report_Name = "جلد گزارش بیمه";
                rs.stiReport = rep;
                _ReportList.Add(rs);

                return true;
            }
            catch (Exception ex)
            {
                try
                {
                    olcon.Close();
                }
                catch
                { }

                Error.SaveToFile(ex, "Error 428");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
        }

        #region - GetNirooPresCount
        /// <summary>
        /// Returns a count and three amounts for insurance type 104 in the date range, limited to
        /// janbaz or non-janbaz prescriptions, using a connection of its own.
        /// </summary>
        private bool GetNirooPresCount(string datePattern, string datePatternTo, bool janbaz, 
            out long count, out long totalCharge, out long insuranceShare, out long patientShare)
        {
            // Every out value is set to zero first, so each early return gives zeros, and a range
            // with no detail rows also keeps zero amounts.
            count = totalCharge = insuranceShare = patientShare = 0;

            OleDbConnection cn = null;
            try
            {
                // The using block disposes the connection on every path out of it, including the
                // early returns.
                using (cn = new OleDbConnection(MedicalVars.dataConnectionString))
                {
                    cn.Open();

                    string sql;
                    object objectData=null;
                    DataRow dr=null;

                    // OutputData.OutputDateWhere builds the date condition, and janbaz chooses
                    // between "janbaz <> 0" and "janbaz = 0".
                    sql = string.Format("SELECT count(1) FROM Prescription WHERE pt=104 {0} and janbaz {1} 0",
                                        OutputData.OutputDateWhere(InsuranceType.Niroo, datePattern, datePatternTo),
                                        janbaz ? "<>" : "="
                                        );

                    if (!AccessDatabase.ExecuteScalar(cn, sql, out objectData))
                    {
                        CloseWaitForm();
                        BralaTix.ParizMessage.ShowOkMessage("خطای شماره 420", ParizMessageIcon.Error, "Error 420");
                        return false;
                    }
                    // The scalar goes through Convert.ToInt32 before it is widened to the long out
                    // value.
                    count = Convert.ToInt32(objectData);




                    // Sums MP, MS and MI over the detail rows whose prescription matches the same
                    // pt, date and janbaz filter as the count.
                    sql = string.Format(@"SELECT Sum(PresDetail.MP) AS SumOfMP, Sum(PresDetail.MS) AS SumOfMS, Sum(PresDetail.MI) AS SumOfMI
                    FROM PresDetail LEFT JOIN Prescription ON PresDetail.PID = Prescription.PID
                    WHERE pt=104 {0} and janbaz {1} 0",
                                        OutputData.OutputDateWhere(InsuranceType.Niroo, datePattern, datePatternTo),
                                        janbaz ? "<>" : "="
                                        );

                    if (!AccessDatabase.Query(cn, sql, out dr))
                    {
                        CloseWaitForm();
                        BralaTix.ParizMessage.ShowOkMessage("خطای شماره 420", ParizMessageIcon.Error, "Error 420");
                        return false;
                    }
                    // Sum returns null when no rows match, so the amounts are read only when
                    // SumOfMP has a value; SumOfMS and SumOfMI are taken from the same row.
                    if (dr != null && !dr.IsNull("SumOfMP"))
                    {
                        totalCharge = Convert.ToInt64(dr["SumOfMP"]);
                        patientShare = Convert.ToInt64(dr["SumOfMS"]);
                        insuranceShare = Convert.ToInt64(dr["SumOfMI"]);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 428");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
        }
        #endregion

        #endregion



        #region - SalamatCover
        /// <summary>
        /// فرم داخل فایل کاربر
        /// </summary>
        internal static bool SalamatCover(ref List<GalviLorStruct> _ReportList, OutputData outputData, int groupID, int doctor2K, int pageCount)
        {
            // Builds the cover for Salamat prescription types 1051 to 1058 from outputData's
            // loaded tables, optionally limited to one group and one doctor2K value. The Cover
            // row, the cover code setting and pageCount fill the heading, and the output goes to a
            // subfolder for each group and doctor.
            bool oldSetting = true;
            OleDbConnection olcon = null;

            try
            {
                // Builds a DataTable.Select filter from the two optional limits. groupID 0 with
                // doctor2K 2 gives " [2k]=2", while groupID 5 with doctor2K 1 gives "gid=5 and
                // [2k]=1"; both zero give an empty filter that matches every row.
                string whereStatement = "";
                whereStatement += groupID == 0 ? "" :
                                           String.Format("gid={0}", groupID);
                whereStatement += doctor2K == 0 ? "" :
                                           String.Format("{0} [2k]=", groupID == 0 ? "" : " and ") + doctor2K;
                // When nothing matches, no cover is added and true is returned, so callers treat
                // an empty selection as success.
                if (outputData.dtPrescription.Select(whereStatement).Length == 0)
                    return true;


                olcon = new OleDbConnection(MedicalVars.dataConnectionString);
                olcon.Open();


                /*sum str*/
                SortedList<int, int> cnt = new SortedList<int, int>();
                SortedList<int, long> price = new SortedList<int, long>();
                int cntAll = 0; long priceAll = 0;

                // Fills cnt and price for each pt from 1051 to 1058 with the same group and doctor
                // limits, while cntAll and priceAll add up across all eight types.
                for (int k = 1; k <= 8; k++)
                {
                    string filter = string.Format("pt={0} {1} {2}", 1050 + k,
                                                  groupID == 0 ? "" : "and gid=" + groupID,
                                                  doctor2K == 0 ? "" : " and [2k]=" + doctor2K);
                    DataRow[] presRows = outputData.dtPrescription.Select(filter);
                    cnt.Add(1050 + k, presRows.Length);
                    cntAll += presRows.Length;

                    long presPrice = 0;
                    foreach (DataRow drPres in presRows)
                    {
                        filter = string.Format("pid={0}", Convert.ToInt32(drPres["pid"]));
                        foreach (DataRow drDetail in outputData.dtPresDetail.Select(filter))
                        {
                            // A detail row with a null MI is valued at MP minus MS, otherwise at
                            // MI. For example, MP 1000, MS 300 and MI null add 700.
                            if (drDetail.IsNull("MI"))
                                presPrice += Convert.ToInt32(drDetail["MP"]) - Convert.ToInt32(drDetail["MS"]);
                            else
                                presPrice += Convert.ToInt32(drDetail["MI"]);
                        }
                    }
                    price.Add(1050 + k, presPrice);
                    priceAll += presPrice;
                }


                string sql;

                sql = "SELECT * FROM Cover WHERE ID=1";
                DataRow back = null;
                // A failed settings query shows error 416 and returns false without closing olcon.
                if (!AccessDatabase.Query(olcon, sql, out back))
                {
                    CloseWaitForm();
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 416", ParizMessageIcon.Error, "Error 416");
                    return false;
                }

                // The center label falls back to customerName when the Cover row lacks a
                // centername.
                string centerLabel = MedicalVars.customerName;
                if (back != null && !back.IsNull("centername"))
                {
                    centerLabel = (string)back["centername"];
                }


                SortedList sortedList = new SortedList();//{5}

                // Each group code in this list gets a param_c image key, in this order, whether or
                // not the group has prescriptions.
                List<int> cntGNSort = new List<int>(new int[] { 1, 2, 11, 12, 13, 18, 14, 17, 16, 23, 100, 101, 102, 104 });

                if (oldSetting)
                {
                    foreach (int i in cntGNSort)
                    {
                        // For physiotherapy only code 101 is marked with b2, and every other code
                        // gets b1.
                        if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                        {
                            if (i == 101)
                                sortedList.Add("param_c" + i, Properties.Resources.b2); //clinic
                            else
                                sortedList.Add("param_c" + i, Properties.Resources.b1); //clinic
                        }
                        else
                        {
                            // With doctor2K 0 every group matches. Otherwise a group matches only
                            // if some prescription has both that gid and that [2k] value.
                            bool doctorMatch = doctor2K == 0 || outputData.dtPrescription.Select(String.Format("gid={0} and [2k]={1}", i, doctor2K)).Length > 0;
                            // b2 marks a group that is in groupList when all groups are selected,
                            // or the one selected group, and in either case the doctor condition
                            // must also hold.
                            if ( ((groupID == 0 && outputData.groupList.ContainsKey(i))
                                  &&
                                  doctorMatch
                                 )
                                 ||
                                 (groupID != 0 && i == groupID && doctorMatch)
                               )
                                sortedList.Add("param_c" + i, Properties.Resources.b2); //clinic
                            else
                                sortedList.Add("param_c" + i, Properties.Resources.b1); //clinic
                        }
                    }
                }


                string presType = "";
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaLab:
                        presType = "آزمایشگاه";
                        break;
                    case MedicalVars.ProgramType.KianaRad:
                        presType = "رادیولوژی";
                        break;
                    case MedicalVars.ProgramType.Physiotherapy:
                        presType = "فیزیوتراپی";
                        break;
                }
                // When one group is selected, its name from groupList is added in parentheses
                // after the service type.
                sortedList.Add("presType", presType + (groupID == 0 ? "" : " (" + outputData.groupList[groupID] + ")"));






                string title;
                // Opens the title div with the state name from the Cover row; a null statename
                // leaves that part empty.
                title = @"<div style=""line-height:1.4;"">" + @"<b>اداره کل بیمه سلامت استان ";
                if (!back.IsNull("statename"))
                    title += (string)back["statename"];
                title += "</b><br/>";


                // Contract code index 105 is stored as param2 just before the report is built.
                string contractCode = GlobalVars.contractCode[105];
                string mobile = back.IsNull("mobile") ? "" : (string)back["mobile"];

                // Characters 0 to 1 of datePattern fill the year slot of the title, and characters
                // 2 to 3 of datePattern and datePatternTo give the first and last month.
                int monthCurr = int.Parse(outputData.datePattern.Substring(0, 2));
                int monthFromShow = int.Parse(outputData.datePattern.Substring(2, 2));
                int monthToShow = int.Parse(outputData.datePatternTo.Substring(2, 2));




                // The configured cover code picks both the heading text and the template below.
                // Codes 09FM11303 and 09FM11304 also add the centername and mobile keys.
                switch (Parameters.SalamatCoverCode)
                {
                    case RadMain.SalamatCover.CODE_09FM11303:
                        sortedList.Add("centername", centerLabel);
                        sortedList.Add("mobile", mobile);
                        title += "<br/>احتراما به پیوست تعداد  <b>" + cntAll.ToString("N0") + "</b>  نسخه به مبلغ (سهم سازمان)  ";
                        // cjwj is increased once before each pair and once after each key, so the
                        // pairs land on param9/param10, param12/param13, param15/param16,
                        // param18/param19, param21/param22 and param24/param25, in the order 1051,
                        // 1057, 1053, 1054, 1052, 1058.
                        int cjwj = 8;
                        // Types 1055 and 1056 count toward cntAll and priceAll in the heading but
                        // get no pair of their own.
                        int[] styy = new int[] { 1051, 1057, 1053, 1054, 1052, 1058 };
                        foreach (int i in styy)
                        {
                            cjwj++;
                            sortedList.Add("param" + cjwj++, cnt[i]);
                            sortedList.Add("param" + cjwj++, price[i]);
                        }

                        title += "<b>" + priceAll.ToString("N0") + "</b>  ریال ";
                        title += @"مربوط به بیمه شدگان آن سازمان<br/> در ماه  <b>" + DateAdv.PersianMonth(monthFromShow);
                        if (monthFromShow != monthToShow)
                            title += @" تا " + DateAdv.PersianMonth(monthToShow);
                        title += "</b>  سال  <b>" + monthCurr + "</b>  به شرح جدول ذیل جهت بررسی و دستور پرداخت ارسال می گردد.";
                        break;
                    case RadMain.SalamatCover.CODE_09FM11304:
                        sortedList.Add("centername", centerLabel);
                        sortedList.Add("mobile", mobile);

                        title += @"<br/><b>" + "با سلام و احترام،" + "</b>";
                        title += "<br/>به پیوست تعداد  <b>" + cntAll.ToString("N0") + "</b>  نسخه به مبلغ  ";
                        // The same numbering as the 09FM11303 case, so both templates read the
                        // same parameter keys.
                        int cjwj2 = 8;
                        int[] styy2 = new int[] { 1051, 1057, 1053, 1054, 1052, 1058 };
                        foreach (int i in styy2)
                        {
                            cjwj2++;
                            sortedList.Add("param" + cjwj2++, cnt[i]);
                            sortedList.Add("param" + cjwj2++, price[i]);
                        }
                        title += "<b>" + priceAll.ToString("N0") + "</b>  ریال مربوط به بیمه شدگان آن سازمان در ماه  <b>" + DateAdv.PersianMonth(monthFromShow);
                        if (monthFromShow != monthToShow)
                            title += @" تا " + DateAdv.PersianMonth(monthToShow);
                        title += "</b>  سال  <b>" + monthCurr + "</b>  به شرح جدول زیر شامل نسخ مؤسسه:";

                        title += "<br/><br/>" + "<br/><br/>" + "<br/><br/>" + "<br/><br/>";
                        title += "به شرح ذیل و به تفکیک خدمت، جهت رسیدگی به اسناد پزشکی و دستور پرداخت ارسال می گردد.";
                        break;

                    case RadMain.SalamatCover.CODE_09FM00402:
                    case RadMain.SalamatCover.CODE_09FM11305:
                    default:
                        // Codes 09FM00402 and 09FM11305 and any other value also put pageCount
                        // into the heading, alongside the prescription count and priceAll.
                        title += "احتراما به پیوست تعداد  <b>" + cntAll.ToString("N0") + "</b>  نسخه و  ";
                        title += "<b>" + pageCount.ToString("N0") + "</b>";
                        int cj = 8;
                        int[] sty = new int[] { 1051, 1057, 1053, 1054, 1052, 1058 };
                        foreach (int i in sty)
                        {
                            cj++;
                            sortedList.Add("param" + cj++, cnt[i]);
                            sortedList.Add("param" + cj++, price[i]);
                        }

                        title += @"  برگ فهرست نسخه به مبلغ  <b>" + priceAll.ToString("N0") + "</b>  ریال مربوط به بیمه شدگان آن سازمان<br/> در ماه  <b>" + DateAdv.PersianMonth(monthFromShow);
                        if (monthFromShow != monthToShow)
                            title += @" تا " + DateAdv.PersianMonth(monthToShow);
                        title += "</b>  سال  <b>" + monthCurr + "</b>  به شرح جدول زیر شامل نسخ  ";
                        // With a doctor limit set, doctor2K 1 adds the first bold label and any
                        // other nonzero value adds the second.
                        title += doctor2K == 0 ? "" :
                                                 "<b>(" + (doctor2K == 1 ? "پزشک نیمه وقت" : "پزشک تمام وقت") + ")</b>";
                        title += "<br/><br/>" + "<br/><br/>";
                        title += "  جهت رسیدگی به اسناد پزشکی و دستور پرداخت ارسال می گردد.</div>";
                        title += "<br/><br/>" + "<br/><br/>";
                        title += "<b>توجه :  </b>  لطفا نسخ ارسالی را به تفکیک نوع بیمه در ستونهای اول و دوم جدول زیر بنویسید.";
                        break;
                }

                sortedList.Add("title", title);
                sortedList.Add("param2", contractCode);
                sortedList.Add("parnak", GetReportFooter());

                Stream reportPath = null;
                if (!oldSetting)
                {
                    reportPath = global::GalviLor.Reports.Salamat.Cover;
                }
                else
                {
                    // 09FM11305 and any unlisted code share the 09FM00402 template, matching the
                    // title switch above.
                    switch (Parameters.SalamatCoverCode)
                    {
                        case RadMain.SalamatCover.CODE_09FM00402:
                        case RadMain.SalamatCover.CODE_09FM11305:
                        default:
                            reportPath = global::GalviLor.Reports.Salamat.CoverNew;
                            break;
                        case RadMain.SalamatCover.CODE_09FM11303:
                            reportPath = global::GalviLor.Reports.Salamat.Cover03;
                            break;
                        case RadMain.SalamatCover.CODE_09FM11304:
                            reportPath = global::GalviLor.Reports.Salamat.Cover03Merge;
                            break;
                    }
                }


                string targetFileName;
                // The subfolders are added in the order doctor, then group. For example,
                // outputPath with doctor2K 1 and group name X gives outputPath\1K\X\cover.pdf.
                targetFileName
                    = outputData.outputPath + (doctor2K == 0 ? "" : "\\" + doctor2K.ToString() + "K") + (groupID == 0 ? "" : "\\" + outputData.groupList[groupID])
                                            + "\\" + "cover.pdf";

                // The report name gets the group name and a doctor label appended, in the reverse
                // order of the folder parts, so each subset's cover has its own name.
                string reportName = "جلد گزارش بیمه" + (groupID == 0 ? "" : " - " + outputData.groupList[groupID])
                                                     + (doctor2K == 0 ? "" : " - " + (doctor2K == 1 ? "نیمه وقت" : "تمام وقت"));

                JalbeLor rep = new JalbeLor(reportPath, sortedList, reportName, targetFileName);


                GalviLorStruct rs = new GalviLorStruct();
                rs.Report_Type = GalviLorType.COVER_KHADAMAT_DARMANI;
                rs.Report_Name = reportName;
                rs.stiReport = rep;
                _ReportList.Add(rs);
               
                return true;
            }
            catch (Exception ex)
            {
                // olcon may be null if the exception came before it was opened; any close error is
                // ignored and the exception is reported as error 419.
                try
                {
                    olcon.Close();
                }
                catch
                { }

                Error.SaveToFile(ex, "Error 419");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 419", ParizMessageIcon.Error, "Error 419");
                return false;
            }
        }


        #endregion


        #region - KomitehCover
        /// <summary>
        /// Builds the cover for insurance type 109. Unlike the other covers, a failed query is not
        /// reported: the method carries on with empty strings and zero amounts and still adds the
        /// report.
        /// </summary>
        internal bool KomitehCover(int year, int month, int monthTo, string filePath, ref List<GalviLorStruct> reportList)
        {
            try
            {
                SortedList pms = new SortedList();
                pms.Add("parnak", GetReportFooter());

                string centerName = "";
                string stateName = "";
                string bankName = "";
                string accountNo = "";
                string branchName = "";
                // There is no WHERE clause, so only the first row returned from the cover table
                // supplies the center and bank details.
                string sql = "select centername, statename, komitehBankName, komitehAccountNo, komitehBranchName from cover";
                DataRow drData = null;
                // The details are read only when the query succeeds and returns a row; otherwise
                // each value stays empty.
                if (Database.Query(MedicalVars.dataConnectionString, sql, out drData) && drData != null)
                {
                    if (!drData.IsNull("centername"))
                        centerName = (string)drData["centername"];
                    if (!drData.IsNull("statename"))
                        stateName = (string)drData["statename"];
                    if (!drData.IsNull("komitehBankName"))
                        bankName = (string)drData["komitehBankName"];
                    if (!drData.IsNull("komitehAccountNo"))
                        accountNo = (string)drData["komitehAccountNo"];
                    if (!drData.IsNull("komitehBranchName"))
                        branchName = (string)drData["komitehBranchName"];
                }


                string datePattern = year.ToString().Substring(2) + (month).ToString("D2");
                string datePatternTo = year.ToString().Substring(2) + (monthTo).ToString("D2");

                int presCount = 0;
                long komitehPrice = 0;

                // Counts type 109 prescriptions whose RD prefix falls within the yyMM range, for
                // example "0204" to "0206".
                sql = string.Format(@"SELECT count(*) from Prescription where Prescription.PT=109 and Mid(Prescription.RD,1,4)>='{0}' and Mid(Prescription.RD,1,4)<='{1}'",
                                    datePattern, datePatternTo);
                if (Database.Query(MedicalVars.dataConnectionString, sql, out drData) && drData != null)
                    if (!drData.IsNull(0))
                        presCount = Convert.ToInt32(drData[0]);

                // Sums MI over the matching detail rows. With no rows the sum is null, so
                // komitehPrice stays 0.
                sql = string.Format(@"SELECT sum(PresDetail.MI)
                    from Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID
                    where Prescription.PT=109 and Mid(Prescription.RD,1,4)>='{0}' and Mid(Prescription.RD,1,4)<='{1}'",
                                    datePattern, datePatternTo);
                if (Database.Query(MedicalVars.dataConnectionString, sql, out drData) && drData != null)
                    if (!drData.IsNull(0))
                        komitehPrice = Convert.ToInt64(drData[0]);



                pms.Add("accountno", accountNo);
                pms.Add("bankname", bankName);
                pms.Add("branchname", branchName);
                pms.Add("centername", centerName);
                string period;
                // For example, months 4 to 6 of 1402 give the fourth month name, the joining word,
                // the sixth month name, then two spaces and 1402; a single month gives just the
                // name and the year.
                period = DateAdv.PersianMonth(month) + (month == monthTo ? "" : " تا " + DateAdv.PersianMonth(monthTo)) + "  " + year;
                pms.Add("presdate", period);
                pms.Add("prescount", presCount);
                pms.Add("komitehprice", komitehPrice);
                pms.Add("centercode", GlobalVars.contractCode[109]);

                string title;
                // The HTML title puts the state name in the heading and then writes the total
                // insurance share into the request text.
                title = @"<div style=""line-height:1.2;"">" + @"<b>مدیر کل محترم کمیته امداد امام خمینی (ره) استان  " + stateName + "<br/>" + "سلام علیکم" + "</b><br/>";
                title += "احتراما به پیوست اسناد پزشکی بیمه شدگان تحت حمایت آن نهاد بشرح ذیل ارسال می گردد. خواهشمند است دستور فرمایید پس از رسیدگی نسبت به واریز وجه جمعا به مبلغ  ";
                title += "<b>" + komitehPrice.ToString("N0") + "</b>";
                title += "  ریال به شماره حساب های زیر / شماره حساب  ";
                // Each empty bank or center value is replaced by a dotted blank line, so the
                // printed form leaves room to fill it in by hand.
                title += accountNo == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + accountNo + "</b>";
                title += "  نزد بانک  ";
                title += bankName == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + bankName + "</b>";
                title += "  شعبه  ";
                title += branchName == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + branchName + "</b>";
                title += "  بنام  ";
                title += centerName == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + centerName + "</b>";
                title += "  اقدام لازم صورت پذیرد.</div>";

                pms.Add("title", title);


                // The Komiteh template reads the lowercase keys added to pms, such as "prescount"
                // and "komitehprice".
                Stream sourceStream = global::GalviLor.Reports.Komiteh.Cover;

                string targetFileName = filePath + @"\cover.pdf";

                string reportName = "جلد گزارش بیمه";

                JalbeLor rep = new JalbeLor(sourceStream, pms, reportName, targetFileName);


                GalviLorStruct rs = new GalviLorStruct();
                rs.Report_Type = GalviLorType.COVER_KOMITEH;
                rs.Report_Name = reportName;
                rs.stiReport = rep;
                reportList.Add(rs);
                
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 568");
                CloseWaitForm();
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 568", ParizMessageIcon.Error, "Error 568");
                return false;
            }
        }
        #endregion
        #endregion
    }
}
