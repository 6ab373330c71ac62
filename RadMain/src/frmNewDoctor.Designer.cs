using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BralaTix;

namespace RadMain
{
    partial class frmNewDoctor
    {
        private IContainer components;
        private Panel panel3;
        private Panel panel4;
        private TextBox txtDoctorName;
        private Label label2;
        private Label label1;
        private ParizButton btnCancel;
        private ParizButton btnSave;
        private NumberTextBox ntxtDoctorID;
        private Label label3;
        private Panel pnlPhysiotherapyType;
        private ComboBox cmbPhysiotherapyType;
        private Label label4;
        private Panel pnlDoctor2K;
        private CheckBox chk2K;
        private CheckBox chkLabSciences;
        private CheckBox chkAinLabCode;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmNewDoctor));
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.chkLabSciences = new CheckBox();
            this.pnlPhysiotherapyType = new Panel();
            this.cmbPhysiotherapyType = new ComboBox();
            this.label4 = new Label();
            this.pnlDoctor2K = new Panel();
            this.chk2K = new CheckBox();
            this.label3 = new Label();
            this.ntxtDoctorID = new NumberTextBox();
            this.txtDoctorName = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnCancel = new ParizButton();
            this.btnSave = new ParizButton();
            this.chkAinLabCode = new CheckBox();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlPhysiotherapyType.SuspendLayout();
            this.pnlDoctor2K.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = RightToLeft.Yes;
            this.panel3.Size = new Size(402, 286);
            this.panel3.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.chkAinLabCode);
            this.panel4.Controls.Add(this.chkLabSciences);
            this.panel4.Controls.Add(this.pnlPhysiotherapyType);
            this.panel4.Controls.Add(this.pnlDoctor2K);
            this.panel4.Controls.Add(this.ntxtDoctorID);
            this.panel4.Controls.Add(this.txtDoctorName);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Controls.Add(this.btnSave);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(402, 286);
            this.panel4.TabIndex = 0;
            // 
            // chkLabSciences
            // 
            this.chkLabSciences.AutoSize = true;
            this.chkLabSciences.Location = new Point(47, 188);
            this.chkLabSciences.Name = "chkLabSciences";
            this.chkLabSciences.Size = new Size(311, 18);
            this.chkLabSciences.TabIndex = 4;
            this.chkLabSciences.Text = "متخصص علوم آزمایشگاهی (درج حرف ع در خروجی بیمه)";
            this.chkLabSciences.UseVisualStyleBackColor = true;
            // 
            // pnlPhysiotherapyType
            // 
            this.pnlPhysiotherapyType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlPhysiotherapyType.Controls.Add(this.cmbPhysiotherapyType);
            this.pnlPhysiotherapyType.Controls.Add(this.label4);
            this.pnlPhysiotherapyType.Location = new Point(3, 75);
            this.pnlPhysiotherapyType.Name = "pnlPhysiotherapyType";
            this.pnlPhysiotherapyType.Size = new Size(394, 34);
            this.pnlPhysiotherapyType.TabIndex = 2;
            // 
            // cmbPhysiotherapyType
            // 
            this.cmbPhysiotherapyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPhysiotherapyType.FormattingEnabled = true;
            this.cmbPhysiotherapyType.Items.AddRange(new object[] {
            "انتخاب کنید...",
            "کارشناس فیزیوتراپی",
            "متخصص فیزیوتراپی",
            "دکترای فیزیوتراپی"});
            this.cmbPhysiotherapyType.Location = new Point(14, 4);
            this.cmbPhysiotherapyType.Name = "cmbPhysiotherapyType";
            this.cmbPhysiotherapyType.Size = new Size(246, 22);
            this.cmbPhysiotherapyType.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(268, 7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "رده علمی:";
            // 
            // pnlDoctor2K
            // 
            this.pnlDoctor2K.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlDoctor2K.Controls.Add(this.chk2K);
            this.pnlDoctor2K.Controls.Add(this.label3);
            this.pnlDoctor2K.Location = new Point(3, 115);
            this.pnlDoctor2K.Name = "pnlDoctor2K";
            this.pnlDoctor2K.Size = new Size(394, 58);
            this.pnlDoctor2K.TabIndex = 3;
            // 
            // chk2K
            // 
            this.chk2K.AutoSize = true;
            this.chk2K.Location = new Point(160, 10);
            this.chk2K.Name = "chk2K";
            this.chk2K.Size = new Size(100, 18);
            this.chk2K.TabIndex = 0;
            this.chk2K.Text = "تمام وقت (2K)";
            this.chk2K.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(11, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(369, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "توجه: ضریب حرفه ای برای پزشکان تمام وقت، دو برابر محاسبه می شود.";
            // 
            // ntxtDoctorID
            // 
            this.ntxtDoctorID._BackColor = Color.White;
            this.ntxtDoctorID._ForeColor = SystemColors.WindowText;
            this.ntxtDoctorID._RightToLeft = RightToLeft.Yes;
            this.ntxtDoctorID._Text = "";
            this.ntxtDoctorID.BackColor = Color.FromArgb(224, 224, 224);
            this.ntxtDoctorID.HorizontalAlignment = HorizontalAlignment.Right;
            this.ntxtDoctorID.Location = new Point(17, 20);
            this.ntxtDoctorID.MaxLength = 14;
            this.ntxtDoctorID.Name = "ntxtDoctorID";
            this.ntxtDoctorID.ReadOnly = false;
            this.ntxtDoctorID.Size = new Size(246, 22);
            this.ntxtDoctorID.TabIndex = 0;
            this.ntxtDoctorID.Value = long.MinValue;
            // 
            // txtDoctorName
            // 
            this.txtDoctorName.Location = new Point(17, 48);
            this.txtDoctorName.MaxLength = 40;
            this.txtDoctorName.Name = "txtDoctorName";
            this.txtDoctorName.Size = new Size(246, 22);
            this.txtDoctorName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(271, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 14);
            this.label2.TabIndex = 8;
            this.label2.Text = "نام مسئول فنی:";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(271, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "شماره نظام پزشکی:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.ButtonMode = ParizButton.Mode.None;
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.Location = new Point(125, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(73, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.ButtonMode = ParizButton.Mode.Save;
            this.btnSave.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnSave.Image = ((Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSave.Location = new Point(202, 244);
            this.btnSave.Margin = new Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(73, 29);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "ثبت";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // chkAinLabCode
            // 
            this.chkAinLabCode.AutoSize = true;
            this.chkAinLabCode.Location = new Point(61, 212);
            this.chkAinLabCode.Name = "chkAinLabCode";
            this.chkAinLabCode.Size = new Size(297, 18);
            this.chkAinLabCode.TabIndex = 4;
            this.chkAinLabCode.Text = "درج حروف آ- در شماره نظام پزشکی فایل خروجی بیمه";
            this.chkAinLabCode.UseVisualStyleBackColor = true;
            // 
            // frmNewDoctor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(402, 286);
            this.Controls.Add(this.panel3);
            this.MinimumSize = new Size(418, 287);
            this.Name = "frmNewDoctor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "مسئول فنی جدید";
            this.Load += new EventHandler(this.frmNewDoctor_Load);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlPhysiotherapyType.ResumeLayout(false);
            this.pnlPhysiotherapyType.PerformLayout();
            this.pnlDoctor2K.ResumeLayout(false);
            this.pnlDoctor2K.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
