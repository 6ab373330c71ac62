/*
 * Upgrades the clinic database schema and data to version 83 in a single batch of SQL statements.
 * ChangeDatabase collects the statements in a list, in the order they must run. It creates the
 * TbNirooCostGroup table and fills it with two sets of 125 cost rows from the two
 * Add_To_TbNirooCostGroup_ lists. It then points insurance-type-104 service rows at those cost
 * groups by matching service codes, adjusts flag columns and parameters, and finally stamps the
 * version. Nothing touches the database until the whole list is handed to Database.NonQuery. A
 * failure there, or an exception, is reported to the user and returns false.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Static holder for one upgrade step. Its only public entry is ChangeDatabase; every other
    /// member builds SQL text and never touches the database itself.
    /// </summary>
    internal static class Update83
    {
        /// <summary>
        /// Returns true only when every statement was built without an exception and
        /// Database.NonQuery reported success. It returns false after showing error 577 when
        /// NonQuery returns false, or after logging and showing error 840 when anything throws. The
        /// caller should treat false as "the schema is not at version 83".
        /// </summary>
        public static bool ChangeDatabase()
        {
            // The try covers both building the command list and running it, so an exception from
            // either stage ends in the same catch and the same error 840.
            try
            {
                // The list order is the execution order handed to NonQuery. Any statement that
                // depends on a table or column must be added after the statement that creates it.
                List<string> lc = new List<string>();
                // Four Integer columns and no other constraints. The embedded \r\n and indentation
                // are only whitespace inside the SQL text. CostGroupCode is the number the
                // ServiceDetail2 updates store in fk_groupPrice, and CostVersion separates the two
                // price lists.
                lc.Add("CREATE TABLE TbNirooCostGroup(CostGroupCode Integer,\r\n                        CostVersion Integer,\r\n                        PublicCost Integer,\r\n                        SpecialCost Integer)");
                // The primary key is the pair (CostGroupCode, CostVersion), not CostGroupCode
                // alone. This lets code 1 appear once under version 20 and once under version 21.
                // A second insert of the same pair is rejected, so each list may contain each code
                // only once.
                lc.Add("ALTER TABLE TbNirooCostGroup ADD CONSTRAINT TbNirooCostGroup_PK PRIMARY KEY(CostGroupCode,CostVersion)");

                // The new bit column must exist before the statements below that copy into flag98
                // and clear it. Keep this ALTER ahead of them in the list.
                lc.Add("ALTER TABLE ServiceDetail2 ADD flag98 bit");

                // Appends 125 INSERT statements with CostVersion 20. They must follow the CREATE
                // TABLE and primary key statements above, because they write into that new table.
                Add_To_TbNirooCostGroup_Government(ref lc);
                // Appends another 125 INSERT statements with CostVersion 21, for the same codes 1
                // to 125. The composite key keeps them from colliding with the version 20 rows.
                Add_To_TbNirooCostGroup_Private(ref lc);

                // Appends the UPDATE statements that set ServiceDetail2.fk_groupPrice. Nothing in
                // this list adds fk_groupPrice, so this step relies on the column already existing
                // in ServiceDetail2.
                Update_ServiceGroupCode(ref lc);

                // Sets flag97 to 1 only for insurancetype 104 rows whose flag is non-zero, whose
                // flag97 is still 0, and whose gid is 1, 51 or 60. A row with a NULL flag or
                // flag97 does not satisfy the <> or = tests and is left as it is.
                lc.Add("update ServiceDetail2 set flag97=1 where insurancetype=104 and flag<>0 and flag97=0 and (gid=1 or gid=51 or gid=60)");
                // Copies flag97 into the new flag98 for every insurancetype 104 row. It runs after
                // the flag97 update above, so the copy already includes the rows that update just
                // set to 1. Rows of other insurance types are not touched by any statement here.
                lc.Add("UPDATE ServiceDetail2 SET flag98=flag97 where insurancetype=104");
                // Clears flag98 for four specific service codes of insurancetype 104. This must
                // come after the copy; if the order were reversed, the copy would overwrite the
                // cleared values with flag97 again.
                lc.Add(@"update ServiceDetail2 set flag98=0 where insurancetype=104 and flag98<>0 and (scode='30111' or scode='30112' or scode='30121' or scode='30122')");

                // Adds a bit column to the Paramaters table (the table name is spelled this way in
                // the schema).
                lc.Add("ALTER TABLE Paramaters ADD IsMainParam bit");
                // Gives every existing Paramaters row an explicit 0, so no existing row keeps an
                // unset value in the new column.
                lc.Add("UPDATE Paramaters SET IsMainParam=0");

                // The version stamp is the last statement in the list, so it runs only after every
                // earlier statement in the batch has been issued.
                lc.Add("UPDATE tblVersion SET Version=83");

                // All statements go to NonQuery as one array against
                // MedicalVars.dataConnectionString. Only its boolean result is inspected here;
                // what it does with statements that ran before a failing one is decided inside
                // Database.NonQuery.
                if (Database.NonQuery(MedicalVars.dataConnectionString, lc.ToArray()) == false)
                {
                    // Error 577 marks a failed execution, as distinct from error 840, which marks
                    // an exception. The first argument is the user-facing text, and the icon is
                    // left at its default value.
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                // Reached only when NonQuery returned true.
                return true;
            }
            catch (Exception exp)
            {
                // The exception is handed to Error.SaveToFile with the label "Error 840", then the
                // user sees the same number. The labels match, so the saved record and the message
                // can be tied together.
                Error.SaveToFile(exp, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", default(ParizMessageIcon), "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Appends one INSERT per cost group code 1 to 125 for price list version 20. Each row
        /// carries a PublicCost and a SpecialCost. The rows are written in code order, and codes 61
        /// to 65 come from a loop instead of literal calls.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Government(ref List<string> lstCommand)
        {
            // Every row from this method shares CostVersion 20. Changing it also changes which
            // half of the composite key these rows occupy.
            const int costVersion = 20;
            // Example: this call yields "insert into
            // TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)
            // values(1,20,488800,653300)". Note the helper takes the version first but writes the
            // code first.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 1, 488800, 653300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 2, 667400, 907100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 3, 742600, 1015200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 4, 841300, 1132700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 5, 540500, 723800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 6, 719100, 972900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 7, 874200, 1160900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 8, 1001100, 1325400));
            // Codes 9 to 12 store the same amount in both columns, for example 84600 and 84600.
            // The table does not require the two costs to differ.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 9, 84600, 84600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 10, 178600, 178600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 11, 202100, 202100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 12, 1104500, 1104500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 13, 441800, 629800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 14, 874200, 1184400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 15, 1433500, 1936400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 16, 2049200, 2763600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 17, 2660200, 3586100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 18, 3111400, 4173600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 19, 935300, 1273700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 20, 1532200, 2082100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 21, 2190200, 2975100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 22, 2843500, 3858700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 23, 3322900, 4488500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 24, 996400, 1367700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 25, 1635600, 2237200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 26, 2335900, 3196000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 27, 3031500, 4140700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 28, 3534400, 4808100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 29, 1132700, 1494600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 30, 1898800, 2519200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 31, 2655500, 3548500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 32, 3412200, 4577800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 33, 4121900, 5531900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 34, 1207900, 1607400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 35, 2025700, 2711900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 36, 2834100, 3816400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 37, 3647200, 4930300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 38, 4403900, 5954900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 39, 1278400, 1715500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 40, 2147900, 2895200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 41, 3012700, 4084300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 42, 3877500, 5273400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 43, 4685900, 6377900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 44, 1969300, 2749500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 45, 2500400, 3459200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 46, 3036200, 4168900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 47, 3572000, 4873900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 48, 2392300, 3327600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 49, 3351100, 4610700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 50, 4309900, 5893800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 51, 5268700, 7176900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 52, 874200, 1156200));
            // Codes 53 to 56 store 0 as PublicCost with a non-zero SpecialCost. Zero is written as
            // a literal value, not as NULL.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 53, 0, 1471100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 54, 0, 2528600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 55, 0, 3586100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 56, 0, 4643600));
            // Code 57 carries the largest amounts in this list; 13550100 is still well inside the
            // Integer range of the columns.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 57, 10260100, 13550100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 58, 6199300, 8196800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 59, 7515300, 9512800));
            // Code 60 is written explicitly and also serves as the base for the loop below:
            // 2688400 public and 3510900 special.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60, 2688400, 3510900));
            // Generates codes 61 to 65 by adding a fixed step per code above code 60. The loop
            // runs exactly five times, i = 1 to 5.
            for (int i = 1; i <= 5; i++)
            {
                // For i = 1 this gives code 61 with 2688400 + 272600 = 2961000 and 3510900 +
                // 333700 = 3844600. For i = 5 it gives code 65 with 2688400 + 1363000 = 4051400
                // and 3510900 + 1668500 = 5179400.
                lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60 + i, 2688400 + (272600 * i), 3510900 + (333700 * i)));
            }
            // Literal rows resume at code 66, directly after the last loop code, so no code is
            // skipped or repeated.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 66, 2406400, 3111400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 67, 2124400, 2693100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 68, 4084300, 5249900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 69, 1898800, 2185500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 70, 2749500, 3374600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 71, 1386500, 1739000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 72, 1311300, 1739000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 73, 1626200, 2002200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 74, 1814200, 2190200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 75, 329000, 446500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 76, 352500, 479400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 77, 352500, 479400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 78, 376000, 517000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 79, 531100, 719100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 80, 455900, 606300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 81, 1546300, 2133800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 82, 1311300, 1781300));
            // Codes 83 to 85 again have a zero PublicCost with a non-zero SpecialCost.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 83, 0, 2594400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 84, 0, 2063300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 85, 0, 1236100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 86, 3327600, 4526100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 87, 296100, 366600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 88, 296100, 413600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 89, 780200, 1015200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 90, 1245500, 1682600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 91, 188000, 188000));
            // For codes 92 to 95, SpecialCost is exactly half of PublicCost. For example, 371300 /
            // 2 = 185650, and for code 95, 1062200 / 2 = 531100. No ordering between the two
            // columns is assumed by this code.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 92, 371300, 185650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 93, 742600, 371300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 94, 159800, 79900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 95, 1062200, 531100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 96, 94000, 94000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 97, 1659100, 2317100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 98, 1156200, 1626200));
            // Code 99 has a zero PublicCost, like codes 53 to 56 and 83 to 85.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 99, 0, 2458100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 100, 1212600, 1645000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 101, 1038700, 1386500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 102, 4009100, 5630600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 103, 9588000, 12831000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 104, 2044500, 2632000));
            // Codes 105 and 106 store identical public and special amounts.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 105, 5752800, 5752800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 106, 3402800, 3402800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 107, 554600, 653300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 108, 761400, 902400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 109, 850700, 1015200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 110, 958800, 1132700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 111, 615700, 728500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 112, 822500, 977600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 113, 987000, 1156200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 114, 1132700, 1325400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 115, 235000, 235000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 116, 423000, 423000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 117, 441800, 629800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 118, 676800, 911800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 119, 1330100, 1800100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 120, 968200, 1203200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 121, 329000, 329000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 122, 352500, 352500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 123, 2491000, 3313500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 124, 2843500, 3783500));
            // Code 125 is the last row; the version 20 list holds 125 rows in total.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 125, 1898800, 2486300));
        }

        /// <summary>
        /// Same shape as the version 20 method: codes 1 to 125 in order, with codes 61 to 65
        /// produced by a loop. It differs only in the amounts and the CostVersion.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Private(ref List<string> lstCommand)
        {
            // CostVersion 21 keeps these rows distinct from the version 20 rows under the
            // composite primary key.
            const int costVersion = 21;
            // Yields values(1,21,696800,931300) for code 1.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 1, 696800, 931300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 2, 951400, 1293100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 3, 1058600, 1447200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 4, 1199300, 1614700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 5, 770500, 1031800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 6, 1025100, 1386900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 7, 1246200, 1654900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 8, 1427100, 1889400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 9, 120600, 120600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 10, 254600, 254600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 11, 288100, 288100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 12, 1574500, 1574500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 13, 629800, 897800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 14, 1246200, 1688400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 15, 2043500, 2760400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 16, 2921200, 3939600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 17, 3792200, 5112100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 18, 4435400, 5949600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 19, 1333300, 1815700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 20, 2184200, 2968100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 21, 3122200, 4241100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 22, 4053500, 5500700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 23, 4736900, 6398500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 24, 1420400, 1949700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 25, 2331600, 3189200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 26, 3329900, 4556000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 27, 4321500, 5902700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 28, 5038400, 6854100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 29, 1614700, 2130600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 30, 2706800, 3591200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 31, 3785500, 5058500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 32, 4864200, 6525800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 33, 5875900, 7885900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 34, 1721900, 2291400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 35, 2887700, 3865900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 36, 4040100, 5440400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 37, 5199200, 7028300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 38, 6277900, 8488900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 39, 1822400, 2445500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 40, 3061900, 4127200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 41, 4294700, 5822300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 42, 5527500, 7517400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 43, 6679900, 9091900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 44, 2807300, 3919500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 45, 3564400, 4931200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 46, 4328200, 5942900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 47, 5092000, 6947900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 48, 3410300, 4743600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 49, 4777100, 6572700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 50, 6143900, 8401800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 51, 7510700, 10230900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 52, 1246200, 1648200));
            // As in version 20, codes 53 to 56 have a zero PublicCost.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 53, 0, 2097100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 54, 0, 3604600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 55, 0, 5112100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 56, 0, 6619600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 57, 14626100, 19316100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 58, 8837300, 11684800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 59, 10713300, 13560800));
            // Code 60 is the loop base for this list: 3832400 public and 5004900 special.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60, 3832400, 5004900));
            // Five iterations produce codes 61 to 65, each adding another step above code 60.
            for (int i = 1; i <= 5; i++)
            {
                // For i = 1 this gives 3832400 + 388600 = 4221000 and 5004900 + 475700 = 5480600.
                // For i = 5 it gives 3832400 + 1943000 = 5775400 and 5004900 + 2378500 = 7383400.
                lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60 + i, 3832400 + (388600 * i), 5004900 + (475700 * i)));
            }
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 66, 3430400, 4435400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 67, 3028400, 3839100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 68, 5822300, 7483900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 69, 2706800, 3115500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 70, 3919500, 4810600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 71, 1976500, 2479000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 72, 1869300, 2479000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 73, 2318200, 2854200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 74, 2586200, 3122200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 75, 469000, 636500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 76, 502500, 683400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 77, 502500, 683400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 78, 536000, 737000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 79, 757100, 1025100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 80, 649900, 864300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 81, 2204300, 3041800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 82, 1869300, 2539300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 83, 0, 3698400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 84, 0, 2941300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 85, 0, 1762100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 86, 4743600, 6452100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 87, 422100, 522600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 88, 422100, 589600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 89, 1112200, 1447200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 90, 1775500, 2398600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 91, 268000, 268000));
            // SpecialCost is again half of PublicCost for codes 92 to 95. For example, 529300 / 2
            // = 264650, and for code 94, 227800 / 2 = 113900.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 92, 529300, 264650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 93, 1058600, 529300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 94, 227800, 113900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 95, 1514200, 757100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 96, 134000, 134000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 97, 2365100, 3303100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 98, 1648200, 2318200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 99, 0, 3504100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 100, 1728600, 2345000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 101, 1480700, 1976500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 102, 5715100, 8026600));
            // Code 103 holds the largest value in either list, 18291000, which still fits in a
            // 32-bit int.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 103, 13668000, 18291000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 104, 2914500, 3752000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 105, 8200800, 8200800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 106, 4850800, 4850800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 107, 790600, 931300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 108, 1085400, 1286400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 109, 1212700, 1447200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 110, 1366800, 1614700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 111, 877700, 1038500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 112, 1172500, 1393600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 113, 1407000, 1648200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 114, 1614700, 1889400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 115, 335000, 335000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 116, 603000, 603000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 117, 629800, 897800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 118, 964800, 1299800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 119, 1896100, 2566100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 120, 1380200, 1715200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 121, 469000, 469000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 122, 502500, 502500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 123, 3551000, 4723500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 124, 4053500, 5393500));
            // Code 125 closes the version 21 list at 125 rows.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 125, 2706800, 3544300));
        }

        /// <summary>
        /// Only formats text; the database is not touched. The arguments arrive as (version, code,
        /// public, special), but the column order in the INSERT is (code, version, public,
        /// special).
        /// </summary>
        private static string Add_To_TbNirooCostGroup(int costVersion, int costGroupCode, int publicCost, int specialCost)
        {
            // Placeholder {0} is the code and {1} the version, matching the column list. Default
            // int formatting writes plain digits with no group separators, so each value appears
            // as a bare numeric literal.
            return string.Format("insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)\r\n                values({0},{1},{2},{3})",
                    costGroupCode, costVersion, publicCost, specialCost);
        }

        /// <summary>
        /// Appends one UPDATE per (gid, service-code pattern) that sets fk_groupPrice to a cost
        /// group code for insurancetype 104 rows. In the SQL dialect used, Mid(scode, start,
        /// length) takes a 1-based substring and Len gives the length. Most patterns therefore read
        /// the first two characters as a family prefix and the fifth character as a sub-level.
        /// Returns true once all statements are added.
        /// </summary>
        private static bool Update_ServiceGroupCode(ref List<string> cmdArray)
        {
            // An exception while building the statements is logged and shown as error 840 here,
            // and the method then returns false.
            try
            {
                // The current gid is read at each call, so every statement uses the value most
                // recently assigned above it.
                int gid;

                // For gid 19, five-character codes starting '40' are split by the fifth character,
                // '1' to '4', into cost groups 1 to 4. Example: '40123' has prefix '40' and fifth
                // character '3', so it gets group 3. A code such as '401234' fails Len(scode)=5
                // and is not changed.
                gid = 19;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 1, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 2, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 3, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 4, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // Same scheme for gid 23 with prefix '44': fifth characters '1' to '4' go to
                // groups 5 to 8.
                gid = 23;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 5, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 6, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 7, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 8, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // Groups 9, 10 and 11 match any five-character code with the given prefix,
                // whatever its fifth character: '47' for gid 26, '46' for gid 25 and '48' for gid
                // 27.
                gid = 26;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 9, "Mid(scode, 1, 2)='47' and Len(scode)=5"));


                gid = 25;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 10, "Mid(scode, 1, 2)='46' and Len(scode)=5"));


                gid = 27;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 11, "Mid(scode, 1, 2)='48' and Len(scode)=5"));

                // Mid(scode, 4, 2)='00' tests the fourth and fifth characters together. For
                // example, '69100' matches group 12, but '69110' does not.
                gid = 57;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 12, "Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                // Only codes whose fifth character is '0' go to group 13. Other codes under prefix
                // '51' are not changed by this statement.
                gid = 29;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 13, "Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                // gid 28 uses three bands that the fourth character keeps apart. Any fourth
                // character other than 7 or 8 maps to groups 14 to 18, '7' maps to 19 to 23, and
                // '8' maps to 24 to 28. Within each band, the fifth character '1' to '5' selects
                // the group.
                gid = 28;
                // Example: '50215' has fourth character '1', which is neither 7 nor 8, and fifth
                // character '5'. It matches the '5' statement of this band, giving group 18.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 14, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 15, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 16, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 17, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 18, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                // These five statements take the fourth-character '7' codes that the first band
                // excludes. For example, '50073' gets group 21.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 19, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 20, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 21, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 22, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 23, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));


                // Fourth-character '8' codes form the last band. For example, '50182' gets group
                // 25. The three bands never match the same row.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 24, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 25, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 26, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 27, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 28, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));


                // gid 33 repeats the three-band layout for prefix '55': the general band gives
                // groups 29 to 33, fourth character '7' gives 34 to 38, and '8' gives 39 to 43.
                gid = 33;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 29, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 30, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 31, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 32, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 33, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));


                // Fourth character '7' under prefix '55'. For example, '55171' gets group 34.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 34, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 35, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 36, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 37, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 38, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));


                // Fourth character '8' under prefix '55'. For example, '55085' gets group 43.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 39, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 40, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 41, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 42, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 43, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));


                // For gid 31, prefix '53' with fifth characters '1' to '4' maps to groups 44 to
                // 47. Fifth character '0' is not included here.
                gid = 31;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 44, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 45, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 46, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 47, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // For gid 32, prefix '54' with fifth characters '1' to '4' maps to groups 48 to
                // 51.
                gid = 32;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 48, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 49, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 50, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 51, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // gid 55 and gid 75 get identical conditions and the same group 52. Because the
                // WHERE clause also tests gid, each statement changes only the rows of its own
                // gid.
                gid = 55;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 52, "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                gid = 75;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 52, "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                // gid 56 and, below, gid 76 share the prefix '56' rules, mapping fifth characters
                // '1' to '4' to groups 53 to 56.
                gid = 56;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 53, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 54, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 55, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 56, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // A second gid is mapped onto the same cost groups 53 to 56. A cost group code may
                // be reached from more than one gid.
                gid = 76;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 53, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 54, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 55, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 56, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // gid 34 matches exact service codes instead of patterns. '60000' alone gives
                // group 57, and each following statement pairs a '601xx' code with its '602xx'
                // twin.
                gid = 34;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 57, "scode='60000'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 58, "(scode='60100' or scode='60200')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 59, "(scode='60300' or scode='60400')"));
                // Groups 60 to 65 here line up with the cost rows from code 60 and the five
                // loop-generated codes 61 to 65. For example, '60107' and '60207' both get group
                // 62.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 60, "(scode='60105' or scode='60205')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 61, "(scode='60106' or scode='60206')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 62, "(scode='60107' or scode='60207')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 63, "(scode='60108' or scode='60208')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 64, "(scode='60109' or scode='60209')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 65, "(scode='60110' or scode='60210')"));


                // For gid 35, prefix '61' splits on the fifth character: '0' gives group 66 and
                // '1' gives group 67.
                gid = 35;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 66, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 67, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5"));


                // For gid 36, only codes ending in '0' under prefix '62' get group 68.
                gid = 36;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 68, "Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                // gid 38 gets two exact-code statements, giving group 69 for 64100/64200 and group
                // 70 for 64300/64400. Reassigning the same gid value between them changes nothing.
                gid = 38;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 69, "(scode='64100' or scode='64200')"));


                gid = 38;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 70, "(scode='64300' or scode='64400')"));

                // For gid 39 with prefix '65' and gid 53 with prefix '66', codes ending in '0' go
                // to groups 71 and 72.
                gid = 39;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 71, "Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                gid = 53;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 72, "Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                // For gid 18, two exact codes map to separate groups: '38100' to 73 and '38200' to
                // 74.
                gid = 18;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 73, "scode='38100'"));


                gid = 18;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 74, "scode='38200'"));

                gid = 7;
                // For gid 7, prefix '22' codes ending in '0' are split by the fourth character:
                // '1' or '2' gives group 75, '3' gives 76, '4' to '7' gives 77, and '8' gives 78.
                // The OR tests sit inside parentheses so that they stay bound to this pattern.
                // Example: '22130' gets group 76.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 75, "Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 76, "Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    Mid(scode, 4, 1)='3'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 77, "Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 78, "Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    Mid(scode, 4, 1)='8'"));


                // For gid 5, the fifth character does not map in ascending order: '1' gives group
                // 79, '3' gives 80, '2' gives 81 and '4' gives 82. For example, '20152' gets group
                // 81.
                gid = 5;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 79, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 80, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 81, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 82, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // gid 45 is spread over several exact-code statements: 80142 gives group 83, 80131
                // to 80134 give 84, 80143 gives 86, 80141 gives 89, and a mixed condition gives
                // 90.
                gid = 45;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 83, "scode='80142'"));


                gid = 45;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 84, "(scode='80131' or scode='80132' or scode='80133' or scode='80134')"));


                // Groups 85 (gid 49), 87 (gid 46) and 88 (gid 47) each use exact code lists
                // instead of patterns.
                gid = 49;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 85, "(scode='84100' or scode='84200' or scode='84300' or scode='84400')"));


                gid = 45;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 86, "scode='80143'"));


                gid = 46;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 87, "(scode='81100' or scode='81200' or scode='81300' or scode='81400')"));


                gid = 47;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 88, "scode='82100'"));


                gid = 45;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 89, "scode='80141'"));


                gid = 45;
                // Group 90 combines four exact codes with any five-character '86' code whose last
                // two characters are '00'. The whole OR expression is wrapped in one pair of
                // parentheses, so it joins the gid test as a single condition.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 90, "(scode='80121' or scode='80122' or scode='80123' or scode='80124' \r\n                    or (Mid(scode, 1, 2)='86' and Mid(scode, 4, 2)='00' and Len(scode)=5))"));


                gid = 48;
                // For gid 48, prefix '83' codes whose fifth character is '0' get group 91.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 91, "Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                // gid 11 uses exact codes for groups 92 to 95, the groups whose SpecialCost is
                // half their PublicCost in both price lists.
                gid = 11;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 92, "(scode='30100' or scode='30200')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 93, "scode='30300'"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 94, "(scode='30211' or scode='30212')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 95, "scode='30400'"));


                gid = 58;
                // For gid 58, the single code '30500' gets group 96.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 96, "scode='30500'"));


                // gid 12 separates two sets of codes: the four ending '00' go to group 97, and the
                // four ending '01' go to group 98.
                gid = 12;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 97, "(scode='31100' or scode='31200' or scode='31300' or scode='31400')"));


                gid = 12;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 98, "(scode='31101' or scode='31201' or scode='31301' or scode='31401')"));


                // For gid 13, only '32100' gets group 99.
                gid = 13;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 99, "scode='32100'"));


                // For gid 14, prefix '34' splits on the fifth character: '0' gives group 100 and
                // '1' gives group 101.
                gid = 14;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 100, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 101, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='1' and Len(scode)=5"));


                // gid 40, 41 and 44 map exact codes to groups 102, 103 and 104.
                gid = 40;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 102, "(scode='70100' or scode='70200')"));


                gid = 41;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 103, "(scode='71100' or scode='71200')"));


                gid = 44;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 104, "scode='74100'"));

                // For gid 20, prefix '41' with fifth characters '1' to '4' gets groups 107 to 110.
                gid = 20;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 107, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 108, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 109, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 110, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // gid 77 shares groups 107 to 110 with gid 20 but matches prefix '40' instead of
                // '41'. The gid test keeps these rows apart from gid 19, which also uses prefix
                // '40' but gets groups 1 to 4.
                gid = 77;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 107, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 108, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 109, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 110, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // For gid 24, prefix '45' with fifth characters '1' to '4' gets groups 111 to 114.
                gid = 24;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 111, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 112, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 113, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 114, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                // gid 78 reuses groups 111 to 114 for prefix '44'. Rows with gid 23 and the same
                // prefix got groups 5 to 8 above, because the gid test separates them.
                gid = 78;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 111, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 112, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 113, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 114, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5"));



                // For gid 16, only five-character '36' codes ending in '00' get group 115.
                gid = 16;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 115, "Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                // For gid 15 with prefix '35' and gid 30 with prefix '52', codes whose fifth
                // character is '0' get groups 116 and 117.
                gid = 15;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 116, "Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                gid = 30;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 117, "Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                gid = 54;
                // For gid 54, prefix '53' codes ending in '0' split by the fourth character: '1'
                // to '3' gives group 118, and '4' or '5' gives 119 below. These use the fifth
                // character '0', which the gid 31 statements for prefix '53' do not cover.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 118, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5\r\n                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                gid = 54;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 119, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5\r\n                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));


                gid = 50;
                // For gid 50, prefix '90' codes ending in '0' get group 120.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 120, "Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5"));


                gid = 8;
                // For gid 8, prefix '23' codes ending in '0' split by the fourth character: '1' to
                // '3' gives group 121, and '4' or '5' gives 122. For example, '23410' gets 122.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 121, "Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                cmdArray.Add(GetCommand_CostGroupCode(gid, 122, "Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));


                gid = 43;
                // For gid 43, 73100/73200 give group 123 and 73300/73400 give 124. For gid 42,
                // 72100/72200 give group 125, the last cost group.
                cmdArray.Add(GetCommand_CostGroupCode(gid, 123, "(scode='73100' or scode='73200')"));


                gid = 43;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 124, "(scode='73300' or scode='73400')"));


                gid = 42;
                cmdArray.Add(GetCommand_CostGroupCode(gid, 125, "(scode='72100' or scode='72200')"));

                // Reached only after every statement was appended without an exception.
                return true;
            }
            catch (Exception exp)
            {
                // Uses the same label and message as the outer catch in ChangeDatabase, so both
                // kinds of failure are reported as error 840.
                Error.SaveToFile(exp, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", default(ParizMessageIcon), "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Builds one UPDATE for insurancetype 104 rows of the given gid. The where fragment is
        /// inserted verbatim after "and", without added parentheses. Because AND binds tighter than
        /// OR, any fragment containing OR must bring its own parentheses, as every caller here
        /// does.
        /// </summary>
        private static string GetCommand_CostGroupCode(int gid, int costGroupCode, string where)
        {
            // Example: GetCommand_CostGroupCode(34, 57, "scode='60000'") gives "UPDATE
            // ServiceDetail2 SET fk_groupPrice=57 WHERE insurancetype=104 and gid=34 and
            // scode='60000' ". The trailing space is part of the text.
            return string.Format("UPDATE ServiceDetail2 SET fk_groupPrice={0} WHERE insurancetype=104 and gid={1} and {2} ", costGroupCode, gid, where);
        }
    }
}
