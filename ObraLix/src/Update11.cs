/*
 * Moves the schema to version 11 and adds insurance 109. New komiteh code, bank and franchise
 * columns on Prescription, Center, Cover, Doctor and VisitGroup are created and blanked or zeroed,
 * rows with ID 109 go into Insurance and Insurance2, and every service of insurance type 104 is
 * copied to 109. ChangeDatabase collects the statements in one list and lets
 * AddServicesToCommandArray append the copies. It then adds the version update last and sends the
 * whole list in a single ExecuteNonQuery call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ObraLix
{
    static class Update11
    {
        public static bool ChangeDatabase()
        {
            try
            {
                List<string> cmdArray = new List<string>();

                cmdArray.Add("ALTER TABLE Prescription ADD patientCode TEXT(20)");
                cmdArray.Add("ALTER TABLE Center ADD komitehCode TEXT(20)");
                cmdArray.Add("ALTER TABLE Center ADD komitehFranshiz DOUBLE");
                // New columns start out null in existing rows. Each group of ADDs is therefore
                // followed by an UPDATE that gives every row an empty string or zero.
                cmdArray.Add("UPDATE Center SET komitehCode= '',  komitehFranshiz=0");
                cmdArray.Add("ALTER TABLE Cover ADD komitehBankName TEXT(50)");
                cmdArray.Add("ALTER TABLE Cover ADD komitehAccountNo TEXT(50)");
                cmdArray.Add("ALTER TABLE Cover ADD komitehBranchName TEXT(50)");
                cmdArray.Add("UPDATE Cover SET komitehBankName='',  komitehAccountNo='', komitehBranchName=''");
                cmdArray.Add("ALTER TABLE Doctor ADD komitehVisitTotal Long Integer");
                cmdArray.Add("ALTER TABLE Doctor ADD komitehVisitFranshiz Long Integer");
                cmdArray.Add("UPDATE Doctor SET komitehVisitTotal=0,  komitehVisitFranshiz=0");
                cmdArray.Add("ALTER TABLE VisitGroup ADD komitehVisitTotal Long Integer");
                cmdArray.Add("ALTER TABLE VisitGroup ADD komitehVisitFranshiz Long Integer");
                cmdArray.Add("UPDATE VisitGroup SET komitehVisitTotal=0,  komitehVisitFranshiz=0");
                
                cmdArray.Add(string.Format(@"INSERT INTO Insurance(ID, bname, fordoctor, flag)
                    VALUES(109,'{0}',1,1)", "کمیته امداد امام خمینی"));
                cmdArray.Add(string.Format(@"INSERT INTO Insurance2(ID, bname, flag)
                    VALUES(109,'{0}',1)", "کمیته امداد امام خمینی"));

                // Nothing has been sent to the database yet, so returning here leaves the schema
                // as it was. The helper has already shown its own numbered message.
                if (!AddServicesToCommandArray(ref cmdArray))
                {
                    return false;
                }

                // The version update goes after the service inserts that the helper appended.
                cmdArray.Add("UPDATE tblVersion SET Version=11 WHERE ID=1");
                if (!DordeRa.MedicalVars.DataConnection.ExecuteNonQuery(cmdArray.ToArray()))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 560", BralaTix.ParizMessageIcon.Error, "Error 560");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 561");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 561", BralaTix.ParizMessageIcon.Error, "Error 561");
                return false;
            }
        }
        /// <summary>
        /// Reads the type-104 rows of servicedetail2 immediately, at queue time, and appends one
        /// insert per row for type 109. The copy keeps gid, scode, sname, scomment, sprice, KD, KJ,
        /// KB and BookCode, sets both franchise columns and oldSID to 0 and flag to 1. Returns
        /// false after error 562 or 563; after an exception part-way through, cmdArray may already
        /// hold some inserts.
        /// </summary>
        static bool AddServicesToCommandArray(ref List<string> cmdArray)
        {
            try
            {
                // Rows take sids after the current maximum, one each. For example, a maximum of
                // 900 with three source rows gives 901, 902 and 903.
                int maxsid = Convert.ToInt32(DordeRa.MedicalVars.DataConnection.MaxField("servicedetail2", "sid"));

                string cmd = "select gid,scode,sname,scomment,sprice,KD,KJ,KB,BookCode from servicedetail2 where insurancetype=104";
                DataTable dt;
                if (!DordeRa.MedicalVars.DataConnection.ExecuteQuery(cmd, out dt))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 562", BralaTix.ParizMessageIcon.Error, "Error 562");
                    return false;
                }
                // An empty result appends nothing and still returns true.
                foreach (DataRow dr in dt.Rows)
                {
                    // maxsid++ passes the current value and then increments, so the first copy
                    // takes the value MaxField returned and each later copy one more. Text fields
                    // have apostrophes doubled so they stay inside their quoted literals. Numeric
                    // fields go in unquoted, and InvariantCulture keeps their decimal separator a
                    // point, for example 1250.5 rather than 1250,5 under a comma locale.
                    cmd = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"insert into servicedetail2(sid,gid,scode,insurancetype,sname,scomment,sprice,franshizP,franshizM,KD,KJ,KB,BookCode,oldSID,flag)
                        VALUES({0},{1},'{2}',109,'{3}','{4}',{5},0,0,{6},{7},{8},'{9}',0,1)",
                        maxsid++, dr["gid"], dr["scode"].ToString().Replace("'", "''"), dr["sname"].ToString().Replace("'", "''"), dr["scomment"].ToString().Replace("'", "''"), dr["sprice"], dr["KD"], dr["KJ"], dr["KB"], dr["bookCode"].ToString().Replace("'", "''"));
                    cmdArray.Add(cmd);
                }
                return true;
            }
            catch (Exception ex)
            {
                BralaTix.Error.SaveToFile(ex, "Error 563");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 563", BralaTix.ParizMessageIcon.Error, "Error 563");
                return false;
            }
        }
    }
}
