/*
 * Rebuilds the lab service catalogue from the embedded labservice.txt resource. It clears Service
 * and ServiceDetail, turns each 13-field line into detail rows while collecting group ids and
 * names, and then adds the group rows. It also adds doctor columns to Prescription and a
 * contractCode column to Insurance2 and sets the version to 1, all in one NonQuery batch.
 * GetInsertCommandText and GetGroupInsertCommand only build SQL text; apart from the MaxField
 * read, nothing touches the database before the final call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using MedicalResource;
using BralaTix;
using DordeRa;

namespace RadMain
{
    class UpdateLab1
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                // If no resource has this exact name, GetManifestResourceStream returns null and
                // the StreamReader constructor throws, which ends in the catch block.
                StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "RadMain.Update.Lab.labservice.txt"));

                List<string> cmdlist = new List<string>();
                cmdlist.Add(string.Format("delete from {0}Service", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("delete from {0}ServiceDetail", MedicalVars.dbPrefix));

                // MaxField runs before the queued deletes execute. The first detail row takes the
                // returned value, and each later row takes the next one.
                long sidMax = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");

                // Sorted by gid, so the group INSERTs come out in ascending gid order. The first
                // name seen for a gid is the one kept.
                SortedList<int, string> sl = new SortedList<int, string>();
                while (!sr.EndOfStream)
                {
                    string[] items = sr.ReadLine().Split(new[] { "*" }, StringSplitOptions.None);
                    // Lines with any other field count are skipped without notice.
                    if (items.Length == 13)
                    {
                        int scode = 0;
                        int gid = 0;
                        int wageType = 0;
                        int priceD = 0;
                        int janbaz = 0;
                        int technique = 0;
                        string sname = "";
                        string scomment = "";

                        // Group collection and the janbaz check run only when field 0 is numeric.
                        // Field 5 must then parse as an int, or int.Parse throws and the catch
                        // block runs. Otherwise gid stays 0 and the line still yields rows.
                        if (int.TryParse(items[0].Trim(), out scode))
                        {
                            gid = int.Parse(items[5].Trim());
                            if (!sl.ContainsKey(gid))
                            {
                                string gname = items[6].Trim();
                                sl.Add(gid, gname);
                            }
                            if (items[4].Trim() == "1")
                                janbaz = 1;
                        }
                        int n;
                        // When field 7 is numeric it replaces the code taken from field 0.
                        if (int.TryParse(items[7].Trim(), out n))
                            scode = n;

                        // Fields 8 and 9 take priority; fields 2 and 3 are used only when those
                        // are blank.
                        sname = items[8].Trim();
                        if (sname == "")
                            sname = items[2].Trim();

                        scomment = items[9].Trim();
                        if (scomment == "")
                            scomment = items[3].Trim();

                        if (int.TryParse(items[10].Trim(), out n))
                            technique = n;
                        // wageType is later passed as priceKH, technique as priceND and priceD as
                        // priceD. Field 11 sets wageType unless it is missing, zero or negative,
                        // in which case field 1 is tried.
                        if (int.TryParse(items[12].Trim(), out n))
                            priceD = n;
                        if (int.TryParse(items[11].Trim(), out n))
                            wageType = n;
                        if (wageType <= 0 && int.TryParse(items[1].Trim(), out n))
                            wageType = n;

                        // A janbaz line moves to group 999 and gets only the 104 row. Other lines
                        // get 104, 105 and 109 with a 7-digit code and 103 with a 10-digit code,
                        // so code 1234 becomes 0001234 and 0000001234.
                        if (janbaz == 1)
                            gid = 999;

                        cmdlist.Add(GetInsertCommandText(scode.ToString("D7"), sname, scomment, wageType,
                            technique, priceD, gid, 104, sidMax++));
                        if (janbaz != 1)
                        {
                            cmdlist.Add(GetInsertCommandText(scode.ToString("D7"), sname, scomment, wageType,
                                technique, priceD, gid, 105, sidMax++));
                            cmdlist.Add(GetInsertCommandText(scode.ToString("D7"), sname, scomment, wageType,
                                technique, priceD, gid, 109, sidMax++));
                            cmdlist.Add(GetInsertCommandText(scode.ToString("D10"), sname, scomment, wageType,
                                technique, priceD, gid, 103, sidMax++));
                        }
                    }
                }
                sr.Close();

                foreach (KeyValuePair<int, string> kv in sl)
                {
                    cmdlist.Add(GetGroupInsertCommand(kv.Key, kv.Value));
                }
                // Group 999 is added after the file loop in every run, so janbaz rows have a group
                // row even if no file line named that group.
                cmdlist.Add(GetGroupInsertCommand(999, "خاص جانبازان"));

                cmdlist.Add(string.Format("ALTER TABLE Prescription ADD DoctorCode int"));
                cmdlist.Add(string.Format("ALTER TABLE Prescription ADD DoctorName TEXT(40)"));
                cmdlist.Add("ALTER TABLE Insurance2 ADD contractCode TEXT(20)");
                cmdlist.Add("UPDATE tblVersion SET Version=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 129", ParizMessageIcon.Warning, "Error 129");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 130");
                ParizMessage.ShowOkMessage("خطای شماره 130", ParizMessageIcon.Warning, "Error 130");
                return false;
            }
        }

        /// <summary>
        /// The group name has its apostrophes doubled, and flag is set to 1.
        /// </summary>
        private static string GetGroupInsertCommand(int gid, string gname)
        {
            return string.Format(@"insert into " + MedicalVars.dbPrefix + @"Service(gid,gname,flag) values(
                            {0},'{1}',1)", gid, gname.Replace("'", "''"));
        }
        /// <summary>
        /// An empty name or comment becomes SQL null; otherwise it becomes a quoted literal with
        /// doubled apostrophes. Every row gets janbaz 0 and flag 1, including rows moved to group
        /// 999.
        /// </summary>
        private static string GetInsertCommandText(string scode, string sname, string scomment, int priceKH, int priceND,
            int priceD, int gid, int insuranceType, long sid)
        {
            string sn = (sname == "" ? "null" : "'" + sname.Replace("'", "''") + "'");
            string sc = (scomment == "" ? "null" : "'" + scomment.Replace("'", "''") + "'");
            return string.Format(@"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,insuranceType,
                            sname,scomment,priceD,priceND,priceKH,janbaz,flag) values(
                            {0},{1},'{2}',{3},{4},{5},{6},{7},{8},0,1)", sid, gid, scode, insuranceType, sn, sc, priceD,
                priceND, priceKH);
        }
    }
}
