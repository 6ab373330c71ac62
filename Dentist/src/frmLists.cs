using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace Dentist
{
    /// <summary>Clinic doctors: list, add, edit and remove (Exist=0).</summary>
    public partial class frmDoctorsList : ParizForm
    {
        public frmDoctorsList()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            RefreshData();
        }

        /// <summary>
        /// Only doctors with Exist=1 are listed. The display column "special" is added after the
        /// query and filled from the DoctorSpecial code string. A failed query leaves the grid as
        /// it was.
        /// </summary>
        internal void RefreshData()
        {
            DataTable dt = Sql.Table("select PC, PF, DoctorSpecial from Doctor where Exist=1 order by PF", "381");
            if (dt == null) return;
            dt.Columns.Add("special");
            foreach (DataRow r in dt.Rows)
                r["special"] = DoctorSpecial.ConvertNumberToString(Convert.ToString(r["DoctorSpecial"]));
            gridDoctors.DataSource = dt;
        }

        /// <summary>
        /// Returns -1 when no row is selected, and the buttons treat a negative value as nothing
        /// chosen.
        /// </summary>
        int SelectedPC => gridDoctors.SelectedRows.Count == 0 ? -1 : Convert.ToInt32(gridDoctors.SelectedRows[0].Cells["clPC"].Value);

        private void btnAdd_Click(object sender, EventArgs e) { new frmNewDoctor(0, true).ShowDialog(); }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (SelectedPC >= 0)
                new frmNewDoctor(SelectedPC, false).ShowDialog();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedPC < 0 || ParizMessage.ShowYesNoMessage("آیا دندانپزشک انتخاب شده حذف گردد؟", ParizMessageIcon.Question, "حذف") != DialogResult.Yes)
                return;
            // This is a soft delete: the row stays and only drops out of queries that filter on
            // Exist=1.
            if (Sql.Run("UPDATE Doctor SET Exist=0 WHERE PC=?", SelectedPC))
                RefreshData();
        }
    }

    /// <summary>One dentist: licence number, name and specialties (DoctorSpecial "1-3").</summary>
    public partial class frmNewDoctor : ParizForm
    {
        readonly int OldPC;
        readonly bool IsNew;

        public frmNewDoctor(int pc) : this(pc, false) { }

        internal frmNewDoctor(int pc, bool isNew)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            OldPC = pc;
            IsNew = isNew;
            // Codes 1..9 are added in order, so item n-1 holds code n; both loading and saving
            // rely on this.
            for (int i = 1; i <= 9; i++)
                clbSpecial.Items.Add(DoctorSpecial.ConvertNumberToString(i.ToString()));
            if (isNew) return;
            var cmd = new OleDbCommand("select * from Doctor where PC=?");
            cmd.Parameters.Add(new OleDbParameter("?", pc));
            if (!Database.Query(MedicalVars.dataConnectionString, cmd, out DataTable dt) || dt == null || dt.Rows.Count == 0)
                return;
            DataRow dr = dt.Rows[0];
            ntxtPC.Value = pc;
            txtName.Text = Convert.ToString(dr["PF"]);
            // Parts that are not numbers or fall outside 1..9 are skipped.
            foreach (string s in Convert.ToString(dr["DoctorSpecial"]).Split('-'))
                if (int.TryParse(s, out int n) && n >= 1 && n <= 9)
                    clbSpecial.SetItemChecked(n - 1, true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The licence number must be positive and the name must not be blank.
            if (ntxtPC.Value <= 0 || txtName.Text.Trim() == "")
            {
                ParizMessage.ShowOkMessage("شماره نظام پزشکی و نام دندانپزشک را وارد نمایید!", ParizMessageIcon.Warning, "دندانپزشک");
                return;
            }
            List<string> special = new List<string>();
            // Checked index i is stored as code i+1. For example, items 0 and 2 give "1-3", and
            // none checked gives an empty string.
            foreach (int i in clbSpecial.CheckedIndices)
                special.Add((i + 1).ToString());
            bool ok = IsNew
                ? Sql.Run("INSERT INTO Doctor(PC, PF, Exist, DoctorSpecial) VALUES(?, ?, 1, ?)", (int)ntxtPC.Value, txtName.Text.Trim(), string.Join("-", special))
                : Sql.Run("UPDATE Doctor SET PC=?, PF=?, DoctorSpecial=? WHERE PC=?", (int)ntxtPC.Value, txtName.Text.Trim(), string.Join("-", special), OldPC);
            if (!ok) return;
            GlobalTasks.RefreshDoctorListData();
            Close();
        }
    }

    /// <summary>Patient finder of the search form: insurance number and name of earlier prescriptions.</summary>
    public partial class frmFindSick : ParizForm
    {
        public frmFindSick()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Matches a substring of the joined name, so an empty box lists every patient.
            // DISTINCT works on the SN and name pair, so one SN spelt two ways shows twice.
            OleDbCommand cmd = new OleDbCommand("select distinct SN, NE + ' ' + FY AS SickName from Prescription where NE + ' ' + FY like ? order by SN");
            cmd.Parameters.Add(new OleDbParameter("?", "%" + txtName.Text.Trim() + "%"));
            DataTable dt;
            if (!Database.Query(MedicalVars.dataConnectionString, cmd, out dt))
                ParizMessage.ShowOkMessage("خطای شماره 382", ParizMessageIcon.Error, "Error 382");
            gridSick.DataSource = dt;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Exactly one row must be selected before the dialog returns Yes.
            if (gridSick.SelectedRows.Count == 1)
                DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Call this only after the dialog returned Yes, because it reads SelectedRows[0].
        /// </summary>
        internal void GetSickInformation(out string id, out string name)
        {
            id = Convert.ToString(gridSick.SelectedRows[0].Cells["clSN"].Value);
            name = Convert.ToString(gridSick.SelectedRows[0].Cells["clName"].Value);
        }
    }

    /// <summary>Cover data of the insurance lists (row ID=1 of Cover).</summary>
    public partial class frmCover : ParizForm
    {
        /// <summary>
        /// The order must match the captions in InitializeComponent, because box i edits column
        /// Fields[i].
        /// </summary>
        static readonly string[] Fields = { "centername", "address", "tel", "mobile", "statename", "niroo_accountNo", "niroo_bankname", "khadamat_accountNo", "khadamat_bankname", "tamin_accountNo", "tamin_bankname" };

        public frmCover()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            DataRow dr;
            if (Database.Query(MedicalVars.dataConnectionString, "select * from Cover where ID=1", out dr) && dr != null)
                for (int i = 0; i < Fields.Length; i++)
                    boxes[i].Text = Convert.ToString(dr[Fields[i]]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            object[] values = new object[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
                values[i] = boxes[i].Text.Trim();
            // For example, this gives "UPDATE Cover SET centername=?, address=?, …
            // tamin_bankname=? WHERE ID=1", with values in Fields order.
            if (Sql.Run("UPDATE Cover SET " + string.Join("=?, ", Fields) + "=? WHERE ID=1", values))
            {
                ParizMessage.ShowOkMessage("اطلاعات با موفقیت ثبت گردید!", ParizMessageIcon.Information, "روکش");
                Close();
            }
        }
    }

    /// <summary>Service groups offered for entry (Service.Flag '1' shown, '0' hidden).</summary>
    public partial class frmSelectGroup : ParizForm
    {
        DataTable Groups;

        public frmSelectGroup()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            // List items are added in row order, so item i is row i when saving.
            Groups = Sql.Table("select id, name, Flag from Service order by name", "383");
            if (Groups == null) return;
            foreach (DataRow r in Groups.Rows)
                clbGroups.Items.Add(Convert.ToString(r["name"]), Convert.ToString(r["Flag"]) == "1");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // One UPDATE is run per group. The loop stops at the first failure, leaving earlier
            // rows written and the lists not refreshed.
            for (int i = 0; i < Groups.Rows.Count; i++)
                if (!Sql.Run("UPDATE Service SET Flag=? WHERE id=?", clbGroups.GetItemChecked(i) ? "1" : "0", Convert.ToInt32(Groups.Rows[i]["id"])))
                    return;
            GlobalTasks.RefreshServiceListData();
            Close();
        }
    }

    /// <summary>Parameters of the statistics report; in a nested window it opens the result itself.</summary>
    public partial class frmReportAdvParameter : ParizForm
    {
        internal RptStatistics StatisticsReport;

        public frmReportAdvParameter()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            DataTable dt = Sql.Table("select id, name from insurance where flag=true order by id", "384");
            cbInsurance.DataSource = dt;
            cbInsurance.DisplayMember = "name";
            cbInsurance.ValueMember = "id";
            PersianCalendar pc = new PersianCalendar();
            ntxtYear.Value = pc.GetYear(DateTime.Now);
            ntxtMonth.Value = pc.GetMonth(DateTime.Now);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int month = (int)ntxtMonth.Value;
            // Only the month is checked here.
            if (cbInsurance.SelectedValue == null || month < 1 || month > 12)
            {
                ParizMessage.ShowOkMessage("بیمه و ماه گزارش را به صورت صحیح وارد نمایید!", ParizMessageIcon.Warning, "گزارش آماری");
                return;
            }
            StatisticsReport = new RptStatistics(Convert.ToInt32(cbInsurance.SelectedValue), DateAdv.GetYear((int)ntxtYear.Value, DateAdv.YearFormat.Digit4), month);
            // A null table means no report could be built, and the form stays open.
            if (StatisticsReport.ReportDataTable == null)
                return;
            // In a modal dialog the caller reads StatisticsReport after OK. Otherwise the result
            // opens under the same MDI parent.
            if (Modal)
                DialogResult = DialogResult.OK;
            else
                new frmRptAdv(StatisticsReport.ReportDataTable) { MdiParent = MdiParent }.Show();
        }
    }

    /// <summary>The statistics table.</summary>
    public partial class frmRptAdv : ParizForm
    {
        public frmRptAdv(DataTable table)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            gridReport.DataSource = table;
        }
    }
}
