/*
 * Moves the schema to version 9 by adding an INT specialty column to Doctor and VisitGroup,
 * filling it, and writing the version row with ID 1, all in one ExecuteNonQuery call. Error 471
 * marks a failed batch and 472 a logged exception.
 */
using System;
using BralaTix;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update9
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The array is sized for exactly the seven statements below. Adding one without
                // growing it throws IndexOutOfRangeException, which is reported as error 472.
                string[] cmdArray = new string[7];
                int i = 0;

                //Doctor
                cmdArray[i++] = "ALTER TABLE Doctor ADD specialty INT";
                //VisitGroup
                cmdArray[i++] = "ALTER TABLE VisitGroup ADD specialty INT";

                cmdArray[i++] = "UPDATE Doctor SET specialty=1";
                // All doctors get specialty 1. Visit groups 2 and 3 get specialties 2 and 3, and
                // groups with any other id get 1.
                cmdArray[i++] = "UPDATE VisitGroup SET specialty=1 where id<>2 and id<>3";
                cmdArray[i++] = "UPDATE VisitGroup SET specialty=2 where id=2";
                cmdArray[i++] = "UPDATE VisitGroup SET specialty=3 where id=3";

                cmdArray[i++] = "UPDATE tblVersion SET Version=9 WHERE ID=1";
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 471", ParizMessageIcon.Error, "Error 471");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 472");
                ParizMessage.ShowOkMessage("خطای شماره 472", ParizMessageIcon.Error, "Error 472");
                return false;
            }
        }
    }
}
