/*
 * Inserts four zero-priced visit rows into ServiceDetail2 with group 14 and insurance type 109,
 * renames the existing row with code 1010 in that group and type, and raises the version to 28.
 * New sids come from MaxField and are handed out in sequence, and every statement goes to
 * ExecuteNonQuery in one call.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update28
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                var sID = Convert.ToInt32(DordeRa.MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                // sID++ passes the current value and then increments, so if MaxField gave 500 the
                // four rows get sids 500, 501, 502 and 503.
                AddKomitehVisit(ref cmdList, sID++, "1012", "ویزیت + ارجاع پزشک خانواده");
                AddKomitehVisit(ref cmdList, sID++, "1013", "ویزیت داروئی پزشک خانواده");
                AddKomitehVisit(ref cmdList, sID++, "1014", "ویزیت آزمایشگاهی پزشک خانواده");
                AddKomitehVisit(ref cmdList, sID++, "1015", "ویزیت رادیولوژی پزشک خانواده");

                cmdList.Add("UPDATE servicedetail2 SET sname='ویزیت پزشک عمومی' WHERE gid=14 AND insuranceType=109 AND scode='1010'");

                cmdList.Add("UPDATE tblVersion SET Version=28");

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
        /// serviceName is placed between single quotes as given, so it must not contain one.
        /// </summary>
        private static void AddKomitehVisit(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},14,'{serviceCode}',109,'{serviceName}',0,0,0,1,1,0,0,0,0)");
        }
    }
}
