namespace RadMain
{
    partial class frmNewBookServiceList
    {
        private BralaTix.ParizButton NewButton(string text, BralaTix.ParizButton.Mode mode, int x, int y, System.EventHandler click)
        {
            BralaTix.ParizButton button = new BralaTix.ParizButton();
            button.ButtonMode = mode;
            button.Location = new System.Drawing.Point(x, y);
            button.Size = new System.Drawing.Size(120, 32);
            button.Text = text;
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.gridServices = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).BeginInit();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(690, 15);
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.Text = "بیمه:";
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.Location = new System.Drawing.Point(500, 12);
            this.cbInsurance.Size = new System.Drawing.Size(180, 21);
            this.label2.Location = new System.Drawing.Point(420, 15);
            this.label2.Size = new System.Drawing.Size(70, 17);
            this.label2.Text = "گروه خدمت:";
            this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGroup.Location = new System.Drawing.Point(170, 12);
            this.cbGroup.Size = new System.Drawing.Size(240, 21);
            this.gridServices.AllowUserToAddRows = false;
            this.gridServices.ReadOnly = true;
            this.gridServices.RowHeadersVisible = false;
            this.gridServices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridServices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridServices.Location = new System.Drawing.Point(10, 45);
            this.gridServices.Size = new System.Drawing.Size(740, 360);
            this.gridServices.CellDoubleClick += (s, e) => this.btnEdit_Click(s, e);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.cbInsurance, this.label2, this.cbGroup, this.gridServices });
            NewButton("خدمت جدید", BralaTix.ParizButton.Mode.Insert, 630, 415, this.btnAdd_Click);
            NewButton("ویرایش", BralaTix.ParizButton.Mode.Edit, 505, 415, this.btnEdit_Click);
            NewButton("لیست خدمات", BralaTix.ParizButton.Mode.Search, 380, 415, this.btnServiceList_Click);
            NewButton("سهم گروه ها", BralaTix.ParizButton.Mode.Edit, 255, 415, this.btnGroupRole_Click);
            NewButton("تعرفه سال 96", BralaTix.ParizButton.Mode.Refresh, 130, 415, this.btnPrice96_Click);
            this.btnPhyNiroo = NewButton("نیروهای مسلح", BralaTix.ParizButton.Mode.Refresh, 10, 415, this.btnPhyNiroo_Click);
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Name = "frmNewBookServiceList";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تغییر تعرفه";
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.DataGridView gridServices;
        private BralaTix.ParizButton btnPhyNiroo;
    }
}
