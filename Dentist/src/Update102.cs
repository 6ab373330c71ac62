/*
 * Upgrades the data database to version 102. It builds a list of SQL insert statements for
 * TbNirooCostGroup, adds one version update at the end, and hands the whole list to
 * Database.NonQuery in a single call. Add_To_TbNirooCostGroup_Private adds the version 41 rows,
 * each with its own public and special cost. Add_Ghraphi adds rows for codes 126 to 129 across
 * versions 40 to 44. Every statement is built by formatting integer values into the SQL text with
 * string.Format. Failure is reported through a message box and a false return.
 */
namespace Dentist
{
    using BralaTix;
    using DordeRa;
    using System;
    using System.Collections.Generic;

    internal static class Update102
    {
        /// <summary>
        /// Returns true only when Database.NonQuery reports success for the whole command list. A
        /// false result shows error 577 and returns false. Any exception thrown while building or
        /// running the commands is passed to Error.SaveToFile, shown as error 840, and also returns
        /// false.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The version 41 rows are added first and the codes 126 to 129 rows second.
                // Neither set repeats a code from the other, so no CostGroupCode and CostVersion
                // pair is inserted twice by this update.
                Add_To_TbNirooCostGroup_Private(ref cmdArray);
                Add_Ghraphi(ref cmdArray);
                // This statement is appended after every insert, so in the array the version
                // number comes after all the cost rows.
                cmdArray.Add("UPDATE tblVersion SET Version=102");
                // All statements go to the data connection string as one array. The method gets
                // back only a single success flag, so it cannot tell which statement failed.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Information, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                // The exception is handed to Error.SaveToFile before the message is shown. The
                // method then returns false instead of rethrowing.
                Error.SaveToFile(exception, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Information, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Adds twenty rows: each of codes 126 to 129 gets one row for every cost version from 40
        /// to 44. All of them pass a null special cost, so the special column repeats the public
        /// cost. For example, code 127 at version 41 is inserted with 1003890 in both columns.
        /// </summary>
        private static void Add_Ghraphi(ref List<string> cmdArray)
        {
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 40, 226728, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 41, 663120, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 42, 372960, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 43, 437760, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 44, 372960, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 40, 343241, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 41, 1003890, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 42, 564620, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 43, 662720, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 44, 564620, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 40, 343241, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 41, 1003890, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 42, 564620, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 43, 662720, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 44, 564620, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 40, 137131, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 41, 410710, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 42, 224740, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 43, 263600, null);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 44, 224740, null);
        }

        /// <summary>
        /// Builds one insert and appends it to the list. When specialCost is null, the public cost
        /// is written into SpecialCost too, so the call with 126, 40, 226728 and null yields
        /// values(126,40,226728,226728).
        /// </summary>
        private static void InsertIntoTbNirooCostGroup(ref List<string> cmdArray, int costGroupCode, int costVersion, int publicCost, int? specialCost = new int?())
        {
            // Here the parameters follow the column order: code first, then version.
            // Add_To_TbNirooCostGroup takes the version first instead.
            string item = string.Format("insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost) values({0},{1},{2},{3})", new object[] { costGroupCode, costVersion, publicCost, !specialCost.HasValue ? new int?(publicCost) : new int?(specialCost.Value) });
            cmdArray.Add(item);
        }

        /// <summary>
        /// Adds one insert per group code for cost version 41, each with its own public and special
        /// cost. Codes mostly run upward with gaps, and codes 61 to 65 come from the loop below
        /// rather than from explicit calls.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Private(ref List<string> lstCommand)
        {
            // Every row in this method uses this value, so changing it moves the whole block to
            // another cost version.
            int costVersion = 41;
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 1, 2106930, 2914555));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 2, 2730203, 3833578));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 3, 3044844, 4273344));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 4, 3449707, 4803332));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 5, 2422037, 3309287));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 6, 3044010, 4227010));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 7, 3577343, 5010593));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 8, 3924443, 5505568));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 9, 461500, 461500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 10, 724750, 724750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 11, 590893, 590893));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 12, 936719, 1232469));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 13, 1414443, 1414443));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 14, 2915288, 4052788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 15, 5488894, 7763894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 16, 8082000, 11494500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 17, 10665355, 15215355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 29, 3371909, 4623159));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 30, 6406152, 8908652));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 31, 9441682, 13195432));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 32, 12501197, 17506197));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 44, 3195427, 4332927));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 45, 5470427, 7745427));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 48, 4787927, 6152927));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 49, 8817927, 11547927));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 52, 3636585, 4774085));
            // A public cost of 0 is written into the SQL as the literal 0, not as NULL, because
            // the helper takes a plain int.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 53, 0, 5538155));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 54, 0, 5538155));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 55, 0, 5538155));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 56, 0, 5538155));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 57, 34392946, 45767946));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 58, 20710880, 27535880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 59, 23016279, 29841279));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60, 7690407, 9965407));
            // The loop fills codes 61 to 65 by adding fixed steps to the code 60 costs. With num2
            // of 1 it writes code 61 with 7690407 + 1243057 = 8933464 public and 9965407 + 1356807
            // = 11322214 special. With num2 of 5 it writes code 65 with 13905692 public and
            // 16749442 special.
            int num2 = 1;
            while (num2 <= 5)
            {
                lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60 + num2, 7690407 + (1243057 * num2), 9965407 + (1356807 * num2)));
                num2++;
            }
            // Explicit rows resume at code 66, right after the last code the loop writes.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 66, 9779741, 13192241));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 67, 7020000, 9750000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 68, 10227157, 13639657));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 69, 4742226, 5652226));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 70, 7434396, 9254396));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 71, 4047142, 5184642));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 72, 4273170, 5410670));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 73, 4782307, 5919807));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 74, 5698157, 6835657));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 75, 1230155, 1696530));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 76, 1230155, 1696530));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 77, 1321155, 1833030));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 78, 1548655, 2174280));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 79, 2492880, 3289130));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 80, 1274000, 1911000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 81, 5925427, 8427927));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 82, 4004000, 6006000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 83, 0, 9506797));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 84, 0, 7790740));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 85, 3204500, 4342000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 86, 7113080, 9388080));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 87, 776880, 1004380));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 88, 1302773, 1871523));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 89, 3175380, 4312880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 90, 4378240, 6084490));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 91, 513595, 513595));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 92, 2098546, 1049273));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 93, 3077273, 1538636));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 94, 477273, 238636));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 95, 3662273, 1831136));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 96, 318500, 318500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 97, 5551130, 7826130));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 98, 3630380, 4995380));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 99, 0, 7826130));
            // Code 132 is listed here between 99 and 100. This changes only the order of the
            // inserts, since each row carries its own code.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 132, 0, 5460000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 100, 4491630, 6197880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 101, 2730000, 4095000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 102, 10463526, 15013526));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 103, 35366452, 42191452));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 104, 7460352, 9735352));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 107, 2429980, 2914555));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 108, 3171553, 3833578));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 109, 3536244, 4273344));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 110, 3991157, 4803332));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 111, 2776937, 3309287));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 112, 3517210, 4227010));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 113, 4150643, 5010593));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 114, 4556893, 5505568));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 115, 1183615, 1183615));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 116, 1388475, 1388475));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 117, 1494003, 2062753));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 118, 2350508, 3260508));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 119, 4305708, 6125708));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 120, 3163203, 4300703));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 121, 1230155, 1230155));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 122, 1321155, 1321155));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 123, 8597809, 12010309));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 124, 10922101, 15358351));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 125, 6079601, 8354601));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 130, 98280, 147420));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 131, 70200, 105300));
        }

        /// <summary>
        /// Takes the version before the group code, but the format places the group code first, so
        /// each value still lands in its matching column. Swapping the first two arguments at a
        /// call site would store the code as the version and the version as the code.
        /// </summary>
        private static string Add_To_TbNirooCostGroup(int costVersion, int costGroupCode, int publicCost, int specialCost)
        {
            // The line break and spaces inside this string become part of the SQL text, where they
            // act only as whitespace between the column list and the values.
            return string.Format("insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)\r\n                values({0},{1},{2},{3})", new object[] { costGroupCode, costVersion, publicCost, specialCost });
        }
    }
}
