/*
 * Moves the database to version 24 by lengthening six-character vd values in prescription, then
 * setting the version row to 24.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update24
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var objSqlCommands = new List<String>();
                // Prepends the text 13, so '010203' becomes '13010203'; rows that are already
                // eight characters no longer match len(vd)=6, so running it again leaves them as
                // they are.
                objSqlCommands.Add("update prescription set vd = '13'+vd where len(vd)=6");
                objSqlCommands.Add($"UPDATE tblVersion SET Version=24 WHERE ID=1");

                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, objSqlCommands.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 839", BralaTix.ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
