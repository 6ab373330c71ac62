/*
 * Adds the MI column to PresDetail and fills it as MP minus MS, then stamps version 58 in the same
 * batch.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update58
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                cmdList.Add("ALTER TABLE PresDetail ADD MI int");
                // This runs after the ALTER in list order, since it writes the new column. For
                // example, MP 500 and MS 200 give MI 300, and a null in either leaves MI null.
                cmdList.Add("UPDATE PresDetail SET MI = MP-MS");
                cmdList.Add("UPDATE tblVersion SET Version=58");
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
