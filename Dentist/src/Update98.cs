/*
 * Adds 20 rows to TbNirooCostGroupAdv, one for each pair of cost group 126 to 129 and cost version
 * 25 to 29, then sets the database version to 98. Each row has KValue 0, MatCost 0, LabCost 0,
 * SpecialIndex 1, an empty ServiceSpecial, CenterDegreeCalc 0, and its own fixed Cost. The helper
 * only builds SQL text into the shared list. One NonQuery call then sends every insert plus the
 * version write. Nothing here checks for existing rows before inserting.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update98
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> sqlArr = new List<string>();
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 126, 25, 0, 0, 0, 1, "", false, 173448);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 126, 26, 0, 0, 0, 1, "", false, 412632);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 126, 27, 0, 0, 0, 1, "", false, 275760);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 126, 28, 0, 0, 0, 1, "", false, 336096);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 126, 29, 0, 0, 0, 1, "", false, 275760);

                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 127, 25, 0, 0, 0, 1, "", false, 262581);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 127, 26, 0, 0, 0, 1, "", false, 624679);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 127, 27, 0, 0, 0, 1, "", false, 417470);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 127, 28, 0, 0, 0, 1, "", false, 508812);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 127, 29, 0, 0, 0, 1, "", false, 417470);

                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 128, 25, 0, 0, 0, 1, "", false, 262581);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 128, 26, 0, 0, 0, 1, "", false, 624679);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 128, 27, 0, 0, 0, 1, "", false, 417470);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 128, 28, 0, 0, 0, 1, "", false, 508812);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 128, 29, 0, 0, 0, 1, "", false, 417470);

                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 129, 25, 0, 0, 0, 1, "", false, 104311);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 129, 26, 0, 0, 0, 1, "", false, 251213);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 129, 27, 0, 0, 0, 1, "", false, 165850);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 129, 28, 0, 0, 0, 1, "", false, 201252);
                InsertIntoTbNirooCostGroupAdv(ref sqlArr, 129, 29, 0, 0, 0, 1, "", false, 165850);

                // The version write comes last in the batch, and the method returns false whenever
                // NonQuery reports failure.
                sqlArr.Add("UPDATE tblVersion SET Version=98");

                if (Database.NonQuery(MedicalVars.dataConnectionString, sqlArr.ToArray()) == false)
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

        /// <summary>
        /// Appends one INSERT statement to cmdArray and runs nothing itself. The numeric arguments
        /// go into the SQL unquoted. ServiceSpecial is trimmed and has its single quotes doubled,
        /// and CenterDegreeCalc becomes 1 or 0. The defaults for the last two parameters apply only
        /// when a caller omits them; every call above passes false and a cost.
        /// </summary>
        private static void InsertIntoTbNirooCostGroupAdv(ref List<string> cmdArray, int costGroupCode, int costVersion,
            double kValue, int matCost, int labCost, double specialIndex, string serviceSpecial, bool CenterDegreeCalc = true, int cost = 0)
        {
            string cmd = string.Format("insert into TbNirooCostGroupAdv(CostGroupCode,CostVersion,KValue,MatCost,LabCost,SpecialIndex,ServiceSpecial,CenterDegreeCalc,Cost) values({0},{1},{2},{3},{4},{5},'{6}',{7},{8})",
                costGroupCode, costVersion, kValue, matCost, labCost, specialIndex, serviceSpecial.Trim().Replace("'", "''"), CenterDegreeCalc ? 1 : 0, cost);
            cmdArray.Add(cmd);
        }
    }
}
