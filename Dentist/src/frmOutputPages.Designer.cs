using System.Windows.Forms;
using BralaTix;
using static Dentist.FormParts;

namespace Dentist
{
    public partial class frmOutputStart
    {
        private ComboBox cbInsurance, cbMonth;
        private NumberTextBox ntxtYear;

        private void InitializeComponent()
        {
            Caption(this, "نوع بیمه", 330, 40); cbInsurance = Put(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbInsurance", 120, 40, 200);
            Caption(this, "سال", 330, 80); ntxtYear = Put(this, new NumberTextBox(), "ntxtYear", 240, 80, 80);
            Caption(this, "ماه", 330, 120); cbMonth = Put(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbMonth", 180, 120, 140);
            Setup(this, "frmOutputStart", "انتخاب بیمه و ماه", 440, 290);
        }
    }

    public partial class frmOutputPath
    {
        private TextBox txtPath;
        private Button btnBrowse;

        private void InitializeComponent()
        {
            Caption(this, "مسیر ذخیره فایل ها", 320, 60);
            txtPath = Put(this, new TextBox { RightToLeft = RightToLeft.No }, "txtPath", 60, 90, 360);
            btnBrowse = Put(this, new Button { Text = "..." }, "btnBrowse", 20, 90, 36);
            btnBrowse.Click += btnBrowse_Click;
            Setup(this, "frmOutputPath", "مسیر خروجی", 440, 290);
        }
    }

    public partial class frmReportChoice
    {
        private Label lblCaption;
        private ComboBox cbItems;
        private CheckBox cbSeparation;

        private void InitializeComponent()
        {
            lblCaption = Caption(this, "", 330, 60);
            cbItems = Put(this, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cbItems", 100, 60, 220);
            cbSeparation = Put(this, new CheckBox(), "cbSeparation", 140, 110, 180);
            cbItems.SelectedIndexChanged += cbItems_SelectedIndexChanged;
            Setup(this, GetType().Name, "", 440, 290);
        }
    }

    public partial class frmActivationFinish
    {
        private TextBox txtSummary;

        private void InitializeComponent()
        {
            txtSummary = Put(this, new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical }, "txtSummary", 10, 10, 420, 270);
            Setup(this, "frmActivationFinish", "تأیید اطلاعات", 440, 290);
        }
    }

    public partial class frmOutputWizard
    {
        private Panel pnlDown;
        private ParizButton btnBack, btnNext;

        private void InitializeComponent()
        {
            pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 57, BorderStyle = BorderStyle.FixedSingle };
            btnNext = Put(pnlDown, new ParizButton { Text = "مرحله بعد", ButtonMode = ParizButton.Mode.NextButton }, "btnNext", 326, 13, 90, 29);
            btnBack = Put(pnlDown, new ParizButton { Text = "مرحله قبل", ButtonMode = ParizButton.Mode.BackButton, Visible = false }, "btnBack", 36, 13, 90, 29);
            btnNext.Click += btnNext_Click;
            btnBack.Click += btnBack_Click;
            Controls.Add(pnlDown);
            IsMdiContainer = true;
            Setup(this, "frmOutputWizard", "خروجی بیمه", 444, 350);
            Load += frmOutputWizard_Load;
        }
    }
}
