using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class UpdateForm
    {
        private Label lblStatus;
        private ProgressBar progressBar1;
        private BackgroundWorker worker;

        private void InitializeComponent()
        {
            this.lblStatus = new Label();
            this.progressBar1 = new ProgressBar();
            this.worker = new BackgroundWorker();
            this.SuspendLayout();
            this.lblStatus.Text = "در حال بررسی وضعیت پشتیبانی...";
            this.lblStatus.Location = new Point(12, 12);
            this.lblStatus.Size = new Size(356, 22);
            this.progressBar1.Location = new Point(12, 42);
            this.progressBar1.Size = new Size(356, 22);
            this.worker.WorkerReportsProgress = true;
            this.worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            this.worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.ClientSize = new Size(380, 78);
            this.Controls.AddRange(new Control[] { this.lblStatus, this.progressBar1 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "UpdateForm";
            this.Shown += new System.EventHandler(this.UpdateForm_Shown);
            this.FormClosing += new FormClosingEventHandler(this.UpdateForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
