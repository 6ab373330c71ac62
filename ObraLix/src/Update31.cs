/*
 * Adds patient detail columns and eleven sickness flags to prescription and raises the version to
 * 31, sending all twenty-two statements to ExecuteNonQuery in one call. No existing rows are
 * updated, so this code sets no values in the new columns.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update31
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                // Text sizes cap each column: nationalCode holds up to 10 characters and birthDate
                // up to 8.
                cmdList.Add("ALTER TABLE prescription ADD nationalCode Text(10)");
                cmdList.Add("ALTER TABLE prescription ADD fatherName Text(50)");
                cmdList.Add("ALTER TABLE prescription ADD phones Text(255)");
                cmdList.Add("ALTER TABLE prescription ADD address Text(255)");
                cmdList.Add("ALTER TABLE prescription ADD birthDate Text(8)");
                cmdList.Add("ALTER TABLE prescription ADD fileNumber Text(20)");
                cmdList.Add("ALTER TABLE prescription ADD history Text(255)");
                // comments uses LONGTEXT and is the one column here not limited to 255 characters
                // or fewer.
                cmdList.Add("ALTER TABLE prescription ADD comments LONGTEXT");
                cmdList.Add("ALTER TABLE prescription ADD job Text(50)");
                cmdList.Add("ALTER TABLE prescription ADD drugs Text(255)");
                // The loop runs with i from 1 to 11 inclusive, adding bit columns sickness1
                // through sickness11.
                for (int i = 1; i <= 11; i++)
                {
                    cmdList.Add($"ALTER TABLE prescription ADD sickness{i.ToString()} Bit");
                }

                cmdList.Add("UPDATE tblVersion SET Version=31");

                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }
    }
}
