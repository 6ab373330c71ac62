/*
 * Brings the database to version 82 by changing a service code on matching ServiceDetail2 rows and
 * then stamping the version, in one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update82
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();
                // Only rows with code 230014 whose sname contains the given word change to 230019,
                // and any other row with code 230014 keeps it.
                cmd.Add("UPDATE ServiceDetail2 SET scode='230019' WHERE scode='230014' AND sname like '%مخصوص%'");

                cmd.Add("UPDATE tblVersion SET Version=82");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmd.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;

            }
            catch (Exception x)
            {
                Error.SaveToFile(x, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }
    }
}
