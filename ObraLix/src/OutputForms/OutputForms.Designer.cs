using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace ObraLix.OutputForms
{
    partial class frmOutput
    {
        private Panel pnlPage, pnlSetting, pnlDown;
        private TextBox txtPath;
        private CheckBox chkMultiVis;
        private CheckedListBox lstSubInsurer;
        private ParizButton btnNext, btnBack, btnBrowse;

        private void InitializeComponent()
        {
            pnlPage = new Panel { Dock = DockStyle.Fill };
            pnlSetting = new Panel { Dock = DockStyle.Fill, Visible = false };
            pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            txtPath = new TextBox { Location = new Point(120, 20), Width = 330 };
            btnBrowse = new ParizButton { TextAdv = "...", ButtonMode = ParizButton.Mode.Search, Location = new Point(20, 18), Size = new Size(90, 26) };
            chkMultiVis = new CheckBox { Text = "تفکیک سطح ویزیت", Location = new Point(300, 56), AutoSize = true };
            lstSubInsurer = new CheckedListBox { Location = new Point(120, 90), Size = new Size(330, 150), CheckOnClick = true };
            pnlSetting.Controls.AddRange(new Control[] { new Label { Text = "مسیر ذخیره", Location = new Point(460, 23), AutoSize = true }, txtPath, btnBrowse, chkMultiVis,
                new Label { Text = "صندوق ها", Location = new Point(460, 90), AutoSize = true }, lstSubInsurer });
            btnNext = new ParizButton { TextAdv = "مرحله بعد", ButtonMode = ParizButton.Mode.NavNext_Left, Location = new Point(10, 7), Size = new Size(110, 30) };
            btnBack = new ParizButton { TextAdv = "مرحله قبل", ButtonMode = ParizButton.Mode.NavBack_Right, Location = new Point(130, 7), Size = new Size(110, 30), Visible = false };
            btnNext.Click += btnNext_Click; btnBack.Click += btnBack_Click; btnBrowse.Click += btnBrowse_Click;
            pnlDown.Controls.AddRange(new Control[] { btnNext, btnBack });
            Controls.Add(pnlSetting); Controls.Add(pnlPage); Controls.Add(pnlDown);
            ClientSize = new Size(560, 330);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "خروجی فایل بیمه";
        }
    }
}

namespace ObraLix
{
    partial class frmOutputResult
    {
        internal ListView listView1;
        internal Label lblResult;
        internal Button btnOpenFolder;
        private ImageList imageList1;

        private void InitializeComponent()
        {
            imageList1 = new ImageList();
            imageList1.Images.Add(Properties.Resources.MyDocuments ?? new Bitmap(16, 16));
            listView1 = new ListView { Dock = DockStyle.Fill, View = View.List, SmallImageList = imageList1, MultiSelect = false };
            lblResult = new Label { Text = "فایل های خروجی با موفقیت ایجاد شدند", Dock = DockStyle.Bottom, Height = 24, Visible = false };
            btnOpenFolder = new ParizButton { TextAdv = "باز کردن پوشه", ButtonMode = ParizButton.Mode.List, Dock = DockStyle.Bottom, Height = 32, Visible = false };
            listView1.DoubleClick += listView1_DoubleClick;
            btnOpenFolder.Click += btnOpenFolder_Click;
            Shown += frmOutputResult_Shown;
            Controls.Add(listView1); Controls.Add(lblResult); Controls.Add(btnOpenFolder);
            ClientSize = new Size(520, 380);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "نتیجه خروجی";
        }
    }
}
