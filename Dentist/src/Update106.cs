/*
 * Adds cost rows for cost version 40 to TbNirooCostGroup and then raises the stored database
 * version to 106. ChangeDatabase builds the whole batch first: Add_To_TbNirooCostGroup_Government
 * appends one INSERT per cost group code, each made by Add_To_TbNirooCostGroup, and the tblVersion
 * UPDATE goes last. The finished list goes to Database.NonQuery in a single call as an array. A
 * false result from that call shows message 577 and returns false. Any exception while building or
 * sending the batch is saved to file under the tag "Error 840", shows message 840 and returns
 * false.
 */
namespace Dentist {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BralaTix;
    using DordeRa;
    
    static class Update106 {
        /// <summary>
        /// Returns true only when NonQuery reports success for the whole statement array. The
        /// caller gets false from both failure paths and must check the result before treating the
        /// schema as version 106.
        /// </summary>
        public static bool ChangeDatabase() {
            try {
                // Collects the SQL text in the order it will be sent. The helper below appends to
                // this same list instance, so every INSERT lands ahead of the version UPDATE added
                // next.
                List<string> lstCommand = new List<string>();
                Add_To_TbNirooCostGroup_Government(ref lstCommand);

                // This is added after all INSERTs, so it is the last statement in the array. It
                // has no WHERE clause, so it sets Version on every row of tblVersion.
                lstCommand.Add("UPDATE tblVersion SET Version=106");
                // The statements are passed as one array. Nothing else from the list is kept after
                // this call, whether it succeeds or fails.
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
        /// Appends one INSERT per listed cost group code, all tagged with the same cost version.
        /// The codes are not in numeric order: 1–17, 29–32, 44–132 and then a trailing block for
        /// 18–28 and 33–43. No code is checked against the table, so each call simply adds another
        /// row.
        /// </summary>
        static void Add_To_TbNirooCostGroup_Government(ref List<string> lstCommand) {
            // Every row built by this method carries this value in its CostVersion column.
            int costVersion = 40;
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 1 ,1147010, 1474675));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 2 ,1418763, 1866418));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 3 ,1584684, 2083104));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 4 ,1840827, 2390012));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 5 ,1367477, 1727447));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 6 ,1637930, 2117890));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 7 ,1873823, 2455313));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 8 ,2045163, 2686648));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 9 ,326300, 326300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 10 ,454350, 454350));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 11 ,388093, 388093));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 12 ,585199, 705189));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 13 ,738443, 738443));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 14 ,1563288, 2024788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 15 ,2784894, 3707894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 16 ,4026000, 5410500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 17 ,5257355, 7103355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 29 ,1884709, 2392359));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 30 ,3431752, 4447052));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 31 ,4980082, 6503032));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 32 ,6552397, 8582997));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 44 ,1843427, 3204927));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 45 ,2766427, 3689427));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 48 ,3165527, 3719327));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 49 ,5573127, 6680727));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 52 ,2284585, 2746085));
            // Codes 53–56 get a public cost of 0 and the same special cost. The 0 is written as a
            // literal number, not as NULL.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 53 ,0, 3104555));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 54 ,0, 3104555));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 55 ,0, 3104555));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 56 ,0, 3104555));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 57 ,20872946, 25487946));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 58 ,12598880, 15367880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 59 ,14904279, 17673279));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60 , 4986407, 5909407 ));
            // Generates codes 61–65 by stepping both costs from the code-60 values by a fixed
            // amount each. For example, i=1 gives code 61 with public 4986407+1107857=6094264 and
            // special 5909407+1154007=7063414. At i=5, code 65 gets public
            // 4986407+5539285=10525692 and special 5909407+5770035=11679442, which stays well
            // inside int range.
            for(int i = 1; i <= 5; i++) {
                lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 60+i, 4986407+(1107857*i), 5909407+(1154007*i)));//61-65
            }//For

            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 66 ,5723741, 7108241));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 67 ,3775200, 4882800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 68 ,6171157, 7555657));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 69 ,3660626, 4029826));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 70 ,5271196, 6009596));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 71 ,2695142, 3156642));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 72 ,2921170, 3382670));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 73 ,3430307, 3891807));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 74 ,4346157, 4807657));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 75 ,675835, 865050));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 76 ,675835, 865050));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 77 ,712755, 920430));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 78 ,805055, 1058880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 79 ,1546480, 1869530));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 80 ,516880, 775320));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 81 ,2951027, 3966327));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 82 ,1624480, 2436720));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 83 ,0, 4436797));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 84 ,0, 3734740));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 85 ,1852500, 2314000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 86 ,4409080, 5332080));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 87 ,506480, 598780));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 88 ,626773, 857523));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 89 ,1823380, 2284880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 90 ,2350240, 3042490));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 91 ,378395, 378395));
            // Codes 92–95 carry a special cost below the public cost. Nothing here requires either
            // cost to be the larger one; the values are inserted exactly as passed.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 92 ,1071026, 535513));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 93 ,1346713, 673356));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 94 ,315033, 157516));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 95 ,1607233, 803616));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 96 ,129220, 129220));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 97 ,2847130, 3770130));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 98 ,2007980, 2561780));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 99 ,0, 3770130));
            // Code 132 sits between 99 and 100 in the list. The statements run in list order, so
            // its row is inserted before code 100's.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 132 ,0, 2215200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 100 ,2463630, 3155880));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 101 ,1107600, 1661400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 102 ,5055526, 6901526));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 103 ,27254452, 30023452));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 104 ,4756352, 5679352));
            // For codes 107–114, the special costs repeat those of codes 1–8 in turn: 107 matches
            // 1 (1474675), and 114 matches 8 (2686648). The public costs are higher here than for
            // codes 1–8.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 107 ,1278076, 1474675));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 108 ,1597825, 1866418));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 109 ,1784052, 2083104));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 110 ,2060501, 2390012));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 111 ,1511465, 1727447));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 112 ,1829914, 2117890));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 113 ,2106419, 2455313));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 114 ,2301757, 2686648));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 115 ,710415, 710415));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 116 ,793594, 793595));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 117 ,818003, 1048753));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 118 ,1268908, 1638108));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 119 ,2142508, 2880908));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 120 ,1811203, 2272703));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 121 ,675835, 675835));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 122 ,712755, 712755));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 123 ,4541809, 5926309));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 124 ,5649301, 7449151));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 125 ,3375601, 4298601));
            // Codes 130 and 131 use smaller cost figures than the neighbouring codes, with the
            // special cost 1.5 times the public cost: 98280 to 147420, and 70200 to 105300.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 130 ,98280, 147420));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 131 ,70200, 105300));

            // This block reuses costs already listed above. Codes 19 and 24 copy 14, codes 20 and
            // 25 copy 15, codes 21 and 26 copy 16, and codes 18, 22, 23, 27 and 28 copy 17.
            // Likewise, 34 and 39 copy 29, 35 and 40 copy 30, 36 and 41 copy 31, and 33, 37, 38,
            // 42 and 43 copy 32. A change to one of those base pairs must be repeated here.
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 19 ,1563288, 2024788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 24 ,1563288, 2024788));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 20 ,2784894, 3707894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 25 ,2784894, 3707894));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 21 ,4026000, 5410500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 26 ,4026000, 5410500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 18 ,5257355, 7103355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 22 ,5257355, 7103355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 23 ,5257355, 7103355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 27 ,5257355, 7103355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 28 ,5257355, 7103355));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 34 ,1884709, 2392359));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 39 ,1884709, 2392359));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 35 ,3431752, 4447052));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 40 ,3431752, 4447052));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 36 ,4980082, 6503032));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 41 ,4980082, 6503032));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 33 ,6552397, 8582997));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 37 ,6552397, 8582997));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 38 ,6552397, 8582997));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 42 ,6552397, 8582997));
            lstCommand.Add(Add_To_TbNirooCostGroup(costVersion, 43 ,6552397, 8582997));
        }

        /// <summary>
        /// Builds one INSERT by string formatting, with the integers placed straight into the SQL
        /// text. The arguments are reordered to follow the column list, so group code comes first
        /// and version second even though the parameter order is the reverse. For example, (40, 1,
        /// 1147010, 1474675) yields values(1,40,1147010,1474675). The verbatim string carries its
        /// line break and indentation into the SQL as whitespace.
        /// </summary>
        static string Add_To_TbNirooCostGroup(int costVersion
            , int costGroupCode, int publicCost, int specialCost) {
            return string.Format(@"insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)
                values({0},{1},{2},{3})", costGroupCode, costVersion, publicCost, specialCost);
        }
    }//Main class
}
