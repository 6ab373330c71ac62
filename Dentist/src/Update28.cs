/*
 * Adds a bit column WeakState to the DCenter table, sets it to 0 on existing rows and records
 * schema version 28, all sent as one batch. It returns true on success; on failure it shows an
 * error message and returns false.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using DordeRa;

namespace Dentist
{
    static class Update28
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> queries = new List<string>();

                // The ALTER has to come first in the batch, because the UPDATE after it refers to
                // the new column.
                queries.Add(string.Format("ALTER TABLE DCenter Add WeakState Bit"));
                queries.Add(string.Format("UPDATE DCenter SET WeakState=0"));
                queries.Add("UPDATE tblVersion SET Version=28 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, queries.ToArray()))
                {
                    // Error 839 means NonQuery reported failure. Error 840 below covers
                    // exceptions, which are also written to a file.
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
