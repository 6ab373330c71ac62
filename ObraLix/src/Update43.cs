/*
 * Sets rvu3 to true on every ServiceDetail2 row in group 24 and on codes 90500 and 90501, then
 * moves to version 43, both in one ExecuteNonQuery batch. Failures show a numbered error and
 * return false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update43
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // Rows already flagged stay true, so a repeat of this statement changes nothing.
                cmdList.Add("update ServiceDetail2 set rvu3=true where gid=24 or scode='90500' or scode='90501'");

                cmdList.Add("UPDATE tblVersion SET Version=43");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
