namespace ObraLix
{
    partial class frmParameters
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.cmbOtherInsOutputSeparationByDoctorSpecialty = new System.Windows.Forms.ComboBox();
            this.chkOtherInsSeparateVisSer = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cmbNaftOutputSeparationByDoctorSpecialty = new System.Windows.Forms.ComboBox();
            this.chkNaftSeparateVisSer = new System.Windows.Forms.CheckBox();
            this.chkNaftSeparateInsuranceBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkMergeSalamatAndKomiteh = new System.Windows.Forms.CheckBox();
            this.chkSalamatSeparateVisSer = new System.Windows.Forms.CheckBox();
            this.chkSalamatOutputSeparation = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnDefaultSort = new BralaTix.ParizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxSort = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkNirooRowNumberAlwaysStartFrom1 = new System.Windows.Forms.CheckBox();
            this.chkNirooEqualPcAndMcTag = new System.Windows.Forms.CheckBox();
            this.chkJanbazInEndOfList = new System.Windows.Forms.CheckBox();
            this.chkNirooReportJanbazSeparation = new System.Windows.Forms.CheckBox();
            this.chkNirooOutputJanbazSeparation = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkKomitehOutputReferInEndOfList = new System.Windows.Forms.CheckBox();
            this.cmbKomitehOutputReferSG = new System.Windows.Forms.ComboBox();
            this.cmbKomitehOutputServiceSG = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkKomitehOutputMultiServiceFile = new System.Windows.Forms.CheckBox();
            this.chkKomitehOutputServiceSeparation = new System.Windows.Forms.CheckBox();
            this.chkKomitehOutputReferSeparation = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkTaminOutputSeprationForSpecialPres = new System.Windows.Forms.CheckBox();
            this.chkTaminSeparateVisSer = new System.Windows.Forms.CheckBox();
            this.chkTaminOutputSeparation = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.chkShowAlarmForBlankPatientName = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.rbDayToYear = new System.Windows.Forms.RadioButton();
            this.rbYearToDay = new System.Windows.Forms.RadioButton();
            this.chkCheckDuplicatePrescription = new System.Windows.Forms.CheckBox();
            this.chkDisableGenderBox = new System.Windows.Forms.CheckBox();
            this.chkLoadDefaultFamilyForPatient = new System.Windows.Forms.CheckBox();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.chkNoClearJabnazBox = new System.Windows.Forms.CheckBox();
            this.chkNirooSetPresDateForLastPresc = new System.Windows.Forms.CheckBox();
            this.chkNirooPresDateForExpDate = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.chkTaminNoValidityDate = new System.Windows.Forms.CheckBox();
            this.chkTaminNotCheckSN = new System.Windows.Forms.CheckBox();
            this.chkTaminNoFocusOptionalBox = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkDisableSalamatFamilyDoctorVisit = new System.Windows.Forms.CheckBox();
            this.chkDisableSalamatPresPageNo = new System.Windows.Forms.CheckBox();
            this.cmbSalamatDefaultVisit = new System.Windows.Forms.ComboBox();
            this.chkSalamatDefaultVisit = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.chkCalcReductionK2OnSum = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chkTaminCalcK2PatientShare = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkNirooLowWeakCalc = new System.Windows.Forms.CheckBox();
            this.chkNirooCalcK2PatientShare = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkSalamatCalcK2PatientShare = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.chkTaminCoverGroupByDoctorDegree = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.pb09FM00102 = new System.Windows.Forms.PictureBox();
            this.pb09FM00103 = new System.Windows.Forms.PictureBox();
            this.rb09FM00102 = new System.Windows.Forms.RadioButton();
            this.rb09FM00103 = new System.Windows.Forms.RadioButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbOptOutputEncoding = new System.Windows.Forms.ComboBox();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnSave = new BralaTix.ParizButton();
            this.chkOtherInsSeparateInsuranceBox = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM00102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM00103)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(566, 674);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new System.Drawing.Point(3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(556, 631);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(548, 604);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "تنظیمات خروجی بیمه";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.groupBox19);
            this.panel3.Controls.Add(this.groupBox12);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.groupBox5);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(542, 598);
            this.panel3.TabIndex = 5;
            // 
            // groupBox19
            // 
            this.groupBox19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox19.Controls.Add(this.chkOtherInsSeparateInsuranceBox);
            this.groupBox19.Controls.Add(this.cmbOtherInsOutputSeparationByDoctorSpecialty);
            this.groupBox19.Controls.Add(this.chkOtherInsSeparateVisSer);
            this.groupBox19.Controls.Add(this.label6);
            this.groupBox19.ForeColor = System.Drawing.Color.Blue;
            this.groupBox19.Location = new System.Drawing.Point(8, 418);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(525, 63);
            this.groupBox19.TabIndex = 6;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "تنظیمات خروجی سایر بیمه ها";
            // 
            // cmbOtherInsOutputSeparationByDoctorSpecialty
            // 
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.FormattingEnabled = true;
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.Items.AddRange(new object[] {
            "عدم تفکیک",
            "ویزیت و اقدامات",
            "فقط ویزیت"});
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.Location = new System.Drawing.Point(158, 15);
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.Name = "cmbOtherInsOutputSeparationByDoctorSpecialty";
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.Size = new System.Drawing.Size(141, 22);
            this.cmbOtherInsOutputSeparationByDoctorSpecialty.TabIndex = 0;
            // 
            // chkOtherInsSeparateVisSer
            // 
            this.chkOtherInsSeparateVisSer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOtherInsSeparateVisSer.AutoSize = true;
            this.chkOtherInsSeparateVisSer.ForeColor = System.Drawing.Color.Black;
            this.chkOtherInsSeparateVisSer.Location = new System.Drawing.Point(343, 39);
            this.chkOtherInsSeparateVisSer.Name = "chkOtherInsSeparateVisSer";
            this.chkOtherInsSeparateVisSer.Size = new System.Drawing.Size(164, 18);
            this.chkOtherInsSeparateVisSer.TabIndex = 2;
            this.chkOtherInsSeparateVisSer.Text = "تفکیک نسخ ویزیت و خدمات";
            this.chkOtherInsSeparateVisSer.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(305, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(206, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "تفکیک نسخ پزشک براساس رده علمی:";
            // 
            // groupBox12
            // 
            this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox12.Controls.Add(this.cmbNaftOutputSeparationByDoctorSpecialty);
            this.groupBox12.Controls.Add(this.chkNaftSeparateVisSer);
            this.groupBox12.Controls.Add(this.chkNaftSeparateInsuranceBox);
            this.groupBox12.Controls.Add(this.label5);
            this.groupBox12.ForeColor = System.Drawing.Color.Blue;
            this.groupBox12.Location = new System.Drawing.Point(8, 350);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(525, 67);
            this.groupBox12.TabIndex = 4;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "تنظیمات خروجی بیمه صنعت نفت";
            // 
            // cmbNaftOutputSeparationByDoctorSpecialty
            // 
            this.cmbNaftOutputSeparationByDoctorSpecialty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNaftOutputSeparationByDoctorSpecialty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNaftOutputSeparationByDoctorSpecialty.FormattingEnabled = true;
            this.cmbNaftOutputSeparationByDoctorSpecialty.Items.AddRange(new object[] {
            "عدم تفکیک",
            "ویزیت و اقدامات",
            "فقط ویزیت"});
            this.cmbNaftOutputSeparationByDoctorSpecialty.Location = new System.Drawing.Point(157, 20);
            this.cmbNaftOutputSeparationByDoctorSpecialty.Name = "cmbNaftOutputSeparationByDoctorSpecialty";
            this.cmbNaftOutputSeparationByDoctorSpecialty.Size = new System.Drawing.Size(141, 22);
            this.cmbNaftOutputSeparationByDoctorSpecialty.TabIndex = 0;
            // 
            // chkNaftSeparateVisSer
            // 
            this.chkNaftSeparateVisSer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNaftSeparateVisSer.AutoSize = true;
            this.chkNaftSeparateVisSer.ForeColor = System.Drawing.Color.Black;
            this.chkNaftSeparateVisSer.Location = new System.Drawing.Point(84, 44);
            this.chkNaftSeparateVisSer.Name = "chkNaftSeparateVisSer";
            this.chkNaftSeparateVisSer.Size = new System.Drawing.Size(164, 18);
            this.chkNaftSeparateVisSer.TabIndex = 2;
            this.chkNaftSeparateVisSer.Text = "تفکیک نسخ ویزیت و خدمات";
            this.chkNaftSeparateVisSer.UseVisualStyleBackColor = true;
            // 
            // chkNaftSeparateInsuranceBox
            // 
            this.chkNaftSeparateInsuranceBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNaftSeparateInsuranceBox.AutoSize = true;
            this.chkNaftSeparateInsuranceBox.ForeColor = System.Drawing.Color.Black;
            this.chkNaftSeparateInsuranceBox.Location = new System.Drawing.Point(316, 44);
            this.chkNaftSeparateInsuranceBox.Name = "chkNaftSeparateInsuranceBox";
            this.chkNaftSeparateInsuranceBox.Size = new System.Drawing.Size(192, 18);
            this.chkNaftSeparateInsuranceBox.TabIndex = 1;
            this.chkNaftSeparateInsuranceBox.Text = "تفکیک نسخ کارمندی از بانشسته";
            this.chkNaftSeparateInsuranceBox.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(304, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(206, 14);
            this.label5.TabIndex = 3;
            this.label5.Text = "تفکیک نسخ پزشک براساس رده علمی:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkMergeSalamatAndKomiteh);
            this.groupBox1.Controls.Add(this.chkSalamatSeparateVisSer);
            this.groupBox1.Controls.Add(this.chkSalamatOutputSeparation);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(8, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(525, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تنظیمات خروجی بیمه سلامت";
            // 
            // chkMergeSalamatAndKomiteh
            // 
            this.chkMergeSalamatAndKomiteh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMergeSalamatAndKomiteh.AutoSize = true;
            this.chkMergeSalamatAndKomiteh.ForeColor = System.Drawing.Color.Black;
            this.chkMergeSalamatAndKomiteh.Location = new System.Drawing.Point(227, 39);
            this.chkMergeSalamatAndKomiteh.Name = "chkMergeSalamatAndKomiteh";
            this.chkMergeSalamatAndKomiteh.Size = new System.Drawing.Size(281, 18);
            this.chkMergeSalamatAndKomiteh.TabIndex = 2;
            this.chkMergeSalamatAndKomiteh.Text = "ادغام نسخ بیمه سلامت و کمیته امداد امام خمینی";
            this.chkMergeSalamatAndKomiteh.UseVisualStyleBackColor = true;
            // 
            // chkSalamatSeparateVisSer
            // 
            this.chkSalamatSeparateVisSer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamatSeparateVisSer.AutoSize = true;
            this.chkSalamatSeparateVisSer.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatSeparateVisSer.Location = new System.Drawing.Point(343, 21);
            this.chkSalamatSeparateVisSer.Name = "chkSalamatSeparateVisSer";
            this.chkSalamatSeparateVisSer.Size = new System.Drawing.Size(164, 18);
            this.chkSalamatSeparateVisSer.TabIndex = 0;
            this.chkSalamatSeparateVisSer.Text = "تفکیک نسخ ویزیت و خدمات";
            this.chkSalamatSeparateVisSer.UseVisualStyleBackColor = true;
            // 
            // chkSalamatOutputSeparation
            // 
            this.chkSalamatOutputSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamatOutputSeparation.AutoSize = true;
            this.chkSalamatOutputSeparation.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatOutputSeparation.Location = new System.Drawing.Point(16, 21);
            this.chkSalamatOutputSeparation.Name = "chkSalamatOutputSeparation";
            this.chkSalamatOutputSeparation.Size = new System.Drawing.Size(232, 18);
            this.chkSalamatOutputSeparation.TabIndex = 1;
            this.chkSalamatOutputSeparation.Text = "تفکیک نسخ پزشک نیمه وقت از تمام وقت";
            this.chkSalamatOutputSeparation.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.btnDefaultSort);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.checkedListBoxSort);
            this.groupBox5.ForeColor = System.Drawing.Color.Blue;
            this.groupBox5.Location = new System.Drawing.Point(8, 483);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(525, 105);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "تنظیمات مربوط به مرتب سازی نسخ در خروجی بیمه";
            // 
            // btnDefaultSort
            // 
            this.btnDefaultSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultSort.ButtonMode = BralaTix.ParizButton.Mode.Refresh;
            this.btnDefaultSort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDefaultSort.ForeColor = System.Drawing.Color.Black;
            this.btnDefaultSort.Image = ((System.Drawing.Image)(resources.GetObject("btnDefaultSort.Image")));
            this.btnDefaultSort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDefaultSort.Location = new System.Drawing.Point(16, 44);
            this.btnDefaultSort.Name = "btnDefaultSort";
            this.btnDefaultSort.Size = new System.Drawing.Size(107, 29);
            this.btnDefaultSort.TabIndex = 1;
            this.btnDefaultSort.Text = "حالت پیش فرض";
            this.btnDefaultSort.TextAdv = "حالت پیش فرض";
            this.btnDefaultSort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDefaultSort.Click += new System.EventHandler(this.btnDefaultSort_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(124, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 71);
            this.label1.TabIndex = 2;
            this.label1.Text = "برای تغییر اولویت مرتب سازی، گزینه مورد نظر را با موس جابجا نمایید. و برای فعال یا غیرفعال کردن بر روی گزینه مورد نظر دو بار کلیک نمایید.";
            // 
            // checkedListBoxSort
            // 
            this.checkedListBoxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxSort.CheckOnClick = true;
            this.checkedListBoxSort.FormattingEnabled = true;
            this.checkedListBoxSort.Location = new System.Drawing.Point(310, 26);
            this.checkedListBoxSort.Name = "checkedListBoxSort";
            this.checkedListBoxSort.Size = new System.Drawing.Size(198, 72);
            this.checkedListBoxSort.TabIndex = 0;
            this.checkedListBoxSort.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstOutputSort_DragDrop);
            this.checkedListBoxSort.DragOver += new System.Windows.Forms.DragEventHandler(this.lstOutputSort_DragOver);
            this.checkedListBoxSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstOutputSort_MouseDown);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkNirooRowNumberAlwaysStartFrom1);
            this.groupBox2.Controls.Add(this.chkNirooEqualPcAndMcTag);
            this.groupBox2.Controls.Add(this.chkJanbazInEndOfList);
            this.groupBox2.Controls.Add(this.chkNirooReportJanbazSeparation);
            this.groupBox2.Controls.Add(this.chkNirooOutputJanbazSeparation);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(8, 68);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(525, 109);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "تنظیمات خروجی بیمه نیروهای مسلح";
            // 
            // chkNirooRowNumberAlwaysStartFrom1
            // 
            this.chkNirooRowNumberAlwaysStartFrom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooRowNumberAlwaysStartFrom1.AutoSize = true;
            this.chkNirooRowNumberAlwaysStartFrom1.ForeColor = System.Drawing.Color.Black;
            this.chkNirooRowNumberAlwaysStartFrom1.Location = new System.Drawing.Point(170, 87);
            this.chkNirooRowNumberAlwaysStartFrom1.Name = "chkNirooRowNumberAlwaysStartFrom1";
            this.chkNirooRowNumberAlwaysStartFrom1.Size = new System.Drawing.Size(338, 18);
            this.chkNirooRowNumberAlwaysStartFrom1.TabIndex = 4;
            this.chkNirooRowNumberAlwaysStartFrom1.Text = "شمارنده نسخ در فایلهای مختلف همیشه از عدد 1 شروع شود";
            this.chkNirooRowNumberAlwaysStartFrom1.UseVisualStyleBackColor = true;
            // 
            // chkNirooEqualPcAndMcTag
            // 
            this.chkNirooEqualPcAndMcTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooEqualPcAndMcTag.AutoSize = true;
            this.chkNirooEqualPcAndMcTag.ForeColor = System.Drawing.Color.Black;
            this.chkNirooEqualPcAndMcTag.Location = new System.Drawing.Point(131, 66);
            this.chkNirooEqualPcAndMcTag.Name = "chkNirooEqualPcAndMcTag";
            this.chkNirooEqualPcAndMcTag.Size = new System.Drawing.Size(377, 18);
            this.chkNirooEqualPcAndMcTag.TabIndex = 3;
            this.chkNirooEqualPcAndMcTag.Text = "یکسان بودن پزشک درخواست دهنده و پزشک اقدام کننده کنترل نشود";
            this.chkNirooEqualPcAndMcTag.UseVisualStyleBackColor = true;
            // 
            // chkJanbazInEndOfList
            // 
            this.chkJanbazInEndOfList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkJanbazInEndOfList.AutoSize = true;
            this.chkJanbazInEndOfList.ForeColor = System.Drawing.Color.Black;
            this.chkJanbazInEndOfList.Location = new System.Drawing.Point(244, 46);
            this.chkJanbazInEndOfList.Name = "chkJanbazInEndOfList";
            this.chkJanbazInEndOfList.Size = new System.Drawing.Size(264, 18);
            this.chkJanbazInEndOfList.TabIndex = 2;
            this.chkJanbazInEndOfList.Text = "نسخ جانباز در انتهای لیست چاپی/فایل خروجی";
            this.chkJanbazInEndOfList.UseVisualStyleBackColor = true;
            // 
            // chkNirooReportJanbazSeparation
            // 
            this.chkNirooReportJanbazSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooReportJanbazSeparation.AutoSize = true;
            this.chkNirooReportJanbazSeparation.ForeColor = System.Drawing.Color.Black;
            this.chkNirooReportJanbazSeparation.Location = new System.Drawing.Point(41, 26);
            this.chkNirooReportJanbazSeparation.Name = "chkNirooReportJanbazSeparation";
            this.chkNirooReportJanbazSeparation.Size = new System.Drawing.Size(207, 18);
            this.chkNirooReportJanbazSeparation.TabIndex = 1;
            this.chkNirooReportJanbazSeparation.Text = "تفکیک نسخ جانبازان در لیست چاپی";
            this.chkNirooReportJanbazSeparation.UseVisualStyleBackColor = true;
            this.chkNirooReportJanbazSeparation.CheckedChanged += new System.EventHandler(this.chkNirooOutputJanbazSeparation_CheckedChanged);
            // 
            // chkNirooOutputJanbazSeparation
            // 
            this.chkNirooOutputJanbazSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooOutputJanbazSeparation.AutoSize = true;
            this.chkNirooOutputJanbazSeparation.ForeColor = System.Drawing.Color.Black;
            this.chkNirooOutputJanbazSeparation.Location = new System.Drawing.Point(275, 26);
            this.chkNirooOutputJanbazSeparation.Name = "chkNirooOutputJanbazSeparation";
            this.chkNirooOutputJanbazSeparation.Size = new System.Drawing.Size(233, 18);
            this.chkNirooOutputJanbazSeparation.TabIndex = 0;
            this.chkNirooOutputJanbazSeparation.Text = "تفکیک نسخ جانبازان در فایل خروجی بیمه";
            this.chkNirooOutputJanbazSeparation.UseVisualStyleBackColor = true;
            this.chkNirooOutputJanbazSeparation.CheckedChanged += new System.EventHandler(this.chkNirooOutputJanbazSeparation_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkKomitehOutputReferInEndOfList);
            this.groupBox3.Controls.Add(this.cmbKomitehOutputReferSG);
            this.groupBox3.Controls.Add(this.cmbKomitehOutputServiceSG);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.chkKomitehOutputMultiServiceFile);
            this.groupBox3.Controls.Add(this.chkKomitehOutputServiceSeparation);
            this.groupBox3.Controls.Add(this.chkKomitehOutputReferSeparation);
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Location = new System.Drawing.Point(8, 180);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(525, 96);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تنظیمات خروجی بیمه کمیته امداد امام خمینی";
            // 
            // chkKomitehOutputReferInEndOfList
            // 
            this.chkKomitehOutputReferInEndOfList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKomitehOutputReferInEndOfList.AutoSize = true;
            this.chkKomitehOutputReferInEndOfList.ForeColor = System.Drawing.Color.Black;
            this.chkKomitehOutputReferInEndOfList.Location = new System.Drawing.Point(84, 26);
            this.chkKomitehOutputReferInEndOfList.Name = "chkKomitehOutputReferInEndOfList";
            this.chkKomitehOutputReferInEndOfList.Size = new System.Drawing.Size(164, 18);
            this.chkKomitehOutputReferInEndOfList.TabIndex = 1;
            this.chkKomitehOutputReferInEndOfList.Text = "نسخ ارجاع در انتهای لیست";
            this.chkKomitehOutputReferInEndOfList.UseVisualStyleBackColor = true;
            // 
            // cmbKomitehOutputReferSG
            // 
            this.cmbKomitehOutputReferSG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKomitehOutputReferSG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKomitehOutputReferSG.FormattingEnabled = true;
            this.cmbKomitehOutputReferSG.Items.AddRange(new object[] {
            "21",
            "22"});
            this.cmbKomitehOutputReferSG.Location = new System.Drawing.Point(348, 68);
            this.cmbKomitehOutputReferSG.Name = "cmbKomitehOutputReferSG";
            this.cmbKomitehOutputReferSG.Size = new System.Drawing.Size(65, 22);
            this.cmbKomitehOutputReferSG.TabIndex = 4;
            // 
            // cmbKomitehOutputServiceSG
            // 
            this.cmbKomitehOutputServiceSG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKomitehOutputServiceSG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKomitehOutputServiceSG.FormattingEnabled = true;
            this.cmbKomitehOutputServiceSG.Items.AddRange(new object[] {
            "21",
            "22"});
            this.cmbKomitehOutputServiceSG.Location = new System.Drawing.Point(78, 68);
            this.cmbKomitehOutputServiceSG.Name = "cmbKomitehOutputServiceSG";
            this.cmbKomitehOutputServiceSG.Size = new System.Drawing.Size(65, 22);
            this.cmbKomitehOutputServiceSG.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(149, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "کد تگ SG خدمات:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(419, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "کد تگ SG ارجاع:";
            // 
            // chkKomitehOutputMultiServiceFile
            // 
            this.chkKomitehOutputMultiServiceFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKomitehOutputMultiServiceFile.AutoSize = true;
            this.chkKomitehOutputMultiServiceFile.ForeColor = System.Drawing.Color.Black;
            this.chkKomitehOutputMultiServiceFile.Location = new System.Drawing.Point(89, 45);
            this.chkKomitehOutputMultiServiceFile.Name = "chkKomitehOutputMultiServiceFile";
            this.chkKomitehOutputMultiServiceFile.Size = new System.Drawing.Size(159, 18);
            this.chkKomitehOutputMultiServiceFile.TabIndex = 3;
            this.chkKomitehOutputMultiServiceFile.Text = "هر خدمت در یک فایل مجزا";
            this.chkKomitehOutputMultiServiceFile.UseVisualStyleBackColor = true;
            // 
            // chkKomitehOutputServiceSeparation
            // 
            this.chkKomitehOutputServiceSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKomitehOutputServiceSeparation.AutoSize = true;
            this.chkKomitehOutputServiceSeparation.ForeColor = System.Drawing.Color.Black;
            this.chkKomitehOutputServiceSeparation.Location = new System.Drawing.Point(342, 45);
            this.chkKomitehOutputServiceSeparation.Name = "chkKomitehOutputServiceSeparation";
            this.chkKomitehOutputServiceSeparation.Size = new System.Drawing.Size(166, 18);
            this.chkKomitehOutputServiceSeparation.TabIndex = 2;
            this.chkKomitehOutputServiceSeparation.Text = "تفکیک نسخ خدمات از ویزیت";
            this.chkKomitehOutputServiceSeparation.UseVisualStyleBackColor = true;
            // 
            // chkKomitehOutputReferSeparation
            // 
            this.chkKomitehOutputReferSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkKomitehOutputReferSeparation.AutoSize = true;
            this.chkKomitehOutputReferSeparation.ForeColor = System.Drawing.Color.Black;
            this.chkKomitehOutputReferSeparation.Location = new System.Drawing.Point(326, 26);
            this.chkKomitehOutputReferSeparation.Name = "chkKomitehOutputReferSeparation";
            this.chkKomitehOutputReferSeparation.Size = new System.Drawing.Size(182, 18);
            this.chkKomitehOutputReferSeparation.TabIndex = 0;
            this.chkKomitehOutputReferSeparation.Text = "تفکیک نسخ ارجاع از سایر نسخ";
            this.chkKomitehOutputReferSeparation.UseVisualStyleBackColor = true;
            this.chkKomitehOutputReferSeparation.CheckedChanged += new System.EventHandler(this.chkKomitehOutputReferSeparation_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.chkTaminOutputSeprationForSpecialPres);
            this.groupBox4.Controls.Add(this.chkTaminSeparateVisSer);
            this.groupBox4.Controls.Add(this.chkTaminOutputSeparation);
            this.groupBox4.ForeColor = System.Drawing.Color.Blue;
            this.groupBox4.Location = new System.Drawing.Point(8, 277);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(525, 71);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "تنظیمات خروجی بیمه تامین اجتماعی";
            // 
            // chkTaminOutputSeprationForSpecialPres
            // 
            this.chkTaminOutputSeprationForSpecialPres.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminOutputSeprationForSpecialPres.AutoSize = true;
            this.chkTaminOutputSeprationForSpecialPres.ForeColor = System.Drawing.Color.Black;
            this.chkTaminOutputSeprationForSpecialPres.Location = new System.Drawing.Point(93, 27);
            this.chkTaminOutputSeprationForSpecialPres.Name = "chkTaminOutputSeprationForSpecialPres";
            this.chkTaminOutputSeprationForSpecialPres.Size = new System.Drawing.Size(155, 18);
            this.chkTaminOutputSeprationForSpecialPres.TabIndex = 2;
            this.chkTaminOutputSeprationForSpecialPres.Text = "تفکیک نسخ عادی و خاص";
            this.chkTaminOutputSeprationForSpecialPres.UseVisualStyleBackColor = true;
            // 
            // chkTaminSeparateVisSer
            // 
            this.chkTaminSeparateVisSer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminSeparateVisSer.AutoSize = true;
            this.chkTaminSeparateVisSer.ForeColor = System.Drawing.Color.Black;
            this.chkTaminSeparateVisSer.Location = new System.Drawing.Point(343, 46);
            this.chkTaminSeparateVisSer.Name = "chkTaminSeparateVisSer";
            this.chkTaminSeparateVisSer.Size = new System.Drawing.Size(164, 18);
            this.chkTaminSeparateVisSer.TabIndex = 1;
            this.chkTaminSeparateVisSer.Text = "تفکیک نسخ ویزیت و خدمات";
            this.chkTaminSeparateVisSer.UseVisualStyleBackColor = true;
            // 
            // chkTaminOutputSeparation
            // 
            this.chkTaminOutputSeparation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminOutputSeparation.AutoSize = true;
            this.chkTaminOutputSeparation.ForeColor = System.Drawing.Color.Black;
            this.chkTaminOutputSeparation.Location = new System.Drawing.Point(289, 27);
            this.chkTaminOutputSeparation.Name = "chkTaminOutputSeparation";
            this.chkTaminOutputSeparation.Size = new System.Drawing.Size(218, 18);
            this.chkTaminOutputSeparation.TabIndex = 0;
            this.chkTaminOutputSeparation.Text = "تفکیک نسخ پزشک عمومی از متخصص";
            this.chkTaminOutputSeparation.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(548, 604);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "تنظیمات ورود نسخ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.groupBox17);
            this.panel2.Controls.Add(this.groupBox18);
            this.panel2.Controls.Add(this.groupBox11);
            this.panel2.Controls.Add(this.groupBox6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(542, 598);
            this.panel2.TabIndex = 0;
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox17.Controls.Add(this.chkShowAlarmForBlankPatientName);
            this.groupBox17.Controls.Add(this.groupBox16);
            this.groupBox17.Controls.Add(this.chkCheckDuplicatePrescription);
            this.groupBox17.Controls.Add(this.chkDisableGenderBox);
            this.groupBox17.Controls.Add(this.chkLoadDefaultFamilyForPatient);
            this.groupBox17.ForeColor = System.Drawing.Color.Blue;
            this.groupBox17.Location = new System.Drawing.Point(7, 13);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(524, 192);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "تنظیمات مشترک";
            // 
            // chkShowAlarmForBlankPatientName
            // 
            this.chkShowAlarmForBlankPatientName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowAlarmForBlankPatientName.AutoSize = true;
            this.chkShowAlarmForBlankPatientName.ForeColor = System.Drawing.Color.Black;
            this.chkShowAlarmForBlankPatientName.Location = new System.Drawing.Point(194, 29);
            this.chkShowAlarmForBlankPatientName.Name = "chkShowAlarmForBlankPatientName";
            this.chkShowAlarmForBlankPatientName.Size = new System.Drawing.Size(294, 18);
            this.chkShowAlarmForBlankPatientName.TabIndex = 0;
            this.chkShowAlarmForBlankPatientName.Text = "نمایش هشدار در صورت وارد نکردن نام و نام خانوداگی";
            this.chkShowAlarmForBlankPatientName.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox16.Controls.Add(this.rbDayToYear);
            this.groupBox16.Controls.Add(this.rbYearToDay);
            this.groupBox16.ForeColor = System.Drawing.Color.Black;
            this.groupBox16.Location = new System.Drawing.Point(12, 138);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(502, 44);
            this.groupBox16.TabIndex = 4;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "نحوه ورود تاریخ";
            // 
            // rbDayToYear
            // 
            this.rbDayToYear.AutoSize = true;
            this.rbDayToYear.ForeColor = System.Drawing.Color.Black;
            this.rbDayToYear.Location = new System.Drawing.Point(155, 14);
            this.rbDayToYear.Name = "rbDayToYear";
            this.rbDayToYear.Size = new System.Drawing.Size(94, 18);
            this.rbDayToYear.TabIndex = 1;
            this.rbDayToYear.TabStop = true;
            this.rbDayToYear.Text = "روز، ماه، سال";
            this.rbDayToYear.UseVisualStyleBackColor = true;
            // 
            // rbYearToDay
            // 
            this.rbYearToDay.AutoSize = true;
            this.rbYearToDay.ForeColor = System.Drawing.Color.Black;
            this.rbYearToDay.Location = new System.Drawing.Point(290, 14);
            this.rbYearToDay.Name = "rbYearToDay";
            this.rbYearToDay.Size = new System.Drawing.Size(94, 18);
            this.rbYearToDay.TabIndex = 0;
            this.rbYearToDay.TabStop = true;
            this.rbYearToDay.Text = "سال، ماه، روز";
            this.rbYearToDay.UseVisualStyleBackColor = true;
            // 
            // chkCheckDuplicatePrescription
            // 
            this.chkCheckDuplicatePrescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCheckDuplicatePrescription.AutoSize = true;
            this.chkCheckDuplicatePrescription.ForeColor = System.Drawing.Color.Black;
            this.chkCheckDuplicatePrescription.Location = new System.Drawing.Point(329, 103);
            this.chkCheckDuplicatePrescription.Name = "chkCheckDuplicatePrescription";
            this.chkCheckDuplicatePrescription.Size = new System.Drawing.Size(158, 18);
            this.chkCheckDuplicatePrescription.TabIndex = 3;
            this.chkCheckDuplicatePrescription.Text = "بررسی تکراری بودن نسخه";
            this.chkCheckDuplicatePrescription.UseVisualStyleBackColor = true;
            // 
            // chkDisableGenderBox
            // 
            this.chkDisableGenderBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDisableGenderBox.AutoSize = true;
            this.chkDisableGenderBox.ForeColor = System.Drawing.Color.Black;
            this.chkDisableGenderBox.Location = new System.Drawing.Point(374, 79);
            this.chkDisableGenderBox.Name = "chkDisableGenderBox";
            this.chkDisableGenderBox.Size = new System.Drawing.Size(113, 18);
            this.chkDisableGenderBox.TabIndex = 2;
            this.chkDisableGenderBox.Text = "عدم ثبت جنسیت";
            this.chkDisableGenderBox.UseVisualStyleBackColor = true;
            // 
            // chkLoadDefaultFamilyForPatient
            // 
            this.chkLoadDefaultFamilyForPatient.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLoadDefaultFamilyForPatient.AutoSize = true;
            this.chkLoadDefaultFamilyForPatient.ForeColor = System.Drawing.Color.Black;
            this.chkLoadDefaultFamilyForPatient.Location = new System.Drawing.Point(191, 53);
            this.chkLoadDefaultFamilyForPatient.Name = "chkLoadDefaultFamilyForPatient";
            this.chkLoadDefaultFamilyForPatient.Size = new System.Drawing.Size(297, 18);
            this.chkLoadDefaultFamilyForPatient.TabIndex = 1;
            this.chkLoadDefaultFamilyForPatient.Text = "نمایش لیست نام و  فامیل بیماران در هنگام ورورد نسخ";
            this.chkLoadDefaultFamilyForPatient.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox18.Controls.Add(this.chkNoClearJabnazBox);
            this.groupBox18.Controls.Add(this.chkNirooSetPresDateForLastPresc);
            this.groupBox18.Controls.Add(this.chkNirooPresDateForExpDate);
            this.groupBox18.ForeColor = System.Drawing.Color.Blue;
            this.groupBox18.Location = new System.Drawing.Point(7, 448);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(524, 107);
            this.groupBox18.TabIndex = 3;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "تنظیمات بیمه نیروهای مسلح";
            // 
            // chkNoClearJabnazBox
            // 
            this.chkNoClearJabnazBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNoClearJabnazBox.AutoSize = true;
            this.chkNoClearJabnazBox.ForeColor = System.Drawing.Color.Black;
            this.chkNoClearJabnazBox.Location = new System.Drawing.Point(83, 80);
            this.chkNoClearJabnazBox.Name = "chkNoClearJabnazBox";
            this.chkNoClearJabnazBox.Size = new System.Drawing.Size(406, 18);
            this.chkNoClearJabnazBox.TabIndex = 2;
            this.chkNoClearJabnazBox.Text = "در صورت ثبت نسخه جانباز، تیک جانباز برای نسخه های بعدی نیز باقی بماند.";
            this.chkNoClearJabnazBox.UseVisualStyleBackColor = true;
            // 
            // chkNirooSetPresDateForLastPresc
            // 
            this.chkNirooSetPresDateForLastPresc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooSetPresDateForLastPresc.AutoSize = true;
            this.chkNirooSetPresDateForLastPresc.ForeColor = System.Drawing.Color.Black;
            this.chkNirooSetPresDateForLastPresc.Location = new System.Drawing.Point(93, 56);
            this.chkNirooSetPresDateForLastPresc.Name = "chkNirooSetPresDateForLastPresc";
            this.chkNirooSetPresDateForLastPresc.Size = new System.Drawing.Size(396, 18);
            this.chkNirooSetPresDateForLastPresc.TabIndex = 1;
            this.chkNirooSetPresDateForLastPresc.Text = "با کلیک بر روی آیکن آخرین برگ، تاریخ نسخه در باکس تاریخ اعتبار قرار گیرد.";
            this.chkNirooSetPresDateForLastPresc.UseVisualStyleBackColor = true;
            // 
            // chkNirooPresDateForExpDate
            // 
            this.chkNirooPresDateForExpDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooPresDateForExpDate.AutoSize = true;
            this.chkNirooPresDateForExpDate.ForeColor = System.Drawing.Color.Black;
            this.chkNirooPresDateForExpDate.Location = new System.Drawing.Point(110, 32);
            this.chkNirooPresDateForExpDate.Name = "chkNirooPresDateForExpDate";
            this.chkNirooPresDateForExpDate.Size = new System.Drawing.Size(379, 18);
            this.chkNirooPresDateForExpDate.TabIndex = 0;
            this.chkNirooPresDateForExpDate.Text = "تاریخ نسخه به صورت پیش فرض در قسمت تاریخ اعتبار نسخه قرار گیرد.";
            this.chkNirooPresDateForExpDate.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.Controls.Add(this.chkTaminNoValidityDate);
            this.groupBox11.Controls.Add(this.chkTaminNotCheckSN);
            this.groupBox11.Controls.Add(this.chkTaminNoFocusOptionalBox);
            this.groupBox11.ForeColor = System.Drawing.Color.Blue;
            this.groupBox11.Location = new System.Drawing.Point(7, 335);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(524, 107);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "تنظیمات بیمه تأمین اجتماعی";
            // 
            // chkTaminNoValidityDate
            // 
            this.chkTaminNoValidityDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminNoValidityDate.AutoSize = true;
            this.chkTaminNoValidityDate.ForeColor = System.Drawing.Color.Red;
            this.chkTaminNoValidityDate.Location = new System.Drawing.Point(317, 78);
            this.chkTaminNoValidityDate.Name = "chkTaminNoValidityDate";
            this.chkTaminNoValidityDate.Size = new System.Drawing.Size(170, 18);
            this.chkTaminNoValidityDate.TabIndex = 2;
            this.chkTaminNoValidityDate.Text = "تاریخ اعتبار دفترچه ثبت نشود";
            this.chkTaminNoValidityDate.UseVisualStyleBackColor = true;
            // 
            // chkTaminNotCheckSN
            // 
            this.chkTaminNotCheckSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminNotCheckSN.AutoSize = true;
            this.chkTaminNotCheckSN.ForeColor = System.Drawing.Color.Red;
            this.chkTaminNotCheckSN.Location = new System.Drawing.Point(234, 54);
            this.chkTaminNotCheckSN.Name = "chkTaminNotCheckSN";
            this.chkTaminNotCheckSN.Size = new System.Drawing.Size(254, 18);
            this.chkTaminNotCheckSN.TabIndex = 1;
            this.chkTaminNotCheckSN.Text = "عدم کنترل تعداد رقم در شماره سریال دفترچه";
            this.chkTaminNotCheckSN.UseVisualStyleBackColor = true;
            // 
            // chkTaminNoFocusOptionalBox
            // 
            this.chkTaminNoFocusOptionalBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminNoFocusOptionalBox.AutoSize = true;
            this.chkTaminNoFocusOptionalBox.ForeColor = System.Drawing.Color.Black;
            this.chkTaminNoFocusOptionalBox.Location = new System.Drawing.Point(197, 30);
            this.chkTaminNoFocusOptionalBox.Name = "chkTaminNoFocusOptionalBox";
            this.chkTaminNoFocusOptionalBox.Size = new System.Drawing.Size(290, 18);
            this.chkTaminNoFocusOptionalBox.TabIndex = 0;
            this.chkTaminNoFocusOptionalBox.Text = "حذف موارد اختیاری در ورود نسخ بیمه تامین اجتماعی";
            this.chkTaminNoFocusOptionalBox.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.chkDisableSalamatFamilyDoctorVisit);
            this.groupBox6.Controls.Add(this.chkDisableSalamatPresPageNo);
            this.groupBox6.Controls.Add(this.cmbSalamatDefaultVisit);
            this.groupBox6.Controls.Add(this.chkSalamatDefaultVisit);
            this.groupBox6.ForeColor = System.Drawing.Color.Blue;
            this.groupBox6.Location = new System.Drawing.Point(7, 211);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(524, 117);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "تنظیمات بیمه سلامت";
            // 
            // chkDisableSalamatFamilyDoctorVisit
            // 
            this.chkDisableSalamatFamilyDoctorVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDisableSalamatFamilyDoctorVisit.AutoSize = true;
            this.chkDisableSalamatFamilyDoctorVisit.ForeColor = System.Drawing.Color.Black;
            this.chkDisableSalamatFamilyDoctorVisit.Location = new System.Drawing.Point(287, 81);
            this.chkDisableSalamatFamilyDoctorVisit.Name = "chkDisableSalamatFamilyDoctorVisit";
            this.chkDisableSalamatFamilyDoctorVisit.Size = new System.Drawing.Size(201, 18);
            this.chkDisableSalamatFamilyDoctorVisit.TabIndex = 3;
            this.chkDisableSalamatFamilyDoctorVisit.Text = "عدم ثبت تاریخ ویزیت پزشک خانواده";
            this.chkDisableSalamatFamilyDoctorVisit.UseVisualStyleBackColor = true;
            // 
            // chkDisableSalamatPresPageNo
            // 
            this.chkDisableSalamatPresPageNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDisableSalamatPresPageNo.AutoSize = true;
            this.chkDisableSalamatPresPageNo.ForeColor = System.Drawing.Color.Black;
            this.chkDisableSalamatPresPageNo.Location = new System.Drawing.Point(228, 56);
            this.chkDisableSalamatPresPageNo.Name = "chkDisableSalamatPresPageNo";
            this.chkDisableSalamatPresPageNo.Size = new System.Drawing.Size(260, 18);
            this.chkDisableSalamatPresPageNo.TabIndex = 2;
            this.chkDisableSalamatPresPageNo.Text = "عدم ثبت شماره صفحه دفترچه در بیمه سلامت";
            this.chkDisableSalamatPresPageNo.UseVisualStyleBackColor = true;
            // 
            // cmbSalamatDefaultVisit
            // 
            this.cmbSalamatDefaultVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSalamatDefaultVisit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalamatDefaultVisit.FormattingEnabled = true;
            this.cmbSalamatDefaultVisit.Location = new System.Drawing.Point(181, 28);
            this.cmbSalamatDefaultVisit.Name = "cmbSalamatDefaultVisit";
            this.cmbSalamatDefaultVisit.Size = new System.Drawing.Size(157, 22);
            this.cmbSalamatDefaultVisit.TabIndex = 1;
            // 
            // chkSalamatDefaultVisit
            // 
            this.chkSalamatDefaultVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamatDefaultVisit.AutoSize = true;
            this.chkSalamatDefaultVisit.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatDefaultVisit.Location = new System.Drawing.Point(341, 30);
            this.chkSalamatDefaultVisit.Name = "chkSalamatDefaultVisit";
            this.chkSalamatDefaultVisit.Size = new System.Drawing.Size(148, 18);
            this.chkSalamatDefaultVisit.TabIndex = 0;
            this.chkSalamatDefaultVisit.Text = "انتخاب ویزیت پیش فرض:";
            this.chkSalamatDefaultVisit.UseVisualStyleBackColor = true;
            this.chkSalamatDefaultVisit.CheckedChanged += new System.EventHandler(this.chkSalamatDefaultVisit_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(548, 604);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "تنظیمات محاسبات";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.groupBox13);
            this.panel4.Controls.Add(this.groupBox9);
            this.panel4.Controls.Add(this.groupBox8);
            this.panel4.Controls.Add(this.groupBox7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel4.Size = new System.Drawing.Size(542, 598);
            this.panel4.TabIndex = 0;
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox13.Controls.Add(this.chkCalcReductionK2OnSum);
            this.groupBox13.ForeColor = System.Drawing.Color.Blue;
            this.groupBox13.Location = new System.Drawing.Point(8, 248);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(525, 68);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "محاسبات مشترک سازمان های بیمه گر";
            // 
            // chkCalcReductionK2OnSum
            // 
            this.chkCalcReductionK2OnSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCalcReductionK2OnSum.AutoSize = true;
            this.chkCalcReductionK2OnSum.ForeColor = System.Drawing.Color.Black;
            this.chkCalcReductionK2OnSum.Location = new System.Drawing.Point(264, 32);
            this.chkCalcReductionK2OnSum.Name = "chkCalcReductionK2OnSum";
            this.chkCalcReductionK2OnSum.Size = new System.Drawing.Size(225, 18);
            this.chkCalcReductionK2OnSum.TabIndex = 0;
            this.chkCalcReductionK2OnSum.Text = "تخفیف کا دوم در جمع کل محاسبه شود";
            this.chkCalcReductionK2OnSum.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.chkTaminCalcK2PatientShare);
            this.groupBox9.ForeColor = System.Drawing.Color.Blue;
            this.groupBox9.Location = new System.Drawing.Point(8, 174);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(525, 68);
            this.groupBox9.TabIndex = 2;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "تنظیمات بیمه تامین اجتماعی";
            // 
            // chkTaminCalcK2PatientShare
            // 
            this.chkTaminCalcK2PatientShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminCalcK2PatientShare.AutoSize = true;
            this.chkTaminCalcK2PatientShare.ForeColor = System.Drawing.Color.Black;
            this.chkTaminCalcK2PatientShare.Location = new System.Drawing.Point(290, 30);
            this.chkTaminCalcK2PatientShare.Name = "chkTaminCalcK2PatientShare";
            this.chkTaminCalcK2PatientShare.Size = new System.Drawing.Size(198, 18);
            this.chkTaminCalcK2PatientShare.TabIndex = 0;
            this.chkTaminCalcK2PatientShare.Text = "سهم بیمار از کا دوم محاسبه شود";
            this.chkTaminCalcK2PatientShare.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.chkNirooLowWeakCalc);
            this.groupBox8.Controls.Add(this.chkNirooCalcK2PatientShare);
            this.groupBox8.ForeColor = System.Drawing.Color.Blue;
            this.groupBox8.Location = new System.Drawing.Point(8, 75);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(525, 92);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "تنظیمات بیمه نیروهای مسلح";
            // 
            // chkNirooLowWeakCalc
            // 
            this.chkNirooLowWeakCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooLowWeakCalc.AutoSize = true;
            this.chkNirooLowWeakCalc.ForeColor = System.Drawing.Color.Black;
            this.chkNirooLowWeakCalc.Location = new System.Drawing.Point(134, 52);
            this.chkNirooLowWeakCalc.Name = "chkNirooLowWeakCalc";
            this.chkNirooLowWeakCalc.Size = new System.Drawing.Size(354, 18);
            this.chkNirooLowWeakCalc.TabIndex = 4;
            this.chkNirooLowWeakCalc.Text = "محاسبه تعرفه مراکز وابسته به نیروهای مسلح مناطق کم برخوردار";
            this.chkNirooLowWeakCalc.UseVisualStyleBackColor = true;
            // 
            // chkNirooCalcK2PatientShare
            // 
            this.chkNirooCalcK2PatientShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooCalcK2PatientShare.AutoSize = true;
            this.chkNirooCalcK2PatientShare.ForeColor = System.Drawing.Color.Black;
            this.chkNirooCalcK2PatientShare.Location = new System.Drawing.Point(290, 30);
            this.chkNirooCalcK2PatientShare.Name = "chkNirooCalcK2PatientShare";
            this.chkNirooCalcK2PatientShare.Size = new System.Drawing.Size(198, 18);
            this.chkNirooCalcK2PatientShare.TabIndex = 0;
            this.chkNirooCalcK2PatientShare.Text = "سهم بیمار از کا دوم محاسبه شود";
            this.chkNirooCalcK2PatientShare.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.chkSalamatCalcK2PatientShare);
            this.groupBox7.ForeColor = System.Drawing.Color.Blue;
            this.groupBox7.Location = new System.Drawing.Point(8, 1);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(525, 68);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "تنظیمات بیمه سلامت";
            // 
            // chkSalamatCalcK2PatientShare
            // 
            this.chkSalamatCalcK2PatientShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamatCalcK2PatientShare.AutoSize = true;
            this.chkSalamatCalcK2PatientShare.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatCalcK2PatientShare.Location = new System.Drawing.Point(290, 30);
            this.chkSalamatCalcK2PatientShare.Name = "chkSalamatCalcK2PatientShare";
            this.chkSalamatCalcK2PatientShare.Size = new System.Drawing.Size(198, 18);
            this.chkSalamatCalcK2PatientShare.TabIndex = 0;
            this.chkSalamatCalcK2PatientShare.Text = "سهم بیمار از کا دوم محاسبه شود";
            this.chkSalamatCalcK2PatientShare.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(548, 604);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "انتخاب روکش بیمه";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.groupBox15);
            this.panel5.Controls.Add(this.groupBox10);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel5.Size = new System.Drawing.Size(542, 598);
            this.panel5.TabIndex = 3;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.Controls.Add(this.chkTaminCoverGroupByDoctorDegree);
            this.groupBox15.ForeColor = System.Drawing.Color.Blue;
            this.groupBox15.Location = new System.Drawing.Point(8, 198);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(524, 105);
            this.groupBox15.TabIndex = 3;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "روکش بیمه تامین اجتماعی";
            // 
            // chkTaminCoverGroupByDoctorDegree
            // 
            this.chkTaminCoverGroupByDoctorDegree.AutoSize = true;
            this.chkTaminCoverGroupByDoctorDegree.ForeColor = System.Drawing.Color.Black;
            this.chkTaminCoverGroupByDoctorDegree.Location = new System.Drawing.Point(121, 37);
            this.chkTaminCoverGroupByDoctorDegree.Name = "chkTaminCoverGroupByDoctorDegree";
            this.chkTaminCoverGroupByDoctorDegree.Size = new System.Drawing.Size(390, 18);
            this.chkTaminCoverGroupByDoctorDegree.TabIndex = 0;
            this.chkTaminCoverGroupByDoctorDegree.Text = "ایجاد روکش کد F1105/03 به تفکیک رده علمی پزشک (گزارش پیشرفته)";
            this.chkTaminCoverGroupByDoctorDegree.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.Controls.Add(this.pb09FM00102);
            this.groupBox10.Controls.Add(this.pb09FM00103);
            this.groupBox10.Controls.Add(this.rb09FM00102);
            this.groupBox10.Controls.Add(this.rb09FM00103);
            this.groupBox10.ForeColor = System.Drawing.Color.Blue;
            this.groupBox10.Location = new System.Drawing.Point(8, 1);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(524, 219);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "روکش بیمه سلامت";
            // 
            // pb09FM00102
            // 
            this.pb09FM00102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb09FM00102.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb09FM00102.Location = new System.Drawing.Point(426, 54);
            this.pb09FM00102.Name = "pb09FM00102";
            this.pb09FM00102.Size = new System.Drawing.Size(84, 89);
            this.pb09FM00102.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb09FM00102.TabIndex = 1;
            this.pb09FM00102.TabStop = false;
            // 
            // pb09FM00103
            // 
            this.pb09FM00103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb09FM00103.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb09FM00103.Location = new System.Drawing.Point(305, 54);
            this.pb09FM00103.Name = "pb09FM00103";
            this.pb09FM00103.Size = new System.Drawing.Size(84, 89);
            this.pb09FM00103.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb09FM00103.TabIndex = 1;
            this.pb09FM00103.TabStop = false;
            // 
            // rb09FM00102
            // 
            this.rb09FM00102.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb09FM00102.AutoSize = true;
            this.rb09FM00102.ForeColor = System.Drawing.Color.Black;
            this.rb09FM00102.Location = new System.Drawing.Point(421, 30);
            this.rb09FM00102.Name = "rb09FM00102";
            this.rb09FM00102.Size = new System.Drawing.Size(89, 18);
            this.rb09FM00102.TabIndex = 0;
            this.rb09FM00102.TabStop = true;
            this.rb09FM00102.Text = "09FM00102";
            this.rb09FM00102.UseVisualStyleBackColor = true;
            // 
            // rb09FM00103
            // 
            this.rb09FM00103.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb09FM00103.AutoSize = true;
            this.rb09FM00103.ForeColor = System.Drawing.Color.Black;
            this.rb09FM00103.Location = new System.Drawing.Point(300, 30);
            this.rb09FM00103.Name = "rb09FM00103";
            this.rb09FM00103.Size = new System.Drawing.Size(89, 18);
            this.rb09FM00103.TabIndex = 1;
            this.rb09FM00103.TabStop = true;
            this.rb09FM00103.Text = "09FM00103";
            this.rb09FM00103.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel6);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(548, 604);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "فرمت خروجی بیمه";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.groupBox14);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(542, 598);
            this.panel6.TabIndex = 6;
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.label4);
            this.groupBox14.Controls.Add(this.cmbOptOutputEncoding);
            this.groupBox14.ForeColor = System.Drawing.Color.Blue;
            this.groupBox14.Location = new System.Drawing.Point(8, 1);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(524, 87);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "تنظیمات خروجی نرم افزار بینایی سنجی:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(379, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "فرمت خروجی فایل:";
            // 
            // cmbOptOutputEncoding
            // 
            this.cmbOptOutputEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbOptOutputEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptOutputEncoding.FormattingEnabled = true;
            this.cmbOptOutputEncoding.Items.AddRange(new object[] {
            "ANSI (پیش فرض)",
            "UTF8",
            "Unicode"});
            this.cmbOptOutputEncoding.Location = new System.Drawing.Point(230, 37);
            this.cmbOptOutputEncoding.Name = "cmbOptOutputEncoding";
            this.cmbOptOutputEncoding.Size = new System.Drawing.Size(143, 22);
            this.cmbOptOutputEncoding.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(209, 638);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(285, 638);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 29);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "ثبت";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chkOtherInsSeparateInsuranceBox
            // 
            this.chkOtherInsSeparateInsuranceBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkOtherInsSeparateInsuranceBox.AutoSize = true;
            this.chkOtherInsSeparateInsuranceBox.ForeColor = System.Drawing.Color.Black;
            this.chkOtherInsSeparateInsuranceBox.Location = new System.Drawing.Point(52, 39);
            this.chkOtherInsSeparateInsuranceBox.Name = "chkOtherInsSeparateInsuranceBox";
            this.chkOtherInsSeparateInsuranceBox.Size = new System.Drawing.Size(195, 18);
            this.chkOtherInsSeparateInsuranceBox.TabIndex = 4;
            this.chkOtherInsSeparateInsuranceBox.Text = "تفکیک نسخ براساس صندوق بیمه";
            this.chkOtherInsSeparateInsuranceBox.UseVisualStyleBackColor = true;
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 674);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(582, 713);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(582, 713);
            this.Name = "frmParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پارامترهای سیستم";
            this.Load += new System.EventHandler(this.frmParameters_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM00102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM00103)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkSalamatOutputSeparation;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkNirooOutputJanbazSeparation;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkKomitehOutputReferSeparation;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkTaminOutputSeparation;
        private System.Windows.Forms.CheckBox chkTaminSeparateVisSer;
        private System.Windows.Forms.CheckBox chkSalamatSeparateVisSer;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckedListBox checkedListBoxSort;
        private BralaTix.ParizButton btnDefaultSort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbKomitehOutputReferSG;
        private System.Windows.Forms.ComboBox cmbKomitehOutputServiceSG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkKomitehOutputMultiServiceFile;
        private System.Windows.Forms.CheckBox chkKomitehOutputServiceSeparation;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cmbSalamatDefaultVisit;
        private System.Windows.Forms.CheckBox chkSalamatDefaultVisit;
        private System.Windows.Forms.CheckBox chkNirooReportJanbazSeparation;
        private System.Windows.Forms.CheckBox chkKomitehOutputReferInEndOfList;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox chkSalamatCalcK2PatientShare;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox chkTaminCalcK2PatientShare;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox chkNirooCalcK2PatientShare;
        private System.Windows.Forms.CheckBox chkTaminOutputSeprationForSpecialPres;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.PictureBox pb09FM00102;
        private System.Windows.Forms.PictureBox pb09FM00103;
        private System.Windows.Forms.RadioButton rb09FM00102;
        private System.Windows.Forms.RadioButton rb09FM00103;
        private System.Windows.Forms.CheckBox chkJanbazInEndOfList;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox chkTaminNotCheckSN;
        private System.Windows.Forms.CheckBox chkDisableSalamatPresPageNo;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.CheckBox chkCalcReductionK2OnSum;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbOptOutputEncoding;
        private System.Windows.Forms.CheckBox chkMergeSalamatAndKomiteh;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.CheckBox chkTaminCoverGroupByDoctorDegree;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.CheckBox chkShowAlarmForBlankPatientName;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.RadioButton rbDayToYear;
        private System.Windows.Forms.RadioButton rbYearToDay;
        private System.Windows.Forms.CheckBox chkLoadDefaultFamilyForPatient;
        private System.Windows.Forms.CheckBox chkTaminNoFocusOptionalBox;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox cmbNaftOutputSeparationByDoctorSpecialty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkNaftSeparateInsuranceBox;
        private System.Windows.Forms.CheckBox chkDisableSalamatFamilyDoctorVisit;
        private System.Windows.Forms.CheckBox chkDisableGenderBox;
        private System.Windows.Forms.CheckBox chkNirooEqualPcAndMcTag;
        private System.Windows.Forms.CheckBox chkNirooRowNumberAlwaysStartFrom1;
        private System.Windows.Forms.CheckBox chkTaminNoValidityDate;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.CheckBox chkNirooPresDateForExpDate;
        private System.Windows.Forms.CheckBox chkCheckDuplicatePrescription;
        private System.Windows.Forms.CheckBox chkNirooLowWeakCalc;
        private System.Windows.Forms.CheckBox chkNaftSeparateVisSer;
        private System.Windows.Forms.CheckBox chkNirooSetPresDateForLastPresc;
        private System.Windows.Forms.CheckBox chkNoClearJabnazBox;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.CheckBox chkOtherInsSeparateVisSer;
        private System.Windows.Forms.ComboBox cmbOtherInsOutputSeparationByDoctorSpecialty;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkOtherInsSeparateInsuranceBox;
    }
}
