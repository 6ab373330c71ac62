/*
 * Lets the user choose a Persian year and month, an insurer, an optional sub-insurer and a doctor,
 * then opens frmSearch for that choice. Year and month start at today's Persian date, and the
 * sub-insurer list follows the selected insurer. OK validates the input, hides this form, shows
 * frmSearch modally and closes once it returns.
 */
using BralaTix;
using DordeRa;
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Picks the year, month, insurer, sub-insurer and technical officer of a month's prescriptions
    /// and opens them in frmSearch.
    /// </summary>
    internal partial class frmSelectParam : Form
    {
        public frmSelectParam(ParamSelectionReason reason)
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            PersianCalendar pc = new PersianCalendar();
            ntxtYear.Value = pc.GetYear(DateTime.Now);
            for (int i = 1; i <= 12; i++)
                cbMonth.Items.Add(DateAdv.PersianMonth(i));
            // Months sit at indexes 0 to 11, so month 7 selects index 6.
            cbMonth.SelectedIndex = pc.GetMonth(DateTime.Now) - 1;
            Fill(cbInsurance, new OleDbCommand("select id, bname AS title from insurance2 where flag=true order by id"), false);
            Fill(cbDoctor, new OleDbCommand("select PC AS id, PF AS title from Doctor where flag=True order by PC"), true);
            // The handler is attached after binding, so the explicit call below fills the
            // sub-insurers once for the first insurer.
            cbInsurance.SelectedValueChanged += (s, e) => FillSubInsurer();
            FillSubInsurer();
        }

        /// <summary>
        /// On a failed query, error 805 is shown and the combo keeps its old list. With addAll, a
        /// row with id 0 goes first, and callers read 0 as no filter.
        /// </summary>
        private static bool Fill(ComboBox cb, OleDbCommand sql, bool addAll)
        {
            DataTable dt;
            if (!Database.Query(MedicalVars.dataConnectionString, sql, out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 805", ParizMessageIcon.Error, "Error 805");
                return false;
            }
            if (addAll)
            {
                DataRow all = dt.NewRow();
                all["id"] = 0;
                all["title"] = "همه";
                dt.Rows.InsertAt(all, 0);
            }
            cb.DataSource = dt;
            cb.DisplayMember = "title";
            cb.ValueMember = "id";
            return true;
        }

        private void FillSubInsurer()
        {
            // During binding, before ValueMember is set, SelectedValue is the DataRowView itself.
            if (cbInsurance.SelectedValue == null || cbInsurance.SelectedValue is DataRowView)
                return;
            OleDbCommand cmd = new OleDbCommand("select ID AS id, SubInsurerName AS title from insurance where flag=True AND InsurerCode=? order by SortIndex");
            cmd.Parameters.AddWithValue("?", Convert.ToInt32(cbInsurance.SelectedValue));
            Fill(cbSubInsurance, cmd, true);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int year = DateAdv.GetYear((int)ntxtYear.Value, DateAdv.YearFormat.Digit4);
            if (year < 1300 || year > 1499 || cbMonth.SelectedIndex < 0 || cbInsurance.SelectedIndex < 0)
            {
                ParizMessage.ShowOkMessage("سال، ماه و بیمه را به صورت صحیح انتخاب نمایید!", ParizMessageIcon.Warning, "خطا");
                return;
            }
            // No selection and the id 0 row both give 0. A sub-insurer of 0 is passed as null, and
            // a doctor of 0 is passed as 0.
            int sub = cbSubInsurance.SelectedValue == null ? 0 : Convert.ToInt32(cbSubInsurance.SelectedValue);
            int doctor = cbDoctor.SelectedValue == null ? 0 : Convert.ToInt32(cbDoctor.SelectedValue);
            Hide();
            new frmSearch((short)year, (short)(cbMonth.SelectedIndex + 1), doctor, Convert.ToInt32(cbInsurance.SelectedValue), sub == 0 ? (int?)null : sub).ShowDialog();
            Close();
        }
    }
}
