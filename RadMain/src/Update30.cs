/*
 * Moves the database to version 30. For the KianaRad program type it first adds service codes
 * 901950 and 901955 to the prefixed ServiceDetail table. All statements are gathered in one list,
 * with the tblVersion update appended last, and the list is handed to Database.NonQuery in a
 * single call. The bool result is false after any failure, and a message is shown first.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using DordeRa;
using System.Windows.Forms;
using RadMain.Update.Price;
using System.Linq;

namespace RadMain
{
    class Update30
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaRad:
                        // The highest existing sid seeds the new keys, and each insert
                        // post-increments it. If MaxField returns 500, the four rows get sids 500,
                        // 501, 502 and 503.
                        long max = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");
                        // The placeholders are {0} sid, {1} scode, {2} insuranceType, {3} sname,
                        // {4} scomment and {5} prfK. Group id 17 and every other column are
                        // literals in the template.
                        string insertServiceDetail = @"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,insuranceType,sname,scomment,flag,janbaz,codetype,price,franshiz,star,prfK,tecK,ansK,rvu2,rvu3) 
                    values({0},17,'{1}',{2},'{3}','{4}',true,false,1,0,0,0,{5},0,0,true,true)";
                        string scode = "901950";
                        string sname = "مديريت درمان راديوتراپي پيش از شروع درمان";
                        string scomment = "شامل معاينه و شرح حال کامل همراه با ثبت در پرونده، بررسي و تفسيرگزارش پاتولوژي، تصويربرداري‌هاي پزشکي و آزمايش ها، مرحله‌بندي بيمار و تعيين برنامه کلي درمان شامل مداليته‌هاي درماني و نحوه تجويز آنها";
                        int prfK = 5;
                        // Each code is inserted once per insuranceType, 103 and 105, so every
                        // scode ends up as two rows.
                        foreach (int ins in new int[] { 103, 105 })
                        {
                            sqls.Add(string.Format(insertServiceDetail, max++, scode, ins, sname, scomment, prfK));
                        }
                        scode = "901955";
                        sname = "مديريت درمان راديوتراپي در حين درمان به ازاي هر 5 جلسه که درمان‌هاي چند بار در روز را نيز شامل مي‌شود و لزومي ندارد جلسات درماني در روزهاي پشت سر هم باشند. يک تا چهار جلسه باقيمانده در انتهاي درمان نيز به عنوان يک مجموعه پنج‌تايي در نظر گرفته مي‌شود";
                        scomment = "شامل بررسي تصويربرداري‌ها و آزمايش‌ها، مرور پورتال فيلم، مرور دوزيمتري، انجام دوز و پارامترهاي درماني و مرور تنظيمات يا set up درمان";
                        prfK = 3;
                        foreach (int ins in new int[] { 103, 105 })
                        {
                            sqls.Add(string.Format(insertServiceDetail, max++, scode, ins, sname, scomment, prfK));
                        }
                        break;
                    default:
                        break;
                }

                // The version stamp is added after any inserts, so it travels in the same NonQuery
                // call as them.
                sqls.Add("UPDATE tblVersion SET Version=30");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from MaxField, is saved to file under Error 128,
                // shown to the user, and turned into a false result.
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }
    }
}
