/*
 * Deletes ServiceDetail rows whose code is all zeros in either the 7-digit or 10-digit form, the
 * shapes the padding in the lab catalogue load gives a code of 0. It sets the version to 2 in the
 * same NonQuery batch. Failure returns false, after warning 127 for a false batch result or after
 * logging and showing 128 for an exception.
 */
using System;
using System.Collections.Generic;

using MedicalResource;
using BralaTix;
using DordeRa;

namespace RadMain
{
    class UpdateLab2
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();

                cmdlist.Add(string.Format("delete from {0}ServiceDetail where scode='0000000' or scode='0000000000'", MedicalVars.dbPrefix));
                cmdlist.Add("UPDATE tblVersion SET Version=2");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Warning, "Error 127");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }
    }
}
