/*
 * Moves the database to version 42 by renaming the type-105 visit service with code 000995 in
 * group 51, then stamps the version in the same NonQuery batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update42
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The match uses code 000995, which the version 39 step kept unchanged and
                // reactivated in group 51. Only the name is rewritten here.
                cmdArray.Add(String.Format("update servicedetail2 set sname='{0}' where gid=51 and scode='000995' and insuranceType=105", "ویزیت دندانپزشک"));
                cmdArray.Add("UPDATE tblVersion SET Version=42");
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
