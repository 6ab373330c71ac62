/*
 * Adds a KValueJanbaz column to Center, seeds it from KValue and records version 7. A false result
 * from the batch shows error 127, and an exception shows error 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update7
    {   
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Center ADD KValueJanbaz int");
                // Each center starts with its Janbaz K equal to its general K, so KValue 150000
                // gives KValueJanbaz 150000; Update23 later reads this column.
                cmdList.Add("UPDATE Center SET KValueJanbaz=KValue");
                cmdList.Add("UPDATE tblVersion SET Version=7");
                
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
