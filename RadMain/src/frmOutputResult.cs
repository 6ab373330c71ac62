/*
 * Produces the output for one insurer over a month range: a fresh output folder, prescription text
 * files in a tagged line layout, and PDF list and cover reports, which are then listed for viewing
 * or zipping. The Load handler runs MakeOutputFiles on a worker thread behind the modal frmWait
 * dialog. That worker recreates the folder, builds an OutputData through PrepareForSave, and
 * passes _ReportList by reference to ReportAdv for total and cover reports. It reports success
 * through _Result_Report and hides the dialog. Load then calls SaveAsPdf on each report and, for
 * Salamat, totals page counts per cntKey before running SalamatCoverThread the same way.
 * SaveToOutputFile pairs a list report from AddDataTableToReportList with a text file from
 * SavePresToFile, and list view positions match _ReportList indexes plus one final zip item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BralaTix;
using Ionic.Zip;
using RadMain.Properties;
using DordeRa;


namespace RadMain
{
    /// <summary>
    /// Worker threads reach the UI only through ThreadFunction helpers that take this form as their
    /// first argument. _ReportList, outputData and _Result_Report are plain fields: a worker writes
    /// them, and Load reads them after WaitForm.ShowDialog returns.
    /// </summary>
    internal class frmOutputResult : Form
    {
        /// <summary>
        /// Order matters: the list view item at index i opens _ReportList[i], and the item at index
        /// Count builds the zip. Items must therefore be added to the list view in the same order
        /// as this list.
        /// </summary>
        private List<GalviLorStruct> _ReportList = new List<GalviLorStruct>();
        private DateTime startTimeOfReportCreation;
        /// <summary>
        /// Selects the per-insurer branches throughout. It is also cast to int to index
        /// GlobalVars.contractCode, so enum values must line up with that array.
        /// </summary>
        private readonly InsuranceType _bid;
        private int _year;
        /// <summary>
        /// Start and end month of the same _year. The folder name and the FD header date use
        /// _month, while the TD header date uses _monthTo.
        /// </summary>
        private int _month;
        private int _monthTo;
        private int _sort1;
        private int _sort2;
        private int _sort3;
        private string _path;
        /// <summary>
        /// Set by PrepareDirectory before any report or file is created. Reports, the open-folder
        /// button and the zip all use it.
        /// </summary>
        private string _final_path;
        /// <summary>
        /// Two-digit year plus two-digit month, for example year 1402 and month 3 give "02" + "03"
        /// = "0203". _date_patternTo is built the same way from monthTo.
        /// </summary>
        private string _date_pattern;
        private string _date_patternTo;
        /// <summary>
        /// Modal dialog that wraps the current worker thread. Workers read its progressBar1 and
        /// hide it to end ShowDialog, so it is replaced before each worker run.
        /// </summary>
        private frmWait WaitForm;
        /// <summary>
        /// Written by the worker threads and read by Load only after the wait dialog closes. Any
        /// failure path sets it to false.
        /// </summary>
        private bool _Result_Report;
        /// <summary>
        /// Maps a report's cntKey (doctor2k digit followed by gid) to the total pages of all
        /// reports sharing that key. It is filled in Load and read by SalamatCoverThread.
        /// </summary>
        private SortedList<string, int> pageCountList;

        /// <summary>
        /// Built in PrepareForSave. Later steps read groupList, dtPresDetail, radTaminSGTag and
        /// doctorKSeparation from it, so nothing that uses it may run before PrepareForSave.
        /// </summary>
        private OutputData outputData;

        private IContainer components;
        private Panel panel1;
        private ListView listView1;
        private ImageList imageList1;
        private Button btnOpenFolder;
        private Label lblResult;


        public frmOutputResult(InsuranceType bid, int year, int month, int monthTo, int sort1, int sort2,
                               int sort3, string path)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;

            _bid = bid;
            _year = year;
            _month = month;
            _monthTo = monthTo;
            _sort1 = sort1;
            _sort2 = sort2;
            _sort3 = sort3;
            _path = path;
            // Substring(2) keeps the year's digits after the first two, so a four-digit year
            // becomes two digits.
            _date_pattern = _year.ToString().Substring(2) + month.ToString("D2");
            _date_patternTo = _year.ToString().Substring(2) + monthTo.ToString("D2");
        }


        private void frmOutputResult_Load(object sender, EventArgs e)
        {
            // Captured before the worker starts.
            startTimeOfReportCreation = DateTime.Now;
            var FunctionThread = new Thread(MakeOutputFiles);
            FunctionThread.Priority = ThreadPriority.Highest;
            // ShowDialog blocks the UI thread here. The worker hides the dialog through
            // ThreadFunction.SetControlVisible on both success and error, which returns control to
            // the next line.
            WaitForm = new frmWait(FunctionThread);
            WaitForm.ShowDialog();

            // On failure nothing is listed except the zip item added below.
            if (_Result_Report == true)
            {
                pageCountList = new SortedList<string, int>();

                // Holds the index of the last report from the first pass. The Salamat pass below
                // then saves only reports appended after it. For example, reports at 0..2 leave
                // idp = 2, so covers appended at 3 and later are the only ones saved in the second
                // loop.
                int idp = 0;
                for (int l = 0; l < _ReportList.Count; l++)
                {
                    listView1.Items.Add(_ReportList[l].Report_Name, 0);
                    // Each report is saved as it is listed, so the page count read below refers to
                    // a report that has already been produced.
                    _ReportList[l].stiReport.SaveAsPdf();

                    idp = l;
                    // Physiotherapy lists are left out of the per-key page totals that feed the
                    // cover reports.
                    if (_bid == InsuranceType.Salamat &&
                        _ReportList[l].Report_Type != GalviLorType.SALAMAT_PHY_LIST)
                    {
                        string key = _ReportList[l].cntKey;
                        int count = _ReportList[l].stiReport.GetReportPageCount();

                        // Pages from several reports with the same key are summed. For example,
                        // two lists with cntKey "10" of 4 and 3 pages give pageCountList["10"] =
                        // 7.
                        if (pageCountList.ContainsKey(key))
                            pageCountList[key] = pageCountList[key] + count;
                        else
                            pageCountList.Add(key, count);
                    }
                }

                if (_bid == InsuranceType.Salamat)
                {
                    // A second worker is needed because the covers depend on page counts that
                    // exist only after the reports above are saved.
                    FunctionThread = new Thread(SalamatCoverThread);
                    FunctionThread.Priority = ThreadPriority.Highest;
                    WaitForm = new frmWait(FunctionThread);
                    WaitForm.ShowDialog();

                    // Starts after idp so reports already listed are not added or saved twice. The
                    // list view order still matches _ReportList.
                    for (int l = idp + 1; l < _ReportList.Count; l++)
                    {
                        listView1.Items.Add(_ReportList[l].Report_Name, 0);
                        _ReportList[l].stiReport.SaveAsPdf();
                    }
                }
            }

            // The last item zips the output folder (listView1_Click).
            listView1.Items.Add("فایل فشرده (zip)", 0);
            // Shown whether or not the run succeeded. Only the list contents differ.
            lblResult.Visible = true;
            btnOpenFolder.Visible = true;
        }

        /// <summary>
        /// Keys read here are the doctor2k digit followed by the group id, matching cntKey from
        /// AddDataTableToReportList. With doctor separation, the digit runs over 1 and 2; without
        /// it, it is 0. Each group with pages gets its own cover, followed by one cover with group
        /// 0 whose count is the sum. For example, {"13":4, "17":2} with oktp 1 gives covers for
        /// groups 3 and 7 and then group 0 with 6 pages.
        /// </summary>
        private void SalamatCoverThread()
        {
            try
            {
                if (outputData.doctorKSeparation)
                {
                    for (int oktp = 1; oktp <= 2; oktp++)
                    {
                        int cnt = 0;
                        // Group covers are skipped for physiotherapy even when group separation is
                        // on. In that case the single key oktp + "0" supplies the count.
                        if (GlobalSettings.groupSeparationForSalamatOutput && MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy)
                        {
                            foreach (KeyValuePair<int, string> kvp in outputData.groupList)
                            {
                                if (pageCountList.ContainsKey(oktp.ToString() + kvp.Key.ToString()))
                                {
                                    ReportAdv.SalamatCover(ref _ReportList, outputData, kvp.Key, oktp, pageCountList[oktp.ToString() + kvp.Key.ToString()]);
                                    cnt += pageCountList[oktp.ToString() + kvp.Key.ToString()];
                                }
                            }
                        }
                        else if (pageCountList.ContainsKey(oktp.ToString() + "0"))
                            cnt += pageCountList[oktp.ToString() + "0"];

                        // Written for each oktp even when cnt stays 0, because no key matched.
                        ReportAdv.SalamatCover(ref _ReportList, outputData, 0, oktp, cnt);
                    }
                }
                else
                {
                    // Without doctor separation, every key starts with "0", matching doctor2K = 0
                    // in SaveToOutputFile.
                    int cnt = 0;
                    if (GlobalSettings.groupSeparationForSalamatOutput && MedicalVars.programType != MedicalVars.ProgramType.Physiotherapy)
                    {
                        foreach (KeyValuePair<int, string> kvp in outputData.groupList)
                        {
                            // A group with no prescriptions has no key, so it is skipped here.
                            if (pageCountList.ContainsKey("0" + kvp.Key.ToString()))
                            {
                                ReportAdv.SalamatCover(ref _ReportList, outputData, kvp.Key, 0, pageCountList["0" + kvp.Key.ToString()]);
                                cnt += pageCountList["0" + kvp.Key.ToString()];
                            }
                        }
                    }
                    else
                        cnt += pageCountList["00"];

                    // The combined cover uses group 0 and the page total gathered above.
                    ReportAdv.SalamatCover(ref _ReportList, outputData, 0, 0, cnt);
                }

                // Set only after all covers are written. Any failure sets it to false and shows
                // an error message.
                _Result_Report = true;
            }
            catch (Exception ex)
            {
                // Hides the wait form and shows error 1411. The finally block hides it again, so
                // the dialog closes on both paths.
                Error.SaveToFile(ex, "Error 1411");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage(@"خطای شماره 1411", ParizMessageIcon.Error, @"Error 1411");
            }
            finally
            {
                ThreadFunction.SetControlVisible(this, WaitForm, false);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The order is fixed: the folder is created first, then
        /// PrepareForSave builds outputData, then totalPres and the insurer cover reports are
        /// added. A false from either preparation step leaves _Result_Report false. Those steps
        /// already show their own error and hide the dialog when they catch an exception.
        /// </summary>
        private void MakeOutputFiles()
        {
            OleDbConnection con = null;
            try
            {
                con = new OleDbConnection(MedicalVars.dataConnectionString);
                con.Open();

                string outputPath;
                if (!PrepareDirectory(out outputPath))
                {
                    _Result_Report = false;
                    return;
                }

                if (!PrepareForSave(con, outputPath, _bid))
                {
                    _Result_Report = false;
                    return;
                }

                // Runs for every insurer before the insurer-specific covers, so its reports come
                // first in _ReportList.
                new ReportAdv().totalPres(_year, _month, _final_path, ref _ReportList);

                // Naft has no case, so it gets only the total report. Salamat covers are added
                // later in SalamatCoverThread, and here only physiotherapy gets its extra report.
                switch (_bid)
                {
                    case (InsuranceType.Tamin):
                        new ReportAdv().TaminCoverF1105(_year, _month, _monthTo, _final_path, ref _ReportList);
                        // Only this program type gets the second Tamin cover.
                        if (MedicalVars.programType == MedicalVars.ProgramType.KianaRad)
                            new ReportAdv().TaminCoverWithMama(_year, _month, _monthTo, _final_path, ref _ReportList);
                        break;

                    case (InsuranceType.Niroo):
                        new ReportAdv().NirooCover(_year, _month, _monthTo, _final_path, ref _ReportList, true);
                        break;

                    case (InsuranceType.Komiteh):
                        new ReportAdv().KomitehCover(_year, _month, _monthTo, _final_path, ref _ReportList);
                        break;

                    case (InsuranceType.Salamat):
                        if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                            ReportAdv.SalamatPhysiotherapyReport(_year, _month, _monthTo, _final_path, ref _ReportList);
                        break;
                }

                // Set before the dialog is hidden so Load sees the final value once ShowDialog
                // returns.
                _Result_Report = true;


                ThreadFunction.SetControlVisible(this, WaitForm, false);
            }
            catch (Exception ex)
            {
                // Close errors are swallowed so the original exception is still logged as error
                // 141.
                try { con.Close(); }
                catch { }
                Error.SaveToFile(ex, "Error 141");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage(@"خطای شماره 141", ParizMessageIcon.Error, @"Error 141");
            }
            finally
            {
                // Runs on every path. Closing an already closed OleDbConnection has no effect.
                try { con.Close(); }
                catch { }
            }
        }

        /// <summary>
        /// Creates OutputData with this form, both date patterns and the output folder, then
        /// returns what StartReportCreation reports. A thrown exception is turned into false after
        /// logging error 143 and hiding the wait form.
        /// </summary>
        internal bool PrepareForSave(OleDbConnection con, string outputPath, InsuranceType insuranceType)
        {
            try
            {
                outputData = new OutputData(this, insuranceType, _date_pattern, _date_patternTo, outputPath);
                return outputData.StartReportCreation();
            }
            catch (Exception ex)
            {
                _Result_Report = false;
                Error.SaveToFile(ex, "Error 143");
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage(@"خطای شماره 143", ParizMessageIcon.Error, @"Error 143");
                return false;
            }
        }

        /// <summary>
        /// Writes one list report and the matching text file(s) for one set of prescription rows
        /// into a subfolder chosen by doctor2K and gid. The first false from either helper stops
        /// the method, so later files in that call are not written. outputData must already be set,
        /// and the target folder must exist before writing.
        /// </summary>
        internal bool SaveToOutputFile(OleDbConnection con, DataTable presDT, string outputPath,
                                       InsuranceType insuranceType, int insuranceIndex = 0, int gid = 0,
                                       int doctor2K = 0)
        {
            // Used as the DataTable.Select sort for every list and file, so list rows and file
            // records come out in the same order.
            string sortCommand = Parameters.OuputSortCommandText;
            // For example, outputPath "D:\out\SALAMAT_1402_03" with doctor2K 2 and groupList[gid]
            // "A" gives "D:\out\SALAMAT_1402_03\2K\A". A zero for either value drops that level.
            string folderPath = outputPath + (doctor2K == 0 ? "" : "\\" + doctor2K + "K") +
                                (gid == 0 ? "" : "\\" + outputData.groupList[gid]);

            switch (insuranceType)
            {
                case (InsuranceType.Tamin):
                    if (!AddDataTableToReportList(con, GalviLorType.GENERAL_LIST,
                        "لیست نسخ" + (gid == 0 ? "" : " " + outputData.groupList[gid]), "print_list",
                        "تامین اجتماعی", presDT.Select("", sortCommand), folderPath, gid))
                        return false;
                    if (
                        !SavePresToFile(con, folderPath + "\\" + GlobalVars.taminFileName, insuranceType, insuranceIndex,
                                       presDT.Select("", sortCommand)))
                        return false;
                    break;

                case (InsuranceType.Niroo):
                    // Rows are sorted by janbaz first, so the single list groups janbaz 0 rows
                    // before janbaz 1 rows.
                    if (
                        !AddDataTableToReportList(con, GalviLorType.GENERAL_LIST,
                        "لیست نسخ" + (gid == 0 ? "" : " " + outputData.groupList[gid]), "print_list", "نیروهای مسلح",
                        presDT.Select("", "janbaz," + sortCommand), folderPath, gid))
                        return false;

                    // With separation, the two janbaz values go to two files. Without it, one
                    // normal file holds both, sorted janbaz first.
                    if (GlobalSettings.janbazSeparation)
                    {
                        if (
                            !SavePresToFile(con, folderPath + "\\" + GlobalVars.nirooNormalFileName, insuranceType,
                                           insuranceIndex, presDT.Select("janbaz=0", sortCommand)))
                            return false;

                        if (
                            !SavePresToFile(con, folderPath + "\\" + GlobalVars.nirooJanbazFileName, insuranceType,
                                           insuranceIndex, presDT.Select("janbaz=1", sortCommand)))
                            return false;
                    }
                    else
                    {
                        if (
                            !SavePresToFile(con, folderPath + "\\" + GlobalVars.nirooNormalFileName, insuranceType,
                                           insuranceIndex, presDT.Select("", "janbaz," + sortCommand)))
                            return false;
                    }
                    break;

                case (InsuranceType.Salamat):
                    string txt;
                    string fileName;

                    // Both the file name and the label depend on insuranceIndex, so each index
                    // gets its own list and file.
                    GlobalTasks.GetSalamtFileName(insuranceIndex, out fileName, out txt);
                    // Drops the last four characters of the file name. For example, "ABC.TXT"
                    // gives the report file "print_ABC".
                    string pn = "print_" + fileName.Substring(0, fileName.Length - 4);
                    string lt = "سلامت - " + txt;
                    // A doctor2K of 1 and any other non-zero value append two different suffixes.
                    // A doctor2K of 0 appends nothing.
                    string ln = "لیست نسخ" + (gid == 0 ? "" : " " + outputData.groupList[gid]) + " - " + txt +
                                (doctor2K == 0 ? "" : " - " + (doctor2K == 1 ? "نیمه وقت" : "تمام وقت"));


                    if (!AddDataTableToReportList(con, GalviLorType.GENERAL_LIST, ln, pn, lt,
                        presDT.Select("", sortCommand), folderPath, gid, doctor2K))
                        return false;
                    if (!SavePresToFile(con, folderPath + "\\" + fileName, insuranceType, insuranceIndex,
                                       presDT.Select("", sortCommand)))
                        return false;

                    break;

                case (InsuranceType.Komiteh):
                    if (!AddDataTableToReportList(con, GalviLorType.GENERAL_LIST,
                        "لیست نسخ" + (gid == 0 ? "" : " " + outputData.groupList[gid]), "print_list",
                        "کمیته امداد امام خمینی", presDT.Select("", sortCommand), folderPath, gid))
                        return false;
                    if (
                        !SavePresToFile(con, folderPath + "\\" + GlobalVars.komitehFileName, insuranceType, insuranceIndex,
                                       presDT.Select("", sortCommand)))
                        return false;
                    break;

                case (InsuranceType.Naft):
                    // One list and one file per distinct PT value. For example, PT 12 gives
                    // "print_list12" and "NOS12.TXT", both filtered on PT=12. These files pass
                    // insurance index 1.
                    foreach (DataRow dr in new DataView(presDT).ToTable(true, "PT").Rows)
                    {
                        int pType = Convert.ToInt32(dr["PT"]);
                        string column = GlobalTasks.GetSubInsurerName(pType);
                        string fileName1 = "NOS" + pType.ToString() + ".TXT";
                        string printName = "print_list" + pType.ToString();

                        if (!AddDataTableToReportList(con, GalviLorType.GENERAL_LIST,
                            "لیست نسخ" + (gid == 0 ? "" : " " + outputData.groupList[gid]) + " " + column
                            , printName, "صنعت نفت-" + column, presDT.Select("PT=" + pType.ToString(), sortCommand),
                            folderPath, gid))
                            return false;
                        if (!SavePresToFile(con, folderPath + "\\" + fileName1, insuranceType, 1,
                                           presDT.Select("PT=" + pType.ToString(), sortCommand)))
                            return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Builds one list report from the prescription rows and appends it to _ReportList. pname
        /// becomes the displayed report name, and lname becomes the PDF file name under des_path.
        /// Empty input adds nothing, so no cntKey exists for it and no pages are counted.
        /// </summary>
        private bool AddDataTableToReportList(OleDbConnection con, GalviLorType report_type, string pname, string lname, string insurance_text,
                                     DataRow[] dtPrescription, string des_path, int gid = 0,
                                     int doctor2k = 0)
        {
            try
            {
                if (dtPrescription.Length == 0)
                    return true;

                ReportDataSetAdv.ReportDataTableAdvDataTable dt = new ReportDataSetAdv.ReportDataTableAdvDataTable();

                // The progress bar is reset per report. Values are read from WaitForm on this
                // thread and written back through ThreadFunction.
                ThreadFunction.SetProgressBarMaximum(this, WaitForm.progressBar1, dtPrescription.Length);
                ThreadFunction.SetProgressBarValue(this, WaitForm.progressBar1, 0);
                int iSor = 0;

                foreach (DataRow dr in dtPrescription)
                {
                    int pid = (int) dr["pid"];
                    ThreadFunction.SetProgressBarValue(this, WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);

                    // The doctor name comes from doctorName, then from doctorCode as a number, and
                    // otherwise stays empty.
                    string drn = "";
                    if (!dr.IsNull("doctorName"))
                        drn = (string) dr["doctorName"];
                    else if (!dr.IsNull("doctorCode"))
                    {
                        int doctorCode = Convert.ToInt32(dr["doctorCode"]);
                        drn = doctorCode.ToString();
                    }

                    string name = "";
                    int draw = 0, rforc = 0, yohead = 0;

                    string selectShowSinglePre = string.Format("pid={0}", pid);
                    // Gathers this prescription's detail rows by pid. Item names become
                    // newline-separated lines, and the three amounts are summed over the items.
                    foreach (DataRow row in outputData.dtPresDetail.Select(selectShowSinglePre))
                    {
                        if (name != "")
                            name += "\n";

                        name += (string) row["FullName"];

                        int tmp = (int)row["MR"];
                        // The count is appended only when MR is above 1.
                        if (tmp > 1)
                            name += " - " + tmp.ToString() + " عدد";

                        draw += Convert.ToInt32(row["MP"]);
                        rforc += Convert.ToInt32(row["MS"]);
                        // A null MI falls back to MP minus MS. For example, MP 100 and MS 70 add
                        // 30. SavePresToFile uses the same rule, so list and file totals agree.
                        if (row.IsNull("MI"))
                            yohead += (Convert.ToInt32(row["MP"]) - Convert.ToInt32(row["MS"]));
                        else
                            yohead += Convert.ToInt32(row["MI"]);
                    }

                    string patientName = (string)dr["fname"] + " " + (string)dr["lname"];
                    // The janbaz suffix is added only for Niroo rows whose janbaz value is true.
                    if (_bid == InsuranceType.Niroo)
                        if (!dr.IsNull("janbaz"))
                            if (Convert.ToBoolean(dr["janbaz"]))
                                patientName += " (جانباز)";

                    // Row numbers start at 1 and follow the sorted order of dtPrescription.
                    iSor++;
                    dt.AddReportDataTableAdvRow(iSor.ToString(), patientName, (string) dr["SN"], draw, rforc, yohead,
                                                (string) dr["ND"], drn, name, Convert.ToInt32(dr["NN"]));
                }

                SortedList pList = new SortedList();
                // Footer parameter for the report. The Title parameter is added below.
                pList.Add("ralbelio", ReportAdv.GetReportFooter());

                ReportDataSetAdv DataSet = new ReportDataSetAdv();
                DataSet.Tables[0].Merge(dt);

                // The title joins, in order: the insurer text, an optional group name, the
                // doctor2k suffix, the month or month range, the year and the customer name. It
                // then adds the contract code when that is non-empty, and the customer ID without
                // its first character unless MedicalVars.isClinic is set.
                string titlee = "ليست نسخ بيمه ";
                titlee += insurance_text;
                if (gid != 0)
                    titlee += " (" + outputData.groupList[gid] + ")";
                titlee += (doctor2k == 0 ? "" : " - " + (doctor2k == 1 ? "نیمه وقت" : "تمام وقت"));
                titlee += "  **  " + DateAdv.PersianMonth(_month);
                if (_monthTo != _month)
                    titlee += " تا " + DateAdv.PersianMonth(_monthTo);
                titlee += " " + _year;
                titlee += "  **  " + MedicalVars.customerName;
                string contractCode = GlobalVars.contractCode[(int) _bid];
                if (contractCode != "")
                    titlee += "  **   كد سازماني  " + contractCode;
                if (!MedicalVars.isClinic)
                    titlee += " **  شماره نظام پزشكي " + MedicalVars.customerID.Substring(1);

                pList.Add("Title", titlee);

                Stream ninst;
                // Naft lists use the landscape layout, and all other insurers use portrait.
                if (_bid == InsuranceType.Naft)
                    ninst = global::GalviLor.Reports.General.ListLandscape;
                else
                    ninst = global::GalviLor.Reports.General.ListPortrait;

                // For example, des_path "D:\out\X" and lname "print_list" give
                // "D:\out\X\print_list.pdf".
                string destPath = des_path + "\\" + lname + ".pdf";

                JalbeLor outReport = new JalbeLor(ninst, DataSet,
                                                      pList, pname, destPath);

                GalviLorStruct kd = new GalviLorStruct();
                kd.Report_Type = report_type;
                kd.Report_Name = pname;
                kd.stiReport = outReport;
                kd.groupID = gid;
                // String concatenation of the doctor2k number and the group id. For example,
                // doctor2k 1 and gid 5 give "15", and 0 and 0 give "00", the keys
                // SalamatCoverThread looks up.
                kd.cntKey = doctor2k + gid.ToString();
                _ReportList.Add(kd);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged as error 150 and turns into false, which stops
                // SaveToOutputFile.
                Error.SaveToFile(ex, "Error 150");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage(@"خطای شماره 150", ParizMessageIcon.Error, @"Error 150");
                return false;
            }
        }

        /// <summary>
        /// Writes one text file: header lines from MakeHeader, one X block per prescription row and
        /// a closing "&lt;/Y&gt;" line. Empty input creates no file. FileMode.Create replaces any
        /// existing file of that name. Exceptions are not caught here, so they reach the caller's
        /// handler.
        /// </summary>
        private bool SavePresToFile(OleDbConnection con, string fileName, InsuranceType insuranceType, int insuranceIndex,
                                    DataRow[] dataRows)
        {
            if (dataRows.Length == 0)
                return true;

            Encoding encoding;
            // Any value other than UTF8 or Unicode uses Encoding.Default, the system ANSI code
            // page.
            switch (Parameters.OutputEncoding)
            {
                case OutputFileEncoding.UTF8:
                    encoding = Encoding.UTF8;
                    break;
                case OutputFileEncoding.Unicode:
                    encoding = Encoding.Unicode;
                    break;
                default:
                    encoding = Encoding.Default;
                    break;
            }

            StreamWriter sw = new StreamWriter(
                new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite), encoding);

            string header;
            // RC in the header carries the number of prescriptions in this file.
            if (!MakeHeader(dataRows.Length, out header))
            {
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage(@"خطای شماره 151", ParizMessageIcon.Error, @"Error 151");
                return false;
            }
            // The header is split on newlines so each piece is written with the platform line
            // ending.
            foreach (string item in header.Split('\n'))
                sw.WriteLine(item);

            ThreadFunction.SetProgressBarMaximum(this, WaitForm.progressBar1, dataRows.Length);
            ThreadFunction.SetProgressBarValue(this, WaitForm.progressBar1, 0);

            int cnt = 0;
            foreach (DataRow row in dataRows)
            {
                ThreadFunction.SetProgressBarValue(this, WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);
                int pid = (int)row["PID"];
                string selectShowSinglePre = string.Format("pid={0}", pid);

                // CopyToDataTable throws when the selection is empty, so every prescription
                // written here needs at least one detail row.
                DataTable dtShowSinglePre = outputData.dtPresDetail.Select(selectShowSinglePre).CopyToDataTable();

                #region values
                // Only the lab program sets these flags. The service flag wins, and the inclusion
                // flag is considered only when the service flag is false.
                bool IsLabServiceType = MedicalVars.programType == MedicalVars.ProgramType.KianaLab && !row.IsNull("LabSciences") && Convert.ToBoolean(row["LabSciences"]);
                bool IsInclusionLabType = MedicalVars.programType == MedicalVars.ProgramType.KianaLab && !IsLabServiceType && !row.IsNull("A_InLabCode") && Convert.ToBoolean(row["A_InLabCode"]);

                // MC carries the optional prefixes followed by PC, or 0 when PC is null.
                string _pcode_Extended = string.Format(@"<MC>{0}{1}{2}</MC>", IsLabServiceType ? "ع-آ-" : "", IsInclusionLabType ? "آ-" : "", row.IsNull("PC") ? 0 : Convert.ToInt32(row["PC"]));

                string _type_Extended = "";
                string _fc_Extended = "";
                string _dd_Extended = "";

                switch (MedicalVars.programType)
                {
                    // Physiotherapy moves PC into FC, clears MC, defaults TK to 1, and leaves DD
                    // empty unless Diagnosis is positive.
                    case MedicalVars.ProgramType.Physiotherapy:
                        _type_Extended = string.Format(@"<TK>{0}</TK>", row.IsNull("PhysType") ? 1 : Convert.ToInt32(row["PhysType"]));
                        _fc_Extended = string.Format(@"<FC>{0}</FC>", row.IsNull("PC") ? 0 : Convert.ToInt32(row["PC"]));
                        _pcode_Extended = "";

                        string diagnosis = "";
                        if (!row.IsNull("Diagnosis") && Convert.ToInt32(row["Diagnosis"]) > 0)
                            diagnosis = Convert.ToInt32(row["Diagnosis"]).ToString();
                        _dd_Extended = string.Format(@"<DD>{0}</DD>", diagnosis);
                        break;
                }

                #endregion
                string content = "";
                int pDraw = 0, pRforc = 0, pYohead = 0;
                foreach (DataRow subRow in dtShowSinglePre.Rows)
                {
                    string SN = string.Format(@"<MG>{0}</MG>", (string)subRow["MG"]);
                    string MR = string.Format(@"<MR>{0}</MR>", (int)subRow["MR"]);
                    // MD and MR are both filled from the MR column.
                    string MD = string.Format(@"<MD>{0}</MD>", (int)subRow["MR"]);
                    int MP = (int)subRow["MP"];
                    int MS = (int)subRow["MS"];
                    int MI;
                    if (!subRow.IsNull("MI"))
                        MI = (int)subRow["MI"];
                    else
                        MI = MP - MS;

                    string OZ = "", NA = "", NG = "";
                    // Only physiotherapy writes OZ, NA and NG. OZ stays empty unless OrganID is
                    // positive, and NA defaults to 1 when OrganCount is null.
                    if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                    {
                        string organ = "";
                        if (!subRow.IsNull("OrganID") && Convert.ToInt32(subRow["OrganID"]) > 0)
                            organ = Convert.ToInt32(subRow["OrganID"]).ToString();
                        OZ = string.Format(@"<OZ>{0}</OZ>", organ);
                        NA = string.Format(@"<NA>{0}</NA>", subRow.IsNull("OrganCount") ? 1 : Convert.ToInt32(subRow["OrganCount"]));
                        NG = string.Format(@"<NG>{0}</NG>", (int)subRow["MR"]);
                    }

                    string SGG = "";
                    // Item-level SG is written only for Salamat, Komiteh and Naft.
                    if (insuranceType == InsuranceType.Salamat || insuranceType == InsuranceType.Komiteh)
                        SGG = @"<SG>22</SG>";
                    else if (insuranceType == InsuranceType.Naft)
                        SGG = @"<SG>06</SG>";

                    string OR = "";
                    // OR is written only for Niroo in the lab program.
                    if (insuranceType == InsuranceType.Niroo && MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                        OR = string.Format(@"<OR>{0}</OR>", subRow.IsNull("TestResult") ? "" : Convert.ToString(subRow["TestResult"]));

                    // Each item line keeps this tag order, ending with the OR tag.
                    content += "<MH>" + SGG + SN + OZ + NG + NA + _fc_Extended + _type_Extended + MD + MR +
                               "<MP>" + MP + "</MP><MI>" + MI + "</MI><MS>" + MS + @"</MS>" + OR + "</MH>\n";

                    // Per-prescription totals written later as PP, PS and IS. They use the same MI
                    // fallback as the item lines.
                    pDraw += MP;
                    pRforc += MS;
                    pYohead += MI;
                }

                string ND = (string)row["ND"];
                string RD = (string)row["RD"];
                int PT = (int)row["PT"];
                string SN1 = (string)row["SN"];
                string VD = (string)row["VD"];

                // The three dates are converted from YYMMDD to YYYYMMDD before writing.
                ND = DateAdv.Convert_YYMMDD_YYYYMMDD(ND);
                RD = DateAdv.Convert_YYMMDD_YYYYMMDD(RD);
                VD = DateAdv.Convert_YYMMDD_YYYYMMDD(VD);

                #region end_date

                string DTStr = "";
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.Physiotherapy:
                        if (!row.IsNull("LD"))
                        {
                            // Only physiotherapy rows with an LD value get an end date. It is
                            // tagged LD for Niroo and KD for the others.
                            string Tag = insuranceType == InsuranceType.Niroo ? "LD" : "KD";

                            string DT = (string)row["LD"];
                            DT = DateAdv.Convert_YYMMDD_YYYYMMDD(DT);

                            DTStr = string.Format("<{0}>{1}</{0}>", Tag, DT);
                        }
                        break;
                }
                #endregion

                int PC = 0;
                if (!row.IsNull("doctorCode"))
                    PC = (int)row["doctorCode"];

                int RN = (int)row["NN"];
                // PG is 3 when mama is true and 1 otherwise. Tamin also marks PC with "*" when PG
                // is 3.
                int PG = (!row.IsNull("mama") && Convert.ToBoolean(row["mama"])) ? 3 : 1;
                string GR = "1";
                if (!row.IsNull("GR"))
                    GR = (string)row["GR"];
                // Any GR other than "0" or "1", for example "2", becomes "1".
                if (GR != "0" && GR != "1")
                    GR = "1";
                GR = "<GR>" + GR + "</GR>";

                int CK = 1;
                // A null, zero or negative CK is written as 1.
                if ((!row.IsNull("CK")) && (int)row["CK"] > 0)
                    CK = (int)row["CK"];

                #region input_141041
                string input_141041 = "";
                switch (insuranceType)
                {
                    case (InsuranceType.Tamin):
                    case (InsuranceType.Niroo):
                        // In the lab program, SG is fixed. Otherwise the row's gid selects a tag
                        // from radTaminSGTag, defaulting to "01".
                        if (MedicalVars.programType == MedicalVars.ProgramType.KianaLab)
                            input_141041 = @"<SG>02</SG>";
                        else
                        {
                            int gid = 0;
                            if (!row.IsNull("gid"))
                                gid = Convert.ToInt32(row["gid"]);

                            string tag = "01";
                            if (outputData.radTaminSGTag.ContainsKey(gid))
                                tag = outputData.radTaminSGTag[gid];

                            if (insuranceType == InsuranceType.Niroo)
                            {
                                // Niroo drops one leading zero when the tag is longer than one
                                // character. For example, "01" becomes "1", and "0" is kept.
                                if (tag.Length > 1 && tag.Substring(0, 1) == "0")
                                    tag = tag.Substring(1);
                            }

                            input_141041 = string.Format("<SG>{0}</SG>", tag);
                        }
                        break;

                    case (InsuranceType.Komiteh):
                        // Komiteh writes 04 for physiotherapy and 7 otherwise.
                        input_141041 = string.Format("<SG>{0}</SG>", MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy ? "04" : "7");
                        break;

                    case (InsuranceType.Salamat):
                        int RP = 0;
                        if (!row.IsNull("RP"))
                            RP = (int)row["RP"];

                        string KD = "";
                        if (!row.IsNull("KD"))
                            KD = (string)row["KD"];

                        KD = DateAdv.Convert_YYMMDD_YYYYMMDD(KD);
                        // Salamat writes RP only when it is positive, and KD only when the
                        // converted date is non-empty.
                        if (RP > 0)
                            input_141041 = "<RP>" + RP + "</RP>";

                        if (KD != "")
                            input_141041 += "<KD>" + KD + "</KD>";
                        break;
                }
                #endregion
                // Sequence numbers start at 1 and run across the whole file.
                cnt++;

                string sw_data = "";
                // Tamin, Salamat and Naft share this layout. PT keeps at most its first three
                // digits.
                if (insuranceType != InsuranceType.Niroo &&
                    insuranceType != InsuranceType.Komiteh)
                    sw_data = "<X>\n<PH>\n<SQ>" + cnt +
                                    "</SQ><ND>" + ND +
                                    "</ND><RD>" + RD +
                                    "</RD>" + DTStr +
                                    "<PT>" + (PT.ToString().Length > 3 ? PT.ToString().Substring(0,3) : PT.ToString()) +
                                    "</PT><SN>" + SN1 +
                                    "</SN>" + GR +
                                    "<CK>" + CK +
                                    "</CK><VD>" + VD +
                                    "</VD><PC>" + (PG == 3 && insuranceType == InsuranceType.Tamin ? "*" : "") + PC.ToString() +
                                    "</PC><PG>" + PG +
                                    "</PG>" + input_141041 +
                                    "<RN>" + RN +
                                    "</RN>" + _dd_Extended +
                                    "<PP>" + pDraw + "</PP><PS>" + pRforc +
                                    "</PS><IS>" + pYohead +
                            "</IS>" + _pcode_Extended + "\n</PH>\n";
                else if (insuranceType == InsuranceType.Komiteh)
                    sw_data = "<X>\n<PH>\n<SQ>" + cnt +
                                    "</SQ><ND>" + ND +
                                    "</ND><RD>" + RD +
                                    "</RD>" + DTStr +
                                    "<SN>" + SN1 +
                                    "</SN><VD>" + VD +
                                    "</VD><PC>" + PC +
                                    "</PC><PG>" + PG +
                                    "</PG>" + input_141041 +
                                    "<RN>" + RN +
                                    "</RN>" + _dd_Extended +
                                    "<PP>" + pDraw + "</PP><PS>" + pRforc +
                                    "</PS><IS>" + pYohead +
                            "</IS>" + _pcode_Extended + "\n</PH>\n";
                else
                {
                    // Niroo layout: PT is written as the fixed value 104, and the field order
                    // differs from the other two layouts. Physiotherapy writes PC before MC, and
                    // other programs write MC before PC.
                    sw_data = "<X>\n<PH>\n";
                    sw_data += string.Format("<SQ>{0}</SQ>", cnt);
                    sw_data += string.Format("<ND>{0}</ND>", ND);
                    sw_data += string.Format("<RD>{0}</RD>", RD);
                    sw_data += string.Format(DTStr);
                    sw_data += string.Format("<VD>{0}</VD>", VD);
                    sw_data += string.Format("<PT>{0}</PT>", 104);
                    sw_data += string.Format("<SN>{0}</SN>", SN1);


                    sw_data += string.Format(input_141041);

                    if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy)
                    {
                        sw_data += string.Format("<PC>{0}</PC>", PC);
                        sw_data += string.Format(_pcode_Extended);
                    }
                    else
                    {
                        sw_data += string.Format(_pcode_Extended);
                        sw_data += string.Format("<PC>{0}</PC>", PC);
                    }
                    sw_data += string.Format("<CK>{0}</CK>", CK);
                    sw_data += string.Format("<RN>{0}</RN>", RN);
                    sw_data += string.Format(GR);
                    sw_data += string.Format("<PG>{0}</PG>", PG);
                    sw_data += string.Format("<PP>{0}</PP>", pDraw);
                    sw_data += string.Format("<PS>{0}</PS>", pRforc);
                    sw_data += string.Format("<IS>{0}</IS>", pYohead);
                    sw_data += "\n</PH>\n";
                }
                // The prescription header goes before the BY block of item lines, and the block
                // closes with "</X>".
                content = sw_data + "<BY>\n" + content + "</BY>\n</X>";

                // Splitting on newlines and using WriteLine gives every line the platform line
                // ending.
                foreach (string item in content.Split('\n'))
                    sw.WriteLine(item);
            }
            // Closing the writer flushes the buffered text and releases the file.
            sw.WriteLine("</Y>");
            sw.Close();

            return true;
        }

        /// <summary>
        /// Builds the folder as _path, then the insurer name, the year and the start month. For
        /// example, "D:\out", Salamat, 1402 and month 3 give "D:\out\SALAMAT_1402_03". Any existing
        /// folder of that name is deleted with all its contents before being recreated. A failure
        /// logs error 153 and hides the wait form.
        /// </summary>
        private bool PrepareDirectory(out string outputPath)
        {
            outputPath = "";
            try
            {
                string filename = "";
                if (_bid == InsuranceType.Tamin)
                    filename = "TAMIN_EJTEMAEI";
                else if (_bid == InsuranceType.Niroo)
                    filename = "NIROOHAYE_MOSALLAH";
                else if (_bid == InsuranceType.Salamat)
                    filename = "SALAMAT";
                else if (_bid == InsuranceType.Komiteh)
                    filename = "KOMITEH";
                else if (_bid == InsuranceType.Naft)
                    filename = "NAFT";

                string year = _year.ToString();
                string month = _month.ToString("D2");

                outputPath = _path + "\\" + filename + "_" + year + "_" + month;
                // Saved in the field because the reports, the open-folder button and the zip all
                // use this path.
                _final_path = outputPath;

                if (Directory.Exists(_final_path))
                    Directory.Delete(_final_path, true);

                Thread.Sleep(200);
                Directory.CreateDirectory(_final_path);
                return true;
            }
            catch (Exception ex)
            {
                _Result_Report = false;
                Error.SaveToFile(ex, "Error 153");
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage(@"لطفا مسیر دیگری را جهت فایل خروجی انتخاب نمایید!",
                                           ParizMessageIcon.Error, @"Error 153");
                return false;
            }

        }

        /// <summary>
        /// Builds the file header as newline-separated lines with no trailing newline. FD is the
        /// four-digit year, the start month and "01". TD is the four-digit year, the end month and
        /// the day count of that month. For example, year 1402 with months 1 to 3 gives FD
        /// "14020101" and TD "140203" plus DateAdv.DayCount(1402, 3).
        /// </summary>
        private bool MakeHeader(int count, out string header)
        {
            header = "";
            try
            {
                header = "<Y>\n";
                header += "<HR>\n";
                header += "<DC>" + GlobalVars.contractCode[(int) _bid] + "</DC>\n";
                // DN is left empty for Niroo and holds the customer name otherwise.
                header += "<DN>" + ((_bid == InsuranceType.Niroo) ? "" : MedicalVars.customerName) + "</DN>\n";
                header += "<RC>" + count + "</RC>\n";
                header += "<FD>" + DateAdv.GetYear(_year, DateAdv.YearFormat.Digit4) + _month.ToString("D2") + "01" + "</FD>\n";
                header += "<TD>" + DateAdv.GetYear(_year, DateAdv.YearFormat.Digit4) + _monthTo.ToString("D2") +
                          DateAdv.DayCount(_year, _monthTo) + "</TD>\n";
                header += "<CR>Ralbelio</CR>\n";
                header += "</HR>";
                return true;
            }
            catch (Exception ex)
            {
                _Result_Report = false;
                Error.SaveToFile(ex, "Error 154");
                ParizMessage.ShowOkMessage(@"خطای شماره 154", ParizMessageIcon.Error, @"Error 154");
                return false;
            }


        }

        /// <summary>
        /// Starting a process on a folder path opens that folder in the shell.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            process.StartInfo.FileName = _final_path;
            process.Start();
        }

        /// <summary>
        /// The clicked position selects the action: an index inside _ReportList shows that report,
        /// and the index just past it builds the zip. Zip errors are swallowed silently, while
        /// other errors show error 155.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    int i = listView1.Items.IndexOf(listView1.SelectedItems[0]);
                    if (i >= 0 && i < _ReportList.Count)
                    {
                        _ReportList[i].stiReport.Show(false);
                    }
                    else if (i == _ReportList.Count)
                    {
                        try
                        {
                            using (ZipFile zip = new ZipFile())
                            {
                                zip.Comment = "www.ralbelio.org";
                                // Level9 is the highest compression level.
                                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.Level9;
                                zip.AddDirectory(_final_path);
                                // Takes the part of the folder path after _path. For example,
                                // "D:\out\SALAMAT_1402_03" gives "\SALAMAT_1402_03", so the zip is
                                // saved beside the folder as "D:\out\SALAMAT_1402_03.zip".
                                string dps = _final_path.Substring(this._path.Length);
                                zip.Save(_path + dps + ".zip");
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 155");
                ParizMessage.ShowOkMessage("خطای شماره 155",
                                           ParizMessageIcon.Error, @"Error 155");
            }
        }

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the result label and open-folder button stay hidden until Load
        /// finishes. The list view uses tile view with one-click activation, so a single click
        /// raises listView1_Click. All three image slots hold the same resource, and every item
        /// uses index 0.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmOutputResult));
            panel1 = new Panel();
            btnOpenFolder = new Button();
            lblResult = new Label();
            listView1 = new ListView();
            imageList1 = new ImageList(components);
            panel1.SuspendLayout();
            this.SuspendLayout();

            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(btnOpenFolder);
            panel1.Controls.Add(lblResult);
            panel1.Controls.Add(listView1);
            panel1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            panel1.Location = new Point(12, 12);
            panel1.Name = "panel1";
            panel1.RightToLeft = RightToLeft.Yes;
            panel1.Size = new Size(420, 248);
            panel1.TabIndex = 1;

            btnOpenFolder.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            btnOpenFolder.Image = Resources.openHS;
            btnOpenFolder.ImageAlign = ContentAlignment.MiddleRight;
            btnOpenFolder.Location = new Point(24, 10);
            btnOpenFolder.Name = "btnOpenFolder";
            btnOpenFolder.Size = new Size(102, 31);
            btnOpenFolder.TabIndex = 10;
            btnOpenFolder.Text = "مشاهده فایلها";
            btnOpenFolder.TextAlign = ContentAlignment.MiddleLeft;
            btnOpenFolder.UseVisualStyleBackColor = true;
            btnOpenFolder.Visible = false;
            btnOpenFolder.Click += new EventHandler(btnOpenFolder_Click);

            lblResult.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblResult.AutoSize = true;
            lblResult.ForeColor = Color.DarkRed;
            lblResult.Location = new Point(144, 18);
            lblResult.Name = "lblResult";
            lblResult.Size = new Size(252, 14);
            lblResult.TabIndex = 9;
            lblResult.Text = "ایجاد فایل خروجی و گزارش با موفقیت انجام شد.";
            lblResult.Visible = false;

            listView1.Activation = ItemActivation.OneClick;
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.BackColor = SystemColors.Control;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView1.LargeImageList = imageList1;
            listView1.Location = new Point(10, 51);
            listView1.Margin = new Padding(10);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.RightToLeftLayout = true;
            listView1.Size = new Size(398, 185);
            listView1.TabIndex = 8;
            listView1.TileSize = new Size(370, 32);
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Tile;
            listView1.Click += new EventHandler(listView1_Click);

            imageList1.Images.AddRange(new Image[] { Properties.Resources.openHS, Properties.Resources.openHS, Properties.Resources.openHS });
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "AdobeReader.png");
            imageList1.Images.SetKeyName(1, "008.ICO");
            imageList1.Images.SetKeyName(2, "email-icon.png");

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 272);
            this.Controls.Add(panel1);
            this.Name = "frmOutputResult";
            this.Text = "frmOutputResult";
            this.Load += new EventHandler(frmOutputResult_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
