/*
 * Moves the database to version 39. It adds an INT column TotalCostNirooPrivatePhy to TbKValueAdv
 * and sets it on two rows. Schema change, values and version stamp run in one NonQuery call.
 * Center data is reloaded only after success, and failures return false after a message.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using DordeRa;
using System.Windows.Forms;
using RadMain.Update.Price;
using System.Linq;

namespace RadMain
{
    class Update39
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                // The new column is left empty on every row except IDs 13 and 17, which are the
                // PriceTypeCode 2 rows of KTypeCodes 3 and 4.
                sqls.Add("ALTER TABLE TbKValueAdv ADD TotalCostNirooPrivatePhy INT");
                sqls.Add("UPDATE TbKValueAdv SET TotalCostNirooPrivatePhy=270000 WHERE ID=13");
                sqls.Add("UPDATE TbKValueAdv SET TotalCostNirooPrivatePhy=640000 WHERE ID=17");
                sqls.Add("UPDATE tblVersion SET Version=39");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                // The reload happens only after NonQuery has succeeded, so it sees the new column
                // values.
                GlobalTasks.LoadCenterData();
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }
    }
}
