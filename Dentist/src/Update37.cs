/*
 * Introduces price groups. It creates the priceGroup table and fills 22 groups, adds pricing
 * columns to dcenter and a fk_groupPrice column to servicedetail2, and links existing type 105
 * services to those groups. It also renames or disables some codes, inserts 29 new type 105
 * services and switches service ids on or off through b105. Only MaxField runs at once; every
 * other statement is queued and sent with the version bump to 37 in one NonQuery call. So later
 * statements rely on the table and columns created earlier in the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update37
    {
        /// <summary>
        /// تغییر دادن پایگاه داده
        /// </summary>
        /// <returns></returns>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // ایجاد جدول گروه های تعرفه قیمتی
                cmdArray.Add(@"CREATE TABLE priceGroup(gid Integer CONSTRAINT PriceGroupConstraint PRIMARY KEY,
                        gname TEXT(50),
                        gcomment TEXT(50),
                        k Integer,
                        governmentPrice Integer,
                        privatePrice Integer,
                        basedOnK bit)");
                // خدمات بدون ضریب
                AddServiceWithoutK(ref cmdArray, 10, "ویزیت عمومی", "", 80000, 165000);
                AddServiceWithoutK(ref cmdArray, 20, "ویزیت متخصص", "", 100000, 260000);
                AddServiceWithoutK(ref cmdArray, 30, "گرافی پري اپيكال يابايت وينگ", "6 سال و بالاتر", 75680, 142000);
                AddServiceWithoutK(ref cmdArray, 31, "گرافی پري اپيكال سري كامل 10 فيلم", "6 سال و بالاتر", 513040, 963000);
                AddServiceWithoutK(ref cmdArray, 32, "گرافی پري اپيكال سري كامل 14 فيلم", "6 سال و بالاتر", 672320, 1250000);
                // خدمات با ضریب
                AddServiceWithK(ref cmdArray, 40, "آموزش بهداشت", "14 سال و پایین تر", 14);
                AddServiceWithK(ref cmdArray, 50, "جرم گیری و بروساژ کامل یک فک", "6 سال و بالاتر", 76);
                AddServiceWithK(ref cmdArray, 60, "پروفیلاکسی و فلورایدتراپی هر فک", "14 سال و پایین تر", 35);
                AddServiceWithK(ref cmdArray, 70, "فیشورسیلانت دندان", "14 سال و پایین تر", 44);
                AddServiceWithK(ref cmdArray, 80, "کشیدن دندان قدامی (شیری و دائمی)", "6 سال و بالاتر", 41);
                AddServiceWithK(ref cmdArray, 90, "کشیدن دندان خلفی (شیری و دائمی)", "6 سال و بالاتر", 45);
                AddServiceWithK(ref cmdArray, 100, "کشیدن دندان عقل معمولی", "بالای 14 سال", 55);
                AddServiceWithK(ref cmdArray, 110, "ترمیم یک سطحی یا کلاس پنج آمالگام", "کودکان 6 تا 14 سال", 71);
                AddServiceWithK(ref cmdArray, 120, "ترمیم دو سطحی آمالگام", "کودکان 6 تا 14 سال", 97);
                AddServiceWithK(ref cmdArray, 130, "ترمیم سه سطحی آمالگام", "کودکان 6 تا 14 سال", 108);
                AddServiceWithK(ref cmdArray, 140, "ترمیم اچ شیمیایی یک سطحی", "کودکان 6 تا 14 سال", 64);
                AddServiceWithK(ref cmdArray, 150, "ترمیم اچ شیمیایی دو سطحی", "کودکان 6 تا 14 سال", 76);
                AddServiceWithK(ref cmdArray, 160, "ترمیم اچ شیمیایی سه سطحی", "کودکان 6 تا 14 سال", 86);
                AddServiceWithK(ref cmdArray, 170, "اچ نوری یک سطحی", "کودکان 6 تا 14 سال", 78);
                AddServiceWithK(ref cmdArray, 180, "اچ نوری دو سطحی", "کودکان 6 تا 14 سال", 104);
                AddServiceWithK(ref cmdArray, 190, "اچ نوری سه سطحی", "کودکان 6 تا 14 سال", 126);
                AddServiceWithK(ref cmdArray, 200, "وارنیش فلوراید دو فک", "14 سال و پایین تر", 20);
                // اضافه کردن فیلد به جدول مرکز درمانی
                cmdArray.Add("ALTER TABLE dcenter ADD salamatGovernmentPriceFlag bit");
                cmdArray.Add("ALTER TABLE dcenter ADD salamatGovernmentK Integer");
                cmdArray.Add("ALTER TABLE dcenter ADD salamatPrivateK Integer");
                // Every existing dcenter row gets flag 1, government K 3900 and private K 9000 for
                // the new columns.
                cmdArray.Add("update dcenter set salamatGovernmentPriceFlag=1, salamatGovernmentK=3900, salamatPrivateK=9000");
                // اضافه کردن فیلد به جدول ریز خدمات
                cmdArray.Add("ALTER TABLE servicedetail2 ADD fk_groupPrice Integer");
                // These updates need the fk_groupPrice column added on the line above, which is
                // why the ALTER comes first. gid 51 rows go to group 10 and three gid 1 codes go
                // to groups 30, 31 and 32, matching the fixed-price groups created earlier.
                cmdArray.Add("update servicedetail2 set fk_groupPrice=10 where insuranceType=105 and gid=51");
                cmdArray.Add("update servicedetail2 set fk_groupPrice=30 where insuranceType=105 and gid=1 and scode='0070300'");
                cmdArray.Add("update servicedetail2 set fk_groupPrice=31 where insuranceType=105 and gid=1 and scode='0170320'");
                cmdArray.Add("update servicedetail2 set fk_groupPrice=32 where insuranceType=105 and gid=1 and scode='0070320'");
                // These three gid 1 codes are switched off with flag 0 instead of receiving a
                // price group.
                cmdArray.Add(@"update servicedetail2 set flag=0 where insuranceType=105 and gid=1 and
                    (scode='0070310' or scode='0070350' or scode='0070355')");
                // آموزش بهداشت
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                // Only the listed columns are given, so the remaining columns get whatever the
                // table supplies for an omitted column; this row is linked to group 40.
                cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,flag,fk_groupPrice,consumable) values(
                        {0},58,'030500','{1}',105,True,40,0)", sid++, "آموزش بهداشت بیماران"));
                // جرم گیری
                cmdArray.Add(@"update servicedetail2 set flag=0 where insuranceType=105 and gid=11 and scode<>'30100' and scode<>'30200'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=50 where insuranceType=105 and gid=11 and (scode='030100' or scode='030200')");
                // فلوراید تراپی
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=60, scode='036100' where insuranceType=105 and gid=16 and scode='36100'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=60, scode='036200' where insuranceType=105 and gid=16 and scode='36200'");
                // فیشور سیلانت
                cmdArray.Add(@"update servicedetail2 set flag=0 where insuranceType=105 and gid=15 
                    and scode<>'35160' and scode<>'35260' and scode<>'35360' and scode<>'35460'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=70, scode='035160' where insuranceType=105 and gid=15 and scode='35160'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=70, scode='035260' where insuranceType=105 and gid=15 and scode='35260'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=70, scode='035360' where insuranceType=105 and gid=15 and scode='35360'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=70, scode='035460' where insuranceType=105 and gid=15 and scode='35460'");
                // کشیدن دندان
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=80 where insuranceType=105 and (gid=7 or gid=8) and (
                    Mid(scode, 5, 1)='1' or Mid(scode, 5, 1)='2' or Mid(scode, 5, 1)='3'
                    )");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=90 where insuranceType=105 and (gid=7 or gid=8) and (
                    Mid(scode, 5, 1)='4' or Mid(scode, 5, 1)='5' or Mid(scode, 5, 1)='6' or Mid(scode, 5, 1)='7'
                    )");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=100 where insuranceType=105 and gid=7 and Mid(scode, 5, 1)='8'");
                // ترمیم آمالگام
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=110, scode='0'+scode 
                    where insuranceType=105 and gid=19 and Mid(scode, 5, 1)='1'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=120, scode='0'+scode 
                    where insuranceType=105 and gid=19 and Mid(scode, 5, 1)='2'");
                cmdArray.Add(@"update servicedetail2 set fk_groupPrice=130, scode='0'+scode 
                    where insuranceType=105 and gid=19 and Mid(scode, 5, 1)='3'");
                // ترمیم کلاس 5
                string[] group1 = new string[] { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };
                // Four class 5 rows, one per group1 entry, all in gid 19 with group 110. For
                // example, i = 0 gives code '040165' and the name '6 ' + group1[0] + ' کلاس 5'.
                for (int i = 0; i < 4; i++)
                {
                    string newScode = "040" + (i + 1).ToString() + "65";
                    string newSname = "6 " + group1[i] + " کلاس 5";
                    cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,flag,fk_groupPrice,consumable) values(
                        {0},19,'{1}','{2}',105,True,110,0)", sid++, newScode, newSname));
                }
                // ترمیم اچ شیمیایی
                int[] group2 = new int[] { 140, 150, 160 };
                // Twelve gid 21 rows: i selects the group1 name and the 4th code digit, and j
                // selects the surface count 1 to 3 and the group from group2. For example, i = 1,
                // j = 2 gives code '042263', name '6 ' + group1[1] + ' 3 سطحی' and group 160.
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 3; j++)
                    {
                        string newScode = "042" + (i + 1).ToString() + "6" + (j + 1).ToString();
                        string newSname = "6 " + group1[i] + " " + (j + 1).ToString() + " سطحی";
                        cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,flag,fk_groupPrice,consumable) values(
                        {0},21,'{1}','{2}',105,True,{3},0)", sid++, newScode, newSname, group2[j]));
                    }
                // ترمیم اچ نوری
                group2[0] = 170;
                group2[1] = 180;
                group2[2] = 190;
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 3; j++)
                    {
                        string newScode = "044" + (i + 1).ToString() + "6" + (j + 1).ToString();
                        string newSname = "6 " + group1[i] + " " + (j + 1).ToString() + " سطحی";
                        cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,flag,fk_groupPrice,consumable) values(
                        {0},23,'{1}','{2}',105,True,{3},0)", sid++, newScode, newSname, group2[j]));
                    }
                // فعال سازی خدمات
                cmdArray.Add(@"update service set b105=1 where id=21 or id=23 or id=58");
                // غیر فعال سازی خدمات
                cmdArray.Add(@"update service set b105=0 where id=5 or id=6 or id=9 or id=10 or id=20 or id=22 or id=24");
                cmdArray.Add("UPDATE tblVersion SET Version=37");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    // خطا در به روز رسانی برنامه
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.nok, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ee)
            {
                Error.SaveToFile(ee, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.nok, "Error 840");
                return false;
            }
        }
        /// <summary>
        /// اضافه کردن خدمات با ضریب
        /// </summary>
        /// <param name="cmdArray">لیست دستورات پایگاه داده</param>
        /// <param name="id">شماره گروه خدمات</param>
        /// <param name="gname">نام گروه خدمات</param>
        /// <param name="gcomment">توصیف گروه خدمات</param>
        /// <param name="k">ضریب خدمات دولتی</param>
        private static void AddServiceWithK(ref List<string> cmdArray, int id, string gname, string gcomment, int k)
        {
            // Stores a coefficient-priced group: k is written as given, both prices are 0 and
            // basedOnK is 1. gname and gcomment are placed between single quotes exactly as
            // passed.
            cmdArray.Add(String.Format(@"insert into priceGroup(gid,gname,gcomment,k,governmentPrice,privatePrice,basedOnK)
                values({0},'{1}','{2}',{3},0,0,1)", id, gname, gcomment, k));
        }
        /// <summary>
        /// اضافه کردن خدمات بدون ضریب
        /// </summary>
        /// <param name="cmdArray">لیست دستورات پایگاه داده</param>
        /// <param name="id">شماره گروه خدمات</param>
        /// <param name="gname">نام گروه خدمات</param>
        /// <param name="gcomment">توصیف گروه خدمات</param>
        /// <param name="governmentPrice">تعرفه خدمات دولتی</param>
        /// <param name="privatePrice">تعرفه خدمات خصوصی</param>
        private static void AddServiceWithoutK(ref List<string> cmdArray, int id, string gname, string gcomment, int governmentPrice, int privatePrice)
        {
            // Stores a fixed-price group: both prices are written as given, k is 0 and basedOnK is
            // 0. The column list order differs from AddServiceWithK, but each value lines up with
            // its own column.
            cmdArray.Add(String.Format(@"insert into priceGroup(gid,gname,gcomment,governmentPrice,privatePrice,k,basedOnK)
                values({0},'{1}','{2}',{3},{4},0,0)", id, gname, gcomment, governmentPrice, privatePrice));
        }
    }
}
