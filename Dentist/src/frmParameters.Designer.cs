using BralaTix;

namespace Dentist
{
    partial class frmParameters
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkTaminRoundAfterCalcQuantity = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkNirooPresDateForExpDate = new System.Windows.Forms.CheckBox();
            this.chkShowMessageOnEmptyPatientName = new System.Windows.Forms.CheckBox();
            this.chkShowBirthDateInDataEntryForm = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnDefaultSort = new BralaTix.ParizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxSort = new System.Windows.Forms.CheckedListBox();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnSave = new BralaTix.ParizButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSalamatDefaultVisit = new System.Windows.Forms.ComboBox();
            this.chkSalamatDefaultVisit = new System.Windows.Forms.CheckBox();
            this.chkSalamatVisitFirstInOutput = new System.Windows.Forms.CheckBox();
            this.chkSalamatVisits = new System.Windows.Forms.CheckBox();
            this.chkAdvReportServiceByForm09FM0300 = new System.Windows.Forms.CheckBox();
            this.chkSalamtCoverCalculateMethod = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkNJanbazFirstInOutput = new System.Windows.Forms.CheckBox();
            this.chkNirooRowNumberAlwaysStartFrom1 = new System.Windows.Forms.CheckBox();
            this.chkNirooConfirmPresInSeparateList = new System.Windows.Forms.CheckBox();
            this.chkNirooCoverCalculateMethod = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(537, 659);
            this.panel1.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.chkTaminRoundAfterCalcQuantity);
            this.groupBox4.ForeColor = System.Drawing.Color.Blue;
            this.groupBox4.Location = new System.Drawing.Point(11, 451);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(513, 43);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "تنظیمات بیمه تامین اجتماعی";
            // 
            // chkTaminRoundAfterCalcQuantity
            // 
            this.chkTaminRoundAfterCalcQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkTaminRoundAfterCalcQuantity.AutoSize = true;
            this.chkTaminRoundAfterCalcQuantity.ForeColor = System.Drawing.Color.Black;
            this.chkTaminRoundAfterCalcQuantity.Location = new System.Drawing.Point(289, 19);
            this.chkTaminRoundAfterCalcQuantity.Name = "chkTaminRoundAfterCalcQuantity";
            this.chkTaminRoundAfterCalcQuantity.Size = new System.Drawing.Size(203, 18);
            this.chkTaminRoundAfterCalcQuantity.TabIndex = 0;
            this.chkTaminRoundAfterCalcQuantity.Text = "مبالغ پس از محاسبه تعداد رند شود";
            this.chkTaminRoundAfterCalcQuantity.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkNirooPresDateForExpDate);
            this.groupBox3.Controls.Add(this.chkShowMessageOnEmptyPatientName);
            this.groupBox3.Controls.Add(this.chkShowBirthDateInDataEntryForm);
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Location = new System.Drawing.Point(11, 500);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(513, 109);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تنظیمات فرم ورود نسخ";
            // 
            // chkNirooPresDateForExpDate
            // 
            this.chkNirooPresDateForExpDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooPresDateForExpDate.AutoSize = true;
            this.chkNirooPresDateForExpDate.ForeColor = System.Drawing.Color.Black;
            this.chkNirooPresDateForExpDate.Location = new System.Drawing.Point(8, 73);
            this.chkNirooPresDateForExpDate.Name = "chkNirooPresDateForExpDate";
            this.chkNirooPresDateForExpDate.Size = new System.Drawing.Size(484, 18);
            this.chkNirooPresDateForExpDate.TabIndex = 2;
            this.chkNirooPresDateForExpDate.Text = "تاریخ نسخه به صورت پیش فرض در قسمت تاریخ اعتبار نسخه قرار گیرد(بیمه نیروهای مسلح" +
    ")";
            this.chkNirooPresDateForExpDate.UseVisualStyleBackColor = true;
            // 
            // chkShowMessageOnEmptyPatientName
            // 
            this.chkShowMessageOnEmptyPatientName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowMessageOnEmptyPatientName.AutoSize = true;
            this.chkShowMessageOnEmptyPatientName.ForeColor = System.Drawing.Color.Black;
            this.chkShowMessageOnEmptyPatientName.Location = new System.Drawing.Point(198, 49);
            this.chkShowMessageOnEmptyPatientName.Name = "chkShowMessageOnEmptyPatientName";
            this.chkShowMessageOnEmptyPatientName.Size = new System.Drawing.Size(294, 18);
            this.chkShowMessageOnEmptyPatientName.TabIndex = 1;
            this.chkShowMessageOnEmptyPatientName.Text = "نمایش هشدار در صورت وارد نکردن نام و نام خانوادگی";
            this.chkShowMessageOnEmptyPatientName.UseVisualStyleBackColor = true;
            // 
            // chkShowBirthDateInDataEntryForm
            // 
            this.chkShowBirthDateInDataEntryForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowBirthDateInDataEntryForm.AutoSize = true;
            this.chkShowBirthDateInDataEntryForm.ForeColor = System.Drawing.Color.Black;
            this.chkShowBirthDateInDataEntryForm.Location = new System.Drawing.Point(352, 25);
            this.chkShowBirthDateInDataEntryForm.Name = "chkShowBirthDateInDataEntryForm";
            this.chkShowBirthDateInDataEntryForm.Size = new System.Drawing.Size(140, 18);
            this.chkShowBirthDateInDataEntryForm.TabIndex = 0;
            this.chkShowBirthDateInDataEntryForm.Text = "نمایش باکس تاریخ تولد";
            this.chkShowBirthDateInDataEntryForm.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.btnDefaultSort);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.checkedListBoxSort);
            this.groupBox5.ForeColor = System.Drawing.Color.Blue;
            this.groupBox5.Location = new System.Drawing.Point(11, 298);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(513, 147);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "تنظیمات مربوط به مرتب سازی نسخ در خروجی بیمه";
            // 
            // btnDefaultSort
            // 
            this.btnDefaultSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDefaultSort.ButtonMode = BralaTix.ParizButton.Mode.Write;
            this.btnDefaultSort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnDefaultSort.ForeColor = System.Drawing.Color.Black;
            this.btnDefaultSort.Image = global::Dentist.Properties.Resources.blank;
            this.btnDefaultSort.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDefaultSort.Location = new System.Drawing.Point(103, 106);
            this.btnDefaultSort.Name = "btnDefaultSort";
            this.btnDefaultSort.Size = new System.Drawing.Size(107, 29);
            this.btnDefaultSort.TabIndex = 2;
            this.btnDefaultSort.Text = "حالت پیش فرض";
            this.btnDefaultSort.TextAdv = "حالت پیش فرض";
            this.btnDefaultSort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDefaultSort.Click += new System.EventHandler(this.btnDefaultSort_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(46, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 71);
            this.label1.TabIndex = 1;
            this.label1.Text = "برای تغییر اولویت مرتب سازی، گزینه مورد نظر را با موس جابجا نمایید. و برای فعال" +
                " یا غیرفعال کردن بر روی گزینه مورد نظر دو بار کلیک نمایید.";
            // 
            // checkedListBoxSort
            // 
            this.checkedListBoxSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxSort.CheckOnClick = true;
            this.checkedListBoxSort.FormattingEnabled = true;
            this.checkedListBoxSort.Location = new System.Drawing.Point(294, 29);
            this.checkedListBoxSort.Name = "checkedListBoxSort";
            this.checkedListBoxSort.Size = new System.Drawing.Size(198, 106);
            this.checkedListBoxSort.TabIndex = 0;
            this.checkedListBoxSort.DragDrop += new System.Windows.Forms.DragEventHandler(this.checkedListBoxSort_DragDrop);
            this.checkedListBoxSort.DragOver += new System.Windows.Forms.DragEventHandler(this.checkedListBoxSort_DragOver);
            this.checkedListBoxSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxSort_MouseDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Close;
            this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(194, 616);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 29);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Image = global::Dentist.Properties.Resources.blank;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(270, 616);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 29);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "ثبت";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbSalamatDefaultVisit);
            this.groupBox1.Controls.Add(this.chkSalamatDefaultVisit);
            this.groupBox1.Controls.Add(this.chkSalamatVisitFirstInOutput);
            this.groupBox1.Controls.Add(this.chkSalamatVisits);
            this.groupBox1.Controls.Add(this.chkAdvReportServiceByForm09FM0300);
            this.groupBox1.Controls.Add(this.chkSalamtCoverCalculateMethod);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(11, 140);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(513, 152);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تنظیمات بیمه سلامت";
            // 
            // cmbSalamatDefaultVisit
            // 
            this.cmbSalamatDefaultVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSalamatDefaultVisit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSalamatDefaultVisit.FormattingEnabled = true;
            this.cmbSalamatDefaultVisit.Location = new System.Drawing.Point(185, 121);
            this.cmbSalamatDefaultVisit.Name = "cmbSalamatDefaultVisit";
            this.cmbSalamatDefaultVisit.Size = new System.Drawing.Size(157, 22);
            this.cmbSalamatDefaultVisit.TabIndex = 5;
            this.cmbSalamatDefaultVisit.Visible = false;
            // 
            // chkSalamatDefaultVisit
            // 
            this.chkSalamatDefaultVisit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamatDefaultVisit.AutoSize = true;
            this.chkSalamatDefaultVisit.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatDefaultVisit.Location = new System.Drawing.Point(344, 123);
            this.chkSalamatDefaultVisit.Name = "chkSalamatDefaultVisit";
            this.chkSalamatDefaultVisit.Size = new System.Drawing.Size(148, 18);
            this.chkSalamatDefaultVisit.TabIndex = 4;
            this.chkSalamatDefaultVisit.Text = "انتخاب ویزیت پیش فرض:";
            this.chkSalamatDefaultVisit.UseVisualStyleBackColor = true;
            this.chkSalamatDefaultVisit.Visible = false;
            this.chkSalamatDefaultVisit.CheckedChanged += new System.EventHandler(this.chkSalamatDefaultVisit_CheckedChanged);
            // 
            // chkSalamatVisitFirstInOutput
            // 
            this.chkSalamatVisitFirstInOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamatVisitFirstInOutput.AutoSize = true;
            this.chkSalamatVisitFirstInOutput.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatVisitFirstInOutput.Location = new System.Drawing.Point(292, 27);
            this.chkSalamatVisitFirstInOutput.Name = "chkSalamatVisitFirstInOutput";
            this.chkSalamatVisitFirstInOutput.Size = new System.Drawing.Size(200, 18);
            this.chkSalamatVisitFirstInOutput.TabIndex = 0;
            this.chkSalamatVisitFirstInOutput.Text = "ویزیت ها در ابتدای گزارش قرار گیرد";
            this.chkSalamatVisitFirstInOutput.UseVisualStyleBackColor = true;
            // 
            // chkSalamatVisits
            // 
            this.chkSalamatVisits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamatVisits.AutoSize = true;
            this.chkSalamatVisits.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatVisits.Location = new System.Drawing.Point(247, 51);
            this.chkSalamatVisits.Name = "chkSalamatVisits";
            this.chkSalamatVisits.Size = new System.Drawing.Size(245, 18);
            this.chkSalamatVisits.TabIndex = 1;
            this.chkSalamatVisits.Text = "نمایش کدهای ویزیت بیمه سلامت به تفکیک";
            this.chkSalamatVisits.UseVisualStyleBackColor = true;
            // 
            // chkAdvReportServiceByForm09FM0300
            // 
            this.chkAdvReportServiceByForm09FM0300.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAdvReportServiceByForm09FM0300.AutoSize = true;
            this.chkAdvReportServiceByForm09FM0300.ForeColor = System.Drawing.Color.Black;
            this.chkAdvReportServiceByForm09FM0300.Location = new System.Drawing.Point(149, 99);
            this.chkAdvReportServiceByForm09FM0300.Name = "chkAdvReportServiceByForm09FM0300";
            this.chkAdvReportServiceByForm09FM0300.Size = new System.Drawing.Size(343, 18);
            this.chkAdvReportServiceByForm09FM0300.TabIndex = 3;
            this.chkAdvReportServiceByForm09FM0300.Text = "نمایش فرم 09FM0300 در گزارش پیشرفته خدمات بیمه سلامت";
            this.chkAdvReportServiceByForm09FM0300.UseVisualStyleBackColor = true;
            // 
            // chkSalamtCoverCalculateMethod
            // 
            this.chkSalamtCoverCalculateMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSalamtCoverCalculateMethod.AutoSize = true;
            this.chkSalamtCoverCalculateMethod.ForeColor = System.Drawing.Color.Black;
            this.chkSalamtCoverCalculateMethod.Location = new System.Drawing.Point(46, 75);
            this.chkSalamtCoverCalculateMethod.Name = "chkSalamtCoverCalculateMethod";
            this.chkSalamtCoverCalculateMethod.Size = new System.Drawing.Size(446, 18);
            this.chkSalamtCoverCalculateMethod.TabIndex = 2;
            this.chkSalamtCoverCalculateMethod.Text = "در روکش بیمه، نسخ دارای ویزیت و خدمت همزمان، فقط در آمار خدمت محاسبه شود";
            this.chkSalamtCoverCalculateMethod.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.chkNJanbazFirstInOutput);
            this.groupBox2.Controls.Add(this.chkNirooRowNumberAlwaysStartFrom1);
            this.groupBox2.Controls.Add(this.chkNirooConfirmPresInSeparateList);
            this.groupBox2.Controls.Add(this.chkNirooCoverCalculateMethod);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(11, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(513, 125);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "تنظیمات خروجی بیمه نیروهای مسلح";
            // 
            // chkNJanbazFirstInOutput
            // 
            this.chkNJanbazFirstInOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNJanbazFirstInOutput.AutoSize = true;
            this.chkNJanbazFirstInOutput.ForeColor = System.Drawing.Color.Black;
            this.chkNJanbazFirstInOutput.Location = new System.Drawing.Point(137, 24);
            this.chkNJanbazFirstInOutput.Name = "chkNJanbazFirstInOutput";
            this.chkNJanbazFirstInOutput.Size = new System.Drawing.Size(355, 18);
            this.chkNJanbazFirstInOutput.TabIndex = 0;
            this.chkNJanbazFirstInOutput.Text = "نسخ جانبازان در ابتدای فایل خروجی بیمه و گزارش چاپی قرار گیرد";
            this.chkNJanbazFirstInOutput.UseVisualStyleBackColor = true;
            // 
            // chkNirooRowNumberAlwaysStartFrom1
            // 
            this.chkNirooRowNumberAlwaysStartFrom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooRowNumberAlwaysStartFrom1.AutoSize = true;
            this.chkNirooRowNumberAlwaysStartFrom1.ForeColor = System.Drawing.Color.Black;
            this.chkNirooRowNumberAlwaysStartFrom1.Location = new System.Drawing.Point(154, 96);
            this.chkNirooRowNumberAlwaysStartFrom1.Name = "chkNirooRowNumberAlwaysStartFrom1";
            this.chkNirooRowNumberAlwaysStartFrom1.Size = new System.Drawing.Size(338, 18);
            this.chkNirooRowNumberAlwaysStartFrom1.TabIndex = 3;
            this.chkNirooRowNumberAlwaysStartFrom1.Text = "شمارنده نسخ در فایلهای مختلف همیشه از عدد 1 شروع شود";
            this.chkNirooRowNumberAlwaysStartFrom1.UseVisualStyleBackColor = true;
            // 
            // chkNirooConfirmPresInSeparateList
            // 
            this.chkNirooConfirmPresInSeparateList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooConfirmPresInSeparateList.AutoSize = true;
            this.chkNirooConfirmPresInSeparateList.ForeColor = System.Drawing.Color.Black;
            this.chkNirooConfirmPresInSeparateList.Location = new System.Drawing.Point(232, 72);
            this.chkNirooConfirmPresInSeparateList.Name = "chkNirooConfirmPresInSeparateList";
            this.chkNirooConfirmPresInSeparateList.Size = new System.Drawing.Size(260, 18);
            this.chkNirooConfirmPresInSeparateList.TabIndex = 2;
            this.chkNirooConfirmPresInSeparateList.Text = "تفکیک نسخ تأیید پزشک معتمد در لیست چاپی";
            this.chkNirooConfirmPresInSeparateList.UseVisualStyleBackColor = true;
            // 
            // chkNirooCoverCalculateMethod
            // 
            this.chkNirooCoverCalculateMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNirooCoverCalculateMethod.AutoSize = true;
            this.chkNirooCoverCalculateMethod.ForeColor = System.Drawing.Color.Black;
            this.chkNirooCoverCalculateMethod.Location = new System.Drawing.Point(46, 48);
            this.chkNirooCoverCalculateMethod.Name = "chkNirooCoverCalculateMethod";
            this.chkNirooCoverCalculateMethod.Size = new System.Drawing.Size(446, 18);
            this.chkNirooCoverCalculateMethod.TabIndex = 1;
            this.chkNirooCoverCalculateMethod.Text = "در روکش بیمه، نسخ دارای ویزیت و خدمت همزمان، فقط در آمار خدمت محاسبه شود";
            this.chkNirooCoverCalculateMethod.UseVisualStyleBackColor = true;
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 659);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(553, 698);
            this.MinimumSize = new System.Drawing.Size(553, 698);
            this.Name = "frmParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پارامترهای سیستم";
            this.Load += new System.EventHandler(this.frmParameters_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private ParizButton btnCancel;
        private ParizButton btnSave;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkNJanbazFirstInOutput;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkSalamtCoverCalculateMethod;
        private System.Windows.Forms.CheckBox chkSalamatVisits;
        private System.Windows.Forms.GroupBox groupBox5;
        private ParizButton btnDefaultSort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox checkedListBoxSort;
        private System.Windows.Forms.CheckBox chkSalamatVisitFirstInOutput;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkShowBirthDateInDataEntryForm;
        private System.Windows.Forms.CheckBox chkShowMessageOnEmptyPatientName;
        private System.Windows.Forms.CheckBox chkAdvReportServiceByForm09FM0300;
        private System.Windows.Forms.CheckBox chkNirooConfirmPresInSeparateList;
        private System.Windows.Forms.CheckBox chkNirooCoverCalculateMethod;
        private System.Windows.Forms.CheckBox chkNirooRowNumberAlwaysStartFrom1;
        private System.Windows.Forms.ComboBox cmbSalamatDefaultVisit;
        private System.Windows.Forms.CheckBox chkSalamatDefaultVisit;
        private System.Windows.Forms.CheckBox chkNirooPresDateForExpDate;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkTaminRoundAfterCalcQuantity;
    }
}
