/*
 * Moves the database to version 40. It gives PresDetail an ID column of type COUNTER, the Access
 * autonumber type, and makes that column the primary key. The version stamp follows in the same
 * NonQuery call. Failures return false after error 577 or error 128.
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
    class Update40
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                sqls.Add("ALTER TABLE PresDetail ADD COLUMN ID COUNTER");
                // The constraint names the ID column, so it has to follow the ALTER that creates
                // that column in the list.
                sqls.Add("ALTER TABLE PresDetail ADD CONSTRAINT PresDetail_PK_ID PRIMARY KEY (ID)");
                sqls.Add("UPDATE tblVersion SET Version=40");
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
