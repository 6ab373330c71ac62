/*
 * Builds the monthly prescription reports for one insurance choice, writes them as PDF files into
 * a fresh output folder and lists them in a clickable view. On load the form creates a thread for
 * MakeReportFiles and hands it to a modal wait dialog. That worker prepares the folder and queries
 * the month's prescription rows. It passes the rows down a chain of ProcessDataRowFor... methods,
 * each of which may split them by sub-code, doctor, service group, soldier flag and gid 60 group,
 * and AddDataRowToReportList builds one JalbeLor for each final subset. Every report is appended
 * to _ReportList, which ReportAdv calls extend afterwards. Once the dialog closes, the load
 * handler saves the reports, lists them in _ReportList order and adds one last item that zips the
 * folder.
 */
namespace Dentist
{
    using Ionic.Zip;
    using Ionic.Zlib;
    using MedicalResource;
    using BralaTix;
    using DordeRa;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The constructor fixes every setting. A filter value of 0 means all rows. Each separation
    /// flag takes effect only while its filter is 0, and then yields one report per distinct value
    /// instead of one combined report.
    /// </summary>
    public class frmReportResult : Form
    {
        /// <summary>
        /// Insurance selector. The code branches on 0x67, 0x68, 0x69 and 0x6a (103 to 106). Any
        /// other value takes the same paths as 0x69 for the query condition and the folder name.
        /// </summary>
        private int _bid;
        /// <summary>
        /// Sub-code compared with Prescription.PT when _bid is not 0x67, 0x68 or 0x6a. A value of 0
        /// selects every PT above 1050.
        /// </summary>
        private int _bid_khadamat;
        /// <summary>
        /// Used only for bid 0x69 with _bid_khadamat 0. It produces one report per distinct PT
        /// value.
        /// </summary>
        private bool _separation_bid;
        private int _month;
        /// <summary>
        /// Written by the worker thread and its handled-error paths, then read by the load handler
        /// after the wait dialog returns. When it is false, no report is saved or listed.
        /// </summary>
        private bool _Result_Report;

        /// <summary>
        /// Doctor code compared with Prescription.pc. A value of 0 means all doctors.
        /// </summary>
        private int _pc;

        /// <summary>
        /// When _pc is 0, this produces one report per distinct PC.
        /// </summary>
        private bool _separation_pc;
        private Button btnOpenFolder;
        private IContainer components;
        /// <summary>
        /// Compared with the first four characters of RD in the query.
        /// </summary>
        private string _date_pattern;
        /// <summary>
        /// Set by PrepareDirectory. Every PDF path, the Excel output, the zip and the open-folder
        /// button use it, so it must be set before any report is built.
        /// </summary>
        private string _final_path;
        /// <summary>
        /// 0 selects all service groups, 1 selects group gid 51 only, and 2 selects every other
        /// group.
        /// </summary>
        private int _serviceid;
        /// <summary>
        /// When _serviceid is 0, this splits rows into a gid 51 report and a report for all other
        /// groups.
        /// </summary>
        private bool _separation_service;
        /// <summary>
        /// 0 selects all rows, 1 keeps rows with soldier=false, and 2 keeps rows with soldier=true.
        /// </summary>
        private int _soldierid;
        /// <summary>
        /// Used only for bid 0x68 with _soldierid 0. It splits the rows into non-soldier and
        /// soldier reports.
        /// </summary>
        private bool _separation_soldier;
        /// <summary>
        /// Parent folder. The output folder and the zip are created inside it.
        /// </summary>
        private string _path;
        /// <summary>
        /// Clinic sort keys: 1 adds rd, 2 adds pc, 3 adds gid then sid. Any other value adds
        /// nothing.
        /// </summary>
        private int _sort1;
        private int _sort2;
        private int _sort3;
        /// <summary>
        /// Built in FillPresDataTable and reused by every later Select, so each split subset keeps
        /// the same order.
        /// </summary>
        private string _sort_string;
        private int _year;
        /// <summary>
        /// Reports in creation order. The list view index of each report item equals its index
        /// here, and listView1_Click relies on that.
        /// </summary>
        private List<TeltazoReportStruct> _ReportList = new List<TeltazoReportStruct>();
        private Label lblResult;
        private ListView listView1;
        private ImageList imageList1;
        private Panel panel1;
        /// <summary>
        /// Shown modally while the worker runs. The worker hides it through
        /// ThreadFunction.SetControlVisible on success and on each handled error.
        /// </summary>
        private frmWait WaitForm;

        /// <summary>
        /// Stores the settings and precomputes _date_pattern. No data is read until the form loads.
        /// </summary>
        [DebuggerNonUserCode]
        public frmReportResult(int bid, int bid_khadamat, bool separation_bid, int year, int month, int sort1, int sort2, int sort3, string path, int pc, bool separation_pc, int serviceid, bool separation_service, int soldierid, bool separation_soldier)
        {
            this.InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            this._bid = bid;
            this._bid_khadamat = bid_khadamat;
            this._separation_bid = separation_bid;
            this._year = year;
            this._month = month;
            this._sort1 = sort1;
            this._sort2 = sort2;
            this._sort3 = sort3;
            this._path = path;
            this._pc = pc;
            this._separation_pc = separation_pc;
            this._serviceid = serviceid;
            this._separation_service = separation_service;
            this._soldierid = soldierid;
            this._separation_soldier = separation_soldier;
            // Takes the last two digits of the year, then a two-digit month. For year 1234 and
            // month 7 this gives "34", then "0" because 7 is below 10, then "7", making "3407".
            // Month 11 gives "3411".
            this._date_pattern = year.ToString().Substring(2);
            if (this._month < 10)
            {
                this._date_pattern = this._date_pattern + "0";
            }
            this._date_pattern = this._date_pattern + month.ToString();
        }

        /// <summary>
        /// Passes the output folder path to Process.Start as the file to open. The button stays
        /// hidden until the load handler has finished.
        /// </summary>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            ProcessStartInfo info = new ProcessStartInfo();
            info.FileName = this._final_path;
            process.StartInfo = info;
            process.Start();
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1, together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MakeReportFiles goes onto a new thread at the highest priority, and the thread is handed
        /// to frmWait. Because the dialog is modal, the code below runs only after it closes and
        /// then reads what the worker produced.
        /// </summary>
        private void frmOutputResult_Load(object sender, EventArgs e)
        {
            Thread t = new Thread(new ThreadStart(MakeReportFiles));
            t.Priority = ThreadPriority.Highest;
            WaitForm = new frmWait(t);
            WaitForm.ShowDialog();

            // Reports are saved and listed only on success. List image index 0 is the report icon.
            if (this._Result_Report)
            {
                for (int i = 0; i < this._ReportList.Count; i++)
                {
                    this.listView1.Items.Add(this._ReportList[i].Report_Name, 0);
                    // Only these six report types are saved as PDF here. A report of any other
                    // type is listed but not saved by this loop.
                    switch (this._ReportList[i].Report_Type)
                    {
                        case TeltazoReportType.TOTAL_LIST:
                        case TeltazoReportType.GENERAL_LIST:
                        case TeltazoReportType.COVER_TAMIN:
                        case TeltazoReportType.TAMIN_VISIT:
                        case TeltazoReportType.KHADAMAT_VISIT:
                        case TeltazoReportType.KHADAMAT_SERVICE:
                            this._ReportList[i].stiReport.SaveAsPdf();
                            break;
                    }
                }
                // The item after the reports makes the zip of the folder (listView1_Click).
                this.listView1.Items.Add("فایل فشرده (zip)", 1);
            }
            // For bid 0x67 an Excel file for the month is also written into _final_path, whether
            // or not the reports succeeded.
            if (this._bid == 0x67)
            {
                OutputForms.OutputExcel.CreateExcel(this._year, this._month, this._final_path);
            }
            // The result label and the open-folder button are shown on every path, including
            // failure.
            this.lblResult.Visible = true;
            this.btnOpenFolder.Visible = true;
        }

        /// <summary>
        /// Loads the month's prescription detail rows that match the filters, orders them, marks
        /// janbaz rows and then starts the split chain. It returns false after showing an error if
        /// the query or any later step fails. The out array stays null when the query fails.
        /// </summary>
        private bool FillPresDataTable(OleDbConnection con, out DataRow[] presDataRowCollection)
        {
            DataTable dataTable = null;
            presDataRowCollection = null;
            try
            {
                string condition = "";
                // The condition starts from PT. For 0x67, 0x68 and 0x6a, PT must equal _bid
                // itself. Otherwise PT must equal _bid_khadamat, or exceed 1050 when that is 0.
                if ((this._bid == 0x67) || (this._bid == 0x68) || (this._bid == 0x6a))
                {
                    condition = string.Format("Prescription.PT={0}", this._bid);
                }
                else if (this._bid_khadamat == 0)
                {
                    condition = "Prescription.PT>1050";
                }
                else
                {
                    condition = string.Format("Prescription.PT={0}", this._bid_khadamat);
                }
                // Each further filter is appended with AND only when its value is nonzero.
                if (this._pc != 0)
                {
                    condition = condition + string.Format(" AND Prescription.pc={0}", this._pc);
                }
                // _serviceid 1 keeps gid 51, and any other nonzero value excludes it.
                if (this._serviceid != 0)
                {
                    if (this._serviceid == 1)
                    {
                        condition = condition + string.Format(" AND gid={0} ", 0x33);
                    }
                    else
                    {
                        condition = condition + string.Format(" AND gid<>{0} ", 0x33);
                    }
                }
                // _soldierid 1 keeps non-soldier rows, and any other nonzero value keeps soldier
                // rows.
                if (this._soldierid != 0)
                {
                    if (this._soldierid == 1)
                    {
                        condition = condition + " AND Prescription.soldier=false ";
                    }
                    else
                    {
                        condition = condition + " AND Prescription.soldier=true ";
                    }
                }
                // Returns one row per prescription detail line, with its service and group names
                // joined into sname. The LEFT JOIN keeps prescriptions that have no matching
                // doctor, leaving PF null.
                string queryString = string.Format(
                    "SELECT Prescription.ID, Prescription.NE+' '+Prescription.FY AS fullname, Prescription.SN, " +
                    "Prescription.ND, Prescription.RD, Prescription.PT, Prescription.PC, PresDetail.SID, PresDetail.MP, PresDetail.MS, Prescription.janbaz, " +
                    "Service.name+' - '+ServiceDetail2.sname AS [sname], ServiceDetail2.scode, ServiceDetail2.gid, Doctor.PF, Prescription.soldier " +
                    "FROM Service INNER JOIN (((Prescription INNER JOIN PresDetail ON Prescription.ID = PresDetail.ID) INNER JOIN " +
                    "ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid) LEFT JOIN Doctor ON Prescription.PC = Doctor.PC) " +
                    "ON Service.id = ServiceDetail2.gid " +
                    "where {0} and Mid(RD,1,4)='{1}'", condition, this._date_pattern);
                // If the query fails, failure is recorded, the wait dialog is hidden and error 376
                // is shown.
                if (!AccessDatabase.Query(con, queryString, out dataTable))
                {
                    this._Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 376", ParizMessageIcon.Information, "Error 376");
                    return false;
                }
                // Clinics sort by janbaz, then by up to three chosen keys, then by id. For
                // example, sorts 2, 1 and 3 give "janbaz,pc,rd,gid,sid,id". Other installations
                // always use "rd,id".
                string sortString = "janbaz,";
                if (MedicalVars.isClinic)
                {
                    foreach (int sort in new int[] { this._sort1, this._sort2, this._sort3 })
                    {
                        switch (sort)
                        {
                            case 1:
                                sortString = sortString + "rd,";
                                break;
                            case 2:
                                sortString = sortString + "pc,";
                                break;
                            case 3:
                                sortString = sortString + "gid,sid,";
                                break;
                        }
                    }
                    // id is the last key. ProcessDataRowForMergePrescrpition joins only
                    // consecutive rows that share an id.
                    sortString = sortString + "id";
                }
                else
                {
                    sortString = "rd,id";
                }
                this._sort_string = sortString;
                // Repeats the service filter on the in-memory rows. An empty expression selects
                // every row, and any _serviceid other than 1 or 2 leaves it empty.
                string filterExpression = "";
                if (this._serviceid == 1)
                {
                    filterExpression = string.Format("gid={0}", 0x33);
                }
                else if (this._serviceid == 2)
                {
                    filterExpression = string.Format("gid<>{0}", 0x33);
                }
                presDataRowCollection = dataTable.Select(filterExpression, sortString);
                // Appends a marker to the name of each janbaz row. The change is made in the
                // DataTable rows, so every later copy carries it. The cast requires janbaz to hold
                // a boolean.
                foreach (DataRow row in presDataRowCollection)
                {
                    if ((bool)row["janbaz"])
                    {
                        row["fullname"] = string.Concat(row["fullname"], " (جانباز)");
                    }
                }
                return this.ProcessDataRowForInsurance(con, presDataRowCollection);
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 377");
                this._Result_Report = false;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 377", ParizMessageIcon.Information, "Error 377");
                return false;
            }
        }

        /// <summary>
        /// First split level. For bid 0x69 with no fixed sub-code and separation on, rows are
        /// grouped by distinct PT, and each group goes down with its PT as bid_khadamat. Otherwise
        /// all rows go down with 0. The loop stops at the first failing group.
        /// </summary>
        private bool ProcessDataRowForInsurance(OleDbConnection con, DataRow[] presDataRowCollection)
        {
            if (((this._bid == 0x69) && (this._bid_khadamat == 0)) && (this._separation_bid && (presDataRowCollection.Length != 0)))
            {
                DataTable table = presDataRowCollection.CopyToDataTable<DataRow>();
                DataView view = new DataView(table);
                // ToTable with distinct set to true yields one row per PT value. table.Select then
                // fetches that group in _sort_string order.
                foreach (DataRow row in view.ToTable(true, new string[] { "PT" }).Rows)
                {
                    string str = string.Format("PT={0}", Convert.ToInt32(row[0]));
                    if (!this.ProcessDataRowForDoctor(con, table.Select(str, this._sort_string), Convert.ToInt32(row[0])))
                    {
                        return false;
                    }
                }
                return true;
            }
            return this.ProcessDataRowForDoctor(con, presDataRowCollection, 0);
        }

        /// <summary>
        /// Second level. With no doctor filter and doctor separation on, there is one pass per
        /// distinct PC, and that PC is passed on. Otherwise pc is 0.
        /// </summary>
        private bool ProcessDataRowForDoctor(OleDbConnection con, DataRow[] presDataRowCollection, int bid_khadamat)
        {
            if (((this._pc == 0) && this._separation_pc) && (presDataRowCollection.Length != 0))
            {
                DataTable table = presDataRowCollection.CopyToDataTable<DataRow>();
                DataView view = new DataView(table);
                foreach (DataRow row in view.ToTable(true, new string[] { "PC" }).Rows)
                {
                    string str = string.Format("PC={0}", Convert.ToInt32(row[0]));
                    if (!this.ProcessDataRowForService(con, table.Select(str, this._sort_string), bid_khadamat, Convert.ToInt32(row[0])))
                    {
                        return false;
                    }
                }
                return true;
            }
            return this.ProcessDataRowForService(con, presDataRowCollection, bid_khadamat, 0);
        }

        /// <summary>
        /// Third level. With no service filter and separation on, the rows pass twice: gid 51 rows
        /// as serviceid 1, then all others as serviceid 2. An empty subset produces no report
        /// further down. Otherwise serviceid is 0.
        /// </summary>
        private bool ProcessDataRowForService(OleDbConnection con, DataRow[] presDataRowCollection, int bid_khadamat, int pc)
        {
            if (((this._serviceid == 0) && this._separation_service) && (presDataRowCollection.Length != 0))
            {
                DataTable table = presDataRowCollection.CopyToDataTable<DataRow>();
                string filterExpression = string.Format("gid={0}", 0x33);
                if (!this.ProcessDataRowForSoldier(con, table.Select(filterExpression, this._sort_string), bid_khadamat, pc, 1))
                {
                    return false;
                }
                filterExpression = string.Format("gid<>{0}", 0x33);
                if (!this.ProcessDataRowForSoldier(con, table.Select(filterExpression, this._sort_string), bid_khadamat, pc, 2))
                {
                    return false;
                }
                return true;
            }
            return this.ProcessDataRowForSoldier(con, presDataRowCollection, bid_khadamat, pc, 0);
        }

        /// <summary>
        /// Fourth level, used only for bid 0x68. With no soldier filter and separation on,
        /// non-soldier rows go down as soldierid 1 and soldier rows as soldierid 2. Otherwise
        /// soldierid is 0.
        /// </summary>
        private bool ProcessDataRowForSoldier(OleDbConnection con, DataRow[] presDataRowCollection, int bid_khadamat, int pc, int serviceid)
        {
            if (((this._bid == 0x68) && (this._soldierid == 0)) && (this._separation_soldier && (presDataRowCollection.Length != 0)))
            {
                DataTable table = presDataRowCollection.CopyToDataTable<DataRow>();
                string filterExpression = string.Format("soldier=false", new object[0]);
                if (!this.ProcessDataRowForMergePrescrpition(con, table.Select(filterExpression, this._sort_string), bid_khadamat, pc, serviceid, 1))
                {
                    return false;
                }
                filterExpression = string.Format("soldier=true", new object[0]);
                if (!this.ProcessDataRowForMergePrescrpition(con, table.Select(filterExpression, this._sort_string), bid_khadamat, pc, serviceid, 2))
                {
                    return false;
                }
                return true;
            }
            return this.ProcessDataRowForMergePrescrpition(con, presDataRowCollection, bid_khadamat, pc, serviceid, 0);
        }

        /// <summary>
        /// Collapses detail rows into one row per prescription. It sums mp and ms and joins the
        /// sname values with line breaks, then passes the merged rows on. For insurances other than
        /// 0x68, gid 51 subsets (serviceid 1) skip merging. Empty input returns true without a
        /// report.
        /// </summary>
        private bool ProcessDataRowForMergePrescrpition(OleDbConnection con, DataRow[] presDataRowCollection, int bid_khadamat, int pc, int serviceid, int soldierid)
        {
            if (presDataRowCollection.Length != 0)
            {
                if ((this._bid != 0x68) && (serviceid == 1))
                {
                    return this.AddDataRowToReportList(con, presDataRowCollection, bid_khadamat, pc, serviceid, soldierid);
                }
                // The copy only supplies the column schema. Clearing it leaves an empty table of
                // the same shape for the merged rows.
                DataTable table = presDataRowCollection.CopyToDataTable<DataRow>();
                table.Rows.Clear();
                // num holds the previous row's id (0 before the first row), and num2 and num3 hold
                // the running mp and ms sums. str collects the current group's service names.
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                string str = "";
                for (int i = 0; i < presDataRowCollection.Length; i++)
                {
                    int num5 = Convert.ToInt32(presDataRowCollection[i]["id"]);
                    // A row continues the group when its id matches the previous row's id, or when
                    // it is the first row.
                    if ((num5 == num) || (num == 0))
                    {
                        num2 += Convert.ToInt32(presDataRowCollection[i]["mp"]);
                        num3 += Convert.ToInt32(presDataRowCollection[i]["ms"]);
                        if (str != "")
                        {
                            str = str + Environment.NewLine;
                        }
                        str = str + Convert.ToString(presDataRowCollection[i]["sname"]);
                    }
                    else
                    {
                        // When the id changes, the totals are written into the previous source row
                        // and its values are copied out, then the sums restart from the current
                        // row. For ids 5, 5, 7 with mp 10, 20, 40, this emits id 5 with mp 30 and
                        // two names, leaving id 7 open at 40.
                        DataRow row = presDataRowCollection[i - 1];
                        row["mp"] = num2;
                        row["ms"] = num3;
                        row["sname"] = GlobalTasks.ConvertLatinFonts(str);
                        object[] itemArray = row.ItemArray;
                        table.Rows.Add(itemArray);
                        num2 = Convert.ToInt32(presDataRowCollection[i]["mp"]);
                        num3 = Convert.ToInt32(presDataRowCollection[i]["ms"]);
                        str = Convert.ToString(presDataRowCollection[i]["sname"]);
                    }
                    num = num5;
                }
                // The loop never emits the last group, so it is written here from the last row.
                if (presDataRowCollection.Length != 0)
                {
                    int index = presDataRowCollection.Length - 1;
                    DataRow row2 = presDataRowCollection[index];
                    row2["mp"] = num2;
                    row2["ms"] = num3;
                    row2["sname"] = str;
                    object[] objArray2 = row2.ItemArray;
                    table.Rows.Add(objArray2);
                }
                // The merged rows are re-sorted with _sort_string before the next step.
                return this.AddDataRowToReportList(con, table.Select("", this._sort_string), bid_khadamat, pc, serviceid, soldierid);
            }
            return true;
        }

        /// <summary>
        /// Builds the report for bid 0x67. gid 51 subsets (effective service 1) use a two-column
        /// layout filled from the cover table. Other subsets use the generic list dataset. The
        /// JalbeLor is appended to _ReportList as TAMIN_VISIT or GENERAL_LIST.
        /// </summary>
        private bool AddDataRowToReportListTamin(OleDbConnection con, DataRow[] presDataRowCollection, int pc, int serviceid)
        {
            string str = "تامین اجتماعی";
            string str2 = "لیست نسخ بیمه " + str;
            string _Title = "ليست نسخ بيمه " + str + "    **    " + DateAdv.PersianMonth(this._month) + " " + this._year;

            // num is the doctor code behind this subset: the split value when separating by
            // doctor, otherwise the fixed filter, otherwise 0.
            int num = 0;
            if ((this._pc == 0) && this._separation_pc)
            {
                num = pc;
            }
            else if (this._pc != 0)
            {
                num = this._pc;
            }
            string str17 = "";
            // The doctor name comes from the first row's PF, because all rows share one PC
            // whenever num is nonzero. A null PF leaves the titles unchanged.
            if ((num != 0) && !(presDataRowCollection[0].IsNull("PF")))
            {
                str17 = GlobalTasks.ChangeDoctorName((string)presDataRowCollection[0]["PF"]);
                _Title = _Title + "    **    " + str17;
                str2 = str2 + " - " + str17;
            }

            // num2 resolves the effective service group the same way. A value of 1 selects the
            // two-column layout.
            int num2 = 0;
            if ((this._serviceid == 0) && this._separation_service)
            {
                num2 = serviceid;
            }
            else if (this._serviceid != 0)
            {
                num2 = this._serviceid;
            }
            string str3 = "";
            if (num2 != 0)
            {
                if (num2 == 1)
                {
                    str3 = "ویزیت";
                }
                else
                {
                    str3 = "خدمات";
                }
                _Title = _Title + "    **    " + str3;
                str2 = str2 + " - " + str3;
            }

            bool flag = num2 == 1;

            DataSet advDataSet;
            JalbeLor report;
            TeltazoReportStruct struct2;

            SortedList local2 = new SortedList();
            local2.Add("parnak", ReportAdv.GetReportFooter());

            if (flag)
            {
                advDataSet = new ds_khadamat_visit();
                int num3 = 1;
                int num4 = 1;
                int serial = 0;
                bool flag2 = true;
                foreach (DataRow row in presDataRowCollection)
                {
                    // Each column holds 25 names. Items 1 to 25 create rows 0 to 24. At item 26
                    // the column flips, serial drops by 25 to 0, and items 26 to 50 fill the
                    // second column of rows 0 to 24. Item 51 flips back and appends rows from
                    // index 25.
                    if (num4 > 25)
                    {
                        flag2 = !flag2;
                        if (!flag2)
                        {
                            serial -= 25;
                        }
                        num4 = 1;
                    }
                    if (flag2)
                    {
                        DataRow row2 = advDataSet.Tables[0].NewRow();
                        row2["sq1"] = num3.ToString();
                        row2["fullname1"] = (string)row["fullname"];
                        row2["nd1"] = (string)row["nd"];
                        row2["sn1"] = (string)row["SN"];
                        advDataSet.Tables[0].Rows.Add(row2);
                    }
                    else
                    {
                        advDataSet.Tables[0].Rows[serial]["sq2"] = num3.ToString();
                        advDataSet.Tables[0].Rows[serial]["fullname2"] = (string)row["fullname"];
                        advDataSet.Tables[0].Rows[serial]["nd2"] = (string)row["nd"];
                        advDataSet.Tables[0].Rows[serial]["sn2"] = (string)row["SN"];
                    }
                    num4++;
                    serial++;
                    num3++;
                }

                local2.Add("presCount", "تعداد نسخ: <b>" + presDataRowCollection.Length.ToString() + "</b>");
                local2.Add("presMonth", "ماه: <b>" + DateAdv.PersianMonth(this._month) + "</b>");
                // If the cover query fails, the report aborts with error 579. A missing row or
                // null fields only leave the labels without values.
                string queryString = "select statename, tamin_accountNo, tamin_bankname from cover";
                DataRow row3 = null;
                if (!Database.Query(MedicalVars.dataConnectionString, queryString, out row3))
                {
                    this._Result_Report = false;
                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                    ParizMessage.ShowOkMessage("خطای شماره 579", ParizMessageIcon.Information, "Error 579");
                    return false;
                }
                // This layout replaces the title built above with a heading that ends with the
                // state name.
                _Title = "سازمان تأمین اجتماعی استان ";
                string str10 = "نوع تخصص: ";
                string str11 = "شماره حساب: ";
                if (row3 != null)
                {
                    if (!row3.IsNull("statename"))
                    {
                        _Title = _Title + ((string)row3["statename"]);
                    }
                    string str12 = row3.IsNull("tamin_accountNo") ? "" : ((string)row3["tamin_accountNo"]);
                    string str13 = row3.IsNull("tamin_bankname") ? "" : ((string)row3["tamin_bankname"]);
                    // The bank name is added only when an account number is present.
                    if (str12 != "")
                    {
                        str11 = str11 + "<b>" + str12 + "</b>";
                        if (str13 != "")
                        {
                            str11 = str11 + " بانک <b>" + str13 + "</b>";
                        }
                    }
                }
                local2.Add("taminDoctorSpecialty", str10);
                local2.Add("taminAccount", str11);
                string str6 = "( فرم صورت خلاصه نسخ پزشکان";
                str6 = str6 + " )";
                local2.Add("subtitle", str6);
                local2.Add("presYear", "سال: <b>" + this._year.ToString() + "</b>");
            }
            else
            {
                // Generic layout: the rows are merged into the dataset, and nd is overwritten with
                // rd in every row.
                advDataSet = new ReportDataSetAdv();
                advDataSet.Tables[0].Merge(presDataRowCollection.CopyToDataTable<DataRow>());
                foreach (DataRow row in advDataSet.Tables[0].Rows)
                {
                    row["nd"] = (row["rd"]);
                }
            }

            // The file name "report" gets "_<pc>" when splitting by doctor and "_<serviceid>" when
            // splitting by service, for example report_12_1.pdf.
            string str4 = "report";
            if ((this._pc == 0) && this._separation_pc)
            {
                str4 = str4 + "_" + pc.ToString();
            }
            if ((this._serviceid == 0) && this._separation_service)
            {
                if (serviceid == -1)
                {
                    str4 = str4 + "_visit";
                }
                else
                {
                    str4 = str4 + "_" + serviceid.ToString();
                }
            }
            string strPathToSaveFile = this._final_path + @"\" + str4 + ".pdf";
            string checkForPaient = "";
            // Shows the clinic name on clinics and the practitioner's name otherwise. The doctor
            // of the subset replaces it when num is nonzero and PF is present.
            if (MedicalVars.isClinic)
            {
                checkForPaient = "مرکز درمانی: <b>" + MedicalVars.customerName + "</b>";
            }
            else
            {
                checkForPaient = "پزشک: <b>" + GlobalTasks.ChangeDoctorName(MedicalVars.customerName) + "</b>";
            }
            if ((num != 0) && !(presDataRowCollection[0].IsNull("PF")))
            {
                str17 = GlobalTasks.ChangeDoctorName((string)presDataRowCollection[0]["PF"]);
                checkForPaient = "پزشک: <b>" + str17 + "</b>";
            }
            // The two-column template takes lowercase title and doctorName parameters, while the
            // list templates take "Title".
            if (flag)
            {
                local2.Add("doctorName", checkForPaient);
                local2.Add("title", _Title);
            }
            else
            {
                local2.Add("Title", _Title);
            }
            // Template choice: gid 51 subsets use tamin_visit.mrt. Other subsets use the landscape
            // list on clinics and TaminService.mrt otherwise. All templates are embedded resources
            // of the executing assembly.
            string nameOfReport = "";
            if (num2 == 1)
            {
                nameOfReport = "Dentist.StiReport.tamin_visit.mrt";
            }
            else if (MedicalVars.isClinic)
            {
                nameOfReport = "Dentist.StiReport.pres_list_advanced_landscape.mrt";
            }
            else
            {
                nameOfReport = "Dentist.StiReport.TaminService.mrt";
            }
            Stream templateStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(nameOfReport);

            // The report is built here with its save path. The load handler later calls SaveAsPdf
            // on it.
            report = new JalbeLor(templateStream, advDataSet, local2, str2, strPathToSaveFile);

            struct2 = new TeltazoReportStruct();
            struct2.Report_Type = (flag ? TeltazoReportType.TAMIN_VISIT : TeltazoReportType.GENERAL_LIST);
            struct2.Report_Name = str2;
            struct2.stiReport = report;
            this._ReportList.Add(struct2);
            return true;
        }

        /// <summary>
        /// Last split level. For bid 0x68 with NirooConfirmPresInSeparateList set, rows with gid
        /// other than 60 form one report and gid 60 rows a second one flagged true. Otherwise the
        /// flag is null. An empty subset produces no report.
        /// </summary>
        private bool AddDataRowToReportList(OleDbConnection con, DataRow[] presDataRowCollection, int bid_khadamat, int pc, int serviceid, int soldierid)
        {
            if (presDataRowCollection.Length != 0)
            {
                DataTable table = presDataRowCollection.CopyToDataTable<DataRow>();
                if ((this._bid == 0x68) && Parameters.NirooConfirmPresInSeparateList)
                {
                    string filterExpression = "gid<>60";
                    if (!this.AddDataRowToReportList(con, table.Select(filterExpression, this._sort_string), bid_khadamat, pc, serviceid, soldierid, false))
                    {
                        return false;
                    }
                    filterExpression = "gid=60";
                    return this.AddDataRowToReportList(con, table.Select(filterExpression, this._sort_string), bid_khadamat, pc, serviceid, soldierid, true);
                }
                return this.AddDataRowToReportList(con, presDataRowCollection, bid_khadamat, pc, serviceid, soldierid, null);
            }
            return true;
        }

        /// <summary>
        /// Builds one JalbeLor for the final subset and appends it to _ReportList. Bid 0x67 is
        /// handed to AddDataRowToReportListTamin. Exceptions are logged and shown as error 381, and
        /// a false result stops the whole chain.
        /// </summary>
        private bool AddDataRowToReportList(OleDbConnection con, DataRow[] presDataRowCollection, int bid_khadamat, int pc, int serviceid, int soldierid, bool? confirmPresStatus)
        {
            try
            {
                if (presDataRowCollection.Length == 0)
                {
                    return true;
                }
                if (this._bid == 0x67)
                {
                    return this.AddDataRowToReportListTamin(con, presDataRowCollection, pc, serviceid);
                }
                // num, num2 and num3 resolve the effective service group, sub-code and soldier
                // choice: the split value passed down when that split is active, otherwise the
                // fixed filter, otherwise 0.
                int num = 0;
                if ((this._serviceid == 0) && this._separation_service)
                {
                    num = serviceid;
                }
                else if (this._serviceid != 0)
                {
                    num = this._serviceid;
                }
                int num2 = 0;
                if ((this._bid_khadamat == 0) && this._separation_bid)
                {
                    num2 = bid_khadamat;
                }
                else if (this._bid_khadamat != 0)
                {
                    num2 = this._bid_khadamat;
                }
                int num3 = 0;
                if ((this._soldierid == 0) && this._separation_soldier)
                {
                    num3 = soldierid;
                }
                else if (this._soldierid != 0)
                {
                    num3 = this._soldierid;
                }
                DataSet dataSet = new ReportDataSetAdv();
                bool flag = false;
                bool flag2 = false;
                SortedList parameterList = new SortedList();
                parameterList.Add("parnak", ReportAdv.GetReportFooter());
                string nameOfReport = "";
                string _Title = "";
                // For bid 0x69, gid 51 subsets use the two-column layout. Other service subsets
                // use the per-row service layout only when AdvReportServiceByForm09FM0300 is set.
                // Everything else takes the generic list.
                if ((this._bid == 0x69) && ((num == 1) || ((num == 2) && Parameters.AdvReportServiceByForm09FM0300)))
                {
                    if (num == 1)
                    {
                        flag = true;
                        dataSet = new ds_khadamat_visit();
                        int num4 = 1;
                        int num5 = 1;
                        int num6 = 0;
                        bool flag3 = true;
                        foreach (DataRow row in presDataRowCollection)
                        {
                            // Same two-column fill as the 0x67 report, but with 20 names per
                            // column. Items 1 to 20 start rows 0 to 19, item 21 resets num6 to 0
                            // for the second column, and item 41 resumes appending at row 20.
                            // Second-column cells start empty.
                            if (num5 > 20)
                            {
                                flag3 = !flag3;
                                if (!flag3)
                                {
                                    num6 -= 20;
                                }
                                num5 = 1;
                            }
                            if (flag3)
                            {
                                DataRow row2 = dataSet.Tables[0].NewRow();
                                row2["sq1"] = num4.ToString();
                                row2["fullname1"] = (string)row["fullname"];
                                row2["nd1"] = (string)row["rd"];
                                row2["sn1"] = (string)row["SN"];
                                row2["sq2"] = "";
                                row2["fullname2"] = "";
                                row2["nd2"] = "";
                                row2["sn2"] = "";
                                dataSet.Tables[0].Rows.Add(row2);
                            }
                            else
                            {
                                dataSet.Tables[0].Rows[num6]["sq2"] = num4.ToString();
                                dataSet.Tables[0].Rows[num6]["fullname2"] = (string)row["fullname"];
                                dataSet.Tables[0].Rows[num6]["nd2"] = (string)row["rd"];
                                dataSet.Tables[0].Rows[num6]["sn2"] = (string)row["SN"];
                            }
                            num5++;
                            num6++;
                            num4++;
                        }
                    }
                    else
                    {
                        flag2 = true;
                        foreach (DataRow row3 in presDataRowCollection)
                        {
                            // scode is parsed as an integer and printed back, so "0042" becomes
                            // "42". A non-numeric code throws and ends in error 381.
                            string str4 = Convert.ToInt32((string)row3["scode"]).ToString();
                            DataRow row4 = dataSet.Tables[0].NewRow();
                            row4["SQ"] = "";
                            row4["fullname"] = (string)row3["fullname"];
                            row4["SN"] = (string)row3["SN"];
                            row4["MP"] = (int)row3["mp"];
                            row4["MS"] = (int)row3["ms"];
                            row4["ND"] = (string)row3["rd"];
                            row4["PF"] = row3.IsNull("pf") ? "" : (string)row3["pf"];
                            row4["sname"] = str4;
                            dataSet.Tables[0].Rows.Add(row4);
                        }
                    }
                }
                else
                {
                    // Generic layout: the rows are merged into ReportDataSetAdv, and nd is
                    // replaced by rd.
                    dataSet.Tables[0].Merge(presDataRowCollection.CopyToDataTable<DataRow>());
                    foreach (DataRow row7 in dataSet.Tables[0].Rows)
                    {
                        row7["nd"] = row7["rd"];
                    }
                }
                // The file name adds "_" plus the sub-code without its first three digits when
                // splitting by sub-code (1051 gives "1"). It also adds "_<pc>" when splitting by
                // doctor, "_<serviceid>" when splitting by service, and "_confirm" for the gid 60
                // list. An example is report_1_12_2.pdf.
                string reportFileName = "report";
                if ((this._bid == 0x69) && ((this._bid_khadamat == 0) && this._separation_bid))
                {
                    reportFileName = reportFileName + "_" + bid_khadamat.ToString().Substring(3);
                }
                if ((this._pc == 0) && this._separation_pc)
                {
                    reportFileName = reportFileName + "_" + pc.ToString();
                }
                if ((this._serviceid == 0) && this._separation_service)
                {
                    if (serviceid == -1)
                    {
                        reportFileName = reportFileName + "_visit";
                    }
                    else
                    {
                        reportFileName = reportFileName + "_" + serviceid.ToString();
                    }
                }
                if (confirmPresStatus.HasValue && confirmPresStatus.Value)
                {
                    reportFileName = reportFileName + "_confirm";
                }
                string str2 = "";
                // str2 is the insurance label used in names and titles. For 0x68 it gets a suffix
                // when num3 is 1 or 2. For 0x69 with sub-codes 1051 to 1058, bname from
                // insuranceDetail is appended from its sixth character on, and a failed lookup
                // gives error 378.
                switch (this._bid)
                {
                    case 0x67:
                        str2 = "تامین اجتماعی";
                        break;

                    case 0x68:
                        str2 = "نیروهای مسلح";
                        if (num3 == 1)
                        {
                            str2 = str2 + " (کادر)";
                        }
                        else if (num3 == 2)
                        {
                            str2 = str2 + " (سرباز)";
                        }
                        break;

                    case 0x69:
                        {
                            str2 = "سلامت";
                            int num10 = 0;
                            if ((this._bid_khadamat == 0) && this._separation_bid)
                            {
                                num10 = bid_khadamat;
                            }
                            else if (this._bid_khadamat != 0)
                            {
                                num10 = this._bid_khadamat;
                            }
                            if ((num10 >= 0x41b) && (num10 <= 0x422))
                            {
                                string cmdText = string.Format("select bname from insuranceDetail where id={0}", num10);
                                object objectOutput = null;
                                if (!AccessDatabase.ExecuteScalar(con, cmdText, out objectOutput))
                                {
                                    this._Result_Report = false;
                                    ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                                    ParizMessage.ShowOkMessage("خطای شماره 378", ParizMessageIcon.Information, "Error 378");
                                    return false;
                                }
                                str2 = str2 + ((string)objectOutput).Substring(5);
                            }
                            break;
                        }
                    case 0x6a:
                        str2 = "شرکت نفت";
                        break;
                }
                // _certificateInsurance serves both as the report's list-view name and as a
                // JalbeLor argument. It and _Title gain the gid 60 marker, the doctor name and the
                // service label when these apply.
                string _certificateInsurance = "لیست نسخ بیمه " + str2;
                if (confirmPresStatus.HasValue && confirmPresStatus.Value)
                {
                    _certificateInsurance = _certificateInsurance + " - پزشک معتمد";
                }
                _Title = "ليست نسخ بيمه " + str2 + ((confirmPresStatus.HasValue && confirmPresStatus.Value) ? " - پزشک معتمد" : "") + "    **    " + DateAdv.PersianMonth(this._month) + " " + this._year;
                int num11 = 0;
                if ((this._pc == 0) && this._separation_pc)
                {
                    num11 = pc;
                }
                else if (this._pc != 0)
                {
                    num11 = this._pc;
                }
                string str6 = "";
                if ((num11 != 0) && !(presDataRowCollection[0].IsNull("PF")))
                {
                    str6 = GlobalTasks.ChangeDoctorName((string)presDataRowCollection[0]["PF"]);
                    _Title = _Title + "    **    " + str6;
                    _certificateInsurance = _certificateInsurance + " - " + str6;
                }
                string str7 = "";
                if (num != 0)
                {
                    if (num == 1)
                    {
                        str7 = "ویزیت";
                    }
                    else
                    {
                        str7 = "خدمات";
                    }
                    _Title = _Title + "    **    " + str7;
                    _certificateInsurance = _certificateInsurance + " - " + str7;
                }
                TeltazoReportType general_list = TeltazoReportType.GENERAL_LIST;
                string str8 = "";
                // Picks the sort label for the service layout. The first sort key is used unless
                // it is 2, in which case the second key is used. A value of 1 picks the first
                // label, and any other value picks the second.
                int num12 = this._sort1;
                if (num12 == 2)
                {
                    num12 = this._sort2;
                }
                if (num12 == 1)
                {
                    str8 = "تاریخ مراجعه بیماران";
                }
                else
                {
                    str8 = "نوع خدمت";
                }
                // This layout replaces the title with a month-and-year heading. The footer starts
                // with the clinic name on clinics. Non-clinics add the customer name and the
                // customer ID without its first character. Clinic subsets with a doctor add that
                // doctor's name and code.
                if (flag)
                {
                    string str9 = "";
                    // The fund label appears only when a sub-code is in effect. It takes str2 from
                    // its ninth character on.
                    if (num2 != 0)
                    {
                        str9 = "نوع صندوق: " + str2.Substring(8);
                    }
                    string str10 = "             ";
                    _Title = "فهرست نسخ ماه: " + DateAdv.PersianMonth(this._month) + str10 + "سال: " + this._year.ToString();
                    string str11 = "";
                    if (MedicalVars.isClinic)
                    {
                        str11 = MedicalVars.customerName;
                    }
                    if (!MedicalVars.isClinic || (num11 != 0))
                    {
                        if (str11 != "")
                        {
                            str11 = str11 + "\n";
                        }
                        if (!MedicalVars.isClinic)
                        {
                            string str12 = MedicalVars.customerID.Substring(1);
                            str11 = str11 + MedicalVars.customerName + "\nنظام پزشکی " + str12;
                        }
                        else if (num11 != 0)
                        {
                            str11 = str11 + str6 + "\nنظام پزشکی " + num11;
                        }
                    }
                    parameterList.Add("footer_text", str11);
                    parameterList.Add("insurance_type", str9);
                    parameterList.Add("title", _Title);
                    general_list = TeltazoReportType.KHADAMAT_VISIT;
                    nameOfReport = "Dentist.StiReport.khadamat_visit.mrt";
                }
                else if (flag2)
                {
                    string str13 = "";
                    if (num2 != 0)
                    {
                        str13 = "نوع صندوق: " + str2.Substring(8);
                    }
                    string str14 = "             ";
                    _Title = "لیست گزارش پزشکان به ترتیب " + str8 + str14 + "ماه: " + DateAdv.PersianMonth(this._month) + str14 + "سال: " + this._year.ToString();
                    string str15 = "";
                    if (MedicalVars.isClinic)
                    {
                        str15 = MedicalVars.customerName;
                    }
                    if (!MedicalVars.isClinic || (num11 != 0))
                    {
                        if (str15 != "")
                        {
                            str15 = str15 + "\n";
                        }
                        if (!MedicalVars.isClinic)
                        {
                            string str16 = MedicalVars.customerID.Substring(1);
                            str15 = str15 + MedicalVars.customerName + "\nنظام پزشکی " + str16;
                        }
                        else if (num11 != 0)
                        {
                            str15 = str15 + str6 + "\nنظام پزشکی " + num11;
                        }
                    }
                    string str17 = "";
                    parameterList.Add("service_text", str17);
                    parameterList.Add("footer_text", str15);
                    parameterList.Add("insurance_type", str13);
                    parameterList.Add("title", _Title);
                    general_list = TeltazoReportType.KHADAMAT_SERVICE;
                    nameOfReport = "Dentist.StiReport.khadamat_service.mrt";
                }
                else
                {
                    // Generic layout: the portrait template for gid 51 subsets, landscape
                    // otherwise.
                    parameterList.Add("Title", _Title);
                    if (num == 1)
                    {
                        nameOfReport = "Dentist.StiReport.pres_list_advanced_portrait.mrt";
                    }
                    else
                    {
                        nameOfReport = "Dentist.StiReport.pres_list_advanced_landscape.mrt";
                    }
                }
                Stream templateStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(nameOfReport);
                // Every report is written into _final_path under the name built above.
                string strPathToSaveFile = this._final_path + @"\" + reportFileName + ".pdf";
                JalbeLor report = new JalbeLor(templateStream, dataSet, parameterList, _certificateInsurance, strPathToSaveFile);
                TeltazoReportStruct struct2 = new TeltazoReportStruct();
                struct2.Report_Type = general_list;
                struct2.Report_Name = _certificateInsurance;
                struct2.stiReport = report;
                this._ReportList.Add(struct2);
                return true;
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 381");
                this._Result_Report = false;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 381", ParizMessageIcon.Information, "Error 381");
                return false;
            }
        }

        /// <summary>
        /// Designer layout. The panel holds the hidden label, the hidden button and the list view.
        /// imageList1 supplies index 0 for report items and index 1 for the zip item, and a single
        /// click on the list view runs listView1_Click.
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
            base.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnOpenFolder);
            this.panel1.Controls.Add(this.lblResult);
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(420, 248);
            this.panel1.TabIndex = 1;
            this.btnOpenFolder.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.btnOpenFolder.Image = Properties.Resources.openHS;
            this.btnOpenFolder.ImageAlign = ContentAlignment.MiddleRight;
            this.btnOpenFolder.Location = new Point(0x19, 10);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new Size(0x66, 0x1f);
            this.btnOpenFolder.TabIndex = 10;
            this.btnOpenFolder.Text = "مشاهده فایلها";
            this.btnOpenFolder.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Visible = false;
            this.btnOpenFolder.Click += new EventHandler(this.btnOpenFolder_Click);
            this.lblResult.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.lblResult.AutoSize = true;
            this.lblResult.ForeColor = Color.DarkRed;
            this.lblResult.Location = new Point(0xc3, 0x12);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(0xc7, 14);
            this.lblResult.TabIndex = 9;
            this.lblResult.Text = "فایل های گزارش مورد نظر ایجاد گردید.";
            this.lblResult.Visible = false;
            this.listView1.Activation = ItemActivation.OneClick;
            this.listView1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.listView1.BackColor = SystemColors.Control;
            this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView1.LabelWrap = false;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new Point(10, 0x33);
            this.listView1.Margin = new Padding(10);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.RightToLeftLayout = true;
            this.listView1.Size = new Size(0x18e, 0xb9);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 8;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.SmallIcon;
            this.listView1.Click += new EventHandler(this.listView1_Click);
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { global::Dentist.Properties.Resources.blank, global::Dentist.Properties.Resources.blank, global::Dentist.Properties.Resources.blank });
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "AdobeReader.png");
            this.imageList1.Images.SetKeyName(1, "008.ICO");
            this.imageList1.Images.SetKeyName(2, "email-icon.png");
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1bc, 0x110);
            base.Controls.Add(this.panel1);
            base.Name = "frmReportResult";
            this.Text = "frmReportResult";
            base.Load += new EventHandler(this.frmOutputResult_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Maps the clicked item by index. Indices below _ReportList.Count open that report's
        /// viewer. The index equal to Count, which is the extra last item, zips the output folder.
        /// Other exceptions are logged as error 382.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.listView1.SelectedItems.Count > 0)
                {
                    int index = this.listView1.Items.IndexOf(this.listView1.SelectedItems[0]);
                    if ((index >= 0) && (index < this._ReportList.Count))
                    {
                        this._ReportList[index].stiReport.Show(false);
                    }
                    else if (index == this._ReportList.Count)
                    {
                        try
                        {
                            // Compresses the whole output folder at level 9 and saves the zip
                            // beside it. The part of _final_path after _path is appended back to
                            // _path, which gives _final_path plus ".zip". Zip errors are swallowed
                            // without a message.
                            using (ZipFile file = new ZipFile())
                            {
                                file.Comment = "www.vendor.example";
                                file.CompressionLevel = CompressionLevel.Level9;
                                file.AddDirectory(this._final_path);
                                string str = this._final_path.Substring(this._path.Length);
                                file.Save(this._path + str + ".zip");
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Error.SaveToFile(exception, "Error 382");
                ParizMessage.ShowOkMessage("خطای شماره 382", ParizMessageIcon.Information, "Error 382");
            }
        }

        /// <summary>
        /// Worker body, run on the thread created in the load handler. The output folder must exist
        /// before the split chain builds report paths, and ReportAdv then appends its reports after
        /// the split reports. _Result_Report becomes true only when every step succeeds.
        /// </summary>
        private void MakeReportFiles()
        {
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(MedicalVars.dataConnectionString);
                connection.Open();
                string outputPath = "";
                // PrepareDirectory and FillPresDataTable show their own errors and hide the wait
                // dialog, so these branches only record failure.
                if (!this.PrepareDirectory(out outputPath))
                {
                    this._Result_Report = false;
                    return;
                }
                DataRow[] presDataRowCollection;
                if (!this.FillPresDataTable(connection, out presDataRowCollection))
                {
                    this._Result_Report = false;
                    return;
                }
                ReportAdv adv = new ReportAdv();
                // totalPres runs for every insurance. For 0x67, three more reports are added
                // through separate ReportAdv instances, all appending to _ReportList by reference.
                adv.totalPres(this._year, this._month, this._final_path, ref this._ReportList);
                switch (this._bid)
                {
                    case 0x67:
                        adv = new ReportAdv();
                        adv.TaminCover(this._year, this._month, this._final_path, ref this._ReportList);
                        new ReportAdv().RptStatisticsPrescription(this._year, this._month, this._final_path, ref this._ReportList);
                        new ReportAdv().RptGraphicalList(this._year, this._month, this._final_path, this._separation_pc, ref this._ReportList);
                        break;
                }
                // Success is recorded before the wait dialog is hidden, so the load handler sees
                // it once ShowDialog returns.
                this._Result_Report = true;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                try
                {
                    connection.Close();
                }
                catch
                {
                }
            }
            catch (Exception exception)
            {
                // On any other exception the connection is closed, the error is logged as 374, the
                // wait dialog is hidden and a message is shown.
                try
                {
                    connection.Close();
                }
                catch
                {
                }
                Error.SaveToFile(exception, "Error 374");
                this._Result_Report = false;
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("خطای شماره 374", ParizMessageIcon.Information, "Error 374");
                return;
            }
            finally
            {
                // The finally block closes the connection on every path, including the early
                // returns. Errors from Close are ignored.
                try
                {
                    connection.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the output path as _path\Report_&lt;name&gt;_&lt;year&gt;_&lt;MM&gt; and
        /// recreates the folder empty; year 1234 and month 7 end in "_1234_07". An existing folder
        /// of that name is deleted with all its contents, so a rerun replaces earlier output. On
        /// failure it shows error 375 and returns false.
        /// </summary>
        private bool PrepareDirectory(out string outputPath)
        {
            outputPath = "";
            try
            {
                string str = "";
                // 0x67, 0x68 and 0x6a each get their own folder name, and every other bid uses
                // Report_Khadamat.
                if (this._bid == 0x67)
                {
                    str = "Report_TaminEjtemaei";
                }
                else if (this._bid == 0x68)
                {
                    str = "Report_NiroohayeMosalah";
                }
                else if (this._bid == 0x6a)
                {
                    str = "Report_Naft";
                }
                else
                {
                    str = "Report_Khadamat";
                }
                string str2 = this._year.ToString();
                string str3 = this._month.ToString("D2");
                outputPath = this._path + @"\" + str + "_" + str2 + "_" + str3;
                this._final_path = outputPath;
                if (Directory.Exists(outputPath))
                {
                    Directory.Delete(outputPath, true);
                }
                // A 200 ms pause separates deleting the old folder from creating the new one.
                Thread.Sleep(200);

                Directory.CreateDirectory(outputPath);
                return true;
            }
            catch (Exception exception)
            {
                this._Result_Report = false;
                Error.SaveToFile(exception, "Error 375");
                ThreadFunction.SetControlVisible(this, this.WaitForm, false);
                ParizMessage.ShowOkMessage("لطفا مسیر دیگری را جهت فایل خروجی انتخاب نمایید!", ParizMessageIcon.Information, "Error 375");
                return false;
            }
        }
    }
}
