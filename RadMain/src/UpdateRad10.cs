/*
 * Sets Teck to 1.2 for service code '701655' in RadServiceDetail and records version 10 in one
 * NonQuery batch. A false result shows error 127, and an exception is saved to file and shows
 * error 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class UpdateRad10
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                // scode is compared as a text value, so only rows whose scode is exactly 701655
                // are changed; rows with other codes keep their Teck.
                cmdList.Add("UPDATE RadServiceDetail SET Teck = 1.2 WHERE scode = '701655' ");
                cmdList.Add("UPDATE tblVersion SET Version=10");
                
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
