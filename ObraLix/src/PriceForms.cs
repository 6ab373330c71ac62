using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using ObraLix.UpdatePrice;

namespace ObraLix
{
    /// <summary>Report cover settings: the one row of table Cover (ID 1) that the covers print.</summary>
    public class frmCover : GridEditForm
    {
        /// <summary>
        /// ID is not a counter and rows can't be added or deleted. With no edit columns given,
        /// every column but ID is editable.
        /// </summary>
        public frmCover() : base("تنظیمات روکش گزارش", "Cover", "select * from Cover where ID=1", "ID", false, false) { }
    }

    /// <summary>Salamat limits (TbSalamatLimitation) through SalamatLimitation.SaveLimitationData.</summary>
    public class frmSalamatLimitSetting : SimpleDialog
    {
        CheckBox chkActive; ComboBox cbMethod; NumberTextBox[] costs;
        /// <summary>
        /// This order must match the values array and the cost arguments of SaveLimitationData.
        /// Index 0 is the limit for all boxes, then boxes 1 to 5 and 7.
        /// </summary>
        static readonly string[] boxes = { "همه صندوق ها", "صندوق 1", "صندوق 2", "صندوق 3", "صندوق 4", "صندوق 5", "صندوق 7" };

        public frmSalamatLimitSetting() : base("سقف بیمه سلامت")
        {
            SalamatLimit.SalamatLimitation.LoadLimitationDataFromDb();
            chkActive = AddRow("", new CheckBox { Text = "سقف فعال باشد", Checked = SalamatLimit.SalamatLimitation.IsActiveLimitation });
            cbMethod = AddRow("روش", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cbMethod.Items.AddRange(new object[] { "سقف کل صندوق ها", "سقف هر صندوق" });
            // The enum value is used as the index and cast back in Accept, so the items must
            // follow SalamatLimitMethod's numbering.
            cbMethod.SelectedIndex = (int)SalamatLimit.SalamatLimitation.LimitMethod;
            long[] values = { SalamatLimit.SalamatLimitation.LimitSalamtAllBoxCost, SalamatLimit.SalamatLimitation.LimitSalamtBox1Cost, SalamatLimit.SalamatLimitation.LimitSalamtBox2Cost,
                SalamatLimit.SalamatLimitation.LimitSalamtBox3Cost, SalamatLimit.SalamatLimitation.LimitSalamtBox4Cost, SalamatLimit.SalamatLimitation.LimitSalamtBox5Cost, SalamatLimit.SalamatLimitation.LimitSalamtBox7Cost };
            costs = new NumberTextBox[boxes.Length];
            for (int i = 0; i < boxes.Length; i++) { costs[i] = AddRow(boxes[i], new NumberTextBox()); costs[i].Value = values[i]; }
        }

        protected override bool Accept() =>
            SalamatLimit.SalamatLimitation.SaveLimitationData(chkActive.Checked, (SalamatLimit.SalamatLimitMethod)cbMethod.SelectedIndex,
                costs[0].Value, costs[1].Value, costs[2].Value, costs[3].Value, costs[4].Value, costs[5].Value, costs[6].Value);
    }

    /// <summary>Visit prices of a tariff year: picks the center's price type and writes the doctors' visit prices (UpdatePrice.Visit).</summary>
    public class frmUpdatePriceIndex : SimpleDialog
    {
        readonly CalculateYear calcYear; ComboBox cbPriceType; CheckBox chk30; DataGridView grid;

        public frmUpdatePriceIndex(CalculateYear calcYear, bool closeRestrictions) : base("تعرفه ویزیت " + calcYear)
        {
            this.calcYear = calcYear;
            cbPriceType = AddRow("نوع مرکز", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cbPriceType.Items.AddRange(new object[] { "دولتی", "عمومی غیر دولتی", "خصوصی", "خیریه" });
            // As with the method combo, the item order must follow the numbering of VisitPriceType
            // and KValue.PriceType.
            cbPriceType.SelectedIndex = (int)KValue.PriceType;
            chk30 = AddRow("", new CheckBox { Text = "سهم بیمار فقط 30 درصد ویزیت" });
            grid = AddRow("تعرفه", new DataGridView { Height = 180, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false });
            grid.Width = 420;
            // Each change of type or of the 30 percent box builds a new Visit and refreshes the
            // preview.
            cbPriceType.SelectedIndexChanged += (s, e) => grid.DataSource = NewVisit().GetVisitDataTable();
            chk30.CheckedChanged += (s, e) => grid.DataSource = NewVisit().GetVisitDataTable();
            grid.DataSource = NewVisit().GetVisitDataTable();
            // With restrictions there is neither a Cancel button nor a control box.
            btnCancel.Visible = !closeRestrictions;
            if (closeRestrictions) ControlBox = false;
        }

        Visit NewVisit() => new Visit((VisitPriceType)cbPriceType.SelectedIndex, calcYear, chk30.Checked, Parameters.CompleteContractForNiroo);

        protected override bool Accept()
        {
            if (!NewVisit().UpdatePrice(false)) return false;
            // The tariff year is recorded only after the visit prices were written.
            KValue.CalcYear = calcYear;
            return true;
        }
    }

    /// <summary>Re-prices the saved prescriptions from a date on with the current tariff (Price.GetServicePriceForUpdate).</summary>
    public class frmUpdatePresPrice : SimpleDialog
    {
        readonly int? clinicCode; DateBox dateFrom; ProgressBar progress;

        public frmUpdatePresPrice(int? clinicCode) : base("تغییر تعرفه نسخ ثبت شده")
        {
            this.clinicCode = clinicCode;
            dateFrom = AddRow("از تاریخ نسخه", new DateBox());
            progress = AddRow("", new ProgressBar());
            var pc = new System.Globalization.PersianCalendar();
            // The default start is the first day of the current Persian year.
            dateFrom.SetDate((short)pc.GetYear(DateTime.Now), 1, 1);
        }

        public frmUpdatePresPrice(int? clinicCode, CalculateYear calcYear) : this(clinicCode)
        {
            // Any year other than 1402 or 1401 maps to 1400. The start month is raised to at least
            // 1, so a setting of 0 gives month 1.
            int year = calcYear == CalculateYear.Year1402 ? 1402 : calcYear == CalculateYear.Year1401 ? 1401 : 1400;
            int month = year == 1402 ? Parameters.Price1402StartMonth : year == 1401 ? Parameters.Price1401StartMonth : Parameters.Price1400StartMonth;
            dateFrom.SetDate((short)year, (short)Math.Max(1, month), 1);
        }

        internal static DialogResult ShowDialog(int? clinicCode, CalculateYear calcYear) => new frmUpdatePresPrice(clinicCode, calcYear).ShowDialog();

        /// <summary>
        /// DoEvents lets the progress bar repaint while the loop runs on the UI thread.
        /// </summary>
        protected override bool Accept() => UpdatePrices(clinicCode, Sql.YYMMDD(dateFrom), p => { progress.Value = p; Application.DoEvents(); });

        /// <summary>Writes new MP/MS/MI on every service line of the prescriptions dated from fromDate (YYMMDD) on.</summary>
        internal static bool UpdatePrices(int? clinicCode, string fromDate, Action<int> report = null)
        {
            // An empty fromDate stands for an invalid date.
            if (fromDate == "") { ParizMessage.ShowOkMessage("تاریخ را به صورت صحیح وارد نمایید!", ParizMessageIcon.Warning, "تغییر تعرفه"); return false; }
            string sql = @"SELECT P.PID, P.PT, P.PC, P.ND, P.janbaz, P.IsDual, P.komitehReferFlag, P.StaffMedicalPlan, D.SID, D.MR, D.CalcPercent
                FROM Prescription AS P INNER JOIN PresDetail AS D ON P.PID = D.PID WHERE P.ND>=?" + (clinicCode.HasValue ? " AND P.ClinicCode=?" : "");
            // The argument order follows the SQL: ND first, then ClinicCode only when the clause
            // was appended.
            if (!Sql.Query(sql, out DataTable rows, clinicCode.HasValue ? new object[] { fromDate, clinicCode.Value } : new object[] { fromDate })) return false;
            if (!Sql.Query("select PC from Doctor where [2k]=2", out DataTable k2)) return false;
            var lst2K = new List<int>();
            foreach (DataRow r in k2.Rows) lst2K.Add(Convert.ToInt32(r[0]));
            var cmds = new List<object[]>();
            // One open connection serves every price lookup. It is passed by ref and closed in
            // finally, even when a lookup fails.
            DatabaseConnection con = MedicalVars.DataConnection.GetOpenConnection();
            try
            {
                int i = 0;
                foreach (DataRow r in rows.Rows)
                {
                    int pt = Convert.ToInt32(r["PT"]);
                    var cond = new List<EPriceCondition>();
                    // Each flag counts only for its insurer: janbaz and StaffMedicalPlan for PT
                    // 104, IsDual and komitehReferFlag for PT 109.
                    if (pt == 104 && Flag(r["janbaz"])) cond.Add(EPriceCondition.NirooJanbaz);
                    if (pt == 104 && !r.IsNull("StaffMedicalPlan") && Convert.ToInt32(r["StaffMedicalPlan"]) == 1) cond.Add(EPriceCondition.NirooStaffMedicalPlan);
                    if (pt == 109 && Flag(r["IsDual"])) cond.Add(EPriceCondition.KomitehDual);
                    if (pt == 109 && Flag(r["komitehReferFlag"])) cond.Add(EPriceCondition.KomitehRefer);
                    // A missing CalcPercent prices the line at 100 percent.
                    int percent = r.IsNull("CalcPercent") ? 100 : Convert.ToInt32(r["CalcPercent"]);
                    // One failed lookup ends the run before any update is written.
                    if (!Price.GetServicePriceForUpdate(ref con, pt, Convert.ToInt32(r["PC"]), cond, Convert.ToInt32(r["SID"]), Convert.ToInt32(r["MR"]), lst2K,
                        out int total, out int patient, out int insurer, r["ND"].ToString(), percent)) return false;
                    cmds.Add(new object[] { "UPDATE PresDetail SET MP=?, MS=?, MI=? WHERE PID=? AND SID=?", total, patient, insurer, Convert.ToInt32(r["PID"]), Convert.ToInt32(r["SID"]) });
                    // Multiplying before dividing keeps integer precision; for example, row 50 of
                    // 200 reports 25. The division only runs inside the loop, where Count is at
                    // least 1.
                    report?.Invoke(++i * 100 / rows.Rows.Count);
                }
            }
            finally { con.Close(); }
            // All updates run together after the loop, so prices are written only when every line
            // was priced.
            if (!Sql.Run(cmds.ToArray())) return false;
            // The count is of service lines, not prescriptions.
            ParizMessage.ShowOkMessage(string.Format("تعرفه {0} خدمت تغییر کرد", cmds.Count), ParizMessageIcon.Information, "تغییر تعرفه");
            return true;
        }

        /// <summary>
        /// DBNull reads as false; any other value goes through Convert.ToBoolean.
        /// </summary>
        static bool Flag(object o) => o != DBNull.Value && Convert.ToBoolean(o);
    }
}

namespace ObraLix.OtherForms
{
    /// <summary>Visit prices of the 1401/1402 tariff (TbBaseVisitCost of that year).</summary>
    public class frmPriceListAdv : GridEditForm
    {
        public frmPriceListAdv(CalculateYear calcYear) : base("تعرفه ویزیت " + calcYear, "TbBaseVisitCost",
            "select ID, PriceTypeCode, BaseDegreeCode, K2, Under7Year, EPresc, TotalCost, InsShare, PatientShare from TbBaseVisitCost where CalcYear=? order by ID",
            "ID", false, false, "TotalCost", "InsShare", "PatientShare")
        {
            // selectArgs must be set before LoadTable, since the base constructor skips loading a
            // select with ?. Any other year maps to 1400.
            selectArgs = new object[] { calcYear == CalculateYear.Year1402 ? 1402 : calcYear == CalculateYear.Year1401 ? 1401 : 1400 };
            LoadTable();
        }
    }
}
