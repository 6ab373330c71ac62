/*
 * Moves the database to version 32. For KianaRad it first creates service group 23 in the prefixed
 * Service table and moves six scodes into it. Other program types get only the version stamp. All
 * statements run through a single NonQuery call, with the same 577 and 128 failure handling as the
 * neighbouring updates.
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
    class Update32
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<string> sqls = new List<string>();
                switch (MedicalVars.programType)
                {
                    case MedicalVars.ProgramType.KianaRad:
                        // The group row is queued before the statement that points ServiceDetail
                        // rows at gid 23. If NonQuery runs the list in order, the group exists
                        // before rows refer to it.
                        sqls.Add(string.Format("insert into " + MedicalVars.dbPrefix + "Service(gid,gname,flag,groupStatus) values({0},'{1}',true,0)", 23, "ماموگرافی"));
                        // Only rows whose scode is in this list change group, and that covers
                        // every insuranceType row carrying those codes.
                        sqls.Add("update " + MedicalVars.dbPrefix + "ServiceDetail set gid=23 where scode in ('700185','700190','700195','700200','700205','709100')");
                        break;
                    default:
                        break;
                }
                sqls.Add("UPDATE tblVersion SET Version=32");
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
