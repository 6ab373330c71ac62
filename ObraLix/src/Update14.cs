/*
 * Moves the schema to version 14 by adding the bit column isUserCode to ServiceDetail2, zeroing it
 * in all existing rows and writing the version, all in one ExecuteNonQuery batch. A false result
 * from the batch shows error 575; an exception is logged and shown as 576.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update14
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                //service
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD isUserCode Bit");
                // Existing services are set to 0 here so that they hold a value rather than null
                // in the new column.
                cmdArray.Add("UPDATE ServiceDetail2 SET isUserCode=0");

                
                cmdArray.Add("UPDATE tblVersion SET Version=14 WHERE ID=1");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 575", BralaTix.ParizMessageIcon.Error, "Error 575");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 576");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 576", BralaTix.ParizMessageIcon.Error, "Error 576");
                return false;
            }
        }
    }
}
