/*
 * Moves the schema to version 12 by adding the Prescription columns komitehRefer and
 * komitehReferFlag, setting the flag to 0 and seeding the refer text. These go with the version
 * update in one ExecuteNonQuery batch; error 571 marks a failed batch and 572 a logged exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update12
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE Prescription ADD komitehRefer TEXT(50)");
                cmdArray.Add("ALTER TABLE Prescription ADD komitehReferFlag Bit");
                cmdArray.Add("UPDATE Prescription SET komitehReferFlag=0");
                // Fills komitehRefer in every existing prescription with NN converted to text by
                // CStr. It has to come after the ADD above so the column exists.
                cmdArray.Add("UPDATE Prescription SET komitehRefer=CStr(NN)");

                cmdArray.Add("UPDATE tblVersion SET Version=12 WHERE ID=1");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 571", BralaTix.ParizMessageIcon.Error, "Error 571");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 572");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 572", BralaTix.ParizMessageIcon.Error, "Error 572");
                return false;
            }
        }
    }
}
