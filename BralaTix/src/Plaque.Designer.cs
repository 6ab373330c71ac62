namespace BralaTix
{
    partial class Plaque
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.numberTextBox1 = new BralaTix.NumberTextBox();
            this.numberTextBox2 = new BralaTix.NumberTextBox();
            this.numberTextBox3 = new BralaTix.NumberTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.numberTextBox1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.numberTextBox2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numberTextBox3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(143, 25);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(73, 3);
            this.textBox1.MaxLength = 1;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(15, 20);
            this.textBox1.TabIndex = 0;
            // 
            // numberTextBox1
            // 
            this.numberTextBox1._BackColor = System.Drawing.SystemColors.Window;
            this.numberTextBox1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberTextBox1._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numberTextBox1._Text = "";
            this.numberTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.numberTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberTextBox1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.numberTextBox1.Location = new System.Drawing.Point(94, 3);
            this.numberTextBox1.MaxLength = 3;
            this.numberTextBox1.Name = "numberTextBox1";
            this.numberTextBox1.ReadOnly = false;
            this.numberTextBox1.Size = new System.Drawing.Size(46, 20);
            this.numberTextBox1.TabIndex = 1;
            this.numberTextBox1.Value = long.MinValue;
            // 
            // numberTextBox2
            // 
            this.numberTextBox2._BackColor = System.Drawing.SystemColors.Window;
            this.numberTextBox2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberTextBox2._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numberTextBox2._Text = "";
            this.numberTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.numberTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberTextBox2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.numberTextBox2.Location = new System.Drawing.Point(38, 3);
            this.numberTextBox2.MaxLength = 2;
            this.numberTextBox2.Name = "numberTextBox2";
            this.numberTextBox2.ReadOnly = false;
            this.numberTextBox2.Size = new System.Drawing.Size(29, 20);
            this.numberTextBox2.TabIndex = 2;
            this.numberTextBox2.Value = long.MinValue;
            // 
            // numberTextBox3
            // 
            this.numberTextBox3._BackColor = System.Drawing.SystemColors.Window;
            this.numberTextBox3._ForeColor = System.Drawing.SystemColors.WindowText;
            this.numberTextBox3._RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numberTextBox3._Text = "";
            this.numberTextBox3.BackColor = System.Drawing.SystemColors.Control;
            this.numberTextBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numberTextBox3.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.numberTextBox3.Location = new System.Drawing.Point(3, 3);
            this.numberTextBox3.MaxLength = 2;
            this.numberTextBox3.Name = "numberTextBox3";
            this.numberTextBox3.ReadOnly = false;
            this.numberTextBox3.Size = new System.Drawing.Size(29, 20);
            this.numberTextBox3.TabIndex = 3;
            this.numberTextBox3.Value = long.MinValue;
            this.numberTextBox3.Resize += new System.EventHandler(this.Plaque_Resize);
            // 
            // Plaque
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Plaque";
            this.Size = new System.Drawing.Size(143, 25);
            this.Resize += new System.EventHandler(this.Plaque_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox textBox1;
        private BralaTix.NumberTextBox numberTextBox1;
        private BralaTix.NumberTextBox numberTextBox2;
        private BralaTix.NumberTextBox numberTextBox3;
    }
}
