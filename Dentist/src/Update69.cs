/*
 * Sets the Version column of tblVersion to 69 and reports success as a bool; if the query fails,
 * it shows an error dialog and returns false.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update69
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdArray = new List<string>();
                cmdArray.Add("UPDATE tblVersion SET Version=69");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown inside NonQuery, is first written to file,
                // then shown to the user, and the step reports false.
                ex.SaveToFile("Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    
    }
}
