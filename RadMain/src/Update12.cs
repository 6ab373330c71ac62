/*
 * Moves the database to version 12 with no schema change, because the only command sets
 * tblVersion.Version to 12. A false result from Database.NonQuery shows error 127, and an
 * exception is saved to file and shown as error 128. True means the version row was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update12
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();
               

                cmdList.Add("UPDATE tblVersion SET Version=12");
                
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
