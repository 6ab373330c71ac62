/*
 * Upgrades the database to version 10 by passing six SQL statements as one batch to
 * Database.NonQuery on the data connection string. The statements add an MR column to PresDetail,
 * move the last digit of certain MG codes into MR, delete the matching ServiceDetail2 rows and
 * trim service names. A failed batch shows a warning, and an exception is also saved to a file.
 */
using System;
using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update10
    {
        public static bool ChangeDatabase()
        {
            try
            {
                // The size matches the six statements assigned below, and a seventh would throw
                // and end in Error 324.
                string[] s = new string[6];
                int i = 0;
                s[i++] = string.Format(@"ALTER TABLE PresDetail ADD MR Integer");
                s[i++] = string.Format(@"UPDATE PresDetail SET MR = 1");
                // For a code such as '46012', this gives MR 2 and MG '46011'.
                s[i++] = string.Format(@"UPDATE PresDetail SET MR = Val(Mid(MG,5,1)),
                    MG = Mid(MG,1,4)+'1'
                    where MG like '46'+'%'+'2' or MG like '47'+'%'+'2' 
                        or MG like '47'+'%'+'3' or MG like '63'+'%'+'2'");
                s[i++] = string.Format(@"Delete From ServiceDetail2
                    where scode like '46'+'%'+'2' or scode like '47'+'%'+'2' 
                        or scode like '47'+'%'+'3' or scode like '63'+'%'+'2'");
                s[i++] = string.Format(@"UPDATE ServiceDetail2
                    set sname = Mid(sname,1,len(sname)-6)
                    where scode like '46'+'%'+'1' or scode like '47'+'%'+'1' or scode like '63'+'%'+'1'");
                s[i++] = @"UPDATE tblVersion SET Version=10 WHERE ID=1";
                if (!BralaTix.Database.NonQuery(MedicalVars.dataConnectionString, s))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 323", ParizMessageIcon.Warning, "Error 323");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception e)
            {
                BralaTix.Error.SaveToFile(e, "Error 324");
                ParizMessage.ShowOkMessage("خطای شماره 324", ParizMessageIcon.Warning, "Error 324");
                return false;
            }
        }
    }
}
