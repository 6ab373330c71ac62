/*
 * Moves the database to version 44 by renaming insurance 105 and its seven detail rows, ids 1051
 * to 1057. Each detail name shares one prefix followed by a subgroup label, and all updates plus
 * the version stamp go in one NonQuery batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update44
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                cmdArray.Add("update insurance set name='سلامت' where id=105");
                // Each detail id is 105 followed by one digit. The updates match on id alone, so
                // an id that does not exist leaves its statement with no effect.
                cmdArray.Add("update insuranceDetail set bname='سلامت - کارمندی' where id=1051");
                cmdArray.Add("update insuranceDetail set bname='سلامت - خویش فرما' where id=1052");
                cmdArray.Add("update insuranceDetail set bname='سلامت - سایر اقشار' where id=1053");
                cmdArray.Add("update insuranceDetail set bname='سلامت - روستایی' where id=1054");
                cmdArray.Add("update insuranceDetail set bname='سلامت - بیماران خاص' where id=1055");
                cmdArray.Add("update insuranceDetail set bname='سلامت - بستری شهری' where id=1056");
                cmdArray.Add("update insuranceDetail set bname='سلامت - ایرانیان' where id=1057");
                // Queued after the eight renames so the version stamp is the final statement.
                cmdArray.Add("UPDATE tblVersion SET Version=44");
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
