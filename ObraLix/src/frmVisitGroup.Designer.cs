namespace ObraLix
{
    partial class frmVisitGroup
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisitGroup));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGroupSelection = new System.Windows.Forms.Panel();
            this.cbVisitGroup = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.pnlDoctorName = new System.Windows.Forms.Panel();
            this.txtGroupName = new System.Windows.Forms.TextBox();
            this.lblDoctorName = new System.Windows.Forms.Label();
            this.pnlData = new System.Windows.Forms.Panel();
            this.gbNaft = new System.Windows.Forms.GroupBox();
            this.cmbNaftVisitCode = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.mtxtNaftInsuranceShare = new BralaTix.MoneyTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.mtxtNaftPatientShare = new BralaTix.MoneyTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.mtxtNaftTotal = new BralaTix.MoneyTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.gbSpecialty = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbFullTimeGeographic = new System.Windows.Forms.RadioButton();
            this.rbPartTime = new System.Windows.Forms.RadioButton();
            this.rbFullTimeAcademic = new System.Windows.Forms.RadioButton();
            this.rbSpecialty_SuperSpecialist = new System.Windows.Forms.RadioButton();
            this.rbSpecialty_Psychiatrist = new System.Windows.Forms.RadioButton();
            this.rbSpecialty_Fellowship = new System.Windows.Forms.RadioButton();
            this.rbSpecialty_Specialist = new System.Windows.Forms.RadioButton();
            this.rbSpecialty_General = new System.Windows.Forms.RadioButton();
            this.gbNiroo = new System.Windows.Forms.GroupBox();
            this.mtxtNirooSoldierInsurance = new BralaTix.MoneyTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.mtxtNirooJanbazInsurance = new BralaTix.MoneyTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.mtxtNirooInsurance = new BralaTix.MoneyTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.mtxtNirooSoldierFranshiz = new BralaTix.MoneyTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.mtxtNirooJanbazFranshiz = new BralaTix.MoneyTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.mtxtNirooSoldierTotal = new BralaTix.MoneyTextBox();
            this.mtxtNirooFranshiz = new BralaTix.MoneyTextBox();
            this.mtxtNirooJanbazTotal = new BralaTix.MoneyTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mtxtNirooTotal = new BralaTix.MoneyTextBox();
            this.gbTamin = new System.Windows.Forms.GroupBox();
            this.cbVisit = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.mtxtTaminInsurance = new BralaTix.MoneyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.mtxtTaminFranshiz = new BralaTix.MoneyTextBox();
            this.mtxtTaminTotal = new BralaTix.MoneyTextBox();
            this.gbKhadamat = new System.Windows.Forms.GroupBox();
            this.mtxtKhadamatInsurance = new BralaTix.MoneyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mtxtKhadamatFranshiz = new BralaTix.MoneyTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mtxtKhadamatTotal = new BralaTix.MoneyTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gb_komiteh = new System.Windows.Forms.GroupBox();
            this.mtxtKomitehReferInsurance = new BralaTix.MoneyTextBox();
            this.mtxtKomitehInsurance = new BralaTix.MoneyTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.mtxtKomitehReferFranshiz = new BralaTix.MoneyTextBox();
            this.mtxtKomitehFranshiz = new BralaTix.MoneyTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.mtxtKomitehReferTotal = new BralaTix.MoneyTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.mtxtKomitehTotal = new BralaTix.MoneyTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.pnlDoctorID = new System.Windows.Forms.Panel();
            this.ntxtDoctorCode = new BralaTix.NumberTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnSave = new BralaTix.ParizButton();
            this.label29 = new System.Windows.Forms.Label();
            this.mtxtNaftRetiredTotal = new BralaTix.MoneyTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.mtxtNaftRetiredPatientShare = new BralaTix.MoneyTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.mtxtNaftRetiredInsuranceShare = new BralaTix.MoneyTextBox();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlGroupSelection.SuspendLayout();
            this.pnlDoctorName.SuspendLayout();
            this.pnlData.SuspendLayout();
            this.gbNaft.SuspendLayout();
            this.gbSpecialty.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbNiroo.SuspendLayout();
            this.gbTamin.SuspendLayout();
            this.gbKhadamat.SuspendLayout();
            this.gb_komiteh.SuspendLayout();
            this.pnlDoctorID.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(617, 638);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.tableLayoutPanel1);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Location = new System.Drawing.Point(7, 7);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(602, 624);
            this.panel4.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 397F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlGroupSelection, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlDoctorName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlData, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlDoctorID, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 583);
            this.tableLayoutPanel1.TabIndex = 8;
            // 
            // pnlGroupSelection
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlGroupSelection, 2);
            this.pnlGroupSelection.Controls.Add(this.cbVisitGroup);
            this.pnlGroupSelection.Controls.Add(this.label25);
            this.pnlGroupSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupSelection.Location = new System.Drawing.Point(0, 31);
            this.pnlGroupSelection.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGroupSelection.Name = "pnlGroupSelection";
            this.pnlGroupSelection.Size = new System.Drawing.Size(600, 33);
            this.pnlGroupSelection.TabIndex = 2;
            // 
            // cbVisitGroup
            // 
            this.cbVisitGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVisitGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitGroup.FormattingEnabled = true;
            this.cbVisitGroup.Location = new System.Drawing.Point(212, 5);
            this.cbVisitGroup.Name = "cbVisitGroup";
            this.cbVisitGroup.Size = new System.Drawing.Size(272, 22);
            this.cbVisitGroup.TabIndex = 2;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(487, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(105, 14);
            this.label25.TabIndex = 1;
            this.label25.Text = "انتخاب گروه پزشک:";
            // 
            // pnlDoctorName
            // 
            this.pnlDoctorName.Controls.Add(this.txtGroupName);
            this.pnlDoctorName.Controls.Add(this.lblDoctorName);
            this.pnlDoctorName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDoctorName.Location = new System.Drawing.Point(203, 0);
            this.pnlDoctorName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDoctorName.Name = "pnlDoctorName";
            this.pnlDoctorName.Size = new System.Drawing.Size(397, 31);
            this.pnlDoctorName.TabIndex = 4;
            // 
            // txtGroupName
            // 
            this.txtGroupName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGroupName.BackColor = System.Drawing.Color.White;
            this.txtGroupName.Location = new System.Drawing.Point(9, 5);
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Size = new System.Drawing.Size(272, 22);
            this.txtGroupName.TabIndex = 0;
            // 
            // lblDoctorName
            // 
            this.lblDoctorName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDoctorName.Location = new System.Drawing.Point(284, 8);
            this.lblDoctorName.Name = "lblDoctorName";
            this.lblDoctorName.Size = new System.Drawing.Size(100, 14);
            this.lblDoctorName.TabIndex = 6;
            this.lblDoctorName.Text = "نام گروه پزشک:";
            this.lblDoctorName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlData
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlData, 2);
            this.pnlData.Controls.Add(this.gbNaft);
            this.pnlData.Controls.Add(this.gbSpecialty);
            this.pnlData.Controls.Add(this.gbNiroo);
            this.pnlData.Controls.Add(this.gbTamin);
            this.pnlData.Controls.Add(this.gbKhadamat);
            this.pnlData.Controls.Add(this.gb_komiteh);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlData.Location = new System.Drawing.Point(0, 64);
            this.pnlData.Margin = new System.Windows.Forms.Padding(0);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(600, 519);
            this.pnlData.TabIndex = 5;
            // 
            // gbNaft
            // 
            this.gbNaft.Controls.Add(this.cmbNaftVisitCode);
            this.gbNaft.Controls.Add(this.label28);
            this.gbNaft.Controls.Add(this.mtxtNaftRetiredInsuranceShare);
            this.gbNaft.Controls.Add(this.mtxtNaftInsuranceShare);
            this.gbNaft.Controls.Add(this.label31);
            this.gbNaft.Controls.Add(this.mtxtNaftRetiredPatientShare);
            this.gbNaft.Controls.Add(this.label10);
            this.gbNaft.Controls.Add(this.label30);
            this.gbNaft.Controls.Add(this.mtxtNaftPatientShare);
            this.gbNaft.Controls.Add(this.mtxtNaftRetiredTotal);
            this.gbNaft.Controls.Add(this.label26);
            this.gbNaft.Controls.Add(this.label29);
            this.gbNaft.Controls.Add(this.mtxtNaftTotal);
            this.gbNaft.Controls.Add(this.label27);
            this.gbNaft.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbNaft.Location = new System.Drawing.Point(11, 415);
            this.gbNaft.Name = "gbNaft";
            this.gbNaft.Size = new System.Drawing.Size(579, 101);
            this.gbNaft.TabIndex = 6;
            this.gbNaft.TabStop = false;
            this.gbNaft.Text = "بیمه صنعت نفت";
            // 
            // cmbNaftVisitCode
            // 
            this.cmbNaftVisitCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNaftVisitCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNaftVisitCode.FormattingEnabled = true;
            this.cmbNaftVisitCode.Location = new System.Drawing.Point(104, 73);
            this.cmbNaftVisitCode.Name = "cmbNaftVisitCode";
            this.cmbNaftVisitCode.Size = new System.Drawing.Size(369, 22);
            this.cmbNaftVisitCode.TabIndex = 6;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(476, 76);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(91, 14);
            this.label28.TabIndex = 4;
            this.label28.Text = "انتخاب کد ویزیت:";
            // 
            // mtxtNaftInsuranceShare
            // 
            this.mtxtNaftInsuranceShare._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtNaftInsuranceShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNaftInsuranceShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNaftInsuranceShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNaftInsuranceShare.AutoSize = true;
            this.mtxtNaftInsuranceShare.BackColor = System.Drawing.Color.LightGray;
            this.mtxtNaftInsuranceShare.ForeColor = System.Drawing.Color.Black;
            this.mtxtNaftInsuranceShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNaftInsuranceShare.Location = new System.Drawing.Point(16, 17);
            this.mtxtNaftInsuranceShare.MaxLength = 14;
            this.mtxtNaftInsuranceShare.Name = "mtxtNaftInsuranceShare";
            this.mtxtNaftInsuranceShare.ReadOnly = true;
            this.mtxtNaftInsuranceShare.Size = new System.Drawing.Size(87, 22);
            this.mtxtNaftInsuranceShare.TabIndex = 2;
            this.mtxtNaftInsuranceShare.TabStop = false;
            this.mtxtNaftInsuranceShare.Value = ((long)(0));
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(476, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(83, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "ویزیت کارمندی:";
            // 
            // mtxtNaftPatientShare
            // 
            this.mtxtNaftPatientShare._BackColor = System.Drawing.Color.White;
            this.mtxtNaftPatientShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNaftPatientShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNaftPatientShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNaftPatientShare.AutoSize = true;
            this.mtxtNaftPatientShare.BackColor = System.Drawing.Color.White;
            this.mtxtNaftPatientShare.ForeColor = System.Drawing.Color.Black;
            this.mtxtNaftPatientShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNaftPatientShare.Location = new System.Drawing.Point(201, 17);
            this.mtxtNaftPatientShare.MaxLength = 14;
            this.mtxtNaftPatientShare.Name = "mtxtNaftPatientShare";
            this.mtxtNaftPatientShare.ReadOnly = false;
            this.mtxtNaftPatientShare.Size = new System.Drawing.Size(87, 22);
            this.mtxtNaftPatientShare.TabIndex = 1;
            this.mtxtNaftPatientShare.Value = ((long)(0));
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(104, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 14);
            this.label26.TabIndex = 1;
            this.label26.Text = "سهم سازمان:";
            // 
            // mtxtNaftTotal
            // 
            this.mtxtNaftTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtNaftTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNaftTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNaftTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNaftTotal.AutoSize = true;
            this.mtxtNaftTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtNaftTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNaftTotal.Location = new System.Drawing.Point(386, 17);
            this.mtxtNaftTotal.MaxLength = 14;
            this.mtxtNaftTotal.Name = "mtxtNaftTotal";
            this.mtxtNaftTotal.ReadOnly = false;
            this.mtxtNaftTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtNaftTotal.TabIndex = 0;
            this.mtxtNaftTotal.Value = ((long)(0));
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(290, 21);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 14);
            this.label27.TabIndex = 1;
            this.label27.Text = "سهم بیمار:";
            // 
            // gbSpecialty
            // 
            this.gbSpecialty.Controls.Add(this.groupBox1);
            this.gbSpecialty.Controls.Add(this.rbSpecialty_SuperSpecialist);
            this.gbSpecialty.Controls.Add(this.rbSpecialty_Psychiatrist);
            this.gbSpecialty.Controls.Add(this.rbSpecialty_Fellowship);
            this.gbSpecialty.Controls.Add(this.rbSpecialty_Specialist);
            this.gbSpecialty.Controls.Add(this.rbSpecialty_General);
            this.gbSpecialty.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbSpecialty.Location = new System.Drawing.Point(11, 2);
            this.gbSpecialty.Name = "gbSpecialty";
            this.gbSpecialty.Size = new System.Drawing.Size(579, 90);
            this.gbSpecialty.TabIndex = 1;
            this.gbSpecialty.TabStop = false;
            this.gbSpecialty.Text = "نوع پزشک:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbFullTimeGeographic);
            this.groupBox1.Controls.Add(this.rbPartTime);
            this.groupBox1.Controls.Add(this.rbFullTimeAcademic);
            this.groupBox1.ForeColor = System.Drawing.Color.MediumBlue;
            this.groupBox1.Location = new System.Drawing.Point(6, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(566, 45);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نیمه وقت / تمام وقت";
            // 
            // rbFullTimeGeographic
            // 
            this.rbFullTimeGeographic.AutoSize = true;
            this.rbFullTimeGeographic.ForeColor = System.Drawing.Color.Black;
            this.rbFullTimeGeographic.Location = new System.Drawing.Point(50, 19);
            this.rbFullTimeGeographic.Name = "rbFullTimeGeographic";
            this.rbFullTimeGeographic.Size = new System.Drawing.Size(125, 18);
            this.rbFullTimeGeographic.TabIndex = 2;
            this.rbFullTimeGeographic.Text = "تمام وقت جغرافیایی";
            this.rbFullTimeGeographic.UseVisualStyleBackColor = true;
            // 
            // rbPartTime
            // 
            this.rbPartTime.AutoSize = true;
            this.rbPartTime.Checked = true;
            this.rbPartTime.ForeColor = System.Drawing.Color.Black;
            this.rbPartTime.Location = new System.Drawing.Point(408, 19);
            this.rbPartTime.Name = "rbPartTime";
            this.rbPartTime.Size = new System.Drawing.Size(71, 18);
            this.rbPartTime.TabIndex = 0;
            this.rbPartTime.TabStop = true;
            this.rbPartTime.Text = "نیمه وقت";
            this.rbPartTime.UseVisualStyleBackColor = true;
            // 
            // rbFullTimeAcademic
            // 
            this.rbFullTimeAcademic.AutoSize = true;
            this.rbFullTimeAcademic.ForeColor = System.Drawing.Color.Black;
            this.rbFullTimeAcademic.Location = new System.Drawing.Point(225, 19);
            this.rbFullTimeAcademic.Name = "rbFullTimeAcademic";
            this.rbFullTimeAcademic.Size = new System.Drawing.Size(135, 18);
            this.rbFullTimeAcademic.TabIndex = 1;
            this.rbFullTimeAcademic.Text = "تمام وقت هیأت علمی";
            this.rbFullTimeAcademic.UseVisualStyleBackColor = true;
            // 
            // rbSpecialty_SuperSpecialist
            // 
            this.rbSpecialty_SuperSpecialist.AutoSize = true;
            this.rbSpecialty_SuperSpecialist.ForeColor = System.Drawing.Color.Black;
            this.rbSpecialty_SuperSpecialist.Location = new System.Drawing.Point(146, 19);
            this.rbSpecialty_SuperSpecialist.Name = "rbSpecialty_SuperSpecialist";
            this.rbSpecialty_SuperSpecialist.Size = new System.Drawing.Size(83, 18);
            this.rbSpecialty_SuperSpecialist.TabIndex = 3;
            this.rbSpecialty_SuperSpecialist.Text = "فوق تخصص";
            this.rbSpecialty_SuperSpecialist.UseVisualStyleBackColor = true;
            // 
            // rbSpecialty_Psychiatrist
            // 
            this.rbSpecialty_Psychiatrist.AutoSize = true;
            this.rbSpecialty_Psychiatrist.ForeColor = System.Drawing.Color.Black;
            this.rbSpecialty_Psychiatrist.Location = new System.Drawing.Point(30, 19);
            this.rbSpecialty_Psychiatrist.Name = "rbSpecialty_Psychiatrist";
            this.rbSpecialty_Psychiatrist.Size = new System.Drawing.Size(73, 18);
            this.rbSpecialty_Psychiatrist.TabIndex = 4;
            this.rbSpecialty_Psychiatrist.Text = "روانپزشک";
            this.rbSpecialty_Psychiatrist.UseVisualStyleBackColor = true;
            // 
            // rbSpecialty_Fellowship
            // 
            this.rbSpecialty_Fellowship.AutoSize = true;
            this.rbSpecialty_Fellowship.ForeColor = System.Drawing.Color.Black;
            this.rbSpecialty_Fellowship.Location = new System.Drawing.Point(272, 19);
            this.rbSpecialty_Fellowship.Name = "rbSpecialty_Fellowship";
            this.rbSpecialty_Fellowship.Size = new System.Drawing.Size(66, 18);
            this.rbSpecialty_Fellowship.TabIndex = 2;
            this.rbSpecialty_Fellowship.Text = "فلوشیپ";
            this.rbSpecialty_Fellowship.UseVisualStyleBackColor = true;
            // 
            // rbSpecialty_Specialist
            // 
            this.rbSpecialty_Specialist.AutoSize = true;
            this.rbSpecialty_Specialist.ForeColor = System.Drawing.Color.Black;
            this.rbSpecialty_Specialist.Location = new System.Drawing.Point(381, 19);
            this.rbSpecialty_Specialist.Name = "rbSpecialty_Specialist";
            this.rbSpecialty_Specialist.Size = new System.Drawing.Size(66, 18);
            this.rbSpecialty_Specialist.TabIndex = 1;
            this.rbSpecialty_Specialist.Text = "متخصص";
            this.rbSpecialty_Specialist.UseVisualStyleBackColor = true;
            // 
            // rbSpecialty_General
            // 
            this.rbSpecialty_General.AutoSize = true;
            this.rbSpecialty_General.Checked = true;
            this.rbSpecialty_General.ForeColor = System.Drawing.Color.Black;
            this.rbSpecialty_General.Location = new System.Drawing.Point(490, 19);
            this.rbSpecialty_General.Name = "rbSpecialty_General";
            this.rbSpecialty_General.Size = new System.Drawing.Size(62, 18);
            this.rbSpecialty_General.TabIndex = 0;
            this.rbSpecialty_General.TabStop = true;
            this.rbSpecialty_General.Text = "عمومی";
            this.rbSpecialty_General.UseVisualStyleBackColor = true;
            // 
            // gbNiroo
            // 
            this.gbNiroo.Controls.Add(this.mtxtNirooSoldierInsurance);
            this.gbNiroo.Controls.Add(this.label20);
            this.gbNiroo.Controls.Add(this.mtxtNirooJanbazInsurance);
            this.gbNiroo.Controls.Add(this.label17);
            this.gbNiroo.Controls.Add(this.label19);
            this.gbNiroo.Controls.Add(this.mtxtNirooInsurance);
            this.gbNiroo.Controls.Add(this.label15);
            this.gbNiroo.Controls.Add(this.mtxtNirooSoldierFranshiz);
            this.gbNiroo.Controls.Add(this.label16);
            this.gbNiroo.Controls.Add(this.mtxtNirooJanbazFranshiz);
            this.gbNiroo.Controls.Add(this.label18);
            this.gbNiroo.Controls.Add(this.label3);
            this.gbNiroo.Controls.Add(this.label14);
            this.gbNiroo.Controls.Add(this.mtxtNirooSoldierTotal);
            this.gbNiroo.Controls.Add(this.mtxtNirooFranshiz);
            this.gbNiroo.Controls.Add(this.mtxtNirooJanbazTotal);
            this.gbNiroo.Controls.Add(this.label4);
            this.gbNiroo.Controls.Add(this.mtxtNirooTotal);
            this.gbNiroo.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbNiroo.Location = new System.Drawing.Point(11, 92);
            this.gbNiroo.Name = "gbNiroo";
            this.gbNiroo.Size = new System.Drawing.Size(579, 102);
            this.gbNiroo.TabIndex = 2;
            this.gbNiroo.TabStop = false;
            this.gbNiroo.Text = "بیمه نیروهای مسلح";
            // 
            // mtxtNirooSoldierInsurance
            // 
            this.mtxtNirooSoldierInsurance._BackColor = System.Drawing.Color.White;
            this.mtxtNirooSoldierInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooSoldierInsurance._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooSoldierInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooSoldierInsurance.AutoSize = true;
            this.mtxtNirooSoldierInsurance.BackColor = System.Drawing.Color.LightGray;
            this.mtxtNirooSoldierInsurance.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooSoldierInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooSoldierInsurance.Location = new System.Drawing.Point(16, 71);
            this.mtxtNirooSoldierInsurance.MaxLength = 14;
            this.mtxtNirooSoldierInsurance.Name = "mtxtNirooSoldierInsurance";
            this.mtxtNirooSoldierInsurance.ReadOnly = false;
            this.mtxtNirooSoldierInsurance.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooSoldierInsurance.TabIndex = 8;
            this.mtxtNirooSoldierInsurance.TabStop = false;
            this.mtxtNirooSoldierInsurance.Value = ((long)(0));
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(476, 75);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(102, 14);
            this.label20.TabIndex = 0;
            this.label20.Text = "تعرفه ویزیت وظیفه:";
            // 
            // mtxtNirooJanbazInsurance
            // 
            this.mtxtNirooJanbazInsurance._BackColor = System.Drawing.Color.White;
            this.mtxtNirooJanbazInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooJanbazInsurance._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooJanbazInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooJanbazInsurance.AutoSize = true;
            this.mtxtNirooJanbazInsurance.BackColor = System.Drawing.Color.LightGray;
            this.mtxtNirooJanbazInsurance.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooJanbazInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooJanbazInsurance.Location = new System.Drawing.Point(16, 46);
            this.mtxtNirooJanbazInsurance.MaxLength = 14;
            this.mtxtNirooJanbazInsurance.Name = "mtxtNirooJanbazInsurance";
            this.mtxtNirooJanbazInsurance.ReadOnly = false;
            this.mtxtNirooJanbazInsurance.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooJanbazInsurance.TabIndex = 5;
            this.mtxtNirooJanbazInsurance.TabStop = false;
            this.mtxtNirooJanbazInsurance.Value = ((long)(0));
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(476, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(99, 14);
            this.label17.TabIndex = 0;
            this.label17.Text = "تعرفه ویزیت جانباز:";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(104, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 14);
            this.label19.TabIndex = 1;
            this.label19.Text = "سهم سازمان:";
            // 
            // mtxtNirooInsurance
            // 
            this.mtxtNirooInsurance._BackColor = System.Drawing.Color.White;
            this.mtxtNirooInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooInsurance._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooInsurance.AutoSize = true;
            this.mtxtNirooInsurance.BackColor = System.Drawing.Color.LightGray;
            this.mtxtNirooInsurance.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooInsurance.Location = new System.Drawing.Point(16, 21);
            this.mtxtNirooInsurance.MaxLength = 14;
            this.mtxtNirooInsurance.Name = "mtxtNirooInsurance";
            this.mtxtNirooInsurance.ReadOnly = false;
            this.mtxtNirooInsurance.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooInsurance.TabIndex = 2;
            this.mtxtNirooInsurance.TabStop = false;
            this.mtxtNirooInsurance.Value = ((long)(0));
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(104, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 14);
            this.label15.TabIndex = 1;
            this.label15.Text = "سهم سازمان:";
            // 
            // mtxtNirooSoldierFranshiz
            // 
            this.mtxtNirooSoldierFranshiz._BackColor = System.Drawing.Color.White;
            this.mtxtNirooSoldierFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooSoldierFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooSoldierFranshiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooSoldierFranshiz.AutoSize = true;
            this.mtxtNirooSoldierFranshiz.BackColor = System.Drawing.Color.White;
            this.mtxtNirooSoldierFranshiz.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooSoldierFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooSoldierFranshiz.Location = new System.Drawing.Point(201, 71);
            this.mtxtNirooSoldierFranshiz.MaxLength = 14;
            this.mtxtNirooSoldierFranshiz.Name = "mtxtNirooSoldierFranshiz";
            this.mtxtNirooSoldierFranshiz.ReadOnly = false;
            this.mtxtNirooSoldierFranshiz.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooSoldierFranshiz.TabIndex = 7;
            this.mtxtNirooSoldierFranshiz.Value = ((long)(0));
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(476, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 14);
            this.label16.TabIndex = 0;
            this.label16.Text = "تعرفه ویزیت:";
            // 
            // mtxtNirooJanbazFranshiz
            // 
            this.mtxtNirooJanbazFranshiz._BackColor = System.Drawing.Color.White;
            this.mtxtNirooJanbazFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooJanbazFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooJanbazFranshiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooJanbazFranshiz.AutoSize = true;
            this.mtxtNirooJanbazFranshiz.BackColor = System.Drawing.Color.White;
            this.mtxtNirooJanbazFranshiz.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooJanbazFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooJanbazFranshiz.Location = new System.Drawing.Point(201, 46);
            this.mtxtNirooJanbazFranshiz.MaxLength = 14;
            this.mtxtNirooJanbazFranshiz.Name = "mtxtNirooJanbazFranshiz";
            this.mtxtNirooJanbazFranshiz.ReadOnly = false;
            this.mtxtNirooJanbazFranshiz.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooJanbazFranshiz.TabIndex = 4;
            this.mtxtNirooJanbazFranshiz.Value = ((long)(0));
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(290, 75);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 14);
            this.label18.TabIndex = 1;
            this.label18.Text = "سهم بیمار:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(104, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "سهم سازمان:";
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(290, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "سهم بیمار:";
            // 
            // mtxtNirooSoldierTotal
            // 
            this.mtxtNirooSoldierTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtNirooSoldierTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooSoldierTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooSoldierTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooSoldierTotal.AutoSize = true;
            this.mtxtNirooSoldierTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooSoldierTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooSoldierTotal.Location = new System.Drawing.Point(386, 71);
            this.mtxtNirooSoldierTotal.MaxLength = 14;
            this.mtxtNirooSoldierTotal.Name = "mtxtNirooSoldierTotal";
            this.mtxtNirooSoldierTotal.ReadOnly = false;
            this.mtxtNirooSoldierTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooSoldierTotal.TabIndex = 6;
            this.mtxtNirooSoldierTotal.Value = ((long)(0));
            // 
            // mtxtNirooFranshiz
            // 
            this.mtxtNirooFranshiz._BackColor = System.Drawing.Color.White;
            this.mtxtNirooFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooFranshiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooFranshiz.AutoSize = true;
            this.mtxtNirooFranshiz.BackColor = System.Drawing.Color.White;
            this.mtxtNirooFranshiz.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooFranshiz.Location = new System.Drawing.Point(201, 21);
            this.mtxtNirooFranshiz.MaxLength = 14;
            this.mtxtNirooFranshiz.Name = "mtxtNirooFranshiz";
            this.mtxtNirooFranshiz.ReadOnly = false;
            this.mtxtNirooFranshiz.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooFranshiz.TabIndex = 1;
            this.mtxtNirooFranshiz.Value = ((long)(0));
            // 
            // mtxtNirooJanbazTotal
            // 
            this.mtxtNirooJanbazTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtNirooJanbazTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooJanbazTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooJanbazTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooJanbazTotal.AutoSize = true;
            this.mtxtNirooJanbazTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooJanbazTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooJanbazTotal.Location = new System.Drawing.Point(386, 46);
            this.mtxtNirooJanbazTotal.MaxLength = 14;
            this.mtxtNirooJanbazTotal.Name = "mtxtNirooJanbazTotal";
            this.mtxtNirooJanbazTotal.ReadOnly = false;
            this.mtxtNirooJanbazTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooJanbazTotal.TabIndex = 3;
            this.mtxtNirooJanbazTotal.Value = ((long)(0));
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(290, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "سهم بیمار:";
            // 
            // mtxtNirooTotal
            // 
            this.mtxtNirooTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtNirooTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNirooTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNirooTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNirooTotal.AutoSize = true;
            this.mtxtNirooTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtNirooTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNirooTotal.Location = new System.Drawing.Point(386, 21);
            this.mtxtNirooTotal.MaxLength = 14;
            this.mtxtNirooTotal.Name = "mtxtNirooTotal";
            this.mtxtNirooTotal.ReadOnly = false;
            this.mtxtNirooTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtNirooTotal.TabIndex = 0;
            this.mtxtNirooTotal.Value = ((long)(0));
            // 
            // gbTamin
            // 
            this.gbTamin.Controls.Add(this.cbVisit);
            this.gbTamin.Controls.Add(this.label12);
            this.gbTamin.Controls.Add(this.mtxtTaminInsurance);
            this.gbTamin.Controls.Add(this.label1);
            this.gbTamin.Controls.Add(this.label11);
            this.gbTamin.Controls.Add(this.label8);
            this.gbTamin.Controls.Add(this.mtxtTaminFranshiz);
            this.gbTamin.Controls.Add(this.mtxtTaminTotal);
            this.gbTamin.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbTamin.Location = new System.Drawing.Point(11, 244);
            this.gbTamin.Name = "gbTamin";
            this.gbTamin.Size = new System.Drawing.Size(579, 82);
            this.gbTamin.TabIndex = 4;
            this.gbTamin.TabStop = false;
            this.gbTamin.Text = "بیمه تامین اجتماعی";
            // 
            // cbVisit
            // 
            this.cbVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVisit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisit.FormattingEnabled = true;
            this.cbVisit.Location = new System.Drawing.Point(201, 51);
            this.cbVisit.Name = "cbVisit";
            this.cbVisit.Size = new System.Drawing.Size(272, 22);
            this.cbVisit.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(476, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 14);
            this.label12.TabIndex = 0;
            this.label12.Text = "تعرفه ویزیت:";
            // 
            // mtxtTaminInsurance
            // 
            this.mtxtTaminInsurance._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtTaminInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTaminInsurance._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTaminInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtTaminInsurance.AutoSize = true;
            this.mtxtTaminInsurance.BackColor = System.Drawing.Color.LightGray;
            this.mtxtTaminInsurance.ForeColor = System.Drawing.Color.Black;
            this.mtxtTaminInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTaminInsurance.Location = new System.Drawing.Point(16, 23);
            this.mtxtTaminInsurance.MaxLength = 14;
            this.mtxtTaminInsurance.Name = "mtxtTaminInsurance";
            this.mtxtTaminInsurance.ReadOnly = true;
            this.mtxtTaminInsurance.Size = new System.Drawing.Size(87, 22);
            this.mtxtTaminInsurance.TabIndex = 2;
            this.mtxtTaminInsurance.TabStop = false;
            this.mtxtTaminInsurance.Value = ((long)(0));
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(476, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "انتخاب کد ویزیت:";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(104, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 14);
            this.label11.TabIndex = 1;
            this.label11.Text = "سهم سازمان:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(290, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "سهم بیمار:";
            // 
            // mtxtTaminFranshiz
            // 
            this.mtxtTaminFranshiz._BackColor = System.Drawing.Color.White;
            this.mtxtTaminFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTaminFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTaminFranshiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtTaminFranshiz.AutoSize = true;
            this.mtxtTaminFranshiz.BackColor = System.Drawing.Color.White;
            this.mtxtTaminFranshiz.ForeColor = System.Drawing.Color.Black;
            this.mtxtTaminFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTaminFranshiz.Location = new System.Drawing.Point(201, 23);
            this.mtxtTaminFranshiz.MaxLength = 14;
            this.mtxtTaminFranshiz.Name = "mtxtTaminFranshiz";
            this.mtxtTaminFranshiz.ReadOnly = false;
            this.mtxtTaminFranshiz.Size = new System.Drawing.Size(87, 22);
            this.mtxtTaminFranshiz.TabIndex = 1;
            this.mtxtTaminFranshiz.Value = ((long)(0));
            // 
            // mtxtTaminTotal
            // 
            this.mtxtTaminTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtTaminTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtTaminTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtTaminTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtTaminTotal.AutoSize = true;
            this.mtxtTaminTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtTaminTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtTaminTotal.Location = new System.Drawing.Point(386, 23);
            this.mtxtTaminTotal.MaxLength = 14;
            this.mtxtTaminTotal.Name = "mtxtTaminTotal";
            this.mtxtTaminTotal.ReadOnly = false;
            this.mtxtTaminTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtTaminTotal.TabIndex = 0;
            this.mtxtTaminTotal.Value = ((long)(0));
            // 
            // gbKhadamat
            // 
            this.gbKhadamat.Controls.Add(this.mtxtKhadamatInsurance);
            this.gbKhadamat.Controls.Add(this.label6);
            this.gbKhadamat.Controls.Add(this.mtxtKhadamatFranshiz);
            this.gbKhadamat.Controls.Add(this.label5);
            this.gbKhadamat.Controls.Add(this.mtxtKhadamatTotal);
            this.gbKhadamat.Controls.Add(this.label2);
            this.gbKhadamat.ForeColor = System.Drawing.Color.MediumBlue;
            this.gbKhadamat.Location = new System.Drawing.Point(11, 194);
            this.gbKhadamat.Name = "gbKhadamat";
            this.gbKhadamat.Size = new System.Drawing.Size(579, 48);
            this.gbKhadamat.TabIndex = 3;
            this.gbKhadamat.TabStop = false;
            this.gbKhadamat.Text = "بیمه سلامت";
            // 
            // mtxtKhadamatInsurance
            // 
            this.mtxtKhadamatInsurance._BackColor = System.Drawing.Color.White;
            this.mtxtKhadamatInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKhadamatInsurance._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKhadamatInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKhadamatInsurance.AutoSize = true;
            this.mtxtKhadamatInsurance.BackColor = System.Drawing.Color.LightGray;
            this.mtxtKhadamatInsurance.ForeColor = System.Drawing.Color.Black;
            this.mtxtKhadamatInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKhadamatInsurance.Location = new System.Drawing.Point(16, 17);
            this.mtxtKhadamatInsurance.MaxLength = 14;
            this.mtxtKhadamatInsurance.Name = "mtxtKhadamatInsurance";
            this.mtxtKhadamatInsurance.ReadOnly = false;
            this.mtxtKhadamatInsurance.Size = new System.Drawing.Size(87, 22);
            this.mtxtKhadamatInsurance.TabIndex = 2;
            this.mtxtKhadamatInsurance.TabStop = false;
            this.mtxtKhadamatInsurance.Value = ((long)(0));
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(476, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "تعرفه ویزیت:";
            // 
            // mtxtKhadamatFranshiz
            // 
            this.mtxtKhadamatFranshiz._BackColor = System.Drawing.Color.White;
            this.mtxtKhadamatFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKhadamatFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKhadamatFranshiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKhadamatFranshiz.AutoSize = true;
            this.mtxtKhadamatFranshiz.BackColor = System.Drawing.Color.White;
            this.mtxtKhadamatFranshiz.ForeColor = System.Drawing.Color.Black;
            this.mtxtKhadamatFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKhadamatFranshiz.Location = new System.Drawing.Point(201, 17);
            this.mtxtKhadamatFranshiz.MaxLength = 14;
            this.mtxtKhadamatFranshiz.Name = "mtxtKhadamatFranshiz";
            this.mtxtKhadamatFranshiz.ReadOnly = false;
            this.mtxtKhadamatFranshiz.Size = new System.Drawing.Size(87, 22);
            this.mtxtKhadamatFranshiz.TabIndex = 1;
            this.mtxtKhadamatFranshiz.Value = ((long)(0));
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(104, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "سهم سازمان:";
            // 
            // mtxtKhadamatTotal
            // 
            this.mtxtKhadamatTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtKhadamatTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKhadamatTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKhadamatTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKhadamatTotal.AutoSize = true;
            this.mtxtKhadamatTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtKhadamatTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKhadamatTotal.Location = new System.Drawing.Point(386, 17);
            this.mtxtKhadamatTotal.MaxLength = 14;
            this.mtxtKhadamatTotal.Name = "mtxtKhadamatTotal";
            this.mtxtKhadamatTotal.ReadOnly = false;
            this.mtxtKhadamatTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtKhadamatTotal.TabIndex = 0;
            this.mtxtKhadamatTotal.Value = ((long)(0));
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(290, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "سهم بیمار:";
            // 
            // gb_komiteh
            // 
            this.gb_komiteh.Controls.Add(this.mtxtKomitehReferInsurance);
            this.gb_komiteh.Controls.Add(this.mtxtKomitehInsurance);
            this.gb_komiteh.Controls.Add(this.label23);
            this.gb_komiteh.Controls.Add(this.label7);
            this.gb_komiteh.Controls.Add(this.mtxtKomitehReferFranshiz);
            this.gb_komiteh.Controls.Add(this.mtxtKomitehFranshiz);
            this.gb_komiteh.Controls.Add(this.label22);
            this.gb_komiteh.Controls.Add(this.label9);
            this.gb_komiteh.Controls.Add(this.mtxtKomitehReferTotal);
            this.gb_komiteh.Controls.Add(this.label21);
            this.gb_komiteh.Controls.Add(this.mtxtKomitehTotal);
            this.gb_komiteh.Controls.Add(this.label13);
            this.gb_komiteh.ForeColor = System.Drawing.Color.MediumBlue;
            this.gb_komiteh.Location = new System.Drawing.Point(11, 327);
            this.gb_komiteh.Name = "gb_komiteh";
            this.gb_komiteh.Size = new System.Drawing.Size(579, 88);
            this.gb_komiteh.TabIndex = 5;
            this.gb_komiteh.TabStop = false;
            this.gb_komiteh.Text = "بیمه کمیته امداد امام خمینی";
            // 
            // mtxtKomitehReferInsurance
            // 
            this.mtxtKomitehReferInsurance._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtKomitehReferInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKomitehReferInsurance._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKomitehReferInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKomitehReferInsurance.AutoSize = true;
            this.mtxtKomitehReferInsurance.BackColor = System.Drawing.Color.LightGray;
            this.mtxtKomitehReferInsurance.ForeColor = System.Drawing.Color.Black;
            this.mtxtKomitehReferInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKomitehReferInsurance.Location = new System.Drawing.Point(16, 54);
            this.mtxtKomitehReferInsurance.MaxLength = 14;
            this.mtxtKomitehReferInsurance.Name = "mtxtKomitehReferInsurance";
            this.mtxtKomitehReferInsurance.ReadOnly = true;
            this.mtxtKomitehReferInsurance.Size = new System.Drawing.Size(87, 22);
            this.mtxtKomitehReferInsurance.TabIndex = 5;
            this.mtxtKomitehReferInsurance.TabStop = false;
            this.mtxtKomitehReferInsurance.Value = ((long)(0));
            // 
            // mtxtKomitehInsurance
            // 
            this.mtxtKomitehInsurance._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtKomitehInsurance._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKomitehInsurance._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKomitehInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKomitehInsurance.AutoSize = true;
            this.mtxtKomitehInsurance.BackColor = System.Drawing.Color.LightGray;
            this.mtxtKomitehInsurance.ForeColor = System.Drawing.Color.Black;
            this.mtxtKomitehInsurance.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKomitehInsurance.Location = new System.Drawing.Point(16, 27);
            this.mtxtKomitehInsurance.MaxLength = 14;
            this.mtxtKomitehInsurance.Name = "mtxtKomitehInsurance";
            this.mtxtKomitehInsurance.ReadOnly = true;
            this.mtxtKomitehInsurance.Size = new System.Drawing.Size(87, 22);
            this.mtxtKomitehInsurance.TabIndex = 2;
            this.mtxtKomitehInsurance.TabStop = false;
            this.mtxtKomitehInsurance.Value = ((long)(0));
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(476, 58);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(98, 14);
            this.label23.TabIndex = 0;
            this.label23.Text = "تعرفه ویزیت ارجاع:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(476, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "تعرفه ویزیت:";
            // 
            // mtxtKomitehReferFranshiz
            // 
            this.mtxtKomitehReferFranshiz._BackColor = System.Drawing.Color.White;
            this.mtxtKomitehReferFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKomitehReferFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKomitehReferFranshiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKomitehReferFranshiz.AutoSize = true;
            this.mtxtKomitehReferFranshiz.BackColor = System.Drawing.Color.White;
            this.mtxtKomitehReferFranshiz.ForeColor = System.Drawing.Color.Black;
            this.mtxtKomitehReferFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKomitehReferFranshiz.Location = new System.Drawing.Point(201, 54);
            this.mtxtKomitehReferFranshiz.MaxLength = 14;
            this.mtxtKomitehReferFranshiz.Name = "mtxtKomitehReferFranshiz";
            this.mtxtKomitehReferFranshiz.ReadOnly = false;
            this.mtxtKomitehReferFranshiz.Size = new System.Drawing.Size(87, 22);
            this.mtxtKomitehReferFranshiz.TabIndex = 4;
            this.mtxtKomitehReferFranshiz.Value = ((long)(0));
            // 
            // mtxtKomitehFranshiz
            // 
            this.mtxtKomitehFranshiz._BackColor = System.Drawing.Color.White;
            this.mtxtKomitehFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKomitehFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKomitehFranshiz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKomitehFranshiz.AutoSize = true;
            this.mtxtKomitehFranshiz.BackColor = System.Drawing.Color.White;
            this.mtxtKomitehFranshiz.ForeColor = System.Drawing.Color.Black;
            this.mtxtKomitehFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKomitehFranshiz.Location = new System.Drawing.Point(201, 27);
            this.mtxtKomitehFranshiz.MaxLength = 14;
            this.mtxtKomitehFranshiz.Name = "mtxtKomitehFranshiz";
            this.mtxtKomitehFranshiz.ReadOnly = false;
            this.mtxtKomitehFranshiz.Size = new System.Drawing.Size(87, 22);
            this.mtxtKomitehFranshiz.TabIndex = 1;
            this.mtxtKomitehFranshiz.Value = ((long)(0));
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(104, 58);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 14);
            this.label22.TabIndex = 1;
            this.label22.Text = "سهم سازمان:";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(104, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "سهم سازمان:";
            // 
            // mtxtKomitehReferTotal
            // 
            this.mtxtKomitehReferTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtKomitehReferTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKomitehReferTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKomitehReferTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKomitehReferTotal.AutoSize = true;
            this.mtxtKomitehReferTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtKomitehReferTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKomitehReferTotal.Location = new System.Drawing.Point(386, 54);
            this.mtxtKomitehReferTotal.MaxLength = 14;
            this.mtxtKomitehReferTotal.Name = "mtxtKomitehReferTotal";
            this.mtxtKomitehReferTotal.ReadOnly = false;
            this.mtxtKomitehReferTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtKomitehReferTotal.TabIndex = 3;
            this.mtxtKomitehReferTotal.Value = ((long)(0));
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(290, 58);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 14);
            this.label21.TabIndex = 1;
            this.label21.Text = "سهم بیمار:";
            // 
            // mtxtKomitehTotal
            // 
            this.mtxtKomitehTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtKomitehTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtKomitehTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtKomitehTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtKomitehTotal.AutoSize = true;
            this.mtxtKomitehTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtKomitehTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtKomitehTotal.Location = new System.Drawing.Point(386, 27);
            this.mtxtKomitehTotal.MaxLength = 14;
            this.mtxtKomitehTotal.Name = "mtxtKomitehTotal";
            this.mtxtKomitehTotal.ReadOnly = false;
            this.mtxtKomitehTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtKomitehTotal.TabIndex = 0;
            this.mtxtKomitehTotal.Value = ((long)(0));
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(290, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "سهم بیمار:";
            // 
            // pnlDoctorID
            // 
            this.pnlDoctorID.Controls.Add(this.ntxtDoctorCode);
            this.pnlDoctorID.Controls.Add(this.label24);
            this.pnlDoctorID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDoctorID.Location = new System.Drawing.Point(0, 0);
            this.pnlDoctorID.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDoctorID.Name = "pnlDoctorID";
            this.pnlDoctorID.Size = new System.Drawing.Size(203, 31);
            this.pnlDoctorID.TabIndex = 3;
            // 
            // ntxtDoctorCode
            // 
            this.ntxtDoctorCode._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ntxtDoctorCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtDoctorCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtDoctorCode._Text = "";
            this.ntxtDoctorCode.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtDoctorCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtDoctorCode.Location = new System.Drawing.Point(27, 5);
            this.ntxtDoctorCode.MaxLength = 14;
            this.ntxtDoctorCode.Name = "ntxtDoctorCode";
            this.ntxtDoctorCode.ReadOnly = true;
            this.ntxtDoctorCode.Size = new System.Drawing.Size(87, 22);
            this.ntxtDoctorCode.TabIndex = 0;
            this.ntxtDoctorCode.TabStop = false;
            this.ntxtDoctorCode.Value = long.MinValue;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(115, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(75, 14);
            this.label24.TabIndex = 1;
            this.label24.Text = "نظام پزشکی:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(226, 589);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(302, 589);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ثبت F5";
            this.btnSave.TextAdv = "ثبت F5";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(290, 48);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(64, 14);
            this.label29.TabIndex = 1;
            this.label29.Text = "سهم بیمار:";
            // 
            // mtxtNaftRetiredTotal
            // 
            this.mtxtNaftRetiredTotal._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtNaftRetiredTotal._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNaftRetiredTotal._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNaftRetiredTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNaftRetiredTotal.AutoSize = true;
            this.mtxtNaftRetiredTotal.ForeColor = System.Drawing.Color.Black;
            this.mtxtNaftRetiredTotal.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNaftRetiredTotal.Location = new System.Drawing.Point(386, 44);
            this.mtxtNaftRetiredTotal.MaxLength = 14;
            this.mtxtNaftRetiredTotal.Name = "mtxtNaftRetiredTotal";
            this.mtxtNaftRetiredTotal.ReadOnly = false;
            this.mtxtNaftRetiredTotal.Size = new System.Drawing.Size(87, 22);
            this.mtxtNaftRetiredTotal.TabIndex = 3;
            this.mtxtNaftRetiredTotal.Value = ((long)(0));
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(104, 48);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(80, 14);
            this.label30.TabIndex = 1;
            this.label30.Text = "سهم سازمان:";
            // 
            // mtxtNaftRetiredPatientShare
            // 
            this.mtxtNaftRetiredPatientShare._BackColor = System.Drawing.Color.White;
            this.mtxtNaftRetiredPatientShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNaftRetiredPatientShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNaftRetiredPatientShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNaftRetiredPatientShare.AutoSize = true;
            this.mtxtNaftRetiredPatientShare.BackColor = System.Drawing.Color.White;
            this.mtxtNaftRetiredPatientShare.ForeColor = System.Drawing.Color.Black;
            this.mtxtNaftRetiredPatientShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNaftRetiredPatientShare.Location = new System.Drawing.Point(201, 44);
            this.mtxtNaftRetiredPatientShare.MaxLength = 14;
            this.mtxtNaftRetiredPatientShare.Name = "mtxtNaftRetiredPatientShare";
            this.mtxtNaftRetiredPatientShare.ReadOnly = false;
            this.mtxtNaftRetiredPatientShare.Size = new System.Drawing.Size(87, 22);
            this.mtxtNaftRetiredPatientShare.TabIndex = 4;
            this.mtxtNaftRetiredPatientShare.Value = ((long)(0));
            // 
            // label31
            // 
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(476, 48);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(93, 14);
            this.label31.TabIndex = 0;
            this.label31.Text = "ویزیت بازنشسته:";
            // 
            // mtxtNaftRetiredInsuranceShare
            // 
            this.mtxtNaftRetiredInsuranceShare._BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mtxtNaftRetiredInsuranceShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtNaftRetiredInsuranceShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtNaftRetiredInsuranceShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtNaftRetiredInsuranceShare.AutoSize = true;
            this.mtxtNaftRetiredInsuranceShare.BackColor = System.Drawing.Color.LightGray;
            this.mtxtNaftRetiredInsuranceShare.ForeColor = System.Drawing.Color.Black;
            this.mtxtNaftRetiredInsuranceShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtNaftRetiredInsuranceShare.Location = new System.Drawing.Point(16, 44);
            this.mtxtNaftRetiredInsuranceShare.MaxLength = 14;
            this.mtxtNaftRetiredInsuranceShare.Name = "mtxtNaftRetiredInsuranceShare";
            this.mtxtNaftRetiredInsuranceShare.ReadOnly = true;
            this.mtxtNaftRetiredInsuranceShare.Size = new System.Drawing.Size(87, 22);
            this.mtxtNaftRetiredInsuranceShare.TabIndex = 5;
            this.mtxtNaftRetiredInsuranceShare.TabStop = false;
            this.mtxtNaftRetiredInsuranceShare.Value = ((long)(0));
            // 
            // frmVisitGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 638);
            this.Controls.Add(this.panel3);
            this.KeyPreview = true;
            this.Name = "frmVisitGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گروه پزشک";
            this.Load += new System.EventHandler(this.frmVisitGroup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVisitGroup_KeyDown);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlGroupSelection.ResumeLayout(false);
            this.pnlGroupSelection.PerformLayout();
            this.pnlDoctorName.ResumeLayout(false);
            this.pnlDoctorName.PerformLayout();
            this.pnlData.ResumeLayout(false);
            this.gbNaft.ResumeLayout(false);
            this.gbNaft.PerformLayout();
            this.gbSpecialty.ResumeLayout(false);
            this.gbSpecialty.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbNiroo.ResumeLayout(false);
            this.gbNiroo.PerformLayout();
            this.gbTamin.ResumeLayout(false);
            this.gbTamin.PerformLayout();
            this.gbKhadamat.ResumeLayout(false);
            this.gbKhadamat.PerformLayout();
            this.gb_komiteh.ResumeLayout(false);
            this.gb_komiteh.PerformLayout();
            this.pnlDoctorID.ResumeLayout(false);
            this.pnlDoctorID.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox gbTamin;
        private System.Windows.Forms.ComboBox cbVisit;
        private System.Windows.Forms.Label label12;
        private BralaTix.MoneyTextBox mtxtTaminInsurance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private BralaTix.MoneyTextBox mtxtTaminFranshiz;
        private BralaTix.MoneyTextBox mtxtTaminTotal;
        private System.Windows.Forms.GroupBox gbKhadamat;
        private BralaTix.MoneyTextBox mtxtKhadamatInsurance;
        private System.Windows.Forms.Label label6;
        private BralaTix.MoneyTextBox mtxtKhadamatFranshiz;
        private System.Windows.Forms.Label label5;
        private BralaTix.MoneyTextBox mtxtKhadamatTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbNiroo;
        private BralaTix.MoneyTextBox mtxtNirooInsurance;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label3;
        private BralaTix.MoneyTextBox mtxtNirooFranshiz;
        private System.Windows.Forms.Label label4;
        private BralaTix.MoneyTextBox mtxtNirooTotal;
        private System.Windows.Forms.TextBox txtGroupName;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
        private System.Windows.Forms.Label lblDoctorName;
        private System.Windows.Forms.GroupBox gbSpecialty;
        private System.Windows.Forms.RadioButton rbSpecialty_SuperSpecialist;
        private System.Windows.Forms.RadioButton rbSpecialty_Specialist;
        private System.Windows.Forms.RadioButton rbSpecialty_General;
        private System.Windows.Forms.GroupBox gb_komiteh;
        private BralaTix.MoneyTextBox mtxtKomitehInsurance;
        private System.Windows.Forms.Label label7;
        private BralaTix.MoneyTextBox mtxtKomitehFranshiz;
        private System.Windows.Forms.Label label9;
        private BralaTix.MoneyTextBox mtxtKomitehTotal;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rbSpecialty_Psychiatrist;
        private System.Windows.Forms.RadioButton rbSpecialty_Fellowship;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbFullTimeGeographic;
        private System.Windows.Forms.RadioButton rbPartTime;
        private System.Windows.Forms.RadioButton rbFullTimeAcademic;
        private BralaTix.MoneyTextBox mtxtKomitehReferInsurance;
        private System.Windows.Forms.Label label23;
        private BralaTix.MoneyTextBox mtxtKomitehReferFranshiz;
        private System.Windows.Forms.Label label22;
        private BralaTix.MoneyTextBox mtxtKomitehReferTotal;
        private System.Windows.Forms.Label label21;
        private BralaTix.MoneyTextBox mtxtNirooSoldierInsurance;
        private System.Windows.Forms.Label label20;
        private BralaTix.MoneyTextBox mtxtNirooJanbazInsurance;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label15;
        private BralaTix.MoneyTextBox mtxtNirooSoldierFranshiz;
        private BralaTix.MoneyTextBox mtxtNirooJanbazFranshiz;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label14;
        private BralaTix.MoneyTextBox mtxtNirooSoldierTotal;
        private BralaTix.MoneyTextBox mtxtNirooJanbazTotal;
        private BralaTix.NumberTextBox ntxtDoctorCode;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel pnlGroupSelection;
        private System.Windows.Forms.ComboBox cbVisitGroup;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlDoctorID;
        private System.Windows.Forms.Panel pnlDoctorName;
        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.GroupBox gbNaft;
        private BralaTix.MoneyTextBox mtxtNaftInsuranceShare;
        private System.Windows.Forms.Label label10;
        private BralaTix.MoneyTextBox mtxtNaftPatientShare;
        private System.Windows.Forms.Label label26;
        private BralaTix.MoneyTextBox mtxtNaftTotal;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbNaftVisitCode;
        private System.Windows.Forms.Label label28;
        private BralaTix.MoneyTextBox mtxtNaftRetiredInsuranceShare;
        private System.Windows.Forms.Label label31;
        private BralaTix.MoneyTextBox mtxtNaftRetiredPatientShare;
        private System.Windows.Forms.Label label30;
        private BralaTix.MoneyTextBox mtxtNaftRetiredTotal;
        private System.Windows.Forms.Label label29;
    }
}
