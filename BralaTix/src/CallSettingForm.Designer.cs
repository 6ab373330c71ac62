using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class CallSettingForm
    {
        private CheckBox chkPlaySound;
        private CheckBox chkBalloonTip;
        private CheckBox chkNewCallForm;
        private CheckBox chkAlwaysOnTop;
        private ParizButton btnSave;
        private ParizButton btnCancel;

        private void InitializeComponent()
        {
            this.chkPlaySound = new CheckBox();
            this.chkBalloonTip = new CheckBox();
            this.chkNewCallForm = new CheckBox();
            this.chkAlwaysOnTop = new CheckBox();
            this.btnSave = new ParizButton();
            this.btnCancel = new ParizButton();
            this.SuspendLayout();
            this.chkPlaySound.Text = "پخش صدا هنگام تماس";
            this.chkPlaySound.Location = new Point(12, 12);
            this.chkPlaySound.Size = new Size(260, 22);
            this.chkBalloonTip.Text = "نمایش پیغام در کنار ساعت";
            this.chkBalloonTip.Location = new Point(12, 40);
            this.chkBalloonTip.Size = new Size(260, 22);
            this.chkNewCallForm.Text = "نمایش فرم تماس جدید";
            this.chkNewCallForm.Location = new Point(12, 68);
            this.chkNewCallForm.Size = new Size(260, 22);
            this.chkAlwaysOnTop.Text = "فرم تماس همیشه رو باشد";
            this.chkAlwaysOnTop.Location = new Point(12, 96);
            this.chkAlwaysOnTop.Size = new Size(260, 22);
            this.btnSave.ButtonMode = ParizButton.Mode.Save;
            this.btnSave.Location = new Point(150, 130);
            this.btnSave.Size = new Size(100, 32);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(40, 130);
            this.btnCancel.Size = new Size(100, 32);
            this.ClientSize = new Size(290, 176);
            this.Controls.AddRange(new Control[] { this.chkPlaySound, this.chkBalloonTip, this.chkNewCallForm, this.chkAlwaysOnTop, this.btnSave, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "CallSettingForm";
            this.Text = "تنظیمات تماس";
            this.ResumeLayout(false);
        }
    }
}
