/*
 * Adds a priceStatus text column to Insurance2, fills every existing row with 'd' so none is null,
 * and records version 3, sending the three commands as one NonQuery batch. A false batch result
 * shows warning 127. An exception is saved to file and shown as 128. Both paths return false.
 */
using System;
using System.Collections.Generic;

using MedicalResource;
using BralaTix;
using DordeRa;

namespace RadMain
{
    class UpdateLab3
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();

                cmdlist.Add(string.Format("ALTER TABLE Insurance2 ADD priceStatus TEXT(10)"));
                cmdlist.Add(string.Format("UPDATE Insurance2 SET priceStatus='d'"));
                cmdlist.Add("UPDATE tblVersion SET Version=3");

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
