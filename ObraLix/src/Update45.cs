/*
 * Adds service code 903610 to ServiceDetail2 as four rows, one each for insurance types 103, 104,
 * 105 and 109, then sets the version to 45. The rows share group 19, the name, zero prices, rvu2
 * false and rvu3 true, and differ only in sid and insurance type. No count query runs first, as it
 * does in versions 39 and 40, so the four inserts are appended on every call.
 */
using System;
using System.Collections.Generic;
using DordeRa;
using BralaTix;

namespace ObraLix
{
    static class Update45
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdList = new List<string>();

                // Each insert uses sID++ inside the string, so the four rows take sids starting at
                // one past the current maximum (MaxField gives MAX+1).
                long sID = MedicalVars.DataConnection.MaxField("ServiceDetail2", "sid");

                // sID stays a long with no narrowing conversion. Starting from 700, the four
                // inserts get sids 700, 701, 702 and 703 in the order they are listed.
                cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,rvu2,rvu3)
                        VALUES({sID++},19,'903610',103,'هزینه ست و صافی دیالیز',0,0,0,1,1,0,0,0,0,false,true)");

                cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,rvu2,rvu3)
                        VALUES({sID++},19,'903610',104,'هزینه ست و صافی دیالیز',0,0,0,1,1,0,0,0,0,false,true)");

                cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,rvu2,rvu3)
                        VALUES({sID++},19,'903610',105,'هزینه ست و صافی دیالیز',0,0,0,1,1,0,0,0,0,false,true)");

                cmdList.Add($@"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,rvu2,rvu3)
                        VALUES({sID++},19,'903610',109,'هزینه ست و صافی دیالیز',0,0,0,1,1,0,0,0,0,false,true)");

                cmdList.Add("UPDATE tblVersion SET Version=45");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
