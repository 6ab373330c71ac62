/*
 * Creates the Paramaters table, a name/value store keyed by ParamName, and records version 15. A
 * false result from the batch shows error 127, and an exception is saved to file and shows error
 * 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update15
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                // ParamName is the primary key, so each parameter name can hold only one row;
                // Update21 deletes a name before inserting it again and so stays within this key.
                cmdList.Add("CREATE TABLE Paramaters(ParamName TEXT(255) CONSTRAINT ParamatersParamNameConstraint PRIMARY KEY, ParamValue TEXT(255))");
                cmdList.Add("UPDATE tblVersion SET Version=15");
                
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
