/*
 * Upgrades the database to version 54 by inserting eight gid 55 rows into servicedetail2. Their
 * sids are consecutive, starting at the value read from MaxField. The version stamp goes into the
 * same Database.NonQuery batch. On failure the method returns false after showing error 839, or
 * after logging and showing 840 if an exception is thrown.
 */
using BralaTix;
using DordeRa;
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update54
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // If MaxField returns 900, the eight rows take sids 900 to 907.
                int maxID = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                //پالپوتومی و پالپکتومی موقت شیر 3 ریشه - همراه با پیش سازی 576 هزار تومان
                AddToServiceDetail(ref cmdArray, maxID++, "59150", "5 بالا راست");
                AddToServiceDetail(ref cmdArray, maxID++, "59250", "5 بالا چپ");
                AddToServiceDetail(ref cmdArray, maxID++, "59350", "5 پایین چپ");
                AddToServiceDetail(ref cmdArray, maxID++, "59450", "5 پایین راست");
                AddToServiceDetail(ref cmdArray, maxID++, "59170", "7 بالا راست");
                AddToServiceDetail(ref cmdArray, maxID++, "59270", "7 بالا چپ");
                AddToServiceDetail(ref cmdArray, maxID++, "59370", "7 پایین چپ");
                AddToServiceDetail(ref cmdArray, maxID++, "59470", "7 پایین راست");

                // Stamped last, after the eight inserts.
                cmdArray.Add("UPDATE tblVersion SET Version=54");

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
        /// Only sid, code and name vary. Every row gets pricePublic 576000, priceSpecial 768000 and
        /// insuranceType 104. franshizP and basedOnK are 0 here, while the helper in Update51 sets
        /// them to 30 and 1.
        /// </summary>
        private static void AddToServiceDetail(ref List<string> cmdArray,
            int sid, string scode, string sname)
        {
            cmdArray.Add($@"insert into servicedetail2(sid,gid,scode,sname,insuranceType,
                sprice,franshizP,franshizM,K,basedOnK,
                flag,consumable,oldK,K9205,pricePublic,
                priceSpecial,serviceSpecial,janbazService,Soldier) values(
                {sid++},55,'{scode}','{sname}',104,
                0,0,0,0,0,
                1,0,0,0,576000,
                768000,'3',0,0)");
        }

    }
}
