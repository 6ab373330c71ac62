namespace RadMain
{
    partial class frmOutputPath
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Size = new System.Drawing.Size(400, 17);
            this.label1.Text = "مسیر ذخیره فایل های خروجی:";
            this.txtPath.Location = new System.Drawing.Point(20, 75);
            this.txtPath.Size = new System.Drawing.Size(320, 21);
            this.txtPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnBrowse.Location = new System.Drawing.Point(345, 73);
            this.btnBrowse.Size = new System.Drawing.Size(75, 25);
            this.btnBrowse.Text = "انتخاب...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.ClientSize = new System.Drawing.Size(440, 290);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtPath, this.btnBrowse });
            this.Name = "frmOutputPath";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "مسیر خروجی";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnBrowse;
    }
}
