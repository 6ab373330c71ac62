/*
 * Upgrades the database to version 95 by building a list of SQL insert statements for
 * TbNirooCostGroup and sending them, with the version update, in one Database.NonQuery call.
 * ChangeDatabase fills the shared list in a fixed order: government rows, private rows, the
 * Add_Ghraphi rows, then the tblVersion update as the last command. Two string builders format the
 * inserts, and their parameter orders decide which value lands in CostGroupCode and which in
 * CostVersion. Failures return false after an error message: 577 for a false NonQuery result, 840
 * for an exception.
 */
using BralaTix;
using DordeRa;

using System;

using System.Collections.Generic;

using System.Windows.Forms;

namespace Dentist
{
    /// <summary>
    /// Keeps no state between calls; each ChangeDatabase run builds its own command list from
    /// scratch.
    /// </summary>
    internal static class Update95
    {
        /// <summary>
        /// Returns true only when NonQuery reports success for the whole command array. Nothing
        /// reaches the database until every insert string has been built, so an exception while
        /// building, caught below, happens before any statement is sent by this method.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // The list is local to this call and is passed to each builder method, which
                // appends to it in call order.
                var list = new List<string>();

                // Government rows: CostVersion 25 for CostGroupCode 1 to 125, because of the
                // parameter order of the string-returning Add_To_TbNirooCostGroup.
                Add_To_TbNirooCostGroup_Government(ref list);
                // Private rows reuse group codes 1 to 125 with CostVersion 26, so these two calls
                // queue 250 inserts between them.
                Add_To_TbNirooCostGroup_Private(ref list);

                // Adds 20 more rows for group codes 126 to 129, five CostVersions each, through
                // InsertIntoTbNirooCostGroup.
                Add_Ghraphi(ref list);

                // Appended after every insert so the version change is the final statement in the
                // array; at this point the list holds 271 commands.
                list.Add("UPDATE tblVersion SET Version=95");
                // The array keeps the order in which statements were added; a false result shows
                // error 577 and the method returns false without retrying.
                if (Database.NonQuery(MedicalVars.dataConnectionString, list.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception from building or running the commands is written to the error file
                // under code 840 before the user sees the message.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Queues five rows for each of group codes 126, 127, 128 and 129, with CostVersion 25
        /// through 29 in turn. No special cost is passed, so SpecialCost equals PublicCost in all
        /// 20 rows.
        /// </summary>
        static void Add_Ghraphi(ref List<string> cmdArray)
        {
            // code holds the group code and v the running version; both are reassigned before each
            // block.
            int code, v;

            //سال:94   بازنگری شده
            //برگزاری نمایشگاه ،جشنواره و کاربردهای غیر و درمانی و پژوهشی توسط بخش شهرداری                               
            code = 126;

            // v restarts at 25 for each group; the post-increment in each call makes the five
            // calls write versions 25, 26, 27, 28 and 29, leaving v at 30 afterwards.
            v = 25;
            // Example: this call inserts CostGroupCode 126, CostVersion 25, with PublicCost and
            // SpecialCost both 173448, and then v becomes 26.
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 173448); //Base
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 412632);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 275760);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 336096);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 275760);


            //برگزاری نمایشگاه ،جشنواره و کاربردهای غیر درمانی و پژوهشی توسط بخش شهرداری-خواراکی و بازی                                
            code = 127;

            // Same reset as for group 126; without it, the versions for this group would continue
            // from 30.
            v = 25;
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 262581);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 624679);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 417470);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 508812);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 417470);


            //برگزاری نمایشگاه ،جشنواره و کاربردهای غیر درمانی و پژوهشی توسط بخش شهرداری-سایر موارد                                
            code = 128;

            v = 25;
            // Group 128 repeats the five costs of group 127 value for value, each as a separate
            // insert with its own group code.
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 262581); //Base
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 624679);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 417470);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 508812);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 417470);


            //برگزاری نمایشگاه ،جشنواره و کاربردهای غیر درمانی و پژوهشی توسط بخش خصوصی                                
            code = 129;

            // Group 129 follows the same five-version pattern with its own cost figures.
            v = 25;
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 104311);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 251213);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 165850);
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 201252);
            // This last call leaves v at 30, and the value is not read again.
            InsertIntoTbNirooCostGroup(ref cmdArray, code, v++, 165850);



        }

        /// <summary>
        /// Builds one insert where the first argument goes to CostGroupCode and the second to
        /// CostVersion, matching the order of the column list. When specialCost is null, the
        /// conditional picks publicCost, so both cost columns hold the same number; a supplied
        /// specialCost is written as given.
        /// </summary>
        static void InsertIntoTbNirooCostGroup(ref List<string> cmdArray, int costGroupCode, int costVersion, int publicCost, int? specialCost = null)
        {
            // All values are ints formatted straight into the SQL text as numbers. The conditional
            // yields an int? that always has a value, so string.Format prints it as a plain
            // number.
            var cmd = string.Format("insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost) values({0},{1},{2},{3})"
                   , costGroupCode, costVersion, publicCost, specialCost == null ? publicCost : specialCost);

            // The string is appended to the caller's list, the same list that ChangeDatabase later
            // sends as one array.
            cmdArray.Add(cmd);
        }


        /// <summary>
        /// Queues 125 inserts using the local costGroupCode value 25. The string builder's first
        /// parameter is costVersion, so 25 is stored in CostVersion, and the second argument,
        /// counting 1 to 125, is stored in CostGroupCode. Each row carries a PublicCost and a
        /// SpecialCost.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Government(ref List<string> lstCommand)
        {
            //بخش شهرداری
            //مطابق بخشنامه
            //نامه شماره : 580320    تاریح:14001130
            //فقط برای استان ها اعمال شود
            int costGroupCode = 25;
            // Example: produces values(1,25,561600,750600), that is CostGroupCode 1, CostVersion
            // 25, PublicCost 561600 and SpecialCost 750600.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 1, 561600, 750600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 2, 766800, 1042200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 3, 853200, 1166400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 4, 966600, 1301400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 5, 621000, 831600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 6, 826200, 1117800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 7, 1004400, 1333800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 8, 1150200, 1522800));
            // From here on, some rows carry equal public and special costs; each pair is written
            // exactly as given, with no rule tying the two.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 9, 97200, 97200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 10, 205200, 205200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 11, 232200, 232200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 12, 1269000, 1269000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 13, 507600, 507600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 14, 1004400, 1360800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 15, 1647000, 2224800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 16, 2354400, 3175200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 17, 3056400, 4120200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 18, 3574800, 4795200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 19, 1074600, 1463400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 20, 1760400, 2392200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 21, 2516400, 3418200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 22, 3267000, 4433400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 23, 3817800, 5157000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 24, 1144800, 1571400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 25, 1879200, 2570400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 26, 2683800, 3672000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 27, 3483000, 4757400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 28, 4060800, 5524200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 29, 1301400, 1717200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 30, 2181600, 2894400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 31, 3051000, 4077000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 32, 3920400, 5259600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 33, 4735800, 6355800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 34, 1387800, 1846800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 35, 2327400, 3115800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 36, 3256200, 4384800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 37, 4190400, 5664600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 38, 5059800, 6841800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 39, 1468800, 1971000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 40, 2467800, 3326400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 41, 3461400, 4692600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 42, 4455000, 6058800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 43, 5383800, 7327800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 44, 2262600, 3159000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 45, 2872800, 3974400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 46, 3488400, 4789800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 47, 4104000, 5599800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 48, 2748600, 3823200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 49, 3850200, 5297400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 50, 4951800, 6771600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 51, 6053400, 8245800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 52, 1004400, 1328400));
            // A PublicCost of 0 is written as a literal zero. Groups 53 to 56 here, and groups 83
            // to 85 and 99 below, have only a special cost.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 53, 0, 1690200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 54, 0, 2905200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 55, 0, 4120200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 56, 0, 5335200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 57, 11788200, 15568200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 58, 7122600, 9417600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 59, 8634600, 10929600));
            // Group 60 is the base from which the loop below steps up.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 60, 3088800, 4033800));


            // v starts at the last explicit group code, so the pre-increment in the loop yields 61
            // on the first pass.
            int v = 60;

            // Five passes cover group codes 61 to 65. The explicit list resumes at 66, so changing
            // the pass count would leave a gap or a duplicate code.
            for (int i = 1; i <= 5; i++)
            {
                // Each pass adds i steps of 313200 to the public base and 383400 to the special
                // base. For i = 1: group 61 gets 3088800 + 313200 = 3402000 and 4033800 + 383400 =
                // 4417200. For i = 5: group 65 gets 4654800 and 5950800.
                lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, ++v, 3088800 + 313200 * i, 4033800 + 383400 * i));
            }

            // Explicit rows resume immediately after the loop's last code, 65.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 66, 2764800, 3574800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 67, 2440800, 3094200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 68, 4692600, 6031800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 69, 2181600, 2511000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 70, 3159000, 3877200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 71, 1593000, 1998000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 72, 1506600, 1998000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 73, 1868400, 2300400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 74, 2084400, 2516400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 75, 378000, 513000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 76, 405000, 550800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 77, 405000, 550800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 78, 432000, 594000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 79, 610200, 826200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 80, 523800, 696600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 81, 1776600, 2451600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 82, 1506600, 2046600));
            // Groups 83 to 85 again have a zero PublicCost.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 83, 0, 2980800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 84, 0, 2370600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 85, 0, 1420200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 86, 3823200, 5200200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 87, 340200, 421200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 88, 340200, 475200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 89, 896400, 1166400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 90, 1431000, 1933200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 91, 216000, 216000));
            // For groups 92 to 95, the SpecialCost is half the PublicCost, for example 426600 and
            // 213300; the builder stores whatever pair it receives.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 92, 426600, 213300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 93, 853200, 426600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 94, 183600, 91800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 95, 1220400, 610200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 96, 108000, 108000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 97, 1906200, 2662200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 98, 1328400, 1868400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 99, 0, 2824200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 100, 1393200, 1890000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 101, 1193400, 1593000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 102, 4606200, 6469200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 103, 11016000, 14742000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 104, 2349000, 3024000));
            // Groups 105 and 106 carry the same value in both cost columns.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 105, 6609600, 6609600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 106, 3909600, 3909600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 107, 637200, 750600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 108, 874800, 1036800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 109, 977400, 1166400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 110, 1101600, 1301400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 111, 707400, 837000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 112, 945000, 1123200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 113, 1134000, 1328400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 114, 1301400, 1522800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 115, 270000, 270000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 116, 486000, 486000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 117, 507600, 723600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 118, 777600, 1047600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 119, 1528200, 2068200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 120, 1112400, 1328400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 121, 378000, 378000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 122, 405000, 405000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 123, 2862000, 3807000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 124, 3267000, 4347000));
            // The last government row is group 125; the group codes in Add_Ghraphi start at 126.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 125, 2181600, 2856600));
        }


        /// <summary>
        /// Mirrors the government method row for row, using CostVersion 26 and the private figures.
        /// The same argument order applies, so 26 lands in CostVersion and the running number in
        /// CostGroupCode.
        /// </summary>
        private static void Add_To_TbNirooCostGroup_Private(ref List<string> lstCommand)
        {
            //بخش خصوصی
            //مطابق بخشنامه
            //فقط برای استان ها اعمال شود
            int costGroupCode = 26;
            // Example: produces values(1,26,837200,1118950).
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 1, 837200, 1118950));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 2, 1143100, 1553650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 3, 1271900, 1738800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 4, 1440950, 1940050));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 5, 925750, 1239700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 6, 1231650, 1666350));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 7, 1497300, 1988350));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 8, 1714650, 2270100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 9, 144900, 144900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 10, 305900, 305900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 11, 346150, 346150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 12, 1891750, 1891750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 13, 756700, 756700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 14, 1497300, 2028600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 15, 2455250, 3316600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 16, 3509800, 4733400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 17, 4556300, 6142150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 18, 5329100, 7148400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 19, 1601950, 2181550));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 20, 2624300, 3566150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 21, 3751300, 5095650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 22, 4870250, 6609050));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 23, 5691350, 7687750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 24, 1706600, 2342550));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 25, 2801400, 3831800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 26, 4000850, 5474000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 27, 5192250, 7092050));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 28, 6053600, 8235150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 29, 1940050, 2559900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 30, 3252200, 4314800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 31, 4548250, 6077750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 32, 5844300, 7840700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 33, 7059550, 9474850));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 34, 2068550, 2753100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 35, 3469550, 4644850));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 36, 4854150, 6536600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 37, 6246800, 8444450));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 38, 7542850, 10199350));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 39, 2189600, 2938250));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 40, 3678850, 4958800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 41, 5160050, 6995450));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 42, 6641250, 9032100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 43, 8025850, 10923850));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 44, 3372950, 4709250));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 45, 4282600, 5924800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 46, 5200300, 7140350));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 47, 6118000, 8347850));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 48, 4097450, 5699400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 49, 5739650, 7897050));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 50, 7381850, 10094700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 51, 9024050, 12292350));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 52, 1497300, 1980300));
            // Zero public costs appear at the same group codes as in the government list.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 53, 0, 2519650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 54, 0, 4330900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 55, 0, 6142150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 56, 0, 7953400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 57, 17573150, 23208150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 58, 10617950, 14039200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 59, 12871950, 16293200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 60, 4604600, 6013350));

            // Same base-and-step scheme as the government loop, starting after group 60.
            int v = 60;

            for (int i = 1; i <= 5; i++)
            {
                // For i = 1: group 61 gets 4604600 + 466900 = 5071500 and 6013350 + 571550 =
                // 6584900. For i = 5: group 65 gets 6939100 and 8871100.
                lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, ++v, 4604600 + 466900 * i, 6013350 + 571550 * i));
            }

            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 66, 4121600, 5329100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 67, 3638600, 4612650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 68, 6995450, 8991850));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 69, 3252200, 3743250));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 70, 4709250, 5779900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 71, 2374750, 2978500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 72, 2245950, 2978500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 73, 2785300, 3429300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 74, 3107300, 3751300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 75, 563500, 764750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 76, 603750, 821100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 77, 603750, 821100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 78, 644000, 885500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 79, 909650, 1231650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 80, 780850, 1038450));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 81, 2648450, 3654700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 82, 2245950, 3050950));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 83, 0, 4443600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 84, 0, 3533950));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 85, 0, 2117150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 86, 5699400, 7752150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 87, 507150, 627900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 88, 507150, 708400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 89, 1336300, 1738800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 90, 2133250, 2881900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 91, 322000, 322000));
            // As in the government list, groups 92 to 95 store a SpecialCost half the PublicCost,
            // here 635950 and 317975.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 92, 635950, 317975));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 93, 1271900, 635950));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 94, 273700, 136850));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 95, 1819300, 909650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 96, 161000, 161000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 97, 2841650, 3968650));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 98, 1980300, 2785300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 99, 0, 4210150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 100, 2076900, 2817500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 101, 1779050, 2374750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 102, 6866650, 9643900));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 103, 16422000, 21976500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 104, 3501750, 4508000));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 105, 9853200, 9853200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 106, 5828200, 5828200));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 107, 949900, 1118950));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 108, 1301400, 1545600));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 109, 1457050, 1738800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 110, 1642200, 1940050));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 111, 1054550, 1247750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 112, 1408750, 1674400));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 113, 1690500, 1980300));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 114, 1940050, 2270100));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 115, 402500, 402500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 116, 724500, 724500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 117, 756700, 1078700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 118, 1159200, 1561700));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 119, 2278150, 3083150));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 120, 1658300, 2060800));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 121, 563500, 563500));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 122, 603750, 603750));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 123, 4266500, 5675250));
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 124, 4870250, 6480250));
            // Group 125 closes the private list, so both lists end at the same code.
            lstCommand.Add(Add_To_TbNirooCostGroup(costGroupCode, 125, 3252200, 4258450));
        }

        /// <summary>
        /// Formats one insert. The parameters are declared costVersion first and costGroupCode
        /// second, while the format places costGroupCode in {0} under CostGroupCode and costVersion
        /// in {1} under CostVersion. A caller's first argument therefore becomes CostVersion. Both
        /// costs are required ints, so SpecialCost is always written explicitly. The verbatim
        /// literal keeps its line break and leading spaces inside the SQL text, between the column
        /// list and values.
        /// </summary>
        private static string Add_To_TbNirooCostGroup(int costVersion, int costGroupCode, int publicCost, int specialCost)
        {
            //Last Updated : 1400-10-16
            return string.Format(@"insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost)
                values({0},{1},{2},{3})", costGroupCode, costVersion, publicCost, specialCost);
        }
    }
}
