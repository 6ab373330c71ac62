/*
 * Applies one database migration step that moves the schema and data to version 27. It adds price
 * and category columns, clears and then re-sets the flag and new price columns on insurance type
 * 104 rows of ServiceDetail2 by matching scode patterns, renames some rows and inserts new ones,
 * and finally writes 27 into tblVersion. ChangeDatabase appends every statement to one ordered
 * list, using GetUpdateCommandText for the repeated UPDATE shape and string.Format for names and
 * inserts. Only after the list is complete does it hand the whole array to Database.NonQuery in a
 * single call, so an exception while building the list writes nothing. It returns true on success,
 * false with message 839 when NonQuery reports failure, and false with a logged error 840 when an
 * exception is thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;

using BralaTix;

using DordeRa;

namespace Dentist
{
    /// <summary>
    /// Holds the version 27 step; it has no fields, so nothing carries over between calls and
    /// ChangeDatabase is its only public entry point.
    /// </summary>
    internal static class Update27
    {
        /// <summary>
        /// Returns true only when Database.NonQuery reports success for the whole batch. The read
        /// of the current maximum sid happens before any statement is queued, and the batch is not
        /// sent until the end.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // Four Persian labels indexed by the loop counter cnt minus one in the loops
                // below: cnt=1 picks the first entry and cnt=4 the last. The same label goes into
                // both the renamed row and the row inserted beside it.
                List<string> fieldValues = new List<string>();
                fieldValues.Add("بالا راست");
                fieldValues.Add("بالا چپ");
                fieldValues.Add("پایین چپ");
                fieldValues.Add("پایین راست");
                // Starting sid for new rows. Each insert below passes x++, so it uses the current
                // value and then advances it. If x starts at 500, the first inserted row gets sid
                // 500, the next 501, and so on across all loops in the order they appear. The cast
                // assumes the returned value fits in an int.
                int x = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                List<string> existsCommands = new List<string>();
                // Schema changes come first because the UPDATE and INSERT statements built
                // afterwards write pricePublic, priceSpecial and ServiceSpecial, and those columns
                // must exist before such statements can run.
                existsCommands.Add("ALTER TABLE ServiceDetail2 ADD pricePublic INT");
                existsCommands.Add("ALTER TABLE ServiceDetail2 ADD priceSpecial INT");
                existsCommands.Add("ALTER TABLE ServiceDetail2 ADD ServiceSpecial nvarchar(50)");
                existsCommands.Add("ALTER TABLE Doctor ADD DoctorSpecial nvarchar(50)");
                // Clears flag on every insurance type 104 row. GetUpdateCommandText sets flag=True
                // again on each row it matches, the inserts write flag=1, and the gid 1, 51 and 60
                // update near the end sets it too. After the batch, only rows reached by one of
                // those statements carry a true flag.
                existsCommands.Add("update ServiceDetail2 set flag=False where insuranceType=104");
                // gid and ss are running values: every GetUpdateCommandText call uses whatever
                // they hold at that point until the next reassignment. Moving a call to another
                // group silently changes the gid filter and the ServiceSpecial value it writes.
                int gid = 19;
                string ss = "6";
                // The where fragments use Access/Jet SQL functions, where Mid is 1-based and Len
                // counts characters. In each five-statement group of this block, fifth characters
                // 1 and 5 receive the same price pair.
                existsCommands.Add(GetUpdateCommandText(gid, 323200, 435200, ss, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                // For scode '40312', Mid(scode,1,2) is '40', Mid(scode,5,1) is '2' and Len is 5.
                // So this statement, with 441600 and 604800, is the only one in the group that
                // matches it.
                existsCommands.Add(GetUpdateCommandText(gid, 441600, 604800, ss, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 492800, 678400, ss, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 323200, 435200, ss, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='5' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 582400, 793600, ss, "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='6' and Len(scode)=5"));
                gid = 21;
                existsCommands.Add(GetUpdateCommandText(gid, 294400, 390400, ss, "Mid(scode, 1, 2)='42' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 345600, 457600, ss, "Mid(scode, 1, 2)='42' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 393600, 521600, ss, "Mid(scode, 1, 2)='42' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 294400, 390400, ss, "Mid(scode, 1, 2)='42' and Mid(scode, 5, 1)='5' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 553600, 745600, ss, "Mid(scode, 1, 2)='42' and Mid(scode, 5, 1)='6' and Len(scode)=5"));
                gid = 23;
                existsCommands.Add(GetUpdateCommandText(gid, 358400, 483200, ss, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 476800, 649600, ss, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 576000, 771200, ss, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 358400, 483200, ss, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='5' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 713600, 963200, ss, "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='6' and Len(scode)=5"));
                // For prefixes 41, 43 and 45 ss becomes "2". Their special prices equal those used
                // for 40, 42 and 44 (435200, 604800, 678400, 793600 for 40 and 41), while the
                // public prices differ.
                gid = 20;
                ss = "2";
                existsCommands.Add(GetUpdateCommandText(gid, 368000, 435200, ss, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 505600, 604800, ss, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 566400, 678400, ss, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 368000, 435200, ss, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='5' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 665600, 793600, ss, "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='6' and Len(scode)=5"));
                gid = 22;
                existsCommands.Add(GetUpdateCommandText(gid, 332800, 390400, ss, "Mid(scode, 1, 2)='43' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 390400, 457600, ss, "Mid(scode, 1, 2)='43' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 444800, 521600, ss, "Mid(scode, 1, 2)='43' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 332800, 390400, ss, "Mid(scode, 1, 2)='43' and Mid(scode, 5, 1)='5' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 630400, 745600, ss, "Mid(scode, 1, 2)='43' and Mid(scode, 5, 1)='6' and Len(scode)=5"));
                gid = 24;
                existsCommands.Add(GetUpdateCommandText(gid, 409600, 483200, ss, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 547200, 649600, ss, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 652800, 771200, ss, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 409600, 483200, ss, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='5' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 812800, 963200, ss, "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='6' and Len(scode)=5"));
                // An empty ss makes GetUpdateCommandText write SQL null into ServiceSpecial. These
                // single-statement groups also pass the same value for both prices.
                ss = "";
                gid = 26;
                existsCommands.Add(GetUpdateCommandText(gid, 54400, 54400, ss, "Mid(scode, 1, 2)='47' and Len(scode)=5"));
                ss = "";
                gid = 25;
                existsCommands.Add(GetUpdateCommandText(gid, 118400, 118400, ss, "Mid(scode, 1, 2)='46' and Len(scode)=5"));
                ss = "";
                gid = 27;
                existsCommands.Add(GetUpdateCommandText(gid, 134400, 134400, ss, "Mid(scode, 1, 2)='48' and Len(scode)=5"));
                ss = "";
                gid = 57;
                // Mid(scode,4,2)='00' requires both the fourth and fifth characters to be '0', so
                // for prefix '69' only codes shaped 69x00 are priced.
                existsCommands.Add(GetUpdateCommandText(gid, 736000, 736000, ss, "Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5"));
                ss = "";
                gid = 16;
                existsCommands.Add(GetUpdateCommandText(gid, 160000, 160000, ss, "Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5"));
                ss = "";
                gid = 15;
                existsCommands.Add(GetUpdateCommandText(gid, 288000, 288000, ss, "Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "";
                gid = 29;
                existsCommands.Add(GetUpdateCommandText(gid, 297600, 297600, ss, "Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "2";
                gid = 30;
                existsCommands.Add(GetUpdateCommandText(gid, 297600, 425600, ss, "Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "2-3";
                gid = 54;
                // The OR terms are wrapped in parentheses because the fragment is appended after
                // the insurancetype and gid conditions. Without them, AND would bind tighter and
                // the OR branches would match rows of any insurance type and gid.
                existsCommands.Add(GetUpdateCommandText(gid, 448000, 608000, ss, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                ss = "2-3";
                gid = 54;
                // Same prefix and gid as the statement above but fourth characters 4 and 5, so the
                // two statements touch disjoint rows and their order does not matter.
                existsCommands.Add(GetUpdateCommandText(gid, 880000, 1200000, ss, @"Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5
                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));
                ss = "3";
                gid = 28;
                // Prefix '50' is split three ways by the fourth character: everything except 7 and
                // 8 here, then 7, then 8 below. Within each split, fifth characters 1 to 5 pick
                // the price pair. For scode '50173' the fourth character is '7' and the fifth is
                // '3', so only the statement giving 1452800 and 1987200 matches.
                existsCommands.Add(GetUpdateCommandText(gid, 579200, 790400, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 950400, 1292800, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1356800, 1843200, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1760000, 2390400, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2057600, 2780800, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 620800, 854400, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1017600, 1392000, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1452800, 1987200, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1884800, 2579200, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2201600, 2995200, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 662400, 915200, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1088000, 1497600, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1552000, 2137600, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2012800, 2771200, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2345600, 3212800, ss, @"Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                // Prefix '55' repeats the same three-way split by fourth character as '50', under
                // gid 33 and with its own price pairs.
                ss = "3";
                gid = 33;
                existsCommands.Add(GetUpdateCommandText(gid, 745600, 995200, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1251200, 1676800, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1753600, 2361600, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2256000, 3049600, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2726400, 3686400, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 796800, 1072000, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1337600, 1804800, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1875200, 2544000, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2416000, 3289600, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2918400, 3974400, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='7'"));
                existsCommands.Add(GetUpdateCommandText(gid, 844800, 1142400, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1420800, 1929600, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 1996800, 2726400, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 2572800, 3523200, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                existsCommands.Add(GetUpdateCommandText(gid, 3110400, 4262400, ss, @"Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5
                    and Mid(scode, 4, 1)='8'"));
                // Changes a name in the service table, not ServiceDetail2, for id 31. The gid 31
                // statements that follow reprice ServiceDetail2 rows independently of it.
                existsCommands.Add("update service set name='رزکسیون اپیکال' where id=31");
                ss = "3-7";
                gid = 31;
                // Prefix '53' with fifth characters 1 to 4 does not overlap the two gid 54
                // statements above, which require fifth character '0'.
                existsCommands.Add(GetUpdateCommandText(gid, 1315200, 1849600, ss, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 1667200, 2320000, ss, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 2019200, 2790400, ss, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 2371200, 3260800, ss, "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                ss = "3-7";
                gid = 32;
                existsCommands.Add(GetUpdateCommandText(gid, 1596800, 2233600, ss, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 2230400, 3088000, ss, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 2864000, 3942400, ss, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 3497600, 4796800, ss, "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                ss = "2-3";
                gid = 55;
                existsCommands.Add(GetUpdateCommandText(gid, 576000, 768000, ss, "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "2-3";
                gid = 56;
                // A public price of 0 is written here while the special price rises in steps of
                // 976000: 976000, 1952000, 2928000 and 3904000 for fifth characters 1 to 4.
                existsCommands.Add(GetUpdateCommandText(gid, 0, 976000, ss, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 0, 1952000, ss, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 0, 2928000, ss, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 0, 3904000, ss, "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5"));
                ss = "4";
                gid = 34;
                // Exact scode values instead of patterns; each OR pair is parenthesized for the
                // same reason as the '53' group above.
                existsCommands.Add(GetUpdateCommandText(gid, 6758400, 8998400, ss, "scode='60000'"));
                existsCommands.Add(GetUpdateCommandText(gid, 4083200, 5443200, ss, "(scode='60100' or scode='60200')"));
                existsCommands.Add(GetUpdateCommandText(gid, 4899200, 6259200, ss, "(scode='60300' or scode='60400')"));
                existsCommands.Add(GetUpdateCommandText(gid, 1766400, 2326400, ss, "(scode='60105' or scode='60205')"));
                existsCommands.Add(GetUpdateCommandText(gid, 1942400, 2544000, ss, "(scode='60106' or scode='60206')"));
                existsCommands.Add(GetUpdateCommandText(gid, 2118400, 2761600, ss, "(scode='60107' or scode='60207')"));
                existsCommands.Add(GetUpdateCommandText(gid, 2294400, 2979200, ss, "(scode='60108' or scode='60208')"));
                existsCommands.Add(GetUpdateCommandText(gid, 2470400, 3196800, ss, "(scode='60109' or scode='60209')"));
                existsCommands.Add(GetUpdateCommandText(gid, 2646400, 3414400, ss, "(scode='60110' or scode='60210')"));
                // ss still holds "4" from the gid 34 group, and that value is used by both the
                // inserts in the loop and the pattern update after it.
                gid = 35;
                int cnt, cnt1;
                // For each label (cnt 1..4) and position (cnt1 1..8), this renames the existing
                // row 61{cnt}{cnt1}0 and inserts a sibling whose fifth character is '1'. For
                // cnt=2, cnt1=5 the update targets '61250' and the insert creates '61251' using
                // the second label. The loop emits 32 updates and 32 inserts.
                for (cnt = 1; cnt <= 4; cnt++)
                {
                    for (cnt1 = 1; cnt1 <= 8; cnt1++)
                    {
                        // In this format string {0} appears twice, as the position in the name and
                        // as the fourth scode character, while {3} supplies the third character.
                        existsCommands.Add(string.Format(
                            @"update servicedetail2 set sname='{0} {1} دندان پایه (اباتمنت)' where insurancetype=104 and gid={2} and
                            scode='61{3}{0}0'", cnt1, fieldValues[cnt - 1], gid, cnt));
                        // The insert lists every column explicitly, fixes insuranceType at 104 and
                        // flag at 1, zeroes the other numeric fields, and writes its own price
                        // pair and ss directly.
                        existsCommands.Add(string.Format(
                            @"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                            flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                            values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')",
                            x++, gid, cnt1.ToString() + " " + fieldValues[cnt - 1] + " دندان غیرپایه (پونتیک)", 1385600, 1769600, ss, "61" + cnt.ToString() + cnt1.ToString() + "1"));
                    }
                }
                // Only fifth character '0' is matched, so the rows just inserted with '1' keep the
                // 1385600/1769600 pair set in their inserts.
                existsCommands.Add(GetUpdateCommandText(gid, 1577600, 2057600, ss, "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                gid = 36;
                existsCommands.Add(GetUpdateCommandText(gid, 2672000, 3465600, ss, "Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                gid = 37;
                // 63101 and 63201 share gid and prices but receive different ServiceSpecial
                // values, "4" first and then "4-6".
                existsCommands.Add(GetUpdateCommandText(gid, 2329600, 2889600, ss, "scode='63101'"));
                ss = "4-6";
                gid = 37;
                existsCommands.Add(GetUpdateCommandText(gid, 2329600, 2889600, ss, "scode='63201'"));
                ss = "4";
                gid = 38;
                existsCommands.Add(GetUpdateCommandText(gid, 1209600, 1408000, ss, "(scode='64100' or scode='64200')"));
                ss = "4";
                gid = 38;
                existsCommands.Add(GetUpdateCommandText(gid, 1779200, 2204800, ss, "(scode='64300' or scode='64400')"));
                ss = "4";
                gid = 39;
                existsCommands.Add(GetUpdateCommandText(gid, 902400, 1142400, ss, "Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "4-6";
                gid = 53;
                existsCommands.Add(GetUpdateCommandText(gid, 288000, 384000, ss, "Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "4";
                gid = 18;
                // Renames scode 38100 first and prices it next. The price update still matches
                // after the rename because it filters on scode, not on the name. The insert then
                // adds 38200 with the next sid.
                existsCommands.Add(string.Format(
                    @"update servicedetail2 set sname='نایت گارد دو فک نرم' where insurancetype=104 and gid={0} 
                    and scode='38100'", gid));
                existsCommands.Add(GetUpdateCommandText(gid, 1052800, 1308800, ss, "scode='38100'"));
                ss = "4";
                gid = 18;
                existsCommands.Add(string.Format(
                            @"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                            flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                            values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')",
                            x++, gid, "نایت گارد دو فک سخت", 1168000, 1424000, ss, "38200"));
                ss = "2";
                gid = 50;
                existsCommands.Add(GetUpdateCommandText(gid, 627200, 787200, ss, "Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "";
                gid = 7;
                // Prefix '22' is split by fourth character into 1-2, 3-7 and 8, all with fifth
                // character '0'. Each price pair is equal, and ServiceSpecial is written as null.
                existsCommands.Add(GetUpdateCommandText(gid, 217600, 217600, ss, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')"));
                existsCommands.Add(GetUpdateCommandText(gid, 233600, 233600, ss, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='3' or Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')"));
                existsCommands.Add(GetUpdateCommandText(gid, 249600, 249600, ss, @"Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    Mid(scode, 4, 1)='8'"));
                gid = 8;
                existsCommands.Add(GetUpdateCommandText(gid, 217600, 217600, ss, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')"));
                existsCommands.Add(GetUpdateCommandText(gid, 233600, 233600, ss, @"Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and 
                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')"));
                ss = "7";
                gid = 5;
                // These two statements match fifth characters 1 and 2 only. The rows the loop
                // below inserts end in 3 or 4, so they keep the prices set in their inserts.
                existsCommands.Add(GetUpdateCommandText(gid, 352000, 480000, ss, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 1030400, 1430400, ss, "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                // Three counters: cnt chooses the label and third scode character, cnt1 (1..8) the
                // fourth character, and cnt2 (1 or 2) one of two name variants and price pairs.
                // The existing row 20{cnt}{cnt1}{cnt2} is renamed, and a new row whose fifth
                // character is cnt2+2 is inserted. For cnt=3, cnt1=6, cnt2=2 the update targets
                // '20362' and the insert creates '20364' priced 870400/1190400. The loop emits 64
                // updates and 64 inserts.
                for (cnt = 1; cnt <= 4; cnt++)
                {
                    for (cnt1 = 1; cnt1 <= 8; cnt1++)
                    {
                        for (int cnt2 = 1; cnt2 <= 2; cnt2++)
                        {
                            existsCommands.Add(string.Format(
                            @"update servicedetail2 set sname='{0}' where insurancetype=104 and gid={1} and
                                scode='20{2}{3}{4}'", cnt1.ToString() + " " + fieldValues[cnt - 1] + " نهفته در نسج " + (cnt2 == 1 ? "نرم" : "سخت") + " (جراحی اول)",
                                    gid, cnt, cnt1, cnt2));
                            // cnt2 == 1 selects the lower pair 300800/403200, otherwise
                            // 870400/1190400; the same test picks the name variant.
                            existsCommands.Add(string.Format(
                                @"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                                flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                                values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')",
                                    x++, gid, cnt1.ToString() + " " + fieldValues[cnt - 1] + " نهفته در نسج " + (cnt2 == 1 ? "نرم" : "سخت") + " (جراحی دوم)",
                                    cnt2 == 1 ? 300800 : 870400, cnt2 == 1 ? 403200 : 1190400, 
                                    ss, "20" + cnt.ToString() + cnt1.ToString() + (cnt2 + 2).ToString()));
                        }
                    }
                }
                ss = "";
                gid = 6;
                existsCommands.Add(GetUpdateCommandText(gid, 352000, 352000, ss, "Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='1' and Len(scode)=5"));
                existsCommands.Add(GetUpdateCommandText(gid, 1030400, 1030400, ss, "Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='2' and Len(scode)=5"));
                // Letters used in the names of this gid 6 group. cnt1 runs 1 to 5 and indexes
                // cp1[cnt1-1], so cnt1=3 gives 'C'.
                string cp1 = "ABCDE";
                // Same shape as the loop above, but the third scode character is cnt+4 (5 to 8)
                // and cnt1 runs only 1 to 5. For cnt=1, cnt1=3, cnt2=1 the row '21531' is renamed
                // and '21533' inserted, priced 300800 for both public and special. The loop emits
                // 40 updates and 40 inserts.
                for (cnt = 1; cnt <= 4; cnt++)
                {
                    for (cnt1 = 1; cnt1 <= 5; cnt1++)
                    {
                        for (int cnt2 = 1; cnt2 <= 2; cnt2++)
                        {
                            existsCommands.Add(string.Format(
                            @"update servicedetail2 set sname='{0}' where insurancetype=104 and gid={1} and
                                scode='21{2}{3}{4}'", cp1[cnt1-1] + " " + fieldValues[cnt - 1] + " نهفته در نسج " + (cnt2 == 1 ? "نرم" : "سخت") + " (جراحی اول)",
                                    gid, cnt + 4, cnt1, cnt2));
                            // ss is empty here, and the insert quotes it directly instead of going
                            // through GetUpdateCommandText. These rows therefore get an empty
                            // string in ServiceSpecial rather than null.
                            existsCommands.Add(string.Format(
                                @"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                                flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                                values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')",
                                    x++, gid, cp1[cnt1 - 1] + " " + fieldValues[cnt - 1] + " نهفته در نسج " + (cnt2 == 1 ? "نرم" : "سخت") + " (جراحی دوم)",
                                    cnt2 == 1 ? 300800 : 870400, cnt2 == 1 ? 300800 : 870400,
                                    ss, "21" + (cnt + 4).ToString() + cnt1.ToString() + (cnt2 + 2).ToString()));
                        }
                    }
                }
                ss = "7";
                gid = 45;
                // As in the gid 56 group, the public price written here is 0 and only the special
                // price is set.
                existsCommands.Add(GetUpdateCommandText(gid, 0, 1744000, ss, "scode='80142'"));
                ss = "7";
                gid = 45;
                existsCommands.Add(GetUpdateCommandText(gid, 0, 1379200, ss, "(scode='80131' or scode='80132' or scode='80133' or scode='80134')"));
                ss = "7";
                gid = 49;
                existsCommands.Add(GetUpdateCommandText(gid, 0, 822400, ss, "(scode='84100' or scode='84200' or scode='84300' or scode='84400')"));
                ss = "7";
                gid = 45;
                existsCommands.Add(GetUpdateCommandText(gid, 2208000, 3024000, ss, "scode='80143'"));
                ss = "7";
                gid = 46;
                existsCommands.Add(GetUpdateCommandText(gid, 192000, 240000, ss, "(scode='81100' or scode='81200' or scode='81300' or scode='81400')"));
                ss = "7";
                gid = 47;
                existsCommands.Add(GetUpdateCommandText(gid, 198400, 278400, ss, "scode='82100'"));
                ss = "5-7";
                gid = 45;
                existsCommands.Add(GetUpdateCommandText(gid, 512000, 672000, ss, "scode='80141'"));
                ss = "7";
                gid = 45;
                existsCommands.Add(GetUpdateCommandText(gid, 825600, 1123200, ss, "(scode='80121' or scode='80122' or scode='80123' or scode='80124')"));
                ss = "";
                gid = 48;
                existsCommands.Add(GetUpdateCommandText(gid, 121600, 121600, ss, "Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "9";
                gid = 11;
                // In this group the special price is half the public one, for example 99200 and
                // 49600, the reverse of the ordering in most groups above.
                existsCommands.Add(GetUpdateCommandText(gid, 99200, 49600, ss, "(scode='30111' or scode='30112')"));
                existsCommands.Add(GetUpdateCommandText(gid, 147200, 73600, ss, "(scode='30121' or scode='30122')"));
                existsCommands.Add(GetUpdateCommandText(gid, 102400, 51200, ss, "(scode='30211' or scode='30212')"));
                existsCommands.Add(GetUpdateCommandText(gid, 348800, 174400, ss, "(scode='30100' or scode='30200')"));
                existsCommands.Add(GetUpdateCommandText(gid, 492800, 246400, ss, "scode='30300'"));
                existsCommands.Add(GetUpdateCommandText(gid, 697600, 348800, ss, "scode='30400'"));
                ss = "";
                gid = 58;
                existsCommands.Add(GetUpdateCommandText(gid, 64000, 64000, ss, "scode='30500'"));
                ss = "8";
                gid = 12;
                existsCommands.Add(GetUpdateCommandText(gid, 1107200, 1555200, ss, "(scode='31100' or scode='31200' or scode='31300' or scode='31400')"));
                existsCommands.Add(GetUpdateCommandText(gid, 774400, 1094400, ss, "(scode='31101' or scode='31201' or scode='31301' or scode='31401')"));
                ss = "8";
                gid = 13;
                existsCommands.Add(GetUpdateCommandText(gid, 0, 1651200, ss, "scode='32100'"));
                ss = "8";
                gid = 14;
                existsCommands.Add(GetUpdateCommandText(gid, 803200, 1100800, ss, "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                // Renames 34{cnt}{cnt1}0 and inserts 34{cnt}{cnt1}1. The gid 14 update just before
                // matched only fifth character '0', so the inserted rows keep 684800/921600. For
                // cnt=4, cnt1=8 the update targets '34480' and the insert creates '34481'.
                for (cnt = 1; cnt <= 4; cnt++)
                {
                    for (cnt1 = 1; cnt1 <= 8; cnt1++)
                    {
                        // {0} is again used twice, as the position in the name and as the fourth
                        // scode character.
                        existsCommands.Add(string.Format(
                            @"update servicedetail2 set sname='{0} {1} {2}' where insurancetype=104 and gid={3} and
                            scode='34{4}{0}0'",cnt1, fieldValues[cnt - 1], "(جراحی اول)", gid, cnt));
                        existsCommands.Add(string.Format(
                            @"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                            flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                            values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')",
                            x++, gid, cnt1.ToString() + " "  + fieldValues[cnt - 1] + " (جراحی دوم به بعد)", 684800, 921600,
                            ss, "34" + cnt.ToString() + cnt1.ToString() + "1"));
                    }
                }
                ss = "3-7-8";
                gid = 17;
                existsCommands.Add(GetUpdateCommandText(gid, 0, 1171200, ss, "Mid(scode, 1, 2)='37' and Mid(scode, 5, 1)='0' and Len(scode)=5"));
                ss = "1-2";
                gid = 40;
                existsCommands.Add(GetUpdateCommandText(gid, 2681600, 3785600, ss, "(scode='70100' or scode='70200')"));
                ss = "1";
                gid = 41;
                existsCommands.Add(GetUpdateCommandText(gid, 6336000, 8544000, ss, "(scode='71100' or scode='71200')"));
                ss = "1-2";
                gid = 43;
                existsCommands.Add(GetUpdateCommandText(gid, 1644800, 2204800, ss, "(scode='73100' or scode='73200')"));
                // The two existing rows are priced first and then renamed. The loop below adds the
                // remaining codes 73300 and 73400 under the same gid and ss.
                existsCommands.Add(string.Format(
                    "update servicedetail2 set sname='{0}' where insurancetype=104 and gid={1} and scode='73100'", "فک بالا یکطرفه", gid));
                existsCommands.Add(string.Format(
                    "update servicedetail2 set sname='{0}' where insurancetype=104 and gid={1} and scode='73200'", "فک پایین یکطرفه", gid));
                ss = "1-2";
                gid = 43;
                // cnt is only 3 or 4 here; it chooses between the two names and forms scodes
                // '73300' and '73400'.
                for (cnt = 3; cnt <= 4; cnt++)
                {
                    existsCommands.Add(string.Format(
                            @"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                            flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                            values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')",
                            x++, gid, cnt == 3 ? "فک بالا دوطرفه" : "فک پایین دوطرفه", 1875200, 2515200,
                            ss, "73" + cnt.ToString() + "00"));
                }
                ss = "1-2";
                gid = 44;
                existsCommands.Add(GetUpdateCommandText(gid, 1337600, 1737600, ss, "scode='74100'"));
                ss = "2";
                gid = 42;
                existsCommands.Add(GetUpdateCommandText(gid, 1248000, 1648000, ss, "(scode='72100' or scode='72200')"));
                // These two columns are added late because no earlier statement uses them. The
                // update right after copies sprice into priceTotal and franshizM into priceSick,
                // so it must stay after both ALTER statements.
                existsCommands.Add("ALTER TABLE ServiceDetail2 ADD priceTotal INT");
                existsCommands.Add("ALTER TABLE ServiceDetail2 ADD priceSick INT");
                existsCommands.Add("update servicedetail2 set flag=True, priceTotal=sprice, priceSick=franshizM where insurancetype=104 and (gid=1 or gid= 51 or gid=60)");
                existsCommands.Add(@"update service set b104=0 where id=9 or id=10 or id=52 or id=59");
                // Marks the database as version 27; it is the last statement in the batch.
                existsCommands.Add("UPDATE tblVersion SET Version=27 WHERE ID=1");

                // The whole list goes to NonQuery in one call. A false return shows message 839
                // and makes ChangeDatabase return false without writing anything to the error
                // file.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, existsCommands.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, whether from MaxField, from building the list or from NonQuery,
                // is saved to a file tagged "Error 840" before the message is shown.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Builds one UPDATE that sets flag=True and the three new columns on insurance type 104
        /// rows of the given gid that also satisfy where. The where text is pasted verbatim after
        /// "and", so a fragment containing OR must bring its own parentheses. An empty
        /// ServiceSpecial becomes SQL null; any other value is wrapped in single quotes as is. For
        /// gid 30, 297600, 425600 and "2", the result sets pricePublic=297600, priceSpecial=425600
        /// and ServiceSpecial='2' for rows with gid=30.
        /// </summary>
        private static string GetUpdateCommandText(int gid, int pricePublic, int priceSpecial, string ServiceSpecial, string where)
        {
            return string.Format(@"UPDATE ServiceDetail2 SET flag=True, pricePublic={0}, priceSpecial={1}, ServiceSpecial={2} 
                    WHERE insurancetype=104 and gid={3} and {4} ", pricePublic, priceSpecial,
                    ServiceSpecial == "" ? "null" : "'" + ServiceSpecial + "'", gid, where);
        }
    }
}
