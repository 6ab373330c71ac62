/*
 * Moves the database to version 35. For KianaRad it first inserts service code 702819 into group
 * 13 of the prefixed ServiceDetail table, once per insurance type. The rows and the version stamp
 * run together through one NonQuery call. Any failure ends in a message and a false return.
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
    class Update35
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaRad:
                        // New sids start from the current maximum and rise by one per row. With a
                        // maximum of 900, the three rows get 900, 901 and 902.
                        long max = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");
                        // Unlike the version 30 template, tecK is filled from placeholder {6}
                        // instead of being a literal 0.
                        string insertServiceDetail = @"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,insuranceType,sname,scomment,flag,janbaz,codetype,price,franshiz,star,prfK,tecK,ansK,rvu2,rvu3) 
                    values({0},13,'{1}',{2},'{3}','{4}',true,false,1,0,0,0,{5},{6},0,true,true)";
                        string scode = "702819";
                        string sname = "CT قفسه سینه به منظور تشخیص COVID-19";
                        string scomment = "";
                        double prfK = 2.21;
                        double tecK = 5.4;
                        // There are three insuranceType values here, 103, 105 and 104, so three
                        // rows share scode 702819.
                        foreach (int ins in new int[] { 103, 105, 104 })
                        {
                            // InvariantCulture keeps 2.21 and 5.4 written with a dot. Under a
                            // culture that uses a decimal comma they would become 2,21 and 5,4,
                            // which would split into extra SQL values.
                            sqls.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, insertServiceDetail, max++, scode, ins, sname, scomment, prfK, tecK));
                        }
                        break;
                    default:
                        break;
                }

                sqls.Add("UPDATE tblVersion SET Version=35");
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
