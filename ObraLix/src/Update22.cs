/*
 * Moves the schema to version 22 by setting codeType to 0 on ServiceDetail2 rows outside group 14
 * whose codeType is still null, then writing the version in the same batch. Errors 577 and 578
 * mark a failed batch and an exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update22
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                // The null test leaves alone any row that already holds a code type, such as the
                // value 1 given to the service list loaded in version 21.
                cmdArray.Add("update servicedetail2 set codetype=0 where gid<>14 and codetype is null");

                cmdArray.Add("UPDATE tblVersion SET Version=22");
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
