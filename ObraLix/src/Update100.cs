/*
 * Adds one service row with code 00624 for insurance type 104 to ServiceDetail2 and sets the
 * stored database version to 100. The insert and the version update are collected in a list and
 * sent in one ExecuteNonQuery call. A false result shows error 577 and an exception is logged and
 * shows error 578. Both cases return false.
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
    static class Update100
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdList = new List<string>();
                // هپارين 5000
                int sid = System.Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                int[] insTypes = new int[] { 104 };
                // Added for insurance type 104 only, so the loop runs once.
                foreach (int insType in insTypes)
                {
                    // The code 00624 fills both scode and outputcode through the shared {1}
                    // placeholder, and the price 286800 goes straight into the SQL text.
                    cmdList.Add(string.Format(
                        "insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype) values({0},27,'{1}',{2},'{3}',{4},1,1,'{1}',1)",
                        sid++, "00624", insType, "هپارین 5000", 286800, "00624"
                        ));
                }

                // The bump is queued after the insert so both run in the same batch.
                cmdList.Add("UPDATE tblVersion SET Version=100");
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is written to file before the message box appears, so the cause is
                // kept even after the user closes it.
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }
    }
}
