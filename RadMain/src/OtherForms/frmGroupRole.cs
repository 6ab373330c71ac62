/*
 * A dialog that sets patient and insurer percentage shares for a service group, under one insurer
 * and either one sub-insurer or all of them. The constructor loads the service-group and insurer
 * lists. The insurer combo's change handler reloads the sub-insurer list, and the load also calls
 * it once so the lists start in step. Saving runs Checkvalidation first. SaveData then deletes the
 * matching TbInsurerGroup rows and inserts one row per sub-insurer in a single NonQuery batch. A
 * value of 0 in any combo comes from the placeholder row: validation rejects it for insurer and
 * group, but SaveData reads it as every sub-insurer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DordeRa;
using BralaTix;

namespace RadMain.OtherForms
{
    public class frmGroupRole : Form
    {
        private bool _loadResult;
        /// <summary>
        /// False when either list query failed or threw. The form is still constructed in that
        /// case, so only this flag shows the failure.
        /// </summary>
        public bool LoadResult { get { return _loadResult; } }
        public frmGroupRole(int subInsurerCode = 0, int groupCode = 0)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;
            // Escape now triggers btnCancel, whose Click handler closes the form.
            CancelButton = btnCancel;
            _loadResult = LoadInitialData();
        }

        private bool LoadInitialData()
        {
            string query;
            DataTable dt;

            try
            {
                query = string.Format("select gid,gname from {0}Service where flag = True and groupStatus<>1 order by gname", MedicalVars.dbPrefix);
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 266", ParizMessageIcon.Stop, "Error 266");
                    return false;
                }

                // The placeholder row with gid 0 is added only when there are at least two groups.
                // With one group, that group is selected directly. With none, SelectedValue is
                // null, which Convert.ToInt32 turns into 0, so Checkvalidation still rejects it.
                if (dt.Rows.Count > 1)
                {
                    DataRow dr = dt.NewRow();
                    dr["gid"] = 0;
                    dr["gname"] = "انتخاب کنید...";
                    dt.Rows.InsertAt(dr, 0);
                }
                cbServiceGroup.DataSource = dt;
                cbServiceGroup.DisplayMember = "gname";
                cbServiceGroup.ValueMember = "gid";

                query = string.Format("select id,bname from insurance2 where flag = True order by id");
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 268", ParizMessageIcon.Stop, "Error 268");
                    return false;
                }

                // Same placeholder rule as the group list: id 0 marks "not chosen" and appears
                // only when there are two or more insurers.
                if (dt.Rows.Count > 1)
                {
                    DataRow dr = dt.NewRow();
                    dr["id"] = 0;
                    dr["bname"] = "انتخاب کنید...";
                    dt.Rows.InsertAt(dr, 0);
                }
                cbInsurer.DataSource = dt;
                cbInsurer.DisplayMember = "bname";
                cbInsurer.ValueMember = "id";
                // Subscribing only after the binding keeps the binding's own selection change from
                // running the handler. The direct call on the next line then fills cbSubInsurer
                // for the insurer shown first.
                cbInsurer.SelectedIndexChanged += cbInsurer_SelectedIndexChanged;
                cbInsurer_SelectedIndexChanged(EventArgs.Empty, EventArgs.Empty);

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 216");
                ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Stop, "Error 216");
                return false;
            }
        }

        private void cbInsurer_SelectedIndexChanged(object sender, EventArgs e)
        {
            string query;
            DataTable dt;

            try
            {
                // When MedicalVars.isClinic is false, only sub-insurers marked fordoctor are
                // listed. The insurer code comes from the current selection, so while the
                // placeholder is selected the query asks for InsurerCode=0.
                query = string.Format("select ID,SubInsurerName from insurance WHERE flag = True AND InsurerCode={0} {1} order by ID",
                Convert.ToInt32(cbInsurer.SelectedValue), MedicalVars.isClinic ? "" : " AND fordoctor = True ");

                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 188", ParizMessageIcon.Stop, "Error 188");
                    return;
                }
                // The row with ID 0 stands for all sub-insurers. For an insurer with three
                // sub-insurers the list holds four rows. Picking the top one gives SelectedValue
                // 0, which SaveData expands to every sub-insurer of that insurer.
                if (dt.Rows.Count > 1)
                {
                    DataRow dr = dt.NewRow();
                    dr["id"] = "0";
                    dr["SubInsurerName"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }
                cbSubInsurer.DataSource = dt;
                cbSubInsurer.DisplayMember = "SubInsurerName";
                cbSubInsurer.ValueMember = "ID";
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 216");
                ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Stop, "Error 216");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!Checkvalidation())
                return;

            // Setting DialogResult to OK closes a modal dialog and reports success. When SaveData
            // fails, the form stays open with the user's input intact.
            if (SaveData())
                DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private bool SaveData()
        {
            try
            {
                List<string> queryList = new List<string>();
                int insurerCode = Convert.ToInt32(cbInsurer.SelectedValue);
                int subInsurerCode = Convert.ToInt32(cbSubInsurer.SelectedValue);
                int groupCode = Convert.ToInt32(cbServiceGroup.SelectedValue);

                // Existing rows are deleted first, so saving the same insurer and group again
                // replaces them. With subInsurerCode 0 the delete covers every sub-insurer of that
                // pair; otherwise it covers only the chosen one.
                queryList.Add(string.Format("DELETE FROM TbInsurerGroup WHERE InsurerCode={0} AND GroupCode={1} {2}",
                    insurerCode,
                    groupCode,
                    subInsurerCode == 0 ? "" : string.Format(" AND SubInsurerCode={0} ", subInsurerCode)));

                List<int> insurerList = new List<int>();

                if (subInsurerCode != 0)
                {
                    insurerList.Add(subInsurerCode);
                }
                else
                {
                    // Reads every Insurance row of the insurer, without the flag and fordoctor
                    // filters used to fill cbSubInsurer. Example: insurer 3, group 7 and IDs 11
                    // and 12 give one DELETE for InsurerCode=3 AND GroupCode=7, then two INSERTs
                    // carrying the same two percentages.
                    string query = string.Format("SELECT ID FROM Insurance WHERE InsurerCode={0}", insurerCode);
                    DataTable dt;
                    if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Stop, "Error 216");
                        return false;
                    }

                    foreach (DataRow dr in dt.Rows)
                    {
                        insurerList.Add(Convert.ToInt32(dr[0]));
                    }
                }

                // If the insurer has no Insurance rows, the batch holds only the DELETE.
                foreach (var item in insurerList)
                {
                    queryList.Add(string.Format("INSERT INTO TbInsurerGroup(SubInsurerCode,GroupCode,InsurerCode,PatientPercent,K2InsurerPercent) VALUES({0},{1},{2},{3},{4})",
                        item,
                        groupCode,
                        insurerCode,
                        mtxtPatientShare.Value,
                        mtxtInsurerShare.Value));
                }

                // The DELETE and all INSERTs go to Database.NonQuery as one array, in list order,
                // with the DELETE first.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, queryList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Stop, "Error 216");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 216");
                ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Stop, "Error 216");
                return false;
            }
        }

        /// <summary>
        /// The sub-insurer is not checked, since 0 there is a valid choice meaning all. Checks run
        /// in on-screen order and stop at the first failure, focusing that control.
        /// </summary>
        private bool Checkvalidation()
        {
            try
            {
                if (Convert.ToInt32(cbInsurer.SelectedValue) == 0)
                {
                    ParizMessage.ShowOkMessage("بیمه کننده را انتخاب نمایید", ParizMessageIcon.Stop, "ثبت");
                    cbInsurer.Focus();
                    return false;
                }

                if (Convert.ToInt32(cbServiceGroup.SelectedValue) == 0)
                {
                    ParizMessage.ShowOkMessage("گروه خدمتی را انتخاب نمایید", ParizMessageIcon.Stop, "ثبت");
                    cbServiceGroup.Focus();
                    return false;
                }
                // InitializeComponent starts both share boxes at long.MinValue, so a box still
                // holding that start value fails the lower bound. Each share is checked on its
                // own, so their sum is not limited.
                if (mtxtPatientShare.Value < 0 || mtxtPatientShare.Value > 100)
                {
                    ParizMessage.ShowOkMessage("فرانشیز (درصد سهم بیمار) را به صورت صحیح وارد نمایید", ParizMessageIcon.Stop, "ثبت");
                    mtxtPatientShare.Focus();
                    return false;
                }
                if (mtxtInsurerShare.Value < 0 || mtxtInsurerShare.Value > 100)
                {
                    ParizMessage.ShowOkMessage("درصد سهم سازمان از کا دوم را به صورت صحیح وارد نمایید", ParizMessageIcon.Stop, "ثبت");
                    mtxtInsurerShare.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 216");
                ParizMessage.ShowOkMessage("خطای شماره 216", ParizMessageIcon.Stop, "Error 216");
                return false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The minimum and maximum sizes are equal, so the dialog can't be resized. The combos use
        /// DropDownList, so only listed rows can be chosen. The share boxes accept at most three
        /// characters, which covers 100.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupRole));
            this.panel12 = new System.Windows.Forms.Panel();
            this.btnCancel = new BralaTix.ParizButton();
            this.btnSave = new BralaTix.ParizButton();
            this.cbSubInsurer = new System.Windows.Forms.ComboBox();
            this.cbInsurer = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbServiceGroup = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.mtxtInsurerShare = new BralaTix.MoneyTextBox();
            this.mtxtPatientShare = new BralaTix.MoneyTextBox();
            this.panel12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.btnCancel);
            this.panel12.Controls.Add(this.btnSave);
            this.panel12.Controls.Add(this.cbSubInsurer);
            this.panel12.Controls.Add(this.cbInsurer);
            this.panel12.Controls.Add(this.label1);
            this.panel12.Controls.Add(this.cbServiceGroup);
            this.panel12.Controls.Add(this.label16);
            this.panel12.Controls.Add(this.label2);
            this.panel12.Controls.Add(this.label3);
            this.panel12.Controls.Add(this.label13);
            this.panel12.Controls.Add(this.mtxtInsurerShare);
            this.panel12.Controls.Add(this.mtxtPatientShare);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel12.Size = new System.Drawing.Size(435, 273);
            this.panel12.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.ButtonMode = BralaTix.ParizButton.Mode.None;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(144, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Text = "ثبت";
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.ButtonMode = BralaTix.ParizButton.Mode.Save;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(219, 216);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(69, 29);
            this.btnSave.TabIndex = 5;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbSubInsurer
            // 
            this.cbSubInsurer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubInsurer.FormattingEnabled = true;
            this.cbSubInsurer.Location = new System.Drawing.Point(27, 57);
            this.cbSubInsurer.Name = "cbSubInsurer";
            this.cbSubInsurer.Size = new System.Drawing.Size(227, 22);
            this.cbSubInsurer.TabIndex = 1;
            this.cbSubInsurer.TabStop = false;
            // 
            // cbInsurer
            // 
            this.cbInsurer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurer.FormattingEnabled = true;
            this.cbInsurer.Location = new System.Drawing.Point(27, 21);
            this.cbInsurer.Name = "cbInsurer";
            this.cbInsurer.Size = new System.Drawing.Size(227, 22);
            this.cbInsurer.TabIndex = 0;
            this.cbInsurer.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(260, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.TabIndex = 8;
            this.label1.Text = "نوع بیمه:";
            // 
            // cbServiceGroup
            // 
            this.cbServiceGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServiceGroup.FormattingEnabled = true;
            this.cbServiceGroup.Location = new System.Drawing.Point(27, 93);
            this.cbServiceGroup.Name = "cbServiceGroup";
            this.cbServiceGroup.Size = new System.Drawing.Size(227, 22);
            this.cbServiceGroup.TabIndex = 2;
            this.cbServiceGroup.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(260, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 14);
            this.label16.TabIndex = 8;
            this.label16.Text = "بیمه کننده:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(260, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 9;
            this.label2.Text = "گروه خدمتی:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "فرانشیز (درصد سهم بیمار):";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(260, 169);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(157, 14);
            this.label13.TabIndex = 5;
            this.label13.Text = "درصد سهم سازمان از کا دوم:";
            // 
            // mtxtInsurerShare
            // 
            this.mtxtInsurerShare._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtInsurerShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtInsurerShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtInsurerShare.AutoSize = true;
            this.mtxtInsurerShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtInsurerShare.Location = new System.Drawing.Point(27, 165);
            this.mtxtInsurerShare.MaxLength = 3;
            this.mtxtInsurerShare.Name = "mtxtInsurerShare";
            this.mtxtInsurerShare.ReadOnly = false;
            this.mtxtInsurerShare.Size = new System.Drawing.Size(227, 22);
            this.mtxtInsurerShare.TabIndex = 4;
            this.mtxtInsurerShare.Value = long.MinValue;
            // 
            // mtxtPatientShare
            // 
            this.mtxtPatientShare._BackColor = System.Drawing.SystemColors.Window;
            this.mtxtPatientShare._ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxtPatientShare._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mtxtPatientShare.AutoSize = true;
            this.mtxtPatientShare.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtxtPatientShare.Location = new System.Drawing.Point(27, 129);
            this.mtxtPatientShare.MaxLength = 3;
            this.mtxtPatientShare.Name = "mtxtPatientShare";
            this.mtxtPatientShare.ReadOnly = false;
            this.mtxtPatientShare.Size = new System.Drawing.Size(227, 22);
            this.mtxtPatientShare.TabIndex = 3;
            this.mtxtPatientShare.Value = long.MinValue;
            // 
            // frmGroupRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 273);
            this.Controls.Add(this.panel12);
            this.MaximumSize = new System.Drawing.Size(451, 311);
            this.MinimumSize = new System.Drawing.Size(451, 311);
            this.Name = "frmGroupRole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف گروه های خدمت با انواع بیمه";
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel12;
        private BralaTix.MoneyTextBox mtxtInsurerShare;
        private BralaTix.MoneyTextBox mtxtPatientShare;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbSubInsurer;
        private System.Windows.Forms.ComboBox cbInsurer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbServiceGroup;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label2;
        private BralaTix.ParizButton btnCancel;
        private BralaTix.ParizButton btnSave;
    }
}
