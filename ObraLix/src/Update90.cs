/*
 * Clears the IsMainParam flag on the Paramaters row named NirooLowWeakCalc and records version 90,
 * reporting failure the same way as the other update steps.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update90
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();


                // string.Format with no arguments returns the text unchanged, but any brace added
                // to it would be read as a format item.
                cmdArray.Add(string.Format("UPDATE Paramaters SET IsMainParam=0 WHERE ParamName='NirooLowWeakCalc'"));

                cmdArray.Add("UPDATE tblVersion SET Version=90");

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
