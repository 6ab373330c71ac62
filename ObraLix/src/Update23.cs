/*
 * Moves the schema to version 23. VisitGroup and Doctor gain refer, soldier and janbaz visit
 * columns plus FullTime, seeded from their older komiteh and Niroo columns. Prescription gains
 * Soldier, a new Paramaters table gets one setting, and two new visit services for insurance type
 * 109 are copied from an existing group-14 row. All statements are queued and sent with the
 * version update in one ExecuteNonQuery call, but the source row for the services is read
 * immediately.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update23
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                // The same nine statements run for both tables, which keeps their column sets in
                // step.
                string[] tables = { "VisitGroup", "Doctor" };
                foreach (string table in tables)
                {
                    cmdArray.Add(string.Format("ALTER TABLE {0} ADD KomitehReferVisitTotal Long Integer", table));
                    cmdArray.Add(string.Format("ALTER TABLE {0} ADD KomitehReferVisitFranshiz Long Integer", table));
                    cmdArray.Add(string.Format("ALTER TABLE {0} ADD NirooSoldierVisitTotal Long Integer", table));
                    cmdArray.Add(string.Format("ALTER TABLE {0} ADD NirooSoldierVisitFranshiz Long Integer", table));
                    cmdArray.Add(string.Format("ALTER TABLE {0} ADD NirooJanbazVisitTotal Long Integer", table));
                    cmdArray.Add(string.Format("ALTER TABLE {0} ADD NirooJanbazVisitFranshiz Long Integer", table));
                    cmdArray.Add(string.Format("ALTER TABLE {0} ADD FullTime int", table));
                    // The new columns start from the old komiteh and Niroo values. Both the
                    // soldier and janbaz totals copy NirooVisitTotal, the janbaz franchise starts
                    // at 0, and every row gets a FullTime of 0.
                    cmdArray.Add(string.Format(@"UPDATE {0} SET KomitehReferVisitTotal=KomitehVisitTotal,
                        KomitehReferVisitFranshiz=KomitehVisitFranshiz,
                        NirooSoldierVisitTotal=NirooVisitTotal,
                        NirooSoldierVisitFranshiz=NirooVisitFranshiz,
                        NirooJanbazVisitTotal=NirooVisitTotal,
                        NirooJanbazVisitFranshiz=0,
                        FullTime=0", table));
                    // This is queued after the blanket FullTime=0, so with commands run in list
                    // order, rows that had Specialty 2 end with Specialty 4 and FullTime 1.
                    cmdArray.Add(string.Format("UPDATE {0} SET Specialty=4, FullTime=1 WHERE Specialty=2", table));
                }

                cmdArray.Add("ALTER TABLE Prescription ADD Soldier bit");
                cmdArray.Add("UPDATE Prescription SET Soldier=0");
                // ParamName is the primary key, so a second insert with the same name fails.
                cmdArray.Add("CREATE TABLE Paramaters(ParamName TEXT(255) CONSTRAINT ParamatersParamNameConstraint PRIMARY KEY, ParamValue TEXT(255))");
                // The setting is stored as text; (1).ToString() gives "1".
                cmdArray.Add(string.Format("Insert into Paramaters(ParamName,ParamValue) values('SalamatOutputSeparation','{0}')", (1).ToString()));
                // This is only queued. The SELECT below runs at once, so it still sees the row
                // whose scode is 90000.
                cmdArray.Add("update servicedetail2 set scode = '1010' where insurancetype=109 and gid=14 and scode='90000'");

                int maxsid = Convert.ToInt32(DordeRa.MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                string cmd = "select sid,gid,scode,sname,scomment,sprice,KD,KJ,KB,BookCode from servicedetail2 where insurancetype=109 and gid=14";
                DataRow dr;
                // This overload fills a single DataRow. A failed query shows error 562 and returns
                // before anything is sent. The two inserts below copy gid, scomment, sprice, KD,
                // KJ, KB and BookCode from this row and supply their own scode and name.
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out dr))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 562", BralaTix.ParizMessageIcon.Error, "Error 562");
                    return false;
                }
                int firstSID = (int)dr["sid"];
                int ketabSID = (int)maxsid;

                // maxsid++ gives this row the value MaxField returned and the next row that value
                // plus one. For example, a maximum of 900 puts scode 1011 at sid 900 and scode
                // 1020 at sid 901.
                cmdArray.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"insert into servicedetail2(sid,gid,scode,insurancetype,sname,scomment,sprice,franshizP,franshizM,KD,KJ,KB,BookCode,oldSID,flag)
                        VALUES({0},{1},'{2}',109,'{3}','{4}',{5},0,0,{6},{7},{8},'{9}',0,1)",
                        maxsid++, dr["gid"], "1011", "ویزیت ارجاع", dr["scomment"].ToString().Replace("'", "''"), dr["sprice"], dr["KD"], dr["KJ"], dr["KB"], dr["bookCode"].ToString().Replace("'", "''")));
                int specialtySID = (int)maxsid;

                cmdArray.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, @"insert into servicedetail2(sid,gid,scode,insurancetype,sname,scomment,sprice,franshizP,franshizM,KD,KJ,KB,BookCode,oldSID,flag)
                        VALUES({0},{1},'{2}',109,'{3}','{4}',{5},0,0,{6},{7},{8},'{9}',0,1)",
                        maxsid++, dr["gid"], "1020", "ویزیت پزشک متخصص", dr["scomment"].ToString().Replace("'", "''"), dr["sprice"], dr["KD"], dr["KJ"], dr["KB"], dr["bookCode"].ToString().Replace("'", "''")));

                cmdArray.Add("UPDATE tblVersion SET Version=23");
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
