/*
 * Brings the database to version 80 by writing only the version stamp.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update80
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();

                // The only statement in the batch, so a failure here leaves the stored version
                // unchanged and returns false.
                cmd.Add("UPDATE tblVersion SET Version=80");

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
