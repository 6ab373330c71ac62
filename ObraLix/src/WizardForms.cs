using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>
    /// Advanced report wizard: month and insurer (frmOutputStart), sort order, service, doctor, then
    /// folder and templates; the last step opens frmReportResult.
    /// </summary>
    public partial class frmReportWizard : Form
    {
        /// <summary>
        /// These are static, so the template choices carry over to the next wizard opened in the
        /// same process. They change only when a report is made.
        /// </summary>
        internal static GalviLorFile coverFileCode = GalviLorFile.TaminCover_F1105_03_New, reportFileCode = GalviLorFile.General;
        readonly int? clinicCode;
        int stage;
        Form page;
        // The Salamat box: frmOutputStart picks the insurer, not a box, so a Salamat report covers all boxes (0).
        int Box => bid == 105 ? 0 : bid ?? 0;
        /// <summary>
        /// These hold each page's choices. Going back rebuilds the page from them, so earlier
        /// answers reappear.
        /// </summary>
        int? bid; int year, month, monthTo, sort1 = 1, sort2 = 2, sort3 = 3, pc, serviceId; bool staff, sortMode, sepPc, sepService;

        public frmReportWizard(int? clinicCode)
        {
            InitializeComponent();
            this.clinicCode = clinicCode;
            BackColor = MedicalVars.formBackColor;
            txtPath.Text = SolmeroSettings.report_path;
            cbReportFile.DataSource = Enum.GetValues(typeof(GalviLorFile));
            // Any GalviLorFile can be the list template, but only these three can be the cover.
            cbCoverFile.DataSource = new[] { GalviLorFile.TaminCoverDetail, GalviLorFile.TaminCover_F1105_03, GalviLorFile.TaminCover_F1105_03_New };
            cbReportFile.SelectedItem = reportFileCode; cbCoverFile.SelectedItem = coverFileCode;
            ShowStage(0);
        }

        /// <summary>
        /// A page form is hosted inside pnlPage. TopLevel must be false before a form can be added
        /// as a child control. A null page only hides the current one, which stage 4 uses so
        /// pnlSetting shows.
        /// </summary>
        void ShowPage(Form f)
        {
            page?.Hide();
            page = f;
            if (f == null) return;
            f.TopLevel = false; f.FormBorderStyle = FormBorderStyle.None; f.Dock = DockStyle.Fill;
            pnlPage.Controls.Add(f);
            f.Show();
        }

        void ShowStage(int s)
        {
            stage = s;
            // The current Persian month is the default for month fields not yet chosen.
            int m = new System.Globalization.PersianCalendar().GetMonth(DateTime.Now);
            // The first three digits of bid give the insurer, so 4012 gives 401. With no bid this
            // is 0.
            int ins = bid.HasValue ? int.Parse(bid.ToString().Substring(0, 3)) : 0;
            pnlSetting.Visible = s == 4;
            btnBack.Visible = s > 0;
            btnNext.Text = s == 4 ? "ایجاد گزارش" : "مرحله بعد";
            switch (s)
            {
                // Without a bid yet, the last saved report_bid is offered, where 0 means none.
                case 0: ShowPage(new frmOutputStart(clinicCode, bid ?? (SolmeroSettings.report_bid == 0 ? (int?)null : SolmeroSettings.report_bid), year, month == 0 ? m : month, monthTo == 0 ? m : monthTo, false, false)); break;
                case 1: ShowPage(new frmReportSort(sortMode, sort1, sort2, sort3)); break;
                case 2: ShowPage(new frmReportService(ins, Box, year, month, pc, serviceId, sepService)); break;
                case 3: ShowPage(new frmReportDoctor(ins, Box, year, month, pc, sepPc)); break;
                default: ShowPage(null); break;
            }
        }

        /// <summary>
        /// Stages 0 and 1 can refuse their input and keep the page. Stages 2 and 3 always move on.
        /// Stage 4 makes the report and stays on the same stage.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (stage)
            {
                case 0: if (!((frmOutputStart)page).GetParam(out bid, out year, out month, out monthTo, out staff)) return; break;
                case 1: if (!((frmReportSort)page).GetParam(out sortMode, out sort1, out sort2, out sort3)) return; break;
                case 2: ((frmReportService)page).GetParam(out serviceId, out sepService); break;
                case 3: ((frmReportDoctor)page).GetParam(out pc, out sepPc); break;
                case 4: MakeReport(); return;
            }
            ShowStage(stage + 1);
        }

        /// <summary>
        /// Back is hidden on stage 0, so stage never goes below 0.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e) => ShowStage(stage - 1);

        void MakeReport()
        {
            // Copies that are not activated stop here, before any setting is saved.
            if (!MedicalVars.activationStatus)
            {
                ParizMessage.ShowOkMessage("برای استفاده از امکانات گزارش گیری، ابتدا نرم افزار خود را فعال نمایید!", ParizMessageIcon.Information, "نسخه آزمایشی");
                return;
            }
            if (txtPath.Text.Trim() == "" || !Directory.Exists(txtPath.Text.Trim()))
            {
                ParizMessage.ShowOkMessage("مسیر ذخیره گزارش ها را انتخاب نمایید!", ParizMessageIcon.Warning, "گزارش پیشرفته");
                return;
            }
            // Templates, bid and path are saved only after the checks above have passed.
            reportFileCode = (GalviLorFile)cbReportFile.SelectedItem;
            coverFileCode = (GalviLorFile)cbCoverFile.SelectedItem;
            SolmeroSettings.report_bid = bid ?? 0;
            SolmeroSettings.report_path = txtPath.Text.Trim();
            // bid was set by stage 0. Its first three digits are the insurer, as in ShowStage.
            int ins = int.Parse(bid.ToString().Substring(0, 3));
            new frmReportResult(clinicCode, ins, Box, false, year, month, monthTo, sort1, sort2, sort3, txtPath.Text.Trim(), pc, sepPc, serviceId, sepService).ShowDialog();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog { SelectedPath = txtPath.Text })
                if (fbd.ShowDialog() == DialogResult.OK) txtPath.Text = fbd.SelectedPath;
        }
    }

    /// <summary>First page of the activation wizard in START_MODE: clinic or doctor's office.</summary>
    public class frmActivationType : Form
    {
        readonly RadioButton rbClinic, rbOffice;

        public frmActivationType()
        {
            rbOffice = new RadioButton { Text = "مطب", Location = new System.Drawing.Point(200, 40), AutoSize = true };
            rbClinic = new RadioButton { Text = "درمانگاه / کلینیک", Location = new System.Drawing.Point(200, 70), AutoSize = true };
            Controls.Add(new Label { Text = "نوع مرکز را انتخاب نمایید:", Location = new System.Drawing.Point(200, 10), AutoSize = true });
            Controls.Add(rbOffice); Controls.Add(rbClinic);
            // One button is always preselected, so GetParam returns true unless both are cleared.
            rbClinic.Checked = MedicalVars.isClinic; rbOffice.Checked = !MedicalVars.isClinic;
            RightToLeft = RightToLeft.Yes;
        }

        internal bool GetParam(out bool isClinic)
        {
            isClinic = rbClinic.Checked;
            return rbClinic.Checked || rbOffice.Checked;
        }
    }

    /// <summary>Last page of the activation wizard: the summary of what will be saved.</summary>
    public class frmActivationFinish : Form
    {
        public frmActivationFinish(string summary)
        {
            Controls.Add(new TextBox { Text = summary, Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical });
            RightToLeft = RightToLeft.Yes;
        }
    }

    /// <summary>Reads the prescriptions that frmPresSend wrote to XML into the data file.</summary>
    public class frmPresGet : SimpleDialog
    {
        readonly DataSet data = new DataSet();

        public frmPresGet(string xmlFile) : base("دریافت نسخ")
        {
            data.ReadXml(xmlFile);
            int pres = data.Tables.Contains("Prescription") ? data.Tables["Prescription"].Rows.Count : 0;
            AddRow("فایل", new Label { Text = Path.GetFileName(xmlFile) + " (" + data.DataSetName + ")", AutoSize = true });
            AddRow("تعداد نسخ", new Label { Text = pres.ToString(), AutoSize = true });
        }

        /// <summary>
        /// Slashes are removed, and an 8-character result loses its first two characters.
        /// "1402/05/17" becomes "14020517" and then "020517". Other lengths come back with only the
        /// slashes removed, and null or DBNull gives "".
        /// </summary>
        static string Date6(object v) => v == null || v == DBNull.Value ? "" : v.ToString().Replace("/", "") is string s && s.Length == 8 ? s.Substring(2) : v.ToString().Replace("/", "");

        /// <summary>
        /// The dialog closes only when the import succeeded.
        /// </summary>
        protected override bool Accept() => Import(data);

        /// <summary>Adds the file's doctors that are missing and every prescription not already saved (same SN, ND, PT and PC).</summary>
        internal static bool Import(DataSet data)
        {
            if (!data.Tables.Contains("Prescription")) return false;
            // The query is expected to return no rows. Only its column set is used below.
            if (!Sql.Query("select * from Prescription where PID=-1", out DataTable schema)) return false;
            var cmds = new List<object[]>();
            // A doctor is added only when its PC is not in Doctor. A failed lookup also skips it.
            // PG and 2K default to 1 when the file lacks them.
            if (data.Tables.Contains("Doctor"))
                foreach (DataRow d in data.Tables["Doctor"].Rows)
                    if (Sql.Query("select PC from Doctor where PC=?", out DataTable found, Convert.ToInt32(d["PC"])) && found.Rows.Count == 0)
                        cmds.Add(new object[] { "INSERT INTO Doctor(PC,PF,PG,flag,[2k],VisitGroup) VALUES(?,?,?,?,?,0)", Convert.ToInt32(d["PC"]), d["PF"].ToString(),
                            d.Table.Columns.Contains("PG") && d["PG"] != DBNull.Value ? Convert.ToInt32(d["PG"]) : 1, true, d.Table.Columns.Contains("2K") && d["2K"] != DBNull.Value ? Convert.ToInt32(d["2K"]) : 1 });
            // pid is taken from MaxField and increases by one per inserted prescription. Each
            // prescription's detail lines get the same pid.
            int pid = (int)MedicalVars.DataConnection.MaxField("Prescription", "PID");
            int count = 0;
            // Only columns present in both the file and the table are copied. PID is assigned
            // here, and ClinicCode is not taken from the file.
            var columns = data.Tables["Prescription"].Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Where(c => schema.Columns.Contains(c) && c != "PID" && c != "ClinicCode").ToList();
            foreach (DataRow p in data.Tables["Prescription"].Rows)
            {
                // The duplicate test uses the date in its 6-character form, which is also the form
                // that gets inserted.
                string nd = Date6(p["ND"]);
                if (!Sql.Query("select PID from Prescription where SN=? and ND=? and PT=? and PC=?", out DataTable dup, p["SN"].ToString(), nd, Convert.ToInt32(p["PT"]), Convert.ToInt32(p["PC"]))) return false;
                if (dup.Rows.Count > 0) continue;
                count++;
                var values = columns.Select(c => c == "ND" ? nd : c == "VD" ? Date6(p[c]) : p[c]).ToList();
                // For columns SN and ND this builds "INSERT INTO Prescription(PID,SN,ND)
                // VALUES(?,?,?)" with pid first.
                var cmd = new List<object> { $"INSERT INTO Prescription(PID,{string.Join(",", columns)}) VALUES(?{string.Concat(columns.Select(c => ",?"))})", pid };
                cmd.AddRange(values);
                cmds.Add(cmd.ToArray());
                // Detail lines are matched by the file's own PID, then inserted under the new pid
                // with CalcPercent 100.
                if (data.Tables.Contains("PresDetail"))
                    foreach (DataRow d in data.Tables["PresDetail"].Select("PID='" + p["PID"] + "'"))
                        cmds.Add(new object[] { "INSERT INTO PresDetail(PID,SID,MP,MS,MR,MI,CalcPercent) VALUES(?,?,?,?,?,?,100)", pid,
                            Convert.ToInt32(d["SID"]), Convert.ToInt32(d["MP"]), Convert.ToInt32(d["MS"]), Convert.ToInt32(d["MR"]), Convert.ToInt32(d["MI"]) });
                pid++;
            }
            // Nothing is written until every command is built. The count is shown only when the
            // run succeeded.
            if (!Sql.Run(cmds.ToArray())) return false;
            ParizMessage.ShowOkMessage(string.Format("{0} نسخه دریافت شد", count), ParizMessageIcon.Information, "دریافت نسخ");
            return true;
        }
    }

    /// <summary>Checks a Salamat output file: every prescription's PP must equal PS + IS and the sums of its lines.</summary>
    public class frmOutputTest : SimpleDialog
    {
        TextBox txtFile, txtResult;

        public frmOutputTest() : base("تست خروجی بیمه سلامت")
        {
            txtFile = AddRow("فایل خروجی", new TextBox());
            var browse = AddRow("", new ParizButton { TextAdv = "انتخاب فایل", ButtonMode = ParizButton.Mode.Search, Width = 120 });
            browse.Click += (s, e) => { using (var ofd = new OpenFileDialog { Filter = "Text|*.txt;*.TXT" }) if (ofd.ShowDialog() == DialogResult.OK) txtFile.Text = ofd.FileName; };
            txtResult = AddRow("نتیجه", new TextBox { Multiline = true, ReadOnly = true, Height = 150, ScrollBars = ScrollBars.Vertical });
        }

        protected override bool Accept()
        {
            if (!File.Exists(txtFile.Text)) { ParizMessage.ShowOkMessage("فایل خروجی را انتخاب نمایید!", ParizMessageIcon.Warning, Text); return false; }
            txtResult.Text = string.Join(Environment.NewLine, CheckFile(File.ReadAllText(txtFile.Text)));
            // This always returns false, so Confirm never closes the dialog and the result stays
            // visible.
            return false;
        }

        /// <summary>
        /// Only the first occurrence of the tag is read. A missing tag, or a closing tag before the
        /// opening one, gives 0. For "&lt;PP&gt;1500&lt;/PP&gt;", a is 0 and b is 8, so the text
        /// "1500" is parsed.
        /// </summary>
        static long Tag(string text, string tag)
        {
            int a = text.IndexOf("<" + tag + ">"), b = text.IndexOf("</" + tag + ">");
            return a < 0 || b < a ? 0 : long.Parse(text.Substring(a + tag.Length + 2, b - a - tag.Length - 2));
        }

        /// <summary>One line per faulty prescription, or one line saying the file is sound.</summary>
        internal static List<string> CheckFile(string text)
        {
            var errors = new List<string>();
            // Pieces without a <PH> header are not counted as prescriptions.
            string[] records = text.Split(new[] { "<X>" }, StringSplitOptions.RemoveEmptyEntries).Where(r => r.Contains("<PH>")).ToArray();
            foreach (string r in records)
            {
                string head = r.Substring(0, r.IndexOf("</PH>"));
                long pp = Tag(head, "PP"), ps = Tag(head, "PS"), iS = Tag(head, "IS");
                long mp = 0, ms = 0, mi = 0;
                // Everything before the first <MH> is header, so it is skipped. Each later piece
                // is one line item.
                foreach (string line in r.Split(new[] { "<MH>" }, StringSplitOptions.None).Skip(1)) { mp += Tag(line, "MP"); ms += Tag(line, "MS"); mi += Tag(line, "MI"); }
                // PP 1000, PS 300 and IS 700, with lines summing to MP 1000, MS 300 and MI 700,
                // pass the check.
                if (pp != ps + iS || pp != mp || ps != ms || iS != mi) errors.Add("نسخه ردیف " + Tag(head, "SQ") + ": جمع مبالغ نادرست است");
            }
            if (errors.Count == 0) errors.Add(records.Length + " نسخه بدون خطا");
            return errors;
        }
    }

    /// <summary>Services of the staff medical plan (customer M27931): the doctor's Niroo visit priced under the plan.</summary>
    internal static class StaffMedicalPlan
    {
        internal static bool LoadService(Prescription_Service ps, int doctorCode, string presDate)
        {
            // The first such service by sid is used. With none, nothing changes and false is
            // returned.
            if (!Sql.Query("select sid, scode, sname from ServiceDetail2 where gid=14 and InsuranceType=104 order by sid", out DataTable dt)) return false;
            if (dt.Rows.Count == 0) return false;
            int sid = Convert.ToInt32(dt.Rows[0]["sid"]);
            var cond = new List<EPriceCondition> { EPriceCondition.NirooStaffMedicalPlan };
            // The price is looked up before anything is deleted, so a failed lookup leaves the
            // prescription as it was.
            if (!Price.GetServicePriceForInsert(104, doctorCode, cond, sid, out int price, out int sick, out int share, out string code, presDate, 100)) return false;
            // The prescription's services are replaced by this single service with mr 1.
            ps.DeleteService();
            ps.AddService(new Service_Struct { sid = sid, code = code, name = dt.Rows[0]["sname"].ToString(), price = price, sick_price = sick, insuranceShare = share, mr = 1 });
            return true;
        }
    }

    /// <summary>Adds the orthosis/prosthesis service groups (2841 to 2846) that the later update steps fill.</summary>
    internal static class Prosthesis
    {
        internal static bool AddProsthesisCodes()
        {
            var cmds = new List<object[]>();
            // Only missing groups are inserted, and a failed lookup also skips a group. The names
            // are numbered 1 to 6, so gid 2843 is named with 3.
            for (int gid = 2841; gid <= 2846; gid++)
                if (Sql.Query("select gid from Service where gid=?", out DataTable dt, gid) && dt.Rows.Count == 0)
                    cmds.Add(new object[] { "INSERT INTO Service(gid,gname,flag,groupStatus) VALUES(?,?,?,1)", gid, "ارتز و پروتز " + (gid - 2840), true });
            if (!Sql.Run(cmds.ToArray())) return false;
            ParizMessage.ShowOkMessage("گروه های ارتز و پروتز اضافه شد", ParizMessageIcon.Information, "ارتز و پروتز");
            return true;
        }
    }
}
