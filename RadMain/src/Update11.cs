/*
 * Moves the database to version 11 by adding a ten-character equalCode text column to the prefixed
 * ServiceDetail table and recording the new version. Both commands go to Database.NonQuery as one
 * array. A false result shows error 127, while an exception is saved to file and shown as error
 * 128; each of these returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update11
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                // The table name is built from MedicalVars.dbPrefix, so a prefix of "Rad" would
                // target RadServiceDetail.
                cmdList.Add(String.Format("ALTER TABLE {0}ServiceDetail ADD equalCode TEXT(10)", MedicalVars.dbPrefix));
                cmdList.Add("UPDATE tblVersion SET Version=11");
                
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
