namespace RadMain
{
    partial class frmOutputStart
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.ntxtYear = new BralaTix.NumberTextBox();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbMonthTo = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(320, 40);
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.Text = "نوع بیمه:";
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.Location = new System.Drawing.Point(120, 37);
            this.cbInsurance.Size = new System.Drawing.Size(190, 21);
            this.label2.Location = new System.Drawing.Point(320, 80);
            this.label2.Size = new System.Drawing.Size(90, 17);
            this.label2.Text = "سال:";
            this.ntxtYear.Location = new System.Drawing.Point(230, 77);
            this.ntxtYear.Size = new System.Drawing.Size(80, 21);
            this.ntxtYear.MaxLength = 4;
            this.label3.Location = new System.Drawing.Point(320, 120);
            this.label3.Size = new System.Drawing.Size(90, 17);
            this.label3.Text = "از ماه:";
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.Location = new System.Drawing.Point(190, 117);
            this.cbMonth.Size = new System.Drawing.Size(120, 21);
            this.label4.Location = new System.Drawing.Point(320, 160);
            this.label4.Size = new System.Drawing.Size(90, 17);
            this.label4.Text = "تا ماه:";
            this.cbMonthTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonthTo.Location = new System.Drawing.Point(190, 157);
            this.cbMonthTo.Size = new System.Drawing.Size(120, 21);
            this.ClientSize = new System.Drawing.Size(440, 290);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.cbInsurance, this.label2, this.ntxtYear, this.label3, this.cbMonth, this.label4, this.cbMonthTo });
            this.Name = "frmOutputStart";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "انتخاب بیمه و دوره";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbInsurance;
        private BralaTix.NumberTextBox ntxtYear;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.ComboBox cbMonthTo;
    }
}
