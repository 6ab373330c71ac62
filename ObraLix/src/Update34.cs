/*
 * Adds the text column cardIndex, up to 20 characters, to prescription and raises the version to
 * 34, both in one ExecuteNonQuery call.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update34
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                cmdList.Add("ALTER TABLE prescription ADD cardIndex Text(20)");

                cmdList.Add("UPDATE tblVersion SET Version=34");

                // A false result shows error 577 and returns false; an exception is saved to file,
                // shown as error 578 and also returns false.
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
