/*
 * Moves the schema to version 18 by sending the same two ALTER COLUMN statements on Prescription's
 * fname and lname that version 17 uses, followed by the version update, as one batch. Errors 577
 * and 578 mark a failed batch and an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update18
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE Prescription ALTER COLUMN fname NVARCHAR(40)");
                cmdArray.Add("ALTER TABLE Prescription ALTER COLUMN lname NVARCHAR(40)");

                // With no WHERE clause, every row of tblVersion is set to 18.
                cmdArray.Add("UPDATE tblVersion SET Version=18");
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
