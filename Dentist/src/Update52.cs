/*
 * Upgrades the database to version 52. It appends servicedetail2 and priceGroup inserts plus one
 * service update to a list, then sends the list in a single Database.NonQuery call with the
 * version stamp last. Sids start at the field's maximum and rise by one per row. The two private
 * helpers only build INSERT strings, each with a different column set. Errors and return values
 * follow the same 839 and 840 scheme as the other update steps.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update52
    {
	// <summary>
	// تغییرات پایگاه داده
	// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // Each call and the inline insert take maxID and then increment it. If MaxField
                // returns 900, the four gid 33 rows take 900 to 903, the four gid 60 rows take 904
                // to 907, and the gid 62 row takes 908.
                int maxID = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                //عصب کشی کامل 5 کاناله
                AddToServiceDetail(ref cmdArray, maxID++, 33, "55165", "6 بالا راست 5 کاناله", 2726400, 3686400);
                AddToServiceDetail(ref cmdArray, maxID++, 33, "55265", "6 بالا چپ 5 کاناله", 2726400, 3686400);
                AddToServiceDetail(ref cmdArray, maxID++, 33, "55365", "6 پایین چپ 5 کاناله", 2726400, 3686400);
                AddToServiceDetail(ref cmdArray, maxID++, 33, "55465", "6 پایین راست 5 کاناله", 2726400, 3686400);

                //جراحی - تأیید پزشک معتمد - 44 هزار و 500 تومان
                AddToServiceDetail_For_DoctorConfirm(ref cmdArray, maxID++, 60, "90500", "تأیید پزشک معتمد - جراحی",
                    44500);
                AddToServiceDetail_For_DoctorConfirm(ref cmdArray, maxID++, 60, "90501", "رد تأیید پزشک معتمد - جراحی",
                    44500);

                //پروتز ثابت - تأیید پزشک معتمد - 32 هزار تومان
                AddToServiceDetail_For_DoctorConfirm(ref cmdArray, maxID++, 60, "90500", "تأیید پزشک معتمد - پروتز",
                    32000);
                AddToServiceDetail_For_DoctorConfirm(ref cmdArray, maxID++, 60, "90501", "رد تأیید پزشک معتمد - پروتز",
                    32000);

                //وارنیش فلوراید دو فک
                cmdArray.Add($@"insert into priceGroup(gid,gname,k,governmentPrice,privatePrice,basedOnK,flag,insurerCode)
                    values(1200,'{"وارنیش فلوراید دو فک"}',20,0,0,1,1,103)");
                cmdArray.Add($@"insert into servicedetail2(sid,gid,scode,insuranceType,sname,basedonk,flag,consumable,janbazService,fk_groupPrice,Soldier)
                    values({maxID++},62,'860000',103,'{"وارنیش فلوراید دو فک"}',0,1,0,0,1200,0)");
                // Sets b103 on the service row whose id is 62, the same number used as the new
                // row's gid.
                cmdArray.Add("update service set b103=1 where id=62");

                cmdArray.Add("UPDATE tblVersion SET Version=52");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.ninja, "Error 839");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.ninja, "Error 840");
                return false;
            }
        }

        private static void AddToServiceDetail(ref List<string> cmdArray,
            int sid, int gid, string scode, string sname, int pricePublic, int priceSpecial)
        {
            cmdArray.Add($@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier) values(
                {sid++},{gid},'{scode}','{sname}',104,
                0,30,0,0,1,
                1,0,0,0,{pricePublic},
                {priceSpecial},'3',0,0)");
        }
        /// <summary>
        /// Unlike AddToServiceDetail, this writes the single price into both sprice and priceTotal,
        /// sets priceSick and basedOnK to 0, and leaves out pricePublic and priceSpecial. With
        /// 44500, both sprice and priceTotal become 44500.
        /// </summary>
        private static void AddToServiceDetail_For_DoctorConfirm(ref List<string> cmdArray,
            int sid, int gid, string scode, string sname, int price)
        {
            cmdArray.Add($@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,
                janbazService,Soldier,priceTotal,priceSick) values(
                {sid++},{gid},'{scode}','{sname}',104,
                {price},30,0,0,0,
                1,0,0,0,
                0,0,{price},0)");
        }
    }
}
