/*
 * Moves the database to version 46 by changing the k values of price groups 51, 52 and 53, then
 * stamps the version in the same batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BralaTix;
using DordeRa;
using MedicalResource;

namespace Dentist
{
    static class Update46
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                // These are the groups the version 39 step created with k 22, 42 and 12. Here they
                // become 20, 40 and 10.
                cmdArray.Add(String.Format("update priceGroup set k={0} where gid={1}", 40, 52));
                cmdArray.Add(String.Format("update priceGroup set k={0} where gid={1}", 20, 51));
                cmdArray.Add(String.Format("update priceGroup set k={0} where gid={1}", 10, 53));

                cmdArray.Add("UPDATE tblVersion SET Version=46");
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
