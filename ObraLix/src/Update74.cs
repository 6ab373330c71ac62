/*
 * Brings the database to version 74. When the service table has any row with gid 2841, thirteen
 * ServiceDetail2 entries are added under gid 2843. Each entry is built by InsertServiceDeial as
 * INSERT text in the shared command list. The count query must run first because its result picks
 * that branch. The version stamp is appended in every case, and the whole list is sent in one
 * ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update74
    {
        public static bool ChangeDatabase()
        {
            try
            {
                string currCommand = "select count(*) from service where gid=2841";
                object scalar;
                // If the count query fails, the method returns before any statement is built.
                if (!MedicalVars.DataConnection.ExecuteScalar(currCommand, out scalar))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // A count of 1 or more sets isOrtho, and a null result converts to 0.
                bool isOrtho = Convert.ToInt32(scalar)>0;

                List<string> cmd = new List<string>();

                // When no gid 2841 row exists, the batch holds only the version stamp.
                if (isOrtho)
                {
                    // insert into service
                    long sid = MedicalVars.DataConnection.MaxField("ServiceDetail2", "sid");
                    // sid starts at the maximum from MaxField, and each sid++ passes the current
                    // value and then adds one, giving thirteen consecutive values. If MaxField
                    // returns m, the first row gets m and the last gets m+12.
                    InsertServiceDeial(ref cmd, sid++, "140938", "قفل شاتل لاک آلمانی Wagner.P.T اکسترنال سمت چپ", "", 2843, 31680000);
                    InsertServiceDeial(ref cmd, sid++, "141303", "کلمپ آداپتور(گلویی) تیتان سمت چپ--OTTOBOCK", "", 2843, 9720000);
                    InsertServiceDeial(ref cmd, sid++, "141262", "لوله بلند استیل با آداپتور کوتاه سمت چپ--OTTOBOCK", "", 2843, 13605480);
                    InsertServiceDeial(ref cmd, sid++, "141274", "مفصل تک محوره 3R15 سمت چپ--OTTOBOCK", "", 2843, 56454300);
                    InsertServiceDeial(ref cmd, sid++, "141248", "کفی پنجه سینگل اکسیس مردانه 1H38 سمت چپ--OTTOBOCK", "", 2843, 39706380);
                    InsertServiceDeial(ref cmd, sid++, "141253", "مفصل درونی تیتان پنجه سینگل اکسیس سمت چپ--OTTOBOCK", "", 2843, 39706380);
                    InsertServiceDeial(ref cmd, sid++, "141369", "ارتوژل کامفورت لاکینگ 6MM با ماتریکس custome سمت چپ -OSSUR", "", 2843, 72000000);
                    InsertServiceDeial(ref cmd, sid++, "141227", "انواع دوبل آدابتور مادگی تیتان سمت چپ - 32- -ST&G", "", 2843, 9975000);
                    InsertServiceDeial(ref cmd, sid++, "140728", "ابر بالای زانو جپ اپیکو", "", 2843, 12480000);
                    InsertServiceDeial(ref cmd, sid++, "140809", "درب فنتیل سیلیکونی کندال راست", "", 2843, 577500);
                    InsertServiceDeial(ref cmd, sid++, "140987", "لوله والف پروتز بالای زانو بدون درب فنتیل OPICO سمت چپ", "", 2843, 997500);
                    InsertServiceDeial(ref cmd, sid++, "140779", "جوراب زیبایی روی ابر بالای زانو کندال", "", 2843, 443520);
                    InsertServiceDeial(ref cmd, sid++, "140751", "پلیت اتصال ابر به پنجه سینگل اپیکو سمت چپ", "", 2843, 336000);
                }

                // The stamp is appended after the inserts, so it is sent in the same call whether
                // or not the branch ran.
                cmd.Add("UPDATE tblVersion SET Version=74");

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
                // Exceptions, including a failed conversion of the count, are logged to file first
                // and then reported to the user.
                ParizMessage.ShowOkMessage("خطای شماره 578", ParizMessageIcon.Error, "Error 578");
                return false;
            }

        }

        /// <summary>
        /// Builds the INSERT text for one ServiceDetail2 row and adds it to cmdArray; it does not
        /// execute anything.
        /// </summary>
        private static void InsertServiceDeial(ref List<string> cmdArray, long sid, string scode, string sname, string scomment, int gid, long sprice)
        {
            // Insurance type 104 and the remaining column values are constants, so two calls
            // differ only in sid, gid, scode, sname, scomment and sprice.
            cmdArray.Add(string.Format(
                    @"insert into ServiceDetail2(sid,gid,scode,insurancetype,sname,scomment,sprice,franshizP,franshizM,flag,codeType,prfK,tecK,ansK,IsSurgery,rvu2,rvu3)
                        VALUES({0},{1},'{2}',104,'{3}','{4}',{5},0,0,1,1,0,0,0,0,false,true)"
                    , sid, gid, scode, sname, scomment, sprice));

        }
    }
}
