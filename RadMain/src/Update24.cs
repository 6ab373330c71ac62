/*
 * Adds a Soldier bit column to Prescription and records version 24 in a single NonQuery batch;
 * existing prescriptions get no value for it here. A false result shows error 577, an exception is
 * saved to file and shows error 128, and both return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update24
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Prescription ADD Soldier bit");
                cmdList.Add("UPDATE tblVersion SET Version=24");
                
                if (Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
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
