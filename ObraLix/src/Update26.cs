/*
 * Adds the bit column IsSurgery to ServiceDetail2, sets it to 0 on every existing row and raises
 * the version to 26, all in one ExecuteNonQuery call. Failures show error 577 or 578 and return
 * false.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update26
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                cmdList.Add("ALTER TABLE ServiceDetail2 ADD IsSurgery bit");
                // Gives every existing row an explicit 0 rather than leaving the new column unset.
                cmdList.Add("UPDATE ServiceDetail2 SET IsSurgery = 0");

                cmdList.Add("UPDATE tblVersion SET Version=26");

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
