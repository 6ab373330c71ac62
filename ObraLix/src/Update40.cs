/*
 * Brings the database to version 40 with one batch of up to three commands. It inserts service
 * code 90001 into ServiceDetail2 when no row has that code. It adds the int column
 * StaffMedicalPlan to Prescription when that column is missing. It always sets tblVersion to 40.
 * The checks only append to cmdList, and nothing is written until the single ExecuteNonQuery at
 * the end. Any failure shows a numbered error and returns false.
 */
using DordeRa;
using BralaTix;
using System;
using System.Collections.Generic;
using System.Data;

namespace ObraLix
{
    static class Update40
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                string cmdText;

                cmdText = "select count(1) from ServiceDetail2 where scode='90001'";
                object serviceFound;
                if (!MedicalVars.DataConnection.ExecuteScalar(cmdText, out serviceFound))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                    return false;
                }

                if (Convert.ToInt32(serviceFound) == 0)
                {
                    // The new row takes the value MaxField returns. The increment of sID has no
                    // later reader in this method.
                    int sID = Convert.ToInt32(MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                    //ویزیت دندانپزشک
                    AddNirooVisit(ref cmdList, sID++, "90001", "ویزیت دندانپزشک");
                }

                //Prescription
                DataTable dtPS;
                // Reuses cmdText for a query that returns no rows. The empty table still lists
                // every column of Prescription for the Contains check.
                cmdText = "select * from Prescription where 1=2";
                if (!MedicalVars.DataConnection.ExecuteQuery(cmdText, out dtPS))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 532", ParizMessageIcon.Error, "Error 532");
                    return false;
                }
                if (!dtPS.Columns.Contains("StaffMedicalPlan"))
                {
                    cmdList.Add("alter table Prescription add StaffMedicalPlan int");
                }

                cmdList.Add("UPDATE tblVersion SET Version=40");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
        /// <summary>
        /// Uses the same insert shape as the visit helper in Update39, with insurance type 104 in
        /// place of 109.
        /// </summary>
        private static void AddNirooVisit(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},14,'{serviceCode}',104,'{serviceName}',0,0,0,1,1,0,0,0,0)");
        }
    }
}
