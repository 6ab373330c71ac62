/*
 * Changes the service rows for insurance type 104, group 45, and records schema version 29. It
 * renames four scode values and adds two alveoloplasty services with new codes. All statements are
 * built first and then sent together through Database.NonQuery. A false result shows error 839,
 * and an exception is logged and shown as error 840.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using DordeRa;

namespace Dentist
{
    static class Update29
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> queries = new List<string>();

                // The mapping is not in numeric order: 80124 becomes 86300 and 80123 becomes
                // 86400. Each UPDATE matches only the old code, so a row that has already been
                // changed is not matched again.
                queries.Add("UPDATE ServiceDetail2 SET scode='86100' WHERE insurancetype=104 and gid=45 and scode='80121'");
                queries.Add("UPDATE ServiceDetail2 SET scode='86200' WHERE insurancetype=104 and gid=45 and scode='80122'");
                queries.Add("UPDATE ServiceDetail2 SET scode='86300' WHERE insurancetype=104 and gid=45 and scode='80124'");
                queries.Add("UPDATE ServiceDetail2 SET scode='86400' WHERE insurancetype=104 and gid=45 and scode='80123'");


                // The sid is read before the batch runs, so it reflects the table without these
                // inserts.
                int newSid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                // newSid++ passes the current value and then increments it. If MaxField returns
                // 500, this row gets sid 500 and the next one 501. Text values are placed inside
                // quotes by string.Format. Numeric values, such as prices 825600 and 1123200, are
                // inserted bare.
                queries.Add(string.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                            flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                            values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')", newSid++, 45, "آلوئولوپلاستي نيم فك بالا قدامی", 825600, 1123200, "7", "86500"));
                queries.Add(string.Format(@"insert into servicedetail2(sid,gid,insuranceType,sname,sprice,franshizP,franshizM,k,basedonk,
                            flag,consumable,oldk,k9205,pricepublic,pricespecial,servicespecial,scode)
                            values({0},{1},104,'{2}',0,0,0,0,0,1,0,0,0,{3},{4},'{5}','{6}')", newSid++, 45, "آلوئولوپلاستي نيم فك پایین قدامی", 825600, 1123200, "7", "86600"));

                // The version row is updated last, after the data changes in the same batch.
                queries.Add("UPDATE tblVersion SET Version=29 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, queries.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
