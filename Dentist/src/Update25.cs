/*
 * Moves the database to version 25 in one batch sent to NonQuery. It sets new K values on nine
 * services of insurance type 104, adds a service row in group 51 with code 90000 and creates the
 * AdvancedPrice table. It then sets the version row to 25. A false result or an exception both end
 * in a message and a false return.
 */
using System;
using System.Collections.Generic;

namespace Dentist
{
    static class Update25
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<String> objSqlCommands = new List<string>();

                // The codes come in three families of three, starting 41, 43 and 45, and K rises
                // within each family: 410011 gets 31, 410021 gets 36 and 410031 gets 38.
                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=31 WHERE insurancetype=104 and scode='410011'");
                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=36 WHERE insurancetype=104 and scode='410021'");
                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=38 WHERE insurancetype=104 and scode='410031'");

                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=32 WHERE insurancetype=104 and scode='430011'");
                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=38 WHERE insurancetype=104 and scode='430021'");
                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=43 WHERE insurancetype=104 and scode='430031'");

                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=34 WHERE insurancetype=104 and scode='450011'");
                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=41 WHERE insurancetype=104 and scode='450021'");
                objSqlCommands.Add("UPDATE ServiceDetail2 SET k=58 WHERE insurancetype=104 and scode='450031'");

                // The new 90000 row takes as its sid the value MaxField returns here, which is
                // read before any statement in this batch runs.
                int systemSId=(int) BralaTix.Database.MaxField(DordeRa.MedicalVars.dataConnectionString, "servicedetail2", "sid");
                objSqlCommands.Add($"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,\r\n" +
$"                            sprice,franshizP,franshizM,\r\n" +
$"                            K,basedOnK,flag) \r\n" +
$"                            VALUES({systemSId++},51,'{"90000"}',104,'{"ویزیت دندانپزشک (جانباز)"}',\r\n" +
$"                            53000,0,0,\r\n" +
$"                            0,0,1)");

                // CREATE TABLE fails when AdvancedPrice already exists, so this step cannot be
                // applied twice to the same database; ID is the primary key under the constraint
                // name AdvPricePK.
                objSqlCommands.Add(
@"CREATE TABLE AdvancedPrice(ID Integer CONSTRAINT AdvPricePK PRIMARY KEY,
                        serviceCode Integer,
                        doctorCode Integer,
                        insuranceCode Integer,
                        incrementPercent Integer)"
                );

                objSqlCommands.Add($"UPDATE tblVersion SET Version=25 WHERE ID=1");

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
    }
}
