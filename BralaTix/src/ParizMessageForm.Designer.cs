using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class ParizMessageForm
    {
        internal PictureBox picIcon;
        internal Label lblText;
        internal Button btnOk;
        internal Button btnYes;
        internal Button btnNo;
        internal CheckBox chkDontAsk;

        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblText = new Label();
            this.btnOk = new Button();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.chkDontAsk = new CheckBox();
            this.SuspendLayout();
            this.picIcon.Location = new Point(330, 20);
            this.picIcon.Size = new Size(48, 48);
            this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblText.Location = new Point(12, 20);
            this.lblText.Size = new Size(310, 80);
            this.lblText.TextAlign = ContentAlignment.MiddleRight;
            this.chkDontAsk.Location = new Point(12, 105);
            this.chkDontAsk.Size = new Size(310, 22);
            this.chkDontAsk.Text = "دیگر سوال نشود";
            this.btnOk.Location = new Point(150, 132);
            this.btnOk.Size = new Size(90, 28);
            this.btnOk.Text = "تایید";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnYes.Location = new Point(200, 132);
            this.btnYes.Size = new Size(90, 28);
            this.btnYes.Text = "بله";
            this.btnYes.DialogResult = DialogResult.Yes;
            this.btnNo.Location = new Point(100, 132);
            this.btnNo.Size = new Size(90, 28);
            this.btnNo.Text = "خیر";
            this.btnNo.DialogResult = DialogResult.No;
            this.ClientSize = new Size(390, 172);
            this.Controls.AddRange(new Control[] { this.picIcon, this.lblText, this.chkDontAsk, this.btnOk, this.btnYes, this.btnNo });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.TopMost = true;
            this.Name = "ParizMessageForm";
            this.ResumeLayout(false);
        }
    }
}
