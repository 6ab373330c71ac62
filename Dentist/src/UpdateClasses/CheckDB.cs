/*
 * Adds missing columns to an existing database. It reads one row of DCenter only to see which
 * columns the table has. If CharityForNiroo is absent, it queues that column plus two int columns
 * on ServiceDetail2. All queued statements run in a single Database.NonQuery call, and any failure
 * or exception shows a numbered error and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;

using DordeRa;
using BralaTix;


namespace Dentist.UpdateClasses
{
    class CheckDB
    {
        internal static bool CheckField()
        {
            try
            {
                // Only the column set of the result is used, so one row is enough.
                string strCommand = "select top 1 * from DCenter";
                DataTable dt = null;
                if (Database.Query(MedicalVars.dataConnectionString, strCommand, out dt) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 116", default(ParizMessageIcon), "Error 116");
                    return false;
                }

                List<string> lstSqlCmd = new List<string>();
                // This update writes Version back to itself, so nothing changes. It keeps the
                // batch non-empty, so the NonQuery call always has at least one statement to run.
                lstSqlCmd.Add("UPDATE tblVersion SET Version=Version");
                // Only CharityForNiroo is checked; when it is absent, all three ALTER statements
                // run together.
                if (dt.Columns.Contains("CharityForNiroo") == false)
                {
                    lstSqlCmd.Add("ALTER TABLE DCenter ADD CharityForNiroo BIT");
                    lstSqlCmd.Add("ALTER TABLE ServiceDetail2 ADD priceCharityPublic97 INT");
                    lstSqlCmd.Add("ALTER TABLE ServiceDetail2 ADD priceCharitySpecial97 INT");
                }

                if (Database.NonQuery(MedicalVars.dataConnectionString, lstSqlCmd.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception exp)
            {
                Error.SaveToFile(exp, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", default(ParizMessageIcon), "Error 840");
                return false;
            }
        }
    }
}
