/*
 * Moves the database to schema version 30 by setting the version row with ID 1. It returns true on
 * success and false after showing an error message on any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update30
    {
        /// <summary>
        /// تغییر دادن پایگاه داده
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                cmdArray.Add("UPDATE tblVersion SET Version=30 WHERE ID=1");
                // A false result from NonQuery is shown as error 839. An exception goes to the
                // catch below, which logs it to file and then shows error 840.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    // خطا در به روز رسانی برنامه
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.nok, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ee)
            {
                Error.SaveToFile(ee, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.nok, "Error 840");
                return false;
            }
        }
    }
}
