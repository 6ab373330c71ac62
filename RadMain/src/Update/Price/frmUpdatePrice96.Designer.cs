using BralaTix;

namespace RadMain.Update.Price
{
    partial class frmUpdatePrice96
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdatePrice96));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPriceType = new System.Windows.Forms.Panel();
            this.moneyTextBox3 = new BralaTix.MoneyTextBox();
            this.moneyTextBox2 = new BralaTix.MoneyTextBox();
            this.moneyTextBox1 = new BralaTix.MoneyTextBox();
            this.rbPublic = new System.Windows.Forms.RadioButton();
            this.rbGovernment = new System.Windows.Forms.RadioButton();
            this.rbPrivate = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdateIndex = new BralaTix.ParizButton();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPriceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.tableLayoutPanel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlMain.Size = new System.Drawing.Size(534, 193);
            this.pnlMain.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlPriceType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(526, 185);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlPriceType
            // 
            this.pnlPriceType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPriceType.Controls.Add(this.btnUpdateIndex);
            this.pnlPriceType.Controls.Add(this.moneyTextBox3);
            this.pnlPriceType.Controls.Add(this.moneyTextBox2);
            this.pnlPriceType.Controls.Add(this.moneyTextBox1);
            this.pnlPriceType.Controls.Add(this.rbPublic);
            this.pnlPriceType.Controls.Add(this.rbGovernment);
            this.pnlPriceType.Controls.Add(this.rbPrivate);
            this.pnlPriceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPriceType.Location = new System.Drawing.Point(4, 32);
            this.pnlPriceType.Name = "pnlPriceType";
            this.pnlPriceType.Size = new System.Drawing.Size(518, 149);
            this.pnlPriceType.TabIndex = 1;
            // 
            // moneyTextBox3
            // 
            this.moneyTextBox3._BackColor = System.Drawing.SystemColors.Window;
            this.moneyTextBox3._ForeColor = System.Drawing.SystemColors.WindowText;
            this.moneyTextBox3._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.moneyTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyTextBox3.AutoSize = true;
            this.moneyTextBox3.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.moneyTextBox3.Location = new System.Drawing.Point(19, 63);
            this.moneyTextBox3.MaxLength = 7;
            this.moneyTextBox3.Name = "moneyTextBox3";
            this.moneyTextBox3.ReadOnly = true;
            this.moneyTextBox3.Size = new System.Drawing.Size(59, 22);
            this.moneyTextBox3.TabIndex = 0;
            this.moneyTextBox3.Value = ((long)(134000));
            // 
            // moneyTextBox2
            // 
            this.moneyTextBox2._BackColor = System.Drawing.SystemColors.Window;
            this.moneyTextBox2._ForeColor = System.Drawing.SystemColors.WindowText;
            this.moneyTextBox2._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.moneyTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyTextBox2.AutoSize = true;
            this.moneyTextBox2.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.moneyTextBox2.Location = new System.Drawing.Point(19, 36);
            this.moneyTextBox2.MaxLength = 7;
            this.moneyTextBox2.Name = "moneyTextBox2";
            this.moneyTextBox2.ReadOnly = true;
            this.moneyTextBox2.Size = new System.Drawing.Size(59, 22);
            this.moneyTextBox2.TabIndex = 0;
            this.moneyTextBox2.Value = ((long)(196000));
            // 
            // moneyTextBox1
            // 
            this.moneyTextBox1._BackColor = System.Drawing.SystemColors.Window;
            this.moneyTextBox1._ForeColor = System.Drawing.SystemColors.WindowText;
            this.moneyTextBox1._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.moneyTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.moneyTextBox1.AutoSize = true;
            this.moneyTextBox1.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.moneyTextBox1.Location = new System.Drawing.Point(19, 9);
            this.moneyTextBox1.MaxLength = 7;
            this.moneyTextBox1.Name = "moneyTextBox1";
            this.moneyTextBox1.ReadOnly = true;
            this.moneyTextBox1.Size = new System.Drawing.Size(59, 22);
            this.moneyTextBox1.TabIndex = 0;
            this.moneyTextBox1.Value = ((long)(95200));
            // 
            // rbPublic
            // 
            this.rbPublic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbPublic.AutoSize = true;
            this.rbPublic.Location = new System.Drawing.Point(84, 63);
            this.rbPublic.Name = "rbPublic";
            this.rbPublic.Size = new System.Drawing.Size(413, 18);
            this.rbPublic.TabIndex = 2;
            this.rbPublic.TabStop = true;
            this.rbPublic.Text = "تعرفه بخش عمومی غیردولتی، خیریه و مؤسسات دولتی غیر از وزارت بهداشت";
            this.rbPublic.UseVisualStyleBackColor = true;
            // 
            // rbGovernment
            // 
            this.rbGovernment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbGovernment.AutoSize = true;
            this.rbGovernment.Location = new System.Drawing.Point(381, 9);
            this.rbGovernment.Name = "rbGovernment";
            this.rbGovernment.Size = new System.Drawing.Size(116, 18);
            this.rbGovernment.TabIndex = 0;
            this.rbGovernment.TabStop = true;
            this.rbGovernment.Text = "تعرفه بخش دولتی";
            this.rbGovernment.UseVisualStyleBackColor = true;
            // 
            // rbPrivate
            // 
            this.rbPrivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbPrivate.AutoSize = true;
            this.rbPrivate.Location = new System.Drawing.Point(368, 36);
            this.rbPrivate.Name = "rbPrivate";
            this.rbPrivate.Size = new System.Drawing.Size(129, 18);
            this.rbPrivate.TabIndex = 1;
            this.rbPrivate.TabStop = true;
            this.rbPrivate.Text = "تعرفه بخش خصوصی";
            this.rbPrivate.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Navy;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(4, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(518, 27);
            this.label2.TabIndex = 20;
            this.label2.Text = "نحوه محاسبه تعرفه ویزیت و ضرایب";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnUpdateIndex
            // 
            this.btnUpdateIndex.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnUpdateIndex.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnUpdateIndex.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateIndex.Image")));
            this.btnUpdateIndex.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdateIndex.Location = new System.Drawing.Point(225, 106);
            this.btnUpdateIndex.Name = "btnUpdateIndex";
            this.btnUpdateIndex.Size = new System.Drawing.Size(67, 29);
            this.btnUpdateIndex.TabIndex = 2;
            this.btnUpdateIndex.Text = "تاييد";
            this.btnUpdateIndex.TextAdv = "";
            this.btnUpdateIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdateIndex.Click += new System.EventHandler(this.btnUpdateIndex_Click);
            // 
            // frmUpdatePrice96
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 193);
            this.Controls.Add(this.pnlMain);
            this.MaximumSize = new System.Drawing.Size(550, 232);
            this.MinimumSize = new System.Drawing.Size(550, 232);
            this.Name = "frmUpdatePrice96";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "اعمال تعرفه سال 96";
            this.Load += new System.EventHandler(this.frmUpdatePrice96_Load);
            this.pnlMain.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlPriceType.ResumeLayout(false);
            this.pnlPriceType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlPriceType;
        private BralaTix.MoneyTextBox moneyTextBox3;
        private BralaTix.MoneyTextBox moneyTextBox2;
        private BralaTix.MoneyTextBox moneyTextBox1;
        private System.Windows.Forms.RadioButton rbPublic;
        private System.Windows.Forms.RadioButton rbGovernment;
        private System.Windows.Forms.RadioButton rbPrivate;
        private System.Windows.Forms.Label label2;
        private ParizButton btnUpdateIndex;
    }
}
