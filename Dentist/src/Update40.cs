/*
 * Moves the database to version 40 by removing prescription detail rows that point at inactive
 * type-105 services. It first runs a query to collect the distinct sids, then queues one delete
 * per sid plus the version stamp and sends them to Database.NonQuery together. If either call
 * fails, warning 839 is shown and the method returns false.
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
    static class Update40
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // Because the WHERE clause tests ServiceDetail2 columns, detail rows with no
                // matching service get NULLs there and drop out. Only details joined to a type-105
                // service with flag False are returned.
                string sql = @"SELECT distinct PresDetail.sid FROM ServiceDetail2 RIGHT JOIN PresDetail ON ServiceDetail2.sid = PresDetail.sid
                    where ServiceDetail2.insuranceType=105 and ServiceDetail2.flag=False";
                DataTable table = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, sql, out table))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
                    return false;
                }
                // An empty result queues no deletes, so the batch then holds only the version
                // stamp.
                foreach (DataRow row in table.Rows)
                {
                    cmdArray.Add(String.Format(@"delete from PresDetail where sid={0}",Convert.ToInt32(row[0])));
                }
                cmdArray.Add("UPDATE tblVersion SET Version=40");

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
