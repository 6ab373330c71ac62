/*
 * Adds an OutputCode column to ServiceDetail2 and inserts two services, each once for insurance
 * types 103, 104, 105 and 109, all in group 19. Row IDs start from the MaxField result and count
 * up in the order the rows are added. AddService only builds insert text. Nothing reaches the
 * database until the single ExecuteNonQuery call, which also stamps version 62.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update62
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                cmdList.Add("ALTER TABLE ServiceDetail2 ADD OutputCode NVARCHAR(10)");

                // The first new row takes MaxField's sid (maximum + 1), and later rows go up by one.
                int serviceID = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                // The eight rows take consecutive IDs. If the start is 500, the code 06521 rows
                // get 500 to 503 and the code 07196 rows get 504 to 507.
                AddService(ref cmdList, serviceID++, "06521", "پودر بی کربنات", 19, 103);
                AddService(ref cmdList, serviceID++, "06521", "پودر بی کربنات", 19, 104);
                AddService(ref cmdList, serviceID++, "06521", "پودر بی کربنات", 19, 105);
                AddService(ref cmdList, serviceID++, "06521", "پودر بی کربنات", 19, 109);

                AddService(ref cmdList, serviceID++, "07196", "محلول همودیالیز", 19, 103);
                AddService(ref cmdList, serviceID++, "07196", "محلول همودیالیز", 19, 104);
                AddService(ref cmdList, serviceID++, "07196", "محلول همودیالیز", 19, 105);
                AddService(ref cmdList, serviceID++, "07196", "محلول همودیالیز", 19, 109);

                cmdList.Add("UPDATE tblVersion SET Version=62");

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

        /// <summary>
        /// Price, franchise and K fields are written as 0, flag and codeType as 1, IsSurgery as 0
        /// and RVU3 as true. The code and name go inside single quotes, while the ID, group and
        /// insurance type go in as bare numbers. The list is only appended to.
        /// </summary>
        private static void AddService(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName, int gid, int insuranceCode)
        {
            cmdList.Add(string.Format(@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,RVU3)
                VALUES({0},{1},'{2}',{3},'{4}',0,0,0,1,1,0,0,0,0,true)",
                serviceID, gid, serviceCode, insuranceCode, serviceName));
        }
    }
}
