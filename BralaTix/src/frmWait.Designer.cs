using System.Drawing;
using System.Windows.Forms;

namespace BralaTix
{
    partial class frmWait
    {
        public ProgressBar progressBar1;
        private Label label1;

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Location = new Point(12, 12);
            this.label1.Size = new Size(296, 22);
            this.label1.Text = "لطفا منتظر بمانید...";
            this.progressBar1.Location = new Point(12, 40);
            this.progressBar1.Size = new Size(296, 22);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(320, 76);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Name = "frmWait";
            this.Text = "در حال انجام";
            this.Shown += new System.EventHandler(this.frmWait_Shown);
            this.ResumeLayout(false);
        }
    }
}
