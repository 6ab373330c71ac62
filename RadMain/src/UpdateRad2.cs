/*
 * Adds a priceStatus text column to Insurance2, sets it to 'd' in every existing row, and records
 * version 2, running the three statements in a single NonQuery batch. A false batch result shows
 * warning 125, and an exception is saved to file and shown as 126. Both paths return false, and
 * the method returns true only when the batch reports success.
 */
using System;
using System.Collections.Generic;

using MedicalResource;
using BralaTix;
using DordeRa;

namespace RadMain
{
    static class UpdateRad2
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();

                cmdlist.Add(string.Format("ALTER TABLE Insurance2 ADD priceStatus TEXT(10)"));
                cmdlist.Add(string.Format("UPDATE Insurance2 SET priceStatus='d'"));
                cmdlist.Add("UPDATE tblVersion SET Version=2");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 125", ParizMessageIcon.Warning, "Error 125");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 126");
                ParizMessage.ShowOkMessage("خطای شماره 126", ParizMessageIcon.Warning, "Error 126");
                return false;
            }
        }
    }
}
