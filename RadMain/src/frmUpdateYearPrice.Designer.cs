namespace RadMain
{
    partial class frmUpdateYearPrice
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rbGovernment = new System.Windows.Forms.RadioButton();
            this.rbPublic = new System.Windows.Forms.RadioButton();
            this.rbPrivate = new System.Windows.Forms.RadioButton();
            this.btnSave = new BralaTix.ParizButton();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(20, 15);
            this.label1.Size = new System.Drawing.Size(300, 17);
            this.label1.Text = "نوع تعرفه مرکز را انتخاب نمایید:";
            this.rbGovernment.Location = new System.Drawing.Point(20, 45);
            this.rbGovernment.Size = new System.Drawing.Size(300, 22);
            this.rbGovernment.Text = "دولتی";
            this.rbPublic.Location = new System.Drawing.Point(20, 75);
            this.rbPublic.Size = new System.Drawing.Size(300, 22);
            this.rbPublic.Text = "عمومی غیر دولتی";
            this.rbPrivate.Location = new System.Drawing.Point(20, 105);
            this.rbPrivate.Size = new System.Drawing.Size(300, 22);
            this.rbPrivate.Text = "خصوصی";
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Location = new System.Drawing.Point(20, 140);
            this.btnSave.Size = new System.Drawing.Size(120, 32);
            this.btnSave.Text = "اعمال تعرفه";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.ClientSize = new System.Drawing.Size(340, 185);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.rbGovernment, this.rbPublic, this.rbPrivate, this.btnSave });
            this.Name = "frmUpdateYearPrice";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdateYearPrice_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbGovernment;
        private System.Windows.Forms.RadioButton rbPublic;
        private System.Windows.Forms.RadioButton rbPrivate;
        private BralaTix.ParizButton btnSave;
    }
}
