/*
 * Moves the database to version 93 by adding eight ServiceDetail2 rows for insurance type 104.
 * Four are two-root entries on tooth 3 in gid 31, one per jaw part, and four are fixed entries in
 * gid 10. Each row takes the next sid counted up from a single MaxField read. All inserts and the
 * version bump run as one NonQuery batch, and a failure is reported as error 839.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update93
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                string select;
                string name;
                string[] jaw = new string[] { "بالا راست", "بالا چپ", "پایین چپ", "پایین راست" };
                int sid = (int)BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, "servicedetail2", "sid");
                // Only the part counter varies here; the tooth and root loops each run once, for 3
                // and 2.
                for (int part = 1; part <= 4; part++)
                {
                    for (int tooth = 3; tooth <= 3; tooth++)
                    {
                        for (int root = 2; root <= 2; root++)
                        {
                            // For example, part 4 gives scode 53432 with the fourth jaw text in
                            // the name. All four rows share ServiceSpecial '3-7' and fk_groupPrice
                            // 45.
                            select = "53" + part.ToString() + tooth.ToString() + root.ToString();
                            name = tooth.ToString() + " " + jaw[part - 1] + " " + root.ToString() + " کاناله";
                            cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                                values({0},31,'{1}',104,'{2}',1,'3-7',0,{3},0)", sid++, select, name, 45));
                        }
                    }
                }
                // The sid keeps counting from the loop above, so these four gid 10 rows follow the
                // gid 31 rows with no gap. Their sid order follows the order written (25104,
                // 25105, 25101, 25103), not scode order.
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                                values({0},10,'{1}',104,'{2}',1,'7-8',0,{3},0)", sid++, "25104", "نهفته در نسج نرم سومین دندان اضافه", 79));
                // These rows alternate between fk_groupPrice 79 and 81, and all carry
                // ServiceSpecial '7-8'.
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                                values({0},10,'{1}',104,'{2}',1,'7-8',0,{3},0)", sid++, "25105", "نهفته در نسج سخت سومین دندان اضافه", 81));
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                                values({0},10,'{1}',104,'{2}',1,'7-8',0,{3},0)", sid++, "25101", "نهفته در نسج نرم دومین دندان اضافه", 79));
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                                values({0},10,'{1}',104,'{2}',1,'7-8',0,{3},0)", sid++, "25103", "نهفته در نسج سخت دومین دندان اضافه", 81));
                // Like Update92, the bump changes only the tblVersion row with ID 1.
                cmdArray.Add("UPDATE tblVersion SET Version=93 WHERE ID=1");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 839", BralaTix.ParizMessageIcon.Error, "Error 839");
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
