using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class PrePaymentForm
    {
        private PictureBox picBack;
        private Label lblText;
        private ParizButton btnPay;
        private ParizButton btnClose;

        private void InitializeComponent()
        {
            this.picBack = new PictureBox();
            this.lblText = new Label();
            this.btnPay = new ParizButton();
            this.btnClose = new ParizButton();
            this.SuspendLayout();
            this.picBack.Image = global::BralaTix.Properties.Resources.bgOnlinePayment2;
            this.picBack.Location = new Point(12, 12);
            this.picBack.Size = new Size(356, 80);
            this.picBack.SizeMode = PictureBoxSizeMode.Zoom;
            this.lblText.Location = new Point(12, 100);
            this.lblText.Size = new Size(356, 44);
            this.btnPay.ButtonMode = ParizButton.Mode.Ok;
            this.btnPay.TextAdv = "پرداخت آنلاین";
            this.btnPay.Location = new Point(228, 152);
            this.btnPay.Size = new Size(140, 32);
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            this.btnClose.ButtonMode = ParizButton.Mode.Close;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(118, 152);
            this.btnClose.Size = new Size(100, 32);
            this.ClientSize = new Size(380, 196);
            this.Controls.AddRange(new Control[] { this.picBack, this.lblText, this.btnPay, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "PrePaymentForm";
            this.Text = "تمدید آنلاین";
            this.ResumeLayout(false);
        }
    }
}
