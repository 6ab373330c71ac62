namespace BralaTix
{
    partial class DateBox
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.table1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtYear = new BralaTix.DigitTextBox();
            this.txtMonth = new BralaTix.DigitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDay = new BralaTix.DigitTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.table1.SuspendLayout();
            this.SuspendLayout();
            // 
            // table1
            // 
            this.table1.ColumnCount = 5;
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.table1.Controls.Add(this.txtYear, 4, 0);
            this.table1.Controls.Add(this.txtMonth, 2, 0);
            this.table1.Controls.Add(this.label2, 3, 0);
            this.table1.Controls.Add(this.txtDay, 0, 0);
            this.table1.Controls.Add(this.label3, 1, 0);
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(0, 0);
            this.table1.Name = "table1";
            this.table1.RowCount = 1;
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table1.Size = new System.Drawing.Size(121, 24);
            this.table1.TabIndex = 0;
            // 
            // txtYear
            // 
            this.txtYear._BackColor = System.Drawing.SystemColors.Window;
            this.txtYear._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYear._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtYear._Text = "";
            this.txtYear.BackColor = System.Drawing.SystemColors.Window;
            this.txtYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtYear.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtYear.Location = new System.Drawing.Point(74, 0);
            this.txtYear.Margin = new System.Windows.Forms.Padding(0);
            this.txtYear.MaxLength = 4;
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = false;
            this.txtYear.Size = new System.Drawing.Size(47, 23);
            this.txtYear.TabIndex = 2;
            this.txtYear.Leave += new System.EventHandler(this.txtYear_Leave);
            // 
            // txtMonth
            // 
            this.txtMonth._BackColor = System.Drawing.SystemColors.Window;
            this.txtMonth._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMonth._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMonth._Text = "";
            this.txtMonth.BackColor = System.Drawing.SystemColors.Window;
            this.txtMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMonth.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMonth.Location = new System.Drawing.Point(37, 0);
            this.txtMonth.Margin = new System.Windows.Forms.Padding(0);
            this.txtMonth.MaxLength = 2;
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.ReadOnly = false;
            this.txtMonth.Size = new System.Drawing.Size(25, 23);
            this.txtMonth.TabIndex = 1;
            this.txtMonth.Leave += new System.EventHandler(this.txtMonth_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(62, 2);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "/";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtDay
            // 
            this.txtDay._BackColor = System.Drawing.SystemColors.Window;
            this.txtDay._ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDay._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDay._Text = "";
            this.txtDay.BackColor = System.Drawing.SystemColors.Window;
            this.txtDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDay.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDay.Location = new System.Drawing.Point(0, 0);
            this.txtDay.Margin = new System.Windows.Forms.Padding(0);
            this.txtDay.MaxLength = 2;
            this.txtDay.Name = "txtDay";
            this.txtDay.ReadOnly = false;
            this.txtDay.Size = new System.Drawing.Size(25, 23);
            this.txtDay.TabIndex = 0;
            this.txtDay.Leave += new System.EventHandler(this.txtDay_Leave);
            this.txtDay.Resize += new System.EventHandler(this.DateBox_Resize);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(25, 2);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "/";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DateBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.table1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DateBox";
            this.Size = new System.Drawing.Size(121, 24);
            this.Resize += new System.EventHandler(this.DateBox_Resize);
            this.table1.ResumeLayout(false);
            this.table1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel table1;
        private System.Windows.Forms.Label label3;
        private DigitTextBox txtDay;
        private DigitTextBox txtYear;
        private DigitTextBox txtMonth;
        private System.Windows.Forms.Label label2;
    }
}
