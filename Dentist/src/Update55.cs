/*
 * Adds the CalcSoldeirZarib column to DCenter, inserts 104 generated servicedetail2 rows and sets
 * tblVersion to 55, all as one list of SQL commands handed to BralaTix.Database.NonQuery in a
 * single call. ChangeDatabase runs four nested loops, and each pass hands one row's values to
 * AddToServiceDetail, which formats an insert and appends it to the shared list. The result is
 * true on success and false, after a message, when NonQuery fails or anything throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using BralaTix;
using DordeRa;
using MedicalResource;


// 2021-10-20:
// Add commands (to DB update procedure)  
// about changes for:  بندهای 8-104-20-107
namespace Dentist
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal static class Update55
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // Commands run in list order, so the column must be added before the update that
                // fills it.
                List<string> cmdArray = new List<string>();
                cmdArray.Add(@"alter table DCenter add CalcSoldeirZarib bit");
                cmdArray.Add(@"update DCenter set CalcSoldeirZarib = true");

                // Get last sid 
                int lastSid = (int)BralaTix.Database.MaxField(MedicalVars.dataConnectionString,
                    "servicedetail2", "sid");


                string scode, sname;

                string[] posDesc = { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };

                // gid=19 ریشه کوچک بالا راست جلو
                for (int pos = 1; pos <= 4; pos++)
                    for (int item = 1; item <= 8; item++)
                    {
                        // The code is the prefix, the position digit, the item digit and a
                        // trailing 4, so pos=2 and item=7 give "40274".
                        scode = "40" + pos.ToString() + item.ToString() + "4";
                        sname = item.ToString() + " " + posDesc[pos - 1] + " 4 سطحی";

                        // lastSid++ passes the current value and then increments it. The first row
                        // gets the value MaxField returned, and each later row gets one more,
                        // continuing across all four loops.
                        AddToServiceDetail(ref cmdArray, lastSid++,
                            scode, sname, gid: 19,
                            pricePublic: 582400, priceSpecial: 793600, "6");
                    }

                // gid=23 ریشه بزرگ بالا راست جلو
                for (int pos = 1; pos <= 4; pos++)
                    for (int item = 1; item <= 8; item++)
                    {
                        scode = "44" + pos.ToString() + item.ToString() + "4";
                        sname = item.ToString() + " " + posDesc[pos - 1] + " 4 سطحی";

                        AddToServiceDetail(ref cmdArray, lastSid++,
                            scode, sname, gid: 23,
                            pricePublic: 713600, priceSpecial: 963200, "6");
                    }

                // 41*	ریشه کوچک ،بالا راست جلو
                for (int pos = 1; pos <= 4; pos++)
                    for (int item = 1; item <= 5; item++)
                    {
                        // pos + 4 makes the position digit run from 5 to 8, and item stops at 5.
                        // For pos=1 and item=3 this gives "41534", and the name starts with the
                        // letter C.
                        scode = "41" + (pos + 4).ToString() + item.ToString() + "4";
                        sname = "ABCDE".Substring(item - 1, 1) + " " + posDesc[pos - 1] + " 4 سطحی";

                        AddToServiceDetail(ref cmdArray, lastSid++,
                            scode, sname, gid: 20,
                            pricePublic: 665600, priceSpecial: 793600, "2");
                    }


                // 45*  ریشه بزرگ بالا راست جلو
                for (int pos = 1; pos <= 4; pos++)
                    for (int item = 1; item <= 5; item++)
                    {
                        scode = "45" + (pos + 4).ToString() + item.ToString() + "4";
                        sname = "ABCDE".Substring(item - 1, 1) + " " + posDesc[pos - 1] + " 4 سطحی";

                        AddToServiceDetail(ref cmdArray, lastSid++,
                            scode, sname, gid: 24,
                            pricePublic: 812800, priceSpecial: 963200, "2");
                    }


                // Appended after all 104 inserts, so it is the last command in the batch.
                cmdArray.Add("UPDATE tblVersion SET Version=55");

                // Run Query
                if (!BralaTix.Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is passed to Error.SaveToFile before the message is shown; error
                // 839 above instead marks a false return from NonQuery.
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        private static void AddToServiceDetail(ref List<string> cmdArray, int sid,
            string scode, string sname, int gid,
            int pricePublic, int priceSpecial, string serviceSpecial)
        {
            // insuranceType is fixed at 104, flag at 1 and the remaining columns at 0. scode,
            // sname and serviceSpecial are wrapped in single quotes by the format text, while the
            // numbers go in bare.
            cmdArray.Add(string.Format(
@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier) values(
                {0},{1},'{2}','{3}',104,
                0,0,0,0,0,
                1,0,0,0,{4},
                {5},'{6}',0,0)",
                sid, gid, scode, sname, pricePublic, priceSpecial, serviceSpecial));
        }
    }
}
