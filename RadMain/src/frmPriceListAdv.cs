using BralaTix;
using DordeRa;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Shows a year's tariff coefficients (TbKValueAdv).
    /// </summary>
    public class frmPriceListAdv : Form
    {
        private readonly DataGridView gridPrice = new DataGridView();

        public frmPriceListAdv(CalculateYear calcYear)
        {
            // Converts the enum offset from Year1400 to a year, e.g. Year1400 + 3 gives 1403. This
            // assumes the enum values after Year1400 are consecutive.
            int year = 1400 + (calcYear - CalculateYear.Year1400);
            Text = "تعرفه سال " + year;
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(700, 450);
            StartPosition = FormStartPosition.CenterScreen;
            gridPrice.Dock = DockStyle.Fill;
            gridPrice.ReadOnly = true;
            gridPrice.AllowUserToAddRows = false;
            gridPrice.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(gridPrice);
            OleDbCommand cmd = new OleDbCommand("SELECT PriceTypeComment, KTypeComment, K2, TotalCost, InsShare, PatientShare FROM TbKValueAdv WHERE CalcYear=? ORDER BY ID");
            // Only rows of that year are shown, in ID order.
            cmd.Parameters.AddWithValue("?", year);
            DataTable dt;
            // On failure the grid stays empty after message 809.
            if (!Database.Query(MedicalVars.dataConnectionString, cmd, out dt))
                ParizMessage.ShowOkMessage("خطای شماره 809", ParizMessageIcon.Error, "Error 809");
            else
                gridPrice.DataSource = dt;
        }
    }
}
