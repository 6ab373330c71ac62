/*
 * Records version 14 after a second MI fill-in pass over PresDetail, sending both commands to
 * Database.NonQuery together and reporting error 127 or 128 on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update14
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                // Only rows whose MI is still null get MP-MS, so values already in MI are kept; a
                // row with MP 8, MS 8 and no MI ends with MI 0.
                cmdList.Add("UPDATE PresDetail SET MI = MP-MS WHERE MI IS NULL");
                
                cmdList.Add("UPDATE tblVersion SET Version=14");
                
                if (Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Error, "Error 128");
                return false;
            }
        }
    }
}
