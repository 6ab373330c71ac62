/*
 * Adds the int column KValueJanbaz to Center when it is absent and sets the version to 41. Both
 * commands are sent in one ExecuteNonQuery call. A failed query, a failed batch or an exception
 * shows a numbered error and returns false.
 */
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data;

namespace ObraLix
{
    static class Update41
    {
        #region Version 41

        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                string cmdText;

                //Center
                cmdText = "select * from Center where 1=2";
                DataTable dtCenter;
                // The filter is never true, so the query returns Center's column list with no
                // rows, which is enough for the Contains check below.
                if (!MedicalVars.DataConnection.ExecuteQuery(cmdText, out dtCenter))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 532", BralaTix.ParizMessageIcon.Error, "Error 532");
                    return false;
                }

                if (!dtCenter.Columns.Contains("KValueJanbaz"))
                {
                    cmdList.Add("alter table Center add KValueJanbaz int");
                }

                cmdList.Add("UPDATE tblVersion SET Version=41");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
        #endregion Version 41
    }
}
