using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class ContactForm
    {
        private Label lblSubject;
        private TextBox txtSubject;
        private TextBox txtBody;
        private ListBox lstFiles;
        private Button btnAttach;
        private ParizButton btnSend;
        private ParizButton btnCancel;

        private void InitializeComponent()
        {
            this.lblSubject = new Label();
            this.txtSubject = new TextBox();
            this.txtBody = new TextBox();
            this.lstFiles = new ListBox();
            this.btnAttach = new Button();
            this.btnSend = new ParizButton();
            this.btnCancel = new ParizButton();
            this.SuspendLayout();
            this.lblSubject.Text = "موضوع:";
            this.lblSubject.Location = new Point(12, 15);
            this.lblSubject.Size = new Size(60, 22);
            this.txtSubject.Location = new Point(78, 12);
            this.txtSubject.Size = new Size(300, 22);
            this.txtBody.Location = new Point(12, 42);
            this.txtBody.Multiline = true;
            this.txtBody.ScrollBars = ScrollBars.Vertical;
            this.txtBody.Size = new Size(366, 150);
            this.lstFiles.Location = new Point(12, 200);
            this.lstFiles.Size = new Size(280, 60);
            this.btnAttach.Text = "پیوست فایل";
            this.btnAttach.Location = new Point(298, 200);
            this.btnAttach.Size = new Size(80, 28);
            this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
            this.btnSend.ButtonMode = ParizButton.Mode.Ok;
            this.btnSend.TextAdv = "ارسال";
            this.btnSend.Location = new Point(278, 270);
            this.btnSend.Size = new Size(100, 32);
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Click += delegate { this.Close(); };
            this.btnCancel.Location = new Point(168, 270);
            this.btnCancel.Size = new Size(100, 32);
            this.ClientSize = new Size(390, 314);
            this.Controls.AddRange(new Control[] { this.lblSubject, this.txtSubject, this.txtBody, this.lstFiles, this.btnAttach, this.btnSend, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "ContactForm";
            this.Text = "تماس با ما";
            this.ResumeLayout(false);
        }
    }

    partial class ContactSendForm
    {
        private Label lblWait;
        private ProgressBar progressBar1;

        private void InitializeComponent()
        {
            this.lblWait = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.lblWait.Text = "در حال ارسال پیام...";
            this.lblWait.Location = new Point(12, 12);
            this.lblWait.Size = new Size(296, 22);
            this.progressBar1.Location = new Point(12, 40);
            this.progressBar1.Size = new Size(296, 22);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(320, 76);
            this.Controls.AddRange(new Control[] { this.lblWait, this.progressBar1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "ContactSendForm";
            this.Text = "ارسال پیام";
            this.Shown += new System.EventHandler(this.ContactSendForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
