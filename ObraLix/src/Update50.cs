/*
 * Adds three services to ServiceDetail2 and moves to version 50. AddNirooVisit appends zero-priced
 * visit rows in group 14, and AddNirooService appends a priced row with its own group and RVU3
 * set. Both use insurance type 104. The ids come from one counter, and all inserts plus the
 * version update are sent in one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update50
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // Each helper gets the counter's current value before it is incremented. Starting
                // from 900, the three rows get sids 900, 901 and 902.
                int serviceID = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                //ویزیت کارشناس بهداشت حرفه ای
                AddNirooVisit(ref cmdList, serviceID++, "90002", "ویزیت کارشناس بهداشت حرفه ای");
                //بررسی کامل پرونده سلامت
                AddNirooVisit(ref cmdList, serviceID++, "24", "بررسی کامل پرونده سلامت و اظهار نظر نهایی پزشک عمومی دوره دیده");
                //خدمت ماموگرافی
                AddNirooService(ref cmdList, serviceID++, "700195", "ماموگرافی دو طرفه (روی چهار فیلم مخصوص ماموگرافی)", 8, 818400, 81840);

                cmdList.Add("UPDATE tblVersion SET Version=50");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");

                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }

        /// <summary>
        /// totalCost goes into sprice and patientShare into franshizM, while franshizP stays 0. The
        /// call above passes 818400 and 81840, a share of one tenth.
        /// </summary>
        private static void AddNirooService(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName, int gid, int totalCost, int patientShare)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,RVU3)
                VALUES({serviceID},{gid},'{serviceCode}',104,'{serviceName}',{totalCost},0,{patientShare},1,1,0,0,0,0,true)");
        }

        static void AddNirooVisit(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},14,'{serviceCode}',104,'{serviceName}',0,0,0,1,1,0,0,0,0)");
        }
    }
}
