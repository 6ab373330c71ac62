/*
 * Adds the nvarchar(20) column DoctorForConfirm to Prescription and sets tblVersion to 62 in one
 * NonQuery batch. A false result or an exception shows an error message and returns false, and the
 * exception is also saved to file.
 */
using DordeRa;
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dentist
{
    static class Update62
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE Prescription ADD DoctorForConfirm nvarchar(20)");

                cmdArray.Add("UPDATE tblVersion SET Version=62 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Stop, "Error 839");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Stop, "Error 840");
                return false;
            }
        }
    }
}
