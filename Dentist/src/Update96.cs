/*
 * Builds an ordered list of SQL commands that adds cost rows for cost group codes 130 and 131
 * under cost versions 20, 21, 25 and 26. It then repoints matching ServiceDetail2 rows to those
 * two groups and stamps the schema version as 96. The helper only formats one insert and appends
 * it to the shared list, and ChangeDatabase passes the finished array to Database.NonQuery in one
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;
using System.Linq.Expressions;
using MedicalResource;

namespace Dentist
{
    static class Update96
    {
        /// <summary>
        /// Returns true only when NonQuery reports success. A false return or any exception shows a
        /// numbered message and yields false. Commands are only collected until the final call.
        /// </summary>
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                //خدمات سال 99 --> نسخه 20 دولتی
                InsertIntoTbNirooCostGroup(ref cmdArray, 130, 20, 65800, 98700);//روکش فلزی چینی
                InsertIntoTbNirooCostGroup(ref cmdArray, 131, 20, 47000, 70500);//بریج فلزی چینی
                                                                        
                //خدمات سال 99 --> نسخه 21 خصوصی
                InsertIntoTbNirooCostGroup(ref cmdArray, 130, 21, 93800, 140700);//روکش فلزی چینی
                InsertIntoTbNirooCostGroup(ref cmdArray, 131, 21, 67000, 100500);//بریج فلزی چینی
                                                                         
                //خدمات سال 99 --> نسخه 25 دولتی همزمان
                InsertIntoTbNirooCostGroup(ref cmdArray, 130,25, 75600, 113400);//روکش فلزی چینی
                InsertIntoTbNirooCostGroup(ref cmdArray, 131, 25, 54000, 81000);//بریج فلزی چینی
                                                                         
                //خدمات سال 99 --> نسخه 26 خصوصی همزمان
                InsertIntoTbNirooCostGroup(ref cmdArray, 130, 26, 75600, 113400);//روکش فلزی چینی
                InsertIntoTbNirooCostGroup(ref cmdArray, 131, 26, 54000, 81000);//بریج فلزی چینی
                                                                        
                // Rows with gid 60 and insurance type 104 whose sname contains the pattern move to
                // group 131, and the NOT LIKE twin on the next line moves the others to group 130.
                // Both clear priceTotal and set the same ServiceSpecial list.
                cmdArray.Add(@"UPDATE ServiceDetail2 SET fk_groupPrice=131, priceTotal=0, ServiceSpecial='1-2-3-4-5-6-7-8' where gid=60 and insuranceType=104 AND sname LIKE '%پروتز%'");
                cmdArray.Add(@"UPDATE ServiceDetail2 SET fk_groupPrice=130, priceTotal=0, ServiceSpecial='1-2-3-4-5-6-7-8' where gid=60 and insuranceType=104 AND sname not LIKE '%پروتز%'");
                // The version stamp is appended after every data change in the list.
                cmdArray.Add("UPDATE tblVersion SET Version=96");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception er)
            {
                Error.SaveToFile(er, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", default(ParizMessageIcon), "Error 840");
                return false;
            }
        }
        /// <summary>
        /// When specialCost is null the SpecialCost column repeats publicCost. For example, (130,
        /// 20, 65800, 98700) yields values(130,20,65800,98700), while omitting the last argument
        /// would yield values(130,20,65800,65800).
        /// </summary>
        static void InsertIntoTbNirooCostGroup(ref List<string> cmdArray, int costGroupCode, int costVersion, int publicCost, int? specialCost = null)
        {
            var cmd = string.Format(@"insert into TbNirooCostGroup(CostGroupCode,CostVersion,PublicCost,SpecialCost) values({0},{1},{2},{3})",
                          costGroupCode, costVersion, publicCost, (specialCost == null) ? publicCost : specialCost);
            cmdArray.Add(cmd);
        }
    }
}
