/*
 * A Windows Forms dialog that shows the stored system parameters as check boxes, radio buttons and
 * combo boxes, and writes them back to the Paramaters table. The constructor builds the controls,
 * fills them from the static Parameters values through LoadSystemParameters, and then sets the
 * preview images. Saving turns every control into one Insert statement, placed after a single
 * delete of all non-main rows, and runs the whole batch in one Database.NonQuery call. After a
 * successful save, Parameters is reloaded and the form closes. Both loading and saving catch their
 * exceptions and show a numbered error message instead of letting the exception propagate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DordeRa;
using BralaTix;

namespace RadMain.OtherForms
{
    public class frmParameters : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private ParizButton btnCancel;
        private ParizButton btnSave;
        private GroupBox groupBox1;
        private CheckBox chkSalamatCalcK2PatientShare;
        private GroupBox groupBox2;
        /// <summary>
        /// The radio buttons are not tied to their own names. rb09FM11305 is read and written as
        /// SalamatCover.CODE_09FM11304, while the other two match the codes in their names.
        /// </summary>
        private RadioButton rb09FM00402;
        private RadioButton rb09FM11303;
        /// <summary>
        /// The picture boxes get their images in the constructor. Each one opens its image in
        /// frmPreviewSample when clicked.
        /// </summary>
        private PictureBox pb09FM11303;
        private PictureBox pb09FM00402;
        private PictureBox pb09FM11304;
        private RadioButton rb09FM11305;
        private GroupBox groupBox3;
        private CheckBox chkNirooPhyLastSession;
        private CheckBox chkNirooCalcK2PatientShare;
        private GroupBox groupBox4;
        private CheckBox chkShowAlarmForBlankPatientName;
        private GroupBox groupBox13;
        private CheckBox chkCalcReductionK2OnSum;
        private CheckBox chkSalamatSeparationForGeneralAndSpecialist;
        private GroupBox groupBox5;
        private CheckBox chkTaminRoundAfterCalcQuantity;
        private GroupBox groupBox14;
        private Label label4;
        private ComboBox cmbOutputEncoding;
        private Label label1;
        private ComboBox cmbOutputSort;
        private CheckBox chkNoClearJabnazBox;
        private CheckBox chkDisableGenderBox;

        public frmParameters()
        {
            InitializeComponent();
            // The window icon is the icon that the shell associates with the running executable.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = MedicalVars.formBackColor;

            // Esc closes the form through btnCancel. Nothing is written in that case.
            this.CancelButton = this.btnCancel;
            // This option is shown only for the radiology program type. Its value is still loaded
            // and saved for every program type, so a hidden box writes back whatever was last
            // stored.
            this.chkSalamatCalcK2PatientShare.Visible = MedicalVars.programType == MedicalVars.ProgramType.KianaRad;

            // The controls are filled before the preview images are assigned. The image assignment
            // does not depend on the loaded values.
            this.LoadSystemParameters();
            // pb09FM00402 shows C09FM00102. pb09FM11303 and pb09FM11304 both show C09FM00103.
            this.pb09FM00402.Image = GalviLor.Images.Salamat.C09FM00102;
            this.pb09FM11303.Image = GalviLor.Images.Salamat.C09FM00103;
            this.pb09FM11304.Image = GalviLor.Images.Salamat.C09FM00103;
        }

        /// <summary>
        /// Copies each stored parameter onto its control. On any exception the error is logged and
        /// reported, and the remaining controls keep their designer defaults.
        /// </summary>
        private void LoadSystemParameters()
        {
            try
            {
                // InitializeComponent attaches no CheckedChanged, CheckedChanged-style or
                // SelectedIndexChanged handlers, so setting these values only changes what is
                // displayed.
                this.chkSalamatCalcK2PatientShare.Checked = Parameters.SalamatCalcK2PatientShare;
                this.chkNirooCalcK2PatientShare.Checked = Parameters.NirooCalcK2PatientShare;
                // These three radio buttons share groupBox2, so at most one can end up checked. If
                // the stored cover code matches none of them, all three stay clear, and saving
                // then stores CODE_09FM11304 through the else branch.
                this.rb09FM11303.Checked = Parameters.SalamatCoverCode == SalamatCover.CODE_09FM11303;
                this.rb09FM00402.Checked = Parameters.SalamatCoverCode == SalamatCover.CODE_09FM00402;
                // rb09FM11305 is checked for CODE_09FM11304. btnSave_Click maps it back through
                // its else branch, so this choice survives a load and save round trip.
                this.rb09FM11305.Checked = Parameters.SalamatCoverCode == SalamatCover.CODE_09FM11304;
                this.chkNirooPhyLastSession.Checked = Parameters.NirooPhyLastSession;
                this.chkShowAlarmForBlankPatientName.Checked = Parameters.ShowAlarmForBlankPatientName;
                this.chkCalcReductionK2OnSum.Checked = Parameters.CalcReductionK2OnSum;
                this.chkSalamatSeparationForGeneralAndSpecialist.Checked = Parameters.SalamatSeparationForGeneralAndSpecialist;
                this.chkTaminRoundAfterCalcQuantity.Checked = Parameters.TaminRoundAfterCalcQuantity;
                // The enum value is used directly as a list index. A stored value outside the item
                // range throws here, which leaves any remaining controls unloaded and shows error
                // 578.
                this.cmbOutputEncoding.SelectedIndex = (int)Parameters.OutputEncoding;
                // Each combo box has three items, so only stored values 0 to 2 load without
                // throwing. For example, a stored encoding of 1 selects the second item, UTF8.
                this.cmbOutputSort.SelectedIndex = (int)Parameters.OutputSort;
                this.chkNoClearJabnazBox.Checked = Parameters.NoClearJabnazBox;
                this.chkDisableGenderBox.Checked = Parameters.DisableGenderBox;
            }
            catch (Exception ex)
            {
                // btnSave_Click logs and shows the same 578 tag, so a logged 578 can come from
                // either loading or saving.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Stop, "Error 578");
                return;
            }
        }

        /// <summary>
        /// Builds the full parameter batch from the controls and runs it in a single
        /// Database.NonQuery call. On success the user is told, the parameters are reloaded and the
        /// window closes. On failure the window stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Statements are collected in order and passed as one array. The delete must come
                // first so the inserts are not removed by it.
                var query = new List<string>();
                // Every non-main parameter row is deleted first and all of them are written back,
                // so each insert below must stay in this batch or its value is lost. Whether a
                // failing insert undoes this delete depends on how Database.NonQuery runs the
                // batch.
                query.Add("DELETE FROM Paramaters WHERE IsMainParam=0");
                // Booleans are written as the text '1' or '0' inside quotes. A checked box gives
                // values('SalamatCalcK2PatientShare','1',0).
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "SalamatCalcK2PatientShare", this.chkSalamatCalcK2PatientShare.Checked ? 1 : 0));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "NirooCalcK2PatientShare", this.chkNirooCalcK2PatientShare.Checked ? 1 : 0));

                // The else branch also covers the case where no radio button is checked, so a save
                // always writes some cover code.
                SalamatCover sc;
                // The checks run in a fixed order: 11303 first, then 00402, then everything else.
                // Only the first two buttons are ever tested directly.
                if (this.rb09FM11303.Checked)
                {
                    sc = SalamatCover.CODE_09FM11303;
                }
                else if (this.rb09FM00402.Checked)
                {
                    sc = SalamatCover.CODE_09FM00402;
                }
                else
                {
                    sc = SalamatCover.CODE_09FM11304;
                }

                // The enum is stored as its integer value, which LoadSystemParameters compares
                // back against the SalamatCover members.
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "SalamatCoverCode", (int)sc));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "NirooPhyLastSession", this.chkNirooPhyLastSession.Checked ? 1 : 0));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "ShowAlarmForBlankPatientName", this.chkShowAlarmForBlankPatientName.Checked ? 1 : 0));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "CalcReductionK2OnSum", this.chkCalcReductionK2OnSum.Checked ? 1 : 0));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "SalamatSeparationForGeneralAndSpecialist", this.chkSalamatSeparationForGeneralAndSpecialist.Checked ? 1 : 0));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "TaminRoundAfterCalcQuantity", this.chkTaminRoundAfterCalcQuantity.Checked ? 1 : 0));
                // The combo index is stored as the value, so the order of items in
                // cmbOutputEncoding and cmbOutputSort must match the order of the OutputEncoding
                // and OutputSort values that LoadSystemParameters casts back. Adding an item
                // anywhere but the end shifts every saved setting.
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "OutputEncoding", this.cmbOutputEncoding.SelectedIndex));
                // If a combo box has no selection, SelectedIndex is -1 and '-1' is stored. Setting
                // SelectedIndex to -1 on the next load clears the selection instead of throwing.
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "OutputSort", this.cmbOutputSort.SelectedIndex));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "NoClearJabnazBox", this.chkNoClearJabnazBox.Checked ? 1 : 0));
                query.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',0)", "DisableGenderBox", this.chkDisableGenderBox.Checked ? 1 : 0));

                // A false return is reported as error 577. A thrown exception is caught below and
                // reported as 578.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, query.ToArray()))
                {
                    // On this path, nothing is reloaded and the form stays open with the user's
                    // edits intact, so the user can try saving again.
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Stop, "Error 577");
                    return;
                }

                ParizMessage.ShowOkMessage("تنظیمات با موفقیت ذخیره گردید", ParizMessageIcon.Information, "پارامترهای سیستم");
                // Reloading happens only after a successful write, so the in-memory parameters
                // match what was just stored before the window closes.
                Parameters.ReloadSystemParameters();
                // Close runs only after ReloadSystemParameters returns. An exception during the
                // reload skips the close and is reported as 578, even though the write already
                // succeeded.
                this.Close();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Stop, "Error 578");
                return;
            }
        }

        /// <summary>
        /// Each preview click opens a modal viewer on the image already shown in that box. The
        /// box's image is set in the constructor.
        /// </summary>
        private void pb09FM11303_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the viewer is closed. The image passed is whatever
            // the box currently displays.
            var frm = new frmPreviewSample(this.pb09FM11303.Image);
            frm.ShowDialog();
        }

        private void pb09FM00402_Click(object sender, EventArgs e)
        {
            var frm = new frmPreviewSample(this.pb09FM00402.Image);
            frm.ShowDialog();
        }

        /// <summary>
        /// This box sits above rb09FM11305 in groupBox2, so it previews the choice that is saved as
        /// CODE_09FM11304.
        /// </summary>
        private void pb09FM11304_Click(object sender, EventArgs e)
        {
            var frm = new frmPreviewSample(this.pb09FM11304.Image);
            frm.ShowDialog();
        }

        /// <summary>
        /// Releases the designer component container when disposing from code. The child controls
        /// are released through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended. Only btnSave and the three picture boxes
        /// get Click handlers. btnCancel's only wiring is the CancelButton assignment in the
        /// constructor. MinimumSize equals MaximumSize, so the window cannot be resized. The three
        /// combo items for sort and encoding here fix the index meanings that are saved and loaded.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParameters));
            this.panel1 = new Panel();
            this.groupBox14 = new GroupBox();
            this.label1 = new Label();
            this.cmbOutputSort = new ComboBox();
            this.label4 = new Label();
            this.cmbOutputEncoding = new ComboBox();
            this.groupBox5 = new GroupBox();
            this.chkTaminRoundAfterCalcQuantity = new CheckBox();
            this.groupBox13 = new GroupBox();
            this.chkCalcReductionK2OnSum = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.chkShowAlarmForBlankPatientName = new CheckBox();
            this.groupBox3 = new GroupBox();
            this.chkNirooCalcK2PatientShare = new CheckBox();
            this.chkNirooPhyLastSession = new CheckBox();
            this.btnCancel = new ParizButton();
            this.btnSave = new ParizButton();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.pb09FM11304 = new PictureBox();
            this.pb09FM11303 = new PictureBox();
            this.pb09FM00402 = new PictureBox();
            this.rb09FM11305 = new RadioButton();
            this.rb09FM00402 = new RadioButton();
            this.rb09FM11303 = new RadioButton();
            this.chkSalamatSeparationForGeneralAndSpecialist = new CheckBox();
            this.chkSalamatCalcK2PatientShare = new CheckBox();
            this.chkNoClearJabnazBox = new CheckBox();
            this.chkDisableGenderBox = new CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM11304)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM11303)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM00402)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox14);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.groupBox13);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(486, 632);
            this.panel1.TabIndex = 0;
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox14.Controls.Add(this.label1);
            this.groupBox14.Controls.Add(this.cmbOutputSort);
            this.groupBox14.Controls.Add(this.label4);
            this.groupBox14.Controls.Add(this.cmbOutputEncoding);
            this.groupBox14.ForeColor = System.Drawing.Color.Blue;
            this.groupBox14.Location = new System.Drawing.Point(11, 502);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(462, 79);
            this.groupBox14.TabIndex = 5;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "تنظیمات فایل خروجی";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(276, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "نحوه مرتب سازی فایل فیزیوتراپی:";
            // 
            // cmbOutputSort
            // 
            this.cmbOutputSort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbOutputSort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutputSort.FormattingEnabled = true;
            this.cmbOutputSort.Items.AddRange(new object[] {
            "تاریخ اولین جلسه",
            "تاریخ آخرین جلسه",
            "ثبت نسخه"});
            this.cmbOutputSort.Location = new System.Drawing.Point(127, 46);
            this.cmbOutputSort.Name = "cmbOutputSort";
            this.cmbOutputSort.Size = new System.Drawing.Size(143, 22);
            this.cmbOutputSort.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(276, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "فرمت فایل خروجی:";
            // 
            // cmbOutputEncoding
            // 
            this.cmbOutputEncoding.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbOutputEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutputEncoding.FormattingEnabled = true;
            this.cmbOutputEncoding.Items.AddRange(new object[] {
            "ANSI (پیش فرض)",
            "UTF8",
            "Unicode"});
            this.cmbOutputEncoding.Location = new System.Drawing.Point(127, 17);
            this.cmbOutputEncoding.Name = "cmbOutputEncoding";
            this.cmbOutputEncoding.Size = new System.Drawing.Size(143, 22);
            this.cmbOutputEncoding.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox5.Controls.Add(this.chkTaminRoundAfterCalcQuantity);
            this.groupBox5.ForeColor = System.Drawing.Color.Blue;
            this.groupBox5.Location = new System.Drawing.Point(11, 298);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(462, 47);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "تنظیمات بیمه تامین اجتماعی";
            // 
            // chkTaminRoundAfterCalcQuantity
            // 
            this.chkTaminRoundAfterCalcQuantity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkTaminRoundAfterCalcQuantity.AutoSize = true;
            this.chkTaminRoundAfterCalcQuantity.ForeColor = System.Drawing.Color.Black;
            this.chkTaminRoundAfterCalcQuantity.Location = new System.Drawing.Point(238, 19);
            this.chkTaminRoundAfterCalcQuantity.Name = "chkTaminRoundAfterCalcQuantity";
            this.chkTaminRoundAfterCalcQuantity.Size = new System.Drawing.Size(203, 18);
            this.chkTaminRoundAfterCalcQuantity.TabIndex = 0;
            this.chkTaminRoundAfterCalcQuantity.Text = "مبالغ پس از محاسبه تعداد رند شود";
            this.chkTaminRoundAfterCalcQuantity.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox13.Controls.Add(this.chkCalcReductionK2OnSum);
            this.groupBox13.ForeColor = System.Drawing.Color.Blue;
            this.groupBox13.Location = new System.Drawing.Point(11, 447);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(462, 49);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "محاسبات مشترک سازمان های بیمه گر";
            // 
            // chkCalcReductionK2OnSum
            // 
            this.chkCalcReductionK2OnSum.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkCalcReductionK2OnSum.AutoSize = true;
            this.chkCalcReductionK2OnSum.ForeColor = System.Drawing.Color.Black;
            this.chkCalcReductionK2OnSum.Location = new System.Drawing.Point(216, 22);
            this.chkCalcReductionK2OnSum.Name = "chkCalcReductionK2OnSum";
            this.chkCalcReductionK2OnSum.Size = new System.Drawing.Size(225, 18);
            this.chkCalcReductionK2OnSum.TabIndex = 0;
            this.chkCalcReductionK2OnSum.Text = "تخفیف کا دوم در جمع کل محاسبه شود";
            this.chkCalcReductionK2OnSum.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox4.Controls.Add(this.chkDisableGenderBox);
            this.groupBox4.Controls.Add(this.chkNoClearJabnazBox);
            this.groupBox4.Controls.Add(this.chkShowAlarmForBlankPatientName);
            this.groupBox4.ForeColor = System.Drawing.Color.Blue;
            this.groupBox4.Location = new System.Drawing.Point(11, 351);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(462, 90);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "تنظیمات ورود نسخ";
            // 
            // chkShowAlarmForBlankPatientName
            // 
            this.chkShowAlarmForBlankPatientName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkShowAlarmForBlankPatientName.AutoSize = true;
            this.chkShowAlarmForBlankPatientName.ForeColor = System.Drawing.Color.Black;
            this.chkShowAlarmForBlankPatientName.Location = new System.Drawing.Point(146, 20);
            this.chkShowAlarmForBlankPatientName.Name = "chkShowAlarmForBlankPatientName";
            this.chkShowAlarmForBlankPatientName.Size = new System.Drawing.Size(294, 18);
            this.chkShowAlarmForBlankPatientName.TabIndex = 0;
            this.chkShowAlarmForBlankPatientName.Text = "نمایش هشدار در صورت وارد نکردن نام و نام خانوداگی";
            this.chkShowAlarmForBlankPatientName.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.chkNirooCalcK2PatientShare);
            this.groupBox3.Controls.Add(this.chkNirooPhyLastSession);
            this.groupBox3.ForeColor = System.Drawing.Color.Blue;
            this.groupBox3.Location = new System.Drawing.Point(11, 222);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(462, 70);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "تنظیمات بیمه نیروهای مسلح";
            // 
            // chkNirooCalcK2PatientShare
            // 
            this.chkNirooCalcK2PatientShare.AutoSize = true;
            this.chkNirooCalcK2PatientShare.ForeColor = System.Drawing.Color.Black;
            this.chkNirooCalcK2PatientShare.Location = new System.Drawing.Point(242, 42);
            this.chkNirooCalcK2PatientShare.Name = "chkNirooCalcK2PatientShare";
            this.chkNirooCalcK2PatientShare.Size = new System.Drawing.Size(198, 18);
            this.chkNirooCalcK2PatientShare.TabIndex = 1;
            this.chkNirooCalcK2PatientShare.Text = "سهم بیمار از کا دوم محاسبه شود";
            this.chkNirooCalcK2PatientShare.UseVisualStyleBackColor = true;
            // 
            // chkNirooPhyLastSession
            // 
            this.chkNirooPhyLastSession.AutoSize = true;
            this.chkNirooPhyLastSession.ForeColor = System.Drawing.Color.Black;
            this.chkNirooPhyLastSession.Location = new System.Drawing.Point(24, 21);
            this.chkNirooPhyLastSession.Name = "chkNirooPhyLastSession";
            this.chkNirooPhyLastSession.Size = new System.Drawing.Size(416, 18);
            this.chkNirooPhyLastSession.TabIndex = 0;
            this.chkNirooPhyLastSession.Text = "در فیزیوتراپی بیمه نیروهای مسلح، تاریخ آخرین جلسه ملاک تهیه خروجی است";
            this.chkNirooPhyLastSession.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(169, 590);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 29);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAdv = "";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.ButtonMode = ParizButton.Mode.Save;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(245, 590);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 29);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ثبت";
            this.btnSave.TextAdv = "";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.chkSalamatSeparationForGeneralAndSpecialist);
            this.groupBox1.Controls.Add(this.chkSalamatCalcK2PatientShare);
            this.groupBox1.ForeColor = System.Drawing.Color.Blue;
            this.groupBox1.Location = new System.Drawing.Point(11, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(462, 205);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "تنظیمات بیمه سلامت";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.pb09FM11304);
            this.groupBox2.Controls.Add(this.pb09FM11303);
            this.groupBox2.Controls.Add(this.pb09FM00402);
            this.groupBox2.Controls.Add(this.rb09FM11305);
            this.groupBox2.Controls.Add(this.rb09FM00402);
            this.groupBox2.Controls.Add(this.rb09FM11303);
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Location = new System.Drawing.Point(6, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(450, 141);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "روکش بیمه سلامت";
            // 
            // pb09FM11304
            // 
            this.pb09FM11304.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pb09FM11304.Cursor = Cursors.Hand;
            this.pb09FM11304.Location = new System.Drawing.Point(351, 42);
            this.pb09FM11304.Name = "pb09FM11304";
            this.pb09FM11304.Size = new System.Drawing.Size(84, 89);
            this.pb09FM11304.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb09FM11304.TabIndex = 1;
            this.pb09FM11304.TabStop = false;
            this.pb09FM11304.Click += new EventHandler(this.pb09FM11304_Click);
            // 
            // pb09FM11303
            // 
            this.pb09FM11303.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pb09FM11303.Cursor = Cursors.Hand;
            this.pb09FM11303.Location = new System.Drawing.Point(230, 42);
            this.pb09FM11303.Name = "pb09FM11303";
            this.pb09FM11303.Size = new System.Drawing.Size(84, 89);
            this.pb09FM11303.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb09FM11303.TabIndex = 1;
            this.pb09FM11303.TabStop = false;
            this.pb09FM11303.Click += new EventHandler(this.pb09FM11303_Click);
            // 
            // pb09FM00402
            // 
            this.pb09FM00402.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pb09FM00402.Cursor = Cursors.Hand;
            this.pb09FM00402.Location = new System.Drawing.Point(109, 42);
            this.pb09FM00402.Name = "pb09FM00402";
            this.pb09FM00402.Size = new System.Drawing.Size(84, 89);
            this.pb09FM00402.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb09FM00402.TabIndex = 1;
            this.pb09FM00402.TabStop = false;
            this.pb09FM00402.Click += new EventHandler(this.pb09FM00402_Click);
            // 
            // rb09FM11305
            // 
            this.rb09FM11305.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rb09FM11305.AutoSize = true;
            this.rb09FM11305.ForeColor = System.Drawing.Color.Black;
            this.rb09FM11305.Location = new System.Drawing.Point(346, 18);
            this.rb09FM11305.Name = "rb09FM11305";
            this.rb09FM11305.Size = new System.Drawing.Size(89, 18);
            this.rb09FM11305.TabIndex = 0;
            this.rb09FM11305.TabStop = true;
            this.rb09FM11305.Text = "09FM11305";
            this.rb09FM11305.UseVisualStyleBackColor = true;
            // 
            // rb09FM00402
            // 
            this.rb09FM00402.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rb09FM00402.AutoSize = true;
            this.rb09FM00402.ForeColor = System.Drawing.Color.Black;
            this.rb09FM00402.Location = new System.Drawing.Point(104, 18);
            this.rb09FM00402.Name = "rb09FM00402";
            this.rb09FM00402.Size = new System.Drawing.Size(89, 18);
            this.rb09FM00402.TabIndex = 2;
            this.rb09FM00402.TabStop = true;
            this.rb09FM00402.Text = "09FM00402";
            this.rb09FM00402.UseVisualStyleBackColor = true;
            // 
            // rb09FM11303
            // 
            this.rb09FM11303.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rb09FM11303.AutoSize = true;
            this.rb09FM11303.ForeColor = System.Drawing.Color.Black;
            this.rb09FM11303.Location = new System.Drawing.Point(225, 18);
            this.rb09FM11303.Name = "rb09FM11303";
            this.rb09FM11303.Size = new System.Drawing.Size(89, 18);
            this.rb09FM11303.TabIndex = 1;
            this.rb09FM11303.TabStop = true;
            this.rb09FM11303.Text = "09FM11303";
            this.rb09FM11303.UseVisualStyleBackColor = true;
            // 
            // chkSalamatSeparationForGeneralAndSpecialist
            // 
            this.chkSalamatSeparationForGeneralAndSpecialist.AutoSize = true;
            this.chkSalamatSeparationForGeneralAndSpecialist.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatSeparationForGeneralAndSpecialist.Location = new System.Drawing.Point(224, 38);
            this.chkSalamatSeparationForGeneralAndSpecialist.Name = "chkSalamatSeparationForGeneralAndSpecialist";
            this.chkSalamatSeparationForGeneralAndSpecialist.Size = new System.Drawing.Size(216, 18);
            this.chkSalamatSeparationForGeneralAndSpecialist.TabIndex = 1;
            this.chkSalamatSeparationForGeneralAndSpecialist.Text = "تفکیک نسخ پزشک عمومی و متخصص";
            this.chkSalamatSeparationForGeneralAndSpecialist.UseVisualStyleBackColor = true;
            // 
            // chkSalamatCalcK2PatientShare
            // 
            this.chkSalamatCalcK2PatientShare.AutoSize = true;
            this.chkSalamatCalcK2PatientShare.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatCalcK2PatientShare.Location = new System.Drawing.Point(242, 19);
            this.chkSalamatCalcK2PatientShare.Name = "chkSalamatCalcK2PatientShare";
            this.chkSalamatCalcK2PatientShare.Size = new System.Drawing.Size(198, 18);
            this.chkSalamatCalcK2PatientShare.TabIndex = 0;
            this.chkSalamatCalcK2PatientShare.Text = "سهم بیمار از کا دوم محاسبه شود";
            this.chkSalamatCalcK2PatientShare.UseVisualStyleBackColor = true;
            // 
            // chkNoClearJabnazBox
            // 
            this.chkNoClearJabnazBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkNoClearJabnazBox.AutoSize = true;
            this.chkNoClearJabnazBox.ForeColor = System.Drawing.Color.Black;
            this.chkNoClearJabnazBox.Location = new System.Drawing.Point(34, 64);
            this.chkNoClearJabnazBox.Name = "chkNoClearJabnazBox";
            this.chkNoClearJabnazBox.Size = new System.Drawing.Size(406, 18);
            this.chkNoClearJabnazBox.TabIndex = 2;
            this.chkNoClearJabnazBox.Text = "در صورت ثبت نسخه جانباز، تیک جانباز برای نسخه های بعدی نیز باقی بماند.";
            this.chkNoClearJabnazBox.UseVisualStyleBackColor = true;
            // 
            // chkDisableGenderBox
            // 
            this.chkDisableGenderBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkDisableGenderBox.AutoSize = true;
            this.chkDisableGenderBox.ForeColor = System.Drawing.Color.Black;
            this.chkDisableGenderBox.Location = new System.Drawing.Point(327, 42);
            this.chkDisableGenderBox.Name = "chkDisableGenderBox";
            this.chkDisableGenderBox.Size = new System.Drawing.Size(113, 18);
            this.chkDisableGenderBox.TabIndex = 1;
            this.chkDisableGenderBox.Text = "عدم ثبت جنسیت";
            this.chkDisableGenderBox.UseVisualStyleBackColor = true;
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 632);
            this.Controls.Add(this.panel1);
            this.MaximumSize = new System.Drawing.Size(502, 671);
            this.MinimumSize = new System.Drawing.Size(502, 671);
            this.Name = "frmParameters";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "پارامترهای سیستم";
            this.panel1.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM11304)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM11303)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb09FM00402)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
