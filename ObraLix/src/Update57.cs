/*
 * Adds the TbSalamatLimitation table and an AfterLimit flag on Prescription, then stamps version
 * 57, all in one ExecuteNonQuery batch. A false result shows error 577, and an exception is saved
 * to file and shows error 578.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update57
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // ID is AUTOINCREMENT, so inserts need not supply it. The other columns hold two
                // active flags, a limit method, one cost limit for all boxes and one for each
                // listed box.
                cmdList.Add(@"CREATE TABLE TbSalamatLimitation(ID AUTOINCREMENT CONSTRAINT TbSalamatLimitationPK PRIMARY KEY,
                    IsActive BIT,
                    IsActiveLimitation BIT,
                    LimitMethod INT,
                    LimitSalamtAllBoxCost INT,
                    LimitSalamtBox1Cost INT,
                    LimitSalamtBox2Cost INT,
                    LimitSalamtBox3Cost INT,
                    LimitSalamtBox4Cost INT,
                    LimitSalamtBox5Cost INT,
                    LimitSalamtBox7Cost INT
                    )");
                // Rows added later get AfterLimit false from the column default. The version stamp
                // stays last in the list.
                cmdList.Add("ALTER TABLE Prescription ADD COLUMN AfterLimit bit DEFAULT 0");
                cmdList.Add("UPDATE tblVersion SET Version=57");
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Warning, "Error 578");
                return false;
            }
        }
    }
}
