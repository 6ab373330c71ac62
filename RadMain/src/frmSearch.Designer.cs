namespace RadMain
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mtxtSumTotal = new BralaTix.MoneyTextBox();
            this.mtxtSumSick = new BralaTix.MoneyTextBox();
            this.mtxtSumInsurance = new BralaTix.MoneyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gridPrescription = new System.Windows.Forms.DataGridView();
            this.cl_presid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_presrow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_insurance_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_sn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_sickname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_presdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_expdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_nn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_doctorname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cl_pres_edit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cl_pres_delete = new System.Windows.Forms.DataGridViewImageColumn();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.cmbSubInsurer = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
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
            this.cmbDoctorName = new System.Windows.Forms.ComboBox();
            this.cmbInsurer = new System.Windows.Forms.ComboBox();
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
            this.clCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSickPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clInsurancePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrescription)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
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
            this.panel3.Size = new System.Drawing.Size(999, 654);
            this.panel3.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.mtxtSumTotal);
            this.panel1.Controls.Add(this.mtxtSumSick);
            this.panel1.Controls.Add(this.mtxtSumInsurance);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(12, 601);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(975, 41);
            this.panel1.TabIndex = 3;
            // 
            // mtxtSumTotal
            // 
            this.mtxtSumTotal._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtSumTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSumTotal._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtSumTotal.AutoSize = true;
            this.mtxtSumTotal.BackColor = System.Drawing.Color.Blue;
            this.mtxtSumTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtSumTotal.Location = new System.Drawing.Point(219, 8);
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
            this.mtxtSumSick.Location = new System.Drawing.Point(111, 8);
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
            this.mtxtSumInsurance.Location = new System.Drawing.Point(3, 8);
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
            this.label5.Location = new System.Drawing.Point(323, 12);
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
            this.gridPrescription.ColumnHeadersHeight = 30;
            this.gridPrescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridPrescription.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_presid,
            this.cl_presrow,
            this.cl_insurance_name,
            this.cl_sn,
            this.cl_sickname,
            this.cl_presdate,
            this.cl_expdate,
            this.cl_nn,
            this.cl_doctorname,
            this.cl_pres_edit,
            this.cl_pres_delete});
            this.gridPrescription.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridPrescription.Location = new System.Drawing.Point(12, 198);
            this.gridPrescription.MultiSelect = false;
            this.gridPrescription.Name = "gridPrescription";
            this.gridPrescription.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridPrescription.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridPrescription.RowHeadersVisible = false;
            this.gridPrescription.RowTemplate.Height = 25;
            this.gridPrescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridPrescription.Size = new System.Drawing.Size(975, 213);
            this.gridPrescription.TabIndex = 1;
            this.gridPrescription.TabStop = false;
            this.gridPrescription.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPrescription_CellClick);
            this.gridPrescription.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPrescription_CellDoubleClick);
            this.gridPrescription.SelectionChanged += new System.EventHandler(this.gridPrescription_SelectionChanged);
            // 
            // cl_presid
            // 
            this.cl_presid.DataPropertyName = "pid";
            this.cl_presid.HeaderText = "clID";
            this.cl_presid.Name = "cl_presid";
            this.cl_presid.ReadOnly = true;
            this.cl_presid.Visible = false;
            // 
            // cl_presrow
            // 
            this.cl_presrow.DataPropertyName = "rowno";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_presrow.DefaultCellStyle = dataGridViewCellStyle3;
            this.cl_presrow.HeaderText = "ردیف";
            this.cl_presrow.Name = "cl_presrow";
            this.cl_presrow.ReadOnly = true;
            this.cl_presrow.Width = 60;
            // 
            // cl_insurance_name
            // 
            this.cl_insurance_name.DataPropertyName = "Insurance_Name";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_insurance_name.DefaultCellStyle = dataGridViewCellStyle4;
            this.cl_insurance_name.HeaderText = "نوع بیمه";
            this.cl_insurance_name.Name = "cl_insurance_name";
            this.cl_insurance_name.ReadOnly = true;
            this.cl_insurance_name.Width = 145;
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
            this.cl_sn.Width = 90;
            // 
            // cl_sickname
            // 
            this.cl_sickname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cl_sickname.DataPropertyName = "SickName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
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
            this.cl_presdate.Width = 110;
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
            this.cl_expdate.Width = 110;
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
            this.cl_nn.Width = 80;
            // 
            // cl_doctorname
            // 
            this.cl_doctorname.DataPropertyName = "PF";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cl_doctorname.DefaultCellStyle = dataGridViewCellStyle10;
            this.cl_doctorname.HeaderText = "نام پزشک";
            this.cl_doctorname.Name = "cl_doctorname";
            this.cl_doctorname.ReadOnly = true;
            this.cl_doctorname.Width = 130;
            // 
            // cl_pres_edit
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cl_pres_edit.DefaultCellStyle = dataGridViewCellStyle11;
            this.cl_pres_edit.HeaderText = "";
            this.cl_pres_edit.Name = "cl_pres_edit";
            this.cl_pres_edit.ReadOnly = true;
            this.cl_pres_edit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl_pres_edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cl_pres_edit.Text = "ویرایش";
            this.cl_pres_edit.UseColumnTextForButtonValue = true;
            this.cl_pres_edit.Visible = false;
            this.cl_pres_edit.Width = 50;
            // 
            // cl_pres_delete
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.NullValue = resources.GetObject("dataGridViewCellStyle11.NullValue");
            this.cl_pres_delete.DefaultCellStyle = dataGridViewCellStyle12;
            this.cl_pres_delete.HeaderText = "";
            this.cl_pres_delete.Image = global::RadMain.Properties.Resources.GridDelete;
            this.cl_pres_delete.Name = "cl_pres_delete";
            this.cl_pres_delete.ReadOnly = true;
            this.cl_pres_delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cl_pres_delete.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cl_pres_delete.Width = 30;
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.cmbSubInsurer);
            this.pnlTop.Controls.Add(this.label6);
            this.pnlTop.Controls.Add(this.groupBox1);
            this.pnlTop.Controls.Add(this.cmbDoctorName);
            this.pnlTop.Controls.Add(this.cmbInsurer);
            this.pnlTop.Controls.Add(this.label3);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Location = new System.Drawing.Point(12, 12);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(975, 180);
            this.pnlTop.TabIndex = 0;
            // 
            // cmbSubInsurer
            // 
            this.cmbSubInsurer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSubInsurer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubInsurer.FormattingEnabled = true;
            this.cmbSubInsurer.Location = new System.Drawing.Point(468, 11);
            this.cmbSubInsurer.Name = "cmbSubInsurer";
            this.cmbSubInsurer.Size = new System.Drawing.Size(116, 22);
            this.cmbSubInsurer.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(590, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 14);
            this.label6.TabIndex = 4;
            this.label6.Text = "نوع بیمه:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panel4);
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
            this.groupBox1.Location = new System.Drawing.Point(10, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(953, 132);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "انتخاب نوع جستجو";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.txtSN);
            this.panel4.Location = new System.Drawing.Point(628, 90);
            this.panel4.Name = "panel4";
            this.panel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel4.Size = new System.Drawing.Size(172, 37);
            this.panel4.TabIndex = 6;
            // 
            // txtSN
            // 
            this.txtSN.Enabled = false;
            this.txtSN.Location = new System.Drawing.Point(8, 6);
            this.txtSN.MaxLength = 20;
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(157, 22);
            this.txtSN.TabIndex = 0;
            // 
            // txtSickName
            // 
            this.txtSickName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSickName.BackColor = System.Drawing.SystemColors.Window;
            this.txtSickName.Enabled = false;
            this.txtSickName.ForeColor = System.Drawing.Color.Black;
            this.txtSickName.Location = new System.Drawing.Point(636, 61);
            this.txtSickName.MaxLength = 40;
            this.txtSickName.Name = "txtSickName";
            this.txtSickName.ReadOnly = true;
            this.txtSickName.Size = new System.Drawing.Size(157, 22);
            this.txtSickName.TabIndex = 4;
            this.txtSickName.Click += new System.EventHandler(this.txtSickName_Click);
            this.txtSickName.Enter += new System.EventHandler(this.txtSickName_Enter);
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "بستن";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonMode = ((BralaTix.ParizButton.Mode)(2));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(217, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbSickName
            // 
            this.rbSickName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSickName.AutoSize = true;
            this.rbSickName.ForeColor = System.Drawing.Color.Black;
            this.rbSickName.Location = new System.Drawing.Point(813, 63);
            this.rbSickName.Name = "rbSickName";
            this.rbSickName.Size = new System.Drawing.Size(119, 18);
            this.rbSickName.TabIndex = 3;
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
            this.rbInsuranceCode.Location = new System.Drawing.Point(795, 97);
            this.rbInsuranceCode.Name = "rbInsuranceCode";
            this.rbInsuranceCode.Size = new System.Drawing.Size(137, 18);
            this.rbInsuranceCode.TabIndex = 5;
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
            this.rbPressDate.Location = new System.Drawing.Point(796, 29);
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
            this.btnSearch.Text = "جستجو";
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.ButtonMode = ((BralaTix.ParizButton.Mode)(18));
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(294, 86);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(73, 29);
            this.btnSearch.TabIndex = 7;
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
            this.startDate.Location = new System.Drawing.Point(653, 27);
            this.startDate.Margin = new System.Windows.Forms.Padding(0);
            this.startDate.Month = ((short)(0));
            this.startDate.Name = "startDate";
            this.startDate.Size = new System.Drawing.Size(121, 23);
            this.startDate.TabIndex = 1;
            this.startDate.Year = ((short)(0));
            // 
            // finishDate
            // 
            this.finishDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.finishDate.Day = ((short)(0));
            this.finishDate.Enabled = false;
            this.finishDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finishDate.ForeColor = System.Drawing.Color.Black;
            this.finishDate.Location = new System.Drawing.Point(512, 27);
            this.finishDate.Margin = new System.Windows.Forms.Padding(0);
            this.finishDate.Month = ((short)(0));
            this.finishDate.Name = "finishDate";
            this.finishDate.Size = new System.Drawing.Size(121, 23);
            this.finishDate.TabIndex = 2;
            this.finishDate.Year = ((short)(0));
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(779, 31);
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
            this.label4.Location = new System.Drawing.Point(636, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "تا";
            // 
            // cmbDoctorName
            // 
            this.cmbDoctorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDoctorName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDoctorName.FormattingEnabled = true;
            this.cmbDoctorName.Location = new System.Drawing.Point(96, 11);
            this.cmbDoctorName.Name = "cmbDoctorName";
            this.cmbDoctorName.Size = new System.Drawing.Size(214, 22);
            this.cmbDoctorName.TabIndex = 2;
            // 
            // cmbInsurer
            // 
            this.cmbInsurer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbInsurer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsurer.FormattingEnabled = true;
            this.cmbInsurer.Location = new System.Drawing.Point(703, 11);
            this.cmbInsurer.Name = "cmbInsurer";
            this.cmbInsurer.Size = new System.Drawing.Size(155, 22);
            this.cmbInsurer.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(864, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "بیمه کننده:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(316, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "نام مسئول فنی:";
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
            this.panel2.Location = new System.Drawing.Point(12, 418);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(975, 176);
            this.panel2.TabIndex = 2;
            // 
            // mtxtTotalPrice
            // 
            this.mtxtTotalPrice._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtTotalPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTotalPrice._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.mtxtTotalPrice.AutoSize = true;
            this.mtxtTotalPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTotalPrice.Location = new System.Drawing.Point(219, 145);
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
            this.mtxtSickPrice.Location = new System.Drawing.Point(111, 145);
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
            this.mtxtInsurancePrice.Location = new System.Drawing.Point(3, 145);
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
            this.label1.Location = new System.Drawing.Point(323, 149);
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
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridServices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.gridServices.ColumnHeadersHeight = 30;
            this.gridServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_ID,
            this.clServiceCode,
            this.clServiceName,
            this.clCount,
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
            this.gridServices.Size = new System.Drawing.Size(973, 139);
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
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clServiceCode.DefaultCellStyle = dataGridViewCellStyle14;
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
            // clCount
            // 
            this.clCount.HeaderText = "تعداد";
            this.clCount.Name = "clCount";
            this.clCount.ReadOnly = true;
            this.clCount.Width = 50;
            // 
            // clPrice
            // 
            dataGridViewCellStyle15.Format = "N0";
            this.clPrice.DefaultCellStyle = dataGridViewCellStyle15;
            this.clPrice.FillWeight = 120F;
            this.clPrice.HeaderText = "تعرفه";
            this.clPrice.Name = "clPrice";
            this.clPrice.ReadOnly = true;
            this.clPrice.Width = 105;
            // 
            // clSickPrice
            // 
            dataGridViewCellStyle16.Format = "N0";
            this.clSickPrice.DefaultCellStyle = dataGridViewCellStyle16;
            this.clSickPrice.FillWeight = 120F;
            this.clSickPrice.HeaderText = "سهم بیمار";
            this.clSickPrice.Name = "clSickPrice";
            this.clSickPrice.ReadOnly = true;
            this.clSickPrice.Width = 105;
            // 
            // clInsurancePrice
            // 
            dataGridViewCellStyle17.Format = "N0";
            this.clInsurancePrice.DefaultCellStyle = dataGridViewCellStyle17;
            this.clInsurancePrice.HeaderText = "سهم سازمان";
            this.clInsurancePrice.Name = "clInsurancePrice";
            this.clInsurancePrice.ReadOnly = true;
            this.clInsurancePrice.Width = 105;
            // 
            // frmSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 654);
            this.Controls.Add(this.panel3);
            this.MinimumSize = new System.Drawing.Size(968, 666);
            this.Name = "frmSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "جستجو";
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPrescription)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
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
        private System.Windows.Forms.ComboBox cmbInsurer;
        private System.Windows.Forms.ComboBox cmbDoctorName;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSickPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clInsurancePrice;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.ComboBox cmbSubInsurer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_presid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_presrow;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_insurance_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_sn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_sickname;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_presdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_expdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_nn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_doctorname;
        private System.Windows.Forms.DataGridViewButtonColumn cl_pres_edit;
        private System.Windows.Forms.DataGridViewImageColumn cl_pres_delete;
        private System.Windows.Forms.Panel panel4;
    }
}
