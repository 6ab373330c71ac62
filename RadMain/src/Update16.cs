/*
 * Moves to version 16 by adding new columns: Diagnosis and LD to Prescription, OrganID and
 * OrganCount to PresDetail, and PhysType to Doctor, then writing the version. No existing rows get
 * values here, so these columns start out null. All six commands go in one NonQuery call; false
 * shows error 127 and an exception shows error 128.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update16
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Prescription ADD Diagnosis int");
                cmdList.Add("ALTER TABLE Prescription ADD LD Text(10)");

                cmdList.Add("ALTER TABLE PresDetail ADD OrganID int");
                cmdList.Add("ALTER TABLE PresDetail ADD OrganCount int");

                cmdList.Add("ALTER TABLE Doctor ADD PhysType int");

                cmdList.Add("UPDATE tblVersion SET Version=16");
                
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
