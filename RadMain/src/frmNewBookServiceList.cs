using BralaTix;
using DordeRa;
using RadMain.OtherForms;
using RadMain.Physiotherapy;
using RadMain.Update.Price;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// The tariff book: services of one insurer and group, with add and edit through
    /// frmNewBookService, and the other tariff forms.
    /// </summary>
    public partial class frmNewBookServiceList : Form
    {
        public frmNewBookServiceList()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            DataTable dt;
            // Only insurers with flag True are listed. If the query fails the combo stays empty
            // and RefreshData returns false.
            if (Database.Query(MedicalVars.dataConnectionString, "select id, bname from insurance2 where flag=True order by id", out dt))
            {
                cbInsurance.DataSource = dt;
                cbInsurance.DisplayMember = "bname";
                cbInsurance.ValueMember = "id";
            }
            // The group list and the service rows come from tables named with
            // MedicalVars.dbPrefix.
            if (Database.Query(MedicalVars.dataConnectionString, "select gid, gname from " + MedicalVars.dbPrefix + "Service where flag=True order by gname", out dt))
            {
                cbGroup.DataSource = dt;
                cbGroup.DisplayMember = "gname";
                cbGroup.ValueMember = "gid";
            }
            // These handlers are attached after both data sources are bound, so binding does not
            // call RefreshData before both combos are filled.
            cbInsurance.SelectedIndexChanged += (s, e) => RefreshData();
            cbGroup.SelectedIndexChanged += (s, e) => RefreshData();
            // The armed forces tariff button is shown only in the Physiotherapy program.
            btnPhyNiroo.Visible = MedicalVars.programType == MedicalVars.ProgramType.Physiotherapy;
            RefreshData();
        }

        /// <summary>
        /// Lists services for the selected insurer and group, ordered by scode. Returns false when
        /// either combo has no selection, or when the query fails (error 810).
        /// </summary>
        internal bool RefreshData()
        {
            if (cbInsurance.SelectedValue == null || cbGroup.SelectedValue == null)
                return false;
            OleDbCommand cmd = new OleDbCommand("select sid, scode, sname, prfK, tecK, ansK from " + MedicalVars.dbPrefix + "ServiceDetail where insuranceType=? and gid=? order by scode");
            cmd.Parameters.AddWithValue("?", Convert.ToInt32(cbInsurance.SelectedValue));
            cmd.Parameters.AddWithValue("?", Convert.ToInt32(cbGroup.SelectedValue));
            DataTable dt;
            if (!Database.Query(MedicalVars.dataConnectionString, cmd, out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 810", ParizMessageIcon.Error, "Error 810");
                return false;
            }
            gridServices.DataSource = dt;
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cbInsurance.SelectedValue == null || cbGroup.SelectedValue == null)
                return;
            // The list reloads whatever the dialog returns, unlike edit, which reloads only on OK.
            new frmNewBookService(Convert.ToInt32(cbInsurance.SelectedValue), Convert.ToInt32(cbGroup.SelectedValue)).ShowDialog();
            RefreshData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gridServices.CurrentRow == null)
                return;
            if (new frmNewBookService(Convert.ToInt32(gridServices.CurrentRow.Cells["sid"].Value)).ShowDialog() == DialogResult.OK)
                RefreshData();
        }

        private void btnServiceList_Click(object sender, EventArgs e) { new frmServiceList().ShowDialog(); }

        private void btnGroupRole_Click(object sender, EventArgs e) { new frmGroupRole().ShowDialog(); }

        /// <summary>
        /// This form always opens on Year99Dey.
        /// </summary>
        private void btnPhyNiroo_Click(object sender, EventArgs e) { new frmPhyPriceNiroo(CalculateYear.Year99Dey).ShowDialog(); }

        private void btnPrice96_Click(object sender, EventArgs e) { UpdatePrice96.ShowUpdateForm96(); }
    }
}
