using BralaTix;
using DordeRa;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Patient picker of the search form: finds saved patients by name; Yes means one was chosen.
    /// </summary>
    public partial class frmFindSick : Form
    {
        public frmFindSick()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
        }

        /// <summary>
        /// Both values are empty when no row is selected. Callers should read them only after a Yes
        /// result.
        /// </summary>
        internal void GetSickInformation(out string id, out string name)
        {
            id = name = "";
            if (gridSick.CurrentRow == null)
                return;
            id = gridSick.CurrentRow.Cells["SN"].Value.ToString();
            name = gridSick.CurrentRow.Cells["SickName"].Value.ToString();
        }

        internal bool FindSick(string name)
        {
            // DISTINCT is over SN and the joined name, so a patient whose prescriptions carry
            // different names appears once per name.
            OleDbCommand cmd = new OleDbCommand("SELECT DISTINCT SN, fname + ' ' + lname AS SickName FROM Prescription WHERE fname + ' ' + lname LIKE ? ORDER BY SN");
            // Wildcards on both sides match anywhere in the name, so an empty search matches every
            // name.
            cmd.Parameters.AddWithValue("?", "%" + name.Trim() + "%");
            DataTable dt;
            if (!Database.Query(MedicalVars.dataConnectionString, cmd, out dt))
            {
                ParizMessage.ShowOkMessage("خطای شماره 804", ParizMessageIcon.Error, "Error 804");
                return false;
            }
            gridSick.DataSource = dt;
            return true;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            FindSick(txtName.Text);
        }

        private void gridSick_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOk.PerformClick();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (gridSick.CurrentRow == null)
                return;
            // Yes, not OK, is the result that means a patient was chosen.
            DialogResult = DialogResult.Yes;
        }
    }
}
