using System;
using System.Windows.Forms;

namespace ObraLix
{
    public class frmReportSort : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbSort2;
        private System.Windows.Forms.ComboBox cbSort3;
        private System.Windows.Forms.ComboBox cbSort1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSort;
        private System.Windows.Forms.RadioButton rbSelection;
        private System.Windows.Forms.RadioButton rbDefault;

        public frmReportSort(bool selection_mode, int sort1, int sort2, int sort3)
        {
            InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = DordeRa.MedicalVars.formBackColor;

            if (selection_mode)
            {
                rbSelection.Checked = true;
                cbSort1.SelectedIndex = sort1 - 1;
                cbSort2.SelectedIndex = sort2 - 1;
                cbSort3.SelectedIndex = sort3;
            }
            else
            {
                rbDefault.Checked = true;
                cbSort1.SelectedIndex = 0;
                cbSort2.SelectedIndex = 1;
                cbSort3.SelectedIndex = 0;
            }
            pnlSort.Enabled = rbSelection.Checked;
        }

        internal bool GetParam(out bool _selection_mode, out int _sort1, out int _sort2, out int _sort3)
        {
            _selection_mode = rbSelection.Checked;
            if (rbSelection.Checked)
            {
                _sort1 = cbSort1.SelectedIndex + 1;
                _sort2 = cbSort2.SelectedIndex + 1;
                _sort3 = cbSort3.SelectedIndex;
            }
            else
            {
                _sort1 = 1;
                _sort2 = 2;
                _sort3 = 0;
            }
            if (_sort1 == _sort2 || _sort1 == _sort3 || _sort2 == _sort3)
            {
                BralaTix.ParizMessage.ShowOkMessage("اولویت های مرتب سازی نسخ صحیح نیست!", BralaTix.ParizMessageIcon.Warning, "خطا");
                return false;
            }
            return true;
        }

        private void rbDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSelection.Checked)
            {
                pnlSort.Enabled = true;
                return;
            }
            pnlSort.Enabled = false;
            cbSort1.SelectedIndex = 0;
            cbSort2.SelectedIndex = 1;
            cbSort3.SelectedIndex = 0;
        }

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
            panel1 = new System.Windows.Forms.Panel();
            pnlSort = new System.Windows.Forms.Panel();
            label9 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            cbSort3 = new System.Windows.Forms.ComboBox();
            cbSort2 = new System.Windows.Forms.ComboBox();
            label8 = new System.Windows.Forms.Label();
            cbSort1 = new System.Windows.Forms.ComboBox();
            rbSelection = new System.Windows.Forms.RadioButton();
            rbDefault = new System.Windows.Forms.RadioButton();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            pnlSort.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(pnlSort);
            panel1.Controls.Add(rbSelection);
            panel1.Controls.Add(rbDefault);
            panel1.Controls.Add(label1);
            panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            panel1.Size = new System.Drawing.Size(420, 248);
            panel1.TabIndex = 0;
            // 
            // pnlSort
            // 
            pnlSort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pnlSort.Controls.Add(label9);
            pnlSort.Controls.Add(label7);
            pnlSort.Controls.Add(cbSort3);
            pnlSort.Controls.Add(cbSort2);
            pnlSort.Controls.Add(label8);
            pnlSort.Controls.Add(cbSort1);
            pnlSort.Location = new System.Drawing.Point(54, 105);
            pnlSort.Name = "pnlSort";
            pnlSort.Size = new System.Drawing.Size(311, 118);
            pnlSort.TabIndex = 12;
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(207, 86);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(69, 14);
            label9.TabIndex = 10;
            label9.Text = "اولویت سوم:";
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(207, 50);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(63, 14);
            label7.TabIndex = 10;
            label7.Text = "اولویت دوم:";
            // 
            // cbSort3
            // 
            cbSort3.Anchor = System.Windows.Forms.AnchorStyles.None;
            cbSort3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSort3.FormattingEnabled = true;
            cbSort3.Items.AddRange(new object[] { "-----------", "تاریخ مراجعه", "پزشک معالج", "خدمت پزشکی" });
            cbSort3.Location = new System.Drawing.Point(31, 82);
            cbSort3.Name = "cbSort3";
            cbSort3.Size = new System.Drawing.Size(172, 22);
            cbSort3.TabIndex = 2;
            // 
            // cbSort2
            // 
            cbSort2.Anchor = System.Windows.Forms.AnchorStyles.None;
            cbSort2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSort2.FormattingEnabled = true;
            cbSort2.Items.AddRange(new object[] { "تاریخ مراجعه", "پزشک معالج", "خدمت پزشکی" });
            cbSort2.Location = new System.Drawing.Point(31, 46);
            cbSort2.Name = "cbSort2";
            cbSort2.Size = new System.Drawing.Size(172, 22);
            cbSort2.TabIndex = 1;
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.None;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(207, 14);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(61, 14);
            label8.TabIndex = 10;
            label8.Text = "اولویت اول:";
            // 
            // cbSort1
            // 
            cbSort1.Anchor = System.Windows.Forms.AnchorStyles.None;
            cbSort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSort1.FormattingEnabled = true;
            cbSort1.Items.AddRange(new object[] { "تاریخ مراجعه", "پزشک معالج", "خدمت پزشکی" });
            cbSort1.Location = new System.Drawing.Point(31, 10);
            cbSort1.Name = "cbSort1";
            cbSort1.Size = new System.Drawing.Size(172, 22);
            cbSort1.TabIndex = 0;
            // 
            // rbSelection
            // 
            rbSelection.AutoSize = true;
            rbSelection.Location = new System.Drawing.Point(211, 83);
            rbSelection.Name = "rbSelection";
            rbSelection.Size = new System.Drawing.Size(154, 18);
            rbSelection.TabIndex = 11;
            rbSelection.Text = "انتخاب اولویت مرتب سازی";
            rbSelection.UseVisualStyleBackColor = true;
            rbSelection.CheckedChanged += rbDefault_CheckedChanged;
            // 
            // rbDefault
            // 
            rbDefault.AutoSize = true;
            rbDefault.Checked = true;
            rbDefault.Location = new System.Drawing.Point(259, 50);
            rbDefault.Name = "rbDefault";
            rbDefault.Size = new System.Drawing.Size(106, 18);
            rbDefault.TabIndex = 11;
            rbDefault.TabStop = true;
            rbDefault.Text = "حالت پیش فرض";
            rbDefault.UseVisualStyleBackColor = true;
            rbDefault.CheckedChanged += rbDefault_CheckedChanged;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            label1.Location = new System.Drawing.Point(146, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(92, 14);
            label1.TabIndex = 10;
            label1.Text = "نحوه مرتب سازی";
            // 
            // frmReportSort
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(444, 272);
            Controls.Add(panel1);
            Name = "frmReportSort";
            Text = "frmReportSort";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlSort.ResumeLayout(false);
            pnlSort.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }

    public class frmReportService : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbService;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbSeparation;
        private System.Windows.Forms.Panel pnlSeparation;
        private System.Windows.Forms.Label label2;

        public frmReportService(int bid, int bid_khadamat, int year, int month, int pc, int serviceid, bool separation)
        {
            this.InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = DordeRa.MedicalVars.formBackColor;

            FillServiceBox(bid, bid_khadamat, year, month, pc);
            cbService.SelectedValue = serviceid;
            cbSeparation.Checked = separation;
            if (cbService.SelectedIndex == 0)
                pnlSeparation.Visible = true;
            else
                pnlSeparation.Visible = false;
        }

        internal void GetParam(out int serviceid, out bool separation)
        {
            serviceid = (int)cbService.SelectedValue;
            separation = false;
            if (serviceid == 0)
                separation = cbSeparation.Checked;
        }

        private bool FillServiceBox(int bid, int bid_khadamat, int year, int month, int pc)
        {
            try
            {
                System.Data.DataRow row;

                string date = year.ToString().Substring(2);
                date += month.ToString("D2");

                string cond = "";
                if (bid == 201)
                    cond = string.Format("(Prescription.PT=201 OR Prescription.PT=2012)");
                else if (bid == 103 || bid == 104 || bid == 109)
                    cond = string.Format("Prescription.PT={0}", bid);
                else
                {
                    if (bid_khadamat == 0)
                        cond = "(Prescription.PT>=1050 AND Prescription.PT<=1059)";
                    else
                        cond = string.Format("Prescription.PT={0}", bid_khadamat);
                }
                if (pc != 0)
                    cond += string.Format(" AND pc={0}", pc);

                string str_query = string.Format(
@"SELECT DISTINCT ServiceDetail2.sid, ServiceDetail2.sname
                    FROM (PresDetail LEFT JOIN Prescription ON PresDetail.PID = Prescription.PID) 
                    INNER JOIN ServiceDetail2 ON PresDetail.SID = ServiceDetail2.sid
                    WHERE {0} AND ServiceDetail2.gid<>14 AND LEFT(Prescription.ND,4)='{1}'
                    ORDER BY ServiceDetail2.sname",
                cond, date);

                System.Data.DataTable result;
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(str_query, out result))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 450", BralaTix.ParizMessageIcon.Error, "Error 450");
                    return false;
                }

                str_query = string.Format(
@"SELECT distinct Doctor.VisitGroup, Doctor.specialty as dspecialty, 
                        VisitGroup.specialty as gspecialty
                        FROM Doctor LEFT JOIN VisitGroup ON Doctor.VisitGroup = VisitGroup.ID");

                if (pc != 0)
                    str_query += string.Format(" where Doctor.pc = {0}", pc);

                System.Data.DataTable dt_group;
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(str_query, out dt_group))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 451", BralaTix.ParizMessageIcon.Error, "Error 451");
                    return false;
                }

                foreach (System.Data.DataRow dr in dt_group.Rows)
                {
                    if (!dr.IsNull("VisitGroup") && Convert.ToInt32(dr["VisitGroup"]) != 0 && !dr.IsNull("gspecialty"))
                        dr["dspecialty"] = dr["gspecialty"];
                }
                System.Data.DataView view = new System.Data.DataView(dt_group);
                System.Data.DataTable dt_distinctspecialty = view.ToTable(true, "dspecialty");
                foreach (System.Data.DataRow dr in dt_distinctspecialty.Select("", "dspecialty desc"))
                {
                    switch (Convert.ToInt32(dr[0]))
                    {
                        case 1:
                            row = result.NewRow();
                            row["sid"] = "14001";
                            row["sname"] = "ویزیت عمومی";
                            result.Rows.InsertAt(row, 0);
                            break;
                        case 2:
                            row = result.NewRow();
                            row["sid"] = "14002";
                            row["sname"] = "ویزیت متخصص";
                            result.Rows.InsertAt(row, 0);
                            break;
                        case 3:
                            row = result.NewRow();
                            row["sid"] = "14003";
                            row["sname"] = "ویزیت فوق تخصص";
                            result.Rows.InsertAt(row, 0);
                            break;
                    }
                }
                if (dt_distinctspecialty.Rows.Count > 1)
                {
                    row = result.NewRow();
                    row["sid"] = "14000";  
                    row["sname"] = "ویزیت (همه موارد)";   
                    result.Rows.InsertAt(row, 0);
                }
                row = result.NewRow();
                row["sid"] = "0";
                row["sname"] = "همه موارد";
                result.Rows.InsertAt(row, 0);
                
                cbService.DataSource = result;
                cbService.DisplayMember = "sname";
                cbService.ValueMember = "sid";
                cbService.SelectedIndex = 0;
                return true;
            }
            catch (System.Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 452");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 452", BralaTix.ParizMessageIcon.Error, "Error 452");
                return false;
            }
        }

        private void cbInsurance_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbService.SelectedIndex == 0)
                pnlSeparation.Visible = true;
            else
                pnlSeparation.Visible = false;
        }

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
            panel1 = new System.Windows.Forms.Panel();
            pnlSeparation = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            cbSeparation = new System.Windows.Forms.CheckBox();
            label4 = new System.Windows.Forms.Label();
            cbService = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            pnlSeparation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                        | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(this.pnlSeparation);
            panel1.Controls.Add(this.label4);
            panel1.Controls.Add(this.cbService);
            panel1.Controls.Add(this.label1);
            panel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            panel1.Size = new System.Drawing.Size(420, 248);
            panel1.TabIndex = 0;
            // 
            // pnlSeparation
            // 
            pnlSeparation.Anchor = System.Windows.Forms.AnchorStyles.None;
            pnlSeparation.Controls.Add(label2);
            pnlSeparation.Controls.Add(cbSeparation);
            pnlSeparation.Location = new System.Drawing.Point(42, 126);
            pnlSeparation.Name = "pnlSeparation";
            pnlSeparation.Size = new System.Drawing.Size(334, 58);
            pnlSeparation.TabIndex = 14;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Gray;
            label2.Location = new System.Drawing.Point(37, 18);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(161, 16);
            label2.TabIndex = 13;
            label2.Text = "(هر خدمت در یک فایل مجزا)";
            // 
            // cbSeparation
            // 
            cbSeparation.Anchor = System.Windows.Forms.AnchorStyles.None;
            cbSeparation.AutoSize = true;
            cbSeparation.Location = new System.Drawing.Point(195, 18);
            cbSeparation.Name = "cbSeparation";
            cbSeparation.Size = new System.Drawing.Size(102, 20);
            cbSeparation.TabIndex = 12;
            cbSeparation.Text = "تفکیک خدمت";
            cbSeparation.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            label4.Location = new System.Drawing.Point(145, 36);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(129, 16);
            label4.TabIndex = 11;
            label4.Text = "انتخاب خدمت پزشکی";
            // 
            // cbService
            // 
            cbService.Anchor = System.Windows.Forms.AnchorStyles.None;
            cbService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbService.FormattingEnabled = true;
            cbService.Location = new System.Drawing.Point(54, 90);
            cbService.Name = "cbService";
            cbService.Size = new System.Drawing.Size(212, 24);
            cbService.TabIndex = 0;
            cbService.SelectedIndexChanged += new System.EventHandler(cbInsurance_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(270, 94);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(94, 16);
            label1.TabIndex = 7;
            label1.Text = "خدمت پزشکی:";
            // 
            // frmReportService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 272);
            this.Controls.Add(this.panel1);
            this.Name = "frmReportService";
            this.Text = "frmReportService";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlSeparation.ResumeLayout(false);
            pnlSeparation.PerformLayout();
            this.ResumeLayout(false);

    }


        #endregion
    }

    public class frmReportDoctor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbDoctor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbSeparation;
        private System.Windows.Forms.Panel pnlSeparation;
        private System.Windows.Forms.Label label2;

        public frmReportDoctor(int bid, int bid_khadamat, int year, int month, int pc, bool separation)
        {
            this.InitializeComponent();
            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            BackColor = DordeRa.MedicalVars.formBackColor;

            FillDoctorBox(bid, bid_khadamat, year, month);
            cbDoctor.SelectedValue = pc;
            cbSeparation.Checked = separation;
            if (cbDoctor.SelectedIndex == 0)
                pnlSeparation.Visible = true;
            else
                pnlSeparation.Visible = false;
        }

        internal void GetParam(out int pc, out bool separation)
        {
            pc = (int)cbDoctor.SelectedValue;
            separation = false;
            if (pc == 0)
                separation = cbSeparation.Checked;
        }

        private bool FillDoctorBox(int bid, int bid_khadamat, int year, int month)
        {
            try
            {
                string date = year.ToString().Substring(2);
                date += month.ToString("D2");

                string cond = "";
                if (bid == 201)
                    cond = "(Prescription.PT=201 or Prescription.PT=2012)";
                else if (bid == 103 || bid == 104 || bid == 109)
                    cond = string.Format("Prescription.PT={0}", bid);
                else
                {
                    if (bid_khadamat == 0)
                        cond = "(Prescription.PT>=1050 and Prescription.PT<=1059)";
                    else
                        cond = string.Format("Prescription.PT={0}", bid_khadamat);
                }

                string str_query =
                    string.Format(
@"SELECT DISTINCT Doctor.PC, Doctor.PF + ' - ' + str(Doctor.PC) AS doctor_name
                    FROM Doctor INNER JOIN Prescription ON Doctor.PC = Prescription.PC
                    where {0} and (LEFT(Prescription.ND,4)='{1}') order by Doctor.PC",
                    cond, date);

                System.Data.DataTable result;
                bool ret = DordeRa.MedicalVars.DataConnection.ExecuteQuery(str_query, out result);
                if (ret == false)
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 438", BralaTix.ParizMessageIcon.Error, "Error 438");
                    return false;
                }

                System.Data.DataRow row = result.NewRow();
                row["PC"] = "0";
                row["doctor_name"] = "همه موارد";
                result.Rows.InsertAt(row, 0);

                cbDoctor.DataSource = result;
                cbDoctor.DisplayMember = "doctor_name";
                cbDoctor.ValueMember = "PC";
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 439");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 439", BralaTix.ParizMessageIcon.Error, "Error 439");
                return false;
            }
        }


        private void cbInsurance_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDoctor.SelectedIndex == 0)
                pnlSeparation.Visible = true;
            else
                pnlSeparation.Visible = false;
        }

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
            panel1 = new System.Windows.Forms.Panel();
            pnlSeparation = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            cbSeparation = new System.Windows.Forms.CheckBox();
            label4 = new System.Windows.Forms.Label();
            cbDoctor = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            pnlSeparation.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top 
                        | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(pnlSeparation);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(cbDoctor);
            panel1.Controls.Add(label1);
            panel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)178));
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            panel1.Size = new System.Drawing.Size(420, 248);
            panel1.TabIndex = 0;
            // 
            // pnlSeparation
            // 
            pnlSeparation.Anchor = System.Windows.Forms.AnchorStyles.None;
            pnlSeparation.Controls.Add(label2);
            pnlSeparation.Controls.Add(cbSeparation);
            pnlSeparation.Location = new System.Drawing.Point(42, 126);
            pnlSeparation.Name = "pnlSeparation";
            pnlSeparation.Size = new System.Drawing.Size(334, 58);
            pnlSeparation.TabIndex = 1;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Gray;
            label2.Location = new System.Drawing.Point(37, 18);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(161, 16);
            label2.TabIndex = 13;
            label2.Text = "(هر پزشک در یک فایل مجزا)";
            // 
            // cbSeparation
            // 
            cbSeparation.Anchor = System.Windows.Forms.AnchorStyles.None;
            cbSeparation.AutoSize = true;
            cbSeparation.Location = new System.Drawing.Point(195, 18);
            cbSeparation.Name = "cbSeparation";
            cbSeparation.Size = new System.Drawing.Size(102, 20);
            cbSeparation.TabIndex = 0;
            cbSeparation.Text = "تفکیک پزشک";
            cbSeparation.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            label4.Location = new System.Drawing.Point(151, 36);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(117, 16);
            label4.TabIndex = 11;
            label4.Text = "انتخاب پزشک معالج";
            // 
            // cbDoctor
            // 
            cbDoctor.Anchor = System.Windows.Forms.AnchorStyles.None;
            cbDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDoctor.FormattingEnabled = true;
            cbDoctor.Location = new System.Drawing.Point(69, 90);
            cbDoctor.Name = "cbDoctor";
            cbDoctor.Size = new System.Drawing.Size(212, 24);
            cbDoctor.TabIndex = 0;
            cbDoctor.SelectedIndexChanged += new System.EventHandler(cbInsurance_SelectedIndexChanged);
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(285, 94);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(68, 16);
            label1.TabIndex = 7;
            label1.Text = "نام پزشک:";
            // 
            // frmReportDoctor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(444, 272);
            Controls.Add(panel1);
            Name = "frmReportDoctor";
            Text = "frmReportDoctor";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlSeparation.ResumeLayout(false);
            pnlSeparation.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
