/*
 * Builds monthly insurance report entries for a chosen year and month. Each builder queries the
 * prescription database through DordeRa.MedicalVars.DataConnection and packs the results into a
 * SortedList of named report parameters, sometimes with a DataSet as well. It then wraps them with
 * a report template stream in a JalbeLor and appends a GalviLorStruct to the caller's reportList.
 * KomitehCover and TaminCover are dispatchers: the first runs KomitehSummary and then
 * KomitehForm7New, and the second picks a cover variant from frmReportWizard.coverFileCode. Every
 * query filters by a year-month prefix of a date column plus the clinic filter built from the
 * constructor's ClinicCode. A failing builder hides the wait form, shows a numbered error and
 * returns false, so callers can stop at the first false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BralaTix;

namespace ObraLix
{
    /// <summary>
    /// Holds only the clinic selection; the report methods read the rest of their settings from
    /// DordeRa.MedicalVars, Parameters and frmReportWizard rather than from fields of this class.
    /// </summary>
    class ReportAdv
    {
        internal const bool ShowDialogForReport = false;
        /// <summary>
        /// Clinic filter handed to ClinicSelection.GetSelectionWhere in every query of this
        /// instance; a null value is passed on as it is, and what it selects is decided there.
        /// </summary>
        int? ClinicCode;

        /// <summary>
        /// Stores the clinic code used by every later query, so one instance can build several
        /// reports for the same clinic selection.
        /// </summary>
        public ReportAdv(int? clinicCode)
        {
            ClinicCode = clinicCode;
        }

        /// <summary>
        /// Walks Application.OpenForms looking for a frmWait and hides it through
        /// ThreadFunction.SetControlVisible, passing the form as both the invoking control and the
        /// target. When no wait form is open it does nothing. Every error path in this class calls
        /// it before showing its message.
        /// </summary>
        internal static void CloseWaitForm()
        {
            foreach (Form frmChild in Application.OpenForms)
            {
                if (frmChild.GetType() ==
                    typeof(frmWait))
                {
                    ThreadFunction.SetControlVisible(frmChild, frmChild, false);
                    // Returns at the first wait form found, so any further frmWait instances stay
                    // visible.
                    return;
                }
            }
        }

        //********************************** [ TotalPres_List ]
        internal bool TotalPres(int year, int month, string filePath, ref List<GalviLorStruct> reportList)
        {

            // Counts prescriptions per clinic code (PC) and type (PT) for one month. It folds the
            // counts into one row per clinic in a ds_total_list table with a B-prefixed column per
            // type, then adds the resulting list report to reportList. It returns false without
            // adding anything when optometry mode is on, when the month has no rows, or on any
            // error.
            try
            {
                // In optometry mode no list is built, and false is returned without any message,
                // exactly as for an empty month.
                if (DordeRa.MedicalVars.optometry)
                {
                    return false;
                }

                // The RD filter compares its first four characters with a two-digit year plus a
                // two-digit month. A four-digit year is cut to its last two digits: year 1234 with
                // month 5 gives "34" and then "3405". A year of any other length is used whole, so
                // the prefix is then not four characters long.
                string yearStr = year.ToString();
                if (yearStr.Length == 4)
                {
                    yearStr = yearStr.Substring(2);
                }
                yearStr += month.ToString("D2");
                // Groups by clinic and type so each result row carries one count. Doctor is
                // left-joined, so a clinic code with no Doctor row still appears with a null PF.
                // Only types below 3010 are included, and {1} receives the clinic filter text,
                // spliced directly ahead of the month condition.
                string cmdString =
                    string.Format(
                    @"SELECT Prescription.PC ,Doctor.PF, Prescription.PT, Count(*) AS pres_count
                    FROM Prescription LEFT JOIN Doctor ON Prescription.PC = Doctor.PC
                    WHERE {1} LEFT(Prescription.RD,4)='{0}' and PT<3010
                    GROUP BY Prescription.PC, Prescription.PT, Doctor.PF", yearStr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                DataTable dt;
                // A failed query hides the wait form and shows error 529 before returning false.
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmdString, out dt) == false)
                {
                    ReportAdv.CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 529", ParizMessageIcon.Error, "Error 529");
                    return false;
                }

                // An empty month is not treated as an error: no message is shown and nothing is
                // added to reportList.
                if (dt.Rows.Count == 0)
                {
                    return false;
                }

                // Typed dataset whose first table receives one row per clinic; the template reads
                // that table by column name.
                ds_total_list ds = new ds_total_list();

                // Each result row is one (clinic, type) pair; its count is added to the row of its
                // clinic, and that row is created the first time the clinic appears.
                foreach (DataRow dr in dt.Rows)
                {
                    int clinicCode = Convert.ToInt32(dr["PC"]);
                    // A clinic with no matching Doctor row keeps an empty name.
                    string clinicName = "";
                    if (!dr.IsNull("PF"))
                    {
                        clinicName = dr["PF"].ToString();
                    }
                    int prescriptionType = Convert.ToInt32(dr["PT"]);
                    // Types are remapped before they pick a column, in this order: 109 goes to
                    // column B1058, then 201, 2012 and 2013 all go to column B109. For example, a
                    // group with PT 2012 and count 4 adds 4 to B109 of its clinic, while a group
                    // with PT 109 adds to B1058. Because 109 is rewritten first, the second step
                    // does not send those rows back.
                    if (prescriptionType == 109)
                    {
                        prescriptionType = 1058;
                    }
                    if (prescriptionType == 201 ||
                        prescriptionType == 2012 ||
                        prescriptionType == 2013)
                    {
                        prescriptionType = 109;
                    }
                    int presCount = Convert.ToInt32(dr["pres_count"]);

                    if (prescriptionType == 2012 || prescriptionType == 2013)
                    {
                        prescriptionType = 201;
                    }

                    bool foundRow = false;
                    // Linear search over the rows built so far; the table never holds two rows for
                    // one clinic code, so the first match is the only one.
                    foreach (DataRow dr2 in ds.Tables[0].Rows)
                    {
                        if (Convert.ToInt32(dr2["PC"]) == clinicCode)
                        {
                            foundRow = true;
                            // Adds to the value already in the cell, so several source types
                            // mapped to the same column, such as 201 and 2012, are summed
                            // together.
                            dr2["B" + prescriptionType.ToString()] = (int)dr2["B" + prescriptionType.ToString()] + presCount;
                            break;
                        }
                    }
                    if (foundRow == false)
                    {
                        // A new clinic row starts with every B column at zero, so the (int) cast
                        // in a later addition finds a number rather than DBNull; the current
                        // group's count is then written into its own column.
                        DataRow newRow = ds.Tables[0].NewRow();
                        // The clinic code is written as text, and Convert.ToInt32 in the search
                        // above reads it back as a number.
                        newRow["PC"] = clinicCode.ToString();
                        newRow["PF"] = clinicName;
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
                        newRow["B201"] = 0;
                        newRow["B" + prescriptionType.ToString()] = presCount;
                        ds.Tables[0].Rows.Add(newRow);
                    }
                }
                //********************************** [ params ]
                SortedList sl = new SortedList();

                // Report parameters are a SortedList keyed by name; SortedList.Add throws on a
                // repeated key, so each name may be added only once.
                sl.Add("parnak", GetReportFooter());

                // The title is HTML-like text with <b> tags for the template to render; when the
                // install is not a clinic, an extra word is placed before the customer name.
                string title = "نام مرکز درمانی:  <b>";
                if (DordeRa.MedicalVars.isClinic == false)
                {
                    title += "مطب ";
                }
                title = title + DordeRa.MedicalVars.customerName + "</b>";
                sl.Add("title", title);

                // The date line uses the month name from DateAdv.PersianMonth and the full year as
                // passed in, not the shortened yearStr.
                string name = "تاریخ نسخه:  <b>" + DateAdv.PersianMonth(month) + " " + year.ToString() + "</b>";
                sl.Add("pres_date", name);

                //********************************** [ End Params ]

                //***** Report Preview Interface
                System.IO.Stream resourceStream = GalviLor.Reports.General.ListTotal;

                // The PDF path is the given folder plus a fixed file name, so another call with
                // the same folder targets the same file.
                string path = filePath + "\\pres_list.pdf";
                string repTitle = "لیست تعداد نسخ";
                // This JalbeLor overload takes the dataset as well as the parameters; the cover
                // reports below use the overload without a dataset.
                JalbeLor stiReport = new JalbeLor(resourceStream, ds, sl, repTitle, path);

                GalviLorStruct krs = new GalviLorStruct();
                krs.Report_Type = GalviLorType.TOTAL_LIST;
                krs.Report_Name = repTitle;
                krs.stiReport = stiReport;
                // The list entry carries an empty DoctorType as its specialtyIndex.
                krs.specialtyIndex = new DoctorType(ESpecialty.Empty, EDoctorTime.Empty, "", 0);
                reportList.Add(krs);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast or column lookup while filling the table,
                // is logged as error 567; the wait form is then hidden and the same number is
                // shown to the user.
                Error.SaveToFile(ex, "Error 567");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 567", ParizMessageIcon.Error, "Error 567");
                return false;
            }
        }
        //********************************** [ End TotalPres_List ]



        internal bool KomitehCover(int year, int month, string filePath, ref List<GalviLorStruct> reportList)
        {
            // Builds the two pages in a fixed order, the summary first and then form 7. If the
            // summary fails, form 7 is not attempted and false is returned. On success both
            // entries are in reportList, summary first.
            if (!KomitehSummary(year, month, filePath, ref reportList))
            {
                return false;
            }
            return KomitehForm7New(year, month, filePath, ref reportList);
        }

        internal bool KomitehForm7New(int year, int month, string filePath, ref List<GalviLorStruct> reportList)
        {
            // Builds form 7 for type-109 prescriptions. It reads centre and bank details from the
            // cover table, counts the month's type-109 prescriptions and sums their PresDetail.MI
            // values. These fill the named parameters of the Komiteh.CoverNew template, which
            // receives no dataset.
            try
            {
                //********************************** [ params ]
                SortedList sl = new SortedList();

                sl.Add("parnak", GetReportFooter());

                // Every text starts empty, so a missing cover row, a failed query or a null column
                // leaves a blank, which the letter text below turns into a dotted placeholder.
                string centerName = "";
                string stateName = "";
                string bankName = "";
                string bankAccNo = "";
                string bankBranch = "";
                string city = "";

                string commandBline = "select centername, statename, komitehBankName, komitehAccountNo, komitehBranchName,city from cover";
                DataRow drCover;
                // This ExecuteQuery overload yields a single row; a false result and a null row
                // both leave the defaults in place, and no error is shown.
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(commandBline, out drCover))
                {
                    if (drCover != null)
                    {
                        if (drCover.IsNull("centername") == false)
                        {
                            centerName = (string)drCover["centername"];
                        }
                        if (drCover.IsNull("statename") == false)
                        {
                            stateName = (string)drCover["statename"];
                        }
                        if (drCover.IsNull("komitehBankName") == false)
                        {
                            bankName = (string)drCover["komitehBankName"];
                        }
                        if (drCover.IsNull("komitehAccountNo") == false)
                        {
                            bankAccNo = (string)drCover["komitehAccountNo"];
                        }
                        if (drCover.IsNull("komitehBranchName") == false)
                        {
                            bankBranch = (string)drCover["komitehBranchName"];
                        }
                        if (drCover.IsNull("city") == false)
                        {
                            city = (string)drCover["city"];
                        }
                    }
                }
                // For a non-clinic install the centre name always comes from the customer name,
                // replacing whatever the cover table held.
                if (DordeRa.MedicalVars.isClinic == false)
                {
                    centerName = DordeRa.MedicalVars.customerName;
                }

                // Two-digit year plus two-digit month, matched against ND rather than the RD used
                // in TotalPres; year 1234 with month 5 gives "3405". Unlike TotalPres, the year is
                // always cut with Substring(2).
                string yearStr = year.ToString().Substring(2) + month.ToString("D2");

                int totalPresCount = 0;
                Int64 totalPresPrice = 0;

                // Count of the month's type-109 prescriptions; a failed query or a null value
                // leaves the count at zero.
                commandBline = string.Format(
                    "SELECT count(*) from Prescription where {1} Prescription.PT=109 and LEFT(Prescription.ND,4)='{0}'", yearStr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(commandBline, out drCover))
                {
                    if (drCover != null)
                    {
                        if (drCover.IsNull(0) == false)
                        {
                            totalPresCount = Convert.ToInt32(drCover[0]);
                        }
                    }
                }

                // Sum of MI over every detail line of those prescriptions. SQL SUM over no rows
                // gives NULL, which the IsNull check leaves as zero. The total is held in an
                // Int64.
                commandBline = string.Format(
                    @"SELECT sum(PresDetail.MI)
                    from Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID
                    where {1} Prescription.PT=109 and LEFT(Prescription.ND,4)='{0}'", yearStr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(commandBline, out drCover))
                {
                    if (drCover != null)
                    {
                        if (drCover.IsNull(0) == false)
                        {
                            totalPresPrice = Convert.ToInt64(drCover[0]);
                        }
                    }
                }


                // These keys must match the parameter names in the template; presdate joins the
                // month name and the full year with two spaces.
                sl.Add("accountno", bankAccNo);
                sl.Add("bankname", bankName);
                sl.Add("branchname", bankBranch);
                sl.Add("centername", centerName);
                sl.Add("presdate", DateAdv.PersianMonth(month) + "  " + year);
                sl.Add("prescount", totalPresCount);
                sl.Add("komitehprice", totalPresPrice);
                // centercode comes from GlobalTasks.InsuranceCode for type 109 with the
                // VisitOrGeneral contract code.
                sl.Add("centercode", GlobalTasks.InsuranceCode(109, InsurerContractCode.VisitOrGeneral));


                // The letter is built as HTML-like markup, and the city part is added only when a
                // city is present. Account number, bank, branch and centre name are each shown in
                // bold when present and as a dotted line when empty, so a blank cover still prints
                // a form that can be filled in by hand.
                string title = "<div style=\"line-height:1.2;\"><b>مدیر کل / رئیس محترم کمیته امداد امام خمینی (ره) استان  " + stateName + (city == "" ? "" : " / شهرستان " + city) + "<br/>سلام علیکم</b><br/>";
                title += "احتراما به پیوست اسناد پزشکی بیمه شدگان آن نهاد بشرح ذیل ارسال می گردد. خواهشمند است دستور فرمایید نسبت به واریز وجه به شماره حساب  ";
                title += (bankAccNo == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + bankAccNo + "</b>");
                title += "  نزد بانک  ";
                title += (bankName == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + bankName + "</b>");
                title += "  شعبه  ";
                title += (bankBranch == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + bankBranch + "</b>");
                title += "  بنام  ";
                title += (centerName == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + centerName + "</b>");
                title += "  اقدام لازم انجام پذیرد.</div>";

                sl.Add("title", title);
                //********************************** [ End Params ]


                //***** Report Preview Interface
                System.IO.Stream resourceStream = GalviLor.Reports.Komiteh.CoverNew;

                // Fixed file name form7.pdf in the given folder.
                string path = filePath + "\\form7.pdf";
                string repTitle = "فرم شماره 7";
                JalbeLor stiReport = new JalbeLor(resourceStream, sl, repTitle, path);

                GalviLorStruct krs = new GalviLorStruct();
                // Both Komiteh pages share the COVER_KOMITEH report type and differ only in name
                // and file.
                krs.Report_Type = GalviLorType.COVER_KOMITEH;
                krs.Report_Name = repTitle;
                krs.stiReport = stiReport;
                reportList.Add(krs);
                return true;
            }
            catch (Exception ex)
            {
                // Logs and shows error 568, the same number KomitehSummary uses, so the message
                // alone does not say which page failed.
                Error.SaveToFile(ex, "Error 568");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 568", ParizMessageIcon.Error, "Error 568");
                return false;
            }
        }



        internal bool KomitehSummary(int year, int month, string filePath, ref List<GalviLorStruct> reportList)
        {
            // Builds the summary sheet for type-109 prescriptions. It reads centre, bank and
            // contact details from the cover table and counts the month's prescriptions. It then
            // runs eight queries, each giving a count and an MI sum for one service group.
            // Everything goes to the Komiteh.Summary template as named parameters.
            try
            {
                //********************************** [ params ]
                SortedList sl = new SortedList();

                sl.Add("parnak", GetReportFooter());

                // All texts default to empty, and a missing cover row leaves them that way without
                // any message.
                string centerName = "";
                string stateName = "";
                string bankName = "";
                string bankAccNo = "";
                string bankBranch = "";
                string stateAddress = "";
                string city = "";

                string commandBline = "select centername, statename, komitehBankName, komitehAccountNo, komitehBranchName, address, tel, mobile, city from cover";
                DataRow drCover;
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(commandBline, out drCover))
                {
                    if (drCover != null)
                    {
                        if (drCover.IsNull("centername") == false)
                        {
                            centerName = (string)drCover["centername"];
                        }
                        if (drCover.IsNull("statename") == false)
                        {
                            stateName = (string)drCover["statename"];
                        }
                        if (drCover.IsNull("komitehBankName") == false)
                        {
                            bankName = (string)drCover["komitehBankName"];
                        }
                        if (drCover.IsNull("komitehAccountNo") == false)
                        {
                            bankAccNo = (string)drCover["komitehAccountNo"];
                        }
                        if (drCover.IsNull("komitehBranchName") == false)
                        {
                            bankBranch = (string)drCover["komitehBranchName"];
                        }
                        if (drCover.IsNull("city") == false)
                        {
                            city = (string)drCover["city"];
                        }
                        // The address line starts from the city and appends address, tel and
                        // mobile in that order, adding " - " only when something is already there.
                        // For example, an empty city, address "A", null tel and mobile "M" give "A
                        // - M".
                        stateAddress = city;
                        if (drCover.IsNull("address") == false)
                        {
                            stateAddress += (stateAddress == "" ? "" : " - ") + (string)drCover["address"];
                        }
                        if (drCover.IsNull("tel") == false)
                        {
                            stateAddress += (stateAddress == "" ? "" : " - ") + (string)drCover["tel"];
                        }
                        if (drCover.IsNull("mobile") == false)
                        {
                            stateAddress += (stateAddress == "" ? "" : " - ") + (string)drCover["mobile"];
                        }
                    }
                }

                // Same year-month prefix as the other Komiteh page: year 1234 with month 5 gives
                // "3405", matched against ND.
                string yearStr = year.ToString().Substring(2) + month.ToString("D2");

                int totalPresCount = 0;
                Int64 totalPresPrice = 0;

                // Prescription count for the month; it stays zero if the query fails or returns
                // null.
                commandBline = string.Format(
                    "SELECT count(*) from Prescription where {1} Prescription.PT=109 and LEFT(Prescription.ND,4)='{0}'", yearStr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(commandBline, out drCover))
                {
                    if (drCover != null)
                    {
                        if (drCover.IsNull(0) == false)
                        {
                            totalPresCount = Convert.ToInt32(drCover[0]);
                        }
                    }
                }

                // Eight passes, i from 0 to 7, each storing count{1010+i} and sum{1010+i}. Passes
                // 0 to 5 take non-dual prescriptions whose detail service code is 1010+i, and pass
                // 6 counts dual prescriptions. Pass 7 takes non-dual detail lines with service
                // code 3030 but still stores them under 1017, as count1017 and sum1017.
                for (int i = 0; i <= 7; i++)
                {
                    string serviceString = "";
                    if (i <= 5)
                    {
                        // IsDual may be null, so non-dual means null or false.
                        serviceString = string.Format(" AND (Prescription.IsDual IS NULL OR Prescription.IsDual=false) AND ServiceDetail2.scode='{0}' ", 1010 + i);
                    }
                    else if (i == 6)
                    {
                        serviceString = string.Format(" AND Prescription.IsDual=true ");
                    }
                    else
                    {
                        serviceString = string.Format(" AND (Prescription.IsDual IS NULL OR Prescription.IsDual=false) AND ServiceDetail2.scode='{0}' ", 3030);
                    }
                    // Pass 6 counts prescriptions rather than detail lines and returns a constant
                    // 0 as its second column, so sum1016 is always zero.
                    if (i == 6)
                    {
                        commandBline = string.Format(
                            @"SELECT COUNT(1),0 FROM Prescription 
                            where {2} Prescription.PT=109 and LEFT(Prescription.ND,4)='{0}' {1} ", yearStr, serviceString, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                    }
                    else
                    {
                        // The other passes join through PresDetail to ServiceDetail2, so COUNT(1)
                        // counts matching detail lines rather than prescriptions; a prescription
                        // with two lines of the same code counts twice.
                        commandBline = string.Format(
                            @"SELECT COUNT(1),SUM(PresDetail.MI)
                            FROM (Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid
                            where {2} Prescription.PT=109 and LEFT(Prescription.ND,4)='{0}' {1} ", yearStr, serviceString, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                    }
                    // A failed query or a null row adds neither key for that pass; a null count or
                    // sum is stored as zero.
                    if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(commandBline, out drCover))
                    {
                        if (drCover != null)
                        {
                            // The conditional has type long, so both branches box an Int64 even
                            // when the literal 0 is chosen.
                            sl.Add("count" + (1010 + i).ToString(), drCover.IsNull(0) ? 0 : Convert.ToInt64(drCover[0]));
                            sl.Add("sum" + (1010 + i).ToString(), drCover.IsNull(1) ? 0 : Convert.ToInt64(drCover[1]));
                        }
                    }
                }

                // The address key gets the joined city, address and phone text built above,
                // possibly empty.
                sl.Add("address", stateAddress);
                sl.Add("centercode", GlobalTasks.InsuranceCode(109, InsurerContractCode.VisitOrGeneral));

                // prescount carries the prescription count read above.
                sl.Add("prescount", totalPresCount);
                sl.Add("komitehprice", totalPresPrice);

                // The letter is one HTML-like string. Bank account, bank, branch, city and centre
                // name are each bold when present and a dotted line when empty, while the state
                // name and the month name are inserted as they are.
                string title = "<div style=\"line-height:1.2;\"><b>مدیر کل محترم کمیته امداد امام خمینی (ره) استان  " + stateName + "<br/>سلام علیکم</b><br/>احتراما اسناد پزشکی بیمه شدگان آن نهاد محترم در  <b>" + DateAdv.PersianMonth(month) + "</b>  ماه / سال  <b>" + year.ToString() + "</b>  بشرح ذیل به حضور ارسال می گردد. خواهشمند است دستور فرمایید وجه مربوطه را پس از رسیدگی به حساب جاری / پس انداز / شماره  " + (bankAccNo == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + bankAccNo + "</b>") + "  نزد بانک  " + (bankName == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + bankName + "</b>") + "  شعبه  " + (bankBranch == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + bankBranch + "</b>") + "  شهرستان  " + (city == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + city + "</b>") + "  بنام  " + (centerName == "" ? " . . . . . . . . . . . . . . . . . " : "<b>" + centerName + "</b>") + "  واریز نمایند.</div>";

                sl.Add("title", title);
                //********************************** [ End Params ]


                //***** Report Preview Interface
                System.IO.Stream resourceStream = GalviLor.Reports.Komiteh.Summary;

                // Fixed file name coverSummary.pdf in the given folder.
                string path = filePath + "\\coverSummary.pdf";
                string repTitle = "برگ خلاصه صورتحساب اسناد پزشک خانواده";
                JalbeLor stiReport = new JalbeLor(resourceStream, sl, repTitle, path);

                GalviLorStruct krs = new GalviLorStruct();
                krs.Report_Type = GalviLorType.COVER_KOMITEH;
                krs.Report_Name = repTitle;
                krs.stiReport = stiReport;
                reportList.Add(krs);
                return true;
            }
            catch (Exception ex)
            {
                // Shares error number 568 with KomitehForm7New.
                Error.SaveToFile(ex, "Error 568");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 568", ParizMessageIcon.Error, "Error 568");
                return false;
            }
        }





        internal static string GetReportFooter()
        {
            // Builds the footer line shared by every report. It reads the file version of the main
            // executable found under Application.StartupPath and passes it through
            // ParizFileVersion.ProcessFileVersion, then places it in a fixed HTML-like line. On
            // any error it logs 569, hides the wait form, shows a message and returns an empty
            // string, so the calling builder goes on with a blank footer.
            try
            {
                //***** اطلاعیه پای چاپ گزارش
                string fileVersion = FileVersionInfo
                    .GetVersionInfo(Application.StartupPath + "\\" + 
                    DordeRa.MedicalVars.mainFileName).FileVersion;
                fileVersion = ParizFileVersion.ProcessFileVersion(fileVersion);

                string repFooter = string.Format("<div>نرم افزار کیانا ( نسخه {0} ) - گروه نرم افزاری نمونه - تلفن: 00000000-000</div>", fileVersion);

                return repFooter;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 569");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 569", ParizMessageIcon.Error, "Error 569");
                return "";
            }
        }




        /// <summary>
        /// Dispatches on frmReportWizard.coverFileCode. The detail variant goes to TaminCoverDetail
        /// and either F1105 variant goes to TaminCoverF1105. Any other code falls through to the
        /// basic cover built here from eight count and sum queries over the month's type-103
        /// prescriptions.
        /// </summary>
        internal bool TaminCover(int year, int month, string filePath, ref List<GalviLorStruct> reportList)
        {
            if (frmReportWizard.coverFileCode == GalviLorFile.TaminCoverDetail)
            {
                return TaminCoverDetail(year, month, filePath, ref reportList);
            }
            if (frmReportWizard.coverFileCode == GalviLorFile.TaminCover_F1105_03 || frmReportWizard.coverFileCode == GalviLorFile.TaminCover_F1105_03_New)
            {
                return TaminCoverF1105(year, month, filePath, ref reportList);
            }
            // The prefix is computed only after dispatch, since the other variants build their
            // own; year 1234 with month 5 gives "3405".
            string datestr = year.ToString().Substring(2) + month.ToString("D2");

            // Declared outside the try so the catch and finally blocks can both close it; every
            // query of this basic cover runs on this one open connection.
            DatabaseConnection dbCon = null;
            try
            {
                dbCon = DordeRa.MedicalVars.DataConnection.GetOpenConnection();
                string[] cmdLine = new string[8];
                // The eight queries form a grid: CK 1 or 2, paraClinicFlag zero or not, and either
                // a count of prescriptions (entries 0 to 3) or an MI sum over their detail lines
                // (entries 4 to 7). The array order fixes the parameter names below. For example,
                // cmdLine[5], the sum for CK 1 with non-zero paraClinicFlag, becomes p6.
                cmdLine[0] = string.Format(
                    "SELECT Count(*) FROM Prescription WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK=1", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                cmdLine[1] = string.Format(
                    "SELECT Count(*) FROM Prescription WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK=1", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                cmdLine[2] = string.Format(
                    "SELECT Count(*) FROM Prescription WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK=2", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                cmdLine[3] = string.Format(
                    "SELECT Count(*) FROM Prescription WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK=2", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                //***** [ PresDetail Count ]
                cmdLine[4] = string.Format(
                    @"SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID
                    WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK=1", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                cmdLine[5] = string.Format(
                    @"SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID
                    WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK=1", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                cmdLine[6] = string.Format(
                    @"SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID
                    WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag=0 and CK=2", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                cmdLine[7] = string.Format(
                    @"SELECT SUM(MI) FROM Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID
                    WHERE {1} LEFT(ND,4)='{0}' and PT=103 and paraClinicFlag<>0 and CK=2", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));

                //***** Get Count Result
                SortedList sl = new SortedList();
                // Runs each scalar on the shared connection. A failing query stops at once with
                // error 420, so later parameters are never filled. A null or DBNull result, as SUM
                // gives over no rows, is stored as 0.
                for (int i = 0; i < 8; i++)
                {
                    object result;
                    if (DordeRa.MedicalVars.DataConnection.ExecuteScalar(dbCon, cmdLine[i], out result) == false)
                    {
                        ReportAdv.CloseWaitForm();
                        ParizMessage.ShowOkMessage("خطای شماره 420", ParizMessageIcon.Error, "Error 420");
                        return false;
                    }
                    long presCount = 0;
                    if (result != null && result != DBNull.Value)
                    {
                        presCount = Convert.ToInt64(result);
                    }
                    // Keys are p1 to p8 in array order, each holding a boxed Int64.
                    sl.Add("p" + (i + 1).ToString(), presCount);
                }

                //***** Make Cover
                string cmd = "SELECT * FROM Cover WHERE ID=1";
                // Reads the cover row with ID 1; unlike the Komiteh builders, a failed read is
                // reported as error 425 and stops the report.
                DataRow dr;
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(dbCon, cmd, out dr) == false)
                {
                    ReportAdv.CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                // Each column turns null into an empty string, and the (string) cast expects text
                // columns.
                string centerName = dr.IsNull("centerName") ? "" : (string)dr["centerName"];
                string doctorSpecialty = dr.IsNull("taminDoctorSpecialty") ? "" : (string)dr["taminDoctorSpecialty"];
                string taminAccountNo = dr.IsNull("tamin_accountNo") ? "" : (string)dr["tamin_accountNo"];
                string taminBankName = dr.IsNull("tamin_bankname") ? "" : (string)dr["tamin_bankname"];
                string taminBankBranch = dr.IsNull("taminBankBranch") ? "" : (string)dr["taminBankBranch"];
                string city = dr.IsNull("city") ? "" : (string)dr["city"];
                string stateName = dr.IsNull("statename") ? "" : (string)dr["statename"];
                string address = dr.IsNull("address") ? "" : (string)dr["address"];
                string tel = dr.IsNull("tel") ? "" : (string)dr["tel"];
                string mobile = dr.IsNull("mobile") ? "" : (string)dr["mobile"];

                //********************************** [ params ]
                string fTitle = "<div style=\"line-height:1.4;\"><b>دفتر رسیدگی به اسناد پزشکی استان " + stateName + "</b><br/><b>فرم تحویل نسخ پزشکان</b><br/>مربوط به ماه  <b>" + DateAdv.PersianMonth(month) + "  </b>سال  <b>" + year.ToString() + "</b></div>";
                string centerNameStr = "";
                string doctorIDStr = "";
                string doctorSpecialtyStr = "";
                // A clinic shows the centre name, falling back to the customer name when the cover
                // has none, and leaves doctor ID and specialty empty. Otherwise the doctor name
                // passes through GlobalTasks.ChangeDoctorName, the ID is customerID without its
                // first character, and the specialty comes from the cover row.
                if (DordeRa.MedicalVars.isClinic == true)
                {
                    centerNameStr = "نام مرکز: <b>" + (centerName == "" ? DordeRa.MedicalVars.customerName : centerName) + "</b>";
                }
                else
                {
                    centerNameStr = "نام پزشک: <b>" + GlobalTasks.ChangeDoctorName(DordeRa.MedicalVars.customerName) + "</b>";
                    doctorIDStr = "شماره نظام پزشکی: <b>" + DordeRa.MedicalVars.customerID.Substring(1) + "</b>";
                    doctorSpecialtyStr = "نوع تخصص: <b>" + doctorSpecialty + "</b>";
                }

                string bankStr = "بانک: <b>" + taminBankName + "</b>";
                string bankBranchStr = "شعبه: <b>" + taminBankBranch + "</b>";
                string accountNoStr = "شماره حساب: <b>" + taminAccountNo + "</b>";
                string cityStr = "نام شهرستان: <b>" + city + "</b>";

                // The phone line joins tel and mobile with " - " only when both are present: tel
                // "T" and mobile "M" give "T - M", while an empty tel gives just "M".
                string addTel = tel;
                if (mobile != "")
                {
                    if (addTel != "")
                    {
                        addTel += " - ";
                    }
                    addTel += mobile;
                }
                string fFooter = "<div style=\"line-height:1.2;\">آدرس: <b>" + address + "</b><br/>تلفن: <b>" + addTel + "</b></div>";

                // The footer is added as parnak, the same key used by every report in this class.
                sl.Add("parnak", GetReportFooter());

                sl.Add("title", fTitle);
                sl.Add("footer", fFooter);
                sl.Add("centerName", centerNameStr);
                sl.Add("doctorID", doctorIDStr);
                sl.Add("doctorSpecialty", doctorSpecialtyStr);
                sl.Add("bankName", bankStr);
                sl.Add("bankBranch", bankBranchStr);
                sl.Add("accountNo", accountNoStr);
                sl.Add("city", cityStr);

                //***** Report Preview Interface
                System.IO.Stream resourceStream = GalviLor.Reports.Tamin.Cover;

                // Fixed name cover.pdf; TaminCoverDetail uses the same name, and
                // TaminCoverF1105Preparation does too when no degree is given.
                string path = filePath + "\\cover.pdf";
                JalbeLor stiReport = new JalbeLor(resourceStream, sl, "جلد گزارش بیمه", path);

                GalviLorStruct krs = new GalviLorStruct();
                krs.Report_Type = GalviLorType.COVER_TAMIN;
                krs.Report_Name = "جلد گزارش بیمه";
                krs.stiReport = stiReport;
                reportList.Add(krs);
                return true;
            }
            catch (Exception ex)
            {
                // Closes the shared connection before reporting the error. Any failure from Close,
                // including a null connection when GetOpenConnection itself threw, is swallowed so
                // the original exception is still logged.
                try
                {
                    dbCon.Close();
                }
                catch { }
                Error.SaveToFile(ex, "Error 428");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
            finally
            {
                // Runs on every path, including early error returns and the catch, so the
                // connection is closed here even if the catch already closed it; the empty catch
                // absorbs any failure from that call.
                try
                {
                    dbCon.Close();
                }
                catch { }
            }
        }

        internal bool TaminCoverF1105(int year, int month, string filePath, ref List<GalviLorStruct> reportList)
        {
            // For a clinic with Parameters.TaminCoverGroupByDoctorDegree set, builds one cover per
            // doctor VisitGroup found among the month's type-103 prescriptions; otherwise it
            // builds one cover for all of them. Each cover comes from TaminCoverF1105Preparation
            // and is appended to reportList.
            try
            {
                //***** این قسمت چون برگه صورتحساب تامین بانک تادین برای هر رشته
                // پزشکی جداگانه میخواهد بدین شکل عمل شد
                //***** ابتدا بر اساس تخصصهای مختلف خروجی
                // تکی میگیریم و نتایچ در چند گزارش جداگانه نهایی می کنیم
                if ((DordeRa.MedicalVars.isClinic == true) && (Parameters.TaminCoverGroupByDoctorDegree))
                {
                    string datestr = year.ToString().Substring(2) + month.ToString("D2");

                    // DISTINCT over the VisitGroup values of doctors with prescriptions in the
                    // month. The RIGHT JOIN keeps a group ID even without a matching VisitGroup
                    // row, in which case degreeName is DBNull and ToString makes it an empty
                    // string.
                    string cmd = string.Format(
                        @"SELECT DISTINCT Doctor.VisitGroup AS degreeID, VisitGroup.groupname AS degreeName
                    FROM VisitGroup RIGHT JOIN (Prescription INNER JOIN Doctor ON Prescription.PC = Doctor.PC) ON VisitGroup.ID = Doctor.VisitGroup
                     WHERE {1} LEFT(ND,4)='{0}' and PT=103", 
                         datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                    DataTable dtDegree;
                    if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(
                        cmd, out dtDegree) == false)
                    {
                        ReportAdv.CloseWaitForm();
                        ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }
                    // Covers are added one group at a time. The first failing group stops the loop
                    // and returns false, while covers already added for earlier groups stay in
                    // reportList.
                    foreach (DataRow drDegree in dtDegree.Rows)
                    {
                        int degreeID = Convert.ToInt32(drDegree["degreeID"]);
                        string degreeName = drDegree["degreeName"].ToString();
                        bool result = TaminCoverF1105Preparation(
                            year, month, filePath,
                            ref reportList, degreeID, degreeName);
                        if (result == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    // Without grouping, the optional degree arguments keep their defaults and a
                    // single cover is built.
                    return TaminCoverF1105Preparation(
                            year, month, filePath,
                            ref reportList);
                }
            }
            catch (Exception ex)
            {
                // Any exception while listing groups is logged and shown as error 428, the same
                // number the cover builders use.
                Error.SaveToFile(ex, "Error 428");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
        }

        /// <summary>
        /// Builds one F1105 cover for the month's type-103 prescriptions, optionally limited to one
        /// doctor VisitGroup. It walks every prescription and its detail lines, splitting them into
        /// visits (gid 14) and other services keyed by scode, each with normal (CK 1) and special
        /// (CK 2) totals. These totals, the cover-row details and, for the new layout, up to six
        /// per-service rows become report parameters.
        /// </summary>
        internal bool TaminCoverF1105Preparation
            (int year, int month,
            string filePath, ref List<GalviLorStruct> reportList,
            int? degreeID = null, string degreeName = "")
        {
            // Year-month prefix matched against ND; year 1234 with month 5 gives "3405".
            string datestr = year.ToString().Substring(2) + month.ToString("D2");
            DatabaseConnection dbCon = null;
            try
            {
                dbCon = DordeRa.MedicalVars.DataConnection.GetOpenConnection();

                string cmd;

                // With a degreeID the query joins Doctor and keeps only that VisitGroup; the ID is
                // inserted as a bare number.
                if (degreeID == null)
                {
                    //***** [ Statistics ]
                    cmd = string.Format(
                        @"SELECT pid,CK FROM Prescription WHERE {1} LEFT(ND,4)='{0}' and PT=103", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                }
                else
                {
                    //***** [ Statistics ]
                    cmd = string.Format(
                        @"SELECT pid,CK FROM Prescription INNER JOIN Doctor ON Prescription.PC = Doctor.PC WHERE {2} LEFT(ND,4)='{0}' and PT=103 and VisitGroup={1}", datestr, degreeID, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                }
                DataTable dt;
                // Every query in this method shares dbCon, and any failed query reports error 425
                // and returns false.
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(dbCon, cmd, out dt) == false)
                {
                    ReportAdv.CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                //***** Make Cover
                SortedList sl = new SortedList();

                int pid;
                int visitFlag;
                string scode = "";
                string sname = "";
                int mi = 0;
                bool isTamin260 = false;
                SortedList<string, TaminCoverData> serviceList = new SortedList<string, TaminCoverData>();
                // One accumulator collects every gid-14 line, while serviceList keeps one entry
                // per scode, ordered by the string key.
                TaminCoverData visit = new TaminCoverData();
                foreach (DataRow row in dt.Rows)
                {
                    pid = Convert.ToInt32(row["pid"]);
                    // A null CK counts as 1. Values other than 1 or 2 match neither switch case,
                    // so their lines add to no total, although a first line for a new code still
                    // creates an entry with zero counts.
                    visitFlag = row.IsNull("CK") ? 1 : Convert.ToInt32(row["CK"]);
                    // One detail query per prescription on the shared connection, so the number of
                    // queries grows with the month's prescription count.
                    cmd = string.Format(
                        @"SELECT ServiceDetail2.scode, ServiceDetail2.sname, ServiceDetail2.gid, PresDetail.MP, PresDetail.MS, PresDetail.MI
                        FROM PresDetail INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid 
                        WHERE PresDetail.PID={0}", pid);
                    DataTable dt2;
                    if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(dbCon, cmd, out dt2) == false)
                    {
                        ReportAdv.CloseWaitForm();
                        ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }
                    foreach (DataRow row2 in dt2.Rows)
                    {
                        // MI is read as an int for each line, and all price totals are int fields.
                        mi = Convert.ToInt32(row2["MI"]);
                        isTamin260 = Convert.ToInt32(row2["gid"]) == 14;
                        if (isTamin260)
                        {
                            switch (visitFlag)
                            {
                                case 1: //***** اولیه
                                    visit.normalCount++;
                                    // normalPrice and specialPrice keep the MI of the last line
                                    // seen, while the Sum fields add every line. For example,
                                    // three normal visit lines with MI 100, 100 and 120 give count
                                    // 3, price 120 and sum 320.
                                    visit.normalPrice = mi;
                                    visit.normalSumPrice += mi;
                                    break;
                                case 2: //***** ویژه
                                    visit.specialCount++;
                                    visit.specialPrice = mi;
                                    visit.specialSumPrice += mi;
                                    break;
                            }
                        }
                        else
                        {
                            scode = (string)row2["scode"];
                            sname = (string)row2["sname"];
                            // The first line for a code creates its entry with the name from that
                            // line; later lines for the same code only update counts and prices.
                            if (serviceList.ContainsKey(scode))
                            {
                                switch (visitFlag)
                                {
                                    case 1: //***** اولیه
                                        serviceList[scode].normalCount++;
                                        serviceList[scode].normalPrice = mi;
                                        serviceList[scode].normalSumPrice += mi;
                                        break;
                                    case 2: //***** ویژه
                                        serviceList[scode].specialCount++;
                                        serviceList[scode].specialPrice = mi;
                                        serviceList[scode].specialSumPrice += mi;
                                        break;
                                }
                            }
                            else
                            {
                                TaminCoverData tcd = new TaminCoverData();
                                tcd.name = sname;
                                switch (visitFlag)
                                {
                                    case 1: //***** اولیه
                                        tcd.normalCount = 1;
                                        tcd.normalPrice = mi;
                                        tcd.normalSumPrice = mi;
                                        break;
                                    case 2: //***** ویژه
                                        tcd.specialCount = 1;
                                        tcd.specialPrice = mi;
                                        tcd.specialSumPrice = mi;
                                        break;
                                }
                                serviceList.Add(scode, tcd);
                            }
                        }
                    }
                }

                //***** Report Params
                sl.Add("normalVisitCount", visit.normalCount);
                sl.Add("normalVisitPrice", visit.normalPrice);
                sl.Add("normalVisitSumPrice", visit.normalSumPrice);
                sl.Add("specialVisitCount", visit.specialCount);
                sl.Add("specialVisitPrice", visit.specialPrice);
                sl.Add("specialVisitSumPrice", visit.specialSumPrice);

                // Service totals are summed over every code, but only the counts and sum prices
                // are passed on as parameters.
                int normalServiceCount = 0;
                int normalServicePrice = 0;
                int normalServiceSumPrice = 0;
                int specialServiceCount = 0;
                int specialServicePrice = 0;
                int specialServiceSumPrice = 0;
                foreach (TaminCoverData tcd in serviceList.Values)
                {
                    normalServiceCount += tcd.normalCount;
                    normalServicePrice += tcd.normalPrice;
                    normalServiceSumPrice += tcd.normalSumPrice;
                    specialServiceCount += tcd.specialCount;
                    specialServicePrice += tcd.specialPrice;
                    specialServiceSumPrice += tcd.specialSumPrice;
                }
                //***** Report Params
                sl.Add("normalServiceCount", normalServiceCount);
                sl.Add("normalServiceSumPrice", normalServiceSumPrice);
                sl.Add("specialServiceCount", specialServiceCount);
                sl.Add("specialServiceSumPrice", specialServiceSumPrice);

                //***** Fill Sub Reports
                //***** این خطوط کد صرفا برای واسط صورتحساب جدید تامین بانک تادین
                //***** که ثبت خدمات را با کد ندارد
                if (frmReportWizard.coverFileCode == GalviLorFile.TaminCover_F1105_03_New)
                {
                    // New layout only. The first six services in scode order fill keys
                    // p{row}{field}, where fields 1 to 6 are normal count, normal price, normal
                    // sum, special count, special price and special sum. Labels go to code1 to
                    // code6 as "n) name". Two services give p11 to p16 and p21 to p26, with code1
                    // "1) first", code2 "2) second" and code3 to code6 just "3) " to "6) ".
                    int arrIndex = 1;
                    int fieldCounter = 1;
                    string[] strValues = new string[6];
                    foreach (KeyValuePair<string, TaminCoverData> keyvaluepair in serviceList)
                    {
                        if (arrIndex > 6)
                        {
                            // A seventh service and any after it are left out of the per-service
                            // rows, though they are still in the totals above.
                            break;
                        }
                        fieldCounter = 1;
                        strValues[arrIndex - 1] = arrIndex.ToString() + ") " + keyvaluepair.Value.name;
                        // fieldCounter++ yields its value before incrementing, so the six Add
                        // calls use suffixes 1 to 6 in order.
                        sl.Add("p" + arrIndex.ToString() + (fieldCounter++).ToString(), keyvaluepair.Value.normalCount);
                        sl.Add("p" + arrIndex.ToString() + (fieldCounter++).ToString(), keyvaluepair.Value.normalPrice);
                        sl.Add("p" + arrIndex.ToString() + (fieldCounter++).ToString(), keyvaluepair.Value.normalSumPrice);
                        sl.Add("p" + arrIndex.ToString() + (fieldCounter++).ToString(), keyvaluepair.Value.specialCount);
                        sl.Add("p" + arrIndex.ToString() + (fieldCounter++).ToString(), keyvaluepair.Value.specialPrice);
                        sl.Add("p" + arrIndex.ToString() + (fieldCounter++).ToString(), keyvaluepair.Value.specialSumPrice);
                        arrIndex++;
                    }
                    // Rows without a service get only a numbered label; no p keys are added for
                    // them.
                    for (int i = arrIndex; i <= 6; i++)
                    {
                        strValues[i - 1] = i.ToString() + ") ";
                    }
                    for (int i = 0; i < 6; i++)
                    {
                        sl.Add("code" + (i + 1).ToString(), strValues[i]);
                    }
                }

                // Reads the cover row with ID 1 on the same connection; a failed read is reported
                // as error 425.
                cmd = "SELECT * FROM Cover WHERE ID=1";
                DataRow dr;
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(dbCon, cmd, out dr) == false)
                {
                    ReportAdv.CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                string centerName = dr.IsNull("centerName") ? "" : (string)dr["centerName"];
                string doctorSpecialty = dr.IsNull("taminDoctorSpecialty") ? "" : (string)dr["taminDoctorSpecialty"];
                string taminAccountNo = dr.IsNull("tamin_accountNo") ? "" : (string)dr["tamin_accountNo"];
                string taminBankName = dr.IsNull("tamin_bankname") ? "" : (string)dr["tamin_bankname"];
                string taminBankBranch = dr.IsNull("taminBankBranch") ? "" : (string)dr["taminBankBranch"];
                string city = dr.IsNull("city") ? "" : (string)dr["city"];
                string stateName = dr.IsNull("statename") ? "" : (string)dr["statename"];
                string address = dr.IsNull("address") ? "" : (string)dr["address"];
                string tel = dr.IsNull("tel") ? "" : (string)dr["tel"];
                string mobile = dr.IsNull("mobile") ? "" : (string)dr["mobile"];

                //********************************** [ params ]
                string fTitle = "<div style=\"line-height:1.4;\"><b>دفتر رسیدگی به اسناد پزشکی استان " + stateName + "</b><br/><b>فرم تحویل صورت حساب پزشکان</b><br/>مربوط به ماه  <b>" + DateAdv.PersianMonth(month) + "  </b>سال  <b>" + year.ToString() + "</b></div>";
                string centerNameStr = "";
                string doctorIDStr = "";
                string doctorSpecialtyStr = "";

                // For a clinic, the specialty shows the degree name when building per group and
                // stays empty otherwise, and the doctor ID is always empty.
                if (DordeRa.MedicalVars.isClinic == true)
                {
                    centerNameStr = "نام مرکز: <b>" + (centerName == "" ? DordeRa.MedicalVars.customerName : centerName) + "</b>";
                    //***** این قسمت چون برگه صورتحساب تامین بانک تادین برای هر رشته
                    // پزشکی جداگانه میخواهد بدین شکل عمل شد
                    if (degreeID != null)
                    {
                        doctorSpecialtyStr = "نوع تخصص: <b>" + degreeName + "</b>";
                    }
                }
                else
                {
                    centerNameStr = "نام پزشک: <b>" + GlobalTasks.ChangeDoctorName(DordeRa.MedicalVars.customerName) + "</b>";
                    doctorIDStr = "شماره نظام پزشکی: <b>" + DordeRa.MedicalVars.customerID.Substring(1) + "</b>";
                    doctorSpecialtyStr = "نوع تخصص: <b>" + doctorSpecialty + "</b>";
                }

                string bankStr = "بانک: <b>" + taminBankName + "</b>";
                string bankBranchStr = "شعبه: <b>" + taminBankBranch + "</b>";
                string accountNoStr = "شماره حساب: <b>" + taminAccountNo + "</b>";
                string cityStr = "نام شهرستان: <b>" + city + "</b>";

                string addTel = tel;
                if (mobile != "")
                {
                    if (addTel != "")
                    {
                        addTel += " - ";
                    }
                    addTel += mobile;
                }
                string fFooter = "<div style=\"line-height:1.2;\">آدرس: <b>" + address + "</b><br/>تلفن: <b>" + addTel + "</b></div>";

                sl.Add("parnak", GetReportFooter());

                sl.Add("title", fTitle);
                sl.Add("footer", fFooter);
                sl.Add("centerName", centerNameStr);
                sl.Add("doctorID", doctorIDStr);
                sl.Add("doctorSpecialty", doctorSpecialtyStr);
                sl.Add("bankName", bankStr);
                sl.Add("bankBranch", bankBranchStr);
                sl.Add("accountNo", accountNoStr);
                sl.Add("city", cityStr);

                //***** Report Preview Interface
                System.IO.Stream resourceStream = null;
                // The original F1105 code selects the older template, and any other code reaching
                // here gets CoverF1105New.
                if (frmReportWizard.coverFileCode == GalviLorFile.TaminCover_F1105_03)
                {
                    resourceStream = GalviLor.Reports.Tamin.CoverF1105;
                }
                else
                {
                    resourceStream = GalviLor.Reports.Tamin.CoverF1105New;
                }

                // With a degree, the title gets " - name" and the file name gets the ID, so
                // degreeID 4 gives cover4.pdf and covers for different groups do not overwrite
                // each other.
                string repTitle = "جلد گزارش بیمه" + (degreeID == null ? "" : " - " + degreeName);
                string path = string.Format("{0}\\cover{1}.pdf", filePath, (degreeID == null ? "" : degreeID.ToString()));
                JalbeLor stiReport = new JalbeLor(resourceStream, sl, repTitle, path);

                GalviLorStruct krs = new GalviLorStruct();
                krs.Report_Type = GalviLorType.COVER_TAMIN;
                krs.Report_Name = repTitle;
                krs.stiReport = stiReport;
                reportList.Add(krs);
                return true;
            }
            catch (Exception ex)
            {
                // Closes the connection before logging, and ignores a failure from Close so the
                // original exception is still reported.
                try
                {
                    dbCon.Close();
                }
                catch { }
                Error.SaveToFile(ex, "Error 428");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
            finally
            {
                // Runs on every exit path, including early returns, so the connection is always
                // released.
                try
                {
                    dbCon.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds the detailed cover for the month's type-103 prescriptions. It counts visit lines
        /// (gid 14) by CK and other service lines by CK. It then lists up to ten services per CK
        /// value, with their line counts and MI sums, in a ten-row table for the Tamin.CoverDetail
        /// template.
        /// </summary>
        internal bool TaminCoverDetail(int year, int month, string filePath, ref List<GalviLorStruct> reportList)
        {
            // Year-month prefix matched against ND; year 1234 with month 5 gives "3405".
            string datestr = year.ToString().Substring(2) + month.ToString("D2");
            DatabaseConnection dbCon = null;
            //***** Attempt to prepare Cover
            try
            {
                dbCon = DordeRa.MedicalVars.DataConnection.GetOpenConnection();
                // No VisitGroup filter here; every type-103 prescription of the month within the
                // clinic filter is read.
                string cmd = string.Format(
                    @"SELECT pid,CK FROM Prescription WHERE {1} LEFT(ND,4)='{0}' and PT=103", datestr, ObraLix.MultiClinic.ClinicSelection.GetSelectionWhere(ClinicCode));
                DataTable dt;
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(dbCon, cmd, out dt) == false)
                {
                    ReportAdv.CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                //***** Make Cover
                SortedList sl = new SortedList();

                int pid;
                int visitFlag;
                string scode = "";
                string sname = "";
                int mi = 0;
                bool isTamin260 = false;
                SortedList<string, TaminCoverData> serviceList = new SortedList<string, TaminCoverData>();
                SortedList<string, TaminCoverData> serviceList2 = new SortedList<string, TaminCoverData>();
                TaminCoverData visit = new TaminCoverData();
                TaminCoverData allService = new TaminCoverData();
                foreach (DataRow row in dt.Rows)
                {
                    pid = Convert.ToInt32(row["pid"]);
                    // A null CK counts as 1; other values fall outside both switch cases and are
                    // not counted.
                    visitFlag = row.IsNull("CK") ? 1 : Convert.ToInt32(row["CK"]);
                    cmd = string.Format(
                        @"SELECT ServiceDetail2.scode, ServiceDetail2.sname, ServiceDetail2.gid, PresDetail.MP, PresDetail.MS, PresDetail.MI
                        FROM PresDetail INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid 
                        WHERE PresDetail.PID={0}", pid);
                    DataTable dt2;
                    if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(dbCon, cmd, out dt2) == false)
                    {
                        ReportAdv.CloseWaitForm();
                        ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                        return false;
                    }
                    foreach (DataRow row2 in dt2.Rows)
                    {
                        mi = Convert.ToInt32(row2["MI"]);
                        isTamin260 = Convert.ToInt32(row2["gid"]) == 14;
                        if (isTamin260)
                        {
                            // Visit lines add only to counts in this variant; no visit prices are
                            // kept.
                            switch (visitFlag)
                            {
                                case 1: //***** اولیه
                                    visit.normalCount++;
                                    break;
                                case 2: //***** ویژه
                                    visit.specialCount++;
                                    break;
                            }
                        }
                        else
                        {
                            scode = (string)row2["scode"];
                            sname = (string)row2["sname"];
                            // Normal lines go to serviceList and special lines to serviceList2,
                            // each keyed by scode. Both lists keep their values in the normalCount
                            // and normalSumPrice fields of TaminCoverData, and the table below
                            // reads them from those fields.
                            switch (visitFlag)
                            {
                                case 1: //***** اولیه
                                    // allService counts every non-visit line for its CK value,
                                    // whether or not that service ends up in the table.
                                    allService.normalCount++;
                                    if (serviceList.ContainsKey(scode))
                                    {
                                        serviceList[scode].normalCount++;
                                        serviceList[scode].normalSumPrice += mi;
                                    }
                                    else
                                    {
                                        TaminCoverData tcd = new TaminCoverData();
                                        tcd.name = sname;
                                        tcd.normalCount = 1;
                                        tcd.normalSumPrice = mi;
                                        serviceList.Add(scode, tcd);
                                    }
                                    break;
                                case 2: //***** ویژه
                                    allService.specialCount++;
                                    if (serviceList2.ContainsKey(scode))
                                    {
                                        serviceList2[scode].normalCount++;
                                        serviceList2[scode].normalSumPrice += mi;
                                    }
                                    else
                                    {
                                        TaminCoverData tcd = new TaminCoverData();
                                        tcd.name = sname;
                                        tcd.normalCount = 1;
                                        tcd.normalSumPrice = mi;
                                        serviceList2.Add(scode, tcd);
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Only counts go out as parameters; per-service sums travel in the table.
                sl.Add("normalVisitCount", visit.normalCount);
                sl.Add("specialVisitCount", visit.specialCount);
                sl.Add("normalServiceCount", allService.normalCount);
                sl.Add("specialServiceCount", allService.specialCount);

                //***** Fill Subreport
                DataTable dt1 = new DataTable();
                // Fixed table of ten rows, pre-filled with empty codes and zero numbers, so the
                // template always gets ten lines. The normal and special columns of one row are
                // filled independently and need not refer to the same service.
                dt1.Columns.Add("normalCode", typeof(string));
                dt1.Columns.Add("normalText", typeof(string));
                dt1.Columns.Add("normalCount", typeof(long));
                dt1.Columns.Add("normalPrice", typeof(long));
                dt1.Columns.Add("specialCode", typeof(string));
                dt1.Columns.Add("specialText", typeof(string));
                dt1.Columns.Add("specialCount", typeof(long));
                dt1.Columns.Add("specialPrice", typeof(long));
                for (int i = 0; i < 10; i++)
                {
                    dt1.Rows.Add(new object[] { "", "", 0, 0, "", "", 0, 0 });
                }
                // Services past the tenth still advance the counter but are not written. For
                // example, 12 normal services fill rows 0 to 9, and the last two in scode order
                // are missing from the table though they remain in normalServiceCount.
                int counter = 0;
                foreach (KeyValuePair<string, TaminCoverData> keyvaluepair in serviceList)
                {
                    if(counter < 10)
                    {
                        dt1.Rows[counter]["normalCode"] = keyvaluepair.Key;
                        dt1.Rows[counter]["normalText"] = keyvaluepair.Value.name;
                        dt1.Rows[counter]["normalCount"] = keyvaluepair.Value.normalCount;
                        dt1.Rows[counter]["normalPrice"] = keyvaluepair.Value.normalSumPrice;
                    }
                    counter ++;
                }
                // The counter restarts so the special services fill the same ten rows from the
                // top.
                counter = 0;
                foreach (KeyValuePair<string, TaminCoverData> keyvaluepair in serviceList2)
                {
                    if(counter < 10)
                    {
                        dt1.Rows[counter]["specialCode"] = keyvaluepair.Key;
                        dt1.Rows[counter]["specialText"] = keyvaluepair.Value.name;
                        dt1.Rows[counter]["specialCount"] = keyvaluepair.Value.normalCount;
                        dt1.Rows[counter]["specialPrice"] = keyvaluepair.Value.normalSumPrice;
                    }
                    counter ++;
                }

                cmd = "SELECT * FROM Cover WHERE ID=1";
                DataRow dr;
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery(dbCon, cmd, out dr) == false)
                {
                    ReportAdv.CloseWaitForm();
                    ParizMessage.ShowOkMessage("خطای شماره 425", ParizMessageIcon.Error, "Error 425");
                    return false;
                }

                // Only specialty, city and state name are read from the cover row in this variant.
                string doctorSpecialty = dr.IsNull("taminDoctorSpecialty") ? "" : (string)dr["taminDoctorSpecialty"];
                string city = dr.IsNull("city") ? "" : (string)dr["city"];
                string stateName = dr.IsNull("statename") ? "" : (string)dr["statename"];

                // The first heading line ends with the state name, left empty when the cover row
                // has none.
                string firstTitle = "مدیریت درمان تامین اجتماعی " + stateName;
                //********************************** [ params ]
                string title = "<div style=\"line-height:1.4;\"><b>دفتر رسیدگی به اسناد پزشکی سازمان تامین اجتماعی :</b><br/>احتراما بدینوسیله صورتحساب    <b>" + DateAdv.PersianMonth(month) + "    </b>ماه سال    <b>" + year.ToString() + "</b>    مربوط به بیمه شدگان تحت پوشش آن سازمان جهت رسیدگی و پرداخت به شرح ذیل ارسال می گردد.";

                sl.Add("parnak", GetReportFooter());

                sl.Add("title", title);
                sl.Add("firstTitle", firstTitle);
                // For a clinic, doctor id and name are empty strings. Otherwise the id is
                // customerID in full, unlike the other covers, which drop its first character.
                sl.Add("doctorid", DordeRa.MedicalVars.isClinic ? "" : DordeRa.MedicalVars.customerID);
                sl.Add("doctorname", DordeRa.MedicalVars.isClinic ? "" : GlobalTasks.ChangeDoctorName(DordeRa.MedicalVars.customerName));
                sl.Add("speciality", doctorSpecialty);
                sl.Add("city", city);

                //***** Report Preview Interface
                System.IO.Stream resourceStream = GalviLor.Reports.Tamin.CoverDetail;

                // The ten-row table travels to the template inside an untyped DataSet, together
                // with the parameter list.
                DataSet ds = new DataSet();
                ds.Tables.Add(dt1);
                // Same fixed name cover.pdf as the basic cover.
                string path = filePath + "\\cover.pdf";
                JalbeLor stiReport = new JalbeLor(resourceStream, ds, sl, "جلد گزارش بیمه", path);

                GalviLorStruct krs = new GalviLorStruct();
                krs.Report_Type = GalviLorType.COVER_TAMIN;
                krs.Report_Name = "جلد گزارش بیمه";
                krs.stiReport = stiReport;
                reportList.Add(krs);
                return true;
            }
            catch (Exception ex)
            {
                // The connection is closed here before the error is reported. A failure while closing is
                // ignored so the original error is still logged and shown.
                try
                {
                    dbCon.Close();
                }
                catch { }
                Error.SaveToFile(ex, "Error 428");
                ReportAdv.CloseWaitForm();
                ParizMessage.ShowOkMessage("خطای شماره 428", ParizMessageIcon.Error, "Error 428");
                return false;
            }
            finally
            {
                // Runs on every exit path, including early error returns, so the shared connection
                // is released whether or not the catch already closed it.
                try
                {
                    dbCon.Close();
                }
                catch { }
            }
        }
        
    }
}
