/*
 * Moves the whole cost of every TbBaseVisitCost row with BaseDegreeCode 8 or 9 onto the patient
 * and records version 91.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update91
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();


                // BETWEEN is inclusive, so codes 8 and 9 both match. A row with TotalCost 300000
                // ends with InsShare 0 and PatientShare 300000.
                cmdArray.Add(string.Format("UPDATE TbBaseVisitCost SET InsShare=0, PatientShare=TotalCost WHERE BaseDegreeCode BETWEEN 8 AND 9"));

                cmdArray.Add("UPDATE tblVersion SET Version=91");

                if (DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
            #endregion
        }
    }
}
