/*
 * Brings the database to version 86 by saving one setting through MedicalSettings and then writing
 * the version stamp.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update86
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();

                // This call runs before and apart from the batch, so it has already been made even
                // when the version update that follows fails.
                MedicalSettings.SetSetting("OptOutputEncoding", "0", false);

                cmd.Add("UPDATE tblVersion SET Version=86");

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
