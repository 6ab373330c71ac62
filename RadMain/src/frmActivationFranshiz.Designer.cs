namespace RadMain
{
    partial class frmActivationFranshiz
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNiroo = new System.Windows.Forms.Panel();
            this.dtxtNirooCode = new BralaTix.DigitTextBox();
            this.lblNirooVisit = new System.Windows.Forms.Label();
            this.cbNiroo = new System.Windows.Forms.CheckBox();
            this.pnl_komiteh = new System.Windows.Forms.Panel();
            this.dtxtKomitehCode = new BralaTix.DigitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_komiteh = new System.Windows.Forms.CheckBox();
            this.pnlKhadamat = new System.Windows.Forms.Panel();
            this.dtxtSalamatCode = new BralaTix.DigitTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbKhadamat = new System.Windows.Forms.CheckBox();
            this.pnlTamin = new System.Windows.Forms.Panel();
            this.dtxtTaminCode = new BralaTix.DigitTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbTamin = new System.Windows.Forms.CheckBox();
            this.chkNaft = new System.Windows.Forms.CheckBox();
            this.pnlNaft = new System.Windows.Forms.Panel();
            this.dtxtNaftCode = new BralaTix.DigitTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlNiroo.SuspendLayout();
            this.pnl_komiteh.SuspendLayout();
            this.pnlKhadamat.SuspendLayout();
            this.pnlTamin.SuspendLayout();
            this.pnlNaft.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlNaft);
            this.panel1.Controls.Add(this.pnlNiroo);
            this.panel1.Controls.Add(this.chkNaft);
            this.panel1.Controls.Add(this.cbNiroo);
            this.panel1.Controls.Add(this.pnl_komiteh);
            this.panel1.Controls.Add(this.cb_komiteh);
            this.panel1.Controls.Add(this.pnlKhadamat);
            this.panel1.Controls.Add(this.cbKhadamat);
            this.panel1.Controls.Add(this.pnlTamin);
            this.panel1.Controls.Add(this.cbTamin);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(490, 341);
            this.panel1.TabIndex = 0;
            // 
            // pnlNiroo
            // 
            this.pnlNiroo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNiroo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNiroo.Controls.Add(this.dtxtNirooCode);
            this.pnlNiroo.Controls.Add(this.lblNirooVisit);
            this.pnlNiroo.Enabled = false;
            this.pnlNiroo.Location = new System.Drawing.Point(17, 159);
            this.pnlNiroo.Name = "pnlNiroo";
            this.pnlNiroo.Size = new System.Drawing.Size(278, 44);
            this.pnlNiroo.TabIndex = 7;
            // 
            // dtxtNirooCode
            // 
            this.dtxtNirooCode._BackColor = System.Drawing.Color.White;
            this.dtxtNirooCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtNirooCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtNirooCode._Text = "";
            this.dtxtNirooCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtNirooCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtNirooCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtNirooCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtNirooCode.Location = new System.Drawing.Point(86, 9);
            this.dtxtNirooCode.MaxLength = 19;
            this.dtxtNirooCode.Name = "dtxtNirooCode";
            this.dtxtNirooCode.ReadOnly = false;
            this.dtxtNirooCode.Size = new System.Drawing.Size(106, 22);
            this.dtxtNirooCode.TabIndex = 0;
            // 
            // lblNirooVisit
            // 
            this.lblNirooVisit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNirooVisit.AutoSize = true;
            this.lblNirooVisit.ForeColor = System.Drawing.Color.Black;
            this.lblNirooVisit.Location = new System.Drawing.Point(198, 13);
            this.lblNirooVisit.Name = "lblNirooVisit";
            this.lblNirooVisit.Size = new System.Drawing.Size(60, 14);
            this.lblNirooVisit.TabIndex = 1;
            this.lblNirooVisit.Text = "کد قرارداد:";
            // 
            // cbNiroo
            // 
            this.cbNiroo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNiroo.AutoSize = true;
            this.cbNiroo.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbNiroo.Location = new System.Drawing.Point(342, 173);
            this.cbNiroo.Name = "cbNiroo";
            this.cbNiroo.Size = new System.Drawing.Size(125, 18);
            this.cbNiroo.TabIndex = 3;
            this.cbNiroo.Text = "بیمه نیروهای مسلح";
            this.cbNiroo.UseVisualStyleBackColor = true;
            this.cbNiroo.CheckedChanged += new System.EventHandler(this.cbNiroo_CheckedChanged);
            // 
            // pnl_komiteh
            // 
            this.pnl_komiteh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_komiteh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_komiteh.Controls.Add(this.dtxtKomitehCode);
            this.pnl_komiteh.Controls.Add(this.label4);
            this.pnl_komiteh.Enabled = false;
            this.pnl_komiteh.Location = new System.Drawing.Point(17, 109);
            this.pnl_komiteh.Name = "pnl_komiteh";
            this.pnl_komiteh.Size = new System.Drawing.Size(278, 44);
            this.pnl_komiteh.TabIndex = 6;
            // 
            // dtxtKomitehCode
            // 
            this.dtxtKomitehCode._BackColor = System.Drawing.Color.White;
            this.dtxtKomitehCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtKomitehCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtKomitehCode._Text = "";
            this.dtxtKomitehCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtKomitehCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtKomitehCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtKomitehCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtKomitehCode.Location = new System.Drawing.Point(86, 9);
            this.dtxtKomitehCode.MaxLength = 19;
            this.dtxtKomitehCode.Name = "dtxtKomitehCode";
            this.dtxtKomitehCode.ReadOnly = false;
            this.dtxtKomitehCode.Size = new System.Drawing.Size(106, 22);
            this.dtxtKomitehCode.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(198, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "کد قرارداد:";
            // 
            // cb_komiteh
            // 
            this.cb_komiteh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_komiteh.AutoSize = true;
            this.cb_komiteh.ForeColor = System.Drawing.Color.MediumBlue;
            this.cb_komiteh.Location = new System.Drawing.Point(296, 123);
            this.cb_komiteh.Name = "cb_komiteh";
            this.cb_komiteh.Size = new System.Drawing.Size(171, 18);
            this.cb_komiteh.TabIndex = 2;
            this.cb_komiteh.Text = "بیمه کمیته امداد امام خمینی";
            this.cb_komiteh.UseVisualStyleBackColor = true;
            this.cb_komiteh.CheckedChanged += new System.EventHandler(this.cb_komiteh_CheckedChanged);
            // 
            // pnlKhadamat
            // 
            this.pnlKhadamat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKhadamat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlKhadamat.Controls.Add(this.dtxtSalamatCode);
            this.pnlKhadamat.Controls.Add(this.label9);
            this.pnlKhadamat.Enabled = false;
            this.pnlKhadamat.Location = new System.Drawing.Point(17, 59);
            this.pnlKhadamat.Name = "pnlKhadamat";
            this.pnlKhadamat.Size = new System.Drawing.Size(278, 44);
            this.pnlKhadamat.TabIndex = 5;
            // 
            // dtxtSalamatCode
            // 
            this.dtxtSalamatCode._BackColor = System.Drawing.Color.White;
            this.dtxtSalamatCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtSalamatCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtSalamatCode._Text = "";
            this.dtxtSalamatCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtSalamatCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtSalamatCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtSalamatCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtSalamatCode.Location = new System.Drawing.Point(86, 9);
            this.dtxtSalamatCode.MaxLength = 19;
            this.dtxtSalamatCode.Name = "dtxtSalamatCode";
            this.dtxtSalamatCode.ReadOnly = false;
            this.dtxtSalamatCode.Size = new System.Drawing.Size(106, 22);
            this.dtxtSalamatCode.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(198, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "کد قرارداد:";
            // 
            // cbKhadamat
            // 
            this.cbKhadamat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbKhadamat.AutoSize = true;
            this.cbKhadamat.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbKhadamat.Location = new System.Drawing.Point(342, 73);
            this.cbKhadamat.Name = "cbKhadamat";
            this.cbKhadamat.Size = new System.Drawing.Size(125, 18);
            this.cbKhadamat.TabIndex = 1;
            this.cbKhadamat.Text = "بیمه خدمات درمانی";
            this.cbKhadamat.UseVisualStyleBackColor = true;
            this.cbKhadamat.CheckedChanged += new System.EventHandler(this.cbKhadamat_CheckedChanged);
            // 
            // pnlTamin
            // 
            this.pnlTamin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTamin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTamin.Controls.Add(this.dtxtTaminCode);
            this.pnlTamin.Controls.Add(this.label14);
            this.pnlTamin.Enabled = false;
            this.pnlTamin.Location = new System.Drawing.Point(17, 9);
            this.pnlTamin.Name = "pnlTamin";
            this.pnlTamin.Size = new System.Drawing.Size(278, 44);
            this.pnlTamin.TabIndex = 4;
            // 
            // dtxtTaminCode
            // 
            this.dtxtTaminCode._BackColor = System.Drawing.Color.White;
            this.dtxtTaminCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtTaminCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtTaminCode._Text = "";
            this.dtxtTaminCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtTaminCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtTaminCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtTaminCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtTaminCode.Location = new System.Drawing.Point(86, 9);
            this.dtxtTaminCode.MaxLength = 19;
            this.dtxtTaminCode.Name = "dtxtTaminCode";
            this.dtxtTaminCode.ReadOnly = false;
            this.dtxtTaminCode.Size = new System.Drawing.Size(106, 22);
            this.dtxtTaminCode.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(198, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "کد قرارداد:";
            // 
            // cbTamin
            // 
            this.cbTamin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTamin.AutoSize = true;
            this.cbTamin.ForeColor = System.Drawing.Color.MediumBlue;
            this.cbTamin.Location = new System.Drawing.Point(341, 23);
            this.cbTamin.Name = "cbTamin";
            this.cbTamin.Size = new System.Drawing.Size(126, 18);
            this.cbTamin.TabIndex = 0;
            this.cbTamin.Text = "بیمه تأمین اجتماعی";
            this.cbTamin.UseVisualStyleBackColor = true;
            this.cbTamin.CheckedChanged += new System.EventHandler(this.cbTamin_CheckedChanged);
            // 
            // chkNaft
            // 
            this.chkNaft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkNaft.AutoSize = true;
            this.chkNaft.ForeColor = System.Drawing.Color.MediumBlue;
            this.chkNaft.Location = new System.Drawing.Point(387, 223);
            this.chkNaft.Name = "chkNaft";
            this.chkNaft.Size = new System.Drawing.Size(80, 18);
            this.chkNaft.TabIndex = 3;
            this.chkNaft.Text = "صنعت نفت";
            this.chkNaft.UseVisualStyleBackColor = true;
            this.chkNaft.CheckedChanged += new System.EventHandler(this.chkNaft_CheckedChanged);
            // 
            // pnlNaft
            // 
            this.pnlNaft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNaft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNaft.Controls.Add(this.dtxtNaftCode);
            this.pnlNaft.Controls.Add(this.label1);
            this.pnlNaft.Enabled = false;
            this.pnlNaft.Location = new System.Drawing.Point(17, 209);
            this.pnlNaft.Name = "pnlNaft";
            this.pnlNaft.Size = new System.Drawing.Size(278, 44);
            this.pnlNaft.TabIndex = 7;
            // 
            // dtxtNaftCode
            // 
            this.dtxtNaftCode._BackColor = System.Drawing.Color.White;
            this.dtxtNaftCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxtNaftCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dtxtNaftCode._Text = "";
            this.dtxtNaftCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dtxtNaftCode.BackColor = System.Drawing.SystemColors.Control;
            this.dtxtNaftCode.ForeColor = System.Drawing.Color.Black;
            this.dtxtNaftCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dtxtNaftCode.Location = new System.Drawing.Point(86, 9);
            this.dtxtNaftCode.MaxLength = 19;
            this.dtxtNaftCode.Name = "dtxtNaftCode";
            this.dtxtNaftCode.ReadOnly = false;
            this.dtxtNaftCode.Size = new System.Drawing.Size(106, 22);
            this.dtxtNaftCode.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(198, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "کد قرارداد:";
            // 
            // frmActivationFranshiz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 365);
            this.Controls.Add(this.panel1);
            this.Name = "frmActivationFranshiz";
            this.Text = "frmActivationFranshis";
            this.Load += new System.EventHandler(this.frmActivationFranshis_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlNiroo.ResumeLayout(false);
            this.pnlNiroo.PerformLayout();
            this.pnl_komiteh.ResumeLayout(false);
            this.pnl_komiteh.PerformLayout();
            this.pnlKhadamat.ResumeLayout(false);
            this.pnlKhadamat.PerformLayout();
            this.pnlTamin.ResumeLayout(false);
            this.pnlTamin.PerformLayout();
            this.pnlNaft.ResumeLayout(false);
            this.pnlNaft.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlTamin;
        private BralaTix.DigitTextBox dtxtTaminCode;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbTamin;
        private System.Windows.Forms.Panel pnlKhadamat;
        private BralaTix.DigitTextBox dtxtSalamatCode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbKhadamat;
        private System.Windows.Forms.Panel pnlNiroo;
        private BralaTix.DigitTextBox dtxtNirooCode;
        private System.Windows.Forms.Label lblNirooVisit;
        private System.Windows.Forms.CheckBox cbNiroo;
        private System.Windows.Forms.Panel pnl_komiteh;
        private BralaTix.DigitTextBox dtxtKomitehCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cb_komiteh;
        private System.Windows.Forms.Panel pnlNaft;
        private BralaTix.DigitTextBox dtxtNaftCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkNaft;
    }
}
