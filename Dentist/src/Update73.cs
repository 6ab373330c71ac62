/*
 * Upgrades the database to version 73. It builds one list of SQL statements, which adds service
 * groups 75 and 76, moves some group 55 details into group 75, inserts per-tooth detail rows for
 * both groups, and adjusts group 9. The list is then sent in one NonQuery call together with the
 * version bump. Rows are inserted by the two helpers, which format the SQL text, and detail sids
 * are numbered from the current maximum read before the loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using System.Windows.Forms;
using DordeRa;

namespace Dentist
{
    internal static class Update73
    {
        //Version:					73
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                // اصلاح سرویس اندودنتیکس طبق منشور 1400
                #region service group
                // در جدول سرویس گروه های خدمات بیمه ای قرار می گیرند فقط آن چند گروه سرویسی که به طور جداگانه قیمت دارند
                // رکورد های زیر هم به جدول سرویس و هم به جدول سرویس جزئیات اضافه می شوند
                AddToService(ref cmdArray, 75, "اپکسوژنزیس دائمی");
                AddToService(ref cmdArray, 76, "اپکسوفیکشن دائمی");
                // MID is 1-based, so this checks the fourth character of scode and the first
                // character of sname. Both comparisons are textual.
                cmdArray.Add("UPDATE ServiceDetail2 SET gid=75 WHERE gid=55 AND MID(scode, 4, 1)>='5' AND MID(sname,1,1) BETWEEN '5' AND '7' ");

                // Each index i from 1 to 4 selects str[i-1], so region 1 gets the first label.
                string[] str = { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };
                // maxSid is passed with post-increment in every AddToServiceDetail call. Each call
                // therefore gets the current value, and the next row gets one more.
                int maxSid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                for (int i = 1; i <= 4; i++)	// ناحیه
                    for (int j = 1; j <= 4; j++)	// شماره
                    {
                        // This loop produces 4×4 = 16 codes. For example, i=2 and j=3 give
                        // "59230", with a name of "3 " followed by the second region label.
                        string KKey = "59" + i.ToString() + j.ToString() + "0";
                        string KName = j.ToString() + " " + str[i - 1];
                        // All 16 rows share the same six prices, in the order public, special,
                        // private, private special, charity public and charity special.
                        AddToServiceDetail(ref cmdArray, maxSid++, KKey, KName, 75, "2-3", 738000, 984000, 1044000, 1392000, 846000, 1128000);
                    }

                for (int i = 1; i <= 4; i++)	// ناحیه
                    for (int k = 1; k <= 8; k++)	// شماره
                        for (int l = 1; l <= 4; l++)	// تعداد کانال
                        {
                            // This loop produces 4×8×4 = 128 codes. For example, i=1, k=6 and l=3
                            // give "56163". The last digit is the canal count.
                            string KKey = "56" + i.ToString() + k.ToString() + l.ToString();
                            string KName = k.ToString() + " " + str[i - 1] + " - " + l.ToString() + " کانال";
                            // Only the canal count changes the price. The public, private and
                            // charity public prices stay 0, and only the three special columns
                            // rise with l.
                            switch (l)
                            {
                                case 1: AddToServiceDetail(ref cmdArray, maxSid++, KKey, KName, 76, "2-3", 0, 1250500, 0, 1769000, 0, 1433500); break;
                                case 2: AddToServiceDetail(ref cmdArray, maxSid++, KKey, KName, 76, "2-3", 0, 2173000, 0, 3074000, 0, 2491000); break;
                                case 3: AddToServiceDetail(ref cmdArray, maxSid++, KKey, KName, 76, "2-3", 0, 3095500, 0, 4379000, 0, 3548500); break;
                                case 4: AddToServiceDetail(ref cmdArray, maxSid++, KKey, KName, 76, "2-3", 0, 4018000, 0, 5684000, 0, 4606000); break;
                            }
                        }
                #endregion

                #region service & servicedetail2
                cmdArray.Add("UPDATE Service SET b104=true WHERE id=9");

                // The existing first-region rows are kept but renamed, and both flags are set to
                // 1.
                cmdArray.Add("UPDATE ServiceDetail2 SET flag=1, flag97=1, sname='قدامی ناحیه اول' WHERE scode='24110' ");
                cmdArray.Add("UPDATE ServiceDetail2 SET flag=1, flag97=1, sname='خلفی ناحیه اول' WHERE scode='24140' ");
                cmdArray.Add("UPDATE ServiceDetail2 SET flag=1, flag97=1, sname='عقل ناحیه اول' WHERE scode='24180' ");

                // The three second-region counterparts are added to group 9 with all prices 0 and
                // an empty serviceSpecial.
                AddToServiceDetail(ref cmdArray, maxSid++, "24120", "قدامی ناحیه دوم", 9, "", 0, 0, 0, 0, 0, 0);
                AddToServiceDetail(ref cmdArray, maxSid++, "24150", "خلفی ناحیه دوم", 9, "", 0, 0, 0, 0, 0, 0);
                AddToServiceDetail(ref cmdArray, maxSid++, "24190", "عقل ناحیه دوم", 9, "", 0, 0, 0, 0, 0, 0);
                #endregion

                // Update Version
                cmdArray.Add("UPDATE tblVersion SET Version=73 WHERE ID=1");

                // One call carries every statement, with the version update last. A false result
                // shows error 839 and leaves the version unchanged only if the batch stops there.
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Alert, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Alert, "Error 840");
                return false;
            }
        }

        /// <summary>
        /// This inserts a service group with a fixed flag set: flag '1', uflag true, b104 true,
        /// b105 false, b103 false and b106 true. Its id is groupCode, which the detail rows later
        /// use as their gid.
        /// </summary>
        static void AddToService(ref List<string> cmdArray, int groupCode, string groupName)
        {
            cmdArray.Add(String.Format(@"insert into Service(id,name,flag,uflag,b104,b105,b103,b106)
                    values({0},'{1}','1',true,true,false,false,true)", groupCode, groupName));
        }
        /// <summary>
        /// This appends one servicedetail2 insert. It fixes insuranceType at 104, flag and flag97
        /// at 1, and the remaining legacy columns at 0.
        /// </summary>
        static void AddToServiceDetail(ref List<string> cmdArray, int sid, string scode, string sname, int gid, string serviceSpecial,
            int pricePublic97, int priceSpecial97, int pricePrivate97, int pricePrivateSpecial97, int priceCharityPublic97, int priceCharitySpecial97)
        {
            // The format placeholders are not in argument order: {4} to {9} fill the six 97 price
            // columns, and {10} fills serviceSpecial.
            cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier,flag97,
                pricePublic97, priceSpecial97, pricePrivate97, pricePrivateSpecial97, priceCharityPublic97, priceCharitySpecial97) values(
                {0},{1},'{2}','{3}',104,
                0,0,0,0,0,
                1,0,0,0,0,
                0,'{10}',0,0,1,
                {4}, {5}, {6}, {7}, {8}, {9})", sid, gid, scode, sname, pricePublic97, priceSpecial97, pricePrivate97, pricePrivateSpecial97, priceCharityPublic97, priceCharitySpecial97, serviceSpecial)
            );
        }
    }
}
