/*
 * Brings the database to version 21 by building one long, ordered list of SQL statements and
 * passing it to Database.NonQuery in a single call, with the same false-return and error-dialog
 * handling as Update20. The statements add the consumable, oldk and k9205 columns to
 * ServiceDetail2 and the kstate column to DCenter, and save each row's k into oldk. They then
 * rewrite k, flag and franshizP for insurancetype 104 rows, chosen by gid and by characters of
 * scode. Rows sitting in gid 52 are then marked through consumable and moved into other groups, a
 * Service row with id 59 is added, and finally k is copied to k9205 and the version is set. Order
 * matters throughout: columns exist before they are filled, oldk is captured before any k changes,
 * and k9205 is captured after all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Sql;
using System.Data.SqlClient;
using BralaTix;
using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Holds the single migration step for version 21; it keeps no state, so each call rebuilds the
    /// statement list from scratch.
    /// </summary>
    static class Update21
    {
        /// <summary>
        /// Returns true when NonQuery reports success; a false result or an exception shows a
        /// numbered error dialog (831 or 832) and returns false, so the caller receives a plain
        /// success flag.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // Statements run in list order, and many later ones depend on what earlier ones
                // changed, so reordering entries can change which rows they reach.
                List<String> command = new List<string>();

                // The column must be added before the two updates that fill it; every existing row
                // starts at 0, and rows in gid 52 at this point are then set to 1.
                command.Add("ALTER TABLE ServiceDetail2 ADD consumable INT");
                command.Add("UPDATE ServiceDetail2 SET consumable = 0");
                command.Add("UPDATE ServiceDetail2 SET consumable = 1 WHERE gid = 52");
                // oldk and k9205 are added together, but oldk is filled right away, before any k
                // rewrite, so it keeps the prior value; k9205 is filled only at the end, so it
                // holds the rewritten value.
                command.Add("ALTER TABLE ServiceDetail2 ADD oldk INT");
                command.Add("ALTER TABLE ServiceDetail2 ADD k9205 INT");
                command.Add("UPDATE ServiceDetail2 SET oldk = k");

                // دندانسازي موقت
                command.Add(@"UPDATE ServiceDetail2 SET k=70 WHERE insurancetype=104 and gid=19 and 
                    Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                // Mid is 1-based, so each rule in these blocks picks five-character codes by their
                // first two characters and their fifth character. For example, scode '40123' has
                // prefix '40', fifth character '3' and length 5, so the next rule sets its k to
                // 116. Six-character codes never pass the Len(scode)=5 test.
                command.Add(@"UPDATE ServiceDetail2 SET k=102 WHERE insurancetype=104 and gid=19 and
                    Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=116 WHERE insurancetype=104 and gid=19 and
                    Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                // No rule in this block uses fifth character '4', so such gid 19 codes keep their
                // current k.
                command.Add(@"UPDATE ServiceDetail2 SET k=70 WHERE insurancetype=104 and gid=19 and
                    Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='5' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=132 WHERE insurancetype=104 and gid=19 and
                    Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='6' and Len(scode)=5");


                // بازسازي زيبائي
                command.Add(@"UPDATE ServiceDetail2 SET k=78 WHERE insurancetype=104 and gid=23 and
                    Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                // Same pattern as the block above, here for gid 23 with prefix '44', with its own
                // k for each fifth character.
                command.Add(@"UPDATE ServiceDetail2 SET k=108 WHERE insurancetype=104 and gid=23 and
                    Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=122 WHERE insurancetype=104 and gid=23 and
                    Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=78 WHERE insurancetype=104 and gid=23 and
                    Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='5' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=156 WHERE insurancetype=104 and gid=23 and
                    Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='6' and Len(scode)=5");


                // ترميم
                command.Add(@"UPDATE ServiceDetail2 SET k=84 WHERE insurancetype=104 and gid=20 and
                    Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=122 WHERE insurancetype=104 and gid=20 and
                    Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=139 WHERE insurancetype=104 and gid=20 and
                    Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=84 WHERE insurancetype=104 and gid=20 and
                    Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='5' and Len(scode)=5");

                // Fifth character '6' in gid 20 gets no new k; its flag is set to 0 instead, and
                // gid 22 and gid 24 below get the same treatment.
                command.Add(@"UPDATE ServiceDetail2 SET flag=0 WHERE insurancetype=104 and gid=20 and
                    Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='6' and Len(scode)=5");


                // کايرتاژ دندان
                command.Add(@"UPDATE ServiceDetail2 SET flag=0 WHERE insurancetype=104 and gid=22 and
                    Mid(scode, 1, 2)='43' and Mid(scode, 5, 1)='6' and Len(scode)=5");


                // درمان ريشه
                command.Add(@"UPDATE ServiceDetail2 SET k=94 WHERE insurancetype=104 and gid=24 and
                    Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=130 WHERE insurancetype=104 and gid=24 and
                    Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=146 WHERE insurancetype=104 and gid=24 and
                    Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=94 WHERE insurancetype=104 and gid=24 and
                    Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='5' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET flag=0 WHERE insurancetype=104 and gid=24 and
                    Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='6' and Len(scode)=5");


                // پست و کور
                command.Add(@"UPDATE ServiceDetail2 SET k=90, franshizP=10 WHERE insurancetype=104 and gid=15 and
                    Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5");

                // جرمگير
                command.Add(@"UPDATE ServiceDetail2 SET franshizP=10 WHERE insuranceType=104 and gid=16 and
                    Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5");


                // کار دندانی
                command.Add(@"UPDATE ServiceDetail2 SET k=12 WHERE insurancetype=104 and gid=26");

                // These group-wide rules, like the one just before, ignore scode and set k on
                // every gid 25, 26 or 27 row present at this point; rows moved into these groups
                // later by the gid 52 reassignments are not reached by them.
                command.Add(@"UPDATE ServiceDetail2 SET k=30 WHERE insurancetype=104 and gid=25");

                command.Add(@"UPDATE ServiceDetail2 SET k=30 WHERE insurancetype=104 and gid=27");


                // جراحي و دنچر

                // دنچر متحرک
                command.Add(@"UPDATE ServiceDetail2 SET k=132 WHERE insurancetype=104 and gid=28 and
                    Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=213 WHERE insurancetype=104 and gid=28 and
                    Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=304 WHERE insurancetype=104 and gid=28 and
                    Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=394 WHERE insurancetype=104 and gid=28 and
                    Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5");

                // Runs after the base-k rules above and scales their result, so the order matters.
                // For example, '50172' first gets k=213 from the fifth-character '2' rule, then
                // matches fourth character '7' here and becomes CInt(213*1.1) = CInt(234.3) = 234.
                command.Add(@"UPDATE ServiceDetail2 SET k=CInt(K*1.1) WHERE insurancetype=104 and gid=28 and
                    Mid(scode, 1, 2)='50' and Mid(scode, 4, 1)='7' and Len(scode)=5");
                
                // Fourth character '8' scales by 1.2 instead; '50181' goes from k=132 to
                // CInt(158.4) = 158.
                command.Add(@"UPDATE ServiceDetail2 SET k=CInt(K*1.2) WHERE insurancetype=104 and gid=28 and
                    Mid(scode, 1, 2)='50' and Mid(scode, 4, 1)='8' and Len(scode)=5");


                // دنچر ثابت متال سرميک
                command.Add(@"UPDATE ServiceDetail2 SET k=155 WHERE insurancetype=104 and gid=33 and
                    Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=265 WHERE insurancetype=104 and gid=33 and
                    Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=380 WHERE insurancetype=104 and gid=33 and
                    Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=496 WHERE insurancetype=104 and gid=33 and
                    Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5");

                // Same two-step scaling as the removable block, applied to gid 33 after its base
                // values are set.
                command.Add(@"UPDATE ServiceDetail2 SET k=CInt(K*1.1) WHERE insurancetype=104 and gid=33 and
                    Mid(scode, 1, 2)='55' and Mid(scode, 4, 1)='7' and Len(scode)=5");
                
                command.Add(@"UPDATE ServiceDetail2 SET k=CInt(K*1.2) WHERE insurancetype=104 and gid=33 and
                    Mid(scode, 1, 2)='55' and Mid(scode, 4, 1)='8' and Len(scode)=5");

                // These six-character codes fall outside the Len(scode)=5 rules, so they are
                // priced by exact scode. Having no gid filter, the match does not depend on the
                // reassignment to gid 33 further down.
                command.Add(@"UPDATE ServiceDetail2 SET k=78 WHERE insurancetype=104 and scode = '550011'");

                command.Add(@"UPDATE ServiceDetail2 SET k=126 WHERE insurancetype=104 and scode = '550021'");

                command.Add(@"UPDATE ServiceDetail2 SET k=168 WHERE insurancetype=104 and scode = '550031'");

                command.Add(@"UPDATE ServiceDetail2 SET k=210 WHERE insurancetype=104 and scode = '550041'");


                // دنچر ثابت تمام سرميک
                command.Add(@"UPDATE ServiceDetail2 SET k=333 WHERE insurancetype=104 and gid=31 and
                    Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=407 WHERE insurancetype=104 and gid=31 and
                    Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=481 WHERE insurancetype=104 and gid=31 and
                    Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=555 WHERE insurancetype=104 and gid=31 and
                    Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5");

                // Switches to gid 32 with prefix '54' while staying under the same heading as gid
                // 31.
                command.Add(@"UPDATE ServiceDetail2 SET k=397 WHERE insurancetype=104 and gid=32 and
                    Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=535 WHERE insurancetype=104 and gid=32 and
                    Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=673 WHERE insurancetype=104 and gid=32 and
                    Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5");

                command.Add(@"UPDATE ServiceDetail2 SET k=811 WHERE insurancetype=104 and gid=32 and
                    Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5");


                // Same exact-scode pricing for the six-character '54' codes, which the gid 52
                // reassignment later moves into gid 32.
                command.Add(@"UPDATE ServiceDetail2 SET k=102 WHERE insurancetype=104 and scode = '540011'");

                command.Add(@"UPDATE ServiceDetail2 SET k=162 WHERE insurancetype=104 and scode = '540021'");

                command.Add(@"UPDATE ServiceDetail2 SET k=222 WHERE insurancetype=104 and scode = '540031'");

                command.Add(@"UPDATE ServiceDetail2 SET k=282 WHERE insurancetype=104 and scode = '540041'");


                // ایمپلنت
                command.Add(@"UPDATE ServiceDetail2 SET k=1400 WHERE insurancetype=104 and scode ='60000'");

                command.Add(@"UPDATE ServiceDetail2 SET k=850 WHERE insurancetype=104 and (scode = '60100' or scode = '60200' or scode = '60300' or scode = '60400')");

                // '603002' and '604002' are six-character codes that the later gid 52 reassignment
                // moves into gid 34; pricing them by exact scode sets their k whatever group they
                // are in at this point.
                command.Add(@"UPDATE ServiceDetail2 SET k=513 WHERE insurancetype=104 and (scode = '603002' or scode = '604002')");

                // Across this and the next five rules, k steps by 25 from the '..05' codes to the
                // '..10' codes: 350, 375, 400, 425, 450, 475.
                command.Add(@"UPDATE ServiceDetail2 SET k=350 WHERE insurancetype=104 and (scode = '60105' or scode = '60205')");

                command.Add(@"UPDATE ServiceDetail2 SET k=375 WHERE insurancetype=104 and (scode = '60106' or scode = '60206')");

                command.Add(@"UPDATE ServiceDetail2 SET k=400 WHERE insurancetype=104 and (scode = '60107' or scode = '60207')");

                command.Add(@"UPDATE ServiceDetail2 SET k=425 WHERE insurancetype=104 and (scode = '60108' or scode = '60208')");

                command.Add(@"UPDATE ServiceDetail2 SET k=450 WHERE insurancetype=104 and (scode = '60109' or scode = '60209')");

                command.Add(@"UPDATE ServiceDetail2 SET k=475 WHERE insurancetype=104 and (scode = '60110' or scode = '60210')");

                // The six-character '..2' variants of the same codes step by 30 instead: 180, 210,
                // 240, 270, 300.
                command.Add(@"UPDATE ServiceDetail2 SET k=180 WHERE insurancetype=104 and (scode = '601062' or scode = '602062')");

                command.Add(@"UPDATE ServiceDetail2 SET k=210 WHERE insurancetype=104 and (scode = '601072' or scode = '602072')");

                command.Add(@"UPDATE ServiceDetail2 SET k=240 WHERE insurancetype=104 and (scode = '601082' or scode = '602082')");

                command.Add(@"UPDATE ServiceDetail2 SET k=270 WHERE insurancetype=104 and (scode = '601092' or scode = '602092')");

                command.Add(@"UPDATE ServiceDetail2 SET k=300 WHERE insurancetype=104 and (scode = '601102' or scode = '602102')");

                // Applies to every gid 36 row present now; '620002' and '620001' are moved into
                // gid 36 only later, so this rule does not reach them.
                command.Add(@"UPDATE ServiceDetail2 SET k=496 WHERE insurancetype=104 and gid=36");

                command.Add(@"UPDATE ServiceDetail2 SET k=350 WHERE insurancetype=104 and (scode = '63101' or scode = '63201')");


                command.Add(@"UPDATE ServiceDetail2 SET k=123 WHERE insurancetype=104 and (scode = '64100' or scode = '64200')");

                command.Add(@"UPDATE ServiceDetail2 SET k=266 WHERE insurancetype=104 and (scode = '64300' or scode = '64400')");

                // Same for gid 39 and, in the next rule, gid 53: rows reassigned into them later
                // ('650002', '650001', '660001') keep their k.
                command.Add(@"UPDATE ServiceDetail2 SET k=130 WHERE insurancetype=104 and gid=39");

                command.Add(@"UPDATE ServiceDetail2 SET k=105 WHERE insurancetype=104 and gid=53");


                // اِيندورجيک کلينيک
                command.Add(@"UPDATE ServiceDetail2 SET k=160 WHERE insurancetype=104 and scode = '38100'");

                // CInt turns the fourth character into a number so a range can be tested. '22210'
                // has fourth character '2', within 1 to 3, so it gets k=40; '22250' gets 45 from
                // the next rule and '22280' gets 60 from the one after.
                command.Add(@"UPDATE ServiceDetail2 SET k=40 WHERE insurancetype=104 and gid=7 and
                    Mid(scode, 1, 2)='22' and Len(scode)=5 and Mid(scode, 5, 1)='0' and CInt(Mid(scode, 4, 1))>=1 and CInt(Mid(scode, 4, 1))<=3");

                command.Add(@"UPDATE ServiceDetail2 SET k=45 WHERE insurancetype=104 and gid=7 and
                    Mid(scode, 1, 2)='22' and Len(scode)=5 and Mid(scode, 5, 1)='0' and CInt(Mid(scode, 4, 1))>=4 and CInt(Mid(scode, 4, 1))<=7");

                command.Add(@"UPDATE ServiceDetail2 SET k=60 WHERE insurancetype=104 and gid=7 and
                    Mid(scode, 1, 2)='22' and Len(scode)=5 and Mid(scode, 5, 1)='0' and Mid(scode, 4, 1)='8'");

                // gid 8 follows the same scheme with prefix '23', but only fourth characters 1 to
                // 5 are covered, and no fourth-character '8' rule exists for it here.
                command.Add(@"UPDATE ServiceDetail2 SET k=40 WHERE insurancetype=104 and gid=8 and
                    Mid(scode, 1, 2)='23' and Len(scode)=5 and Mid(scode, 5, 1)='0' and CInt(Mid(scode, 4, 1))>=1 and CInt(Mid(scode, 4, 1))<=3");

                command.Add(@"UPDATE ServiceDetail2 SET k=45 WHERE insurancetype=104 and gid=8 and
                    Mid(scode, 1, 2)='23' and Len(scode)=5 and Mid(scode, 5, 1)='0' and CInt(Mid(scode, 4, 1))>=4 and CInt(Mid(scode, 4, 1))<=5");

                // These codes have no gid filter and are matched exactly.
                command.Add(@"UPDATE ServiceDetail2 SET k=40 WHERE insurancetype=104 and scode = '24110'");

                command.Add(@"UPDATE ServiceDetail2 SET k=45 WHERE insurancetype=104 and scode = '24140'");

                command.Add(@"UPDATE ServiceDetail2 SET k=60 WHERE insurancetype=104 and scode = '24180'");


                // گروه روتين
                command.Add(@"UPDATE ServiceDetail2 SET k=315 WHERE insurancetype=104 and scode = '80142'");

                command.Add(@"UPDATE ServiceDetail2 SET k=131 WHERE insurancetype=104 and (scode = '84100' or scode = '84200' or scode = '84300' or scode = '84400')");

                command.Add(@"UPDATE ServiceDetail2 SET k=231 WHERE insurancetype=104 and (scode = '80131' or scode = '80132' or scode = '80133' or scode = '80134')");

                command.Add(@"UPDATE ServiceDetail2 SET k=510 WHERE insurancetype=104 and scode = '80143'");

                command.Add(@"UPDATE ServiceDetail2 SET k=186 WHERE insurancetype=104 and (scode = '80121' or scode = '80122' or scode = '80123' or scode = '80124')");

                command.Add(@"UPDATE ServiceDetail2 SET k=30 WHERE insurancetype=104 and (scode = '81100' or scode = '81200' or scode = '81300' or scode = '81400')");

                // Sets k on every gid 48 row; '830001' is moved into gid 48 later and is not
                // affected.
                command.Add(@"UPDATE ServiceDetail2 SET k=20 WHERE insurancetype=104 and gid=48");


                // اقلام دندانسازي
                command.Add(@"UPDATE ServiceDetail2 SET k=15 WHERE insurancetype=104 and (scode = '30211' or scode = '30212')");

                command.Add(@"UPDATE ServiceDetail2 SET k=25 WHERE insurancetype=104 and (scode = '30111' or scode = '30112')");

                command.Add(@"UPDATE ServiceDetail2 SET k=80 WHERE insurancetype=104 and (scode = '30100' or scode = '30200')");

                command.Add(@"UPDATE ServiceDetail2 SET k=130 WHERE insurancetype=104 and scode = '30300'");

                command.Add(@"UPDATE ServiceDetail2 SET k=160 WHERE insurancetype=104 and scode = '30400'");

                command.Add(@"UPDATE ServiceDetail2 SET k=280 WHERE insurancetype=104 and (scode = '31100' or scode = '31200' or scode = '31300' or scode = '31400')");

                command.Add(@"UPDATE ServiceDetail2 SET k=560 WHERE insurancetype=104 and (scode = '31500' or scode = '31600')");

                // Sets k for all of gid 14 at this point; '341101' joins gid 14 later and keeps
                // its k.
                command.Add(@"UPDATE ServiceDetail2 SET k=185 WHERE insurancetype=104 and gid=14");


                // اقلام جراحي و دنچری
                command.Add(@"UPDATE ServiceDetail2 SET k=690  WHERE insurancetype=104 and (scode = '70100' or scode = '70200')");

                command.Add(@"UPDATE ServiceDetail2 SET k=1380 WHERE insurancetype=104 and (scode = '71100' or scode = '71200')");

                command.Add(@"UPDATE ServiceDetail2 SET k=350  WHERE insurancetype=104 and (scode = '73100' or scode = '73200')");

                command.Add(@"UPDATE ServiceDetail2 SET k=250  WHERE insurancetype=104 and (scode = '72100' or scode = '72200' or scode = '74100')");

                // These six-character codes are priced here with no gid filter, before they are
                // moved into gid 40 further down.
                command.Add(@"UPDATE ServiceDetail2 SET k=48  WHERE insurancetype=104 and (scode = '701001' or scode = '702001')");


                // بخش مصر فيها
                command.Add(@"UPDATE ServiceDetail2 SET consumable = 2 WHERE insurancetype=104 and gid=52 and Len(scode)=6 and Mid(scode, 6, 1)='2'");

                // Moves six-character codes ending in '2' out of gid 52 into their own groups.
                // Each rule keeps the gid=52 filter, so a row moves at most once and rows already
                // in the target group are untouched. The consumable=2 mark set just before must
                // run first, because it selects rows by gid=52 and would find none once they
                // leave.
                command.Add(@"UPDATE ServiceDetail2 SET gid=34 WHERE insurancetype=104 and gid=52 and (scode='600002' or scode='601002' or scode='602002' or 
                    scode='603002' or scode='604002' or scode='601052' or scode='602052' or scode='601062' or scode='602062' or scode='601072' or scode='602072' or 
                    scode='601082' or scode='602082' or scode='601092' or scode='602092' or scode='601102' or scode='602102')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=35 WHERE insurancetype=104 and gid=52 and scode='610002'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=36 WHERE insurancetype=104 and gid=52 and scode='620002'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=37 WHERE insurancetype=104 and gid=52 and (scode='631012' or scode='632012')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=38 WHERE insurancetype=104 and gid=52 and (scode='641002' or scode='642002' or scode='643002' or 
                    scode='644002')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=39 WHERE insurancetype=104 and gid=52 and scode='650002'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=18 WHERE insurancetype=104 and gid=52 and (scode='381012' or scode='381022')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=43 WHERE insurancetype=104 and gid=52 and (scode='731002' or scode='732002' or scode='733002' or 
                    scode='734002')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=42 WHERE insurancetype=104 and gid=52 and (scode='721002' or scode='722002')");

                // Renames a single gid 19 service matched by exact scode '40421'; no price field
                // changes.
                command.Add(@"UPDATE ServiceDetail2 SET sname='2 پایین راست 1 سطحی' WHERE insurancetype=104 and gid=19 and scode='40421'");

                // Unlike the moves around it, this statement sets price, group and consumable
                // together. It takes '741001' out of gid 52 into gid 44 with k=120 and
                // consumable=2, even though its code ends in '1'.
                command.Add(@"UPDATE ServiceDetail2 SET k=120, gid=44, consumable=2 WHERE insurancetype=104 and gid=52 and scode='741001'");




                // بخش پيوست 
                command.Add(@"UPDATE ServiceDetail2 SET gid=19 WHERE insurancetype=104 and gid=52 and (scode='400011' or scode='400021' or scode='400031' or 
                    scode='400061')");

                // These moves take mostly six-character codes ending in '1' out of gid 52. Unlike
                // the '2' codes, they keep consumable=1 from the start of the batch, which still
                // sets them apart from rows that were in the target groups all along (consumable
                // 0).
                command.Add(@"UPDATE ServiceDetail2 SET gid=21 WHERE insurancetype=104 and gid=52 and (scode='420011' or scode='420021' or scode='420031' or 
                    scode='420061')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=23 WHERE insurancetype=104 and gid=52 and (scode='440011' or scode='440021' or scode='440031' or 
                    scode='440061')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=20 WHERE insurancetype=104 and gid=52 and (scode='410011' or scode='410021' or scode='410031')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=22 WHERE insurancetype=104 and gid=52 and (scode='430011' or scode='430021' or scode='430031')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=24 WHERE insurancetype=104 and gid=52 and (scode='450011' or scode='450021' or scode='450031')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=26 WHERE insurancetype=104 and gid=52 and scode='470001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=25 WHERE insurancetype=104 and gid=52 and scode='460001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=27 WHERE insurancetype=104 and gid=52 and scode='480001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=16 WHERE insurancetype=104 and gid=52 and scode='360001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=15 WHERE insurancetype=104 and gid=52 and scode='350001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=29 WHERE insurancetype=104 and gid=52 and scode='510001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=28 WHERE insurancetype=104 and gid=52 and (scode='500011' or scode='500021' or scode='500031' or 
                    scode='500041')");

                // The '55' and '54' codes moved here were already priced by exact scode earlier in
                // the batch.
                command.Add(@"UPDATE ServiceDetail2 SET gid=33 WHERE insurancetype=104 and gid=52 and (scode='550011' or scode='550021' or scode='550031' or 
                    scode='550041')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=31 WHERE insurancetype=104 and gid=52 and (scode='530011' or scode='530021' or scode='530031' or 
                    scode='530041')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=32 WHERE insurancetype=104 and gid=52 and (scode='540011' or scode='540021' or scode='540031' or 
                    scode='540041')");

                // These are the '..1' counterparts of the gid 34 codes moved in the earlier '..2'
                // pass.
                command.Add(@"UPDATE ServiceDetail2 SET gid=34 WHERE insurancetype=104 and gid=52 and (scode='600001' or scode='601001' or scode='602001' or 
                    scode='603001' or scode='604001' or scode='601051' or scode='602051' or scode='601061' or scode='602061' or scode='601071' or
                    scode='602071' or scode='601081' or scode='602081' or scode='601091' or scode='602091' or scode='601101' or scode='602101')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=35 WHERE insurancetype=104 and gid=52 and scode='610001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=36 WHERE insurancetype=104 and gid=52 and scode='620001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=37 WHERE insurancetype=104 and gid=52 and (scode='631011' or scode='632011')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=38 WHERE insurancetype=104 and gid=52 and (scode='641001' or scode='642001' or scode='643001' or 
                    scode='644001')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=39 WHERE insurancetype=104 and gid=52 and scode='650001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=53 WHERE insurancetype=104 and gid=52 and scode='660001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=18 WHERE insurancetype=104 and gid=52 and (scode='381011' or scode='381021')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=50 WHERE insurancetype=104 and gid=52 and scode='901401'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=8 WHERE insurancetype=104 and gid=52 and (scode='230101' or scode='230401')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=7 WHERE insurancetype=104 and gid=52 and (scode='220101' or scode='220401' or scode='220801')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=6 WHERE insurancetype=104 and gid=52 and (scode='210011' or scode='210021')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=5 WHERE insurancetype=104 and gid=52 and (scode='200011' or scode='200021')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=45 WHERE insurancetype=104 and gid=52 and (scode='801421' or scode='801311' or scode='871001' or
                    scode='851001' or scode='861001')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=49 WHERE insurancetype=104 and gid=52 and scode='841001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=46 WHERE insurancetype=104 and gid=52 and scode='811001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=47 WHERE insurancetype=104 and gid=52 and scode='821001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=48 WHERE insurancetype=104 and gid=52 and scode='830001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=11 WHERE insurancetype=104 and gid=52 and (scode='302111' or scode='302121' or scode='304001')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=12 WHERE insurancetype=104 and gid=52 and (scode='311001' or scode='311011')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=13 WHERE insurancetype=104 and gid=52 and scode='321001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=14 WHERE insurancetype=104 and gid=52 and scode='341101'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=17 WHERE insurancetype=104 and gid=52 and scode='371401'");

                // Moves the '70' codes priced at k=48 earlier into gid 40.
                command.Add(@"UPDATE ServiceDetail2 SET gid=40 WHERE insurancetype=104 and gid=52 and (scode='701001' or scode='702001')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=41 WHERE insurancetype=104 and gid=52 and (scode='711001' or scode='712001')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=43 WHERE insurancetype=104 and gid=52 and (scode='731001' or scode='732001' or scode='733001' or 
                    scode='734001')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=42 WHERE insurancetype=104 and gid=52 and (scode='721001' or scode='722001')");

                // gid 54 through 57 receive codes from the '53', '59', '56' and '69' ranges. These
                // are the last moves out of gid 52, and any gid 52 row not listed in any move
                // stays there.
                command.Add(@"UPDATE ServiceDetail2 SET gid=54 WHERE insurancetype=104 and gid=52 and (scode='530101' or scode='530401')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=55 WHERE insurancetype=104 and gid=52 and scode='590001'");

                command.Add(@"UPDATE ServiceDetail2 SET gid=56 WHERE insurancetype=104 and gid=52 and (scode='560011' or scode='560021' or scode='560031' or 
                    scode='560041')");

                command.Add(@"UPDATE ServiceDetail2 SET gid=57 WHERE insurancetype=104 and gid=52 and scode='690001'");


                // لابراتوار
                command.Add(String.Format("INSERT INTO Service(id,name,flag,b104) VALUES(59,'{0}','1',1)", "لابراتوار"));


                // آزاد
                command.Add(@"UPDATE ServiceDetail2 SET flag=0 WHERE insurancetype=104 and scode='350001'");
                // Both flag=0 rules run after '350001' and '360001' were moved into gid 15 and gid
                // 16, but match by scode alone, so the move does not affect them. The Service row
                // inserted just above uses id 59, next to the ids 54 to 58 that Update20 marks,
                // and it also gets b104=1.
                command.Add(@"UPDATE ServiceDetail2 SET flag=0 WHERE insurancetype=104 and scode='360001'");


                // مباني تعرفه
                command.Add(@"UPDATE ServiceDetail2 SET k9205 = k");

                // Just before this, k9205 is filled from the final k of every ServiceDetail2 row
                // regardless of insurance type, since that update has no WHERE clause. DCenter
                // then gets kstate, and every row is set to 9205, the same number used in the
                // k9205 column name.
                command.Add(@"ALTER TABLE DCenter ADD kstate INT");

                command.Add(@"UPDATE DCenter SET kstate=9205");

                // Queued last, after every schema and data change.
                command.Add(@"UPDATE tblVersion SET Version=21 WHERE ID=1");

                // The whole list goes to NonQuery in one call; a false result shows error 831 and
                // returns false.
                if (Database.NonQuery(MedicalVars.dataConnectionString, command.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 831", ParizMessageIcon.Error, "Error 831");

                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                // An exception from building or running the batch is written to a file under
                // "Error 832" and also shown to the user.
                Error.SaveToFile(err, "Error 832");
                ParizMessage.ShowOkMessage("خطای شماره 832", ParizMessageIcon.Error, "Error 832");

                return false;
            }
        }
    }
}
