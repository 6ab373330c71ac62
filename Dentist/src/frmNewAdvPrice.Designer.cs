using System;
using BralaTix;
namespace Dentist
{
    partial class frmNewAdvPrice : ParizForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        private ParizButton btnCancel;
        private ParizButton btnSave;
        private NumberTextBox ntxtIncrementPercent;
        private System.Windows.Forms.ComboBox cbAdvDoctor;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbAdvInsurance;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbAdvGroup;
        private System.Windows.Forms.Label label17;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dentist.frmNewAdvPrice));
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cbAdvGroup = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.cbAdvDoctor = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cbAdvInsurance = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.ntxtIncrementPercent = new NumberTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnCancel = new ParizButton();
			this.btnSave = new ParizButton();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			//
			//panel3
			//
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(178));
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.panel3.Size = new System.Drawing.Size(402, 214);
			this.panel3.TabIndex = 0;
			//
			//panel4
			//
			this.panel4.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.cbAdvGroup);
			this.panel4.Controls.Add(this.label17);
			this.panel4.Controls.Add(this.cbAdvDoctor);
			this.panel4.Controls.Add(this.label12);
			this.panel4.Controls.Add(this.cbAdvInsurance);
			this.panel4.Controls.Add(this.label15);
			this.panel4.Controls.Add(this.ntxtIncrementPercent);
			this.panel4.Controls.Add(this.label2);
			this.panel4.Controls.Add(this.btnCancel);
			this.panel4.Controls.Add(this.btnSave);
			this.panel4.Location = new System.Drawing.Point(12, 12);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(378, 192);
			this.panel4.TabIndex = 0;
			//
			//cbAdvGroup
			//
			this.cbAdvGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAdvGroup.FormattingEnabled = true;
			this.cbAdvGroup.Location = new System.Drawing.Point(22, 73);
			this.cbAdvGroup.Name = "cbAdvGroup";
			this.cbAdvGroup.Size = new System.Drawing.Size(227, 22);
			this.cbAdvGroup.TabIndex = 12;
			this.cbAdvGroup.TabStop = false;
			//
			//label17
			//
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(255, 77);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(74, 14);
			this.label17.TabIndex = 11;
			this.label17.Text = "گروه خدمتی:";
			//
			//cbAdvDoctor
			//
			this.cbAdvDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAdvDoctor.FormattingEnabled = true;
			this.cbAdvDoctor.Location = new System.Drawing.Point(22, 45);
			this.cbAdvDoctor.Name = "cbAdvDoctor";
			this.cbAdvDoctor.Size = new System.Drawing.Size(227, 22);
			this.cbAdvDoctor.TabIndex = 8;
			//
			//label12
			//
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(255, 49);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(84, 14);
			this.label12.TabIndex = 10;
			this.label12.Text = "نام دندانپزشک:";
			//
			//cbAdvInsurance
			//
			this.cbAdvInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAdvInsurance.FormattingEnabled = true;
			this.cbAdvInsurance.Location = new System.Drawing.Point(22, 17);
			this.cbAdvInsurance.Name = "cbAdvInsurance";
			this.cbAdvInsurance.Size = new System.Drawing.Size(227, 22);
			this.cbAdvInsurance.TabIndex = 7;
			this.cbAdvInsurance.TabStop = false;
			this.cbAdvInsurance.SelectedValueChanged += new System.EventHandler(this.cbAdvInsurance_SelectedValueChanged);
			//
			//label15
			//
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(255, 21);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(32, 14);
			this.label15.TabIndex = 9;
			this.label15.Text = "بیمه:";
			//
			//ntxtIncrementPercent
			//
			this.ntxtIncrementPercent._BackColor = System.Drawing.SystemColors.Window;
			this.ntxtIncrementPercent._ForeColor = System.Drawing.SystemColors.WindowText;
			this.ntxtIncrementPercent._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ntxtIncrementPercent._Text = "";
			this.ntxtIncrementPercent.BackColor = System.Drawing.SystemColors.Window;
			this.ntxtIncrementPercent.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.ntxtIncrementPercent.Location = new System.Drawing.Point(22, 101);
			this.ntxtIncrementPercent.MaxLength = 3;
			this.ntxtIncrementPercent.Name = "ntxtIncrementPercent";
			this.ntxtIncrementPercent.ReadOnly = false;
			this.ntxtIncrementPercent.Size = new System.Drawing.Size(227, 22);
			this.ntxtIncrementPercent.TabIndex = 0;
			this.ntxtIncrementPercent.Value = -9223372036854775808L;
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(255, 105);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(116, 14);
			this.label2.TabIndex = 5;
			this.label2.Text = "درصد افزایش تعداد K:";
			//
			//btnCancel
			//
			this.btnCancel.Text = "انصراف";
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.ButtonMode = ParizButton.Mode.Button;
			this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.Location = new System.Drawing.Point(113, 149);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(73, 29);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			//btnSave
			//
			this.btnSave.Text = "ثبت";
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.ButtonMode = ParizButton.Mode.ButtonSave;
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(178));
			this.btnSave.Image = global::Dentist.Properties.Resources.blank;
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.Location = new System.Drawing.Point(190, 149);
			this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(73, 29);
			this.btnSave.TabIndex = 2;
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			//
			//frmNewAdvPrice
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(402, 214);
			this.Controls.Add(this.panel3);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(418, 252);
			this.MinimumSize = new System.Drawing.Size(418, 252);
			this.Name = "frmNewAdvPrice";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "تنظیمات پیشرفته تعرفه";
			this.Load += new System.EventHandler(this.frmNewAdvPrice_Load);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);
        }

        #endregion

    }

}
