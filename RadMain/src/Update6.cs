/*
 * Adds an integer 2K column to Doctor, sets it to 1 for every existing doctor and records version
 * 6, all in one NonQuery call. A false result shows error 127, and an exception is saved to file
 * and shows error 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update6
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Doctor ADD 2K int");
                // Placed after the ALTER in the same list so that no existing doctor is left with
                // a null 2K.
                cmdList.Add("UPDATE Doctor SET 2K=1");
                cmdList.Add("UPDATE tblVersion SET Version=6");
                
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
