/*
 * Moves the database to version 23. It adds a Service row with id 60 and two ServiceDetail2 rows
 * in group 60 with codes 90500 and 90501, then sets the version row to 23. The new sid values come
 * from what MaxField reports for servicedetail2.sid, read before the batch is sent. All statements
 * then go to NonQuery together.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update23
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<String> objSqlCommands = new List<string>();
                // The interpolation hole holds only a literal, so the text lands in the SQL
                // between single quotes.
                objSqlCommands.Add($"INSERT INTO Service(id,name,flag,b104) VALUES(60,'{"پزشک معتمد"}','1',1)");

                // The postfix ++ on the first insert gives this value to row 90500 and the next
                // one to row 90501; if MaxField gives 500, the rows get sid 500 and 501.
                var systemSId = (int)BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, "servicedetail2", "sid");

                objSqlCommands.Add($"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,\r\n" +
$"                            sprice,franshizP,franshizM,\r\n" +
$"                            K,basedOnK,flag) \r\n" +
$"                            VALUES({systemSId++},60,'{"90500"}',104,'{"تأیید پزشک معتمد"}',\r\n" +
$"                            37100,0,0,\r\n" +
$"                            0,0,1)");
                objSqlCommands.Add($"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,\r\n" +
$"                            sprice,franshizP,franshizM,\r\n" +
$"                            K,basedOnK,flag) \r\n" +
$"                            VALUES({systemSId},60,'{"90501"}',104,'{"رد تأیید پزشک معتمد"}',\r\n" +
$"                            37100,0,0,\r\n" +
$"                            0,0,1)");
                objSqlCommands.Add($"UPDATE tblVersion SET Version=23 WHERE ID=1");

                if (!BralaTix.Database.NonQuery(DordeRa.MedicalVars.dataConnectionString, objSqlCommands.ToArray()))
                {
                    // A false result from NonQuery shows code 839, and an exception below is
                    // logged and shown as 840; either way the caller gets false.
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
    }
}
