/*
 * Moves the database to version 30's successor, 31. It adds an int DoctorSpecialty column to
 * Prescription and stamps tblVersion, both in one NonQuery call. It returns false after showing
 * error 577 when NonQuery fails, or after logging and showing error 128 on an exception.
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
    class Update31
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                // The column is added for every program type, since there is no switch on
                // MedicalVars.programType here.
                sqls.Add("ALTER TABLE Prescription ADD DoctorSpecialty int");

                sqls.Add("UPDATE tblVersion SET Version=31");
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
