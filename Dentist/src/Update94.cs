/*
 * Moves the database schema version to 94 with no other change: a single UPDATE on tblVersion goes
 * through Database.NonQuery, and any failure is shown to the user and returned as false.
 */
using BralaTix;
using DordeRa;

using System;

using System.Collections.Generic;

using System.Windows.Forms;

namespace Dentist
{
    internal static class Update94
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var list = new List<string>();

                list.Add("UPDATE tblVersion SET Version=94");
                // A false result from NonQuery shows error 577 and stops here; exceptions are
                // saved to file and shown as error 840 instead.
                if (Database.NonQuery(MedicalVars.dataConnectionString, list.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
