/*
 * Runs the same version step as the one before, but to 70, and only after CheckDB.CheckField
 * returns true; a false check returns false without running the update or showing a dialog here.
 */
using System;
using System.Collections.Generic;
using Dentist.UpdateClasses;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update70
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The field check runs before any command is built, so a false result leaves
                // tblVersion unchanged.
                if (!CheckDB.CheckField()) return false;

                var cmdArray = new List<string>();
                cmdArray.Add("UPDATE tblVersion SET Version=70");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.SaveToFile("Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    
    }
}
