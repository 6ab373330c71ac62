/*
 * Moves the database to version 34 without any schema or data change. The list holds only the
 * tblVersion update, which is sent through NonQuery. A failed call shows error 577, and an
 * exception is logged and shown as error 128; both return false.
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
    class Update34
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();

                sqls.Add("UPDATE tblVersion SET Version=34");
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
