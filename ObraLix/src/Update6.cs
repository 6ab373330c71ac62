/*
 * Widens Prescription.SN to NVARCHAR(20) and sets tblVersion to 6 in one ExecuteNonQuery call; a
 * failed write shows error 465, an exception is logged and shown as 466, and both return false.
 */
using System;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update6
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The array holds exactly two commands, with the column change first and the
                // version update last.
                string[] arrComm = new string[2];
                int i = 0;
                arrComm[i++] = "ALTER TABLE Prescription ALTER COLUMN SN NVARCHAR(20)";
                arrComm[i++] = "UPDATE tblVersion SET Version=6 WHERE ID=1";

                if (!MedicalVars.DataConnection.ExecuteNonQuery(arrComm))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 465", BralaTix.ParizMessageIcon.Hand, "Error 465");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 466");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 466", BralaTix.ParizMessageIcon.Hand, "Error 466");
                return false;
            }

        }


    }
}
