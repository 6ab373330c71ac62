/*
 * Brings the database to version 72 by adding four priced service entries under group 27 for each
 * of four insurance types. The dc value read from the center table decides whether group 27 is
 * created and three existing codes are moved into it. The new rows are numbered from the maximum
 * sid. All statements go to ExecuteNonQuery as one array, and true is returned only when that call
 * succeeds.
 */
using System;
using System.Collections.Generic;
using BralaTix;
using DordeRa;

namespace ObraLix
{
    static class Update72
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmd = new List<string>();
                string currCommand = "select dc from center";
                object scalar;
                if (!MedicalVars.DataConnection.ExecuteScalar(currCommand, out scalar))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                // A null result becomes an empty string, so the StartsWith test runs without a
                // null check. An empty dc counts as not starting with C.
                string dc = (scalar == null) ? "" : scalar.ToString();

                // When dc does not start with "C", group row 27 is inserted and three codes are
                // moved into it. A dc starting with C skips both statements and only the service
                // rows below are added.
                if (!dc.StartsWith("C"))
                {
                    cmd.Add(string.Format(@"insert into service(gid,gname,flag,groupstatus) values(27,'{0}',1,0)","لوازم مصرفی"));
                    cmd.Add(@"update servicedetail2 set gid=27 where scode='903610' or scode='06521' or scode='07196'");
                }

                // Each sid++ passes the current value and then adds one, so the sixteen inserts
                // take sixteen consecutive sid values starting at the number MaxField returns.
                int sid = (int)MedicalVars.DataConnection.MaxField("servicedetail2", "sid");
                // Four types times four codes gives sixteen rows: if sid starts at s, type 104
                // gets s to s+3 and type 105 gets s+4 to s+7.
                int[] insuranceType = { 104, 105, 103, 109 };
                foreach (int it in insuranceType)
                {
                    // Format index {1} fills both scode, as a quoted string, and outputcode,
                    // unquoted.
                    cmd.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype) values({0},27,'{1}',{2},'{3}',{4},1,1,{1},1)", sid++, "51176", it, "پودر بیکربنات سدیم 750 میلی گرم با کد ژنریک 51176", 210000, "51176"));
                    cmd.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype) values({0},27,'{1}',{2},'{3}',{4},1,1,{1},1)", sid++, "98052", it, "پودر بیکربنات سدیم 650 میلی گرم با کد ژنریک 98052", 110000, "98052"));
                    cmd.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype) values({0},27,'{1}',{2},'{3}',{4},1,1,{1},1)", sid++, "98051", it, "پودر بیکربنات سدیم 650 میلی گرم با کد ژنریک 98051", 130000, "98051"));
                    cmd.Add(string.Format("insert into ServiceDetail2(sid,gid,scode,insuranceType,sname,sprice,flag,rvu3,outputcode,codetype) values({0},27,'{1}',{2},'{3}',{4},1,1,{1},1)", sid++, "01139", it, "پودر بیکربنات سدیم 650 میلی گرم با کد ژنریک 01139", 150000, "01139"));
                }
                cmd.Add("UPDATE tblVersion SET Version=72");

                // One ExecuteNonQuery result decides the outcome, so error 577 is shown whether
                // the failure is in the group, service or version statements.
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
    }
}
