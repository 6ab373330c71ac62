/*
 * Presents a wizard page for choosing which group of medical services a report covers, with a
 * separation option that applies only to the first choice. The constructor fills the list through
 * FillServiceBox, applies the caller's saved selection and checkbox state, and sets whether the
 * separation panel is visible. The SelectedIndexChanged handler keeps that visibility in step
 * afterwards. GetParam reads the choice back and reports separation only for the first entry.
 */
namespace Dentist
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmReportService : Form
    {
        private IContainer components;
        private Panel panel1;
        private ComboBox cbService;
        private Label label1;
        private Label label4;
        private CheckBox cbSeparation;
        /// <summary>
        /// Holds the separation checkbox and its hint label, and is visible only while the first
        /// service entry is selected.
        /// </summary>
        private Panel pnlSeparation;
        private Label label2;

        public frmReportService(int bid, int bid_khadamat, int year, int month, int pc, int serviceid, bool separation)
        {
            this.InitializeComponent();
            base.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            base.BackColor = DordeRa.MedicalVars.formBackColor;
            this.FillServiceBox(bid, bid_khadamat, year, month, pc);
            this.cbService.SelectedValue = serviceid;
            this.cbSeparation.Checked = separation;
            if (this.cbService.SelectedIndex == 0)
            {
                this.pnlSeparation.Visible = true;
            }
            else
            {
                this.pnlSeparation.Visible = false;
            }
        }

        internal void GetParam(out int serviceid, out bool separation)
        {
            // The list's ids are strings, so Convert.ToInt32 turns "2" into 2, giving values from
            // 0 to 2.
            serviceid = Convert.ToInt32(this.cbService.SelectedValue);
            // Separation is reported only for service 0: with service 1 chosen and the box ticked,
            // the result is still false.
            separation = false;
            if (serviceid == 0)
            {
                separation = this.cbSeparation.Checked;
            }
        }

        private bool FillServiceBox(int bid, int bid_khadamat, int year, int month, int pc)
        {
            try
            {
                DataTable comboSource = new DataTable();
                comboSource.Columns.Add("sid", typeof(string));
                comboSource.Columns.Add("sname", typeof(string));
                comboSource.Rows.Add(new object[] { "0", "همه موارد" });
                comboSource.Rows.Add(new object[] { "1", "ویزیت" });
                comboSource.Rows.Add(new object[] { "2", "سایر خدمات" });
                this.cbService.DataSource = comboSource;
                this.cbService.DisplayMember = "sname";
                this.cbService.ValueMember = "sid";
                // Starts on the first entry, and the constructor then applies the caller's saved
                // value over it.
                this.cbService.SelectedIndex = 0;
                return true;
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and shown and false is returned, but the
                // constructor goes on without checking the result.
                BralaTix.Error.SaveToFile(ex, "Error 370");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 370", BralaTix.ParizMessageIcon.Information, "Error 370");
                return false;
            }
        }

        /// <summary>
        /// Wired to cbService in InitializeComponent, this applies the constructor's rule and shows
        /// the separation panel only for index 0.
        /// </summary>
        private void cbInsurance_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbService.SelectedIndex == 0)
            {
                this.pnlSeparation.Visible = true;
            }
            else
            {
                this.pnlSeparation.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the page layout, making cbService a drop-down list so that only bound entries can
        /// be picked, and attaches its change handler before FillServiceBox runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pnlSeparation = new Panel();
            this.label2 = new Label();
            this.cbSeparation = new CheckBox();
            this.label4 = new Label();
            this.cbService = new ComboBox();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.pnlSeparation.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlSeparation);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cbService);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xb2);
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(420, 248);
            this.panel1.TabIndex = 0;
            this.pnlSeparation.Anchor = AnchorStyles.None;
            this.pnlSeparation.Controls.Add(this.label2);
            this.pnlSeparation.Controls.Add(this.cbSeparation);
            this.pnlSeparation.Location = new Point(0x2a, 0x7e);
            this.pnlSeparation.Name = "pnlSeparation";
            this.pnlSeparation.Size = new Size(0x14e, 0x3a);
            this.pnlSeparation.TabIndex = 14;
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Gray;
            this.label2.Location = new Point(0x25, 0x12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xa1, 0x10);
            this.label2.TabIndex = 13;
            this.label2.Text = "(هر خدمت در یک فایل مجزا)";
            this.cbSeparation.Anchor = AnchorStyles.None;
            this.cbSeparation.AutoSize = true;
            this.cbSeparation.Location = new Point(0xc3, 0x12);
            this.cbSeparation.Name = "cbSeparation";
            this.cbSeparation.Size = new Size(0x66, 20);
            this.cbSeparation.TabIndex = 12;
            this.cbSeparation.Text = "تفکیک خدمت";
            this.cbSeparation.UseVisualStyleBackColor = true;
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.FromArgb(0, 0, 0xc0);
            this.label4.Location = new Point(0x91, 0x24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x81, 0x10);
            this.label4.TabIndex = 11;
            this.label4.Text = "انتخاب خدمت پزشکی";
            this.cbService.Anchor = AnchorStyles.None;
            this.cbService.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbService.FormattingEnabled = true;
            this.cbService.Location = new Point(0x36, 90);
            this.cbService.Name = "cbService";
            this.cbService.Size = new Size(0xd4, 0x18);
            this.cbService.TabIndex = 0;
            this.cbService.SelectedIndexChanged += new EventHandler(this.cbInsurance_SelectedIndexChanged);
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(270, 0x5e);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5e, 0x10);
            this.label1.TabIndex = 7;
            this.label1.Text = "خدمت پزشکی:";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1bc, 0x110);
            base.Controls.Add(this.panel1);
            base.Name = "frmReportService";
            this.Text = "frmReportService";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSeparation.ResumeLayout(false);
            this.pnlSeparation.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
