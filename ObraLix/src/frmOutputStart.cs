/*
 * Collects an insurer, a year and a month or month range for insurance output, and confirms that
 * matching prescriptions exist before the caller continues. The constructor fills the insurer list
 * from the insurance2 table, applies the caller's starting values and copies the shared
 * OutputReports.SalamatLimitationStatus into two checkboxes. RefreshLimitBox runs on load and on
 * every insurer change. GetParam is the call that hands the choices back: it validates them,
 * writes the limit choice back to OutputReports, counts matching Prescription rows and fills empty
 * PresDetail.MI values before returning true.
 */
namespace ObraLix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    

    public class frmOutputStart : Form
    {
        /// <summary>
        /// Set once by the constructor; RefreshLimitBox shows the limit group only when this is
        /// true.
        /// </summary>
        private bool ForOutputFile;
        /// <summary>
        /// Null means the prescription count in GetParam is not filtered by clinic.
        /// </summary>
        private int? ClinicCode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private BralaTix.NumberTextBox ntxtYear;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.ComboBox cbInsurance;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private CheckBox chkStaffMedicalPlan;
        private GroupBox gbSalamatLimit;
        private CheckBox chkSalamatAfterLimit;
        private CheckBox chkSalamatLimitNormal;
        private Panel pnlMonthTo;
        private ComboBox cbMonthTo;
        private Label label5;
        private Label lblSelectMonthTo;

        /// <summary>
        /// Year 0 means the current Persian-calendar year. Month and monthTo are 1-based and become
        /// combo indices 0 to 11, so a month of 0 sets index -1 and leaves the month unselected,
        /// which GetParam then rejects. Passing the same month for both keeps the range panel
        /// hidden.
        /// </summary>
        public frmOutputStart(int? clinicCode, int? bid, int year, int month, int monthTo, bool for_output_file,bool staffMedicalPlan)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            ClinicCode = clinicCode;
            ForOutputFile = for_output_file;
            this.BackColor = DordeRa.MedicalVars.formBackColor;

            // The list must be bound before the insurer is selected by index or by value below.
            FillInsuranceComboBox(for_output_file);
            chkStaffMedicalPlan.Visible = Parameters.StaffMedicalPlan && for_output_file;
            if (year == 0)
            {
                ntxtYear.Value = new System.Globalization.PersianCalendar().GetYear(System.DateTime.Now);
            }
            else
            {
                ntxtYear.Value = year;
            }
            // A null bid selects the first row; otherwise the row whose id equals bid is selected.
            if (!bid.HasValue)
            {
                cbInsurance.SelectedIndex = 0;
            }
            else
            {
                cbInsurance.SelectedValue = bid;
            }
            cbMonth.SelectedIndex = month - 1;
            cbMonthTo.SelectedIndex = monthTo - 1;
            pnlMonthTo.Visible = monthTo != month;
            chkStaffMedicalPlan.Checked = staffMedicalPlan;
            // Maps the shared status onto the two boxes: AllPrescription checks both, and any
            // other status checks at most one. GetParam applies the reverse mapping.
            if (OutputReports.SalamatLimitationStatus ==  SalamatLimit.SalamatLimitPrescription.AllPrescription)
            {
                chkSalamatAfterLimit.Checked = true;
                chkSalamatLimitNormal.Checked = true;
            }
            else
            {
                chkSalamatAfterLimit.Checked = 
                    OutputReports.SalamatLimitationStatus == SalamatLimit.SalamatLimitPrescription.LimitationAfter;
                chkSalamatLimitNormal.Checked =
                    OutputReports.SalamatLimitationStatus == SalamatLimit.SalamatLimitPrescription.LimitationBefore;
            }
        }

        /// <summary>
        /// Optometry mode always hides the limit group. Otherwise the prefix test compares the
        /// first three characters of the id text, so both 105 and 1051 match.
        /// </summary>
        private void RefreshLimitBox()
        {
            if (DordeRa.MedicalVars.optometry)
                gbSalamatLimit.Visible = false;
            else 
            gbSalamatLimit.Visible = ForOutputFile &&
                                     cbInsurance.SelectedValue.ToString().Substring(0, 3) == "105" &&
                                     SalamatLimit.SalamatLimitation.IsActiveLimitation;
        }

        /// <summary>
        /// The outputs are zeroed first so that every false return leaves them assigned; bid
        /// becomes 0, not null.
        /// </summary>
        internal bool GetParam(out int? bid, out int year, out int month, out int monthTo,out bool staffMedicalPlan)
        {
            month = year = monthTo = 0;
            bid = 0;
            staffMedicalPlan = false;
            try
            {
                if (cbInsurance.SelectedIndex < 0)
                {
                    BralaTix.ParizMessage.ShowOkMessage("نوع بيمه مشخص نشده است!", BralaTix.ParizMessageIcon.Warning, "خطا");
                    cbInsurance.Focus();
                    return false;
                }
                // The year is first passed through DateAdv.GetYear in long-year form, and only
                // then is text shorter than four characters rejected.
                ntxtYear.Value = BralaTix.DateAdv.GetYear((int)ntxtYear.Value, BralaTix.DateAdv.YearFormat.LongYear);
                if (ntxtYear._Text.Length < 4)
                {
                    BralaTix.ParizMessage.ShowOkMessage("سال نسخ مشخص نشده است!", BralaTix.ParizMessageIcon.Warning, "خطا");
                    ntxtYear.Focus();
                    return false;
                }
                if (cbMonth.SelectedIndex < 0)
                {
                    BralaTix.ParizMessage.ShowOkMessage("ماه نسخ مشخص نشده است!", BralaTix.ParizMessageIcon.Warning, "خطا");
                    cbMonth.Focus();
                    return false;
                }
                // The order is checked only while the range panel is shown; for example, a start
                // index of 5 with an end index of 3 is rejected.
                if (pnlMonthTo.Visible && cbMonthTo.SelectedIndex < cbMonth.SelectedIndex)
                {
                    BralaTix.ParizMessage.ShowOkMessage("ماه پایان نسخ را به صورت صحیح وارد نمایید!", BralaTix.ParizMessageIcon.Warning, "خطا");
                    cbMonthTo.Focus();
                    return false;
                }

                bid = (int)cbInsurance.SelectedValue;
                year = (int)ntxtYear.Value;
                month = cbMonth.SelectedIndex + 1;
                // When the panel is hidden, the range collapses to the single selected month.
                monthTo = pnlMonthTo.Visible ? cbMonthTo.SelectedIndex + 1 : month;
                // A multi-month export needs explicit confirmation. The default button is the
                // second one, so pressing Enter cancels.
                if (month != monthTo)
                {
                    var result = MessageBox.Show($"با انتخاب چند ماه، تمامی نسخ در یک فایل خروجی ثبت می شود. قبل از ایجاد خروجی چند ماه به صورت یکجا، از پذیریش توسط بیمه اطمینان حاصل نمایید. آیا ادامه می دهید؟", " خروجی بیمه", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading));
                    if (result != DialogResult.Yes)
                        return false;
                }

                // The bounds are yymm strings; for example, year 1402 with months 3 to 5 gives
                // "0203" and "0205". They are compared as text against LEFT(RD,4).
                string YearFrom = year.ToString().Substring(2);
                YearFrom += month.ToString("D2");
                
                string YearTo = year.ToString().Substring(2);
                YearTo += monthTo.ToString("D2");
                // The status is reset on every call. It is narrowed only when the limit group is
                // visible and exactly one box is checked; with both boxes checked it stays
                // AllPrescription.
                OutputReports.SalamatLimitationStatus = SalamatLimit.SalamatLimitPrescription.AllPrescription;
                if (SalamatLimit.SalamatLimitation.IsActiveLimitation &&
                    cbInsurance.SelectedValue.ToString().Substring(0, 3) == "105" && gbSalamatLimit.Visible)
                {
                    if(!chkSalamatAfterLimit.Checked && !chkSalamatLimitNormal.Checked)
                    {
                        chkSalamatLimitNormal.Focus();
                        BralaTix.ParizMessage.ShowOkMessage("وضعیت سقف بیمه سلامت مشخص نشده است!", BralaTix.ParizMessageIcon.Warning, "خطا");
                        return false;
                    }
                    if (chkSalamatAfterLimit.Checked && !chkSalamatLimitNormal.Checked)
                    {
                        OutputReports.SalamatLimitationStatus = SalamatLimit.SalamatLimitPrescription.LimitationAfter;
                        
                    }
                    else if (!chkSalamatAfterLimit.Checked && chkSalamatLimitNormal.Checked)
                    {
                        OutputReports.SalamatLimitationStatus = SalamatLimit.SalamatLimitPrescription.LimitationBefore;
                    }
                }

                string strwhere_Bid = "";
                // Maps the insurer id to a PT filter. 105 covers PT 1051 to 1059, plus 109 when
                // MergeSalamatAndKomiteh is set; 201 and 301 cover fixed lists of values. 103, 104
                // and 109 need an exact match, and any other id matches on the first three
                // characters of PT.
                switch (bid)
                {
                    case 105:
                        strwhere_Bid = string.Format("((PT>1050 and PT<=1059){0})", Parameters.MergeSalamatAndKomiteh ? " OR PT=109" : "");
                        break;
                    case 201:
                        strwhere_Bid = string.Format("(PT=201 or PT=2012 or PT=2013)");
                        break;
                    case 301:
                        strwhere_Bid = string.Format("(PT=3010 or PT=3011)");
                        break;
                    case 103:
                    case 104:
                    case 109:
                        strwhere_Bid = string.Format("(PT={0})", bid);
                        break;
                    case 106:
                    case 107:
                    case 108:
                    default:
                        strwhere_Bid = string.Format("(LEFT(PT,3)={0})", bid);
                        break;
                }

                string str = string.Format("Select Count(*) from Prescription where {0} and (LEFT(RD,4)>='{1}' and LEFT(RD,4)<='{2}')" , strwhere_Bid, YearFrom, YearTo);

                // The staff-plan filter applies only to bid 104 with the feature enabled. When
                // unchecked, it matches rows where StaffMedicalPlan is null or 0.
                if (Parameters.StaffMedicalPlan && bid == 104)
                {
                    if (chkStaffMedicalPlan.Checked)
                    {
                        str += " AND (StaffMedicalPlan=1)";
                    }
                    else
                    {
                        str += "  AND (StaffMedicalPlan is null or StaffMedicalPlan=0)";
                    }
                }
                // This condition is built after SalamatLimitationStatus has been updated earlier
                // in this call.
                str += OutputReports.GetLimitWhereForOutput();
                if (ClinicCode != null)
                {
                    str += String.Format(" AND Prescription.ClinicCode={0} ", ClinicCode);
                }
                object o;
                if (!DordeRa.MedicalVars.DataConnection.ExecuteScalar(str, out o))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 434", BralaTix.ParizMessageIcon.Error, "Error 434");
                    return false;
                }
                // Zero matching rows stops the process, so the update below runs only when the
                // period has prescriptions.
                int count = (int)o;
                if (count == 0)
                {
                    BralaTix.ParizMessage.ShowOkMessage("در اين ماه هيچ نسخه اي ثبت نشده است!", BralaTix.ParizMessageIcon.Warning, "خطا");
                    return false;
                }

                // This update touches every PresDetail row with a null MI, not only the rows of
                // the selected period or insurer.
                str = "update PresDetail set MI=MP-MS where MI is null";
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(str))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 434", BralaTix.ParizMessageIcon.Error, "Error 434");
                    return false;
                }

                // The checkbox state is returned whatever the insurer, even though it filters the
                // count only for 104.
                staffMedicalPlan = chkStaffMedicalPlan.Checked;
                return true;
            }
            catch (Exception e)
            {
                // Any exception is logged and reported, and the method returns false. Outputs
                // already assigned by that point keep their values.
                BralaTix.Error.SaveToFile(e, "Error 435");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 435", BralaTix.ParizMessageIcon.Error, "Error 435");
                return false;
            }
        }

        /// <summary>
        /// Loads only rows with a nonzero flag, ordered by id. Each row shows bname and uses id as
        /// the selected value, which GetParam casts to int.
        /// </summary>
        private bool FillInsuranceComboBox(bool for_output_file)
        {
            try
            {
                string q = @"select * from insurance2 where flag<>0 order by id";
                DataTable dt;
                bool done;
                done = DordeRa.MedicalVars.DataConnection.ExecuteQuery(q, out dt);
                if (!done)
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 436", BralaTix.ParizMessageIcon.Error, "Error 436");
                    return false;
                }

                cbInsurance.DataSource = dt;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";
                return true;
            }
            catch (Exception ee)
            {
                BralaTix.Error.SaveToFile(ee, "Error 437");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 437", BralaTix.ParizMessageIcon.Error, "Error 437");
                return false;
            }
        }

        /// <summary>
        /// The constructor sets the selection before the form loads, so the limit group is
        /// evaluated here once the form is shown.
        /// </summary>
        private void frmOutputStart_Load(object sender, EventArgs e)
        {
            RefreshLimitBox();
        }

        /// <summary>
        /// The limit group is re-evaluated on each insurer change.
        /// </summary>
        private void cbInsurance_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshLimitBox();
        }

        /// <summary>
        /// The first click shows the range panel with the end month equal to the start month. Later
        /// clicks change nothing, because none of the methods here hides the panel again.
        /// </summary>
        private void lblSelectMonthTo_Click(object sender, EventArgs e)
        {
            if (!pnlMonthTo.Visible)
            {
                pnlMonthTo.Visible = true;
                cbMonthTo.SelectedIndex = cbMonth.SelectedIndex;
            }
        }

        /// <summary>
        /// Releases the designer container when one was created, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlMonthTo = new System.Windows.Forms.Panel();
            this.cbMonthTo = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSelectMonthTo = new System.Windows.Forms.Label();
            this.gbSalamatLimit = new System.Windows.Forms.GroupBox();
            this.chkSalamatAfterLimit = new System.Windows.Forms.CheckBox();
            this.chkSalamatLimitNormal = new System.Windows.Forms.CheckBox();
            this.chkStaffMedicalPlan = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ntxtYear = new BralaTix.NumberTextBox();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.cbInsurance = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlMonthTo.SuspendLayout();
            this.gbSalamatLimit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlMonthTo);
            this.panel1.Controls.Add(this.lblSelectMonthTo);
            this.panel1.Controls.Add(this.gbSalamatLimit);
            this.panel1.Controls.Add(this.chkStaffMedicalPlan);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ntxtYear);
            this.panel1.Controls.Add(this.cbMonth);
            this.panel1.Controls.Add(this.cbInsurance);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(420, 248);
            this.panel1.TabIndex = 0;
            // 
            // pnlMonthTo
            // 
            this.pnlMonthTo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMonthTo.Controls.Add(this.cbMonthTo);
            this.pnlMonthTo.Controls.Add(this.label5);
            this.pnlMonthTo.Location = new System.Drawing.Point(0, 135);
            this.pnlMonthTo.Name = "pnlMonthTo";
            this.pnlMonthTo.Size = new System.Drawing.Size(368, 41);
            this.pnlMonthTo.TabIndex = 16;
            this.pnlMonthTo.Visible = false;
            // 
            // cbMonthTo
            // 
            this.cbMonthTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonthTo.FormattingEnabled = true;
            this.cbMonthTo.Items.AddRange(new object[] {
            "فروردين",
            "ارديبهشت",
            "خرداد",
            "تير",
            "مرداد",
            "شهريور",
            "مهر",
            "آبان",
            "آذر",
            "دي",
            "بهمن",
            "اسفند"});
            this.cbMonthTo.Location = new System.Drawing.Point(129, 8);
            this.cbMonthTo.Name = "cbMonthTo";
            this.cbMonthTo.Size = new System.Drawing.Size(155, 24);
            this.cbMonthTo.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(288, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "تا ماه:";
            // 
            // lblSelectMonthTo
            // 
            this.lblSelectMonthTo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSelectMonthTo.AutoSize = true;
            this.lblSelectMonthTo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectMonthTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblSelectMonthTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblSelectMonthTo.Location = new System.Drawing.Point(50, 113);
            this.lblSelectMonthTo.Name = "lblSelectMonthTo";
            this.lblSelectMonthTo.Size = new System.Drawing.Size(73, 13);
            this.lblSelectMonthTo.TabIndex = 12;
            this.lblSelectMonthTo.Text = "انتخاب چند ماه";
            this.lblSelectMonthTo.Click += new System.EventHandler(this.lblSelectMonthTo_Click);
            // 
            // gbSalamatLimit
            // 
            this.gbSalamatLimit.Controls.Add(this.chkSalamatAfterLimit);
            this.gbSalamatLimit.Controls.Add(this.chkSalamatLimitNormal);
            this.gbSalamatLimit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gbSalamatLimit.ForeColor = System.Drawing.Color.Blue;
            this.gbSalamatLimit.Location = new System.Drawing.Point(21, 181);
            this.gbSalamatLimit.Name = "gbSalamatLimit";
            this.gbSalamatLimit.Size = new System.Drawing.Size(377, 58);
            this.gbSalamatLimit.TabIndex = 4;
            this.gbSalamatLimit.TabStop = false;
            this.gbSalamatLimit.Text = "سقف بیمه سلامت";
            // 
            // chkSalamatAfterLimit
            // 
            this.chkSalamatAfterLimit.AutoSize = true;
            this.chkSalamatAfterLimit.Checked = true;
            this.chkSalamatAfterLimit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSalamatAfterLimit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkSalamatAfterLimit.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatAfterLimit.Location = new System.Drawing.Point(48, 26);
            this.chkSalamatAfterLimit.Name = "chkSalamatAfterLimit";
            this.chkSalamatAfterLimit.Size = new System.Drawing.Size(110, 18);
            this.chkSalamatAfterLimit.TabIndex = 1;
            this.chkSalamatAfterLimit.Text = "نسخ مازاد سقف";
            this.chkSalamatAfterLimit.UseVisualStyleBackColor = true;
            // 
            // chkSalamatLimitNormal
            // 
            this.chkSalamatLimitNormal.AutoSize = true;
            this.chkSalamatLimitNormal.Checked = true;
            this.chkSalamatLimitNormal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSalamatLimitNormal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkSalamatLimitNormal.ForeColor = System.Drawing.Color.Black;
            this.chkSalamatLimitNormal.Location = new System.Drawing.Point(248, 26);
            this.chkSalamatLimitNormal.Name = "chkSalamatLimitNormal";
            this.chkSalamatLimitNormal.Size = new System.Drawing.Size(81, 18);
            this.chkSalamatLimitNormal.TabIndex = 0;
            this.chkSalamatLimitNormal.Text = "نسخ عادی";
            this.chkSalamatLimitNormal.UseVisualStyleBackColor = true;
            // 
            // chkStaffMedicalPlan
            // 
            this.chkStaffMedicalPlan.AutoSize = true;
            this.chkStaffMedicalPlan.Location = new System.Drawing.Point(124, 195);
            this.chkStaffMedicalPlan.Name = "chkStaffMedicalPlan";
            this.chkStaffMedicalPlan.Size = new System.Drawing.Size(170, 20);
            this.chkStaffMedicalPlan.TabIndex = 3;
            this.chkStaffMedicalPlan.Text = "طرح پایش سلامت کارکنان";
            this.chkStaffMedicalPlan.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label4.Location = new System.Drawing.Point(127, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "انتخاب نوع بیمه و تاریخ نسخ";
            // 
            // ntxtYear
            // 
            this.ntxtYear._BackColor = System.Drawing.SystemColors.Window;
            this.ntxtYear._ForeColor = System.Drawing.SystemColors.WindowText;
            this.ntxtYear._RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ntxtYear._Text = "";
            this.ntxtYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ntxtYear.BackColor = System.Drawing.SystemColors.Control;
            this.ntxtYear.HorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.ntxtYear.Location = new System.Drawing.Point(129, 70);
            this.ntxtYear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ntxtYear.MaxLength = 4;
            this.ntxtYear.Name = "ntxtYear";
            this.ntxtYear.ReadOnly = false;
            this.ntxtYear.Size = new System.Drawing.Size(155, 23);
            this.ntxtYear.TabIndex = 1;
            this.ntxtYear.Value = long.MinValue;
            // 
            // cbMonth
            // 
            this.cbMonth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Items.AddRange(new object[] {
            "فروردين",
            "ارديبهشت",
            "خرداد",
            "تير",
            "مرداد",
            "شهريور",
            "مهر",
            "آبان",
            "آذر",
            "دي",
            "بهمن",
            "اسفند"});
            this.cbMonth.Location = new System.Drawing.Point(129, 106);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(155, 24);
            this.cbMonth.TabIndex = 2;
            // 
            // cbInsurance
            // 
            this.cbInsurance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbInsurance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsurance.FormattingEnabled = true;
            this.cbInsurance.Location = new System.Drawing.Point(129, 33);
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.Size = new System.Drawing.Size(155, 24);
            this.cbInsurance.TabIndex = 0;
            this.cbInsurance.SelectedIndexChanged += new System.EventHandler(this.cbInsurance_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(288, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "ماه:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(288, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 16);
            this.label2.TabIndex = 8;
            this.label2.Text = "سال:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(288, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "بیمه:";
            // 
            // frmOutputStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 272);
            this.Controls.Add(this.panel1);
            this.Name = "frmOutputStart";
            this.Text = "frmOutputStart";
            this.Load += new System.EventHandler(this.frmOutputStart_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlMonthTo.ResumeLayout(false);
            this.pnlMonthTo.PerformLayout();
            this.gbSalamatLimit.ResumeLayout(false);
            this.gbSalamatLimit.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
