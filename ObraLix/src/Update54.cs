/*
 * Adds two 20-character text columns to Insurance2 and sets the version to 54, with all three
 * statements sent in one ExecuteNonQuery batch. No column check runs first, and a failure shows a
 * numbered error and returns false.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update54
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // Both new columns start empty for existing rows, and neither statement fills
                // them.
                cmdList.Add("alter table Insurance2 add ContractCodeSpecialist Text(20)");
                cmdList.Add("alter table Insurance2 add ContractCodeSuperSpecialist Text(20)");
                cmdList.Add("UPDATE tblVersion SET Version=54");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");

                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
