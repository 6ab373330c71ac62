/*
 * Moves the database to version 77 with one batch of two SQL statements. The first copies
 * pricePrivate97 into pricePublic for flagged gid 1 rows of insurance type 104. The second records
 * the new version. Any failure shows a numbered error and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update77
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();



                // The pricePublic is null condition leaves rows that already have a public price
                // as they are.
                cmdArray.Add("update servicedetail2 set pricePublic=pricePrivate97 where gid=1 and flag=true and insuranceType=104 and pricePublic is null");

                cmdArray.Add("UPDATE tblVersion SET Version=77 WHERE ID=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 839", ParizMessageIcon.Error, "Error 839");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 840");
                ParizMessage.ShowOkMessage("خطای شماره 840", ParizMessageIcon.Error, "Error 840");
                return false;
            }

        }
        

    }
}
