using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix.OutputForms
{
    /// <summary>Insurer output-file wizard: month and insurer (frmOutputStart), then folder and options, then frmOutputResult.</summary>
    public partial class frmOutput : Form
    {
        readonly int? clinicCode;
        frmOutputStart startPage;
        int? bid; int year, month, monthTo; bool staffMedicalPlan;

        public frmOutput(int? clinicCode)
        {
            InitializeComponent();
            this.clinicCode = clinicCode;
            BackColor = MedicalVars.formBackColor;
            txtPath.Text = SolmeroSettings.output_path;
            chkMultiVis.Checked = SolmeroSettings.output_multivis;
            int m = new System.Globalization.PersianCalendar().GetMonth(DateTime.Now);
            // A stored output_bid of 0 means no insurer and is passed as null. Both month bounds
            // start at the current Persian month.
            startPage = new frmOutputStart(clinicCode, SolmeroSettings.output_bid == 0 ? (int?)null : SolmeroSettings.output_bid, 0, m, m, true, false)
            { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            pnlPage.Controls.Add(startPage);
            startPage.Show();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The button serves two steps. While the start page shows, it moves to the settings
            // panel; otherwise it builds the output.
            if (startPage.Visible)
            {
                if (!startPage.GetParam(out bid, out year, out month, out monthTo, out staffMedicalPlan)) return;
                startPage.Hide(); pnlSetting.Visible = true; btnBack.Visible = true;
                btnNext.Text = "ایجاد خروجی";
                // The insurer is the first three digits of bid; for example, bid 10512 gives 105.
                // So bid must have at least three digits.
                int ins = int.Parse(bid.ToString().Substring(0, 3));
                lstSubInsurer.Items.Clear();
                // For 105 the list holds the Insurance rows with ID 1051 to 1059 in SortIndex
                // order. For 104 it holds the NirooSubInsurance values. All start checked, and
                // other insurers leave the list empty.
                if (ins == 105 && MedicalVars.DataConnection.ExecuteQuery("select ID, SubInsurerName from Insurance where ID>1050 and ID<1060 order by SortIndex", out DataTable dt))
                    foreach (DataRow r in dt.Rows) lstSubInsurer.Items.Add(new KeyValuePair<int, string>(Convert.ToInt32(r["ID"]), r["SubInsurerName"].ToString()), true);
                if (ins == 104)
                    foreach (NirooSubInsurance n in Enum.GetValues(typeof(NirooSubInsurance))) lstSubInsurer.Items.Add(new KeyValuePair<int, string>((int)n, n.ToString()), true);
                // The items are KeyValuePair, so the list shows the name while the key is read
                // back when the output is built.
                lstSubInsurer.DisplayMember = "Value";
                return;
            }
            // Activation is checked only at the final step; moving to the settings is always
            // allowed.
            if (!MedicalVars.activationStatus)
            {
                ParizMessage.ShowOkMessage("برای استفاده از امکانات خروجی فایل، ابتدا نرم افزار خود را فعال نمایید!", ParizMessageIcon.Warning, "نسخه آزمایشی");
                return;
            }
            if (txtPath.Text.Trim() == "" || !Directory.Exists(txtPath.Text.Trim()))
            {
                ParizMessage.ShowOkMessage("مسیر ذخیره فایل های خروجی را انتخاب نمایید!", ParizMessageIcon.Warning, "خروجی فایل");
                return;
            }
            var chosen = lstSubInsurer.CheckedItems.Cast<KeyValuePair<int, string>>().Select(k => k.Key).ToList();
            int insurer = int.Parse(bid.ToString().Substring(0, 3));
            // Only 105 and 104 need sub-insurers; every other insurer gets empty lists below.
            if ((insurer == 105 || insurer == 104) && chosen.Count == 0)
            {
                ParizMessage.ShowOkMessage("حداقل یک صندوق را انتخاب نمایید!", ParizMessageIcon.Warning, "خروجی فایل");
                return;
            }
            // The choices are stored only after every check passed, so the next wizard starts from
            // the last accepted run.
            SolmeroSettings.output_bid = bid ?? 0;
            SolmeroSettings.output_path = txtPath.Text.Trim();
            SolmeroSettings.output_multivis = chkMultiVis.Checked;
            new frmOutputResult(clinicCode, insurer, year, month, monthTo, chkMultiVis.Checked, txtPath.Text.Trim(), staffMedicalPlan,
                insurer == 105 ? chosen.ToArray() : new int[0],
                insurer == 104 ? chosen.Select(c => (NirooSubInsurance)c).ToList() : new List<NirooSubInsurance>()).ShowDialog();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Going back only switches panels. The next forward step reads the parameters again
            // and rebuilds the list with every item checked.
            pnlSetting.Visible = btnBack.Visible = false;
            startPage.Show();
            btnNext.Text = "مرحله بعد";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog { SelectedPath = txtPath.Text })
                if (fbd.ShowDialog() == DialogResult.OK) txtPath.Text = fbd.SelectedPath;
        }
    }

    /// <summary>Tamin's Excel list (NOS.xlsx) of one month: one row per service line.</summary>
    internal static class OutputExcel
    {
        internal static void CreateExcel(int year, int month, string destinationPath)
        {
            try
            {
                // The last two digits of the year plus a two-digit month; for example, 1402 and
                // month 3 give "0203". This is matched against LEFT(RD,4).
                string yearMonth = year.ToString().Substring(2) + month.ToString("D2");
                string query = @"SELECT LEFT(Prescription.SN,10) AS SN, ? + Prescription.RD AS RD, IIF(ServiceDetail2.gid=14,'0','1') AS IsService,
                    ServiceDetail2.scode AS ServiceCode, PresDetail.MR AS MR, IIF(Prescription.CK=2,'1','0') AS IsSpecial, Prescription.NN AS NN
                    FROM (Prescription INNER JOIN PresDetail ON Prescription.PID = PresDetail.PID) INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid
                    WHERE Prescription.PT=103 AND LEFT(Prescription.RD,4)=? ORDER BY Prescription.RD, Prescription.PID";
                // The parameters are positional. The first digits of the year ("14" for 1402) fill
                // the ? in the SELECT and are prefixed to RD. yearMonth fills the ? in the WHERE.
                if (!Sql.Query(query, out DataTable data, year.ToString().Substring(0, 2), yearMonth)) return;
                data.TableName = "NOS";
                using (var book = new ClosedXML.Excel.XLWorkbook())
                {
                    book.Worksheets.Add(data);
                    book.SaveAs(Path.Combine(destinationPath, "NOS.xlsx"));
                }
            }
            catch (Exception ex)
            {
                ParizMessage.ShowOkMessage("خطا در ایجاد فایل اکسل از نسخ", ParizMessageIcon.Information, "Error 675");
                Error.SaveToFile(ex, "Error 675");
            }
        }
    }
}

namespace ObraLix
{
    /// <summary>Builds the output files of one insurer and month (OutputReports) and lists the reports made.</summary>
    public partial class frmOutputResult : Form
    {
        readonly OutputReports reports;

        public frmOutputResult(int? clinicCode, int insuranceCode, int year, int month, int monthTo, bool multiVis, string path, bool staffMedicalPlan,
            int[] subInsurers, List<NirooSubInsurance> nirooSubInsurers)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            reports = new OutputReports(clinicCode, this, insuranceCode, year, month, monthTo, multiVis, path, staffMedicalPlan, subInsurers, nirooSubInsurers);
        }

        private void frmOutputResult_Shown(object sender, EventArgs e)
        {
            // The reports are built in Shown, so the window is already visible. The zip entry is
            // added after StartReportCreation returns.
            reports.StartReportCreation();
            listView1.Items.Add("فایل فشرده (zip)", 0);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one index is selected.
            if (listView1.SelectedIndices.Count == 1) reports.ShowReport(listView1.SelectedIndices[0]);
        }

        private void btnOpenFolder_Click(object sender, EventArgs e) => reports.OpenReportFolder();
    }
}
