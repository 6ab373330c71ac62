/*
 * Moves the schema to version 21 and loads a new service list. Service gains groupStatus and eight
 * new groups, ServiceDetail2 gains code-type, marker and K-factor columns, and Center gains KValue
 * and newBook. Each well-formed line of an embedded text resource becomes one service row for each
 * of four insurance types. ChangeDatabase hands ExecUpdate to a frmWaiting dialog and judges
 * success from the dialog result alone. ExecUpdate builds the whole list first, resource inserts
 * included, and sends it with the version update in one ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update21
    {
        /// <summary>
        /// Returns true only when the dialog closes with DialogResult.OK; any other result counts
        /// as failure.
        /// </summary>
        public static bool ChangeDatabase()
        {
            frmWaiting wait = new frmWaiting(ExecUpdate);
            if (wait.ShowDialog() == DialogResult.OK)
                return true;
            else
                return false;
        }
        private static bool ExecUpdate()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE Service ADD groupStatus int");
                // Existing groups start at status 1. The eight groups inserted next take status 2,
                // and the UPDATE after them sets eight listed older groups to 0.
                cmdArray.Add("UPDATE Service SET groupStatus=1");
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 16, "ادراری"));
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 17, "تنفس"));
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 18, "غدد درون ریز"));
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 19, "خدمات داخلی"));
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 20, "استخوانی عضلانی"));
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 21, "خون و لنف"));
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 22, "تناسلی مؤنث"));
                cmdArray.Add(string.Format("insert into Service(gid,gname,flag,groupStatus) values({0},'{1}',true,2)", 23, "تناسلی مذکر"));
                cmdArray.Add("UPDATE Service SET groupStatus=0 WHERE gid=5 or gid=7 or gid=8 or gid=9 or gid=11 or gid=13 or gid=14 or gid=15");
                cmdArray.Add(string.Format("UPDATE Service SET gname='{0}' WHERE gid=7", "چشم و ضمائم چشمی"));
                cmdArray.Add(string.Format("UPDATE Service SET gname='{0}' WHERE gid=11", "قلب و عروق"));
                cmdArray.Add(string.Format("UPDATE Service SET gname='{0}' WHERE gid=13", "سیستم شنوایی"));

                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD codeType int");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD star bit");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD sharp bit");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD plus bit");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD prfK double");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD tecK double");
                cmdArray.Add("ALTER TABLE ServiceDetail2 ADD ansK double");
                // Only existing rows outside group 14 get codeType 0. Rows of group 14 keep null
                // here, and rows loaded from the resource below get 1.
                cmdArray.Add("UPDATE ServiceDetail2 SET codeType=0 WHERE gid<>14");

                cmdArray.Add("ALTER TABLE Center ADD KValue int");
                // Every Center row starts with a KValue of 88000 and a newBook of 0.
                cmdArray.Add("UPDATE Center SET KValue=88000");

                cmdArray.Add("ALTER TABLE Center ADD newBook bit");
                cmdArray.Add("UPDATE Center SET newBook=0");

                // The resource name must match the embedded file exactly.
                // GetManifestResourceStream returns null for an unknown name, the StreamReader
                // constructor then throws, and the catch reports it as error 578.
                Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream("ObraLix.UpdateClass.Year1397.Service.txt");
                StreamReader sr = new StreamReader(st);

                // The maximum is read through dbPrefix plus the table name. The sids handed out
                // below start at the returned value and rise by one per insert.
                long maxsid = DordeRa.MedicalVars.DataConnection.MaxField(DordeRa.MedicalVars.dbPrefix + "ServiceDetail2", "sid");

                string str;
                string[] strspl;

                // Each resource line is inserted once per insurance type, so N valid lines give 4N
                // rows. For example, 3 lines give 12 rows with sids maxsid to maxsid+11, and the
                // four copies of one line take consecutive sids.
                int[] insts = new int[] { 103, 104, 105, 109 };
                while (!sr.EndOfStream)
                {
                    str = sr.ReadLine();
                    strspl = str.Split(new string[] { "#" }, StringSplitOptions.None);
                    // A line must split on # into exactly ten fields. Any other count, a blank
                    // line included, is skipped without a message.
                    if (strspl.Length == 10)
                        for (int i = 0; i < insts.Length; i++)
                        {
                            // The fields map in order to star, plus, sharp, scode, prfK, tecK,
                            // ansK, gid, sname and scomment. Only scode, sname and scomment are
                            // quoted and have apostrophes doubled. The other seven go in unquoted,
                            // so the file must hold SQL-ready literals in those positions. flag
                            // and codeType are fixed at 1, and sprice and franshizM at 0.
                            cmdArray.Add(string.Format(@"insert into ServiceDetail2(sid,star,plus,sharp,scode,prfK,tecK,ansK,gid,sname,scomment,insuranceType,flag,codeType,sprice,franshizM)
                            VALUES({0},{1},{2},{3},'{4}',{5},{6},{7},{8},'{9}','{10}',{11},1,1,0,0)",
                            maxsid++, strspl[0].Trim(), strspl[1].Trim(), strspl[2].Trim(), strspl[3].Trim().Replace("'", "''"), strspl[4].Trim(), strspl[5].Trim(), strspl[6].Trim(), strspl[7].Trim(), strspl[8].Trim().Replace("'", "''"), strspl[9].Trim().Replace("'", "''"), insts[i]));
                        }
                }
                sr.Close();

                cmdArray.Add("UPDATE tblVersion SET Version=21");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 577", BralaTix.ParizMessageIcon.Error, "Error 577");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 578");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 578", BralaTix.ParizMessageIcon.Error, "Error 578");
                return false;
            }
        }
    }
}
