namespace BralaTix
{
    partial class ModemSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModemSettingForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtxt_pree_code = new DigitTextBox();
            this.txt_computer_name = new System.Windows.Forms.TextBox();
            this.ntxt_line_count = new NumberTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_save = new ParizButton();
            this.btn_Cancel = new ParizButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dtxt_pree_code);
            this.panel1.Controls.Add(this.txt_computer_name);
            this.panel1.Controls.Add(this.ntxt_line_count);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btn_save);
            this.panel1.Controls.Add(this.btn_Cancel);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(307, 165);
            this.panel1.TabIndex = 0;
            // 
            // dtxt_pree_code
            // 
            this.dtxt_pree_code._BackColor = System.Drawing.SystemColors.Window;
            this.dtxt_pree_code._ForeColor = System.Drawing.SystemColors.WindowText;
            this.dtxt_pree_code._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtxt_pree_code._Text = "";
            this.dtxt_pree_code.BackColor = System.Drawing.SystemColors.Control;
            this.dtxt_pree_code.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dtxt_pree_code.Location = new System.Drawing.Point(11, 80);
            this.dtxt_pree_code.MaxLength = 5;
            this.dtxt_pree_code.Name = "dtxt_pree_code";
            this.dtxt_pree_code.ReadOnly = false;
            this.dtxt_pree_code.Size = new System.Drawing.Size(179, 22);
            this.dtxt_pree_code.TabIndex = 2;
            // 
            // txt_computer_name
            // 
            this.txt_computer_name.Location = new System.Drawing.Point(11, 16);
            this.txt_computer_name.MaxLength = 50;
            this.txt_computer_name.Name = "txt_computer_name";
            this.txt_computer_name.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_computer_name.Size = new System.Drawing.Size(179, 22);
            this.txt_computer_name.TabIndex = 0;
            this.txt_computer_name.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ntxt_line_count
            // 
            this.ntxt_line_count._BackColor = System.Drawing.SystemColors.Window;
            this.ntxt_line_count._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxt_line_count._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ntxt_line_count._Text = "";
            this.ntxt_line_count.BackColor = System.Drawing.SystemColors.Control;
            this.ntxt_line_count.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.ntxt_line_count.Location = new System.Drawing.Point(11, 48);
            this.ntxt_line_count.MaxLength = 1;
            this.ntxt_line_count.Name = "ntxt_line_count";
            this.ntxt_line_count.ReadOnly = false;
            this.ntxt_line_count.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ntxt_line_count.Size = new System.Drawing.Size(179, 22);
            this.ntxt_line_count.TabIndex = 1;
            this.ntxt_line_count.Value = long.MinValue;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "پیش شماره تلفن:";
            // 
            // btn_save
            // 
            this.btn_save.Text = "ثبت";
            this.btn_save.ButtonMode = ParizButton.Mode.Save;
            this.btn_save.Image = ((System.Drawing.Image)(resources.GetObject("btn_save.Image")));
            this.btn_save.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_save.Location = new System.Drawing.Point(154, 117);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(66, 29);
            this.btn_save.TabIndex = 3;
            this.btn_save.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Text = "انصراف";
            this.btn_Cancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.Image")));
            this.btn_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Cancel.Location = new System.Drawing.Point(84, 117);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(66, 29);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(196, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 14);
            this.label4.TabIndex = 4;
            this.label4.Text = "تعداد خط مودم:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(196, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "نام کامپیوتر مودم:";
            // 
            // ModemSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 165);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(313, 193);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(313, 193);
            this.Name = "ModemSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تنظیمات مودم";
            this.Load += new System.EventHandler(this.ModemSettingForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModemSettingForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DigitTextBox dtxt_pree_code;
        private System.Windows.Forms.TextBox txt_computer_name;
        private NumberTextBox ntxt_line_count;
        private System.Windows.Forms.Label label1;
        private ParizButton btn_save;
        private ParizButton btn_Cancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}
