/*
 * Moves the database to version 85 by copying settings from the first DCenter row into the
 * Paramaters table and setting two government prices. It reads DCenter, turns chosen columns into
 * name/value strings in a SortedList, reads the existing ParamName values, and queues an insert
 * only for names not yet present. The inserts, price updates and version bump go to one NonQuery
 * call. Once that succeeds, system parameters are reloaded and the two Niroo indexes are kept at 1
 * or more in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update85
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                string select = "select top 1 * from DCenter";
                DataRow dr = null;
                // Only the first DCenter row is read. A failed query is reported as error 116 and
                // ends the update before anything is written.
                if (!Database.Query(MedicalVars.dataConnectionString, select, out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 116", ParizMessageIcon.Error, "Error 116");
                    return false;
                }

                SortedList<string, string> paramSL = new SortedList<string, string>();
                // A null K column falls back to 0; for example, a null salamatPrivateK is stored
                // as the string "0".
                int salamatGovernmentK = dr.IsNull("salamatGovernmentK") ? 0 : Convert.ToInt32(dr["salamatGovernmentK"]);
                paramSL.Add("SalamatGovernmentK", salamatGovernmentK.ToString());
                int salamatPrivateK = dr.IsNull("salamatPrivateK") ? 0 : Convert.ToInt32(dr["salamatPrivateK"]);
                paramSL.Add("SalamatPrivateK", salamatPrivateK.ToString());
                // A null or false salamatGovernmentPriceFlag selects Day and true selects Special;
                // the enum is stored as its integer value.
                UpdatePrice.VisitPriceType salamatCalcType = dr.IsNull("salamatGovernmentPriceFlag") || !Convert.ToBoolean(dr["salamatGovernmentPriceFlag"]) ? UpdatePrice.VisitPriceType.Day : UpdatePrice.VisitPriceType.Special;
                paramSL.Add("SalamatCalcType", ((int)salamatCalcType).ToString());
                double nirooNormalIndex = dr.IsNull("NirooIndex96") ? 0 : Convert.ToDouble(dr["NirooIndex96"]);
                // Values under 1, including the 0 used for null, are raised to 1; for example, 0.5
                // becomes 1 and 1.25 stays 1.25.
                if (nirooNormalIndex < 1)
                {
                    nirooNormalIndex = 1;
                }
                // Invariant culture keeps the decimal separator a dot, so 1.25 is written as
                // "1.25" whatever the machine's culture is.
                paramSL.Add("NirooNormalIndex", nirooNormalIndex.ToString("", CultureInfo.InvariantCulture));
                double nirooJanbazIndex = dr.IsNull("JanbazIndex96") ? 0 : Convert.ToDouble(dr["JanbazIndex96"]);
                if (nirooJanbazIndex < 1)
                {
                    nirooJanbazIndex = 1;
                }
                paramSL.Add("NirooJanbazIndex", nirooJanbazIndex.ToString("", CultureInfo.InvariantCulture));
                // The flag is stored as "1" or "0", and null counts as false.
                bool calcIndexForSoldier = dr.IsNull("CalcSoldeirZarib") ? false : Convert.ToBoolean(dr["CalcSoldeirZarib"]);
                paramSL.Add("CalcIndexForSoldier", calcIndexForSoldier ? "1" : "0");
                select = "select ParamName from Paramaters";
                DataTable dtb = null;
                if (!Database.Query(MedicalVars.dataConnectionString, select, out dtb))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 116", ParizMessageIcon.Error, "Error 116");
                    return false;
                }
                List<string> paramList = new List<string>();
                foreach (DataRow de in dtb.Rows)
                {
                    paramList.Add(de[0].ToString());
                }
                // Names already in Paramaters are skipped, so their existing values are left
                // unchanged. For example, if NirooNormalIndex exists, only the missing names are
                // queued for insert.
                foreach (var item in paramSL)
                {
                    if (!paramList.Contains(item.Key))
                    {
                        cmdArray.Add(string.Format("Insert into Paramaters(ParamName,ParamValue,IsMainParam) values('{0}','{1}',1)",
                            item.Key, item.Value));
                    }
                }
                cmdArray.Add("update priceGroup set governmentPrice=127000 where (gid=10) or(gid=1010)");
                cmdArray.Add("update priceGroup set governmentPrice=159000 where (gid=20) or(gid=1020)");
                cmdArray.Add("UPDATE tblVersion SET Version=85");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                //ReloadParamaters
                Parameters.ReloadSystemParameters();
                if (Parameters.NirooNormalIndex < 1)
                    Parameters.NirooNormalIndex = 1;
                if (Parameters.NirooJanbazIndex < 1)
                    Parameters.NirooJanbazIndex = 1;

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
