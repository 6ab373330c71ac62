/*
 * Adds insurer fields to Insurance and fills them for eleven insurance rows from percentages held
 * in Center. It also creates TbInsurerGroup, adds the Doctor column 2K and raises the version to
 * 25. The Center read runs at once, but every schema and data statement is only queued in cmdList
 * and sent to ExecuteNonQuery together at the end, so a failed read returns false before any
 * change is sent.
 */
namespace ObraLix
{
    using BralaTix;
    using System;
    using System.Collections.Generic;
    using System.Data;

    // Single transaction
    internal static class Update25
    {
        public static bool ChangeDatabase()
        {
            try
            {
                var cmdList = new List<string>();

                // These four columns must come before the UPDATEs below in the list, because those
                // UPDATEs write into them.
                cmdList.Add("ALTER TABLE Insurance ADD InsurerCode int");
                cmdList.Add("ALTER TABLE Insurance ADD SubInsurerName TEXT(40)");
                cmdList.Add("ALTER TABLE Insurance ADD PatientPercent int");
                cmdList.Add("ALTER TABLE Insurance ADD K2InsurerPercent int");

                var query = "select F1,F2,F3,komitehFranshiz from Center";
                // A failed read shows error 127 and returns false with nothing from cmdList
                // executed.
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(query, out DataRow row))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 127", default(ParizMessageIcon), "Error 127");
                    return false;
                }

                // Maps insurer code to patient percent, reading a null column as 0; 104 takes F3
                // and 105 takes F2, not the reverse.
                Dictionary<int, int> franshizDic = new Dictionary<int, int>();
                franshizDic.Add(103, row.IsNull("F1") ? 0 : Convert.ToInt32(row["F1"]));
                franshizDic.Add(104, row.IsNull("F3") ? 0 : Convert.ToInt32(row["F3"]));
                franshizDic.Add(105, row.IsNull("F2") ? 0 : Convert.ToInt32(row["F2"]));
                franshizDic.Add(109, row.IsNull("komitehFranshiz") ? 0 : Convert.ToInt32(row["komitehFranshiz"]));

                {
                    // Each UPDATE sets InsurerCode, SubInsurerName and PatientPercent from
                    // franshizDic, plus K2InsurerPercent 100, for one ID; for 103, 104 and 109 the
                    // ID equals the insurer code.
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 103, "عادی", franshizDic[103], 103));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 104, "عادی", franshizDic[104], 104));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 109, "عادی", franshizDic[109], 109));
                    // The seven rows with IDs 1051 to 1057 all get InsurerCode 105 and the same F2
                    // percent, differing only in SubInsurerName; if F2 holds 10, each of them gets
                    // PatientPercent 10.
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "کارمندی", franshizDic[105], 1051));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "خویش فرما", franshizDic[105], 1052));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "سایر اقشار", franshizDic[105], 1053));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "روستایی", franshizDic[105], 1054));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "بیماران خاص", franshizDic[105], 1055));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "بستری شهری", franshizDic[105], 1056));
                    cmdList.Add(string.Format("UPDATE Insurance SET InsurerCode={0}, SubInsurerName='{1}', PatientPercent={2}, K2InsurerPercent=100 WHERE ID={3}", 105, "ایرانیان", franshizDic[105], 1057));
                }

                // The composite key on SubInsurerCode and GroupCode allows one row per pair.
                cmdList.Add(@"CREATE TABLE TbInsurerGroup(SubInsurerCode Integer NOT NULL,
                        GroupCode Integer NOT NULL,
                        InsurerCode Integer NOT NULL,
                        PatientPercent Integer,
                        K2InsurerPercent Integer,
                        CONSTRAINT PK_TbInsurerGroup PRIMARY KEY (SubInsurerCode, GroupCode))");

                // The UPDATE that follows sets 2K to 1 on every existing row, whatever the DEFAULT
                // did for them.
                cmdList.Add("ALTER TABLE Doctor ADD 2K int DEFAULT 1");
                cmdList.Add("UPDATE Doctor SET 2K=1");

                cmdList.Add("UPDATE tblVersion SET Version=25");

                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdList.ToArray()))
                {
                    ParizMessage.ShowOkMessage("خطای شماره 577", default(ParizMessageIcon), "Error 577");
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                Error.SaveToFile(ex, "Error 578");
                ParizMessage.ShowOkMessage("خطای شماره 578", default(ParizMessageIcon), "Error 578");
                return false;
            }
        }
    }
}
