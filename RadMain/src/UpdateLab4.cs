/*
 * Moves the lab catalogue to a newer layout. It adds a groupStatus column to Service and
 * classifies the groups, adds four new groups, and adds coefficient and pricing columns to
 * ServiceDetail. It reshapes Center around a KValue, then appends tariff rows read from the
 * embedded newBookLab.txt. A newBook flag on Center and the version 4 marker are queued last, and
 * everything runs in one NonQuery batch. Apart from reading the maximum sid, only string building
 * happens before that call.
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
    class UpdateLab4
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();

                cmdlist.Add(string.Format("ALTER TABLE {0}Service ADD groupStatus int", MedicalVars.dbPrefix));
                // All existing groups are set to 1 first, then the listed gids are reset to 0. The
                // four groups inserted next get 2, so the column ends up holding three states.
                cmdlist.Add(string.Format("UPDATE {0}Service SET groupStatus=1", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format(@"UPDATE {0}Service SET groupStatus=0 WHERE gid=160 or gid=161 or gid=162 or 
                    gid=163 or gid=164 or gid=165 or gid=166 or gid=167 or gid=168 or gid=171 or 
                        gid=173 or gid=174 or gid=176 or gid=177 or gid=2779", MedicalVars.dbPrefix));
                // Argument {2} is the table prefix, and {0} and {1} are the gid and the name. flag
                // is written as the literal true.
                cmdlist.Add(string.Format(@"insert into {2}Service(gid,gname,flag,groupStatus)
                    values({0},'{1}',true,2)", 201, "سرولوژي وايمنولوژي", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format(@"insert into {2}Service(gid,gname,flag,groupStatus)
                    values({0},'{1}',true,2)", 202, "پذيرش و نمونه گيري", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format(@"insert into {2}Service(gid,gname,flag,groupStatus)
                    values({0},'{1}',true,2)", 203, "تشخيص پيش از تولد بيماري هاي ژنتيک", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format(@"insert into {2}Service(gid,gname,flag,groupStatus)
                    values({0},'{1}',true,2)", 204, "خدمات آزمايشگاهي ناباروري", MedicalVars.dbPrefix));

                // The new detail columns are added before the tariff INSERTs that fill them.
                // Existing rows get codeType 0 while the new rows use codeType 1, which keeps the
                // two sets apart.
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD codeType int", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD price int", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD franshiz int", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD star bit", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD prfK double", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD tecK double", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD ansK double", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("UPDATE {0}ServiceDetail SET codeType=0", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE Center ADD KValue int"));
                // Two Center columns are dropped, and KValue is then set to 88000 on every Center
                // row.
                cmdlist.Add(string.Format("ALTER TABLE Center DROP priceStatus"));
                cmdlist.Add(string.Format("ALTER TABLE Center DROP PC"));
                cmdlist.Add(string.Format("UPDATE Center SET KValue=88000"));

                StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "RadMain.Update.Lab.newBookLab.txt"));
                // MaxField reads the existing rows. The old detail rows are not deleted, so the
                // new ones are added alongside them.
                long sidMax = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");
                while (!sr.EndOfStream)
                {
                    string[] items = sr.ReadLine().Split(new[] { "*" }, StringSplitOptions.None);
                    // Only lines that split into exactly seven fields are used; any other line is
                    // ignored.
                    if (items.Length == 7)
                    {
                        // Each tariff line becomes four rows, one per insuranceType, which uses
                        // four consecutive sid values; for example, a maximum sid of 500 gives 501
                        // to 504 for the first line.
                        int[] arPrice = new int[] { 103, 104, 105, 109 };
                        for (int i = 0; i < arPrice.Length; i++)
                        {
                            // Field 0 goes to star, 1 to scode, 2 to sname, 3 to prfK, 4 to tecK,
                            // 5 to gid and 6 to ansK, while price and franshiz start at 0. Only
                            // scode and sname are quoted with doubled apostrophes; the other
                            // fields are inserted as raw text, so they must already be valid SQL
                            // values.
                            cmdlist.Add(string.Format(@"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,sname,flag,codeType,price,franshiz,star,prfK,tecK,ansK,insuranceType)
                            VALUES({0},{1},'{2}','{3}',1,1,0,0,{4},{5},{6},{7},{8})", sidMax++, items[5], items[1].Replace("'", "''"), items[2].Replace("'", "''"),
                                items[0], items[3], items[4], items[6], arPrice[i]));
                        }
                    }
                }
                sr.Close();

                // newBook is added and set to 0 on every Center row after the tariff rows are
                // queued.
                cmdlist.Add(string.Format("ALTER TABLE Center ADD newBook bit"));
                cmdlist.Add(string.Format("UPDATE Center SET newBook=0"));
                cmdlist.Add("UPDATE tblVersion SET Version=4");

                if (!Database.NonQuery(MedicalVars.dataConnectionString, cmdlist.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Warning, "Error 127");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Warning, "Error 128");
                return false;
            }
        }
    }
}
