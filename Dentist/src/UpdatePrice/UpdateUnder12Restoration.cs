/*
 * Rebuilds the TbNirooCostGroupAdv rows for cost groups 107 to 114 under cost version 30. It
 * queues one delete, then eight inserts in one of two pricing modes, and sends the whole batch
 * through Database.NonQuery. It then shows either a success message or error 577.
 */
using System;
using DordeRa;

using System.Collections.Generic;

namespace Dentist.UpdatePrice
{
    class UpdateUnder12Restoration
    {
        internal static bool UpdatePrice(bool saveCustomePrice)
        {
            List<string> cmdArray = new List<string>();
            int costVersion = 30;
            // The delete must come first in the batch so the inserts do not add a second row per
            // group. Its literal 30 must stay equal to costVersion.
            cmdArray.Add("DELETE FROM TbNirooCostGroupAdv WHERE CostGroupCode BETWEEN 107 AND 114 AND CostVersion=30");
            if (saveCustomePrice)
            {
                // Custom mode stores a fixed Cost per group, with KValue and MatCost at zero and
                // CenterDegreeCalc turned off.
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 107, costVersion, 0, 0, 0, 1.5, "2", false, 1869215);
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 108, costVersion, 0, 0, 0, 1.5, "2", false, 2439656);
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 109, costVersion, 0, 0, 0, 1.5, "2", false, 2720188);
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 110, costVersion, 0, 0, 0, 1.5, "2", false, 3070121);
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 111, costVersion, 0, 0, 0, 1.5, "2", false, 2136105);
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 112, costVersion, 0, 0, 0, 1.5, "2", false, 2705546);
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 113, costVersion, 0, 0, 0, 1.5, "2", false, 3192802);
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 114, costVersion, 0, 0, 0, 1.5, "2", false, 3505302);
            }
            else
            {
                // Default mode leaves Cost at 0 and supplies KValue and MatCost instead, with
                // CenterDegreeCalc at its default of true.
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 107, costVersion, 85, 378215, 0, 1.5, "2");
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 108, costVersion, 116, 402656, 0, 1.5, "2");
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 109, costVersion, 130, 452188, 0, 1.5, "2");
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 110, costVersion, 143, 571121, 0, 1.5, "2");
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 111, costVersion, 94, 498105, 0, 1.5, "2");
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 112, costVersion, 125, 521546, 0, 1.5, "2");
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 113, costVersion, 151, 546802, 0, 1.5, "2");
                InsertIntoTbNirooCostGroupAdv(ref cmdArray, 114, costVersion, 167, 586302, 0, 1.5, "2");
            }
            // On failure the method returns false and does not retry; the queued commands are not
            // kept after this call.
            if (!BralaTix.Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
            {
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                return false;
            }
            BralaTix.ParizMessage.ShowOkMessage("تغییرات تعرفه ترمیم دائمی زیر 12 سال انجام شد", BralaTix.ParizMessageIcon.Information, "تغییر تعرفه");
            return true;
        }

        /// <summary>
        /// Appends one insert statement to the list without running it. Values are written straight
        /// into the SQL text, the bool becomes 1 or 0, and serviceSpecial is trimmed and quoted.
        /// For example, 107, 30, 85, 378215, 0, 1.5, "2" yields
        /// values(107,30,85,378215,0,1.5,'2',1,0) when the current culture writes 1.5 with a dot.
        /// </summary>
        private static void InsertIntoTbNirooCostGroupAdv(ref List<string> cmdArray, int costGroupCode,
            int costVersion, double kValue, int matCost, int labCost, double specialIndex, string serviceSpecial,
            bool CenterDegreeCalc = true, int cost = 0)
        {
            string sql = string.Format("insert into TbNirooCostGroupAdv(CostGroupCode,CostVersion,KValue," +
                "MatCost,LabCost,SpecialIndex,ServiceSpecial,CenterDegreeCalc,Cost) values" +
                "({0},{1},{2},{3},{4},{5},'{6}',{7},{8})",
                costGroupCode, costVersion, kValue, matCost, labCost, specialIndex, serviceSpecial.Trim(),
                CenterDegreeCalc ? 1 : 0, cost);
            cmdArray.Add(sql);
        }
    }
}
