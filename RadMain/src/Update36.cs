/*
 * Moves the database to version 36. Only for the KianaLab program type, it first adds service code
 * 805119 to group 174 of the prefixed ServiceDetail table, once per insurance type. The inserts
 * and the version stamp go through one NonQuery call. Failures return false after a message.
 */
using BralaTix;
using System;
using System.Collections.Generic;
using DordeRa;
using System.Windows.Forms;
using RadMain.Update.Price;
using System.Linq;

namespace RadMain
{
    class Update36
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaLab:
                        // The sid sequence starts at MaxField's result and post-increments per
                        // row. With 1200 returned, the rows get 1200, 1201 and 1202.
                        long max = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");
                        // Group 174 is written into the template, while prfK and tecK fill {5} and
                        // {6}.
                        string insertServiceDetail = @"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,insuranceType,sname,scomment,flag,janbaz,codetype,price,franshiz,star,prfK,tecK,ansK,rvu2,rvu3) 
                    values({0},174,'{1}',{2},'{3}','{4}',true,false,1,0,0,0,{5},{6},0,true,true)";
                        string scode = "805119";
                        string sname = "تست گلوبال تشخیص آزمایشگاهی COVID19 (انجام RT-PCR و استخراج RNA)";
                        string scomment = "";
                        double prfK = 4.15;
                        double tecK = 14.22;
                        // One row per insuranceType 103, 105 and 104, all with the same scode and
                        // K values.
                        foreach (int ins in new int[] { 103, 105, 104 })
                        {
                            // The invariant culture keeps 4.15 and 14.22 formatted with a dot, so
                            // each number stays a single SQL value whatever the machine's regional
                            // settings are.
                            sqls.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, insertServiceDetail, max++, scode, ins, sname, scomment, prfK, tecK));
                        }
                        break;
                    default:
                        break;
                }

                sqls.Add("UPDATE tblVersion SET Version=36");
                if (!Database.NonQuery(MedicalVars.dataConnectionString, sqls.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", ParizMessageIcon.Warning, "Error 577");
                    return false;
                }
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
