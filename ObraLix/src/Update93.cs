/*
 * Adds a TotalCostMilitaryPrivate column to TbBaseVisitCost and removes rows 115 to 122. It then
 * fills the new column for PriceTypeCode 2 rows by base degree and Under7Year, and records version
 * 93.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObraLix
{
    static class Update93
    {
        public static bool ChangeDatabase()
        {
            #region SQL Commands

            try
            {
                List<string> cmdArray = new List<string>();

                // The column must exist before the UPDATE statements below refer to it, so this
                // statement has to stay first. Rows that no later statement matches keep NULL in
                // the column.
                cmdArray.Add("ALTER TABLE TbBaseVisitCost ADD TotalCostMilitaryPrivate INT");

                cmdArray.Add("DELETE FROM TbBaseVisitCost WHERE ID BETWEEN 115 AND 122");

                cmdArray.Add("UPDATE TbBaseVisitCost SET TotalCostMilitaryPrivate=420000  WHERE PriceTypeCode=2 AND BaseDegreeCode=1");
                cmdArray.Add("UPDATE TbBaseVisitCost SET TotalCostMilitaryPrivate=650000  WHERE PriceTypeCode=2 AND BaseDegreeCode=2 AND Under7Year=0");
                // Under7Year<>0 matches any non-zero value, including -1. A NULL Under7Year fails
                // both =0 and <>0 and is left NULL. Example: PriceTypeCode 2, BaseDegreeCode 3 and
                // Under7Year 1 get 1000000.
                cmdArray.Add("UPDATE TbBaseVisitCost SET TotalCostMilitaryPrivate=800000  WHERE PriceTypeCode=2 AND BaseDegreeCode=2 AND Under7Year<>0");
                cmdArray.Add("UPDATE TbBaseVisitCost SET TotalCostMilitaryPrivate=850000  WHERE PriceTypeCode=2 AND BaseDegreeCode BETWEEN 3 AND 4 AND Under7Year=0");
                cmdArray.Add("UPDATE TbBaseVisitCost SET TotalCostMilitaryPrivate=1000000 WHERE PriceTypeCode=2 AND BaseDegreeCode BETWEEN 3 AND 4 AND Under7Year<>0");
                // Codes 5 to 7 ignore Under7Year, and codes above 7 get no value here.
                cmdArray.Add("UPDATE TbBaseVisitCost SET TotalCostMilitaryPrivate=900000  WHERE PriceTypeCode=2 AND BaseDegreeCode BETWEEN 5 AND 6 ");
                cmdArray.Add("UPDATE TbBaseVisitCost SET TotalCostMilitaryPrivate=1000000 WHERE PriceTypeCode=2 AND BaseDegreeCode=7 ");

                cmdArray.Add("UPDATE tblVersion SET Version=93");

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
