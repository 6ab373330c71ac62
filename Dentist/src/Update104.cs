/*
 * Applies one step of database changes and records it as version 104. It collects SQL statements
 * in order: it renames one service row, sets two coefficients on a pair of price groups, and
 * inserts cost-group rows for cost version 41. The version stamp is added last. The whole list
 * goes to Database.NonQuery in a single call. On a false result or an exception it shows a
 * numbered error message and returns false; on an exception it also logs the exception to a file
 * first.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    internal static class Update104
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> lstCommand = new List<string>();

                // The description is placed inside single quotes in the SQL text, so it must not
                // contain an apostrophe of its own.
                lstCommand.Add(string.Format(@"update ServiceDetail2 set sname='{0}' where scode='D4346'",
                    "جرم گیری در حضور التهاب متوسط یا شدید عمومی - تمام دهان پس از بررسی دهانی"));
                // Groups 1417 and 1517 get the same KPrf and KTec values, because both IDs are
                // listed in one IN clause.
                lstCommand.Add("update priceGroup set KPrf=4, KTec=4.73 where gid in (1417,1517)");

                // The helper appends its inserts to the same list, so they run after the two
                // updates above and before the version stamp.
                Add_To_TbNirooCostGroup_Private(ref lstCommand);

                lstCommand.Add("UPDATE tblVersion SET Version=104");

                // Every statement is passed in one array, in the order it was added.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, lstCommand.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is written to the file before the message box is shown.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        private static void Add_To_TbNirooCostGroup_Private(ref List<string> lstCommand)
        {
            // All rows inserted below share this cost version. Update105 later updates other rows
            // that carry the same version.
            int costVersion = 41;
            // Group codes come in sets that share one pair of costs. For example, codes 19 and 24
            // both get 2915288 and 4052788.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 19, 2915288, 4052788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 24, 2915288, 4052788));

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 20, 5488894, 7763894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 25, 5488894, 7763894));

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 21, 8082000, 11494500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 26, 8082000, 11494500));

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 18, 10665355, 15215355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 22, 10665355, 15215355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 23, 10665355, 15215355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 27, 10665355, 15215355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 28, 10665355, 15215355));

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 34, 3371909, 4623159));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 39, 3371909, 4623159));

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 35, 6406152, 8908652));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 40, 6406152, 8908652));

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 36, 9441682, 13195432));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 41, 9441682, 13195432));

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 33, 12501197, 17506197));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 37, 12501197, 17506197));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 38, 12501197, 17506197));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 42, 12501197, 17506197));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 43, 12501197, 17506197));
        }

        private static string Add_To_TbNirooCostGroup(int costVersion, int costGroupCode,
            int publicCost, int specialCost)
        {
            // The first two arguments are swapped to match the column list.
            // Add_To_TbNirooCostGroup(41, 19, 2915288, 4052788) produces
            // values(19,41,2915288,4052788).
            return string.Format(@"insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)
                values({0},{1},{2},{3})", costGroupCode, costVersion, publicCost, specialCost);
        }
    }
}
