/*
 * Fills MI in PresDetail with MP minus MS wherever it is still null, then stamps version 59 in one
 * batch.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update59
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                // Rows that already hold an MI value stay as they are. A row whose MP or MS is
                // null still ends with a null MI.
                cmdList.Add("update PresDetail set MI=MP-MS where MI is null");
                cmdList.Add("UPDATE tblVersion SET Version=59");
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
