/*
 * Upgrades the database to version 112 by changing the three coefficients of price groups 1418 and
 * 1518, which Update108 inserted for insurers 105 and 103, and then records version 112. A failure
 * shows error 577 or 840 and returns false.
 */
using System;
using System.Collections.Generic;

using System.Linq;

using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update112
    {
       
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdArray = new List<string>();
    
                // Both groups get the same values, replacing the 2, 1.85 and 2.42 they were
                // created with.
                cmdArray.Add("UPDATE priceGroup SET kprf=2.2, Ktec=2.1, kMat=1.99 where gid in (1418,1518)");

                cmdArray.Add("UPDATE tblVersion SET Version=112");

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
