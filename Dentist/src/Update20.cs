/*
 * Brings the database to version 20. It queues one update setting b104=1 on Service rows with id
 * 54 through 58, plus the tblVersion bump, and runs both through Database.NonQuery in one call. It
 * returns true only when that call succeeds without an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update20
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<String> command = new List<string>();

                command.Add("update Service set b104=1 where id>=54 and id<=58");
                // Runs at once, before the queued statements, because nothing is executed until
                // the NonQuery call below.
                GlobalTasks.LoadCenterData();

                command.Add("UPDATE tblVersion SET Version=20 WHERE ID=1");

                if (Database.NonQuery(MedicalVars.dataConnectionString, command.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 829", ParizMessageIcon.Error, "Error 829");

                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 830");
                ParizMessage.ShowOkMessage("خطای شماره 830", ParizMessageIcon.Error, "Error 830");

                return false;
            }
        }
    }
}
