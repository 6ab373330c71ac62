/*
 * Adds a janbazService flag column to ServiceDetail2, marks one existing row, and creates flagged
 * copies of the gid 1, type 104 services. The two reads run at once, while every write is queued
 * in cmdArray. The queued writes go out with the version bump to 31 in one NonQuery call at the
 * end. So the reads see the database as it was before any of these changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update31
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
                // اضافه کردن فیلد مربوط به خدمات آزاد جانبازی
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD janbazService bit");
                cmdArray.Add("UPDATE ServiceDetail2 SET janbazService = 0");
                string query = "select sid from ServiceDetail2 where gid=51 and insuranceType=104 order by sid desc";
                object o = new object();
                // The query orders by sid descending, so its first value is the largest sid among
                // gid 51, type 104 rows. That single sid is the only existing row set to
                // janbazService = 1.
                if (!Database.ExecuteScalar(MedicalVars.dataConnectionString, query, out o))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.nok, "Error 839");
                    return false;
                }
                int sid2 = Convert.ToInt32(o);
                cmdArray.Add(String.Format(@"UPDATE ServiceDetail2 SET janbazService = 1 WHERE sid={0}", sid2));
                // ایجاد خدمات جانبازی پس از 2011
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                query = "select * from servicedetail2 where gid=1 and insuranceType=104";
                DataTable dt1 = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt1))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.nok, "Error 839");
                    return false;
                }
                foreach (DataRow dr in dt1.Rows)
                {
                    // Each copy keeps gid 1, type 104 and scode, takes the original name with "
                    // (جانباز)" appended, replaces null prices with 0 and sets janbazService to 1.
                    // Single quotes are doubled so the text stays a valid SQL literal. A null
                    // sname or scode makes the string cast throw, which ends in error 840.
                    cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                            flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,scode,janbazService)
                            values({0},1,104,'{1}',0,0,0,0,0,1,0,0,0,{2},{3},null,{4},{5},'{6}',1)",
                        sid++, (((string)dr["sname"]) + " (جانباز)").Replace("'", "''"),
                        dr.IsNull("pricepublic") ? 0 : Convert.ToInt32(dr["pricepublic"]),
                        dr.IsNull("pricespecial") ? 0 : Convert.ToInt32(dr["pricespecial"]),
                        dr.IsNull("priceTotal") ? 0 : Convert.ToInt32(dr["priceTotal"]),
                        dr.IsNull("priceSick") ? 0 : Convert.ToInt32(dr["priceSick"]),
                        ((string)dr["scode"]).Replace("'", "''")));
                }
                // به روز رسانی برنامه
                cmdArray.Add("UPDATE tblVersion SET Version=31");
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
