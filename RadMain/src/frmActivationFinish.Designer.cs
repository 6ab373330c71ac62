namespace RadMain
{
    partial class frmActivationFinish
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtSummary = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Size = new System.Drawing.Size(440, 25);
            this.label1.Text = "اطلاعات زیر ثبت خواهد شد:";
            this.txtSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSummary.Multiline = true;
            this.txtSummary.ReadOnly = true;
            this.txtSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ClientSize = new System.Drawing.Size(440, 290);
            this.Controls.Add(this.txtSummary);
            this.Controls.Add(this.label1);
            this.Name = "frmActivationFinish";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "تایید اطلاعات";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSummary;
    }
}
