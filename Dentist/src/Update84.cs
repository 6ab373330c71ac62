/*
 * Moves the database to version 84 by adding one InsuranceDetail row with ID 1058 and moving rows
 * 1055 and 1056 to SortIndex 11 and 12. All statements and the version bump are sent in one
 * NonQuery batch.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update84
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The bname value comes from {0}, the first argument after the format string. The
                // new row takes SortIndex 10, just ahead of the two rows renumbered below.
                cmdArray.Add(string.Format(@"insert into InsuranceDetail(ID,bname,fordoctor,flag,fk_insurance,SortIndex)
                    values(1058,'{0}',1,1,105,10)", "سلامت - سایر اقشار نظام ارجاع1", "سایر اقشار نظام ارجاع1"));
                cmdArray.Add("update InsuranceDetail set SortIndex=11 where ID=1055");
                cmdArray.Add("update InsuranceDetail set SortIndex=12 where ID=1056");
                cmdArray.Add("UPDATE tblVersion SET Version=84");
                // A false result is reported as error 577 and returns false. An exception is
                // logged to file and reported as 840 instead.
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
