/*
 * Brings the database to version 81. When the service table has a row with gid 2841, one
 * ServiceDetail2 entry is added under gid 2846 through InsertServiceDeial, which appends INSERT
 * text to the command list. The version stamp is added in every case, and the list is sent in one
 * ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update81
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
                // A count of 1 or more enables the insert, and a null result converts to 0.
                bool isOrtho = Convert.ToInt32(scalar)>0;

                List<string> cmd = new List<string>();

                if (isOrtho)
                {
                    // insert into service
                    long sid = MedicalVars.DataConnection.MaxField("ServiceDetail2", "sid");
                    // The row gets the exact sid returned by MaxField; the sid++ increment is not
                    // used afterwards.
                    InsertServiceDeial(ref cmd, sid++, "230019", "ساخت ارتزکفش طبی مخصوص(یک لنگه)سمت چپ", "", 2846, 2570000);

                }

                // Appended after the optional insert so both go in the same call.
                cmd.Add("UPDATE tblVersion SET Version=81");

                // One result covers the whole batch, so a failed insert and a failed version stamp
                // both return false with error 577.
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
        /// Adds the INSERT text for one ServiceDetail2 row with insurance type 104 to cmdArray.
        /// Only sid, gid, scode, sname, scomment and sprice come from the caller.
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
