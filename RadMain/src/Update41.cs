/*
 * Moves the database to version 41. It adds a bit column A_InLabCode to the Doctor table and
 * stamps tblVersion, both through one NonQuery call. It returns false after showing error 577 on a
 * failed call, or after logging and showing error 128 on an exception.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using DordeRa;
using System.Windows.Forms;
using RadMain.Update.Price;
using System.Linq;

namespace RadMain
{
    class Update41
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                // This runs for every program type.
                sqls.Add("ALTER TABLE Doctor ADD A_InLabCode bit");

                sqls.Add("UPDATE tblVersion SET Version=41");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }
    }
}
