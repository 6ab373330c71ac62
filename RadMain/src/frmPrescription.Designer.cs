namespace RadMain
{
    partial class frmPrescription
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrescription));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ntxtPresCount = new BralaTix.NumberTextBox();
            this.ntxtRegisterNumber = new BralaTix.NumberTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.cbTechnicalOfficer = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFname = new System.Windows.Forms.TextBox();
            this.txtLname = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_serial = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_page_number = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnPrint = new BralaTix.ParizButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.mtxtTotalPrice = new BralaTix.MoneyTextBox();
            this.mtxtSickPrice = new BralaTix.MoneyTextBox();
            this.mtxtInsurancePrice = new BralaTix.MoneyTextBox();
            this.btnAddVisit = new BralaTix.ParizButton();
            this.btnAddService = new BralaTix.ParizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gridServices = new System.Windows.Forms.DataGridView();
            this.cl_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSickPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clInsurancePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.clDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnLastPage = new System.Windows.Forms.Button();
            this.pnlDoctorSpecialist = new System.Windows.Forms.Panel();
            this.rbSpecialistDoctor = new System.Windows.Forms.RadioButton();
            this.rbGeneralDoctor = new System.Windows.Forms.RadioButton();
            this.ckbMama = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.ntxtDoctorCode = new BralaTix.NumberTextBox();
            this.cb_paraClinic = new System.Windows.Forms.CheckBox();
            this.cb_refer = new System.Windows.Forms.CheckBox();
            this.chkSoldier = new System.Windows.Forms.CheckBox();
            this.cb_janbaz = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbBookletType = new System.Windows.Forms.ComboBox();
            this.ntxtRP = new BralaTix.NumberTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dateKD = new BralaTix.DateBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.rbFemale = new System.Windows.Forms.RadioButton();
            this.rbMale = new System.Windows.Forms.RadioButton();
            this.ntxtPageNo = new BralaTix.NumberTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dateRD = new BralaTix.DateBox();
            this.datePrescription = new BralaTix.DateBox();
            this.dateExp = new BralaTix.DateBox();
            this.txt_komitehRefer = new System.Windows.Forms.TextBox();
            this.txtDoctorName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnSave = new BralaTix.ParizButton();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnlDoctorSpecialist.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ntxtPresCount);
            this.panel1.Controls.Add(this.ntxtRegisterNumber);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.cbInsurance);
            this.panel1.Controls.Add(this.cbTechnicalOfficer);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Name = "panel1";
            // 
            // ntxtPresCount
            // 
            this.ntxtPresCount._BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ntxtPresCount._ForeColor = System.Drawing.Color.DarkRed;
            this.ntxtPresCount._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ntxtPresCount._Text = "";
            resources.ApplyResources(this.ntxtPresCount, "ntxtPresCount");
            this.ntxtPresCount.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtPresCount.ForeColor = System.Drawing.Color.Red;
            this.ntxtPresCount.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtPresCount.MaxLength = 4;
            this.ntxtPresCount.Name = "ntxtPresCount";
            this.ntxtPresCount.ReadOnly = true;
            this.ntxtPresCount.TabStop = false;
            this.ntxtPresCount.Value = long.MinValue;
            // 
            // ntxtRegisterNumber
            // 
            this.ntxtRegisterNumber._BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ntxtRegisterNumber._ForeColor = System.Drawing.Color.DarkRed;
            this.ntxtRegisterNumber._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ntxtRegisterNumber._Text = "";
            resources.ApplyResources(this.ntxtRegisterNumber, "ntxtRegisterNumber");
            this.ntxtRegisterNumber.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtRegisterNumber.ForeColor = System.Drawing.Color.Red;
            this.ntxtRegisterNumber.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtRegisterNumber.MaxLength = 4;
            this.ntxtRegisterNumber.Name = "ntxtRegisterNumber";
            this.ntxtRegisterNumber.ReadOnly = true;
            this.ntxtRegisterNumber.TabStop = false;
            this.ntxtRegisterNumber.Value = long.MinValue;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cbInsurance
            // 
            resources.ApplyResources(this.cbInsurance, "cbInsurance");
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.FormattingEnabled = true;
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.SelectedValueChanged += new System.EventHandler(this.cbInsurance_SelectedValueChanged);
            // 
            // cbTechnicalOfficer
            // 
            resources.ApplyResources(this.cbTechnicalOfficer, "cbTechnicalOfficer");
            this.cbTechnicalOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTechnicalOfficer.FormattingEnabled = true;
            this.cbTechnicalOfficer.Name = "cbTechnicalOfficer";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtFname
            // 
            resources.ApplyResources(this.txtFname, "txtFname");
            this.txtFname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtFname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtFname.Name = "txtFname";
            // 
            // txtLname
            // 
            resources.ApplyResources(this.txtLname, "txtLname");
            this.txtLname.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtLname.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtLname.Name = "txtLname";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // lbl_serial
            // 
            resources.ApplyResources(this.lbl_serial, "lbl_serial");
            this.lbl_serial.Name = "lbl_serial";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lbl_page_number
            // 
            resources.ApplyResources(this.lbl_page_number, "lbl_page_number");
            this.lbl_page_number.Name = "lbl_page_number";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnPrint);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnSave);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnPrint
            // 
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.ButtonMode = ((BralaTix.ParizButton.Mode)(13));
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TextAdv = "";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.mtxtTotalPrice);
            this.panel2.Controls.Add(this.mtxtSickPrice);
            this.panel2.Controls.Add(this.mtxtInsurancePrice);
            this.panel2.Controls.Add(this.btnAddVisit);
            this.panel2.Controls.Add(this.btnAddService);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.gridServices);
            this.panel2.Name = "panel2";
            // 
            // mtxtTotalPrice
            // 
            this.mtxtTotalPrice._BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mtxtTotalPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTotalPrice._RightToLeft = System.Windows.Forms.RightToLeft.No;
            resources.ApplyResources(this.mtxtTotalPrice, "mtxtTotalPrice");
            this.mtxtTotalPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTotalPrice.MaxLength = 14;
            this.mtxtTotalPrice.Name = "mtxtTotalPrice";
            this.mtxtTotalPrice.ReadOnly = true;
            this.mtxtTotalPrice.TabStop = false;
            this.mtxtTotalPrice.Value = 0L;
            // 
            // mtxtSickPrice
            // 
            this.mtxtSickPrice._BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mtxtSickPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtSickPrice._RightToLeft = System.Windows.Forms.RightToLeft.No;
            resources.ApplyResources(this.mtxtSickPrice, "mtxtSickPrice");
            this.mtxtSickPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtSickPrice.MaxLength = 14;
            this.mtxtSickPrice.Name = "mtxtSickPrice";
            this.mtxtSickPrice.ReadOnly = true;
            this.mtxtSickPrice.TabStop = false;
            this.mtxtSickPrice.Value = 0L;
            // 
            // mtxtInsurancePrice
            // 
            this.mtxtInsurancePrice._BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mtxtInsurancePrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtInsurancePrice._RightToLeft = System.Windows.Forms.RightToLeft.No;
            resources.ApplyResources(this.mtxtInsurancePrice, "mtxtInsurancePrice");
            this.mtxtInsurancePrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtInsurancePrice.MaxLength = 14;
            this.mtxtInsurancePrice.Name = "mtxtInsurancePrice";
            this.mtxtInsurancePrice.ReadOnly = true;
            this.mtxtInsurancePrice.TabStop = false;
            this.mtxtInsurancePrice.Value = 0L;
            // 
            // btnAddVisit
            // 
            resources.ApplyResources(this.btnAddVisit, "btnAddVisit");
            this.btnAddVisit.ButtonMode = ((BralaTix.ParizButton.Mode)(9));
            this.btnAddVisit.Name = "btnAddVisit";
            this.btnAddVisit.TextAdv = "";
            this.btnAddVisit.Click += new System.EventHandler(this.btnAddVisit_Click);
            // 
            // btnAddService
            // 
            resources.ApplyResources(this.btnAddService, "btnAddService");
            this.btnAddService.ButtonMode = ((BralaTix.ParizButton.Mode)(9));
            this.btnAddService.Name = "btnAddService";
            this.btnAddService.TextAdv = "";
            this.btnAddService.Click += new System.EventHandler(this.btnAddService_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gridServices
            // 
            this.gridServices.AllowUserToAddRows = false;
            this.gridServices.AllowUserToDeleteRows = false;
            this.gridServices.AllowUserToResizeColumns = false;
            this.gridServices.AllowUserToResizeRows = false;
            resources.ApplyResources(this.gridServices, "gridServices");
            this.gridServices.BackgroundColor = System.Drawing.Color.White;
            this.gridServices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridServices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_ID,
            this.clServiceCode,
            this.clServiceName,
            this.clCount,
            this.clPrice,
            this.clSickPrice,
            this.clInsurancePrice,
            this.clEdit,
            this.clDelete});
            this.gridServices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridServices.MultiSelect = false;
            this.gridServices.Name = "gridServices";
            this.gridServices.ReadOnly = true;
            this.gridServices.RowHeadersVisible = false;
            this.gridServices.RowTemplate.Height = 25;
            this.gridServices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridServices.TabStop = false;
            this.gridServices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridServices_CellClick);
            this.gridServices.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridServices_CellDoubleClick);
            // 
            // cl_ID
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_ID.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.cl_ID, "cl_ID");
            this.cl_ID.Name = "cl_ID";
            this.cl_ID.ReadOnly = true;
            // 
            // clServiceCode
            // 
            this.clServiceCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clServiceCode.FillWeight = 120F;
            resources.ApplyResources(this.clServiceCode, "clServiceCode");
            this.clServiceCode.Name = "clServiceCode";
            this.clServiceCode.ReadOnly = true;
            // 
            // clServiceName
            // 
            this.clServiceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.clServiceName, "clServiceName");
            this.clServiceName.Name = "clServiceName";
            this.clServiceName.ReadOnly = true;
            // 
            // clCount
            // 
            resources.ApplyResources(this.clCount, "clCount");
            this.clCount.Name = "clCount";
            this.clCount.ReadOnly = true;
            // 
            // clPrice
            // 
            dataGridViewCellStyle3.Format = "N0";
            this.clPrice.DefaultCellStyle = dataGridViewCellStyle3;
            this.clPrice.FillWeight = 120F;
            resources.ApplyResources(this.clPrice, "clPrice");
            this.clPrice.Name = "clPrice";
            this.clPrice.ReadOnly = true;
            this.clPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSickPrice
            // 
            dataGridViewCellStyle4.Format = "N0";
            this.clSickPrice.DefaultCellStyle = dataGridViewCellStyle4;
            this.clSickPrice.FillWeight = 120F;
            resources.ApplyResources(this.clSickPrice, "clSickPrice");
            this.clSickPrice.Name = "clSickPrice";
            this.clSickPrice.ReadOnly = true;
            this.clSickPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clInsurancePrice
            // 
            dataGridViewCellStyle5.Format = "N0";
            this.clInsurancePrice.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.clInsurancePrice, "clInsurancePrice");
            this.clInsurancePrice.Name = "clInsurancePrice";
            this.clInsurancePrice.ReadOnly = true;
            this.clInsurancePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEdit
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.clEdit.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.clEdit, "clEdit");
            this.clEdit.Name = "clEdit";
            this.clEdit.ReadOnly = true;
            this.clEdit.Text = "ویرایش";
            this.clEdit.UseColumnTextForButtonValue = true;
            // 
            // clDelete
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.NullValue = resources.GetObject("dataGridViewCellStyle7.NullValue");
            this.clDelete.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.clDelete, "clDelete");
            this.clDelete.Image = global::RadMain.Properties.Resources.GridDelete;
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            this.clDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnLastPage);
            this.panel4.Controls.Add(this.pnlDoctorSpecialist);
            this.panel4.Controls.Add(this.ckbMama);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.ntxtDoctorCode);
            this.panel4.Controls.Add(this.lbl_serial);
            this.panel4.Controls.Add(this.cb_paraClinic);
            this.panel4.Controls.Add(this.cb_refer);
            this.panel4.Controls.Add(this.chkSoldier);
            this.panel4.Controls.Add(this.cb_janbaz);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.rbFemale);
            this.panel4.Controls.Add(this.rbMale);
            this.panel4.Controls.Add(this.ntxtPageNo);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.dateRD);
            this.panel4.Controls.Add(this.datePrescription);
            this.panel4.Controls.Add(this.dateExp);
            this.panel4.Controls.Add(this.txt_komitehRefer);
            this.panel4.Controls.Add(this.txtFname);
            this.panel4.Controls.Add(this.txtDoctorName);
            this.panel4.Controls.Add(this.txtLname);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.lbl_page_number);
            this.panel4.Name = "panel4";
            // 
            // btnLastPage
            // 
            resources.ApplyResources(this.btnLastPage, "btnLastPage");
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.TabStop = false;
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // pnlDoctorSpecialist
            // 
            this.pnlDoctorSpecialist.Controls.Add(this.rbSpecialistDoctor);
            this.pnlDoctorSpecialist.Controls.Add(this.rbGeneralDoctor);
            resources.ApplyResources(this.pnlDoctorSpecialist, "pnlDoctorSpecialist");
            this.pnlDoctorSpecialist.Name = "pnlDoctorSpecialist";
            // 
            // rbSpecialistDoctor
            // 
            resources.ApplyResources(this.rbSpecialistDoctor, "rbSpecialistDoctor");
            this.rbSpecialistDoctor.Name = "rbSpecialistDoctor";
            this.rbSpecialistDoctor.TabStop = true;
            this.rbSpecialistDoctor.UseVisualStyleBackColor = true;
            // 
            // rbGeneralDoctor
            // 
            resources.ApplyResources(this.rbGeneralDoctor, "rbGeneralDoctor");
            this.rbGeneralDoctor.Name = "rbGeneralDoctor";
            this.rbGeneralDoctor.TabStop = true;
            this.rbGeneralDoctor.UseVisualStyleBackColor = true;
            // 
            // ckbMama
            // 
            resources.ApplyResources(this.ckbMama, "ckbMama");
            this.ckbMama.Name = "ckbMama";
            this.ckbMama.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.txtSN);
            this.panel5.Name = "panel5";
            // 
            // txtSN
            // 
            resources.ApplyResources(this.txtSN, "txtSN");
            this.txtSN.Name = "txtSN";
            this.txtSN.Enter += new System.EventHandler(this.txtSN_Enter);
            this.txtSN.Leave += new System.EventHandler(this.txtSN_Leave);
            // 
            // ntxtDoctorCode
            // 
            this.ntxtDoctorCode._BackColor = System.Drawing.SystemColors.Window;
            this.ntxtDoctorCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtDoctorCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtDoctorCode._Text = "";
            resources.ApplyResources(this.ntxtDoctorCode, "ntxtDoctorCode");
            this.ntxtDoctorCode.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtDoctorCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtDoctorCode.MaxLength = 7;
            this.ntxtDoctorCode.Name = "ntxtDoctorCode";
            this.ntxtDoctorCode.ReadOnly = false;
            this.ntxtDoctorCode.Value = long.MinValue;
            this.ntxtDoctorCode.Leave += new System.EventHandler(this.ntxtDoctorCode_Leave);
            // 
            // cb_paraClinic
            // 
            resources.ApplyResources(this.cb_paraClinic, "cb_paraClinic");
            this.cb_paraClinic.Name = "cb_paraClinic";
            this.cb_paraClinic.UseVisualStyleBackColor = true;
            // 
            // cb_refer
            // 
            resources.ApplyResources(this.cb_refer, "cb_refer");
            this.cb_refer.Name = "cb_refer";
            this.cb_refer.UseVisualStyleBackColor = true;
            // 
            // chkSoldier
            // 
            resources.ApplyResources(this.chkSoldier, "chkSoldier");
            this.chkSoldier.Name = "chkSoldier";
            this.chkSoldier.UseVisualStyleBackColor = true;
            // 
            // cb_janbaz
            // 
            resources.ApplyResources(this.cb_janbaz, "cb_janbaz");
            this.cb_janbaz.Name = "cb_janbaz";
            this.cb_janbaz.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbBookletType);
            this.groupBox1.Controls.Add(this.ntxtRP);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.dateKD);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbBookletType
            // 
            resources.ApplyResources(this.cbBookletType, "cbBookletType");
            this.cbBookletType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBookletType.ForeColor = System.Drawing.Color.Black;
            this.cbBookletType.FormattingEnabled = true;
            this.cbBookletType.Name = "cbBookletType";
            // 
            // ntxtRP
            // 
            this.ntxtRP._BackColor = System.Drawing.SystemColors.Window;
            this.ntxtRP._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtRP._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtRP._Text = "";
            resources.ApplyResources(this.ntxtRP, "ntxtRP");
            this.ntxtRP.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtRP.ForeColor = System.Drawing.Color.Black;
            this.ntxtRP.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtRP.MaxLength = 7;
            this.ntxtRP.Name = "ntxtRP";
            this.ntxtRP.ReadOnly = false;
            this.ntxtRP.Value = long.MinValue;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // dateKD
            // 
            resources.ApplyResources(this.dateKD, "dateKD");
            this.dateKD.Day = ((short)(0));
            this.dateKD.ForeColor = System.Drawing.Color.Black;
            this.dateKD.Month = ((short)(0));
            this.dateKD.Name = "dateKD";
            this.dateKD.Year = ((short)(0));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // rbFemale
            // 
            resources.ApplyResources(this.rbFemale, "rbFemale");
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.TabStop = true;
            this.rbFemale.UseVisualStyleBackColor = true;
            // 
            // rbMale
            // 
            resources.ApplyResources(this.rbMale, "rbMale");
            this.rbMale.Checked = true;
            this.rbMale.Name = "rbMale";
            this.rbMale.TabStop = true;
            this.rbMale.UseVisualStyleBackColor = true;
            // 
            // ntxtPageNo
            // 
            this.ntxtPageNo._BackColor = System.Drawing.SystemColors.Window;
            this.ntxtPageNo._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtPageNo._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtPageNo._Text = "";
            resources.ApplyResources(this.ntxtPageNo, "ntxtPageNo");
            this.ntxtPageNo.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtPageNo.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtPageNo.MaxLength = 9;
            this.ntxtPageNo.Name = "ntxtPageNo";
            this.ntxtPageNo.ReadOnly = false;
            this.ntxtPageNo.Value = long.MinValue;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dateRD
            // 
            resources.ApplyResources(this.dateRD, "dateRD");
            this.dateRD.Day = ((short)(0));
            this.dateRD.Month = ((short)(0));
            this.dateRD.Name = "dateRD";
            this.dateRD.Year = ((short)(0));
            // 
            // datePrescription
            // 
            resources.ApplyResources(this.datePrescription, "datePrescription");
            this.datePrescription.Day = ((short)(0));
            this.datePrescription.Month = ((short)(0));
            this.datePrescription.Name = "datePrescription";
            this.datePrescription.Year = ((short)(0));
            this.datePrescription.Leave += new System.EventHandler(this.datePrescription_Leave);
            // 
            // dateExp
            // 
            resources.ApplyResources(this.dateExp, "dateExp");
            this.dateExp.Day = ((short)(0));
            this.dateExp.Month = ((short)(0));
            this.dateExp.Name = "dateExp";
            this.dateExp.Year = ((short)(0));
            this.dateExp.Enter += new System.EventHandler(this.dateExp_Enter);
            this.dateExp.Leave += new System.EventHandler(this.dateExp_Leave);
            // 
            // txt_komitehRefer
            // 
            resources.ApplyResources(this.txt_komitehRefer, "txt_komitehRefer");
            this.txt_komitehRefer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txt_komitehRefer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txt_komitehRefer.Name = "txt_komitehRefer";
            // 
            // txtDoctorName
            // 
            resources.ApplyResources(this.txtDoctorName, "txtDoctorName");
            this.txtDoctorName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtDoctorName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtDoctorName.Name = "txtDoctorName";
            this.txtDoctorName.Leave += new System.EventHandler(this.txtDoctorName_Leave);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ButtonMode = ((BralaTix.ParizButton.Mode)(0));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextAdv = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ButtonMode = ((BralaTix.ParizButton.Mode)(17));
            this.btnSave.Name = "btnSave";
            this.btnSave.TextAdv = "";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmPrescription
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Name = "frmPrescription";
            this.Load += new System.EventHandler(this.frmPrescription_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrescription_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlDoctorSpecialist.ResumeLayout(false);
            this.pnlDoctorSpecialist.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.ComboBox cbTechnicalOfficer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_serial;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbl_page_number;
        private BralaTix.DateBox datePrescription;
        private BralaTix.DateBox dateExp;
        private System.Windows.Forms.TextBox txtFname;
        private System.Windows.Forms.TextBox txtLname;
        private System.Windows.Forms.Panel panel3;
        private BralaTix.ParizButton btnAddService;
        private BralaTix.NumberTextBox ntxtPageNo;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private BralaTix.MoneyTextBox mtxtTotalPrice;
        private BralaTix.MoneyTextBox mtxtSickPrice;
        private BralaTix.MoneyTextBox mtxtInsurancePrice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView gridServices;
        private BralaTix.DateBox dateRD;
        private BralaTix.DateBox dateKD;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbFemale;
        private System.Windows.Forms.RadioButton rbMale;
        private System.Windows.Forms.ComboBox cbBookletType;
        private BralaTix.NumberTextBox ntxtRP;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private BralaTix.ParizButton btnAddVisit;
        private System.Windows.Forms.TextBox txtSN;
        private BralaTix.NumberTextBox ntxtPresCount;
        private BralaTix.NumberTextBox ntxtRegisterNumber;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSickPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clInsurancePrice;
        private System.Windows.Forms.DataGridViewButtonColumn clEdit;
        private System.Windows.Forms.DataGridViewImageColumn clDelete;
        private System.Windows.Forms.CheckBox cb_janbaz;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox cb_refer;
        private System.Windows.Forms.TextBox txt_komitehRefer;
        private System.Windows.Forms.CheckBox cb_paraClinic;
        private BralaTix.NumberTextBox ntxtDoctorCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDoctorName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ckbMama;
        private BralaTix.ParizButton btnPrint;
        private System.Windows.Forms.CheckBox chkSoldier;
        private System.Windows.Forms.Panel pnlDoctorSpecialist;
        private System.Windows.Forms.RadioButton rbSpecialistDoctor;
        private System.Windows.Forms.RadioButton rbGeneralDoctor;
        private System.Windows.Forms.Button btnLastPage;
    }
}
