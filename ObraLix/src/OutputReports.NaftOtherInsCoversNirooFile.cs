/*
 * Builds insurance cover-sheet reports and a per-prescription tagged text file for one billing
 * period, reading the prescription header table dtPrescription and the detail table dtPresDetail
 * held by the OutputReports class. The two cover methods filter header rows by the optional
 * specialty, doctor-time and degree criteria. They total each prescription's detail lines into a
 * visit row and an ancillary row of a summary DataTable, read the center's details from the Cover
 * table, and add a PDF report entry to reportList. SaveNirooPrescription instead writes a header
 * from SaveHeaderToFile and then one X block per prescription, numbering the blocks with a counter
 * passed by reference so that consecutive files can continue the sequence. Failures are signalled
 * by returning false, and most failure paths also set reportResult, errorTitle and errorMessage;
 * progress is shown on waitForm's progress bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Microsoft;
using BralaTix;
using DordeRa;
using static ObraLix.GlobalVars;
using Ionic.Zip;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Resources;

namespace ObraLix
{
    partial class OutputReports
    {
        /// <summary>
        /// Totals the selected prescriptions into six fixed rows, one visit/service pair per PT
        /// group, then adds a cover report for this insurer to reportList. Returns false if the
        /// Cover query fails or any exception is thrown.
        /// </summary>
        private bool SaveNaftCover(BralaTix.DatabaseConnection con, string outputPath, DoctorType specialtyIndex)
        {
            try
            {
                // The maximum is the full header count, but the bar advances only for rows that
                // pass the filter below, so with a filter the bar can stop short of full.
                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, dtPrescription.Rows.Count);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                int countVisit, feeVisit, pShareVisit, insShareVisit;
                int countAncilary, feeAncilary, pShareAncilary, insShareAncilary;
                bool isAncilary, isPreService;
                int pid, gid;
                DataRow[] prescriptionTopRecordList;
                DataSet ds = new DataSet();
                DataTable dtMain = new DataTable();
                dtMain.Columns.Add("ServiceDescription", typeof(string));
                dtMain.Columns.Add("ServiceCount", typeof(int));
                dtMain.Columns.Add("TotalCost", typeof(int));
                dtMain.Columns.Add("PatientShare", typeof(int));
                dtMain.Columns.Add("InsuranceShare", typeof(int));
                // Rows come in visit/service pairs: indexes 0/1 for the default group, 2/3 for PT
                // 2012 and 4/5 for PT 2013. The accumulation step writes to index and index+1, so
                // this order must be kept.
                dtMain.Rows.Add(new object[] { "ویزیت کارمندی", 0, 0, 0, 0 });
                dtMain.Rows.Add(new object[] { "خدمت کارمندی", 0, 0, 0, 0 });
                dtMain.Rows.Add(new object[] { "ویزیت بازنشسته", 0, 0, 0, 0 });
                dtMain.Rows.Add(new object[] { "خدمت بازنشسته", 0, 0, 0, 0 });
                dtMain.Rows.Add(new object[] { "ویزیت جانباز", 0, 0, 0, 0 });
                dtMain.Rows.Add(new object[] { "خدمت جانباز", 0, 0, 0, 0 });
                ds.Tables.Add(dtMain);
                string condition = "";
                // The condition is a DataTable.Select expression, and an empty condition selects
                // every header row. For example, a specialty value of 5 and a doctorTime value of
                // 1 give the two parenthesised clauses joined by " AND ".
                if (specialtyIndex != null)
                {
                    if (specialtyIndex.specialty != ESpecialty.Empty)
                    {
                        // Doctors outside any visit group (DoctorVisitGroup=0) are matched on
                        // their own specialty, and grouped doctors are matched on the group's
                        // specialty.
                        condition += string.Format("((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))", (int)specialtyIndex.specialty);
                    }

                    // When there is no specialty clause, a leading space is prepended instead of "
                    // AND ". Select ignores that space.
                    if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                        condition += ((specialtyIndex.specialty != ESpecialty.Empty) ? " AND " : " ") + String.Format("((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))", (int)specialtyIndex.doctorTime);

                    if (specialtyIndex.degreeTitle != "")
                    {
                        condition += string.Format("DegreeTitle='{0}'", specialtyIndex.degreeTitle);
                    }
                }
                DataRow[] prescriptionDetailList;
                // Header rows are selected only once here; the condition variable is then reused
                // for the per-prescription detail lookup.
                prescriptionTopRecordList = dtPrescription.Select(condition);
                foreach (DataRow presTopItem in prescriptionTopRecordList)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    pid = Convert.ToInt32(presTopItem["pid"]);
                    // The accumulators are reset for each header, so every prescription
                    // contributes only its own detail lines before being added to the running
                    // table rows.
                    isAncilary = isPreService = false;
                    countVisit = feeVisit = pShareVisit = insShareVisit = 0;
                    countAncilary = feeAncilary = pShareAncilary = insShareAncilary = 0;

                    condition = string.Format("pid={0}", pid);
                    // pid links a header to its detail rows. A header with no detail rows adds
                    // zero to every column and increments neither count.
                    prescriptionDetailList = dtPresDetail.Select(condition);
                    foreach (DataRow presDetailRow in prescriptionDetailList)
                    {
                        gid = Convert.ToInt32(presDetailRow["gid"]);
                        // Lines with gid 14 go to the visit totals, and every other gid goes to
                        // the ancillary totals. The visit insurer share is MP minus MS, while the
                        // ancillary share takes the MI column directly; for example, MP 100000 and
                        // MS 30000 give a visit insurer share of 70000.
                        if (gid == 14)
                        {
                            isPreService = true;
                            pShareVisit += Convert.ToInt32(presDetailRow["MS"]);
                            feeVisit += Convert.ToInt32(presDetailRow["MP"]);
                            insShareVisit += Convert.ToInt32(presDetailRow["MP"]) - Convert.ToInt32(presDetailRow["MS"]);
                        }
                        else
                        {
                            isAncilary = true;
                            pShareAncilary += Convert.ToInt32(presDetailRow["MS"]);
                            feeAncilary += Convert.ToInt32(presDetailRow["MP"]);
                            insShareAncilary += Convert.ToInt32(presDetailRow["MI"]);
                        }
                    }
                    // Each prescription is counted once. If it has any non-14 line it counts as
                    // one ancillary service, and it counts as a visit only when all its lines are
                    // gid 14. For example, one gid-14 line plus one other line adds 1 to the
                    // service count and 0 to the visit count, yet the gid-14 amounts still add to
                    // the visit row's money columns.
                    if (isAncilary)
                        countAncilary = countAncilary + 1;
                    else if (isPreService)
                        countVisit = countVisit + 1;

                    // A null PT, or any PT other than 2012 and 2013, lands in rows 0 and 1.
                    int index = 0;
                    if (!presTopItem.IsNull("PT"))
                    {
                        if (Convert.ToInt32(presTopItem["PT"]) == 2012)
                            index = 2; //بازنشسته
                        else if (Convert.ToInt32(presTopItem["PT"]) == 2013)
                            index = 4; //جانباز
                    }
                    // Adds this prescription's totals onto its pair of rows: index is the visit
                    // row and index+1 is the service row.
                    dtMain.Rows[index]["ServiceCount"] = countVisit + Convert.ToInt32(dtMain.Rows[index]["ServiceCount"]);
                    dtMain.Rows[index]["TotalCost"] = feeVisit + Convert.ToInt32(dtMain.Rows[index]["TotalCost"]);
                    dtMain.Rows[index]["PatientShare"] = pShareVisit + Convert.ToInt32(dtMain.Rows[index]["PatientShare"]);
                    dtMain.Rows[index]["InsuranceShare"] = insShareVisit + Convert.ToInt32(dtMain.Rows[index]["InsuranceShare"]);
                    dtMain.Rows[index + 1]["ServiceCount"] = countAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["ServiceCount"]);
                    dtMain.Rows[index + 1]["TotalCost"] = feeAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["TotalCost"]);
                    dtMain.Rows[index + 1]["PatientShare"] = pShareAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["PatientShare"]);
                    dtMain.Rows[index + 1]["InsuranceShare"] = insShareAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["InsuranceShare"]);
                }

                // The center's details come from the Cover row with ID 1. If the query fails, the
                // error fields are set and the method stops before building any report.
                string query = "SELECT * FROM Cover WHERE ID=1";

                DataRow _coverRow;
                if (!MedicalVars.DataConnection.ExecuteQuery(con, query, out _coverRow))
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }

                // The eight strings become param1 to param8 of the report. Labelled entries carry
                // bold HTML markup, and a null column leaves only the label.
                string[] coverRow = new string[8];
                for (int i = 0; i <= 7; i++)
                    coverRow[i] = "";

                coverRow[0] = "<b>نوع خدمت:</b> ویزیت";
                if (specialtyIndex != null && specialtyIndex.degreeTitle != "")
                    coverRow[0] += " - " + specialtyIndex.degreeTitle;

                string valueString = "";
                if (!_coverRow.IsNull("CenterName"))
                    valueString = (string)_coverRow["CenterName"];

                coverRow[1] = "<b>نام مرکز:</b> " + valueString;
                // Only the starting reportMonth is printed here, unlike the other-insurer cover,
                // which prints a month range.
                coverRow[2] = "<b>ماه:</b> " + DateAdv.PersianMonth(reportMonth) + " " + reportYear;
                // The computer code is derived from the class-level insuranceCode with the
                // visit/general contract code.
                coverRow[3] = "<b>کد کامپیوتری:</b> " + GlobalTasks.InsuranceCode((int)insuranceCode, InsurerContractCode.VisitOrGeneral);

                valueString = "";
                if (!_coverRow.IsNull("niroo_AccountNo"))
                    valueString = (string)_coverRow["niroo_AccountNo"];

                coverRow[4] = "<b>شماره حساب:</b> " + valueString;

                valueString = "";
                if (!_coverRow.IsNull("niroo_BankName"))
                    valueString = (string)_coverRow["niroo_BankName"];

                coverRow[5] = "<b>نام بانک:</b> " + valueString;

                valueString = "";
                if (!_coverRow.IsNull("Address"))
                    valueString = (string)_coverRow["Address"];

                coverRow[6] = valueString;

                valueString = "";
                string valueString1, valueString2;
                valueString1 = valueString2 = "";
                if (!_coverRow.IsNull("Tel"))
                    valueString1 = (string)_coverRow["Tel"];

                if (!_coverRow.IsNull("mobile"))
                    valueString2 = (string)_coverRow["mobile"];

                // Tel and mobile are joined with a newline only when both are present. For
                // example, Tel "A" and mobile "B" give "A\nB", and an empty Tel gives just "B".
                valueString = valueString1;
                if(valueString2 != "")
                {
                    if (valueString != "")
                        valueString = valueString + "\n";

                    valueString = valueString + valueString2;
                }

                coverRow[7] = valueString;

                // The SortedList is keyed by parameter name, and Add throws on a duplicate key, so
                // each name must be added once: param1 to param8, then param15, parnak and
                // InsName.
                SortedList listCoverRow = new SortedList();
                for (int i = 0; i <= 7; i++)
                    listCoverRow.Add("param" + (i + 1).ToString(), coverRow[i]);

                valueString = "";
                if (!_coverRow.IsNull("statename"))
                    valueString = (string)_coverRow["statename"];

                // The state name gets its prefix only when present; otherwise param15 stays empty.
                if (valueString != "")
                    valueString = " استان " + valueString;

                listCoverRow.Add("param15", valueString);

                listCoverRow.Add("parnak", ReportAdv.GetReportFooter());

                // This cover always prints a fixed insurer name, whereas SaveOtherInsCover looks
                // the name up in Insurance2.
                listCoverRow.Add("InsName", "صنعت نفت");

                // Both cover methods use the same Naft.Cover template and the same cover.pdf name
                // under outputPath, with ds supplying the summary rows.
                JalbeLor myStiReport = new JalbeLor(GalviLor.Reports.Naft.Cover, ds, listCoverRow, "جلد گزارش بیمه", outputPath + "\\cover.pdf");

                // The entry's name gains the degree title as a suffix only when a degree filter
                // was given, matching the service-type line in param1.
                GalviLorStruct kString = new GalviLorStruct();
                kString.Report_Type = GalviLorType.COVER_NIROO_MOSALAH;
                kString.Report_Name = "جلد گزارش بیمه";
                if (specialtyIndex != null && specialtyIndex.degreeTitle != "")
                    kString.Report_Name += " - " + specialtyIndex.degreeTitle;

                kString.stiReport = myStiReport;

                reportList.Add(kString);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a Convert failure on a non-numeric column, is logged
                // under "Error 419" and reported through the same fields as a failed Cover query.
                Error.SaveToFile(ex, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }

        /// <summary>
        /// Works like SaveNaftCover, but it creates one visit/service row pair for each distinct PT
        /// code when that code is first seen, naming the pair from InsuranceMethod. It can also
        /// take the account and bank from insurance2, prints a month range, and looks up the
        /// insurer name.
        /// </summary>
        private bool SaveOtherInsCover(BralaTix.DatabaseConnection con, string outputPath, DoctorType specialtyIndex)
        {
            try
            {
                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, dtPrescription.Rows.Count);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                int countVisit, feeVisit, pShareVisit, insShareVisit;
                int countAncilary, feeAncilary, pShareAncilary, insShareAncilary;
                bool isAncilary, isPreService;
                int pid, gid;
                DataRow[] prescriptionTopRecordList;
                DataSet ds = new DataSet();
                DataTable dtMain = new DataTable();
                dtMain.Columns.Add("ServiceDescription", typeof(string));
                dtMain.Columns.Add("ServiceCount", typeof(int));
                dtMain.Columns.Add("TotalCost", typeof(int));
                dtMain.Columns.Add("PatientShare", typeof(int));
                dtMain.Columns.Add("InsuranceShare", typeof(int));
                // The table starts with no rows, and row pairs are added as new PT codes appear in
                // the loop.
                ds.Tables.Add(dtMain);
                string condition = "";
                if (specialtyIndex != null)
                {
                    if (specialtyIndex.specialty != ESpecialty.Empty)
                    {
                        condition += string.Format("((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))", (int)specialtyIndex.specialty);
                    }

                    if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                        condition += ((specialtyIndex.specialty != ESpecialty.Empty) ? " AND " : " ") + String.Format("((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))", (int)specialtyIndex.doctorTime);

                    if (specialtyIndex.degreeTitle != "")
                    {
                        condition += string.Format("DegreeTitle='{0}'", specialtyIndex.degreeTitle);
                    }
                }
                DataRow[] prescriptionDetailList;
                prescriptionTopRecordList = dtPrescription.Select(condition);
                // This list maps each PT code to its name in first-seen order, and list position i
                // owns rows 2i and 2i+1. For example, PT codes 7, 9, 7 in that order create pairs
                // at rows 0/1 and 2/3, and the third prescription reuses rows 0/1.
                List<KeyValuePair<int, string>> columnEachInfoList = new List<KeyValuePair<int, string>>();
                foreach (DataRow presTopItem in prescriptionTopRecordList)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    pid = Convert.ToInt32(presTopItem["pid"]);
                    isAncilary = isPreService = false;
                    countVisit = feeVisit = pShareVisit = insShareVisit = 0;
                    countAncilary = feeAncilary = pShareAncilary = insShareAncilary = 0;

                    condition = string.Format("pid={0}", pid);
                    prescriptionDetailList = dtPresDetail.Select(condition);
                    foreach (DataRow presDetailRow in prescriptionDetailList)
                    {
                        gid = Convert.ToInt32(presDetailRow["gid"]);
                        if (gid == 14)
                        {
                            isPreService = true;
                            pShareVisit += Convert.ToInt32(presDetailRow["MS"]);
                            feeVisit += Convert.ToInt32(presDetailRow["MP"]);
                            insShareVisit += Convert.ToInt32(presDetailRow["MP"]) - Convert.ToInt32(presDetailRow["MS"]);
                        }
                        else
                        {
                            isAncilary = true;
                            pShareAncilary += Convert.ToInt32(presDetailRow["MS"]);
                            feeAncilary += Convert.ToInt32(presDetailRow["MP"]);
                            insShareAncilary += Convert.ToInt32(presDetailRow["MI"]);
                        }
                    }
                    if (isAncilary)
                        countAncilary = countAncilary + 1;
                    else if (isPreService)
                        countVisit = countVisit + 1;

                    // A null PT keeps index 0, so that prescription adds to the first pair. The
                    // pair must already exist; otherwise the row access throws and the catch block
                    // handles it.
                    int index = 0;
                    if (!presTopItem.IsNull("PT"))
                    {
                        int EachInsCode = Convert.ToInt32(presTopItem["PT"]);
                        // -1 marks a code not yet seen, and the linear search below replaces it
                        // with the pair's first row index.
                        index = -1;
                        for (int i = 0; i < columnEachInfoList.Count; i++)
                        {
                            KeyValuePair<int, string> cufKVP = (KeyValuePair<int, string>)columnEachInfoList[i];
                            if (cufKVP.Key == EachInsCode)
                            {
                                index = i * 2;
                                break;
                            }
                        }
                        if (index == -1)
                        {
                            // This lookup uses the ExecuteQuery overload without con. On failure
                            // it shows error 436 in a message box and returns false without
                            // setting reportResult or the error fields.
                            string query = string.Format("select SubInsName FROM InsuranceMethod where SubInsCode={0}", EachInsCode);
                            DataRow _dr;
                            if (!MedicalVars.DataConnection.ExecuteQuery(query, out _dr))
                            {
                                ParizMessage.ShowOkMessage("خطای شماره 436", ParizMessageIcon.Error, "Error 436");
                                return false;
                            }
                            string _EachInsToPutRow = _dr["SubInsName"].ToString();
                            // Both rows are added before the code is recorded, which keeps the row
                            // pairs aligned with positions in columnEachInfoList.
                            ds.Tables[0].Rows.Add(new object[] { "ویزیت " + _EachInsToPutRow, 0, 0, 0, 0 });
                            ds.Tables[0].Rows.Add(new object[] { "خدمت " + _EachInsToPutRow, 0, 0, 0, 0 });
                            columnEachInfoList.Add(new KeyValuePair<int, string>(Convert.ToInt32(presTopItem["PT"]), _EachInsToPutRow));
                            // The new pair is always the last one; with three codes recorded,
                            // index is (3-1)*2 = 4.
                            index = (columnEachInfoList.Count - 1) * 2;
                        }
                    }
                    dtMain.Rows[index]["ServiceCount"] = countVisit + Convert.ToInt32(dtMain.Rows[index]["ServiceCount"]);
                    dtMain.Rows[index]["TotalCost"] = feeVisit + Convert.ToInt32(dtMain.Rows[index]["TotalCost"]);
                    dtMain.Rows[index]["PatientShare"] = pShareVisit + Convert.ToInt32(dtMain.Rows[index]["PatientShare"]);
                    dtMain.Rows[index]["InsuranceShare"] = insShareVisit + Convert.ToInt32(dtMain.Rows[index]["InsuranceShare"]);
                    dtMain.Rows[index + 1]["ServiceCount"] = countAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["ServiceCount"]);
                    dtMain.Rows[index + 1]["TotalCost"] = feeAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["TotalCost"]);
                    dtMain.Rows[index + 1]["PatientShare"] = pShareAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["PatientShare"]);
                    dtMain.Rows[index + 1]["InsuranceShare"] = insShareAncilary + Convert.ToInt32(dtMain.Rows[index + 1]["InsuranceShare"]);
                }

                string query2 = "SELECT * FROM Cover WHERE ID=1";

                DataRow _coverRow;
                if (!MedicalVars.DataConnection.ExecuteQuery(con, query2, out _coverRow))
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }

                // Reads the insurer's own account number and bank name by insuranceCode. Non-empty
                // values replace the niroo_ values from the Cover row.
                string InsInfQuery = string.Format("select AccountNo,BankName from insurance2 where id={0}", (int)insuranceCode);

                DataRow _InsInfRow;
                if (!MedicalVars.DataConnection.ExecuteQuery(con, InsInfQuery, out _InsInfRow))
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }

                string[] coverRow = new string[8];
                for (int i = 0; i <= 7; i++)
                    coverRow[i] = "";

                coverRow[0] = "<b>نوع خدمت:</b> ویزیت";
                if (specialtyIndex != null && specialtyIndex.degreeTitle != "")
                    coverRow[0] += " - " + specialtyIndex.degreeTitle;

                string valueString = "";
                if (!_coverRow.IsNull("CenterName"))
                    valueString = (string)_coverRow["CenterName"];

                coverRow[1] = "<b>نام مرکز:</b> " + valueString;
                // The month text becomes a range joined by the Persian word for "to" only when
                // reportMonthTo differs; when both are the same month, a single name is printed.
                string month_And_MonthTo = DateAdv.PersianMonth(reportMonth);
                if (reportMonthTo != reportMonth)
                    month_And_MonthTo += " تا " + DateAdv.PersianMonth(reportMonthTo);

                coverRow[2] = "<b>ماه:</b> " + month_And_MonthTo + " " + reportYear;
                coverRow[3] = "<b>کد کامپیوتری:</b> " + GlobalTasks.InsuranceCode((int)insuranceCode, InsurerContractCode.VisitOrGeneral);

                valueString = "";
                if (!_coverRow.IsNull("niroo_AccountNo"))
                    valueString = (string)_coverRow["niroo_AccountNo"];

                // The insurer value overrides the Cover value only when it is neither null nor
                // empty text.
                if (!_InsInfRow.IsNull("AccountNo") && _InsInfRow["AccountNo"].ToString() != "")
                    valueString = (string)_InsInfRow["AccountNo"];

                coverRow[4] = "<b>شماره حساب:</b> " + valueString;


                valueString = "";
                if (!_coverRow.IsNull("niroo_BankName"))
                    valueString = (string)_coverRow["niroo_BankName"];

                if (!_InsInfRow.IsNull("BankName") && _InsInfRow["BankName"].ToString() != "")
                    valueString = (string)_InsInfRow["BankName"];

                coverRow[5] = "<b>نام بانک:</b> " + valueString;

                valueString = "";
                if (!_coverRow.IsNull("Address"))
                    valueString = (string)_coverRow["Address"];

                coverRow[6] = valueString;

                valueString = "";
                string valueString1, valueString2;
                valueString1 = valueString2 = "";
                if (!_coverRow.IsNull("Tel"))
                    valueString1 = (string)_coverRow["Tel"];

                if (!_coverRow.IsNull("mobile"))
                    valueString2 = (string)_coverRow["mobile"];

                valueString = valueString1;
                if(valueString2 != "")
                {
                    if (valueString != "")
                        valueString = valueString + "\n";

                    valueString = valueString + valueString2;
                }

                coverRow[7] = valueString;

                SortedList listCoverRow = new SortedList();
                for (int i = 0; i <= 7; i++)
                    listCoverRow.Add("param" + (i + 1).ToString(), coverRow[i]);

                valueString = "";
                if (!_coverRow.IsNull("statename"))
                    valueString = (string)_coverRow["statename"];

                if (valueString != "")
                    valueString = " استان " + valueString;

                listCoverRow.Add("param15", valueString);

                listCoverRow.Add("parnak", ReportAdv.GetReportFooter());

                // The insurer's display name for InsName comes from bname in Insurance2. A failed
                // query shows error 436 and returns false, like the sub-insurer lookup.
                string queryInsuranceType = string.Format("select bname FROM Insurance2 where ID={0}", (int)insuranceCode);
                DataRow _drType;
                if (!MedicalVars.DataConnection.ExecuteQuery(queryInsuranceType, out _drType))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 436", ParizMessageIcon.Error, "Error 436");
                    return false;
                }
                string _EachInsToPutRow2 = _drType["bname"].ToString();
                listCoverRow.Add("InsName", _EachInsToPutRow2);

                JalbeLor myStiReport = new JalbeLor(GalviLor.Reports.Naft.Cover, ds, listCoverRow, "جلد گزارش بیمه", outputPath + "\\cover.pdf");

                GalviLorStruct kString = new GalviLorStruct();
                kString.Report_Type = GalviLorType.COVER_NIROO_MOSALAH;
                kString.Report_Name = "جلد گزارش بیمه";
                if (specialtyIndex != null && specialtyIndex.degreeTitle != "")
                    kString.Report_Name += " - " + specialtyIndex.degreeTitle;

                kString.stiReport = myStiReport;

                reportList.Add(kString);

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }

        /// <summary>
        /// Writes the given header rows to filename as the header text, one X block per
        /// prescription, and a closing &lt;/Y&gt;. Sequence numbers continue from lastValueOfSQ,
        /// which can be passed back to the caller for the next file.
        /// </summary>
        private bool SaveNirooPrescription(BralaTix.DatabaseConnection con, DataRow[] preslist, string filename, ref int lastValueOfSQ)
        {
            try
            {
                // An empty list returns true before any file is created, leaving lastValueOfSQ
                // unchanged.
                if (preslist.Length == 0)
                    return true;

                // In optometry mode the whole job goes to SaveNirooPrescriptionForOptometry. That
                // method does not receive lastValueOfSQ, so the counter is left as it was.
                bool isOptom = DordeRa.MedicalVars.optometry;
                if (isOptom)
                    return SaveNirooPrescriptionForOptometry(con, preslist, filename);

                StreamWriter sw;
                // FileMode.Create truncates any existing file with this name.
                FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
                sw = new StreamWriter(fs);

                InsurerContractCode insurerContractCode = InsurerContractCode.VisitOrGeneral;
                // The contract code is chosen by the filename suffix: names ending in ser.txt,
                // ser1.txt or ser2.txt get the service code, and all others get visit/general. The
                // code is passed only to the header builder.
                if (filename.EndsWith("ser.txt") || filename.EndsWith("ser1.txt") || filename.EndsWith("ser2.txt"))
                    insurerContractCode = InsurerContractCode.Service;

                string strHeader;
                if (!SaveHeaderToFile(preslist.Length, out strHeader, insurerContractCode))
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }
                // The header is split on '\n' and written line by line, so WriteLine's own line
                // ending replaces each '\n'.
                string[] header = strHeader.Split(new char[] { '\n' });
                foreach (string line in header)
                    sw.WriteLine(line);

                // The counter is incremented before each block, so the first block gets
                // lastValueOfSQ + 1.
                int SQCounter;
                SQCounter = lastValueOfSQ;

                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);
                string condition;
                foreach (DataRow preshdr in preslist)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    int pid = (int)preshdr["PID"];
                    int cnt = 0;
                    int fee = 0;
                    int netCoverage = 0;
                    string detailString = "";
                    condition = string.Format("pid={0}", pid);
                    // Detail rows are sorted by gid, which fixes the order of the MH lines inside
                    // each block.
                    DataRow[] prescriptionDetailList = dtPresDetail.Select(condition, "gid");

                    foreach (DataRow detrow in prescriptionDetailList)
                    {
                        // MG codes 90001 and 90002 are both written as 90000.
                        string MG = (string)detrow["MG"];
                        if (MG == "90001")
                            MG = "90000";
                        if (MG == "90002")
                            MG = "90000";

                        if (isOptom)
                        {
                            MG = "8009";
                        }
                        // Direct casts require int and string columns; a null cell throws into the
                        // catch block. The local MI holds the MS column and MC_MI holds the MI
                        // column. MR fills both the MD and MR tags. The sums become PP (from MP),
                        // PS (from MS) and IS (from MI); for example, MP 50000 and 30000 with MS
                        // 15000 and 9000 give PP 80000 and PS 24000.
                        int MR = (int)detrow["MR"];
                        int MP = (int)detrow["MP"];
                        int MI = (int)detrow["MS"];

                        int MC_MI = (int)detrow["MI"];
                        string CL = isOptom ? "<SG>22</SG>" : "";
                        detailString += string.Format("<MH><MG>{0}</MG><MD>{1}</MD><MR>{1}</MR><MP>{2}</MP><MI>{3}</MI><MS>{4}</MS>{5}</MH>\n", MG, MR, MP, MC_MI, MI, CL);
                        cnt += MP;
                        fee += MI;
                        netCoverage += MC_MI;
                    }


                    string ND = (string)preshdr["ND"];
                    string RD = (string)preshdr["RD"];
                    int PT = (int)preshdr["PT"];
                    string SN = (string)preshdr["SN"];
                    string VD = (string)preshdr["VD"];
                    string LD = preshdr.IsNull("LD") ? "" : (string)preshdr["LD"];

                    // PG defaults to 1 when it is null or not positive.
                    int _PG = 1;
                    if (!preshdr.IsNull("PG") && (int)preshdr["PG"] > 0)
                        _PG = (int)preshdr["PG"];

                    string PC = Convert.ToInt32(preshdr["PC"]).ToString();

                    if (isOptom)
                    {
                        PC = "ب-" + PC;
                    }
                    // The prefix for PC is PreDoctorCode when that is non-empty. Otherwise it is
                    // chosen by PG 3, 6 or 7, and other PG values get no prefix.
                    string code = preshdr.IsNull("PreDoctorCode") ? "" : preshdr["PreDoctorCode"].ToString().Trim();
                    if (code == "")
                    {
                        switch (_PG)
                        {
                            case 3:
                                code = "م-"; //پزشک عمومی
                                break;
                            case 6:
                                code = "ش-";
                                break;
                            case 7: //کاردرمان
                                code = "ا-پ-";
                                break;
                            default:
                                break;
                        }
                    }



                    if (_PG == 6)
                        _PG = 1; //شاغل =6=

                    string PC2 = code + PC.ToString();

                    int NN = (int)preshdr["NN"];
                    // An RP of "0" is treated the same as a missing RP.
                    string RP = preshdr.IsNull("RP") ? "" : (string)preshdr["RP"];
                    if (RP == "0")
                        RP = "";

                    string strMC;
                    string CK = "";
                    if (isOptom)
                    {
                        if (RP != "")
                        {
                            PC2 = RP;
                            RP = "";
                        }

                        CK = "<CK></CK><SG></SG><PG>1</PG>";
                        strMC = "";
                    }
                    else
                    {
                        // An MC tag is written when RP is non-empty and either differs from the
                        // unprefixed PC or the NirooEqualPcAndMcTag setting is on.
                        if (PC != RP || Parameters.NirooEqualPcAndMcTag)
                            strMC = RP != "" ? string.Format("<MC>{0}</MC>", RP) : "";
                        else
                            strMC = "";
                    }

                    string realTimePrescription = "";
                    if (!preshdr.IsNull("GR"))
                        realTimePrescription = (string)preshdr["GR"];

                    if (realTimePrescription != "1" && realTimePrescription != "0")
                        realTimePrescription = "1";

                    string strX = "";
                    SQCounter++;
                    string SQ = SQCounter.ToString();

                    // LD is optional; it is converted and wrapped in its tag only when present, so
                    // an empty LD leaves the tag out entirely.
                    if (LD != "")
                    {
                        LD = DateAdv.Convert_YYMMDD_YYYYMMDD(LD);
                        LD = string.Format("<LD>{0}</LD>", LD);
                    }

                    // DateAdv converts these dates from YYMMDD to YYYYMMDD before they are
                    // written.
                    ND = DateAdv.Convert_YYMMDD_YYYYMMDD(ND);
                    RD = DateAdv.Convert_YYMMDD_YYYYMMDD(RD);
                    VD = DateAdv.Convert_YYMMDD_YYYYMMDD(VD);

                    // If any detail line carries MG 901650 or 901655, the prefixed PC2 moves into
                    // the MC tag and PC becomes the raw RP, or empty when RP is null. This
                    // replaces whatever MC was chosen above.
                    if (detailString.Contains("<MG>901650</MG>") || detailString.Contains("<MG>901655</MG>"))
                    {
                        strMC = string.Format("<MC>{0}</MC>", PC2);
                        PC2 = preshdr.IsNull("RP") ? "" : (string)preshdr["RP"];
                    }

                    // In the format, {14} places LD right after RD, {13} and {12} place CK and MC
                    // right after PC, and RN is NN or empty when NN is 0. The PP, PS and IS tags
                    // take the three sums built from the detail lines.
                    strX = string.Format("<X>\n<PH>\n<SQ>{0}</SQ><ND>{1}</ND><RD>{2}</RD>{14}<VD>{5}</VD><PT>{3}</PT><SN>{4}</SN><RN>{7}</RN><PC>{6}</PC>{13}{12}<PP>{9}</PP><PS>{10}</PS><IS>{11}</IS>\n</PH>\n", SQ, ND, RD, PT, SN, VD, PC2, NN == 0 ? "" : NN.ToString(), NN, cnt, fee, netCoverage, strMC, CK, LD);
                    // The block is built as one string and then split on '\n', so each piece is
                    // written with the writer's own line ending, as the header was.
                    string line = strX + "<BY>\n" + detailString + "</BY>\n" + "</X>";
                    string[] lines = line.Split(new char[] { '\n' });

                    foreach (string l in lines)
                        sw.WriteLine(l);
                }

                // The counter goes back to the caller unless NirooRowNumberAlwaysStartFrom1 is
                // set. For example, a start of 0 with three rows numbers the blocks 1, 2 and 3 and
                // returns 3, so the next file starts at 4; with the setting on, the next file
                // starts from the same base again.
                if (!Parameters.NirooRowNumberAlwaysStartFrom1)
                    lastValueOfSQ = SQCounter;

                // </Y> closes the document after all blocks, and Close flushes the writer and
                // closes the underlying FileStream.
                sw.WriteLine("</Y>");
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged under the "Error 399" tag, while the returned error
                // fields carry 419.
                Error.SaveToFile(ex, "Error 399");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }

    }
}
