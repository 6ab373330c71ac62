using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace ObraLix
{
    partial class frmReportWizard
    {
        private Panel pnlPage, pnlSetting, pnlDown;
        private TextBox txtPath;
        private ComboBox cbReportFile, cbCoverFile;
        private ParizButton btnNext, btnBack, btnBrowse;

        private void InitializeComponent()
        {
            pnlPage = new Panel { Dock = DockStyle.Fill };
            pnlSetting = new Panel { Dock = DockStyle.Fill, Visible = false };
            pnlDown = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            txtPath = new TextBox { Location = new Point(120, 20), Width = 330 };
            btnBrowse = new ParizButton { TextAdv = "...", ButtonMode = ParizButton.Mode.Search, Location = new Point(20, 18), Size = new Size(90, 26) };
            cbReportFile = new ComboBox { Location = new Point(120, 60), Width = 330, DropDownStyle = ComboBoxStyle.DropDownList };
            cbCoverFile = new ComboBox { Location = new Point(120, 100), Width = 330, DropDownStyle = ComboBoxStyle.DropDownList };
            pnlSetting.Controls.AddRange(new Control[] { new Label { Text = "مسیر ذخیره", Location = new Point(460, 23), AutoSize = true }, txtPath, btnBrowse,
                new Label { Text = "قالب لیست", Location = new Point(460, 63), AutoSize = true }, cbReportFile,
                new Label { Text = "قالب روکش", Location = new Point(460, 103), AutoSize = true }, cbCoverFile });
            btnNext = new ParizButton { TextAdv = "مرحله بعد", ButtonMode = ParizButton.Mode.NavNext_Left, Location = new Point(10, 7), Size = new Size(110, 30) };
            btnBack = new ParizButton { TextAdv = "مرحله قبل", ButtonMode = ParizButton.Mode.NavBack_Right, Location = new Point(130, 7), Size = new Size(110, 30), Visible = false };
            btnNext.Click += btnNext_Click; btnBack.Click += btnBack_Click; btnBrowse.Click += btnBrowse_Click;
            pnlDown.Controls.AddRange(new Control[] { btnNext, btnBack });
            Controls.Add(pnlSetting); Controls.Add(pnlPage); Controls.Add(pnlDown);
            ClientSize = new Size(600, 420);
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "گزارش پیشرفته";
        }
    }
}
