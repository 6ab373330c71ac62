namespace Dentist
{
    partial class frmServiceDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServiceDetail));
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.dtxtCode = new System.Windows.Forms.TextBox();
            this.btnSavePrescription = new BralaTix.ParizButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRule = new System.Windows.Forms.TextBox();
            this.ntxtCount = new BralaTix.NumberTextBox();
            this.mtxtInsuranceShare = new BralaTix.MoneyTextBox();
            this.mtxtPatientShare = new BralaTix.MoneyTextBox();
            this.mtxtCost = new BralaTix.MoneyTextBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnSave = new BralaTix.ParizButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbService = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pnlMain);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(748, 323);
            this.panel3.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.dtxtCode);
            this.pnlMain.Controls.Add(this.btnSavePrescription);
            this.pnlMain.Controls.Add(this.groupBox1);
            this.pnlMain.Controls.Add(this.ntxtCount);
            this.pnlMain.Controls.Add(this.mtxtInsuranceShare);
            this.pnlMain.Controls.Add(this.mtxtPatientShare);
            this.pnlMain.Controls.Add(this.mtxtCost);
            this.pnlMain.Controls.Add(this.cmbGroup);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.label8);
            this.pnlMain.Controls.Add(this.cmbService);
            this.pnlMain.Controls.Add(this.label6);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.label5);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.label3);
            this.pnlMain.Controls.Add(this.label7);
            this.pnlMain.Controls.Add(this.label4);
            this.pnlMain.Location = new System.Drawing.Point(10, 11);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(729, 301);
            this.pnlMain.TabIndex = 0;
            // 
            // dtxtCode
            // 
            this.dtxtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtCode.Location = new System.Drawing.Point(513, 14);
            this.dtxtCode.Name = "dtxtCode";
            this.dtxtCode.Size = new System.Drawing.Size(114, 22);
            this.dtxtCode.TabIndex = 0;
            // 
            // btnSavePrescription
            // 
            this.btnSavePrescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSavePrescription.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSavePrescription.Image = global::Dentist.Properties.Resources.blank;
            this.btnSavePrescription.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSavePrescription.Location = new System.Drawing.Point(307, 247);
            this.btnSavePrescription.Name = "btnSavePrescription";
            this.btnSavePrescription.Size = new System.Drawing.Size(104, 29);
            this.btnSavePrescription.TabIndex = 11;
            this.btnSavePrescription.Text = "ثبت";
            this.btnSavePrescription.TextAdv = "";
            this.btnSavePrescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.groupBox1.Controls.Add(this.txtRule);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(17, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(479, 110);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ضوابط :";
            // 
            // txtRule
            // 
            this.txtRule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtRule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRule.Location = new System.Drawing.Point(5, 20);
            this.txtRule.Multiline = true;
            this.txtRule.Name = "txtRule";
            this.txtRule.Size = new System.Drawing.Size(469, 85);
            this.txtRule.TabIndex = 0;
            // 
            // ntxtCount
            // 
            this.ntxtCount._BackColor = System.Drawing.SystemColors.Window;
            this.ntxtCount._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtCount._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtCount._Text = "";
            this.ntxtCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ntxtCount.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtCount.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtCount.Location = new System.Drawing.Point(513, 198);
            this.ntxtCount.MaxLength = 4;
            this.ntxtCount.Name = "ntxtCount";
            this.ntxtCount.ReadOnly = false;
            this.ntxtCount.Size = new System.Drawing.Size(114, 22);
            this.ntxtCount.TabIndex = 6;
            this.ntxtCount.Value = long.MinValue;
            // 
            // mtxtInsuranceShare
            // 
            this.mtxtInsuranceShare._BackColor = System.Drawing.SystemColors.Control;
            this.mtxtInsuranceShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtInsuranceShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtInsuranceShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtInsuranceShare.AutoSize = true;
            this.mtxtInsuranceShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtInsuranceShare.Location = new System.Drawing.Point(513, 168);
            this.mtxtInsuranceShare.MaxLength = 14;
            this.mtxtInsuranceShare.Name = "mtxtInsuranceShare";
            this.mtxtInsuranceShare.ReadOnly = true;
            this.mtxtInsuranceShare.Size = new System.Drawing.Size(114, 22);
            this.mtxtInsuranceShare.TabIndex = 5;
            this.mtxtInsuranceShare.Value = long.MinValue;
            // 
            // mtxtPatientShare
            // 
            this.mtxtPatientShare._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtPatientShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtPatientShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtPatientShare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtPatientShare.AutoSize = true;
            this.mtxtPatientShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPatientShare.Location = new System.Drawing.Point(513, 137);
            this.mtxtPatientShare.MaxLength = 14;
            this.mtxtPatientShare.Name = "mtxtPatientShare";
            this.mtxtPatientShare.ReadOnly = false;
            this.mtxtPatientShare.Size = new System.Drawing.Size(114, 22);
            this.mtxtPatientShare.TabIndex = 4;
            this.mtxtPatientShare.Value = long.MinValue;
            // 
            // mtxtCost
            // 
            this.mtxtCost._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtCost._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtCost._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mtxtCost.AutoSize = true;
            this.mtxtCost.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtCost.Location = new System.Drawing.Point(513, 106);
            this.mtxtCost.MaxLength = 14;
            this.mtxtCost.Name = "mtxtCost";
            this.mtxtCost.ReadOnly = false;
            this.mtxtCost.Size = new System.Drawing.Size(114, 22);
            this.mtxtCost.TabIndex = 3;
            this.mtxtCost.Value = long.MinValue;
            // 
            // cmbGroup
            // 
            this.cmbGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.DropDownWidth = 150;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(17, 44);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(610, 22);
            this.cmbGroup.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Cancel;
            this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(228, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Add;
            this.btnSave.Image = global::Dentist.Properties.Resources.blank;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(417, 247);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(82, 29);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "افزودن";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(633, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "تعداد خدمت*:";
            // 
            // cmbService
            // 
            this.cmbService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbService.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbService.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbService.DropDownWidth = 150;
            this.cmbService.FormattingEnabled = true;
            this.cmbService.Location = new System.Drawing.Point(17, 75);
            this.cmbService.Name = "cmbService";
            this.cmbService.Size = new System.Drawing.Size(610, 22);
            this.cmbService.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(633, 141);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "سهم بیمار*:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(633, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمت*:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(633, 172);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "سهم سازمان*:";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(633, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "تعرفه خدمت*:";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(633, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "شرح خدمت*:";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label7.Location = new System.Drawing.Point(466, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "اختیاری";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(633, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "کد خدمت:";
            // 
            // frmServiceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 323);
            this.Controls.Add(this.panel3);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 362);
            this.Name = "frmServiceDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "افزودن خدمت";
            this.panel3.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ComboBox cmbGroup;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
        private System.Windows.Forms.ComboBox cmbService;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private BralaTix.MoneyTextBox mtxtInsuranceShare;
        private BralaTix.MoneyTextBox mtxtPatientShare;
        private BralaTix.MoneyTextBox mtxtCost;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private BralaTix.NumberTextBox ntxtCount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtRule;
        private BralaTix.ParizButton btnSavePrescription;
        private System.Windows.Forms.TextBox dtxtCode;
    }
}
