/*
 * Moves the schema to version 13 by adding the bit column paraClinicFlag to Prescription and
 * sending it, its reset to 0 and the version update as one batch. Error 573 marks a failed batch
 * and 574 a logged exception; both return false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update13
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE Prescription ADD paraClinicFlag Bit");
                // Existing rows get 0 here because the new column starts out null in them.
                cmdArray.Add("UPDATE Prescription SET paraClinicFlag=0");

                cmdArray.Add("UPDATE tblVersion SET Version=13 WHERE ID=1");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 573", BralaTix.ParizMessageIcon.Error, "Error 573");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 574");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 574", BralaTix.ParizMessageIcon.Error, "Error 574");
                return false;
            }
        }
    }
}
