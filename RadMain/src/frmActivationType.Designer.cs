namespace RadMain
{
    partial class frmActivationType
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
        void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbDoctorOffice = new System.Windows.Forms.RadioButton();
            this.rbClinic = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(490, 278);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(51, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(386, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "کاربر گرامی، در انتخاب نوع مرکز، دقت نمایید، این مرحله برگشت پذیر نیست!";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.rbDoctorOffice);
            this.groupBox3.Controls.Add(this.rbClinic);
            this.groupBox3.ForeColor = System.Drawing.Color.MediumBlue;
            this.groupBox3.Location = new System.Drawing.Point(16, 66);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(456, 105);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "نوع مرکز";
            // 
            // rbDoctorOffice
            // 
            this.rbDoctorOffice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbDoctorOffice.AutoSize = true;
            this.rbDoctorOffice.Checked = true;
            this.rbDoctorOffice.ForeColor = System.Drawing.Color.Black;
            this.rbDoctorOffice.Location = new System.Drawing.Point(268, 43);
            this.rbDoctorOffice.Name = "rbDoctorOffice";
            this.rbDoctorOffice.Size = new System.Drawing.Size(86, 18);
            this.rbDoctorOffice.TabIndex = 0;
            this.rbDoctorOffice.TabStop = true;
            this.rbDoctorOffice.Text = "مطب پزشک";
            this.rbDoctorOffice.UseVisualStyleBackColor = true;
            // 
            // rbClinic
            // 
            this.rbClinic.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rbClinic.AutoSize = true;
            this.rbClinic.ForeColor = System.Drawing.Color.Black;
            this.rbClinic.Location = new System.Drawing.Point(103, 43);
            this.rbClinic.Name = "rbClinic";
            this.rbClinic.Size = new System.Drawing.Size(86, 18);
            this.rbClinic.TabIndex = 1;
            this.rbClinic.Text = "مركز درماني";
            this.rbClinic.UseVisualStyleBackColor = true;
            // 
            // frmActivationType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 302);
            this.Controls.Add(this.panel1);
            this.Name = "frmActivationType";
            this.Text = "frmActivationType";
            this.Load += new System.EventHandler(this.frmActivationType_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion private Code

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbDoctorOffice;
        private System.Windows.Forms.RadioButton rbClinic;
    }

}
