/*
 * Dialog that collects insurance, optional Salamat sub-insurer, year, month and doctor for three
 * uses: report, cover printing or monthly preview. The constructor stores the reason, adjusts the
 * title and hidden controls, fills the doctor and both insurance combo boxes from the database,
 * and defaults the year to the current Persian year. OK validates the input and, only for monthly
 * preview, opens frmSearch with the chosen values before closing. Choosing Salamat shows the
 * sub-insurer panel except when printing a cover. Database helpers report failures with numbered
 * messages and return false.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using BralaTix;
using System.Drawing;
using DordeRa;
using System.Data;
using System.Globalization;
using MedicalResource;

namespace ObraLix
{
     partial class frmSelectParam : Form
    {
        /// <summary>
        /// Copied from the checkbox when OK is clicked.
        /// </summary>
        private bool sortByService;
        /// <summary>
        /// Nullable and passed unchanged to frmSearch.
        /// </summary>
        private int? ClinicCode;
        private ParamSelectionReason EnterReason;
        public frmSelectParam(int? clinicCode, ParamSelectionReason reason)
        {
            InitializeComponent();
            this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            this.BackColor = FormColor.GetColor();

            this.EnterReason = reason;
            this.ClinicCode = clinicCode;
            // In report mode an inactive installation cannot confirm, because OK is disabled.
            if (EnterReason == ParamSelectionReason.Report && 
                !MedicalVars.activationStatus)
            {
                btnOk.Enabled = false;
            } 
            this.FillDoctorBox();
            if (EnterReason == ParamSelectionReason.Report)
                this.Text = "گزارش نسخ";
            else if (EnterReason == ParamSelectionReason.PrintCover)
            {
                this.Text = "چاپ جلد گزارش";
                pnlKhadamat.Visible = false;
                cbSortByService.Visible = false;
            }
            else if (EnterReason == ParamSelectionReason.MontlyPreview)
            {
                this.Text = "مشاهده نسخ";
                cbSortByService.Visible = false;
            }
            // EnterReason must already be set here, because binding the data source raises
            // SelectedValueChanged, whose handler reads it; the handler's reset of the still-empty
            // sub box fails and is swallowed, and the next call then binds that box.
            FillInsuranceComboBox();
            FillInsuranceComboBox2();

            // Defaults the year to today's year in the Persian calendar.
            ntxtYear.Value = new PersianCalendar().GetYear(DateTime.Now);
            // Esc now triggers the cancel button.
            this.CancelButton = btnCancel;
        }
        private bool FillInsuranceComboBox()
        {
            try
            {
                String sql1 = "";
                // Cover printing leaves insurance id 103 out of the list.
                if (EnterReason == ParamSelectionReason.PrintCover)
                    sql1 = " and id<>103 ";
                String sql = String.Format("select * from insurance2 where flag<>0 {0} order by id", sql1);
                DataTable dt;
                if (!MedicalVars.DataConnection.ExecuteQuery(sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 281", ParizMessageIcon.Error, "Error 281");
                    return false;
                }
                cbInsurance.DataSource = dt;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";
                return true;
            }
            catch(Exception ex)
            {
                Error.SaveToFile(ex, "Error 282");
                ParizMessage.ShowOkMessage("خطای شماره 282", ParizMessageIcon.Error, "Error 282");
                return false;
            }
        }
        private bool FillInsuranceComboBox2()
        {
            try
            {
                String whereCond = " WHERE flag<>0 ";
                // whereCond already begins with WHERE, so the fixed AND conditions below can
                // follow it; non-clinic installs also require fordoctor<>0.
                if (!MedicalVars.isClinic)
                    whereCond += " AND fordoctor<>0 ";
                // Only sub-insurers with ids 1051 to 1059 are listed, the same range
                // ParameterEvaluation treats as insurance 105.
                String sql = String.Format("select ID,SubInsurerName AS bname from insurance {0} "+
                    "and ID>1050 AND ID<=1059 order by SortIndex",whereCond);
                DataTable dt;
                if (!MedicalVars.DataConnection.ExecuteQuery(sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 283", ParizMessageIcon.Error, "Error 283");
                    return false;
                }
                // An "all" row with id 0 goes first, and btnOk treats index 0 as no specific
                // sub-insurer.
                DataRow dr = dt.NewRow();
                dr["id"] = "0";
                dr["bname"] = "همه موارد";
                dt.Rows.InsertAt(dr, 0);

                cbInsurance2.DataSource = dt;
                cbInsurance2.DisplayMember = "bname";
                cbInsurance2.ValueMember = "id";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 284");
                ParizMessage.ShowOkMessage("خطای شماره 284", ParizMessageIcon.Error, "Error 284");
                return false;
            }
        }
        private bool FillDoctorBox()
        { 
            try
            {
                String sql = String.Format("select PC, PF AS doctor_name " +
                    "from doctor where flag<>0 order by PF");
                DataTable dt;
                if (!MedicalVars.DataConnection.ExecuteQuery(sql, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 285", ParizMessageIcon.Error, "Error 285");
                    return false;
                }

                // Only clinics get an all-doctors row with PC 0; elsewhere the first real doctor
                // is the default.
                if (MedicalVars.isClinic)
                {
                    DataRow dr = dt.NewRow();
                    dr["PC"] = "0";
                    dr["doctor_name"] = "همه موارد";
                    dt.Rows.InsertAt(dr, 0);
                }

                cbDoctor.DataSource = dt;
                cbDoctor.DisplayMember = "doctor_name";
                cbDoctor.ValueMember = "PC";
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 286");
                ParizMessage.ShowOkMessage("خطای شماره 286", ParizMessageIcon.Error, "Error 286");
                return false;
            }
        }

        /// <summary>
        /// Checks insurance, year and month in that order, focusing the first control that fails
        /// and stopping there.
        /// </summary>
        private bool CheckValidation()
        {
            if (cbInsurance.SelectedIndex < 0)
            {
                ParizMessage.ShowOkMessage("بيمه مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                cbInsurance.Focus();
                return false;
            }
            // The year is passed through DateAdv.GetYear and written back before its text must
            // reach four characters.
            ntxtYear.Value=DateAdv.GetYear((int)ntxtYear.Value, DateAdv.YearFormat.ShortYear);
            if (ntxtYear._Text.Length < 4)
            {
                ParizMessage.ShowOkMessage("سال نسخ مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                ntxtYear.Focus();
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
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckValidation())
                    return;
                int insuranceCode = (int)cbInsurance.SelectedValue;
                Int16 year = (Int16)ntxtYear.Value;
                // The month number is the list index plus one, so the first item gives 1 and the
                // last gives 12.
                Int16 month = (Int16)(cbMonth.SelectedIndex + 1);
                // An empty doctor list leaves SelectedValue null, so this cast throws and is
                // reported as error 287.
                int doctorcode = (int)cbDoctor.SelectedValue;
                sortByService = cbSortByService.Checked;

                // Only monthly preview opens a window; report and cover-printing modes just close
                // here.
                if (EnterReason == ParamSelectionReason.MontlyPreview)
                {
                    // For Salamat with a chosen sub-insurer, its id replaces the code, e.g. 1053
                    // instead of 105; the "all" row keeps 105.
                    if (insuranceCode == 105 && cbInsurance2.SelectedIndex > 0)
                    {
                        insuranceCode = (int)cbInsurance2.SelectedValue;
                    }
                    frmSearch frm = new frmSearch(this.ClinicCode, insuranceCode, year, month, doctorcode);
                    frm.ShowDialog();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 287");
                ParizMessage.ShowOkMessage("خطای شماره 287", ParizMessageIcon.Error, "Error 287");
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter (character 13) moves focus to the next control in tab order, wrapping at the end.
        /// </summary>
        private void Component_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                ((Control)sender).FindForm().SelectNextControl((Control)sender, true, true, true, true);
                return;
            }
        }

        /// <summary>
        /// Counts prescriptions for an insurance, month and optional doctor; ND must start with
        /// year followed by month, so both strings must match the format stored in ND.
        /// </summary>
        private bool ParameterEvaluation(
            int insuranceType, String year, String month, int doctorid, out int sickCount)
        {
            sickCount = 0;
            try
            { 
                String dt = year + month; //Date
                String ct = ""; //Condition on insurance type
                // 104 also matches PT 108, 105 matches every sub-type from 1051 to 1059, and a
                // specific sub-insurer id matches only itself; only these cases set ct.
                if (insuranceType == 103)
                    ct = "(Prescription.PT = 103)";
                else if (insuranceType == 104)
                    ct = "(Prescription.PT = 104 OR Prescription.PT = 108)";
                else if (insuranceType == 105)
                    ct = "(Prescription.PT > 1050 and Prescription.PT <= 1059)";
                else if (insuranceType > 1050)
                    ct = String.Format("(Prescription.PT = {0})", insuranceType);
                String sql = String.Format(
                "Select Count(*) from Prescription where {0} and (ND LIKE '{1}'+'%')", 
                        ct, dt);
                // The doctor filter applies only in clinic mode and only when a real doctor, not
                // the all row, is selected.
                if (MedicalVars.isClinic && cbDoctor.SelectedIndex > 0)
                    sql += String.Format(" and (pc={0})", cbDoctor.SelectedValue);
                
                Object obj;
                if (!MedicalVars.DataConnection.ExecuteScalar(sql,out obj))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 311", ParizMessageIcon.Error, "Error 311");
                    return false;
                }
                sickCount = (int)obj;
                return true;
            }
            catch(Exception ex)
            {
                Error.SaveToFile(ex,"Error 312");
                ParizMessage.ShowOkMessage("خطای شماره 312", ParizMessageIcon.Error, "Error 312");
                return false;
            }
        }

        private void cbInsurance_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                int insuranceType = 0;
                // During binding SelectedValue can be a row view or null before ValueMember is
                // set; the cast then fails and the handler quietly returns.
                try
                {
                    insuranceType = (int)cbInsurance.SelectedValue;
                }
                catch
                {
                    return;
                }
                if (insuranceType == (int)ObraLix.GlobalVars.InsuranceType.Salamat)
                {
                    // In cover-printing mode the panel stays hidden, as the constructor left it.
                    if (EnterReason != ParamSelectionReason.PrintCover)
                    {
                        pnlKhadamat.Visible = true;
                        try
                        {
                            // Resets the sub-insurer to the "all" row; this fails and returns
                            // while the sub box is still empty during construction.
                            cbInsurance2.SelectedIndex = 0;
                        }
                        catch
                        {
                            return;
                        }
                    }
                }
                else
                    pnlKhadamat.Visible = false;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 316");
                ParizMessage.ShowOkMessage("خطای شماره 316", ParizMessageIcon.Error, "Error 316");
            }
        }

    }
}
