/*
 * Rewrites six zero-padded service codes to their short form and records database version 4.
 * ChangeDatabase only passes on the result of UpdateDataBase, which builds one fixed batch of
 * statements and hands the whole array to Database.NonQuery in a single call. The ServiceDetail
 * ids change first, then the matching PresDetail MG values, then the version row. A false result
 * shows error 815, an exception is logged and shown as 816, and both return false.
 */
using System;
using BralaTix;
using DordeRa;

namespace Dentist
{
    public static class Update4
    {
        public static bool ChangeDatabase()
        {
            if (!UpdateDataBase()) return false;
            return true;
        }

        /// <summary>
        /// Upgrades to version 4 by removing the leading zeros from the six radiography codes, in
        /// both the catalogue and prescriptions.
        /// </summary>
        private static bool UpdateDataBase()
        {
            try
            {
                // Exactly 13 statements, which fills the array with no null left.
                string[] sql = new string[13];
                int i = 0;

                // Each WHERE matches only the padded form, so a second run changes nothing:
                // '0070300' becomes '70300', and no '0070300' row is left to match.
                sql[i++] = "UPDATE ServiceDetail SET id='70300' WHERE id='0070300'";
                sql[i++] = "UPDATE ServiceDetail SET id='70310' WHERE id='0070310'";
                sql[i++] = "UPDATE ServiceDetail SET id='70320' WHERE id='0070320'";
                sql[i++] = "UPDATE ServiceDetail SET id='70350' WHERE id='0070350'";
                sql[i++] = "UPDATE ServiceDetail SET id='70355' WHERE id='0070355'";
                sql[i++] = "UPDATE ServiceDetail SET id='170320' WHERE id='0170320'";

                // Prescriptions receive the same mapping, so MG still matches a ServiceDetail id.
                sql[i++] = "UPDATE PresDetail SET MG='70300' WHERE MG='0070300'";
                sql[i++] = "UPDATE PresDetail SET MG='70310' WHERE MG='0070310'";
                sql[i++] = "UPDATE PresDetail SET MG='70320' WHERE MG='0070320'";
                sql[i++] = "UPDATE PresDetail SET MG='70350' WHERE MG='0070350'";
                sql[i++] = "UPDATE PresDetail SET MG='70355' WHERE MG='0070355'";
                sql[i++] = "UPDATE PresDetail SET MG='170320' WHERE MG='0170320'";

                // The version update comes last in the array, after all twelve code rewrites.
                sql[i++] = "UPDATE tblVersion SET Version=4 WHERE ID=1";

                if (!Database.NonQuery(MedicalVars.dataConnectionString, sql))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 815", ParizMessageIcon.Error, "Error 815");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Error 816 is for thrown exceptions, while error 815 is for NonQuery returning
                // false.
                Error.SaveToFile(ex, "Error 816");
                ParizMessage.ShowOkMessage("خطای شماره 816", ParizMessageIcon.Error, "Error 816");
                return false;
            }
        }
    }
}
