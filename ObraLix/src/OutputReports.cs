/*
 * Builds a clinic's monthly insurance report output. The constructor fixes the period, the insurer
 * and the output folder. StartReportCreation runs a report worker thread behind a modal wait
 * dialog, then lists each GalviLorStruct in reportList and saves it as a PDF. For the Salamat
 * insurer it also records each report's page count per DoctorType and runs SalamatCoverThread,
 * which builds one cover sheet per CoverData entry and appends it to reportList, so those sheets
 * are listed and saved too. The cover builders count prescriptions and their detail rows per
 * insurance type, read the Cover table row and fill named parameters for a JalbeLor report.
 * reportList, reportResult and the error fields are written on worker threads and read after each
 * dialog closes.
 */
using BralaTix;
using Ionic.Zip;
using System.Data.SqlClient;
using System;
using System.Data;
using System.Threading;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using GalviLor;
using DordeRa;

namespace ObraLix
{
    partial class OutputReports
    {
        /// <summary>
        /// Static, so a single value is shared by every OutputReports instance.
        /// </summary>
        internal static ObraLix.SalamatLimit.SalamatLimitPrescription SalamatLimitationStatus;
        #region "Private Variables"
        /// <summary>
        /// Reports in creation order. StartReportCreation depends on cover sheets being appended
        /// after the main reports, because it finds and saves them by index.
        /// </summary>
        List<GalviLorStruct> reportList = new List<GalviLorStruct>();
        /// <summary>
        /// Cover jobs consumed by SalamatCoverThread: one cover per entry, paired with the page
        /// count recorded for that entry's specialtyIndex.
        /// </summary>
        List<CoverData> coverDataList = new List<CoverData>(); 
        private string errorTitle = "Error";
        /// <summary>
        /// Stays empty unless a catch block fills it. SalamatCoverThread shows a message box only
        /// when it is non-empty, using errorTitle as the caption.
        /// </summary>
        private string errorMessage = "";
        /// <summary>
        /// All parts are Empty, "" or 0. If this value is used as a specialtyIndex, the cover
        /// builders build an empty filter, which DataTable.Select treats as "all rows".
        /// </summary>
        private DoctorType emptyDoctorType = new DoctorType(ESpecialty.Empty,EDoctorTime.Empty,"",0);
        #endregion
        #region "Private Methods"
        private DateTime startTimeOfReportCreation;
        private frmWait waitForm;
        /// <summary>
        /// Success flag. Worker threads write it, and StartReportCreation reads it only after the
        /// matching wait dialog has closed.
        /// </summary>
        private bool reportResult;
        private List<DoctorType> specialtyList;
        private frmOutputResult parentForm;
        private GlobalVars.InsuranceType insuranceCode;
        private int reportYear;
        private int reportMonth;
        private int reportMonthTo;
        private string reportsFolderPath;
        private bool multiVis;
        private string reportFinalPath;
        /// <summary>
        /// Two-digit year followed by two-digit month; see the constructor for a worked value.
        /// </summary>
        private string datePattern;
        private string datePatternTo;
        /// <summary>
        /// Fallback DoctorType. The cover builders read its specialty or baseDegreeCode when the
        /// current specialtyIndex has none.
        /// </summary>
        private DoctorType singleSpecialtyIndex;
        /// <summary>
        /// Prescription rows (pid, pt, doctor and visit-group columns, DegreeTitle) that the cover
        /// builders filter per specialty.
        /// </summary>
        private DataTable dtPrescription;
        /// <summary>
        /// Detail rows linked to dtPrescription through pid. Each row carries a gid group and an MI
        /// amount.
        /// </summary>
        private DataTable dtPresDetail;
        private bool staffMedicalPlan;
        private int[] _lstSubInsurer;
        private List<NirooSubInsurance> _lstNirooSubInsurer;
        private int? ClinicCode;
        private bool advanceMode;

        /// <summary>
        /// Only stores its arguments and derives the date patterns and advanceMode; no report work
        /// starts until StartReportCreation is called.
        /// </summary>
        public OutputReports(int? clinicCode, frmOutputResult parentForm, int insuranceCode, int reportYear, int reportMonth, int reportMonthTo, bool multiVis, string reportsFolderPath, bool staffMedicalPlan, int[] lstSubInsurer, List<NirooSubInsurance> lstNirooSubInsurer)
        {
            ClinicCode = clinicCode;
            this.parentForm = parentForm;
            // The int is cast directly to the enum, so the caller must pass a
            // GlobalVars.InsuranceType value.
            this.insuranceCode = (GlobalVars.InsuranceType)insuranceCode;
            this.reportYear = reportYear;
            this.reportMonth = reportMonth;
            this.reportMonthTo = reportMonthTo;
            this.reportsFolderPath = reportsFolderPath;
            this.multiVis = multiVis;
            this.staffMedicalPlan = staffMedicalPlan;
            _lstSubInsurer = lstSubInsurer;
            _lstNirooSubInsurer = lstNirooSubInsurer;
            // Example: reportYear 1401 and reportMonth 3 give "1401".Substring(2) = "01" plus
            // "03", so datePattern is "0103". With reportMonthTo 12, datePatternTo becomes "0112".
            datePattern = reportYear.ToString().Substring(2) + reportMonth.ToString("D2");
            datePatternTo = reportYear.ToString().Substring(2) + reportMonthTo.ToString("D2");
            // Advance mode starts at Price1400StartMonth of 1400 and covers every month of the
            // years after 1400.
            if (reportYear > 1400 || (reportYear == 1400 && reportMonth >= Parameters.Price1400StartMonth))
            {
                advanceMode = true;
            }
        }

        /// <summary>
        /// شروع ایجاد گزارشات
        /// </summary>
        internal void StartReportCreation()
        {
            // Start time of the run, captured before the worker thread is created.
            startTimeOfReportCreation = System.DateTime.Now;
            // The worker runs ReportCreationThread. The thread is handed to frmWait, and
            // ShowDialog blocks here until that dialog closes, so everything below runs after the
            // worker phase.
            System.Threading.Thread t = new System.Threading.Thread(ReportCreationThread);
            t.Priority = ThreadPriority.Highest;
            this.waitForm = new frmWait(t);
            this.waitForm.ShowDialog();

            //در پایان شروع به نمایش ریپورت های گزارش می کنیم
            if (reportResult == true)
            {
                // Cleared so that page counts from an earlier run are not mixed into this run's
                // cover sheets.
                SalamatPageCount.Reset();
                int tempCounter = 0;
                for (int i = 0; i < this.reportList.Count; i++)
                {
                    // Each report is listed in the parent form's list view and saved as a PDF, in
                    // the same order as reportList.
                    this.parentForm.listView1.Items.Add(this.reportList[i].Report_Name, 0);
                    reportList[i].stiReport.SaveAsPdf();
                    // When the loop ends, this holds the index of the last main report; cover
                    // sheets appended later start at the next index.
                    tempCounter = i;
                    if (insuranceCode == GlobalVars.InsuranceType.Salamat)
                    {
                        DoctorType specialtyIndx = this.reportList[i].specialtyIndex;
                        // For Salamat, each report's page count is stored against its
                        // specialtyIndex; SalamatCoverThread later reads it back per specialty for
                        // the cover text.
                        int pageCount = this.reportList[i].stiReport.GetReportPageCount();
                        SalamatPageCount.Add(specialtyIndx, pageCount);
                    }
                }
                
                if (insuranceCode == GlobalVars.InsuranceType.Salamat)
                {
                    // Second modal phase. Covers can only be built here because they need the page
                    // counts gathered in the loop above.
                    Thread t2 = new Thread(SalamatCoverThread);
                    t2.Priority = ThreadPriority.Highest;
                    this.waitForm = new frmWait(t2);
                    this.waitForm.ShowDialog();
                    // Visits only the entries SaveSalamatCover appended during the cover phase,
                    // listing and saving each one like the main reports.
                    for (int i = tempCounter + 1; i < this.reportList.Count; i++)
                    {
                        this.parentForm.listView1.Items.Add(this.reportList[i].Report_Name, 0);
                        reportList[i].stiReport.SaveAsPdf();
                    }

                }

                if (insuranceCode == GlobalVars.InsuranceType.Tamin)
                {
                    // Tamin output gets an extra Excel file written to reportFinalPath for the
                    // start month.
                    OutputForms.OutputExcel.CreateExcel(reportYear, reportMonth, reportFinalPath);
                }

            }
            // These are made visible whether or not report creation succeeded.
            this.parentForm.lblResult.Visible = true;
            this.parentForm.btnOpenFolder.Visible = true;
        }

        /// <summary>
        /// Worker body for the cover phase. It opens one connection, builds a cover for each
        /// CoverData entry through SaveSalamatCover, and on any exception logs it and records error
        /// 419.
        /// </summary>
        private void SalamatCoverThread()
        {
            DatabaseConnection con = null;
            try
            {
                con = MedicalVars.DataConnection.GetOpenConnection();
                foreach (CoverData c in coverDataList)
                {
                    // The page count passed in is the total that StartReportCreation stored for
                    // this entry's specialty.
                    SaveSalamatCover(con, c.outputPath, c.specialtyIndex, SalamatPageCount.GetPageCount(c.specialtyIndex));
                }
                // Reached only when no exception escaped the loop.
                this.reportResult = true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 419");
                this.reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
            }
            finally
            {
                // Runs on success and on failure, setting the wait form invisible so the modal
                // dialog in StartReportCreation can return.
                BralaTix.ThreadFunction.SetControlVisible(this.parentForm, this.waitForm, false);
                try
                {
                    // con stays null if GetOpenConnection threw; the empty catch absorbs whatever
                    // Close then raises.
                    con.Close();
                }
                catch { }
                // The cover builders' own catch blocks also fill errorMessage, so their failures
                // are shown here as well.
                if (errorMessage != "")
                {
                    BralaTix.ParizMessage.ShowOkMessage(errorMessage, BralaTix.ParizMessageIcon.Error, errorTitle);
                }
            }
        }

        /// <summary>
        /// Builds one Salamat cover sheet for a specialty and appends it to reportList. It returns
        /// false, and records an error, if reading the Cover row fails or any exception occurs.
        /// </summary>
        private bool SaveSalamatCover(DatabaseConnection con, string outputPath, DoctorType specialtyIndex, int reportTotalPageCount)
        {
            // Hands the whole job to the C09FM00103 layout builder when that cover form is
            // configured.
            if (Parameters.SalamatCover == SalamatCoverCode.C09FM00103)
            {
                return SaveSalamatCover03(con, outputPath, specialtyIndex, reportTotalPageCount);
            }
            try
            {
                // Four tallies keyed by insurance type: number of gid 14 items, number of
                // prescriptions with ordinary items, ordinary MI sum, and gid 14 MI sum.
                SortedList<int, int> sl_insCount = new SortedList<int, int>();
                SortedList<int, int> sl_pageCount = new SortedList<int, int>();
                SortedList<int, long> sl_mi = new SortedList<int, long>();
                SortedList<int, long> sl_mi_nesbat1434 = new SortedList<int, long>();
                // Seeds keys 1051 to 1058 with zero so that += works. A pt outside this range
                // makes the indexer throw once a detail row is met, which ends in the catch as
                // error 419.
                for (int i = 1; i <= 8; i++)
                {
                    sl_insCount.Add(1050 + i, 0);
                    sl_pageCount.Add(1050 + i, 0);
                    sl_mi.Add(1050 + i, 0);
                    sl_mi_nesbat1434.Add(1050 + i, 0);
                }
                string filter = "";
                if (specialtyIndex.specialty != ESpecialty.Empty)
                {
                    // A doctor without a visit group is matched on its own specialty; a doctor
                    // with a visit group is matched on the group's specialty.
                    filter += string.Format("((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))", (int)specialtyIndex.specialty);
                }
                if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                {
                    // Prefixed with AND only when a specialty clause already exists, so the two
                    // clauses join into one expression.
                    filter += (specialtyIndex.specialty != ESpecialty.Empty ? " AND " : " ") + string.Format("((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))", (int)specialtyIndex.doctorTime);
                }
                if (specialtyIndex.degreeTitle != "")
                {
                    // Single quotes are doubled because that is how DataTable expression syntax
                    // escapes them inside a string literal.
                    filter += string.Format("DegreeTitle='{0}'", (specialtyIndex.degreeTitle ?? "").Replace("'", "''"));
                }
                // An empty filter returns every prescription row.
                DataRow[] presRows = dtPrescription.Select(filter);
                foreach (DataRow dr in presRows)
                {
                    int pid = (int)dr["pid"];
                    int pt = (int)dr["pt"];
                    // Type 109 is counted under 1058, so the two share one row in the cover table.
                    if (pt == 109)
                    {
                        pt = 1058;
                    }
                    filter = "pid=" + pid;
                    int nNesbat = 0, nMali = 0;
                    // Reads every detail row of this prescription.
                    foreach (DataRow drDetail in dtPresDetail.Select(filter))
                    {
                        int gid = 0;
                        if (!drDetail.IsNull("gid"))
                        {
                            gid = Convert.ToInt32(drDetail["gid"]);
                        }
                        int mi = Convert.ToInt32(drDetail["MI"]);
                        // gid 14 items are kept apart from the other items in every tally.
                        if (gid == 14)
                        {
                            sl_mi_nesbat1434[pt] += mi;
                            nNesbat++;
                        }
                        else
                        {
                            sl_mi[pt] += mi;
                            nMali++;
                        }
                    }
                    // Example: a pt 109 prescription with details (gid null, MI 5000), (gid 14, MI
                    // 2000) and (gid 14, MI 1000) adds 5000 to sl_mi[1058], 3000 to
                    // sl_mi_nesbat1434[1058], 1 to sl_pageCount[1058] and 2 to sl_insCount[1058].
                    if (nMali > 0)
                    {
                        sl_pageCount[pt]++;
                    }
                    if (nNesbat > 0)
                    {
                        sl_insCount[pt] += nNesbat;
                    }
                }

                string sql = "SELECT * FROM Cover WHERE ID=1";
                DataRow drClinic;
                // The cover sheet's fixed data comes from the single Cover row with ID 1. If that
                // query fails, the wait form is hidden, error 416 is shown directly and no cover
                // is added.
                if (!MedicalVars.DataConnection.ExecuteQuery(con, sql, out drClinic))
                {
                    reportResult = false;
                    BralaTix.ThreadFunction.SetControlVisible(this.waitForm, this.waitForm, false);
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 416", BralaTix.ParizMessageIcon.Error, "Error 416");
                    return false;
                }
                //نام مرکز درمانی
                string centerName = MedicalVars.customerName;
                if (drClinic != null && !drClinic.IsNull("centername"))
                {
                    centerName = (string)drClinic["centername"];
                }

                //تخصص سرپرست
                int sarparastykhadamat = 0;
                // sarparastykhadamat ends up as the number of the checkbox to tick, from 1 to 6.
                // Outside a clinic it comes straight from the Cover row's khadamat_doctortype.
                if (!MedicalVars.isClinic)
                {
                    if (!drClinic.IsNull("khadamat_doctortype"))
                    {
                        sarparastykhadamat = (int)drClinic["khadamat_doctortype"];
                    }
                }
                else
                {
                    if (advanceMode)
                    {
                        int specialtyIndexBaseDegreeCode = 0;
                        // A specialtyIndex with baseDegreeCode 0 borrows the code from
                        // singleSpecialtyIndex.
                        if (specialtyIndex.baseDegreeCode != 0)
                        {
                            specialtyIndexBaseDegreeCode = specialtyIndex.baseDegreeCode;
                        }
                        else
                        {
                            specialtyIndexBaseDegreeCode = singleSpecialtyIndex.baseDegreeCode;
                        }
                        // Example: baseDegreeCode 4 ticks box 3, and 5, 6 or 7 tick box 6. Any
                        // code outside 2 to 7, including 0, ticks box 1.
                        switch (specialtyIndexBaseDegreeCode)
                        {
                            case 2:
                            case 3:
                                sarparastykhadamat = 4; //عمومي و خانواده
                                break;
                            case 4:
                                sarparastykhadamat = 3; //متخصص
                                break;
                            case 5:
                            case 6:
                            case 7:
                                sarparastykhadamat = 6; //فوق تخصص و متخصص روانپزشکی و متخصص خدمات پاراکلینیکی
                                break;
                            default:
                                sarparastykhadamat = 1; //پزشک
                                break;
                        }                        
                    }
                    else
                    {
                        //ترمینال طبق تخصص پزشکان اصلی تعیین می گردد
                        if (specialtyIndex.specialty != ESpecialty.Empty)
                        {
                            // Fellowship is treated as Specialist; otherwise the specialty's enum
                            // value is used as it stands.
                            sarparastykhadamat = (int)(specialtyIndex.specialty == ESpecialty.Fellowship ? ESpecialty.Specialist : specialtyIndex.specialty);
                        }
                        else
                        {
                            sarparastykhadamat = (int)singleSpecialtyIndex.specialty;
                        }
                    }
                    // A second remap runs only on the value from the old-mode branch; the advance
                    // switch already gives the checkbox number.
                    if (!advanceMode)
                    switch (sarparastykhadamat)
                    {
                        case 4:
                        case 5:
                            sarparastykhadamat = 2; //متخصص
                            break;
                        case 6:
                            sarparastykhadamat = 4; //عمومی و خانواده
                            break;
                    }
                }

                // Keys param_c1 to param_c6 get image b2 for the chosen box and b1 for the rest. A
                // value of 0 or above 6 leaves every box with b1.
                SortedList sl = new SortedList();
                for (int i = 1; i <= 6; i++)
                {
                    if (sarparastykhadamat == i)
                    {
                        sl.Add("param_c" + i.ToString(), ObraLix.Properties.Resources.b2);
                    }
                    else
                    {
                        sl.Add("param_c" + i.ToString(), ObraLix.Properties.Resources.b1);
                    }
                }

                // HTML title addressed to the provincial office. The state name is appended only
                // when the Cover row has one.
                string param1 = "<div style=\"line-height:1.4;\"><b>اداره کل بیمه سلامت استان ";
                if (!drClinic.IsNull("statename"))
                {
                    param1 += (string)drClinic["statename"];
                }
                param1 += "</b><br/>";
                // Prescription count is the number of rows matched by the filter; the page count
                // is the total passed in by the caller.
                param1 += "احتراما به پیوست تعداد  <b>" + presRows.Length.ToString("N0") + "</b>  نسخه و  ";
                param1 += "<b>" + reportTotalPageCount.ToString("N0") + "</b>";
                // The six insurance types are written in this fixed order as triples (gid 14 item
                // count, prescription count, ordinary MI), so 1051 fills param8 to param10 and
                // 1058 fills param23 to param25.
                int n = 8;
                long totalMI = 0;
                foreach (int w in new int[] { 1051, 1057, 1053, 1054, 1052, 1058 })
                {
                    sl.Add("param" + n++, sl_insCount[w]);
                    sl.Add("param" + n++, sl_pageCount[w]);
                    sl.Add("param" + n++, sl_mi[w]);

                    // The total amount includes the gid 14 sums. Types 1055 and 1056 are counted
                    // above but appear neither in the table nor in this total.
                    totalMI = totalMI + sl_mi[w] + sl_mi_nesbat1434[w];
                }
                param1 += "  برگ فهرست نسخه به مبلغ  <b>" + totalMI.ToString("N0") + "</b>  ریال مربوط به بیمه شدگان آن سازمان در ماه  <b>" + DateAdv.PersianMonth(reportMonth) + "</b>  سال  <b>" + reportYear.ToString() +"</b>  به شرح جدول زیر شامل :  ";
                param1 += "<br/><br/><br/>";
                param1 += "  جهت رسیدگی به اسناد پزشکی و دستور پرداخت ارسال می گردد.</div>";
                param1 += "<br/><br/><br/><br/>";
                param1 += "<b>توجه :  </b>  لطفا نسخ ارسالی را به تفکیک نوع بیمه در ستونهای اول و دوم جدول زیر بنویسید.";
                sl.Add("title", param1);

                // Contract class for the insurer code. It remains VisitOrGeneral outside a clinic
                // and for any degree or specialty not listed.
                InsurerContractCode param2type = InsurerContractCode.VisitOrGeneral;
                if (MedicalVars.isClinic)
                {
                    if (advanceMode)
                    {
                        // Only this specialty's own baseDegreeCode is used here, with no fallback
                        // to singleSpecialtyIndex. Code 0 keeps VisitOrGeneral.
                        if (specialtyIndex.baseDegreeCode != 0)
                        {
                            switch (specialtyIndex.baseDegreeCode)
                            {
                                case 2:
                                case 3:
                                case 5:
                                case 6:
                                    param2type = InsurerContractCode.Specialist;
                                    break;
                                case 4:
                                case 7:
                                    param2type = InsurerContractCode.SuperSpecialist;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        switch (specialtyIndex.specialty)
                        {
                            case ESpecialty.Specialist:
                                param2type = InsurerContractCode.Specialist;
                                break;
                            case ESpecialty.SuperSpecialist:
                                param2type = InsurerContractCode.SuperSpecialist;
                                break;
                        }
                    }
                }
                // CopyToDataTable throws when presRows is empty, so a specialty with no
                // prescriptions ends in the catch. ToTable(true, "PT") keeps the distinct raw PT
                // values.
                var dtView = new DataView(presRows.CopyToDataTable());
                DataTable vt = dtView.ToTable(true, "PT");
                string param2;
                // Uses the raw PT column, so rows stored as 109 are not folded into 1058 here.
                // Only a set made entirely of 1058 switches to the code for 109.
                if (vt.Rows.Count == 1 && Convert.ToInt32(vt.Rows[0][0]) == 1058)
                {
                    param2 = GlobalTasks.InsuranceCode(109, InsurerContractCode.VisitOrGeneral);
                }
                else
                {
                    param2 = GlobalTasks.InsuranceCode((int)this.insuranceCode, param2type);
                }

                sl.Add("param2", param2);
                sl.Add("parnak", ReportAdv.GetReportFooter());
                // Layout stream for this cover form. It is combined with the parameter list sl by
                // JalbeLor.
                System.IO.Stream strm = GalviLor.Reports.Salamat.CoverNewMerge;
                //مسیر فایل خروجی
                string strFolder = reportFinalPath;
                // In advance mode the subfolder is the degree title; otherwise it is
                // CalSalamatFolderName of the specialty. The file goes directly into
                // reportFinalPath when neither applies.
                if (advanceMode)
                {
                    if (specialtyIndex.degreeTitle != "")
                    {
                        strFolder = strFolder + @"\" + specialtyIndex.degreeTitle;
                    }
                }
                else if (specialtyIndex.specialty != ESpecialty.Empty)
                {
                    strFolder = strFolder + @"\" + CalSalamatFolderName(specialtyIndex);
                }

                string path = strFolder + @"\cover.pdf";
                // The report object is only built here; StartReportCreation later saves it as a
                // PDF to path.
                var stiReport = new BralaTix.JalbeLor(strm, sl, "جلد گزارش بیمه", path);
                GalviLorStruct rStruct = new GalviLorStruct();
                rStruct.Report_Type = GalviLorType.COVER_KHADAMAT_DARMANI;
                rStruct.Report_Name = "جلد گزارش بیمه";
                // The displayed name gets the same suffix as the subfolder, so list entries and
                // folders stay matched.
                if (advanceMode)
                {
                    if (specialtyIndex.degreeTitle != "")
                    {
                        rStruct.Report_Name += " - " + specialtyIndex.degreeTitle;
                    }
                }
                else if (specialtyIndex.specialty != ESpecialty.Empty)
                {
                    rStruct.Report_Name += " - " + CalSalamatFolderName(specialtyIndex);
                }
                rStruct.stiReport = stiReport;
                // Appended after the main reports, where StartReportCreation's second loop picks
                // it up.
                reportList.Add(rStruct);
                return true;
            }
            catch (Exception ex)
            {
                // Only the error is recorded here; SalamatCoverThread displays it after the cover
                // phase.
                Error.SaveToFile(ex, "Error 419");
                this.reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }
        /// <summary>
        /// Builds the same cover as SaveSalamatCover, but for the C09FM00103 layout. The
        /// differences are a phone number field, three extra checkboxes, a shorter title text, a
        /// wider specialist mapping in the old mode and a different layout stream.
        /// </summary>
        private bool SaveSalamatCover03(DatabaseConnection con, string outputPath, DoctorType specialtyIndex, int reportTotalPageCount)
        {
            try
            {
                SortedList<int, int> sl_insCount = new SortedList<int, int>();
                SortedList<int, int> sl_pageCount = new SortedList<int, int>();
                SortedList<int, long> sl_mi = new SortedList<int, long>();
                SortedList<int, long> sl_mi_nesbat1434 = new SortedList<int, long>();
                for (int i = 1; i <= 8; i++)
                {
                    sl_insCount.Add(1050 + i, 0);
                    sl_pageCount.Add(1050 + i, 0);
                    sl_mi.Add(1050 + i, 0);
                    sl_mi_nesbat1434.Add(1050 + i, 0);
                }
                string filter = "";
                if (specialtyIndex.specialty != ESpecialty.Empty)
                {
                    filter += string.Format("((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))", (int)specialtyIndex.specialty);
                }
                if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                {
                    filter += (specialtyIndex.specialty != ESpecialty.Empty ? " AND " : " ") + string.Format("((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))", (int)specialtyIndex.doctorTime);
                }
                if (specialtyIndex.degreeTitle != "")
                {
                    filter += string.Format("DegreeTitle='{0}'", (specialtyIndex.degreeTitle ?? "").Replace("'", "''"));
                }
                // Same specialty filter and per-type tallies as in SaveSalamatCover, including
                // folding type 109 into 1058.
                DataRow[] presRows = dtPrescription.Select(filter);
                foreach (DataRow dr in presRows)
                {
                    int pid = (int)dr["pid"];
                    int pt = (int)dr["pt"];
                    if (pt == 109)
                    {
                        pt = 1058;
                    }
                    filter = "pid=" + pid;
                    int nNesbat = 0, nMali = 0;
                    foreach (DataRow drDetail in dtPresDetail.Select(filter))
                    {
                        int gid = 0;
                        if (!drDetail.IsNull("gid"))
                        {
                            gid = Convert.ToInt32(drDetail["gid"]);
                        }
                        int mi = Convert.ToInt32(drDetail["MI"]);
                        if (gid == 14)
                        {
                            sl_mi_nesbat1434[pt] += mi;
                            nNesbat++;
                        }
                        else
                        {
                            sl_mi[pt] += mi;
                            nMali++;
                        }
                    }
                    if (nMali > 0)
                    {
                        sl_pageCount[pt]++;
                    }
                    if (nNesbat > 0)
                    {
                        sl_insCount[pt] += nNesbat;
                    }
                }
                string sql = "SELECT * FROM Cover WHERE ID=1";
                DataRow drClinic;
                if (!MedicalVars.DataConnection.ExecuteQuery(con, sql, out drClinic))
                {
                    reportResult = false;
                    BralaTix.ThreadFunction.SetControlVisible(this.waitForm, this.waitForm, false);
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 416", BralaTix.ParizMessageIcon.Error, "Error 416");
                    return false;
                }
                //نام مرکز درمانی
                string centerName = MedicalVars.customerName;
                if (drClinic != null && !drClinic.IsNull("centername"))
                {
                    centerName = (string)drClinic["centername"];
                }
                // شماره تلفن
                string telNumber = "";
                // The mobile column of the Cover row fills the report's phone field; it stays
                // empty when that column is null.
                if (!drClinic.IsNull("mobile"))
                {
                    telNumber = drClinic["mobile"].ToString();
                }

                //تخصص سرپرست
                int sarparastykhadamat = 0;
                if (!MedicalVars.isClinic)
                {
                    if (!drClinic.IsNull("khadamat_doctortype"))
                    {
                        sarparastykhadamat = (int)drClinic["khadamat_doctortype"];
                    }
                }
                else
                {
                    if (advanceMode)
                    {
                        int specialtyIndexBaseDegreeCode = 0;
                        if (specialtyIndex.baseDegreeCode != 0)
                        {
                            specialtyIndexBaseDegreeCode = specialtyIndex.baseDegreeCode;
                        }
                        else
                        {
                            specialtyIndexBaseDegreeCode = singleSpecialtyIndex.baseDegreeCode;
                        }
                        // Same checkbox mapping as the main builder. Example: baseDegreeCode 2 or
                        // 3 ticks box 4.
                        switch (specialtyIndexBaseDegreeCode)
                        {
                            case 2:
                            case 3:
                                sarparastykhadamat = 4; //عمومي و خانواده
                                break;
                            case 4:
                                sarparastykhadamat = 3; //متخصص
                                break;
                            case 5:
                            case 6:
                            case 7:
                                sarparastykhadamat = 6; //فوق تخصص و متخصص روانپزشکی و متخصص خدمات پاراکلینیکی
                                break;
                            default:
                                sarparastykhadamat = 1; //پزشک
                                break;
                        }
                    }
                    else
                    {
                        //ترمینال طبق تخصص پزشکان اصلی تعیین می گردد
                        if (specialtyIndex.specialty != ESpecialty.Empty)
                        {
                            sarparastykhadamat = (int)(specialtyIndex.specialty == ESpecialty.Fellowship ? ESpecialty.Specialist : specialtyIndex.specialty);
                        }
                        else
                        {
                            sarparastykhadamat = (int)singleSpecialtyIndex.specialty;
                        }
                    }
                    // Old-mode remap, as in SaveSalamatCover: values 4 and 5 become 2, and 6
                    // becomes 4.
                    if (!advanceMode)
                    switch (sarparastykhadamat)
                    {
                        case 4:
                        case 5:
                            sarparastykhadamat = 2; //متخصص
                            break;
                        case 6:
                            sarparastykhadamat = 4; //عمومی و خانواده
                            break;
                    }
                }

                SortedList sl = new SortedList();
                for (int i = 1; i <= 6; i++)
                {
                    if (sarparastykhadamat == i)
                    {
                        sl.Add("param_c" + i.ToString(), ObraLix.Properties.Resources.b2);
                    }
                    else
                    {
                        sl.Add("param_c" + i.ToString(), ObraLix.Properties.Resources.b1);
                    }
                }
                // This layout has checkboxes 7 to 9, and they always get the unticked image
                // because sarparastykhadamat is never above 6 after the mapping.
                for (int i = 7; i <= 9; i++)
                {
                    sl.Add("param_c" + i.ToString(), ObraLix.Properties.Resources.b1);
                }
                string param1 = "<div style=\"line-height:1.4;\"><b>اداره کل بیمه سلامت استان ";
                if (!drClinic.IsNull("statename"))
                {
                    param1 += (string)drClinic["statename"];
                }
                param1 += "</b><br/>";
                param1 += "احتراما به پیوست تعداد  <b>" + presRows.Length.ToString("N0") + "</b>  نسخه و  ";
                param1 += "<b>" + reportTotalPageCount.ToString("N0") + "</b>";
                // Same parameter numbering, param8 to param25, as the main builder.
                int n = 8;
                long totalMI = 0;
                foreach (int w in new int[] { 1051, 1057, 1053, 1054, 1052, 1058 })
                {
                    sl.Add("param" + n++, sl_insCount[w]);
                    sl.Add("param" + n++, sl_pageCount[w]);
                    sl.Add("param" + n++, sl_mi[w]);

                    totalMI = totalMI + sl_mi[w] + sl_mi_nesbat1434[w];
                }
                // Unlike SaveSalamatCover, the title ends with the lead-in to the doctors' table,
                // with no closing request or note text.
                param1 += "  برگ فهرست نسخه به مبلغ  <b>" + totalMI.ToString("N0") + "</b>  ریال مربوط به بیمه شدگان آن سازمان در ماه  <b>" + DateAdv.PersianMonth(reportMonth) + "</b>  سال  <b>" + reportYear.ToString() + "</b>  به شرح جدول زیر شامل نسخ پزشکان :  ";
                sl.Add("title", param1);

                InsurerContractCode param2type = InsurerContractCode.VisitOrGeneral;
                if (MedicalVars.isClinic)
                {
                    if (advanceMode)
                    {
                        if (specialtyIndex.baseDegreeCode != 0)
                        {
                            switch (specialtyIndex.baseDegreeCode)
                            {
                                case 2:
                                case 3:
                                case 5:
                                case 6:
                                    param2type = InsurerContractCode.Specialist;
                                    break;
                                case 4:
                                case 7:
                                    param2type = InsurerContractCode.SuperSpecialist;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Unlike the main builder, Fellowship and Psychiatrist also count as
                        // Specialist in the old mode.
                        switch (specialtyIndex.specialty)
                        {
                            case ESpecialty.Specialist:
                            case ESpecialty.Fellowship:
                            case ESpecialty.Psychiatrist:
                                param2type = InsurerContractCode.Specialist;
                                break;
                            case ESpecialty.SuperSpecialist:
                                param2type = InsurerContractCode.SuperSpecialist;
                                break;
                        }
                    }
                }
                var dtView = new DataView(presRows.CopyToDataTable());
                DataTable vt = dtView.ToTable(true, "PT");
                string param2;
                // A set containing only raw PT 1058 uses the code for 109, as in the main builder.
                // An empty presRows has already thrown in CopyToDataTable.
                if (vt.Rows.Count == 1 && Convert.ToInt32(vt.Rows[0][0]) == 1058)
                {
                    param2 = GlobalTasks.InsuranceCode(109, InsurerContractCode.VisitOrGeneral);
                }
                else
                {
                    param2 = GlobalTasks.InsuranceCode((int)this.insuranceCode, param2type);
                }
                sl.Add("param2", param2);
                sl.Add("parnak", ReportAdv.GetReportFooter());
                // Layout stream for the C09FM00103 form. The extra mobile parameter below is
                // specific to this layout.
                System.IO.Stream strm = GalviLor.Reports.Salamat.Cover03Merge;
                sl.Add("mobile", telNumber);//شماره تلفن در گزارش

                //مسیر فایل خروجی
                string strFolder = reportFinalPath;
                if (advanceMode)
                {
                    if (specialtyIndex.degreeTitle != "")
                    {
                        strFolder = strFolder + @"\" + specialtyIndex.degreeTitle;
                    }
                }
                else if (specialtyIndex.specialty != ESpecialty.Empty)
                {
                    strFolder = strFolder + @"\" + CalSalamatFolderName(specialtyIndex);
                }

                string path = strFolder + @"\cover.pdf";
                // Output path and report name follow the same subfolder rule as the main builder,
                // so both layouts write cover.pdf in the same place.
                var stiReport = new BralaTix.JalbeLor(strm, sl, "جلد گزارش بیمه", path);
                GalviLorStruct rStruct = new GalviLorStruct();
                rStruct.Report_Type = GalviLorType.COVER_KHADAMAT_DARMANI;
                rStruct.Report_Name = "جلد گزارش بیمه";
                if (advanceMode)
                {
                    if (specialtyIndex.degreeTitle != "")
                    {
                        rStruct.Report_Name += " - " + specialtyIndex.degreeTitle;
                    }
                }
                else if (specialtyIndex.specialty != ESpecialty.Empty)
                {
                    rStruct.Report_Name += " - " + CalSalamatFolderName(specialtyIndex);
                }
                rStruct.stiReport = stiReport;
                // Appended after the main reports so StartReportCreation's second loop lists and
                // saves it.
                reportList.Add(rStruct);
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 419");
                this.reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }
        #endregion
    }
}
