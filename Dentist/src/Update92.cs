/*
 * Moves the database to version 92 by generating sixteen ServiceDetail2 rows for insurance type
 * 104 in gid 77: one for each of four jaw parts and four surface counts on tooth 7. The loops
 * build each scode and name from their counters. The sid values are counted up from one MaxField
 * read, and all inserts plus the version bump go in one NonQuery batch.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update92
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
                for (int part = 1; part <= 4; part++)
                {
                    // The tooth loop runs once, for tooth 7 only.
                    for (int tooth = 7; tooth <= 7; tooth++)
                    {
                        for (int surface = 1; surface <= 4; surface++)
                        {
                            // For example, part 2, tooth 7 and surface 3 give scode 40273 and a
                            // name made of 7, the second jaw text, 3 and the surface suffix. The
                            // same row gets fk_groupPrice 109, from 106 + 3.
                            select = "40" + part.ToString() + tooth.ToString() + surface.ToString();
                            name = tooth.ToString() + " " + jaw[part - 1] + " " + surface.ToString() + " سطحی";
                            cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                                values({0},77,'{1}',104,'{2}',1,'2',0,{3},0)", sid++, select, name, 106 + surface));
                        }
                    }
                }
                // Unlike the earlier versions, this bump changes only the tblVersion row with ID
                // 1.
                cmdArray.Add("UPDATE tblVersion SET Version=92 WHERE ID=1");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    // A failed batch is reported here as error 839.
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
