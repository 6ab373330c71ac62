/*
 * Sets nine Doctor columns to 0 wherever they hold null and raises the stored schema version to
 * 24, sending all ten statements to ExecuteNonQuery in one call. A false result shows error 577;
 * an exception is saved to file and shown as error 578. Both of those paths return false, and true
 * means the call reported success.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update24
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                var columnNames = new string[]
                {
                    "komitehVisitTotal",
                    "komitehVisitFranshiz",
                    "KomitehReferVisitTotal",
                    "KomitehReferVisitFranshiz",
                    "NirooSoldierVisitTotal",
                    "NirooSoldierVisitFranshiz",
                    "NirooJanbazVisitTotal",
                    "NirooJanbazVisitFranshiz",
                    "FullTime"
                };
                // There is one UPDATE per column, and each touches only rows where that column is
                // null, so rows that already hold a value keep it.
                foreach (var columnName in columnNames)
                {
                    cmdList.Add($"UPDATE Doctor SET {columnName}=0 WHERE {columnName} is null");
                }

                cmdList.Add("UPDATE tblVersion SET Version=24");

                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }


    }
}
