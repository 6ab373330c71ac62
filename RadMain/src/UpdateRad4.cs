/*
 * Moves the radiology catalogue to the newer layout. It adds and fills a groupStatus column on
 * Service, adds coefficient and pricing columns to ServiceDetail, replaces two Center columns with
 * a KValue, and appends tariff rows read from the embedded newBookRad.txt. A newBook flag and the
 * version 4 marker come last, and the whole list runs as one NonQuery batch.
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
    class UpdateRad4
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdlist = new List<string>();

                cmdlist.Add(string.Format("ALTER TABLE {0}Service ADD groupStatus int", MedicalVars.dbPrefix));
                // Every group defaults to 0 here, and only groups 21, 22 and 999 are then set to
                // 1.
                cmdlist.Add(string.Format("UPDATE {0}Service SET groupStatus=0", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("UPDATE {0}Service SET groupStatus=1 WHERE gid=21 or gid=22 or gid=999", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD codeType int", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD price int", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD franshiz int", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD star bit", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD prfK double", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD tecK double", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE {0}ServiceDetail ADD ansK double", MedicalVars.dbPrefix));
                // Existing detail rows get codeType 0, while the INSERTs below write codeType 1,
                // so the two sets stay distinguishable.
                cmdlist.Add(string.Format("UPDATE {0}ServiceDetail SET codeType=0", MedicalVars.dbPrefix));
                cmdlist.Add(string.Format("ALTER TABLE Center ADD KValue int"));
                cmdlist.Add(string.Format("ALTER TABLE Center DROP priceStatus"));
                cmdlist.Add(string.Format("ALTER TABLE Center DROP PC"));
                // KValue is set to 88000 on every Center row, after the column is added and the
                // two old columns are dropped.
                cmdlist.Add(string.Format("UPDATE Center SET KValue=88000"));

                StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "RadMain.Update.Rad.newBookRad.txt"));
                // New sids start at the value MaxField returns and rise by one per inserted row,
                // which is four per tariff line.
                long sidMax = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");
                while (!sr.EndOfStream)
                {
                    string[] items = sr.ReadLine().Split(new[] { "*" }, StringSplitOptions.None);
                    // Only seven-field lines are used, and each yields one row for each
                    // insuranceType in 103, 104, 105 and 109.
                    if (items.Length == 7)
                    {
                        int[] arPrice = new int[] { 103, 104, 105, 109 };
                        for (int i = 0; i < arPrice.Length; i++)
                        {
                            // Fields 0, 3, 4, 5 and 6 go in unquoted as star, prfK, tecK, gid and
                            // ansK. scode and sname are quoted with doubled apostrophes, and price
                            // and franshiz start at 0.
                            cmdlist.Add(string.Format(@"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,sname,flag,codeType,price,franshiz,star,prfK,tecK,ansK,insuranceType)
                            VALUES({0},{1},'{2}','{3}',1,1,0,0,{4},{5},{6},{7},{8})", sidMax++, items[5], items[1].Replace("'", "''"), items[2].Replace("'", "''"),
                                items[0], items[3], items[4], items[6], arPrice[i]));
                        }
                    }
                }
                sr.Close();

                // newBook is added and set to 0 on every Center row only after all tariff rows are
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
