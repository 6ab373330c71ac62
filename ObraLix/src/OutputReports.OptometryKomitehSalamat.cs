/*
 * Writes the insurer output text files for Niroo optometry, Komiteh and Salamat prescriptions.
 * Each writer takes prescription rows, finds their detail rows in dtPresDetail by PID, writes the
 * header text from SaveHeaderToFile, then one <X> block per prescription and a closing </Y> line.
 * A <X> block holds a <PH> header with totals and a <BY> body of <MH> lines. For Salamat,
 * PrepareDirectory builds the output folder first, and ProcessSalamatPrescription splits
 * dtPrescription into eight PT groups, optionally also into visit and service. It calls
 * SaveSalamatPrescription once per non-empty group and then records a CoverData entry. Failures
 * set the shared reportResult, errorTitle and errorMessage fields and return false, and caught
 * exceptions are logged through Error.SaveToFile.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Threading;
using BralaTix;
using DordeRa;
namespace ObraLix
{
    partial class OutputReports
    {
        #region optemetry output methods

        /// <summary>
        /// Writes one Niroo optometry file from preslist. The header comes first, then each
        /// prescription as a &lt;PH&gt; line with its sequence number, converted dates and the sums
        /// of its detail amounts, followed by one &lt;MH&gt; line per detail row. Returns false,
        /// with the error fields set, when the header cannot be built or anything throws.
        /// </summary>
        private bool SaveNirooPrescriptionForOptometry(DatabaseConnection con, DataRow[] preslist, string filename)
        {
            try
            {
                // An empty list returns success before the file is opened, so no file is created
                // and any existing file at that path is left as it was.
                if (preslist.Length == 0) return true;
                StreamWriter sw;
                // The encoding comes from Parameters.OptOutputEncoding: UTF8 and Unicode map to
                // those encodings, and any other setting uses Encoding.Default. FileMode.Create
                // overwrites an existing file.
                switch (Parameters.OptOutputEncoding)
                {
                    case OutputFileEncoding.UTF8:
                        sw = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite), System.Text.Encoding.UTF8);
                        break;
                    case OutputFileEncoding.Unicode:
                        sw = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite), System.Text.Encoding.Unicode);
                        break;
                    default:
                        sw = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite), System.Text.Encoding.Default);
                        break;
                }
                InsurerContractCode contractCode = InsurerContractCode.VisitOrGeneral;
                // The contract code is chosen purely from the file name's ending. For example, a
                // name ending "ser2.txt" gives Service, while one ending "vis.txt" keeps
                // VisitOrGeneral. Any name whose last characters are "ser.txt" also matches.
                if (filename.EndsWith("ser.txt") || filename.EndsWith("ser1.txt") || filename.EndsWith("ser2.txt"))
                    contractCode = InsurerContractCode.Service;
                string header;
                // The header is built for preslist.Length prescriptions, and null is passed for
                // the clinic-type argument that the Salamat writer fills.
                if (!SaveHeaderToFile(preslist.Length, out header, contractCode, null))
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }
                // The header is split on '\n' and each piece is written with WriteLine, so the
                // file gets the writer's own line endings rather than bare '\n'.
                string[] headerArray = header.Split('\n');
                foreach (string str in headerArray)
                    sw.WriteLine(str);

                int outputPrescriptionCount = 0;
                // The bar's maximum is the prescription count and it is advanced once per
                // prescription, so it reaches the maximum when the last block is written.
                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);
                foreach (DataRow preRow in preslist)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    int pid = (int)preRow["PID"];
                    int totalCost = 0;
                    int totalSalamatCost = 0;
                    int totalInsurerCost = 0;

                    string medForPid = "";

                    string whereClause = string.Format("pid={0}", pid);
                    // When a prescription has no detail rows it is still written, with an empty
                    // <BY> body and PP, PS and IS all 0.
                    DataRow[] presDetail = dtPresDetail.Select(whereClause);

                    foreach (DataRow detailRow in presDetail)
                    {
                        string MG = "8009";
                        MG = (string)detailRow["MG"];//8009 forceBarcode, 8003 visit+prescription

                        int MP = (int)detailRow["MP"];
                        int MS = (int)detailRow["MS"];
                        int MI = (int)detailRow["MI"];
                        int MR = (int)detailRow["MR"];

                        // MR fills both the MD and MR elements. The MP, MI and MS values are
                        // written as read and also summed into the prescription totals below.
                        medForPid += string.Format("<MH><MG>{0}</MG><MD>{4}</MD><MR>{4}</MR><MP>{1}</MP><MI>{2}</MI><MS>{3}</MS></MH>\n", MG, MP, MI, MS, MR);

                        totalCost += MP;
                        totalSalamatCost += MS;
                        totalInsurerCost += MI;
                    }

                    string ND = (string)preRow["ND"];
                    string RD = (string)preRow["RD"];
                    string SN = (string)preRow["SN"];
                    // PC is read as a number and prefixed, so a PC of 123 becomes "ب-123". A
                    // non-empty RP replaces it entirely, and a null RP counts as empty.
                    string PC = Convert.ToInt32(preRow["PC"]).ToString();
                    PC = "ب-" + PC;
                    string RP = preRow.IsNull("RP") ? "" : (string)preRow["RP"];
                    if (RP != "")
                        PC = RP;
                    // NN is cast directly, so this row must not hold a null NN. Zero is written as
                    // an empty RN element.
                    int NN = (int)preRow["NN"];

                    // ND and RD arrive as six-character YYMMDD strings and are written in YYYYMMDD
                    // form.
                    ND = DateAdv.Convert_YYMMDD_YYYYMMDD(ND);
                    RD = DateAdv.Convert_YYMMDD_YYYYMMDD(RD);
                    outputPrescriptionCount++;
                    // SQ counts written prescriptions from 1 in preslist order, so the third
                    // prescription gets SQ 3.
                    string SQ = outputPrescriptionCount.ToString();
                    string prescriptionHeader = string.Format("<X>\n<PH>\n<SQ>{0}</SQ><ND>{1}</ND><RD>{2}</RD><SN>{3}</SN><RN>{4}</RN><PC>{5}</PC><PP>{6}</PP><PS>{7}</PS><IS>{8}</IS>\n</PH>\n",
                        SQ, ND, RD, SN, (NN == 0 ? "" : NN.ToString()), PC, totalCost, totalSalamatCost, totalInsurerCost);
                    string output = prescriptionHeader + "<BY>\n" + medForPid + "</BY>\n</X>";

                    // The block is built with '\n' separators and then split, so it is written
                    // line by line just like the header.
                    string[] outputLines = output.Split('\n');
                    foreach (string str in outputLines)
                        sw.WriteLine(str);
                }
                // The closing </Y> line is written once, after the last prescription block.
                sw.WriteLine("</Y>");

                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged under the tag "Error 399", while the user-facing fields
                // get the same values as a header failure.
                Error.SaveToFile(ex, "Error 399");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        }
        #endregion

        #region komiteh
        /// <summary>
        /// Writes one Komiteh file from preslist. It uses the same header, &lt;X&gt; and &lt;/Y&gt;
        /// layout as the optometry writer, but adds an SG element on every detail line and VD, PG
        /// and optional KD elements in each prescription header. Some GID 14 codes are also
        /// rewritten from the doctor's specialty and the refer flag.
        /// </summary>
        private bool SaveKomitehPrescription(DatabaseConnection con, DataRow[] preslist, string filename, bool refer)
        {
            try
            {
                if (preslist.Length == 0) return true;
                // No encoding is given, so StreamWriter uses UTF-8 without a byte order mark.
                StreamWriter sw = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite));
                string header;
                // This is the two-argument header overload; unlike the other two writers, no
                // contract code or clinic type is passed.
                if (!SaveHeaderToFile(preslist.Length, out header))
                {
                    reportResult = false;
                    errorTitle = "Error 419";
                    errorMessage = "خطای شماره 419";
                    return false;
                }
                string[] headerArray = header.Split('\n');
                foreach (string str in headerArray)
                    sw.WriteLine(str);

                int outputPrescriptionCount = 0;
                ThreadFunction.SetProgressBarMaximum(waitForm, waitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, 0);

                bool isOptometry = MedicalVars.optometry;
                foreach (DataRow preRow in preslist)
                {
                    ThreadFunction.SetProgressBarValue(waitForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    int pid = (int)preRow["PID"];
                    int totalCost = 0;
                    int totalSalamatCost = 0;
                    int totalInsurerCost = 0;

                    string medForPid = "";

                    string whereClause = string.Format("pid={0}", pid);
                    DataRow[] presDetail = dtPresDetail.Select(whereClause);

                    foreach (DataRow detailRow in presDetail)
                    {
                        string MG = (string)detailRow["MG"];

                        int MR = (int)detailRow["MR"];
                        int MP = (int)detailRow["MP"];
                        int MS = (int)detailRow["MS"];
                        int MI = (int)detailRow["MI"];
                        int GID = (int)detailRow["GID"];

                        // Rows with GID 14 whose MG is not 1012–1015 get a new MG. With the refer
                        // flag set, a specialty of 1 gives "1011" and any other positive specialty
                        // gives "1021". Without the flag, the same cases give "1010" and "1020".
                        // For example, an unreferred prescription whose VisitGroupSpecialty is 2
                        // gets "1020".
                        if (GID == 14 && MG != "1012" && MG != "1013" && MG != "1014" && MG != "1015")
                        {
                            // The flag is read from the prescription row, so every detail row of
                            // one prescription takes the same branch. A null flag counts as false.
                            if (!preRow.IsNull("komitehReferFlag") && Convert.ToBoolean(preRow["komitehReferFlag"]))
                            {
                                // VisitGroupSpecialty is used when it is positive and
                                // DoctorSpecialty is the fallback. When neither is positive, MG
                                // keeps its stored value.
                                if (!preRow.IsNull("VisitGroupSpecialty") && Convert.ToInt32(preRow["VisitGroupSpecialty"]) > 0)
                                {
                                    if (Convert.ToInt32(preRow["VisitGroupSpecialty"]) == 1) MG = "1011"; else MG = "1021";
                                }
                                else if (!preRow.IsNull("DoctorSpecialty") && Convert.ToInt32(preRow["DoctorSpecialty"]) > 0)
                                {
                                    if (Convert.ToInt32(preRow["DoctorSpecialty"]) == 1) MG = "1011"; else MG = "1021";
                                }
                            }
                            else
                            {
                                if (!preRow.IsNull("VisitGroupSpecialty") && Convert.ToInt32(preRow["VisitGroupSpecialty"]) > 0)
                                {
                                    if (Convert.ToInt32(preRow["VisitGroupSpecialty"]) == 1) MG = "1010"; else MG = "1020";
                                }
                                else if (!preRow.IsNull("DoctorSpecialty") && Convert.ToInt32(preRow["DoctorSpecialty"]) > 0)
                                {
                                    if (Convert.ToInt32(preRow["DoctorSpecialty"]) == 1) MG = "1010"; else MG = "1020";
                                }
                            }
                        }
                        // SG is 21 for GID 14 rows, and Parameters.KomitehOutputServiceSG for all
                        // other rows.
                        int MG_SG = GID == 14 ? 21 : Parameters.KomitehOutputServiceSG;
                        // Either the refer argument or the row's komitehReferFlag replaces SG with
                        // Parameters.KomitehOutputReferSG for every detail row, including GID 14
                        // rows. So a referred prescription never carries 21.
                        if (refer || (!preRow.IsNull("komitehReferFlag") && Convert.ToBoolean(preRow["komitehReferFlag"])))
                            MG_SG = Parameters.KomitehOutputReferSG;

                        medForPid += string.Format("<MH><SG>{0}</SG><MG>{1}</MG><MD>{2}</MD><MR>{2}</MR><MP>{3}</MP><MI>{4}</MI><MS>{5}</MS></MH>\n", MG_SG, MG, MR, MP, MI, MS);

                        totalCost += MP;
                        totalSalamatCost += MS;
                        totalInsurerCost += MI;
                    }
                    string ND = (string)preRow["ND"];
                    string RD = (string)preRow["RD"];
                    string SN = (string)preRow["SN"];
                    string VD = (string)preRow["VD"];
                    int PC = (int)preRow["PC"];
                    // A null NN is treated as 0, which is written as an empty RN element.
                    int NN = preRow.IsNull("NN") ? 0 : (int)preRow["NN"];
                    //khadamat
                    int PG = 1;
                    // PG defaults to 1 when it is null, zero or negative. So a stored PG of 0 is
                    // written as 1.
                    if (!preRow.IsNull("PG") && (int)preRow["PG"]>0)
                        PG = (int)preRow["PG"];
                    // KD is optional. It stays empty when null, and the <KD> element is added only
                    // when the converted value is non-empty.
                    string KD = "";
                    if (!preRow.IsNull("KD"))
                        KD = (string)preRow["KD"];

                    ND = DateAdv.Convert_YYMMDD_YYYYMMDD(ND);
                    RD = DateAdv.Convert_YYMMDD_YYYYMMDD(RD);
                    VD = DateAdv.Convert_YYMMDD_YYYYMMDD(VD);
                    KD = DateAdv.Convert_YYMMDD_YYYYMMDD(KD);

                    string KD_str = "";
                    if (KD != "") KD_str += String.Format("<KD>{0}</KD>", KD);

                    outputPrescriptionCount++;
                    string SQ = outputPrescriptionCount.ToString();
                    // Here PC is written as the plain stored number, with no prefix or RP
                    // replacement as in the optometry writer.
                    string prescriptionHeader = string.Format("<X>\n<PH>\n<SQ>{0}</SQ><ND>{1}</ND><RD>{2}</RD><SN>{3}</SN><VD>{4}</VD><PC>{5}</PC><PG>{6}</PG>{7}<RN>{8}</RN><PP>{9}</PP><PS>{10}</PS><IS>{11}</IS>\n</PH>\n",
                        SQ, ND, RD, SN, VD, PC, PG, KD_str, (NN == 0 ? "" : NN.ToString()), totalCost, totalSalamatCost, totalInsurerCost);

                    string output = prescriptionHeader + "<BY>\n" + medForPid + "</BY>\n</X>";

                    string[] outputLines = output.Split('\n');
                    foreach (string str in outputLines)
                        sw.WriteLine(str);
                }
                sw.WriteLine("</Y>");

                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 399");
                reportResult = false;
                errorTitle = "Error 419";
                errorMessage = "خطای شماره 419";
                return false;
            }
        } 
        #endregion

        #region Salamat

        /// <summary>
        /// Writes every Salamat file for one DoctorType filter into outputPath, which
        /// PrepareDirectory is expected to have prepared. Rows of dtPrescription are grouped by
        /// insurance index 1 to 8 and, when enabled, further split into visit and service files. It
        /// stops at the first failing file and returns false, and in that case no CoverData is
        /// recorded.
        /// </summary>
        private bool ProcessSalamatPrescription(DatabaseConnection con, string outputPath, DoctorType specialtyIndex)
        {
            try
            {
                // Keys are insurance indexes and values are the matching row counts. Because a
                // SortedList keeps keys ascending, the combined-mode files are written in index
                // order.
                SortedList<int, int> outputInsuranceIndexes = new SortedList<int, int>();
                // salamat divides prescriptions to 8 parts, among them the 8th is divided to 7,8 subparts
                for (int insuranceIndex = 1; insuranceIndex <= 8; insuranceIndex++)
                {
                    // Indexes 1 to 7 map to PT 1051 to 1057, and index 8 takes both PT 109 and PT
                    // 1058. For example, index 3 gives "PT=1053".
                    string whereClause = insuranceIndex == 8 ? "(PT=109 OR PT=1058)" : string.Format("PT={0}", 1050 + insuranceIndex);
                    // Doctors outside a visit group (DoctorVisitGroup=0) are matched on their own
                    // DoctorSpecialty, and grouped doctors are matched on VisitGroupSpecialty. The
                    // time filter below follows the same pattern.
                    if (specialtyIndex.specialty != ESpecialty.Empty)
                        whereClause += string.Format(" AND ((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))", (int)specialtyIndex.specialty);
                    if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                        whereClause += string.Format(" AND ((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))", (int)specialtyIndex.doctorTime);
                    // The degree title is quoted as a DataTable filter literal, so any apostrophes
                    // in it are doubled first.
                    if (specialtyIndex.degreeTitle != "")
                        whereClause += string.Format(" AND DegreeTitle='{0}'", EscapeFilterValue(specialtyIndex.degreeTitle));
                    // This pass only counts rows. The count later becomes the prescription count
                    // in the file header, so this filter must match the one
                    // SaveSalamatPrescription rebuilds.
                    int rowsCount = dtPrescription.Select(whereClause).Length;
                    if (rowsCount > 0)
                        outputInsuranceIndexes.Add(insuranceIndex, rowsCount);
                }

                // In split mode, each group is written twice: once for rows whose visit column is
                // 1 and once for rows whose service column is 1. A row flagged in both columns
                // appears in both files.
                if (Parameters.SalamatSeparateVisSer)
                {
                    ESalamatOutputVisitSepration[] outputVisitSeprations = new ESalamatOutputVisitSepration[] { ESalamatOutputVisitSepration.OnlyVisit, ESalamatOutputVisitSepration.OnlyService };
                    foreach (ESalamatOutputVisitSepration outputVisitSepration in outputVisitSeprations)
                    {
                        // salamat divides prescriptions to 8 parts, among them the 8th is divided to 7,8 subparts
                        for (int insuranceIndex = 1; insuranceIndex <= 8; insuranceIndex++)
                        {
                            // This adds the visit or service column test to the same PT filter.
                            // SaveSalamatPrescription builds the identical condition, which keeps
                            // the count passed here equal to the rows it writes.
                            string whereClause = string.Format(" {0} AND {1}=1 ", insuranceIndex == 8 ? "(PT=109 OR PT=1058)" : string.Format("PT={0}", 1050 + insuranceIndex), outputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit ? "visit" : "service");
                            if (specialtyIndex.specialty != ESpecialty.Empty)
                                whereClause += string.Format(" AND ((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))", (int)specialtyIndex.specialty);
                            if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                                whereClause += string.Format(" AND ((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))", (int)specialtyIndex.doctorTime);
                            if (specialtyIndex.degreeTitle != "")
                                whereClause += string.Format(" AND DegreeTitle='{0}'", EscapeFilterValue(specialtyIndex.degreeTitle));
                            int rowsCount = dtPrescription.Select(whereClause).Length;
                            if (rowsCount > 0)
                            {
                                if (!SaveSalamatPrescription(con, outputPath, insuranceIndex, rowsCount, specialtyIndex, outputVisitSepration))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Combined mode writes one VisitWithService file per non-empty index, using
                    // the counts gathered above.
                    foreach (KeyValuePair<int, int> pair in outputInsuranceIndexes)
                    {
                        // in this case counting is based on the insurance part(ez-ghalam tataei)
                        if (!SaveSalamatPrescription(con, outputPath, pair.Key, pair.Value, specialtyIndex, ESalamatOutputVisitSepration.VisitWithService))
                        {
                            return false;
                        }
                    }
                }
                // One CoverData entry is appended per successful call, holding the folder and
                // filter used.
                CoverData newCover = new CoverData();
                newCover.outputPath = outputPath;
                newCover.specialtyIndex = specialtyIndex;
                coverDataList.Add(newCover);

                return true;
            }
            catch (Exception ex)
            {
                // Any exception in this method or in the saves it calls marks the report as failed
                // under the tag "Error 378".
                reportResult = false;
                errorTitle = "Error 378";
                errorMessage = "خطای شماره 378";
                Error.SaveToFile(ex, "Error 378");
                return false;
            }
            

           
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataTable filter literal. For
        /// example, a'b becomes a''b. Null is returned as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Delegates to the main overload with emptyDoctorType.
        /// </summary>
        private bool PrepareDirectory(out string outputPath)
        {
            return PrepareDirectory(out outputPath, emptyDoctorType);

        }
        /// <summary>
        /// Builds the report folder path reportsFolderPath\label_year_MM and either recreates that
        /// base folder or adds a subfolder under it. Because the base call deletes everything
        /// beneath it, it must run before any subfolder calls. Returns false with a message asking
        /// for another output path when a file-system call throws.
        /// </summary>
        private bool PrepareDirectory(out string outputPath, DoctorType specialtyIndex)
        {
            outputPath = "";
            // prepare output directory

            try
            {
                string fileLabel = "";
                // Three insurers get fixed labels, and every other insurer uses its enum name in
                // upper case.
                switch (insuranceCode)
                {
                    case GlobalVars.InsuranceType.Tamin:
                        fileLabel = "TAMIN_EJTEMAEI";
                        break;
                    case GlobalVars.InsuranceType.Niroo:
                        fileLabel = "NIROOHAYE_MOSALLAH";
                        break;
                    case GlobalVars.InsuranceType.Shahrdari:
                        fileLabel = "SHAHRDARI";
                        break;
                    default:
                        fileLabel = insuranceCode.ToString().ToUpper();
                        break;
                }
                // In multi-customer mode the customer ID leads the label, as in
                // customerID_SHAHRDARI.
                if (MedicalVars.multiCustomer)
                    fileLabel = MedicalVars.customerID + "_" + fileLabel;
                // Month is padded to two digits, so month 3 produces "_03".
                outputPath = reportsFolderPath + "\\" + fileLabel + "_" + reportYear.ToString() + "_" + reportMonth.ToString("D2");
                // reportFinalPath always holds the base folder, even when outputPath then moves
                // into a subfolder.
                reportFinalPath = outputPath;

                // In advance mode the branch is chosen by degreeTitle, and otherwise by specialty.
                // An empty value means the base folder.
                if (advanceMode)
                {
                    if (specialtyIndex.degreeTitle == "")
                    {
                        // The base folder is deleted recursively with all earlier output, and the
                        // pause runs before it is recreated.
                        if (Directory.Exists(outputPath))
                        {
                            Directory.Delete(outputPath, true);
                            Thread.Sleep(1000);
                        }
                        Directory.CreateDirectory(outputPath);
                    }
                    else
                    {
                        // A degree-title subfolder is created without deleting anything.
                        // CreateDirectory does nothing when the folder already exists.
                        outputPath = outputPath + String.Format(@"\{0}", specialtyIndex.degreeTitle);
                        Directory.CreateDirectory(outputPath);
                    }
                }
                else
                {
                    if (specialtyIndex.specialty == ESpecialty.Empty)
                    {
                        if (Directory.Exists(outputPath))
                        {
                            Directory.Delete(outputPath, true);
                            Thread.Sleep(1000);
                        }
                        Directory.CreateDirectory(outputPath);
                    }
                    else
                    {
                        // The subfolder is named from the specialty and time labels built by
                        // CalSalamatFolderName.
                        outputPath = outputPath + @"\" + CalSalamatFolderName(specialtyIndex);
                        Directory.CreateDirectory(outputPath);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                reportResult= false;
                errorTitle = "Error 378";
                errorMessage = "لطفا مسیر دیگری را جهت فایل خروجی انتخاب نمایید!";
                Error.SaveToFile(ex, "Error 378");
                return false;
            }
        }

        /// <summary>
        /// Builds a Persian folder or title label from the specialty followed by the working-time
        /// suffix. For example, Specialist with PartTime gives "متخصص نیمه وقت". A value that
        /// matches no case adds nothing, so two empty values give an empty string.
        /// </summary>
        private string CalSalamatFolderName(DoctorType specialtyIndex)
        {
            string FolderName = "";

            switch (specialtyIndex.specialty)
            {
                case ESpecialty.General:
                    FolderName = "عمومی";
                    break;
                case ESpecialty.Specialist:
                    FolderName = "متخصص";
                    break;
                case ESpecialty.SuperSpecialist:
                    FolderName = "فوق تخصص";
                    break;
                case ESpecialty.Fellowship:
                    FolderName = "فلوشیپ";
                    break;
                case ESpecialty.Psychiatrist:
                    FolderName = "روانپزشک";
                    break;
            }
            switch (specialtyIndex.doctorTime)
            {
                case EDoctorTime.PartTime:
                    FolderName += " نیمه وقت";
                    break;
                case EDoctorTime.FullTimeGeographic:
                    FolderName += " تمام وقت جغرافیایی";
                    break;
                case EDoctorTime.FullTimeAcademic:
                    FolderName += " تمام وقت هیأت علمی";
                    break;
            }
            return FolderName;
        }

        /// <summary>
        /// Writes one Salamat file for an insurance index and visit/service mode, and registers the
        /// same rows as a printable list. presCount must equal the number of rows this method
        /// selects, because it goes into the file header. The caller only calls this method when
        /// that count is above zero.
        /// </summary>
        private bool SaveSalamatPrescription(DatabaseConnection con, string outputPath, int insuranceIndex, int presCount, DoctorType specialtyIndex, ESalamatOutputVisitSepration outputVisitSepration)
        {
            try
            {
                // Split runs write into a Visit or Service subfolder of outputPath, which is
                // created on first use.
                string outputFilePath = outputPath + @"\";

                if (outputVisitSepration != ESalamatOutputVisitSepration.VisitWithService)
                    outputFilePath += outputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit ? @"Visit\" : @"Service\";


                if (!Directory.Exists(outputFilePath))
                {
                    Directory.CreateDirectory(outputFilePath);
                    Thread.Sleep(200);
                }
                string insurerGRCode, outputFileName;
                // The file name and the insurer group code used in report titles both come from
                // the insurance index.
                GlobalTasks.GetSalamtFileName(insuranceIndex, out outputFileName, out insurerGRCode);
                outputFilePath += outputFileName;
                // FileMode.Create replaces any earlier file of the same name.
                StreamWriter sw = new StreamWriter(new FileStream(outputFilePath, FileMode.Create, FileAccess.ReadWrite));
                InsurerContractCode contractCode = InsurerContractCode.VisitOrGeneral;
                #region kiana160

                // Only clinics get a Specialist or SuperSpecialist contract code, and every other
                // case keeps VisitOrGeneral.
                if (MedicalVars.isClinic)
                {
                    int degreeCode;
                    if (advanceMode)
                    {
                        degreeCode = specialtyIndex.baseDegreeCode;
                        // A base degree code of 0 falls back to singleSpecialtyIndex. Codes
                        // outside the listed cases keep VisitOrGeneral.
                        if (specialtyIndex.baseDegreeCode == 0)
                            degreeCode = singleSpecialtyIndex.baseDegreeCode;
                        switch (degreeCode)
                        {
                            case 2: //متخصص
                            case 3: //متخصص بالینی
                            case 5: //متخصص+ / متخصص کشوری
                            case 6: //متخصص بالینی+ / متخصص کشوری بالینی
                                contractCode = InsurerContractCode.Specialist;
                                break;
                            case 4: //فوق تخصص
                            case 7: //فوق تخصص بالینی
                                contractCode = InsurerContractCode.SuperSpecialist;
                                break;
                        }
                    }
                    else
                    {
                        switch (specialtyIndex.specialty)
                        {
                            case ESpecialty.Specialist:
                                contractCode = InsurerContractCode.Specialist;
                                break;
                            case ESpecialty.SuperSpecialist:
                                contractCode = InsurerContractCode.SuperSpecialist;
                                break;
                        }
                    }
                }
                #endregion
                string header;
                // The clinic type is 1050 plus the index, so index 8 sends 1058 even though its
                // rows include PT 109.
                int salamatClinicType = 1050 + insuranceIndex;
                // A header failure sets only reportResult and leaves errorTitle and errorMessage
                // as they were.
                if (!SaveHeaderToFile(presCount, out header, contractCode, salamatClinicType))
            	{
                    reportResult = false;
                    return false;
                }
                string[] headerArray = header.Split('\n');
                foreach (string str in headerArray)
                    sw.WriteLine(str);


                //DataTable With Insuctance Type
                string whereClause = insuranceIndex == 8 ? "(PT=109 OR PT=1058)" : string.Format("PT={0}", 1050 + insuranceIndex);
                // This rebuilds the filter from ProcessSalamatPrescription, so the rows selected
                // here match presCount.
                if (outputVisitSepration != ESalamatOutputVisitSepration.VisitWithService)
                    whereClause += string.Format(" AND {0}=1 ", outputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit ? "visit" : "service");
                if (specialtyIndex.specialty != ESpecialty.Empty)
                    whereClause += string.Format(" AND ((DoctorVisitGroup=0 AND DoctorSpecialty={0}) OR (DoctorVisitGroup<>0 AND VisitGroupSpecialty={0}))", (int)specialtyIndex.specialty);
                if (specialtyIndex.doctorTime != EDoctorTime.Empty)
                    whereClause += string.Format(" AND ((DoctorVisitGroup=0 AND DoctorFullTime={0}) OR (DoctorVisitGroup<>0 AND VisitGroupFullTime={0}))", (int)specialtyIndex.doctorTime);
                if (specialtyIndex.degreeTitle != "")
                    whereClause += string.Format(" AND DegreeTitle='{0}'", EscapeFilterValue(specialtyIndex.degreeTitle));
                string sortString = "ND,PID";
                // CopyToDataTable throws on an empty selection, so this call relies on the caller
                // having counted at least one row. The ND,PID order here only shapes the copy.
                DataTable dt = dtPrescription.Select(whereClause, sortString).CopyToDataTable();
                // Both the report list and the file loop use the Salamat sort fields from
                // OutputSort.
                sortString = OutputSort.GetSortFields(GlobalVars.InsuranceType.Salamat);
                // report data
                DataRow[] preslist = dt.Select("", sortString);
                string reportTitle = "لیست نسخ - " + insurerGRCode;
                if (specialtyIndex.specialty != ESpecialty.Empty)
                    reportTitle += " - " + CalSalamatFolderName(specialtyIndex);
                if (specialtyIndex.degreeTitle != "")
                    reportTitle += " - " + specialtyIndex.degreeTitle;

                // This drops the last four characters of the file name. For example, a name of
                // "abc.txt" gives "print_abc".
                string reportCode = "print_" + outputFileName.Substring(0, outputFileName.Length - 4);
                string reportCodeName = "سلامت - " + insurerGRCode;
                string reportOutputPath = outputPath;
                if (outputVisitSepration != ESalamatOutputVisitSepration.VisitWithService)
                    reportOutputPath += outputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit ? @"\Visit" : @"\Service";


                // The same rows are registered as a general list saved next to the file. If that
                // registration fails, the method returns false with the output file already
                // started.
                if (!AddDataTableToReportList(GalviLorType.GENERAL_LIST, reportTitle, reportCode, reportCodeName, preslist, reportOutputPath, specialtyIndex, false, false, outputVisitSepration, KomitehOutputDataType.Visit, "", "", salamatClinicType))
                    return false;

                int outputPrescriptionCount = 0;
                // Here the progress calls go through parentForm rather than waitForm.
                ThreadFunction.SetProgressBarMaximum(parentForm, waitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(parentForm, waitForm.progressBar1, 0);
                // The loop selects again with the same sort string, so prescriptions are written
                // in the same order as the printed list.
                foreach (DataRow preRow in dt.Select("", sortString))
                {
                    ThreadFunction.SetProgressBarValue(parentForm, waitForm.progressBar1, waitForm.progressBar1.Value + 1);

                    int pid = Convert.ToInt32(preRow["PID"]);

                    whereClause = string.Format("pid={0}", pid);
                    // CopyToDataTable throws when a prescription has no detail rows, and the catch
                    // below then fails the whole file.
                    DataTable dtPresDetailTemp = dtPresDetail.Select(whereClause).CopyToDataTable();
                    string output = "";
                    int totalCost = 0;
                    int totalSalamatCost = 0;
                    int totalInsurerCost = 0;

                    // Codes in this list are written as "000999" in index 8 files only. In every
                    // other index, MG is written as stored.
                    string[] visitMedicines = { "1010", "1011", "1020", "1012", "1013", "1014", "1015", "3030", "1023", "1024", "1025", "1040", "1021" };
                    // replace nomad visit medicines with general medicine

                    foreach (DataRow detailRow in dtPresDetailTemp.Rows)
                    {
                        string MG = (string)detailRow["MG"];
                        if (insuranceIndex == 8)
                        {
                            foreach (string str in visitMedicines)
                            {
                                if (str == MG)
                                {
                                    MG = "000999";
                                    break;
                                }
                            }
                        }

                        int MR = (int)detailRow["MR"];
                        int MP = (int)detailRow["MP"];
                        int MS = (int)detailRow["MS"];
                        int MI = (int)detailRow["MI"];
                        int GID = (int)detailRow["GID"];
                        // Detail lines get SG 21 when GID is 14, and SG 22 otherwise.
                        int MG_SG = 22;
                        if (GID == 14)
                        {
                            MG_SG = 21;
                        }
                        string medForPid = string.Format("<MH><SG>{0}</SG><MG>{1}</MG><MD>{2}</MD><MR>{2}</MR><MP>{3}</MP><MI>{4}</MI><MS>{5}</MS></MH>\n", MG_SG, MG, MR, MP, MI, MS);
                        // In a split run, a row of the other kind is dropped from the body and its
                        // MP, MS and MI are zeroed, so PP, PS and IS total only the rows written.
                        // Example: a visit row with MP 500, MI 300 plus a service row with MP 200,
                        // MI 100 in the OnlyVisit file gives PP 500 and IS 300.
                        if (outputVisitSepration == ESalamatOutputVisitSepration.OnlyVisit && GID != 14 || outputVisitSepration == ESalamatOutputVisitSepration.OnlyService && GID == 14)
                        {
                            medForPid = "";
                            MP = 0;
                            MS = 0;
                            MI = 0;
                        }
                        output += medForPid;

                        totalCost += MP;
                        totalSalamatCost += MS;
                        totalInsurerCost += MI;
                    }
                    string ND = (string)preRow["ND"];
                    string RD = (string)preRow["RD"];
                    int PT = (int)preRow["PT"];
                    string SN = (string)preRow["SN"];
                    string VD = (string)preRow["VD"];
                    int PC = (int)preRow["PC"];
                    int NN = preRow.IsNull("NN") ? 0 : (int)preRow["NN"];
                    int PG = 1;
                    if (!preRow.IsNull("PG") && (int)preRow["PG"] > 0)
                        PG = (int)preRow["PG"];
                    // An explicit PreDoctorCode is trimmed and used as the prefix. Otherwise PG 3
                    // gives "م-", PG 6 gives "ش-", and other PG values give no prefix.
                    string PreDoctorCode = preRow.IsNull("PreDoctorCode") ? "" : preRow["PreDoctorCode"].ToString().Trim();
                    if (PreDoctorCode == "")
                    {
                        if (PG == 3) PreDoctorCode = "م-"; else if (PG == 6) PreDoctorCode = "ش-";
                    }
                    // PG 6 is written as 1 after its prefix has been chosen. For example, PC 45
                    // with PG 6 and no stored code gives PC "ش-45" and PG 1.
                    if (PG == 6) PG = 1;
                    string PreCode = PreDoctorCode + PC.ToString();
                    string GR = (string)preRow["GR"];
                    // CK defaults to 1 when it is null, zero or negative.
                    int CK = 1;
                    if (!preRow.IsNull("CK") && (int)preRow["CK"] > 0)
                        CK = (int)preRow["CK"];
                    string RP = preRow.IsNull("RP") ? "" : (string)preRow["RP"];
                    string KD = "";
                    if (!preRow.IsNull("KD"))
                        KD = (string)preRow["KD"];
                    

                    ND = DateAdv.Convert_YYMMDD_YYYYMMDD(ND);
                    RD = DateAdv.Convert_YYMMDD_YYYYMMDD(RD);
                    VD = DateAdv.Convert_YYMMDD_YYYYMMDD(VD);
                    KD = DateAdv.Convert_YYMMDD_YYYYMMDD(KD);

                    // RP_str holds the optional RP and KD elements, and each is left out when it
                    // is empty.
                    string RP_str = "";
                    if (RP != "")
                        RP_str = "<RP>" + RP + "</RP>";

                    if (KD != "") RP_str += String.Format("<KD>{0}</KD>", KD);

                    outputPrescriptionCount++;
                    // SQ starts again at 1 in each file. PT is always written as "105" whatever
                    // the row's PT. The slot between RN and PP is filled with an empty string.
                    string prescriptionHeader = string.Format("<X>\n<PH>\n<SQ>{0}</SQ><ND>{1}</ND><RD>{2}</RD><PT>{3}</PT><SN>{4}</SN><GR>{5}</GR><CK>{6}</CK><VD>{7}</VD><PC>{8}</PC><PG>{9}</PG>{10}<RN>{11}</RN>{12}<PP>{13}</PP><PS>{14}</PS><IS>{15}</IS>\n</PH>\n",
                        outputPrescriptionCount, ND, RD, "105"/*PT*/, SN, GR, CK, VD, PreCode, PG, RP_str, (NN == 0 ? "" : NN.ToString()), "", totalCost, totalSalamatCost, totalInsurerCost);
                    output = prescriptionHeader + "<BY>\n" + output + "</BY>\n</X>";

                    string[] outputLines = output.Split('\n');
                    foreach (string str in outputLines)
                        sw.WriteLine(str);
                }
                // The closing </Y> line is written after the last prescription.
                sw.WriteLine("</Y>");

                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from any step are logged and reported under the tag "Error 378", and
                // the caller stops at this file.
                reportResult = false;
                errorTitle = "Error 378";
                errorMessage = "خطای شماره 378";
                Error.SaveToFile(ex, "Error 378");
                return false;
            }
            
        }        
        #endregion
    }
}
