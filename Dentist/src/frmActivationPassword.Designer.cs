namespace Dentist
{
    partial class frmActivationPassword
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
            this.lblHelp2 = new System.Windows.Forms.Label();
            this.lblHelp1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbActivation = new System.Windows.Forms.RadioButton();
            this.rbTrail = new System.Windows.Forms.RadioButton();
            this.gb_activation = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.dateSupport = new BralaTix.DateBox();
            this.panel1.SuspendLayout();
            this.gb_activation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblHelp2);
            this.panel1.Controls.Add(this.lblHelp1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.rbActivation);
            this.panel1.Controls.Add(this.rbTrail);
            this.panel1.Controls.Add(this.gb_activation);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(490, 278);
            this.panel1.TabIndex = 1;
            // 
            // lblHelp2
            // 
            this.lblHelp2.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblHelp2.Location = new System.Drawing.Point(12, 123);
            this.lblHelp2.Name = "lblHelp2";
            this.lblHelp2.Size = new System.Drawing.Size(345, 22);
            this.lblHelp2.TabIndex = 3;
            this.lblHelp2.Text = "در صورت عدم دریافت رمز و بروز مشکل با ما تماس بگیرید.";
            this.lblHelp2.Visible = false;
            // 
            // lblHelp1
            // 
            this.lblHelp1.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblHelp1.Location = new System.Drawing.Point(12, 79);
            this.lblHelp1.Name = "lblHelp1";
            this.lblHelp1.Size = new System.Drawing.Size(345, 46);
            this.lblHelp1.TabIndex = 3;
            this.lblHelp1.Text = "چنانچه نرم افزار را خریداری نموده اید، شماره نظام پزشکی خود را به سامانه 30000000000000 پیامک نمایید و اطلاعات دریافتی را در کادرهای زیر وارد نمایید.";
            this.lblHelp1.Visible = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(345, 35);
            this.label1.TabIndex = 3;
            this.label1.Text = "با انتخاب این گزینه قبل از خرید می توانید با امکانات نرم افزار آَشنا شوید و سپس برای خرید اقدام نمایید.";
            // 
            // rbActivation
            // 
            this.rbActivation.AutoSize = true;
            this.rbActivation.ForeColor = System.Drawing.Color.Black;
            this.rbActivation.Location = new System.Drawing.Point(386, 77);
            this.rbActivation.Name = "rbActivation";
            this.rbActivation.Size = new System.Drawing.Size(82, 18);
            this.rbActivation.TabIndex = 2;
            this.rbActivation.Text = "فعال سازی";
            this.rbActivation.UseVisualStyleBackColor = true;
            this.rbActivation.CheckedChanged += new System.EventHandler(this.rbActivation_CheckedChanged);
            // 
            // rbTrail
            // 
            this.rbTrail.AutoSize = true;
            this.rbTrail.Checked = true;
            this.rbTrail.ForeColor = System.Drawing.Color.Black;
            this.rbTrail.Location = new System.Drawing.Point(363, 17);
            this.rbTrail.Name = "rbTrail";
            this.rbTrail.Size = new System.Drawing.Size(105, 18);
            this.rbTrail.TabIndex = 2;
            this.rbTrail.TabStop = true;
            this.rbTrail.Text = "نسخه آزمایشی";
            this.rbTrail.UseVisualStyleBackColor = true;
            // 
            // gb_activation
            // 
            this.gb_activation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_activation.Controls.Add(this.label3);
            this.gb_activation.Controls.Add(this.label2);
            this.gb_activation.Controls.Add(this.txtPassword);
            this.gb_activation.Controls.Add(this.dateSupport);
            this.gb_activation.Enabled = false;
            this.gb_activation.ForeColor = System.Drawing.Color.MediumBlue;
            this.gb_activation.Location = new System.Drawing.Point(7, 154);
            this.gb_activation.Name = "gb_activation";
            this.gb_activation.Size = new System.Drawing.Size(474, 61);
            this.gb_activation.TabIndex = 1;
            this.gb_activation.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(381, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "رمز فعال سازی:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(127, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "تاریخ اتمام پشتیبانی:";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPassword.ForeColor = System.Drawing.Color.Black;
            this.txtPassword.Location = new System.Drawing.Point(260, 24);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPassword.Size = new System.Drawing.Size(117, 22);
            this.txtPassword.TabIndex = 1;
            // 
            // dateSupport
            // 
            this.dateSupport.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.dateSupport.Day = ((short)(0));
            this.dateSupport.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dateSupport.ForeColor = System.Drawing.Color.Black;
            this.dateSupport.Location = new System.Drawing.Point(9, 24);
            this.dateSupport.Margin = new System.Windows.Forms.Padding(0);
            this.dateSupport.Month = ((short)(0));
            this.dateSupport.Name = "dateSupport";
            this.dateSupport.Size = new System.Drawing.Size(117, 23);
            this.dateSupport.TabIndex = 2;
            this.dateSupport.Year = ((short)(0));
            // 
            // frmActivationPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 302);
            this.Controls.Add(this.panel1);
            this.Name = "frmActivationPassword";
            this.Text = "frmActivationPassword";
            this.Load += new System.EventHandler(this.frmActivationPassword_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gb_activation.ResumeLayout(false);
            this.gb_activation.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblHelp2;
        private System.Windows.Forms.Label lblHelp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbActivation;
        private System.Windows.Forms.RadioButton rbTrail;
        private System.Windows.Forms.GroupBox gb_activation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassword;
        private BralaTix.DateBox dateSupport;
    }
}
