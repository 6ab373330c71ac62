/*
 * Moves the database to version 26. It renames service 610001 in group 35 and adds six services,
 * 610021 to 610071, through GetInsertCommand. It then zeroes four columns on the three services
 * that Update23 and Update25 added and sets the version row to 26, all in one array handed to
 * NonQuery.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update26
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<String> objSqlCommands = new List<string>();

                objSqlCommands.Add($"UPDATE ServiceDetail2 SET sname='{"لوازم مصرفی (1) واحد پروتز ثابت"}' WHERE insurancetype=104 and gid=35 and scode='610001'");

                // Sids for the six new rows count up from the value MaxField returns; if it gives
                // 700, codes 610021 to 610071 get 700 to 705.
                int systemSId = (int)BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, "servicedetail2", "sid");

                // K grows by 12 at each step of the code sequence: 90, 102, 114, 126, 138, 150.
                objSqlCommands.Add(GetInsertCommand(systemSId++, "610021", "لوازم مصرفی (2) واحد پروتز ثابت", 90));
                objSqlCommands.Add(GetInsertCommand(systemSId++, "610031", "لوازم مصرفی (3) واحد پروتز ثابت", 102));
                objSqlCommands.Add(GetInsertCommand(systemSId++, "610041", "لوازم مصرفی (4) واحد پروتز ثابت", 114));
                objSqlCommands.Add(GetInsertCommand(systemSId++, "610051", "لوازم مصرفی (5) واحد پروتز ثابت", 126));
                objSqlCommands.Add(GetInsertCommand(systemSId++, "610061", "لوازم مصرفی (6) واحد پروتز ثابت", 138));
                objSqlCommands.Add(GetInsertCommand(systemSId++, "610071", "لوازم مصرفی (7) واحد پروتز ثابت", 150));

                // The inserts in Update23 and Update25 did not list franshizP, consumable, oldk or
                // k9205, so these statements set them to 0 explicitly on those three rows.
                objSqlCommands.Add($"UPDATE ServiceDetail2 SET franshizP=0, consumable=0, oldk=0, k9205=0 WHERE insurancetype=104 and gid=51 and scode='90000'");

                objSqlCommands.Add($"UPDATE ServiceDetail2 SET franshizP=0, consumable=0, oldk=0, k9205=0 WHERE insurancetype=104 and gid=60 and scode='90500'");

                objSqlCommands.Add($"UPDATE ServiceDetail2 SET franshizP=0, consumable=0, oldk=0, k9205=0 WHERE insurancetype=104 and gid=60 and scode='90501'");

                objSqlCommands.Add($"UPDATE tblVersion SET Version=26 WHERE ID=1");

                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, objSqlCommands.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 839", BralaTix.ParizMessageIcon.Error, "Error 839");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 840");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 840", BralaTix.ParizMessageIcon.Error, "Error 840");
                return false;
            }
        }

        static string GetInsertCommand(int sid, String scode, String sname, Int32 k)
        {
            // Builds one insert for group 35 and insurance type 104, with sprice 0, franshizP 30,
            // and basedOnK, flag and consumable all set to 1; k is written to K, oldk and k9205
            // alike. scode and sname go between single quotes as given, so neither may contain a
            // single quote.
            return $"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,\r\n" +
$"                            sprice,franshizP,franshizM,\r\n" +
$"                            K,basedOnK,flag,consumable,oldk,k9205) \r\n" +
$"                            VALUES({sid},35,'{scode}',104,'{sname}',\r\n" +
$"                            0,30,0,\r\n" +
$"                            {k},1,1,1,{k},{k})";

        }

    }
}
