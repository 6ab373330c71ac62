/*
 * Moves the database to version 49 by adding a Soldier bit column to ServiceDetail2. Every
 * existing row gets 0 in that column, and two type-104 visit services in group 51 are inserted
 * with Soldier set to 1. The sid is read with MaxField before the batch runs, and the ALTER,
 * update, inserts and version stamp then execute in that order in one NonQuery call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update49
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();
                // This runs before the ALTER is queued, so it reads the table as it stands before
                // this version. The first insert gets the returned value and the second gets that
                // value plus one.
                int sid = (int)Database.MaxField(MedicalVars.dataConnectionString, "servicedetail2", "sid");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD Soldier bit");
                // Without this update the existing rows would hold no value in the new column. It
                // must come before the inserts, which set soldier=1 themselves.
                cmdArray.Add("UPDATE ServiceDetail2 SET soldier=0");
                // Both rows share code 90000 with zero total and patient prices and differ only in
                // name.
                cmdArray.Add(String.Format(
                    @"Insert into servicedetail2(sid,gid,scode,sname,insuranceType,priceTotal,priceSick,flag,soldier)
                    VALUES({0},51,'90000','{1}',104,0,0,1,1)"
                    , sid++, "ويزيت دندانپزشك (وظیفه)"));
                cmdArray.Add(String.Format(
                    @"Insert into servicedetail2(sid,gid,scode,sname,insuranceType,priceTotal,priceSick,flag,soldier)
                    VALUES({0},51,'90000','{1}',104,0,0,1,1)"
                    , sid++, "ويزيت دندانپزشک متخصص (وظیفه)"));
                cmdArray.Add("UPDATE tblVersion SET Version=49");
                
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

        static void InsertVisit(ref List<string> cmdArray, int sid, int price, int franshiz, int dentistType, int centerType)
        {
            cmdArray.Add(String.Format(@"Insert into servicedetail2(sid,gid,scode,sname,insuranceType,priceTotal,priceSick,flag)
                VALUES({0},51,'90000','{1}',104,{2},{3},1)"
                    , sid, "ویزیت", price, franshiz));

        }

    }

}
