/*
 * Moves to version 23 after copying the K values stored on the Center row into the KValue
 * properties. ConvertKValue reads KValue, KValueJanbaz and KValuePrivate through Database.Query
 * into one DataRow. It assigns each value to both the technical and the professional K of its
 * kind. Only then is the version written: error 532 marks a failed read, 577 a failed write and
 * 128 an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DordeRa;
using BralaTix;
using System.Data;

namespace RadMain
{
    class Update23
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                // A failed read of Center stops the update before version 23 is recorded.
                if (ConvertKValue() == false)
                    return false;
              
                // The KValue assignments happen outside this batch, so a failure here leaves them
                // as they were set.
                cmdList.Add("UPDATE tblVersion SET Version=23");

                if (Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Error, "Error 128");
                return false;
            }
        }

        private static bool ConvertKValue()
        {
            string sqlKValue = "select KValue, KValueJanbaz, KValuePrivate from Center";
            DataRow drCenter;
            if (Database.Query(MedicalVars.dataConnectionString, sqlKValue, out drCenter) == false)
            {
                ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                return false;
            }
            // KValue is assigned unconditionally, while the Janbaz and private values are assigned
            // only when not null. A center with KValue 170000 and a null KValuePrivate sets
            // TechnicalK and ProfessionalK to 170000 and leaves both private K values unchanged.
            int n = Convert.ToInt32(drCenter["KValue"]);
            KValue.TechnicalK = n;
            KValue.ProfessionalK = n;

            if (!drCenter.IsNull("KValueJanbaz"))
            {
                int nJanbaz = Convert.ToInt32(drCenter["KValueJanbaz"]);
                KValue.JanbazTechnicalK = nJanbaz;
                KValue.JanbazProfessionalK = nJanbaz;
            }
            if (!drCenter.IsNull("KValuePrivate"))
            {
                int nPrivate = Convert.ToInt32(drCenter["KValuePrivate"]);
                KValue.PrivateTechnicalK = nPrivate;
                KValue.PrivateProfessionalK = nPrivate;
            }

            return true;
        }
    }
}
