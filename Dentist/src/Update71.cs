/*
 * Moves the database to version 71 by rewriting two charity price columns of ServiceDetail2 and
 * then updating tblVersion. ChangeDatabase first requires CheckDB.CheckField to succeed. It then
 * has UpdatePrice97Charity fill a shared command list with UPDATE statements, appends the version
 * update last, and hands the whole array to Database.NonQuery in one call. UpdatePrice97Charity
 * only builds text through GetUpdateCommandText, which fixes insurancetype to 104 and filters each
 * statement by a group id plus an scode pattern. Within each group id the patterns are disjoint,
 * so each row is changed by at most one price statement, and their order does not change the
 * outcome.
 */
using System;
using System.Collections.Generic;
using Dentist.UpdateClasses;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update71
    {
        /// <summary>
        /// Returns true only when the field check, the building of the price commands and the query
        /// all succeed, and returns false at the first failing step. The version statement is added
        /// after every price statement, so it sits last in the array passed to NonQuery.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // A single list collects every statement, and UpdatePrice97Charity appends to it,
                // so nothing runs against the database until NonQuery receives the array.
                var cmdArray = new List<string>();

                // This check runs before any statement is queued; on false the method returns
                // without touching the database and without a dialog of its own.
                if (!CheckDB.CheckField()) return false;
                // A false result here can only come from the catch in UpdatePrice97Charity, which
                // has already shown its own dialog, so this method just returns false.
                if (!UpdatePrice97Charity(ref cmdArray)) return false;

                // This statement only touches the tblVersion row whose ID is 1.
                cmdArray.Add("UPDATE tblVersion SET Version=71 WHERE ID=1");
                // All price statements and the version statement go to NonQuery as one array; if
                // it reports false, the dialog is shown and the step fails.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from CheckField or NonQuery end here: they are logged to file, shown
                // in a dialog, and turned into false.
                ex.SaveToFile("Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        #region .: price :.
        /// <summary>
        /// Appends the UPDATE statements for the charity price columns to cmdArray and returns
        /// true; no database call happens here. Each call pairs a group id with a public price, a
        /// special price and an scode filter. In these filters Mid(s, start, length) counts from
        /// one, so Mid(scode, 5, 1) is the fifth character. Only an exception during string
        /// building leads to the catch and a false result.
        /// </summary>
        public static bool UpdatePrice97Charity(ref List<string> cmdArray)
        {
            try
            {
                // gid acts as the group filter for the calls that follow, until the next
                // assignment. A row is only changed when both its gid and its scode match, so a
                // mismatched pair updates nothing.
                int gid = 19;
                // Example: scode '40231' has prefix '40', fifth character '1' and length 5, so
                // with gid 19 it gets 474700 public and 639200 special. '40232' falls to the next
                // line by its fifth character, and '402311' matches no line because of the length
                // check.
                cmdArray.Add(GetUpdateCommandText(gid, 474700, 639200, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 648600, 888300, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 723800, 996400, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 817800, 1109200, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                // This is the same four-way split on the fifth character as above, now for scodes
                // starting with '44' under group 23.
                gid = 23;
                cmdArray.Add(GetUpdateCommandText(gid, 526400, 709700, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 700300, 954100, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 846000, 1132700, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 968200, 1297200, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 20;
                cmdArray.Add(GetUpdateCommandText(gid, 540500, 639200, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 742600, 888300, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 831900, 996400, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 935300, 1109200, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 24;
                cmdArray.Add(GetUpdateCommandText(gid, 601600, 714400, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 803700, 958800, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 958800, 1132700, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1099800, 1297200, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 26;
                // Every five-character code under prefix '47' gets one price, whatever its later
                // digits are; the public and special prices are equal here.
                cmdArray.Add(GetUpdateCommandText(gid, 79900, 79900, "Mid(scode, 1, 2)='47' and Len(scode)=5"));

                gid = 25;
                cmdArray.Add(GetUpdateCommandText(gid, 173900, 173900, "Mid(scode, 1, 2)='46' and Len(scode)=5"));

                gid = 27;
                cmdArray.Add(GetUpdateCommandText(gid, 197400, 197400, "Mid(scode, 1, 2)='48' and Len(scode)=5"));

                gid = 57;
                // Mid(scode, 4, 2)='00' requires the fourth and fifth characters both to be '0',
                // so '69100' matches but '69101' does not.
                cmdArray.Add(GetUpdateCommandText(gid, 1081000, 1081000, "Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                gid = 16;
                cmdArray.Add(GetUpdateCommandText(gid, 235000, 235000, "Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                gid = 15;
                // A fifth character of '0' selects codes such as '35100'; codes under '35' ending
                // in another digit are left unchanged.
                cmdArray.Add(GetUpdateCommandText(gid, 423000, 423000, "Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 29;
                cmdArray.Add(GetUpdateCommandText(gid, 437100, 625100, "Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                gid = 30;
                cmdArray.Add(GetUpdateCommandText(gid, 437100, 625100, "Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                gid = 54;
                // The verbatim string carries a line break and indentation into the SQL, which
                // ignores that whitespace. Group 54 splits prefix '53' by its fourth character:
                // '1' to '3' here, '4' or '5' in the next statement.
                cmdArray.Add(GetUpdateCommandText(gid, 658000, 893000, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                gid = 54;
                cmdArray.Add(GetUpdateCommandText(gid, 1292500, 1762500, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));

                gid = 28;
                // Group 28 is split three ways by the fourth character: any character but '7' or
                // '8' here, then '7', then '8', each crossed with fifth characters '1' to '5'.
                // Example: '50373' has fourth character '7' and fifth '3', so it gets 2133800 and
                // 2918700 from the '7' block, not 1992800 from this block.
                cmdArray.Add(GetUpdateCommandText(gid, 850700, 1160900, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1395900, 1898800, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1992800, 2707200, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2585000, 3510900, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3022100, 4084300, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                // gid is not reassigned, so this block still filters on group 28.
                cmdArray.Add(GetUpdateCommandText(gid, 911800, 1254900, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1494600, 2044500, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2133800, 2918700, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2768300, 3788200, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3233600, 4399200, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                // For every fifth character, the '8' block carries the highest prices of the three
                // blocks.
                cmdArray.Add(GetUpdateCommandText(gid, 972900, 1344200, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1598000, 2199600, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2279500, 3139600, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2956300, 4070200, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3445100, 4718800, "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                // Group 33 repeats the same three-block layout for prefix '55'.
                gid = 33;
                cmdArray.Add(GetUpdateCommandText(gid, 1095100, 1461700, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1837700, 2462800, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2575600, 3468600, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3313500, 4479100, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 4004400, 5414400, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));

                cmdArray.Add(GetUpdateCommandText(gid, 1170300, 1574500, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1964600, 2650800, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2754200, 3736500, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3548500, 4831600, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));
                cmdArray.Add(GetUpdateCommandText(gid, 4286400, 5837400, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='7'"));

                cmdArray.Add(GetUpdateCommandText(gid, 1240800, 1677900, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2086800, 2834100, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 2932800, 4004400, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 3778800, 5174700, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));
                cmdArray.Add(GetUpdateCommandText(gid, 4568400, 6260400, "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5 and Mid(scode, 4, 1)='8'"));

                gid = 31;
                // Prefix '53' also appears under group 54 with fifth character '0'. This group
                // takes fifth characters '1' to '4', and the gid check keeps the two apart as
                // well.
                cmdArray.Add(GetUpdateCommandText(gid, 1931700, 2716600, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2448700, 3407500, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2965700, 4098400, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 3482700, 4789300, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 32;
                cmdArray.Add(GetUpdateCommandText(gid, 2345300, 3280600, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 3275900, 4535500, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 4206500, 5790400, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 5137100, 7045300, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 55;
                cmdArray.Add(GetUpdateCommandText(gid, 846000, 1128000, "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 56;
                // A public price of 0 is written rather than skipped; several codes further down
                // follow the same pattern.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1433500, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2491000, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 3548500, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 0, 4606000, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 34;
                // Group 34 matches exact codes instead of patterns; paired codes such as '60100'
                // and '60200' share one price pair.
                cmdArray.Add(GetUpdateCommandText(gid, 9926400, 13216400, "scode='60000'"));
                cmdArray.Add(GetUpdateCommandText(gid, 5997200, 7994700, "(scode='60100' or scode='60200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 7195700, 9193200, "(scode='60300' or scode='60400')"));

                cmdArray.Add(GetUpdateCommandText(gid, 2594400, 3416900, "(scode='60105' or scode='60205')"));
                cmdArray.Add(GetUpdateCommandText(gid, 2852900, 3736500, "(scode='60106' or scode='60206')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3111400, 4056100, "(scode='60107' or scode='60207')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3369900, 4375700, "(scode='60108' or scode='60208')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3628400, 4695300, "(scode='60109' or scode='60209')"));
                cmdArray.Add(GetUpdateCommandText(gid, 3886900, 5014900, "(scode='60110' or scode='60210')"));

                gid = 35;
                cmdArray.Add(GetUpdateCommandText(gid, 2317100, 3022100, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 2035100, 2599100, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                gid = 36;
                cmdArray.Add(GetUpdateCommandText(gid, 3924500, 5090100, "Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 38;
                cmdArray.Add(GetUpdateCommandText(gid, 1776600, 2068000, "(scode='64100' or scode='64200')"));

                gid = 38;
                cmdArray.Add(GetUpdateCommandText(gid, 2613200, 3238300, "(scode='64300' or scode='64400')"));

                gid = 39;
                cmdArray.Add(GetUpdateCommandText(gid, 1325400, 1677900, "Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 53;
                cmdArray.Add(GetUpdateCommandText(gid, 1269000, 1696700, "Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 18;
                cmdArray.Add(GetUpdateCommandText(gid, 1546300, 1922300, "scode='38100'"));
                gid = 18;
                cmdArray.Add(GetUpdateCommandText(gid, 1715500, 2091500, "scode='38200'"));

                gid = 50;
                cmdArray.Add(GetUpdateCommandText(gid, 921200, 1156200, "Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 7;
                // Group 7 prices prefix '22' by its fourth character: '1' to '2', '3' to '7', and
                // '8' each get their own pair.
                cmdArray.Add(GetUpdateCommandText(gid, 319600, 437100, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')"));
                cmdArray.Add(GetUpdateCommandText(gid, 343100, 474700, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='3' or Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')"));
                cmdArray.Add(GetUpdateCommandText(gid, 366600, 507600, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    Mid(scode, 4, 1)='8'"));

                gid = 8;
                cmdArray.Add(GetUpdateCommandText(gid, 319600, 319600, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                cmdArray.Add(GetUpdateCommandText(gid, 343100, 343100, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));

                gid = 5;
                // These statements are not in fifth-character order ('1', '3', '2', '4'), and that
                // does no harm because the filters do not overlap.
                cmdArray.Add(GetUpdateCommandText(gid, 517000, 705000, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 441800, 592200, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1513400, 2100900, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1278400, 1748400, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='4' and Len(scode)=5"));

                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2561500, "scode='80142'"));
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2025700, "(scode='80131' or scode='80132' or scode='80133' or scode='80134')"));

                gid = 49;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1207900, "(scode='84100' or scode='84200' or scode='84300' or scode='84400')"));

                // Group 45 is set in several separate blocks; each block names different codes, so
                // their order does not matter.
                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 3243000, 4441500, "scode='80143'"));


                gid = 46;
                cmdArray.Add(GetUpdateCommandText(gid, 282000, 352500, "(scode='81100' or scode='81200' or scode='81300' or scode='81400')"));

                gid = 47;
                cmdArray.Add(GetUpdateCommandText(gid, 291400, 408900, "scode='82100'"));

                gid = 45;
                cmdArray.Add(GetUpdateCommandText(gid, 752000, 987000, "scode='80141'"));
                gid = 45;
                // The OR here is spliced into the WHERE clause built by GetUpdateCommandText
                // inside surrounding parentheses. SQL gives AND higher precedence than OR, so the
                // parentheses make the insurancetype and gid conditions bind to every alternative.
                cmdArray.Add(GetUpdateCommandText(gid, 1212600, 1649700, @"(scode='80121' or scode='80122' or scode='80123' or scode='80124' 
                    or (Mid(scode, 1, 2)='86' and Mid(scode, 4, 2)='00' and Len(scode)=5))"));

                gid = 48;
                cmdArray.Add(GetUpdateCommandText(gid, 178600, 178600, "Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5"));

                gid = 11;
                // In group 11 the special price is half the public one: 145700 gives 72850 and
                // 512300 gives 256150. In every other group here the special price is equal or
                // higher.
                cmdArray.Add(GetUpdateCommandText(gid, 145700, 72850, "(scode='30111' or scode='30112')"));
                cmdArray.Add(GetUpdateCommandText(gid, 216200, 108100, "(scode='30121' or scode='30122')"));
                cmdArray.Add(GetUpdateCommandText(gid, 150400, 75200, "(scode='30211' or scode='30212')"));
                cmdArray.Add(GetUpdateCommandText(gid, 512300, 256150, "(scode='30100' or scode='30200')"));
                cmdArray.Add(GetUpdateCommandText(gid, 723800, 361900, "scode='30300'"));
                cmdArray.Add(GetUpdateCommandText(gid, 1024600, 512300, "scode='30400'"));

                gid = 58;
                cmdArray.Add(GetUpdateCommandText(gid, 94000, 94000, "scode='30500'"));

                gid = 12;
                cmdArray.Add(GetUpdateCommandText(gid, 1626200, 2284200, "(scode='31100' or scode='31200' or scode='31300' or scode='31400')"));

                gid = 12;
                cmdArray.Add(GetUpdateCommandText(gid, 1137400, 1607400, "(scode='31101' or scode='31201' or scode='31301' or scode='31401')"));

                gid = 13;
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2425200, "scode='32100'"));

                gid = 14;
                cmdArray.Add(GetUpdateCommandText(gid, 1179700, 1616800, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                cmdArray.Add(GetUpdateCommandText(gid, 1005800, 1353600, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='1' and Len(scode)=5"));

                gid = 40;
                cmdArray.Add(GetUpdateCommandText(gid, 3938600, 5560100, "(scode='70100' or scode='70200')"));

                gid = 41;
                cmdArray.Add(GetUpdateCommandText(gid, 9306000, 12549000, "(scode='71100' or scode='71200')"));

                gid = 44;
                cmdArray.Add(GetUpdateCommandText(gid, 1964600, 2552100, "scode='74100'"));

                gid = 43;
                cmdArray.Add(GetUpdateCommandText(gid, 2415800, 3238300, "(scode='73100' or scode='73200')"));

                gid = 43;
                cmdArray.Add(GetUpdateCommandText(gid, 2754200, 3694200, "(scode='73300' or scode='73400')"));

                gid = 42;
                // This is the last price statement; ChangeDatabase appends the version update
                // after this method returns.
                cmdArray.Add(GetUpdateCommandText(gid, 1833000, 2420500, "(scode='72100' or scode='72200')"));
    
                // This point is reached only when every string was built, and true lets
                // ChangeDatabase go on.
                return true;
            }
            catch (Exception ex)
            {
                // An exception while building is logged and shown here, so the caller returns
                // false without a second dialog.
                ex.SaveToFile("Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Builds one UPDATE of ServiceDetail2 that sets both charity price columns for rows with
        /// insurancetype 104, the given gid, and the where fragment. The prices and gid go in as
        /// integer literals. The fragment is appended verbatim after AND, so a fragment with a
        /// top-level OR must bring its own parentheses, as every caller here does.
        /// </summary>
        private static string GetUpdateCommandText(int gid, int priceCharityPublic, int priceCharitySpecial, string where)
        {
            // Example: gid 19 with 474700 and 639200 gives SET priceCharityPublic97=474700,
            // priceCharitySpecial97=639200 WHERE insurancetype=104 and gid=19 and, followed by the
            // scode filter.
            return $@"UPDATE ServiceDetail2 SET priceCharityPublic97={priceCharityPublic}, priceCharitySpecial97={priceCharitySpecial}
                    WHERE insurancetype=104 and gid={gid} and {where} ";
        }
        #endregion
    }
}
