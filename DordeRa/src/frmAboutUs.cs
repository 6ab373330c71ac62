/*
 * An about dialog that fills its labels from shared static settings once InitializeComponent has
 * built them. It shows the main executable's file version, the update date, and registration,
 * support and customer-code lines chosen by the multi-customer and activation flags. Clicking the
 * panel or any label closes the dialog, and so does the Escape key-up handler. The button opens
 * another dialog modally. A failure while filling labels is logged and shown as a numbered error,
 * and labels not yet set keep their designer text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DordeRa
{
    class frmAboutUs : BralaTix.ParizForm
    {
        private Label lblRegister;
        private Label lblVersion;
        private Label lblUpdateTime;
        private Label lblSupport;
        private Label lblCustomerID;
        private Label lblCustomer;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnAccount;
        private IContainer components = null;

        public frmAboutUs()
        {
            // This must run first, because every later line writes to controls it creates.
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

            try
            {
                panel1.BackgroundImage = MedicalVars.aboutUsBackground;

                string fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.StartupPath + "\\" + MedicalVars.mainFileName).FileVersion;
                fileVersion = BralaTix.ParizFileVersion.ProcessFileVersion(fileVersion);
                lblVersion.Text = "نسخه " + fileVersion;

                // These two labels are cleared so their designer text disappears in branches that
                // never set them, such as an inactive single-customer install.
                lblSupport.Text = "";
                lblCustomerID.Text = "";
                
                // There are three cases here. Multi-customer shows the general ID and marks an
                // inactive state. An activated single install shows the customer code and the
                // support end date. Otherwise the customer caption is hidden and lblRegister keeps
                // its designer text.
                if (MedicalVars.multiCustomer)
                {
                    lblRegister.Text = "ثبت شده توسط " + CenterInf.customerName;
                    lblCustomerID.Text = MedicalVars.generalCustomerID;

                    if (!MedicalVars.activationStatus)
                        lblSupport.Text = "وضعیت: غیرفعال";
                }
                else if (MedicalVars.activationStatus)
                {
                    lblRegister.Text = "فعال شده توسط " + CenterInf.customerName;

                    DateTime expirationDate;
                    // When this returns false, lblSupport stays empty.
                    if (AccountDate.GetExpirationDate(out expirationDate))
                    {
                        lblSupport.Text = "تاریخ اتمام پشتیبانی: " +
                                           BralaTix.DateAdv.ToString(expirationDate);
                    }

                    lblCustomerID.Text = CenterInf.customerCode;
                }
                else
                {
                    lblCustomer.Visible = false;
                }

                // This runs after every branch, so an exception in a branch skips it and the
                // designer's update date stays.
                lblUpdateTime.Text = "تاريخ به روز رساني: " + BralaTix.DateAdv.PersinaDateTimeToString(MedicalVars.setupCreateDate);
            }
            catch (Exception e)
            {
                // The exception is logged and reported, not rethrown, so the dialog still opens.
                BralaTix.Error.SaveToFile(e, "Error 132");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 132", BralaTix.ParizMessageIcon.Error, "Error 132");
            }            
        }

        /// <summary>
        /// Every label's MouseClick is also wired here, so a click anywhere except the button
        /// closes the dialog.
        /// </summary>
        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {            
            Close();
        }

        private void frmAboutUs_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        private void btnAccount_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, so this dialog stays open underneath until the other one closes.
            new frmAccount().ShowDialog();
        }

        private void frmAboutUs_Load(object sender, EventArgs e)
        {
        }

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
        /// Equal minimum and maximum sizes fix the window at 500x500. The five rows of
        /// tableLayoutPanel1 share its height at 20% each.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSupport = new Label();
            this.lblUpdateTime = new Label();
            this.lblRegister = new Label();
            this.lblVersion = new Label();
            this.lblCustomerID = new Label();
            this.lblCustomer = new Label();
            this.panel1 = new Panel();
            this.btnAccount = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSupport
            // 
            this.lblSupport.BackColor = Color.Transparent;
            this.lblSupport.Dock = DockStyle.Fill;
            this.lblSupport.Font = new Font("B Nazanin", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.lblSupport.ForeColor = Color.Black;
            this.lblSupport.Location = new Point(3, 132);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.RightToLeft = RightToLeft.Yes;
            this.lblSupport.Size = new Size(470, 44);
            this.lblSupport.TabIndex = 27;
            this.lblSupport.Text = "تاریخ اتمام پشتیبانی:";
            this.lblSupport.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSupport.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // lblUpdateTime
            // 
            this.lblUpdateTime.BackColor = Color.Transparent;
            this.lblUpdateTime.Dock = DockStyle.Fill;
            this.lblUpdateTime.Font = new Font("B Nazanin", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.lblUpdateTime.ForeColor = Color.Black;
            this.lblUpdateTime.Location = new Point(3, 44);
            this.lblUpdateTime.Name = "lblUpdateTime";
            this.lblUpdateTime.RightToLeft = RightToLeft.Yes;
            this.lblUpdateTime.Size = new Size(470, 44);
            this.lblUpdateTime.TabIndex = 26;
            this.lblUpdateTime.Text = "تاريخ به روز رساني: 1392/10/17";
            this.lblUpdateTime.TextAlign = ContentAlignment.MiddleCenter;
            this.lblUpdateTime.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // lblRegister
            // 
            this.lblRegister.BackColor = Color.Transparent;
            this.lblRegister.Dock = DockStyle.Fill;
            this.lblRegister.Font = new Font("B Nazanin", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.lblRegister.ForeColor = Color.Black;
            this.lblRegister.Location = new Point(3, 88);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.RightToLeft = RightToLeft.Yes;
            this.lblRegister.Size = new Size(470, 44);
            this.lblRegister.TabIndex = 0;
            this.lblRegister.Text = "نسخه آزمايشي (فعال نشده)";
            this.lblRegister.TextAlign = ContentAlignment.MiddleCenter;
            this.lblRegister.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = Color.Transparent;
            this.lblVersion.Dock = DockStyle.Fill;
            this.lblVersion.Font = new Font("B Nazanin", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.lblVersion.ForeColor = Color.Black;
            this.lblVersion.Location = new Point(3, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.RightToLeft = RightToLeft.Yes;
            this.lblVersion.Size = new Size(470, 44);
            this.lblVersion.TabIndex = 19;
            this.lblVersion.Text = "نسخه 1.1.0.1";
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVersion.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // lblCustomerID
            // 
            this.lblCustomerID.BackColor = Color.Transparent;
            this.lblCustomerID.Dock = DockStyle.Fill;
            this.lblCustomerID.Font = new Font("Arial", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.lblCustomerID.ForeColor = Color.Black;
            this.lblCustomerID.Location = new Point(3, 0);
            this.lblCustomerID.Name = "lblCustomerID";
            this.lblCustomerID.RightToLeft = RightToLeft.Yes;
            this.lblCustomerID.Size = new Size(229, 42);
            this.lblCustomerID.TabIndex = 27;
            this.lblCustomerID.Text = "کد مشتری:";
            this.lblCustomerID.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCustomerID.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // lblCustomer
            // 
            this.lblCustomer.BackColor = Color.Transparent;
            this.lblCustomer.Dock = DockStyle.Fill;
            this.lblCustomer.Font = new Font("B Nazanin", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.lblCustomer.ForeColor = Color.Black;
            this.lblCustomer.Location = new Point(238, 0);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.RightToLeft = RightToLeft.Yes;
            this.lblCustomer.Size = new Size(229, 42);
            this.lblCustomer.TabIndex = 27;
            this.lblCustomer.Text = "کد مشتری:";
            this.lblCustomer.TextAlign = ContentAlignment.MiddleRight;
            this.lblCustomer.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnAccount);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(484, 461);
            this.panel1.TabIndex = 28;
            this.panel1.MouseClick += new MouseEventHandler(this.panel1_MouseClick);
            // 
            // btnAccount
            // 
            this.btnAccount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAccount.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnAccount.Location = new Point(3, 428);
            this.btnAccount.Name = "btnAccount";
            this.btnAccount.Size = new Size(88, 28);
            this.btnAccount.TabIndex = 29;
            this.btnAccount.Text = "شماره حساب";
            this.btnAccount.UseVisualStyleBackColor = true;
            this.btnAccount.Click += new EventHandler(this.btnAccount_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblVersion, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblUpdateTime, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRegister, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblSupport, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 4);
            this.tableLayoutPanel1.Location = new Point(11, 113);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new Size(476, 224);
            this.tableLayoutPanel1.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 179);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(470, 42);
            this.panel2.TabIndex = 28;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lblCustomerID, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCustomer, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(470, 42);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // frmAboutUs
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(484, 461);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(500, 500);
            this.MinimumSize = new Size(500, 500);
            this.Name = "frmAboutUs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "درباره ما";
            this.Load += new EventHandler(this.frmAboutUs_Load);
            this.KeyUp += new KeyEventHandler(this.frmAboutUs_KeyUp);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
