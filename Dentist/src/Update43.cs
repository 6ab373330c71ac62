/*
 * Moves the database to version 43 by adding patient-record columns to prescription. These are
 * text fields of fixed sizes, one long-text comments field and eleven bit flags. All ALTER
 * statements and the version stamp are sent in a single NonQuery call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update43
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                cmdArray.Add("ALTER TABLE prescription ADD nationalCode Text(10)");
                cmdArray.Add("ALTER TABLE prescription ADD fatherName Text(50)");
                cmdArray.Add("ALTER TABLE prescription ADD phones Text(255)");
                cmdArray.Add("ALTER TABLE prescription ADD address Text(255)");
                // Eight characters fit a date written as eight digits with no separators.
                cmdArray.Add("ALTER TABLE prescription ADD birthDate Text(8)");
                cmdArray.Add("ALTER TABLE prescription ADD fileNumber Text(20)");
                cmdArray.Add("ALTER TABLE prescription ADD history Text(255)");
                // LONGTEXT gives comments no 255-character cap, unlike the other text columns.
                cmdArray.Add("ALTER TABLE prescription ADD comments LONGTEXT");
                cmdArray.Add("ALTER TABLE prescription ADD job Text(50)");
                cmdArray.Add("ALTER TABLE prescription ADD drugs Text(255)");
                // The loop runs for i = 1 through 11 and adds sickness1 to sickness11.
                for (int i = 1;i<=11; i++)
                {
                    cmdArray.Add(String.Format("ALTER TABLE prescription ADD sickness{0} Bit",i.ToString()));
                }

                cmdArray.Add("UPDATE tblVersion SET Version=43"); 
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Warning, "Error 840");
                return false;
            }
        }

    }
}
