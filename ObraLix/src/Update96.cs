/*
 * Creates the TbMedicalCostException table and records version 96; no rows are inserted.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update96
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();
                // All six columns are NOT NULL and ID is the primary key, so any later insert must
                // supply every value and a unique ID, with ServiceCode at most 12 characters. The
                // embedded line breaks and spaces are only layout inside the SQL text.
                cmdArray.Add("CREATE TABLE TbMedicalCostException(\r\n                    ID INT NOT NULL PRIMARY KEY,\r\n                    ServiceCode NVARCHAR(12) NOT NULL,\r\n                    SubInsCode INT NOT NULL,                    \r\n                    TotalCost INT NOT NULL,\r\n                    InsShare INT NOT NULL,\r\n                    PatientShare INT NOT NULL)");
                cmdArray.Add("UPDATE tblVersion SET Version=96");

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
