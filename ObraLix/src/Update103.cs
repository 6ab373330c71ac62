/*
 * Queues one ServiceDetail2 row with code 901919 in group 8 for each of five insurance types, then
 * the version update to 103, and runs the list in one ExecuteNonQuery call. A false result shows
 * error 577. An exception is logged to file and shown as error 578. Both cases return false.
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
    static class Update103
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdList = new List<string>();
                // خدمات جديد
                int sid = System.Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                int[] insTypes = new int[] { 103, 104, 105, 109, 201 };
                foreach (int insType in insTypes)
                {
                    // The {1} placeholder fills both scode and outputcode with the same code.
                    cmdList.Add(string.Format(
                        "insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype,franshizM) values({0},8,'{1}',{2},'{3}',{4},1,1,'{1}',1,{5})",
                        sid++, "901919", insType, "بی حسی موضعی", 654000, 196200
                        ));
                }


                cmdList.Add("UPDATE tblVersion SET Version=103");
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
