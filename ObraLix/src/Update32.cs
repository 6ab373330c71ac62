/*
 * Inserts two ServiceDetail2 rows in group 8 under insurance type 104, each priced 37100, and
 * raises the version to 32 in one ExecuteNonQuery call.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update32
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                // The MaxField value is the first sid used; with 500 the rows get 500 and 501.
                var sID = Convert.ToInt32(DordeRa.MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));
                AddService(ref cmdList, sID++, "90500", "تأیید پزشک معتمد");
                AddService(ref cmdList, sID++, "90501", "رد تأیید پزشک معتمد");

                cmdList.Add("UPDATE tblVersion SET Version=32");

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
        /// Unlike the other helpers in these updates, this one writes a fixed sprice of 37100
        /// instead of 0. serviceName is inserted between quotes as given and must not contain a
        /// single quote.
        /// </summary>
        private static void AddService(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},8,'{serviceCode}',104,'{serviceName}',37100,0,0,1,1,0,0,0,0)");
        }
    }
}
