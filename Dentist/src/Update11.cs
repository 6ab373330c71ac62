/*
 * Moves the database to schema version 11 by running three SQL commands in one Database.NonQuery
 * call: add a janbaz bit column to Prescription, fill it, and stamp tblVersion. Returns true on
 * success, or false after showing error 327 or 328.
 */
using System;
using System.Windows.Forms;
using BralaTix;
using MedicalResource;
using DordeRa;

namespace Dentist
{
    static class Update11
    {
        public static bool ChangeDatabase()
        {
            try
            {
                string[] cmd_list = new string[3];
                int i = 0;

                //اسنباط جانبازي به نسخ
                cmd_list[i++] = "ALTER TABLE Prescription ADD janbaz Bit";
                // The column just added has no value in existing rows, so each one gets an
                // explicit 0 here.
                cmd_list[i++] = "UPDATE Prescription SET janbaz=0";


                cmd_list[i++] = "UPDATE tblVersion SET Version=11 WHERE ID=1";


                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmd_list))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 327", ParizMessageIcon.Error, "Error 327");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 328");
                ParizMessage.ShowOkMessage("خطای شماره 328", ParizMessageIcon.Error, "Error 328");
                return false;
            }
        }
    }
}
