/*
 * Moves three contract values from DCenter into a new Insurance.ContractCode column, then drops
 * those three DCenter columns and three more. The values are read first with a separate Query,
 * because the batch that follows removes the columns they come from. BID goes to insurance 104, B1
 * to 103 and B2 to 105, and the batch ends by setting tblVersion to 60.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MedicalResource;
using BralaTix;
using DordeRa;
using System.Data;

namespace Dentist
{
    static class Update60
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                string query = "select BID,B1,B2 from DCenter";
                DataRow dr = null;
                string BID = "";
                string B1 = "";
                string B2 = "";

                if (!Database.Query(MedicalVars.dataConnectionString, query, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Stop, "Error 839");
                    return false;
                }
                // A null column leaves its variable as the empty string, so that insurance gets an
                // empty ContractCode rather than a null.
                if (!dr.IsNull("BID"))
                    BID = dr["BID"].ToString();
                if (!dr.IsNull("B1"))
                    B1 = dr["B1"].ToString();
                if (!dr.IsNull("B2"))
                    B2 = dr["B2"].ToString();

                // The column is added at the start of the batch so it exists before the UPDATE
                // statements that fill it.
                cmdArray.Add("ALTER TABLE Insurance ADD ContractCode nvarchar(20)");

                cmdArray.Add("ALTER TABLE DCenter DROP COLUMN BID");
                cmdArray.Add("ALTER TABLE DCenter DROP COLUMN B1");
                cmdArray.Add("ALTER TABLE DCenter DROP COLUMN B2");
                cmdArray.Add("ALTER TABLE DCenter DROP COLUMN F1");
                cmdArray.Add("ALTER TABLE DCenter DROP COLUMN F2");
                cmdArray.Add("ALTER TABLE DCenter DROP COLUMN F3");

                // Doubling each apostrophe keeps a value such as O'B a valid SQL literal, written
                // as 'O''B'.
                cmdArray.Add(string.Format("UPDATE Insurance SET ContractCode='{0}' WHERE ID=103", B1.Replace("'", "''")));
                cmdArray.Add(string.Format("UPDATE Insurance SET ContractCode='{0}' WHERE ID=104", BID.Replace("'", "''")));
                cmdArray.Add(string.Format("UPDATE Insurance SET ContractCode='{0}' WHERE ID=105", B2.Replace("'", "''")));

                cmdArray.Add("UPDATE tblVersion SET Version=60 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Stop, "Error 839");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Stop, "Error 840");
                return false;
            }
        }
    }
}
