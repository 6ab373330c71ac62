/*
 * Moves the schema to version 15 by adding three 50-character text columns to Cover:
 * taminBankBranch, taminDoctorSpecialty and city. The version is written in the same batch. Error
 * 577 marks a failed batch and 578 a logged exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update15
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                
                // No UPDATE follows these ADDs, so existing Cover rows keep null in all three new
                // columns.
                cmdArray.Add("ALTER TABLE Cover ADD taminBankBranch TEXT(50)");
                cmdArray.Add("ALTER TABLE Cover ADD taminDoctorSpecialty TEXT(50)");
                cmdArray.Add("ALTER TABLE Cover ADD city TEXT(50)");

                cmdArray.Add("UPDATE tblVersion SET Version=15 WHERE ID=1");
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
