namespace RadMain
{
    partial class frmSelectParam
    {
        private void AddRow(string text, System.Windows.Forms.Control control, int row)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Location = new System.Drawing.Point(250, 18 + row * 35);
            label.Size = new System.Drawing.Size(100, 17);
            label.Text = text;
            control.Location = new System.Drawing.Point(20, 15 + row * 35);
            control.Size = new System.Drawing.Size(220, 21);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.ntxtYear = new BralaTix.NumberTextBox();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.cbSubInsurance = new System.Windows.Forms.ComboBox();
            this.cbDoctor = new System.Windows.Forms.ComboBox();
            this.btnOk = new BralaTix.ParizButton();
            this.SuspendLayout();
            this.cbMonth.DropDownStyle = this.cbInsurance.DropDownStyle = this.cbSubInsurance.DropDownStyle = this.cbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ntxtYear.MaxLength = 4;
            AddRow("سال:", this.ntxtYear, 0);
            AddRow("ماه:", this.cbMonth, 1);
            AddRow("بیمه:", this.cbInsurance, 2);
            AddRow("زیر گروه بیمه:", this.cbSubInsurance, 3);
            AddRow("مسئول فنی:", this.cbDoctor, 4);
            this.btnOk.ButtonMode = BralaTix.ParizButton.Mode.Ok;
            this.btnOk.Location = new System.Drawing.Point(20, 195);
            this.btnOk.Size = new System.Drawing.Size(110, 32);
            this.btnOk.Text = "مشاهده نسخ";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.Controls.Add(this.btnOk);
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(360, 240);
            this.Name = "frmSelectParam";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتخاب ماه";
            this.ResumeLayout(false);
        }

        private BralaTix.NumberTextBox ntxtYear;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.ComboBox cbSubInsurance;
        private System.Windows.Forms.ComboBox cbDoctor;
        private BralaTix.ParizButton btnOk;
    }
}
