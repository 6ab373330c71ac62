/*
 * Sets the stored database version to 64 by updating the row with ID 1 in tblVersion, and reports
 * success as a bool.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update64
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                sqls.Add("UPDATE tblVersion SET Version=64 WHERE ID=1");
                // When NonQuery returns false, error 839 is shown; an exception is instead logged
                // to file and shown as error 840, and both paths return false.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.ErrorWarning, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.ErrorWarning, "Error 840");
                return false;
            }
        }
    }
}
