namespace ObraLix.SpecialReport
{
    partial class frmSpecialReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpecialReport));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnShowReport = new BralaTix.ParizButton();
            this.cmbReportType = new System.Windows.Forms.ComboBox();
            this.ntxtYear = new BralaTix.NumberTextBox();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnShowReport);
            this.panel1.Controls.Add(this.cmbReportType);
            this.panel1.Controls.Add(this.ntxtYear);
            this.panel1.Controls.Add(this.cbMonth);
            this.panel1.Controls.Add(this.cbInsurance);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(442, 243);
            this.panel1.TabIndex = 0;
            // 
            // btnShowReport
            // 
            this.btnShowReport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnShowReport.ButtonMode = BralaTix.ParizButton.Mode.Report;
            this.btnShowReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnShowReport.Image = ((System.Drawing.Image)(resources.GetObject("btnShowReport.Image")));
            this.btnShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowReport.Location = new System.Drawing.Point(163, 183);
            this.btnShowReport.Name = "btnShowReport";
            this.btnShowReport.Size = new System.Drawing.Size(115, 35);
            this.btnShowReport.TabIndex = 4;
            this.btnShowReport.Text = "نمایش گزارش";
            this.btnShowReport.TextAdv = "نمایش گزارش";
            this.btnShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowReport.Click += new System.EventHandler(this.btnShowReport_Click);
            // 
            // cmbReportType
            // 
            this.cmbReportType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportType.FormattingEnabled = true;
            this.cmbReportType.Location = new System.Drawing.Point(26, 136);
            this.cmbReportType.Name = "cmbReportType";
            this.cmbReportType.Size = new System.Drawing.Size(312, 22);
            this.cmbReportType.TabIndex = 3;
            // 
            // ntxtYear
            // 
            this.ntxtYear._BackColor = System.Drawing.SystemColors.Window;
            this.ntxtYear._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtYear._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtYear._Text = "";
            this.ntxtYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ntxtYear.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtYear.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.ntxtYear.Location = new System.Drawing.Point(218, 60);
            this.ntxtYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ntxtYear.MaxLength = 4;
            this.ntxtYear.Name = "ntxtYear";
            this.ntxtYear.ReadOnly = false;
            this.ntxtYear.Size = new System.Drawing.Size(120, 22);
            this.ntxtYear.TabIndex = 1;
            this.ntxtYear.Value = long.MinValue;
            // 
            // cbMonth
            // 
            this.cbMonth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Items.AddRange(new object[] {
            "فروردين",
            "ارديبهشت",
            "خرداد",
            "تير",
            "مرداد",
            "شهريور",
            "مهر",
            "آبان",
            "آذر",
            "دي",
            "بهمن",
            "اسفند"});
            this.cbMonth.Location = new System.Drawing.Point(218, 96);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(120, 22);
            this.cbMonth.TabIndex = 2;
            // 
            // cbInsurance
            // 
            this.cbInsurance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.FormattingEnabled = true;
            this.cbInsurance.Location = new System.Drawing.Point(218, 23);
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.Size = new System.Drawing.Size(120, 22);
            this.cbInsurance.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(342, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "عنوان گزارش:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(342, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "ماه:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(342, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "سال:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(342, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "بیمه:";
            // 
            // frmSpecialReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 267);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(482, 306);
            this.MinimumSize = new System.Drawing.Size(482, 306);
            this.Name = "frmSpecialReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارشهای اختصاصی";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbReportType;
        private BralaTix.NumberTextBox ntxtYear;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private BralaTix.ParizButton btnShowReport;
    }
}
