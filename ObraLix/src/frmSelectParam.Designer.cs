using System;
using BralaTix;
using DordeRa;

namespace ObraLix
{
  partial class frmSelectParam
   {
       /// <summary>
       /// Required designer variable.
       /// </summary>
       System.ComponentModel.IContainer components;
   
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
       void InitializeComponent()
       {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObraLix.frmSelectParam));
           this.btnCancel = new BralaTix.ParizButton();
           this.btnOk = new BralaTix.ParizButton();
           this.panel1 = new System.Windows.Forms.Panel();
           this.cbSortByService = new System.Windows.Forms.CheckBox();
           this.gbDoctor = new System.Windows.Forms.GroupBox();
           this.cbDoctor = new System.Windows.Forms.ComboBox();
           this.label4 = new System.Windows.Forms.Label();
           this.groupBox2 = new System.Windows.Forms.GroupBox();
           this.cbMonth = new System.Windows.Forms.ComboBox();
           this.label2 = new System.Windows.Forms.Label();
           this.label3 = new System.Windows.Forms.Label();
           this.ntxtYear = new BralaTix.NumberTextBox();
           this.groupBox1 = new System.Windows.Forms.GroupBox();
           this.pnlKhadamat = new System.Windows.Forms.Panel();
           this.cbInsurance2 = new System.Windows.Forms.ComboBox();
           this.label5 = new System.Windows.Forms.Label();
           this.label1 = new System.Windows.Forms.Label();
           this.cbInsurance = new System.Windows.Forms.ComboBox();
           this.panel1.SuspendLayout();
           this.gbDoctor.SuspendLayout();
           this.groupBox2.SuspendLayout();
           this.groupBox1.SuspendLayout();
           this.pnlKhadamat.SuspendLayout();
           this.SuspendLayout();
           // 
           // btnCancel
           // 
           this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Cancel;
           this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
           this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
           this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
           this.btnCancel.Location = new System.Drawing.Point(118, 253);
           this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.btnCancel.Name = "btnCancel";
           this.btnCancel.Size = new System.Drawing.Size(73, 29);
           this.btnCancel.TabIndex = 5;
           this.btnCancel.Text = "انصراف";
           this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
           // 
           // btnOk
           // 
           this.btnOk.ButtonMode = BralaTix.ParizButton.Mode.Approve;
           this.btnOk.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
           this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
           this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
           this.btnOk.Location = new System.Drawing.Point(195, 253);
           this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.btnOk.Name = "btnOk";
           this.btnOk.Size = new System.Drawing.Size(73, 29);
           this.btnOk.TabIndex = 4;
           this.btnOk.Text = "تاييد";
           this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
           // 
           // panel1
           // 
           this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
           this.panel1.Controls.Add(this.cbSortByService);
           this.panel1.Controls.Add(this.gbDoctor);
           this.panel1.Controls.Add(this.groupBox2);
           this.panel1.Controls.Add(this.groupBox1);
           this.panel1.Controls.Add(this.btnCancel);
           this.panel1.Controls.Add(this.btnOk);
           this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
           this.panel1.Location = new System.Drawing.Point(8, 7);
           this.panel1.Name = "panel1";
           this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.panel1.Size = new System.Drawing.Size(389, 297);
           this.panel1.TabIndex = 0;
           // 
           // cbSortByService
           // 
           this.cbSortByService.AutoSize = true;
           this.cbSortByService.Location = new System.Drawing.Point(72, 212);
           this.cbSortByService.Name = "cbSortByService";
           this.cbSortByService.Size = new System.Drawing.Size(243, 18);
           this.cbSortByService.TabIndex = 3;
           this.cbSortByService.Text = "مرتب سازی نسخ به تفکیک خدمات پزشکی";
           this.cbSortByService.UseVisualStyleBackColor = true;
           // 
           // gbDoctor
           // 
           this.gbDoctor.Controls.Add(this.cbDoctor);
           this.gbDoctor.Controls.Add(this.label4);
           this.gbDoctor.Location = new System.Drawing.Point(10, 136);
           this.gbDoctor.Name = "gbDoctor";
           this.gbDoctor.Size = new System.Drawing.Size(367, 63);
           this.gbDoctor.TabIndex = 2;
           this.gbDoctor.TabStop = false;
           // 
           // cbDoctor
           // 
           this.cbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbDoctor.FormattingEnabled = true;
           this.cbDoctor.Location = new System.Drawing.Point(15, 22);
           this.cbDoctor.Name = "cbDoctor";
           this.cbDoctor.Size = new System.Drawing.Size(275, 22);
           this.cbDoctor.TabIndex = 0;
           // 
           // label4
           // 
           this.label4.AutoSize = true;
           this.label4.Location = new System.Drawing.Point(295, 25);
           this.label4.Name = "label4";
           this.label4.Size = new System.Drawing.Size(61, 14);
           this.label4.TabIndex = 10;
           this.label4.Text = "نام پزشک:";
           // 
           // groupBox2
           // 
           this.groupBox2.Controls.Add(this.cbMonth);
           this.groupBox2.Controls.Add(this.label2);
           this.groupBox2.Controls.Add(this.label3);
           this.groupBox2.Controls.Add(this.ntxtYear);
           this.groupBox2.Location = new System.Drawing.Point(10, 68);
           this.groupBox2.Name = "groupBox2";
           this.groupBox2.Size = new System.Drawing.Size(367, 63);
           this.groupBox2.TabIndex = 1;
           this.groupBox2.TabStop = false;
           // 
           // cbMonth
           // 
           this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbMonth.FormattingEnabled = true;
           this.cbMonth.Items.AddRange(new string[] {
            "فروردين",
            "ارديبهشت",
            "خرداد",
            "تير",
            "مرداد",
            "شهريور",
            "مهر",
            "آبان",
            "آذر",
            "دي",
            "بهمن",
            "اسفند"});
           this.cbMonth.Location = new System.Drawing.Point(15, 23);
           this.cbMonth.Name = "cbMonth";
           this.cbMonth.Size = new System.Drawing.Size(109, 22);
           this.cbMonth.TabIndex = 1;
           this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Component_KeyPress);
           // 
           // label2
           // 
           this.label2.AutoSize = true;
           this.label2.Location = new System.Drawing.Point(324, 26);
           this.label2.Name = "label2";
           this.label2.Size = new System.Drawing.Size(35, 14);
           this.label2.TabIndex = 7;
           this.label2.Text = "سال:";
           // 
           // label3
           // 
           this.label3.AutoSize = true;
           this.label3.Location = new System.Drawing.Point(126, 26);
           this.label3.Name = "label3";
           this.label3.Size = new System.Drawing.Size(27, 14);
           this.label3.TabIndex = 8;
           this.label3.Text = "ماه:";
           // 
           // ntxtYear
           // 
           this.ntxtYear._BackColor = System.Drawing.SystemColors.Window;
           this.ntxtYear._ForeColor = System.Drawing.SystemColors.WindowText;
           this.ntxtYear._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.ntxtYear._Text = "";
           this.ntxtYear.BackColor = System.Drawing.SystemColors.Control;
           this.ntxtYear.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Left;
           this.ntxtYear.Location = new System.Drawing.Point(166, 23);
           this.ntxtYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
           this.ntxtYear.MaxLength = 4;
           this.ntxtYear.Name = "ntxtYear";
           this.ntxtYear.ReadOnly = false;
           this.ntxtYear.Size = new System.Drawing.Size(156, 22);
           this.ntxtYear.TabIndex = 0;
           this.ntxtYear.Value = ((long)(-9223372036854775808));
           // 
           // groupBox1
           // 
           this.groupBox1.Controls.Add(this.pnlKhadamat);
           this.groupBox1.Controls.Add(this.label1);
           this.groupBox1.Controls.Add(this.cbInsurance);
           this.groupBox1.Location = new System.Drawing.Point(10, 0);
           this.groupBox1.Name = "groupBox1";
           this.groupBox1.Size = new System.Drawing.Size(367, 63);
           this.groupBox1.TabIndex = 0;
           this.groupBox1.TabStop = false;
           // 
           // pnlKhadamat
           // 
           this.pnlKhadamat.Controls.Add(this.cbInsurance2);
           this.pnlKhadamat.Controls.Add(this.label5);
           this.pnlKhadamat.Location = new System.Drawing.Point(11, 19);
           this.pnlKhadamat.Name = "pnlKhadamat";
           this.pnlKhadamat.Size = new System.Drawing.Size(144, 35);
           this.pnlKhadamat.TabIndex = 11;
           // 
           // cbInsurance2
           // 
           this.cbInsurance2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbInsurance2.FormattingEnabled = true;
           this.cbInsurance2.Location = new System.Drawing.Point(4, 4);
           this.cbInsurance2.Name = "cbInsurance2";
           this.cbInsurance2.Size = new System.Drawing.Size(109, 22);
           this.cbInsurance2.TabIndex = 0;
           // 
           // label5
           // 
           this.label5.AutoSize = true;
           this.label5.Location = new System.Drawing.Point(115, 7);
           this.label5.Name = "label5";
           this.label5.Size = new System.Drawing.Size(26, 14);
           this.label5.TabIndex = 10;
           this.label5.Text = "نوع:";
           // 
           // label1
           // 
           this.label1.AutoSize = true;
           this.label1.Location = new System.Drawing.Point(324, 27);
           this.label1.Name = "label1";
           this.label1.Size = new System.Drawing.Size(32, 14);
           this.label1.TabIndex = 6;
           this.label1.Text = "بیمه:";
           // 
           // cbInsurance
           // 
           this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbInsurance.FormattingEnabled = true;
           this.cbInsurance.Location = new System.Drawing.Point(166, 23);
           this.cbInsurance.Name = "cbInsurance";
           this.cbInsurance.Size = new System.Drawing.Size(155, 22);
           this.cbInsurance.TabIndex = 0;
           this.cbInsurance.SelectedValueChanged += new System.EventHandler(this.cbInsurance_SelectedValueChanged);
           this.cbInsurance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Component_KeyPress);
           // 
           // frmSelectParam
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
           this.ClientSize = new System.Drawing.Size(405, 311);
           this.Controls.Add(this.panel1);
           this.MaximumSize = new System.Drawing.Size(421, 349);
           this.MinimizeBox = false;
           this.MinimumSize = new System.Drawing.Size(421, 349);
           this.Name = "frmSelectParam";
           this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
           this.Text = "گزارش نسخ";
           this.panel1.ResumeLayout(false);
           this.panel1.PerformLayout();
           this.gbDoctor.ResumeLayout(false);
           this.gbDoctor.PerformLayout();
           this.groupBox2.ResumeLayout(false);
           this.groupBox2.PerformLayout();
           this.groupBox1.ResumeLayout(false);
           this.groupBox1.PerformLayout();
           this.pnlKhadamat.ResumeLayout(false);
           this.pnlKhadamat.PerformLayout();
           this.ResumeLayout(false);

       }
       private System.Windows.Forms.Panel panel1;
       private System.Windows.Forms.ComboBox cbMonth;
       private System.Windows.Forms.ComboBox cbInsurance;
       private System.Windows.Forms.Label label3;
       private System.Windows.Forms.Label label2;
       private System.Windows.Forms.Label label1;
       private ParizButton btnOk;
       private ParizButton btnCancel;
       private NumberTextBox ntxtYear;
       private System.Windows.Forms.ComboBox cbDoctor;
       private System.Windows.Forms.Label label4;
       private System.Windows.Forms.ComboBox cbInsurance2;
       private System.Windows.Forms.Label label5;
       private System.Windows.Forms.GroupBox groupBox1;
       private System.Windows.Forms.GroupBox gbDoctor;
       private System.Windows.Forms.GroupBox groupBox2;
       private System.Windows.Forms.Panel pnlKhadamat;
       #endregion
       
       private System.Windows.Forms.CheckBox cbSortByService;
   }


}
