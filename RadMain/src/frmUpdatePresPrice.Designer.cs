namespace RadMain
{
    partial class frmUpdatePresPrice
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateStart = new BralaTix.DateBox();
            this.dateEnd = new BralaTix.DateBox();
            this.cbTamin = new System.Windows.Forms.CheckBox();
            this.cbSalamat = new System.Windows.Forms.CheckBox();
            this.cbNiroo = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnSave = new BralaTix.ParizButton();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(280, 18);
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.label1.Text = "از تاریخ:";
            this.dateStart.Location = new System.Drawing.Point(160, 15);
            this.dateStart.Size = new System.Drawing.Size(110, 22);
            this.label2.Location = new System.Drawing.Point(280, 50);
            this.label2.Size = new System.Drawing.Size(70, 17);
            this.label2.Text = "تا تاریخ:";
            this.dateEnd.Location = new System.Drawing.Point(160, 47);
            this.dateEnd.Size = new System.Drawing.Size(110, 22);
            this.cbTamin.Location = new System.Drawing.Point(250, 85);
            this.cbTamin.Size = new System.Drawing.Size(100, 22);
            this.cbTamin.Text = "تامین اجتماعی";
            this.cbSalamat.Location = new System.Drawing.Point(140, 85);
            this.cbSalamat.Size = new System.Drawing.Size(100, 22);
            this.cbSalamat.Text = "سلامت";
            this.cbNiroo.Location = new System.Drawing.Point(20, 85);
            this.cbNiroo.Size = new System.Drawing.Size(110, 22);
            this.cbNiroo.Text = "نیروهای مسلح";
            this.progressBar1.Location = new System.Drawing.Point(20, 120);
            this.progressBar1.Size = new System.Drawing.Size(330, 20);
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Location = new System.Drawing.Point(230, 150);
            this.btnSave.Size = new System.Drawing.Size(120, 32);
            this.btnSave.Text = "اصلاح قیمت ها";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.ClientSize = new System.Drawing.Size(370, 195);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.dateStart, this.label2, this.dateEnd, this.cbTamin, this.cbSalamat, this.cbNiroo, this.progressBar1, this.btnSave });
            this.Name = "frmUpdatePresPrice";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تغییر تعرفه نسخ ثبت شده";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private BralaTix.DateBox dateStart;
        private BralaTix.DateBox dateEnd;
        private System.Windows.Forms.CheckBox cbTamin;
        private System.Windows.Forms.CheckBox cbSalamat;
        private System.Windows.Forms.CheckBox cbNiroo;
        private System.Windows.Forms.ProgressBar progressBar1;
        private BralaTix.ParizButton btnSave;
    }
}
