/*
 * Builds printable insurer claim lists from prescription rows and queues each one as a report
 * object in the shared reportList, for later display or export. AddDataTableToReportList is the
 * entry point. It hands Salamat requests (outside clinic mode) and Komiteh requests to their own
 * builders, and otherwise fills one summary row per prescription, laid out either as a Tamin
 * two-column sheet or as a general list with a composed title. The builders read shared members
 * such as insuranceCode, reportMonth, reportMonthTo, reportYear and dtPresDetail, and their catch
 * blocks set reportResult, errorTitle and errorMessage before returning false. ShowReport then
 * shows a queued report by index or, at the index one past the last, zips the output folder, while
 * SaveHeaderToFile and GetLimitWhereForOutput supply a tagged header text and a query fragment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using ObraLix.SalamatLimit;
using DordeRa;
using GalviLor;
using MedicalResource;
using BralaTix;
using Microsoft.Win32;

namespace ObraLix
{
    partial class OutputReports
    {
        /// <summary>
        /// Returns true both when a report is queued and when there are no prescriptions to list. A
        /// false result means the error fields were set, or, on the Tamin path, a message box was
        /// shown. insuranceCode is a member rather than a parameter, so it must be set before the
        /// call. specialtyIndex is dereferenced on the general path, so callers that reach that
        /// path pass a value.
        /// </summary>
        private bool AddDataTableToReportList(GalviLorType galviLorType, string persianName, string latinName, string insuranceText, DataRow[] presDataRowCollection, string outputPath,
            DoctorType specialtyIndex = null, bool visitOnly = false, bool paraClinic = false,
            ESalamatOutputVisitSepration SalamatOutputVisitSepration = ESalamatOutputVisitSepration.VisitWithService, KomitehOutputDataType komitehOutputdataType = KomitehOutputDataType.Visit, string komitehServiceCode = "",string staffMedicalPlanCode="",int? subInsurerCode=null)
        {
            try
            {
                #region Salamat
                // Salamat uses the per-service layout only outside clinic mode. In clinic mode
                // Salamat falls through to the general list below, where its contract code is
                // chosen from the specialty.
                if (insuranceCode == GlobalVars.InsuranceType.Salamat && !DordeRa.MedicalVars.isClinic)
                {
                    // The Salamat builder receives neither galviLorType, visitOnly nor paraClinic,
                    // so those arguments have no effect on this path.
                    return AddDataTableToReportListForSalamat(persianName, latinName, insuranceText, presDataRowCollection, outputPath, specialtyIndex, SalamatOutputVisitSepration,subInsurerCode);
                }
                #endregion
                #region Komiteh
                if (insuranceCode == GlobalVars.InsuranceType.Komiteh)
                {
                    // Komiteh is delegated in every mode. Its builder writes its PDF under
                    // reportFinalPath rather than under the outputPath passed here.
                    return AddDataTableToReportListForKomiteh(persianName, latinName, insuranceText, presDataRowCollection, outputPath, specialtyIndex,
                        SalamatOutputVisitSepration, komitehOutputdataType, komitehServiceCode);
                }
                #endregion
                // An empty selection queues nothing but still counts as success, so callers can
                // loop over groups without special-casing empty ones.
                if (presDataRowCollection.Length == 0)
                    return true;
                // ds2Table holds the per-prescription summary rows that both layouts below read
                // from.
                ReportDataSetAdv.ReportDataTableAdvDataTable ds2Table = new ReportDataSetAdv.ReportDataTableAdvDataTable();
                // The bar advances once per prescription in the loop, so its maximum is the
                // prescription count.
                BralaTix.ThreadFunction.SetProgressBarMaximum(parentForm, waitForm.progressBar1, presDataRowCollection.Length);
                BralaTix.ThreadFunction.SetProgressBarValue(parentForm, waitForm.progressBar1, 0);

                #region create outputService
                // sanad is the sequence number printed in the first column. It is incremented
                // before use, so the first row gets 1.
                int sanad = 0;
                foreach (DataRow presRow in presDataRowCollection)
                {
                    // Convert.ToInt32 accepts any numeric type stored in pid.
                    int pid = Convert.ToInt32(presRow["pid"]);
                    BralaTix.ThreadFunction.SetProgressBarValue(parentForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);
                    #region doctor name
                    
                    string doctorName = "";
                    // In clinic mode each prescription carries its own physician in PF, left blank
                    // when null. Otherwise every row shows the single customer name.
                    if (DordeRa.MedicalVars.isClinic)
                    {
                        if (!presRow.IsNull("PF"))
                            doctorName = (string)presRow["PF"];
                    }
                    else
                    {
                        doctorName = DordeRa.MedicalVars.customerName;
                    }
                    #endregion

                    #region give service name
                    // bimeBox is never filled on this path, so the insurer box column is always
                    // empty in these rows.
                    string ServicesBox = "", bimeBox = "";
                    int NetPriceBox = 0, DiscountBox = 0, InsurerBox = 0;
                    // Detail rows are matched by pid through DataTable.Select on the shared
                    // dtPresDetail, which must already hold the details for these prescriptions.
                    string find = string.Format("pid={0}", pid);
                    foreach (DataRow subPresRow in dtPresDetail.Select(find))
                    {
                        int gid = Convert.ToInt32(subPresRow["gid"]);
                        // The two clauses implement the visit/service split: OnlyVisit keeps only
                        // gid 14, OnlyService keeps every gid except 14, and any other mode keeps
                        // all rows. For example, a prescription with one gid 14 row and one gid 3
                        // row yields just the first row under OnlyVisit and just the second under
                        // OnlyService.
                        if ((SalamatOutputVisitSepration != ESalamatOutputVisitSepration.OnlyVisit || gid == 14) && (SalamatOutputVisitSepration != ESalamatOutputVisitSepration.OnlyService || gid != 14))
                        {
                            // Service names are stacked one per line inside a single cell.
                            if (ServicesBox != "")
                                ServicesBox += "\n";
                            ServicesBox += (string)subPresRow["FullName"];
                            int serviceCount = Convert.ToInt32(subPresRow["MR"]);
                            // A quantity above one is appended to the name, so "X" with MR 3
                            // prints as "X - 3" followed by the unit word. A quantity of one adds
                            // nothing.
                            if (serviceCount > 1)
                                ServicesBox += " - " + serviceCount.ToString() + " عدد";
                            // Price, discount and insurer share are summed over the kept detail
                            // rows only, so a split list shows totals for its own half. If no
                            // detail row survives the filter, the prescription still appears, with
                            // an empty service cell and zero amounts.
                            NetPriceBox += Convert.ToInt32(subPresRow["MP"]);
                            DiscountBox += Convert.ToInt32(subPresRow["MS"]);
                            InsurerBox += Convert.ToInt32(subPresRow["MI"]);
                        }
                    }
                    #endregion
                    #region give patient name
                    // fname and lname must hold strings; a null value fails the cast, and the
                    // catch below handles it.
                    string patientName = (string)presRow["fname"] + " " + (string)presRow["lname"];
                    #endregion
                    sanad++;
                    string SickName = (string)presRow["SN"];
                    // A null NN becomes 0 here, as in the Salamat and Komiteh paths.
                    int nsakhe = presRow.IsNull("NN") ? 0 : Convert.ToInt32(presRow["NN"]);
                    string persian_doc_date = (string)presRow["ND"];
                    string cardIndex;
                    if (presRow.IsNull("cardIndex"))
                        cardIndex = "";
                    else
                        cardIndex = (string)presRow["cardIndex"];
                    // One summary row is added per prescription. The Tamin branch below reads
                    // fullname, nd and SN back out of these rows.
                    ds2Table.AddReportDataTableAdvRow(sanad.ToString(), patientName,
                    SickName, NetPriceBox, DiscountBox, InsurerBox, persian_doc_date,
                    doctorName,
                    ServicesBox,
                    nsakhe,
                    bimeBox,
                    cardIndex
                    );
                }
                #endregion

                System.IO.Stream reportStream = null;
                DataSet ds1;
                // Every layout receives the footer under the key parnak; the other keys depend on
                // the branch taken.
                SortedList parameters = new SortedList();
                parameters.Add("parnak", ReportAdv.GetReportFooter());
                // Tamin outside clinic mode gets its own dataset and a two-column sheet. Tamin in
                // clinic mode takes the general list below and has a logo added.
                if (insuranceCode == GlobalVars.InsuranceType.Tamin && !DordeRa.MedicalVars.isClinic)
                {
                    reportStream = GalviLor.Reports.Tamin.Visit;
                    ds1 = new ds_khadamat_visit();

                    // counter is the printed sequence number and counter2 the position inside the
                    // current 25-entry column. i2 is the target row index in ds1, and one tells
                    // whether the left column is being filled.
                    int counter = 1;
                    int counter2 = 1;
                    int i2 = 0;
                    bool one = true;
                    foreach (ReportDataSetAdv.ReportDataTableAdvRow dr in ds2Table.Rows)
                    {
                        // After 25 entries the side flips. Switching to the right column moves i2
                        // back 25, so it points at the first row of the block just filled.
                        // Switching back to the left leaves i2 alone, because left entries always
                        // append new rows. Trace: entries 1-25 add rows 0-24, entries 26-50 fill
                        // rows 0-24 on the right, entries 51-75 add rows 25-49, and entry 76 sets
                        // i2 to 25.
                        if (counter2 > 25)
                        {
                            one = (!one);
                            if (!one)
                            {
                                i2 = i2 - 25;
                            }
                            counter2 = 1;
                        }
                        // Left-column entries create the row. Right-column entries only fill sq2,
                        // fullname2, nd2 and sn2 on a row that already exists, so with 30
                        // prescriptions, rows 5-24 keep an empty right side.
                        if (one)
                        {
                            DataRow newRow = ds1.Tables[0].NewRow();
                            newRow["sq1"] = counter.ToString();
                            newRow["fullname1"] = (string)dr["fullname"];
                            newRow["nd1"] = (string)dr["nd"];
                            newRow["sn1"] = (string)dr["SN"];
                            ds1.Tables[0].Rows.Add(newRow);
                        }
                        else
                        {
                            ds1.Tables[0].Rows[i2]["sq2"] = counter.ToString();
                            ds1.Tables[0].Rows[i2]["fullname2"] = (string)dr["fullname"];
                            ds1.Tables[0].Rows[i2]["nd2"] = (string)dr["nd"];
                            ds1.Tables[0].Rows[i2]["sn2"] = (string)dr["SN"];
                        }
                        counter2++;
                        i2++;
                        counter++;
                    }
                    // The printed count is the number of prescriptions, which equals the number of
                    // summary rows.
                    parameters.Add("presCount", "تعداد نسخ: <b>" + ds2Table.Rows.Count.ToString() + "</b>");
                    parameters.Add("presMonth", "ماه: <b>" + DateAdv.PersianMonth(reportMonth) + "</b>");
                    parameters.Add("presYear", "سال: <b>" + reportYear.ToString() + "</b>");
                    parameters.Add("doctorName", "پزشک: <b>" + GlobalTasks.ChangeDoctorName(DordeRa.MedicalVars.customerName) + "</b>");

                    // Header details for the Tamin sheet come from the cover table. A failed query
                    // aborts with a message box and returns false, without setting reportResult or
                    // the error fields.
                    string sqlText = "select statename, taminDoctorSpecialty, tamin_accountNo, tamin_bankname, taminBankBranch from cover";
                    DataRow coverRow;
                    if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(sqlText, out coverRow))
                    {
                        BralaTix.ParizMessage.ShowOkMessage("خطای شماره 579", BralaTix.ParizMessageIcon.Error, "Error 579");
                        return false;
                    }
                    string title = "سازمان تأمین اجتماعی استان ";
                    string taminDoctorSpecialty = "نوع تخصص: ";
                    string taminAccount = "شماره حساب: ";
                    // A missing cover row or null columns leave just the fixed labels. The bank
                    // name is shown only when an account number exists, and the branch only when a
                    // bank name also exists.
                    if (coverRow != null)
                    {
                        if (!coverRow.IsNull("statename"))
                            title += (string)coverRow["statename"];
                        if (!coverRow.IsNull("taminDoctorSpecialty"))
                            taminDoctorSpecialty += "<b>" + (string)coverRow["taminDoctorSpecialty"] + "</b>";
                        string taminAccountNo = coverRow.IsNull("tamin_accountNo") ? "" : (string)coverRow["tamin_accountNo"];
                        string taminBank = coverRow.IsNull("tamin_bankname") ? "" : (string)coverRow["tamin_bankname"];
                        string taminBankBranch = coverRow.IsNull("taminBankBranch") ? "" : (string)coverRow["taminBankBranch"];
                        if (taminAccountNo != "")
                        {
                            taminAccount += "<b>" + taminAccountNo + "</b>";
                            if (taminBank != "")
                            {
                                taminAccount += " بانک <b>" + taminBank + "</b>";
                                if (taminBankBranch != "")
                                {
                                    taminAccount += " شعبه <b>" + taminBankBranch + "</b>";
                                }
                            }
                        }
                    }
                    parameters.Add("title",  title);
                    parameters.Add("taminDoctorSpecialty", taminDoctorSpecialty);
                    parameters.Add("taminAccount", taminAccount);
                    string subtitle = "( فرم صورت خلاصه نسخ پزشکان";
                    // paraClinic changes only this subtitle; the rows are unaffected.
                    if (paraClinic)
                        subtitle += " - پاراکلینیک";
                    subtitle += " )";
                    parameters.Add("subtitle", subtitle);
                }
                else
                {
                    // The general list reuses the summary rows as they are, by merging them into
                    // the first table of a fresh ReportDataSetAdv.
                    ds1 = new ReportDataSetAdv();
                    ds1.Tables[0].Merge(ds2Table);

                    string title = "ليست نسخ بيمه ";
                    title += insuranceText;
                    // Any non-zero split mode adds a suffix: the visit label for OnlyVisit and the
                    // service label for every other non-zero mode.
                    if ((int)SalamatOutputVisitSepration != 0)
                        title += " - " + (SalamatOutputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit ? "ویزیت" : "خدمات");
                    // A non-zero specialty adds the folder name from CalSalamatFolderName, in
                    // parentheses.
                    if ((int)specialtyIndex.specialty != 0)
                        title += " (" + CalSalamatFolderName(specialtyIndex) + ")";
                    string monthTitle = DateAdv.PersianMonth(reportMonth);
                    // A range of months prints both ends; a single month prints once.
                    if (reportMonthTo != reportMonth)
                        monthTitle += " تا " + DateAdv.PersianMonth(reportMonthTo);
                    title += "    **    " + monthTitle + " " + reportYear.ToString() + "    **    " + DordeRa.MedicalVars.customerName;

                    // The contract code defaults to visit/general. Only Niroo with latinName
                    // print_ser, and Salamat in clinic mode with one of the listed specialties,
                    // change it; every other combination keeps the default.
                    InsurerContractCode typeofContractCode = InsurerContractCode.VisitOrGeneral;
                    switch(insuranceCode)
                    {
                        case GlobalVars.InsuranceType.Niroo:
                        {
                            if(latinName=="print_ser")
                                typeofContractCode=InsurerContractCode.Service;
                            break;
                        }
                        case GlobalVars.InsuranceType.Salamat:
                        {
                            if (DordeRa.MedicalVars.isClinic)
                            {
                                switch (specialtyIndex.specialty)
                                {
                                    case ESpecialty.Specialist:
                                    case ESpecialty.Fellowship:
                                    case ESpecialty.Psychiatrist:
                                        typeofContractCode = InsurerContractCode.Specialist;
                                        break;
                                    case ESpecialty.SuperSpecialist:
                                        typeofContractCode = InsurerContractCode.SuperSpecialist;
                                        break;
                                }
                            }
                            break;
                        }

                    }
                    string insurerCode = GlobalTasks.InsuranceCode((int)insuranceCode, typeofContractCode,subInsurerCode);
                    // The insurer code is added to the title only when it is non-empty and no
                    // staff plan code is given. With optometry it goes on a new line; otherwise it
                    // stays on the same line.
                    if (insurerCode != "" && staffMedicalPlanCode=="")
                    {
                        if (DordeRa.MedicalVars.optometry)
                            title += "\nكد سازماني  " + insurerCode;
                        else
                            title += "    **     كد سازماني  " + insurerCode;
                    }
                    // Outside clinic mode the title also carries customerID without its first
                    // character, and optometry adds a fixed suffix after it.
                    if(!DordeRa.MedicalVars.isClinic)
                    {
                        if (DordeRa.MedicalVars.optometry)
                            title += "   **    شماره نظام پزشكي " + DordeRa.MedicalVars.customerID.Substring(1) + "-ب";
                        else
                            title += "   **    شماره نظام پزشكي " + DordeRa.MedicalVars.customerID.Substring(1);
                    }
                    // Each listed plan code appends its own label to the title. A code outside the
                    // list adds nothing, and an empty code skips the switch.
                    if (staffMedicalPlanCode != "")
                    {
                        switch (staffMedicalPlanCode)
                        {
                            case "90000":
                                title += "   **    ویزیت عمومی ";
                                break;
                            case "90001":
                                title += "   **    ویزیت دندانپزشک ";
                                break;
                            case "900100":
                                title += "   **    روانشناسی ";
                                break;
                            case "900470":
                                title += "   **    شنوایی سنجی ";
                                break;
                            case "900235":
                                title += "   **    بینایی سنجی ";
                                break;
                            case "900710":
                                title += "   **    نوار قلب ";
                                break;
                            case "90002":
                                title += "   **    ویزیت کارشناس بهداشت حرفه ای ";
                                break;
                            case "24":
                                title += "   **    بررسی کامل پرونده سلامت و اظهار نظر نهایی پزشک عمومی دوره دیده  ";
                                break;
                            case "700195":
                                title += "   **    ماموگرافی دوطرفه ";
                                break;

                        }
                    }

                    parameters.Add("Title", title);
                    
                    // Portrait is used for visit-only lists and for optometry; every other list is
                    // landscape.
                    if (visitOnly || DordeRa.MedicalVars.optometry)
                        reportStream = GalviLor.Reports.General.ListPortrait;
                    else
                        reportStream = GalviLor.Reports.General.ListLandscape;
                    // Only Tamin on the general path gets the logo parameter. That happens in
                    // clinic mode, because non-clinic Tamin took the branch above.
                    if (insuranceCode == GlobalVars.InsuranceType.Tamin)
                    {
                        parameters.Add("imageLogo", ObraLix.Properties.Resources.tamin_new);
                    }
                }
                // The file name is latinName inside outputPath, so two calls with the same
                // latinName and path target the same PDF.
                string finalAddress = outputPath + "\\" + latinName + ".pdf";
                JalbeLor report = new JalbeLor(reportStream, ds1, parameters, persianName, finalAddress);

                // The entry's position in reportList is the index that ShowReport later expects.
                GalviLorStruct reportStruct = new GalviLorStruct();
                reportStruct.Report_Type = galviLorType;
                string subName = persianName;
                // The display name carries the same split suffix as the title, so visit and
                // service lists from one source stay distinguishable.
                if ((int)SalamatOutputVisitSepration != 0)
                    subName += " - " + (SalamatOutputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit ? "ویزیت" : "خدمات");
                reportStruct.Report_Name = subName;
                reportStruct.stiReport = report;
                reportStruct.specialtyIndex = specialtyIndex;
                reportList.Add(reportStruct);
                return true;
            }
            catch (Exception exc)
            {
                // Any exception, including a failed cast of a row field, is logged. The error
                // message asks the user to choose another output folder, and the method returns
                // false.
                reportResult = false;
                errorTitle = "Error 378";
                errorMessage = "لطفا مسیر دیگری را جهت فایل خروجی انتخاب نمایید!";
                BralaTix.Error.SaveToFile(exc, "Error 378");
                return false;
            }
        }

        /// <summary>
        /// Builds one Komiteh list from the given prescriptions, querying the database for each
        /// prescription's services over a single open connection, and inserts carried-total rows
        /// after every 20 prescriptions. outputDataType and serviceCode shape both the title and
        /// the file name, so several lists from the same source do not overwrite one another.
        /// </summary>
        private bool AddDataTableToReportListForKomiteh(string persianName, string latinName, string insuranceText, DataRow[] presDataRowCollection, string outputPath, DoctorType specialtyIndex,
            ESalamatOutputVisitSepration SalamatOutputVisitSepration, KomitehOutputDataType outputDataType, string serviceCode = "")
        {
            DatabaseConnection cnn = null;
            try
            {
                if (presDataRowCollection.Length == 0)
                    return true;
                // The connection is opened once for all the per-prescription queries and closed in
                // finally. On the empty-input return above, cnn is still null; the close in
                // finally then throws, and that exception is swallowed.
                cnn = DordeRa.MedicalVars.DataConnection.GetOpenConnection();
                DataSet ds2Table = new ReportDataSetAdv();
                int sanad = 1;
                // rowsCount counts prescriptions on the current page starting from 1, so it
                // reaches 21 exactly after 20 prescriptions.
                int rowsCount = 1;
                int totalMP = 0;
                int totalMS = 0;
                int totalMI = 0;
                // The list always starts with a zero-valued carry-in row, so the first page has
                // the same shape as later ones.
                DataRow newRow = ds2Table.Tables[0].NewRow();
                newRow["fullname"] = "جمع نقل از صفحه قبل";
                newRow["MP"] = 0;
                newRow["MS"] = 0;
                newRow["MI"] = 0;
                ds2Table.Tables[0].Rows.Add(newRow);

                foreach (DataRow presRow in presDataRowCollection)
                {
                    // each page had 20 prescription
                    if (rowsCount == 21)
                    {
                        // make a row for total page
                        newRow = ds2Table.Tables[0].NewRow();
                        newRow["fullname"] = "جمع کل نقل به صفحه بعد";
                        // Both total rows carry the running totals up to this point, so a page's
                        // carry-out equals the next page's carry-in. With 45 prescriptions the
                        // table holds 1 + 45 + 2×2 + 1 = 51 rows.
                        newRow["MP"] = totalMP;
                        newRow["MS"] = totalMS;
                        newRow["MI"] = totalMI;
                        ds2Table.Tables[0].Rows.Add(newRow);

                        // then add total row to top of the other page again
                        newRow = ds2Table.Tables[0].NewRow();
                        newRow["fullname"] = "جمع نقل از صفحه قبل";
                        newRow["MP"] = totalMP;
                        newRow["MS"] = totalMS;
                        newRow["MI"] = totalMI;
                        ds2Table.Tables[0].Rows.Add(newRow);
                        rowsCount = 1;
                    }
                    // IsDual marks an entitlement prescription; a null value counts as false.
                    bool isEntithlement = !presRow.IsNull("IsDual") && Convert.ToBoolean(presRow["IsDual"]);
                    newRow = ds2Table.Tables[0].NewRow();
                    newRow["SQ"] = sanad.ToString();
                    newRow["fullname"] = (string)presRow["fullname"];
                    newRow["SN"] = (string)presRow["SN"];
                    newRow["ND"] = (string)presRow["nd"];
                    newRow["NN"] = presRow.IsNull("NN") ? 0 : Convert.ToInt32(presRow["NN"]);
                    string cardIndex;
                    if (presRow.IsNull("cardIndex"))
                        cardIndex = "";
                    else
                        cardIndex = (string)presRow["cardIndex"];
                    newRow["cardIndex"] = cardIndex;
                    // Service details come straight from the database for this pid, joining each
                    // detail row with its service name and code.
                    string query = string.Format(@"SELECT ServiceDetail2.sname AS FullName, ServiceDetail2.scode, PresDetail.MP, PresDetail.MS, PresDetail.MI, PresDetail.MR
                        FROM Service INNER JOIN (PresDetail INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) ON Service.GID = ServiceDetail2.gid
                        WHERE presDetail.pid={0}", Convert.ToInt32(presRow["pid"]));
                        DataTable subPresRow = new DataTable();

                        // A failed query sets the error fields and returns false, and the finally
                        // block still closes the connection. No log entry is written on this path,
                        // unlike in the catch.
                        if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(cnn, query, out subPresRow))
                        {
                            reportResult = false;
                            errorTitle = "Error 419";
                            errorMessage = "خطای شماره 419";
                            return false;
                        }
                        int rowMP = 0;
                        int rowMS = 0;
                        int rowMI = 0;
                        // Entitlement rows get fixed negative values instead of sums. Because
                        // rowMP, rowMS and rowMI stay zero for them, they add nothing to the
                        // running totals.
                        if (isEntithlement)
                        {
                            newRow["MP"] = -2;
                            newRow["MS"] = -1;
                            newRow["MI"] = -3;
                        }
                        else
                        {
                            foreach (DataRow subRow in subPresRow.Rows)
                            {
                                rowMP += subRow.IsNull("mp") ? 0 : Convert.ToInt32(subRow["mp"]);
                                rowMS += subRow.IsNull("ms") ? 0 : Convert.ToInt32(subRow["ms"]);
                                rowMI += subRow.IsNull("MI") ? 0 : Convert.ToInt32(subRow["MI"]);
                            }
                            newRow["MP"] = rowMP;
                            newRow["MS"] = rowMS;
                            newRow["MI"] = rowMI;
                        }
                        // Only the last detail row's code survives. With no detail rows the field
                        // stays null, and its text is empty.
                        foreach (DataRow subRow in subPresRow.Rows)
                        {
                            newRow["ServiceCode"] = (string)subRow["scode"];
                        }
                        // Code 90000 becomes 1011 when komitehReferFlag is true, and 1010
                        // otherwise, including when the flag is null.
                        if (newRow["ServiceCode"].ToString() == "90000")
                        {
                            if (!presRow.IsNull("komitehReferFlag") && Convert.ToBoolean(presRow["komitehReferFlag"]))
                                newRow["ServiceCode"] = "1011";
                            else
                                newRow["ServiceCode"] = "1010";
                        }
                        if (!presRow.IsNull("komitehRefer"))
                            newRow["sname"] = (string)presRow["komitehRefer"];
                        else
                            newRow["sname"] = "";
                        // Entitlement rows always show *** as their code, overriding any mapping
                        // above.
                        if (isEntithlement)
                            newRow["ServiceCode"] = "***";
                        ds2Table.Tables[0].Rows.Add(newRow);
                        totalMP += rowMP;
                        totalMS += rowMS;
                        totalMI += rowMI;
                        rowsCount++;
                        sanad++;
                }
                // A closing grand-total row covers every prescription in this list.
                newRow = ds2Table.Tables[0].NewRow();
                newRow["fullname"] = "جمع کل";
                newRow["MP"] = totalMP;
                newRow["MS"] = totalMS;
                newRow["MI"] = totalMI;
                ds2Table.Tables[0].Rows.Add(newRow);
                // title becomes the display name stored in reportList and passed to the report,
                // while title0 is the heading printed inside it. Both get the same suffix for each
                // output type.
                string title = "لیست نسخ بیمه " + insuranceText +
                    (outputDataType == KomitehOutputDataType.Refer? " - ارجاعی": "") +
                    (outputDataType == KomitehOutputDataType.Dual ? " - توأم" : "") +
                    // this parameter is important to distinguish one output from another
                    (outputDataType == KomitehOutputDataType.Service ? (serviceCode=="" ? " - خدمات" : string.Format(" - خدمت {0}",serviceCode)  ): "");

                SortedList parameters = new SortedList();
                parameters.Add("parnak", ReportAdv.GetReportFooter());
                string title0 = "خلاصه صورتحساب اسناد پزشکی " + (DordeRa.MedicalVars.isClinic ? DordeRa.MedicalVars.customerName : GlobalTasks.ChangeDoctorName(DordeRa.MedicalVars.customerName)) +
                    (outputDataType == KomitehOutputDataType.Refer ? " - ارجاعی" : "") +
                    (outputDataType == KomitehOutputDataType.Dual ? " - توأم" : "") +
                    // this parameter is important to distinguish one output from another
                    ( outputDataType == KomitehOutputDataType.Service? ( serviceCode == "" ?" - خدمات":string.Format(" - خدمت {0}",serviceCode ) ):"");
                parameters.Add("Title", title0);
                string left_text = "", right_text = "";
                // State and city come from the cover row with id 1. A failed query or a missing
                // row leaves them blank without failing the build.
                if (DordeRa.MedicalVars.DataConnection.ExecuteQuery
                    ("select statename,city from cover where id=1", out newRow))
                {
                    if (newRow != null)
                    {
                        left_text += newRow.IsNull("statename") ? "" : (string)newRow["statename"];
                        right_text += newRow.IsNull("city") ? "" : (string)newRow["city"];
                    }
                }
                string top_left_text =
                    "شاخه: " + right_text +
                    "<br/>" +
                    "استان: " + left_text +
                    "<br/>ماه: " + DateAdv.PersianMonth(reportMonth) +
                    "  سال " + reportYear.ToString();
                parameters.Add("left_header", top_left_text);
                // Pages are counted at 20 prescriptions each, rounding up: 45 prescriptions give 2
                // + 1 = 3 pages, and 40 give exactly 2.
                int pagesCost = presDataRowCollection.Length / 20 +
                    (presDataRowCollection.Length % 20 > 0 ? 1 : 0);
                string text1 = "به تعداد " + pagesCost.ToString() + " صفحه و " +
                    presDataRowCollection.Length.ToString() + " برگ پیوست";
                parameters.Add("pres_count", text1);

                GalviLorType currentReportType = GalviLorType.KOMITEH;
                System.IO.Stream report;
                report = GalviLor.Reports.Komiteh.List2;
                
                // The file goes under reportFinalPath with a suffix for each output type. For
                // Service, the suffix is the service code when KomitehOutputMultiServiceFile is
                // set and a fixed suffix otherwise, so separate service lists get separate files
                // only with that setting.
                string finalAddress = reportFinalPath + "\\" + latinName +
                    (outputDataType == KomitehOutputDataType.Refer?"_refer":"") +
                    (outputDataType == KomitehOutputDataType.Dual ? "_dual" : "") +
                    (outputDataType == KomitehOutputDataType.Service ? (Parameters.KomitehOutputMultiServiceFile ? "_" + serviceCode : "_service") : "") + ".pdf";
                JalbeLor stiReport = new JalbeLor(report, ds2Table, parameters, title, finalAddress);

                // Komiteh entries are always queued as KOMITEH and carry no specialtyIndex.
                GalviLorStruct reportStruct = new GalviLorStruct();
                reportStruct.Report_Type = currentReportType;
                reportStruct.Report_Name = title;
                reportStruct.stiReport = stiReport;
                reportList.Add(reportStruct);
                return true;
            }
            catch (Exception exc)
            {
                reportResult = false;
                BralaTix.Error.SaveToFile(exc, "Error 419");
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
            finally
            {
                try
                {
                    cnn.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds the Salamat list with one report row per kept service rather than per
        /// prescription. It reads the details from the shared dtPresDetail and applies the same gid
        /// 14 visit/service split as the general path.
        /// </summary>
        private bool AddDataTableToReportListForSalamat(string persianName, string latinName, string insuranceText, DataRow[] presDataRowCollection, string outputPath, DoctorType specialtyIndex, 
            ESalamatOutputVisitSepration SalamatOutputVisitSepration = ESalamatOutputVisitSepration.VisitWithService,int? subInsurerCode=null)
        {
            try
            {
                if (presDataRowCollection.Length == 0)
                    return true;

                ReportDataSetAdv.ReportDataTableAdvDataTable ds2Table = new ReportDataSetAdv.ReportDataTableAdvDataTable();
                int rowsCount = 0;
                int pid = 0;
                string doctorName = DordeRa.MedicalVars.customerName;
                BralaTix.ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, presDataRowCollection.Length);
                BralaTix.ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                foreach (DataRow presRow in presDataRowCollection)
                {
                    // The direct cast requires pid to be stored as Int32; any other type throws,
                    // and the catch below handles it.
                    pid = (int)presRow["pid"];
                    BralaTix.ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    #region give service name
                    string serviceBox = "";
                    string patientName = (string)presRow["fname"] + " " + (string)presRow["lname"];
                    // rowsCount grows once per prescription, not per service, so a prescription
                    // with three kept services prints three rows with the same number.
                    rowsCount++;
                    string cardIndex;
                    if (presRow.IsNull("cardIndex"))
                        cardIndex = "";
                    else
                        cardIndex = (string)presRow["cardIndex"];
                    string find = string.Format("pid={0}", pid);
                    foreach (DataRow subPresRow in dtPresDetail.Select(find))
                    {

                        int gid = Convert.ToInt32(subPresRow["gid"]);
                        if ((SalamatOutputVisitSepration != ESalamatOutputVisitSepration.OnlyVisit || gid == 14) && (SalamatOutputVisitSepration != ESalamatOutputVisitSepration.OnlyService || gid != 14))
                        {
                            // Each kept service gets its own cell text, with its MG value above
                            // the service name. The string is rebuilt for each row rather than
                            // accumulated.
                            serviceBox = (string)subPresRow["MG"] + "\n" + (string)subPresRow["FullName"];
                            int serviceCount = (int)subPresRow["MR"];
                            if (serviceCount > 1)
                                serviceBox += " - " + serviceCount.ToString() + " عدد";

                            #region Salamat solution 

                            // Amounts here are per service, taken straight from mp, ms and MI, and
                            // the direct int casts need those columns to hold Int32 values. MG
                            // also fills the insurer box column.
                            ds2Table.AddReportDataTableAdvRow(rowsCount.ToString(), patientName,
                            (string)presRow["SN"], (int)subPresRow["mp"],
                            (int)subPresRow["ms"],
                            (int)subPresRow["MI"],
                            (string)presRow["ND"],
                            doctorName,
                            serviceBox,
                            presRow.IsNull("NN") ? 0 : Convert.ToInt32(presRow["NN"]),
                            (string)subPresRow["MG"],
                            cardIndex
                            );

                            #endregion
                        }
                    }
                    #endregion
                }

                ReportDataSetAdv ds1 = new ReportDataSetAdv();
                ds1.Tables[0].Merge(ds2Table);

                SortedList parameters = new SortedList();
                parameters.Add("parnak", ReportAdv.GetReportFooter());
                // The insurer type is insuranceText from its ninth character on. A text shorter
                // than eight characters throws, and the catch below handles it.
                string insurerType = insuranceText.Substring(8);
                string title4 = "نوع صندوق: " + insurerType;
                string monthTitle = "             " + "ماه: " + DateAdv.PersianMonth(reportMonth);
                string title = "لیست گزارش پزشکان" + monthTitle + "             " + "سال: " + reportYear.ToString();
                // The footer shows the customer name and, on a second line, customerID without its
                // first character.
                string codingNo2 = DordeRa.MedicalVars.customerID.Substring(1);
                string tamincode = DordeRa.MedicalVars.customerName + "\n" +
                "نظام پزشکی " + codingNo2;
                // service_text is always passed as an empty string.
                string service_text = "";
                parameters.Add("service_text", service_text);
                parameters.Add("footer_text", tamincode);
                parameters.Add("insurance_type", title4);
                parameters.Add("title", title);
                // Salamat entries are always queued as KHADAMAT_SERVICE, whatever type the caller
                // passed to the entry point.
                GalviLorType currentReportType = GalviLorType.KHADAMAT_SERVICE;
                System.IO.Stream krptReport = GalviLor.Reports.Salamat.ServiceNew;
                string finaName = outputPath + "\\" + latinName + ".pdf";
                JalbeLor report = new JalbeLor(krptReport, ds1, parameters,
                    persianName, finaName
                    );

                GalviLorStruct reportStruct = new GalviLorStruct();
                reportStruct.Report_Type = currentReportType;
                string subName = persianName;
                if((int)SalamatOutputVisitSepration != 0)
                    subName += " - " + (SalamatOutputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit ? "ویزیت" : "خدمات");
                reportStruct.Report_Name = subName;
                reportStruct.stiReport = report;
                reportStruct.specialtyIndex = specialtyIndex;
                reportList.Add(reportStruct);
                return true;
            }
            catch (Exception exc)
            {
                reportResult = false;
                BralaTix.Error.SaveToFile(exc, "Error 419");
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }

        /// <summary>
        /// Builds the tagged header block for a text export: insurer code, customer name, record
        /// count, and the from and to dates of the report period. It writes no file; the text is
        /// returned through headerText.
        /// </summary>
        private bool SaveHeaderToFile(int presCount, out string headerText,InsurerContractCode typeofContractCode=InsurerContractCode.VisitOrGeneral,int? subInsurerCode=null)
        {
            // headerText is assigned before the try, so the out parameter is set on every path.
            // After an exception it may hold a partial header.
            headerText = "";
            try
            {
                headerText = "<Y>\n";
                headerText += "<HR>\n";
                string insurerCode = GlobalTasks.InsuranceCode((int)insuranceCode, typeofContractCode,subInsurerCode);
                headerText += "<DC>" + insurerCode + "</DC>\n";
                headerText += "<DN>" + DordeRa.MedicalVars.customerName + "</DN>\n";
                headerText += "<RC>" + presCount.ToString() + "</RC>\n";
                // The from-date is the Latin-format year, the two-digit start month, and day 01,
                // so month 3 gives year followed by 0301.
                headerText += "<FD>" + DateAdv.GetYear(reportYear, DateAdv.YearFormat.Latin).ToString() + reportMonth.ToString("D2") + "01</FD>\n";
                // The to-date uses reportMonthTo and that month's day count from DateAdv.DayCount,
                // so the header spans from the first day of the start month to the last day of the
                // end month.
                headerText += "<TD>" + DateAdv.GetYear(reportYear, DateAdv.YearFormat.Latin).ToString() + reportMonthTo.ToString("D2") + DateAdv.DayCount(reportYear, reportMonthTo).ToString() + "</TD>\n";
                headerText += "<CR>Vendorsoft</CR>\n";
                headerText += "</HR>";
                return true;
            }
            catch (Exception exc)
            {
                reportResult = false;
                BralaTix.Error.SaveToFile(exc, "Error 419");
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }

        internal void OpenReportFolder()
        {
            // Passing the folder path to Process.Start lets the shell open the output folder, so
            // reportFinalPath must already be set.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.FileName = reportFinalPath;
            p.Start();
        }

        /// <summary>
        /// نمایش گزارش با توجه به فایلهای گزارشی که اخیرا خروجی گرفته شده است
        /// </summary>
        /// <param name="reportIndex"></param>
        internal void ShowReport(int reportIndex)
        {
            // A valid index shows the queued report built earlier by one of the builders.
            if (reportIndex >= 0 && reportIndex < reportList.Count)
            {
                reportList[reportIndex].stiReport.Show(false);
                return;
            }
            // The index one past the last report stands for archiving: the whole output folder is
            // zipped at maximum compression. Any other index does nothing.
            if (reportIndex == reportList.Count)
            {
                // Failures while zipping are swallowed, so the caller gets no sign when the
                // archive is not written.
                try
                {
                    using (var zip = new Ionic.Zip.ZipFile())
                    {
                        zip.Comment = "www.vendorsoft.example";
                        zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level9;
                        zip.AddDirectory(reportFinalPath);
                        // subPath is the part of reportFinalPath after reportsFolderPath, so the
                        // zip lands beside the folder under the same name. For example, folder
                        // D:\Reports\Month5 under D:\Reports gives D:\Reports\Month5.zip. This
                        // requires reportFinalPath to begin with reportsFolderPath.
                        string subPath = reportFinalPath.Substring(reportsFolderPath.Length);
                        zip.Save(reportsFolderPath + subPath + ".zip");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns a condition starting with AND, meant to follow an existing WHERE clause. It is
        /// empty for AllPrescription, AfterLimit=true for LimitationAfter, and AfterLimit=false for
        /// any other status. The result depends on the static SalamatLimitationStatus at the time
        /// of the call.
        /// </summary>
        internal static string GetLimitWhereForOutput()
        {
            if (SalamatLimitationStatus == SalamatLimitPrescription.AllPrescription)
                return "";
            return string.Format(" AND AfterLimit={0} ", (SalamatLimitationStatus == SalamatLimitPrescription.LimitationAfter ? "true" : "false"));
        }
    }
}
