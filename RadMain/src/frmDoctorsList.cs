using BralaTix;
using DordeRa;
using System;
using System.Data;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// The technical officers (Doctor rows); adds and edits them through frmNewDoctor.
    /// </summary>
    public partial class frmDoctorsList : Form
    {
        public frmDoctorsList()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            RefreshData();
        }

        /// <summary>
        /// Loads every Doctor row by PC. On failure it shows error 808, leaves the grid as it was
        /// and returns false.
        /// </summary>
        internal bool RefreshData()
        {
            DataTable dt;
            if (!Database.Query(MedicalVars.dataConnectionString, "SELECT PC, PF, flag FROM Doctor ORDER BY PC", out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 808", ParizMessageIcon.Error, "Error 808");
                return false;
            }
            gridDoctors.DataSource = dt;
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (new frmNewDoctor().ShowDialog() == DialogResult.OK)
                RefreshData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (gridDoctors.CurrentRow == null)
                return;
            // The PC cell identifies the row to edit. The list reloads only when the dialog
            // returns OK.
            if (new frmNewDoctor(Convert.ToInt32(gridDoctors.CurrentRow.Cells["PC"].Value)).ShowDialog() == DialogResult.OK)
                RefreshData();
        }
    }
}
