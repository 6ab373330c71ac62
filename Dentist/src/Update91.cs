/*
 * Moves the database to version 91 by adding four ServiceDetail2 rows for insurance type 104 in
 * gid 33, with scodes 55161, 55261, 55361 and 55461. The sid values come from one MaxField read on
 * the sid column taken before any insert. The four rows and the version bump go in one NonQuery
 * batch.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update91
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // The sid is read once and then counted up in C#, so the values assume no other
                // servicedetail2 rows are added before the batch runs.
                long sid = BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, "servicedetail2", "sid");
                // sid++ gives the current value to this row and then adds 1, so the four rows get
                // consecutive sid values in the order written. All four share flag 1,
                // ServiceSpecial '3' and fk_groupPrice 29.
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                    values({0},33,'{1}',104,'{2}',1,'3',0,{3},0)", sid++, "55161", "6 بالا راست 1 کاناله", 29));
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                    values({0},33,'{1}',104,'{2}',1,'3',0,{3},0)", sid++, "55261", "6 بالا چپ 1 کاناله", 29));
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                    values({0},33,'{1}',104,'{2}',1,'3',0,{3},0)", sid++, "55361", "6 پایین چپ 1 کاناله", 29));
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                    values({0},33,'{1}',104,'{2}',1,'3',0,{3},0)", sid++, "55461", "6 پایین راست 1 کاناله", 29));

                cmdArray.Add("UPDATE tblVersion SET Version=91");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
    }
}
