using System.Windows.Forms;
using BralaTix;
using static Dentist.FormParts;

namespace Dentist
{
    public partial class frmPrescription
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabPrescription, tabPatient, tabOther;
        private ComboBox cbInsurance, cbDoctorName, cbBookletType;
        private CheckBox cb_janbaz;
        private RadioButton rb_soldier, rbKadr, rbMale, rbFemale;
        private GroupBox gb_soldier, gbSickness, gbGender;
        private DateBox datePrescription, dateRD, dateKD, dateExp, dateBirth, dateBirthEntry;
        private DigitTextBox dtxtNationalCode, dtxtDoctorForConfirm;
        private NumberTextBox ntxtPageNo, ntxtRP, ntxtPresCount;
        private MoneyTextBox mtxtTotalPrice, mtxtSickPrice, mtxtInsurancePrice, mtxtOtherTotalPrice, mtxtOtherSickPrice, mtxtOtherInsurancePrice;
        private TextBox txtSN, txtFname, txtLname, txtAge, txtFatherName, txtAddress, txtPhones, txtJob, txtFileNumber, txtHistory, txtDrugs, txtComments;
        private DataGridView gridServices, gridPrescription, gridOtherServices;
        private DataGridViewImageColumn clEdit, clDelete;
        private Label lblSickName, lblTestVersion;
        private Panel pnlDoctorForConfirm, pnlPatientExtra, pnlBirthDate;
        private ParizButton btnSave, btnAddService, btnLastPage, btnCancel, btn_print, btnClearForm;

        private static void ServiceColumns(DataGridView grid)
        {
            Column(grid, "cl_ID", "clID", null, false);
            Column(grid, "cl_code", "کد");
            Column(grid, "cl_name", "نام خدمت").FillWeight = 300;
            Column(grid, "cl_count", "تعداد");
            Column(grid, "cl_price", "مبلغ کل");
            Column(grid, "cl_sick", "سهم بیمار");
            Column(grid, "cl_insurer", "سهم بیمه");
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl1 = Put(this, new TabControl(), "tabControl1", 4, 30, 792, 560);
            tabPrescription = new TabPage("نسخه F7"); tabPatient = new TabPage("پرونده بیمار F8"); tabOther = new TabPage("سایر نسخ F9");
            tabControl1.TabPages.AddRange(new[] { tabPrescription, tabPatient, tabOther });
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            lblSickName = Put(this, new Label { Visible = false }, "lblSickName", 300, 6, 300);
            lblTestVersion = Put(this, new Label { Text = "نسخه آزمایشی", ForeColor = System.Drawing.Color.Red }, "lblTestVersion", 620, 6, 160);

            Control p = tabPrescription;
            Caption(p, "نوع بیمه", 690, 10); cbInsurance = Put(p, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbInsurance", 480, 10, 200);
            Caption(p, "دندانپزشک", 390, 10); cbDoctorName = Put(p, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbDoctorName", 180, 10, 200);
            Caption(p, "ردیف این ماه", 100, 10); ntxtPresCount = Put(p, new NumberTextBox { Enabled = false }, "ntxtPresCount", 20, 10, 70);
            Caption(p, "سریال دفترچه", 690, 42); txtSN = Put(p, new TextBox(), "txtSN", 530, 42, 150);
            Caption(p, "صفحه", 480, 42); ntxtPageNo = Put(p, new NumberTextBox(), "ntxtPageNo", 410, 42, 60);
            Caption(p, "نوع دفترچه", 340, 42); cbBookletType = Put(p, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbBookletType", 180, 42, 150);
            Caption(p, "کد مرجع", 100, 42); ntxtRP = Put(p, new NumberTextBox(), "ntxtRP", 20, 42, 70);
            Caption(p, "نام", 690, 74); txtFname = Put(p, new TextBox { AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.CustomSource }, "txtFname", 530, 74, 150);
            Caption(p, "نام خانوادگی", 450, 74); txtLname = Put(p, new TextBox { AutoCompleteMode = AutoCompleteMode.SuggestAppend, AutoCompleteSource = AutoCompleteSource.CustomSource }, "txtLname", 290, 74, 150);
            gbGender = Put(p, new GroupBox { Text = "جنسیت" }, "gbGender", 120, 66, 160, 40);
            rbMale = Put(gbGender, new RadioButton { Text = "مرد", Checked = true }, "rbMale", 90, 14, 60, 20);
            rbFemale = Put(gbGender, new RadioButton { Text = "زن" }, "rbFemale", 20, 14, 60, 20);
            cb_janbaz = Put(p, new CheckBox { Text = "جانباز", Visible = false }, "cb_janbaz", 20, 74, 90);
            Caption(p, "تاریخ نسخه", 690, 112); datePrescription = Put(p, new DateBox(), "datePrescription", 560, 112, 120);
            Caption(p, "تاریخ اعتبار", 480, 112); dateExp = Put(p, new DateBox(), "dateExp", 350, 112, 120);
            btnLastPage = Put(p, new ParizButton { Text = "آخر سال" }, "btnLastPage", 280, 112, 64);
            Caption(p, "تاریخ ارائه خدمت", 180, 112); dateRD = Put(p, new DateBox(), "dateRD", 50, 112, 120);
            Caption(p, "تاریخ ویزیت پزشک خانواده", 580, 146); dateKD = Put(p, new DateBox(), "dateKD", 450, 146, 120);
            gb_soldier = Put(p, new GroupBox { Text = "نوع بیمه شده", Visible = false }, "gb_soldier", 240, 138, 190, 40);
            rbKadr = Put(gb_soldier, new RadioButton { Text = "کادر", Checked = true }, "rbKadr", 110, 14, 70, 20);
            rb_soldier = Put(gb_soldier, new RadioButton { Text = "وظیفه" }, "rb_soldier", 20, 14, 80, 20);
            pnlDoctorForConfirm = Put(p, new Panel(), "pnlDoctorForConfirm", 20, 146, 210, 26);
            Caption(pnlDoctorForConfirm, "نظام پزشک درخواست", 110, 0);
            dtxtDoctorForConfirm = Put(p, new DigitTextBox(), "dtxtDoctorForConfirm", 20, 146, 90);
            pnlBirthDate = Put(p, new Panel(), "pnlBirthDate", 450, 180, 330, 26);
            Caption(pnlBirthDate, "تاریخ تولد", 240, 0); dateBirthEntry = Put(pnlBirthDate, new DateBox(), "dateBirthEntry", 110, 0, 120);
            gridServices = Grid(p, "gridServices", 10, 212, 764, 222);
            ServiceColumns(gridServices);
            clEdit = ImageColumn(gridServices, "clEdit", "ویرایش", global::Dentist.Properties.Resources.gridEdit);
            clDelete = ImageColumn(gridServices, "clDelete", "حذف", global::Dentist.Properties.Resources.GridDelete);
            gridServices.CellClick += gridServices_CellClick;
            gridServices.CellDoubleClick += gridServices_CellDoubleClick;
            Caption(p, "جمع کل", 700, 442); mtxtTotalPrice = Put(p, new MoneyTextBox { Enabled = false }, "mtxtTotalPrice", 570, 442, 120);
            Caption(p, "سهم بیمار", 490, 442); mtxtSickPrice = Put(p, new MoneyTextBox { Enabled = false }, "mtxtSickPrice", 360, 442, 120);
            Caption(p, "سهم بیمه", 280, 442); mtxtInsurancePrice = Put(p, new MoneyTextBox { Enabled = false }, "mtxtInsurancePrice", 150, 442, 120);
            btnAddService = Put(p, new ParizButton { Text = "افزودن خدمت F2" }, "btnAddService", 650, 480, 120, 30);
            btnSave = Put(p, new ParizButton { Text = "ثبت نسخه F5", ButtonMode = ParizButton.Mode.Save }, "btnSave", 520, 480, 120, 30);
            btn_print = Put(p, new ParizButton { Text = "چاپ" }, "btn_print", 390, 480, 120, 30);
            btnClearForm = Put(p, new ParizButton { Text = "پاک کردن فرم" }, "btnClearForm", 260, 480, 120, 30);
            btnCancel = Put(p, new ParizButton { Text = "انصراف", ButtonMode = ParizButton.Mode.Cancel }, "btnCancel", 130, 480, 120, 30);

            pnlPatientExtra = Put(tabPatient, new Panel(), "pnlPatientExtra", 0, 0, 784, 530);
            p = pnlPatientExtra;
            Caption(p, "کد ملی", 690, 10); dtxtNationalCode = Put(p, new DigitTextBox(), "dtxtNationalCode", 540, 10, 140);
            Caption(p, "نام پدر", 450, 10); txtFatherName = Put(p, new TextBox(), "txtFatherName", 300, 10, 140);
            Caption(p, "شماره پرونده", 220, 10); txtFileNumber = Put(p, new TextBox(), "txtFileNumber", 80, 10, 130);
            Caption(p, "تاریخ تولد", 690, 42); dateBirth = Put(p, new DateBox(), "dateBirth", 560, 42, 120);
            Caption(p, "سن", 510, 42); txtAge = Put(p, new TextBox(), "txtAge", 450, 42, 50);
            Caption(p, "شغل", 390, 42); txtJob = Put(p, new TextBox(), "txtJob", 220, 42, 160);
            Caption(p, "تلفن", 690, 74); txtPhones = Put(p, new TextBox(), "txtPhones", 480, 74, 200);
            Caption(p, "آدرس", 420, 74); txtAddress = Put(p, new TextBox(), "txtAddress", 20, 74, 390);
            gbSickness = Put(p, new GroupBox { Text = "سابقه بیماری" }, "gbSickness", 20, 106, 750, 110);
            string[] sickness = { "قلبی", "فشار خون", "دیابت", "آسم", "صرع", "هپاتیت", "کلیوی", "خونریزی", "حساسیت", "بارداری", "سایر" };
            for (int i = 0; i < 11; i++)
                Put(gbSickness, new CheckBox { Text = sickness[i] }, "checkBox" + (i + 1), 640 - (i % 6) * 120, 20 + (i / 6) * 40, 110);
            Caption(p, "سابقه پزشکی", 690, 226); txtHistory = Put(p, new TextBox { Multiline = true }, "txtHistory", 20, 226, 660, 80);
            Caption(p, "داروها", 690, 314); txtDrugs = Put(p, new TextBox { Multiline = true }, "txtDrugs", 20, 314, 660, 80);
            Caption(p, "توضیحات", 690, 402); txtComments = Put(p, new TextBox { Multiline = true }, "txtComments", 20, 402, 660, 80);

            p = tabOther;
            gridPrescription = Grid(p, "gridPrescription", 10, 10, 764, 220);
            gridPrescription.AutoGenerateColumns = false;
            Column(gridPrescription, "rowno", "ردیف", "rowno");
            Column(gridPrescription, "cl_presid", "شماره", "id", false);
            Column(gridPrescription, "SickName", "نام بیمار", "SickName");
            Column(gridPrescription, "PF", "دندانپزشک", "PF");
            Column(gridPrescription, "NN", "صفحه", "NN");
            Column(gridPrescription, "PresDate", "تاریخ", "PresDate");
            gridPrescription.SelectionChanged += gridPrescription_SelectionChanged;
            gridOtherServices = Grid(p, "gridOtherServices", 10, 240, 764, 220);
            ServiceColumns(gridOtherServices);
            Caption(p, "جمع کل", 700, 470); mtxtOtherTotalPrice = Put(p, new MoneyTextBox { Enabled = false }, "mtxtOtherTotalPrice", 570, 470, 120);
            Caption(p, "سهم بیمار", 490, 470); mtxtOtherSickPrice = Put(p, new MoneyTextBox { Enabled = false }, "mtxtOtherSickPrice", 360, 470, 120);
            Caption(p, "سهم بیمه", 280, 470); mtxtOtherInsurancePrice = Put(p, new MoneyTextBox { Enabled = false }, "mtxtOtherInsurancePrice", 150, 470, 120);

            txtSN.Leave += txtSN_Leave;
            datePrescription.Leave += datePrescription_Leave;
            datePrescription.Enter += datePrescription_Enter;
            dateExp.Leave += dateExp_Leave;
            dateExp.Enter += dateExp_Enter;
            dateExp.DateChanged += dateExp_DateChanged;
            dateBirth.Leave += dateBirth_Leave;
            txtAge.Leave += txtAge_Leave;
            txtFname.TextChanged += txtFname_TextChanged;
            txtFname.KeyPress += txtFname_KeyPress;
            txtLname.TextChanged += txtLname_TextChanged;
            cbInsurance.SelectedValueChanged += cbInsurance_SelectedValueChanged;
            btnSave.Click += btnSave_Click;
            btnAddService.Click += btnAddService_Click;
            btnCancel.Click += btnCancel_Click;
            btn_print.Click += btn_print_Click;
            btnClearForm.Click += btnClearForm_Click;
            btnLastPage.Click += btnLastPage_Click;
            Setup(this, "frmPrescription", "ثبت نسخه", 800, 596);
            KeyPreview = true;
            KeyDown += frmPrescription_KeyDown;
            Load += frmPrescription_Load;
            FormClosing += frmPrescription_FormClosing;
        }
    }
}
