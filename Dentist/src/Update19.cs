/*
 * Migrates the database to version 19 by adding five Service entries with ids 54 to 58 and 131
 * ServiceDetail2 rows for insurance type 104. It also raises K for two sets of existing scodes and
 * then bumps tblVersion. Before building the detail rows it reads the largest stored sid and the
 * f3 value of dcenter, which every new row receives as its franshizP. GetCommandText turns each
 * row's values into one INSERT string, and all statements collect in commandText and go to
 * Database.NonQuery in one call at the end. A failed f3 read returns false before that call, so
 * this method writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update19
    {
        /// <summary>
        /// Returns true only when Database.NonQuery reports success. The three failure paths show
        /// 826, 827 or 828 and return false.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commandText = new List<string>();

                // These Service rows are queued ahead of the detail rows whose gid values 54 to 58
                // match their ids. None of the names contains a single quote, so each can sit
                // inside '{0}' without escaping; flag is written as the quoted text '1'.
                commandText.Add(string.Format("INSERT INTO Service(id,name,flag) VALUES(54,'{0}','1')",
                    "پالپکتومی (دندانهای شیری)"));
                commandText.Add(string.Format("INSERT INTO Service(id,name,flag) VALUES(55,'{0}','1')",
                    "اپکسوژنزیس"));
                commandText.Add(string.Format("INSERT INTO Service(id,name,flag) VALUES(56,'{0}','1')",
                    "اپکسوفیکشن (آپیکال پلاک)"));
                commandText.Add(string.Format("INSERT INTO Service(id,name,flag) VALUES(57,'{0}','1')",
                    "اسپیلنت دندانهای لق شده"));
                commandText.Add(string.Format("INSERT INTO Service(id,name,flag) VALUES(58,'{0}','1')",
                    "آموزش بهداشت بیماران"));
                
                // sid seeds the running counter used by every GetCommandText call below. sid++
                // passes the current value and then adds one, so the 131 detail rows get
                // consecutive sids in the order they are queued.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                object franObj;
                // f3 is read before any detail row is built because every INSERT embeds it as
                // franshizP. If the read fails, the method shows 826 and returns without calling
                // NonQuery, so the Service inserts already in the list are discarded.
                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString,
                    "select f3 from dcenter", out franObj))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 826", ParizMessageIcon.Error,
                        "Error 826");

                    return false;
                }
                // Convert.ToInt32 turns a null result into 0. A DBNull value throws
                // InvalidCastException, which the catch reports as 828.
                int franshiz = Convert.ToInt32(franObj);

                // Group 54 takes 20 rows. The third scode digit follows the four location labels
                // in order (1 to 4), and the fourth digit follows the letters A to E (1 to 5). K
                // is 100 for A, B and C and 200 for D and E; for example, 53240 is the D row of
                // the second block and has K 200.
                commandText.Add(GetCommandText(sid++, 54, "53110", "A بالا راست"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53120", "B بالا راست"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53130", "C بالا راست"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53140", "D بالا راست"
                      , 200, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53150", "E بالا راست"
                      , 200, franshiz));

                // Second location block of group 54, codes 532x0, with the same K split of 100 for
                // A to C and 200 for D and E.
                commandText.Add(GetCommandText(sid++, 54, "53210", "A بالا چپ"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53220", "B بالا چپ"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53230", "C بالا چپ"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53240", "D بالا چپ"
                      , 200, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53250", "E بالا چپ"
                      , 200, franshiz));

                // Third location block, codes 533x0, with the same K pattern.
                commandText.Add(GetCommandText(sid++, 54, "53310", "A پایین چپ"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53320", "B پایین چپ"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53330", "C پایین چپ"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53340", "D پایین چپ"
                      , 200, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53350", "E پایین چپ"
                      , 200, franshiz));

                // Fourth and last location block, codes 534x0; it completes the 20 rows of group
                // 54.
                commandText.Add(GetCommandText(sid++, 54, "53410", "A پایین راست"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53420", "B پایین راست"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53430", "C پایین راست"
                      , 100, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53440", "D پایین راست"
                      , 200, franshiz));
                commandText.Add(GetCommandText(sid++, 54, "53450", "E پایین راست"
                      , 200, franshiz));

                 // Consumable rows are filed under gid 52 with six-digit scodes, which keeps them
                 // apart from the five-digit treatment codes; K is 40 for 530101 and 75 for
                 // 530401.
                 commandText.Add(GetCommandText(sid++, 52, "530101", "لوازم مصرفی پالپکتومی دندانهای قدامی",
                    40, franshiz));
                commandText.Add(GetCommandText(sid++, 52, "530401", "لوازم مصرفی پالپکتومی دندانهای خلفی",
                75, franshiz));

                // Group 55 follows the same 20-code layout as group 54, with prefix 59 in place of
                // 53, but every row has K 120 whatever the letter.
                commandText.Add(GetCommandText(sid++, 55, "59110", "A بالا راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59120", "B بالا راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59130", "C بالا راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59140", "D بالا راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59150", "E بالا راست"
                      , 120, franshiz));
                
                // Second location block of group 55, codes 592x0.
                commandText.Add(GetCommandText(sid++, 55, "59210", "A بالا چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59220", "B بالا چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59230", "C بالا چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59240", "D بالا چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59250", "E بالا چپ"
                      , 120, franshiz));

                // Third location block of group 55, codes 593x0.
                commandText.Add(GetCommandText(sid++, 55, "59310", "A پایین چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59320", "B پایین چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59330", "C پایین چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59340", "D پایین چپ"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59350", "E پایین چپ"
                      , 120, franshiz));

                // Fourth location block of group 55, codes 594x0, all with K 120.
                commandText.Add(GetCommandText(sid++, 55, "59410", "A پایین راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59420", "B پایین راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59430", "C پایین راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59440", "D پایین راست"
                      , 120, franshiz));
                commandText.Add(GetCommandText(sid++, 55, "59450", "E پایین راست"
                      , 120, franshiz));

                // A single gid 52 consumable row for group 55, with scode 590001 and K 60.
                commandText.Add(GetCommandText(sid++, 52, "590001", "لوازم مصرفی اپکسوژنزیس"
                    , 60, franshiz));

                // Group 56 has 80 rows. They use the same location and letter digits under prefix
                // 56, plus a fifth digit equal to the count shown in sname (1 to 4). K is 150
                // times that count, so 56111 has K 150 and 56454 has K 600. The first 20 rows have
                // count 1.
                commandText.Add(GetCommandText(sid++, 56, "56111", "A بالا راست - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56121", "B بالا راست - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56131", "C بالا راست - 1 کانال"
                     , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56141", "D بالا راست - 1 کانال"
                     , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56151", "E بالا راست - 1 کانال"
                      , 150, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56211", "A بالا چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56221", "B بالا چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56231", "C بالا چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56241", "D بالا چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56251", "E بالا چپ - 1 کانال"
                      , 150, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56311", "A پایین چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56321", "B پایین چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56331", "C پایین چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56341", "D پایین چپ - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56351", "E پایین چپ - 1 کانال"
                      , 150, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56411", "A پایین راست - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56421", "B پایین راست - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56431", "C پایین راست - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56441", "D پایین راست - 1 کانال"
                      , 150, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56451", "E پایین راست - 1 کانال"
                      , 150, franshiz));

                // Count-2 rows: fifth digit 2 and K 300, which is 2 × 150, across all four
                // location blocks.
                commandText.Add(GetCommandText(sid++, 56, "56112", "A بالا راست - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56122", "B بالا راست - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56132", "C بالا راست - 2 کانال"
                     , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56142", "D بالا راست - 2 کانال"
                     , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56152", "E بالا راست - 2 کانال"
                      , 300, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56212", "A بالا چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56222", "B بالا چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56232", "C بالا چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56242", "D بالا چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56252", "E بالا چپ - 2 کانال"
                      , 300, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56312", "A پایین چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56322", "B پایین چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56332", "C پایین چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56342", "D پایین چپ - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56352", "E پایین چپ - 2 کانال"
                      , 300, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56412", "A پایین راست - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56422", "B پایین راست - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56432", "C پایین راست - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56442", "D پایین راست - 2 کانال"
                      , 300, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56452", "E پایین راست - 2 کانال"
                      , 300, franshiz));

                // Count-3 rows: fifth digit 3 and K 450.
                commandText.Add(GetCommandText(sid++, 56, "56113", "A بالا راست - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56123", "B بالا راست - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56133", "C بالا راست - 3 کانال"
                     , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56143", "D بالا راست - 3 کانال"
                     , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56153", "E بالا راست - 3 کانال"
                      , 450, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56213", "A بالا چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56223", "B بالا چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56233", "C بالا چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56243", "D بالا چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56253", "E بالا چپ - 3 کانال"
                      , 450, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56313", "A پایین چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56323", "B پایین چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56333", "C پایین چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56343", "D پایین چپ - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56353", "E پایین چپ - 3 کانال"
                      , 450, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56413", "A پایین راست - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56423", "B پایین راست - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56433", "C پایین راست - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56443", "D پایین راست - 3 کانال"
                      , 450, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56453", "E پایین راست - 3 کانال"
                      , 450, franshiz));

                // Count-4 rows: fifth digit 4 and K 600; this block completes the 80 rows of group
                // 56.
                commandText.Add(GetCommandText(sid++, 56, "56114", "A بالا راست - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56124", "B بالا راست - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56134", "C بالا راست - 4 کانال"
                     , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56144", "D بالا راست - 4 کانال"
                     , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56154", "E بالا راست - 4 کانال"
                      , 600, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56214", "A بالا چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56224", "B بالا چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56234", "C بالا چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56244", "D بالا چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56254", "E بالا چپ - 4 کانال"
                      , 600, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56314", "A پایین چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56324", "B پایین چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56334", "C پایین چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56344", "D پایین چپ - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56354", "E پایین چپ - 4 کانال"
                      , 600, franshiz));

                commandText.Add(GetCommandText(sid++, 56, "56414", "A پایین راست - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56424", "B پایین راست - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56434", "C پایین راست - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56444", "D پایین راست - 4 کانال"
                      , 600, franshiz));
                commandText.Add(GetCommandText(sid++, 56, "56454", "E پایین راست - 4 کانال"
                      , 600, franshiz));

                 // Four gid 52 consumable rows whose sixth scode digit is always 1 and whose fifth
                 // digit matches the counts 1 to 4. Unlike the treatment rows, each has the same K
                 // of 80.
                 commandText.Add(GetCommandText(sid++, 52, "560011", "لوازم مصرفی اپکسوفیکشن - 1 کانال",
                    80, franshiz));
                commandText.Add(GetCommandText(sid++, 52, "560021", "لوازم مصرفی اپکسوفیکشن - 2 کانال",
                    80, franshiz));
                commandText.Add(GetCommandText(sid++, 52, "560031", "لوازم مصرفی اپکسوفیکشن - 3 کانال",
                    80, franshiz));
                commandText.Add(GetCommandText(sid++, 52, "560041", "لوازم مصرفی اپکسوفیکشن - 4 کانال",
                    80, franshiz));

                // Group 57 has only two rows, 69100 and 69200, both with K 180.
                commandText.Add(GetCommandText(sid++, 57, "69100", "فک بالا"
                      , 180, franshiz));
                commandText.Add(GetCommandText(sid++, 57, "69200", "فک پایین"
                      , 180, franshiz));

                // Consumable row for group 57 under gid 52, with K 50.
                commandText.Add(GetCommandText(sid++, 52, "690001", "لوازم مصرفی اسپیلنت دندانهای لق شده"
                      , 50, franshiz));

                // Group 58 gets one row, 30500, with K 20. Its sname is the same text as Service
                // id 58.
                commandText.Add(GetCommandText(sid++, 58, "30500", "آموزش بهداشت بیماران"
                     , 20, franshiz));

                // Scales by 1.1 the stored K of 32 existing scodes: prefix 50 or 55, third digit 1
                // to 4, fourth digit 7, fifth digit 1 to 4. Each LIKE has no wildcard, so each
                // term matches one exact scode, and the parentheses make insuranceType=104 apply
                // to the whole OR list. Because the stored value is multiplied, a second run
                // compounds: K=100 becomes 110 and then 121.
                commandText.Add("UPDATE ServiceDetail2 SET K=CInt(K*1.1) WHERE (insuranceType=104) and \r\n" +
                    "                    (scode like '50171' or scode like '50172' or scode like '50173' or scode like '50174' or \r\n" +
                    "                     scode like '50271' or scode like '50272' or scode like '50273' or scode like '50274' or \r\n" +
                    "                     scode like '50371' or scode like '50372' or scode like '50373' or scode like '50374' or \r\n" +
                    "                     scode like '50471' or scode like '50472' or scode like '50473' or scode like '50474' or \r\n" +
                    "\r\n" +
                    "                     scode like '55171' or scode like '55172' or scode like '55173' or scode like '55174' or \r\n" +
                    "                     scode like '55271' or scode like '55272' or scode like '55273' or scode like '55274' or \r\n" +
                    "                     scode like '55371' or scode like '55372' or scode like '55373' or scode like '55374' or \r\n" +
                    "                     scode like '55471' or scode like '55472' or scode like '55473' or scode like '55474')");
                // This statement matches the same 32-code shape with fourth digit 8, scaled by
                // 1.2, so K=150 becomes 180. The two code sets don't overlap, and none of the rows
                // inserted above has a 50 or 55 prefix, so no row is scaled twice here.
                commandText.Add("UPDATE ServiceDetail2 SET K=CInt(K*1.2) WHERE (insuranceType=104) and \r\n" +
                    "                    (scode like '50181' or scode like '50182' or scode like '50183' or scode like '50184' or \r\n" +
                    "                     scode like '50281' or scode like '50282' or scode like '50283' or scode like '50284' or \r\n" +
                    "                     scode like '50381' or scode like '50382' or scode like '50383' or scode like '50384' or \r\n" +
                    "                     scode like '50481' or scode like '50482' or scode like '50483' or scode like '50484' or \r\n" +
                    "\r\n" +
                    "                     scode like '55181' or scode like '55182' or scode like '55183' or scode like '55184' or \r\n" +
                    "                     scode like '55281' or scode like '55282' or scode like '55283' or scode like '55284' or \r\n" +
                    "                     scode like '55381' or scode like '55382' or scode like '55383' or scode like '55384' or \r\n" +
                    "                     scode like '55481' or scode like '55482' or scode like '55483' or scode like '55484')");

                // The version bump is queued last, after all inserts and updates.
                commandText.Add("UPDATE tblVersion SET Version=19 WHERE ID=1");

                // The list holds 139 statements (5 Service inserts, 131 detail inserts, 2 scaling
                // updates and the version update), and they are sent in this single call.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, commandText.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 827", ParizMessageIcon.Error,
                           "Error 827");


                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is written to file under tag 828 before the dialog appears; this
                // also covers a failed cast or conversion of the values read above.
                Error.SaveToFile(ex, "Error 828");
                ParizMessage.ShowOkMessage("خطای شماره 828", ParizMessageIcon.Error
                        , "Error 828");
                return false;
            }
        }

        /// <summary>
        /// Builds one ServiceDetail2 INSERT through string.Format. insuranceType is fixed at 104,
        /// sprice and franshizM at 0, and basedOnK and flag at true, which format as the text True.
        /// Only scode and sname are quoted, and sname is placed as given, so callers must pass text
        /// without an apostrophe. For example, sid 500, gid 54, scode 53110, k 100 and franshiz 10
        /// give VALUES(500,54,'53110',104,'…',0,10,0,100,True,True).
        /// </summary>
        private static string GetCommandText(int sid, int gid, string scode, string sname,
           int k, int franshiz)
        {
            return string.Format("Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,\r\n" +
                            "                            sprice,franshizP,franshizM,\r\n" +
                            "                            K,basedOnK,flag) \r\n" +
                            "                            VALUES({0},{1},'{2}',{3},'{4}',\r\n" +
                            "                            {5},{6},{7},\r\n" +
                            "                            {8},{9},{10})",
                          sid, gid, scode, 104, sname,
                          0, franshiz, 0,
                          k, true, true);
        }
    }
}
