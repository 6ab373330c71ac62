/*
 * Moves the database to version 78 with one batch of SQL commands. ChangeDatabase reads only the
 * column list of servicedetail2 and queues an ALTER TABLE for each missing 97Day price column.
 * UpdateNirooPrice_Day97 then appends one UPDATE per price rule, each built by
 * GetUpdateCommandText, and the version bump is queued last. The whole list goes to
 * Database.NonQuery in a single call, with the column additions placed before the updates that
 * write into them. A failed query, a failed batch or an exception shows a numbered error message
 * and makes ChangeDatabase return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using System.Data;
using DordeRa;

namespace Dentist
{
    static class Update78
    {
        /// <summary>
        /// Returns true only when both the schema query and the batched commands succeed. Each
        /// failure path shows its own error number before returning false.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // Holds every statement for the single NonQuery call. The ALTER TABLE commands
                // must come before the UPDATEs that fill the new columns.
                List<string> cmdArray = new List<string>(); 

                // The condition 1=2 matches no row, so the result is an empty table that still
                // carries the column list, which is all the check below needs.
                string sqltext = @"select * from servicedetail2 where 1=2";
                DataTable dtbBudge = null;
                // Nothing has been queued yet at this point, so returning here sends no command to
                // the database.
                if (!Database.Query(MedicalVars.dataConnectionString, sqltext, out dtbBudge))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                // Each name is checked on its own, so a table that already has one of the columns
                // only gets the other added.
                string[] columns = { "pricePublic97Day", "priceSpecial97Day" };
      
                foreach (string col in columns)
                {
                    if (!dtbBudge.Columns.Contains(col))
                    {
                        // Both columns are INT, which fits the whole-number prices that
                        // GetUpdateCommandText writes into them.
                        cmdArray.Add("ALTER TABLE servicedetail2 ADD " + col + " INT");
                    }
                }


                // Appends the price UPDATEs after any ALTER TABLE commands. The list is only added
                // to, not replaced.
                UpdateNirooPrice_Day97(ref cmdArray);


                bool isReCalculatePresPrice = false;
                // The version record is queued last, so it is part of the same batch as the schema
                // and price changes.
                cmdArray.Add("UPDATE tblVersion SET Version=78 WHERE ID=1");

                // All queued commands go in one call. A false result shows error 839.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }


                if (isReCalculatePresPrice)
                {
                    Dentist.OtherForms.frmUpdatePresPrice frm = new Dentist.OtherForms.frmUpdatePresPrice(Dentist.UpdatePrice.CalculateYear.Year97Dey);
                    frm.ShowDialog();



                }

                return true;

            }
            catch (Exception ex)
            {
                // Exceptions from the query, from building the commands or from NonQuery arrive
                // here. They are saved to file under the label Error 840, and then the same number
                // is shown.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }

        }




        /// <summary>
        /// Appends one UPDATE per price rule to cmdArray and returns true. Each rule pairs a gid
        /// with a public price, a special price and a condition on scode, and GetUpdateCommandText
        /// limits every one to insurance type 104. The conditions use the 1-based Mid and Len
        /// functions of the SQL dialect. So Mid(scode, 1, 2) is the first two characters and
        /// Mid(scode, 5, 1) is the fifth.
        /// </summary>
        private static bool UpdateNirooPrice_Day97(ref List<string> cmdArray)
        {
            try
            {
                // gid is reassigned before each group, and every call uses the value set last. A
                // group's calls must stay below its own assignment.
                int gid = 19;
                // Example: scode '40123' has prefix '40', fifth character '3' and length 5. It
                // skips this line and matches the third one, so gid 19 rows with that code get
                // pricePublic97Day=647800 and priceSpecial97Day=885600.
                cmdArray.Add(GetUpdateCommandText(gid, 426400, 569900, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 582200, 791300, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 647800, 885600, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 733900, 988100, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                gid = 23;
                cmdArray.Add(GetUpdateCommandText(gid, 471500, 631400, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 627300, 848700, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 762600, 1012700, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 873300, 1156200, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 26;
                // Public and special prices are equal here, and the condition tests only the
                // prefix and the length. So every five-character 47 code in gid 26 gets 73800.
                cmdArray.Add(GetUpdateCommandText(gid, 73800, 73800, "Mid(scode, 1, 2)='47' and Len(scode)=5"));

                gid = 25;
                cmdArray.Add(GetUpdateCommandText(gid, 155800, 155800, "Mid(scode, 1, 2)='46' and Len(scode)=5"));

                gid = 27;
                cmdArray.Add(GetUpdateCommandText(gid, 176300, 176300, "Mid(scode, 1, 2)='48' and Len(scode)=5"));

                gid = 57;
                // Mid(scode, 4, 2)='00' requires the fourth and fifth characters to be zero:
                // '69100' matches, '69101' does not.
                cmdArray.Add(GetUpdateCommandText(gid, 963500, 963500, "Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                gid = 29;
                cmdArray.Add(GetUpdateCommandText(gid, 385400, 549400, "Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 28;
                // Prefix 50 codes are split three ways by their fourth character. These five lines
                // exclude 7 and 8, and the next two groups take 7 and 8 alone, so each code
                // matches at most one line. For example, '50271' has fourth character '7' and
                // fifth '1', so it is priced at 815900 and 1111100 by the first line of the 7
                // group.
                cmdArray.Add(GetUpdateCommandText(gid, 762600, 1033200, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1250500, 1689200, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1787600, 2410800, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2320600, 3128300, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2714200, 3640800, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid, 815900, 1111100, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1336600, 1816300, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1910600, 2595300, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2480500, 3366100, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2898700, 3915500, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid, 869200, 1193100, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1426800, 1951600, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2037700, 2788000, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2644500, 3612100, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3083200, 4194300, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                gid = 33;
                // Prefix 55 under gid 33 uses the same three-way split on the fourth character as
                // prefix 50 above, with its own prices.
                cmdArray.Add(GetUpdateCommandText(gid, 988100, 1303800, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1656400, 2197600, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2316500, 3095500, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2976600, 3993400, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3595700, 4825700, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid, 1053700, 1442200, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1767100, 2365700, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2472300, 3329200, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3181600, 4300900, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3841700, 5194700, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid, 1115200, 1496500, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1873700, 2525600, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2628100, 3562900, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3382500, 4600200, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 4087700, 5563700, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                gid = 31;
                cmdArray.Add(GetUpdateCommandText(gid, 1717900, 2398500, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2181200, 3017600, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2648600, 3636700, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 3116000, 4251700, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 32;
                cmdArray.Add(GetUpdateCommandText(gid, 2086900, 2902800, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2923300, 4022100, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 3759700, 5141400, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 4596100, 6260700, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                

                gid = 55;
                // The same condition and prices are written for gid 55 here and again for gid 75
                // below. Because gid is part of the WHERE clause, each statement touches only its
                // own group.
                cmdArray.Add(GetUpdateCommandText(gid, 762600, 1008600, "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                
                gid = 75;
                cmdArray.Add(GetUpdateCommandText(gid, 762600, 1008600, "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                
                gid = 56;
                // A public price of 0 is written as the number 0, not NULL, so these rows store a
                // zero in pricePublic97Day.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1283300, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2205800, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 3128300, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 4050800, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 76;
                // Repeats the four gid 56 rules for gid 76 with identical conditions and prices.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1283300, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2205800, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 3128300, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 4050800, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 34;
                // Exact scode comparisons take the place of the Mid pattern for these codes.
                cmdArray.Add(GetUpdateCommandText(gid, 8950300, 11820300, "scode='60000'"));
                // The OR pair is wrapped in parentheses because GetUpdateCommandText appends the
                // fragment after 'and'. Without them, AND would bind first and scode='60200' would
                // be updated in every gid and insurance type.
                cmdArray.Add(GetUpdateCommandText(gid, 5407900, 7150400, "(scode='60100' or scode='60200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 6555900, 8298400, "(scode='60300' or scode='60400')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2345200, 3062700, "(scode='60105' or scode='60205')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2583000, 3353800, "(scode='60106' or scode='60206')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2820800, 3644900, "(scode='60107' or scode='60207')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3058600, 3936000, "(scode='60108' or scode='60208')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3296400, 4227100, "(scode='60109' or scode='60209')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3534200, 4518200, "(scode='60110' or scode='60210')"));


                gid = 35;
                cmdArray.Add(GetUpdateCommandText(gid, 2099200, 2714200, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1853200, 2267300, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                gid = 36;
                cmdArray.Add(GetUpdateCommandText(gid, 3562900, 4579700, "Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 38;
                // gid is set to 38 again before the second line, which leaves it unchanged. The
                // two lines cover separate code pairs.
                cmdArray.Add(GetUpdateCommandText(gid, 1656400, 1906500, "(scode='64100' or scode='64200')"));
                gid = 38;
                cmdArray.Add(GetUpdateCommandText(gid, 2398500, 2943800, "(scode='64300' or scode='64400')"));

                gid = 39;
                cmdArray.Add(GetUpdateCommandText(gid, 1209500, 1517000, "Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 53;
                cmdArray.Add(GetUpdateCommandText(gid, 1143900, 1517000, "Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 18;
                cmdArray.Add(GetUpdateCommandText(gid, 1418600, 1746600, "scode='38100'"));
                gid = 18;
                cmdArray.Add(GetUpdateCommandText(gid, 1582600, 1910600, "scode='38200'"));

                gid = 7;
                // A verbatim string lets the condition span two lines. The line break and
                // indentation end up as whitespace inside the SQL.
                cmdArray.Add(GetUpdateCommandText(gid, 287000, 389500, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')"));
                // Fourth characters 3 to 7 are listed one by one; 1 and 2 belong to the line above
                // and 8 to the line below.
                cmdArray.Add(GetUpdateCommandText(gid, 307500, 418200, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='3' or Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')"));
                cmdArray.Add(GetUpdateCommandText(gid, 328000, 451000, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    Mid(scode, 4, 1)='8'"));

                gid = 5;
                // The fifth-character values 1, 3, 2 and 4 pick disjoint rows, so the order of
                // these lines does not change the result.
                cmdArray.Add(GetUpdateCommandText(gid, 463300, 627300, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 397700, 528900, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1348900, 1861400, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1143900, 1553900, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2263200, "scode='80142'"));
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1799900, "(scode='80131' or scode='80132' or scode='80133' or scode='80134')"));
                gid = 49;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1078300, "(scode='84100' or scode='84200' or scode='84300' or scode='84400')"));
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 2902800, 3948300, "scode='80143'"));
                gid = 46;
                cmdArray.Add(GetUpdateCommandText(gid, 258300, 319800, "(scode='81100' or scode='81200' or scode='81300' or scode='81400')"));
                gid = 47;
                cmdArray.Add(GetUpdateCommandText(gid, 258300, 360800, "scode='82100'"));
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 680600, 885600, "scode='80141'"));

                gid = 45;
                // The outer parentheses keep both the four exact codes and the nested 86 pattern
                // under the insurancetype and gid filter. For example, '86300' matches through the
                // Mid test and '86301' does not.
                cmdArray.Add(GetUpdateCommandText(gid, 1086500, 1467800, @"(scode='80121' or scode='80122' or scode='80123' or scode='80124' 
                    or (Mid(scode, 1, 2)='86' and Mid(scode, 4, 2)='00' and Len(scode)=5))"));

                gid = 48;
                cmdArray.Add(GetUpdateCommandText(gid, 164000, 164000, "Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 11;
                // In this group the special price is half the public price, for example 131200 and
                // 65600.
                cmdArray.Add(GetUpdateCommandText(gid, 131200, 65600, "(scode='30111' or scode='30112')"));
                cmdArray.Add(GetUpdateCommandText(gid, 192700, 96350, "(scode='30121' or scode='30122')"));
                cmdArray.Add(GetUpdateCommandText(gid, 139400, 69700, "(scode='30211' or scode='30212')"));
                cmdArray.Add(GetUpdateCommandText(gid, 463300, 231650, "(scode='30100' or scode='30200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 647800, 323900, "scode='30300'"));
                cmdArray.Add(GetUpdateCommandText(gid, 926600, 463300, "scode='30400'"));

                gid = 58;
                cmdArray.Add(GetUpdateCommandText(gid, 82000, 82000, "scode='30500'"));

                gid = 12;
                cmdArray.Add(GetUpdateCommandText(gid, 1447300, 2021300, "(scode='31100' or scode='31200' or scode='31300' or scode='31400')"));
                gid = 12;
                cmdArray.Add(GetUpdateCommandText(gid, 1008600, 1418600, "(scode='31101' or scode='31201' or scode='31301' or scode='31401')"));

                gid = 13;
                cmdArray.Add(GetUpdateCommandText(gid, 1529300, 2144300, "scode='32100'"));

                gid = 14;
                cmdArray.Add(GetUpdateCommandText(gid, 1057800, 1435000, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 906100, 1209500, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='1' and Len(scode)=5"));


                gid = 40;
                cmdArray.Add(GetUpdateCommandText(gid, 3497300, 4911800, "(scode='70100' or scode='70200')"));

                gid = 41;
                cmdArray.Add(GetUpdateCommandText(gid, 8364000, 11193000, "(scode='71100' or scode='71200')"));

                gid = 44;
                cmdArray.Add(GetUpdateCommandText(gid, 1783500, 2296000, "scode='74100'"));
                


                gid = 20;
                cmdArray.Add(GetUpdateCommandText(gid, 483800, 569900, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 664200, 787200, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 742100, 885600, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 836400, 988100, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
    

                gid = 24;
                cmdArray.Add(GetUpdateCommandText(gid, 537100, 635500, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 717500, 852800, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 861000, 1008600, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 988100, 1156200, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='4' and Len(scode)=5"));


                gid = 16;
                // This pattern requires both the fourth and fifth characters to be '0', unlike
                // most groups, which test only the fifth.
                cmdArray.Add(GetUpdateCommandText(gid, 205000, 205000, "Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                gid = 15;
                cmdArray.Add(GetUpdateCommandText(gid, 369000, 369000, "Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 30;
                cmdArray.Add(GetUpdateCommandText(gid, 385400, 549400, "Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 54;
                // Prefix 53 also appears under gid 31 with fifth characters 1 to 4. These gid 54
                // rules take fifth character 0 and split on the fourth: 1 to 3 here, 4 and 5 in
                // the next statement.
                cmdArray.Add(GetUpdateCommandText(gid, 590400, 795400, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));

                gid = 54;
                cmdArray.Add(GetUpdateCommandText(gid, 1160300, 1570300, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));


                gid = 50;
                cmdArray.Add(GetUpdateCommandText(gid, 844600, 1049600, "Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 8;
                // Same pattern as gid 7, but with equal public and special prices, split on fourth
                // characters 1 to 3 and 4 to 5.
                cmdArray.Add(GetUpdateCommandText(gid, 287000, 287000, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                cmdArray.Add(GetUpdateCommandText(gid, 307500, 307500, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));

                gid = 43;
                cmdArray.Add(GetUpdateCommandText(gid, 2173000, 2890500, "(scode='73100' or scode='73200')"));
                gid = 43;
                cmdArray.Add(GetUpdateCommandText(gid, 2480500, 3300500, "(scode='73300' or scode='73400')"));

                gid = 42;
                cmdArray.Add(GetUpdateCommandText(gid, 1656400, 2168900, "(scode='72100' or scode='72200')"));


                // Nothing is executed in this method, so true means the statements were queued,
                // not run.
                return true;
            }
            catch (Exception ex)
            {
                // An exception while building the strings is logged and shown with the same 840
                // label that ChangeDatabase uses.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }

        }

        /// <summary>
        /// Builds one UPDATE that sets both 97Day columns for rows with insurancetype 104 and the
        /// given gid. The where fragment is inserted as written, so it must be a complete boolean
        /// expression, and any OR inside it needs its own parentheses.
        /// </summary>
        private static string GetUpdateCommandText(int gid, int pricePublic, int priceSpecial, string where)
        {

            // Example: gid 18, 1418600, 1746600 and "scode='38100'" give UPDATE ServiceDetail2 SET
            // pricePublic97Day=1418600, priceSpecial97Day=1746600 WHERE insurancetype=104 and
            // gid=18 and scode='38100', followed by a space.
            return string.Format("UPDATE ServiceDetail2 SET pricePublic97Day={0}, priceSpecial97Day={1} WHERE insurancetype=104 and gid={2} and {3} ", pricePublic, priceSpecial, gid, where);


        }
        

    }
}
