/*
 * Builds one batch of SQL commands that changes insurer-104 service rows, adds two services,
 * renames two services, adds Niroo cost groups 126 to 129 when they are absent, points four
 * service codes at those groups and sets the version to 89. The commands are collected in cmdArray
 * and sent together in a single NonQuery call at the end, while the sid lookup and the count query
 * run earlier as separate calls. InsertIntoTbNirooCostGroup only appends command text to that
 * shared list. Each failure shows a numbered error message and returns false, and an exception is
 * also saved to a file.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update89
    {
        /// <summary>
        /// Must run before Update90, because the flag reset below reads flag98, and Update90 drops
        /// that column.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                cmdArray.Add("update service set b104=1 where id=10");
                // Turns off insurer-104 rows whose flag98 is 0. Rows with flag already 0 are left
                // alone.
                cmdArray.Add("UPDATE serviceDetail2 set flag=0 where insuranceType=104 and flag98=0 and flag<>0");
                // The first insert below uses the returned value itself, and the second uses that
                // value plus one, because sid++ increments after use. For example, a returned 500
                // gives the new rows sid 500 and 501.
                long sid = BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, "servicedetail2", "sid");
                // Both new rows share gid 10, insurer 104, flag 1 and ServiceSpecial '7-8'. They
                // differ only in scode, name and fk_groupPrice, which is 79 for the first and 81
                // for the second.
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                    values({0},10,'{1}',104,'{2}',1,'7-8',0,{3},0)", sid++, "25100", "نهفته در نسج نرم", 79));
                cmdArray.Add(string.Format(@"insert into serviceDetail2(sid,gid,scode,insuranceType,sname,flag,ServiceSpecial,janbazService,fk_groupPrice,Soldier)
                    values({0},10,'{1}',104,'{2}',1,'7-8',0,{3},0)", sid++, "25102", "نهفته در نسج سخت", 81));
                // The rename matches on scode alone, so it changes every row with that code,
                // whatever its gid or insurance type.
                cmdArray.Add(string.Format("UPDATE serviceDetail2 set sname='{0}' where scode='36100'", "بروساژ و فلورایدتراپی فک بالا"));
                cmdArray.Add(string.Format("UPDATE serviceDetail2 set sname='{0}' where scode='36200'", "بروساژ و فلورایدتراپی فک پایین"));
                // Checks for existing cost groups above 125, so that reruns do not insert groups
                // 126 to 129 twice.
                string select = @"select count(*) from TbNirooCostGroup where CostGroupCode > 125";
                object result = null;
                // Returning here drops every command already collected in cmdArray, because none
                // of them has been sent yet.
                if (!BralaTix.Database.ExecuteScalar(DordeRa.MedicalVars.dataConnectionString, select, out result))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 333", BralaTix.ParizMessageIcon.Error, "Error 333");
                    return false;
                }
                // Groups 126 to 129 are inserted all together or not at all. Each one gets
                // versions 20 to 24, which makes 20 rows.
                if (Convert.ToInt32(result) == 0)
                {
                    // No specialCost is passed, so each row stores the same value as both
                    // PublicCost and SpecialCost. Groups 127 and 128 receive identical figures.
                    InsertIntoTbNirooCostGroup(ref cmdArray, 126, 20, 149616);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 126, 21, 354960);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 126, 22, 237600);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 126, 23, 246960);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 126, 24, 206640);

                    InsertIntoTbNirooCostGroup(ref cmdArray, 127, 20, 226502);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 127, 21, 537370);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 127, 22, 359700);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 127, 23, 373870);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 127, 24, 312830);

                    InsertIntoTbNirooCostGroup(ref cmdArray, 128, 20, 226502);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 128, 21, 537370);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 128, 22, 359700);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 128, 23, 373870);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 128, 24, 312830);

                    InsertIntoTbNirooCostGroup(ref cmdArray, 129, 20, 90050);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 129, 21, 214430);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 129, 22, 143020);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 129, 23, 149130);
                    InsertIntoTbNirooCostGroup(ref cmdArray, 129, 24, 124490);
                }
                // These updates run even when the groups already exist, so the four codes always
                // point at 126 to 129.
                cmdArray.Add("UPDATE serviceDetail2 set fk_groupPrice=126 where gid=1 and insuranceType=104 and scode='0070310'");
                cmdArray.Add("UPDATE serviceDetail2 set fk_groupPrice=127 where gid=1 and insuranceType=104 and scode='0070350'");
                cmdArray.Add("UPDATE serviceDetail2 set fk_groupPrice=128 where gid=1 and insuranceType=104 and scode='0070355'");
                cmdArray.Add("UPDATE serviceDetail2 set fk_groupPrice=129 where gid=1 and insuranceType=104 and scode='700065'");
                // The version row is changed in the same batch as the data changes, so it is only
                // written when the batch is submitted.
                cmdArray.Add("UPDATE tblVersion SET Version=89");
                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // This also catches a result that Convert.ToInt32 cannot convert, and the error
                // number here differs from the one used for the query failures above.
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }
        /// <summary>
        /// Appends one insert to cmdArray. When specialCost is null, SpecialCost is set to the
        /// public cost. For example, (126, 20, 149616) stores 149616 in both columns.
        /// </summary>
        private static void InsertIntoTbNirooCostGroup(ref List<string> cmdArray, int costGroupCode, int costVersion, int publicCost, int? specialCost = null)
        {
            string select = string.Format("insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost) values({0},{1},{2},{3})",
                            costGroupCode, costVersion, publicCost, specialCost == null ? publicCost : specialCost);
            cmdArray.Add(select);
        }
    }
}
