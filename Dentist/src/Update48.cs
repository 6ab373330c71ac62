/*
 * Moves the database to version 48 by adding City and Speciality columns of up to 50 characters to
 * the Cover table, then stamps the version in the same batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update48
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                cmdArray.Add("ALTER TABLE Cover ADD City NVARCHAR(50)");
                cmdArray.Add("ALTER TABLE Cover ADD Speciality NVARCHAR(50)");
                cmdArray.Add("UPDATE tblVersion SET Version=48");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Warning, "Error 840");
                return false;
            }
        }

    }

}
