namespace ObraLix
{
    partial class frmNewBookServiceList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewBookServiceList));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpVisitGroup = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.cbVisitGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddVisitGroup = new BralaTix.ParizButton();
            this.btnVisitGroupClose = new BralaTix.ParizButton();
            this.gridVisitGroup = new System.Windows.Forms.DataGridView();
            this.clVisitGroupID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVGTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVGFranshiz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVGInsurance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeleteVisitGroup = new System.Windows.Forms.DataGridViewImageColumn();
            this.tpDoctorVisit = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbInsurance4Visit = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gridDoctor = new System.Windows.Forms.DataGridView();
            this.clPC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVisitGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVisitTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVisitFranshiz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVisitInsurance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEditDoctor = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAddDoctor = new BralaTix.ParizButton();
            this.btnDoctorClose = new BralaTix.ParizButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnAddMat = new BralaTix.ParizButton();
            this.btnProsthesis = new System.Windows.Forms.Button();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new BralaTix.ParizButton();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.dtxtServiceCode = new BralaTix.DigitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbInsuranceType = new System.Windows.Forms.ComboBox();
            this.cbServiceGroup = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gridServices = new System.Windows.Forms.DataGridView();
            this.cl_SID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clServiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clServiceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSickPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clInsurancePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clbasedOnK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.clDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.clRVU3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clRVU2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnServiceClose = new BralaTix.ParizButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.dgvInsurerData = new System.Windows.Forms.DataGridView();
            this.celSubInsurerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celInsurerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celInsurerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celSubInsurerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celPatientPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celK2InsurerPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSaveK = new BralaTix.ParizButton();
            this.btnCancelK = new BralaTix.ParizButton();
            this.label4 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.btnChangeKValue = new BralaTix.ParizButton();
            this.btnUpdatePrice99Dey = new BralaTix.ParizButton();
            this.btnPrice1402 = new BralaTix.ParizButton();
            this.btnPrice1401 = new BralaTix.ParizButton();
            this.btnUpdatePrice99 = new BralaTix.ParizButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCharitablePriceDocument = new System.Windows.Forms.Label();
            this.lblPublicPriceDocument = new System.Windows.Forms.Label();
            this.lblPrivatePriceDocument = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblGovernmentPriceDocument = new System.Windows.Forms.Label();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpVisitGroup.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVisitGroup)).BeginInit();
            this.tpDoctorVisit.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDoctor)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsurerData)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(916, 539);
            this.panel3.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpVisitGroup);
            this.tabControl1.Controls.Add(this.tpDoctorVisit);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(892, 515);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpVisitGroup
            // 
            this.tpVisitGroup.Controls.Add(this.panel4);
            this.tpVisitGroup.Location = new System.Drawing.Point(4, 23);
            this.tpVisitGroup.Name = "tpVisitGroup";
            this.tpVisitGroup.Padding = new System.Windows.Forms.Padding(3);
            this.tpVisitGroup.Size = new System.Drawing.Size(884, 488);
            this.tpVisitGroup.TabIndex = 2;
            this.tpVisitGroup.Text = "  گروه پزشکان  ";
            this.tpVisitGroup.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.cbVisitGroup);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnAddVisitGroup);
            this.panel4.Controls.Add(this.btnVisitGroupClose);
            this.panel4.Controls.Add(this.gridVisitGroup);
            this.panel4.Location = new System.Drawing.Point(6, 7);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(872, 472);
            this.panel4.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(11, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 17);
            this.label9.TabIndex = 18;
            this.label9.Text = "تعرفه سال 1399";
            // 
            // cbVisitGroup
            // 
            this.cbVisitGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbVisitGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVisitGroup.FormattingEnabled = true;
            this.cbVisitGroup.Location = new System.Drawing.Point(590, 13);
            this.cbVisitGroup.Name = "cbVisitGroup";
            this.cbVisitGroup.Size = new System.Drawing.Size(155, 22);
            this.cbVisitGroup.TabIndex = 8;
            this.cbVisitGroup.TabStop = false;
            this.cbVisitGroup.SelectedValueChanged += new System.EventHandler(this.cbVisitGroup_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(751, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 14);
            this.label1.TabIndex = 9;
            this.label1.Text = "بیمه:";
            // 
            // btnAddVisitGroup
            // 
            this.btnAddVisitGroup.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddVisitGroup.ButtonMode = BralaTix.ParizButton.Mode.Add;
            this.btnAddVisitGroup.Image = ((System.Drawing.Image)(resources.GetObject("btnAddVisitGroup.Image")));
            this.btnAddVisitGroup.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddVisitGroup.Location = new System.Drawing.Point(428, 431);
            this.btnAddVisitGroup.Name = "btnAddVisitGroup";
            this.btnAddVisitGroup.Size = new System.Drawing.Size(87, 29);
            this.btnAddVisitGroup.TabIndex = 4;
            this.btnAddVisitGroup.Text = "افزودن";
            this.btnAddVisitGroup.TextAdv = "";
            this.btnAddVisitGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddVisitGroup.Click += new System.EventHandler(this.btnAddVisitGroup_Click);
            // 
            // btnVisitGroupClose
            // 
            this.btnVisitGroupClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnVisitGroupClose.ButtonMode = BralaTix.ParizButton.Mode.Close;
            this.btnVisitGroupClose.Image = ((System.Drawing.Image)(resources.GetObject("btnVisitGroupClose.Image")));
            this.btnVisitGroupClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnVisitGroupClose.Location = new System.Drawing.Point(356, 431);
            this.btnVisitGroupClose.Name = "btnVisitGroupClose";
            this.btnVisitGroupClose.Size = new System.Drawing.Size(66, 29);
            this.btnVisitGroupClose.TabIndex = 5;
            this.btnVisitGroupClose.Text = "بستن";
            this.btnVisitGroupClose.TextAdv = "";
            this.btnVisitGroupClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVisitGroupClose.Click += new System.EventHandler(this.btnVisitGroupClose_Click);
            // 
            // gridVisitGroup
            // 
            this.gridVisitGroup.AllowUserToAddRows = false;
            this.gridVisitGroup.AllowUserToDeleteRows = false;
            this.gridVisitGroup.AllowUserToResizeColumns = false;
            this.gridVisitGroup.AllowUserToResizeRows = false;
            this.gridVisitGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridVisitGroup.BackgroundColor = System.Drawing.Color.White;
            this.gridVisitGroup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridVisitGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridVisitGroup.ColumnHeadersHeight = 30;
            this.gridVisitGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridVisitGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clVisitGroupID,
            this.dataGridViewTextBoxColumn2,
            this.clVGTotal,
            this.clVGFranshiz,
            this.clVGInsurance,
            this.clDeleteVisitGroup});
            this.gridVisitGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridVisitGroup.Location = new System.Drawing.Point(11, 52);
            this.gridVisitGroup.MultiSelect = false;
            this.gridVisitGroup.Name = "gridVisitGroup";
            this.gridVisitGroup.ReadOnly = true;
            this.gridVisitGroup.RowHeadersVisible = false;
            this.gridVisitGroup.RowTemplate.Height = 25;
            this.gridVisitGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridVisitGroup.Size = new System.Drawing.Size(848, 370);
            this.gridVisitGroup.TabIndex = 2;
            this.gridVisitGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridVisitGroup_CellClick);
            this.gridVisitGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridVisitGroup_CellDoubleClick);
            // 
            // clVisitGroupID
            // 
            this.clVisitGroupID.DataPropertyName = "id";
            this.clVisitGroupID.FillWeight = 120F;
            this.clVisitGroupID.HeaderText = "کد گروه";
            this.clVisitGroupID.Name = "clVisitGroupID";
            this.clVisitGroupID.ReadOnly = true;
            this.clVisitGroupID.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "groupname";
            this.dataGridViewTextBoxColumn2.HeaderText = "گروه پزشک";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // clVGTotal
            // 
            dataGridViewCellStyle2.Format = "N0";
            this.clVGTotal.DefaultCellStyle = dataGridViewCellStyle2;
            this.clVGTotal.FillWeight = 120F;
            this.clVGTotal.HeaderText = "تعرفه ویزیت";
            this.clVGTotal.Name = "clVGTotal";
            this.clVGTotal.ReadOnly = true;
            this.clVGTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clVGFranshiz
            // 
            dataGridViewCellStyle3.Format = "N0";
            this.clVGFranshiz.DefaultCellStyle = dataGridViewCellStyle3;
            this.clVGFranshiz.FillWeight = 120F;
            this.clVGFranshiz.HeaderText = "سهم بیمار";
            this.clVGFranshiz.Name = "clVGFranshiz";
            this.clVGFranshiz.ReadOnly = true;
            this.clVGFranshiz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clVGInsurance
            // 
            dataGridViewCellStyle4.Format = "N0";
            this.clVGInsurance.DefaultCellStyle = dataGridViewCellStyle4;
            this.clVGInsurance.FillWeight = 120F;
            this.clVGInsurance.HeaderText = "سهم سازمان";
            this.clVGInsurance.Name = "clVGInsurance";
            this.clVGInsurance.ReadOnly = true;
            this.clVGInsurance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clDeleteVisitGroup
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.NullValue = resources.GetObject("dataGridViewCellStyle5.NullValue");
            this.clDeleteVisitGroup.DefaultCellStyle = dataGridViewCellStyle5;
            this.clDeleteVisitGroup.HeaderText = "";
            this.clDeleteVisitGroup.Image = global::ObraLix.Properties.Resources.GridDelete;
            this.clDeleteVisitGroup.Name = "clDeleteVisitGroup";
            this.clDeleteVisitGroup.ReadOnly = true;
            this.clDeleteVisitGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clDeleteVisitGroup.Width = 30;
            // 
            // tpDoctorVisit
            // 
            this.tpDoctorVisit.Controls.Add(this.panel2);
            this.tpDoctorVisit.Location = new System.Drawing.Point(4, 23);
            this.tpDoctorVisit.Name = "tpDoctorVisit";
            this.tpDoctorVisit.Padding = new System.Windows.Forms.Padding(3);
            this.tpDoctorVisit.Size = new System.Drawing.Size(884, 488);
            this.tpDoctorVisit.TabIndex = 1;
            this.tpDoctorVisit.Text = "  ویزیت پزشک  ";
            this.tpDoctorVisit.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cbInsurance4Visit);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.gridDoctor);
            this.panel2.Controls.Add(this.btnAddDoctor);
            this.panel2.Controls.Add(this.btnDoctorClose);
            this.panel2.Location = new System.Drawing.Point(6, 7);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(872, 472);
            this.panel2.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(11, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 17);
            this.label8.TabIndex = 18;
            this.label8.Text = "تعرفه سال 1399";
            // 
            // cbInsurance4Visit
            // 
            this.cbInsurance4Visit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsurance4Visit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance4Visit.FormattingEnabled = true;
            this.cbInsurance4Visit.Location = new System.Drawing.Point(590, 13);
            this.cbInsurance4Visit.Name = "cbInsurance4Visit";
            this.cbInsurance4Visit.Size = new System.Drawing.Size(155, 22);
            this.cbInsurance4Visit.TabIndex = 0;
            this.cbInsurance4Visit.TabStop = false;
            this.cbInsurance4Visit.SelectedValueChanged += new System.EventHandler(this.cbInsurance4Visit_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(751, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "بیمه:";
            // 
            // gridDoctor
            // 
            this.gridDoctor.AllowUserToAddRows = false;
            this.gridDoctor.AllowUserToDeleteRows = false;
            this.gridDoctor.AllowUserToResizeColumns = false;
            this.gridDoctor.AllowUserToResizeRows = false;
            this.gridDoctor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDoctor.BackgroundColor = System.Drawing.Color.White;
            this.gridDoctor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridDoctor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridDoctor.ColumnHeadersHeight = 30;
            this.gridDoctor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridDoctor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clPC,
            this.clPF,
            this.clVisitGroupName,
            this.clVisitTotal,
            this.clVisitFranshiz,
            this.clVisitInsurance,
            this.clEditDoctor});
            this.gridDoctor.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridDoctor.Location = new System.Drawing.Point(11, 52);
            this.gridDoctor.MultiSelect = false;
            this.gridDoctor.Name = "gridDoctor";
            this.gridDoctor.ReadOnly = true;
            this.gridDoctor.RowHeadersVisible = false;
            this.gridDoctor.RowTemplate.Height = 25;
            this.gridDoctor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDoctor.Size = new System.Drawing.Size(848, 370);
            this.gridDoctor.TabIndex = 1;
            this.gridDoctor.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDoctor_CellDoubleClick);
            // 
            // clPC
            // 
            this.clPC.DataPropertyName = "PC";
            this.clPC.FillWeight = 120F;
            this.clPC.HeaderText = "نظام پزشکی";
            this.clPC.Name = "clPC";
            this.clPC.ReadOnly = true;
            // 
            // clPF
            // 
            this.clPF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clPF.DataPropertyName = "PF";
            this.clPF.HeaderText = "نام پزشک";
            this.clPF.Name = "clPF";
            this.clPF.ReadOnly = true;
            // 
            // clVisitGroupName
            // 
            this.clVisitGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clVisitGroupName.DataPropertyName = "groupname";
            this.clVisitGroupName.HeaderText = "گروه پزشک";
            this.clVisitGroupName.Name = "clVisitGroupName";
            this.clVisitGroupName.ReadOnly = true;
            this.clVisitGroupName.Width = 90;
            // 
            // clVisitTotal
            // 
            dataGridViewCellStyle7.Format = "N0";
            this.clVisitTotal.DefaultCellStyle = dataGridViewCellStyle7;
            this.clVisitTotal.FillWeight = 120F;
            this.clVisitTotal.HeaderText = "تعرفه ویزیت";
            this.clVisitTotal.Name = "clVisitTotal";
            this.clVisitTotal.ReadOnly = true;
            this.clVisitTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clVisitFranshiz
            // 
            dataGridViewCellStyle8.Format = "N0";
            this.clVisitFranshiz.DefaultCellStyle = dataGridViewCellStyle8;
            this.clVisitFranshiz.FillWeight = 120F;
            this.clVisitFranshiz.HeaderText = "سهم بیمار";
            this.clVisitFranshiz.Name = "clVisitFranshiz";
            this.clVisitFranshiz.ReadOnly = true;
            this.clVisitFranshiz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clVisitInsurance
            // 
            dataGridViewCellStyle9.Format = "N0";
            this.clVisitInsurance.DefaultCellStyle = dataGridViewCellStyle9;
            this.clVisitInsurance.FillWeight = 120F;
            this.clVisitInsurance.HeaderText = "سهم سازمان";
            this.clVisitInsurance.Name = "clVisitInsurance";
            this.clVisitInsurance.ReadOnly = true;
            this.clVisitInsurance.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clEditDoctor
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.clEditDoctor.DefaultCellStyle = dataGridViewCellStyle10;
            this.clEditDoctor.HeaderText = "";
            this.clEditDoctor.Name = "clEditDoctor";
            this.clEditDoctor.ReadOnly = true;
            this.clEditDoctor.Text = "ویرایش";
            this.clEditDoctor.UseColumnTextForButtonValue = true;
            this.clEditDoctor.Visible = false;
            this.clEditDoctor.Width = 50;
            // 
            // btnAddDoctor
            // 
            this.btnAddDoctor.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddDoctor.ButtonMode = BralaTix.ParizButton.Mode.Add;
            this.btnAddDoctor.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDoctor.Image")));
            this.btnAddDoctor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddDoctor.Location = new System.Drawing.Point(422, 431);
            this.btnAddDoctor.Name = "btnAddDoctor";
            this.btnAddDoctor.Size = new System.Drawing.Size(96, 29);
            this.btnAddDoctor.TabIndex = 2;
            this.btnAddDoctor.Text = "افزودن";
            this.btnAddDoctor.TextAdv = "";
            this.btnAddDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddDoctor.Click += new System.EventHandler(this.btnAddDoctor_Click);
            // 
            // btnDoctorClose
            // 
            this.btnDoctorClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDoctorClose.ButtonMode = BralaTix.ParizButton.Mode.Close;
            this.btnDoctorClose.Image = ((System.Drawing.Image)(resources.GetObject("btnDoctorClose.Image")));
            this.btnDoctorClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDoctorClose.Location = new System.Drawing.Point(353, 431);
            this.btnDoctorClose.Name = "btnDoctorClose";
            this.btnDoctorClose.Size = new System.Drawing.Size(66, 29);
            this.btnDoctorClose.TabIndex = 3;
            this.btnDoctorClose.Text = "بستن";
            this.btnDoctorClose.TextAdv = "";
            this.btnDoctorClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(884, 488);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  سایر خدمات  ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnAddMat);
            this.panel1.Controls.Add(this.btnProsthesis);
            this.panel1.Controls.Add(this.panel10);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.cbInsuranceType);
            this.panel1.Controls.Add(this.cbServiceGroup);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.gridServices);
            this.panel1.Controls.Add(this.btnServiceClose);
            this.panel1.Location = new System.Drawing.Point(6, 7);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(872, 472);
            this.panel1.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(11, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 17);
            this.label5.TabIndex = 17;
            this.label5.Text = "تعرفه سال 1399";
            // 
            // btnAddMat
            // 
            this.btnAddMat.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddMat.ButtonMode = BralaTix.ParizButton.Mode.Add;
            this.btnAddMat.Image = ((System.Drawing.Image)(resources.GetObject("btnAddMat.Image")));
            this.btnAddMat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddMat.Location = new System.Drawing.Point(565, 428);
            this.btnAddMat.Name = "btnAddMat";
            this.btnAddMat.Size = new System.Drawing.Size(128, 29);
            this.btnAddMat.TabIndex = 12;
            this.btnAddMat.Text = "تعریف لوازم مصرفی";
            this.btnAddMat.TextAdv = "";
            this.btnAddMat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddMat.Visible = false;
            this.btnAddMat.Click += new System.EventHandler(this.btnAddMat_Click);
            // 
            // btnProsthesis
            // 
            this.btnProsthesis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProsthesis.Location = new System.Drawing.Point(11, 431);
            this.btnProsthesis.Name = "btnProsthesis";
            this.btnProsthesis.Size = new System.Drawing.Size(170, 29);
            this.btnProsthesis.TabIndex = 11;
            this.btnProsthesis.Text = "فعال سازی کدهای پروتز و ارتز";
            this.btnProsthesis.UseVisualStyleBackColor = true;
            this.btnProsthesis.Click += new System.EventHandler(this.btnProsthesis_Click);
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BackColor = System.Drawing.Color.Yellow;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Location = new System.Drawing.Point(840, 430);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(17, 17);
            this.panel10.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(699, 431);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(138, 14);
            this.label14.TabIndex = 9;
            this.label14.Text = "خدمات مستقل از ضریب K";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtServiceName);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.dtxtServiceCode);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(11, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(848, 60);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جستجو";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.ButtonMode = BralaTix.ParizButton.Mode.Search;
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(71, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 31);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "جستجو";
            this.btnSearch.TextAdv = "";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtServiceName
            // 
            this.txtServiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServiceName.ForeColor = System.Drawing.Color.Black;
            this.txtServiceName.Location = new System.Drawing.Point(216, 22);
            this.txtServiceName.MaxLength = 255;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(223, 22);
            this.txtServiceName.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(445, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 14);
            this.label10.TabIndex = 5;
            this.label10.Text = "شرح خدمت:";
            // 
            // dtxtServiceCode
            // 
            this.dtxtServiceCode._BackColor = System.Drawing.SystemColors.Window;
            this.dtxtServiceCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtServiceCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtServiceCode._Text = "";
            this.dtxtServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtServiceCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtServiceCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtServiceCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtServiceCode.Location = new System.Drawing.Point(579, 22);
            this.dtxtServiceCode.MaxLength = 10;
            this.dtxtServiceCode.Name = "dtxtServiceCode";
            this.dtxtServiceCode.ReadOnly = false;
            this.dtxtServiceCode.Size = new System.Drawing.Size(155, 22);
            this.dtxtServiceCode.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(740, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 4;
            this.label7.Text = "کد خدمت:";
            // 
            // cbInsuranceType
            // 
            this.cbInsuranceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsuranceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsuranceType.FormattingEnabled = true;
            this.cbInsuranceType.Location = new System.Drawing.Point(590, 13);
            this.cbInsuranceType.Name = "cbInsuranceType";
            this.cbInsuranceType.Size = new System.Drawing.Size(155, 22);
            this.cbInsuranceType.TabIndex = 0;
            this.cbInsuranceType.TabStop = false;
            this.cbInsuranceType.SelectedValueChanged += new System.EventHandler(this.cbServiceGroup_SelectedValueChanged);
            // 
            // cbServiceGroup
            // 
            this.cbServiceGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceGroup.FormattingEnabled = true;
            this.cbServiceGroup.Location = new System.Drawing.Point(227, 13);
            this.cbServiceGroup.Name = "cbServiceGroup";
            this.cbServiceGroup.Size = new System.Drawing.Size(227, 22);
            this.cbServiceGroup.TabIndex = 1;
            this.cbServiceGroup.TabStop = false;
            this.cbServiceGroup.SelectedValueChanged += new System.EventHandler(this.cbServiceGroup_SelectedValueChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(751, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 14);
            this.label16.TabIndex = 1;
            this.label16.Text = "بیمه:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(460, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمتی:";
            // 
            // gridServices
            // 
            this.gridServices.AllowUserToAddRows = false;
            this.gridServices.AllowUserToDeleteRows = false;
            this.gridServices.AllowUserToResizeColumns = false;
            this.gridServices.AllowUserToResizeRows = false;
            this.gridServices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridServices.BackgroundColor = System.Drawing.Color.White;
            this.gridServices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridServices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.gridServices.ColumnHeadersHeight = 30;
            this.gridServices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridServices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cl_SID,
            this.clGroupName,
            this.clServiceCode,
            this.clServiceName,
            this.clPrice,
            this.clSickPrice,
            this.clInsurancePrice,
            this.clbasedOnK,
            this.clEdit,
            this.clDelete,
            this.clRVU3,
            this.clRVU2});
            this.gridServices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridServices.Location = new System.Drawing.Point(11, 114);
            this.gridServices.MultiSelect = false;
            this.gridServices.Name = "gridServices";
            this.gridServices.ReadOnly = true;
            this.gridServices.RowHeadersVisible = false;
            this.gridServices.RowTemplate.Height = 25;
            this.gridServices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridServices.Size = new System.Drawing.Size(848, 308);
            this.gridServices.TabIndex = 3;
            this.gridServices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridServices_CellClick);
            this.gridServices.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridServices_CellDoubleClick);
            // 
            // cl_SID
            // 
            this.cl_SID.DataPropertyName = "SID";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cl_SID.DefaultCellStyle = dataGridViewCellStyle12;
            this.cl_SID.HeaderText = "cl_SID";
            this.cl_SID.Name = "cl_SID";
            this.cl_SID.ReadOnly = true;
            this.cl_SID.Visible = false;
            // 
            // clGroupName
            // 
            this.clGroupName.DataPropertyName = "gname";
            this.clGroupName.FillWeight = 120F;
            this.clGroupName.HeaderText = "گروه خدمت";
            this.clGroupName.Name = "clGroupName";
            this.clGroupName.ReadOnly = true;
            this.clGroupName.Width = 130;
            // 
            // clServiceCode
            // 
            this.clServiceCode.DataPropertyName = "scode";
            this.clServiceCode.HeaderText = "کد خدمت";
            this.clServiceCode.Name = "clServiceCode";
            this.clServiceCode.ReadOnly = true;
            this.clServiceCode.Width = 70;
            // 
            // clServiceName
            // 
            this.clServiceName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clServiceName.DataPropertyName = "sname";
            this.clServiceName.HeaderText = "شرح خدمت";
            this.clServiceName.Name = "clServiceName";
            this.clServiceName.ReadOnly = true;
            // 
            // clPrice
            // 
            this.clPrice.DataPropertyName = "price";
            dataGridViewCellStyle13.Format = "N0";
            this.clPrice.DefaultCellStyle = dataGridViewCellStyle13;
            this.clPrice.FillWeight = 120F;
            this.clPrice.HeaderText = "تعرفه";
            this.clPrice.Name = "clPrice";
            this.clPrice.ReadOnly = true;
            this.clPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clPrice.Width = 82;
            // 
            // clSickPrice
            // 
            this.clSickPrice.DataPropertyName = "franshiz";
            dataGridViewCellStyle14.Format = "N0";
            this.clSickPrice.DefaultCellStyle = dataGridViewCellStyle14;
            this.clSickPrice.FillWeight = 120F;
            this.clSickPrice.HeaderText = "سهم بیمار";
            this.clSickPrice.Name = "clSickPrice";
            this.clSickPrice.ReadOnly = true;
            this.clSickPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clSickPrice.Visible = false;
            this.clSickPrice.Width = 82;
            // 
            // clInsurancePrice
            // 
            this.clInsurancePrice.DataPropertyName = "InsurancePrice";
            dataGridViewCellStyle15.Format = "N0";
            this.clInsurancePrice.DefaultCellStyle = dataGridViewCellStyle15;
            this.clInsurancePrice.FillWeight = 120F;
            this.clInsurancePrice.HeaderText = "سهم سازمان";
            this.clInsurancePrice.Name = "clInsurancePrice";
            this.clInsurancePrice.ReadOnly = true;
            this.clInsurancePrice.Visible = false;
            this.clInsurancePrice.Width = 82;
            // 
            // clbasedOnK
            // 
            this.clbasedOnK.DataPropertyName = "baseOnK";
            this.clbasedOnK.HeaderText = "baseOnK";
            this.clbasedOnK.Name = "clbasedOnK";
            this.clbasedOnK.ReadOnly = true;
            this.clbasedOnK.Visible = false;
            // 
            // clEdit
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.clEdit.DefaultCellStyle = dataGridViewCellStyle16;
            this.clEdit.HeaderText = "";
            this.clEdit.Name = "clEdit";
            this.clEdit.ReadOnly = true;
            this.clEdit.Text = "ویرایش";
            this.clEdit.UseColumnTextForButtonValue = true;
            this.clEdit.Visible = false;
            this.clEdit.Width = 50;
            // 
            // clDelete
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle17.NullValue = resources.GetObject("dataGridViewCellStyle17.NullValue");
            this.clDelete.DefaultCellStyle = dataGridViewCellStyle17;
            this.clDelete.HeaderText = "";
            this.clDelete.Image = global::ObraLix.Properties.Resources.GridDelete;
            this.clDelete.Name = "clDelete";
            this.clDelete.ReadOnly = true;
            this.clDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clDelete.Visible = false;
            this.clDelete.Width = 30;
            // 
            // clRVU3
            // 
            this.clRVU3.DataPropertyName = "RVU3";
            this.clRVU3.HeaderText = "ویرایش3";
            this.clRVU3.Name = "clRVU3";
            this.clRVU3.ReadOnly = true;
            this.clRVU3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clRVU3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clRVU3.Width = 50;
            // 
            // clRVU2
            // 
            this.clRVU2.DataPropertyName = "RVU2";
            this.clRVU2.HeaderText = "ویرایش2";
            this.clRVU2.Name = "clRVU2";
            this.clRVU2.ReadOnly = true;
            this.clRVU2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clRVU2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clRVU2.Width = 50;
            // 
            // btnServiceClose
            // 
            this.btnServiceClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnServiceClose.ButtonMode = BralaTix.ParizButton.Mode.Close;
            this.btnServiceClose.Image = ((System.Drawing.Image)(resources.GetObject("btnServiceClose.Image")));
            this.btnServiceClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnServiceClose.Location = new System.Drawing.Point(402, 431);
            this.btnServiceClose.Name = "btnServiceClose";
            this.btnServiceClose.Size = new System.Drawing.Size(66, 29);
            this.btnServiceClose.TabIndex = 5;
            this.btnServiceClose.Text = "بستن";
            this.btnServiceClose.TextAdv = "";
            this.btnServiceClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(884, 488);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "نحوه محاسبه تعرفه و فرانشیز";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.tableLayoutPanel1);
            this.panel5.Location = new System.Drawing.Point(6, 7);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(872, 472);
            this.panel5.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 345F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label18, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dgvInsurerData, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel11, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(16, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(839, 457);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // label18
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.label18, 2);
            this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(4, 357);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(831, 49);
            this.label18.TabIndex = 10;
            this.label18.Text = "در صورت تغییر ضرایب، تغییرات فقط شامل نسخی می شود که از این پس ثبت می شوند.";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvInsurerData
            // 
            this.dgvInsurerData.AllowUserToAddRows = false;
            this.dgvInsurerData.AllowUserToDeleteRows = false;
            this.dgvInsurerData.AllowUserToResizeColumns = false;
            this.dgvInsurerData.AllowUserToResizeRows = false;
            this.dgvInsurerData.BackgroundColor = System.Drawing.Color.White;
            this.dgvInsurerData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInsurerData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvInsurerData.ColumnHeadersHeight = 45;
            this.dgvInsurerData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvInsurerData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.celSubInsurerCode,
            this.celInsurerCode,
            this.celInsurerName,
            this.celSubInsurerName,
            this.celPatientPercent,
            this.celK2InsurerPercent});
            this.dgvInsurerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsurerData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvInsurerData.Location = new System.Drawing.Point(4, 4);
            this.dgvInsurerData.MultiSelect = false;
            this.dgvInsurerData.Name = "dgvInsurerData";
            this.dgvInsurerData.RowHeadersVisible = false;
            this.dgvInsurerData.RowTemplate.Height = 25;
            this.dgvInsurerData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInsurerData.Size = new System.Drawing.Size(485, 325);
            this.dgvInsurerData.TabIndex = 11;
            this.dgvInsurerData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvInsurerData_DataError);
            // 
            // celSubInsurerCode
            // 
            this.celSubInsurerCode.DataPropertyName = "SubInsurerCode";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.celSubInsurerCode.DefaultCellStyle = dataGridViewCellStyle19;
            this.celSubInsurerCode.HeaderText = "کد نوع بیمه";
            this.celSubInsurerCode.Name = "celSubInsurerCode";
            this.celSubInsurerCode.ReadOnly = true;
            this.celSubInsurerCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.celSubInsurerCode.Visible = false;
            // 
            // celInsurerCode
            // 
            this.celInsurerCode.DataPropertyName = "InsurerCode";
            this.celInsurerCode.FillWeight = 120F;
            this.celInsurerCode.HeaderText = "کد بیمه کننده";
            this.celInsurerCode.Name = "celInsurerCode";
            this.celInsurerCode.ReadOnly = true;
            this.celInsurerCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.celInsurerCode.Visible = false;
            this.celInsurerCode.Width = 130;
            // 
            // celInsurerName
            // 
            this.celInsurerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.celInsurerName.DataPropertyName = "InsurerName";
            this.celInsurerName.HeaderText = "بیمه کننده";
            this.celInsurerName.Name = "celInsurerName";
            this.celInsurerName.ReadOnly = true;
            this.celInsurerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // celSubInsurerName
            // 
            this.celSubInsurerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.celSubInsurerName.DataPropertyName = "SubInsurerName";
            this.celSubInsurerName.HeaderText = "نوع بیمه";
            this.celSubInsurerName.Name = "celSubInsurerName";
            this.celSubInsurerName.ReadOnly = true;
            this.celSubInsurerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // celPatientPercent
            // 
            this.celPatientPercent.DataPropertyName = "PatientPercent";
            dataGridViewCellStyle20.Format = "N0";
            this.celPatientPercent.DefaultCellStyle = dataGridViewCellStyle20;
            this.celPatientPercent.FillWeight = 150F;
            this.celPatientPercent.HeaderText = "فرانشیز (درصد سهم بیمار)";
            this.celPatientPercent.Name = "celPatientPercent";
            this.celPatientPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // celK2InsurerPercent
            // 
            this.celK2InsurerPercent.DataPropertyName = "K2InsurerPercent";
            dataGridViewCellStyle21.Format = "N0";
            this.celK2InsurerPercent.DefaultCellStyle = dataGridViewCellStyle21;
            this.celK2InsurerPercent.FillWeight = 150F;
            this.celK2InsurerPercent.HeaderText = "درصد سهم سازمان از کا دوم";
            this.celK2InsurerPercent.Name = "celK2InsurerPercent";
            this.celK2InsurerPercent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panel6
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel6, 2);
            this.panel6.Controls.Add(this.btnSaveK);
            this.panel6.Controls.Add(this.btnCancelK);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(4, 410);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(831, 43);
            this.panel6.TabIndex = 12;
            // 
            // btnSaveK
            // 
            this.btnSaveK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSaveK.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSaveK.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveK.Image")));
            this.btnSaveK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveK.Location = new System.Drawing.Point(418, 8);
            this.btnSaveK.Name = "btnSaveK";
            this.btnSaveK.Size = new System.Drawing.Size(66, 27);
            this.btnSaveK.TabIndex = 4;
            this.btnSaveK.Text = "ثبت";
            this.btnSaveK.TextAdv = "";
            this.btnSaveK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveK.Click += new System.EventHandler(this.btnSaveK_Click);
            // 
            // btnCancelK
            // 
            this.btnCancelK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancelK.ButtonMode = BralaTix.ParizButton.Mode.Close;
            this.btnCancelK.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelK.Image")));
            this.btnCancelK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancelK.Location = new System.Drawing.Point(346, 8);
            this.btnCancelK.Name = "btnCancelK";
            this.btnCancelK.Size = new System.Drawing.Size(66, 27);
            this.btnCancelK.TabIndex = 5;
            this.btnCancelK.Text = "بستن";
            this.btnCancelK.TextAdv = "";
            this.btnCancelK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelK.Click += new System.EventHandler(this.btnCancelK_Click);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(4, 333);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(485, 23);
            this.label4.TabIndex = 10;
            this.label4.Text = "در ستون های فرانشیز و درصد سهم سازمان  از کا دوم، اعداد بین صفر تا 100 وارد نمایید.";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.btnChangeKValue);
            this.panel11.Controls.Add(this.btnUpdatePrice99Dey);
            this.panel11.Controls.Add(this.btnPrice1402);
            this.panel11.Controls.Add(this.btnPrice1401);
            this.panel11.Controls.Add(this.btnUpdatePrice99);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(496, 4);
            this.panel11.Name = "panel11";
            this.tableLayoutPanel1.SetRowSpan(this.panel11, 2);
            this.panel11.Size = new System.Drawing.Size(339, 349);
            this.panel11.TabIndex = 13;
            // 
            // btnChangeKValue
            // 
            this.btnChangeKValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnChangeKValue.ButtonMode = BralaTix.ParizButton.Mode.Setting;
            this.btnChangeKValue.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeKValue.Image")));
            this.btnChangeKValue.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChangeKValue.Location = new System.Drawing.Point(258, 310);
            this.btnChangeKValue.Name = "btnChangeKValue";
            this.btnChangeKValue.Size = new System.Drawing.Size(67, 32);
            this.btnChangeKValue.TabIndex = 18;
            this.btnChangeKValue.Text = "تنظیم ضرایب ریالی کا";
            this.btnChangeKValue.TextAdv = "تنظیم ضرایب ریالی کا";
            this.btnChangeKValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChangeKValue.Visible = false;
            this.btnChangeKValue.Click += new System.EventHandler(this.btnChangeKValue_Click);
            // 
            // btnUpdatePrice99Dey
            // 
            this.btnUpdatePrice99Dey.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpdatePrice99Dey.ButtonMode = BralaTix.ParizButton.Mode.Setting;
            this.btnUpdatePrice99Dey.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdatePrice99Dey.Image")));
            this.btnUpdatePrice99Dey.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdatePrice99Dey.Location = new System.Drawing.Point(124, 310);
            this.btnUpdatePrice99Dey.Name = "btnUpdatePrice99Dey";
            this.btnUpdatePrice99Dey.Size = new System.Drawing.Size(128, 32);
            this.btnUpdatePrice99Dey.TabIndex = 18;
            this.btnUpdatePrice99Dey.Text = "اعمال تعرفه سال 99-دی";
            this.btnUpdatePrice99Dey.TextAdv = "اعمال تعرفه سال 99-دی";
            this.btnUpdatePrice99Dey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdatePrice99Dey.Visible = false;
            this.btnUpdatePrice99Dey.Click += new System.EventHandler(this.btnUpdatePrice99Dey_Click);
            // 
            // btnPrice1402
            // 
            this.btnPrice1402.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrice1402.ButtonMode = BralaTix.ParizButton.Mode.List;
            this.btnPrice1402.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnPrice1402.Image = ((System.Drawing.Image)(resources.GetObject("btnPrice1402.Image")));
            this.btnPrice1402.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrice1402.Location = new System.Drawing.Point(111, 23);
            this.btnPrice1402.Name = "btnPrice1402";
            this.btnPrice1402.Size = new System.Drawing.Size(117, 32);
            this.btnPrice1402.TabIndex = 18;
            this.btnPrice1402.Text = "تعرفه سال 1402";
            this.btnPrice1402.TextAdv = "تعرفه سال 1402";
            this.btnPrice1402.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrice1402.Click += new System.EventHandler(this.btnPrice1402_Click);
            // 
            // btnPrice1401
            // 
            this.btnPrice1401.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPrice1401.ButtonMode = BralaTix.ParizButton.Mode.List;
            this.btnPrice1401.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnPrice1401.Image = ((System.Drawing.Image)(resources.GetObject("btnPrice1401.Image")));
            this.btnPrice1401.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrice1401.Location = new System.Drawing.Point(111, 79);
            this.btnPrice1401.Name = "btnPrice1401";
            this.btnPrice1401.Size = new System.Drawing.Size(117, 32);
            this.btnPrice1401.TabIndex = 18;
            this.btnPrice1401.Text = "تعرفه سال 1401";
            this.btnPrice1401.TextAdv = "تعرفه سال 1401";
            this.btnPrice1401.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrice1401.Click += new System.EventHandler(this.btnPrice1401_Click);
            // 
            // btnUpdatePrice99
            // 
            this.btnUpdatePrice99.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpdatePrice99.ButtonMode = BralaTix.ParizButton.Mode.Setting;
            this.btnUpdatePrice99.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnUpdatePrice99.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdatePrice99.Image")));
            this.btnUpdatePrice99.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdatePrice99.Location = new System.Drawing.Point(16, 310);
            this.btnUpdatePrice99.Name = "btnUpdatePrice99";
            this.btnUpdatePrice99.Size = new System.Drawing.Size(106, 32);
            this.btnUpdatePrice99.TabIndex = 18;
            this.btnUpdatePrice99.Text = "اعمال تعرفه سال 99";
            this.btnUpdatePrice99.TextAdv = "اعمال تعرفه سال 99";
            this.btnUpdatePrice99.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdatePrice99.Visible = false;
            this.btnUpdatePrice99.Click += new System.EventHandler(this.btnUpdatePrice99_Click);
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.label6);
            this.panel12.Controls.Add(this.lblCharitablePriceDocument);
            this.panel12.Controls.Add(this.lblPublicPriceDocument);
            this.panel12.Controls.Add(this.lblPrivatePriceDocument);
            this.panel12.Controls.Add(this.label11);
            this.panel12.Controls.Add(this.lblGovernmentPriceDocument);
            this.panel12.Location = new System.Drawing.Point(3, 117);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(323, 187);
            this.panel12.TabIndex = 17;
            this.panel12.Visible = false;
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(2, 129);
            this.label6.Margin = new System.Windows.Forms.Padding(10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(315, 57);
            this.label6.TabIndex = 25;
            this.label6.Text = "پس از اعمال ضریب ریالی و تعرفه ویزیت، از طریق مسیر \"منوی امکانات - تعرفه خدمات - تغییر نسخ ثبت شده\" می توانید قیمت نسخ ثبت شده در سال 1399 را اصلاح نمایید.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCharitablePriceDocument
            // 
            this.lblCharitablePriceDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCharitablePriceDocument.AutoSize = true;
            this.lblCharitablePriceDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCharitablePriceDocument.ForeColor = System.Drawing.Color.Blue;
            this.lblCharitablePriceDocument.Location = new System.Drawing.Point(159, 112);
            this.lblCharitablePriceDocument.Name = "lblCharitablePriceDocument";
            this.lblCharitablePriceDocument.Size = new System.Drawing.Size(141, 14);
            this.lblCharitablePriceDocument.TabIndex = 16;
            this.lblCharitablePriceDocument.Text = "تعرفه بخش خیریه سال 99";
            this.lblCharitablePriceDocument.Click += new System.EventHandler(this.lblCharitablePriceDocument_Click);
            // 
            // lblPublicPriceDocument
            // 
            this.lblPublicPriceDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPublicPriceDocument.AutoSize = true;
            this.lblPublicPriceDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPublicPriceDocument.ForeColor = System.Drawing.Color.Blue;
            this.lblPublicPriceDocument.Location = new System.Drawing.Point(99, 88);
            this.lblPublicPriceDocument.Name = "lblPublicPriceDocument";
            this.lblPublicPriceDocument.Size = new System.Drawing.Size(201, 14);
            this.lblPublicPriceDocument.TabIndex = 16;
            this.lblPublicPriceDocument.Text = "تعرفه بخش عمومی غیردولتی سال 99";
            this.lblPublicPriceDocument.Click += new System.EventHandler(this.lblPublicPriceDocument_Click);
            // 
            // lblPrivatePriceDocument
            // 
            this.lblPrivatePriceDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrivatePriceDocument.AutoSize = true;
            this.lblPrivatePriceDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrivatePriceDocument.ForeColor = System.Drawing.Color.Blue;
            this.lblPrivatePriceDocument.Location = new System.Drawing.Point(143, 64);
            this.lblPrivatePriceDocument.Name = "lblPrivatePriceDocument";
            this.lblPrivatePriceDocument.Size = new System.Drawing.Size(157, 14);
            this.lblPrivatePriceDocument.TabIndex = 16;
            this.lblPrivatePriceDocument.Text = "تعرفه بخش خصوصی سال 99";
            this.lblPrivatePriceDocument.Click += new System.EventHandler(this.lblPrivatePriceDocument_Click);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(7, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(307, 30);
            this.label11.TabIndex = 16;
            this.label11.Text = "ضریب ریالی و تعرفه ویزیت را براساس یکی از بخشنامه های زیر وارد نمایید:";
            // 
            // lblGovernmentPriceDocument
            // 
            this.lblGovernmentPriceDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGovernmentPriceDocument.AutoSize = true;
            this.lblGovernmentPriceDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGovernmentPriceDocument.ForeColor = System.Drawing.Color.Blue;
            this.lblGovernmentPriceDocument.Location = new System.Drawing.Point(156, 40);
            this.lblGovernmentPriceDocument.Name = "lblGovernmentPriceDocument";
            this.lblGovernmentPriceDocument.Size = new System.Drawing.Size(144, 14);
            this.lblGovernmentPriceDocument.TabIndex = 16;
            this.lblGovernmentPriceDocument.Text = "تعرفه بخش دولتی سال 99";
            this.lblGovernmentPriceDocument.Click += new System.EventHandler(this.lblGovernmentPriceDocument_Click);
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle22.NullValue = resources.GetObject("dataGridViewCellStyle22.NullValue");
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::ObraLix.Properties.Resources.GridDelete;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.Width = 30;
            // 
            // dataGridViewImageColumn2
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle23.NullValue = resources.GetObject("dataGridViewCellStyle23.NullValue");
            this.dataGridViewImageColumn2.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = global::ObraLix.Properties.Resources.GridDelete;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn2.Visible = false;
            this.dataGridViewImageColumn2.Width = 30;
            // 
            // frmNewBookServiceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 539);
            this.Controls.Add(this.panel3);
            this.MinimumSize = new System.Drawing.Size(932, 577);
            this.Name = "frmNewBookServiceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تغییر تعرفه";
            this.Load += new System.EventHandler(this.frmServiceList_Load);
            this.panel3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpVisitGroup.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVisitGroup)).EndInit();
            this.tpDoctorVisit.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDoctor)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsurerData)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbServiceGroup;
        private System.Windows.Forms.Label label2;
        private BralaTix.ParizButton btnServiceClose;
        private System.Windows.Forms.DataGridView gridServices;
        private System.Windows.Forms.ComboBox cbInsuranceType;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tpDoctorVisit;
        private System.Windows.Forms.Panel panel2;
        private BralaTix.ParizButton btnDoctorClose;
        private System.Windows.Forms.DataGridView gridDoctor;
        private System.Windows.Forms.ComboBox cbInsurance4Visit;
        private System.Windows.Forms.Label label3;
        private BralaTix.ParizButton btnAddDoctor;
        private System.Windows.Forms.GroupBox groupBox1;
        private BralaTix.ParizButton btnSearch;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.Label label10;
        private BralaTix.DigitTextBox dtxtServiceCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tpVisitGroup;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView gridVisitGroup;
        private BralaTix.ParizButton btnAddVisitGroup;
        private BralaTix.ParizButton btnVisitGroupClose;
        private System.Windows.Forms.ComboBox cbVisitGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPC;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPF;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVisitGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVisitTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVisitFranshiz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVisitInsurance;
        private System.Windows.Forms.DataGridViewButtonColumn clEditDoctor;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel5;
        private BralaTix.ParizButton btnSaveK;
        private BralaTix.ParizButton btnCancelK;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DataGridView dgvInsurerData;
        private System.Windows.Forms.DataGridViewTextBoxColumn celSubInsurerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn celInsurerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn celInsurerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn celSubInsurerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn celPatientPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn celK2InsurerPercent;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVisitGroupID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVGTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVGFranshiz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVGInsurance;
        private System.Windows.Forms.DataGridViewImageColumn clDeleteVisitGroup;
        private System.Windows.Forms.Label lblGovernmentPriceDocument;
        private System.Windows.Forms.Label lblPublicPriceDocument;
        private System.Windows.Forms.Label lblPrivatePriceDocument;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private BralaTix.ParizButton btnUpdatePrice99;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl_SID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServiceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSickPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clInsurancePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn clbasedOnK;
        private System.Windows.Forms.DataGridViewButtonColumn clEdit;
        private System.Windows.Forms.DataGridViewImageColumn clDelete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clRVU3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clRVU2;
        private System.Windows.Forms.Button btnProsthesis;
        private System.Windows.Forms.Label lblCharitablePriceDocument;
        private BralaTix.ParizButton btnChangeKValue;
        private BralaTix.ParizButton btnAddMat;
        private BralaTix.ParizButton btnUpdatePrice99Dey;
        private BralaTix.ParizButton btnPrice1401;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private BralaTix.ParizButton btnPrice1402;
    }
}
