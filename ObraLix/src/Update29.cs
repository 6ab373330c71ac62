/*
 * Creates service group 24, inserts eight zero-priced ServiceDetail2 rows in that group under
 * insurance type 109, recodes the dialysis row that Update27 inserted and raises the version to
 * 29. All statements are queued and sent together to ExecuteNonQuery, with the group insert first
 * in the list, ahead of the rows that carry gid 24.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update29
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();
                cmdList.Add($"insert into Service(GID,gname,flag,ufllag,groupStatus) values(24,'{"خدمات کمیته امداد امام خمینی"}',1,0,2)");

                var sID = Convert.ToInt32(DordeRa.MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                // The eight rows take consecutive sids starting at the MaxField value, so with 500
                // they use 500 to 507. Codes 4051 and 4052 share one name but are separate rows.
                AddKomitehService(ref cmdList, sID++, "4010", "آندوسکوپی");
                AddKomitehService(ref cmdList, sID++, "4051", "نوار مغز");
                AddKomitehService(ref cmdList, sID++, "4052", "نوار مغز");
                AddKomitehService(ref cmdList, sID++, "4053", "نوار عضله EMG");
                AddKomitehService(ref cmdList, sID++, "5812", "نوار عصب NCV");
                AddKomitehService(ref cmdList, sID++, "3022", "تست ورزش");
                AddKomitehService(ref cmdList, sID++, "3060", "اکوکاردیوگرافی");
                AddKomitehService(ref cmdList, sID++, "3030", "فیزیوتراپی");

                // Matches every row whose scode is 75015, not one sid, and sets code 903610,
                // baseOnK 1 and prfK 5.11.
                cmdList.Add("UPDATE ServiceDetail2 SET scode='903610', baseOnK=1, prfK=5.11  WHERE scode='75015'");

                cmdList.Add("UPDATE tblVersion SET Version=29");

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
        /// Same insert shape as the Update28 helper, but with gid 24.
        /// </summary>
        private static void AddKomitehService(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},24,'{serviceCode}',109,'{serviceName}',0,0,0,1,1,0,0,0,0)");
        }
    }
}
