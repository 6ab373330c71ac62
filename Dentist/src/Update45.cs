/*
 * Moves the database to version 45 by adding insurer 103 next to insurer 105. It adds the insurer
 * and its detail row, tags priceGroup rows with an insurer code, and adds two fixed-price visit
 * groups (1010 and 1020) plus one type-103 visit service. It then adds a b103 column to Service
 * that enables only group 51. The sid is read with MaxField before the batch, and all statements
 * then run in one Database.NonQuery call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update45
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add(string.Format("insert into insurance(id,name,franshiz,flag) values(103,'{0}',30,1)", "تأمین اجتماعی"));
                cmdArray.Add(string.Format("insert into insuranceDetail(id,bname,fk_insurance,fordoctor,flag) values(103,'{0}',103,1,1)", "تأمین اجتماعی"));

                #region "Add Service to PriceGroup"
                cmdArray.Add("ALTER TABLE priceGroup ADD insurerCode int");
                // This runs before the inserts below, so only groups that already existed get 105.
                // The new groups set insurerCode 103 explicitly.
                cmdArray.Add("UPDATE priceGroup SET insurerCode = 105");
                // The two price arguments fill governmentPrice and privatePrice. k is 0 and
                // basedOnK is 0, so these groups are priced by fixed amounts.
                AddServiceToPriceGroup(ref cmdArray, 1010, "ویزیت عمومی", "", 92000, 165000);
                AddServiceToPriceGroup(ref cmdArray, 1020, "ویزیت متخصص", "", 115000, 260000);
                #endregion

                // MaxField is read now, before any queued statement runs. The visit insert gets
                // that value, and sid is then incremented.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");

                #region "Add Visit to ServiceDetai2"
                AddToServiceDetail(ref cmdArray, sid++, "99196", "ویزیت دندانپزشک", 1010);
                #endregion

                cmdArray.Add("ALTER TABLE Service ADD b103 bit");
                // The two updates together give every Service row a b103 value: 1 for id 51 and 0
                // for all the rest.
                cmdArray.Add("UPDATE Service SET b103 = 1 WHERE id=51");
                cmdArray.Add("UPDATE Service SET b103 = 0 WHERE id<>51");
                cmdArray.Add("UPDATE tblVersion SET Version=45");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Warning, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Warning, "Error 840");
                return false;
            }
        }
        /// <summary>
        /// Every group added this way has k=0, basedOnK=0, insurerCode 103 and flag=1.
        /// </summary>
        static void AddServiceToPriceGroup(ref List<string> cmdArray, int id, string gname, string gcomment, int governmentPrice, int privatePrice)
        {
            cmdArray.Add(String.Format(
                @"insert into priceGroup(gid,gname,gcomment,governmentPrice,privatePrice,k,basedOnK,insurerCode,flag)
                values({0},'{1}','{2}',{3},{4},0,0,103,1)"
                    , id, gname, gcomment, governmentPrice, privatePrice));
        }
        /// <summary>
        /// Always inserts into group 51 as an active, non-consumable type-103 row. The caller
        /// chooses the sid, code, name and price group.
        /// </summary>
        static void AddToServiceDetail(ref List<string> cmdArray, int id, string scode, string sname, int groupPrice)
        {
            cmdArray.Add(String.Format(
                @"insert into servicedetail2(sid,gid,scode,sname,insuranceType,flag,fk_groupPrice,consumable) values(
                 {0},51,'{1}','{2}',103,True,{3},0)"
                , id++, scode, sname, groupPrice));
        }
    }

}
