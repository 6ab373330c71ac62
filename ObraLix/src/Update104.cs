/*
 * Adds a service group with gid 28, then three ServiceDetail2 rows under that group for each of
 * five insurance types, and finally sets the version to 104. Every statement is queued in order
 * and passed to ExecuteNonQuery as one array. A false result shows error 577 and returns false. An
 * exception is logged and shown as error 578.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DordeRa;
using System.Data.OleDb;
using Ionic.Zip;
using BralaTix;


namespace ObraLix
{
    static class Update104
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdList = new List<string>();
                // تعرفه پرستارى :
                cmdList.Add(string.Format("insert into service(gid,gname,flag,groupstatus) values(28,'{0}',1,2)",
                    "مراقبت پرستاری"));
                // Each insurance type adds three post-incremented sids, so the fifteen rows run
                // from the MaxField value up to 14 above it.
                int sid = System.Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                int[] insTypes = new int[] { 103, 104, 105, 109, 201 };
                foreach (int insType in insTypes)
                {
                    // This code is written with franshizM 0, while the other two derive it from
                    // their price.
                    cmdList.Add(string.Format(
      "insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},28,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
      sid++, "903570", insType, "مراقبت پرستاري به ازاي هر بيمار در تخت‌هاي ستاره دار ( از قبيل دياليز و شيمي درماني و غيره)", 89400, 0
      ));
                    // franshizM is the price minus 13559, so 19370-13559 writes 5811.
                    cmdList.Add(string.Format(
      "insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},28,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
      sid++, "903575", insType, "مراقبت پرستاري به ازاي هر بيمار در خدمات اسکوپي‌ها", 19370, 19370-13559
      ));
                    // Likewise 4470-3129 writes a franshizM of 1341.
                    cmdList.Add(string.Format(
      "insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},28,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
      sid++, "903580", insType, "مراقبت پرستاري در خدمات درمانگاهي سرپايي (به استثناي معاينه (ويزيت) سرپايي) به ازاي هر بيمار", 4470, 4470-3129
      ));
                }
                cmdList.Add("UPDATE tblVersion SET Version=104");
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
    }
}
