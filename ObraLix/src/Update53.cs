/*
 * Makes sure service group 26 exists in Service, adds two codes to it in ServiceDetail2, and sets
 * version 53. The group insert is appended only when a count finds no group 26. AddServiceDetail
 * writes four rows per code, one for each insurance type, and the caller moves its own id forward
 * by four between codes. All commands run in one ExecuteNonQuery batch.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;
using ObraLix.RVU;

namespace ObraLix
{
    static class Update53
    {
        #region Version 53
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                //کد خدمت سونوگرافی
                string cmdText = "select count(*) from Service where GID = 26";
                object gResult;
                if (!MedicalVars.DataConnection.ExecuteScalar(cmdText, out gResult))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                int gCount = Convert.ToInt32(gResult);

                if (gCount == 0)
                {
                    // The new group gets flag 0 and groupStatus 2. If group 26 already exists,
                    // nothing is inserted and the detail rows join the existing group.
                    cmdList.Add(string.Format("insert into Service(GID,gname,flag,groupStatus) values(26,'{0}',0,2)", "سونوگرافی"));
                }

                int serviceID = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                //TCD
                AddServiceDetail(ref cmdList, serviceID, "701865", "سونوگرافي داپلرترانس كرانيال (TCD)", 6, 3);

                // Moves past the four rows of the first code. With MaxField at 100, the first code
                // uses 100 to 103 and the second uses 104 to 107.
                serviceID += 4;
                //TCCS
                AddServiceDetail(ref cmdList, serviceID, "701870", "سونوگرافي TCCS(اسکن دوبلکس شريان هاي خارج مغزي شامل کاروتيد و ورتبرال دو طرفه و وريدهاي گردني همراه با رويت پارانشيم و هسته هاي مغزي)", 8, 4);

                cmdList.Add("UPDATE tblVersion SET Version=53");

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
        /// serviceID is passed by value, so the increments in the loop are lost on return, and the
        /// caller must advance its copy itself.
        /// </summary>
        private static void AddServiceDetail(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName, double prfK, double tecK)
        {
            int[] inspuransones = new int[] { 103, 104, 105, 109 };//Types of insurances which this code wants to be added.

            // The loop runs once per array entry. Adding an insurance type to the array also
            // changes how far the caller must move serviceID between codes.
            foreach (int ins in inspuransones)
            {
                cmdList.Add(string.Format(@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,RVU3)
                    VALUES({0},26,'{1}',{2},'{3}',0,0,0,1,1,{4},{5},0,0,1)", serviceID++, serviceCode, ins, serviceName, prfK, tecK));
            }
        }
        #endregion Version 53
    }
}
