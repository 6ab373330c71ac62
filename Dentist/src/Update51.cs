/*
 * Upgrades the database to version 51 by inserting sixteen rows into servicedetail2 and then
 * recording the new version. ChangeDatabase reads the maximum of the sid field and hands
 * consecutive sids to AddToServiceDetail, which only appends an INSERT string to the shared list.
 * The whole list then goes to Database.NonQuery in one call. A false result shows error 839; an
 * exception is logged and shown as 840; in both cases the method returns false.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update51
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // Each call below receives the current maxID and then increments it, so the first
                // row gets exactly the value MaxField returned and each later row gets one more.
                // If 900 is returned, the sixteen rows take sids 900 to 915.
                int maxID = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                AddToServiceDetail(ref cmdArray, maxID++, "55175", "7 بالا راست 5 کاناله", 2918400, 3974400);
                AddToServiceDetail(ref cmdArray, maxID++, "55275", "7 بالا چپ 5 کاناله", 2918400, 3974400);
                AddToServiceDetail(ref cmdArray, maxID++, "55375", "7 پایین چپ 5 کاناله", 2918400, 3974400);
                AddToServiceDetail(ref cmdArray, maxID++, "55475", "7 پایین راست 5 کاناله", 2918400, 3974400);
                AddToServiceDetail(ref cmdArray, maxID++, "55185", "8 بالا راست 5 کاناله", 3110400, 4262400);
                AddToServiceDetail(ref cmdArray, maxID++, "55285", "8 بالا چپ 5 کاناله", 3110400, 4262400);
                AddToServiceDetail(ref cmdArray, maxID++, "55385", "8 پایین چپ 5 کاناله", 3110400, 4262400);
                AddToServiceDetail(ref cmdArray, maxID++, "55485", "8 پایین راست 5 کاناله", 3110400, 4262400);

                AddToServiceDetail(ref cmdArray, maxID++, "55112", "1 بالا راست 2 کاناله", 1251200, 1676800);
                AddToServiceDetail(ref cmdArray, maxID++, "55122", "2 بالا راست 2 کاناله", 1251200, 1676800);
                AddToServiceDetail(ref cmdArray, maxID++, "55132", "3 بالا راست 2 کاناله", 1251200, 1676800);
                AddToServiceDetail(ref cmdArray, maxID++, "55212", "1 بالا چپ 2 کاناله", 1251200, 1676800);
                AddToServiceDetail(ref cmdArray, maxID++, "55222", "2 بالا چپ 2 کاناله", 1251200, 1676800);
                AddToServiceDetail(ref cmdArray, maxID++, "55232", "3 بالا چپ 2 کاناله", 1251200, 1676800);
                AddToServiceDetail(ref cmdArray, maxID++, "55332", "3 پایین چپ 2 کاناله", 1251200, 1676800);
                AddToServiceDetail(ref cmdArray, maxID++, "55432", "3 پایین راست 2 کاناله", 1251200, 1676800);

                // The version stamp goes last in the list, after all the inserts that belong to
                // version 51.
                cmdArray.Add("UPDATE tblVersion SET Version=51");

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
        /// <summary>
        /// Builds one INSERT for gid 33 with insuranceType 104 from the given sid, code, name and
        /// two prices, and gives every other column the fixed value shown. Nothing runs until the
        /// list reaches NonQuery.
        /// </summary>
        private static void AddToServiceDetail(ref List<string> cmdArray,
            int id, string scode, string sname, int pricePublic, int priceSpecial)
        {
            cmdArray.Add($@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier) values(
                {id++},33,'{scode}','{sname}',104,
                0,30,0,0,1,
                1,0,0,0,{pricePublic},
                {priceSpecial},'3',0,0)");
        }
    }
}
