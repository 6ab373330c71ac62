/*
 * Adds a bit column mama to Prescription and sets it to 0 in every existing row so it is not left
 * null. It then records version 5, sending all three commands to NonQuery together. A false batch
 * result shows warning 127, and an exception is saved to file and shown as 128; both paths return
 * false.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RadMain
{
    class Update5
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();

                cmdlist.Add(string.Format("ALTER TABLE Prescription ADD mama bit"));
                cmdlist.Add(string.Format("UPDATE Prescription SET mama=0"));
                cmdlist.Add("UPDATE tblVersion SET Version=5");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Warning, "Error 127");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }
    }
}
