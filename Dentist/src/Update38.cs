/*
 * Moves the database to version 38 by reactivating two type-105 services in group 11 (codes 030100
 * and 030200) and giving them new Persian names. All statements go into one list that
 * Database.NonQuery runs as a batch. A false result shows warning 839 and an exception shows
 * warning 840, and either case returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update38
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                // Setting flag=1 alongside the name makes the row selectable again even if an
                // earlier step had cleared its flag.
                cmdArray.Add(String.Format("update servicedetail2 set flag=1, sname='{0}' where insuranceType=105 and gid=11 and scode='030100'",
                    "جرمگیری و بروساژ بالا و زیر لثه بالا")); 
                cmdArray.Add(String.Format("update servicedetail2 set flag=1, sname='{0}' where insuranceType=105 and gid=11 and scode='030200'",
                    "جرمگیری و بروساژ بالا و زیر لثه پایین")); 

                // The version stamp is queued last, after the data changes it records.
                cmdArray.Add("UPDATE tblVersion SET Version=38");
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

    }

}
