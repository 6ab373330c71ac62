/*
 * Switches on and reprices the ServiceDetail2 rows of insurancetype 104, group 45, whose scode has
 * the shape 86?00, then sets tblVersion to 58. Both statements run as one NonQuery batch with the
 * same 839 and 840 error handling as the other update steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MedicalResource;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update58
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                string ServiceSpecial = "7";
                int gid = 45;

                // Mid is 1-based, so the filter keeps five-character codes that start with 86 and
                // have 00 as fourth and fifth characters, such as 86100.
                cmdArray.Add(GetUpdateCommandText(gid, 928800, 1263600, ServiceSpecial, "Mid(scode, 1, 2)='86' and Mid(scode, 4, 2)='00' and Len(scode)=5"));

                cmdArray.Add("UPDATE tblVersion SET Version=58 WHERE ID=1");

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
        /// <summary>
        /// An empty ServiceSpecial is written as SQL null, and any other value, such as 7, becomes
        /// the quoted literal '7'. The where text is appended unchanged after the fixed
        /// insurancetype and gid tests.
        /// </summary>
        static string GetUpdateCommandText(int gid, int pricePublic, int priceSpecial, string ServiceSpecial, string where)
        {
            return string.Format(@"UPDATE ServiceDetail2 SET flag=True, pricePublic={0}, priceSpecial={1}, ServiceSpecial={2} 
                    WHERE insurancetype=104 and gid={3} and {4} ", pricePublic, priceSpecial, ServiceSpecial == "" ? "null" : "'" + ServiceSpecial + "'", gid, where);
        }
    }
}
