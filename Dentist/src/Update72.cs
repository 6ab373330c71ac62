/*
 * Upgrades the database schema to version 72. It reads the empty column layout of dcenter and adds
 * NirooPrivatePrice_Day97 only if it is missing. It then sends the ALTER and the version bump
 * together in one NonQuery call, and returns false after showing an error if any step fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BralaTix;
using System.Windows.Forms;
using DordeRa;

namespace Dentist
{
    internal static class Update72
    {
        //Version:					72
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                #region Build Select CheckList
                // The condition 1=2 never matches, so the query returns no rows but still fills
                // the table's columns, which is all the existence check needs.
                string cmdBuildSelectChkList = "select * from dcenter where 1=2";
                DataTable tblCenterChk = new DataTable();
                if (!BralaTix.Database.Query(DordeRa.MedicalVars.dataConnectionString, cmdBuildSelectChkList, out tblCenterChk))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Alert, "Error 577");
                    return false;
                }

                // The column is added only when it is absent, so running this step again does not
                // fail on a duplicate column.
                if (!tblCenterChk.Columns.Contains("NirooPrivatePrice_Day97"))
                {
                    cmdArray.Add("ALTER TABLE dcenter ADD NirooPrivatePrice_Day97 INT");
                }
                #endregion

                // The version row is appended after the schema change, so it goes in the same
                // batch and is written only when NonQuery succeeds.
                cmdArray.Add("UPDATE tblVersion SET Version=72 WHERE ID=1");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Alert, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Alert, "Error 840");
                return false;
            }
        }
    }
}
