using RadMain;

namespace RadMain
{
    partial class frmOutputSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbJanbazSeparation = new System.Windows.Forms.CheckBox();
            this.cbGroupSeparation = new System.Windows.Forms.CheckBox();
            this.pnlSpecialtySeparation = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbSpecialtySeparation = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.pnlSpecialtySeparation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlSpecialtySeparation);
            this.panel1.Controls.Add(this.cbJanbazSeparation);
            this.panel1.Controls.Add(this.cbGroupSeparation);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(420, 248);
            this.panel1.TabIndex = 0;
            // 
            // cbJanbazSeparation
            // 
            this.cbJanbazSeparation.Location = new System.Drawing.Point(102, 78);
            this.cbJanbazSeparation.Name = "cbJanbazSeparation";
            this.cbJanbazSeparation.Size = new System.Drawing.Size(246, 18);
            this.cbJanbazSeparation.TabIndex = 1;
            this.cbJanbazSeparation.Text = "تفکیک خروجی جانباز از سایر نسخ";
            this.cbJanbazSeparation.UseVisualStyleBackColor = true;
            // 
            // cbGroupSeparation
            // 
            this.cbGroupSeparation.Location = new System.Drawing.Point(102, 54);
            this.cbGroupSeparation.Name = "cbGroupSeparation";
            this.cbGroupSeparation.Size = new System.Drawing.Size(246, 18);
            this.cbGroupSeparation.TabIndex = 0;
            this.cbGroupSeparation.Text = "تفکیک آزمایشات از پاتولوژی";
            this.cbGroupSeparation.UseVisualStyleBackColor = true;
            // 
            // pnlSpecialtySeparation
            // 
            this.pnlSpecialtySeparation.Controls.Add(this.cmbSpecialtySeparation);
            this.pnlSpecialtySeparation.Controls.Add(this.label2);
            this.pnlSpecialtySeparation.Location = new System.Drawing.Point(55, 102);
            this.pnlSpecialtySeparation.Name = "pnlSpecialtySeparation";
            this.pnlSpecialtySeparation.Size = new System.Drawing.Size(316, 49);
            this.pnlSpecialtySeparation.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 14);
            this.label2.TabIndex = 0;
            this.label2.Text = "نوع پزشک درخواست دهنده:";
            // 
            // cmbSpecialtySeparation
            // 
            this.cmbSpecialtySeparation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecialtySeparation.FormattingEnabled = true;
            this.cmbSpecialtySeparation.Items.AddRange(new object[] {
            "همه موارد",
            "عمومی",
            "متخصص"});
            this.cmbSpecialtySeparation.Location = new System.Drawing.Point(19, 13);
            this.cmbSpecialtySeparation.Name = "cmbSpecialtySeparation";
            this.cmbSpecialtySeparation.Size = new System.Drawing.Size(121, 22);
            this.cmbSpecialtySeparation.TabIndex = 0;
            // 
            // frmOutputSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 272);
            this.Controls.Add(this.panel1);
            this.Name = "frmOutputSetting";
            this.Text = "frmOutputSetting";
            this.Load += new System.EventHandler(this.frmOutputSetting_Load);
            this.panel1.ResumeLayout(false);
            this.pnlSpecialtySeparation.ResumeLayout(false);
            this.pnlSpecialtySeparation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbGroupSeparation;
        private System.Windows.Forms.CheckBox cbJanbazSeparation;
        private System.Windows.Forms.Panel pnlSpecialtySeparation;
        private System.Windows.Forms.ComboBox cmbSpecialtySeparation;
        private System.Windows.Forms.Label label2;
    }
}
