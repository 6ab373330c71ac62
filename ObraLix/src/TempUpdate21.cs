/*
 * Rebuilds five service and settings tables and seeds the new Settings row from the center record.
 * The five DROP statements run one at a time straight away. The CREATE, insert and update
 * statements are gathered in cmdList and sent later in a single ExecuteNonQuery call, together
 * with the version stamp. Between the two steps, a center row is read so that its franchise values
 * carry into Settings. Each failure path shows a message and returns false, and an exception is
 * also saved to file under code 578.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class TempUpdate21
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();
                // These drops are not part of cmdList, so they have already run before the center
                // query or the batch is tried. An exception from any of them jumps to the catch
                // block before anything else is built.
                MedicalVars.DataConnection.ExecuteNonQuery("DROP TABLE MedicalService");
                MedicalVars.DataConnection.ExecuteNonQuery("DROP TABLE BodyPart");
                MedicalVars.DataConnection.ExecuteNonQuery("DROP TABLE ServiceHeading");
                MedicalVars.DataConnection.ExecuteNonQuery("DROP TABLE ServiceGroup");
                MedicalVars.DataConnection.ExecuteNonQuery("DROP TABLE Settings");
                cmdList.Add(@"CREATE TABLE MedicalService(scode INT CONSTRAINT MedicalServiceCodeConstraint PRIMARY KEY,
                    nationalCode TEXT(6),
                    oldCode TEXT(10),
                    otherOldCodes TEXT(255),
                    codeDescription LONGTEXT,
                    codeComment LONGTEXT,

                    professionalComponent DOUBLE,
                    technicalComponent DOUBLE,
                    anesthesiaComponent DOUBLE,
                    
                    withoutInsurance BIT,
                    outpatients BIT,
                    additionCode BIT,
                    
                    pcode INT,
                    hcode INT,
                    gcode INT,
                    flag BIT,

                    baseOnK BIT,
                    sprice INT,
                    desiredFlag BIT
                    )");
                cmdList.Add(@"CREATE TABLE BodyPart(pcode INT CONSTRAINT BodyPartCodeConstraint PRIMARY KEY,
                    pname TEXT(255), flag BIT)");
                cmdList.Add(@"CREATE TABLE ServiceHeading(hcode INT CONSTRAINT ServiceHeadingCodeConstraint PRIMARY KEY,
                    hname TEXT(255), pcode INT, flag BIT)");
                cmdList.Add(@"CREATE TABLE ServiceGroup(gcode INT CONSTRAINT ServiceGroupCodeConstraint PRIMARY KEY,
                    gname TEXT(255), pcode INT, hcode INT, flag BIT)");
                // Settings starts with only an ID key. The insert below gives it the row that the
                // later update fills in.
                cmdList.Add(@"CREATE TABLE Settings(ID INT CONSTRAINT SettingIDConstraint PRIMARY KEY,
                    indexOfOutpatients INT, 
                    indexOfOtherServices INT, 
                    franshiz103 INT, 
                    franshiz104 INT, 
                    franshiz105 INT, 
                    franshiz109 INT, 
                    insuranceQuota103 INT, 
                    insuranceQuota104 INT, 
                    insuranceQuota105 INT, 
                    insuranceQuota109 INT
                    )");
                // This insert must come before the update in cmdList, because the update has no
                // WHERE clause and only changes rows that already exist.
                cmdList.Add("insert into Settings(ID) values(1)");

                DataRow dr;
                // Reads a center row before the batch runs. If no row comes back, nothing in
                // cmdList is sent, but the five drops above have already run.
                if (!MedicalVars.DataConnection.ExecuteQuery("select * from center", out dr))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
                int franshiz103 = 0, franshiz104 = 0, franshiz105 = 0, franshiz109 = 0;
                // A null column leaves its franchise at 0. Mind the mapping: F1 feeds 103, F2
                // feeds 105, F3 feeds 104 and komitehFranshiz feeds 109.
                if (!dr.IsNull("F1")) franshiz103 = Convert.ToInt32(dr["F1"]);
                if (!dr.IsNull("F2")) franshiz105 = Convert.ToInt32(dr["F2"]);
                if (!dr.IsNull("F3")) franshiz104 = Convert.ToInt32(dr["F3"]);
                if (!dr.IsNull("komitehFranshiz")) franshiz109 = Convert.ToInt32(dr["komitehFranshiz"]);
                // Each quota is what remains of 100 after the franchise. For example, F1 = 30
                // gives franshiz103 = 30 and insuranceQuota103 = 70, and a null column gives 0 and
                // 100.
                int quota103 = 100 - franshiz103;
                int quota104 = 100 - franshiz104;
                int quota105 = 100 - franshiz105;
                int quota109 = 100 - franshiz109;
                // Both index fields get 88000. The eight integers are formatted straight into the
                // SQL text.
                cmdList.Add(string.Format(@"update Settings set indexOfOutpatients=88000, indexOfOtherServices=88000,
                    franshiz103={0}, franshiz104={1}, franshiz105={2}, franshiz109={3}, 
                    insuranceQuota103={4}, insuranceQuota104={5}, insuranceQuota105={6}, insuranceQuota109={7}",
                    franshiz103, franshiz104, franshiz105, franshiz109,
                    quota103, quota104, quota105, quota109));

                cmdList.Add("UPDATE tblVersion SET Version=20");

                // The whole list, version stamp last, goes in one call. A false result shows error
                // 577.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Warning, "Error 578");
                return false;
            }
        }
    }
}
