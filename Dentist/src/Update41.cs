/*
 * Moves the database to version 41 by deleting prescriptions that no longer have any detail rows.
 * One query finds them, then a delete per id and the version stamp are run as one batch through
 * Database.NonQuery. Failures show warning 839 or 840 and return false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update41
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The RIGHT JOIN keeps every prescription. Prescriptions without details get a
                // NULL sid, which Count ignores, so HAVING Count(...)=0 selects exactly those.
                // Prescriptions emptied by the version 40 deletes would match here as well.
                string sql = @"SELECT DISTINCT Prescription.id, Count(PresDetail.sid) AS CountOfsid
                    FROM PresDetail RIGHT JOIN Prescription ON PresDetail.id = Prescription.id
                    GROUP BY Prescription.id
                    having Count(PresDetail.sid)=0";
                DataTable table = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out table))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
                    return false;
                }
                // Each row yields one delete keyed on the prescription id in column 0.
                foreach (DataRow row in table.Rows)
                {
                    cmdArray.Add(String.Format(@"delete from Prescription where id={0}",Convert.ToInt32(row[0])));
                }
                cmdArray.Add("UPDATE tblVersion SET Version=41");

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
