/*
 * Builds one month's insurance output for a single insurer type. On load, MakeOutputFiles runs on
 * a worker thread behind a modal frmWait. It recreates the output folder, writes tagged text files
 * from the Prescription, PresDetail and ServiceDetail2 rows, and queues list and cover reports in
 * _ReportList. _bid picks the branch: 105 writes one file per sub-type 1051 to 1058 plus a cover;
 * 104 writes up to three Den files, lists and a cover; 106 writes one Den1 file and a list; 103
 * only prepares the folder. After the dialog returns, the UI thread saves each queued report as a
 * PDF and lists it, with a last item that zips the folder. _Result_Report, _ReportList and
 * _final_path carry the worker's results to the UI thread.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using BralaTix;
using System.Threading;
using Ionic.Zip;
using Dentist.OutputForms;

namespace Dentist
{
    public partial class frmOutputResult : Form
    {
        #region variables

        /// <summary>
        /// Insurer type code. It picks the branch in MakeOutputFiles, the folder prefix in
        /// PrepareDirectory, the contract code written in headers and covers, and the PT filter in
        /// CoverForNiroo.
        /// </summary>
        int _bid;
        /// <summary>
        /// Year exactly as the caller passes it. The folder name and cover titles use it as is,
        /// headers turn it into four digits through DateAdv.GetYear, and _date_pattern takes its
        /// digits from the third character on.
        /// </summary>
        int _year;
        int _month;
        /// <summary>
        /// Parent folder chosen by the caller. The output folder is created inside it, and the zip
        /// is saved next to that folder, also inside _path.
        /// </summary>
        string _path;
        /// <summary>
        /// Set by PrepareDirectory to the base output folder, even when a Doctor sub-index is used.
        /// List PDFs from the short overload, cover.pdf, the zip and the open-folder button all
        /// read it, the last two on the UI thread after the worker ends.
        /// </summary>
        string _final_path;
        /// <summary>
        /// Four-character prefix compared with Mid(RD,1,4) in every month filter, so all queries in
        /// this form pick the same month.
        /// </summary>
        string _date_pattern;

        /// <summary>
        /// Modal progress dialog created in Load. The worker updates its progressBar1 and hides it
        /// through ThreadFunction calls rather than touching it directly.
        /// </summary>
        BralaTix.frmWait WaitForm;

        /// <summary>
        /// Stays false unless MakeOutputFiles reaches its end. Failure paths set it false again, so
        /// the Load handler lists reports only after a full run.
        /// </summary>
        bool _Result_Report;

        /// <summary>
        /// Reports queued by the worker in creation order. Load adds one list item per entry in the
        /// same order, and listView1_Click maps a clicked item's index straight back to this list,
        /// so the two orders must stay the same.
        /// </summary>
        List<TeltazoReportStruct> _ReportList = new List<TeltazoReportStruct>();
        #endregion

        /// <summary>
        /// Only stores the arguments and builds the date pattern; no output is produced until the
        /// Load handler runs.
        /// </summary>
        public frmOutputResult(int bid, int year , int month, string path)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = DordeRa.MedicalVars.formBackColor;

            _bid = bid;
            _year = year;
            _month = month;
            _path = path;

            // Two-digit year plus two-digit month, matched against the first four characters of RD
            // in every query. Example: year 1402, month 7 gives "0207". The year must have at
            // least three digits, or Substring(2) throws.
            _date_pattern = _year.ToString().Substring(2) + month.ToString("D2");
        }

        /// <summary>
        /// Runs the output job, then fills the list view from the queued reports once the job is
        /// finished.
        /// </summary>
        private void frmOutputResult_Load(object sender, EventArgs e)
        {
            // The work runs on a separate thread while frmWait is shown modally. _Result_Report
            // and _ReportList are read only after ShowDialog returns.
            Thread test = new Thread(new ThreadStart(this.MakeOutputFiles));
            // Highest priority lets the worker do its work while the UI thread only waits in the
            // modal dialog.
            test.Priority = ThreadPriority.Highest;
            // The thread object is passed to frmWait and is not started in this method.
            WaitForm = new frmWait(test);
            // Blocks until the wait form is hidden, which the worker does when it finishes or
            // reports a failure. Only after this are _Result_Report and _ReportList read.
            WaitForm.ShowDialog();

            // On failure nothing is listed, but the result label and folder button below are still
            // shown.
            if (this._Result_Report)
            {
                for (int i = 0; i < this._ReportList.Count; i++)
                {
                    // Image index 0 marks a report item. The item's position equals the report's
                    // index in _ReportList.
                    listView1.Items.Add(_ReportList[i].Report_Name, 0);
                    // The PDFs are saved here on the UI thread after the wait dialog closes, not
                    // on the worker thread that built the reports.
                    _ReportList[i].stiReport.SaveAsPdf();
                }
                // The item after the reports makes the zip of the folder (listView1_Click).
                listView1.Items.Add("فایل فشرده (zip)", 1);
            }

            // These are shown whether or not the run succeeded.
            lblResult.Visible = true;
            btnOpenFolder.Visible = true;
        }

        #region outPut

        /// <summary>
        /// Worker thread body. It opens one OleDb connection that the insurer writers share, while
        /// the cover methods open their own. It ends either with _Result_Report true and the wait
        /// form hidden, or with a failure logged and the form hidden.
        /// </summary>
        private void MakeOutputFiles()
        {
            OleDbConnection con = null;
            try
            {
                // The connection string is shared with the rest of the application. If opening
                // fails, the exception is handled by the catch below as Error 279.
                con = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                con.Open();
                
                string outputPath = "";
                // Must run before any writer because it sets _final_path and deletes the previous
                // month's folder. On failure it has already hidden the wait form and shown its own
                // message.
                if (!this.PrepareDirectory(out outputPath))
                {
                    _Result_Report = false;
                    return;
                }

                // Values other than 103 to 106 match no case and go straight to totalPres, with
                // only the empty folder made.
                switch (_bid)
                {
                    // Type 103 only prepares the folder, closes the wait form and returns, so no reports are added.
                    case 103:
                        // Hiding the wait form ends ShowDialog in Load. Because _Result_Report is
                        // still false, nothing is listed.
                        ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                        // The finally block still closes the connection on this early return.
                        return;

                    case 104:
                        // Writes Den1 to Den3, queues the lists and builds the Niroo cover. A
                        // false result means the method has already shown its message.
                        if (!this.Save_Niroohaye_Mosalah(con, outputPath))
                        {
                            _Result_Report = false;
                            return;
                        }                        
                        break;

                    case 105:
                        // Writes one tagged file per non-empty Salamat sub-type, queues each list
                        // and then the cover.
                        if (!this.Save_Khadamat_Darmani(con, outputPath))
                        {
                            _Result_Report = false;
                            return;
                        }
                        break;

                    case 106:
                        // Writes a single Den1 file and queues one list; no cover is made for this
                        // type.
                        if (!this.Save_Naft(con, outputPath))
                        {
                            _Result_Report = false;
                            return;
                        }
                        break;
                }

                
                // totalPres runs for every insurer except 103 and may add more reports to
                // _ReportList.
                ReportAdv ra = new ReportAdv();
                // _ReportList is passed by reference so totalPres can append its own reports, and
                // _final_path is given as their folder.
                ra.totalPres(_year, _month, _final_path, ref _ReportList);




                // Set before the wait form is hidden, so the UI thread reads true when ShowDialog
                // returns.
                _Result_Report = true;
                // Hiding the wait form is what releases Load; anything queued after this line
                // would be missed by Load's loop.
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                try
                {
                    // The finally block closes again. The empty catch swallows any error from
                    // closing, so the result already set is kept.
                    con.Close();
                }
                catch { }
            }
            catch (Exception ex)
            {
                // The connection may be null here if the constructor call threw. Close then
                // throws, and the empty catch swallows it.
                try
                {
                    con.Close();
                }
                catch { }
                // The log entry keeps the exception details, while the user sees only the error
                // number.
                Error.SaveToFile(ex, "Error 279");
                _Result_Report = false;
                // The wait form is hidden before the message so the modal dialog no longer covers
                // it.
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 279", ParizMessageIcon.Error, "Error 279");
            }
            finally
            {
                // Runs on every exit, including the early returns above. A null connection is
                // handled by the empty catch.
                try
                {
                    con.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Main-run entry, using index 0, which clears and recreates the base folder.
        /// </summary>
        private bool PrepareDirectory(out string outputPath)
        {
            int specialty_index = 0;
            return PrepareDirectory(out outputPath, specialty_index);           
        }

        /// <summary>
        /// Builds the output folder from _path, a prefix chosen by _bid, the year and a two-digit
        /// month. Example: _path "D:\Out", _bid 106, year 1402, month 7 gives
        /// "D:\Out\NAFT_1402_07". An unknown _bid gives an empty prefix, so the name becomes
        /// "_1402_07".
        /// </summary>
        private bool PrepareDirectory(out string outputPath, int specialty_index)
        {
            outputPath = "";

            try
            {
                string prefix = "";
                switch (_bid)
                {
                    case 103:
                        prefix = "TAMIN_EJTEMAEI";
                        break;

                    case 104:
                        prefix = "NIROOHAYE_MOSALLAH";
                        break;

                    case 105:
                        prefix = "KHADAMAT";
                        break;

                    case 106:
                        prefix = "NAFT";
                        break;
                }
                string year = _year.ToString();
                string month = _month.ToString("D2");

                // The year is written as given, not converted to four digits.
                outputPath = _path + @"\" + prefix + "_" + year + "_" + month;

                // Set before any directory call, so _final_path is known even when the IO below
                // throws.
                _final_path = outputPath;

                // Index 0 is the main run. It deletes the whole previous output folder and its
                // contents first. Sub-indexes only add a Doctor subfolder inside it.
                if (specialty_index == 0)
                {
                    // The recursive delete removes every file left by an earlier run of the same
                    // month, including PDFs and a saved zip inside the folder.
                    if (Directory.Exists(_final_path))
                        Directory.Delete(_final_path, true);
                    // There is a short pause between delete and create.
                    Thread.Sleep(200);
                    Directory.CreateDirectory(_final_path);
                }
                else
                {
                    // Example: index 2 gives "D:\Out\NAFT_1402_07\Doctor2". _final_path still
                    // points at the parent.
                    outputPath = outputPath + @"\Doctor" + specialty_index.ToString();
                    Thread.Sleep(200);
                    // CreateDirectory also creates any missing parent, so this works even if the
                    // base folder was never made.
                    Directory.CreateDirectory(outputPath);
                }
                
                    

                return true;
            }
            catch (Exception ex)
            {
                // Any IO failure, such as a locked file or a denied path, ends here. The wait form
                // is hidden and the user is asked to pick another output path.
                _Result_Report = false;
                Error.SaveToFile(ex, "Error 280");
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("لطفا مسیر دیگری را جهت فایل خروجی انتخاب نمایید!", ParizMessageIcon.Error, "Error 280");
                return(false);
            }
        }

        /// <summary>
        /// Main-run entry with index 0.
        /// </summary>
        private bool Save_Khadamat_Darmani(OleDbConnection con, string outputPath)
        {
            int specialty_index = 0;
            return Save_Khadamat_Darmani(con, outputPath, specialty_index);
        }

        /// <summary>
        /// Counts the month's prescriptions for each sub-type, writes one tagged file and list for
        /// each non-empty sub-type in ascending order, and then builds the cover with the
        /// configured method. Any false result stops the chain, and the callee has already shown
        /// its error.
        /// </summary>
        private bool Save_Khadamat_Darmani(OleDbConnection con, string outputPath, int specialty_index)
        {
            try
            {
                SortedList sl = new SortedList();

                int countAll = 0;
                // Insurance sub-types 1051 to 1058 map to keys 1 to 8. The SortedList keeps them
                // in ascending order for processing.
                for(int i = 1; i <= 8; i++)
                {
                    int insuranceIndex = 1050 + i;
                    string whereStr = "";

                    // The full PT code is used here. The loop key i is what is stored in the list.
                    whereStr = "PT=" + insuranceIndex;

                    // Uses the same PT and month filter as the row query in
                    // Process_Khadamat_Darmani, so this count is the RC written in that file's
                    // header.
                    string queryStr = string.Format
                        (
                            "Select Count(*) FROM Prescription where ({0}) and (Mid(RD,1,4)='{1}')",
                            whereStr,
                            this._date_pattern
                        );

                    object resultScalar = null;

                    // A failed query ends the whole Salamat output; no file has been written yet
                    // at this point.
                    if (!AccessDatabase.ExecuteScalar(con, queryStr, out resultScalar))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 281", ParizMessageIcon.Error, "Error 281");
                        return false;
                    }

                    // Count(*) is never null, so the conversion always has a value.
                    int iTemp = Convert.ToInt32(resultScalar);
                    countAll += iTemp;
                    // Keys are 1 to 8; Process_Khadamat_Darmani adds 1050 back to rebuild the PT
                    // code.
                    sl.Add(i, iTemp);
                }

                // SortedList enumerates keys in ascending order, so files are written from
                // sub-type 1051 up to 1058.
                foreach (DictionaryEntry entry in sl)
                {
                    int cntPres = (int)entry.Value;
                    // Sub-types with no prescriptions for the month get no file and no list.
                    if (cntPres > 0)
                    {
                        // The count from above is passed on as the header's record count.
                        if (!Process_Khadamat_Darmani(con, outputPath, (int)entry.Key, cntPres, specialty_index))
                            return false;
                    }
                }

                //ف2 . ایجاد جلد گزارش خدمات درمانی
                bool bl_result = false;

                // Method 0 uses the single-query cover. Any other value uses the per-prescription
                // cover.
                if ((int)Parameters.SalamtCoverCalcMethod == 0)
                {
                    // Single grouped query; it counts a prescription with both visits and services
                    // in both counters.
                    bl_result = this.CoverForKhadamat(outputPath, specialty_index);
                }
                else
                {
                    // Per-prescription loop; it counts each prescription once, as a service or as
                    // a visit-only prescription.
                    bl_result = this.CoverForKhadamatOld(outputPath, specialty_index);
                }

                if (!bl_result)
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // Catches failures not handled inside the callees, such as a conversion error on
                // the count.
                _Result_Report = false;
                Error.SaveToFile(ex, "Error 282");
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 282", ParizMessageIcon.Error, "Error 282");
                return false;
            }
        }

        /// <summary>
        /// Overload for index 0.
        /// </summary>
        private bool Process_Khadamat_Darmani(OleDbConnection con, string outputPath, int insuranceIndex, int presCount)
        {
            int specialty_index = 0;
            return Process_Khadamat_Darmani(con, outputPath, insuranceIndex, presCount, specialty_index);
        }

        /// <summary>
        /// Writes one sub-type's file. The file holds the &lt;Y&gt; root and &lt;HR&gt; header,
        /// then one &lt;X&gt; block per prescription with a &lt;PH&gt; header and a &lt;BY&gt; list
        /// of &lt;MH&gt; service lines, and ends with &lt;/Y&gt;. The list report for the same rows
        /// is queued before the blocks are written.
        /// </summary>
        private bool Process_Khadamat_Darmani(OleDbConnection con, string outputPath, int insuranceIndex, int presCount, int specialty_index)
        {
            try
            {
                //ق . ایجاد فایل امانبی خدمات درمانی

                string filename_body, filename;
                // Gives the file name with its extension (filename_body), used for the path and
                // the list PDF name, and a display name (filename), used in report titles.
                GlobalTasks.GetSalamtFileName(insuranceIndex, out filename_body, out filename);

                // FileMode.Create overwrites a file with the same name.
                StreamWriter sw = new StreamWriter(new FileStream(outputPath + @"\" + filename_body, FileMode.Create, FileAccess.ReadWrite));

                //<Y></Y>
                string header = "";
                // presCount comes from the count query in Save_Khadamat_Darmani and becomes the RC
                // tag.
                if (!this.MakeHeader(presCount, out header))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 283", ParizMessageIcon.Error, "Error 283");
                    return false;
                }
                // Each piece is written with WriteLine. The header ends with </HR> and no trailing
                // newline, so no blank line follows it.
                foreach (string str in header.Split('\n'))
                {
                    sw.WriteLine(str);
                }

                #region query: 


                string whereStr = "";

                // insuranceIndex here is 1 to 8, not the full PT code, so 1050 is added back.
                whereStr = "PT=" + (1050 + insuranceIndex);


                // This ordering only fixes the table's row order; the rows actually used are
                // re-sorted with the configured sort fields below.
                string strQuery = string.Format(@"SELECT ID, PT, ND, RD, VD, SN, NN, PC, KD, CK, GR, RP, NE, FY
                    FROM Prescription where ({0}) and (Mid(RD,1,4)='{1}') order by RD,PC,ID ",
                    whereStr,
                    this._date_pattern
                );

                // A failed query leaves the file open with only the header written, and returns
                // false.
                DataTable dtPrescription = new DataTable();
                if (!AccessDatabase.Query(con, strQuery, out dtPrescription))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 284", ParizMessageIcon.Error, "Error 284");
                    return false;
                }

                #endregion



                string sortField = "";

                // This adds a visit flag (1 if the first service has gid 51) so the configured
                // sort fields can put visit prescriptions first.
                if (Parameters.SalamatVisitFirstInOutput)
                {
                    // The progress bar is reset for this pass and again for the writing pass
                    // below.
                    ThreadFunction.SetProgressBarMaximum(this, this.WaitForm.progressBar1, dtPrescription.Rows.Count);
                    ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, 0);

                    // The column exists only in the in-memory table and is never written back to
                    // the database.
                    dtPrescription.Columns.Add("visit", typeof(int));
                    foreach (DataRow row in dtPrescription.Rows)
                    {
                        ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);
                        // The cast requires the ID column to come back as a 32-bit integer.
                        int IdPres = (int)row["id"];
                        // Ordering by gid makes top 1 the service with the lowest gid, so the flag
                        // reflects that single row.
                        strQuery = string.Format(@"SELECT top 1 ServiceDetail2.gid
                            FROM PresDetail LEFT JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid
                            WHERE presDetail.id={0} order by ServiceDetail2.gid, ServiceDetail2.sid", IdPres);
                        DataTable dtService = new DataTable();
                        if (!AccessDatabase.Query(con, strQuery, out dtService))
                        {
                            _Result_Report = false;
                            ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                            ParizMessage.ShowOkMessage("خطای شماره 360", ParizMessageIcon.Error, "Error 360");
                            return false;
                        }
                        // Stays 0 when no service row is found or its gid is null.
                        int visitService = 0;
                        foreach (DataRow rowService in dtService.Rows)
                        {
                            if (!rowService.IsNull("gid") &&
                                Convert.ToInt32(rowService["gid"]) == 51)
                                visitService = 1;
                        }
                        row["visit"] = visitService;
                    }

                }

                // The same sorted rows feed both the list report and the file, so SQ numbers
                // follow the list order.
                sortField = OutputSort.GetSortFields(GlobalVars.InsuranceType.Salamat);

                DataRow[] preslist;
                // An empty filter selects every row, ordered by the configured fields.
                preslist = dtPrescription.Select("", sortField);

                string report_name = "لیست نسخ - " + filename;

                // Drops the four-character extension from the file name to make the PDF list name.
                string lname = "print_" + filename_body.Substring(0, filename_body.Length - 4);
                string report_insurance_text = "سلامت - " + filename;

                TeltazoReportType report_type = TeltazoReportType.GENERAL_LIST;

                // The list PDF is placed in the same folder as the text file. If a later step
                // fails, the queued report stays in _ReportList, but _Result_Report is false so
                // Load does not show it.
                if (!AddDataTableToReportList(con, 1, report_name, lname, report_insurance_text, report_type, preslist ,outputPath, specialty_index))
                {
                    return false;
                }

                //Part1:
                int presRow = 0;
                ThreadFunction.SetProgressBarMaximum(this, this.WaitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, 0);
                foreach (DataRow row in preslist)
                {
                    ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);
                    // A null SN cannot be cast to string and throws, which ends the file with
                    // Error 286.
                    string sn = (string)row["SN"];
                    int pid = Convert.ToInt32(row["ID"]);

                    // Only service definitions marked for insurance type 105 join here. A line
                    // without such a definition is left out of the BY block and of the PP and PS
                    // totals.
                    strQuery = string.Format(@"SELECT ServiceDetail2.gid, ServiceDetail2.scode AS MG, 
                        PresDetail.MR, PresDetail.MP, PresDetail.MS
                        FROM ServiceDetail2 INNER JOIN PresDetail ON ServiceDetail2.sid = PresDetail.SID
                        WHERE ServiceDetail2.insuranceType=105 AND PresDetail.ID = {0}", pid);

                    DataTable dtServiceDetail = new DataTable();
                    
                    if (!AccessDatabase.Query(con, strQuery, out dtServiceDetail))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 285", ParizMessageIcon.Error, "Error 285");
                        return false;
                    }

                    string BY = "";

                    int MP_TOTAL = 0;
                    int MS_TOTAL = 0;

                    foreach (DataRow rowService in dtServiceDetail.Rows)
                    {
                        // A null scode cannot be cast and throws.
                        string mg = (string)rowService["MG"];

                        //تصحیح کد ها بر اساس دستور جدید شماره 5000/
                        if (mg == "D741049")
                            mg = "822180";
                        if (mg == "D741050")
                            mg = "822280";
                        if (mg == "D741052")
                            mg = "822380";
                        if (mg == "D741051")
                            mg = "822480";

                        // A null MR counts as one unit.
                        int MR = 1;
                        if (!rowService.IsNull("MR"))
                            MR = Convert.ToInt32(rowService["MR"]);
                        // MP and MS must be non-null, or Convert throws on DBNull.
                        int MP = Convert.ToInt32(rowService["MP"]);
                        int MS = Convert.ToInt32(rowService["MS"]);
                        // MI is the insurer's share for the line. Example: MP 200000 and MS 60000
                        // give MI 140000.
                        int MI = MP - MS;

                        int gid = Convert.ToInt32(rowService["GID"]);
                        // The service group is 21 for visits (gid 51) and 22 for everything else.
                        int SG = 22; //22 - کد خدمت خدمات درمانی
                        if (gid == 51)
                            SG = 21; //21 - کد خدمت ویزیت دندانپزشک


                        // MD and MR both receive the quantity value.
                        string strService = $"<MH><SG>{SG}</SG><MG>{mg}</MG><MD>{MR}</MD><MR>{MR}</MR><MP>{MP}</MP><MI>{MI}</MI><MS>{MS}</MS></MH>\n";

                        BY += strService;
                        // These totals become PP and PS in the prescription header, and their
                        // difference becomes IS.
                        MP_TOTAL += MP;
                        MS_TOTAL += MS;
                    }

                    string DN = (string)row["ND"];              //<ND>   تاریخ تنظیم نسخه
                    string RD = (string)row["RD"];              //<RD>   تاریخ نسخه

                    string VD = (string)row["VD"];              //<VD>   تاریخ مراجعه
                    int PC = Convert.ToInt32(row["PC"]);        //<PC>   کد پزشک
                    // The specialty tag is fixed at 2 for every prescription in this file.
                    int PG = 2; //دندانپزشک                    <PG>   رشته تخصصی پزشک

                    int NN = Convert.ToInt32(row["NN"]);        //<NN>   شماره بیمار

                    // GR is written as stored; a null value throws on this cast.
                    string GR = (string)row["GR"];                                  //<GR> جنسیت بیمار: مرد یا زن
                    int CK = 1;                                                     //<CK> حد کسر مدارک
                    // CK defaults to 1 when it is null or not positive.
                    if ((!row.IsNull("CK")) && ((int)row["CK"]) > 0)
                        CK = (int)row["CK"];
                    // RP stays 0 when null, so no RP tag is written for it.
                    int RP = 0;                                                     //<RP> تعداد مصرف مجدد
                    if (!row.IsNull("RP"))
                        RP = (int)row["RP"];

                    // An empty KD skips the KD tag below.
                    string KD = "";
                    if (!row.IsNull("KD"))
                        KD = (string)row["KD"];

                    string RPSTR = "";

                    // RP and KD tags are written only when they have values, so their tags are
                    // left out otherwise.
                    if (RP > 0)
                    {
                        RPSTR = "<RP>" + RP + "</RP>";
                    }

                    // All four dates go from six to eight digits before they are written into the
                    // tags.
                    DN = DateAdv.Convert_YYMMDD_YYYYMMDD(DN);
                    RD = DateAdv.Convert_YYMMDD_YYYYMMDD(RD);
                    VD = DateAdv.Convert_YYMMDD_YYYYMMDD(VD);
                    // KD is checked after conversion, so the tag depends on the converted value
                    // being non-empty.
                    KD = DateAdv.Convert_YYMMDD_YYYYMMDD(KD);

                    if (KD != "")
                    {
                        RPSTR += "<KD>" + KD + "</KD>";
                    }

                    // SQ restarts at 1 in each sub-type file because presRow is local to this
                    // call.
                    presRow++;
                    // IS is the insurer's share, MP_TOTAL - MS_TOTAL. Example: 500000 total with
                    // 150000 patient share gives 350000.
                    string prescriptionData = $"<X>\n<PH>\n<SQ>{presRow}</SQ><ND>{DN}</ND><RD>{RD}</RD><PT>105</PT><SN>{sn}</SN><GR>{GR}</GR><CK>{CK}</CK><VD>{VD}</VD><PC>{PC}</PC><PG>{PG}</PG>{RPSTR}<RN>{NN}</RN><PP>{MP_TOTAL}</PP><PS>{MS_TOTAL}</PS><IS>{MP_TOTAL - MS_TOTAL}</IS>\n</PH>\n";
                    // The prescription header comes before the BY block of services that was built
                    // above.
                    BY = prescriptionData + "<BY>\n" + BY + "</BY>\n</X>";

                    // Splitting on \n and using WriteLine gives each tag line the writer's own
                    // line ending.
                    foreach (string str in BY.Split('\n'))
                    {
                        sw.WriteLine(str);
                    }
                }

                //پایان فایل:

                sw.WriteLine("</Y>"); //به انتهای مستند براي سازگاريRoot به تگ <y/> تگ
                // Closing flushes the writer, so the file is complete only after this line.
                sw.Close();
                return true;
             

            }
            catch (Exception ex)
            {
                _Result_Report = false;
                Error.SaveToFile(ex, "Error 286");
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 286", ParizMessageIcon.Error, "Error 286");
                return false;
            }
        }

        /// <summary>
        /// Header without the service_dc flag, used for Salamat files.
        /// </summary>
        private bool MakeHeader(int count, out string header)
        {
            bool flag = false;
            return MakeHeader(count, out header, flag);
        }

        /// <summary>
        /// Builds the &lt;Y&gt; opening and the &lt;HR&gt; block as lines joined with \n. It sets
        /// DC from the contract code, DN, RC as the record count, and FD and TD as the first and
        /// last day of the month. Example: year 1402 and month 7 give FD 14020701, and TD 140207
        /// followed by DateAdv.DayCount's value, such as 14020730 for 30.
        /// </summary>
        private bool MakeHeader(int count, out string header, bool service_dc)
        {
            header = "";
            try
            {
                header = "<Y>\n";
                header += "<HR>\n";

                // The contract code is looked up by the insurer type, so each insurer's file
                // carries its own code.
                string dc_code = ContractInf.GetContarctCode(_bid);
                header += "<DC>" + dc_code + "</DC>\n";
                // Type 104 files leave the center name empty.
                header += "<DN>" + ((_bid == 104) ? "" : DordeRa.MedicalVars.customerName) + "</DN>\n";
                // RC must equal the number of <X> blocks that the caller writes.
                header += "<RC>" + count.ToString() + "</RC>\n";
                //FD 
                header += "<FD>" + DateAdv.GetYear(this._year, DateAdv.YearFormat.Digit4).ToString() + this._month.ToString("D2") + "01" + "</FD>\n";
                //TD 
                header += "<TD>" + DateAdv.GetYear(this._year, DateAdv.YearFormat.Digit4).ToString() + this._month.ToString("D2") + DateAdv.DayCount(this._year , this._month).ToString() + "</TD>\n";

                // CR is a fixed literal written into every header.
                header += "<CR>Norvan</CR>\n";
                // There is no trailing newline, so the caller's split gives no empty last line.
                header += "</HR>";

                return true;
            }
            catch (Exception ex)
            {
                // This catch does not hide the wait form; each caller does that when MakeHeader
                // returns false.
                _Result_Report = false;
                Error.SaveToFile(ex, "Error 287");
                ParizMessage.ShowOkMessage("خطای شماره 287", ParizMessageIcon.Error, "Error 287");
                return false;
            }
        }

        /// <summary>
        /// Handles type 104. It reads the month's PT 104 rows, marks those having a gid 60 service
        /// as confirm rows, and tags janbaz rows in FY. It then splits the rows into three
        /// non-overlapping lists written to Den1 to Den3, queues list reports and builds the Niroo
        /// cover.
        /// </summary>
        private bool Save_Niroohaye_Mosalah(OleDbConnection con, string outputPath)
        {
            try
            {
                // DoctorForConfirm is read so the Den3 writer can check it and write it, and
                // janbaz and GR feed the split and the gender tag.
                string strQuery = string.Format(@"Select ID,PT,ND,RD,VD,SN,NN,PC,NE,FY,janbaz,DoctorForConfirm,GR from Prescription 
                    where (PT=104) and (Mid(RD,1,4)='{0}')",
                    _date_pattern);

                DataTable dtPrescription = new DataTable();

                if (!AccessDatabase.Query(con, strQuery, out dtPrescription))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 288", ParizMessageIcon.Error, "Error 288");
                    return false;
                }

                // GROUP BY returns each prescription id once, even when it has several gid 60
                // lines.
                strQuery = string.Format(@"SELECT P.id
                    FROM (Prescription AS P INNER JOIN PresDetail AS D ON P.id = D.id) INNER JOIN ServiceDetail2 S ON D.sid = S.sid
                    WHERE (P.PT=104) and (Mid(P.RD,1,4)='{0}') and (S.gid=60)
                    GROUP BY P.id",
                   _date_pattern);

                DataTable dtXtra = new DataTable();

                if (!AccessDatabase.Query(con, strQuery, out dtXtra))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 288", ParizMessageIcon.Error, "Error 288");
                    return false;
                }


                // The new column is null for every row until the loop below sets true on confirm
                // rows.
                dtPrescription.Columns.Add("clConfirm", typeof(bool));
                foreach (DataRow dr in dtXtra.Rows)
                {
                    // The first column of each row is the prescription id.
                    int id = Convert.ToInt32(dr[0]);
                    // Every id from dtXtra was selected from the same PT and month, so Select
                    // should find exactly one row. If none matches, [0] throws.
                    dtPrescription.Select(string.Format("ID={0}", id))[0]["clConfirm"] = true;
                }

                // One sort order is shared by the three Den files and the lists.
                string sortField = OutputSort.GetSortFields(GlobalVars.InsuranceType.Niroo);

                #region query1:
                foreach (DataRow row in dtPrescription.Rows)
                {
                    // janbaz is cast straight to bool, so a null value throws here.
                    if ((bool)row["janbaz"])
                    {
                        // The marker changes only the in-memory row. It appears in the list
                        // reports, which print NE and FY, and not in the Den files, which do not
                        // write FY. A null FY becomes just the marker, because DBNull converts to
                        // an empty string in the concatenation.
                        row["FY"] += " (جانباز)";

                    }
                }
                #endregion

                DataRow[] preslist1;
                DataRow[] preslist2;
                DataRow[] preslist3;

                // clConfirm is left null for rows without a gid 60 service, so the 'is null'
                // filters pick the non-confirm lists and the three lists do not overlap.
                preslist1 = dtPrescription.Select("clConfirm is null and janbaz=0", sortField);
                // Janbaz rows without a confirm service.
                preslist2 = dtPrescription.Select("clConfirm is null and janbaz=1", sortField);
                // Confirm rows include janbaz and normal prescriptions alike.
                preslist3 = dtPrescription.Select("clConfirm=true", sortField);

                // Row numbering runs on across the three files. With JanbazFirstInOutput set, the
                // janbaz file starts at 1 and Den1 continues after it. Den3 always starts after
                // both lists. Example: 5 normal and 3 janbaz rows give Den1 starting at 4, Den2 at
                // 1 and Den3 at 9.
                if (!this.SaveDataRowToFile_Niroo(con, preslist1, outputPath + @"\Den1.txt", (Parameters.JanbazFirstInOutput) ? preslist2.Length + 1 : 1))
                    return false;
                // An empty janbaz list writes no Den2 file, but its length still shifts the
                // numbering of the others.
                if (!this.SaveDataRowToFile_Niroo(con, preslist2, outputPath + @"\Den2.txt", (Parameters.JanbazFirstInOutput)? 1 : preslist1.Length + 1))
                    return false;
                // The Den3.txt name also switches the writer into confirm mode, so this path must
                // keep that ending.
                if (!this.SaveDataRowToFile_Niroo(con, preslist3, outputPath + @"\Den3.txt", preslist2.Length + preslist1.Length + 1))
                    return false;
                

                DataRow[] preslist;
                // Every row for the month, in sort order, for the single combined list.
                preslist = dtPrescription.Select("", sortField);
                TeltazoReportType report_type = TeltazoReportType.GENERAL_LIST;


                // When set, confirm rows get their own list and are left out of the dental list.
                if (Parameters.NirooConfirmPresInSeparateList)
                {
                    DataRow[] bl_preslist;

                    // Non-confirm rows of both janbaz kinds make up the dental list.
                    bl_preslist = dtPrescription.Select("clConfirm is null", sortField);
                    // The short overload writes the PDF into _final_path with index 0.
                    if (!this.AddDataTableToReportList(con, 1, "لیست نسخ دندانپزشکی", "print_den", "نیروهای مسلح", report_type, bl_preslist))
                        return false;

                    // An empty confirm list queues no report.
                    if (!this.AddDataTableToReportList(con, 1, "لیست نسخ پزشک معتمد", "print_confirm", "نیروهای مسلح", report_type, preslist3))
                        return false;
                }
                else
                {
                    // One list holds every prescription, confirm rows included.
                    if (!this.AddDataTableToReportList(con, 1, "لیست نسخ دندانپزشکی", "print_den", "نیروهای مسلح", report_type, preslist))
                        return false;
                    
                }

                //ف2 . ایجاد جلد گزارش نیرو های مسلح
                if (!this.CoverForNiroo())
                    return false;

                // Reached only when the files, lists and cover all succeeded.
                return true;
            }
            catch (Exception ex)
            {
                // The error numbers 288 and 289 are shared with Save_Naft, so the log entry tells
                // the two apart only by its stack trace.
                Error.SaveToFile(ex, "Error 289");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 289", ParizMessageIcon.Error, "Error 289");
                return false;
            }
        }


        /// <summary>
        /// Handles type 106. It reads the month's PT 106 rows, writes them all to one Den1 file
        /// with rows numbered from 1, and queues one list. There is no confirm split and no cover.
        /// </summary>
        private bool Save_Naft(OleDbConnection con, string outputPath)
        {
            try
            {
                // janbaz is selected but not used to split or mark rows for this type.
                string strQuery = string.Format(@"Select ID,PT,ND,RD,VD,SN,NN,PC,NE,FY,janbaz,GR from Prescription 
                    where (PT=106) and (Mid(RD,1,4)='{0}')",
                    _date_pattern);

                DataTable dtPrescription = new DataTable();

                if (!AccessDatabase.Query(con, strQuery, out dtPrescription))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 288", ParizMessageIcon.Error, "Error 288");
                    return false;
                }

                string sortField = "";


                // The Naft sort settings apply to both the file and the list.
                sortField = OutputSort.GetSortFields(GlobalVars.InsuranceType.Naft);

                DataRow[] preslist;
                preslist = dtPrescription.Select("", sortField);
                // Den1.txt is not a confirm name, so every PC tag holds the prescription's own
                // doctor.
                if (!this.SaveDataRowToFile_Niroo(con, preslist, outputPath + @"\Den1.txt"))
                    return false;

                TeltazoReportType report_type = TeltazoReportType.GENERAL_LIST;

                // The list goes into _final_path through the short overload.
                if (!this.AddDataTableToReportList(con, 1, "لیست نسخ دندانپزشکی", "print_den", "شرکت نفت", report_type, preslist))
                    return false;

                return true;
            }
            catch (Exception ex)
            {
                // Same error numbers as the Niroo writer.
                Error.SaveToFile(ex, "Error 289");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 289", ParizMessageIcon.Error, "Error 289");
                return false;
            }
        }

        /// <summary>
        /// Numbers rows from 1.
        /// </summary>
        private bool SaveDataRowToFile_Niroo(OleDbConnection con, DataRow[] preslist, string filename)
        {
            int startRowNumber = 1;
            return SaveDataRowToFile_Niroo(con, preslist, filename, startRowNumber);
        }

        /// <summary>
        /// Writes one Den file for Niroo or Naft rows. The file has a header, then one &lt;X&gt;
        /// block per prescription with its services, numbered from startRowNumber. The file name
        /// decides whether confirm tags are written, and confirm files are refused if any row lacks
        /// DoctorForConfirm.
        /// </summary>
        private bool SaveDataRowToFile_Niroo(OleDbConnection con, DataRow[] preslist, string filename, int startRowNumber)
        {
            try
            {
                // An empty list writes no file, not even a header-only one.
                if (preslist.Length == 0)
                    return true;

                // This setting overrides the start number passed by the caller, so every file
                // restarts at 1.
                if (Parameters.NirooRowNumberAlwaysStartFrom1)
                {
                    startRowNumber = 1;
                }

                // The confirm mode is chosen by file name, so only a path ending in Den3.txt
                // writes MC/PC with the confirming doctor.
                bool ificonfirm = filename.EndsWith("Den3.txt");

                if (ificonfirm)
                {
                    // Every confirm prescription must carry a confirming doctor number. If even
                    // one is missing, no file is written and the user is told how many need
                    // editing.
                    int countTarrahNo = System.Data.DataTableExtensions.CopyToDataTable(preslist).Select("DoctorForConfirm is null or DoctorForConfirm=''").Length;
                    if (countTarrahNo > 0)
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                        ParizMessage.ShowOkMessage(string.Format("برای تعداد {0} نسخه، شماره نظام پزشک درخواست کننده ثبت نشده است. ابتدا نسخ را ویرایش کنید.", countTarrahNo), ParizMessageIcon.Error, "Error 290");
                        return false;
                    }
                }

                // FileMode.Create replaces a file left by an earlier call with the same name.
                StreamWriter sw = new StreamWriter(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite));


                string header;
                // RC is the number of rows in this list, matching the blocks written below.
                if (!this.MakeHeader(preslist.Length, out header, false))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 290", ParizMessageIcon.Error, "Error 290");
                    return false;
                }
                foreach (string str in header.Split('\n'))
                {
                    sw.WriteLine(str);
                }


                int presRow = 0;//هر نسخ که واقعا پرینت می شود، مهم است
                // Starting one below the first number lets the increment before each block give
                // the right SQ. Example: start 4 gives SQ 4, 5, 6 and so on.
                presRow = startRowNumber - 1; //هر نسخ انتخاب در بازه شماره ثبت شده باید جلو رود


                ThreadFunction.SetProgressBarMaximum(this, this.WaitForm.progressBar1, preslist.Length);
                ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, 0);

                bool bl_201408 = false;
                int yy, mm;
                // The range check below compares this value directly, so it assumes the caller
                // passed a four-digit year.
                yy = _year;
                mm = _month;
                // Months up to and including 1393/08 use the old code for service 700065. The
                // four-digit year is compared, so 1400 and later count as later.
                if (yy < 1393 || (yy == 1393 && mm <= 8))
                {
                    bl_201408 = true;
                }

                foreach (DataRow row in preslist)
                {
                    ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);
                    // The cast requires the ID to be a 32-bit integer.
                    int pid = (int)row["ID"];

                    // Unlike the Salamat query, there is no insuranceType filter, so every joined
                    // service of the prescription is written.
                    string strQuery = string.Format(@"SELECT ServiceDetail2.scode AS MG, 
                        PresDetail.MR, PresDetail.MP, PresDetail.MS
                        FROM ServiceDetail2 INNER JOIN PresDetail ON ServiceDetail2.sid = PresDetail.SID
                        WHERE PresDetail.ID = {0}", pid);

                    DataTable dtServiceDetail = new DataTable();

                    if (!AccessDatabase.Query(con, strQuery, out dtServiceDetail))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 291", ParizMessageIcon.Error, "Error 291");
                        return false;
                    }
                    int MP_TOTAL = 0;
                    int MS_TOTAL = 0;
                    string BY = "";
                    foreach (DataRow rowService in dtServiceDetail.Rows)
                    {
                        string mg = (string)rowService["MG"];
                        // Only service 700065 is rewritten, and only for months in the early
                        // range.
                        if (bl_201408 && mg == "700065")
                        {
                            mg = "0070300";
                        }


                        int MR = 1;
                        if (!rowService.IsNull("MR"))
                            MR = (int)rowService["MR"];
                        int MP = (int)rowService["MP"];
                        int MS = (int)rowService["MS"];
                        int MI = MP - MS;

                        // These lines carry no SG tag, unlike the Salamat format.
                        string strService = $"<MH><MG>{mg}</MG><MD>{MR}</MD><MR>{MR}</MR><MP>{MP}</MP><MI>{MI}</MI><MS>{MS}</MS></MH>\n";

                        BY += strService;

                        MP_TOTAL += MP;
                        MS_TOTAL += MS;
                    }

                    string DN = (string)row["ND"];              //<ND>   تاریخ تنظیم نسخه
                    string RD = (string)row["RD"];              //<RD>   تاریخ نسخه
                    // PT is taken from the row, so one writer serves both 104 and 106.
                    int PT = Convert.ToInt32(row["PT"]);        //<PT>   نوع نسخه
                    string SN = (string)row["SN"];              //<SN>   شماره نسخه
                    string VD = (string)row["VD"];              //<VD>   تاریخ مراجعه
                    DN = DateAdv.Convert_YYMMDD_YYYYMMDD(DN);
                    RD = DateAdv.Convert_YYMMDD_YYYYMMDD(RD);
                    VD = DateAdv.Convert_YYMMDD_YYYYMMDD(VD);

                    // Holds the MC and PC tags, built differently for confirm files.
                    string MC = "";     //<MC>    Tarrah Number
                    if (ificonfirm)
                    {
                        // In confirm files, MC holds the prescription's own PC and PC holds
                        // DoctorForConfirm.
                        MC = string.Format(@"<MC>{0}</MC><PC>{1}</PC>", Convert.ToInt32(row["PC"]), row.IsNull("DoctorForConfirm") ? "" : (string)row["DoctorForConfirm"]);
                    }
                    else
                    {
                        // Non-confirm files write only PC, with the prescription's own doctor.
                        MC = string.Format(@"<PC>{0}</PC>", Convert.ToInt32(row["PC"]));
                    }

                    int NN = Convert.ToInt32(row["NN"]);        //<NN>   شماره بیمار
                    // Incremented before use, so the first block gets startRowNumber.
                    presRow++;
                    string rowNumber = presRow.ToString();

                    // A null GR keeps the default of "1".
                    string GR = "1";
                    if (!row.IsNull("GR"))
                        GR = row["GR"].ToString();

                    // Any gender value other than "0" or "1", including null, is written as "1".
                    if (GR != "0" && GR != "1")
                        GR = "1";


                    // PG is fixed at 2 and DD at 1. IS comes before PS here, unlike the Salamat
                    // header.
                    string prescriptionData = $"<X>\n<PH>\n<SQ>{rowNumber}</SQ><ND>{DN}</ND><RD>{RD}</RD><VD>{VD}</VD><PT>{PT}</PT><SN>{SN}</SN><GR>" + GR + $"</GR><RN>{NN}</RN><PG>2</PG>{MC}<DD>1</DD><PP>{MP_TOTAL}</PP><IS>{MP_TOTAL - MS_TOTAL}</IS><PS>{MS_TOTAL}</PS>\n</PH>\n";
                    // The service lines built above are placed after the prescription header,
                    // inside a BY block.
                    BY = prescriptionData + "<BY>\n" + BY + "</BY>\n</X>";
                    foreach (string str in BY.Split('\n'))
                    {
                        sw.WriteLine(str);
                    }
                        
                }

                //پایان فایل:

                sw.WriteLine("</Y>"); //به انتهای مستند براي سازگاريRoot به تگ <y/> تگ
                // Closing flushes the writer. On the failure returns above, the method returns
                // before this line.
                sw.Close();

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 292");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 292", ParizMessageIcon.Error, "Error 292");
                return false;
            }
        }

        /// <summary>
        /// Writes the PDF into the base folder with index 0.
        /// </summary>
        private bool AddDataTableToReportList(OleDbConnection con, int id, string pname, string lname, string insurance_text, TeltazoReportType report_type, DataRow[] dtPrescription)
        {
            string outputPath = _final_path;
            int specialty_index = 0;
            return AddDataTableToReportList(con, id, pname, lname, insurance_text, report_type, dtPrescription , outputPath , specialty_index);
        }
        
        /// <summary>
        /// Builds one list report. Each prescription becomes a row with RD, NE and FY, SN, the
        /// service names, the total MP, the doctor's PF for clinics, a running row number and the
        /// patient's MS. Title and header parameters are then added, and a JalbeLor is created from
        /// the embedded template. The PDF path is fixed here, but the file is saved later by Load.
        /// </summary>
        private bool AddDataTableToReportList(OleDbConnection con, int id, string report_name, string lname, string insurance_text, TeltazoReportType report_type, DataRow[] dtPrescription , string des_path , int specialty_index)
        {

            try
            {
                // An empty list adds no report, so no list PDF appears for it.
                if (dtPrescription.Length == 0)
                    return true;

                // Pre-incremented when each row is added, so the first row is numbered 1.
                int rowNumber = 0;

                // Typed table that is merged into the report's dataset after the loop.
                ReportDataSet.ReportTableDataTable report_list_temp_table = new ReportDataSet.ReportTableDataTable();

                ThreadFunction.SetProgressBarMaximum(this, this.WaitForm.progressBar1, dtPrescription.Length);
                ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, 0);
                object resultObject = null;
                foreach (DataRow row in dtPrescription)
                {
                    int id_pres = (int)row["id"];
                    ThreadFunction.SetProgressBarValue(this, this.WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);
                    // One query per prescription; the total covers every detail line with no
                    // service filter.
                    string strQuery = string.Format("SELECT Sum(MP) FROM PresDetail WHERE id={0}", id_pres);

                    if (!AccessDatabase.ExecuteScalar(con, strQuery, out resultObject))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 293", ParizMessageIcon.Error, "Error 293");
                        return false;
                    }

                    long if_cost_total = 0;
                    try
                    {
                        // A SUM over no rows comes back as DBNull. That fails the conversion, gets
                        // logged, and the value stays 0.
                        if (resultObject != null)
                            if_cost_total = Convert.ToInt64(resultObject);
                    }
                    catch (Exception ex)
                    {
                        Error.SaveToFile(ex, "Error 357");
                    }


                    // Patient share summed the same way; a DBNull result is caught, logged as
                    // Error 295, and left at 0.
                    strQuery = string.Format("SELECT Sum(MS) FROM PresDetail WHERE id={0}", id_pres);
                    if (!AccessDatabase.ExecuteScalar(con, strQuery, out resultObject))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 294", ParizMessageIcon.Error, "Error 294");
                        return false;
                    }


                    long if_cost_patient = 0;
                    try
                    {
                        if (resultObject != null)
                            if_cost_patient = Convert.ToInt64(resultObject);//کسر از بیمار
                    }
                    catch (Exception ex)
                    {
                        Error.SaveToFile(ex, "Error 295");
                    }

                    // Stays empty for a doctor's office, so that report column is blank.
                    string strCode = "";

                    if (DordeRa.MedicalVars.isClinic)
                    {
                        // Doctor.PF is the field that the activation wizard fills with the name.
                        strQuery = string.Format("SELECT PF FROM DOCTOR WHERE PC={0}", (int)row["PC"]);
                        if (!AccessDatabase.ExecuteScalar(con, strQuery, out resultObject))
                        {
                            _Result_Report = false;
                            ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                            ParizMessage.ShowOkMessage("خطای شماره 296", ParizMessageIcon.Error, "Error 296");
                            return false;
                        }

                        try
                        {
                            // A DBNull or non-string result fails this cast and is logged as Error
                            // 359, leaving the column empty.
                            if (resultObject != null)
                                strCode = (string)resultObject;
                        }
                        catch (Exception ex)
                        {
                            Error.SaveToFile(ex, "Error 359");
                        }
                    }


                    // Inner joins drop any line without both a ServiceDetail2 and a Service row.
                    // Such a line is left out of the text but still counted in the sums above.
                    strQuery = string.Format(@"SELECT Service.name + ' - ' + ServiceDetail2.sname AS FullName,
                        PresDetail.MP, PresDetail.MS,  PresDetail.MR
                        FROM Service INNER JOIN (PresDetail INNER JOIN ServiceDetail2 ON
                        PresDetail.SID = ServiceDetail2.sid) ON Service.ID = ServiceDetail2.gid
                        WHERE presDetail.id={0}", id_pres);

                    DataTable dtServiceDetail = new DataTable();

                    if (!AccessDatabase.Query(con, strQuery, out dtServiceDetail))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 297", ParizMessageIcon.Error, "Error 297");
                        return false;
                    }

                    string servicestr = "";

                    foreach (DataRow rowService in dtServiceDetail.Rows)
                    {
                        // Each service gets its own line in the report cell.
                        if (servicestr != "")
                            servicestr += Environment.NewLine;
                        servicestr += (string)rowService["FullName"];
                        int MR = 1;
                        if (!rowService.IsNull("MR"))
                            MR = Convert.ToInt32(rowService["MR"]);
                        // A quantity suffix is added only for more than one unit.
                        if (MR > 1)
                            servicestr += @" - " + MR.ToString() + @" عدد";
                    }

                    servicestr = GlobalTasks.ConvertLatinFonts(servicestr);

                    // A null NE or FY throws on these casts and ends the list with Error 300.
                    string rowFils1 = (string)row["NE"] + " " + (string)row["FY"];
                    
                    // Argument order: RD, name, SN, services, total MP, doctor text, row number,
                    // patient MS.
                    report_list_temp_table.AddReportTableRow((string)row["RD"],
                        rowFils1 ,
                        (string)row["SN"],
                        servicestr,
                        (long)if_cost_total, //MP
                        strCode,
                        ++rowNumber, (long)if_cost_patient //MS
                    );
                }

                ReportDataSet ds1 = new ReportDataSet();
                // The temporary rows are merged into the dataset's first table, which the template
                // reads.
                ds1.Tables[0].Merge(report_list_temp_table);

                SortedList sl = new SortedList();


                // Every report gets the same footer text from ReportAdv.
                sl.Add("parnak", ReportAdv.GetReportFooter());

                string title = @"لیست نسخ مراکز طرف قرارداد بیمه " + insurance_text;
                sl.Add("Title", title);
                sl.Add("year", @"<b>سال:</b> " + this._year);
                sl.Add("month", @"<b>ماه:</b> " + DateAdv.PersianMonth(this._month));
                // The contract code is chosen by _bid, as in the file headers.
                sl.Add("corporate_code", @"<b>کد سازمانی:</b> " + ContractInf.GetContarctCode(_bid));

                string center_name_str = @"<b>نام مرکز:</b> ";
                
                // Offices get a fixed prefix before the centre name.
                if (!DordeRa.MedicalVars.isClinic)
                    center_name_str += @"مطب دندانپزشکی ";
                center_name_str += DordeRa.CenterInf.customerName;

                sl.Add("center_name", center_name_str);

                // Only offices show a doctor number, taken from CenterInf.customerCode.
                if (!DordeRa.MedicalVars.isClinic)
                    sl.Add("doctor_code", @"<b>شماره نظام پزشکی:</b> " + DordeRa.CenterInf.customerCode);

                string resource_name;
                // Clinics and offices use different embedded templates.
                if (DordeRa.MedicalVars.isClinic)
                    resource_name = "Dentist.StiReport.clinic.mrt";
                else
                    resource_name = "Dentist.StiReport.dentist.mrt";

                // GetManifestResourceStream returns null if the resource name is not in the
                // assembly.
                Stream stm_mrt = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource_name);


                // Example: lname print_den gives des_path\print_den.pdf.
                string rname = des_path + @"\" + lname + ".pdf";

                // Only the report object is built here; SaveAsPdf is called by Load on the UI
                // thread.
                JalbeLor pr = new JalbeLor(stm_mrt, ds1, sl, report_name, rname);

                TeltazoReportStruct x_ReportListTemp = new TeltazoReportStruct();
                x_ReportListTemp.Report_Type = report_type;
                x_ReportListTemp.Report_Name = report_name;

                x_ReportListTemp.stiReport = pr;
                // The position in _ReportList becomes the list item's position in Load.
                _ReportList.Add(x_ReportListTemp);

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 300");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 300", ParizMessageIcon.Error, "Error 300");
                return false;
            }
        }


        #endregion

        /// <summary>
        /// Opens a queued report for a clicked item, or builds the zip when the last item is
        /// clicked.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    int index = listView1.Items.IndexOf(listView1.SelectedItems[0]);
                    // Items before the zip item map one to one to _ReportList.
                    if (index >= 0 && index < this._ReportList.Count)
                    {
                        // Shows the report already built by the worker; it is not rebuilt.
                        _ReportList[index].stiReport.Show(false);
                    }
                    else if (index == this._ReportList.Count)
                    {
                        try
                        {
                            // Disposing the ZipFile releases its resources after saving.
                            using (ZipFile zip = new ZipFile())
                            {
                                zip.Comment = "www.norvan.example";
                                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
                                // Adds the whole output folder, including PDFs saved by Load and
                                // any Doctor subfolders.
                                zip.AddDirectory(_final_path);
                                // The zip is named after the output folder and saved next to it.
                                // Example: path\NAFT_1402_07 becomes path\NAFT_1402_07.zip.
                                string strTemp = _final_path.Substring(_path.Length);
                                // The zip is saved outside the folder, so it is not part of its
                                // own contents. Errors are swallowed by the empty catch, and the
                                // user sees nothing.
                                zip.Save(_path + strTemp + ".zip");
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures in showing a report.
                Error.SaveToFile(ex, "Error 344");
                ParizMessage.ShowOkMessage("خطای شماره 344", ParizMessageIcon.Error, "Error 344");
            }
        }

        #region produce cover


        /// <summary>
        /// Builds the Salamat cover one prescription at a time. For each one it counts visit lines
        /// and non-visit lines, and sums the net amount. It then puts three values per sub-type
        /// into param8 to param25, with a title that gives the prescription count and the payable
        /// total. It opens its own connection, which is closed in finally.
        /// </summary>
        private bool CoverForKhadamatOld(string des_path, int specialty_index , bool newCover = true)
        {
            OleDbConnection con = null;
            try
            {
                con = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                con.Open();
                

                string whereStr = "";

                // pt>1050 takes every Salamat sub-type at once. whereStr is empty, so nothing else
                // is added to the filter.
                string strQueryPres = string.Format(@"SELECT Prescription.id,Prescription.pt 
                        FROM Prescription WHERE Mid(RD,1,4)='{0}' and pt>1050 {1}",
                        _date_pattern,
                        whereStr
                        );

                DataTable dtPres = null;

                if (!AccessDatabase.Query(con, strQueryPres, out dtPres))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 348", ParizMessageIcon.Error, "Error 348");
                    return false;
                }

                int MaxPro = dtPres.Rows.Count;
                // Two progress steps per prescription plus eight.
                MaxPro = MaxPro * 2 + 8;


                ThreadFunction.SetProgressBarMaximum(this.WaitForm, this.WaitForm.progressBar1, MaxPro);
                ThreadFunction.SetProgressBarValue(this.WaitForm, this.WaitForm.progressBar1, 0);

                SortedList PreCount = new SortedList();
                SortedList VisitCount = new SortedList();
                SortedList ServicePatient = new SortedList();
                SortedList VisitPatient = new SortedList();

                // Only PT 1051 to 1058 are preset. A prescription with any other PT reads a
                // missing key as null, and the int cast throws, ending in Error 356.
                for (int i = 1; i <= 8; i++)
                {
                    PreCount.Add(1050 + i, 0);
                    VisitCount.Add(1050 + i, 0);
                    ServicePatient.Add(1050 + i, 0);
                    VisitPatient.Add(1050 + i, 0);
                }

                // Number of prescriptions over all sub-types, used in the title.
                int cnt = dtPres.Rows.Count;

                string qr_visit, qr_service;
                object resultObject1 = null, resultObject2 = null;
                DataRow dr_MR_MS = null;

                foreach (DataRow dr in dtPres.Rows)
                {
                    ThreadFunction.SetProgressBarValue(this.WaitForm, this.WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);
                    int id_pres = (int)dr["id"];

                    int ptype = Convert.ToInt32(dr["pt"]);

                    // Counts the prescription's visit lines, gid 51.
                    qr_visit = string.Format
                    (
                        @"SELECT Count(*)
                        FROM PresDetail LEFT JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid 
                        WHERE PresDetail.id={0} AND ServiceDetail2.gid={1}",
                        id_pres,
                        51
                    );
                    // With the LEFT JOIN and this WHERE clause, a line with no ServiceDetail2
                    // match has a null gid. It fails both tests and is counted in neither query.
                    qr_service = string.Format
                    (
                        @"SELECT Count(*)
                        FROM PresDetail LEFT JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid 
                        WHERE PresDetail.id={0} AND ServiceDetail2.gid<>{1}",
                        id_pres,
                        51
                    );

                    //تعداد ویزیت

                    if (!AccessDatabase.ExecuteScalar(con, qr_visit, out resultObject1))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 349", ParizMessageIcon.Error, "Error 349");
                        return false;
                    }

                    // تعداد خدمت

                    if (!AccessDatabase.ExecuteScalar(con, qr_service, out resultObject2))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 350", ParizMessageIcon.Error, "Error 350");
                        return false;
                    }


                    string sumQueryString;

                    // Gross amount and patient share for every line of the prescription.
                    sumQueryString = string.Format
                    (
                        @"SELECT Sum(MP) AS SumOfMP, Sum(MS) AS SumOfMS
                        FROM PresDetail WHERE id = {0}",
                        id_pres);

                    if (!AccessDatabase.Query(con, sumQueryString, out dr_MR_MS))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 398", ParizMessageIcon.Error, "Error 398");
                        return false;
                    }



                    int MR;

                    // MR holds the net amount here, not a quantity. Example: SumOfMP 400000 and
                    // SumOfMS 120000 give 280000. A null MP sum leaves 0, and a null MS sum leaves
                    // the gross.
                    MR = 0;
                    if (dr_MR_MS != null)
                    {
                        if (!dr_MR_MS.IsNull("SumOfMP"))
                        {
                            MR = Convert.ToInt32(dr_MR_MS["SumOfMP"]);

                            if (!dr_MR_MS.IsNull("SumOfMS"))
                                MR -= Convert.ToInt32(dr_MR_MS["SumOfMS"]);

                        }
                    }

                    // A prescription that has any non-visit service is counted only as a service
                    // prescription, and its whole net amount (visits included) goes to
                    // ServicePatient. Only prescriptions with visits alone add to PreCount and
                    // VisitPatient.
                    if ((int)resultObject2 > 0)
                    {
                        // Despite its name, VisitCount counts service prescriptions, one per
                        // prescription, and fills the second slot for each type.
                        VisitCount[ptype] = (int)VisitCount[ptype] + 1;
                        ServicePatient[ptype] = (int)ServicePatient[ptype] + MR;
                    }
                    else if ((int)resultObject1 > 0)
                    {
                        // Adds the number of visit lines, so a prescription with two visits adds
                        // 2.
                        PreCount[ptype] = (int)PreCount[ptype] + (int)resultObject1;
                        VisitPatient[ptype] = (int)VisitPatient[ptype] + MR;
                    }
                        
                }

                #region outpatient search index:

                // The cover settings come from the single Cover row with ID 1.
                string queryString = "SELECT * FROM Cover WHERE ID=1";
                DataRow dr_Result = null;
                if (!AccessDatabase.Query(con, queryString, out dr_Result))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 353", ParizMessageIcon.Error, "Error 353");
                    return false;
                }
                // The customer name is used when no Cover row or centre name is stored.
                string name = DordeRa.MedicalVars.customerName;
                if (dr_Result != null &&  !dr_Result.IsNull("centername"))
                    name = (string)dr_Result["centername"];

                string okstr = "دندانپزشک";



                SortedList pl = new SortedList();

                string title_str;

                title_str = @"<div style=""line-height:1.4;""><b>اداره کل بیمه سلامت استان ";

                // dr_Result is used without a null check here. The earlier null guard covers only
                // the name.
                if (!dr_Result.IsNull("statename"))
                    title_str += (string)dr_Result["statename"];

                title_str += @"</b><br/>";

                // N0 formatting adds group separators to the count.
                title_str += @"احتراما به پیوست تعداد  <b>" + cnt.ToString("N0") + @"</b>  نسخه و  ";

                int total_report_office = 0;
                if (!this.GetPresReportCount_KD(_bid, _year, _month, 0, out total_report_office, specialty_index))
                {
                    _Result_Report = false;
                    return false;
                }


                title_str += @"<b> . . . . </b>";

                // Slots start at param8 because param2, param6 and param7 are used for code,
                // address and phone.
                int j = 8;
                int total = 0;

                // This fixed order of types (1051, 1057, 1053, 1054, 1052, 1058) matches the
                // parameter slots param8 to param25, three slots per type. Changing the order
                // moves values into other columns of the cover.
                for (int i = 1; i <= 6; i++)
                {
                    int ptipe;

                    if (i == 1)
                        ptipe = 1051;
                    else if (i == 2)
                        ptipe = 1057;
                     else if (i == 3)
                        ptipe = 1053;
                    else if (i == 4)
                        ptipe = 1054;
                    else if (i == 5)
                        ptipe = 1052;
                    else
                        ptipe = 1058;

                    // Slot order per type is PreCount, VisitCount, ServicePatient. Example: type
                    // 1051 fills param8 to param10, and type 1058 fills param23 to param25.
                    pl.Add(@"param" + j.ToString(), PreCount[(int)ptipe]);
                    j++;
                    pl.Add(@"param" + j.ToString(), VisitCount[(int) ptipe]);
                    j++;
                    pl.Add(@"param" + j.ToString(), ServicePatient[(int)ptipe]);
                    j++;

                    // The total for the title is the sum of net service amounts plus net
                    // visit-only amounts, over the six listed types only. Types 1055 and 1056 are
                    // not added.
                    total += (int)ServicePatient[(int)ptipe] + (int)VisitPatient[(int)ptipe];
                }


                // The total is shown with group separators, followed by the month name and the
                // year as given.
                title_str += @"  برگ فهرست نسخه به مبلغ  <b>" + total.ToString("N0") + @"</b>  ریال در ماه  <b>" + DateAdv.PersianMonth(this._month) + @"</b>  سال  <b>" + this._year.ToString() + @"</b>  به شرح جدول زیر شامل نسخ  ";

                title_str += @"<b>" + okstr + @"</b>";

                title_str += @"  جهت رسیدگی به اسناد پزشکی و دستور پرداخت ارسال می گردد.";

                title_str += @"</div>";


                pl.Add("title", title_str);

                //======
                string code = ContractInf.GetContarctCode(_bid);
                // A null address keeps the empty string, so only the label appears.
                string address = "";
                if (!dr_Result.IsNull("Address"))
                    address = (string)dr_Result["Address"];

                string tel = "", mobile = "" , phone = "";
                if (!dr_Result.IsNull("Tel"))
                    tel = (string)dr_Result["Tel"];
                if (!dr_Result.IsNull("mobile"))
                    mobile = (string)dr_Result["mobile"];

                // Example: tel A and mobile B give "A - B"; with only one of them, there is no
                // separator.
                phone = tel;
                if (mobile != "")
                {
                    if (phone != "")
                        phone += @" - ";
                    phone += mobile;
                }


                address = @"<b>آدرس:</b>  " + address;
                phone = @"<b>تلفن:</b>  " + phone;

                // param1, param3, param4 and param5 are not set by this method.
                pl.Add("param2", code);
                pl.Add("param6", address);
                pl.Add("param7", phone);

                //======

                name = @"نام پزشک / موسسه:  <b>" + name + @"</b>";
                // The centre name comes from the Cover row when present, else the customer name.
                pl.Add("centername", name);
                pl.Add("parnak", ReportAdv.GetReportFooter());
                #endregion


                Stream stm_mrt = null;
                // Callers here pass no value, so the newer template is used.
                if (newCover)
                {
                    stm_mrt = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.cover_khadamat03.mrz");
                    // Fills param_c1 to param_c9 with resource b1, except param_c5, which gets b2.
                    for (int i = 1; i <= 9; i++)
                    {
                        if(i == 5)
                            pl.Add("param_c" + i.ToString(), Dentist.Properties.Resources.b2);
                        else
                            pl.Add("param_c" + i.ToString(), Dentist.Properties.Resources.b1);
                    }
                }
                else
                {
                    stm_mrt = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.cover_khadamat.mrt");
                }

                // The path is rebuilt from _final_path and specialty_index, which gives the folder
                // PrepareDirectory made for that index.
                string strFile = _final_path;
                if (specialty_index != 0)
                    strFile += @"\Doctor" + specialty_index.ToString();
                strFile += @"\cover.pdf";

                // The cover has parameters only and no dataset.
                JalbeLor pr1 = new JalbeLor(stm_mrt, pl, "جلد گزارش بیمه", strFile);

                TeltazoReportStruct ReportListTemp = new TeltazoReportStruct();
                ReportListTemp.Report_Type = TeltazoReportType.COVER_KHADAMAT_DARMANI;
                ReportListTemp.Report_Name = "جلد گزارش بیمه";
                // Indexes 1 to 3 add a suffix to the report name; index 0 keeps the plain name.
                switch (specialty_index)
                {
                    case 1:
                        ReportListTemp.Report_Name += " - عمومی";
                        break;
                    case 2:
                        ReportListTemp.Report_Name += " - متخصص";
                        break;
                    case 3:
                        ReportListTemp.Report_Name += " - فوق تخصص";
                        break;
                    default:
                        break;
                }

                ReportListTemp.stiReport = pr1;
                _ReportList.Add(ReportListTemp);
                return true;
            }
            catch (Exception ex)
            {
                // Closes here and again in finally; a null connection makes Close throw, which the
                // empty catch swallows.
                try
                { con.Close(); }
                catch { }
                Error.SaveToFile(ex, "Error 356");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 356", ParizMessageIcon.Error, "Error 356");
                return false;
            }
            finally
            {
                // Closing twice after the catch is harmless for OleDbConnection.
                if (con != null)
                    con.Close();
            }
        }


        /// <summary>
        /// Builds the Salamat cover from one grouped query. The inner query sums visit and
        /// non-visit amounts per prescription and flags whether each kind is present; the outer
        /// query totals them per sub-type. Example: a prescription with a visit of MP 100000 and MS
        /// 30000 and a service of MP 500000 and MS 150000 adds 1 to both CntVisit and CntService,
        /// 70000 to the visit net and 350000 to the service net.
        /// </summary>
        private bool CoverForKhadamat(string des_path, int specialty_index)
        {
            // Always true, so the newer template branch below is the one that runs.
            bool bl_new_cover = true;
            try
            {
                // In Access, IIF treats a null gid as not 51, so a detail line without a
                // ServiceDetail2 match counts as a service. The inner join means prescriptions
                // with no detail lines are not counted at all.
                string queryString = string.Format(@"SELECT Prescription.PT, SUM(VisitMP) AS VisitTotal,  SUM(VisitMS) AS VisitPatient,   SUM(ServiceMP) AS ServiceTotal,   
                        SUM(ServiceMS) AS ServicePatient, SUM(VisitCount) AS CntVisit,   SUM(ServiceCount) AS CntService, COUNT(*) AS PresCount  FROM(
                        SELECT Prescription.id, Prescription.PT, SUM(IIF(ServiceDetail2.gid=51, PresDetail.MP,0)) AS VisitMP,  
                        SUM(IIF(ServiceDetail2.gid=51, PresDetail.MS,0)) AS VisitMS,  SUM(IIF(ServiceDetail2.gid=51, 0, PresDetail.MP)) AS ServiceMP,  
                        SUM(IIF(ServiceDetail2.gid=51, 0, PresDetail.MS)) AS ServiceMS, MAX(IIF(ServiceDetail2.gid=51, 1,0)) AS VisitCount, 
                        MAX(IIF(ServiceDetail2.gid=51, 0,1)) AS ServiceCount FROM (Prescription INNER JOIN PresDetail ON Prescription.id = PresDetail.id) 
                        LEFT JOIN ServiceDetail2 ON PresDetail.sid = ServiceDetail2.sid
                        WHERE Mid(Prescription.RD,1,4)='{0}' AND Prescription.PT > 1050
                        GROUP BY Prescription.id, Prescription.PT
                        )A GROUP BY A.PT",
                        this._date_pattern
                        );

                DataTable dt_Total = null;

                // This uses its own connection from the connection string, not the caller's open
                // connection.
                if (!Database.Query(DordeRa.MedicalVars.dataConnectionString, queryString, out dt_Total))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 348", ParizMessageIcon.Error, "Error 348");
                    return false;
                }

                #region outpatient search index:

                // Preset with zero for 1051 to 1058, so types with no rows still show 0 on the
                // cover.
                SortedList PreCount = new SortedList();
                SortedList VisitCount = new SortedList();
                SortedList VisitPatient = new SortedList();
                SortedList ServicePatient = new SortedList();

                for (int i = 1; i <= 8; i++)
                {
                    PreCount.Add(1050 + i, 0);
                    VisitCount.Add(1050 + i, 0);
                    VisitPatient.Add(1050 + i, 0);
                    ServicePatient.Add(1050 + i, 0);
                }

                // Counts only prescriptions that have at least one detail line.
                int presCntAll = 0;
                foreach (DataRow dr in dt_Total.Rows)
                {
                    // A PT outside 1051 to 1058 is added as a new key but is never read by the
                    // six-type loop.
                    int ptype = Convert.ToInt32(dr["PT"]);
                    presCntAll += Convert.ToInt32(dr["PresCount"]);
                    // Number of prescriptions in this type that have at least one visit line.
                    VisitCount[ptype] = Convert.ToInt32(dr["CntVisit"]);
                    // VisitPatient is filled from the CntService column, so the second cover
                    // parameter for each type is a count of prescriptions that have services.
                    VisitPatient[ptype] = Convert.ToInt32(dr["CntService"]);
                    // PreCount ends up holding the visit amount minus the patient share, not a
                    // prescription count. The cover's total of payable amounts adds this to
                    // ServicePatient.
                    PreCount[ptype] = Convert.ToInt32(dr["VisitTotal"]) - Convert.ToInt32(dr["VisitPatient"]);
                    // Net service amount: gross service MP minus the patient's service MS.
                    ServicePatient[ptype] = Convert.ToInt32(dr["ServiceTotal"]) - Convert.ToInt32(dr["ServicePatient"]);
                }


                // Same Cover row as in the per-prescription method, read through its own
                // connection.
                queryString = "SELECT * FROM Cover WHERE ID=1";
                DataRow dr_Result = null;
                if (!Database.Query(DordeRa.MedicalVars.dataConnectionString, queryString, out dr_Result))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 353", ParizMessageIcon.Error, "Error 353");
                    return false;
                }
                string name = DordeRa.MedicalVars.customerName;
                if (dr_Result != null && !dr_Result.IsNull("centername"))
                    name = (string)dr_Result["centername"];

                string okstr = "دندانپزشک";

                SortedList pl = new SortedList();

                string title_str;

                title_str = @"<div style=""line-height:1.4;""><b>اداره کل بیمه سلامت استان ";

                if (!dr_Result.IsNull("statename"))
                    title_str += (string)dr_Result["statename"];

                title_str += @"</b><br/>";

                // Unlike the other method, prescriptions without detail lines are not in this
                // count.
                title_str += @"احتراما به پیوست تعداد  <b>" + presCntAll.ToString("N0") + @"</b>  نسخه و  ";

                int total_report_office = 0;
                if (!this.GetPresReportCount_KD(_bid, _year, _month, 0, out total_report_office, specialty_index))
                {
                    _Result_Report = false;
                    return false;
                }

                title_str += @"<b> . . . . </b>";

                // Same slot numbering as the other method, param8 to param25.
                int paramIndex = 8;
                int allPayable = 0;
                
                for (int i = 1; i <= 6; i++)
                {
                    int ptipe;

                    if (i == 1)
                        ptipe = 1051;
                    else if (i == 2)
                        ptipe = 1057;
                     else if (i == 3)
                        ptipe = 1053;
                    else if (i == 4)
                        ptipe = 1054;
                    else if (i == 5)
                        ptipe = 1052;
                    else
                        ptipe = 1058;

                    // Slot order here is visit count, service count and net service amount.
                    // Example: type 1051 gets param8 for prescriptions with visits, param9 for
                    // prescriptions with services, and param10 for the service net.
                    pl.Add(@"param" + paramIndex.ToString(), VisitCount[(int) ptipe]);
                    paramIndex++;
                    pl.Add(@"param" + paramIndex.ToString(), VisitPatient[(int)ptipe]);
                    paramIndex++;
                    pl.Add(@"param" + paramIndex.ToString(), ServicePatient[(int)ptipe]);
                    paramIndex++;

                    // Continuing the example above: 350000 + 70000 gives 420000 for that
                    // prescription.
                    allPayable += Convert.ToInt32(ServicePatient[(int)ptipe]) + Convert.ToInt32(PreCount[(int)ptipe]);
                }


                title_str += @"  برگ فهرست نسخه به مبلغ  <b>" + allPayable.ToString("N0") + @"</b>  ریال در ماه  <b>" + DateAdv.PersianMonth(this._month) + @"</b>  سال  <b>" + this._year.ToString() + @"</b>  به شرح جدول زیر شامل نسخ  ";

                title_str += @"<b>" + okstr + @"</b>";

                title_str += @"  جهت رسیدگی به اسناد پزشکی و دستور پرداخت ارسال می گردد.";

                title_str += @"</div>";


                pl.Add("title", title_str);


                //======
                string code = ContractInf.GetContarctCode(_bid);
                string address = "";
                if (!dr_Result.IsNull("Address"))
                    address = (string)dr_Result["Address"];

                string tel = "", mobile = "" , phone = "";
                if (!dr_Result.IsNull("Tel"))
                    tel = (string)dr_Result["Tel"];
                if (!dr_Result.IsNull("mobile"))
                    mobile = (string)dr_Result["mobile"];

                phone = tel;
                if (mobile != "")
                {
                    if (phone != "")
                        phone += @" - ";
                    phone += mobile;
                }


                address = @"<b>آدرس:</b>  " + address;
                phone = @"<b>تلفن:</b>  " + phone;

                pl.Add("param2", code);
                pl.Add("param6", address);
                pl.Add("param7", phone);
                //======



                #endregion



                name = @"نام پزشک / موسسه:  <b>" + name + @"</b>";
                pl.Add("centername", name);
                pl.Add("parnak", ReportAdv.GetReportFooter());



                Stream stm_mrt = null;
                // Same template and image parameters as the other method.
                if (bl_new_cover)
                {

                    stm_mrt = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.cover_khadamat03.mrz");
                    for (int i = 1; i <= 9; i++)
                    {
                        if (i == 5)
                            pl.Add("param_c" + i.ToString(), Dentist.Properties.Resources.b2);
                        else
                            pl.Add("param_c" + i.ToString(), Dentist.Properties.Resources.b1);
                    }
                }
                else
                {
                    stm_mrt = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.cover_khadamat.mrt");
                }

                // Same cover path rule as the other method, so either method overwrites the same
                // cover.pdf.
                string strFile = _final_path;
                if (specialty_index != 0)
                    strFile += @"\Doctor" + specialty_index.ToString();
                strFile += @"\cover.pdf";

                // Only the report object is built here; Load saves it.
                JalbeLor pr1 = new JalbeLor(stm_mrt, pl, "جلد گزارش بیمه", strFile);

                TeltazoReportStruct ReportListTemp = new TeltazoReportStruct();
                ReportListTemp.Report_Type = TeltazoReportType.COVER_KHADAMAT_DARMANI;
                ReportListTemp.Report_Name = "جلد گزارش بیمه";
                switch (specialty_index)
                {
                    case 1:
                        ReportListTemp.Report_Name += " - عمومی";
                        break;
                    case 2:
                        ReportListTemp.Report_Name += " - متخصص";
                        break;
                    case 3:
                        ReportListTemp.Report_Name += " - فوق تخصص";
                        break;
                    default:
                        break;
                }

                ReportListTemp.stiReport = pr1;
                _ReportList.Add(ReportListTemp);
                return true;
            }
            catch (Exception ex)
            {
                // No connection is held here, so the catch only logs and reports.
                Error.SaveToFile(ex, "Error 356");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 356", ParizMessageIcon.Error, "Error 356");
                return false;
            }
        }
        

        /// <summary>
        /// Builds the Niroo cover. For each prescription of type _bid in the month it reads the
        /// count and sums of the visit lines and the non-visit lines, and adds them to the totals
        /// using the configured method. It then fills param1 to param15 from those totals and the
        /// Cover row. It opens its own connection, which is closed in finally.
        /// </summary>
        private bool CoverForNiroo()
        {
            OleDbConnection con = null;
            try
            {
                con = new OleDbConnection(DordeRa.MedicalVars.dataConnectionString);
                con.Open();
                string whereStr = "";
                
                // Filtered by _bid, which is 104 on its only call path here, from
                // Save_Niroohaye_Mosalah.
                string strQueryPres = string.Format(@"SELECT id FROM Prescription WHERE Mid(RD,1,4)='{0}' and pt={1} {2}",
                        _date_pattern , _bid,
                        whereStr
                        );

                DataTable dtPres = null;
                if (!AccessDatabase.Query(con, strQueryPres, out dtPres))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 301", ParizMessageIcon.Error, "Error 301");
                    return false;
                }

                // The progress bar goes up one step per prescription.
                ThreadFunction.SetProgressBarMaximum(this.WaitForm, this.WaitForm.progressBar1, dtPres.Rows.Count);
                ThreadFunction.SetProgressBarValue(this.WaitForm, this.WaitForm.progressBar1, 0);


                int cntVisitPres = 0, cntServicePres = 0;
                long sum_MP_Visit = 0, sum_MS_Visit = 0, sum_MP_Service = 0, sum_MS_Service = 0;
                // Each query returns a single aggregate row, read through the DataRow overload.
                DataRow resultObject = null, resultObject2 = null;
                foreach (DataRow dr in dtPres.Rows)
                {
                    ThreadFunction.SetProgressBarValue(this.WaitForm, this.WaitForm.progressBar1, WaitForm.progressBar1.Value + 1);

                    int id_pres = (int)dr["id"];

                    int ServiceCount, ServiceCount2;
                    string qr1 = string.Format
                    (
                        @"SELECT Count(*) AS ServiceCount,Sum(PresDetail.MP) AS SumOfMP, Sum(PresDetail.MS) AS SumOfMS
                        FROM PresDetail LEFT JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid 
                        WHERE PresDetail.id={0} AND ServiceDetail2.gid={1}",
                        id_pres,
                        51
                    );
                    // Non-visit lines. Lines without a ServiceDetail2 match have a null gid and
                    // fall into neither query.
                    string qr2 = string.Format
                    (
                        @"SELECT Count(*) AS ServiceCount,Sum(PresDetail.MP) AS SumOfMP, Sum(PresDetail.MS) AS SumOfMS
                        FROM PresDetail LEFT JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid 
                        WHERE PresDetail.id={0} AND ServiceDetail2.gid<>{1}",
                        id_pres,
                        51
                    );

                    //تعداد ویزیت

                    if (!AccessDatabase.Query(con, qr1, out resultObject))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 302", ParizMessageIcon.Error, "Error 302");
                        return false;
                    }

                    // تعداد خدمت

                    if (!AccessDatabase.Query(con, qr2, out resultObject2))
                    {
                        _Result_Report = false;
                        ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                        ParizMessage.ShowOkMessage("خطای شماره 303", ParizMessageIcon.Error, "Error 303");
                        return false;
                    }




                    // Count is never null, but Sum over no rows is, so each sum falls back to 0.
                    ServiceCount = resultObject.IsNull("ServiceCount") ? 0 : Convert.ToInt32(resultObject["ServiceCount"]);
                    ServiceCount2 = resultObject2.IsNull("ServiceCount") ? 0 : Convert.ToInt32(resultObject2["ServiceCount"]);
                    int visit_MP = resultObject.IsNull("SumOfMP") ? 0 : Convert.ToInt32(resultObject["SumOfMP"]);
                    int service_MP = resultObject2.IsNull("SumOfMP") ? 0 : Convert.ToInt32(resultObject2["SumOfMP"]);
                    int visit_MS = resultObject.IsNull("SumOfMS") ? 0 : Convert.ToInt32(resultObject["SumOfMS"]);
                    int service_MS = resultObject2.IsNull("SumOfMS") ? 0 : Convert.ToInt32(resultObject2["SumOfMS"]);




                    // In method 0, visits and services are tallied on their own, so one
                    // prescription can add to both counts.
                    if ((int)Parameters.NirooCoverCalcMethod == 0)
                    {
                        // Example: visit MP 100000 and MS 30000 with service MP 500000 and MS
                        // 150000. Method 0 adds 1 to each count, 100000 and 30000 to the visit
                        // sums, and 500000 and 150000 to the service sums.
                        if (ServiceCount2 > 0)
                            cntServicePres++;
                        if (ServiceCount > 0)
                            cntVisitPres++;
                        sum_MP_Visit += visit_MP;
                        sum_MS_Visit += visit_MS;
                        sum_MP_Service += service_MP;
                        sum_MS_Service += service_MS;
                    }
                    else
                    {
                        // In the alternate method, a prescription that has both visits and
                        // services counts once, as a service prescription, and its visit amounts
                        // are folded into the service sums.
                        if (ServiceCount2 > 0)
                        {
                            // Same example in this method: only the service count rises, and the
                            // service sums get 600000 and 180000.
                            cntServicePres++;
                            sum_MP_Service += service_MP + visit_MP;
                            sum_MS_Service += service_MS + visit_MS;
                        }
                        else if (ServiceCount > 0)
                        {
                            // Reached only when the prescription has visit lines and no other
                            // lines.
                            cntVisitPres++;
                            sum_MP_Visit += visit_MP;
                            sum_MS_Visit += visit_MS;
                        }
                    }


                }


                #region output search index:

                // Bank, account, address and phone data come from the single Cover row with ID 1.
                string queryString = "SELECT * FROM Cover WHERE ID=1";


                DataRow dr_Result = null;
                if (!AccessDatabase.Query(con, queryString, out dr_Result))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 306", ParizMessageIcon.Error, "Error 306");
                    return false;
                }


                // These eight strings become param1 to param8 in order.
                string[] strParam = new string[8];
                for (int i = 0; i <= 7; i++)
                    strParam[i] = "";


                // The service type label is fixed for every cover.
                strParam[0] = "<b>نوع خدمت:</b> دندانپزشکی";

                string XCenterName = "";
                if (!dr_Result.IsNull("CenterName"))
                {
                    XCenterName = (string)dr_Result["CenterName"];
                }

                // An empty name still shows the label.
                strParam[1] = @"<b>نام مرکز:</b> " + XCenterName;


                // Month name followed by the year as given.
                strParam[2] = @"<b>ماه:</b> " + DateAdv.PersianMonth(this._month) + @" " + this._year.ToString();
                // The contract code for _bid, as in the file headers.
                strParam[3] = @"<b>کد کامپیوتری:</b> " + ContractInf.GetContarctCode(_bid);
                string XAccountNo = "";
                // Account number and bank name are stored in their own Niroo columns.
                if (!dr_Result.IsNull("niroo_AccountNo"))
                    XAccountNo = (string)dr_Result["niroo_AccountNo"];
                strParam[4] = @"<b>شماره حساب:</b> " + XAccountNo;
                string XBankName = "";
                if (!dr_Result.IsNull("niroo_BankName"))
                    XBankName = (string)dr_Result["niroo_BankName"];
                strParam[5] = @"<b>نام بانک:</b> " + XBankName;

                string XAddress = "";
                if (!dr_Result.IsNull("Address"))
                    XAddress = (string)dr_Result["Address"];
                // The address is passed without a label, unlike the Salamat cover.
                strParam[6] = XAddress;

                string XTel = "", XMobile = "", XPhones = "";
                if (!dr_Result.IsNull("Tel"))
                    XTel = (string)dr_Result["Tel"];
                if (!dr_Result.IsNull("mobile"))
                    XMobile = (string)dr_Result["mobile"];

                XPhones = XTel;
                if (XMobile != "")
                {
                    // Unlike the Salamat cover, tel and mobile are joined with a newline here.
                    if (XPhones != "")
                        XPhones += '\n';
                    XPhones += XMobile;
                }
                strParam[7] = XPhones;

                SortedList pl = new SortedList();

                // param1 to param8 are taken from strParam[0] to strParam[7].
                for (int i = 0; i <= 7; i++)
                    pl.Add("param" + (i + 1).ToString(), strParam[i]);

                // param9 and param12 hold prescription counts; param10 and param13 hold gross
                // amounts.
                pl.Add("param9", cntVisitPres);
                pl.Add("param12", cntServicePres);
                pl.Add("param10", sum_MP_Visit);
                // The cover shows the gross amount and the insurer's net share (gross minus
                // patient share) for visits and for services.
                pl.Add("param11", sum_MP_Visit - sum_MS_Visit);
                pl.Add("param13", sum_MP_Service);
                pl.Add("param14", sum_MP_Service - sum_MS_Service);


                // Empty when no state name is stored, so no province text appears.
                string province = "";
                if (!dr_Result.IsNull("statename"))
                    province = (string)dr_Result["statename"];
                if (province != "")
                    province = " استان " + province;

                // param15 holds the province text, or an empty string.
                pl.Add("param15", province);
                pl.Add("parnak", ReportAdv.GetReportFooter());
                #endregion

                Stream stm_mrt = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dentist.StiReport.cover_niroo.mrt");

                // The Niroo cover always goes into the base folder with no Doctor subfolder.
                string strFile = _final_path;

                strFile += @"\cover.pdf";

                JalbeLor pr1 = new JalbeLor(stm_mrt, pl, "جلد گزارش بیمه", strFile);

                TeltazoReportStruct ReportListTemp = new TeltazoReportStruct();

                // The cover type marks it apart from the Salamat cover in _ReportList.
                ReportListTemp.Report_Type = TeltazoReportType.COVER_NIROO_MOSALAH;
                ReportListTemp.Report_Name = "جلد گزارش بیمه";

                ReportListTemp.stiReport = pr1;
                _ReportList.Add(ReportListTemp);
              

                return true;
            }
            catch (Exception ex)
            {
                // Closed here and again in finally, as in the Salamat cover.
                try
                { con.Close(); }
                catch { }
                Error.SaveToFile(ex, "Error 309");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this.WaitForm, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 309", ParizMessageIcon.Error, "Error 309");
                return false;
            }
            finally
            {
                if (con != null)
                    con.Close();
            }
        }


        /// <summary>
        /// Overload that passes index 0.
        /// </summary>
        private bool GetPresReportCount_KD(int insuranceType, int year, int month, int doctorid, out int pres_report_count)
        {
            int specialty_index = 0;
            return GetPresReportCount_KD(insuranceType ,  year , month , doctorid , out pres_report_count ,specialty_index);
        }

        /// <summary>
        /// Always reports zero and succeeds, so the result never changes the cover.
        /// </summary>
        private bool GetPresReportCount_KD(int insuranceType , int year , int month, int doctorid, out int pres_report_count , int specialty_index)
        {
            pres_report_count = 0;
            return true;
        }
        #endregion

        /// <summary>
        /// Starts a process whose file name is the output folder. The button is shown only after
        /// Load's dialog returns, by which time PrepareDirectory has normally set _final_path.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            Process pr = new Process();
            pr.StartInfo.FileName = _final_path;
            pr.Start();
        }
    }
}
