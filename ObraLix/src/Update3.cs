/*
 * Copies every row of servicedetail into ServiceDetail2, turning each source row into up to three
 * rows, one for each non-empty code column B1, B2 and B3, and then sets tblVersion to 3. All
 * INSERT texts are built in memory first. New SID values are counted up from MaxField of
 * ServiceDetail2. The inserts and the version update then go to a single ExecuteNonQuery call
 * after the loop. A failure shows a numbered error (455 for the read, 456 for the write, 457 for
 * an exception) and returns false.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using DordeRa;
using System.Collections;
using BralaTix;

namespace ObraLix
{
    static class Update3
    {
        public static bool ChangeDatabase()
        {
            try
            {
                string strQuery = "select * from servicedetail";

                System.Data.DataTable dt = new System.Data.DataTable();

                if (!MedicalVars.DataConnection.ExecuteQuery(strQuery, out dt))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 455", ParizMessageIcon.Hand, "Error 455");
                    return false;
                }

                ArrayList arrComm = new ArrayList();

                // Each insert below takes the current value and then increments it, so the new
                // rows get consecutive SIDs starting at the value MaxField returns.
                int sid = (int)MedicalVars.DataConnection.MaxField("ServiceDetail2", "SID");

                foreach (DataRow dr in dt.Rows)
                {
                    string b1_code = "", b2_code = "", b3_code = "";
                    // Codes are trimmed and their single quotes doubled so the text can sit inside
                    // a quoted SQL literal; a null or whitespace-only code stays "" and skips that
                    // insurance's insert.
                    if (!dr.IsNull("B1"))
                        b1_code = ((string)dr["B1"]).Trim().Replace("'", "''");
                    if (!dr.IsNull("B2"))
                        b2_code = ((string)dr["B2"]).Trim().Replace("'", "''");
                    if (!dr.IsNull("B3"))
                        b3_code = ((string)dr["B3"]).Trim().Replace("'", "''");

                    // gid, sname, gprice, bookcode and sid are cast with no null check; a DBNull
                    // in any of them throws InvalidCastException, which lands in the catch and
                    // reports error 457.
                    int groupid = (int)dr["gid"];
                    string sname = ((string)dr["sname"]).Replace("'", "''");

                    // The comment takes area2 and falls back to LatinArea2 only when area2 is null
                    // or blank after trimming; quotes are doubled after the choice, so either
                    // source is escaped.
                    string scomment = "";
                    if (!dr.IsNull("area2"))
                        scomment = ((string)dr["area2"]).Trim();
                    if (scomment == "" && !dr.IsNull("LatinArea2"))
                        scomment = ((string)dr["LatinArea2"]).Trim();
                    scomment = scomment.Replace("'", "''");

                    // Coefficients and franchise percentages default to 0 when null, and are
                    // written with the invariant culture so the decimal separator is a period
                    // whatever the machine locale.
                    double kj = 0, kd = 0, kb = 0;
                    if (!dr.IsNull("kj"))
                        kj = (double)dr["kj"];
                    if (!dr.IsNull("kd"))
                        kd = (double)dr["kd"];
                    if (!dr.IsNull("kb"))
                        kb = (double)dr["kb"];

                    int sprice = (int)dr["gprice"];
                    string bookcode = ((string)dr["bookcode"]).Replace("'", "''");

                    double f1 = 0, f2 = 0, f3 = 0, f4 = 0;
                    if (!dr.IsNull("f1"))
                        f1 = (double)dr["f1"];
                    if (!dr.IsNull("f2"))
                        f2 = (double)dr["f2"];
                    if (!dr.IsNull("f3"))
                        f3 = (double)dr["f3"];
                    if (!dr.IsNull("f4"))
                        f4 = (double)dr["f4"];

                    int oldsid = (int)dr["sid"];

                    // B1 maps to insurance type 103 with percentage f1, B2 to 105 with f2, and B3
                    // to 104 with f3; franshizM is sprice*f*0.01 truncated toward zero, e.g.
                    // sprice 45000 with f1 30 gives 13500, and sprice 1001 with f1 12.5 gives
                    // 125.125, stored as 125.
                    if (b1_code != "")
                    {

                        strQuery = string.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            scomment,sprice,franshizP,franshizM,KD,
                            KJ,KB,BookCode,oldSID,flag) 
                            VALUES({0},{1},'{2}',{3},'{4}',
                                '{5}',{6},{7},{8},{9},
                                {10},{11},'{12}',{13},{14})",
                                sid++,
                                groupid,
                                b1_code,
                                103,
                                sname,
                                scomment,
                                sprice,
                                f1.ToString(CultureInfo.InvariantCulture),
                                (int)(sprice*f1*0.01),
                                kd.ToString(CultureInfo.InvariantCulture),
                                kj.ToString(CultureInfo.InvariantCulture), kb.ToString(CultureInfo.InvariantCulture),
                                bookcode,
                                oldsid,
                                true
                                );
                        arrComm.Add(strQuery);
                    }

                    if (b2_code != "")
                    {

                        strQuery = string.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            scomment,sprice,franshizP,franshizM,KD,
                            KJ,KB,BookCode,oldSID,flag) 
                            VALUES({0},{1},'{2}',{3},'{4}',
                                '{5}',{6},{7},{8},{9},
                                {10},{11},'{12}',{13},{14})",
                                sid++,
                                groupid,
                                b2_code,
                                105,
                                sname,
                                scomment,
                                sprice,
                                f2.ToString(CultureInfo.InvariantCulture),
                                (int)(sprice*f2*0.01),
                                kd.ToString(CultureInfo.InvariantCulture),
                                kj.ToString(CultureInfo.InvariantCulture), kb.ToString(CultureInfo.InvariantCulture),
                                bookcode,
                                oldsid,
                                true
                                );
                        arrComm.Add(strQuery);
                    }

                    if (b3_code != "")
                    {

                        strQuery = string.Format(@"Insert INTO ServiceDetail2(sid,gid,scode,insuranceType,sname,
                            scomment,sprice,franshizP,franshizM,KD,
                            KJ,KB,BookCode,oldSID,flag) 
                            VALUES({0},{1},'{2}',{3},'{4}',
                                '{5}',{6},{7},{8},{9},
                                {10},{11},'{12}',{13},{14})",
                                sid++,
                                groupid,
                                b3_code,
                                104,
                                sname,
                                scomment,
                                sprice,
                                f3.ToString(CultureInfo.InvariantCulture),
                                (int)(sprice*f3*0.01),
                                kd.ToString(CultureInfo.InvariantCulture),
                                kj.ToString(CultureInfo.InvariantCulture), kb.ToString(CultureInfo.InvariantCulture),
                                bookcode,
                                oldsid,
                                true
                                );
                        arrComm.Add(strQuery);
                    }

                }
                // One extra slot holds the version update so it comes after every insert; when
                // servicedetail has no rows the array holds only that update.
                string[] arrCommand = new string[arrComm.Count + 1];
                int i = 0;
                foreach (string s in arrComm)
                {
                    arrCommand[i++] = s;
                }

                arrCommand[i++] = "UPDATE tblVersion SET Version=3 WHERE ID=1";

                // Inserts and version update are handed over in one call; a false result shows
                // error 456 and the method returns false.
                if (!MedicalVars.DataConnection.ExecuteNonQuery(arrCommand))
                {
                    BralaTix.ParizMessage.ShowOkMessage("خطای شماره 456", ParizMessageIcon.Hand, "Error 456");
                    return false;
                }
                
                
                return true;

            }
            catch (Exception ex)
            {
                // Exceptions, including cast failures on unexpected column types, are logged to
                // file under the same number before the message is shown.
                Error.SaveToFile(ex, "Error 457");
                BralaTix.ParizMessage.ShowOkMessage("خطای شماره 457", ParizMessageIcon.Hand, "Error 457");
                return false;
            }

        }
    }
}
