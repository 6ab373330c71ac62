/*
 * Moves the schema to version 17 by changing Prescription's fname and lname to NVARCHAR(40) and
 * writing the version row with ID 1, all in one ExecuteNonQuery batch. Error 577 marks a failed
 * batch and 578 a logged exception, and either returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update17
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                
                cmdArray.Add("ALTER TABLE Prescription ALTER COLUMN fname NVARCHAR(40)");
                cmdArray.Add("ALTER TABLE Prescription ALTER COLUMN lname NVARCHAR(40)");

                cmdArray.Add("UPDATE tblVersion SET Version=17 WHERE ID=1");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
