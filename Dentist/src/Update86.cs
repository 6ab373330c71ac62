/*
 * Moves the database to version 86 by rewriting the NirooNormalIndex and NirooJanbazIndex
 * parameters from the first DCenter row. It deletes both rows and inserts fresh ones, so any
 * values already stored are replaced rather than kept. All statements run in one NonQuery call
 * that ends with the version bump.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update86
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                string select = "select top 1 * from DCenter";
                DataRow dr = null;
                // A failed read is reported as error 116, and nothing is written.
                if (!Database.Query(MedicalVars.dataConnectionString, select, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 116", ParizMessageIcon.Error, "Error 116");
                    return false;
                }
                SortedList<string, string> paramSL = new SortedList<string, string>();
                // Null values and values below 1 become 1, and the result is written with
                // invariant culture; for example, a stored 0.8 is written as "1" and 1.5 as "1.5".
                double nirooNormalIndex = dr.IsNull("NirooIndex96") ? 0 : Convert.ToDouble(dr["NirooIndex96"]);
                if (nirooNormalIndex < 1)
                {
                    nirooNormalIndex = 1;
                }
                paramSL.Add("NirooNormalIndex", nirooNormalIndex.ToString("", CultureInfo.InvariantCulture));
                double nirooJanbazIndex = dr.IsNull("JanbazIndex96") ? 0 : Convert.ToDouble(dr["JanbazIndex96"]);
                if (nirooJanbazIndex < 1)
                {
                    nirooJanbazIndex = 1;
                }
                paramSL.Add("NirooJanbazIndex", nirooJanbazIndex.ToString("", CultureInfo.InvariantCulture));
                // The delete must come before the inserts in the batch; otherwise the new rows
                // would sit beside the old ones under the same ParamName.
                cmdArray.Add("DELETE FROM Paramaters WHERE ParamName='NirooNormalIndex' OR ParamName='NirooJanbazIndex'");
                foreach (var item in paramSL)
                {
                    cmdArray.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',1)", item.Key, item.Value));
                }
                cmdArray.Add("UPDATE tblVersion SET Version=86");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
