/*
 * Brings the database to version 33 by adding four servicedetail2 rows in group 55 with
 * insuranceType 104, each with its own name and scode and the same public and special prices. The
 * inserts and the version update are collected into one list and sent to Database.NonQuery in a
 * single call. Returns true only when that call reports success; a failed call or an exception
 * shows a numbered error and returns false.
 */
using DordeRa;
using BralaTix;
using System;

namespace Dentist
{
    static class Update33
    {
        public static bool ChangeDatabase()
        {
            try
            {
                System.Collections.Generic.List<string> cmdtext = new System.Collections.Generic.List<string>();
                // Starting sid for the new rows, read from the current servicedetail2 data.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                // sid++ hands out the current value and then increments it, so if MaxField returns
                // 700 the four rows get 700, 701, 702 and 703.
                cmdtext.Add(string.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                    flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,scode,janbazService)
                    values({0},55,104,'{1}',0,0,0,0,0,1,0,0,0,576000,768000,'3',null,null,'{2}',0)", sid++, "6 بالا راست", "59160"));
                cmdtext.Add(string.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                    flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,scode,janbazService)
                    values({0},55,104,'{1}',0,0,0,0,0,1,0,0,0,576000,768000,'3',null,null,'{2}',0)", sid++, "6 بالا چپ", "59260"));
                cmdtext.Add(string.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                    flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,scode,janbazService)
                    values({0},55,104,'{1}',0,0,0,0,0,1,0,0,0,576000,768000,'3',null,null,'{2}',0)", sid++, "6 پایین چپ", "59360"));
                cmdtext.Add(string.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                    flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,priceTotal,priceSick,scode,janbazService)
                    values({0},55,104,'{1}',0,0,0,0,0,1,0,0,0,576000,768000,'3',null,null,'{2}',0)", sid++, "6 پایین راست", "59460"));
                // The version number is set in the same NonQuery batch as the inserts rather than
                // in a separate call.
                cmdtext.Add("UPDATE tblVersion SET Version=33");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdtext.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                Error.SaveToFile(exc, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
