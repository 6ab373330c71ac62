/*
 * Adds doctor type 6, with flag true, to DoctorType and moves the database to version 46. The
 * type's name is placed into the insert by string.Format. Both statements go in one
 * ExecuteNonQuery call, and a failure or exception shows a numbered error and returns false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update46
    {
        #region Version 46

        /// <summary>
        /// Update database
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // No existence check comes before this insert, so every call appends it with PG 6.
                cmdList.Add(string.Format("INSERT INTO DoctorType(PG,tname,flag) VALUES(6,'{0}',true)", "شنوایی سنجی"));
                cmdList.Add("UPDATE tblVersion SET Version=46");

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
        #endregion Version 46
    }
}
