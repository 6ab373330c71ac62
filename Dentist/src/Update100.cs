/*
 * Rewrites service codes in ServiceDetail2 and marks the database as version 100. It selects
 * five-character codes in group 54 that start with "53" and have 7 or 8 as their third character.
 * It then swaps that character, so "53712" becomes "53812" and "53805" becomes "53705". All the
 * updates and the version write are sent together in one NonQuery batch.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;
using System.Data;

namespace Dentist
{
    static class Update100
    {
        public static bool ChangeDatabase()
        {
            List<string> sqlArr;
            string sqlStr;

            DataTable dt;

            try
            {
                sqlArr = new List<string>();
                // Mid is 1-based, so Mid(scode, 3, 1) is the third character. The C# Substring(2,
                // 1) below is 0-based and reads the same character.
                sqlStr = "select sid,scode from ServiceDetail2 where gid=54 and Mid(scode, 1, 2)='53' and (Mid(scode, 3, 1)='7' or Mid(scode, 3, 1)='8') and Len(scode)=5";
                if (Database.Query(MedicalVars.dataConnectionString, sqlStr, out dt) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                // Every new code comes from this one snapshot, and each update targets its row by
                // sid. A code turned from 7 into 8 is therefore never read again and swapped back
                // within the same run.
                foreach (DataRow dr in dt.Rows)
                {
                    int sid = Convert.ToInt32(dr["sid"]);
                    string scode = Convert.ToString(dr["scode"]);                    
                    if (Convert.ToString(scode.Substring(2, 1)) == "7")
                    {
                        scode = "538" + scode.Substring(3);
                    }
                    else
                    {
                        scode = "537" + scode.Substring(3);
                    }
                    sqlArr.Add(string.Format("update ServiceDetail2 set scode='{0}' where sid={1}", scode.Replace("'", "''"),sid));
                }

                // The version write is the last command of the batch. The method returns false
                // whenever NonQuery reports failure.
                sqlArr.Add("UPDATE tblVersion SET Version=100 WHERE ID=1");

                if (Database.NonQuery(MedicalVars.dataConnectionString, sqlArr.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 827", ParizMessageIcon.Error, "Error 827");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 828");
                ParizMessage.ShowOkMessage("خطای شماره 828", ParizMessageIcon.Error, "Error 828");
                return false;
            }
        }
    }
}
