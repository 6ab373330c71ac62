namespace RadMain
{
    partial class frmFindSick
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnFind = new BralaTix.ParizButton();
            this.gridSick = new System.Windows.Forms.DataGridView();
            this.btnOk = new BralaTix.ParizButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridSick)).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(390, 15);
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.Text = "نام بیمار:";
            this.txtName.Location = new System.Drawing.Point(180, 12);
            this.txtName.Size = new System.Drawing.Size(200, 21);
            this.btnFind.ButtonMode = BralaTix.ParizButton.Mode.Search;
            this.btnFind.Location = new System.Drawing.Point(80, 8);
            this.btnFind.Size = new System.Drawing.Size(90, 29);
            this.btnFind.Text = "جستجو";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            this.gridSick.AllowUserToAddRows = false;
            this.gridSick.ReadOnly = true;
            this.gridSick.RowHeadersVisible = false;
            this.gridSick.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSick.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSick.Location = new System.Drawing.Point(10, 45);
            this.gridSick.Size = new System.Drawing.Size(460, 250);
            this.gridSick.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSick_CellDoubleClick);
            this.btnOk.ButtonMode = BralaTix.ParizButton.Mode.Ok;
            this.btnOk.Location = new System.Drawing.Point(370, 305);
            this.btnOk.Size = new System.Drawing.Size(100, 32);
            this.btnOk.Text = "انتخاب";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.AcceptButton = this.btnFind;
            this.ClientSize = new System.Drawing.Size(480, 345);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtName, this.btnFind, this.gridSick, this.btnOk });
            this.Name = "frmFindSick";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جستجوی بیمار";
            ((System.ComponentModel.ISupportInitialize)(this.gridSick)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private BralaTix.ParizButton btnFind;
        private System.Windows.Forms.DataGridView gridSick;
        private BralaTix.ParizButton btnOk;
    }
}
