/*
 * Upgrades the database to version 53 by adding a visitType column to servicedetail2 and filling
 * it for the rows with gid 51 and insuranceType 104. It reads those rows first, then queues the
 * ALTER, one UPDATE per row and the version stamp for a single Database.NonQuery call.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;
using System.Data;

namespace Dentist
{
    static class Update53
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The ALTER must stay ahead of the UPDATEs in the list, because they write the
                // column it creates.
                cmdArray.Add("alter table servicedetail2 add visitType int");

                //ریخته گری کامپوزیت
                string query = "select * from servicedetail2 where insuranceType=104 and gid=51 order by sid";
                // Values are matched to rows by position in sid order: the lowest sid gets 1, the
                // next gets 3, and so on. An eighth row would index past the array and end in the
                // catch as error 840.
                int[] visitType = { 1, 3, 1, 2, 2, 1, 2 };
                DataTable dt = new DataTable();
                if (!Database.Query(MedicalVars.dataConnectionString, query, out dt))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.ninja, "Error 839");
                    return false;
                }
                int i = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    int sid = Convert.ToInt32(dr["sid"]);
                    cmdArray.Add($@"update servicedetail2 set visitType={visitType[i++]} where sid={sid}");
                }

                cmdArray.Add("UPDATE tblVersion SET Version=53");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.ninja, "Error 839");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.ninja, "Error 840");
                return false;
            }
        }
    }
}
