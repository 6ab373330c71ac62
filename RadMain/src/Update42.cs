/*
 * Moves the database to version 42. For KianaLab only, it first adds service code 805121, named
 * Rapid Test Covid19, to group 174 of the prefixed ServiceDetail table for three insurance types.
 * The inserts and the version stamp go through one NonQuery call, and failures end in a message
 * and false.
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
    class Update42
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaLab:
                        // sid values for the new rows start at the returned maximum and rise by
                        // one. With 1500 returned, the rows are 1500, 1501 and 1502.
                        long max = Database.MaxField(MedicalVars.dataConnectionString, MedicalVars.dbPrefix + "ServiceDetail", "sid");
                        // This is the same template as version 36: group 174 is fixed, and prfK
                        // and tecK fill {5} and {6}.
                        string insertServiceDetail = @"insert into " + MedicalVars.dbPrefix + @"ServiceDetail(sid,gid,scode,insuranceType,sname,scomment,flag,janbaz,codetype,price,franshiz,star,prfK,tecK,ansK,rvu2,rvu3) 
                    values({0},174,'{1}',{2},'{3}','{4}',true,false,1,0,0,0,{5},{6},0,true,true)";
                        string scode = "805121";
                        string sname = "Rapid Test Covid19";
                        string scomment = "";
                        double prfK = 0.72;
                        double tecK = 0.25;
                        // The three insuranceType values 103, 105 and 104 each get a row with the
                        // same scode, name and K values.
                        foreach (int ins in new int[] { 103, 105, 104 })
                        {
                            // The invariant culture prints 0.72 and 0.25 with a dot, so the
                            // generated SQL has the same number of values on any regional setting.
                            sqls.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, insertServiceDetail, max++, scode, ins, sname, scomment, prfK, tecK));
                        }
                        break;
                    default:
                        break;
                }

                sqls.Add("UPDATE tblVersion SET Version=42");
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
