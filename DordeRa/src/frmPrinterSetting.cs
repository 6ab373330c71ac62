using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using BralaTix;

namespace DordeRa
{
    /// <summary>
    /// Teltazo: the positions (in tenths of a centimetre) of the services block and the sum block printed on the
    /// prescription, kept in the one-row table PrinterSetting.
    /// </summary>
    public partial class frmPrinterSetting : Form
    {
        public frmPrinterSetting()
        {
            InitializeComponent();
            DataRow row;
            // If the query fails or finds no row, saving is turned off. The UPDATE has no WHERE,
            // so on an empty table it would write nothing. The boxes then keep their designer
            // values.
            if (!MedicalVars.DataConnection.ExecuteQuery("select top 1* from printersetting", out row) || row == null)
            {
                ParizMessage.ShowOkMessage("خطای شماره 543", ParizMessageIcon.Error, "Error 543");
                btnSave.Enabled = false;
                return;
            }
            // Convert.ToInt32 throws on DBNull, so all four columns must hold values. A value
            // outside a box's Minimum..Maximum throws when assigned.
            numServicesLeft.Value = Convert.ToInt32(row["services_left"]);
            numServicesTop.Value = Convert.ToInt32(row["services_top"]);
            numSumLeft.Value = Convert.ToInt32(row["sum_left"]);
            numSumTop.Value = Convert.ToInt32(row["sum_top"]);
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                using (var conn = new OleDbConnection(MedicalVars.dataConnectionString))
                using (var cmd = new OleDbCommand("UPDATE PrinterSetting SET services_left=?, services_top=?, sum_left=?, sum_top=?", conn))
                {
                    // OleDb parameters are positional, so this array must follow the order of the
                    // four ? in the SET list.
                    foreach (var num in new[] { numServicesLeft, numServicesTop, numSumLeft, numSumTop })
                        cmd.Parameters.AddWithValue("?", (int)num.Value);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                Close();
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 544");
                ParizMessage.ShowOkMessage("خطای شماره 544", ParizMessageIcon.Error, "Error 544");
            }
        }
    }
}
