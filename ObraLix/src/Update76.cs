/*
 * Brings the database to version 76. When the service table has a row with gid 2841, three
 * ServiceDetail2 entries are added under gid 2843 through InsertServiceDeial, which appends INSERT
 * text to the command list. The version stamp is added in every case, and the list goes to
 * ExecuteNonQuery in one call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update76
    {
        public static bool ChangeDatabase()
        {
            try
            {
                string currCommand = "select count(*) from service where gid=2841";
                object scalar;
                if (!MedicalVars.DataConnection.ExecuteScalar(currCommand, out scalar))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // Any count above zero picks the insert branch, and a null result converts to 0.
                bool isOrtho = Convert.ToInt32(scalar)>0;

                List<string> cmd = new List<string>();

                if (isOrtho)
                {
                    // insert into service
                    long sid = MedicalVars.DataConnection.MaxField("ServiceDetail2", "sid");
                    // The three rows take consecutive sid values starting at the MaxField result,
                    // because each sid++ passes the value and then adds one.
                    InsertServiceDeial(ref cmd, sid++, "140839", "پروتز P.T.B", "", 2843, 2112000);
                    InsertServiceDeial(ref cmd, sid++, "141641", "راست -", "", 2843, 4200000);
                    InsertServiceDeial(ref cmd, sid++, "140693", "پنجه ساچ فوت", "", 2843, 6500000);
                }

                // Appended whether or not the branch ran, so the version always advances when the
                // batch succeeds.
                cmd.Add("UPDATE tblVersion SET Version=76");

                if (!MedicalVars.DataConnection.ExecuteNonQuery(cmd.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;

            }
            catch (Exception x)
            {
                Error.SaveToFile(x, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }

        /// <summary>
        /// Adds the INSERT text for one row to cmdArray with insurance type 104 and fixed values
        /// for the columns that are not parameters.
        /// </summary>
        private static void InsertServiceDeial(ref List<string> cmdArray, long sid, string scode, string sname, string scomment, int gid, long sprice)
        {
            cmdArray.Add(string.Format(
                    @"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,scomment,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,rvu2,rvu3)
                        VALUES({0},{1},'{2}',104,'{3}','{4}',{5},0,0,1,1,0,0,0,0,false,true)"
                    , sid, gid, scode, sname, scomment, sprice));

        }
    }
}
