/*
 * Moves the database to version 22 in one batch: it writes four fixed position values into
 * PrinterSetting, then sets the version row to 22, and reports any failure to the caller as false.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update22
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<String> objSqlCommands = new List<string>();

                // There is no WHERE clause, so every row in PrinterSetting gets these same four
                // values.
                objSqlCommands.Add("Update PrinterSetting SET services_left=82, services_top=37, sum_left=82, sum_top=93");

                objSqlCommands.Add($"UPDATE tblVersion SET Version=22 WHERE ID=1");

                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, objSqlCommands.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 837", BralaTix.ParizMessageIcon.Error, "Error 837");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception is logged as 838, while a false result from NonQuery shows 837, so
                // the two failure paths can be told apart.
                BralaTix.Error.SaveToFile(ex, "Error 838");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 838", BralaTix.ParizMessageIcon.Error, "Error 838");
                return false;
            }
        }
    }
}
