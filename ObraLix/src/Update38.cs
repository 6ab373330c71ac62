/*
 * Upgrades the database to version 38. It adds an int PriceType column to Center when that column
 * is missing, then sets tblVersion to 38. Both commands go to one ExecuteNonQuery call. A failed
 * query, a failed batch or an exception shows a numbered error message and returns false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using System.Data;

namespace ObraLix
{
    static class Update38
    {
        #region Version 38

        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                string cmdText;

                // The filter is never true, so the query returns no rows but still fills dtCenter
                // with Center's columns, which is all the Contains check below needs.
                cmdText = "select * from Center where 1=2";
                DataTable dtCenter;
                if (!MedicalVars.DataConnection.ExecuteQuery(cmdText, out dtCenter))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 532", BralaTix.ParizMessageIcon.Error, "Error 532");
                    return false;
                }
                if (!dtCenter.Columns.Contains("PriceType"))
                {
                    // The column is added only when absent, so running this again does not try to
                    // add it a second time.
                    cmdList.Add("alter table Center add PriceType int");
                }

                cmdList.Add("UPDATE tblVersion SET Version=38");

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
        #endregion Version 38

    }
}
