/*
 * Adds an int CalcPercent column to PresDetail and sets the version to 49 in a single batch. No
 * column check comes first, so the ALTER is sent on every call. Failures show a numbered error.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update49
    {
        #region Version 49
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // The new column is empty for existing rows, and nothing here fills it.
                cmdList.Add("ALTER TABLE PresDetail ADD CalcPercent int");
                cmdList.Add("UPDATE tblVersion SET Version=49");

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
        #endregion Version 49
    }
}
