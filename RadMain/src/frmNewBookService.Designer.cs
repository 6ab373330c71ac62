namespace RadMain
{
    partial class frmNewBookService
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewBookService));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkAllInsurance = new System.Windows.Forms.CheckBox();
            this.pnlCustomPrice = new System.Windows.Forms.Panel();
            this.mtxtFranshiz = new BralaTix.MoneyTextBox();
            this.mtxtPrice = new BralaTix.MoneyTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.rbCustomePrice = new System.Windows.Forms.RadioButton();
            this.rbBaseOnK = new System.Windows.Forms.RadioButton();
            this.pnlKValue = new System.Windows.Forms.Panel();
            this.dtxtTecK = new BralaTix.DoubleTextBox();
            this.dtxtPrfK = new BralaTix.DoubleTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.txtServiceName = new System.Windows.Forms.TextBox();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.cbServiceGroup = new System.Windows.Forms.ComboBox();
            this.btnCancel = new BralaTix.ParizButton();
            this.label13 = new System.Windows.Forms.Label();
            this.btnSave = new BralaTix.ParizButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtxtServiceCode = new BralaTix.DigitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtxtEqualCode = new BralaTix.DigitTextBox();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlCustomPrice.SuspendLayout();
            this.pnlKValue.SuspendLayout();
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
            this.panel3.Size = new System.Drawing.Size(637, 358);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.txtComment);
            this.panel4.Controls.Add(this.txtServiceName);
            this.panel4.Controls.Add(this.cbInsurance);
            this.panel4.Controls.Add(this.cbServiceGroup);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.dtxtEqualCode);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.dtxtServiceCode);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(637, 358);
            this.panel4.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAllInsurance);
            this.groupBox1.Controls.Add(this.pnlCustomPrice);
            this.groupBox1.Controls.Add(this.rbCustomePrice);
            this.groupBox1.Controls.Add(this.rbBaseOnK);
            this.groupBox1.Controls.Add(this.pnlKValue);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(14, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 161);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نحوه محاسبه تعرفه";
            // 
            // chkAllInsurance
            // 
            this.chkAllInsurance.AutoSize = true;
            this.chkAllInsurance.Location = new System.Drawing.Point(324, 137);
            this.chkAllInsurance.Name = "chkAllInsurance";
            this.chkAllInsurance.Size = new System.Drawing.Size(253, 18);
            this.chkAllInsurance.TabIndex = 4;
            this.chkAllInsurance.Text = "تغییرات تعرفه برای تمامی بیمه ها انجام شود.";
            this.chkAllInsurance.UseVisualStyleBackColor = true;
            // 
            // pnlCustomPrice
            // 
            this.pnlCustomPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCustomPrice.Controls.Add(this.mtxtFranshiz);
            this.pnlCustomPrice.Controls.Add(this.mtxtPrice);
            this.pnlCustomPrice.Controls.Add(this.label6);
            this.pnlCustomPrice.Controls.Add(this.label5);
            this.pnlCustomPrice.ForeColor = System.Drawing.Color.Black;
            this.pnlCustomPrice.Location = new System.Drawing.Point(27, 45);
            this.pnlCustomPrice.Name = "pnlCustomPrice";
            this.pnlCustomPrice.Size = new System.Drawing.Size(248, 79);
            this.pnlCustomPrice.TabIndex = 3;
            // 
            // mtxtFranshiz
            // 
            this.mtxtFranshiz._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtFranshiz._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtFranshiz._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtFranshiz.AutoSize = true;
            this.mtxtFranshiz.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtFranshiz.Location = new System.Drawing.Point(57, 39);
            this.mtxtFranshiz.MaxLength = 14;
            this.mtxtFranshiz.Name = "mtxtFranshiz";
            this.mtxtFranshiz.ReadOnly = false;
            this.mtxtFranshiz.Size = new System.Drawing.Size(99, 22);
            this.mtxtFranshiz.TabIndex = 1;
            this.mtxtFranshiz.Value = long.MinValue;
            // 
            // mtxtPrice
            // 
            this.mtxtPrice._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtPrice._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtPrice._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtPrice.AutoSize = true;
            this.mtxtPrice.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtPrice.Location = new System.Drawing.Point(57, 10);
            this.mtxtPrice.MaxLength = 14;
            this.mtxtPrice.Name = "mtxtPrice";
            this.mtxtPrice.ReadOnly = false;
            this.mtxtPrice.Size = new System.Drawing.Size(99, 22);
            this.mtxtPrice.TabIndex = 0;
            this.mtxtPrice.Value = long.MinValue;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(162, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "تعرفه خدمت:";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(162, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "سهم بیمار:";
            // 
            // rbCustomePrice
            // 
            this.rbCustomePrice.AutoSize = true;
            this.rbCustomePrice.ForeColor = System.Drawing.Color.Black;
            this.rbCustomePrice.Location = new System.Drawing.Point(155, 21);
            this.rbCustomePrice.Name = "rbCustomePrice";
            this.rbCustomePrice.Size = new System.Drawing.Size(120, 18);
            this.rbCustomePrice.TabIndex = 1;
            this.rbCustomePrice.TabStop = true;
            this.rbCustomePrice.Text = "مستقل از ضرایب K";
            this.rbCustomePrice.UseVisualStyleBackColor = true;
            // 
            // rbBaseOnK
            // 
            this.rbBaseOnK.AutoSize = true;
            this.rbBaseOnK.ForeColor = System.Drawing.Color.Black;
            this.rbBaseOnK.Location = new System.Drawing.Point(460, 21);
            this.rbBaseOnK.Name = "rbBaseOnK";
            this.rbBaseOnK.Size = new System.Drawing.Size(117, 18);
            this.rbBaseOnK.TabIndex = 0;
            this.rbBaseOnK.TabStop = true;
            this.rbBaseOnK.Text = "بر اساس ضرایب K";
            this.rbBaseOnK.UseVisualStyleBackColor = true;
            // 
            // pnlKValue
            // 
            this.pnlKValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKValue.Controls.Add(this.dtxtTecK);
            this.pnlKValue.Controls.Add(this.dtxtPrfK);
            this.pnlKValue.Controls.Add(this.label3);
            this.pnlKValue.Controls.Add(this.label4);
            this.pnlKValue.ForeColor = System.Drawing.Color.Black;
            this.pnlKValue.Location = new System.Drawing.Point(329, 43);
            this.pnlKValue.Name = "pnlKValue";
            this.pnlKValue.Size = new System.Drawing.Size(248, 81);
            this.pnlKValue.TabIndex = 2;
            // 
            // dtxtTecK
            // 
            this.dtxtTecK.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtxtTecK.BColor = System.Drawing.SystemColors.Window;
            this.dtxtTecK.Enabled = false;
            this.dtxtTecK.Location = new System.Drawing.Point(48, 41);
            this.dtxtTecK.MaxLength = 32767;
            this.dtxtTecK.Name = "dtxtTecK";
            this.dtxtTecK.ReadOnly = false;
            this.dtxtTecK.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtTecK.Size = new System.Drawing.Size(99, 22);
            this.dtxtTecK.TabIndex = 1;
            this.dtxtTecK.TextColor = System.Drawing.SystemColors.WindowText;
            this.dtxtTecK.Value = double.MinValue;
            // 
            // dtxtPrfK
            // 
            this.dtxtPrfK.Align = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtxtPrfK.BColor = System.Drawing.SystemColors.Window;
            this.dtxtPrfK.Enabled = false;
            this.dtxtPrfK.Location = new System.Drawing.Point(48, 12);
            this.dtxtPrfK.MaxLength = 32767;
            this.dtxtPrfK.Name = "dtxtPrfK";
            this.dtxtPrfK.ReadOnly = false;
            this.dtxtPrfK.Right2Left = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtPrfK.Size = new System.Drawing.Size(99, 22);
            this.dtxtPrfK.TabIndex = 0;
            this.dtxtPrfK.TextColor = System.Drawing.SystemColors.WindowText;
            this.dtxtPrfK.Value = double.MinValue;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(153, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "ضریب حرفه ای:";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(153, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "ضریب فنی:";
            // 
            // txtComment
            // 
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtComment.Location = new System.Drawing.Point(14, 112);
            this.txtComment.MaxLength = 255;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(530, 22);
            this.txtComment.TabIndex = 5;
            // 
            // txtServiceName
            // 
            this.txtServiceName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtServiceName.Location = new System.Drawing.Point(14, 80);
            this.txtServiceName.MaxLength = 255;
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(530, 22);
            this.txtServiceName.TabIndex = 4;
            // 
            // cbInsurance
            // 
            this.cbInsurance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.Enabled = false;
            this.cbInsurance.FormattingEnabled = true;
            this.cbInsurance.Location = new System.Drawing.Point(389, 13);
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.Size = new System.Drawing.Size(155, 22);
            this.cbInsurance.TabIndex = 0;
            this.cbInsurance.TabStop = false;
            // 
            // cbServiceGroup
            // 
            this.cbServiceGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceGroup.Enabled = false;
            this.cbServiceGroup.FormattingEnabled = true;
            this.cbServiceGroup.Location = new System.Drawing.Point(14, 13);
            this.cbServiceGroup.Name = "cbServiceGroup";
            this.cbServiceGroup.Size = new System.Drawing.Size(232, 22);
            this.cbServiceGroup.TabIndex = 1;
            this.cbServiceGroup.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(243, 319);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(73, 29);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(550, 116);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 14);
            this.label13.TabIndex = 1;
            this.label13.Text = "توضیحات:";
            // 
            // btnSave
            // 
            this.btnSave.Text = "ثبت";
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(319, 319);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 29);
            this.btnSave.TabIndex = 7;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(550, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "بیمه:";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(550, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 14);
            this.label10.TabIndex = 1;
            this.label10.Text = "شرح خدمت:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "گروه خدمتی:";
            // 
            // dtxtServiceCode
            // 
            this.dtxtServiceCode._BackColor = System.Drawing.SystemColors.Window;
            this.dtxtServiceCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtServiceCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtServiceCode._Text = "";
            this.dtxtServiceCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtServiceCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtServiceCode.Enabled = false;
            this.dtxtServiceCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtServiceCode.Location = new System.Drawing.Point(389, 48);
            this.dtxtServiceCode.MaxLength = 10;
            this.dtxtServiceCode.Name = "dtxtServiceCode";
            this.dtxtServiceCode.ReadOnly = false;
            this.dtxtServiceCode.Size = new System.Drawing.Size(155, 22);
            this.dtxtServiceCode.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(550, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "کد خدمت:";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(252, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "کد معادل:";
            // 
            // dtxtEqualCode
            // 
            this.dtxtEqualCode._BackColor = System.Drawing.SystemColors.Window;
            this.dtxtEqualCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtEqualCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtEqualCode._Text = "";
            this.dtxtEqualCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtxtEqualCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtEqualCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtEqualCode.Location = new System.Drawing.Point(91, 48);
            this.dtxtEqualCode.MaxLength = 10;
            this.dtxtEqualCode.Name = "dtxtEqualCode";
            this.dtxtEqualCode.ReadOnly = false;
            this.dtxtEqualCode.Size = new System.Drawing.Size(155, 22);
            this.dtxtEqualCode.TabIndex = 3;
            // 
            // frmNewBookService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 358);
            this.Controls.Add(this.panel3);
            this.MaximumSize = new System.Drawing.Size(653, 396);
            this.MinimumSize = new System.Drawing.Size(653, 396);
            this.Name = "frmNewBookService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت خدمت";
            this.Load += new System.EventHandler(this.frmNewService_Load);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlCustomPrice.ResumeLayout(false);
            this.pnlCustomPrice.PerformLayout();
            this.pnlKValue.ResumeLayout(false);
            this.pnlKValue.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtServiceName;
        private System.Windows.Forms.ComboBox cbServiceGroup;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private BralaTix.DigitTextBox dtxtServiceCode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAllInsurance;
        private System.Windows.Forms.Panel pnlCustomPrice;
        private BralaTix.MoneyTextBox mtxtFranshiz;
        private BralaTix.MoneyTextBox mtxtPrice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbCustomePrice;
        private System.Windows.Forms.RadioButton rbBaseOnK;
        private System.Windows.Forms.Panel pnlKValue;
        private BralaTix.DoubleTextBox dtxtTecK;
        private BralaTix.DoubleTextBox dtxtPrfK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private BralaTix.DigitTextBox dtxtEqualCode;
        private System.Windows.Forms.Label label8;
    }
}
