/*
 * Collects the customer name during activation, plus a numeric code when the customer is not a
 * clinic. The constructor decides which fields are shown from the clinic flag and the program
 * type. The caller shows the form and then calls GetParam. GetParam validates the input, may ask
 * for a final confirmation, and hands back the values through out parameters, returning false when
 * input is missing or the user declines.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BralaTix;
using DordeRa;

namespace RadMain
{
    public class frmActivationName : Form
    {
        /// <summary>
        /// Kept so GetParam can tell a first run apart and ask for the confirmation only then.
        /// </summary>
        private ActivationForm_EnterType enter_type;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private BralaTix.NumberTextBox ntxtDoctorCode;
        private System.Windows.Forms.TextBox txtDoctorName;
        private System.Windows.Forms.Label lblDoctorCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel pnlPhysiotherapyType;
        private System.Windows.Forms.ComboBox cmbPhysiotherapyType;
        private System.Windows.Forms.Label label4;

        public frmActivationName(ActivationForm_EnterType _enter_type, bool _is_clinic, string _customer_name, int _doctor_id, int _physType)
        {
            this.InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;

            txtDoctorName.Text = _customer_name;
            // For a clinic the code field and its label are hidden, and GetParam later reads
            // ntxtDoctorCode.Visible as its test for the non-clinic case.
            lblDoctorCode.Visible = ntxtDoctorCode.Visible = !_is_clinic;

            enter_type = _enter_type;
            if (_is_clinic == false)
            {
                // Only positive ids are written; otherwise the box keeps the designer default of
                // long.MinValue, which GetParam rejects as not positive.
                if (_doctor_id > 0)
                {
                    ntxtDoctorCode.Value = _doctor_id;
                }
                // The code can be edited only on a first run; every other entry type shows it
                // read-only.
                if (enter_type != ActivationForm_EnterType.FIRST_RUN)
                {
                    ntxtDoctorCode.ReadOnly = true;
                }
                this.lblName.Text = "نام مسئول فنی:";
            }
            else
            {
                this.lblName.Text = "نام مرکز درمانی:";
            }

            pnlPhysiotherapyType.Visible = MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy && _is_clinic == false;
            if (MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy && _is_clinic == false)
            {
                // _physType must lie in 0..3, matching the four combo items, or the setter throws;
                // index 0 is the "choose…" placeholder.
                this.cmbPhysiotherapyType.SelectedIndex = _physType;
            }
        }

        /// <summary>
        /// _center_name is filled before validation, so it carries the trimmed name even when false
        /// is returned; the other two outputs stay 0 unless validation passes.
        /// </summary>
        internal bool GetParam(out string _center_name, out int _doctor_id, out int _physType)
        {
            _center_name = txtDoctorName.Text.Trim();
            _doctor_id = _physType = 0;

            //بررسی خطا
            if (txtDoctorName.Text.Trim() == "" || txtDoctorName.Text.Trim() == "دکتر")
            {
                // The check above also rejects a name that is only the doctor title word; the
                // warning wording follows whether the code field is shown.
                if (ntxtDoctorCode.Visible)
                {
                    ParizMessage.ShowOkMessage("نام مسئول فنی را وارد نمایید!", ParizMessageIcon.Warning, "فعال سازي");
                }
                else
                {
                    ParizMessage.ShowOkMessage("نام مركز درماني را وارد نمایید!", ParizMessageIcon.Warning, "فعال سازي");
                }
                this.txtDoctorName.Focus();
                return false;
            }
            // An untouched box still holds long.MinValue and fails here.
            if (ntxtDoctorCode.Visible && ntxtDoctorCode.Value <= 0)
            {
                ParizMessage.ShowOkMessage("شماره نظام پزشكي را وارد نمایید!", ParizMessageIcon.Warning, "فعال سازي");
                this.ntxtDoctorCode.Focus();
                return false;
            }
            // Index 0 is the placeholder prompt, so a real selection must be 1 or higher.
            if (pnlPhysiotherapyType.Visible && cmbPhysiotherapyType.SelectedIndex <= 0)
            {
                ParizMessage.ShowOkMessage("رده علمی مسئول فنی را انتخاب نمایید!", ParizMessageIcon.Error, "ثبت مسئول فنی");
                this.cmbPhysiotherapyType.Focus();
                return false;
            }

            // When the panel is hidden the constructor never sets the index, so this normally
            // returns -1 for those customers.
            _physType = cmbPhysiotherapyType.SelectedIndex;

            // Declining the confirmation returns false without a further message and leaves the
            // form open for correction.
            if (enter_type == ActivationForm_EnterType.FIRST_RUN && ntxtDoctorCode.Visible)
            {
                if (ParizMessage.ShowYesNoMessage(string.Format("نام پزشک: " + txtDoctorName.Text.Trim()
                    + "\nشماره نظام پزشکی: " + ntxtDoctorCode.Value.ToString() +
                    "\nاین مرحله برگشت پذیر نیست، آیا اطلاعات فوق صحیح است؟"), ParizMessageIcon.Question, "ثبت نرم افزار")
                    != DialogResult.Yes)
                {
                    return false;
                }
            }
            if (ntxtDoctorCode.Visible)
            {
                // Convert.ToInt32 throws OverflowException for values above int.MaxValue, which
                // the 14-digit MaxLength allows.
                _doctor_id = Convert.ToInt32(ntxtDoctorCode.Value);
            }
            return true;
        }
        private void frmActivationName_Load(object sender, EventArgs e)
        {
            // Sets the language to FA, then places the caret after any preset name.
            Language.SetLanguage(LanguageType.FA);
            txtDoctorName.Focus();
            txtDoctorName.SelectionStart = txtDoctorName.Text.Length;
        }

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
            this.pnlPhysiotherapyType = new System.Windows.Forms.Panel();
            this.cmbPhysiotherapyType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ntxtDoctorCode = new BralaTix.NumberTextBox();
            this.lblDoctorCode = new System.Windows.Forms.Label();
            this.txtDoctorName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlPhysiotherapyType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlPhysiotherapyType);
            this.panel1.Controls.Add(this.ntxtDoctorCode);
            this.panel1.Controls.Add(this.lblDoctorCode);
            this.panel1.Controls.Add(this.txtDoctorName);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(490, 278);
            this.panel1.TabIndex = 0;
            // 
            // pnlPhysiotherapyType
            // 
            this.pnlPhysiotherapyType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPhysiotherapyType.Controls.Add(this.cmbPhysiotherapyType);
            this.pnlPhysiotherapyType.Controls.Add(this.label4);
            this.pnlPhysiotherapyType.Location = new System.Drawing.Point(15, 139);
            this.pnlPhysiotherapyType.Name = "pnlPhysiotherapyType";
            this.pnlPhysiotherapyType.Size = new System.Drawing.Size(455, 34);
            this.pnlPhysiotherapyType.TabIndex = 17;
            // 
            // cmbPhysiotherapyType
            // 
            this.cmbPhysiotherapyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhysiotherapyType.FormattingEnabled = true;
            this.cmbPhysiotherapyType.Items.AddRange(new object[] {
            "انتخاب کنید...",
            "کارشناس فیزیوتراپی",
            "متخصص فیزیوتراپی",
            "دکترای فیزیوتراپی"});
            this.cmbPhysiotherapyType.Location = new System.Drawing.Point(165, 7);
            this.cmbPhysiotherapyType.Name = "cmbPhysiotherapyType";
            this.cmbPhysiotherapyType.Size = new System.Drawing.Size(175, 22);
            this.cmbPhysiotherapyType.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(346, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "رده علمی:";
            // 
            // ntxtDoctorCode
            // 
            this.ntxtDoctorCode._BackColor = System.Drawing.Color.White;
            this.ntxtDoctorCode._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtDoctorCode._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtDoctorCode._Text = "";
            this.ntxtDoctorCode.BackColor = System.Drawing.SystemColors.Window;
            this.ntxtDoctorCode.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ntxtDoctorCode.Location = new System.Drawing.Point(262, 111);
            this.ntxtDoctorCode.MaxLength = 14;
            this.ntxtDoctorCode.Name = "ntxtDoctorCode";
            this.ntxtDoctorCode.ReadOnly = false;
            this.ntxtDoctorCode.Size = new System.Drawing.Size(93, 22);
            this.ntxtDoctorCode.TabIndex = 1;
            this.ntxtDoctorCode.Value = long.MinValue;
            // 
            // lblDoctorCode
            // 
            this.lblDoctorCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDoctorCode.AutoSize = true;
            this.lblDoctorCode.Location = new System.Drawing.Point(361, 115);
            this.lblDoctorCode.Name = "lblDoctorCode";
            this.lblDoctorCode.Size = new System.Drawing.Size(112, 14);
            this.lblDoctorCode.TabIndex = 11;
            this.lblDoctorCode.Text = "شماره نظام پزشکی:";
            // 
            // txtDoctorName
            // 
            this.txtDoctorName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDoctorName.Enabled = false;
            this.txtDoctorName.ForeColor = System.Drawing.Color.Black;
            this.txtDoctorName.Location = new System.Drawing.Point(34, 78);
            this.txtDoctorName.MaxLength = 40;
            this.txtDoctorName.Name = "txtDoctorName";
            this.txtDoctorName.Size = new System.Drawing.Size(321, 22);
            this.txtDoctorName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoSize = true;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(361, 81);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(90, 14);
            this.lblName.TabIndex = 16;
            this.lblName.Text = "نام مسئول فنی:";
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
            this.pnlPhysiotherapyType.ResumeLayout(false);
            this.pnlPhysiotherapyType.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
