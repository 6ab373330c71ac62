/*
 * Moves the database to version 43. It adds a Text(10) column TestResult to PresDetail and stamps
 * tblVersion in one NonQuery call. It returns false after error 577 when the call fails, or after
 * logging and showing error 128 on an exception.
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
    class Update43
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                // The column is added regardless of program type.
                sqls.Add("ALTER TABLE PresDetail ADD TestResult Text(10)");

                sqls.Add("UPDATE tblVersion SET Version=43");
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
