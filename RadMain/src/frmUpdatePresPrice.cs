/*
 * Recomputes the stored prices of prescription detail rows for a chosen Persian date range and
 * chosen insurers, after the user has been asked to back up the database. btnSave_Click checks the
 * inputs, converts both dates to yymmdd strings with ToND and passes them to UpdatePrices.
 * UpdatePrices loads the doctor list once and reads the joined Prescription and PresDetail rows.
 * It asks Price for fresh MP, MS and MI values for each row and rewrites only the rows whose
 * values differ, advancing progressBar1 as it goes.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace RadMain
{
    /// <summary>
    /// Recomputes the prices (MP, MS, MI) of saved prescriptions in a date range for the ticked insurers.
    /// </summary>
    public partial class frmUpdatePresPrice : Form
    {
        public frmUpdatePresPrice()
        {
            InitializeComponent();
            BackColor = MedicalVars.formBackColor;
            dateEnd.SetDate(DateTime.Now);
        }

        public frmUpdatePresPrice(CalculateYear calcYear) : this()
        {
            // The CalculateYear value indexes this array, so its underlying integer must lie in
            // 0..6; for example, 3 selects "1399/10/01".
            string[] starts = { "1397/01/01", "1398/01/01", "1399/01/01", "1399/10/01", "1400/01/01", "1401/01/01", "1402/01/01" };
            dateStart.SetDate(starts[(int)calcYear]);
            cbTamin.Checked = cbSalamat.Checked = cbNiroo.Checked = true;
        }

        /// <summary>
        /// Reprices every PresDetail row of the prescriptions dated from startND to endND (yymmdd);
        /// returns the number of changed rows, or -1 on an error.
        /// </summary>
        internal int UpdatePrices(string startND, string endND, bool tamin, bool salamat, bool niroo)
        {
            List<int> lstDoctor2K;
            // The list is filled once and reused for every row's price lookup; if filling fails,
            // no connection is opened.
            if (!Price.FillDoctor2KList(out lstDoctor2K))
                return -1;
            OleDbConnection con = new OleDbConnection(MedicalVars.dataConnectionString);
            try
            {
                con.Open();
                // The "1=0" seed keeps the OR chain valid: with only tamin and salamat ticked the
                // filter reads "(1=0 OR P.PT=103 OR P.PT>1050)", and with none ticked it matches
                // no rows.
                OleDbCommand cmd = new OleDbCommand("SELECT P.PID, P.PT, P.PC, P.janbaz, P.soldier, P.ND, D.ID, D.SID, D.MR, D.OrganCount, D.MP, D.MS, D.MI FROM Prescription P INNER JOIN PresDetail D ON P.PID = D.PID " +
                    "WHERE P.ND >= ? AND P.ND <= ? AND (1=0" + (tamin ? " OR P.PT=103" : "") + (niroo ? " OR P.PT=104" : "") + (salamat ? " OR P.PT>1050" : "") + ")");
                // The positional "?" parameters bind in the order added, start first and then end.
                cmd.Parameters.AddWithValue("?", startND);
                cmd.Parameters.AddWithValue("?", endND);
                DataTable dt;
                // The query runs through Database with its own connection string, while con serves
                // the price lookups and updates below.
                if (!Database.Query(MedicalVars.dataConnectionString, cmd, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 580", ParizMessageIcon.Error, "Error 580");
                    return -1;
                }
                progressBar1.Maximum = dt.Rows.Count;
                progressBar1.Value = 0;
                int updated = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    // The bar advances before pricing, so it reaches Maximum on the last row even
                    // if that row is skipped.
                    progressBar1.Value++;
                    int mp, ms, mi;
                    // New lines are priced for one organ and saved with OrganCount 0, so 0 counts as 1.
                    if (!Price.GetServicePriceForUpdate(con, Convert.ToInt32(dr["PT"]), Convert.ToInt32(dr["PC"]),
                        !dr.IsNull("janbaz") && Convert.ToBoolean(dr["janbaz"]), !dr.IsNull("soldier") && Convert.ToBoolean(dr["soldier"]),
                        Convert.ToInt32(dr["SID"]), dr.IsNull("MR") ? 1 : Convert.ToInt32(dr["MR"]), lstDoctor2K, out mp, out ms, out mi,
                        dr.IsNull("OrganCount") ? 1 : Math.Max(1, Convert.ToInt32(dr["OrganCount"])), dr["ND"].ToString()))
                        return -1;
                    // Rows whose stored prices already match are skipped, so the returned count
                    // covers only rows actually rewritten.
                    if (dr["MP"].Equals(mp) && dr["MS"].Equals(ms) && dr["MI"].Equals(mi))
                        continue;
                    OleDbCommand upd = new OleDbCommand("UPDATE PresDetail SET MP=?, MS=?, MI=? WHERE ID=?", con);
                    // The values are added in placeholder order, with the row ID last for the
                    // WHERE clause.
                    foreach (object v in new object[] { mp, ms, mi, dr["ID"] })
                        upd.Parameters.AddWithValue("?", v);
                    upd.ExecuteNonQuery();
                    updated++;
                }
                return updated;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 586");
                ParizMessage.ShowOkMessage("خطای شماره 586", ParizMessageIcon.Error, "Error 586");
                return -1;
            }
            finally
            {
                // This runs on every exit, including the early returns from a failed query or
                // price lookup.
                con.Close();
            }
        }

        private static string ToND(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();
            // For Persian year 1402, month 1, day 5 this gives "020105", keeping only the last two
            // year digits.
            return (pc.GetYear(date) % 100).ToString("D2") + pc.GetMonth(date).ToString("D2") + pc.GetDayOfMonth(date).ToString("D2");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DateTime start, end;
            if (!dateStart.IsPersianDate(out start) || !dateEnd.IsPersianDate(out end) || start > end)
            {
                ParizMessage.ShowOkMessage("بازه زمانی را به درستی انتخاب نمایید!", ParizMessageIcon.Warning, "خطا");
                return;
            }
            if (!cbTamin.Checked && !cbSalamat.Checked && !cbNiroo.Checked)
            {
                ParizMessage.ShowOkMessage("حداقل یکی از انواع بیمه را انتخاب نمایید!", ParizMessageIcon.Warning, "خطا");
                return;
            }
            ParizMessage.ShowOkMessage("قبل از شروع عملیات اصلاح قیمت ها بایستی از بانک اطلاعاتی پشتیبان تهیه نمایید!", ParizMessageIcon.Information, "اصلاح قیمت ها");
            // If the backup fails, no prices are touched.
            if (!Backup.CreateBackup(true, false))
                return;
            int updated = UpdatePrices(ToND(start), ToND(end), cbTamin.Checked, cbSalamat.Checked, cbNiroo.Checked);
            // A result of -1 has already shown its own error, so only non-negative counts are
            // reported.
            if (updated >= 0)
                ParizMessage.ShowOkMessage(string.Format("قیمت های تعداد {0} خدمت به روز گردید!", updated), ParizMessageIcon.Information, "اصلاح قیمتها");
        }
    }
}
