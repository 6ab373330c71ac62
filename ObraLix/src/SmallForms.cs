using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    /// <summary>A dialog of labelled fields with Confirm/Cancel; Confirm closes with OK when Accept() is true.</summary>
    public partial class SimpleDialog : Form
    {
        /// <summary>
        /// Top of the next row in pixels. Each AddRow call moves it down by the control's height
        /// (at least 24) plus an 8 pixel gap. With 20 pixel text boxes the rows start at 12, 44 and
        /// 76.
        /// </summary>
        int nextTop = 12;
        /// <summary>
        /// Subclasses can change what Confirm closes with. frmFindSick uses Yes.
        /// </summary>
        protected DialogResult okResult = DialogResult.OK;

        protected SimpleDialog() { InitializeComponent(); }

        protected SimpleDialog(string title) : this()
        {
            Text = title;
            BackColor = MedicalVars.formBackColor;
        }

        /// <summary>
        /// The label's x and the stretched width come from the panel's width at the time of the
        /// call, and only the label is anchored to the right. With a 580 pixel panel the label sits
        /// at x 450 and a stretched control is 430 wide.
        /// </summary>
        protected T AddRow<T>(string label, T control) where T : Control
        {
            pnlFields.Controls.Add(new Label { Text = label, Location = new Point(pnlFields.Width - 130, nextTop + 3), Size = new Size(120, 20), Anchor = AnchorStyles.Top | AnchorStyles.Right });
            control.Location = new Point(12, nextTop);
            if (control.Width < 60 || control is TextBox || control is ComboBox) control.Width = pnlFields.Width - 150;
            pnlFields.Controls.Add(control);
            // A 220 pixel grid pushes the next row down by 228.
            nextTop += Math.Max(control.Height, 24) + 8;
            return control;
        }

        protected virtual bool Accept() => true;

        /// <summary>
        /// Exceptions from Accept are logged and shown. DialogResult is then left unset, so the
        /// dialog stays open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (Accept()) DialogResult = okResult;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 903");
                ParizMessage.ShowOkMessage("خطای شماره 903", ParizMessageIcon.Error, "Error 903");
            }
        }
    }

    public class frmNewDoctor : SimpleDialog
    {
        NumberTextBox ntxtCode; TextBox txtName; CheckBox chk2K;

        public frmNewDoctor() : base("پزشک جدید")
        {
            ntxtCode = AddRow("کد نظام پزشکی", new NumberTextBox());
            txtName = AddRow("نام پزشک", new TextBox());
            chk2K = AddRow("", new CheckBox { Text = "مشمول 2K" });
        }

        /// <summary>
        /// A code of zero or less, a blank name and a code already in Doctor are all refused. If
        /// the lookup query fails, nothing is inserted and the dialog stays open with no message
        /// from here.
        /// </summary>
        protected override bool Accept()
        {
            if (ntxtCode.Value <= 0 || txtName.Text.Trim() == "") { ParizMessage.ShowOkMessage("کد و نام پزشک را وارد نمایید!", ParizMessageIcon.Warning, Text); return false; }
            if (!Sql.Query("select PC from Doctor where PC=?", out DataTable dt, (int)ntxtCode.Value)) return false;
            if (dt.Rows.Count > 0) { ParizMessage.ShowOkMessage("این کد پزشک قبلا ثبت شده است!", ParizMessageIcon.Warning, Text); return false; }
            // PG is fixed at 1, flag at true and VisitGroup at 0. [2k] is 2 when the box is
            // checked, otherwise 1.
            return Sql.Exec("INSERT INTO Doctor(PC,PF,PG,flag,[2k],VisitGroup) VALUES(?,?,1,?,?,0)", (int)ntxtCode.Value, GlobalTasks.ChangeDoctorName(txtName.Text.Trim()), true, chk2K.Checked ? 2 : 1);
        }
    }

    /// <summary>Insurers of the center (insurance2, id 401 and up).</summary>
    public class frmNewInsurer : SimpleDialog
    {
        readonly int id; TextBox txtName; CheckBox chkActive;

        public frmNewInsurer() : this(0, "", true) { }

        public frmNewInsurer(int id, string name, bool active) : base("سازمان بیمه گر")
        {
            this.id = id;
            txtName = AddRow("نام بیمه گر", new TextBox { Text = name });
            chkActive = AddRow("", new CheckBox { Text = "فعال", Checked = active });
        }

        protected override bool Accept()
        {
            if (txtName.Text.Trim() == "") { ParizMessage.ShowOkMessage("نام بیمه گر را وارد نمایید!", ParizMessageIcon.Warning, Text); return false; }
            // An id other than 0 edits that row. An id of 0 inserts a new one.
            if (id != 0) return Sql.Exec("UPDATE insurance2 SET bname=?, flag=? WHERE id=?", txtName.Text.Trim(), chkActive.Checked, id);
            // The new id is never below 401. Any larger value from MaxField is used as it is.
            int newId = Math.Max(401, (int)MedicalVars.DataConnection.MaxField("insurance2", "id"));
            return Sql.Exec("INSERT INTO insurance2(id,bname,flag) VALUES(?,?,?)", newId, txtName.Text.Trim(), chkActive.Checked);
        }
    }

    /// <summary>Boxes (sub-insurers) of the center's insurers: Insurance + InsuranceMethod, codes insurer*10+n.</summary>
    public class frmNewInsurerBox : SimpleDialog
    {
        readonly int id; ComboBox cbInsurer; TextBox txtName; CheckBox chkActive;

        public frmNewInsurerBox() : this(0, 0, "", true) { }

        public frmNewInsurerBox(int id, int insCode, string name, bool has) : base("صندوق بیمه")
        {
            this.id = id;
            cbInsurer = AddRow("بیمه گر", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "bname", ValueMember = "id" });
            if (MedicalVars.DataConnection.ExecuteQuery("select id, bname from insurance2 where id>=401 order by id", out DataTable dt)) cbInsurer.DataSource = dt;
            // When a code is passed, the insurer is fixed and only the box can be changed.
            if (insCode != 0) { cbInsurer.SelectedValue = insCode; cbInsurer.Enabled = false; }
            txtName = AddRow("نام صندوق", new TextBox { Text = name });
            chkActive = AddRow("", new CheckBox { Text = "فعال", Checked = has });
        }

        protected override bool Accept()
        {
            // If the insurer query failed, the combo has no data and SelectedValue is null, so the
            // warning is shown.
            if (cbInsurer.SelectedValue == null || txtName.Text.Trim() == "") { ParizMessage.ShowOkMessage("بیمه گر و نام صندوق را وارد نمایید!", ParizMessageIcon.Warning, Text); return false; }
            string name = txtName.Text.Trim();
            // Both tables go in one Sql.Run so the box name stays the same in Insurance and
            // InsuranceMethod.
            if (id != 0)
                return Sql.Run(new object[] { "UPDATE Insurance SET SubInsurerName=?, flag=? WHERE ID=?", name, chkActive.Checked, id },
                               new object[] { "UPDATE InsuranceMethod SET SubInsName=? WHERE SubInsCode=?", name, id });
            int insCode = Convert.ToInt32(cbInsurer.SelectedValue);
            if (!Sql.Query("select max(SubInsCode) from InsuranceMethod where InsCode=?", out DataTable mx, insCode)) return false;
            // The first box of insurer 401 gets 4011. After that the code is the highest existing
            // one plus 1, so 4013 is followed by 4014.
            int newId = mx.Rows[0].IsNull(0) ? insCode * 10 + 1 : Convert.ToInt32(mx.Rows[0][0]) + 1;
            // PatientPercent starts at 30 and K2InsurerPercent at 100. Both insurer-name columns
            // take the combo's display text.
            return Sql.Run(new object[] { "INSERT INTO Insurance(ID,bname,InsurerCode,SubInsurerName,flag,PatientPercent,K2InsurerPercent) VALUES(?,?,?,?,?,30,100)", newId, cbInsurer.Text, insCode, name, chkActive.Checked },
                           new object[] { "INSERT INTO InsuranceMethod(SubInsCode,InsCode,InsName,SubInsName) VALUES(?,?,?,?)", newId, insCode, cbInsurer.Text, name });
        }
    }

    /// <summary>Shows a picture (a cover layout of the system parameters) at full size.</summary>
    public class frmReportFileSelectionPreview : Form
    {
        public frmReportFileSelectionPreview(Image image)
        {
            // Zoom scales the image to the window and keeps its aspect ratio.
            Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
            ClientSize = new Size(600, 800);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "پیش نمایش";
        }
    }

    /// <summary>Runs one piece of work while a message shows; closes with OK when the work returns true.</summary>
    public class frmWaiting : Form
    {
        public frmWaiting(Func<bool> work)
        {
            Controls.Add(new Label { Text = "لطفا منتظر بمانید...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            ClientSize = new Size(300, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // Refresh paints the label before the work starts. The work runs on the UI thread, so
            // the form does not repaint until it returns. Setting DialogResult closes the modal
            // form.
            Shown += (s, e) => { Refresh(); DialogResult = work() ? DialogResult.OK : DialogResult.Cancel; };
        }
    }

    /// <summary>Patients of one insurer, found by name; Yes hands back the chosen insurance number and name.</summary>
    public class frmFindSick : SimpleDialog
    {
        readonly int bid; TextBox txtName; DataGridView grid;

        public frmFindSick(int bid) : base("جستجوی بیمار")
        {
            this.bid = bid;
            // Callers must test for Yes, not OK.
            okResult = DialogResult.Yes;
            txtName = AddRow("نام یا نام خانوادگی", new TextBox());
            // The search runs again on every change to the text.
            txtName.TextChanged += (s, e) => Search();
            grid = AddRow("", new DataGridView { Height = 220, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false });
            // The grid's default width is 60 or more, so AddRow does not stretch it. The width is
            // set here instead.
            grid.Width = 420;
            grid.CellDoubleClick += (s, e) => { if (Accept()) DialogResult = DialogResult.Yes; };
        }

        void Search()
        {
            string like = "%" + txtName.Text.Trim() + "%";
            // With bid 0 every insurer is searched. Otherwise the first three characters of PT
            // must equal bid, so bid 401 matches a PT of 4015.
            string sql = "select distinct SN, fname + ' ' + lname AS SickName from Prescription where (fname like ? or lname like ?)" + (bid == 0 ? "" : " and LEFT(PT,3)=?");
            // The argument list must match the placeholders: two for all insurers, three for one.
            if (Sql.Query(sql, out DataTable dt, bid == 0 ? new object[] { like, like } : new object[] { like, like, bid.ToString() })) grid.DataSource = dt;
        }

        protected override bool Accept() => grid.SelectedRows.Count == 1;

        /// <summary>
        /// Call this only after Accept returned true, which means exactly one row is selected.
        /// </summary>
        internal void GetSickInformation(out string id, out string name)
        {
            id = grid.SelectedRows[0].Cells["SN"].Value.ToString();
            name = grid.SelectedRows[0].Cells["SickName"].Value.ToString();
        }
    }
}

namespace ObraLix.OtherForms
{
    /// <summary>The most used services of a doctor; OK hands back the chosen code.</summary>
    public class frmUsefulService : SimpleDialog
    {
        ListBox list;
        /// <summary>
        /// This is null when no service is selected.
        /// </summary>
        internal string SelectedCode => list.SelectedValue?.ToString();

        public frmUsefulService(DataTable services) : base("خدمات پرکاربرد")
        {
            // The table must have sname and scode columns.
            list = AddRow("خدمت", new ListBox { Height = 200, DataSource = services, DisplayMember = "sname", ValueMember = "scode" });
            list.DoubleClick += (s, e) => { if (Accept()) DialogResult = DialogResult.OK; };
        }

        protected override bool Accept() => list.SelectedValue != null;
    }
}
