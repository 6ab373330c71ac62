/*
 * Adds doctor type 7 to DoctorType with flag true and moves the database to version 47. Both
 * statements go in one ExecuteNonQuery batch, and a false result or an exception shows a numbered
 * error and returns false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update47
    {
        #region Version 47
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // The name is placed between single quotes by string.Format. No count query checks
                // for an existing PG 7 row first.
                cmdList.Add(string.Format("INSERT INTO DoctorType(PG,tname,flag) VALUES(7,'{0}',true)", "ارتز و پروتز"));
                cmdList.Add("UPDATE tblVersion SET Version=47");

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
        #endregion Version 47
    }
}
