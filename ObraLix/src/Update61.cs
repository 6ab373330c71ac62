/*
 * Adds a PreDoctorCode text column of up to 10 characters to Doctor and stamps version 61 in one
 * batch. A false result shows error 577, and an exception is saved to file and shows error 578.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update61
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                // No value is written here, so existing doctors start with this column empty.
                cmdList.Add("ALTER TABLE Doctor ADD PreDoctorCode NVARCHAR(10)");
                cmdList.Add("UPDATE tblVersion SET Version=61");
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Warning, "Error 578");
                return false;
            }
        }
    }
}
