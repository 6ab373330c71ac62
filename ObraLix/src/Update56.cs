/*
 * Copies the K values stored in the Center row into the KValue members, then stamps the database
 * version as 56. ConvertKValue runs first and directly, rather than through the command batch. The
 * only statement sent as a command is the version update. A false batch result shows error 577,
 * and an exception is saved to file and shows error 578.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;
using System.Data;

namespace ObraLix
{
    static class Update56
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                ConvertKValue();

                cmdList.Add("UPDATE tblVersion SET Version=56");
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

        static bool ConvertKValue()
        {
            // Only the Center row whose ID is 1 is read. If it is missing, error 532 is shown and
            // false is returned before any KValue member is set.
            string selectCommand = "select KValue, KValueJanbaz from Center WHERE ID=1";
            DataRow dr;
            bool found = MedicalVars.DataConnection.ExecuteQuery(selectCommand, out dr);
            if (!found)
            {
                ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Warning, "Error 532");
                return false;
            }

            // One KValue figure feeds all four government and general fields. For example, 120
            // sets each of them to 120.
            int k = Convert.ToInt32(dr["KValue"]);
            KValue.GovernmentTechnicalK = k;
            KValue.GovernmentProfessionalK = k;
            KValue.TechnicalK = k;
            KValue.ProfessionalK = k;

            // A null KValueJanbaz leaves the two Janbaz fields as they were.
            if (!dr.IsNull("KValueJanbaz"))
            {
                int jk = Convert.ToInt32(dr["KValueJanbaz"]);
                KValue.JanbazTechnicalK = jk;
                KValue.JanbazProfessionalK = jk;
            }

            return true;
        }
    }
}
