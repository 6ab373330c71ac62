using System;
using System.Windows.Forms;
using BralaTix;
using System.Drawing;
using DordeRa;

using System.Drawing.Drawing2D;
namespace ObraLix
{
    public partial class frmAddVisit : Form
    {
        #region  Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;


        private Panel panel3;
        private Panel panel1;
        private ParizButton btnCancel;
        private System.Windows.Forms.Label v000999;
        private System.Windows.Forms.Label v000996;
        private System.Windows.Forms.Label v000997;
        private System.Windows.Forms.Label v000998;
        private System.Windows.Forms.Label v000995;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddVisit));
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.v000999 = new System.Windows.Forms.Label();
            this.v000996 = new System.Windows.Forms.Label();
            this.v000997 = new System.Windows.Forms.Label();
            this.v000998 = new System.Windows.Forms.Label();
            this.v000995 = new System.Windows.Forms.Label();
            this.btnCancel = new BralaTix.ParizButton();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel3.Size = new System.Drawing.Size(179, 328);
            this.panel3.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.v000999);
            this.panel1.Controls.Add(this.v000996);
            this.panel1.Controls.Add(this.v000997);
            this.panel1.Controls.Add(this.v000998);
            this.panel1.Controls.Add(this.v000995);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(9, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 306);
            this.panel1.TabIndex = 0;
            // 
            // v000999
            // 
            this.v000999.AutoSize = true;
            this.v000999.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v000999.ForeColor = System.Drawing.Color.Navy;
            this.v000999.Location = new System.Drawing.Point(50, 24);
            this.v000999.Name = "v000999";
            this.v000999.Size = new System.Drawing.Size(80, 14);
            this.v000999.TabIndex = 9;
            this.v000999.Text = "1- ویزیت عادی";
            this.v000999.Click += new System.EventHandler(this.v000999_Click);
            // 
            // v000996
            // 
            this.v000996.AutoSize = true;
            this.v000996.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v000996.ForeColor = System.Drawing.Color.Navy;
            this.v000996.Location = new System.Drawing.Point(21, 112);
            this.v000996.Name = "v000996";
            this.v000996.Size = new System.Drawing.Size(109, 14);
            this.v000996.TabIndex = 9;
            this.v000996.Text = "3- ویزیت تصویربرداری";
            this.v000996.Click += new System.EventHandler(this.v000999_Click);
            // 
            // v000997
            // 
            this.v000997.AutoSize = true;
            this.v000997.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v000997.ForeColor = System.Drawing.Color.Navy;
            this.v000997.Location = new System.Drawing.Point(41, 156);
            this.v000997.Name = "v000997";
            this.v000997.Size = new System.Drawing.Size(89, 14);
            this.v000997.TabIndex = 9;
            this.v000997.Text = "4- ویزیت آزمایش";
            this.v000997.Click += new System.EventHandler(this.v000999_Click);
            // 
            // v000998
            // 
            this.v000998.AutoSize = true;
            this.v000998.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v000998.ForeColor = System.Drawing.Color.Navy;
            this.v000998.Location = new System.Drawing.Point(59, 200);
            this.v000998.Name = "v000998";
            this.v000998.Size = new System.Drawing.Size(71, 14);
            this.v000998.TabIndex = 9;
            this.v000998.Text = "5- ویزیت دارو";
            this.v000998.Click += new System.EventHandler(this.v000999_Click);
            // 
            // v000995
            // 
            this.v000995.AutoSize = true;
            this.v000995.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v000995.ForeColor = System.Drawing.Color.Navy;
            this.v000995.Location = new System.Drawing.Point(45, 68);
            this.v000995.Name = "v000995";
            this.v000995.Size = new System.Drawing.Size(85, 14);
            this.v000995.TabIndex = 9;
            this.v000995.Text = "2- ویزیت خدمت";
            this.v000995.Click += new System.EventHandler(this.v000999_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Advanced;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(50, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 29);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmAddVisit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(179, 328);
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(195, 367);
            this.MinimumSize = new System.Drawing.Size(195, 367);
            this.Name = "frmAddVisit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتخاب ویزیت";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAddVisit_KeyUp);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
