/*
 * Builds one month's insurance output: text files and list reports for the Komiteh insurance type,
 * plus two kinds of cover-page reports. Every method works on the shared state of this partial
 * class. Each reads dtPrescription and dtPresDetail, resets or advances waitForm's progress bar,
 * and appends GalviLorStruct entries to reportList. The cover methods sum detail amounts per
 * prescription into a small table with fixed rows, read header fields from the clinic's Cover row,
 * and pass the table and a keyed parameter list to a report built from an embedded template. Every
 * method returns true on success and false on failure; on an exception it first logs it and sets
 * reportResult, errorTitle and errorMessage for the caller.
 */
using Ionic.Zip;
using GalviLor;
using BralaTix;
using DordeRa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ObraLix
{
    internal partial class OutputReports
    {
        /// <summary>
        /// Splits the non-dual prescriptions into visit, referral and service groups according to
        /// the Komiteh separation settings. Each non-empty group is written to a NOS*.txt file
        /// under VISIT or SERVICE and gets its own list report. Dual rows then get a list report,
        /// and the cover comes last. The method returns false as soon as any save, list or cover
        /// step fails.
        /// </summary>
        private bool ProcessKomitehPrescription(DatabaseConnection con, string outputPath)
        {
            try
            {

                // The bar is only reset here; this method never advances it itself.
                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, dtPrescription.Rows.Count);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                string sort = OutputSort.GetSortFields(GlobalVars.InsuranceType.Komiteh);

                // When referrals are not separated, referred rows stay mixed with the visits, so a
                // suffix is appended to their last name to mark them in the combined list. This
                // edits dtPrescription in place. It must run before the copy below so that the
                // copied rows carry the changed name.
                if (!Parameters.KomitehOutputReferSeparation)
                    foreach (DataRow row in dtPrescription.Rows)
                    {
                        if ((bool)row["komitehReferFlag"])
                        {
                            string lname = Convert.ToString(row["lname"]);
                            lname += " (ارجاع)";
                            row["lname"] = lname;
                        }
                    }

                // Rows whose IsDual is null or false feed the three file groups; dual rows are
                // handled separately at the end. CopyToDataTable throws on an empty array, so an
                // empty Clone with the same columns is used instead.
                DataRow[] nonDualRows = dtPrescription.Select("IsDual IS NULL OR IsDual=false");
                DataTable dt = nonDualRows.Length > 0 ? nonDualRows.CopyToDataTable() : dtPrescription.Clone();

                // Visit group. With both separations on, the filter is "1=1 AND
                // komitehReferFlag=False AND service=0". With both off, it is "1=1" followed by
                // blanks, which takes every non-dual row and leaves the other two groups empty.
                string filter = string.Format("1=1 {0} {1}", Parameters.KomitehOutputReferSeparation ? "AND komitehReferFlag=False" : "", Parameters.KomitehOutputServiceSeparation ? "AND service=0" : "");
                DataRow[] dtDetails1 = dt.Select(filter, sort);

                // Referral group: every referred row, service or not, when referral separation is
                // on; otherwise "1=0" matches nothing.
                filter = string.Format("{0}", Parameters.KomitehOutputReferSeparation ? "komitehReferFlag=True" : "1=0");
                DataRow[] dtDetails2 = dt.Select(filter, sort);

                // Service group: non-referred rows with service=1. With service separation off,
                // the filter starts with "1=0" and matches nothing. With both separations on, a
                // referred service row therefore lands only in the referral group.
                filter = string.Format("{0} {1}", Parameters.KomitehOutputServiceSeparation ? "service=1" : "1=0", Parameters.KomitehOutputReferSeparation ? "AND komitehReferFlag=False" : "");
                DataRow[] dtDetails3 = dt.Select(filter, sort);



                // VISIT is created even when the visit group is empty; SERVICE only when the
                // referral or service group has rows to write.
                if (!Directory.Exists(outputPath + "\\VISIT"))
                    Directory.CreateDirectory(outputPath + "\\VISIT");

                if (dtDetails2.Length > 0 || dtDetails3.Length > 0)
                    if (!Directory.Exists(outputPath + "\\SERVICE"))
                        Directory.CreateDirectory(outputPath + "\\SERVICE");


                if (dtDetails1.Length > 0)
                {
                    // The fourth argument is true only for the referral call below; the visit and
                    // service calls pass false.
                    if (!SaveKomitehPrescription(con, dtDetails1, outputPath + "\\VISIT\\NOS1.txt", false))
                        return false;


                    if (AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ویزیت", "print_vis", "کمیته امداد امام خمینی",
                        dtDetails1, outputPath, emptyDoctorType, true, false, ESalamatOutputVisitSepration.VisitWithService,
                        KomitehOutputDataType.Visit, "", "") == false)
                        return false;


                }

                if (dtDetails2.Length > 0)
                {
                    // The referral group takes NOS1.txt in SERVICE, so the service files below
                    // start their numbering after it.
                    string ffn = outputPath + "\\SERVICE\\NOS1.txt";

                    if (!SaveKomitehPrescription(con, dtDetails2, ffn, true))
                        return false;

                    if (AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - ارجاع", "print", "کمیته امداد امام خمینی",
                        dtDetails2, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService,
                        KomitehOutputDataType.Refer, "", "") == false)
                        return false;


                }

                if (dtDetails3.Length > 0)
                {
                    // With multiple service files enabled, each distinct serviceCode gets its own
                    // file and list report; otherwise all service rows go into one file.
                    if (Parameters.KomitehOutputMultiServiceFile)
                    {
                        DataView view = new DataView(dtDetails3.CopyToDataTable());
                        // ToTable with distinct set to true yields one row per serviceCode value
                        // found in the service group.
                        DataTable dtGroup = view.ToTable(true, "serviceCode");

                        // Example: with referral rows present and service codes A and B, the files
                        // are NOS2.txt and NOS3.txt; without referrals they are NOS1.txt and
                        // NOS2.txt.
                        int k = dtDetails2.Length == 0 ? 1 : 2;
                        foreach (DataRow r in dtGroup.Rows)
                        {
                            string serviceCode = (string)r[0];
                            string outputFilename = $"{outputPath}\\SERVICE\\NOS{k++}.txt";

                            // Single quotes are doubled so that a code containing a quote still
                            // forms a valid DataTable filter literal.
                            filter = $"serviceCode='{serviceCode.Replace("'", "''")}'";
                            // The group's rows are rebuilt into a table on every pass so that
                            // Select can filter them by code and apply the same sort order.
                            DataRow[] foo = dtDetails3.CopyToDataTable().Select(filter, sort);

                            if (!SaveKomitehPrescription(con, foo, outputFilename, false))
                                return false;

                            // The service code goes into both the list title and the list call, so
                            // each per-code list can be told apart.
                            if (AddDataTableToReportList(GalviLorType.GENERAL_LIST, $"لیست نسخ - خدمت{serviceCode}",
                                "print", "کمیته امداد امام خمینی",
                                foo, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService,
                                KomitehOutputDataType.Service, serviceCode, "") == false)
                                return false;
                        }
                    }
                    else
                    {
                        // Same numbering rule as the per-code branch: NOS2.txt when the referral
                        // file already holds NOS1.txt.
                        string ffn = outputPath + "\\SERVICE\\NOS" + (dtDetails2.Length == 0 ? "1" : "2") + ".txt";

                        if (!SaveKomitehPrescription(con, dtDetails3, ffn, false))
                            return false;

                        if (AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - خدمات", "print",
                            "کمیته امداد امام خمینی",
                            dtDetails3, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService,
                            KomitehOutputDataType.Service, "", "") == false)
                            return false;
                    }

                }



                // Dual rows are taken from the full dtPrescription with no referral or service
                // split. They get only a list report, with no NOS file.
                DataRow[] dtDetails4 = dtPrescription.Select("IsDual=True", sort);

                if (dtDetails4.Length > 0)
                {
                    if (AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ - توأم", "print", "کمیته امداد امام خمینی",
                        dtDetails4, outputPath, emptyDoctorType, false, false, ESalamatOutputVisitSepration.VisitWithService,
                        KomitehOutputDataType.Dual, "", "") == false)
                        return false;
                }

                // The cover is added after all list entries. It reaches reportList by ref and uses
                // the shared reportYear, reportMonth and reportFinalPath fields.
                ReportAdv reportAdv = new ReportAdv(ClinicCode);
                if (reportAdv.KomitehCover(reportYear, reportMonth, reportFinalPath, ref reportList) == false)
                    return false;


                return true;
            }
            catch (Exception ex)
            {
                // Logs the exception, then sets the shared error fields that the caller reads; all
                // three methods use this same error code.
                Error.SaveToFile(ex, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }

        /// <summary>
        /// Builds one cover for the prescriptions whose Type equals presType by summing their
        /// detail rows into fixed table rows, and adds it to reportList as cover{presType}.pdf. If
        /// no prescription has that type, it returns true and adds nothing.
        /// </summary>
        private bool SaveStaffMedicalPlanCover(DatabaseConnection con, string outputPath, int presType)
        {
            try
            {

                // The maximum is all prescriptions, but only rows of this type advance the bar, so
                // it can stop short of full.
                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, dtPrescription.Rows.Count);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                int totalPatientShare;
                int totalCost;
                int totalCount;

                DataSet ds = new DataSet();
                DataTable dtTable1 = new DataTable();

                dtTable1.Columns.Add("ServiceDescription", typeof(string));
                dtTable1.Columns.Add("ServiceCount", typeof(int));
                dtTable1.Columns.Add("TotalCost", typeof(int));
                dtTable1.Columns.Add("PatientShare", typeof(int));


                // Named rows come first, so row 0 (rows 0 to 3 for type 5) holds the totals the
                // loop below adds to. A presType outside 1 to 6 adds no named row, and its totals
                // then go into a blank row 0.
                switch (presType)
                {
                    case 1:
                        dtTable1.Rows.Add("ویزیت عمومی", 0, 0, 0);
                        break;
                    case 2:
                        dtTable1.Rows.Add("دندانپزشک", 0, 0, 0);
                        break;
                    case 3:
                        dtTable1.Rows.Add("ماموگرافی دوطرفه", 0, 0, 0);
                        break;
                    case 4:
                        dtTable1.Rows.Add("بررسی کامل پرونده سلامت", 0, 0, 0);
                        break;
                    case 5:
                        dtTable1.Rows.Add("روانشناسی", 0, 0, 0);
                        dtTable1.Rows.Add("شنوایی سنجی", 0, 0, 0);
                        dtTable1.Rows.Add("بینایی سنجی", 0, 0, 0);
                        dtTable1.Rows.Add("نوار قلب", 0, 0, 0);
                        break;
                    case 6:
                        dtTable1.Rows.Add("کارشناس بهداشت حرفه ای", 0, 0, 0);
                        break;
                }

                // Blank padding rows: type 5 ends with 4 named and 3 blank rows, 7 in all; types 1
                // to 4 and 6 end with 1 named and 5 blank rows, 6 in all.
                int count = presType == 5 ? 3 : 5;
                for (int i = 0; i < count; i++)
                    dtTable1.Rows.Add("", 0, 0, 0);


                ds.Tables.Add(dtTable1);

                // presType is put into the filter as a bare number, so the Type column is compared
                // numerically.
                DataRow[] dr = dtPrescription.Select("Type=" + presType);


                // This early return leaves reportList unchanged, so a type with no prescriptions
                // gets no cover.
                if (dr.Length == 0)
                    return true;

                foreach (DataRow rw in dr)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    int pid = Convert.ToInt32(rw["pid"]);
                    // The totals are reset for each prescription. totalCount counts detail rows,
                    // not prescriptions. Example: details with MP 100, 200 and 300 and MS 10, 20
                    // and 30 add 3 to ServiceCount, 600 to TotalCost and 60 to PatientShare.
                    totalCost = totalPatientShare = totalCount = 0;

                    string filter = $"pid={pid}";
                    foreach (DataRow rw2 in dtPresDetail.Select(filter))
                    {
                        totalCost += Convert.ToInt32(rw2["MP"]);
                        totalPatientShare += Convert.ToInt32(rw2["MS"]);
                        totalCount++;
                    }


                    if (presType == 5)
                    {
                        // The prescription's MG value picks one of the four named rows. Any other
                        // value leaves index at 0, so its amounts are added to the first row.
                        string MG = Convert.ToString(rw["MG"]);
                        int index = 0;
                        switch (MG)
                        {
                            case "900100":
                                index = 0;
                                break;
                            case "900470":
                                index = 1;
                                break;
                            case "900235":
                                index = 2;
                                break;
                            case "900710":
                                index = 3;
                                break;
                        }

                        // Cells are stored as object, so each one is converted back to int before
                        // the prescription's total is added.
                        dtTable1.Rows[index]["ServiceCount"] = totalCount + Convert.ToInt32(dtTable1.Rows[index]["ServiceCount"]);
                        dtTable1.Rows[index]["TotalCost"] = totalCost + Convert.ToInt32(dtTable1.Rows[index]["TotalCost"]);
                        dtTable1.Rows[index]["PatientShare"] = totalPatientShare + Convert.ToInt32(dtTable1.Rows[index]["PatientShare"]);
                    }
                    else
                    {
                        dtTable1.Rows[0]["ServiceCount"] = totalCount + Convert.ToInt32(dtTable1.Rows[0]["ServiceCount"]);
                        dtTable1.Rows[0]["TotalCost"] = totalCost + Convert.ToInt32(dtTable1.Rows[0]["TotalCost"]);
                        dtTable1.Rows[0]["PatientShare"] = totalPatientShare + Convert.ToInt32(dtTable1.Rows[0]["PatientShare"]);
                    }

                }


                string cmd = "SELECT * FROM Cover WHERE ID=1";
                // Only the Cover row with ID 1 supplies the header. If the query fails, the error
                // fields are set without logging and no cover is added.
                if (MedicalVars.DataConnection.ExecuteQuery(con, cmd, out DataRow row) == false)
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }

                // The eight header strings start empty, so each param key still gets a value even
                // when a field is missing.
                string[] param = new string[8];
                for (int i = 0; i < 8; i++)
                    param[i] = "";


                string serviceName = "";
                string serviceCode = "";

                // The name and code are chosen by type. Types 3 and 4 have an empty code, and an
                // unlisted type leaves both the name and the code empty.
                switch (presType)
                {
                    case 1:
                        serviceName = "ویزیت عمومی";
                        serviceCode = "87822";
                        break;
                    case 2:
                        serviceName = "دندانپزشک";
                        serviceCode = "87825";
                        break;
                    case 3:
                        serviceName = "ماموگرافی دوطرفه";
                        serviceCode = "";
                        break;
                    case 4:
                        serviceName = "بررسی کامل پرونده سلامت و اظهار نظر نهایی پزشک عمومی دوره دیده";
                        serviceCode = "";
                        break;
                    case 5:
                        serviceName = "سایر خدمات";
                        serviceCode = "87824";
                        break;
                    case 6:
                        serviceName = "کارشناس بهداشت حرفه ای";
                        serviceCode = "87822";
                        break;
                }

                param[0] = "<b>نوع خدمت:</b> " + serviceName;

                string CenterName = "";
                // Each optional Cover column is checked for null before the cast; a null column
                // leaves only the label with empty text.
                if (row.IsNull("CenterName") == false)
                    CenterName = (string)row["CenterName"];
                param[1] = "<b>نام مرکز:</b> " + CenterName;

                param[2] = "<b>ماه:</b> " + DateAdv.PersianMonth(reportMonth) + " " + reportYear;

                param[3] = "<b>کد کامپیوتری:</b> " + serviceCode;

                string AccountNo = "";
                if (row.IsNull("niroo_AccountNo") == false)
                    AccountNo = (string)row["niroo_AccountNo"];
                param[4] = "<b>شماره حساب:</b> " + AccountNo;

                string BankName = "";
                if (row.IsNull("niroo_BankName") == false)
                    BankName = (string)row["niroo_BankName"];
                param[5] = "<b>نام بانک:</b> " + BankName;

                string Address = "";
                if (row.IsNull("Address") == false)
                    Address = (string)row["Address"];
                param[6] = Address;

                string Tel = "";
                string mobile = "";

                if (row.IsNull("Tel") == false)
                    Tel = (string)row["Tel"];
                if (row.IsNull("mobile") == false)
                    mobile = (string)row["mobile"];

                // Example: Tel "A" and mobile "B" give "A\nB"; only a mobile gives "B"; both empty
                // give "".
                string tel = Tel;

                if (mobile != "")
                {
                    if (tel != "")
                        tel += "\n";
                    tel += mobile;
                }

                param[7] = tel;

                // The keys are param1 to param8, then param15 and ralbelio. SortedList.Add throws
                // on a duplicate key, so each name must be added only once.
                SortedList listPar = new SortedList();
                // پارامتر اول تا هشتم
                for (int i = 0; i < 8; i++)
                    listPar.Add("param" + (i + 1), param[i]);

                // پارامتر پانزدهم ' استان
                string Stn = "";
                if (row.IsNull("statename") == false)
                    Stn = (string)row["statename"];

                // The province prefix is added only when a state name exists; otherwise param15
                // stays empty.
                if (Stn != "")
                    Stn = " استان " + Stn;

                listPar.Add("param15", Stn);

                // پارامتر فوتر
                listPar.Add("ralbelio", ReportAdv.GetReportFooter());


                Stream rdlStream = Reports.Niroo.CoverNew;
                // The file name includes presType, so covers for different types in the same
                // folder do not overwrite each other.
                string stiFile = $"{outputPath}\\cover{presType}.pdf";
                JalbeLor stiReport = new JalbeLor(rdlStream, ds, listPar, "جلد گزارش بیمه - " + serviceName, stiFile);


                // The entry type COVER_NIROO_MOSALAH is the same one the two methods below use.
                GalviLorStruct rS = new GalviLorStruct();
                rS.Report_Type = GalviLorType.COVER_NIROO_MOSALAH;
                rS.Report_Name = "جلد گزارش بیمه - " + serviceName;
                rS.stiReport = stiReport;
                reportList.Add(rS);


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
        /// Builds a single cover for all prescriptions. For each prescription, detail rows with gid
        /// 14 are summed into one row and all other details into the next row. That pair is either
        /// rows 0 and 1, or rows 2 and 3 when the prescription is Janbaz. Counts and amounts are
        /// held as long.
        /// </summary>
        private bool SaveNirooCoverNew(DatabaseConnection con, string outputPath)
        {
            try
            {

                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, dtPrescription.Rows.Count);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                long totalPatientShare;
                long totalPatientShare2;
                long totalInsurerShare;
                long totalInsurerShare2;
                long totalCost;
                long totalCost2;
                long totalCount;
                long totalCount2;

                DataSet ds = new DataSet();
                DataTable dtTable1 = new DataTable();

                dtTable1.Columns.Add("ServiceDescription", typeof(string));
                dtTable1.Columns.Add("ServiceCount", typeof(long));
                dtTable1.Columns.Add("TotalCost", typeof(long));
                dtTable1.Columns.Add("PatientShare", typeof(long));
                dtTable1.Columns.Add("InsuranceShare", typeof(long));

                // Rows 0 to 3 are the two pairs the loop writes to; the two blank rows are padding
                // and are never written.
                dtTable1.Rows.Add("ویزیت", 0, 0, 0, 0);
                dtTable1.Rows.Add("خدمت", 0, 0, 0, 0);
                dtTable1.Rows.Add("ویزیت جانباز", 0, 0, 0, 0);
                dtTable1.Rows.Add("خدمت جانباز", 0, 0, 0, 0);
                dtTable1.Rows.Add("", 0, 0, 0, 0);
                dtTable1.Rows.Add("", 0, 0, 0, 0);


                ds.Tables.Add(dtTable1);

                foreach (DataRow rw in dtPrescription.Rows)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    int pid = Convert.ToInt32(rw["pid"]);
                    bool haveGid14 = false, haveOtherGid = false;
                    // All eight totals are reset for each prescription before its details are
                    // read.
                    totalCost = totalCount = totalInsurerShare = totalInsurerShare2 = totalPatientShare = totalPatientShare2 = totalCost2 = totalCount2 = 0;


                    string filter = $"pid={pid}";
                    foreach (DataRow rw2 in dtPresDetail.Select(filter))
                    {
                        int gid = Convert.ToInt32(rw2["gid"]);
                        // For gid 14 the insurer share is MI, or MP minus MS when MI is null.
                        // Example: MP 1000 and MS 300 with no MI give an insurer share of 700.
                        if (gid == 14)
                        {
                            haveGid14 = true;
                            totalPatientShare += Convert.ToInt64(rw2["MS"]);
                            totalCost += Convert.ToInt64(rw2["MP"]);
                            if (rw2.IsNull("MI"))
                                totalInsurerShare += Convert.ToInt64(rw2["MP"]) - Convert.ToInt64(rw2["MS"]);
                            else
                                totalInsurerShare += Convert.ToInt64(rw2["MI"]);
                        }
                        else
                        {

                            // Non-14 details use MI directly. A null MI here makes the conversion
                            // throw, which ends in the catch.
                            haveOtherGid = true;
                            totalPatientShare2 += Convert.ToInt64(rw2["MS"]);
                            totalCost2 += Convert.ToInt64(rw2["MP"]);
                            totalInsurerShare2 += Convert.ToInt64(rw2["MI"]);

                        }

                    }

                    // Counts are per prescription, not per detail. A prescription with any non-14
                    // detail counts once in the second row; one with only gid 14 details counts
                    // once in the first row; one with no details counts nowhere. Amounts are still
                    // split by gid. Example: a gid 14 detail (MP 1000, MS 300) plus another (MP
                    // 500, MS 100, MI 400) adds count 0 and 1000/300/700 to the first row, and
                    // count 1 and 500/100/400 to the second.
                    if (haveOtherGid)
                        totalCount2++;
                    else if (haveGid14)
                        totalCount++;

                    // A null Janbaz counts as false; true moves both target rows down by two.
                    int index = 0;
                    if (rw.IsNull("Janbaz") == false && Convert.ToBoolean(rw["Janbaz"]))
                        index = 2;


                    dtTable1.Rows[index]["ServiceCount"] = totalCount + Convert.ToInt64(dtTable1.Rows[index]["ServiceCount"]);
                    dtTable1.Rows[index]["TotalCost"] = totalCost + Convert.ToInt64(dtTable1.Rows[index]["TotalCost"]);
                    dtTable1.Rows[index]["PatientShare"] = totalPatientShare + Convert.ToInt64(dtTable1.Rows[index]["PatientShare"]);
                    dtTable1.Rows[index]["InsuranceShare"] = totalInsurerShare + Convert.ToInt64(dtTable1.Rows[index]["InsuranceShare"]);


                    // index + 1 is the partner row, 1 or 3, which holds the non-14 totals.
                    dtTable1.Rows[index + 1]["ServiceCount"] = totalCount2 + Convert.ToInt64(dtTable1.Rows[index + 1]["ServiceCount"]);
                    dtTable1.Rows[index + 1]["TotalCost"] = totalCost2 + Convert.ToInt64(dtTable1.Rows[index + 1]["TotalCost"]);
                    dtTable1.Rows[index + 1]["PatientShare"] = totalPatientShare2 + Convert.ToInt64(dtTable1.Rows[index + 1]["PatientShare"]);
                    dtTable1.Rows[index + 1]["InsuranceShare"] = totalInsurerShare2 + Convert.ToInt64(dtTable1.Rows[index + 1]["InsuranceShare"]);

                }


                // Header fields are read as in the staff cover, with two differences: param[0]
                // depends on the optometry flag, and param[3] is the center code from
                // GlobalTasks.InsuranceCode for insuranceCode.
                string cmd = "SELECT * FROM Cover WHERE ID=1";
                if (MedicalVars.DataConnection.ExecuteQuery(con, cmd, out DataRow row) == false)
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }

                string[] param = new string[8];
                for (int i = 0; i < 8; i++)
                    param[i] = "";

                param[0] = "<b>نوع خدمت:</b> " + (MedicalVars.optometry ? "کمک هزینه خرید عینک" : "ویزیت");

                string CenterName = "";
                if (row.IsNull("CenterName") == false)
                    CenterName = (string)row["CenterName"];
                param[1] = "<b>نام مرکز:</b> " + CenterName;

                param[2] = "<b>ماه:</b> " + DateAdv.PersianMonth(reportMonth) + " " + reportYear;

                // insuranceCode is cast to int before the lookup.
                param[3] = "<b>کد مرکز:</b> " + GlobalTasks.InsuranceCode((int)insuranceCode, InsurerContractCode.VisitOrGeneral);

                string AccountNo = "";
                if (row.IsNull("niroo_AccountNo") == false)
                    AccountNo = (string)row["niroo_AccountNo"];
                param[4] = "<b>شماره حساب:</b> " + AccountNo;

                string BankName = "";
                if (row.IsNull("niroo_BankName") == false)
                    BankName = (string)row["niroo_BankName"];
                param[5] = "<b>نام بانک:</b> " + BankName;

                string Address = "";
                if (row.IsNull("Address") == false)
                    Address = (string)row["Address"];
                param[6] = Address;

                string Tel = "";
                string mobile = "";

                if (row.IsNull("Tel") == false)
                    Tel = (string)row["Tel"];
                if (row.IsNull("mobile") == false)
                    mobile = (string)row["mobile"];

                string tel = Tel;

                if (mobile != "")
                {
                    if (tel != "")
                        tel += "\n";
                    tel += mobile;
                }

                param[7] = tel;

                SortedList listPar = new SortedList();
                // پارامتر اول تا هشتم
                for (int i = 0; i < 8; i++)
                    listPar.Add("param" + (i + 1), param[i]);

                // پارامتر پانزدهم ' استان
                string Stn = "";
                if (row.IsNull("statename") == false)
                    Stn = (string)row["statename"];
                if (Stn != "")
                    Stn = " استان " + Stn;
                listPar.Add("param15", Stn);

                // پارامتر فوتر
                listPar.Add("ralbelio", ReportAdv.GetReportFooter());

                // The output name cover.pdf is fixed, so this method and the one below write to
                // the same path and add an entry with the same report name.
                Stream rdlStream = Reports.Niroo.CoverNirooV9809;

                string stiFile = $"{outputPath}\\cover.pdf";
                JalbeLor stiReport = new JalbeLor(rdlStream, ds, listPar, "جلد گزارش بیمه", stiFile);


                GalviLorStruct rS = new GalviLorStruct();
                rS.Report_Type = GalviLorType.COVER_NIROO_MOSALAH;
                rS.Report_Name = "جلد گزارش بیمه";
                rS.stiReport = stiReport;
                reportList.Add(rS);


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
        /// Does the same steps and produces the same output as SaveNirooCoverNew, except that the
        /// table columns and running totals are int instead of long. The shown body sums all
        /// prescriptions together, with no split by doctor.
        /// </summary>
        private bool SaveNirooCoverNew_ByDoctor(DatabaseConnection con, string outputPath)
        {
            try
            {

                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, dtPrescription.Rows.Count);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                int totalPatientShare;
                int totalPatientShare2;
                int totalInsurerShare;
                int totalInsurerShare2;
                int totalCost;
                int totalCost2;
                int totalCount;
                int totalCount2;

                DataSet ds = new DataSet();
                DataTable dtTable1 = new DataTable();

                dtTable1.Columns.Add("ServiceDescription", typeof(string));
                dtTable1.Columns.Add("ServiceCount", typeof(int));
                dtTable1.Columns.Add("TotalCost", typeof(int));
                dtTable1.Columns.Add("PatientShare", typeof(int));
                dtTable1.Columns.Add("InsuranceShare", typeof(int));

                dtTable1.Rows.Add("ویزیت", 0, 0, 0, 0);
                dtTable1.Rows.Add("خدمت", 0, 0, 0, 0);
                dtTable1.Rows.Add("ویزیت جانباز", 0, 0, 0, 0);
                dtTable1.Rows.Add("خدمت جانباز", 0, 0, 0, 0);
                dtTable1.Rows.Add("", 0, 0, 0, 0);
                dtTable1.Rows.Add("", 0, 0, 0, 0);


                ds.Tables.Add(dtTable1);

                foreach (DataRow rw in dtPrescription.Rows)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    int pid = Convert.ToInt32(rw["pid"]);
                    bool haveGid14 = false, haveOtherGid = false;
                    // All totals are reset for each prescription, as in the long-based version.
                    totalCost = totalCount = totalInsurerShare = totalInsurerShare2 = totalPatientShare = totalPatientShare2 = totalCost2 = totalCount2 = 0;


                    string filter = $"pid={pid}";
                    foreach (DataRow rw2 in dtPresDetail.Select(filter))
                    {
                        int gid = Convert.ToInt32(rw2["gid"]);
                        if (gid == 14)
                        {
                            haveGid14 = true;
                            totalPatientShare += Convert.ToInt32(rw2["MS"]);
                            totalCost += Convert.ToInt32(rw2["MP"]);
                            // For gid 14, a null MI is replaced by MP minus MS, the same rule as
                            // above.
                            if (rw2.IsNull("MI"))
                                totalInsurerShare += Convert.ToInt32(rw2["MP"]) - Convert.ToInt32(rw2["MS"]);
                            else
                                totalInsurerShare += Convert.ToInt32(rw2["MI"]);
                        }
                        else
                        {

                            haveOtherGid = true;
                            totalPatientShare2 += Convert.ToInt32(rw2["MS"]);
                            totalCost2 += Convert.ToInt32(rw2["MP"]);
                            totalInsurerShare2 += Convert.ToInt32(rw2["MI"]);

                        }

                    }



                    // One count per prescription: in the second row if it has any non-14 detail,
                    // otherwise in the first row if it has a gid 14 detail.
                    if (haveOtherGid)
                        totalCount2++;
                    else if (haveGid14)
                        totalCount++;

                    int index = 0;
                    if (rw.IsNull("Janbaz") == false && Convert.ToBoolean(rw["Janbaz"]))
                        index = 2;


                    // Convert.ToInt32 matches the int columns of this table, so every sum is
                    // stored as int.
                    dtTable1.Rows[index]["ServiceCount"] = totalCount + Convert.ToInt32(dtTable1.Rows[index]["ServiceCount"]);
                    dtTable1.Rows[index]["TotalCost"] = totalCost + Convert.ToInt32(dtTable1.Rows[index]["TotalCost"]);
                    dtTable1.Rows[index]["PatientShare"] = totalPatientShare + Convert.ToInt32(dtTable1.Rows[index]["PatientShare"]);
                    dtTable1.Rows[index]["InsuranceShare"] = totalInsurerShare + Convert.ToInt32(dtTable1.Rows[index]["InsuranceShare"]);


                    dtTable1.Rows[index + 1]["ServiceCount"] = totalCount2 + Convert.ToInt32(dtTable1.Rows[index + 1]["ServiceCount"]);
                    dtTable1.Rows[index + 1]["TotalCost"] = totalCost2 + Convert.ToInt32(dtTable1.Rows[index + 1]["TotalCost"]);
                    dtTable1.Rows[index + 1]["PatientShare"] = totalPatientShare2 + Convert.ToInt32(dtTable1.Rows[index + 1]["PatientShare"]);
                    dtTable1.Rows[index + 1]["InsuranceShare"] = totalInsurerShare2 + Convert.ToInt32(dtTable1.Rows[index + 1]["InsuranceShare"]);

                }


                // If the Cover query fails, the error fields are set and false is returned before
                // any report entry is added.
                string cmd = "SELECT * FROM Cover WHERE ID=1";
                if (MedicalVars.DataConnection.ExecuteQuery(con, cmd, out DataRow row) == false)
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }

                string[] param = new string[8];
                for (int i = 0; i < 8; i++)
                    param[i] = "";

                param[0] = "<b>نوع خدمت:</b> " + (MedicalVars.optometry ? "کمک هزینه خرید عینک" : "ویزیت");

                string CenterName = "";
                if (row.IsNull("CenterName") == false)
                    CenterName = (string)row["CenterName"];
                param[1] = "<b>نام مرکز:</b> " + CenterName;

                param[2] = "<b>ماه:</b> " + DateAdv.PersianMonth(reportMonth) + " " + reportYear;

                param[3] = "<b>کد مرکز:</b> " + GlobalTasks.InsuranceCode((int)insuranceCode, InsurerContractCode.VisitOrGeneral);

                string AccountNo = "";
                if (row.IsNull("niroo_AccountNo") == false)
                    AccountNo = (string)row["niroo_AccountNo"];
                param[4] = "<b>شماره حساب:</b> " + AccountNo;

                string BankName = "";
                if (row.IsNull("niroo_BankName") == false)
                    BankName = (string)row["niroo_BankName"];
                param[5] = "<b>نام بانک:</b> " + BankName;

                string Address = "";
                if (row.IsNull("Address") == false)
                    Address = (string)row["Address"];
                param[6] = Address;

                string Tel = "";
                string mobile = "";

                if (row.IsNull("Tel") == false)
                    Tel = (string)row["Tel"];
                if (row.IsNull("mobile") == false)
                    mobile = (string)row["mobile"];

                string tel = Tel;

                if (mobile != "")
                {
                    if (tel != "")
                        tel += "\n";
                    tel += mobile;
                }

                param[7] = tel;

                SortedList listPar = new SortedList();
                // پارامتر اول تا هشتم
                for (int i = 0; i < 8; i++)
                    listPar.Add("param" + (i + 1), param[i]);

                // پارامتر پانزدهم ' استان
                string Stn = "";
                if (row.IsNull("statename") == false)
                    Stn = (string)row["statename"];
                if (Stn != "")
                    Stn = " استان " + Stn;
                listPar.Add("param15", Stn);

                // پارامتر فوتر
                listPar.Add("ralbelio", ReportAdv.GetReportFooter());

                Stream rdlStream = Reports.Niroo.CoverNirooV9809;

                string stiFile = $"{outputPath}\\cover.pdf";
                JalbeLor stiReport = new JalbeLor(rdlStream, ds, listPar, "جلد گزارش بیمه", stiFile);


                // Same report type, name and cover.pdf path as SaveNirooCoverNew, so running both
                // adds two entries that look the same.
                GalviLorStruct rS = new GalviLorStruct();
                rS.Report_Type = GalviLorType.COVER_NIROO_MOSALAH;
                rS.Report_Name = "جلد گزارش بیمه";
                rS.stiReport = stiReport;
                reportList.Add(rS);


                return true;
            }
            catch (Exception ex)
            {
                // Logs the exception and sets the shared error fields with the same code the other
                // two methods use.
                Error.SaveToFile(ex, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }
    }
}
