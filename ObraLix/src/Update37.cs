/*
 * Adds the int column JanbazTotalCost to ServiceDetail2 only if it is not already there, then
 * raises the version to 37 in one ExecuteNonQuery call.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Data;

namespace ObraLix
{
    // Single transaction
    internal static class Update37
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                // The condition 1=2 matches no row, so the query returns only the table's columns,
                // which the check below reads.
                var query = "select * from ServiceDetail2 where 1=2";
                // A failed read shows error 532 and returns false before any statement is sent.
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(query, out DataTable table))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 532", default(ParizMessageIcon), "Error 532");
                    return false;
                }

                // When the column already exists, the batch holds only the version update.
                if (!table.Columns.Contains("JanbazTotalCost"))
                {
                    cmdList.Add("alter table ServiceDetail2 add JanbazTotalCost int");
                }

                cmdList.Add("UPDATE tblVersion SET Version=37");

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
