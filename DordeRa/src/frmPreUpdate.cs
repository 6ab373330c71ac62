/*
 * Shows the software's change list in an embedded browser and lets the user choose whether to
 * update. On Load, a worker thread builds a request URL from the product code and the setup date,
 * then navigates the browser to it on the UI thread. It then checks for an available update, and
 * only if one exists does it enable the update button and change the main window's update logo.
 * The form closes with OK from the update button or Cancel from the back button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace DordeRa
{
    public class frmPreUpdate : BralaTix.ParizForm
    {
        /// <summary>
        /// Only passed on to IsAvailableUpdate in GetData.
        /// </summary>
        bool lastVersionMessage;
        private WebBrowser webBrowser1;
        private Panel panel1;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnUpdate;
        private Panel panel2;
        private Label label1;
        private IContainer components = null;

        public frmPreUpdate(bool lastVersionMessage)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = MedicalVars.formBackColor;
            this.lastVersionMessage = lastVersionMessage;
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form; OK is what the ShowDialog caller receives.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the modal form without asking for an update.
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmPreUpdate_Load(object sender, EventArgs e)
        {
            // GetData runs on its own STA thread, off the UI thread, so Load returns at once.
            Thread thread = new Thread(GetData);
            thread.SetApartmentState(ApartmentState.STA);
            // The thread is a foreground thread, so it can keep running after the form closes
            // until GetData returns.
            thread.Start();
        }

        void GetData()
        {
            // Setup date as yymmdd, e.g. 2023-04-07 gives "230407"; years from 2100 on give three
            // year digits.
            string date = (MedicalVars.setupCreateDate.Year - 2000).ToString("D2");
            date += MedicalVars.setupCreateDate.Month.ToString("D2");
            date += MedicalVars.setupCreateDate.Day.ToString("D2");

            // The v value is the current time, so every request URL differs.
            string url = BralaTix.MySQL.ServerAddress(String.Format("http://updates.example/Software/changes.php?p={0}&d={1}&v={2}", MedicalVars.softwareCode1, date, DateTime.Now.ToBinary()));
            // The controls are used on the UI thread. The form may be closed before a call
            // arrives; Invoke then throws InvalidOperationException, which is ignored.
            try { this.Invoke((MethodInvoker)delegate { webBrowser1.Navigate(url); }); }
            catch (InvalidOperationException) { }

            // The update button starts disabled in the designer and is enabled only here.
            if (BralaTix.ParizUpdate.IsAvailableUpdate(lastVersionMessage))
            {
                try
                {
                    // Invoke blocks the worker until the UI thread has run the delegate.
                    this.Invoke((MethodInvoker)delegate
                    {
                        frmMain.ChangeUpdateLogo(Properties.Resources.AvailableUpdate);
                        this.btnUpdate.Enabled = true;
                    });
                }
                catch (InvalidOperationException) { }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The header label sits at the top with height 36, the browser panel starts at y 36 and is
        /// 434 high (ending at 470), and the buttons sit below it at y 476.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPreUpdate));
            this.webBrowser1 = new WebBrowser();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnUpdate = new BralaTix.ParizButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(432, 432);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new Uri("", UriKind.Relative);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnUpdate);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(434, 512);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = Color.DarkBlue;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(178)));
            this.label1.ForeColor = SystemColors.ControlLightLight;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(432, 36);
            this.label1.TabIndex = 6;
            this.label1.Text = "لیست تغییرات نرم افزار";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.webBrowser1);
            this.panel2.Location = new Point(-1, 36);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(434, 434);
            this.panel2.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.Back;
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.Location = new Point(132, 476);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(73, 29);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "بازگشت";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.ButtonMode = BralaTix.ParizButton.Mode.Update;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Image = ((Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.ImageAlign = ContentAlignment.MiddleRight;
            this.btnUpdate.Location = new Point(209, 476);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(92, 29);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "به روز رسانی";
            this.btnUpdate.TextAdv = "به روز رسانی";
            this.btnUpdate.TextAlign = ContentAlignment.MiddleLeft;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // frmPreUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(434, 512);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(450, 550);
            this.Name = "frmPreUpdate";
            this.RightToLeftLayout = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "به روز رسانی";
            this.Load += new EventHandler(this.frmPreUpdate_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
