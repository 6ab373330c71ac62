using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace ObraLix
{
    partial class frmPrescription
    {
        private System.ComponentModel.IContainer components = null;
        private ParizButton btnAddService, btnAddVisit, btnSave, btnUsefulService, btnStaffMedicalPlan, btnLastPage, btnClearForm, btnBack, btnNext;
        private ComboBox cbInsurance, cbDoctorName, cbBookletType;
        private CheckBox cb_janbaz, chkDual, chkStaffMedicalPlan, chkDateLock, cb_refer;
        private DateBox datePrescription, dateExp, dateKD, dateBirth;
        private DigitTextBox dtxtNationalCode;
        private NumberTextBox ntxtPageNo;
        private RadioButton rbMale, rbFemale;
        private TextBox txtSN, txtFname, txtLname, txtAge;
        private DataGridView gridServices, gridPrescription, gridOtherServices;
        private DataGridViewTextBoxColumn cl_ID, cl_presid;
        private DataGridViewImageColumn clDelete;
        private MoneyTextBox mtxtTotalPrice, mtxtSickPrice, mtxtInsurancePrice, mtxtOtherTotalPrice, mtxtOtherSickPrice, mtxtOtherInsurancePrice;
        private Label lblSickName, lblTestVersion;
        private TabControl tabControl1;
        private TabPage tabPage1, tabPage2, tabPage3;
        private Panel panel3;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl1 = new TabControl { Dock = DockStyle.Fill, RightToLeftLayout = true };
            tabPage1 = new TabPage("نسخه (F7)"); tabPage2 = new TabPage("پرونده بیمار (F8)"); tabPage3 = new TabPage("سوابق (F9)");
            tabControl1.TabPages.AddRange(new[] { tabPage1, tabPage2, tabPage3 });
            panel3 = new Panel { Dock = DockStyle.Top, Height = 180 };
            panel3.Paint += panel3_Paint;
            tabPage1.Controls.Add(panel3);

            int y = 8;
            Label L(string text, int x, int yy) { var l = new Label { Text = text, Location = new Point(x, yy), AutoSize = true }; panel3.Controls.Add(l); return l; }
            T C<T>(T c, int x, int yy, int w) where T : Control { c.Location = new Point(x, yy); c.Width = w; panel3.Controls.Add(c); return c; }

            L("نوع بیمه", 700, y); cbInsurance = C(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 520, y, 170);
            L("پزشک", 440, y); cbDoctorName = C(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 250, y, 180);
            L("تاریخ نسخه", 170, y); datePrescription = C(new DateBox(), 10, y, 150);
            y += 32;
            L("شماره بیمه", 700, y); txtSN = C(new TextBox(), 520, y, 170);
            L("نام", 440, y); txtFname = C(new TextBox(), 250, y, 180);
            L("نام خانوادگی", 170, y); txtLname = C(new TextBox(), 10, y, 150);
            y += 32;
            L("کد ملی", 700, y); dtxtNationalCode = C(new DigitTextBox(), 520, y, 170);
            L("تاریخ تولد", 440, y); dateBirth = C(new DateBox { ForBirthDate = true }, 290, y, 140);
            L("سن", 250, y); txtAge = C(new TextBox(), 200, y, 40);
            L("تاریخ اعتبار", 140, y); dateExp = C(new DateBox(), 10, y, 120);
            y += 32;
            L("پزشک خانواده", 700, y); dateKD = C(new DateBox(), 550, y, 140);
            cb_janbaz = C(new CheckBox { Text = "جانباز" }, 460, y, 80);
            chkDual = C(new CheckBox { Text = "نسخه دوگانه" }, 360, y, 95);
            cb_refer = C(new CheckBox { Text = "ارجاع" }, 290, y, 65);
            chkStaffMedicalPlan = C(new CheckBox { Text = "طرح پایش سلامت کارکنان" }, 110, y, 175);
            chkDateLock = C(new CheckBox { Text = "قفل تاریخ" }, 10, y, 95);
            y += 32;
            L("شماره صفحه", 700, y); ntxtPageNo = C(new NumberTextBox(), 600, y, 90);
            L("نوع دفترچه", 520, y); cbBookletType = C(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 400, y, 110);
            cbBookletType.Items.AddRange(new object[] { "عادی", "خاص" });
            rbMale = C(new RadioButton { Text = "مرد" }, 320, y, 60); rbFemale = C(new RadioButton { Text = "زن" }, 250, y, 60);
            lblTestVersion = L("نسخه آزمایشی", 10, y);

            gridServices = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false };
            cl_ID = new DataGridViewTextBoxColumn { Name = "cl_ID", Visible = false };
            clDelete = new DataGridViewImageColumn { Name = "clDelete", HeaderText = "حذف", Image = Properties.Resources.GridDelete, Width = 40 };
            gridServices.Columns.Add(cl_ID);
            foreach (var h in new[] { "کد", "شرح خدمت", "تعداد", "مبلغ کل", "سهم بیمار", "سهم بیمه" }) gridServices.Columns.Add("c" + gridServices.Columns.Count, h);
            gridServices.Columns.Add(clDelete);
            gridServices.CellDoubleClick += gridServices_CellDoubleClick;
            tabPage1.Controls.Add(gridServices);
            gridServices.BringToFront();

            var pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 76 };
            tabPage1.Controls.Add(pnlDown);
            ParizButton B(string text, ParizButton.Mode mode, int x, int yy, System.EventHandler h) { var b = new ParizButton { TextAdv = text, ButtonMode = mode, Location = new Point(x, yy), Size = new Size(100, 30) }; b.Click += h; pnlDown.Controls.Add(b); return b; }
            btnAddVisit = B("ویزیت F3", ParizButton.Mode.Add, 690, 4, btnAddVisit_Click);
            btnAddService = B("خدمت F2", ParizButton.Mode.Add, 585, 4, btnAddService_Click);
            btnUsefulService = B("پرکاربرد F4", ParizButton.Mode.List, 480, 4, btnUsefulService_Click);
            btnStaffMedicalPlan = B("طرح F6", ParizButton.Mode.List, 375, 4, btnStaffMedicalPlan_Click);
            btnLastPage = B("آخرین برگ", ParizButton.Mode.Right, 270, 4, btnLastPage_Click);
            btnSave = B("ثبت F5", ParizButton.Mode.Save, 690, 40, btnSave_Click);
            btnClearForm = B("نسخه جدید", ParizButton.Mode.New, 585, 40, btnClearForm_Click);
            btnBack = B("قبلی", ParizButton.Mode.Right, 480, 40, btnBack_Click);
            btnNext = B("بعدی", ParizButton.Mode.Left, 375, 40, btnNext_Click);
            MoneyTextBox M(TabPage page, Control parent, int x, int yy) { var m = new MoneyTextBox { Location = new Point(x, yy), Width = 110 }; parent.Controls.Add(m); return m; }
            mtxtTotalPrice = M(tabPage1, pnlDown, 150, 4); mtxtSickPrice = M(tabPage1, pnlDown, 30, 4); mtxtInsurancePrice = M(tabPage1, pnlDown, 150, 40);

            lblSickName = new Label { Dock = DockStyle.Top, Visible = false, Height = 24 };
            tabPage2.Controls.Add(new Label { Text = "پرونده بیمار", Dock = DockStyle.Top });
            gridPrescription = new DataGridView { Dock = DockStyle.Top, Height = 200, AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false, AutoGenerateColumns = false };
            cl_presid = new DataGridViewTextBoxColumn { Name = "cl_presid", DataPropertyName = "pid", Visible = false };
            gridPrescription.Columns.Add(cl_presid);
            foreach (var c in new[] { "rowno", "SickName", "PF", "NN", "PresDate" }) gridPrescription.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = c, HeaderText = c });
            gridPrescription.SelectionChanged += gridPrescription_SelectionChanged;
            gridOtherServices = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, ColumnCount = 7 };
            var pnlOther = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            mtxtOtherTotalPrice = M(tabPage3, pnlOther, 270, 4); mtxtOtherSickPrice = M(tabPage3, pnlOther, 150, 4); mtxtOtherInsurancePrice = M(tabPage3, pnlOther, 30, 4);
            tabPage3.Controls.Add(gridOtherServices); tabPage3.Controls.Add(pnlOther); tabPage3.Controls.Add(gridPrescription);

            txtSN.Enter += txtSN_Enter;
            dateExp.Enter += dateExp_Enter; dateExp.Leave += dateExp_Leave; dateExp.DateChanged += dateExp_DateChanged;
            txtFname.TextChanged += txtFname_TextChanged; txtFname.KeyPress += txtFname_KeyPress;
            txtLname.TextChanged += txtLname_TextChanged; txtLname.KeyPress += txtFname_KeyPress;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            dateBirth.Leave += dateBirth_Leave; dateKD.Leave += dateKD_Leave; txtAge.Leave += txtAge_Leave;
            datePrescription.Enter += datePrescription_Enter;
            chkDateLock.CheckedChanged += chkDateLock_CheckedChanged; chkDual.CheckedChanged += chkDual_CheckedChanged;
            cb_refer.CheckedChanged += cb_refer_CheckedChanged; chkStaffMedicalPlan.CheckedChanged += chkStaffMedicalPlan_CheckedChanged;
            cb_janbaz.CheckedChanged += cb_janbaz_CheckedChanged;

            Controls.Add(tabControl1);
            Controls.Add(lblSickName);
            ClientSize = new Size(820, 560);
            KeyPreview = true;
            KeyDown += frmPrescription_KeyDown;
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ثبت نسخه";
        }
    }
}
