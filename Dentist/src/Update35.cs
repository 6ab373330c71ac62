/*
 * Rewrites the five-character codes of gid 54, type 104 services, replacing a third character of
 * 1, 2, 3 or 4 with 5, 6, 7 or 8. It then sets the version to 35, all in one NonQuery batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update35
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
                // اصلاح کد ترمیم های 5 کاناله
                cmdArray.Add(@"update servicedetail2 set scode=mid(scode,1,2)+'5'+mid(scode,4,2)
                    where insuranceType=104 and gid=54 and len(scode)=5 and mid(scode,3,1)='1'");
                cmdArray.Add(@"update servicedetail2 set scode=mid(scode,1,2)+'6'+mid(scode,4,2)
                    where insuranceType=104 and gid=54 and len(scode)=5 and mid(scode,3,1)='2'");
                cmdArray.Add(@"update servicedetail2 set scode=mid(scode,1,2)+'7'+mid(scode,4,2)
                    where insuranceType=104 and gid=54 and len(scode)=5 and mid(scode,3,1)='3'");
                cmdArray.Add(@"update servicedetail2 set scode=mid(scode,1,2)+'8'+mid(scode,4,2)
                    where insuranceType=104 and gid=54 and len(scode)=5 and mid(scode,3,1)='4'");
                // The version bump rides in the same batch as the code rewrites rather than being
                // sent separately.
                cmdArray.Add("UPDATE tblVersion SET Version=35");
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
