/*
 * Brings the database to version 84 by clearing IsMainParam for two named parameters and then
 * stamping the version, in one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update84
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();
                // The OR test covers both names in one statement, and a name already at 0 is
                // simply set to 0 again.
                cmd.Add("UPDATE Paramaters SET IsMainParam=0 WHERE (ParamName='LoadDefaultFamilyForPatient' OR ParamName='ShowAlarmForBlankPatientName')");

                cmd.Add("UPDATE tblVersion SET Version=84");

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
