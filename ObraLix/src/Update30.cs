/*
 * Changes only the schema version, setting it to 30 through a single ExecuteNonQuery call. A false
 * result shows error 577, an exception is saved and shown as error 578, and both return false.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update30
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                // The list holds just this statement, so the step only moves the stored version
                // forward.
                cmdList.Add("UPDATE tblVersion SET Version=30");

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
