using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class BackupFormForExit
    {
        private RadioButton rbBackup;
        private RadioButton rbExit;
        private ParizButton btnOk;
        private ParizButton btnCancel;

        private void InitializeComponent()
        {
            this.rbBackup = new RadioButton();
            this.rbExit = new RadioButton();
            this.btnOk = new ParizButton();
            this.btnCancel = new ParizButton();
            this.SuspendLayout();
            this.rbBackup.Text = "تهیه پشتیبان و خروج";
            this.rbBackup.Location = new Point(12, 12);
            this.rbBackup.Size = new Size(260, 22);
            this.rbExit.Text = "خروج";
            this.rbExit.Location = new Point(12, 40);
            this.rbExit.Size = new Size(260, 22);
            this.btnOk.ButtonMode = ParizButton.Mode.Ok;
            this.btnOk.Location = new Point(150, 76);
            this.btnOk.Size = new Size(100, 32);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(40, 76);
            this.btnCancel.Size = new Size(100, 32);
            this.ClientSize = new Size(290, 120);
            this.Controls.AddRange(new Control[] { this.rbBackup, this.rbExit, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "BackupFormForExit";
            this.Text = "خروج";
            this.ResumeLayout(false);
        }
    }

    partial class BackupSettingForm
    {
        private Label lblPath;
        private TextBox txtPathList;
        private Button btnBrowse;
        private Label lblMaxHour;
        private NumericUpDown numMaxHour;
        private CheckBox chkCompress;
        private ParizButton btnSave;
        private ParizButton btnCancel;

        private void InitializeComponent()
        {
            this.lblPath = new Label();
            this.txtPathList = new TextBox();
            this.btnBrowse = new Button();
            this.lblMaxHour = new Label();
            this.numMaxHour = new NumericUpDown();
            this.chkCompress = new CheckBox();
            this.btnSave = new ParizButton();
            this.btnCancel = new ParizButton();
            this.SuspendLayout();
            this.lblPath.Text = "مسیرهای پشتیبان:";
            this.lblPath.Location = new Point(12, 15);
            this.lblPath.Size = new Size(110, 22);
            this.txtPathList.Location = new Point(128, 12);
            this.txtPathList.Size = new Size(220, 22);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Location = new Point(354, 11);
            this.btnBrowse.Size = new Size(30, 24);
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.lblMaxHour.Text = "فاصله پشتیبان (ساعت):";
            this.lblMaxHour.Location = new Point(12, 45);
            this.lblMaxHour.Size = new Size(110, 22);
            this.numMaxHour.Location = new Point(128, 42);
            this.numMaxHour.Maximum = 1000;
            this.numMaxHour.Size = new Size(80, 22);
            this.chkCompress.Text = "فشرده سازی پشتیبان";
            this.chkCompress.Location = new Point(12, 72);
            this.chkCompress.Size = new Size(200, 22);
            this.btnSave.ButtonMode = ParizButton.Mode.Save;
            this.btnSave.Location = new Point(240, 104);
            this.btnSave.Size = new Size(100, 32);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(130, 104);
            this.btnCancel.Size = new Size(100, 32);
            this.ClientSize = new Size(396, 148);
            this.Controls.AddRange(new Control[] { this.lblPath, this.txtPathList, this.btnBrowse, this.lblMaxHour, this.numMaxHour, this.chkCompress, this.btnSave, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "BackupSettingForm";
            this.Text = "تنظیمات پشتیبان گیری خودکار";
            this.ResumeLayout(false);
        }
    }
}
