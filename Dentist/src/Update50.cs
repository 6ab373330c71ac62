/*
 * Upgrades the database to version 50. It adds an integer column CenterTypeForNiroo to DCenter,
 * sets it to 0 on every existing row and records the new version, all in one Database.NonQuery
 * batch. It returns true on success. On failure it shows error 839, or logs and shows 840 if an
 * exception is thrown.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update50
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                cmdArray.Add("ALTER TABLE DCenter ADD CenterTypeForNiroo INT");
                cmdArray.Add("UPDATE DCenter SET CenterTypeForNiroo=0");
                cmdArray.Add("UPDATE tblVersion SET Version=50");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.ninja, "Error 839");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.ninja, "Error 840");
                return false;
            }
        }
    }
}
