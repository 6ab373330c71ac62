using System;
using System.Threading;
using System.Windows.Forms;

namespace BralaTix
{
    /// <summary>
    /// تماس با پشتیبانی: نوشتن پیام و انتخاب فایل های پیوست
    /// </summary>
    public partial class ContactForm : ParizForm
    {
        private string SenderName, MailBox, MainFileName, ParentName;

        public ContactForm(string senderName, string mailBox, string mainFileName, string mdiParent)
        {
            InitializeComponent();
            SenderName = senderName;
            MailBox = mailBox;
            MainFileName = mainFileName;
            ParentName = mdiParent;
        }

        private void btnAttach_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Multiselect = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                    lstFiles.Items.AddRange(dlg.FileNames);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // A subject or body of only spaces counts as empty. Attachments are optional.
            if (txtSubject.Text.Trim() == "" || txtBody.Text.Trim() == "")
            {
                ParizMessage.ShowOkMessage("موضوع و متن پیام را وارد نمایید!", ParizMessageIcon.Warning, "تماس با ما");
                return;
            }
            string[] files = new string[lstFiles.Items.Count];
            lstFiles.Items.CopyTo(files, 0);
            // The subject sent is "<sender>: <subject>". The body is passed untrimmed.
            ContactSendForm f = new ContactSendForm(MailBox, SenderName + ": " + txtSubject.Text.Trim(), txtBody.Text, MainFileName, files);
            // With an empty parent name the sending form opens as a top-level window. Otherwise it
            // joins the named open MDI parent.
            if (ParentName != "")
                f.MdiParent = Application.OpenForms[ParentName];
            f.Show();
            // This form closes at once. ContactSendForm outlives it and finishes the send.
            Close();
        }
    }

    /// <summary>
    /// ارسال پیام تماس با ما در پس زمینه
    /// </summary>
    public partial class ContactSendForm : ParizForm
    {
        private string MailBox, Subject, Body, MainFileName;
        private string[] Files;

        public ContactSendForm(string mailBox, string subject, string body, string mainFileName, string[] files)
        {
            InitializeComponent();
            MailBox = mailBox;
            Subject = subject;
            Body = body;
            MainFileName = mainFileName;
            Files = files;
        }

        private void ContactSendForm_Shown(object sender, EventArgs e)
        {
            // Sending runs on its own thread so the wait form keeps drawing its marquee while the
            // mail goes out.
            new Thread(Send).Start();
        }

        private void Send()
        {
            string errorMessage;
            bool sent = BrireriaMail.SendMail(MailBox, Subject, Body, MainFileName, Files, out errorMessage);
            // The message and Close must run on the UI thread. The form closes after either
            // outcome.
            BeginInvoke(new MethodInvoker(delegate
            {
                if (sent)
                    ParizMessage.ShowOkMessage("پیام شما با موفقیت ارسال شد!", ParizMessageIcon.Information, "تماس با ما");
                else
                    ParizMessage.ShowOkMessage(errorMessage, ParizMessageIcon.Error, "تماس با ما");
                Close();
            }));
        }
    }
}
