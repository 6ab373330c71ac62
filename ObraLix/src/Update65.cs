/*
 * Inserts three ServiceDetail2 services in group 7 for each of five insurance types, with
 * professional and technical K values, then stamps version 65 in the same batch. IDs start from
 * the MaxField result and rise by one per row. The rows are only sent with the final
 * ExecuteNonQuery call, so a failure there stores none of them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update65
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                int serviceID = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                int[] insTypes = { 103, 104, 105, 109, 201 };
                // The insurance type is the outer loop, so the three services for 103 take the
                // first three IDs, 104 takes the next three, and so on. Starting at 900, the rows
                // for 201 get 912 to 914.
                foreach (int insType in insTypes)
                {
                    AddService(ref cmdList, serviceID++, "706000", "OCT یک چشم (شامل کلیه هزینه ها) ", 7, insType, 1.70, 2.32);
                    AddService(ref cmdList, serviceID++, "706005", "OCT دو چشم (شامل کلیه هزینه ها)", 7, insType, 3.87, 2.90);
                    AddService(ref cmdList, serviceID++, "706035", "تصویربرداری قرنیه (شامل توپوگرافی، پنتاکم، Itrace، Zoywave، اُرب اسکن و سایر موارد مشابه)؛ هر چشم", 7, insType, 1.50, 2.00);
                }

                cmdList.Add("UPDATE tblVersion SET Version=65");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Warning, "Error 578");
                return false;
            }
        }

        private static void AddService(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName, int gid, int insuranceCode, double prfk, double tecK)
        {
            // InvariantCulture makes the doubles print with a dot, so 1.70 becomes 1.7 in the SQL.
            // Under a culture with a decimal comma it would become 1,7 and add an extra value to
            // the VALUES list.
            cmdList.Add(string.Format(CultureInfo.InvariantCulture, @"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,RVU3)
                VALUES({0},{1},'{2}',{3},'{4}',0,0,0,1,1,{5},{6},0,0,true)",
                serviceID, gid, serviceCode, insuranceCode, serviceName, prfk, tecK));
        }
    }
}
