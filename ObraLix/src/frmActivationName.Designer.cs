namespace ObraLix
{
    partial class frmActivationName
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
            this.txtDoctorName = new System.Windows.Forms.TextBox();
            this.gbDoctor = new System.Windows.Forms.GroupBox();
            this.cbDoctorGroup = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ntxtDoctorID = new BralaTix.NumberTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbDoctor.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtDoctorName);
            this.panel1.Controls.Add(this.gbDoctor);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(490, 278);
            this.panel1.TabIndex = 0;
            // 
            // txtDoctorName
            // 
            this.txtDoctorName.Enabled = false;
            this.txtDoctorName.Location = new System.Drawing.Point(14, 47);
            this.txtDoctorName.MaxLength = 40;
            this.txtDoctorName.Name = "txtDoctorName";
            this.txtDoctorName.Size = new System.Drawing.Size(461, 22);
            this.txtDoctorName.TabIndex = 0;
            // 
            // gbDoctor
            // 
            this.gbDoctor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDoctor.Controls.Add(this.cbDoctorGroup);
            this.gbDoctor.Controls.Add(this.label16);
            this.gbDoctor.Controls.Add(this.ntxtDoctorID);
            this.gbDoctor.Controls.Add(this.label19);
            this.gbDoctor.Location = new System.Drawing.Point(14, 96);
            this.gbDoctor.Name = "gbDoctor";
            this.gbDoctor.Size = new System.Drawing.Size(461, 98);
            this.gbDoctor.TabIndex = 1;
            this.gbDoctor.TabStop = false;
            // 
            // cbDoctorGroup
            // 
            this.cbDoctorGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDoctorGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoctorGroup.FormattingEnabled = true;
            this.cbDoctorGroup.Location = new System.Drawing.Point(206, 55);
            this.cbDoctorGroup.Name = "cbDoctorGroup";
            this.cbDoctorGroup.Size = new System.Drawing.Size(119, 22);
            this.cbDoctorGroup.TabIndex = 1;
            this.cbDoctorGroup.SelectedIndexChanged += new System.EventHandler(this.cbDoctorGroup_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(331, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 14);
            this.label16.TabIndex = 12;
            this.label16.Text = "گروه:";
            // 
            // ntxtDoctorID
            // 
            this.ntxtDoctorID._BackColor = System.Drawing.Color.White;
            this.ntxtDoctorID._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtDoctorID._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtDoctorID._Text = "";
            this.ntxtDoctorID.BackColor = System.Drawing.SystemColors.Window;
            this.ntxtDoctorID.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtDoctorID.Location = new System.Drawing.Point(206, 21);
            this.ntxtDoctorID.MaxLength = 14;
            this.ntxtDoctorID.Name = "ntxtDoctorID";
            this.ntxtDoctorID.ReadOnly = false;
            this.ntxtDoctorID.Size = new System.Drawing.Size(119, 22);
            this.ntxtDoctorID.TabIndex = 0;
            this.ntxtDoctorID.Value = long.MinValue;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(331, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(112, 14);
            this.label19.TabIndex = 11;
            this.label19.Text = "شماره نظام پزشکی:";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(153, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(182, 22);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "نام پزشک:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmActivationName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 302);
            this.Controls.Add(this.panel1);
            this.Name = "frmActivationName";
            this.Text = "frmActivationName";
            this.Load += new System.EventHandler(this.frmActivationName_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbDoctor.ResumeLayout(false);
            this.gbDoctor.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbDoctorGroup;
        private System.Windows.Forms.Label label16;
        private BralaTix.NumberTextBox ntxtDoctorID;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox gbDoctor;
        private System.Windows.Forms.TextBox txtDoctorName;
    }
}
