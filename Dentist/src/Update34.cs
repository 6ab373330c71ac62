/*
 * Adjusts a few fixed codes, coefficients and prices and enables service ids 15, 16 and 19 for
 * b105. It then copies matching gid 15, 16 and 19 rows as new insurance type 105 services. The
 * select and MaxField run at once, while all writes are queued and sent with the version bump to
 * 34 in one NonQuery call. So the select reads rows as they were before this update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update34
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
                cmdArray.Add(@"update servicedetail2 set k=120 where insuranceType=105 and scode='030300'");
                // رادیوگرافی پری اپیکال یک دندان
                cmdArray.Add(@"update servicedetail2 set pricepublic=75680 where insuranceType=104 and scode='0070300' and pricepublic=69000");
                cmdArray.Add("update servicedetail2 set scode='700065' where insuranceType=104 and scode='0070300'");
                // فعال سازی ترمیم ها
                cmdArray.Add("update service set b105=True where id=15 or id=16 or id=19");
                // انتخاب خدمات
                DataTable dt = new DataTable();
                // Mid is 1-based: a gid 19 code such as '40161' qualifies because its 4th
                // character is '6' and its 5th is '1'. The select does not filter on
                // insuranceType.
                string query = @"select * from servicedetail2 where (gid=15 and consumable=0) or
                    (gid=16 and consumable=0) or
                    (gid=19 and consumable=0 and Mid(scode, 4, 1)='6' and (Mid(scode, 5, 1)='1' or Mid(scode, 5, 1)='2' or Mid(scode, 5, 1)='3'))";
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.nok, "Error 839");
                    return false;
                }
                int lastSid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                foreach (DataRow dr in dt.Rows)
                {
                    // Each copy takes the next sid and keeps gid, scode, sname and k. It is set to
                    // insuranceType 105, franshizP 30 and basedonk True, with prices 0. A null k,
                    // scode or sname throws and ends in error 840.
                    cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,scode,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                        flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,janbazService)
                            values({0},{1},'{2}',105,'{3}',0,30,0,{4},True,True,0,0,0,0,0,null,null,null,False)",
                        lastSid++, Convert.ToInt32(dr["gid"]), ((string)dr["scode"]).Replace("'", "''"), ((string)dr["sname"]).Replace("'", "''"), Convert.ToInt32(dr["k"])));
                }
                cmdArray.Add("UPDATE tblVersion SET Version=34");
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
    }
}
