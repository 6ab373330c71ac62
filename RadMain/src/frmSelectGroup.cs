using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Service selection: ticks which service groups ({dbPrefix}Service.flag) are offered on prescriptions.
    /// </summary>
    public partial class frmSelectGroup : Form
    {
        private DataTable dtGroups;

        public frmSelectGroup()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            if (!Database.Query(MedicalVars.dataConnectionString, "select gid, gname, flag from " + MedicalVars.dbPrefix + "Service order by gname", out dtGroups))
            {
                ParizMessage.ShowOkMessage("خطای شماره 806", ParizMessageIcon.Error, "Error 806");
                return;
            }
            // Items are added in row order, so item i is dtGroups.Rows[i]; SaveGroups depends on
            // that match. A Null flag shows as unticked.
            foreach (DataRow dr in dtGroups.Rows)
                clbGroups.Items.Add(dr["gname"].ToString(), !dr.IsNull("flag") && Convert.ToBoolean(dr["flag"]));
        }

        /// <summary>
        /// Writes the flag of every group, ticked or not, as one batch of updates. It returns false
        /// after showing error 807.
        /// </summary>
        internal bool SaveGroups()
        {
            List<object> cmds = new List<object>();
            for (int i = 0; i < dtGroups.Rows.Count; i++)
            {
                OleDbCommand cmd = new OleDbCommand("UPDATE " + MedicalVars.dbPrefix + "Service SET flag=? WHERE gid=?");
                // OleDb parameters are bound by position, not by name, so they must be added in
                // the order of the ? marks: flag first, then gid.
                cmd.Parameters.AddWithValue("?", clbGroups.GetItemChecked(i));
                cmd.Parameters.AddWithValue("?", Convert.ToInt32(dtGroups.Rows[i]["gid"]));
                cmds.Add(cmd);
            }
            if (!Database.NonQuery(MedicalVars.dataConnectionString, cmds.ToArray()))
            {
                ParizMessage.ShowOkMessage("خطای شماره 807", ParizMessageIcon.Error, "Error 807");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // When the save fails, the dialog stays open with the ticks as they are.
            if (SaveGroups())
                DialogResult = DialogResult.OK;
        }
    }
}
