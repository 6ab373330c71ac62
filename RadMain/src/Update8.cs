/*
 * Moves to version 8 by extending Insurance with an insurer code, a sub-insurer name and two
 * percent columns, filling them for a fixed set of insurance IDs and creating TbInsurerGroup. Each
 * row's patient percent comes from the franshiz of an Insurance2 row, read into a dictionary
 * before any command runs. The ALTER, UPDATE and CREATE commands are only queued, then sent to
 * Database.NonQuery together with the version write. Error 127 marks a failed read or batch, and
 * 128 marks an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DordeRa;
using BralaTix;

namespace RadMain
{
    class Update8
    {
        internal static bool ChangeDatabase()
        {
            try
            {
                List<String> cmdList = new List<string>();

                cmdList.Add("ALTER TABLE Insurance ADD InsurerCode int");
                cmdList.Add("ALTER TABLE Insurance ADD SubInsurerName TEXT(40)");
                cmdList.Add("ALTER TABLE Insurance ADD PatientPercent int");
                cmdList.Add("ALTER TABLE Insurance ADD K2InsurerPercent int");

                string sqlInsurer = "select ID, franshiz from Insurance2";
                DataTable dt;
                if (Database.Query(MedicalVars.dataConnectionString, sqlInsurer, out dt) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }
                // Maps Insurance2 ID to franshiz. A repeated ID makes Add throw and a null
                // franshiz makes Convert.ToInt32 throw, and either one ends in error 128 before
                // any command runs.
                Dictionary<int, int> dicInsurer = new Dictionary<int, int>();
                foreach (DataRow dr in dt.Rows)
                {
                    int nKey = Convert.ToInt32(dr["id"]);
                    int nValue = Convert.ToInt32(dr["franshiz"]);
                    dicInsurer.Add(nKey, nValue);
                }

                // Each command sets InsurerCode, SubInsurerName and PatientPercent and fixes
                // K2InsurerPercent at 100. A key missing from dicInsurer throws
                // KeyNotFoundException and ends in error 128 with nothing executed.
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 103, "عادی", dicInsurer[103], 103));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 104, "عادی", dicInsurer[104], 104));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 109, "عادی", dicInsurer[109], 109));
                // IDs 1051 to 1057 all take InsurerCode 105 and the franshiz of Insurance2 row
                // 105, differing only in sub-insurer name; if that franshiz is 30, all seven get
                // PatientPercent 30.
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "کارمندی", dicInsurer[105], 1051));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "خویش فرما", dicInsurer[105], 1052));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "سایر اقشار", dicInsurer[105], 1053));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "روستایی", dicInsurer[105], 1054));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "بیماران خاص", dicInsurer[105], 1055));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "بستری شهری", dicInsurer[105], 1056));
                cmdList.Add(String.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "ایرانیان", dicInsurer[105], 1057));

                // The key pairs SubInsurerCode with GroupCode, so one sub-insurer can have a row
                // for each group but not two rows in the same group.
                cmdList.Add(@"CREATE TABLE TbInsurerGroup(SubInsurerCode Integer NOT NULL,
                        GroupCode Integer NOT NULL,
                        InsurerCode Integer NOT NULL,
                        PatientPercent Integer,
                        K2InsurerPercent Integer,
                        CONSTRAINT PK_TbInsurerGroup PRIMARY KEY (SubInsurerCode, GroupCode))");
                cmdList.Add("UPDATE tblVersion SET Version=8");
                
                if (Database.NonQuery(MedicalVars.dataConnectionString, cmdList.ToArray()) == false)
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", ParizMessageIcon.Error, "Error 127");
                    return false;
                }
                else
                    return true;
            }
            catch (Exception err)
            {
                Error.SaveToFile(err, "Error 128");
                ParizMessage.ShowOkMessage("خطای شماره 128", ParizMessageIcon.Error, "Error 128");
                return false;
            }
        }
    }
}
