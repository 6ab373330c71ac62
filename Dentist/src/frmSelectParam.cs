/*
 * Collects the filters for the monthly report and passes them to frmSearch. The constructor fills
 * the doctor, insurer and sub-type lists from the database, adding an "all" row with id 0 to some
 * of them, and then sets the year and month defaults. Choosing insurer 105 in cbInsurance shows
 * the sub-type panel through its change handler, and btnOk_Click reads the sub-type only under
 * that insurer. On OK the inputs are validated, turned into integers and given to an open search
 * window or a new one, and then this dialog closes.
 */
using BralaTix;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Dentist
{
    /// <summary>
    /// Parameter dialog for the monthly prescription report: insurer, optional sub-type, Persian
    /// year and month, and doctor.
    /// </summary>
    internal class frmSelectParam :

        // Forms
                  ParizForm
    {
        #region Initial

        public frmSelectParam()
        {
            // InitializeComponent must run first. The fills and defaults below write to the
            // controls it creates, and it attaches cbInsurance's change handler, which the
            // insurance fill then triggers.
            InitializeComponent();

            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = FormColor.GetColor();

            // Insurance is filled before its sub-type box, and the insurance handler tolerates the
            // empty sub-type box this order leaves.
            FillDoctorBox();
            FillInsuranceComboBox();
            FillInsuranceComboBox2();
            // Defaults to the current Persian-calendar year and the first month.
            ntxtYear.Value = new PersianCalendar().GetYear(DateTime.Now);
            cbMonth.SelectedIndex = 0;

            // Esc closes the dialog through btnCancel.
            this.CancelButton = this.btnCancel;
        }

        /// <summary>
        /// Loads insurers with flag true, ordered by id, into cbInsurance, with id as the value and
        /// name as the display text. It returns true only when the list was bound.
        /// </summary>
        private bool FillInsuranceComboBox()
        {
            string qry;
            DataTable dt;

            try
            {
                // The format string has no placeholders, so the query text is used unchanged.
                qry = string.Format("select * from insurance where flag=true order by id");

                // Each fill reports a failed query and a thrown exception under separate error
                // numbers and returns false. The constructor ignores the result.
                if (Database.Query(DordeRa.MedicalVars.dataConnectionString, qry, out dt) == false || dt == null)
                {
                    ParizMessage.ShowOkMessage(Error.ErrorMessage(332), ParizMessageIcon.Error);
                    return false;
                }

                // With several insurers an "all" row with id 0 goes first. A lone insurer is bound
                // as is and skipped by Tab. An empty result still gets the "all" row.
                if (dt.Rows.Count == 1)
                    cbInsurance.TabStop = false;
                else
                {
                    // The row is inserted at index 0, so it becomes the selected row once the
                    // table is bound.
                    DataRow dr = dt.NewRow();

                    dr["id"] = "0";
                    dr["name"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }

                // From here the change handler runs for the bound first row. With the "all" row on
                // top the sub-type panel is hidden, and only a lone insurer with id 105 shows it.
                cbInsurance.DataSource = dt;
                cbInsurance.DisplayMember = "name";
                cbInsurance.ValueMember = "id";
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged to file under "Error 333" and then shown with the same
                // number. A failed query alone (332) is shown but not logged.
                Error.SaveToFile(ex, "Error 333");
                ParizMessage.ShowOkMessage(Error.ErrorMessage(333), ParizMessageIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Loads active insurance sub-types into cbInsurance2. Their ids are what btnOk_Click puts
        /// in place of insurer 105.
        /// </summary>
        private bool FillInsuranceComboBox2()
        {
            string qry, where;
            DataTable dt;

            try
            {
                where = ""
                    + " WHERE "
                    + "     flag = True ";

                // Outside clinic mode only sub-types marked fordoctor are listed.
                if (DordeRa.MedicalVars.isClinic == false)
                {
                    where +=
                          "     AND "
                        + "     fordoctor = True ";
                }

                // Mid drops the first 8 characters of bname, so a 12-character name yields its
                // last 4. Only sub-types with id above 1050 are listed.
                qry = string.Format(""
                    + "select "
                    + "     ID, "
                    + "     Mid(bname,9,len(bname)-8) AS bname "
                    + "from "
                    + "     insurancedetail "
                    + "{0} "
                    + "     and id>1050 "
                    + "order by "
                    + "     SortIndex"
                    + "", where
                );

                if (Database.Query(DordeRa.MedicalVars.dataConnectionString, qry, out dt) == false || dt == null)
                {
                    ParizMessage.ShowOkMessage(Error.ErrorMessage(334), ParizMessageIcon.Error);
                    return false;
                }

                // With several sub-types the "all" row is placed first, so index 0 lines up with
                // the SelectedIndex > 0 test in btnOk_Click.
                if (dt.Rows.Count == 1)
                    cbInsurance2.TabStop = false;
                else
                {
                    DataRow dr = dt.NewRow();

                    dr["id"] = "0";
                    dr["bname"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }

                cbInsurance2.DataSource = dt;
                // The column alias keeps the name bname, so DisplayMember shows the shortened
                // text.
                cbInsurance2.DisplayMember = "bname";
                cbInsurance2.ValueMember = "id";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 335");
                ParizMessage.ShowOkMessage(Error.ErrorMessage(335), ParizMessageIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Loads doctors with Exist=1, ordered by name, into cbDoctor. PC is the value later passed
        /// on as doctor_pc.
        /// </summary>
        private bool FillDoctorBox()
        {
            string qry;
            DataTable dt;

            try
            {
                // PF is aliased to doctor_name, the column that both the "all" row and
                // DisplayMember use.
                qry = string.Format("select PC, PF AS doctor_name from doctor where Exist=1 order by PF");

                if (Database.Query(DordeRa.MedicalVars.dataConnectionString, qry, out dt) == false || dt == null)
                {
                    ParizMessage.ShowOkMessage(Error.ErrorMessage(336), ParizMessageIcon.Error);
                    return false;
                }

                // Only clinic mode offers an "all" doctor row as PC 0. Otherwise there is no such
                // row and the box is skipped by Tab.
                if (DordeRa.MedicalVars.isClinic)
                {
                    // In clinic mode the "all" row is added even when only one doctor exists,
                    // unlike the insurer and sub-type rule.
                    DataRow dr = dt.NewRow();

                    dr["PC"] = "0";
                    dr["doctor_name"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }
                else
                    cbDoctor.TabStop = false;

                // Outside clinic mode the first doctor in name order is preselected and sent
                // unless changed. With an empty table SelectedValue is null, and Convert.ToInt32
                // turns that into 0.
                cbDoctor.DataSource = dt;
                cbDoctor.DisplayMember = "doctor_name";
                cbDoctor.ValueMember = "PC";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 337");
                ParizMessage.ShowOkMessage(Error.ErrorMessage(337), ParizMessageIcon.Error);
                return false;
            }
        }

        //---

        private bool CheckValidation()
        {
            // Only the insurer, year and month are checked, not the doctor or sub-type. Each
            // failure shows a warning, moves focus to that box and stops at the first failed
            // check.
            if (cbInsurance.SelectedIndex < 0)
            {
                ParizMessage.ShowOkMessage("بيمه مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                cbInsurance.Focus();
                return false;
            }

            // The year goes through DateAdv.GetYear before the length test, so the four-character
            // check applies to the rewritten value rather than the typed one.
            ntxtYear.Value = DateAdv.GetYear((int)this.ntxtYear.Value, DateAdv.YearFormat.Digit4);
            if (this.ntxtYear._Text.Length < 4)
            {
                ParizMessage.ShowOkMessage("سال نسخ مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                this.ntxtYear.Focus();
                return false;
            }

            if (cbMonth.SelectedIndex < 0)
            {
                ParizMessage.ShowOkMessage("ماه نسخ مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                cbMonth.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Validates the input, converts the selections and opens the search for them. Any
        /// exception is logged, shown as error 342, and leaves this dialog open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckValidation() == false)
                    return;

                // Selecting the "all" row yields 0 here, and the same holds for doctor_pc below.
                int insurance_pc = Convert.ToInt32(cbInsurance.SelectedValue);
                // CheckValidation has already rewritten ntxtYear.Value, so the rewritten year is
                // the one sent.
                int year = Convert.ToInt32(ntxtYear.Value);
                // Months are listed in calendar order, so index 0 gives month 1 and index 11 gives
                // month 12.
                int month = Convert.ToInt32(cbMonth.SelectedIndex + 1);
                int doctor_pc = Convert.ToInt32(cbDoctor.SelectedValue);

                // The sub-type id replaces the insurer id only for insurer 105, and only when a
                // row past index 0 is chosen. Index 0 is the "all" row when the sub-type list has
                // several rows. With a single row no "all" row exists, so that row is never
                // applied.
                if (insurance_pc == 105 && cbInsurance2.SelectedIndex > 0)
                    insurance_pc = Convert.ToInt32(cbInsurance2.SelectedValue);

                // useNestedWindow chooses between an MDI child, reused or new, and a blocking
                // dialog.
                if (DordeRa.MedicalVars.useNestedWindow)
                {
                    string frmM = typeof(DordeRa.frmMain).Name;

                    // Reuses the first open frmSearch whose searchMode is false. It restores it if
                    // minimized, retargets it to the chosen month and closes this dialog.
                    // Search-mode instances are left alone.
                    foreach (Form frm in Application.OpenForms)
                    {
                        // The exact type comparison means a subclass of frmSearch would not be
                        // reused.
                        if (frm.GetType() == typeof(frmSearch))
                        {
                            if (((frmSearch)frm).searchMode == false)
                            {
                                if (frm.WindowState == FormWindowState.Minimized)
                                    frm.WindowState = FormWindowState.Normal;

                                frm.Activate();            // فرم جست و جو رو فعال کن
                                ((frmSearch)frm).PrepareFormForMontlyReport(insurance_pc, year, month, doctor_pc);
                                // return leaves both the loop and the method, so no new window is
                                // created after a reuse.
                                Close();
                                return;
                            }
                        }
                    }

                    // No reusable window was found, so a new one is built from the same four
                    // values and shown modeless inside the main window.
                    frmSearch F = new frmSearch(insurance_pc, year, month, doctor_pc);
                    // OpenForms is indexed by Form.Name, so the main form's Name must equal its
                    // type name.
                    F.MdiParent = Application.OpenForms[frmM];
                    // Show returns at once, so this dialog closes while the new search window
                    // stays open.
                    F.Show();
                    Close();
                }
                else
                {
                    frmSearch F = new frmSearch(insurance_pc, year, month, doctor_pc);
                    // ShowDialog blocks, so this dialog stays open behind the search until that
                    // closes.
                    F.ShowDialog();
                    Close();
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 342");
                // Unlike the fill methods, the message here is a fixed text rather than
                // Error.ErrorMessage.
                ParizMessage.ShowOkMessage("خطای شماره 342", ParizMessageIcon.Error, "Error 342");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shows the sub-type panel only while insurer 105 is selected and resets its choice to
        /// index 0, which is the "all" row when one exists. Any other insurer hides the panel, and
        /// btnOk_Click then ignores whatever sub-type is still selected.
        /// </summary>
        private void cbInsurance_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int bimeh_pc = 0;
                // Setting DataSource raises SelectedValueChanged before ValueMember is set.
                // SelectedValue can then still be a DataRowView, which Convert.ToInt32 rejects, so
                // the handler just returns.
                try
                {
                    bimeh_pc = Convert.ToInt32(cbInsurance.SelectedValue);
                }
                catch
                {
                    return;
                }

                if (bimeh_pc == 105)
                {
                    this.pnlKhadamat.Visible = true;
                    // During construction this runs while cbInsurance2 is still unfilled, so index
                    // 0 does not exist and the throw is swallowed here.
                    try
                    {
                        cbInsurance2.SelectedIndex = 0;
                    }
                    catch
                    {
                        return;
                    }
                }
                else
                    this.pnlKhadamat.Visible = false;
            }
            catch (Exception ex)
            {
                // Only exceptions from the visibility changes reach here, because the conversion
                // and the index set each have their own catch.
                Error.SaveToFile(ex, "Error 343");
                ParizMessage.ShowOkMessage("خطای شماره 343", ParizMessageIcon.Error, "Error 343");
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// InitializeComponent never assigns it, so it stays null and Dispose relies on
        /// base.Dispose alone.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size right-to-left layout: insurer with the sub-type panel, then year and
        /// month, then doctor, then OK and Cancel, with the tab order following that sequence. The
        /// sub-type panel starts visible until the change handler hides it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSelectParam));
            this.panel1 = new Panel();
            this.gbDoctor = new GroupBox();
            this.cbDoctor = new ComboBox();
            this.label4 = new Label();
            this.groupBox2 = new GroupBox();
            this.cbMonth = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.ntxtYear = new NumberTextBox();
            this.groupBox1 = new GroupBox();
            this.pnlKhadamat = new Panel();
            this.cbInsurance2 = new ComboBox();
            this.label5 = new Label();
            this.label1 = new Label();
            this.cbInsurance = new ComboBox();
            this.btnCancel = new ParizButton();
            this.btnOk = new ParizButton();
            this.panel1.SuspendLayout();
            this.gbDoctor.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlKhadamat.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.gbDoctor);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.panel1.Location = new Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = RightToLeft.Yes;
            this.panel1.Size = new Size(359, 261);
            this.panel1.TabIndex = 0;
            // 
            // gbDoctor
            // 
            this.gbDoctor.Controls.Add(this.cbDoctor);
            this.gbDoctor.Controls.Add(this.label4);
            this.gbDoctor.Location = new Point(10, 136);
            this.gbDoctor.Name = "gbDoctor";
            this.gbDoctor.Size = new Size(337, 63);
            this.gbDoctor.TabIndex = 2;
            this.gbDoctor.TabStop = false;
            // 
            // cbDoctor
            // 
            this.cbDoctor.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDoctor.FormattingEnabled = true;
            this.cbDoctor.Location = new Point(15, 22);
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.Size = new Size(236, 22);
            this.cbDoctor.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(253, 25);
            this.label4.Name = "label4";
            this.label4.Size = new Size(61, 14);
            this.label4.TabIndex = 10;
            this.label4.Text = "نام پزشک:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbMonth);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.ntxtYear);
            this.groupBox2.Location = new Point(10, 68);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(337, 63);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cbMonth.Location = new Point(15, 22);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new Size(109, 22);
            this.cbMonth.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(283, 26);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 14);
            this.label2.TabIndex = 7;
            this.label2.Text = "سال:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(127, 26);
            this.label3.Name = "label3";
            this.label3.Size = new Size(27, 14);
            this.label3.TabIndex = 8;
            this.label3.Text = "ماه:";
            // 
            // ntxtYear
            // 
            this.ntxtYear._BackColor = SystemColors.Window;
            this.ntxtYear._ForeColor = SystemColors.WindowText;
            this.ntxtYear._RightToLeft = RightToLeft.Yes;
            this.ntxtYear._Text = "";
            this.ntxtYear.BackColor = SystemColors.Control;
            this.ntxtYear.HorizontalAlignment = HorizontalAlignment.Left;
            this.ntxtYear.Location = new Point(172, 23);
            this.ntxtYear.Margin = new Padding(3, 4, 3, 4);
            this.ntxtYear.MaxLength = 4;
            this.ntxtYear.Name = "ntxtYear";
            this.ntxtYear.ReadOnly = false;
            this.ntxtYear.Size = new Size(109, 22);
            this.ntxtYear.TabIndex = 0;
            this.ntxtYear.Value = long.MinValue;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlKhadamat);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbInsurance);
            this.groupBox1.Location = new Point(10, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(337, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // pnlKhadamat
            // 
            this.pnlKhadamat.Controls.Add(this.cbInsurance2);
            this.pnlKhadamat.Controls.Add(this.label5);
            this.pnlKhadamat.Location = new Point(3, 19);
            this.pnlKhadamat.Name = "pnlKhadamat";
            this.pnlKhadamat.Size = new Size(168, 35);
            this.pnlKhadamat.TabIndex = 11;
            // 
            // cbInsurance2
            // 
            this.cbInsurance2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInsurance2.FormattingEnabled = true;
            this.cbInsurance2.Location = new Point(12, 4);
            this.cbInsurance2.Name = "cbInsurance2";
            this.cbInsurance2.Size = new Size(109, 22);
            this.cbInsurance2.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(123, 7);
            this.label5.Name = "label5";
            this.label5.Size = new Size(26, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "نوع:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(284, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "بیمه:";
            // 
            // cbInsurance
            // 
            this.cbInsurance.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInsurance.FormattingEnabled = true;
            this.cbInsurance.Location = new Point(172, 23);
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.Size = new Size(109, 22);
            this.cbInsurance.TabIndex = 0;
            this.cbInsurance.SelectedValueChanged += new EventHandler(this.cbInsurance_SelectedValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "انصراف";
            this.btnCancel.ButtonMode = ParizButton.Mode.Cancel;
            this.btnCancel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnCancel.Image = global::Dentist.Properties.Resources.blank;
            this.btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            this.btnCancel.Location = new Point(103, 218);
            this.btnCancel.Margin = new Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(73, 29);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Text = "تاييد";
            this.btnOk.ButtonMode = ParizButton.Mode.Ok;
            this.btnOk.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.btnOk.Image = global::Dentist.Properties.Resources.blank;
            this.btnOk.ImageAlign = ContentAlignment.MiddleRight;
            this.btnOk.Location = new Point(180, 218);
            this.btnOk.Margin = new Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(73, 29);
            this.btnOk.TabIndex = 3;
            this.btnOk.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // frmSelectParam
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(375, 276);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(391, 314);
            this.MinimumSize = new Size(391, 314);
            this.Name = "frmSelectParam";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "مشاهده نسخ";
            this.panel1.ResumeLayout(false);
            this.gbDoctor.ResumeLayout(false);
            this.gbDoctor.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlKhadamat.ResumeLayout(false);
            this.pnlKhadamat.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// cbInsurance2 sits inside pnlKhadamat, so hiding that panel also hides the sub-type box.
        /// </summary>
        private Panel panel1;
        private ComboBox cbMonth;
        private ComboBox cbInsurance;
        private Label label3;
        private Label label2;
        private Label label1;
        private ParizButton btnOk;
        private ParizButton btnCancel;
        private NumberTextBox ntxtYear;
        private ComboBox cbDoctor;
        private Label label4;
        private ComboBox cbInsurance2;
        private Label label5;
        private GroupBox groupBox1;
        private GroupBox gbDoctor;
        private GroupBox groupBox2;
        private Panel pnlKhadamat;

        #endregion
    }
}
