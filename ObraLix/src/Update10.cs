/*
 * Moves the schema to version 10 by queuing five statements and sending them in one
 * ExecuteNonQuery call. Center gains B32 copied from B3, Prescription gains janbaz set to 0, and
 * the version row with ID 1 becomes 10. A failed batch shows error 473 and an exception is logged
 * and shown as 474; both return false.
 */
using System;
using BralaTix;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update10
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The array size must equal the number of statements. One more assignment without
                // growing it would throw IndexOutOfRangeException, which the catch reports as
                // error 474.
                string[] cmdArray = new string[5];
                int i = 0;

                //Center
                cmdArray[i++] = "ALTER TABLE Center ADD B32 TEXT(20)";
                cmdArray[i++] = "UPDATE Center SET B32=B3";

                //Prescription
                cmdArray[i++] = "ALTER TABLE Prescription ADD janbaz Bit";
                cmdArray[i++] = "UPDATE Prescription SET janbaz=0";

                cmdArray[i++] = "UPDATE tblVersion SET Version=10 WHERE ID=1";
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 473", ParizMessageIcon.Error, "Error 473");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 474");
                ParizMessage.ShowOkMessage("خطای شماره 474", ParizMessageIcon.Error, "Error 474");
                return false;
            }
        }
    }
}
