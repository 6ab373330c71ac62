/*
 * For one customer code only, and only when no ServiceDetail2 row has code 701715 or 701655,
 * creates service group 26 and inserts those two codes once for each of four insurers. Every
 * database then gets its version raised to 35. The count query runs at once, while the inserts are
 * queued and sent with the version update in one ExecuteNonQuery call.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;

    // Single transaction
    internal static class Update35
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                var customerCode = DordeRa.CenterInf.customerCode;
                if (customerCode == "P24877")
                {
                    var query = "select count(*) from servicedetail2 where scode = '701715' or scode = '701655'";
                    // A failed count shows error 577 and returns false before anything is sent.
                    if (!DordeRa.MedicalVars.DataConnection.ExecuteScalar(query, out object ans))
                    {
                        ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                        return false;
                    }

                    int count = Convert.ToInt32(ans);
                    // A count of 1 or more, from either code, skips all inserts, so no group 26 is
                    // added.
                    if (count == 0)
                    {
                        cmdList.Add($"insert into Service(GID,gname,flag,groupStatus) values(26,'{"سونوگرافی"}',1,2)");

                        var sID = Convert.ToInt32(DordeRa.MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                        var insurerList = new int[] { 103, 104, 105, 109 };
                        // Two rows per insurer give eight in all; with a MaxField value of 500,
                        // insurer 103 gets 500 and 501, 104 gets 502 and 503, 105 gets 504 and
                        // 505, and 109 gets 506 and 507.
                        foreach (var insurer in insurerList)
                        {
                            AddServiceCode(ref cmdList, sID++, "701715", "سونوگرافي  حاملگي،( شامل سن، وضع جفت، جنين و ضربان قلب)", 3.5, 1.5, insurer);
                            AddServiceCode(ref cmdList, sID++, "701655", "سونوگرافي رحم و تخمدان از راه شکم – لگن", 3, 1.2, insurer);
                        }
                    }
                }

                // This is queued whether or not the customer branch added anything, so other
                // customers only get the version change.
                cmdList.Add("UPDATE tblVersion SET Version=35");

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
        /// prfK and tecK are formatted with the invariant culture so the decimal point is a dot. The
        /// names contain no single quotes, which the unescaped insert relies on.
        /// </summary>
        private static void AddServiceCode(ref List<string> cmdList, int serviceID, string serviceCode, string serviceName, double prfK, double tecK, int insurer)
        {
            cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery)
                VALUES({serviceID},26,'{serviceCode}',{insurer},'{serviceName}',0,0,0,1,1,{prfK.ToString(System.Globalization.CultureInfo.InvariantCulture)},{tecK.ToString(System.Globalization.CultureInfo.InvariantCulture)},0,0)");
        }
    }
}
