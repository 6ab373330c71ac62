/*
 * Rewrites the prices of insurance type 104 in ServiceDetail2 as one ordered batch of SQL
 * statements, then updates two PriceGroup pairs, DCenter's rates and the tblVersion row to 56.
 * ChangeDatabase first clears flag on every type-104 row, then appends statements built by
 * GetUpdateCommandText. Each of those sets flag back to True, together with both prices and
 * ServiceSpecial, for the rows matching one gid and one scode filter. Rows that no statement
 * matches therefore end with flag False, except gids 1, 51 and 60, which a later statement
 * re-enables. The whole list goes through BralaTix.Database.NonQuery, and the method reports the
 * outcome as a bool.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using MedicalResource;


// 2021-10-25:
// Add commands (to DB update procedure)  
// about changes for:  بند 104
namespace Dentist
{
    /// <summary>
    /// The attribute only silences code-analysis rule CA1506 for this class; it has no effect at
    /// run time.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal static class Update56
    {
        /// <summary>
        /// Returns true only if NonQuery reports success. A false result shows error 839, and any
        /// exception, including one raised while the statement list is being built, goes to
        /// Error.SaveToFile and is shown as error 840.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                // default flags to false
                List<string> cmdArray = new List<string>();
                // This reset must stay first. Every later price statement turns flag on for the
                // rows it touches, so this line is what leaves unmatched type-104 rows disabled.
                // Moving it after them would switch those rows off again.
                cmdArray.Add(@"update ServiceDetail2 set flag=False where insuranceType=104");


                int gid;
                // ServiceSpecial is not reset between blocks, so a block that does not assign it
                // keeps the previous value. The gid=23 block runs with "6" from gid 19, gid 24
                // with "2" from gid 20, and gids 35 and 36 with "4" from gid 34.
                string ServiceSpecial;
                string where;


                // gid=19 ریشه کوچک بالا راست جلو
                gid = 19;
                ServiceSpecial = "6";
                where = "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                // Mid(scode, start, length) counts characters from 1. Within a prefix, the fifth
                // character picks the tier ('1' to '4' here), and Len(scode)=5 excludes longer or
                // shorter codes that share the prefix.
                cmdArray.Add(GetUpdateCommandText(gid, 363600, 489600, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 496800, 680400, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 554400, 763200, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='40' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                // Update55 inserts its "40" codes with gid 19 and a fifth character of 4. For
                // example, "40274" passes Mid(scode,1,2)='40', Mid(scode,5,1)='4' and
                // Len(scode)=5, so it receives 626400 and 849600 from this statement.
                cmdArray.Add(GetUpdateCommandText(gid, 626400, 849600, ServiceSpecial, where));

                // gid=23 ریشه بزرگ بالا راست جلو
                gid = 23;
                where = "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 403200, 543600, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 536400, 730800, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 648000, 867600, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='44' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                // The "44" codes that Update55 inserts with gid 23 all end in 4, so this is the
                // statement that prices them.
                cmdArray.Add(GetUpdateCommandText(gid, 741600, 993600, ServiceSpecial, where));

                // gid=20 ترمیم خلفی
                gid = 20;
                // The "41" codes that Update55 inserts with gid 20, such as "41534", end in 4 and
                // fall into the fourth statement of this block, and the "45" codes with gid 24
                // likewise fall into the fourth statement of the next block.
                ServiceSpecial = "2";
                where = "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 414000, 489600, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 568800, 680400, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 637200, 763200, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='41' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 716400, 849600, ServiceSpecial, where));

                // gid =24 ترمیم خلفی بزرگ
                gid = 24;
                where = "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 460800, 547200, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 615600, 734400, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 734400, 867600, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='45' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 842400, 993600, ServiceSpecial, where));

                // gid=26 شستشوی زخم
                gid = 26;
                // An empty ServiceSpecial makes GetUpdateCommandText write SQL null instead of a
                // quoted string. It stays empty for gids 26, 25, 27, 57, 16, 15 and 29, which also
                // use one value for both prices.
                ServiceSpecial = "";
                where = "Mid(scode, 1, 2)='47' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 61200, 61200, ServiceSpecial, where));

                // gid=25 پانسمان زخم
                gid = 25;
                where = "Mid(scode, 1, 2)='46' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 133200, 133200, ServiceSpecial, where));

                // gid=27 برداشتن بخیه
                gid = 27;
                where = "Mid(scode, 1, 2)='48' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 151200, 151200, ServiceSpecial, where));

                // gid=57 سی تی اسکن تصویر کامپیوتری
                gid = 57;
                where = "Mid(scode, 1, 2)='69' and Mid(scode, 4, 2)='00' and Len(scode)=5";
                // Products like this are computed as C# int constants before formatting, so the
                // SQL receives the plain result: 414000 * 2 becomes 828000. Every product and
                // quotient in this method stays far below int's maximum.
                cmdArray.Add(GetUpdateCommandText(gid, 414000 * 2, 414000 * 2, ServiceSpecial, where));

                // gid=16 اکسترا اوریال فیلم
                gid = 16;
                where = "Mid(scode, 1, 2)='36' and Mid(scode, 4, 2)='00' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 90000 * 2, 90000 * 2, ServiceSpecial, where));


                // gid=15 رادیوگرافیک روشن
                gid = 15;
                where = "Mid(scode, 1, 2)='35' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // 54000 * 6 writes 324000 into both price columns, and 90000 * 2 above writes
                // 180000.
                cmdArray.Add(GetUpdateCommandText(gid, 54000 * 6, 54000 * 6, ServiceSpecial, where));


                // gid=29 پانس کردن
                gid = 29;
                where = "Mid(scode, 1, 2)='51' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // Only codes whose fifth character is '0' are priced here. Other gid 29 rows with
                // the '51' prefix are matched by no statement and keep the False flag from the
                // reset.
                cmdArray.Add(GetUpdateCommandText(gid, 16740 * 20, 16740 * 20, ServiceSpecial, where));


                // gid=30 سرم تراپی
                gid = 30;
                ServiceSpecial = "2";
                where = "Mid(scode, 1, 2)='52' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // 16740 * 20 = 334800 and 23940 * 20 = 478800, and this block sets ServiceSpecial
                // to "2".
                cmdArray.Add(GetUpdateCommandText(gid, 16740 * 20, 23940 * 20, ServiceSpecial, where));

                // gid=54 تزریق وریدی
                gid = 54;
                ServiceSpecial = "2-3";
                where = "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5\r\n                    and (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')";
                // The \r\n and spaces inside the filter are only whitespace in the SQL text. The
                // parentheses keep the OR list tied to the fourth-character test, since AND binds
                // tighter than OR.
                cmdArray.Add(GetUpdateCommandText(gid, 504000, 684000, ServiceSpecial, where));

                // This uses the same gid and prefix as the statement above, but with fourth
                // characters '4' or '5'. The two filters select different rows, and this one gets
                // the higher price pair.
                gid = 54;
                ServiceSpecial = "2-3";
                where = "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='0' and Len(scode)=5\r\n                    and (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')";
                cmdArray.Add(GetUpdateCommandText(gid, 990000, 1350000, ServiceSpecial, where));

                // gid=28 اکسترا اوارل سمید
                gid = 28;
                // The fourth character splits gid 28 into three sets: anything except '7' and '8',
                // then '7', then '8'. The fifth character then picks tiers '1' to '5' inside each
                // set, which makes fifteen statements in all.
                ServiceSpecial = "3";
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                // 325800 * 2 = 651600 and 444600 * 2 = 889200. Tiers 2 and 3 below multiply by 3
                // and 4 instead, e.g. 356400 * 3 = 1069200.
                cmdArray.Add(GetUpdateCommandText(gid, 325800 * 2, 444600 * 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 356400 * 3, 484800 * 3, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 380400 * 4, 518400 * 4, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 1980000, 2689200, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 2314800, 3128400, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 349200 * 2, 480600 * 2, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 381600 * 3, 522000 * 3, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 1634400, 2235600, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 2120400, 2901600, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 2476800, 3369600, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='1' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 372600 * 2, 514800 * 2, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='2' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 408000 * 3, 561600 * 3, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='3' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 1746000, 2404800, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='4' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 2264400, 3117600, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='50' and Mid(scode, 5, 1)='5' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                // Only the public price is a product here (527760 * 5 = 2638800), while the
                // special price 3614400 is written as it stands.
                cmdArray.Add(GetUpdateCommandText(gid, 527760 * 5, 3614400, ServiceSpecial, where));

                // gid=33 فلوئوروگاژ 
                gid = 33;
                // gid 33 follows the same fifteen-statement layout as gid 28, on the '55' prefix
                // and with literal prices.
                ServiceSpecial = "3";
                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 838800, 1119600, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 1407600, 1886400, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 1972800, 2656800, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 2538000, 3430800, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)<>'7' and Mid(scode, 4, 1)<>'8'";
                cmdArray.Add(GetUpdateCommandText(gid, 3067200, 4147200, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 896400, 1206000, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 1504800, 2030400, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 2109600, 2862000, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 2718000, 3700800, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='7'";
                cmdArray.Add(GetUpdateCommandText(gid, 3283200, 4471200, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='1' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 950400, 1285200, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='2' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 1598400, 2170800, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='3' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 2246400, 3067200, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='4' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 2894400, 3963600, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='55' and Mid(scode, 5, 1)='5' and Len(scode)=5\r\n                    and Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 3499200, 4795200, ServiceSpecial, where));

                // gid=31 تشخیصی سرطان
                gid = 31;
                // Prefix '53' is also used by gid 54 above. The gid term added by
                // GetUpdateCommandText keeps the two sets apart, and the fifth character here ('1'
                // to '4') differs from gid 54's '0'.
                ServiceSpecial = "3-7";
                where = "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                // 1387200 * 3 / 2 multiplies first, giving 4161600 and then 2080800. With int
                // arithmetic, this order matters only when the product is odd, which it is not
                // here.
                cmdArray.Add(GetUpdateCommandText(gid, 1479600, 1387200 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 1875600, 2610000, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 2271600, 3139200, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='53' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 2667600, 3668400, ServiceSpecial, where));

                // gid=32 ترمیم پروتز متحرک
                gid = 32;
                ServiceSpecial = "3-7";
                where = "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                // 1675200 * 3 / 2 gives 2512800 as the special price of the first tier.
                cmdArray.Add(GetUpdateCommandText(gid, 1796400, 1675200 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 2509200, 3474000, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 3222000, 4435200, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='54' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 3934800, 5396400, ServiceSpecial, where));

                // gid=55 
                gid = 55;
                ServiceSpecial = "2-3";
                where = "Mid(scode, 1, 2)='59' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 648000, 864000, ServiceSpecial, where));

                // gid=56 
                gid = 56;
                ServiceSpecial = "2-3";
                where = "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                // A public price of 0 is written as a numeric zero, not null; only ServiceSpecial
                // receives the null treatment.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1098000, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1908000, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 0, 2718000, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='56' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 0, 3528000, ServiceSpecial, where));

                // gid=34 کشیدن
                gid = 34;
                ServiceSpecial = "4";

                where = "scode='60000'";
                // Exact scode lists replace the Mid patterns here. Each pair, such as '60105' and
                // '60205', shares one price pair, and '60000' stands alone.
                cmdArray.Add(GetUpdateCommandText(gid, 7603200, 10123200, ServiceSpecial, where));
                where = "(scode='60100' or scode='60200')";
                cmdArray.Add(GetUpdateCommandText(gid, 4593600, 6123600, ServiceSpecial, where));
                where = "(scode='60300' or scode='60400')";
                cmdArray.Add(GetUpdateCommandText(gid, 5511600, 7041600, ServiceSpecial, where));
                where = "(scode='60105' or scode='60205')";
                cmdArray.Add(GetUpdateCommandText(gid, 1987200, 2617200, ServiceSpecial, where));
                where = "(scode='60106' or scode='60206')";
                cmdArray.Add(GetUpdateCommandText(gid, 2185200, 2862000, ServiceSpecial, where));
                where = "(scode='60107' or scode='60207')";
                cmdArray.Add(GetUpdateCommandText(gid, 2383200, 3106800, ServiceSpecial, where));
                where = "(scode='60108' or scode='60208')";
                cmdArray.Add(GetUpdateCommandText(gid, 2581200, 3351600, ServiceSpecial, where));
                where = "(scode='60109' or scode='60209')";
                cmdArray.Add(GetUpdateCommandText(gid, 2779200, 3596400, ServiceSpecial, where));
                where = "(scode='60110' or scode='60210')";
                cmdArray.Add(GetUpdateCommandText(gid, 2977200, 3841200, ServiceSpecial, where));

                // gid=35 جراحی
                gid = 35;
                where = "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // The fifth character '0' or '1' splits gid 35 into two tiers, and the '1' tier
                // carries the lower prices.
                cmdArray.Add(GetUpdateCommandText(gid, 1774800, 2314800, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='61' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 1558800, 1990800, ServiceSpecial, where));

                // gid=36 بخیه زدن
                gid = 36;
                where = "Mid(scode, 1, 2)='62' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 3006000, 3898800, ServiceSpecial, where));

                // gid=38 ترمیم با آمالگام
                gid = 38;
                ServiceSpecial = "4";
                where = "(scode='64100' or scode='64200')";
                // Paired codes again share one price pair, and the '643xx' and '644xx' pair gets
                // the higher one.
                cmdArray.Add(GetUpdateCommandText(gid, 1360800, 1584000, ServiceSpecial, where));
                where = "(scode='64300' or scode='64400')";
                cmdArray.Add(GetUpdateCommandText(gid, 2001600, 2480400, ServiceSpecial, where));

                // gid=39 ترمیم با کامپوزیت
                gid = 39;
                where = "Mid(scode, 1, 2)='65' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 1015200, 1285200, ServiceSpecial, where));

                // gid=53 درمان عفونت دهان
                gid = 53;
                ServiceSpecial = "4-6";
                where = "Mid(scode, 1, 2)='66' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // 81000 * 4 = 324000 and 108000 * 4 = 432000, stored with ServiceSpecial '4-6'.
                cmdArray.Add(GetUpdateCommandText(gid, 81000 * 4, 108000 * 4, ServiceSpecial, where));

                // gid=18 جراحی آپکس یک ریشه
                gid = 18;
                ServiceSpecial = "4";
                where = "scode='38100'";
                // Both gid 18 statements target single codes, '38100' here and '38200' below, so
                // each row gets its own price pair.
                cmdArray.Add(GetUpdateCommandText(gid, 1184400, 1472400, ServiceSpecial, where));

                // gid=18 جراحی آپکس چند ریشه
                gid = 18;
                ServiceSpecial = "4";
                where = "scode='38200'";
                cmdArray.Add(GetUpdateCommandText(gid, 1314000, 1602000, ServiceSpecial, where));

                // gid=50 رادیوگرافی
                gid = 50;
                ServiceSpecial = "2";
                where = "Mid(scode, 1, 2)='90' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // 176400 * 4 = 705600 and 221400 * 4 = 885600.
                cmdArray.Add(GetUpdateCommandText(gid, 176400 * 4, 221400 * 4, ServiceSpecial, where));

                // gid=7 دفتر کار و درمان در مطب
                gid = 7;
                ServiceSpecial = "";

                where = "Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2')";
                // The fourth character splits gid 7 into three separate sets, '1' and '2', '3' to
                // '7', and '8'. The prices are 122400 * 2 = 244800, 131400 * 2 = 262800 and 140400
                // * 2 = 280800 for both columns.
                cmdArray.Add(GetUpdateCommandText(gid, 122400 * 2, 122400 * 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='3' or Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5' or Mid(scode, 4, 1)='6' or Mid(scode, 4, 1)='7')";
                cmdArray.Add(GetUpdateCommandText(gid, 131400 * 2, 131400 * 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='22' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    Mid(scode, 4, 1)='8'";
                cmdArray.Add(GetUpdateCommandText(gid, 140400 * 2, 140400 * 2, ServiceSpecial, where));

                // gid=8 دفترکار و درمان در منزل
                gid = 8;
                where = "Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='1' or Mid(scode, 4, 1)='2' or Mid(scode, 4, 1)='3')";
                // gid 8 reuses the first two gid 7 price values with the boundaries '1' to '3' and
                // '4' to '5', and keeps the empty ServiceSpecial from gid 7.
                cmdArray.Add(GetUpdateCommandText(gid, 122400 * 2, 122400 * 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='23' and Mid(scode, 5, 1)='0' and Len(scode)=5 and \r\n                    (Mid(scode, 4, 1)='4' or Mid(scode, 4, 1)='5')";
                cmdArray.Add(GetUpdateCommandText(gid, 131400 * 2, 131400 * 2, ServiceSpecial, where));

                // gid=6 سونوگرافی
                gid = 6;
                ServiceSpecial = "";

                where = "Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                // The statements are written in fifth-character order 1, 3, 2, 4; they match
                // separate rows, so their order has no effect. 264000 * 3 / 2 = 396000, 225600 * 3
                // / 2 = 338400, 772800 * 3 / 2 = 1159200 and 652800 * 3 / 2 = 979200.
                cmdArray.Add(GetUpdateCommandText(gid, 264000 * 3 / 2, 264000 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 225600 * 3 / 2, 225600 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 772800 * 3 / 2, 772800 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='21' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 652800 * 3 / 2, 652800 * 3 / 2, ServiceSpecial, where));

                // gid=5 ایمپلنت
                gid = 5;
                ServiceSpecial = "7";

                where = "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                // gid 5 uses the same public prices as gid 6, tier by tier, but separate special
                // prices, e.g. 360000 * 3 / 2 = 540000.
                cmdArray.Add(GetUpdateCommandText(gid, 264000 * 3 / 2, 360000 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='3' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 225600 * 3 / 2, 302400 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='2' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 772800 * 3 / 2, 1072800 * 3 / 2, ServiceSpecial, where));

                where = "Mid(scode, 1, 2)='20' and Mid(scode, 5, 1)='4' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 652800 * 3 / 2, 892800 * 3 / 2, ServiceSpecial, where));

                // gid=45 سرجیکال ماسک
                gid = 45;
                ServiceSpecial = "7";

                where = "scode='80142'";
                // gid 45 is priced in three separate places, for '80142', '80131' to '80134',
                // '80143', '80141' and '80121' to '80124'. No code appears twice, so the order of
                // these statements has no effect. ServiceSpecial "7" set just above also covers
                // gids 49, 46 and 47.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1962000, ServiceSpecial, where));
                where = "(scode='80131' or scode='80132' or scode='80133' or scode='80134')";
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1551600, ServiceSpecial, where));

                // gid=49 پد الکلی
                gid = 49;
                where = "(scode='84100' or scode='84200' or scode='84300' or scode='84400')";
                cmdArray.Add(GetUpdateCommandText(gid, 0, 925200, ServiceSpecial, where));

                // gid=45 سرجیکال ماسک
                gid = 45;
                where = "scode='80143'";
                cmdArray.Add(GetUpdateCommandText(gid, 2484000, 3402000, ServiceSpecial, where));

                // gid=46 اینجکتور وریدی
                gid = 46;
                where = "(scode='81100' or scode='81200' or scode='81300' or scode='81400')";
                cmdArray.Add(GetUpdateCommandText(gid, 216000, 270000, ServiceSpecial, where));

                // gid=47 سرنگ
                gid = 47;
                where = "scode='82100'";
                cmdArray.Add(GetUpdateCommandText(gid, 223200, 313200, ServiceSpecial, where));

                // gid=45 سرجیکال ماسک
                gid = 45;
                // Only '80141' gets "5-7"; the value goes back to "7" immediately for the '8012x'
                // codes.
                ServiceSpecial = "5-7";
                where = "scode='80141'";
                cmdArray.Add(GetUpdateCommandText(gid, 576000, 756000, ServiceSpecial, where));
                ServiceSpecial = "7";
                where = "(scode='80121' or scode='80122' or scode='80123' or scode='80124')";
                cmdArray.Add(GetUpdateCommandText(gid, 928800, 1263600, ServiceSpecial, where));

                // gid=48 سوزن
                gid = 48;
                ServiceSpecial = "";
                where = "Mid(scode, 1, 2)='83' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // The empty ServiceSpecial becomes null again for gid 48.
                cmdArray.Add(GetUpdateCommandText(gid, 136800, 136800, ServiceSpecial, where));

                // gid=11 عکس داخل دهانی
                gid = 11;
                ServiceSpecial = "9";

                where = "(scode='30111' or scode='30112')";
                // In every gid 11 statement the second price is half the first, e.g. 111600 and
                // 55800.
                cmdArray.Add(GetUpdateCommandText(gid, 111600, 55800, ServiceSpecial, where));
                where = "(scode='30121' or scode='30122')";
                cmdArray.Add(GetUpdateCommandText(gid, 165600, 82800, ServiceSpecial, where));
                where = "(scode='30211' or scode='30212')";
                cmdArray.Add(GetUpdateCommandText(gid, 115200, 57600, ServiceSpecial, where));
                where = "(scode='30100' or scode='30200')";
                cmdArray.Add(GetUpdateCommandText(gid, 392400, 196200, ServiceSpecial, where));
                where = "scode='30300'";
                cmdArray.Add(GetUpdateCommandText(gid, 554400, 277200, ServiceSpecial, where));
                where = "scode='30400'";
                cmdArray.Add(GetUpdateCommandText(gid, 784800, 392400, ServiceSpecial, where));

                // gid=58 پانوراماکس
                gid = 58;
                ServiceSpecial = "";
                where = "scode='30500'";
                cmdArray.Add(GetUpdateCommandText(gid, 72000, 72000, ServiceSpecial, where));

                // gid=12 عکس بدون آنژیو
                gid = 12;
                ServiceSpecial = "8";
                where = "(scode='31100' or scode='31200' or scode='31300' or scode='31400')";
                // gid 12 is priced twice, with codes ending in '00' here and codes ending in '01'
                // below, so the two lists do not overlap.
                cmdArray.Add(GetUpdateCommandText(gid, 1245600, 1749600, ServiceSpecial, where));

                // gid=12 عکس پایلوت
                gid = 12;
                ServiceSpecial = "8";
                where = "(scode='31101' or scode='31201' or scode='31301' or scode='31401')";
                cmdArray.Add(GetUpdateCommandText(gid, 871200, 1231200, ServiceSpecial, where));

                // gid=13 عکس پانورکس
                gid = 13;
                ServiceSpecial = "8";
                where = "scode='32100'";
                // The public price is 0 and the special price is 1857600 for the single code
                // '32100'.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1857600, ServiceSpecial, where));

                // gid=14 عکس رادیوگرافی
                gid = 14;
                ServiceSpecial = "8";
                where = "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 903600, 1238400, ServiceSpecial, where));
                where = "Mid(scode, 1, 2)='34' and Mid(scode, 5, 1)='1' and Len(scode)=5";
                cmdArray.Add(GetUpdateCommandText(gid, 770400, 1036800, ServiceSpecial, where));

                // gid=17 پروتزهای فیکس
                gid = 17;
                ServiceSpecial = "3-7-8";
                where = "Mid(scode, 1, 2)='37' and Mid(scode, 5, 1)='0' and Len(scode)=5";
                // Multi-part values such as "3-7-8" are stored as one quoted text, '3-7-8'.
                cmdArray.Add(GetUpdateCommandText(gid, 0, 1317600, ServiceSpecial, where));

                // gid=40 کشیدن دیفسکوپی
                gid = 40;
                ServiceSpecial = "1-2";
                where = "(scode='70100' or scode='70200')";
                cmdArray.Add(GetUpdateCommandText(gid, 3016800, 4258800, ServiceSpecial, where));

                // gid=41 ایمپلنت
                gid = 41;
                ServiceSpecial = "1";
                where = "(scode='71100' or scode='71200')";
                // The ServiceSpecial values in this last group ("1-2", "1", "2") are each set
                // right before the statements that use them.
                cmdArray.Add(GetUpdateCommandText(gid, 7128000, 9612000, ServiceSpecial, where));

                // gid=43 کست س پرسلن
                gid = 43;
                ServiceSpecial = "1-2";
                where = "(scode='73100' or scode='73200')";
                cmdArray.Add(GetUpdateCommandText(gid, 1850400, 2480400, ServiceSpecial, where));
                where = "(scode='73300' or scode='73400')";
                cmdArray.Add(GetUpdateCommandText(gid, 2109600, 2829600, ServiceSpecial, where));

                // gid=44 ریلاین
                gid = 44;
                ServiceSpecial = "1-2";
                where = "scode='74100'";
                cmdArray.Add(GetUpdateCommandText(gid, 1504800, 1954800, ServiceSpecial, where));

                // gid=42 ایمپلنت تمام اس
                gid = 42;
                ServiceSpecial = "2";
                where = "(scode='72100' or scode='72200')";
                cmdArray.Add(GetUpdateCommandText(gid, 1404000, 1854000, ServiceSpecial, where));



                // default flags to True
                cmdArray.Add(@"update servicedetail2 set flag=True where insurancetype=104 and (gid=1 or gid= 51 or gid=60)");


                // PriceGroup rows 10 and 1010 receive the same pair of values, as do rows 20 and
                // 1020 below.
                cmdArray.Add(@"UPDATE PriceGroup SET governmentPrice=106000, privatePrice=220000 WHERE gid=10");
                cmdArray.Add(@"UPDATE PriceGroup SET governmentPrice=106000, privatePrice=220000 WHERE gid=1010");

                cmdArray.Add(@"UPDATE PriceGroup SET governmentPrice=132000, privatePrice=345000 WHERE gid=20");
                cmdArray.Add(@"UPDATE PriceGroup SET governmentPrice=132000, privatePrice=345000 WHERE gid=1020");

                // کرایه دستگاه 
                cmdArray.Add("UPDATE DCenter SET salamatGovernmentK=5200, salamatPrivateK=12000");


                // Only the tblVersion row with ID 1 changes, and this is the last command added
                // before the batch is sent.
                cmdArray.Add(@"UPDATE tblVersion SET Version=56 WHERE ID=1");


                // Run Query
                if (!BralaTix.Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray())) 
                {
                    // A false return from NonQuery yields error 839; exceptions go to the catch
                    // below as error 840.
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is passed to Error.SaveToFile before the message shows only the
                // error number.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// Formats one UPDATE that sets flag True, both prices and ServiceSpecial for type-104 rows
        /// of one gid, then appends the caller's where text verbatim after "and". Prices go in as
        /// bare numbers. ServiceSpecial "" becomes SQL null, and any other value is wrapped in
        /// single quotes, so "2-3" becomes '2-3'. The where text must be a complete boolean
        /// expression, and any OR list needs its own parentheses because it follows an AND.
        /// </summary>
        private static string GetUpdateCommandText(int gid, int pricePublic, int priceSpecial, string ServiceSpecial, string where)
        {
            // The placeholder order differs from the parameter order: {2} is ServiceSpecial, {3}
            // is gid and {4} is the where text.
            return string.Format(
@"UPDATE ServiceDetail2 SET flag=True, pricePublic={0}, priceSpecial={1}, ServiceSpecial={2} 
                    WHERE insurancetype=104 and gid={3} and {4} ",
                pricePublic, priceSpecial, ServiceSpecial == "" ? "null" : ("'" + ServiceSpecial + "'"), gid, where);

        }
    }
}
