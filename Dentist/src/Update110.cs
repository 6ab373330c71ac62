/*
 * Upgrades the database to version 110 by renaming four insurer 105 ServiceDetail2 codes from
 * D714049–D714052 to D741049–D741052, the codes Update108 gave its new gid-83 rows, and then
 * records version 110. A failure shows error 577 or 840 and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;
namespace Dentist
{
    static class Update110
    {

        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdArray = new List<string>();
            
                // The insuranceType=105 filter leaves the insurer 103 rows with the old codes, so
                // after this update the two insurers use different scodes for these four services.
                cmdArray.Add(string.Format("UPDATE ServiceDetail2 SET scode='{0}' where scode='{1}' and insuranceType=105", "D741049", "D714049" ));
                cmdArray.Add(string.Format("UPDATE ServiceDetail2 SET scode='{0}' where scode='{1}' and insuranceType=105", "D741050", "D714050"));
                cmdArray.Add(string.Format("UPDATE ServiceDetail2 SET scode='{0}' where scode='{1}' and insuranceType=105", "D741051", "D714051"));
                cmdArray.Add(string.Format("UPDATE ServiceDetail2 SET scode='{0}' where scode='{1}' and insuranceType=105","D741052", "D714052"));
                cmdArray.Add("UPDATE tblVersion SET Version=110");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdArray.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }

                return  true;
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
