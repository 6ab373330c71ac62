/*
 * Brings the database to version 83 by clearing IsMainParam for one named parameter and then
 * stamping the version, in one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update83
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();
                // Sets IsMainParam to 0 only on the row named LoadDefaultFamilyForPatient. If no
                // such row exists, the update changes nothing and the batch still proceeds.
                cmd.Add("UPDATE Paramaters SET IsMainParam=0 WHERE ParamName='LoadDefaultFamilyForPatient'");

                cmd.Add("UPDATE tblVersion SET Version=83");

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
