using System.Windows.Forms;
using BralaTix;
using static Dentist.FormParts;

namespace Dentist
{
    public partial class frmDoctorsList
    {
        private DataGridView gridDoctors;
        private ParizButton btnAdd, btnEdit, btnDelete;

        private void InitializeComponent()
        {
            gridDoctors = Grid(this, "gridDoctors", 10, 10, 520, 300);
            gridDoctors.AutoGenerateColumns = false;
            Column(gridDoctors, "clPC", "شماره نظام پزشکی", "PC");
            Column(gridDoctors, "clPF", "نام دندانپزشک", "PF");
            Column(gridDoctors, "clSpecial", "تخصص", "special");
            btnAdd = Put(this, new ParizButton { Text = "جدید", ButtonMode = ParizButton.Mode.Add }, "btnAdd", 430, 320, 100, 30);
            btnEdit = Put(this, new ParizButton { Text = "ویرایش" }, "btnEdit", 320, 320, 100, 30);
            btnDelete = Put(this, new ParizButton { Text = "حذف" }, "btnDelete", 210, 320, 100, 30);
            btnAdd.Click += btnAdd_Click; btnEdit.Click += btnEdit_Click; btnDelete.Click += btnDelete_Click;
            gridDoctors.CellDoubleClick += (s, e) => btnEdit_Click(s, e);
            Setup(this, "frmDoctorsList", "دندانپزشکان", 540, 360);
        }
    }

    public partial class frmNewDoctor
    {
        private NumberTextBox ntxtPC;
        private TextBox txtName;
        private CheckedListBox clbSpecial;
        private ParizButton btnSave;

        private void InitializeComponent()
        {
            Caption(this, "شماره نظام پزشکی", 300, 15); ntxtPC = Put(this, new NumberTextBox(), "ntxtPC", 160, 15, 130);
            Caption(this, "نام دندانپزشک", 300, 50); txtName = Put(this, new TextBox(), "txtName", 20, 50, 270);
            Caption(this, "تخصص", 300, 85); clbSpecial = Put(this, new CheckedListBox { CheckOnClick = true }, "clbSpecial", 20, 85, 270, 170);
            btnSave = Put(this, new ParizButton { Text = "ثبت", ButtonMode = ParizButton.Mode.Save }, "btnSave", 20, 265, 100, 30);
            btnSave.Click += btnSave_Click;
            Setup(this, "frmNewDoctor", "اطلاعات دندانپزشک", 400, 305);
        }
    }

    public partial class frmFindSick
    {
        private TextBox txtName;
        private DataGridView gridSick;
        private ParizButton btnSearch, btnOk;

        private void InitializeComponent()
        {
            Caption(this, "نام بیمار", 400, 12); txtName = Put(this, new TextBox(), "txtName", 130, 12, 260);
            btnSearch = Put(this, new ParizButton { Text = "جستجو", ButtonMode = ParizButton.Mode.Search }, "btnSearch", 20, 10, 100, 28);
            gridSick = Grid(this, "gridSick", 10, 46, 470, 260);
            gridSick.AutoGenerateColumns = false;
            Column(gridSick, "clSN", "شماره بیمه", "SN");
            Column(gridSick, "clName", "نام بیمار", "SickName");
            btnOk = Put(this, new ParizButton { Text = "انتخاب", ButtonMode = ParizButton.Mode.Ok }, "btnOk", 20, 314, 100, 30);
            btnSearch.Click += btnSearch_Click; btnOk.Click += btnOk_Click;
            gridSick.CellDoubleClick += (s, e) => btnOk_Click(s, e);
            AcceptButton = btnSearch;
            Setup(this, "frmFindSick", "جستجوی بیمار", 490, 354);
        }
    }

    public partial class frmCover
    {
        private TextBox[] boxes;
        private ParizButton btnSave;

        private void InitializeComponent()
        {
            string[] captions = { "نام مرکز", "آدرس", "تلفن", "همراه", "استان", "حساب نیروهای مسلح", "بانک نیروهای مسلح", "حساب خدمات درمانی", "بانک خدمات درمانی", "حساب تأمین اجتماعی", "بانک تأمین اجتماعی" };
            boxes = new TextBox[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                Caption(this, captions[i], 330, 10 + i * 30);
                boxes[i] = Put(this, new TextBox(), "txt" + i, 20, 10 + i * 30, 300);
            }
            btnSave = Put(this, new ParizButton { Text = "ثبت", ButtonMode = ParizButton.Mode.Save }, "btnSave", 20, 345, 100, 30);
            btnSave.Click += btnSave_Click;
            Setup(this, "frmCover", "تنظیمات روکش", 440, 385);
        }
    }

    public partial class frmSelectGroup
    {
        private CheckedListBox clbGroups;
        private ParizButton btnSave;

        private void InitializeComponent()
        {
            clbGroups = Put(this, new CheckedListBox { CheckOnClick = true }, "clbGroups", 10, 10, 380, 330);
            btnSave = Put(this, new ParizButton { Text = "ثبت", ButtonMode = ParizButton.Mode.Save }, "btnSave", 10, 348, 100, 30);
            btnSave.Click += btnSave_Click;
            Setup(this, "frmSelectGroup", "انتخاب گروه های خدمات", 400, 388);
        }
    }

    public partial class frmReportAdvParameter
    {
        private ComboBox cbInsurance;
        private NumberTextBox ntxtYear, ntxtMonth;
        private ParizButton btnOk;

        private void InitializeComponent()
        {
            Caption(this, "نوع بیمه", 260, 20); cbInsurance = Put(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbInsurance", 50, 20, 200);
            Caption(this, "سال", 260, 55); ntxtYear = Put(this, new NumberTextBox(), "ntxtYear", 170, 55, 80);
            Caption(this, "ماه", 260, 90); ntxtMonth = Put(this, new NumberTextBox(), "ntxtMonth", 190, 90, 60);
            btnOk = Put(this, new ParizButton { Text = "نمایش گزارش", ButtonMode = ParizButton.Mode.Ok }, "btnOk", 50, 130, 120, 30);
            btnOk.Click += btnOk_Click;
            Setup(this, "frmReportAdvParameter", "گزارش آماری", 360, 175);
        }
    }

    public partial class frmRptAdv
    {
        private DataGridView gridReport;

        private void InitializeComponent()
        {
            gridReport = Grid(this, "gridReport", 0, 0, 700, 450);
            gridReport.Dock = DockStyle.Fill;
            Setup(this, "frmRptAdv", "گزارش آماری", 700, 450);
        }
    }

    public partial class frmServiceList
    {
        private TabControl tabControl1;
        private DataGridView gridPriceGroup, gridNiroo, gridAdvPrice;
        private ParizButton btnEdit, btnAddAdvPrice, btnDeleteAdvPrice, btnYearPrice;

        private void InitializeComponent()
        {
            tabControl1 = Put(this, new TabControl(), "tabControl1", 5, 5, 690, 400);
            TabPage[] pages = { new TabPage("تعرفه خدمات درمانی و تأمین اجتماعی"), new TabPage("تعرفه نیروهای مسلح"), new TabPage("قیمت پیشرفته") };
            tabControl1.TabPages.AddRange(pages);
            gridPriceGroup = Grid(pages[0], "gridPriceGroup", 0, 0, 680, 370); gridPriceGroup.AutoGenerateColumns = false; gridPriceGroup.Dock = DockStyle.Fill;
            Column(gridPriceGroup, "clGid", "کد", "gid"); Column(gridPriceGroup, "clGname", "گروه", "gname");
            Column(gridPriceGroup, "clGov", "تعرفه دولتی", "governmentPrice"); Column(gridPriceGroup, "clPrivate", "تعرفه خصوصی", "privatePrice"); Column(gridPriceGroup, "clK", "K", "k");
            gridNiroo = Grid(pages[1], "gridNiroo", 0, 0, 680, 370); gridNiroo.AutoGenerateColumns = false; gridNiroo.Dock = DockStyle.Fill;
            Column(gridNiroo, "clSid", "sid", "sid", false); Column(gridNiroo, "clScode", "کد", "scode"); Column(gridNiroo, "clSname", "خدمت", "sname");
            Column(gridNiroo, "clTotal", "مبلغ کل", "priceTotal"); Column(gridNiroo, "clSick", "سهم بیمار", "priceSick");
            gridAdvPrice = Grid(pages[2], "gridAdvPrice", 0, 0, 680, 370); gridAdvPrice.AutoGenerateColumns = false; gridAdvPrice.Dock = DockStyle.Fill;
            Column(gridAdvPrice, "clAdvID", "ردیف", "ID"); Column(gridAdvPrice, "clInsurer", "بیمه", "insurer"); Column(gridAdvPrice, "clDoctor", "دندانپزشک", "PF");
            Column(gridAdvPrice, "clGroup", "گروه", "gname"); Column(gridAdvPrice, "clPercent", "درصد افزایش", "incrementPercent");
            btnEdit = Put(this, new ParizButton { Text = "ویرایش" }, "btnEdit", 590, 412, 100, 30);
            btnYearPrice = Put(this, new ParizButton { Text = "تعرفه سالانه" }, "btnYearPrice", 480, 412, 100, 30);
            btnAddAdvPrice = Put(this, new ParizButton { Text = "قیمت پیشرفته جدید", ButtonMode = ParizButton.Mode.Add }, "btnAddAdvPrice", 330, 412, 140, 30);
            btnDeleteAdvPrice = Put(this, new ParizButton { Text = "حذف قیمت پیشرفته" }, "btnDeleteAdvPrice", 180, 412, 140, 30);
            btnEdit.Click += btnEdit_Click; btnYearPrice.Click += btnYearPrice_Click;
            btnAddAdvPrice.Click += btnAddAdvPrice_Click; btnDeleteAdvPrice.Click += btnDeleteAdvPrice_Click;
            Setup(this, "frmServiceList", "تعرفه خدمات", 700, 450);
        }
    }

    public partial class frmYearPrice
    {
        private TabControl tabControl1;
        private TabPage tabNiroo, tabOther;
        private ComboBox cbNirooType, cbOtherType;
        private DataGridView gridNirooVisit, gridNirooGraphi, gridOtherVisit, gridOtherGraphi;
        private ParizButton btnSave;

        private void InitializeComponent()
        {
            tabControl1 = Put(this, new TabControl(), "tabControl1", 5, 5, 690, 440);
            tabNiroo = new TabPage("نیروهای مسلح"); tabOther = new TabPage("سایر بیمه ها");
            tabControl1.TabPages.AddRange(new[] { tabNiroo, tabOther });
            Caption(tabNiroo, "نوع تعرفه", 590, 8); cbNirooType = Put(tabNiroo, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbNirooType", 380, 8, 200);
            gridNirooVisit = Grid(tabNiroo, "gridNirooVisit", 5, 40, 670, 170);
            gridNirooGraphi = Grid(tabNiroo, "gridNirooGraphi", 5, 215, 670, 190);
            Caption(tabOther, "نوع تعرفه", 590, 8); cbOtherType = Put(tabOther, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbOtherType", 380, 8, 200);
            gridOtherVisit = Grid(tabOther, "gridOtherVisit", 5, 40, 670, 170);
            gridOtherGraphi = Grid(tabOther, "gridOtherGraphi", 5, 215, 670, 190);
            cbNirooType.SelectedIndexChanged += cbNirooType_SelectedIndexChanged;
            cbOtherType.SelectedIndexChanged += cbOtherType_SelectedIndexChanged;
            btnSave = Put(this, new ParizButton { Text = "ثبت تعرفه ها", ButtonMode = ParizButton.Mode.Save }, "btnSave", 10, 452, 120, 30);
            btnSave.Click += btnSave_Click;
            Setup(this, "frmYearPrice", "تعرفه سالانه", 700, 490);
            FormClosing += frmYearPrice_FormClosing;
        }
    }
}
