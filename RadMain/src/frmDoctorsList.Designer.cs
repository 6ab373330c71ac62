namespace RadMain
{
    partial class frmDoctorsList
    {
        private void InitializeComponent()
        {
            this.gridDoctors = new System.Windows.Forms.DataGridView();
            this.btnAdd = new BralaTix.ParizButton();
            this.btnEdit = new BralaTix.ParizButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridDoctors)).BeginInit();
            this.SuspendLayout();
            this.gridDoctors.AllowUserToAddRows = false;
            this.gridDoctors.ReadOnly = true;
            this.gridDoctors.RowHeadersVisible = false;
            this.gridDoctors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDoctors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridDoctors.Location = new System.Drawing.Point(10, 10);
            this.gridDoctors.Size = new System.Drawing.Size(460, 300);
            this.gridDoctors.CellDoubleClick += (s, e) => this.btnEdit_Click(s, e);
            this.btnAdd.ButtonMode = BralaTix.ParizButton.Mode.Insert;
            this.btnAdd.Location = new System.Drawing.Point(370, 320);
            this.btnAdd.Size = new System.Drawing.Size(100, 32);
            this.btnAdd.Text = "جدید";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnEdit.ButtonMode = BralaTix.ParizButton.Mode.Edit;
            this.btnEdit.Location = new System.Drawing.Point(260, 320);
            this.btnEdit.Size = new System.Drawing.Size(100, 32);
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.gridDoctors, this.btnAdd, this.btnEdit });
            this.Name = "frmDoctorsList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "مسئولین فنی";
            ((System.ComponentModel.ISupportInitialize)(this.gridDoctors)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridDoctors;
        private BralaTix.ParizButton btnAdd;
        private BralaTix.ParizButton btnEdit;
    }
}
