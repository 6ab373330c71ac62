/*
 * Brings the database to version 73. When the service table holds any row with gid 2841, seven
 * ServiceDetail2 entries are added through InsertServiceDeial, which only appends INSERT text to
 * the shared command list. Two integer columns are then added to both VisitGroup and Doctor and
 * filled from the existing NaftVisitTotal and NaftVisitFranshiz columns. Everything is sent in one
 * ExecuteNonQuery call that ends with the version stamp.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update73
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
                // Any count above zero sets isOrtho. A null result converts to 0 and skips the
                // service inserts.
                bool isOrtho = Convert.ToInt32(scalar)>0;

                List<string> cmd = new List<string>();

                // Without a gid 2841 row the inserts are skipped, but the column changes and
                // version stamp still run.
                if (isOrtho)
                {
                    // insert into service
                    long sid = MedicalVars.DataConnection.MaxField("ServiceDetail2", "sid");
                    // sid starts at the maximum from MaxField and each sid++ passes that value and
                    // then adds one. The first entry goes into gid 2841 and the other six into gid
                    // 2843.
                    InsertServiceDeial(ref cmd, sid++ , "120043" ,"دستمزد ساخت پروتز لیسفرانس/چوپارت/بوید/پریگوف با شرایط خاص استامپ سمت راست"                        ,""        ,2841 , 34500000);
                    InsertServiceDeial(ref cmd, sid++ , "140719" ,"آداپتور کلمپ لوله فولادی راست اپیکو"                                                             ,""        ,2843 , 3255000);
                    InsertServiceDeial(ref cmd, sid++ , "140759" ,"پنجه پیروگف کندال با چوب سمت چپ"                                                                  ,""        ,2843 , 14560000);
                    InsertServiceDeial(ref cmd, sid++ , "140768" ,"پنجه ساچ فوت اپیکو یا کندال سمت راست"                                                             ,""        ,2843 , 9120000);
                    InsertServiceDeial(ref cmd, sid++ , "140776" ,"جوراب حوله ای ضد حساسیت اپیکو"                                                                    ,""        ,2843 , 146000);
                    InsertServiceDeial(ref cmd, sid++ , "140887" ,"سه شاخ نری ثابت (OPICO) 120 کیلو سمت راست"                                                        ,""        ,2843 , 3990000);
                    InsertServiceDeial(ref cmd, sid++ , "140976" ,"لوله مدولار کوتاه تیتانیومی 25 سانتی (OPICO) سمت راست"                                           ,""        ,2843 , 8300000);

                }

                // add VisitGroup and doctor columns
                foreach (string tableName in new string[] { "VisitGroup", "Doctor" })
                {
                    // Both columns are added before the UPDATE in this loop, because the UPDATE
                    // writes to them. The three statements must keep this order for each table.
                    cmd.Add(String.Format("alter table {0} add NaftRetiredVisitTotal int", tableName));
                    cmd.Add(String.Format("alter table {0} add NaftRetiredVisitFranshiz int", tableName));
                    // Copies values row by row, so a row with NaftVisitTotal 5 gets
                    // NaftRetiredVisitTotal 5.
                    cmd.Add(String.Format("update {0} set NaftRetiredVisitTotal=NaftVisitTotal, NaftRetiredVisitFranshiz=NaftVisitFranshiz", tableName));
                }

                // Appended after the schema changes so the stamp is sent in the same batch as
                // them.
                cmd.Add("UPDATE tblVersion SET Version=73");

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
        /// Adds the INSERT text for one ServiceDetail2 row to cmdArray; nothing runs until the
        /// caller passes the list to ExecuteNonQuery. Insurance type is fixed at 104 and the other
        /// extra columns get constants, so only sid, gid, scode, sname, scomment and sprice vary
        /// per call.
        /// </summary>
        private static void InsertServiceDeial(ref List<string> cmdArray, long sid, string scode, string sname, string scomment, int gid, long sprice)
        {
            // sid, gid and sprice are written unquoted as numbers, and rvu2 and rvu3 are written
            // as the literals false and true.
            cmdArray.Add(string.Format(
                    @"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,scomment,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,rvu2,rvu3)
                        VALUES({0},{1},'{2}',104,'{3}','{4}',{5},0,0,1,1,0,0,0,0,false,true)"
                    , sid, gid, scode, sname, scomment, sprice));

        }
    }
}
