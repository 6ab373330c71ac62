/*
 * Adds an integer MI column to PresDetail, fills it from existing columns and records version 13,
 * all in one NonQuery call. Failures return false after showing error 127 or, on an exception,
 * saving and showing error 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;
namespace RadMain
{
    class Update13
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE PresDetail ADD MI int");
                // MI is derived per row as MP minus MS, so MP 10 and MS 3 give MI 7; this command
                // has to come after the ALTER above in the list.
                cmdList.Add("UPDATE PresDetail SET MI = MP-MS");
                cmdList.Add("UPDATE tblVersion SET Version=13");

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
