using System;
using System.Data;
using System.Windows.Forms;
using BralaTix;
using DordeRa;

namespace ObraLix.MultiClinic
{
    /// <summary>Locations (clinics) of a multi-clinic customer: table Location.</summary>
    public class frmMultiClinic : GridEditForm
    {
        public frmMultiClinic() : base("تعریف مراکز", "Location", "select ClinicCode, ClinicName from Location order by ClinicCode", "ClinicCode", true, true, "ClinicName") { }
    }

    /// <summary>Picks the clinic a menu item works on; only multi-clinic customers are asked.</summary>
    internal static class ClinicSelection
    {
        /// <summary>
        /// Returns false when the query fails or the choice is cancelled, and the caller should
        /// stop then. A null clinicCode means all clinics.
        /// </summary>
        internal static bool GetClinic(bool allowAll, out int? clinicCode)
        {
            clinicCode = null;
            // Customers that are not multi-clinic get all clinics without being asked.
            if (!SpecialCustomer.MultiClinic) return true;
            if (!MedicalVars.DataConnection.ExecuteQuery("select ClinicCode, ClinicName from Location order by ClinicCode", out DataTable dt)) return false;
            // The "all" entry uses code 0, and 0 is turned into null below. A Location row with
            // ClinicCode 0 would therefore also mean all clinics.
            if (allowAll) { DataRow all = dt.NewRow(); all["ClinicCode"] = 0; all["ClinicName"] = "همه مراکز"; dt.Rows.InsertAt(all, 0); }
            using (var frm = new Form { Text = "انتخاب مرکز", RightToLeft = RightToLeft.Yes, StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(300, 90), FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                var cb = new ComboBox { DataSource = dt, DisplayMember = "ClinicName", ValueMember = "ClinicCode", DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 10, Width = 280 };
                var ok = new ParizButton { TextAdv = "تایید", ButtonMode = ParizButton.Mode.Confirm, DialogResult = DialogResult.OK, Left = 10, Top = 48, Width = 100 };
                // Enter confirms. Closing the window gives Cancel, and the method returns false.
                frm.Controls.Add(cb); frm.Controls.Add(ok); frm.AcceptButton = ok;
                if (frm.ShowDialog() != DialogResult.OK || cb.SelectedValue == null) return false;
                int code = Convert.ToInt32(cb.SelectedValue);
                clinicCode = code == 0 ? (int?)null : code;
                return true;
            }
        }

        /// <summary>"" for all clinics, otherwise a term that goes in front of the other WHERE terms.</summary>
        internal static string GetSelectionWhere(int? clinicCode) =>
            clinicCode.HasValue ? $"Prescription.ClinicCode={clinicCode.Value} AND " : "";
    }
}

namespace ObraLix
{
    /// <summary>Service groups in use (Service.flag).</summary>
    public class frmSelectGroup : GridEditForm
    {
        public frmSelectGroup() : base("انتخاب گروه خدمات", "Service", "select gid, gname, flag from Service order by gid", "gid", false, false, "flag") { }
    }

    /// <summary>K coefficients (TbKValue); KValue is reloaded after a save.</summary>
    public class frmKvalue : GridEditForm
    {
        public frmKvalue() : base("ضرایب K", "TbKValue", "select KType, KValue from TbKValue", "KType", false, false, "KValue") { }
        /// <summary>
        /// The values are reloaded after the base save so the loaded K values follow the table.
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e) { base.btnSave_Click(sender, e); KValue.LoadKValue(); }
    }

    /// <summary>Doctors of the center (table Doctor); new ones through frmNewDoctor.</summary>
    public class frmDoctorsList : GridEditForm
    {
        public frmDoctorsList() : base("لیست پزشکان", "Doctor", "select PC, PF, DegreeCode, VisitGroup, [2k], flag from Doctor order by PC", "PC", false, false, "PF", "DegreeCode", "VisitGroup", "flag")
        {
            var btnNew = new ParizButton { TextAdv = "پزشک جدید", ButtonMode = ParizButton.Mode.New, Location = new System.Drawing.Point(230, 7), Size = new System.Drawing.Size(100, 30) };
            // The grid is reloaded only when a doctor was actually inserted.
            btnNew.Click += (s, e) => { if (new frmNewDoctor().ShowDialog() == DialogResult.OK) LoadTable(); };
            pnlDown.Controls.Add(btnNew);
        }

        /// <summary>
        /// A row with a blank PF is refused with a warning.
        /// </summary>
        protected override bool CheckRow(DataRow row)
        {
            if (row["PF"].ToString().Trim() != "") return true;
            ParizMessage.ShowOkMessage("نام پزشک را وارد نمایید!", ParizMessageIcon.Warning, "لیست پزشکان");
            return false;
        }
    }
}

namespace ObraLix.OtherForms
{
    /// <summary>Contract codes of the insurers (insurance2), read by GlobalTasks.InsuranceCode.</summary>
    public class frmInsuranceContract : GridEditForm
    {
        /// <summary>
        /// Only insurers with a non-zero flag are listed.
        /// </summary>
        public frmInsuranceContract() : base("کد قرارداد بیمه", "insurance2",
            "select id, bname, ContractCodeVisit, ContractCodeService, ContractCodeSpecialist, ContractCodeSuperSpecialist from insurance2 where flag<>0 order by id",
            "id", false, false, "ContractCodeVisit", "ContractCodeService", "ContractCodeSpecialist", "ContractCodeSuperSpecialist") { }
    }
}

namespace ObraLix.MedicalForms
{
    /// <summary>Optometry price: the one optometry service (ServiceDetail2 sid 1) that Prescription_Service.UpdateOptometryService reads.</summary>
    public class frmOptomeryPrice : GridEditForm
    {
        /// <summary>
        /// Only the row with sid 1 is shown.
        /// </summary>
        public frmOptomeryPrice() : base("تعرفه بینایی سنجی", "ServiceDetail2", "select sid, scode, sname, sprice, franshizM, JanbazTotalCost from ServiceDetail2 where sid=1", "sid", false, false, "sprice", "franshizM", "JanbazTotalCost") { }
    }
}
