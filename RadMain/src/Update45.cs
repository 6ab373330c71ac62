/*
 * Rewrites the TotalCost of the first five TbKValueAdv rows chosen by the CalcYear and
 * priceTypeCode in the query. It then queues one UPDATE per selected row, followed by the version
 * change, and runs them as one NonQuery batch. A failed query or a false batch result shows
 * warning 577 and returns false. Any exception is saved to file and shown as 128, also returning
 * false.
 */
using RadMain.Update.Price;
using System;
using System.Collections.Generic;
using System.Data;

namespace RadMain
{
    class Update45
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();


                DataTable dt1401 = new DataTable();
                // Rows come back ordered by ID, so the fixed indexes below always hit the same
                // records. At least five rows must be returned, or the assignments throw and the
                // catch block runs.
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery("select * from TbKValueAdv where CalcYear=1401 and priceTypeCode=1 order by ID",
                        out dt1401))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577",
                        BralaTix.ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                // Only the in-memory DataTable changes here; the database sees these values
                // through the UPDATE statements built below.
                dt1401.Rows[0]["TotalCost"] = 581000;
                dt1401.Rows[1]["TotalCost"] = 475000;
                dt1401.Rows[2]["TotalCost"] = 327000;
                dt1401.Rows[3]["TotalCost"] = 375000;
                dt1401.Rows[4]["TotalCost"] = 375000;

                foreach (DataRow dr in dt1401.Rows)
                {
                    // Every selected row gets an UPDATE keyed by its ID, including any rows past
                    // the fifth, which simply rewrite their current TotalCost.
                    string CMDinsert = string.Format("UPDATE TbKValueAdv SET TotalCost={0} WHERE ID={1}",
                        dr["TotalCost"].ToString(),
                        dr["ID"].ToString());
                    cmdlist.Add(CMDinsert);
                }

                // The version update is queued after all the price updates, so it is the last
                // statement in the batch.
                cmdlist.Add("UPDATE tblVersion SET Version=45");

                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577",
                        BralaTix.ParizMessageIcon.Warning, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 128");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 128",
                    BralaTix.ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }

    }
}
