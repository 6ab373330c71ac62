/*
 * Rebuilds the radiology service catalogue. It clears Service and ServiceDetail, inserts a fixed
 * list of twelve groups including group 999, and loads detail rows from the embedded
 * radservice.txt. It then adds doctor columns to Prescription and a contractCode column to
 * Insurance2 and sets the version to 1, all in one NonQuery batch. The two private helpers only
 * format SQL text.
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
    static class UpdateRad1
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "RadMain.Update.Rad.radservice.txt"));

                List<string> cmdlist = new List<string>();
                cmdlist.Add(string.Format("delete from {0}Service", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("delete from {0}ServiceDetail", MedicalVars.dbPrefix));
                // The group INSERTs are queued after the deletes, so they run after the tables are
                // cleared.
                cmdlist.Add(GetGroupInsertCommand(11, "رادیوگرافی"));
                cmdlist.Add(GetGroupInsertCommand(12, "سونوگرافی"));
                cmdlist.Add(GetGroupInsertCommand(13, "سی تی اسکن"));
                cmdlist.Add(GetGroupInsertCommand(14, "پزشکی هسته ای"));
                cmdlist.Add(GetGroupInsertCommand(16, "آنژیوگرافی"));
                cmdlist.Add(GetGroupInsertCommand(17, "رادیوتراپی"));
                cmdlist.Add(GetGroupInsertCommand(18, "ام آر آی"));
                cmdlist.Add(GetGroupInsertCommand(19, "خدمات تکمیلی برای اقدام"));
                cmdlist.Add(GetGroupInsertCommand(20, "خدمات ویژه چشم پزشکی"));
                cmdlist.Add(GetGroupInsertCommand(21, "سی تی اسکن اسپیرال"));
                cmdlist.Add(GetGroupInsertCommand(22, "سایر خدمات عروقی"));
                cmdlist.Add(GetGroupInsertCommand(999, "خاص جانبازان"));

                // MaxField runs before the queued deletes execute. The first new row takes the
                // returned value, and each later row the next one.
                long sidMax = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");

                while (!sr.EndOfStream)
                {
                    // RemoveEmptyEntries drops blank fields, so a line with an empty field yields
                    // fewer items and is matched by its reduced count.
                    string[] items = sr.ReadLine().Split(new[] { "*" }, StringSplitOptions.RemoveEmptyEntries);
                    // A six-field line holds code, name, priceKH, priceND, priceD and gid,
                    // matching the helper's parameter order. Field 0 must parse as an int, or the
                    // catch block runs. It yields four rows, so code 42 becomes 0000042 for 104,
                    // 105 and 109 and 0000000042 for 103.
                    if (items.Length == 6)
                    {
                        int c = int.Parse(items[0]);
                        cmdlist.Add(GetInsertCommandText(c.ToString("D7"), items[1], items[2], items[3], items[4], items[5],
                            104, sidMax++));
                        cmdlist.Add(GetInsertCommandText(c.ToString("D7"), items[1], items[2], items[3], items[4], items[5],
                            105, sidMax++));
                        cmdlist.Add(GetInsertCommandText(c.ToString("D7"), items[1], items[2], items[3], items[4], items[5],
                            109, sidMax++));
                        cmdlist.Add(GetInsertCommandText(c.ToString("D10"), items[1], items[2], items[3], items[4], items[5],
                            103, sidMax++));
                    }
                    else if (items.Length == 3)
                    {
                        // A three-field line keeps its code as written, uses field 2 as priceKH,
                        // sets the other prices to 0 and gid to 99, and yields only the 104 row.
                        cmdlist.Add(GetInsertCommandText(items[0], items[1], items[2], "0", "0", "99", 104, sidMax++));
                    }
                }
                sr.Close();
                cmdlist.Add(string.Format("ALTER TABLE Prescription ADD DoctorCode int"));
                cmdlist.Add(string.Format("ALTER TABLE Prescription ADD DoctorName TEXT(40)"));
                cmdlist.Add("ALTER TABLE Insurance2 ADD contractCode TEXT(20)");
                cmdlist.Add("UPDATE tblVersion SET Version=1");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 125", ParizMessageIcon.Warning, "Error 125");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 126");
                ParizMessage.ShowOkMessage("خطای شماره 126", ParizMessageIcon.Warning, "Error 126");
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
        /// scode and sname are quoted with doubled apostrophes. The three prices and gid are
        /// inserted unquoted as given. scomment is null and janbaz is 0 on every row.
        /// </summary>
        private static string GetInsertCommandText(string scode, string sname, string priceKH, string priceND,
            string priceD, string gid, int insuranceType, long sid)
        {
            return string.Format(@"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,insuranceType,
                            sname,scomment,priceD,priceND,priceKH,janbaz,flag) values(
                            {0},{1},'{2}',{3},'{4}',null,{5},{6},{7},0,1)", sid, gid, scode.Replace("'", "''"), insuranceType, sname.Replace("'", "''"), priceD,
                priceND, priceKH);
        }
    }
}
