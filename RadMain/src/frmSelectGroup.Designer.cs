namespace RadMain
{
    partial class frmSelectGroup
    {
        private void InitializeComponent()
        {
            this.clbGroups = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new BralaTix.ParizButton();
            this.SuspendLayout();
            this.clbGroups.CheckOnClick = true;
            this.clbGroups.Location = new System.Drawing.Point(10, 10);
            this.clbGroups.Size = new System.Drawing.Size(360, 380);
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Location = new System.Drawing.Point(270, 400);
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.Text = "ثبت";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.ClientSize = new System.Drawing.Size(380, 440);
            this.Controls.Add(this.clbGroups);
            this.Controls.Add(this.btnSave);
            this.Name = "frmSelectGroup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتخاب گروه های خدمات";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckedListBox clbGroups;
        private BralaTix.ParizButton btnSave;
    }
}
