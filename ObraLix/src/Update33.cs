/*
 * Adds one referral visit in group 14 for insurance type 109 and adds the IsDual bit to
 * prescription. It then creates service group 25, inserts six blood bank rows in it under
 * insurance type 104 and raises the version to 33. One sID counter runs through both helpers, so
 * the visit and the blood rows take consecutive sids, and all statements go to ExecuteNonQuery
 * together.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ObraLix
{
    // Single transaction
    internal static class Update33
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                var sID = Convert.ToInt32(DordeRa.MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                // The visit takes the first sid; with a MaxField value of 500 it gets 500 and the
                // blood rows get 501 to 506.
                AddVisit(ref cmdList, sID++, "3030", "معرفی به فیزیوتراپی");

                cmdList.Add("ALTER TABLE prescription ADD IsDual Bit");

                // The group insert must come before the rows that reference gid 25; unlike
                // Update29, it sets no ufllag value.
                cmdList.Add($"insert into Service(GID,gname,flag,groupStatus) values(25,'{"بانک خون"}',1,2)");
                // The two numbers are the prfK and tecK values written to the row, here 1 and 2.5.
                AddBloodCode(ref cmdList, sID++, "802652", "گلبول قرمز متراکم", 1, 2.5);
                AddBloodCode(ref cmdList, sID++, "802656", "پلاسما FFP", 0.7, 1.5);
                AddBloodCode(ref cmdList, sID++, "802658", "کرایوی خون", 0.7, 1.5);
                AddBloodCode(ref cmdList, sID++, "802654", "پلاکت رندوم", 1, 1.5);
                AddBloodCode(ref cmdList, sID++, "802676", "گلبول قرمز شسته شده", 2, 3);
                AddBloodCode(ref cmdList, sID++, "802660", "گلبول قرمز با حذف لکوسیت", 2, 4);

                cmdList.Add("UPDATE tblVersion SET Version=33");

                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }

        /// <summary>
        /// Writes a zero-priced row with gid 14 and insurance type 109, the same shape as the
        /// Update28 visits.
        /// </summary>
        private static void AddVisit(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},14,'{serviceCode}',109,'{serviceName}',0,0,0,1,1,0,0,0,0)");
        }

        /// <summary>
        /// prfK and tecK are placed into the SQL with the invariant culture's ToString, so the
        /// decimal mark is always a dot and the VALUES list keeps its shape.
        /// </summary>
        private static void AddBloodCode(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName, double prfK, double tecK)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},25,'{serviceCode}',104,'{serviceName}',0,0,0,1,1,{prfK.ToString(CultureInfo.InvariantCulture)},{tecK.ToString(CultureInfo.InvariantCulture)},0,0)");
        }
    }
}
