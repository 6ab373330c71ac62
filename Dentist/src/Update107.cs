/*
 * Adds cost rows for cost version 42 to TbNirooCostGroup and then raises the stored database
 * version to 107. ChangeDatabase builds the batch first: Add_To_TbNirooCostGroup_Public appends
 * one INSERT per cost group code through this class's own Add_To_TbNirooCostGroup, and the
 * tblVersion UPDATE goes last. The batch is sent to Database.NonQuery as one array. A false result
 * shows message 577 and returns false. Any exception is saved to file as "Error 840", shows
 * message 840 and returns false.
 */
namespace Dentist {
    using System;
    using System.Collections.Generic;
    using BralaTix;
    using DordeRa;

    static class Update107 {
        /// <summary>
        /// Returns true only when NonQuery reports success for the whole array. Both failure paths
        /// return false, so the caller must check the result before treating the database as
        /// version 107.
        /// </summary>
        public static bool ChangeDatabase() {
            try {
                // Holds the SQL text in send order. The helper appends to this same list, so the
                // cost INSERTs all come before the version UPDATE.
                List<string> lstCommand = new List<string>();
                Add_To_TbNirooCostGroup_Public(ref lstCommand);

                // This is the final statement in the batch. With no WHERE clause, it writes 107
                // into Version on every row of tblVersion.
                lstCommand.Add("UPDATE tblVersion SET Version=107");
                // All statements go to NonQuery in one array. On failure nothing is retried, and
                // the list is discarded when the method returns.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, lstCommand.ToArray())) {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            } catch(Exception ex) {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error
                    , "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Appends one INSERT per listed cost group code, all for the same cost version. The codes
        /// follow the same irregular order as the version-40 list: 1–17, 29–32, 44–132, then a
        /// block for 18–28 and 33–43. No existing rows are checked or removed.
        /// </summary>
        static void Add_To_TbNirooCostGroup_Public(ref List<string> lstCommand) {
            // Every row produced here gets this value in CostVersion.
            int costVersion = 42;
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 1 ,1497750, 2000785));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 2 ,1897943, 2585188));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 3 ,2118204, 2883384));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 4 ,2428687, 3271802));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 5 ,1752797, 2305427));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 6 ,2151690, 2888530));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 7 ,2496263, 3388973));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 8 ,2731823, 3716638));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 9 ,375700, 375700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 10 ,553150, 553150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 11 ,462193, 462193));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 12 ,713639, 897849));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 13 ,985443, 985443));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 14 ,2057288, 2765788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 15 ,3772894, 5189894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 16 ,5508000, 7633500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 17 ,7233355, 10067355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 29 ,2428109, 3207459));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 30 ,4518552, 6077252));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 31 ,6610282, 8948332));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 32 ,8725997, 11843397));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 44 ,2337427, 3045927));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 45 ,3754427, 5171427));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 48 ,3758327, 4608527));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 49 ,6758727, 8459127));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 52 ,2778585, 3487085));
            // Codes 53–56 get a public cost of 0 and share one special cost. The zero is inserted
            // as the number 0.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 53 ,0, 3993755));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 54 ,0, 3993755));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 55 ,0, 3993755));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 56 ,0, 3993755));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 57 ,25812946, 32897946));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 58 ,15562880, 19813880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 59 ,17868279, 22119279));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60 , 5974407, 7391407 ));
            // Fills codes 61–65 by adding a fixed step per code to the code-60 costs. For example,
            // i=1 gives code 61 with public 5974407+1157257=7131664 and special
            // 7391407+1228107=8619514. At i=5, code 65 gets public 5974407+5786285=11760692 and
            // special 7391407+6140535=13531942, both within int range.
            for(int i = 1; i <= 5; i++) {
                lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60+i, 5974407+(1157257*i), 7391407+(1228107*i)));//61-65
            }//For

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 66 ,7205741, 9331241));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 67 ,4960800, 6661200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 68 ,7653157, 9778657));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 69 ,4055826, 4622626));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 70 ,6061596, 7195196));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 71 ,3189142, 3897642));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 72 ,3415170, 4123670));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 73 ,3924307, 4632807));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 74 ,4840157, 5548657));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 75 ,878375, 1168860));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 76 ,878375, 1168860));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 77 ,935055, 1253880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 78 ,1076755, 1466430));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 79 ,1892280, 2388230));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 80 ,793520, 1190280));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 81 ,4037827, 5596527));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 82 ,2493920, 3740880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 83 ,0, 6289297));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 84 ,0, 5216740));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 85 ,2346500, 3055000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 86 ,5397080, 6814080));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 87 ,605280, 746980));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 88 ,873773, 1228023));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 89 ,2317380, 3025880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 90 ,3091240, 4153990));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 91 ,427795, 427795));
            // For codes 92–95, the special cost is below the public cost. The costs are inserted
            // as given, with no check on which is larger.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 92 ,1446466, 723233));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 93 ,1979033, 989516));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 94 ,374313, 187156));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 95 ,2358113, 1179056));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 96 ,198380, 198380));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 97 ,3835130, 5252130));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 98 ,2600780, 3450980));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 99 ,0, 5252130));
            // Code 132 is listed before code 100. Since statements run in list order, its row is
            // inserted first.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 132 ,0, 3400800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 100 ,3204630, 4267380));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 101 ,1700400, 2550600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 102 ,7031526, 9865526));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 103 ,30218452, 34469452));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 104 ,5744352, 7161352));
            // The special costs for codes 107–114 repeat those of codes 1–8: 107 matches 1
            // (2000785), and 114 matches 8 (3716638). Only the public costs differ.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 107 ,1698964, 2000785));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 108 ,2172841, 2585188));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 109 ,2424276, 2883384));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 110 ,2765933, 3271802));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 111 ,1973849, 2305427));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 112 ,2446426, 2888530));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 113 ,2853347, 3388973));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 114 ,3125749, 3716638));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 115 ,883315, 883315));
            // Code 116 has the same public and special cost, as do 115, 121 and 122.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 116 ,1010955, 1010955));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 117 ,1065003, 1419253));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 118 ,1664108, 2230908));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 119 ,2932908, 4066508));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 120 ,2305203, 3013703));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 121 ,878375, 878375));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 122 ,935055, 935055));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 123 ,6023809, 8149309));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 124 ,7575901, 10339051));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 125 ,4363601, 5780601));
            // Codes 130 and 131 carry the same pairs as in cost version 40 (98280/147420 and
            // 70200/105300), so these two rows do not change between the versions.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 130 ,98280, 147420));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 131 ,70200, 105300));

            // This block copies base pairs listed above. Codes 19 and 24 take 14's pair, codes 20
            // and 25 take 15's, codes 21 and 26 take 16's, and codes 18, 22, 23, 27 and 28 take
            // 17's. In the same way, 34 and 39 take 29's, 35 and 40 take 30's, 36 and 41 take
            // 31's, and 33, 37, 38, 42 and 43 take 32's. Editing a base pair means editing its
            // copies here too.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 19 ,2057288, 2765788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 24 ,2057288, 2765788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 20 ,3772894, 5189894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 25 ,3772894, 5189894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 21 ,5508000, 7633500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 26 ,5508000, 7633500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 18 ,7233355, 10067355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 22 ,7233355, 10067355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 23 ,7233355, 10067355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 27 ,7233355, 10067355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 28 ,7233355, 10067355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 34 ,2428109, 3207459));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 39 ,2428109, 3207459));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 35 ,4518552, 6077252));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 40 ,4518552, 6077252));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 36 ,6610282, 8948332));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 41 ,6610282, 8948332));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 33 ,8725997, 11843397));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 37 ,8725997, 11843397));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 38 ,8725997, 11843397));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 42 ,8725997, 11843397));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 43 ,8725997, 11843397));
        }

        /// <summary>
        /// Produces one INSERT by formatting integers straight into the SQL text. The values follow
        /// the column order (group code, version, public, special) rather than the parameter order.
        /// For example, (42, 1, 1497750, 2000785) becomes values(1,42,1497750,2000785). This copy
        /// is private to this class, so changing it does not affect the version-40 update.
        /// </summary>
        static string Add_To_TbNirooCostGroup(int costVersion
            , int costGroupCode, int publicCost, int specialCost) {
            return string.Format(@"insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)
                values({0},{1},{2},{3})", costGroupCode, costVersion, publicCost, specialCost);
        }
    }//Main class
}
