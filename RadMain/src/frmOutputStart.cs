using BralaTix;
using DordeRa;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// First page of the insurance export wizard: insurer, year and month range.
    /// </summary>
    public partial class frmOutputStart : Form
    {
        /// <summary>
        /// month and monthTo are 1 to 12, where 0 leaves that combo unselected. year 0 means the
        /// current Persian year.
        /// </summary>
        public frmOutputStart(InsuranceType bid, int year, int month, int monthTo, bool forOutputFile)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            DataTable dt;
            if (!Database.Query(MedicalVars.dataConnectionString, "select id,bname from insurance2 where flag=true order by id", out dt))
                ParizMessage.ShowOkMessage("خطای شماره 803", ParizMessageIcon.Error, "Error 803");
            else
            {
                cbInsurance.DataSource = dt;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";
                cbInsurance.SelectedValue = (int)bid;
            }
            ntxtYear.Value = year == 0 ? new PersianCalendar().GetYear(DateTime.Now) : year;
            for (int i = 1; i <= 12; i++)
            {
                cbMonth.Items.Add(DateAdv.PersianMonth(i));
                cbMonthTo.Items.Add(DateAdv.PersianMonth(i));
            }
            cbMonth.SelectedIndex = month - 1;
            cbMonthTo.SelectedIndex = monthTo - 1;
        }

        internal bool GetParam(out InsuranceType bid, out int year, out int month, out int monthTo)
        {
            // On failure the outputs stay at Niroo and zeros, so callers must check the return
            // value.
            bid = InsuranceType.Niroo;
            year = month = monthTo = 0;
            if (cbInsurance.SelectedIndex < 0)
            {
                ParizMessage.ShowOkMessage("نوع بيمه مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                cbInsurance.Focus();
                return false;
            }
            // The entered year is normalised to four digits by DateAdv.GetYear and must then lie
            // in 1300 to 1499.
            year = DateAdv.GetYear((int)ntxtYear.Value, DateAdv.YearFormat.Digit4);
            if (year < 1300 || year > 1499)
            {
                ParizMessage.ShowOkMessage("سال نسخ مشخص نشده است!", ParizMessageIcon.Warning, "خطا");
                ntxtYear.Focus();
                return false;
            }
            // The range must not run backwards: 3 to 3 is one month, 5 to 2 is rejected. No
            // to-month selected (index -1) is rejected too.
            if (cbMonth.SelectedIndex < 0 || cbMonthTo.SelectedIndex < cbMonth.SelectedIndex)
            {
                ParizMessage.ShowOkMessage("ماه نسخ را به صورت صحیح وارد نمایید!", ParizMessageIcon.Warning, "خطا");
                cbMonth.Focus();
                return false;
            }
            bid = (InsuranceType)Convert.ToInt32(cbInsurance.SelectedValue);
            // Combo indexes 0 to 11 become months 1 to 12.
            month = cbMonth.SelectedIndex + 1;
            monthTo = cbMonthTo.SelectedIndex + 1;
            return true;
        }
    }
}
