/*
 * Adds three visit insurance share columns to VisitGroup and Doctor and fills each as a total
 * minus a franchise, then stamps version 64. The list holds six statements per table plus the
 * version stamp, thirteen in all, sent in one ExecuteNonQuery call. A false result shows error
 * 577, and an exception is saved to file and shows error 578.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update64
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                string[] tables = { "VisitGroup", "Doctor" };

                foreach (string table in tables)
                {
                    // All three columns are added before any update for the same table, since each
                    // update writes one of them.
                    cmdList.Add(string.Format("ALTER TABLE {0} ADD NirooVisitInsShare Long Integer", table));
                    cmdList.Add(string.Format("ALTER TABLE {0} ADD JanbazVisitInsShare Long Integer", table));
                    cmdList.Add(string.Format("ALTER TABLE {0} ADD SoldierVisitInsShare Long Integer", table));

                    cmdList.Add(string.Format("UPDATE {0} SET NirooVisitInsShare=NirooVisitTotal-NirooVisitFranshiz", table));
                    // The Janbaz and Soldier shares read the NirooJanbaz and NirooSoldier columns.
                    // For example, a total of 800 and a franchise of 0 give a share of 800.
                    cmdList.Add(string.Format("UPDATE {0} SET JanbazVisitInsShare=NirooJanbazVisitTotal-NirooJanbazVisitFranshiz", table));
                    cmdList.Add(string.Format("UPDATE {0} SET SoldierVisitInsShare=NirooSoldierVisitTotal-NirooSoldierVisitFranshiz", table));
                }

                cmdList.Add("UPDATE tblVersion SET Version=64");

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
