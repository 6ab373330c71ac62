/*
 * Adds two gid 51, type 104 services with code 90000 and all prices zero, the second with
 * janbazService set to 1. It raises the version to 32, with all three statements sent in one
 * NonQuery batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update32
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
                // The first insert uses the value MaxField returns and the second the next
                // integer, because sid++ yields the current value before incrementing.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                // ویزیت 0 تومان
                cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                    flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,scode,janbazService)
                    values({0},51,104,'{1}',0,0,0,0,0,1,0,0,0,{2},{3},null,{4},{5},'{6}',0)", sid++, "ویزیت دندانپزشک متخصص", 0, 0, 0, 0, "90000"));
                // ویزیت جانباز
                cmdArray.Add(String.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                    flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,scode,janbazService)
                    values({0},51,104,'{1}',0,0,0,0,0,1,0,0,0,{2},{3},null,{4},{5},'{6}',1)", sid++, "ویزیت دندانپزشک متخصص (جانباز)", 0, 0, 0, 0, "90000"));
                // به روز رسانی برنامه
                cmdArray.Add("UPDATE tblVersion SET Version=32");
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
