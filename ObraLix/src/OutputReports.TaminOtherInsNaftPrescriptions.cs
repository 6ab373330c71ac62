/*
 * Exports prescription records to tag-delimited text files and registers printable lists, along
 * three insurance paths: Tamin, other insurers and Naft. Each detail method filters the shared
 * prescription table dtPrescription by specialty, prescription kind or insurance box, and creates
 * a nested output folder. It then adds one or more lists through AddDataTableToReportList and
 * writes one record per prescription, taking the line items from the shared dtPresDetail table
 * matched on pid. A text file holds a header from SaveHeaderToFile, one <X> block per prescription
 * with a <PH> summary and <BY> item lines, and a closing </Y>. The Other and Naft entry methods
 * loop over insurance boxes and then write a coverage summary. Failures return false, and caught
 * exceptions also set the shared reportResult, errorTitle and errorMessage fields.
 */
using System;
using System.Linq;
using System.Threading;
using System.Data;
using System.IO;
using System.Windows.Forms;
using static ObraLix.GlobalVars;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    partial class OutputReports
    {
        /// <summary>
        /// ارسال اطلاعات نسخ تامین اجتماعی
        /// </summary>
        private bool ProcessTaminPrescriptionDetail(DatabaseConnection con, string outputPath, TaminPrescriptionType presType, int taminSpecialtyCode = -1)
        {
            // Returns true when no row matches, so an empty specialty or kind is not an error.
            // Returns false at the first failing step, and anything already written stays on disk.
            try
            {
                // A negative taminSpecialtyCode, such as the default -1, means no specialty
                // filter. A row matches on the doctor's own specialty when DoctorVisitGroup is 0,
                // and on the visit group's specialty otherwise.
                string fltrstr = "";
                if (taminSpecialtyCode >= 0)
                {
                    fltrstr = string.Format("((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))"
                             , taminSpecialtyCode);
                }

                string fltrstr1 = "";
                // The CK condition gets a leading AND only when a specialty clause already exists.
                // Example: code 5 with Normal gives "((DoctorVisitGroup=0 AND DoctorSpecialty=5)
                // OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty=5)) AND CK=1", and no code with
                // Special gives just "CK=2". Any other presType adds no kind condition.
                switch (presType)
                {
                    case TaminPrescriptionType.Normal:
                        fltrstr1 = (fltrstr == "" ? "" : " AND ") + "CK=1";
                        break;
                    case TaminPrescriptionType.Special:
                        fltrstr1 = (fltrstr == "" ? "" : " AND ") + "CK=2";
                        break;
                }
                fltrstr = fltrstr + fltrstr1;

                // If no specialty was given and presType adds no kind condition, the filter string
                // stays empty and Select returns every row of dtPrescription.
                DataRow[] drs = (DataRow[])dtPrescription.Select(fltrstr);
                if (drs.Length == 0) return true;


                // CopyToDataTable copies the matched rows into a new table, so all list selections
                // below run over this subset only. It is reached only with at least one row,
                // because CopyToDataTable throws on an empty sequence.
                DataTable dtPreList = drs.CopyToDataTable();
                string strTitle = "";
                switch (presType)
                {
                    case TaminPrescriptionType.Normal:
                        strTitle = @"\عادی";
                        break;
                    case TaminPrescriptionType.Special:
                        strTitle = @"\خاص";
                        break;
                }

                // strTitle already begins with a backslash, so it is appended directly. The kind
                // subfolder is created only for Normal or Special, since otherwise strTitle is
                // empty and outputPath is unchanged.
                outputPath = outputPath + strTitle;
                if (strTitle != "" && !Directory.Exists(outputPath))
                {
                    Directory.CreateDirectory(outputPath);
                    // Pauses 200 ms after creating the folder before anything is written into it.
                    // The same pause follows every folder creation in this file.
                    Thread.Sleep(200);
                }


                string specialtyName = "";
                if (taminSpecialtyCode >= 0)
                {
                    // Builds a DoctorType that carries only the specialty, so CalSalamatFolderName
                    // can produce the specialty folder name. That name is appended as a further
                    // subfolder, e.g. outputPath\kind\specialty, and is reused in the list titles
                    // below.
                    DoctorType dt = new DoctorType((ESpecialty)taminSpecialtyCode, EDoctorTime.Empty, "", 0);
                    specialtyName = CalSalamatFolderName(dt);
                    outputPath = outputPath + "\\" + specialtyName;
                    if (!Directory.Exists(outputPath))
                    {
                        Directory.CreateDirectory(outputPath);
                        Thread.Sleep(200);
                    }
                }


                // FileMode.Create replaces any existing OP.TXT in this folder.
                string fn = outputPath + "\\OP.TXT";
                StreamWriter objWriter = new StreamWriter(new FileStream(fn, FileMode.Create, FileAccess.ReadWrite));
                string strHeader = "";
                // The header gets the count of filtered prescriptions, which equals the number of
                // <X> records written below. Splitting on '\n' sends each header line through
                // WriteLine, so every line ends with the writer's own line terminator.
                if (!SaveHeaderToFile(dtPreList.Rows.Count, out strHeader))
                    return false;
                foreach (string x in strHeader.Split('\n'))
                    objWriter.WriteLine(x);


                // The Tamin sort fields from OutputSort order both the lists and the text records,
                // so the <SQ> numbers follow the list order.
                string sortStr = OutputSort.GetSortFields(InsuranceType.Tamin);
                // specialtyName and ss become title suffixes, each prefixed with " - " only when
                // non-empty. A Normal export for a specialty therefore reads "<list name> - <kind>
                // - <specialty>".
                if (specialtyName != "")
                    specialtyName = " - " + specialtyName;
                string ss = "";
                switch (presType)
                {
                    case TaminPrescriptionType.Normal:
                        ss = " - عادی";
                        break;
                    case TaminPrescriptionType.Special:
                        ss = " - خاص";
                        break;
                }

                // With TaminSeparateVisSer the rows are split into five lists: non-paraclinic
                // visits, non-paraclinic services, paraclinic visits, paraclinic services, and
                // referred rows. Referred rows are those with a non-zero komitehReferFlag,
                // whatever their other flags. Each list has its own report name, and only the
                // paraclinic lists pass true as the last argument. The lists are added in this
                // order, and the first failure aborts the export.
                if (Parameters.TaminSeparateVisSer)
                {
                    DataRow[] dr1 = dtPreList.Select("paraClinicFlag=0 and visit=1 and komitehReferFlag=0", sortStr);
                    DataRow[] dr2 = dtPreList.Select("paraClinicFlag=0 and visit=0 and komitehReferFlag=0", sortStr);
                    DataRow[] dr3 = dtPreList.Select("paraClinicFlag<>0 and visit=1 and komitehReferFlag=0", sortStr);
                    DataRow[] dr4 = dtPreList.Select("paraClinicFlag<>0 and visit=0 and komitehReferFlag=0", sortStr);
                    DataRow[] dr5 = dtPreList.Select("komitehReferFlag<>0", sortStr);
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ ویزیت" + ss + specialtyName, "print_list_vis", "تامین اجتماعی" + ss + specialtyName
                        , dr1, outputPath, emptyDoctorType, false, false))
                        return false;
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ خدمات" + ss + specialtyName, "print_list_ser", "تامین اجتماعی" + ss + specialtyName
                        , dr2, outputPath, emptyDoctorType, false, false))
                        return false;
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ ویزیت پاراکلینیک" + ss + specialtyName, "print_list_paraclinic_vis", "تامین اجتماعی - پاراکلینیک" + ss + specialtyName
                        , dr3, outputPath, emptyDoctorType, false, true))
                        return false;
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ خدمات پاراکلینیک" + ss + specialtyName, "print_list_paraclinic_ser", "تامین اجتماعی - پاراکلینیک" + ss + specialtyName
                        , dr4, outputPath, emptyDoctorType, false, true))
                        return false;
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ ارجاعی" + ss + specialtyName, "print_list_refer", "تامین اجتماعی - ارجاعی" + ss + specialtyName
                        , dr5, outputPath, emptyDoctorType, false, false))
                        return false;
                }
                else
                {
                    // Without separation there are three lists: non-paraclinic, paraclinic and
                    // referred. The first two exclude referred rows.
                    DataRow[] dr1 = dtPreList.Select("paraClinicFlag=0 and komitehReferFlag=0", sortStr);
                    DataRow[] dr3 = dtPreList.Select("paraClinicFlag<>0 and komitehReferFlag=0", sortStr);
                    DataRow[] dr5 = dtPreList.Select("komitehReferFlag<>0", sortStr);
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ" + ss + specialtyName, "print_list", "تامین اجتماعی" + ss + specialtyName
                        , dr1, outputPath, emptyDoctorType, false, false))
                        return false;
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ پاراکلینیک" + ss + specialtyName, "print_list_paraclinic", "تامین اجتماعی - پاراکلینیک" + ss + specialtyName
                        , dr3, outputPath, emptyDoctorType, false, true))
                        return false;
                    if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ ارجاعی" + ss + specialtyName, "print_list_refer", "تامین اجتماعی - ارجاعی" + ss + specialtyName
                        , dr5, outputPath, emptyDoctorType, false, false))
                        return false;
                }

                // The text file takes every filtered row in sort order, whichever list the row
                // fell into.
                DataRow[] preslist = dtPreList.Select("", sortStr);
                // The progress bar on waitForm is set to the record count and advanced by one per
                // prescription through the ThreadFunction helpers.
                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);


                int cntr = 0;
                foreach (DataRow dr in preslist)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);
                    int preid = (int)dr["PID"];
                    // Line items are looked up in dtPresDetail by the row's integer PID.
                    fltrstr = string.Format("pid={0}", preid);

                    string bystr = "";
                    int sumprice_t7 = 0, sumprice_add = 0, sumprice_discount = 0;
                    // Each item becomes one <MH> line, and its count fills both <MD> and <MR>. The
                    // item totals go to the summary: MP into PP, MS into PS and MI into IS.
                    // Example: items with MP 1000 and 500, MS 200 and 100, and MI 0 and 50 give PP
                    // 1500, PS 300 and IS 50. A prescription with no items still gets a record,
                    // with zero totals and an empty <BY>.
                    foreach (DataRow drprd in dtPresDetail.Select(fltrstr, ""))
                    {
                        string tariff_code = (string)drprd["MG"];
                        int cnt = (int)drprd["MR"];
                        int price = (int)drprd["MP"];
                        int price_add = (int)drprd["MS"];
                        int price_discount = (int)drprd["MI"];

                        string bstr = string.Format("<MH><MG>{0}</MG><MD>{1}</MD><MR>{1}</MR><MP>{2}</MP><MI>{3}</MI><MS>{4}</MS></MH>\n",
                           tariff_code, cnt, price, price_discount, price_add);

                        bystr = bystr + bstr;

                        sumprice_t7 = sumprice_t7 + price;
                        sumprice_add = sumprice_add + price_add;
                        sumprice_discount = sumprice_discount + price_discount;

                    }

                    string preDate = (string)dr["ND"];
                    string refDate = (string)dr["RD"];
                    int PT = (int)dr["PT"];
                    string insreglevel = (string)dr["SN"];
                    string vsDate = (string)dr["VD"];
                    int pc = (int)dr["PC"];
                    string noenrol = "";
                    // When NN is present, it yields both <RN> and <NN>, and <RN> is left empty for
                    // 0. Example: NN 0 gives "<RN></RN><NN>0</NN>" and NN 7 gives
                    // "<RN>7</RN><NN>7</NN>". When NN is null, both tags are omitted.
                    if (!dr.IsNull("NN"))
                        noenrol = "<RN>" + (Convert.ToInt32(dr["NN"]) == 0 ? "" : Convert.ToInt32(dr["NN"]).ToString()) + "</RN>"
                                       + "<NN>" + Convert.ToInt32(dr["NN"]).ToString() + "</NN>";
                    // PG falls back to 1 when it is null or not positive.
                    int PG = 1;
                    if (!dr.IsNull("PG"))
                        if ((int)dr["PG"] > 0)
                            PG = (int)dr["PG"];

                    // When PreDoctorCode is blank, PG 3 or 6 supplies a prefix for <PC>. PG 6 is
                    // then always written as 1. Example: pc 4521 with PG 6 and no code gives PC
                    // "ش-4521" and PG 1.
                    string PreDoctorCode = dr.IsNull("PreDoctorCode") ? "" : dr["PreDoctorCode"].ToString().Trim();
                    if (PreDoctorCode == "")
                        switch (PG)
                        {
                            case 3:
                                PreDoctorCode = "م-";
                                break;
                            case 6:
                                PreDoctorCode = "ش-";
                                break;
                        }
                    if (PG == 6)
                        PG = 1;

                    string mc = PreDoctorCode + pc.ToString();

                    // <GR> is emitted only for a non-empty group code. Otherwise nothing takes its
                    // place in the summary.
                    string GroupCode = "";
                    if (!dr.IsNull("GR")) GroupCode = (string)dr["GR"];
                    if (GroupCode != "")
                        GroupCode = "<GR>" + GroupCode + "</GR>";

                    // CK falls back to 1 when it is null or not positive.
                    int CK = 1;
                    if (!dr.IsNull("CK"))
                        if ((int)dr["CK"] > 0)
                            CK = (int)dr["CK"];

                    string str1 = "<SG>01</SG>";

                    // DateAdv widens the stored six-digit YYMMDD dates to eight-digit YYYYMMDD
                    // before they fill ND, RD and VD.
                    preDate = DateAdv.Convert_YYMMDD_YYYYMMDD(preDate);
                    refDate = DateAdv.Convert_YYMMDD_YYYYMMDD(refDate);
                    vsDate = DateAdv.Convert_YYMMDD_YYYYMMDD(vsDate);

                    // cntr numbers the records from 1 in the order written, and <SQ> carries that
                    // number.
                    cntr++;
                    // <PT> is the literal 103 in every record, not the row's PT column, and <SG>
                    // is always 01. The summary is followed by the item lines wrapped in <BY>, and
                    // the whole record is closed by </X>.
                    string topstr = string.Format("<X>\n<PH>\n<SQ>{0}</SQ><ND>{1}</ND><RD>{2}</RD><PT>{3}</PT><SN>{4}</SN>{5}<CK>{6}</CK><VD>{7}</VD><PC>{8}</PC><PG>{9}</PG>{10}{11}<PP>{12}</PP><PS>{13}</PS><IS>{14}</IS>\n</PH>\n"
                            , cntr, preDate, refDate, "103", insreglevel, GroupCode, CK, vsDate, mc, PG, str1, noenrol, sumprice_t7, sumprice_add, sumprice_discount);
                    bystr = topstr + "<BY>\n" + bystr + "</BY>\n</X>";


                    foreach (string x in bystr.Split('\n'))
                        objWriter.WriteLine(x);

                }

                // </Y> follows the last record, and the writer is then closed, which flushes the
                // file.
                objWriter.WriteLine("</Y>");
                objWriter.Close();
                return true;
            }
            catch (Exception err)
            {
                // Any exception from the steps above is logged through BralaTix.Error under code
                // 419. The shared reportResult, errorTitle and errorMessage fields are then set
                // for the caller before returning false.
                BralaTix.Error.SaveToFile(err, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }
        /// <summary>
        /// ارسال اطلاعات نسخ بیمه های دیگر
        /// </summary>
        private bool ProcessOtherInsPrescription(DatabaseConnection con, string outputPath,
            DoctorType specialtyIndex = null, NaftOutputDataType dataType = NaftOutputDataType.VisitAndService)
        {
            #region "  بیمه های دیگر بر اساس صندوق ارائه دهنده خدمات "

            // With OtherInsSeparateInsuranceBox, the detail export runs once for each SubInsCode
            // listed for insuranceCode in InsuranceMethod. Each box gets its own list and files,
            // told apart by a suffix. Otherwise one run covers all boxes.
            bool sepinsbox = Parameters.OtherInsSeparateInsuranceBox;
            if (sepinsbox)
            {
                string strsql = string.Format("SELECT SubInsCode FROM InsuranceMethod WHERE InsCode={0}", (int)insuranceCode);
                DataTable dtinsbox;
                // A failed query shows error 436 and stops. On this path the shared error fields
                // are not set.
                if (!MedicalVars.DataConnection.ExecuteQuery(strsql, out dtinsbox))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 436", ParizMessageIcon.Information, "Error 436");
                    return false;
                }

                // Boxes are processed in query order, and the first failing box stops the rest.
                // Output from earlier boxes stays on disk.
                foreach (DataRow dr in dtinsbox.Rows)
                {
                    if (!ProcessOtherInsPrescriptionDetail(con, outputPath, specialtyIndex, dataType, Convert.ToInt32(dr[0])))
                        return false;
                }
            }
            else
            {
                if (!ProcessOtherInsPrescriptionDetail(con, outputPath, specialtyIndex, dataType))
                    return false;
            }

            #endregion

            #region " خلاصه پوشش بیمه ای "
            // The coverage summary is written once, after all boxes, and only when a DoctorType is
            // given and the export is not Service-only.
            if (dataType != NaftOutputDataType.Service && specialtyIndex != null &&
               !SaveOtherInsCover(con, outputPath, specialtyIndex))
            {
                return false;
            }
            #endregion

            return true;
        }
        /// <summary>
        /// ارسال اطلاعات نسخ بیمه های دیگر با فیلتر
        /// </summary>
        private bool ProcessOtherInsPrescriptionDetail(DatabaseConnection con, string outputPath,
            DoctorType specialtyIndex = null, NaftOutputDataType dataType = NaftOutputDataType.VisitAndService, int? insuranceBox = null)
        {
            // Follows the same flow as ProcessTaminPrescriptionDetail. The differences are that
            // the filter comes from a DoctorType plus an optional insurance box, and that the text
            // output goes through SaveOtherInsPrescToFile.
            try
            {
                #region " فیلتر بر اساس تخصص و صندوق ارائه دهنده خدمات "

                // The three DoctorType checks overwrite one another instead of combining. A
                // non-empty degreeTitle wins over doctorTime, which wins over specialty. With no
                // DoctorType, a Service export selects rows with service=1, and any other data
                // type leaves every row.
                string fltrstr = "";
                if (specialtyIndex != null)
                {
                    if (specialtyIndex.specialty != ESpecialty.Empty)
                    {
                        fltrstr = string.Format("((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))"
                            , (int)specialtyIndex.specialty);
                    }
                    if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                    {
                        fltrstr = string.Format("((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))"
                            , (int)specialtyIndex.doctorTime);
                    }
                    if (specialtyIndex.degreeTitle != "")
                    {
                        fltrstr = string.Format("DegreeTitle='{0}'", specialtyIndex.degreeTitle);
                    }
                }
                else if (dataType == NaftOutputDataType.Service)
                {
                    fltrstr = "service=1";
                }

                // The box condition is ANDed to any existing filter, and the existing filter is
                // wrapped in parentheses so its OR cannot absorb the box condition. Example: box 5
                // gives "(...) and PT=5", or just "PT=5" when there is no other filter.
                if (insuranceBox != null)
                {
                    if (fltrstr == "")
                        fltrstr = string.Format("PT={0}", insuranceBox);
                    else
                        fltrstr = string.Format("({0}) and PT={1}", fltrstr, insuranceBox);
                }

                #endregion

                DataRow[] drs = (DataRow[])dtPrescription.Select(fltrstr);
                if (drs.Length == 0) return true;

                DataTable dtPreList = drs.CopyToDataTable();
                string strTitle = "";

                // With a DoctorType, the folder is named by CalSalamatFolderName, with the visit
                // prefix added for VisitAndService exports. Service exports without a DoctorType
                // go to a fixed actions folder. In every other case, files stay directly in
                // outputPath.
                if (specialtyIndex != null)
                {
                    strTitle = (dataType == NaftOutputDataType.VisitAndService? "ویزیت ": "") + CalSalamatFolderName(specialtyIndex);
                    outputPath = outputPath + "\\" + strTitle;
                    if (!Directory.Exists(outputPath))
                    {
                        Directory.CreateDirectory(outputPath);
                        Thread.Sleep(200);
                    }
                }
                else if(dataType == NaftOutputDataType.Service)
                {
                    strTitle = "اقدامات";
                    outputPath = outputPath + "\\" + strTitle;
                    if (!Directory.Exists(outputPath))
                    {
                        Directory.CreateDirectory(outputPath);
                        Thread.Sleep(200);
                    }
                }


                // The title suffix starts as the folder name. It is replaced by the bare specialty
                // folder name, without the visit prefix, when a specialty is set, and by
                // degreeTitle when that is set.
                string specialtyName = strTitle;
                if (specialtyIndex != null && specialtyIndex.specialty != ESpecialty.Empty)
                {
                    specialtyName = CalSalamatFolderName(specialtyIndex);
                }

                if (specialtyIndex != null && specialtyIndex.degreeTitle != "")
                {
                    specialtyName = specialtyIndex.degreeTitle;
                }


                // blindname is the box code from its fourth character on, e.g. box 1234567 gives
                // "4567". It suffixes the report name and the text file names, so one box's output
                // does not overwrite another's.
                string blindname = "";
                if (insuranceBox != null)
                {
                    blindname = insuranceBox.ToString().Substring(3);
                }

                // The Tamin sort fields are used for other insurers as well.
                string sortStr = OutputSort.GetSortFields(InsuranceType.Tamin);

                if (specialtyName != "")
                    specialtyName = " - " + specialtyName;


                DataRow[] dr0 = dtPreList.Select("", sortStr);

                string blindtitle = "";
                string insTitle = "";
                // With a box, both the insurer name and the box name come from InsuranceMethod.
                // Without one, only the insurer name is read, from Insurance2 for insuranceCode.
                // The box name enters the titles, with a space on each side, only when it is
                // non-empty.
                if (insuranceBox != null)
                {
                    string strsql = string.Format("select InsName,SubInsName FROM InsuranceMethod where SubInsCode={0}", insuranceBox);
                    DataRow drins;
                    if (!MedicalVars.DataConnection.ExecuteQuery(strsql, out drins))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 436", ParizMessageIcon.Information, "Error 436");
                        return false;
                    }
                    blindtitle = drins["SubInsName"].ToString();
                    insTitle = drins["InsName"].ToString();
                }
                else
                {
                    string strsql = string.Format("select bname FROM Insurance2 where ID={0}", (int)insuranceCode);
                    DataRow drins;
                    if (!MedicalVars.DataConnection.ExecuteQuery(strsql, out drins))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 436", ParizMessageIcon.Information, "Error 436");
                        return false;
                    }
                    insTitle = drins["bname"].ToString();
                }

                // One list covers every filtered row, whatever the data type.
                if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ" + (blindtitle == "" ? "" : " " + blindtitle + " ") + specialtyName, "print_list" + blindname
                    , insTitle + (blindtitle == "" ? "" : " " + blindtitle + " ") + specialtyName, dr0, outputPath, emptyDoctorType, false, false))
                    return false;


                // A Service export produces only the list, with no text file. With
                // OtherInsSeparateVisSer, rows with visit=1 go to vis<blindname>.TXT and rows with
                // service=1 go to ser<blindname>.TXT. Otherwise all rows go to OP<blindname>.TXT.
                if (dataType != NaftOutputDataType.Service)
                {
                    bool sepver = Parameters.OtherInsSeparateVisSer;
                    if (sepver)
                    {

                        if (!SaveOtherInsPrescToFile(con, (DataRow[])dtPreList.Select("visit=1", sortStr),
                            outputPath + string.Format("\\vis{0}.TXT", blindname)))
                            return false;
                        if (!SaveOtherInsPrescToFile(con, (DataRow[])dtPreList.Select("service=1", sortStr),
                            outputPath + string.Format("\\ser{0}.TXT", blindname)))
                            return false;

                    }
                    else
                    {
                        if (!SaveOtherInsPrescToFile(con, dr0, outputPath + string.Format("\\OP{0}.TXT", blindname)))
                            return false;
                    }
                }


                return true;
            }
            catch (Exception err)
            {
                BralaTix.Error.SaveToFile(err, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }

        /// <summary>
        /// Writes one text file for the given rows in the order given, replacing any existing file
        /// at outputPath. An empty array returns true without creating a file.
        /// </summary>
        private bool SaveOtherInsPrescToFile(DatabaseConnection con, DataRow[] preslist, string outputPath)
        {
            try
            {
                if (preslist.Length == 0) return true;

                StreamWriter objWriter = new StreamWriter(new FileStream(outputPath, FileMode.Create, FileAccess.ReadWrite));
                string strHeader = "";
                // The header count is the number of rows passed in, which matches the number of
                // records written.
                if (!SaveHeaderToFile(preslist.Length, out strHeader))
                    return false;
                foreach (string x in strHeader.Split('\n'))
                    objWriter.WriteLine(x);
                string fltrstr = "";


                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                int cntr = 0;
                foreach (DataRow dr in preslist)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);
                    int preid = (int)dr["PID"];
                    fltrstr = string.Format("pid={0}", preid);

                    string bystr = "";
                    int sumprice_t7 = 0, sumprice_add = 0;
                    // Items use the same <MH> layout as the Tamin export. A detail row with gid 14
                    // takes the prescription's ShahrdariVisitCode as its tariff code when that
                    // code is positive, and keeps MG otherwise. MI is written per item but not
                    // totalled.
                    foreach (DataRow drprd in dtPresDetail.Select(fltrstr, ""))
                    {
                        string tariff_code = (string)drprd["MG"];

                        if (Convert.ToInt32(drprd["gid"]) == 14)
                        {
                            int visiteCode = dr.IsNull("ShahrdariVisitCode") ? 0 : Convert.ToInt32(dr["ShahrdariVisitCode"]);
                            if (visiteCode > 0)
                                tariff_code = visiteCode.ToString();
                        }

                        int cnt = (int)drprd["MR"];
                        int price = (int)drprd["MP"];
                        int price_add = (int)drprd["MS"];
                        int price_discount = (int)drprd["MI"];

                        string bstr = string.Format("<MH><MG>{0}</MG><MD>{1}</MD><MR>{1}</MR><MP>{2}</MP><MI>{3}</MI><MS>{4}</MS></MH>\n",
                          tariff_code, cnt, price, price_discount, price_add);

                        bystr = bystr + bstr;

                        sumprice_t7 = sumprice_t7 + price;
                        sumprice_add = sumprice_add + price_add;

                    }

                    string preDate = (string)dr["ND"];
                    string refDate = (string)dr["RD"];
                    int PT = (int)dr["PT"];
                    string insreglevel = (string)dr["SN"];
                    string vsDate = (string)dr["VD"];
                    int pc = (int)dr["PC"];
                    string noenrol = "";
                    if (!dr.IsNull("NN"))
                        noenrol = "<RN>" + (Convert.ToInt32(dr["NN"]) == 0 ? "" : Convert.ToInt32(dr["NN"]).ToString()) + "</RN>"
                                       + "<NN>" + Convert.ToInt32(dr["NN"]).ToString() + "</NN>";
                    int PG = 1;
                    if (!dr.IsNull("PG"))
                        if ((int)dr["PG"] > 0)
                            PG = (int)dr["PG"];

                    string GroupCode = "";
                    if (!dr.IsNull("GR")) GroupCode = (string)dr["GR"];
                    if (GroupCode != "")
                        GroupCode = "<GR>" + GroupCode + "</GR>";


                    int CK = 1;
                    if (!dr.IsNull("CK"))
                        if ((int)dr["CK"] > 0)
                            CK = (int)dr["CK"];

                    string str1 = "<SG>01</SG>";

                    preDate = DateAdv.Convert_YYMMDD_YYYYMMDD(preDate);
                    refDate = DateAdv.Convert_YYMMDD_YYYYMMDD(refDate);
                    vsDate = DateAdv.Convert_YYMMDD_YYYYMMDD(vsDate);

                    // A non-empty RP becomes an <MC> tag placed directly after <PG>. A null, empty
                    // or "0" value omits the tag.
                    string drgNerkh = dr.IsNull("RP") ? "" : (string)dr["RP"];
                    if (drgNerkh == "0") drgNerkh = "";
                    if (drgNerkh != "") drgNerkh = string.Format("<MC>{0}</MC>", drgNerkh);

                    cntr++;
                    // Unlike the Tamin record, <PC> holds the bare pc with no prefix, and <IS> is
                    // PP minus PS. Example: PP 1500 and PS 300 give IS 1200.
                    string topstr = string.Format("<X>\n<PH>\n<SQ>{0}</SQ><ND>{1}</ND><RD>{2}</RD><PT>{3}</PT><SN>{4}</SN>{5}<CK>{6}</CK><VD>{7}</VD><PC>{8}</PC><PG>{9}</PG>{15}{10}{11}<PP>{12}</PP><PS>{13}</PS><IS>{14}</IS>\n</PH>\n"
                            , cntr, preDate, refDate, "103", insreglevel, GroupCode, CK, vsDate, pc, PG, str1, noenrol, sumprice_t7, sumprice_add, sumprice_t7 - sumprice_add, drgNerkh);
                    bystr = topstr + "<BY>\n" + bystr + "</BY>\n</X>";

                    foreach (string x in bystr.Split('\n'))
                        objWriter.WriteLine(x);
                }

                // </Y> closes the file after the last record.
                objWriter.WriteLine("</Y>");
                objWriter.Close();
                return true;
            }
            catch (Exception err)
            {
                // Logs the exception under code 419 and sets the same shared error fields as the
                // other detail exports.
                BralaTix.Error.SaveToFile(err, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }


        //خروجی صندوق نفت
        private bool ProcessNaftPrescription(DatabaseConnection con, string outputPath,
            DoctorType specialtyIndex = null, NaftOutputDataType dataType = NaftOutputDataType.VisitAndService)
        {
            #region "  نوع بیمه شده بر اساس دفترچه های نفت "

            // With NaftSeparateInsuranceBox, the detail export runs three times, with the fixed
            // box codes 201, 2012 and 2013 in that order. Each code is mapped below to its own
            // file suffix and title. Otherwise a single run applies no box filter.
            bool sepinsbox = Parameters.NaftSeparateInsuranceBox;
            if (sepinsbox)
            {
                if (!ProcessNaftPrescriptionDetail(con, outputPath, specialtyIndex, dataType, 201))
                    return false;
                if (!ProcessNaftPrescriptionDetail(con, outputPath, specialtyIndex, dataType, 2012))
                    return false;
                if (!ProcessNaftPrescriptionDetail(con, outputPath, specialtyIndex, dataType, 2013))
                    return false;
            }
            else
            {
                if (!ProcessNaftPrescriptionDetail(con, outputPath, specialtyIndex, dataType))
                    return false;
            }

            #endregion

            #region " خلاصه پوشش بیمه ای "
            // The Naft coverage summary follows the same condition as the other-insurer path: a
            // DoctorType is given and the export is not Service-only.
            if (dataType != NaftOutputDataType.Service && specialtyIndex != null &&
                !SaveNaftCover(con, outputPath, specialtyIndex))
            {
                return false;
            }
            #endregion

            return true;
        }
        //خروجی صندوق نفت با فیلتر همکار
        private bool ProcessNaftPrescriptionDetail(DatabaseConnection con, string outputPath,
            DoctorType specialtyIndex = null, NaftOutputDataType dataType = NaftOutputDataType.VisitAndService, int? insuranceBox = null)
        {
            // Mirrors ProcessOtherInsPrescriptionDetail, with three differences. The box suffix
            // and title come from a fixed mapping instead of the database, the list subtitle
            // starts with a fixed insurer name, and the text output goes through
            // SaveNaftPrescToFile.
            try
            {
                #region " فیلتر بر اساس تخصص "

                // As in the other-insurer filter, degreeTitle overrides doctorTime, which
                // overrides specialty. The box condition is ANDed on afterwards.
                string fltrstr = "";
                if (specialtyIndex != null)
                {
                    if (specialtyIndex.specialty != ESpecialty.Empty)
                    {
                        fltrstr = string.Format("((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))"
                            , (int)specialtyIndex.specialty);
                    }
                    if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                    {
                        fltrstr = string.Format("((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))"
                            , (int)specialtyIndex.doctorTime);
                    }
                    if (specialtyIndex.degreeTitle != "")
                    {
                        fltrstr = string.Format("DegreeTitle='{0}'", specialtyIndex.degreeTitle);
                    }
                }
                else if (dataType == NaftOutputDataType.Service)
                {
                    fltrstr = "service=1";
                }

                if (insuranceBox != null)
                {
                    if (fltrstr == "")
                        fltrstr = string.Format("PT={0}", insuranceBox);
                    else
                        fltrstr = string.Format("({0}) and PT={1}", fltrstr, insuranceBox);
                }

                #endregion

                DataRow[] drs = (DataRow[])dtPrescription.Select(fltrstr);
                if (drs.Length == 0) return true;

                DataTable dtPreList = drs.CopyToDataTable();
                string strTitle = "";

                // The folder choice is the same as for other insurers: a specialty folder, a fixed
                // actions folder for Service exports, or outputPath itself.
                if (specialtyIndex != null)
                {
                    strTitle = (dataType == NaftOutputDataType.VisitAndService ? "ویزیت " : "") + CalSalamatFolderName(specialtyIndex);
                    outputPath = outputPath + "\\" + strTitle;
                    if (!Directory.Exists(outputPath))
                    {
                        Directory.CreateDirectory(outputPath);
                        Thread.Sleep(200);
                    }
                }
                else if (dataType == NaftOutputDataType.Service)
                {
                    strTitle = "اقدامات";
                    outputPath = outputPath + "\\" + strTitle;
                    if (!Directory.Exists(outputPath))
                    {
                        Directory.CreateDirectory(outputPath);
                        Thread.Sleep(200);
                    }
                }


                string specialtyName = strTitle;
                if (specialtyIndex != null && specialtyIndex.specialty != ESpecialty.Empty)
                {
                    specialtyName = CalSalamatFolderName(specialtyIndex);
                }

                if (specialtyIndex != null && specialtyIndex.degreeTitle != "")
                {
                    specialtyName = specialtyIndex.degreeTitle;
                }


                #region " انتخاب هدر و نام پوشه برای کل دفترچه های یک متخصص "

                string blindname = "";
                if (insuranceBox != null)
                {
                    // Only 201, 2012 and 2013 map to the suffixes 1, 2 and 3. Any other code
                    // leaves blindname empty, so its files take the same names as an export
                    // without a box.
                    switch ((int)insuranceBox)
                    {
                        case 201:
                            blindname = "1";
                            break;
                        case 2012:
                            blindname = "2";
                            break;
                        case 2013:
                            blindname = "3";
                            break;
                    }
                }

                #endregion

                string sortStr = OutputSort.GetSortFields(InsuranceType.Tamin);


                if (specialtyName != "")
                    specialtyName = " - " + specialtyName;


                DataRow[] dr0 = dtPreList.Select("", sortStr);

                string blindtitle = "";
                if (insuranceBox != null)
                {
                    // The same three codes each get a title, and any other code leaves the title
                    // empty, so it is left out of the list names.
                    switch ((int)insuranceBox)
                    {
                        case 201:
                            blindtitle = "کارمندی";
                            break;
                        case 2012:
                            blindtitle = "بازنشسته";
                            break;
                        case 2013:
                            blindtitle = "جانباز";
                            break;
                    }
                }
                // This call leaves the two trailing flags that the other calls pass to
                // AddDataTableToReportList at their defaults.
                if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, "لیست نسخ" + (blindtitle == "" ? "" : " " + blindtitle + " ") + specialtyName, "print_list" + blindname
                    , "صنعت نفت" + (blindtitle == "" ? "" : " " + blindtitle + " ") + specialtyName, dr0, outputPath, emptyDoctorType))
                    return false;


                // A Service export stops after the list. Otherwise NaftSeparateVisSer chooses
                // between separate vis and ser files and a single OP file, each carrying the box
                // suffix.
                if (dataType != NaftOutputDataType.Service)
                {
                    bool sepver = Parameters.NaftSeparateVisSer;
                    if (sepver)
                    {

                        if (!SaveNaftPrescToFile(con, (DataRow[])dtPreList.Select("visit=1", sortStr),
                            outputPath + string.Format("\\vis{0}.TXT", blindname)))
                            return false;
                        if (!SaveNaftPrescToFile(con, (DataRow[])dtPreList.Select("service=1", sortStr),
                            outputPath + string.Format("\\ser{0}.TXT", blindname)))
                            return false;

                    }
                    else
                    {
                        if (!SaveNaftPrescToFile(con, dr0, outputPath + string.Format("\\OP{0}.TXT", blindname)))
                            return false;
                    }
                }


                return true;
            }
            catch (Exception err)
            {
                // Logs the exception under code 419 and sets the shared error fields before
                // returning false.
                BralaTix.Error.SaveToFile(err, "Error 419");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }
    }
}
