namespace Dentist
{
    partial class frmSearch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.ntxtPresCount = new BralaTix.NumberTextBox();
            this.mtxtSumTotal = new BralaTix.MoneyTextBox();
            this.mtxtSumSick = new BralaTix.MoneyTextBox();
            this.mtxtSumInsurance = new BralaTix.MoneyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gridPrescription = new System.Windows.Forms.DataGridView();
            this.cl_presrow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_presid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_insurance_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_sn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_sickname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_presdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_expdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_nn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_doctorname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_print = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl_pres_edit = new System.Windows.Forms.DataGridViewImageColumn();
            this.cl_pres_delete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlKhadamat = new System.Windows.Forms.Panel();
            this.cbInsurance2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.txtSickName = new System.Windows.Forms.TextBox();
            this.btnCancel = new BralaTix.ParizButton();
            this.rbSickName = new System.Windows.Forms.RadioButton();
            this.rbInsuranceCode = new System.Windows.Forms.RadioButton();
            this.rbPressDate = new System.Windows.Forms.RadioButton();
            this.btnSearch = new BralaTix.ParizButton();
            this.startDate = new BralaTix.DateBox();
            this.finishDate = new BralaTix.DateBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDoctorName = new System.Windows.Forms.ComboBox();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mtxtTotalPrice = new BralaTix.MoneyTextBox();
            this.mtxtSickPrice = new BralaTix.MoneyTextBox();
            this.mtxtInsurancePrice = new BralaTix.MoneyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gridServices = new System.Windows.Forms.DataGridView();
            this.cl_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_service_count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSickPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clInsurancePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrescription)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlKhadamat.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.gridPrescription);
            this.panel3.Controls.Add(this.pnlTop);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(1004, 611);
            this.panel3.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.mtxtSumTotal);
            this.panel1.Controls.Add(this.mtxtSumSick);
            this.panel1.Controls.Add(this.mtxtSumInsurance);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(8, 574);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(988, 30);
            this.panel1.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.ntxtPresCount);
            this.panel4.Location = new System.Drawing.Point(679, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(299, 24);
            this.panel4.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(178, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 14);
            this.label8.TabIndex = 5;
            this.label8.Text = "تعداد نسخ ثبت شده:";
            // 
            // ntxtPresCount
            // 
            this.ntxtPresCount._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntxtPresCount._ForeColor = System.Drawing.Color.DarkRed;
            this.ntxtPresCount._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ntxtPresCount._Text = "";
            this.ntxtPresCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtPresCount.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtPresCount.ForeColor = System.Drawing.Color.Red;
            this.ntxtPresCount.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtPresCount.Location = new System.Drawing.Point(75, 1);
            this.ntxtPresCount.MaxLength = 4;
            this.ntxtPresCount.Name = "ntxtPresCount";
            this.ntxtPresCount.ReadOnly = true;
            this.ntxtPresCount.Size = new System.Drawing.Size(97, 22);
            this.ntxtPresCount.TabIndex = 4;
            this.ntxtPresCount.TabStop = false;
            this.ntxtPresCount.Value = long.MinValue;
            // 
            // mtxtSumTotal
            // 
            this.mtxtSumTotal._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtSumTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSumTotal._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtSumTotal.AutoSize = true;
            this.mtxtSumTotal.BackColor = System.Drawing.Color.Blue;
            this.mtxtSumTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtSumTotal.Location = new System.Drawing.Point(219, 4);
            this.mtxtSumTotal.MaxLength = 14;
            this.mtxtSumTotal.Name = "mtxtSumTotal";
            this.mtxtSumTotal.ReadOnly = true;
            this.mtxtSumTotal.Size = new System.Drawing.Size(100, 22);
            this.mtxtSumTotal.TabIndex = 0;
            this.mtxtSumTotal.TabStop = false;
            this.mtxtSumTotal.Value = ((long)(0));
            // 
            // mtxtSumSick
            // 
            this.mtxtSumSick._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtSumSick._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSumSick._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtSumSick.AutoSize = true;
            this.mtxtSumSick.BackColor = System.Drawing.Color.Blue;
            this.mtxtSumSick.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtSumSick.Location = new System.Drawing.Point(111, 4);
            this.mtxtSumSick.MaxLength = 14;
            this.mtxtSumSick.Name = "mtxtSumSick";
            this.mtxtSumSick.ReadOnly = true;
            this.mtxtSumSick.Size = new System.Drawing.Size(100, 22);
            this.mtxtSumSick.TabIndex = 1;
            this.mtxtSumSick.TabStop = false;
            this.mtxtSumSick.Value = ((long)(0));
            // 
            // mtxtSumInsurance
            // 
            this.mtxtSumInsurance._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtSumInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSumInsurance._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtSumInsurance.AutoSize = true;
            this.mtxtSumInsurance.BackColor = System.Drawing.Color.Blue;
            this.mtxtSumInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtSumInsurance.Location = new System.Drawing.Point(3, 4);
            this.mtxtSumInsurance.MaxLength = 14;
            this.mtxtSumInsurance.Name = "mtxtSumInsurance";
            this.mtxtSumInsurance.ReadOnly = true;
            this.mtxtSumInsurance.Size = new System.Drawing.Size(100, 22);
            this.mtxtSumInsurance.TabIndex = 2;
            this.mtxtSumInsurance.TabStop = false;
            this.mtxtSumInsurance.Value = ((long)(0));
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(323, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 3;
            this.label5.Text = "جمع کل نسخ:";
            // 
            // gridPrescription
            // 
            this.gridPrescription.AllowUserToAddRows = false;
            this.gridPrescription.AllowUserToDeleteRows = false;
            this.gridPrescription.AllowUserToResizeColumns = false;
            this.gridPrescription.AllowUserToResizeRows = false;
            this.gridPrescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPrescription.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPrescription.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridPrescription.ColumnHeadersHeight = 40;
            this.gridPrescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridPrescription.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_presrow,
            this.cl_presid,
            this.cl_insurance_name,
            this.cl_sn,
            this.cl_sickname,
            this.cl_presdate,
            this.cl_expdate,
            this.cl_nn,
            this.cl_doctorname,
            this.cl_print,
            this.cl_pres_edit,
            this.cl_pres_delete});
            this.gridPrescription.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPrescription.Location = new System.Drawing.Point(8, 161);
            this.gridPrescription.MultiSelect = false;
            this.gridPrescription.Name = "gridPrescription";
            this.gridPrescription.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPrescription.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.gridPrescription.RowHeadersVisible = false;
            this.gridPrescription.RowTemplate.Height = 25;
            this.gridPrescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridPrescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPrescription.Size = new System.Drawing.Size(988, 238);
            this.gridPrescription.TabIndex = 1;
            this.gridPrescription.TabStop = false;
            this.gridPrescription.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPrescription_CellClick);
            this.gridPrescription.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPrescription_CellDoubleClick);
            this.gridPrescription.SelectionChanged += new System.EventHandler(this.gridPrescription_SelectionChanged);
            // 
            // cl_presrow
            // 
            this.cl_presrow.DataPropertyName = "rowno";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_presrow.DefaultCellStyle = dataGridViewCellStyle2;
            this.cl_presrow.HeaderText = "ردیف";
            this.cl_presrow.Name = "cl_presrow";
            this.cl_presrow.ReadOnly = true;
            this.cl_presrow.Width = 40;
            // 
            // cl_presid
            // 
            this.cl_presid.DataPropertyName = "id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_presid.DefaultCellStyle = dataGridViewCellStyle3;
            this.cl_presid.HeaderText = "شماره ثبت";
            this.cl_presid.Name = "cl_presid";
            this.cl_presid.ReadOnly = true;
            this.cl_presid.Width = 55;
            // 
            // cl_insurance_name
            // 
            this.cl_insurance_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl_insurance_name.DataPropertyName = "Insurance_Name";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_insurance_name.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl_insurance_name.FillWeight = 50F;
            this.cl_insurance_name.HeaderText = "نوع بیمه";
            this.cl_insurance_name.Name = "cl_insurance_name";
            this.cl_insurance_name.ReadOnly = true;
            // 
            // cl_sn
            // 
            this.cl_sn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cl_sn.DataPropertyName = "SN";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_sn.DefaultCellStyle = dataGridViewCellStyle5;
            this.cl_sn.HeaderText = "شماره بیمه";
            this.cl_sn.Name = "cl_sn";
            this.cl_sn.ReadOnly = true;
            this.cl_sn.Width = 83;
            // 
            // cl_sickname
            // 
            this.cl_sickname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl_sickname.DataPropertyName = "SickName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cl_sickname.DefaultCellStyle = dataGridViewCellStyle6;
            this.cl_sickname.HeaderText = "نام بیمار";
            this.cl_sickname.Name = "cl_sickname";
            this.cl_sickname.ReadOnly = true;
            // 
            // cl_presdate
            // 
            this.cl_presdate.DataPropertyName = "PresDate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_presdate.DefaultCellStyle = dataGridViewCellStyle7;
            this.cl_presdate.HeaderText = "تاریخ نسخه";
            this.cl_presdate.Name = "cl_presdate";
            this.cl_presdate.ReadOnly = true;
            this.cl_presdate.Width = 89;
            // 
            // cl_expdate
            // 
            this.cl_expdate.DataPropertyName = "ExpDate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_expdate.DefaultCellStyle = dataGridViewCellStyle8;
            this.cl_expdate.HeaderText = "تاریخ اعتبار نسخه";
            this.cl_expdate.Name = "cl_expdate";
            this.cl_expdate.ReadOnly = true;
            this.cl_expdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cl_nn
            // 
            this.cl_nn.DataPropertyName = "NN";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_nn.DefaultCellStyle = dataGridViewCellStyle9;
            this.cl_nn.HeaderText = "شماره صفحه";
            this.cl_nn.Name = "cl_nn";
            this.cl_nn.ReadOnly = true;
            this.cl_nn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cl_nn.Width = 50;
            // 
            // cl_doctorname
            // 
            this.cl_doctorname.DataPropertyName = "PF";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cl_doctorname.DefaultCellStyle = dataGridViewCellStyle10;
            this.cl_doctorname.HeaderText = "نام پزشک";
            this.cl_doctorname.Name = "cl_doctorname";
            this.cl_doctorname.ReadOnly = true;
            // 
            // cl_print
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle11.NullValue = global::Dentist.Properties.Resources.blank;
            this.cl_print.DefaultCellStyle = dataGridViewCellStyle11;
            this.cl_print.HeaderText = "چاپ";
            this.cl_print.Image = global::Dentist.Properties.Resources._Report;
            this.cl_print.Name = "cl_print";
            this.cl_print.ReadOnly = true;
            this.cl_print.Width = 40;
            // 
            // cl_pres_edit
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.NullValue = global::Dentist.Properties.Resources.blank;
            this.cl_pres_edit.DefaultCellStyle = dataGridViewCellStyle12;
            this.cl_pres_edit.HeaderText = "ویرایش";
            this.cl_pres_edit.Image = global::Dentist.Properties.Resources.gridEdit;
            this.cl_pres_edit.Name = "cl_pres_edit";
            this.cl_pres_edit.ReadOnly = true;
            this.cl_pres_edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl_pres_edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cl_pres_edit.Width = 40;
            // 
            // cl_pres_delete
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.NullValue = global::Dentist.Properties.Resources.blank;
            this.cl_pres_delete.DefaultCellStyle = dataGridViewCellStyle13;
            this.cl_pres_delete.HeaderText = "حذف";
            this.cl_pres_delete.Image = global::Dentist.Properties.Resources.GridDelete;
            this.cl_pres_delete.Name = "cl_pres_delete";
            this.cl_pres_delete.ReadOnly = true;
            this.cl_pres_delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl_pres_delete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cl_pres_delete.Width = 40;
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.pnlKhadamat);
            this.pnlTop.Controls.Add(this.groupBox1);
            this.pnlTop.Controls.Add(this.cbDoctorName);
            this.pnlTop.Controls.Add(this.cbInsurance);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Location = new System.Drawing.Point(8, 8);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(988, 151);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlKhadamat
            // 
            this.pnlKhadamat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKhadamat.Controls.Add(this.cbInsurance2);
            this.pnlKhadamat.Controls.Add(this.label6);
            this.pnlKhadamat.Location = new System.Drawing.Point(461, 7);
            this.pnlKhadamat.Name = "pnlKhadamat";
            this.pnlKhadamat.Size = new System.Drawing.Size(186, 24);
            this.pnlKhadamat.TabIndex = 1;
            this.pnlKhadamat.Visible = false;
            // 
            // cbInsurance2
            // 
            this.cbInsurance2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsurance2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance2.FormattingEnabled = true;
            this.cbInsurance2.Location = new System.Drawing.Point(7, 1);
            this.cbInsurance2.Name = "cbInsurance2";
            this.cbInsurance2.Size = new System.Drawing.Size(116, 22);
            this.cbInsurance2.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(129, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 14);
            this.label6.TabIndex = 4;
            this.label6.Text = "نوع بیمه:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.txtSickName);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.rbSickName);
            this.groupBox1.Controls.Add(this.rbInsuranceCode);
            this.groupBox1.Controls.Add(this.rbPressDate);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.startDate);
            this.groupBox1.Controls.Add(this.finishDate);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.groupBox1.Location = new System.Drawing.Point(3, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(980, 115);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب نوع جستجو";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.txtSN);
            this.panel5.Location = new System.Drawing.Point(622, 80);
            this.panel5.Name = "panel5";
            this.panel5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel5.Size = new System.Drawing.Size(201, 24);
            this.panel5.TabIndex = 6;
            // 
            // txtSN
            // 
            this.txtSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSN.Enabled = false;
            this.txtSN.Location = new System.Drawing.Point(13, 1);
            this.txtSN.Name = "txtSN";
            this.txtSN.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSN.Size = new System.Drawing.Size(185, 22);
            this.txtSN.TabIndex = 0;
            this.txtSN.Enter += new System.EventHandler(this.txtSN_Enter);
            this.txtSN.Leave += new System.EventHandler(this.txtSN_Leave);
            // 
            // txtSickName
            // 
            this.txtSickName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSickName.BackColor = System.Drawing.SystemColors.Window;
            this.txtSickName.Enabled = false;
            this.txtSickName.ForeColor = System.Drawing.Color.Black;
            this.txtSickName.Location = new System.Drawing.Point(635, 51);
            this.txtSickName.Name = "txtSickName";
            this.txtSickName.ReadOnly = true;
            this.txtSickName.Size = new System.Drawing.Size(185, 22);
            this.txtSickName.TabIndex = 5;
            this.txtSickName.Click += new System.EventHandler(this.txtSickName_Click);
            this.txtSickName.Enter += new System.EventHandler(this.txtSickName_Enter);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Close;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(244, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "بستن";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbSickName
            // 
            this.rbSickName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSickName.AutoSize = true;
            this.rbSickName.ForeColor = System.Drawing.Color.Black;
            this.rbSickName.Location = new System.Drawing.Point(840, 53);
            this.rbSickName.Name = "rbSickName";
            this.rbSickName.Size = new System.Drawing.Size(119, 18);
            this.rbSickName.TabIndex = 1;
            this.rbSickName.TabStop = true;
            this.rbSickName.Text = "بر اساس نام بیمار:";
            this.rbSickName.UseVisualStyleBackColor = true;
            this.rbSickName.CheckedChanged += new System.EventHandler(this.rbSickName_CheckedChanged);
            // 
            // rbInsuranceCode
            // 
            this.rbInsuranceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbInsuranceCode.AutoSize = true;
            this.rbInsuranceCode.ForeColor = System.Drawing.Color.Black;
            this.rbInsuranceCode.Location = new System.Drawing.Point(822, 83);
            this.rbInsuranceCode.Name = "rbInsuranceCode";
            this.rbInsuranceCode.Size = new System.Drawing.Size(137, 18);
            this.rbInsuranceCode.TabIndex = 2;
            this.rbInsuranceCode.TabStop = true;
            this.rbInsuranceCode.Text = "بر اساس شماره بیمه:";
            this.rbInsuranceCode.UseVisualStyleBackColor = true;
            this.rbInsuranceCode.CheckedChanged += new System.EventHandler(this.checkBoxSN_CheckedChanged);
            // 
            // rbPressDate
            // 
            this.rbPressDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbPressDate.AutoSize = true;
            this.rbPressDate.ForeColor = System.Drawing.Color.Black;
            this.rbPressDate.Location = new System.Drawing.Point(823, 23);
            this.rbPressDate.Name = "rbPressDate";
            this.rbPressDate.Size = new System.Drawing.Size(136, 18);
            this.rbPressDate.TabIndex = 0;
            this.rbPressDate.TabStop = true;
            this.rbPressDate.Text = "بر اساس تاریخ نسخه:";
            this.rbPressDate.UseVisualStyleBackColor = true;
            this.rbPressDate.CheckedChanged += new System.EventHandler(this.checkBoxPresDate_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.ButtonMode = BralaTix.ParizButton.Mode.Search;
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Image = global::Dentist.Properties.Resources.blank;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(321, 78);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(73, 29);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "جستجو";
            this.btnSearch.TextAdv = "";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // startDate
            // 
            this.startDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startDate.Day = ((short)(0));
            this.startDate.Enabled = false;
            this.startDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.startDate.ForeColor = System.Drawing.Color.Black;
            this.startDate.Location = new System.Drawing.Point(680, 21);
            this.startDate.Margin = new System.Windows.Forms.Padding(0);
            this.startDate.Month = ((short)(0));
            this.startDate.Name = "startDate";
            this.startDate.Size = new System.Drawing.Size(121, 23);
            this.startDate.TabIndex = 3;
            this.startDate.Year = ((short)(0));
            // 
            // finishDate
            // 
            this.finishDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.finishDate.Day = ((short)(0));
            this.finishDate.Enabled = false;
            this.finishDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finishDate.ForeColor = System.Drawing.Color.Black;
            this.finishDate.Location = new System.Drawing.Point(539, 21);
            this.finishDate.Margin = new System.Windows.Forms.Padding(0);
            this.finishDate.Month = ((short)(0));
            this.finishDate.Name = "finishDate";
            this.finishDate.Size = new System.Drawing.Size(121, 23);
            this.finishDate.TabIndex = 4;
            this.finishDate.Year = ((short)(0));
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(806, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "از";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(663, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "تا";
            // 
            // cbDoctorName
            // 
            this.cbDoctorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDoctorName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoctorName.FormattingEnabled = true;
            this.cbDoctorName.Location = new System.Drawing.Point(91, 8);
            this.cbDoctorName.Name = "cbDoctorName";
            this.cbDoctorName.Size = new System.Drawing.Size(214, 22);
            this.cbDoctorName.TabIndex = 2;
            // 
            // cbInsurance
            // 
            this.cbInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.FormattingEnabled = true;
            this.cbInsurance.Location = new System.Drawing.Point(701, 8);
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.Size = new System.Drawing.Size(125, 22);
            this.cbInsurance.TabIndex = 0;
            this.cbInsurance.SelectedValueChanged += new System.EventHandler(this.cbInsurance_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(832, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "بیمه:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(311, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "نام دندانپزشک:";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.mtxtTotalPrice);
            this.panel2.Controls.Add(this.mtxtSickPrice);
            this.panel2.Controls.Add(this.mtxtInsurancePrice);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.gridServices);
            this.panel2.Location = new System.Drawing.Point(8, 404);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(988, 166);
            this.panel2.TabIndex = 2;
            // 
            // mtxtTotalPrice
            // 
            this.mtxtTotalPrice._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtTotalPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTotalPrice._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtTotalPrice.AutoSize = true;
            this.mtxtTotalPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTotalPrice.Location = new System.Drawing.Point(217, 141);
            this.mtxtTotalPrice.MaxLength = 14;
            this.mtxtTotalPrice.Name = "mtxtTotalPrice";
            this.mtxtTotalPrice.ReadOnly = true;
            this.mtxtTotalPrice.Size = new System.Drawing.Size(100, 22);
            this.mtxtTotalPrice.TabIndex = 1;
            this.mtxtTotalPrice.TabStop = false;
            this.mtxtTotalPrice.Value = ((long)(0));
            // 
            // mtxtSickPrice
            // 
            this.mtxtSickPrice._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtSickPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSickPrice._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtSickPrice.AutoSize = true;
            this.mtxtSickPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtSickPrice.Location = new System.Drawing.Point(109, 141);
            this.mtxtSickPrice.MaxLength = 14;
            this.mtxtSickPrice.Name = "mtxtSickPrice";
            this.mtxtSickPrice.ReadOnly = true;
            this.mtxtSickPrice.Size = new System.Drawing.Size(100, 22);
            this.mtxtSickPrice.TabIndex = 2;
            this.mtxtSickPrice.TabStop = false;
            this.mtxtSickPrice.Value = ((long)(0));
            // 
            // mtxtInsurancePrice
            // 
            this.mtxtInsurancePrice._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtInsurancePrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtInsurancePrice._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtInsurancePrice.AutoSize = true;
            this.mtxtInsurancePrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtInsurancePrice.Location = new System.Drawing.Point(1, 141);
            this.mtxtInsurancePrice.MaxLength = 14;
            this.mtxtInsurancePrice.Name = "mtxtInsurancePrice";
            this.mtxtInsurancePrice.ReadOnly = true;
            this.mtxtInsurancePrice.Size = new System.Drawing.Size(100, 22);
            this.mtxtInsurancePrice.TabIndex = 3;
            this.mtxtInsurancePrice.TabStop = false;
            this.mtxtInsurancePrice.Value = ((long)(0));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(321, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "جمع نسخه:";
            // 
            // gridServices
            // 
            this.gridServices.AllowUserToAddRows = false;
            this.gridServices.AllowUserToDeleteRows = false;
            this.gridServices.AllowUserToResizeColumns = false;
            this.gridServices.AllowUserToResizeRows = false;
            this.gridServices.BackgroundColor = System.Drawing.Color.White;
            this.gridServices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridServices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.gridServices.ColumnHeadersHeight = 30;
            this.gridServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_ID,
            this.clServiceCode,
            this.clServiceName,
            this.cl_service_count,
            this.clPrice,
            this.clSickPrice,
            this.clInsurancePrice});
            this.gridServices.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridServices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridServices.Location = new System.Drawing.Point(0, 0);
            this.gridServices.MultiSelect = false;
            this.gridServices.Name = "gridServices";
            this.gridServices.ReadOnly = true;
            this.gridServices.RowHeadersVisible = false;
            this.gridServices.RowTemplate.Height = 25;
            this.gridServices.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gridServices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridServices.Size = new System.Drawing.Size(986, 139);
            this.gridServices.TabIndex = 0;
            this.gridServices.TabStop = false;
            // 
            // cl_ID
            // 
            this.cl_ID.HeaderText = "clID";
            this.cl_ID.Name = "cl_ID";
            this.cl_ID.ReadOnly = true;
            this.cl_ID.Visible = false;
            // 
            // clServiceCode
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clServiceCode.DefaultCellStyle = dataGridViewCellStyle16;
            this.clServiceCode.FillWeight = 120F;
            this.clServiceCode.HeaderText = "کد خدمت";
            this.clServiceCode.Name = "clServiceCode";
            this.clServiceCode.ReadOnly = true;
            this.clServiceCode.Width = 105;
            // 
            // clServiceName
            // 
            this.clServiceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clServiceName.HeaderText = "شرح خدمت";
            this.clServiceName.Name = "clServiceName";
            this.clServiceName.ReadOnly = true;
            // 
            // cl_service_count
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_service_count.DefaultCellStyle = dataGridViewCellStyle17;
            this.cl_service_count.HeaderText = "تعداد";
            this.cl_service_count.Name = "cl_service_count";
            this.cl_service_count.ReadOnly = true;
            this.cl_service_count.Width = 70;
            // 
            // clPrice
            // 
            dataGridViewCellStyle18.Format = "N0";
            this.clPrice.DefaultCellStyle = dataGridViewCellStyle18;
            this.clPrice.FillWeight = 120F;
            this.clPrice.HeaderText = "تعرفه";
            this.clPrice.Name = "clPrice";
            this.clPrice.ReadOnly = true;
            this.clPrice.Width = 105;
            // 
            // clSickPrice
            // 
            dataGridViewCellStyle19.Format = "N0";
            this.clSickPrice.DefaultCellStyle = dataGridViewCellStyle19;
            this.clSickPrice.FillWeight = 120F;
            this.clSickPrice.HeaderText = "سهم بیمار";
            this.clSickPrice.Name = "clSickPrice";
            this.clSickPrice.ReadOnly = true;
            this.clSickPrice.Width = 105;
            // 
            // clInsurancePrice
            // 
            dataGridViewCellStyle20.Format = "N0";
            this.clInsurancePrice.DefaultCellStyle = dataGridViewCellStyle20;
            this.clInsurancePrice.HeaderText = "سهم سازمان";
            this.clInsurancePrice.Name = "clInsurancePrice";
            this.clInsurancePrice.ReadOnly = true;
            this.clInsurancePrice.Width = 105;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "چاپ";
            this.dataGridViewImageColumn1.Image = global::Dentist.Properties.Resources._Report;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Width = 30;
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle21.NullValue = global::Dentist.Properties.Resources.blank;
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = global::Dentist.Properties.Resources.GridDelete;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn2.Width = 30;
            // 
            // frmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 611);
            this.Controls.Add(this.panel3);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1020, 650);
            this.Name = "frmSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جستجو";
            this.Load += new System.EventHandler(this.frmSearch_Load);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrescription)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlKhadamat.ResumeLayout(false);
            this.pnlKhadamat.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlTop;
        private BralaTix.DateBox startDate;
        private BralaTix.DateBox finishDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private BralaTix.MoneyTextBox mtxtTotalPrice;
        private BralaTix.MoneyTextBox mtxtSickPrice;
        private BralaTix.MoneyTextBox mtxtInsurancePrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridServices;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.ComboBox cbDoctorName;
        private BralaTix.ParizButton btnSearch;
        private System.Windows.Forms.DataGridView gridPrescription;
        private BralaTix.ParizButton btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSickName;
        private System.Windows.Forms.RadioButton rbSickName;
        private System.Windows.Forms.RadioButton rbInsuranceCode;
        private System.Windows.Forms.RadioButton rbPressDate;
        private BralaTix.MoneyTextBox mtxtSumTotal;
        private BralaTix.MoneyTextBox mtxtSumSick;
        private BralaTix.MoneyTextBox mtxtSumInsurance;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label8;
        private BralaTix.NumberTextBox ntxtPresCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_service_count;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSickPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clInsurancePrice;
        private System.Windows.Forms.Panel pnlKhadamat;
        private System.Windows.Forms.ComboBox cbInsurance2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_presrow;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_presid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_insurance_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_sn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_sickname;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_presdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_expdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_nn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_doctorname;
        private System.Windows.Forms.DataGridViewImageColumn cl_print;
        private System.Windows.Forms.DataGridViewImageColumn cl_pres_edit;
        private System.Windows.Forms.DataGridViewImageColumn cl_pres_delete;
    }
}
