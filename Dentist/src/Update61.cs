/*
 * Swaps third digits 7 and 8 in the five-character group 54 service codes that begin with 53, then
 * sets tblVersion to 61. Codes are read first, and each rewrite becomes its own UPDATE keyed by
 * sid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MedicalResource;
using BralaTix;
using DordeRa;
using System.Data;

namespace Dentist
{
    static class Update61
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                string query = "select sid,scode from ServiceDetail2 where gid=54 and Mid(scode, 1, 2)='53' and (Mid(scode, 3, 1)='7' or Mid(scode, 3, 1)='8') and Len(scode)=5";
                DataTable dt = null;
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Stop, "Error 839");
                    return false;
                }
                foreach (DataRow row in dt.Rows)
                {
                    int sid = Convert.ToInt32(row["sid"]);
                    string scode = Convert.ToString(row["scode"]);
                    // Substring is 0-based, so index 2 is the third character: 53712 becomes 53812
                    // and 53845 becomes 53745. Each UPDATE targets one sid, so the swap does not
                    // depend on statement order.
                    if (scode.Substring(2, 1) == "7")
                        scode = "538" + scode.Substring(3);
                    else
                        scode = "537" + scode.Substring(3);
                    cmdArray.Add(string.Format("update ServiceDetail2 set scode='{0}' where sid={1}", scode.Replace("'", "''"), sid));
                }
                // When no rows match, only this version update runs.
                cmdArray.Add("UPDATE tblVersion SET Version=61 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Stop, "Error 839");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Stop, "Error 840");
                return false;
            }
        }
    }

}
