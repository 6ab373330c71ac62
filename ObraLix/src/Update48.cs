/*
 * Changes Prescription.RP to a 20-character NVARCHAR column, turns stored '0' values into null,
 * and sets version 48. All three statements run in one ExecuteNonQuery batch, and failures show a
 * numbered error and return false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update48
    {
        #region Version 48
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Prescription ALTER COLUMN RP NVARCHAR(20)");
                // Runs after the type change, so RP is compared as text with '0'. Rows holding any
                // other value keep it.
                cmdList.Add("UPDATE Prescription SET RP=null where RP='0'");
                cmdList.Add("UPDATE tblVersion SET Version=48");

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
        #endregion Version 48
    }
}
