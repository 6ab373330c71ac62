/*
 * Upgrades the database to version 111 by setting flag to 0 on insurer 105 ServiceDetail2 rows
 * whose scode starts with D7210 in gid 84, or with D2330, D2331 or D2332 in gid 82. It then
 * records version 111, and any failure shows error 577 or 840 and returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;
namespace Dentist
{
    static class Update111
    {
        public static bool ChangeDatabase()
        {
            try
            {

                List<string> cmdArray = new List<string>();
               // mid(scode,1,5) takes the first five characters of scode, so a code like D721001
               // matches while D722001 does not. Rows of other insurers or other gids keep their
               // flag.
               cmdArray.Add("UPDATE ServiceDetail2 SET flag=0 where mid(scode,1,5)='D7210' and insuranceType=105 and gid=84");
               cmdArray.Add("UPDATE ServiceDetail2 SET flag=0 where mid(scode,1,5)='D2330' and insuranceType=105 and gid=82");
               cmdArray.Add("UPDATE ServiceDetail2 SET flag=0 where mid(scode,1,5)='D2331' and insuranceType=105 and gid=82");
               cmdArray.Add("UPDATE ServiceDetail2 SET flag=0 where mid(scode,1,5)='D2332' and insuranceType=105 and gid=82");
     
                cmdArray.Add("UPDATE tblVersion SET Version=111");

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
