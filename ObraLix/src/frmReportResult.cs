/*
 * Builds insurance prescription-list reports for one insurer code, period and set of filters,
 * writes them as PDF files into a fresh output folder, and lists them for viewing. Load runs
 * MakeReportFiles on a separate thread behind a modal wait form. The worker opens a connection,
 * prepares the folder, and queries and sorts the prescription rows. It then passes the rows down a
 * chain that may split them by PT, by PC and by sid before AddDataRowToReportList builds one
 * report per group. Each report is appended to _ReportList, which Load reads only after the wait
 * form closes, together with _Result_Report and _final_path.
 */
using System;
using System.IO;
using System.Data;
using BralaTix;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DataSet = System.Data.DataSet;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using Ionic.Zip;
using DordeRa;
using ObraLix.MultiClinic;
using Reports = GalviLor.Reports;

namespace ObraLix
{
    /// <summary>
    /// Every filter field below is assigned in the constructor and only read afterwards.
    /// _final_path, _ReportList, _Result_Report and WaitForm are the state that changes during a
    /// run.
    /// </summary>
    public class frmReportResult : Form
    {
        /// <summary>
        /// Holds reports in creation order. Load adds one list item and writes one PDF per entry,
        /// and listView1_Click maps a clicked item back to an entry by the same index.
        /// </summary>
        private List<GalviLorStruct> _ReportList = new List<GalviLorStruct>();
        /// <summary>
        /// Insurer code that selects the SQL filter, output folder name, merge rule, data layout,
        /// header text and report file. The codes 103, 104, 105, 109, 201 and 301 have named
        /// branches; other codes fall through to the generic ones.
        /// </summary>
        private int _bid;
        /// <summary>
        /// _year is used unpadded in folder names and titles. _month and _monthTo bound the SQL
        /// date range, while the folder name, titles and the Tamin and Komiteh cover calls use
        /// _month alone.
        /// </summary>
        private int _year, _month, _monthTo;
        /// <summary>
        /// Sort choices, read only when MedicalVars.isClinic is set: 1 sorts by nd, 2 by pc, 3 by
        /// gid then sid, and any other value adds no key.
        /// </summary>
        private int _sort1, _sort2, _sort3;
        /// <summary>
        /// Base folder. The run's own folder is created inside it, and the zip archive is saved
        /// beside that folder.
        /// </summary>
        private string _path;
        /// <summary>
        /// Output folder of this run. It is set in PrepareDirectory before any report is built and
        /// is used for the PDF paths, the Tamin Excel file, the zip and the folder button.
        /// </summary>
        private string _final_path;
        private string _date_pattern;
        private string _date_patternTo;
        /// <summary>
        /// Fund filter used by the 105 branches: 0 takes every PT from 1050 to 1059, and any other
        /// value takes one exact PT.
        /// </summary>
        private int _bid_khadamat;
        /// <summary>
        /// Splitting by fund takes effect only when _bid is 105 and _bid_khadamat is 0. The doctor
        /// and service flags below follow the same rule and split only when their own filter is 0.
        /// </summary>
        private bool _separation_bid;
        /// <summary>
        /// Doctor filter matched against Prescription.pc; 0 means no filter.
        /// </summary>
        private int _pc;
        private bool _separation_pc;
        /// <summary>
        /// Service filter: 0 takes all services, 14000 to 14003 are the visit selections handled in
        /// FillPresDataTable, and any other value is an exact PresDetail.sid.
        /// </summary>
        private int _serviceid;
        private bool _separation_service;

        /// <summary>
        /// Created in Load. The worker hides it through ThreadFunction.SetControlVisible, and
        /// hiding a modal form is what lets ShowDialog in Load return.
        /// </summary>
        private frmWait WaitForm;
        /// <summary>
        /// Set to true only after the data chain and the cover steps finish without error. Load
        /// creates list items only when it is true.
        /// </summary>
        private bool _Result_Report;

        /// <summary>
        /// Rows per page for the Komiteh list and its page count, and rows per column in the
        /// Salamat visit layout.
        /// </summary>
        private const int KOMITEH_MAX_RECORD = 20;    

        /// <summary>
        /// Passed to ReportAdv and to ClinicSelection.GetSelectionWhere. The type allows null, and
        /// the value is handed on unchanged.
        /// </summary>
        private int? ClinicCode;

        #region Initialize Forms
        /// <summary>
        /// Only stores the run's settings and builds the two date patterns. No query or file work
        /// starts until the form loads.
        /// </summary>
        public frmReportResult(int? clinicCode,
            int bid,
            int bid_khadamat, bool separation_bid,
            int year, int month, int monthTo,
            int sort1, int sort2, int sort3,
            string path,
            int pc, 
            bool separation_pc,
            int serviceid,
            bool separation_service)
        {
            InitializeComponent();
            // The form shows the same icon as the running executable.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;

            this.ClinicCode = clinicCode;
            this._bid = bid;
            this._bid_khadamat = bid_khadamat;
            this._separation_bid = separation_bid;
            this._year = year;
            this._month = month;
            this._monthTo = monthTo;
            this._sort1 = sort1;
            this._sort2 = sort2;
            this._sort3 = sort3;
            this._path = path;
            this._pc = pc;
            this._separation_pc = separation_pc;
            this._serviceid = serviceid;
            this._separation_service = separation_service;
            // Both patterns are two-digit year plus two-digit month, e.g. year 1402 and month 7
            // give "0207". The year needs at least three digits or Substring(2) throws.
            _date_pattern = _year.ToString().Substring(2) + month.ToString("D2");
            // _date_patternTo uses the same _year as the start pattern, so the range stays within
            // one year.
            _date_patternTo = _year.ToString().Substring(2) + monthTo.ToString("D2");
        }
       
        /// <summary>
        /// Runs when the form is first shown. It blocks in the wait dialog during generation, then
        /// fills the list and writes the PDFs. The Excel step and the result controls at the end
        /// run whether or not _Result_Report is true.
        /// </summary>
        private void frmOutputResult_Load(object sender, EventArgs e)
        {
            // The report thread runs while frmWait is shown modally. ShowDialog returns only after
            // the wait form is hidden, so _Result_Report and _ReportList are read here only once
            // the worker has finished with them.
            Thread MakeReportThread = new Thread(new ThreadStart(MakeReportFiles));
            // The thread is STA because the report building it does may touch COM or UI components
            // that need a single-threaded apartment.
            MakeReportThread.SetApartmentState(ApartmentState.STA);
            // The worker runs at the highest thread priority while the UI thread waits in the
            // modal dialog.
            MakeReportThread.Priority = ThreadPriority.Highest;
            // Load does not call Start on the thread itself; it hands the thread object to
            // frmWait.
            WaitForm = new frmWait(MakeReportThread);
            WaitForm.ShowDialog();
            // When the run failed, the list stays empty and no PDF is written, but the result
            // label and folder button still appear below.
            if (this._Result_Report)
            {
                for (int i = 0; i < _ReportList.Count; i++)
                {
                   // Image index 0 gives every entry the first icon in imageList1. List items and
                   // _ReportList entries are added in step, so their indexes match.
                   listView1.Items.Add(_ReportList[i].Report_Name, 0);
                   // The PDFs are written on the UI thread, after generation, with one file per
                   // entry in _ReportList.
                   _ReportList[i].stiReport.SaveAsPdf();
                }
            }

            // Create Excel Output (Tamin)
            if (_bid == 103)
                OutputForms.OutputExcel.CreateExcel(_year, _month, _final_path);

            lblResult.Visible = true;
            btnOpenFolder.Visible = true;
        }

        #endregion

        #region Functions
        /// <summary>
        /// Worker body, and the order of its steps matters. The folder must exist and _final_path
        /// must be set before the data chain builds report paths inside it. The cover and TotalPres
        /// steps receive _ReportList by reference only after the chain has added its lists, so
        /// anything they add comes after the lists.
        /// </summary>
        private void MakeReportFiles()
        {
            DatabaseConnection con = null;
            string outputPath;

            try
            {
                // Open connection
                con = MedicalVars.DataConnection.GetOpenConnection();

                // Prepare Output directory
                if (!PrepareDirectory(out outputPath))
                {
                    // PrepareDirectory has already logged the error, hidden the wait form and
                    // shown its message, so only the flag is set here.
                    this._Result_Report = false;
                    return;
                }

                DataRow[] presDataRowCollection;
                // Fill Presdata
                if (!FillPresDataTable(con, out presDataRowCollection))
                {
                    // FillPresDataTable and the chain below it show their own error messages, so
                    // this path only records the failure and returns.
                    this._Result_Report = false;
                    return;
                }

                // Prepare Komiteh Cover
                if (_bid == 109)
                {
                    // Code 109 gets a Komiteh cover and 103 a Tamin cover. Each block makes its
                    // own ReportAdv for ClinicCode.
                    ReportAdv reportAdv = new ReportAdv(ClinicCode);
                    reportAdv.KomitehCover(_year, _month,_final_path,ref _ReportList);
                }
                // Prepare Tamin Cover
                if (_bid == 103)
                {
                    ReportAdv reportAdv = new ReportAdv(ClinicCode);
                    reportAdv.TaminCover(_year, _month, _final_path,ref _ReportList);
                }

                // Prepare TotalPres (Komiteh, NirooMosalah, Salamat, Tamin)
                if (_bid == 109 
                    || _bid == 104
                    || _bid == 105
                    || _bid == 103)
                {
                    // TotalPres runs for 109, 104, 105 and 103, so Komiteh and Tamin runs get both
                    // a cover call and a TotalPres call.
                    ReportAdv reportAdv = new ReportAdv(ClinicCode);
                    reportAdv.TotalPres(_year, _month, _final_path, ref _ReportList);
                }
                // Set before the wait form is hidden, because hiding it lets Load continue and
                // read this flag.
                _Result_Report = true;

                // Close Wait Form               
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                try
                {
                    con.Close();
                }
                catch { }

            }
            catch (Exception ex)
            {
                // The connection is closed here and again in finally. Each close swallows its own
                // exceptions, so a second close is harmless.
                try
                {
                    con.Close();
                }
                catch { }

                // Exceptions thrown in this method outside the helpers' own try blocks are logged
                // under code 442 and end the run as failed. If GetOpenConnection itself throws,
                // con is still null, and the empty catches swallow the failing Close calls.
                Error.SaveToFile(ex, "Error 442");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                // The message is shown only after the wait form has been hidden.
                ParizMessage.ShowOkMessage("خطای شماره 442", ParizMessageIcon.Actions, "Error 442");
            }
            finally
            {
                try
                {
                    con.Close();
                }
                catch { }
            }

        }

        /// <summary>
        /// Builds _final_path from _path, the insurer folder name, the year and the month, then
        /// replaces any folder already there with an empty one. Returns false after reporting any
        /// failure.
        /// </summary>
        private bool PrepareDirectory(out string outputPath)
        {
            outputPath = "";
            try
            {
                string folderName = "";
                // Codes without their own name, 105 included, share the Report_Khadamat folder
                // name.
                if (_bid == 103)
                    folderName = "Report_TaminEjtemaei";
                else if (_bid == 104)
                    folderName = "Report_NiroohayeMosalah";
                else if (_bid == 109)
                    folderName = "Report_Komiteh";
                else if (_bid == 201)
                    folderName = "Report_Naft";
                else if (_bid == 301)
                    folderName = "Report_Shahrdari";
                else
                    folderName = "Report_Khadamat";

                if (MedicalVars.multiCustomer)
                    folderName = MedicalVars.customerID + "_" + folderName;

                // The year is unpadded and the month has two digits. For example, _year 1402,
                // _month 7, _path D:\Out and code 109 give D:\Out\Report_Komiteh_1402_07.
                string year = _year.ToString();
                string month = _month.ToString("D2");
                // The folder name holds the insurer, year and month. With multiCustomer on, the
                // customer id is prefixed so customers do not share a folder.
                outputPath = _path + "\\" + folderName + "_" + year + "_" + month;
                // _final_path is set before the delete and the create, so it already holds the
                // path if either of them throws.
                _final_path = outputPath;

                // An existing output folder and everything in it is deleted, so each run starts
                // from an empty folder.
                if (System.IO.Directory.Exists(outputPath))
                    System.IO.Directory.Delete(outputPath, true);
                // This short pause after the delete comes before the folder is created again.
                Thread.Sleep(200);
                // Recreates the now-missing folder, so each run writes into an empty directory.
                System.IO.Directory.CreateDirectory(outputPath);
                
                return true;
            }
            catch (Exception exc)
            {
                _Result_Report = false;
                Error.SaveToFile(exc, "Error 443");
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                // Any failure to prepare the folder is reported as a request to pick another
                // output path.
                ParizMessage.ShowOkMessage("لطفا مسیر دیگری را جهت فایل خروجی انتخاب نمایید!", ParizMessageIcon.Actions, "Error 443");
                return false;
            }
        }
        /// <summary>
        /// Runs one query for the whole period and all filters, adjusts the rows in memory, sorts
        /// and filters them with DataTable.Select, and hands the sorted rows to the split chain.
        /// Returns the chain's result, or false after its own error message. presDataRowCollection
        /// stays null unless Select has run.
        /// </summary>
        private bool FillPresDataTable(DatabaseConnection con, out DataRow[] presDataRowCollection)
        {
            presDataRowCollection = null;
            try
            {
                // Filter Insurance Id
                string insuranceIdWhere = "";
                // Codes below 301 other than 201, 103, 104 and 109, such as 105, fall through to
                // the fund branch at the end.
                if (_bid == 201) // NAFT
                {
                    // NAFT also covers the PT values 2012 and 2013.
                    insuranceIdWhere = string.Format("(Prescription.PT=201 OR Prescription.PT=2012 OR Prescription.PT=2013)");
                }
                else if (_bid == 103 || _bid == 104 || _bid == 109)
                {
                    insuranceIdWhere = string.Format("Prescription.PT={0}", _bid);
                }
                else if (_bid >= 301) // SHAHRDARI
                {
                    // This matches every PT whose first three digits equal _bid, e.g. bid 301 also
                    // takes PT 3011.
                    insuranceIdWhere = string.Format("(LEFT(Prescription.PT,3)={0})", _bid);
                }
                else // BID_KHADAMAT
                {
                    // With no fund chosen, every PT from 1050 to 1059 inclusive is taken.
                    if (_bid_khadamat == 0)
                        insuranceIdWhere = "(Prescription.PT>=1050 AND Prescription.PT<=1059)";
                    else
                        insuranceIdWhere = string.Format("Prescription.PT={0}", _bid_khadamat);
                }

                // Filter Prescription Id
                if (_pc != 0)
                {
                    // Each extra filter is appended with a leading AND, so insuranceIdWhere stays
                    // a single conjunction.
                    insuranceIdWhere += string.Format(" AND Prescription.pc={0}", _pc);
                }

                // Filter Service Id
                if (_serviceid != 0)
                {
                    // The ids 14000 to 14003 stand for visits in general and by level. They all
                    // map to group 14 in SQL, and the level is narrowed after loading.
                    if (_serviceid >= 14000 && _serviceid <= 14003)
                        insuranceIdWhere += string.Format(" AND gid={0} ", 14);
                    else
                        insuranceIdWhere += string.Format(" AND PresDetail.sid={0} ", _serviceid);
                }

                // Query String
                string sqlCommand;
                // The array holds up to 50 columns, and only the first index entries are joined
                // into the SELECT.
                string[] fields = new string[50];
                // index counts the filled slots. Adding a column means setting fields[index] and
                // incrementing it, and string.Join takes only slots 0 to index-1.
                int index = 0;

                
                // Later code reads these columns by name, including the aliases fullname,
                // dspecialty and gspecialty, so renaming one here means changing those reads too.
                fields[index] = "Prescription.PID";
                index++;
                fields[index] = "Prescription.fname+' '+Prescription.lname as fullname";
                index++;
                fields[index] = "Prescription.NN";
                index++;
                fields[index] = "Prescription.SN";
                index++;
                fields[index] = "Prescription.ND";
                index++;
                fields[index] = "Prescription.PT";
                index++;
                fields[index] = "Prescription.PC";
                index++;
                fields[index] = "PresDetail.SID";
                index++;
                fields[index] = "PresDetail.MP";
                index++;
                fields[index] = "PresDetail.MS";
                index++;
                fields[index] = "PresDetail.MI";
                index++;
                fields[index] = "Prescription.janbaz";
                index++;
                fields[index] = "ServiceDetail2.sname";
                index++;
                fields[index] = "ServiceDetail2.scode";
                index++;
                fields[index] = "ServiceDetail2.gid";
                index++;
                fields[index] = "Prescription.komitehRefer";
                index++;
                fields[index] = "Prescription.komitehReferFlag";
                index++;
                fields[index] = "Prescription.paraClinicFlag";
                index++;
                fields[index] = "Doctor.PF";
                index++;
                fields[index] = "Doctor.VisitGroup";
                index++;
                fields[index] = "Doctor.specialty as dspecialty";
                index++;
                fields[index] = "VisitGroup.specialty as gspecialty";
                index++;
                // IsDual splits Komiteh groups and cardIndex fills the Komiteh rows. PF gives the
                // doctor name in titles and footers.
                fields[index] = "Prescription.IsDual";
                index++;
                fields[index] = "Prescription.cardIndex";
                index++;

                // The clinic selection text goes straight before the insurance filter with no
                // separator, so GetSelectionWhere must return either empty text or text ending in
                // its own connector.
                sqlCommand = string.Format("SELECT " + string.Join(", ", fields, 0, index) + "\r\n" +
                    "FROM VisitGroup RIGHT JOIN (((Prescription LEFT JOIN PresDetail ON \r\n" +
                    "Prescription.PID = PresDetail.PID) LEFT JOIN ServiceDetail2 ON \r\n" +
                    "PresDetail.SID = ServiceDetail2.sid) LEFT JOIN Doctor ON \r\n" +
                    "Prescription.PC = Doctor.PC) ON VisitGroup.ID = Doctor.VisitGroup\r\n" +
                    "where {2} {0} and LEFT(ND,4)>='{1}' and LEFT(ND,4)<='{3}'",
                    insuranceIdWhere,
                    _date_pattern,
                    ClinicSelection.GetSelectionWhere(ClinicCode),
                    _date_patternTo);

                // The query runs on the worker's open connection, and a false result is reported
                // as Error 444.
                if (!MedicalVars.DataConnection.ExecuteQuery(con, sqlCommand, out DataTable presTable))
                {
                    _Result_Report = false;
                    ThreadFunction.SetControlVisible(this, WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 444", ParizMessageIcon.Actions, "Error 444");
                    return false;
                }

                // Rows are changed in presTable before sorting, so the gid and sid sort keys
                // already see -1 for visits.
                foreach (DataRow row in presTable.Rows)
                {
                    // Every service row in group 14 is turned into gid/sid -1. All visit kinds
                    // then sort and split as one service, and the "_visit" file suffix and the
                    // visit titles rely on that -1.
                    if (!row.IsNull("gid"))
                    {
                        // The casts need gid and VisitGroup to hold int values. Any other type
                        // throws, which ends in Error 445.
                        if ((int)row["gid"] == 14)
                        {
                            row["gid"] = -1;
                            row["sid"] = -1;
                        }
                    }
                    if (!row.IsNull("VisitGroup"))
                        if ((int)row["VisitGroup"] != 0)
                        {
                            // A doctor assigned to a visit group takes the group's specialty. The
                            // dspecialty filter for service ids 14001 to 14003 then uses this
                            // overwritten value.
                            row["dspecialty"] = row["gspecialty"];
                        }
                }

                // SortList                
                string sortlist = "";
                // janbaz is the first sort key when enabled. false sorts before true, so those
                // patients come last.
                if(Parameters.JanbazInEndOfList)
                    sortlist += "janbaz,";
                // Clinic runs use the user's three sort choices, while other runs use fixed keys.
                if (MedicalVars.isClinic)
                {
                    // For example, _sort1 3, _sort2 1 and _sort3 0 with JanbazInEndOfList off give
                    // gid,sid,nd,pid. A repeated choice just repeats its key.
                    switch (_sort1)
                    {
                        case 1:
                            sortlist += "nd,";
                            break;
                        case 2:
                            sortlist += "pc,";
                            break;
                        case 3:
                            sortlist += "gid,sid,";
                            break;
                    }
                    switch (_sort2)
                    {
                        case 1:
                            sortlist += "nd,";
                            break;
                        case 2:
                            sortlist += "pc,";
                            break;
                        case 3:
                            sortlist += "gid,sid,";
                            break;
                    }
                    switch (_sort3)
                    {
                        case 1:
                            sortlist += "nd,";
                            break;
                        case 2:
                            sortlist += "pc,";
                            break;
                        case 3:
                            sortlist += "gid,sid,";
                            break;
                    }
                    // pid is always the final key, so the rows of one prescription stay adjacent
                    // under the same leading keys. The NirooMosalah merge relies on same-pid rows
                    // being next to each other.
                    sortlist += "pid";
                }
                else
                {
                    // Outside clinic mode the sort is by date, then by prescription, and _sort1 to
                    // _sort3 are ignored.
                    sortlist += "nd,pid";
                }      

                // Select Service
                string where = "";
                // Ids 14001 to 14003 keep only rows whose dspecialty is 1, 2 or 3. 14000 adds no
                // filter, so every visit row stays, and an empty where selects all rows.
                if (_serviceid >= 14001 && _serviceid <= 14003)
                    where = string.Format("dspecialty={0}", _serviceid - 14000);
                
                // Select returns rows of presTable itself, not copies. The janbaz suffix below and
                // later edits change those shared rows.
                presDataRowCollection = presTable.Select(where, sortlist);

                // Add (janbaz) to patient's name
                foreach (DataRow row in presDataRowCollection)
                {
                    // The cast needs janbaz to be a non-null bool. The suffix is added per row, so
                    // every detail row of a prescription gets it.
                    if((bool)row["janbaz"])
                        row["fullname"] = row["fullname"] + " (جانباز)";
                }

                // Process for each insurance
                if (!ProcessDataRowForInsurance(con, presDataRowCollection))
                    return false;

                return true;
            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 445");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 445", ParizMessageIcon.Actions, "Error 445");
                return false;
            }
        }
        /// <summary>
        /// First split level. When splitting, the PT of each group is passed down as bid_khadamat,
        /// where it ends up in the file name and the 105 header; without a split, 0 is passed.
        /// </summary>
        private bool ProcessDataRowForInsurance(DatabaseConnection con,DataRow[] presDataRowCollection)
        {
            // The data is split per fund only when bid is 105 with all funds chosen and separation
            // on. Each distinct PT becomes its own chain of reports.
            if (_bid == 105 && _bid_khadamat == 0 && _separation_bid)
            {
                // CopyToDataTable throws on an empty array. With no matching prescriptions this
                // ends in the catch of FillPresDataTable as Error 445.
                DataTable presDataTable = presDataRowCollection.CopyToDataTable();
                DataView view = new DataView(presDataTable);
                DataTable distinctPresTable = view.ToTable(true, "PT");

                foreach (DataRow row in distinctPresTable.Rows)
                {
                    // The cast needs PT to be an int column.
                    int bid = (int)row[0];
                    string where = string.Format(" PT={0} ", bid);
                    // Groups run in the order DataView.ToTable returns the distinct PT values, and
                    // the first failure stops the remaining groups.
                    if (!ProcessDataRowForDoctor(con, presDataTable.Select(where), (int)row[0]))
                        return false;
                }

                return true;
            }
            else
                return ProcessDataRowForDoctor(con, presDataRowCollection, 0);
        }
        /// <summary>
        /// Second split level, with the same pattern keyed on PC. Each group's PC is passed on as
        /// pc for file names, titles and the doctor footer.
        /// </summary>
        private bool ProcessDataRowForDoctor(DatabaseConnection con,DataRow[] presDataRowCollection,int bid_khadamat)
        {
            if (_pc == 0 && _separation_pc)
            {
                // One sub-chain runs per distinct doctor code. An empty input throws here the same
                // way as in the fund split.
                DataTable presDataTable = presDataRowCollection.CopyToDataTable();
                DataView view = new DataView(presDataTable);
                DataTable distinctPresTable = view.ToTable(true, "PC");

                foreach (DataRow row in distinctPresTable.Rows)
                {
                    string where = string.Format("PC={0}", (int)row[0]);
                    if (!ProcessDataRowForService(con, presDataTable.Select(where), bid_khadamat, (int)row[0]))
                        return false;
                }
                
                return true;
            }
            else
                return ProcessDataRowForService(con, presDataRowCollection, bid_khadamat, 0);
        }
        /// <summary>
        /// Third split level, keyed on sid. Each group's sid is passed on as serviceid, and -1
        /// leads to the _visit file suffix and the visit layouts.
        /// </summary>
        private bool ProcessDataRowForService(DatabaseConnection con, DataRow[] presDataRowCollection, int bid_khadamat, int pc)
        {
            if (_serviceid == 0 && _separation_service)
            {
                // One sub-chain runs per distinct sid, with all visits already grouped under -1.
                DataTable presDataTable = presDataRowCollection.CopyToDataTable();
                DataView view = new DataView(presDataTable);
                DataTable distinctPresTable = view.ToTable(true, "sid");
                
                foreach (DataRow row in distinctPresTable.Rows)
                {
                    string where = string.Format("sid={0}", (int)row[0]);
                    
                    if (!ProcessDataRowForMergePrescrpition(con, presDataTable.Select(where), bid_khadamat, pc, (int)row[0]))
                        return false;
                }

                return true;
            }
            else
                return ProcessDataRowForMergePrescrpition(con, presDataRowCollection, bid_khadamat, pc, 0);
        }
        /// <summary>
        /// Last step before report building, which shapes each group by insurer rules. Komiteh and
        /// Tamin may make several reports from one group, and NirooMosalah folds the rows of each
        /// prescription into one row. Any other code passes the rows straight through.
        /// </summary>
        private bool ProcessDataRowForMergePrescrpition(DatabaseConnection con, DataRow[] presDataRowCollection, int bid_khadamat, int pc, int serviceid)
        {
            // Check if presdata is empty
            if (presDataRowCollection.Length == 0)
                return true;

            // For Komiteh
            if (_bid == 109)
            {
                // The rows are copied to a table so they can be filtered again by Select. The
                // selected rows belong to this copy, not to presTable.
                DataTable presDataTable = presDataRowCollection.CopyToDataTable();

                // When referral separation is on, a non-dual Komiteh group yields two reports,
                // plain and referred. Dual prescriptions always get a third report of their own.
                if (Parameters.KomitehOutputReferSeparation)
                {
                    // Not double, komiteh refer flag = 0
                    string where = "(IsDual IS NULL OR IsDual=false) AND komitehReferFlag=0";
                    // With referral separation, non-dual rows are split into referred and
                    // non-referred groups, and only the second report is flagged komitehRefer.
                    if (!this.AddDataRowToReportList(con, presDataTable.Select(where), bid_khadamat, pc, serviceid, false))
                        return false;

                    // Not double, komiteh refer flag <> 0
                    where = "(IsDual IS NULL OR IsDual=false) AND komitehReferFlag<>0";
                    if (!this.AddDataRowToReportList(con, presDataTable.Select(where), bid_khadamat, pc, serviceid, true))
                        return false;
                }
                else
                {
                    // Not double
                    string where = "IsDual IS NULL OR IsDual=false";
                    if (!this.AddDataRowToReportList(con, presDataTable.Select(where), bid_khadamat, pc, serviceid, false))
                        return false;
                }
                
                // Double (Tavam)
                string where2 = "IsDual=true";
                // Dual rows always go to their own report with komitehDual set. An empty selection
                // adds nothing.
                if (!this.AddDataRowToReportList(con, presDataTable.Select(where2), bid_khadamat, pc, serviceid, false,false,true))
                    return false;
                return true;
            }

            // For Tamin
            else if (_bid == 103)
            {
                // Generals
                string where = "paraClinicFlag=0";
                // Tamin groups are split into general and paraclinic reports. The paraclinic one
                // gets the "_paraclinic" file suffix and a title marker.
                DataTable table = presDataRowCollection.CopyToDataTable();
                if (!this.AddDataRowToReportList(con, table.Select(where), bid_khadamat, pc, serviceid, false))
                    return false;

                // ParaClinics
                where = "paraClinicFlag<>0";
                // The paraclinic group is built with paraClinic set to true, which drives its file
                // suffix and titles later.
                if (!this.AddDataRowToReportList(con, table.Select(where), bid_khadamat, pc, serviceid, false,true))
                    return false;

                return true;
            }

            // For NirooMosalah
            else if (_bid == 104)
            {
                DataTable table = presDataRowCollection.CopyToDataTable();
                // Copying and then clearing keeps the column schema for the merged rows.
                table.Rows.Clear();


                // 0 marks "no prescription seen yet", so this assumes no pid is 0.
                int lastpid = 0;

                int listMP = 0;
                int listMS = 0;
                int listMI = 0;
                string listName = "";

                // The loop relies on the rows of one pid being adjacent, which the trailing pid
                // sort key provides.
                for (int i = 0; i < presDataRowCollection.Length; i++)
                {
                    int newpid = Convert.ToInt32(presDataRowCollection[i]["pid"]);

                    // Detail rows of one prescription are folded into one row. For example, pid 5
                    // with rows mp 100 and 200 and names A and B becomes a single row with mp 300
                    // and sname "A\nB".
                    if (newpid == lastpid || lastpid == 0)
                    {
                        // Convert.ToInt32 throws on a null amount, as from a prescription with no
                        // detail row. That ends in Error 445 through the caller's catch.
                        listMP += Convert.ToInt32(presDataRowCollection[i]["mp"]);
                        listMS += Convert.ToInt32(presDataRowCollection[i]["ms"]);
                        listMI += Convert.ToInt32(presDataRowCollection[i]["MI"]);
                        if (listName != "")
                            listName += "\n";
                        listName += Convert.ToString(presDataRowCollection[i]["sname"]);
                    }
                    else
                    {
                        // When the pid changes, the previous row is overwritten in place with the
                        // totals and then copied. The source rows therefore no longer hold their
                        // own amounts.
                        DataRow row = presDataRowCollection[i - 1];
                        row["mp"] = listMP;
                        row["ms"] = listMS;
                        row["MI"] = listMI;
                        row["sname"] = listName;
                        object[] itemArray = row.ItemArray;
                        // ItemArray takes the row's current values, so the totals just written are
                        // what the new row receives.
                        table.Rows.Add(itemArray);

                        // The current row starts the totals of the next prescription.
                        listMP = Convert.ToInt32(presDataRowCollection[i]["mp"]);
                        listMS = Convert.ToInt32(presDataRowCollection[i]["ms"]);
                        listMI = Convert.ToInt32(presDataRowCollection[i]["MI"]);
                        listName = Convert.ToString(presDataRowCollection[i]["sname"]);
                    }

                    lastpid = newpid;
                }
                // This flushes the last prescription's group, which the loop never emits itself.
                if (presDataRowCollection.Length != 0)
                {
                    int i = presDataRowCollection.Length - 1;
                    DataRow row = presDataRowCollection[i];
                    row["mp"] = listMP;
                    row["ms"] = listMS;
                    row["MI"] = listMI;
                    row["sname"] = listName;
                    object[] itemArray = row.ItemArray;
                    table.Rows.Add(itemArray);
                }

                // Select with no arguments returns the merged rows in insertion order, so the
                // earlier sort is kept.
                return this.AddDataRowToReportList(con, table.Select(), bid_khadamat, pc, serviceid, false);
            }
            
            // For Other Insurances
            else
            {   
                // No reshaping here: 105, 201, 301 and other codes pass their rows straight to
                // report building.
                return AddDataRowToReportList(con, presDataRowCollection, bid_khadamat, pc, serviceid, false);                
            }
        }

        /// <summary>
        /// Builds one report from one group. It resolves the effective fund, service and doctor
        /// ids, fills a data set in the insurer's layout, and composes the file name, header, title
        /// and parameters. It then picks the report file and appends the entry to _ReportList.
        /// Returns true without a report for an empty group, or false after reporting a failure.
        /// </summary>
        private bool AddDataRowToReportList(DatabaseConnection con, 
            DataRow[] presDataRowCollection, int bid_khadamat, int pc, int serviceid, bool komitehRefer, bool paraClinic = false,bool komitehDual = false)
        {
            try
            {
                if (presDataRowCollection.Length == 0)
                    return true;

                // prepare filter
                int service_id = 0;
                // The service id comes either from the current split group or from the fixed user
                // choice. It stays 0 when neither applies.
                if (_serviceid == 0 && _separation_service)
                    service_id = serviceid;
                else if (_serviceid != 0)
                    service_id = _serviceid;
                int bid_khadamat_id = 0;
                // The fund id is resolved the same way as the service id: the split group's fund
                // when splitting, the chosen fund when fixed, otherwise 0.
                if (_bid_khadamat == 0 && _separation_bid)
                    bid_khadamat_id = bid_khadamat;
                else if (_bid_khadamat != 0)
                    bid_khadamat_id = _bid_khadamat;

                // read details
                DataSet myDataSet = new ReportDataSetAdv();
                bool hasVisit = false;
                bool hasService = false;
                // For Tamin, the sname of every visit row becomes the fixed visit label. These are
                // shared rows, so later reads of sname, including the service title, see the
                // label.
                if (_bid == 103)
                {
                    foreach (DataRow row in presDataRowCollection)
                    {
                        // gid -1 marks visit rows after the earlier remapping. hasVisit and
                        // hasService later pick the v25 list title.
                        if (Convert.ToInt32(row["gid"]) == -1)
                        {
                            row["sname"] = "ویزیت";
                            hasVisit = true;
                        }
                        else
                        {
                            hasService = true;
                        }
                    }
                }

                bool komiteh_general = false;
                bool komiteh_specialty = false;
                if (_bid == 109)
                {                   
                    // sq numbers rows across the whole report, and listNN counts rows within the
                    // current page.
                    int sq = 1;
                    int listNN = 1;
                    int listMP = 0;
                    int listMS = 0;
                    int listMI = 0;
                    
                    DataRow myNewRow;
                    // Komiteh pages carry a running total. There is an opening carry row of 0,
                    // then after every 20 rows a "carried to next page" subtotal and a matching
                    // "carried from previous page" row. For example, 45 rows give: carry 0, 20
                    // rows, subtotal, carry, 20 rows, subtotal, carry, 5 rows, grand total.
                    myNewRow = myDataSet.Tables[0].NewRow();
                    myNewRow["fullname"] = "جمع نقل از صفحه قبل";
                    myNewRow["MP"] = 0;
                    myNewRow["MS"] = 0;
                    myNewRow["MI"] = 0;
                    myDataSet.Tables[0].Rows.Add(myNewRow);

                    foreach (DataRow row in presDataRowCollection)
                    {
                        // The page break is checked before the 21st row of a page is added. A page
                        // holds exactly 20 data rows, and the two carry rows are written only when
                        // another row follows.
                        if (listNN == (KOMITEH_MAX_RECORD+1))
                        {
                            myNewRow = myDataSet.Tables[0].NewRow();
                            myNewRow["fullname"] = "جمع کل نقل به صفحه بعد";
                            myNewRow["MP"] = listMP;
                            myNewRow["MS"] = listMS;
                            myNewRow["MI"] = listMI;
                            myDataSet.Tables[0].Rows.Add(myNewRow);

                            myNewRow = myDataSet.Tables[0].NewRow();
                            myNewRow["fullname"] = "جمع نقل از صفحه قبل";
                            myNewRow["MP"] = listMP;
                            myNewRow["MS"] = listMS;
                            myNewRow["MI"] = listMI;
                            myDataSet.Tables[0].Rows.Add(myNewRow);

                            listNN = 1;
                            
                            
                        }

                        myNewRow = myDataSet.Tables[0].NewRow();
                        myNewRow["SQ"] = sq.ToString();

                        myNewRow["fullname"] = (string)row["fullname"];
                       
                        myNewRow["SN"] = (string)row["SN"];

                        if (komitehDual)
                        {
                            // Dual rows show fixed marker amounts, while listMP, listMS and listMI
                            // below still add the real amounts.
                            myNewRow["MP"] = -2;
                            myNewRow["MS"] = -1;
                            myNewRow["MI"] = -3;
                        }
                        else
                        {
                            myNewRow["MP"] = row.IsNull("mp") ? 0 : Convert.ToInt32(row["mp"]);
                            myNewRow["MS"] = row.IsNull("ms") ? 0 : Convert.ToInt32(row["ms"]);
                            myNewRow["MI"] = row.IsNull("MI") ? 0 : Convert.ToInt32(row["MI"]);
                        }

                        myNewRow["ND"] = (string)row["nd"];
                        // NN must convert to int, and a null NN throws and ends in Error 448.
                        myNewRow["NN"] = Convert.ToInt32(row["NN"]);

                        // A null cardIndex becomes empty text in the output row.
                        string cardIndex = row.IsNull("cardIndex") ? "" : (string)row["cardIndex"];
                        myNewRow["cardIndex"] = cardIndex;
                        
                        string sqlCommand;
                        // Runs one detail query per prescription row, keyed on the row's pid. Only
                        // scode is taken from the result.
                        sqlCommand = string.Format(
                            "SELECT ServiceDetail2.sname AS FullName,\r\n" +
                            "                        ServiceDetail2.scode, PresDetail.MP, PresDetail.MS, PresDetail.MI, PresDetail.MR\r\n" +
                            "                        FROM Service INNER JOIN (PresDetail INNER JOIN ServiceDetail2 ON\r\n" +
                            "                        PresDetail.SID = ServiceDetail2.sid) ON Service.GID = ServiceDetail2.gid\r\n" +
                            "                        WHERE presDetail.pid={0}",
                            row["pid"]);
                        // A failed detail query stops the whole chain with Error 404.
                        if (!MedicalVars.DataConnection.ExecuteQuery(con, sqlCommand, out DataTable table))
                        {
                            _Result_Report = false;
                            ThreadFunction.SetControlVisible(this, WaitForm, false);
                            ParizMessage.ShowOkMessage("خطای شماره 404", ParizMessageIcon.Actions, "Error 404");
                            return false;
                        }
                        // When a prescription has several details, the last row's scode is the one
                        // kept.
                        foreach (DataRow srow in table.Rows)
                        {
                            myNewRow["ServiceCode"] = (string)srow["scode"];
                        }

                        // Service code 90000 is printed as 1011 for referred prescriptions and as
                        // 1010 otherwise.
                        if (myNewRow["ServiceCode"].ToString() == "90000")
                        {
                            if (!row.IsNull("komitehReferFlag") && Convert.ToBoolean(row["komitehReferFlag"]))
                                myNewRow["ServiceCode"] = "1011";
                            else
                                myNewRow["ServiceCode"] = "1010";
                        }

                        // For Komiteh, sname carries the referral text instead of a service name.
                        if (!row.IsNull("komitehRefer"))
                            myNewRow["sname"] = (string)row["komitehRefer"];
                        else
                            myNewRow["sname"] = "";

                        if (komitehDual == true)
                            myNewRow["ServiceCode"] = "***";

                        myDataSet.Tables[0].Rows.Add(myNewRow);

                        listMP += (row.IsNull("mp") ? 0 : Convert.ToInt32(row["mp"]));
                        listMS += (row.IsNull("ms") ? 0 : Convert.ToInt32(row["ms"]));
                        listMI += (row.IsNull("MI") ? 0 : Convert.ToInt32(row["MI"]));

                        listNN++;
                        sq++;
                    }
                    
                    // Closing row with the totals of all data rows in this group.
                    myNewRow = myDataSet.Tables[0].NewRow();
                    myNewRow["fullname"] = "جمع کل";
                    myNewRow["MP"] = listMP;
                    myNewRow["MS"] = listMS;
                    myNewRow["MI"] = listMI;
                    myDataSet.Tables[0].Rows.Add(myNewRow);
                }
                else if (_bid == 103 && MedicalVars.isClinic && frmReportWizard.reportFileCode==GalviLorFile.TaminClinic24)
                {
                    int sq = 1;
                    int listNN = 1;
                    int listMP = 0;
                    int listMS = 0;
                    int listMI = 0;
                    DataRow myNewRow;
                    // The opening row has zero amounts and no name. Each page then holds 25 rows
                    // between the subtotal and the carry rows.
                    myNewRow = myDataSet.Tables[0].NewRow();
                    myNewRow["MP"] = 0;
                    myNewRow["MS"] = 0;
                    myNewRow["MI"] = 0;
                    myDataSet.Tables[0].Rows.Add(myNewRow);
                    foreach (DataRow row in presDataRowCollection)
                    {
                        // Same carry pattern as Komiteh, with 25 rows a page. For example, 60 rows
                        // give: opening row, 25 rows, subtotal, carry, 25 rows, subtotal, carry,
                        // 10 rows, total.
                        if (listNN == (25 + 1))
                        {
                            myNewRow = myDataSet.Tables[0].NewRow();
                            myNewRow["fullname"] = "جمع";
                            myNewRow["MP"] = listMP;
                            myNewRow["MS"] = listMS;
                            myNewRow["MI"] = listMI;
                            myDataSet.Tables[0].Rows.Add(myNewRow);

                            myNewRow = myDataSet.Tables[0].NewRow();
                            myNewRow["fullname"] = "نقل از صفحه قبل";
                            myNewRow["MP"] = listMP;
                            myNewRow["MS"] = listMS;
                            myNewRow["MI"] = listMI;
                            myDataSet.Tables[0].Rows.Add(myNewRow);

                            listNN = 1;
                        }
                        myNewRow = myDataSet.Tables[0].NewRow();
                        myNewRow["SQ"] = sq.ToString();
                        myNewRow["fullname"] = (string)row["fullname"];
                        myNewRow["SN"] = (string)row["SN"];
                        // There are no null checks here, so a null amount, pf or sname throws and
                        // ends in Error 448.
                        myNewRow["MP"] = Convert.ToInt32(row["mp"]);
                        myNewRow["MS"] = Convert.ToInt32(row["ms"]);
                        myNewRow["MI"] = Convert.ToInt32(row["MI"]);
                        myNewRow["ND"] = (string)row["nd"];
                        myNewRow["PF"] = (string)row["pf"];
                        myNewRow["sname"] = (string)row["sname"];
                        myDataSet.Tables[0].Rows.Add(myNewRow);

                        listMP += (Convert.ToInt32(row["mp"]));
                        listMS += (Convert.ToInt32(row["ms"]));
                        listMI += (Convert.ToInt32(row["MI"]));
                        listNN++;
                        sq++;
                    }
                    myNewRow = myDataSet.Tables[0].NewRow();
                    myNewRow["fullname"] = "جمع";
                    myNewRow["MP"] = listMP;
                    myNewRow["MS"] = listMS;
                    myNewRow["MI"] = listMI;
                    myDataSet.Tables[0].Rows.Add(myNewRow);
                }
                else if (_bid == 105)
                {
                    // Visit
                    if (service_id == -1 || (service_id >= 14000 && service_id <= 14003))
                    {
                        komiteh_general = true;
                        // The visit layout uses its own data set type, whose first table has
                        // paired columns 1 and 2.
                        myDataSet = new ds_khadamat_visit();

                        // Visits are laid out in two columns of 20. Rows 1 to 20 create table rows
                        // 0 to 19, rows 21 to 40 fill column 2 of rows 0 to 19 (nn steps back by
                        // 20), and rows 41 to 60 create rows 20 to 39, and so on.
                        int sq = 1;
                        int listNN = 1;
                        // nn rises on every row, so on a return to column 1 it equals the table's
                        // row count. The next column-2 pass then writes onto the rows made in that
                        // column-1 pass.
                        int nn = 0;
                        bool first_column = true;
                        foreach (DataRow row in presDataRowCollection)
                        {
                            if (listNN > KOMITEH_MAX_RECORD)
                            {
                                first_column = !first_column;
                                if (!first_column)
                                    nn -= KOMITEH_MAX_RECORD;

                                listNN = 1;
                            }

                            if (first_column)
                            {
                                DataRow myNewRow = myDataSet.Tables[0].NewRow();
                                myNewRow["sq1"] = sq.ToString();
                                myNewRow["fullname1"] = (string)row["fullname"];
                                myNewRow["nd1"] = (string)row["nd"];
                                myNewRow["sn1"] = (string)row["SN"];
                                myDataSet.Tables[0].Rows.Add(myNewRow);
                            }
                            else
                            {
                                // Writes into a row that was created earlier in the first column
                                // of the same page.
                                myDataSet.Tables[0].Rows[nn]["sq2"] = sq.ToString();
                                myDataSet.Tables[0].Rows[nn]["fullname2"] = (string)row["fullname"];
                                myDataSet.Tables[0].Rows[nn]["nd2"] = (string)row["nd"];
                                myDataSet.Tables[0].Rows[nn]["sn2"] = (string)row["SN"];
                            }

                            listNN++;
                            nn++;
                            sq++;
                        }

                        
                    }
                    else
                    {
                        // Other services keep the default data set and get one row per selected
                        // row.
                        komiteh_specialty = true;
                        foreach (DataRow row in presDataRowCollection)
                        {
                            // scode and sname are joined by a line break in one cell, and both
                            // must be non-null strings.
                            string scode_sname = (string)row["scode"] + "\n" + (string)row["sname"];
                            DataRow myNewRow = myDataSet.Tables[0].NewRow();
                            myNewRow["fullname"] = (string)row["fullname"];
                            myNewRow["SN"] = (string)row["SN"];
                            myNewRow["MP"] = Convert.ToInt32(row["mp"]);
                            myNewRow["MS"] = Convert.ToInt32(row["ms"]);
                            myNewRow["MI"] = Convert.ToInt32(row["MI"]);
                            myNewRow["ND"] = (string)row["nd"];
                            myNewRow["PF"] = (string)row["pf"];
                            myNewRow["sname"] = scode_sname;
                            myDataSet.Tables[0].Rows.Add(myNewRow);
                        }
                    }
                }
                else
                {
                    // All remaining cases merge the rows into Tables[0] as they are.
                    myDataSet.Tables[0].Merge(presDataRowCollection.CopyToDataTable());
                }

                // Output File Name               
                string filename = "report";
                
                // Substring(3) keeps what follows the first three digits of the PT, so 1053 gives
                // 3. With funds, doctors and services all split, group PT 1053, PC 123 and the
                // visit group give report_3_123_visit.
                if (_bid == 105 && _bid_khadamat == 0 && _separation_bid)
                    filename += "_" + bid_khadamat.ToString().Substring(3);
                if (_pc == 0 && _separation_pc)
                    filename += "_" + pc.ToString();
                if (_serviceid == 0 && _separation_service)
                {
                    if (serviceid == -1)
                        filename += "_visit";
                    else
                        filename += "_" + serviceid.ToString();
                }
                                
                // Report Header
                string reportHeader = "";
                // The header names the insurer. pageHeader, the default title and the 105 fund
                // text are all built from it.
                switch (_bid)
                {
                    case 103:
                        {
                            reportHeader = "تامین اجتماعی";
                            break;
                        }
                    case 104:
                        {
                            reportHeader = "نیروهای مسلح";
                            break;
                        }
                    case 109:
                        {
                            reportHeader = "کمیته امداد امام خمینی";
                            break;
                        }
                    case 201:
                        {
                            reportHeader = "صنعت نفت";
                            break;
                        }
                    case 301:
                        {
                            reportHeader = "شهرداری";
                            break;
                        }
                    case 105:
                        {
                            reportHeader = "سلامت";

                            // Find Khadamat Insurance ID
                            int khadamatId = 0;
                            // Resolved the same way as bid_khadamat_id above.
                            if (_bid_khadamat == 0 && _separation_bid)
                                khadamatId = bid_khadamat;
                            else if (_bid_khadamat != 0)
                                khadamatId = _bid_khadamat;

                            // Only fund ids 1051 to 1058 append a name. 0, 1050 and 1059 leave the
                            // plain header.
                            if (khadamatId >= 1051 && khadamatId <= 1058)
                            {
                                // Read Insurance Name
                                string sqlCommand = string.Format("select bname from insurance where id={0}", khadamatId);
                                if (!MedicalVars.DataConnection.ExecuteScalar(con, sqlCommand, out object bnameObject))
                                {
                                    _Result_Report = false;
                                    ThreadFunction.SetControlVisible(this, WaitForm, false);

                                    ParizMessage.ShowOkMessage("خطای شماره 446", ParizMessageIcon.Actions, "Error 446");
                                    return false;
                                }
                                // The first five characters of bname are dropped before appending.
                                // bname must have at least five characters or Substring throws.
                                reportHeader += ((string)bnameObject).Substring(5);
                            }
                            break;
                        }
                    default:
                        {
                            // This lookup uses the overload of ExecuteQuery that takes no
                            // connection, and a failure stops the chain with Error 436.
                            string sqlCommand = string.Format(
                                "select bname FROM Insurance2 where ID={0}", _bid);
                            // Insurers not listed by id take their header from Insurance2.
                            if (!MedicalVars.DataConnection.ExecuteQuery(sqlCommand, out DataRow _insuranceRow))
                            {
                                ParizMessage.ShowOkMessage("خطای شماره 436", ParizMessageIcon.Actions, "Error 436");
                                return false;
                            }
                            reportHeader = _insuranceRow["bname"].ToString();
                            break;
                        }
                }
                // pageHeader is passed to JalbeLor and later also becomes the list label.
                string pageHeader = "لیست نسخ بیمه " + reportHeader;

                // Add Month
                string dateRange = DateAdv.PersianMonth(_month);
                if (_monthTo != _month)
                    dateRange += " تا " + DateAdv.PersianMonth(_monthTo);

                // Footer Title
                string reportTitle = string.Format("ليست نسخ بيمه {0}    **    {1} {2}",reportHeader,dateRange,_year);

                // Add Doctor
                int pc_id = 0;
                // pc_id is resolved like the fund and service ids: the split group's PC, else the
                // fixed filter, else 0.
                if (_pc == 0 && _separation_pc)
                    pc_id = pc;
                else if (_pc != 0)
                    pc_id = _pc;

                string doctor_name = "";
                // The doctor name comes from the first row. That is correct for one doctor only
                // because pc_id is non-zero just when the group or the filter is a single doctor.
                if (pc_id != 0)
                    if (!presDataRowCollection[0].IsNull("PF"))
                    {
                        // A null PF leaves doctor_name empty, so the titles and footers below show
                        // no name.
                        doctor_name = GlobalTasks.ChangeDoctorName((string)presDataRowCollection[0]["PF"]);
                        reportTitle += "    **    " + doctor_name;
                        pageHeader += " - " + doctor_name;
                    }

                // Service Inner Title
                if (service_id != 0)
                {
                    string serviceText = "";
                    // -1 and 14000 share the general visit label. Any other id takes the first
                    // row's sname, which for Tamin visit rows was already relabelled.
                    switch (service_id)
                    {
                        case 14000:
                        case -1:
                            serviceText = "ویزیت";
                            break;
                        case 14001:
                            serviceText = "ویزیت عمومی";
                            break;
                        case 14002:
                            serviceText = "ویزیت متخصص";
                            break;
                        case 14003:
                            serviceText = "ویزیت فوق تخصص";
                            break;
                        default:
                            if (!presDataRowCollection[0].IsNull("sname"))
                                serviceText = (string)presDataRowCollection[0]["sname"];
                            break;
                    }
                    reportTitle += "    **    " + serviceText;
                    pageHeader += " - " + serviceText;
                }

                // Report Parameters
                var parameterStruct = ReportAdv.GetReportFooter();
                // SortedList.Add throws on a duplicate key, so each branch below adds each of its
                // keys once.
                SortedList reportParameterTable = new SortedList();
                // The footer structure is passed to every report under the key "ralbelio".
                reportParameterTable.Add("ralbelio", parameterStruct);

                // Report Type
                GalviLorType _report_type = GalviLorType.GENERAL_LIST;
                Stream reportFile = null;

                // Select Report File
                string sort1 = "";

                int sort = _sort1;
                // The title's sort wording follows _sort1, or _sort2 when _sort1 is 2. Any value
                // other than 1 reads as sorting by service.
                if (sort == 2)
                    sort = _sort2;

                if (sort == 1)
                    sort1 = "تاریخ مراجعه بیماران";
                else
                    sort1 = "نوع خدمت";
                
                // Salamat - Visit
                if (komiteh_general)
                {
                    // Get Insurer Name
                    string inserer_name = "";
                    // The fund text is filled only when a single fund is in play, either chosen or
                    // split.
                    if (bid_khadamat_id != 0)
                        inserer_name = "نوع صندوق: " + reportHeader.Substring(8);

                    // Create Title
                    string tabs = "             ";
                    // The visit title carries only the start month and the year, not a month
                    // range.
                    reportTitle = "فهرست نسخ ماه: " + DateAdv.PersianMonth(_month) + tabs + "سال: " + _year.ToString();


                    string footer_text = "";
                    // In clinic mode the footer holds the customer name, plus the doctor name and
                    // pc_id when a single doctor is in play. Outside clinic mode it holds the
                    // customer name and the customer id without its first character.
                    if(MedicalVars.isClinic)
                        footer_text = MedicalVars.customerName;

                    if (!MedicalVars.isClinic || pc_id != 0)
                    {
                        if (footer_text != "")
                            footer_text += "\n";
                        if(!MedicalVars.isClinic)
                        {
                            // The leading character of customerID is dropped before it is shown as
                            // the medical council number.
                            string clinicID = MedicalVars.customerID.Substring(1);
                            footer_text += MedicalVars.customerName + "\nنظام پزشکی " + clinicID;
                        }
                        else if(pc_id != 0)
                        {
                            footer_text += doctor_name + "\nنظام پزشکی " + pc_id;
                        }
                    }

                    // Prepare
                    reportParameterTable.Add("footer_text", footer_text);

                    reportParameterTable.Add("insurance_type", inserer_name);
                    reportParameterTable.Add("title", reportTitle);

                    _report_type = GalviLorType.KHADAMAT_VISIT;
                    reportFile = Reports.Salamat.Visit;
                }
                else if (komiteh_specialty)
                {
                    // Get Insurer Name
                    string inserer_name = "";
                    if (bid_khadamat_id != 0)
                        inserer_name = "نوع صندوق: " + reportHeader.Substring(8);

                    // Create Title
                    string tabs = "             ";
                    reportTitle = "لیست گزارش پزشکان به ترتیب " + sort1 + tabs + "ماه: " + DateAdv.PersianMonth(_month) +
                                tabs + "سال: " + _year.ToString();

                    // Create Footer
                    string footer_text = "";
                    if (MedicalVars.isClinic)
                        footer_text = MedicalVars.customerName;
                    if (!MedicalVars.isClinic || pc_id != 0)
                    {
                        if (footer_text != "")
                            footer_text += "\n";
                        if (!MedicalVars.isClinic)
                        {
                            string clinicID = MedicalVars.customerID.Substring(1);
                            footer_text += MedicalVars.customerName + "\nنظام پزشکی " + clinicID;
                        }
                        else if (pc_id != 0)
                        {
                            footer_text += doctor_name + "\nنظام پزشکی " + pc_id;
                        }
                    }

                    // Create Service
                    string service_text = "";
                    // The service line comes from the first row. Convert.ToInt64 drops leading
                    // zeros of scode, for example 0123 gives 123, and throws on non-numeric text,
                    // ending in Error 448.
                    if (service_id != 0)
                    {
                        // Create Service Name                        
                        if (!presDataRowCollection[0].IsNull("sname"))
                            service_text = (string)presDataRowCollection[0]["sname"];

                        // Create Service Code
                        if (!presDataRowCollection[0].IsNull("scode"))
                            service_text += " کد " + Convert.ToInt64((string)presDataRowCollection[0]["scode"]).ToString();
                    }


                    reportParameterTable.Add("service_text", service_text);
                    // Prepare
                    reportParameterTable.Add("footer_text", footer_text);

                    reportParameterTable.Add("insurance_type", inserer_name);
                    reportParameterTable.Add("title", reportTitle);

                    _report_type = GalviLorType.KHADAMAT_SERVICE;
                    reportFile = Reports.Salamat.Service;
                }
                else if (_bid == 103 && MedicalVars.isClinic && frmReportWizard.reportFileCode == GalviLorFile.TaminClinic24)
                {
                    // For My CLinic
                    PersianCalendar myCalendar = new PersianCalendar();
                    // The preparation date is today's date in the Persian calendar, without zero
                    // padding, e.g. 1402/7/5.
                    string myDate = myCalendar.GetYear(DateTime.Today) + "/" + myCalendar.GetMonth(DateTime.Today) + "/" + myCalendar.GetDayOfMonth(DateTime.Today); 
                    
                    
                    // The title is built in order: paraclinic marker, visit or service name and
                    // code, doctor name, then a second line with insurer, month, year and
                    // preparation date.
                    reportTitle = "فرم صورت خلاصه نسخ ";
                    if (paraClinic)
                        reportTitle += "- پاراکلینیک ";
                    if (service_id != 0)
                    {
                        if (service_id == -1 || (service_id >= 14000 && service_id <= 14003))
                        {
                            reportTitle += "ویزیت";
                        }
                        else
                        {
                            if (!presDataRowCollection[0].IsNull("sname"))
                                reportTitle += "خدمات جانبی " + (string)presDataRowCollection[0]["sname"];
                            // Create Service Code
                            if (!presDataRowCollection[0].IsNull("scode"))
                                reportTitle += " کد " + Convert.ToInt64((string)presDataRowCollection[0]["scode"]).ToString();
                        }
                    }
                    if (pc_id != 0)
                    {
                        reportTitle = reportTitle + " " + doctor_name;
                    }
                    
                    string tabs = "           ";
                    reportTitle = reportTitle + "\nنوع بیمه: تأمین اجتماعی" + tabs + "ماه: " + DateAdv.PersianMonth(_month) + tabs
                        + "سال: " + _year.ToString() + tabs + "تاریخ تهیه: " + myDate;
                    reportParameterTable.Add("Title", reportTitle);

                    string name = "";
                    // This uses pc, the split group's PC, rather than pc_id. A fixed doctor filter
                    // without splitting therefore still gets the clinic line with the contract
                    // code.
                    if (pc == 0)
                        name = MedicalVars.customerName + "\nکد سازمانی " + GlobalTasks.InsuranceCode(103, InsurerContractCode.VisitOrGeneral);
                    else
                        name = MedicalVars.customerName + "\n" + GlobalTasks.GetDoctorName(pc) + "\nنظام پزشکی " + pc.ToString();
                   
                    reportParameterTable.Add("clinic_name", name);
                    _report_type = GalviLorType.TAMIN_CLINIC_LIST;
                    reportFile = Reports.Tamin.ClinicList;
                }
                else if (_bid == 103 && !MedicalVars.isClinic ||
                        _bid == 103 && MedicalVars.isClinic && (frmReportWizard.reportFileCode == GalviLorFile.TaminDoctor25_L1102_00 || frmReportWizard.reportFileCode == GalviLorFile.TaminDoctor30 || frmReportWizard.reportFileCode == GalviLorFile.TaminList_F1124)) 
                {
                    // For My Company
                    if (frmReportWizard.reportFileCode == GalviLorFile.General)
                    {
                        string tabs = "              ";
                        reportTitle = string.Format("لیست گزارش پزشکان به ترتیب " + sort1 + 
                            (paraClinic ? " - پاراکلینیک" : "")
                            + tabs + "ماه: " + DateAdv.PersianMonth(_month) +
                            tabs + "سال: " + _year.ToString());



                        // State Name
                        string state_name = "تأمین اجتماعی استان ";
                        // A missing or null statename leaves the base text without a state.
                        if (MedicalVars.DataConnection.ExecuteScalar("select statename from cover where id=1", out object result)
                            && result != null && result != DBNull.Value)
                            state_name += result.ToString();
                        reportParameterTable.Add("state_name", state_name);


                        reportFile = Reports.Tamin.DoctorList;
                    }
                    // For v25
                    else if (frmReportWizard.reportFileCode == GalviLorFile.TaminDoctor25_L1102_00 || frmReportWizard.reportFileCode == GalviLorFile.TaminDoctor30 || frmReportWizard.reportFileCode == GalviLorFile.TaminList_F1124)
                    {
                        // The flags come from the earlier gid check. A non-empty 103 group sets at
                        // least one of them, so one of the three titles applies.
                        if (hasVisit && !hasService)
                        {
                            reportTitle = "نسخ: ویزیت عادی";
                            if (paraClinic)
                                reportTitle = "نسخ: ویزیت پاراکلینک";
                        }
                        if (!hasVisit && hasService)
                        {
                            reportTitle = "نسخ: خدمات سرپایی عادی";
                            if (paraClinic)
                                reportTitle = "نسخ: خدمات سرپایی پاراکلینک";
                        }
                        if (hasVisit && hasService)
                        {
                            reportTitle = "نسخ: ویزیت و خدمات سرپایی عادی";
                            if (paraClinic)
                                reportTitle = "نسخ: ویزیت و خدمات سرپایی پاراکلینک";
                        }

                        switch (frmReportWizard.reportFileCode)
                        {
                            case GalviLorFile.TaminDoctor25_L1102_00:
                                reportFile = Reports.Tamin.List1102;
                                break;
                            case GalviLorFile.TaminList_F1124:
                                reportFile = Reports.Tamin.List1124;
                                break;
                            case GalviLorFile.TaminDoctor30:
                                reportFile = Reports.Tamin.List30;
                                break;
                        }
                    }

                    // Doctor Name
                    string nameee;
                    // Like clinic_name above, this switches on the split group's pc, not on pc_id.
                    if (MedicalVars.isClinic)
                    {
                        if (pc == 0)
                            nameee = MedicalVars.customerName + "\nکد سازمانی " + GlobalTasks.InsuranceCode(103, InsurerContractCode.VisitOrGeneral);
                        else
                            nameee = MedicalVars.customerName + "\n" + GlobalTasks.GetDoctorName(pc) + "\nنظام پزشکی " + pc.ToString();
                    }
                    else
                    {
                        string clinicID = MedicalVars.customerID.Substring(1);
                        nameee = MedicalVars.customerName + "\nنظام پزشکی " + clinicID;
                    }

                    // Prepare
                    _report_type = GalviLorType.TAMIN_DOCTOR_LIST;
                    reportParameterTable.Add("Title", reportTitle);
                    reportParameterTable.Add("doctor_name", nameee);
                }
                else if (_bid == 109)
                {
                    // For Komiteh
                    reportTitle = "خلاصه صورتحساب اسناد پزشکی " + (MedicalVars.isClinic ? MedicalVars.customerName : GlobalTasks.ChangeDoctorName(MedicalVars.customerName));
                    // Dual takes precedence over referral in the title.
                    if (komitehDual)
                        reportTitle += " - توأم";
                    else if (komitehRefer)
                        reportTitle += " - ارجاعی";


                    if (MedicalVars.isClinic && pc_id != 0)
                        reportTitle = reportTitle + "\n" + doctor_name;
                    if(service_id != 0)
                    {
                        if (service_id == -1 || (service_id >= 14000 && service_id <= 14003))
                        {
                            reportTitle += "\nویزیت";
                        }
                        else
                        {
                            if (!presDataRowCollection[0].IsNull("sname"))
                                reportTitle += "\nخدمات جانبی " + (string)presDataRowCollection[0]["sname"];
                        }

                    }
                    reportParameterTable.Add("Title", reportTitle);


                    string regionName = "";
                    string cityName = "";
                    // Reads the first cover row without a connection argument. Null columns, or a
                    // failed read, leave city and state empty.
                    if (MedicalVars.DataConnection.ExecuteQuery("select statename,city from cover where id=1", out DataRow _coverRow) && _coverRow != null)
                    {
                        regionName += _coverRow.IsNull("statename") ? "" : (string)_coverRow["statename"];
                        cityName += _coverRow.IsNull("city") ? "" : (string)_coverRow["city"];
                    }
                    // The parts are joined with <br/> breaks and passed under the key left_header.
                    string rightHeaderText = "شاخه: " + cityName + "<br/>استان: " + regionName + "<br/>ماه: " + DateAdv.PersianMonth(_month) + "  سال " + _year.ToString();

                    reportParameterTable.Add("left_header", rightHeaderText);

                    // Numbering
                    int pageCount = (presDataRowCollection.Length / KOMITEH_MAX_RECORD) + (presDataRowCollection.Length % KOMITEH_MAX_RECORD > 0 ? 1 : 0);
                    string pagePrescCount = "به تعداد " + pageCount.ToString() +" صفحه و "+ presDataRowCollection.Length.ToString() + " برگ پیوست";
                    reportParameterTable.Add("pres_count", pagePrescCount);

                    _report_type = GalviLorType.KOMITEH;
                    reportFile = Reports.Komiteh.List2;
                }
                    
                // For Other Insurance
                else
                {
                    // Other codes keep the default title and the GENERAL_LIST type.
                    reportParameterTable.Add("Title", reportTitle);

                    // The portrait list is used when a single service is chosen or services are
                    // split; otherwise the landscape list is used.
                    if (_serviceid != 0 || (_serviceid == 0 && _separation_service))
                    {
                        reportFile = Reports.General.ListPortrait;
                    }
                    else
                    {
                        reportFile = Reports.General.ListLandscape;
                    }
                }
                
                
                // Save Report
                string myfullpath = _final_path + @"\" + filename + ((_bid == 109 & komitehRefer) ? "_refer" : "") + ((_bid == 109 & komitehDual) ? "_dual" : "") + ((_bid == 103 & paraClinic) ? "_paraclinic" : "") + ".pdf";
                // The report object receives the data set, parameters, header and target path.
                // Load writes the file later through SaveAsPdf.
                JalbeLor rpt = new JalbeLor(reportFile, myDataSet, reportParameterTable,
                    pageHeader, myfullpath);

                // These suffixes are added after the report was built with pageHeader, so they
                // only change the list label.
                if (_bid == 109)
                {
                    if (komitehDual)
                        pageHeader += " - توأم";
                    else if (komitehRefer)
                        pageHeader += " - ارجاعی";
                }
                if (_bid == 103 && paraClinic)
                    pageHeader += " - پاراکلینیک";

                // Add Report to List
                GalviLorStruct item = default(GalviLorStruct);
                item.Report_Type = _report_type;
                item.Report_Name = pageHeader;
                item.stiReport = rpt;

                // Appended on the worker thread. Load reads the list only after the wait form has
                // closed.
                _ReportList.Add(item);

                return true;
            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 448");
                _Result_Report = false;
                ThreadFunction.SetControlVisible(this, WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 448", ParizMessageIcon.Actions, "Error 448");
                return false;
            }
        }

        /// <summary>
        /// A click shows the matching report through Show(false), or zips the output folder for the
        /// position just past the last report.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            try
            {
                if (listView1.SelectedItems.Count > 0)
                {
                    // List items are matched to reports by position, since both were filled in the
                    // same order. An index equal to Count zips the output folder instead.
                    int index = listView1.Items.IndexOf(listView1.SelectedItems[0]);
                    if (index >= 0 && index < _ReportList.Count)
                    {
                        _ReportList[index].stiReport.Show(false);
                    }
                    else if(index == _ReportList.Count)
                    {
                       
                        // Zip errors are swallowed, so a failed archive shows no message.
                        try
                        {
                            // The whole output folder goes into one archive at the best
                            // compression level.
                            using (ZipFile zip = new ZipFile())
                            {
                                zip.Comment = "www.vendor.example";
                                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;

                                zip.AddDirectory(_final_path);
                                // The zip name is the folder name without the _path prefix, so the
                                // archive is saved next to the folder, e.g.
                                // path\Report_Komiteh_1402_07.zip.
                                string zipname = _final_path.Substring(_path.Length);
                                
                                zip.Save(_path + zipname + ".zip");
                            }

                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 449");
                ParizMessage.ShowOkMessage("خطای شماره 449", ParizMessageIcon.Actions, "Error 449");
            }
        }
        
        /// <summary>
        /// The button becomes visible only at the end of Load, once the run has finished.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            Process myProcess = new Process();
            // The output folder is started as a process, so the shell opens it.
            myProcess.StartInfo.FileName = _final_path;
            myProcess.Start();
        }
        #endregion

        #region Windows Form Designer generated code
        private IContainer components;
        private Panel panel1;
        private ListView listView1;
        private ImageList imageList1;
        private Button btnOpenFolder;
        private Label lblResult;

        /// <summary>
        /// Standard form disposal. The components container, which owns imageList1, is disposed
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a right-to-left panel holds the result label and the folder button,
        /// both hidden until Load finishes. It also holds a tile list with single-click activation
        /// whose Click event drives listView1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReportResult));
            this.panel1 = new Panel();
            this.btnOpenFolder = new Button();
            this.lblResult = new Label();
            this.listView1 = new ListView();
            this.imageList1 = new ImageList(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnOpenFolder);
            this.panel1.Controls.Add(this.lblResult);
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(420, 248);
            this.panel1.TabIndex = 1;
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnOpenFolder.Image = Properties.Resources.openHS;
            this.btnOpenFolder.ImageAlign = ContentAlignment.MiddleRight;
            this.btnOpenFolder.Location = new Point(25, 10);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new Size(102, 31);
            this.btnOpenFolder.TabIndex = 10;
            this.btnOpenFolder.Text = "مشاهده فایلها";
            this.btnOpenFolder.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Visible = false;
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
            // 
            // lblResult
            // 
            this.lblResult.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblResult.AutoSize = true;
            this.lblResult.ForeColor = Color.DarkRed;
            this.lblResult.Location = new Point(195, 18);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(199, 14);
            this.lblResult.TabIndex = 9;
            this.lblResult.Text = "فایل های گزارش مورد نظر ایجاد گردید.";
            this.lblResult.Visible = false;
            // 
            // listView1
            // 
            this.listView1.Activation = ItemActivation.OneClick;
            this.listView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.listView1.BackColor = SystemColors.Control;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.LabelWrap = false;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new Point(10, 51);
            this.listView1.Margin = new Padding(10);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new Size(398, 185);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 8;
            this.listView1.TileSize = new Size(370, 32);
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Tile;
            this.listView1.Click += new EventHandler(this.listView1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "AdobeReader.png");
            this.imageList1.Images.SetKeyName(1, "008.ICO");
            this.imageList1.Images.SetKeyName(2, "email-icon.png");
            // 
            // frmReportResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 272);
            this.Controls.Add(this.panel1);
            this.Name = "frmReportResult";
            this.Text = "frmReportResult";
            this.Load += new EventHandler(this.frmOutputResult_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
