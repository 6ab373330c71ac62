/*
 * Moves the database to version 37. It opens the yearly price update form for
 * CalculateYear.Year99Dey and then writes the version stamp through NonQuery. Failures return
 * false after error 577 or, for exceptions, after logging and showing error 128.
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
    class Update37
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();

                sqls.Add("UPDATE tblVersion SET Version=37");
                // ShowUpdateForm runs before NonQuery, so the form works while tblVersion still
                // holds the old version. If the later NonQuery fails, false is returned after the
                // form has already run.
                UpdateYearPrice.ShowUpdateForm(CalculateYear.Year99Dey, true, true);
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
