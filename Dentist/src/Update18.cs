/*
 * Migrates the database to version 18 by rewriting the K values of ServiceDetail2 rows for
 * insurance type 104, then bumping tblVersion. Rows are chosen either by exact scode or by gid
 * group, and K is either set to a fixed number or scaled from its stored value. The statements run
 * in list order through one Database.NonQuery call, so on any row matched twice the later
 * statement decides K.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BralaTix;
using DordeRa;

namespace Dentist
{
    static class Update18
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> commandText = new List<string>();

                // None of these LIKE patterns contains a wildcard, so each one matches only an
                // scode equal to that literal; the parentheses keep insuranceType=104 applying to
                // both alternatives.
                commandText.Add("UPDATE ServiceDetail2 SET K=50 WHERE (insuranceType=104) and (scode like '36100' or scode like '36200')");
                commandText.Add("UPDATE ServiceDetail2 SET K=0 WHERE (insuranceType=104) and (scode like '360001')");
                // This statement selects rows by group rather than by code; if a row changed above
                // also has gid 15, this later statement sets its final K.
                commandText.Add("UPDATE ServiceDetail2 SET K=50 WHERE (insuranceType=104) and (gid=15)");
                commandText.Add("UPDATE ServiceDetail2 SET K=0 WHERE (insuranceType=104) and (scode like '350001')");
                // This statement scales the stored K instead of setting it, so the result
                // compounds if it runs twice. K=50 gives CInt(60)=60, and a second run would give
                // 72; K=58 gives 69.6, which CInt rounds to 70.
                commandText.Add("UPDATE ServiceDetail2 SET K=CInt(K*1.2) WHERE (insuranceType=104) and (gid=33)");

                commandText.Add("UPDATE ServiceDetail2 SET K=58  WHERE (insuranceType=104) and (scode like '550011')");
                commandText.Add("UPDATE ServiceDetail2 SET K=106 WHERE (insuranceType=104) and (scode like '550021')");
                commandText.Add("UPDATE ServiceDetail2 SET K=148 WHERE (insuranceType=104) and (scode like '550031')");
                commandText.Add("UPDATE ServiceDetail2 SET K=190 WHERE (insuranceType=104) and (scode like '550041')");

                commandText.Add("UPDATE ServiceDetail2 SET K=168 WHERE (insuranceType=104) and (scode like '741001')");
                commandText.Add("UPDATE ServiceDetail2 SET K=96 WHERE (insuranceType=104) and (scode like '901401')");
                commandText.Add("UPDATE ServiceDetail2 SET K=18 WHERE (insuranceType=104) and (scode like '830001')");
                // Both scodes share K 148 through the OR inside the parentheses.
                commandText.Add("UPDATE ServiceDetail2 SET K=148 WHERE (insuranceType=104) and (scode like '701001' or scode like '702001')");


                commandText.Add("UPDATE tblVersion SET Version=18 WHERE ID=1");

                // A failed call shows message 824; an exception is logged and shown as 825.
                if (!Database.NonQuery(MedicalVars.dataConnectionString, commandText.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 824", ParizMessageIcon.Error,
                           "Error 824");


                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 825");
                ParizMessage.ShowOkMessage("خطای شماره 825", ParizMessageIcon.Error
                        , "Error 825");
                return false;
            }
        }
    }
}
