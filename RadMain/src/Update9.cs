/*
 * Adds KValuePrivate and CalcMethod to Center and gives every existing center fixed starting
 * values before recording version 9, all in one NonQuery batch. A false result shows error 127,
 * and an exception shows error 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update9
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Center ADD KValuePrivate int");
                cmdList.Add("ALTER TABLE Center ADD CalcMethod int");

                // Both updates follow the ALTERs in the list. Every center gets KValuePrivate
                // 170000 and CalcMethod 0 regardless of its other values, and Update23 later reads
                // KValuePrivate.
                cmdList.Add("UPDATE Center SET KValuePrivate = 170000");
                cmdList.Add("UPDATE Center SET CalcMethod = 0");

                cmdList.Add("UPDATE tblVersion SET Version=9");
                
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
