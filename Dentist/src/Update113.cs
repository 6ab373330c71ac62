/*
 * Upgrades the database to version 113 by building one list of SQL text, made of tariff rows for
 * TbNirooCostGroup followed by a version update, and handing the whole list to Database.NonQuery
 * in a single call. ChangeDatabase is the only public method. It creates the list and passes it to
 * four schedule helpers, one for each cost version from 50 to 53, and then to the radiography
 * helper, and each of these appends insert statements. The schedule helpers build each string with
 * Add_To_TbNirooCostGroup, while the radiography helper uses InsertIntoTbNirooCostGroup, and the
 * two take their version and group arguments in opposite order. Nothing reaches the database until
 * every statement has been built.
 */
using BralaTix;
using System;
using System.Collections.Generic;

namespace Dentist
{
    /// <summary>
    /// Has no fields. All state for a run lives in the list created inside ChangeDatabase, so two
    /// calls build two separate lists. One run yields 501 statements: 120 for each of the four
    /// schedules, 20 radiography rows and the final version update.
    /// </summary>
    internal static class Update113
    {
        /// <summary>
        /// Builds every statement for this upgrade first and only then sends the whole list in one
        /// Database.NonQuery call. Returns true only when that call reports success. A false result
        /// shows message 577. An exception logs 840 and shows it. In either failure case the caller
        /// gets false and the version stays as this code found it, as far as this method is
        /// concerned.
        /// </summary>
        public static bool ChangeDatabase()
        {
            // The try covers building the list as well as the database call. An exception from any
            // string.Format or from NonQuery therefore ends up on the same 840 path. A false
            // return from NonQuery does not throw and is handled on its own as 577.
            try
            {
                // Starts empty and is handed to each helper in turn. The helpers only append, so
                // the order of statements in the batch is exactly the order of the calls below.
                List<string> commandArray = new List<string>();

                // The order of these calls sets only where the rows sit in the batch, not their
                // versions. Government writes version 50, private 51, charity 53 and public 52, so
                // the list runs 50, 51, 53, 52. Each schedule call appends 120 statements.
                Add_To_TbNirooCostGroup_Government(ref commandArray);
                Add_To_TbNirooCostGroup_Private(ref commandArray);
                Add_To_TbNirooCostGroup_Charity(ref commandArray);
                Add_To_TbNirooCostGroup_Public(ref commandArray);

                // Appends 20 rows, one for each of groups 126 to 129 under each of versions 50 to
                // 54. No schedule method writes groups 126 to 129, and version 54 appears nowhere
                // else in the batch. So none of these rows shares a group and version pair with a
                // row added above.
                Add_Ghraphi(ref commandArray);

                // The version update is appended after all tariff inserts, so it goes in the same
                // batch as the data it describes. Keep it last when adding new inserts, so the
                // version number is never sent ahead of the rows.
                commandArray.Add("UPDATE tblVersion SET Version=113");

                // The list is turned into an array in the order the helpers filled it: government,
                // private, charity, public, then radiography, then the version update.
                if (Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, commandArray.ToArray()) == false)
                {
                    // Reached only when NonQuery returns false. The message text and the caption
                    // both carry 577, and the icon argument is just the default value of
                    // ParizMessageIcon.
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    // Unlike the exception path, this path writes nothing to the error file. The
                    // message shown to the user is the only record of this failure.
                    return false;
                }
                // True means NonQuery reported success for the whole array, including the version
                // update at its end.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception raised while building or sending the batch lands here. It is
                // written to the error file under 840 before the user sees the same number.
                Error.SaveToFile(ex, "Error 840");
                // Runs after SaveToFile. If SaveToFile itself throws, that exception leaves this
                // method before the message is shown and before false is returned.
                ParizMessage.ShowOkMessage("خطای شماره 840", default(ParizMessageIcon), "Error 840");
                // Gives the same false result as the 577 path, so a caller cannot tell from the
                // return value alone which of the two failures happened.
                return false;
            }
        }

        /// <summary>
        /// Adds radiography rows for cost groups 126 to 129 under cost versions 50 to 54. Each
        /// group gets one row per version. These use InsertIntoTbNirooCostGroup without a special
        /// cost, so SpecialCost is stored equal to PublicCost.
        /// </summary>
        private static void Add_Ghraphi(ref List<string> cmdArray)
        {
            //===================================گرافی
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 50, 276480);
            // Version 54 gets the same amount as version 52 for every group here. Versions 50 to
            // 53 match the four schedule methods below.
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 51, 912240);
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 52, 550440);
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 53, 810720);
            InsertIntoTbNirooCostGroup(ref cmdArray, 126, 54, 550440);

            // Groups 127 and 128 carry identical amounts under every version.
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 50, 418560);
            // Every radiography group ranks its versions the same way: version 50 is lowest, then
            // 52 and 54 (which are equal), then 53, and 51 is highest. For group 127 this gives
            // 418560, 765180, 1227340 and 1381030.
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 51, 1381030);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 52, 765180);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 53, 1227340);
            InsertIntoTbNirooCostGroup(ref cmdArray, 127, 54, 765180);

            // Group 128 repeats group 127 row for row. Each of these calls passes only three
            // amounts, so the public figure shown is also what lands in SpecialCost.
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 50, 418560);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 51, 1381030);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 52, 765180);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 53, 1227340);
            InsertIntoTbNirooCostGroup(ref cmdArray, 128, 54, 765180);

            // Group 129 is the lowest-priced of the four radiography groups, and it follows the
            // same ranking: 168560 for version 50, 303780 for 52 and 54, 503060 for 53, and 569330
            // for 51.
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 50, 168560);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 51, 569330);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 52, 303780);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 53, 503060);
            InsertIntoTbNirooCostGroup(ref cmdArray, 129, 54, 303780);

            //===================================
        }

        /// <summary>
        /// The optional specialCost decides what goes in the SpecialCost column. When it is null,
        /// publicCost is written in both columns. For example, (126, 50, 276480) inserts PublicCost
        /// 276480 and SpecialCost 276480.
        /// </summary>
        private static void InsertIntoTbNirooCostGroup(ref List<string> cmdArray, int costGroupCode,
            int costVersion, int publicCost, int? specialCost = null)
        {
            // The column list puts CostGroupCode first and CostVersion second. The parameters here
            // are already in that order, unlike Add_To_TbNirooCostGroup below. Values are placed
            // into the SQL text directly as integers.
            string cmd = string.Format("insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost) values({0},{1},{2},{3})",
               costGroupCode, costVersion, publicCost, specialCost == null ? publicCost : specialCost);

            // By this point the conditional has already chosen the SpecialCost value. Only null
            // falls back to publicCost, so an explicit specialCost of 0 would be written as 0. The
            // method appends to the caller's list itself, whereas Add_To_TbNirooCostGroup returns
            // the text and leaves the Add to its callers. Both kinds of statement end up in the
            // same list, in call order.
            cmdArray.Add(cmd);
        }


        /// <summary>
        /// Government schedule, stored as CostVersion 50. Every call passes the version first and
        /// the cost group second, because that is the parameter order of Add_To_TbNirooCostGroup.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Government(ref List<string> lstCommand)
        {
            // Fixed for the whole method, so every row appended here, including the five made in
            // the loop, is stored under version 50. The method inserts 120 rows, covering groups 1
            // to 125 and group 132. Groups 46, 47, 50, 51, 105 and 106 get no row.
            int CostVersion = 50;
            // Arguments after the version are cost group, public cost, special cost.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 1, 1323942, 1740073));
            // For groups 1 to 8 the special cost is higher than the public cost. For group 1 the
            // gap is 1740073 - 1323942 = 416131.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 2, 1660487, 2229004));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 3, 1853820, 2486808));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 4, 2137375, 2834834));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 5, 1561853, 2019011));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 6, 1897098, 2506642));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 7, 2187815, 2926301));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 8, 2391551, 3206230));
            // Groups 9, 10, 11 and 13 pass the same number twice, so their public and special
            // costs match. The same is true of groups 91, 96, 115, 116, 121 and 122 below, and of
            // those groups in the other three schedules.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 9, 351220, 351220));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 10, 504190, 504190));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 11, 425473, 425473));
            // Group 12 sits among the equal-cost groups but has a higher special cost, 802377
            // against a public cost of 649991.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 12, 649991, 802377));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 13, 863043, 863043));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 14, 1812488, 2398588));
            // Groups are listed by shared fee rather than by number. 14, 19 and 24 receive the
            // same pair of amounts, and the same holds for each later block of codes with equal
            // fees.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 19, 1812488, 2398588));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 24, 1812488, 2398588));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 15, 3283294, 4455494));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 20, 3283294, 4455494));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 25, 3283294, 4455494));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 16, 4773600, 6531900));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 21, 4773600, 6531900));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 26, 4773600, 6531900));
            // The earlier fee blocks hold three codes each. This one holds six, 17, 18, 22, 23, 27
            // and 28, and all six share 6254155 and 8598555. The block of 32, 33, 37, 38, 42 and
            // 43 further down also holds six.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 17, 6254155, 8598555));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 18, 6254155, 8598555));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 22, 6254155, 8598555));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 23, 6254155, 8598555));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 27, 6254155, 8598555));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 28, 6254155, 8598555));
            // The three-code pattern starts again here. Groups 29, 34 and 39 share one pair, 30,
            // 35 and 40 another, and 31, 36 and 41 a third. Within each block the codes are five
            // apart, as with 14, 19 and 24.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 29, 2158829, 2803539));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 34, 2158829, 2803539));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 39, 2158829, 2803539));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 30, 3979992, 5269412));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 35, 3979992, 5269412));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 40, 3979992, 5269412));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 31, 5802442, 7736572));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 36, 5802442, 7736572));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 41, 5802442, 7736572));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 32, 7648877, 10227717));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 33, 7648877, 10227717));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 37, 7648877, 10227717));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 38, 7648877, 10227717));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 42, 7648877, 10227717));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 43, 7648877, 10227717));
            // Groups 44, 45, 48, 49 and 52 follow in that order. No row is written for 46, 47, 50
            // or 51, in this schedule or in the other three.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 44, 2092627, 2678727));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 45, 3264827, 4437027));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 48, 3464567, 4167887));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 49, 6171207, 7577847));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 52, 2533785, 3119885));
            // Groups 53 to 56 have a public cost of 0 and only a special cost. The same pattern
            // appears for 83, 84, 99 and 132 in every schedule.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 53, 0, 3553115));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 54, 0, 3553115));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 55, 0, 3553115));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 56, 0, 3553115));
            // Groups 57 and 103 carry the two largest pairs in this schedule, 23364946 and
            // 29225946 for 57, and 28749652 and 32266252 for 103. Every literal here is an int, so
            // none can exceed 2147483647.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 57, 23364946, 29225946));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 58, 14094080, 17610680));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 59, 16399479, 19916079));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60, 5484807, 6657007));
            // Groups 61 to 65 are not listed. They are generated from group 60's amounts plus a
            // fixed step per code. Changing group 60's numbers above does not move this base; it
            // is repeated inside the loop.
            for (int i = 1; i <= 5; i++)
            {
                // Worked example for group 61: public 5484807 + 1132777 = 6617584, special 6657007
                // + 1191387 = 7848394. For group 65: public 5484807 + 5 × 1132777 = 11148692,
                // special 6657007 + 5 × 1191387 = 12613942. Both stay well inside int range.
                lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60 + i, (5484807 + (1132777 * i)), (6657007 + (1191387 * i))));
            }

            // The list picks up at group 66 after the generated rows for 61 to 65. Groups 66 and
            // 68 have the same gap between their two costs: 8229641 - 6471341 = 1758300, and
            // 8677057 - 6918757 = 1758300.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 66, 6471341, 8229641));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 67, 4373280, 5779920));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 68, 6918757, 8677057));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 69, 3859986, 4328866));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 70, 5669916, 6607676));
            // In this schedule groups 71 to 74 keep one fixed gap between the two costs. For 71 it
            // is 3530442 - 2944342 = 586100, and for 74 it is 5181457 - 4595357 = 586100.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 71, 2944342, 3530442));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 72, 3170370, 3756470));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 73, 3679507, 4265607));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 74, 4595357, 5181457));
            // Groups 75 and 76 receive identical pairs in all four schedules. Here both store
            // 778007 and 1018308.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 75, 778007, 1018308));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 76, 778007, 1018308));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 77, 824895, 1088640));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 78, 942115, 1264470));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 79, 1720920, 2131190));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 80, 656432, 984648));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 81, 3499267, 4788687));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 82, 2063072, 3094608));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 83, 0, 5371297));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 84, 0, 4482340));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 85, 2101700, 2687800));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 86, 4907480, 6079680));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 87, 556320, 673540));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 88, 751373, 1044423));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 89, 2072580, 2658680));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 90, 2724040, 3603190));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 91, 403315, 403315));
            // For groups 92 to 95 the special cost is half the public cost, rounded down. For
            // example, 1260418 / 2 = 630209 and 1665689 / 2 = 832844. The other three schedules
            // follow the same rule for these groups.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 92, 1260418, 630209));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 93, 1665689, 832844));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 94, 344937, 172468));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 95, 1986017, 993008));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 96, 164108, 164108));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 97, 3345530, 4517730));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 98, 2307020, 3010340));
            // Group 99 has no public cost, and its special cost equals that of group 97, 4517730.
            // The other three schedules keep the same link between 97 and 99.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 99, 0, 4517730));
            // Group 132 is inserted out of numeric order, between 99 and 100. Position in the list
            // has no effect on the stored row.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 132, 0, 2813280));
            // The list returns to numeric order at group 100 after the single out-of-order row for
            // 132. Groups 105 and 106 are skipped after 104.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 100, 2837430, 3716580));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 101, 1406640, 2109960));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 102, 6052326, 8396726));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 103, 28749652, 32266252));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 104, 5254752, 6426952));
            // For groups 107 to 114 the special cost repeats that of groups 1 to 8 in the same
            // schedule. For example, both 107 and 1 use 1740073. Only the public cost differs.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 107, 1490394, 1740073));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 108, 1887894, 2229004));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 109, 2107016, 2486808));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 110, 2416359, 2834834));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 111, 1744716, 2019011));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 112, 2140915, 2506642));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 113, 2483209, 2926301));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 114, 2717422, 3206230));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 115, 797635, 797635));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 116, 903243, 903243));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 117, 942603, 1235653));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 118, 1468268, 1937148));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 119, 2541228, 3478988));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 120, 2060403, 2646503));
            // Groups 121 and 122 store one amount each, and that amount equals the public cost of
            // group 75 or 77: 778007 and 824895 here. The same pairing holds in every schedule.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 121, 778007, 778007));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 122, 824895, 824895));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 123, 5289409, 7047709));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 124, 6621181, 8906971));
            // Group 125 is the last row of this schedule. Groups 126 to 129 come only from
            // Add_Ghraphi, which writes them under version 50 as well as 51 to 54.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 125, 3874001, 5046201));

        }

        /// <summary>
        /// Private schedule, stored as CostVersion 51. It uses the same group codes and layout as
        /// the government schedule.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Private(ref List<string> lstCommand)
        {
            // Every row appended here is stored under version 51. The group codes, their order,
            // the loop for 61 to 65, and the codes left out all match the government method one
            // for one, so the two methods differ only in their amounts.
            int CostVersion = 51;
            // Group 1 here stores 2591505 and 3641417, against 1323942 and 1740073 under version
            // 50.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 1, 2591505, 3641417));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 2, 3392228, 4826615));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 3, 3781944, 5378994));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 4, 4261882, 6021595));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 5, 2954387, 4107812));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 6, 3753810, 5291710));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 7, 4437293, 6300518));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 8, 4873118, 6928580));
            // Groups 9, 10, 11 and 13 again pass one value for both columns, as they do under
            // version 50.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 9, 529750, 529750));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 10, 861250, 861250));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 11, 693268, 693268));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 12, 1114169, 1498644));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 13, 1755693, 1755693));
            // These use the same fee blocks as the government method. Groups 14, 19 and 24 share
            // 3597788 and 5076538.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 14, 3597788, 5076538));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 19, 3597788, 5076538));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 24, 3597788, 5076538));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 15, 6853894, 9811394));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 20, 6853894, 9811394));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 25, 6853894, 9811394));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 16, 10129500, 14565750));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 21, 10129500, 14565750));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 26, 10129500, 14565750));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 17, 13395355, 19310355));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 18, 13395355, 19310355));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 22, 13395355, 19310355));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 23, 13395355, 19310355));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 27, 13395355, 19310355));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 28, 13395355, 19310355));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 29, 4122659, 5749284));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 34, 4122659, 5749284));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 39, 4122659, 5749284));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 30, 7907652, 11160902));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 35, 7907652, 11160902));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 40, 7907652, 11160902));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 31, 11693932, 16573807));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 36, 11693932, 16573807));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 41, 11693932, 16573807));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 32, 15504197, 22010697));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 33, 15504197, 22010697));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 37, 15504197, 22010697));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 38, 15504197, 22010697));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 42, 15504197, 22010697));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 43, 15504197, 22010697));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 44, 3877927, 5356677));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 45, 6835427, 9792927));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 48, 5606927, 7381427));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 49, 10455927, 14004927));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 52, 4319085, 5797835));
            // Groups 53 to 56 share one special cost, 6766655 in this schedule, and each has a
            // public cost of 0.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 53, 0, 6766655));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 54, 0, 6766655));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 55, 0, 6766655));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 56, 0, 6766655));
            // Group 57 has the highest amounts in this schedule, with 41217946 public and 56005446
            // special. Group 103 comes next, at 39461452 and 48333952.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 57, 41217946, 56005446));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 58, 24805880, 33678380));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 59, 27111279, 35983779));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60, 9055407, 12012907));
            // This is the same generator as under version 50, with this schedule's own base and
            // steps. The last generated special cost, for group 65, is 12012907 + 5 × 1459182 =
            // 19308817.
            for (int i = 1; i <= 5; i++)
            {
                // Generates groups 61 to 65 from group 60. For group 61: public 9055407 + 1311307
                // = 10366714, special 12012907 + 1459182 = 13472089. For group 65: public 9055407
                // + 5 × 1311307 = 15611942.
                lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60 + i, (9055407 + (1311307 * i)), (12012907 + (1459182 * i))));
            }

            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 66, 11827241, 16263491));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 67, 8658000, 12207000));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 68, 12274657, 16710907));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 69, 5288226, 6471226));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 70, 8526396, 10892396));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 71, 4729642, 6208392));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 72, 4955670, 6434420));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 73, 5464809, 6943557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 74, 6380657, 7859407));
            // Groups 75 and 76 both store 1509980 and 2116267.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 75, 1509980, 2116267));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 76, 1509980, 2116267));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 77, 1628280, 2293717));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 78, 1924030, 2737342));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 79, 2970630, 4005755));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 80, 1656200, 2484300));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 81, 7426927, 10680177));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 82, 5205200, 7807800));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 83, 0, 12066172));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 84, 0, 9838240));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 85, 3887000, 5365750));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 86, 8478080, 11435580));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 87, 913380, 1209130));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 88, 1644023, 2383398));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 89, 3857880, 5336630));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 90, 5401990, 7620115));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 91, 581845, 581845));
            // The half-cost rule still holds here. For group 93, 3950873 / 2 gives 1975436 once
            // the half is dropped, and for group 94, 559173 / 2 gives 279586.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 92, 2617246, 1308623));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 93, 3950873, 1975436));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 94, 559173, 279586));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 95, 4699673, 2349836));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 96, 414050, 414050));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 97, 6916130, 9873630));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 98, 4449380, 6223880));
            // Group 99's special cost again equals group 97's, 9873630.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 99, 0, 9873630));
            // Group 132 keeps its place between 99 and 100 in this schedule as well. Its special
            // cost is 7098000, and its public cost is 0.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 132, 0, 7098000));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 100, 5515380, 7733505));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 101, 3549000, 5323500));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 102, 13193526, 19108526));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 103, 39461452, 48333952));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 104, 8825352, 11782852));
            // Groups 107 to 114 again reuse the special costs of groups 1 to 8. For example, both
            // 107 and 1 carry 3641417.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 107, 3011470, 3641417));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 108, 3965983, 4826615));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 109, 4420764, 5378994));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 110, 4965767, 6021595));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 111, 3415757, 4107812));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 112, 4368970, 5291710));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 113, 5182583, 6300518));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 114, 5695303, 6928580));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 115, 1422490, 1422490));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 116, 1688775, 1688775));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 117, 1835253, 2574628));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 118, 2896508, 4079508));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 119, 5397708, 7763708));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 120, 3845703, 5324453));
            // Groups 121 and 122 mirror the public costs of groups 75 and 77, which are 1509980
            // and 1628280.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 121, 1509980, 1509980));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 122, 1628280, 1628280));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 123, 10645309, 15081559));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 124, 13583851, 19350976));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 125, 7444601, 10402101));

        }

        /// <summary>
        /// Charity schedule, stored as CostVersion 53. It is called before the public schedule, but
        /// the version numbers, not call order, distinguish the rows.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Charity(ref List<string> lstCommand)
        {
            // Every row appended here is stored under version 53. It has the same 120 group codes
            // and the same layout as versions 50 and 51, and only the amounts differ.
            int CostVersion = 53;
            // Group 1 here stores 1980408 and 2724772. That lies between the version 52 pair
            // (1769396, 2408254) and the version 51 pair (2591505, 3641417).
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 1, 1980408, 2724772));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 2, 2557349, 3574297));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 3, 2852388, 3984660));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 4, 3237649, 4485245));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 5, 2283041, 3100793));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 6, 2858682, 3949018));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 7, 3352811, 4673795));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 8, 3676745, 5134021));
            // Groups 9, 10, 11 and 13 pass one value twice, so public and special cost match, as
            // in the other schedules.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 9, 443680, 443680));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 10, 689110, 689110));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 11, 564163, 564163));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 12, 890387, 1162971));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 13, 1325343, 1325343));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 14, 2737088, 3785488));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 19, 2737088, 3785488));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 24, 2737088, 3785488));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 15, 5132494, 7229294));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 20, 5132494, 7229294));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 25, 5132494, 7229294));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 16, 7547400, 10692600));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 21, 7547400, 10692600));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 26, 7547400, 10692600));
            // This is the six-code block again. Groups 17, 18, 22, 23, 27 and 28 all store 9952555
            // and 14146155.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 17, 9952555, 14146155));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 18, 9952555, 14146155));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 22, 9952555, 14146155));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 23, 9952555, 14146155));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 27, 9952555, 14146155));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 28, 9952555, 14146155));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 29, 3175889, 4329129));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 34, 3175889, 4329129));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 39, 3175889, 4329129));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 30, 6014112, 8320592));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 35, 6014112, 8320592));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 40, 6014112, 8320592));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 31, 8853622, 12313342));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 36, 8853622, 12313342));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 41, 8853622, 12313342));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 32, 11717117, 16330077));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 33, 11717117, 16330077));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 37, 11717117, 16330077));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 38, 11717117, 16330077));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 42, 11717117, 16330077));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 43, 11717117, 16330077));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 44, 3017227, 4065627));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 45, 5114027, 7210827));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 48, 4574087, 5832167));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 49, 8390247, 10906407));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 52, 3458385, 4506785));
            // Groups 53 to 56 share a special cost of 5217395, each with a public cost of 0.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 53, 0, 5217395));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 54, 0, 5217395));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 55, 0, 5217395));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 56, 0, 5217395));
            // Group 57 carries the largest special cost in this schedule, 43094946. Group 103 has
            // the largest public cost, 34297252.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 57, 32610946, 43094946));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 58, 19641680, 25932080));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 59, 21947079, 28237479));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60, 7334007, 9430807));
            // For group 65 the generator gives public 7334007 + 5 × 1225237 = 13460192 and special
            // 9430807 + 5 × 1330077 = 16081192.
            for (int i = 1; i <= 5; i++)
            {
                // Generates groups 61 to 65 from group 60. For group 61: public 7334007 + 1225237
                // = 8559244, special 9430807 + 1330077 = 10760884.
                lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60 + i, (7334007 + (1225237 * i)), (9430807 + (1330077 * i))));
            }

            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 66, 9245141, 12390341));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 67, 6592320, 9108480));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 68, 9692557, 12837757));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 69, 4599666, 5438386));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 70, 7149276, 8826716));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 71, 3868942, 4917342));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 72, 4094970, 5143370));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 73, 4604107, 5652507));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 74, 5519957, 6568357));
            // Groups 75 and 76 both store 1157093 and 1586937.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 75, 1157093, 1586937));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 76, 1157093, 1586937));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 77, 1240965, 1712745));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 78, 1450645, 2027265));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 79, 2368140, 3102020));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 80, 1174208, 1761312));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 81, 5533387, 7839867));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 82, 3690368, 5535552));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 83, 0, 8838547));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 84, 0, 7256140));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 85, 3026300, 4074700));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 86, 6756680, 8853480));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 87, 741240, 950920));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 88, 1213673, 1737873));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 89, 2997180, 4045580));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 90, 4110940, 5683540));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 91, 495775, 495775));
            // Halving with the remainder dropped gives 1963114 / 2 = 981557 for group 92, and
            // 455889 / 2 = 227944 for group 94.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 92, 1963114, 981557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 93, 2849177, 1424588));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 94, 455889, 227944));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 95, 3391409, 1695704));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 96, 293552, 293552));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 97, 5194730, 7291530));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 98, 3416540, 4674620));
            // Group 99's special cost equals group 97's, 7291530, and its public cost is 0.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 99, 0, 7291530));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 132, 0, 5032320));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 100, 4224330, 5796930));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 101, 2516160, 3774240));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 102, 9750726, 13944326));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 103, 34297252, 40587652));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 104, 7103952, 9200752));
            // Group 107 takes the special cost of group 1, 2724772. The rest of 108 to 114 follow
            // the same match against groups 2 to 8.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 107, 2278153, 2724772));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 108, 2964128, 3574297));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 109, 3305297, 3984660));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 110, 3736688, 4485245));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 111, 2610141, 3100793));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 112, 3294816, 3949018));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 113, 3881204, 4673795));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 114, 4259655, 5134021));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 115, 1121245, 1121245));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 116, 1310067, 1310067));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 117, 1404903, 1929103));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 118, 2207948, 3046668));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 119, 4020588, 5698028));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 120, 2985003, 4033403));
            // Groups 121 and 122 store the public costs of groups 75 and 77, 1157093 and 1240965,
            // in both columns.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 121, 1157093, 1157093));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 122, 1240965, 1240965));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 123, 8063209, 11208409));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 124, 10227121, 14315881));
            // Group 125 is the last row of the charity schedule. Next the list gets the public
            // schedule's 120 rows under version 52.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 125, 5723201, 7820001));
        }

        /// <summary>
        /// Public schedule, stored as CostVersion 52.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Public(ref List<string> lstCommand)
        {
            // Every row appended here is stored under version 52. This schedule is the last of the
            // four in the batch, even though its number falls between private and charity. The
            // group layout matches the other three.
            int CostVersion = 52;
            // Group 1 here stores 1769396 and 2408254, the lowest pair for group 1 after version
            // 50.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 1, 1769396, 2408254));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 2, 2269065, 3141871));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 3, 2531412, 3503196));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 4, 2883981, 3954743));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 5, 2051225, 2753069));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 6, 2549594, 3485386));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 7, 2978339, 4112087));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 8, 3263637, 4514359));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 9, 413960, 413960));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 10, 629670, 629670));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 11, 519583, 519583));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 12, 813115, 1047063));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 13, 1176743, 1176743));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 14, 2439888, 3339688));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 19, 2439888, 3339688));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 24, 2439888, 3339688));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 15, 4538094, 6337694));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 20, 4538094, 6337694));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 25, 4538094, 6337694));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 16, 6655800, 9355200));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 21, 6655800, 9355200));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 26, 6655800, 9355200));
            // This is the six-code block. Groups 17, 18, 22, 23, 27 and 28 all store 8763755 and
            // 12362955.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 17, 8763755, 12362955));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 18, 8763755, 12362955));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 22, 8763755, 12362955));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 23, 8763755, 12362955));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 27, 8763755, 12362955));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 28, 8763755, 12362955));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 29, 2848969, 3838749));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 34, 2848969, 3838749));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 39, 2848969, 3838749));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 30, 5360272, 7339832));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 35, 5360272, 7339832));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 40, 5360272, 7339832));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 31, 7872862, 10842202));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 36, 7872862, 10842202));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 41, 7872862, 10842202));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 32, 10409437, 14368557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 33, 10409437, 14368557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 37, 10409437, 14368557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 38, 10409437, 14368557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 42, 10409437, 14368557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 43, 10409437, 14368557));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 44, 2720027, 3619827));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 45, 4519627, 6319227));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 48, 4217447, 5297207));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 49, 7676967, 9836487));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 52, 3161185, 4060985));
            // Groups 53 to 56 share a special cost of 4682435, each with a public cost of 0.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 53, 0, 4682435));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 54, 0, 4682435));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 55, 0, 4682435));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 56, 0, 4682435));
            // Group 57 holds the largest special cost in this schedule, 38636946. Group 103 holds
            // the largest public cost, 32514052.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 57, 29638946, 38636946));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 58, 17858480, 23257280));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 59, 20163879, 25562679));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60, 6739607, 8539207));
            // For group 65 the generator gives public 6739607 + 5 × 1195517 = 12717192 and special
            // 8539207 + 5 × 1285497 = 14966692.
            for (int i = 1; i <= 5; i++)
            {
                // Generates groups 61 to 65 from group 60. For group 61: public 6739607 + 1195517
                // = 7935124, special 8539207 + 1285497 = 9824704.
                lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 60 + i, (6739607 + (1195517 * i)), (8539207 + (1285497 * i))));
            }

            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 66, 8353541, 11052941));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 67, 5879040, 8038560));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 68, 8800957, 11500357));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 69, 4361906, 5081746));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 70, 6673756, 8113436));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 71, 3571742, 4471542));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 72, 3797770, 4697570));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 73, 4306907, 5206707));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 74, 5222757, 6122557));
            // Groups 75 and 76 both store 1035241 and 1404159.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 75, 1035241, 1404159));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 76, 1035241, 1404159));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 77, 1107225, 1512135));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 78, 1287185, 1782075));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 79, 2160100, 2789960));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 80, 1007776, 1511664));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 81, 4879547, 6859107));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 82, 3167296, 4750944));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 83, 0, 7724047));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 84, 0, 6364540));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 85, 2729100, 3628900));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 86, 6162280, 7961880));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 87, 681800, 861760));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 88, 1065073, 1514973));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 89, 2699980, 3599780));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 90, 3665140, 5014840));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 91, 466055, 466055));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 92, 1737242, 868621));
            // Halving with the remainder dropped gives 2468761 / 2 = 1234380 for group 93, and
            // 2939665 / 2 = 1469832 for group 95.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 93, 2468761, 1234380));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 94, 420225, 210112));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 95, 2939665, 1469832));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 96, 251944, 251944));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 97, 4600330, 6399930));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 98, 3059900, 4139660));
            // Group 99's special cost equals group 97's, 6399930, and its public cost is 0.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 99, 0, 6399930));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 132, 0, 4319040));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 100, 3778530, 5128230));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 101, 2159520, 3239280));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 102, 8561926, 12161126));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 103, 32514052, 37912852));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 104, 6509552, 8309152));
            // Group 107 takes the special cost of group 1, 2408254. Groups 108 to 114 pair with
            // groups 2 to 8 the same way.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 107, 2024939, 2408254));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 108, 2618487, 3141871));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 109, 2920126, 3503196));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 110, 3312286, 3954743));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 111, 2331962, 2753069));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 112, 2923911, 3485386));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 113, 3431838, 4112087));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 114, 3763925, 4514359));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 115, 1017225, 1017225));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 116, 1179299, 1179299));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 117, 1256303, 1706203));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 118, 1970188, 2690028));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 119, 3545068, 4984748));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 120, 2687803, 3587603));
            // Groups 121 and 122 store the public costs of groups 75 and 77, 1035241 and 1107225,
            // in both columns.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 121, 1035241, 1035241));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 122, 1107225, 1107225));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 123, 7171609, 9871009));
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 124, 9068041, 12577261));
            // This is the last schedule row. After this method returns, ChangeDatabase appends the
            // 20 radiography rows and then the version update.
            lstCommand.Add(Add_To_TbNirooCostGroup(CostVersion, 125, 5128801, 6928401));
        }

        /// <summary>
        /// The parameters take the version first and the group second. The statement still writes
        /// the group into CostGroupCode and the version into CostVersion. Swapping the call
        /// arguments would store the group code as the version. Unlike InsertIntoTbNirooCostGroup,
        /// specialCost is required here and is written as given.
        /// </summary>
        private static string Add_To_TbNirooCostGroup(int costVersion, int costGroupCode, int publicCost, int specialCost)
        {
            // The verbatim string keeps a line break and indentation between the column list and
            // values, which SQL reads as whitespace. The statement therefore matches the one from
            // InsertIntoTbNirooCostGroup apart from spacing. For the government call (50, 1,
            // 1323942, 1740073), the result inserts CostGroupCode 1, CostVersion 50, PublicCost
            // 1323942 and SpecialCost 1740073.
            return string.Format(@"insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)
                values({0},{1},{2},{3})",
                costGroupCode, costVersion, publicCost, specialCost);
        }

    }
}
