/*
 * Raises the database to version 7 by widening Prescription.VD to NVARCHAR(8) and then writing 7
 * into tblVersion, with both statements sent in one ExecuteNonQuery call.
 */
using System;

using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update7
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The array size must equal the number of statements filled in below.
                string[] strQuery = new string[2];
                int i = 0;

                strQuery[i++] = @"ALTER TABLE Prescription ALTER COLUMN VD NVARCHAR(8)";

                strQuery[i++] = @"UPDATE tblVersion SET Version=7 WHERE ID=1";

                // If execution fails, error 467 is shown and false is returned.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(strQuery))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 467", ParizMessageIcon.Stop, "Error 467");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged to file and reported as error 468.
                Error.SaveToFile(ex, "Error 468");
                ParizMessage.ShowOkMessage("خطای شماره 468", ParizMessageIcon.Stop, "Error 468");
                return false;
            }
        }
    }
}
