/*
 * Moves the database to version 88 by adding a FileName column to InsuranceDetail and filling it
 * for rows 1051 to 1058, each with its own text file name. The column is added first in the same
 * batch because every later statement writes to it.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update88
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // Unlike Update90, nothing here checks whether the column already exists before
                // adding it.
                cmdArray.Add("alter table InsuranceDetail add FileName NVARCHAR(50)");
                // Each ID gets one name. Rows outside 1051 to 1058 keep a null FileName.
                cmdArray.Add("update InsuranceDetail set FileName='NOS1.TXT' where ID=1051");
                cmdArray.Add("update InsuranceDetail set FileName='NOS15.TXT' where ID=1052");
                cmdArray.Add("update InsuranceDetail set FileName='NOS3.TXT' where ID=1053");
                cmdArray.Add("update InsuranceDetail set FileName='NOS4.TXT' where ID=1054");
                cmdArray.Add("update InsuranceDetail set FileName='NOS5.TXT' where ID=1055");
                cmdArray.Add("update InsuranceDetail set FileName='NOS9.TXT' where ID=1056");
                cmdArray.Add("update InsuranceDetail set FileName='NOS10.TXT' where ID=1057");
                cmdArray.Add("update InsuranceDetail set FileName='NOS18.TXT' where ID=1058");

                // The version bump comes after all eight file-name updates in the batch.
                cmdArray.Add("UPDATE tblVersion SET Version=88");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
