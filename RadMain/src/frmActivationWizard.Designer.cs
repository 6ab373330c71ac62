namespace RadMain
{
    partial class frmActivationWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivationWizard));
            this.pnlDown = new System.Windows.Forms.Panel();
            this.btnNext = new BralaTix.ParizButton();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDown.Controls.Add(this.btnNext);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.pnlDown.Location = new System.Drawing.Point(0, 367);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlDown.Size = new System.Drawing.Size(518, 57);
            this.pnlDown.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnNext.ButtonMode = BralaTix.ParizButton.Mode.NEXT;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(212, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(92, 29);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "قبل";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmActivationWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 424);
            this.Controls.Add(this.pnlDown);
            this.IsMdiContainer = true;
            this.MaximumSize = new System.Drawing.Size(534, 462);
            this.MinimumSize = new System.Drawing.Size(534, 462);
            this.Name = "frmActivationWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فعال سازی";
            this.Load += new System.EventHandler(this.frmActivationVizard_Load);
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion private Code

        private System.Windows.Forms.Panel pnlDown;
        private BralaTix.ParizButton btnNext;
    }
}
