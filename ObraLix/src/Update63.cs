/*
 * Adds SalamatVisitInsShare to VisitGroup and Doctor and sets it from each table's KhadamatVisit
 * columns, then stamps version 63. All five statements go in one ExecuteNonQuery batch.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update63
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                string[] tables = { "VisitGroup", "Doctor" };

                // For each table, the ALTER is listed before its UPDATE, because the update writes
                // the new column. For example, a total of 1000 and a franchise of 300 give a share
                // of 700, and a null in either gives null.
                foreach (string table in tables)
                {
                    cmdList.Add(string.Format("ALTER TABLE {0} ADD SalamatVisitInsShare Long Integer", table));
                    cmdList.Add(string.Format("UPDATE {0} SET SalamatVisitInsShare=KhadamatVisitTotal-KhadamatVisitFranshiz", table));
                }

                cmdList.Add("UPDATE tblVersion SET Version=63");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Warning, "Error 578");
                return false;
            }
        }
    }
}
